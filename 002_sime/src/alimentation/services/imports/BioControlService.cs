/*
 * Creates the data source for BioControl imports from a site's settings. The settings are
 * key/value pairs stored under a code built from the constant and the site code. Their text values
 * are turned into connection strings, two flags, an import start date and a day start hour. If a
 * logs folder is set, a log-based manager built from that folder is returned; otherwise a MySQL
 * DAO built from the connection values.
 */
using sime.alimentation.dao.imports.biocontrol;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace sime.alimentation.services.imports
{
    public sealed class BioControlService : IBioControlService
    {
        ///<summary> Code du paramétrage général de connexion. </summary>
        public const string CODE_PARAMETRAGE_BIOCONTROL = "BioControl";


        #region DP

        private IParametrageService ParametrageService { get; set; }

        #endregion DP


        /// <summary>
        /// Import options come back through the out parameters alongside the returned manager.
        /// </summary>
        public IBioControlGestionnaireDonnees GetGestionnaireDonnees(Site_Alimentation site,
            out bool isOffertsRefus, out DateTime dateDebutImport, out DateTime heureDebutJournee, out bool isSauvegardeJPlus2)
        {
            IBioControlGestionnaireDonnees connexionBioControl = null;
            string server;
            string port;
            string database;
            string uid;
            string password;
            string dossierLogs;
            GetParametrageBaseDeDonnees(site, out server, out port, out database, out uid, out password, out dossierLogs,
                                        out isOffertsRefus, out dateDebutImport, out heureDebutJournee, out isSauvegardeJPlus2);

            // A blank or whitespace logs folder selects the database connection. Any other value
            // selects the log manager, and the connection values go unused.
            if (String.IsNullOrWhiteSpace(dossierLogs))
            {
                connexionBioControl = new BioControlDaoMySQL(server, port, database, uid, password);
            }
            else
            {
                connexionBioControl = new BioControlGestionnaireLogs(dossierLogs);
            }

            return connexionBioControl;
        }

        private void GetParametrageBaseDeDonnees(Site_Alimentation site, 
            out string server, out string port, out string database, out string uid, out string password, out string dossierLogs,
            out bool isOffertsRefus, out DateTime dateDebutImport, out DateTime heureDebutJournee, out bool isSauvegardeJPlus2)
        {
            // A null site stops here, before any settings are read.
            if (site == null)
            {
                throw new Exception("Veuillez sélectionner un site.");
            }

            // The settings code is the constant, a space and the site code, so a site coded "A1"
            // reads "BioControl A1".
            IDictionary<string, string> parametrage = ParametrageService.GetClesValeurs(CODE_PARAMETRAGE_BIOCONTROL + " " + site.Code);
            // Finding no key under that code is reported as a configuration error.
            if (parametrage.Count == 0)
            {
                throw new Exception("Erreur de paramétrage pour " + CODE_PARAMETRAGE_BIOCONTROL + "." +
                    Environment.NewLine + "Veuillez contacter un administrateur.");
            }

            string dateDebutImportTexte = null;
            string isOffertsRefusTexte = null;
            string heureDebutJourneeTexte = null;
            string isSauvegardeJPlus2Texte = null;
            parametrage.TryGetValue("SERVER", out server);
            parametrage.TryGetValue("PORT", out port);
            parametrage.TryGetValue("DATABASE", out database);
            parametrage.TryGetValue("UID", out uid);
            parametrage.TryGetValue("PASSWORD", out password);
            parametrage.TryGetValue("DOSSIER LOGS", out dossierLogs);
            parametrage.TryGetValue("OFFERTS-REFUS", out isOffertsRefusTexte);
            parametrage.TryGetValue("DATE DEBUT IMPORT", out dateDebutImportTexte);
            parametrage.TryGetValue("HEURE DEBUT JOURNEE", out heureDebutJourneeTexte);
            parametrage.TryGetValue("SAUVEGARDE J+2", out isSauvegardeJPlus2Texte);
            // Missing keys become empty strings, so a missing logs folder leads to the database
            // connection.
            server = server != null ? server : "";
            port = port != null ? port : "";
            database = database != null ? database : "";
            uid = uid != null ? uid : "";
            password = password != null ? password : "";
            dossierLogs = dossierLogs != null ? dossierLogs : "";

            // Traitement des valeurs lues dans le paramétrage.
            isOffertsRefus = "1".Equals(isOffertsRefusTexte);
            // Stays at DateTime's default value when the text is missing, does not match the
            // pattern, or forms no real date.
            dateDebutImport = new DateTime();
            Regex regexDateDebutImport = new Regex("[0-9]{2}/[0-9]{2}/[0-9]{4}");

            if (dateDebutImportTexte != null && regexDateDebutImport.IsMatch(dateDebutImportTexte))
            {
                // Text in dd/MM/yyyy form is cut by position: characters 0–1 are the day, 3–4 the
                // month and 6–9 the year.
                int jour = int.Parse(dateDebutImportTexte.Substring(0, 2));
                int mois = int.Parse(dateDebutImportTexte.Substring(3, 2));
                int annee = int.Parse(dateDebutImportTexte.Substring(6, 4));

                try
                {
                    // An impossible date, such as day 31 in month 02, makes the constructor throw,
                    // and the empty catch keeps the default value.
                    dateDebutImport = new DateTime(annee, mois, jour);
                }
                catch (Exception)
                {
                }
            }

            // The raw text, possibly null, is handed as is to TypeDistribution, which does the
            // conversion.
            heureDebutJournee = sime.alimentation.business.distribution.TypeDistribution.GetHeureDebutJournee(heureDebutJourneeTexte);
            // Like the offered/refused flag above, this is true only for exactly "1"; a missing
            // key or any other text gives false.
            isSauvegardeJPlus2 = "1".Equals(isSauvegardeJPlus2Texte);
        }
    }
}
