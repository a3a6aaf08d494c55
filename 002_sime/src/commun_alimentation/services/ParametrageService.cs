/*
 * Reads and maintains parameter tables, each a code holding a set of key/value entries, through
 * two injected DAOs. Lookups by table code load the table with its values sorted by key. Single
 * values come directly from the value DAO by table code and key. Editing follows the usual path:
 * load the table with its values, validate code uniqueness and the key rules, then save or delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.services
{
    public class ParametrageService : IParametrageService
    {
        private IParametrageTableDAO ParametrageTableDAO { get; set; }

        private IParametrageValeurDAO ParametrageValeurDAO { get; set; }

        public IDictionary<string, string> GetClesValeurs(string codeTable)
        {
            IDictionary<string, string> cles = new Dictionary<string, string>();
            foreach (ParametrageValeur valeur in GetValeurs(codeTable))
            {
                // Dictionary.Add throws ArgumentException if two entries share a key.
                cles.Add(valeur.Cle, valeur.Valeur);
            }
            return cles;
        }

        public IEnumerable<string> GetCles(string codeTable)
        {
            // Deferred projection: the keys are read from the loaded set only when the result is
            // enumerated.
            return GetValeurs(codeTable).Select(v => v.Cle);
        }

        public ISet<ParametrageValeur> GetValeurs(string codeTable)
        {
            Relation relationValeurs = new Relation(ParametrageTable.CHAMP_VALEURS, new Tri(ParametrageValeur.CHAMP_CLE));
            ParametrageTable table = ParametrageTableDAO.GetTable(codeTable, new Relation[] {relationValeurs});
            // An unknown table code gives an empty set instead of null, so GetClesValeurs and
            // GetCles return empty results.
            return table == null ? new HashSet<ParametrageValeur>() : table.Valeurs;
        }

        public string GetValeur(string codeTable, string cle)
        {
            // No guard here: if the DAO returns null for an unknown key, reading Valeur throws
            // NullReferenceException.
            return ParametrageValeurDAO.GetValeur(codeTable, cle).Valeur;
        }

        public bool TryGetValeur(string codeTable, string cle, out string valeur)
        {
            bool ok = false;
            valeur = null;
            // Any exception, whether from the DAO or from a null result, is swallowed, and the
            // method returns false with valeur left null.
            try
            {
                valeur = ParametrageValeurDAO.GetValeur(codeTable, cle).Valeur;
                ok = true;
            }
            catch (Exception)
            { }
            return ok;
        }

        public IList<ParametrageTable> GetTables()
        {
            return ParametrageTableDAO.GetTables();
        }

        public ParametrageTable LoadParametrageTableForm(ParametrageTable table)
        {
            // A null or unsaved (Id 0) table is returned as is; otherwise it is replaced by a copy
            // reloaded with its values.
            if (table != null && table.Id != 0)
            {
                table = ParametrageTableDAO.GetObjet(table.Id, new Relation[] {
                                                                   new Relation(ParametrageTable.CHAMP_VALEURS)
                                                               });
            }
            return table;
        }

        public bool IsParametrageTableOK(ParametrageTable table, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isPointOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();
            if (string.IsNullOrWhiteSpace(table.Code))
            {
                isPointOK = false;
                erreurs[ParametrageTable.CHAMP_CODE] = "Le code de la table est obligatoire.";
            }
            else
            {
                ICondition conditionCode = new ConditionEgal(ParametrageTable.CHAMP_CODE, table.Code);
                // Leaves out the table's own row by Id, so re-saving an existing table with its
                // current code is not reported as a duplicate.
                ICondition conditionAutreTable = new ConditionValeurUnique(DRAVEREXBusinessBD.CHAMP_ID, OperateurRequeteValeurUnique.DIFFERENT, table.Id);
                IList<ParametrageTable> tables = ParametrageTableDAO.GetTables(new List<ICondition>{conditionCode, conditionAutreTable});
                if (tables.Count > 0)
                {
                    isPointOK = false;
                    erreurs[ParametrageTable.CHAMP_CODE] = "La table \"" + table.Code + "\" existe déjà.";
                }
            }
            // Stops at the first blank or repeated key, so at most one values error is reported.
            // Keys A, B, A fail at the second A. The comparison is case-sensitive, so a and A
            // count as different keys.
            ISet<string> clesDejaPresentes = new HashSet<string>();
            foreach (ParametrageValeur valeur in table.Valeurs)
            {
                if (string.IsNullOrWhiteSpace(valeur.Cle))
                {
                    isPointOK = false;
                    erreurs[ParametrageTable.CHAMP_VALEURS] = "Les clés des valeurs sont obligatoires.";
                    break;
                }
                if (clesDejaPresentes.Contains(valeur.Cle))
                {
                    isPointOK = false;
                    erreurs[ParametrageTable.CHAMP_VALEURS] = "Les clés des valeurs doivent être uniques.";
                    break;
                }
                clesDejaPresentes.Add(valeur.Cle);
            }
            return isPointOK;
        }

        public bool SaveIsNew(ParametrageTable table)
        {
            return ParametrageTableDAO.SaveIsNew(table);
        }

        /// <summary>
        /// Deletion is always allowed and the message is left empty.
        /// </summary>
        public bool IsSuppressionPossible(ParametrageTable table, out string message)
        {
            bool isOk = true;
            message = "";
            return isOk;
        }

        public void Supprimer(ParametrageTable table)
        {
            ParametrageTableDAO.Delete(table);
        }
    }
}
