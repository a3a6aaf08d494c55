/*
 * Manages two OLE DB Jet connections: one to a required data file and an optional one to a
 * reference file. The constructor opens both and probes each with a one-row query against an
 * expected table. If a probe fails or any step throws, it closes both connections and rethrows.
 * The open and close methods are guarded by null checks, so repeated calls do nothing extra.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace sime.alimentation.transferts.aladin.dao {
    public class AladinDAO {

        private string cheminFichierDonnees;
        private string cheminFichierReference;

        private IDbConnection connexionDonnees = null;
        private IDbConnection connexionReferences = null;

        public IDbConnection ConnexionDonnees {
            get { return connexionDonnees; }
        }

        public IDbConnection ConnexionReferences {
            get { return connexionReferences; }
        }

        /// <summary>
        /// Constructeur du DAO
        /// </summary>
        public AladinDAO(string cheminFichierDonnees, string cheminFichierReference = null) {
            this.cheminFichierDonnees = cheminFichierDonnees;
            this.cheminFichierReference = cheminFichierReference;
            // Everything in this block, including the thrown check message, lands in the catch.
            // The catch closes whatever was opened, and throw; rethrows the original exception
            // with its stack trace.
            try {
                // On ouvre la connexion
                OuvrirConnexion();
                // On teste les fichiers
                string texte = "";
                // The separator is set only after a data-file failure. With both failures the
                // message has two lines, and with only the reference failure it has no leading
                // newline.
                string separateur = "";
                if (!IsFichierDonneesCorrect()) {
                    texte = "Fichier de données incorrect.";
                    separateur = Environment.NewLine;
                }
                // Runs only when a reference path was given. This check does not catch its own
                // exceptions, so a query error surfaces as that error rather than as the combined
                // message.
                if (!String.IsNullOrWhiteSpace(this.cheminFichierReference) && !IsFichierReferencesCorrect()) {
                    texte += separateur + "Fichier de références incorrect.";
                }
                if (!String.IsNullOrWhiteSpace(texte)) {
                    throw new Exception(texte);
                }
            } catch {
                FermerConnexion();
                throw;
            }
        }

        public void OuvrirConnexion() {
            OuvrirConnexionDonnees();
            OuvrirConnexionReferences();
        }

        public void OuvrirConnexionDonnees() {
            if (connexionDonnees == null) {
                // The field is assigned before Open, so if Open throws, FermerConnexionDonnees can
                // still close and clear it.
                connexionDonnees = GetConnexion(this.cheminFichierDonnees);
                ConnexionDonnees.Open();
            }
        }

        public void OuvrirConnexionReferences() {
            if (!String.IsNullOrWhiteSpace(this.cheminFichierReference) && connexionReferences == null) {
                connexionReferences = GetConnexion(this.cheminFichierReference);
                connexionReferences.Open();
            }
        }

        public void FermerConnexion() {
            FermerConnexionDonnees();
            FermerConnexionReferences();
        }

        public void FermerConnexionDonnees() {
            if (connexionDonnees != null) {
                connexionDonnees.Close();
                connexionDonnees = null;
            }
        }

        public void FermerConnexionReferences() {
            if (connexionReferences != null) {
                connexionReferences.Close();
                connexionReferences = null;
            }
        }

        public bool IsFichierDonneesCorrect() {
            bool correct = false;
            try {
                using (IDbCommand command = ConnexionDonnees.CreateCommand()) {
                    command.CommandText = "SELECT TOP 1 OFFICIEL FROM T_ANIMAL";
                    IDataReader dataReader = command.ExecuteReader();
                    // Read returns true only when T_ANIMAL has at least one row, so an empty table
                    // also counts as incorrect. Any exception, such as a missing table or column,
                    // is swallowed and yields false.
                    correct = dataReader != null && dataReader.Read();
                }
            } catch (Exception) {

            }
            return correct;
        }

        /// <summary>
        /// Requires an open reference connection. When no reference path was given,
        /// ConnexionReferences is null and this call throws.
        /// </summary>
        public bool IsFichierReferencesCorrect() {
            bool correct = false;
            using (IDbCommand command = ConnexionReferences.CreateCommand()) {
                command.CommandText = "SELECT TOP 1 TYPPES FROM R_PESEE";
                IDataReader dataReader = command.ExecuteReader();
                correct = dataReader != null && dataReader.Read();
            }
            return correct;
        }

        private IDbConnection GetConnexion(String cheminFichier) {
            // Builds the connection string around the given path and returns the connection
            // closed; callers open it themselves.
            String stringConnexion = "Provider=Microsoft.Jet.OLEDB.4.0;";
            stringConnexion += "Data Source=" + cheminFichier + ";";
            return new OleDbConnection(stringConnexion);
        }

    }

}
