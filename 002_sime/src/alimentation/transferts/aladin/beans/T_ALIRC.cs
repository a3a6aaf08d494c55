/*
 * Holds one row of the T_ALIRC table, built from the current row of an IDataReader. The
 * constructor reads each column as text and sends it by exact name to a VALEUR_ property. Each
 * setter keeps the text and, when it is non-blank, sets the isValeur_ flag and parses it: RC and
 * CODALI as Int64, PCTALI as a current-culture float.
 */
using System;
using System.Data;

namespace sime.alimentation.transferts.aladin.beans {
    public class T_ALIRC {

        public const string TABLE = "T_ALIRC";
      
        public const string CHAMP_RC = "RC";
        public const string CHAMP_CODALI = "CODALI";
        public const string CHAMP_PCTALI = "PCTALI";

        private string valeur_RC;
        private string valeur_CODALI;
        private string valeur_PCTALI;

        public bool isValeur_RC;
        public bool isValeur_CODALI;
        public bool isValeur_PCTALI;

        public long _RC;
        public long _CODALI;
        /// <summary>
        /// _PCTALI stays 0 for a NULL PCTALI column; only isValeur_PCTALI tells that case apart
        /// from a stored zero.
        /// </summary>
        public float _PCTALI;

        public string VALEUR_RC {
            get { return valeur_RC; }
            set {
                valeur_RC = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_RC = true;
                    _RC = Int64.Parse(value);
                }
            }
        }

        public string VALEUR_CODALI {
            get { return valeur_CODALI; }
            set {
                valeur_CODALI = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_CODALI = true;
                    _CODALI = Int64.Parse(value);
                }
            }
        }

        public string VALEUR_PCTALI {
            get { return valeur_PCTALI; }
            set {
                valeur_PCTALI = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_PCTALI = true;
                    _PCTALI = Single.Parse(value);
                }
            }
        }

        /// <summary>
        /// Unknown columns are ignored. A NULL cell becomes empty text through DBNull's ToString
        /// and leaves its flag false, and a parse failure aborts construction.
        /// </summary>
        public T_ALIRC(IDataReader dataReader) {
            String valeur;
            String colonne;
            for (int i = 0; i < dataReader.FieldCount; i++) {
                valeur = dataReader.GetValue(i).ToString();
                colonne = dataReader.GetName(i);

                switch (colonne) {
                    case CHAMP_RC: VALEUR_RC = valeur; break;
                    case CHAMP_CODALI: VALEUR_CODALI = valeur; break;
                    case CHAMP_PCTALI: VALEUR_PCTALI = valeur; break;
                }
            }

        }

    }

}
