/*
 * Holds one row of the T_ARRALI table, read from the current row of an IDataReader. The
 * constructor walks every column, converts its value to text and sends it by exact, case-sensitive
 * name to the matching VALEUR_ property. For non-blank text, each setter stores the text, sets the
 * isValeur_ flag and parses into the typed field. CODALI, QTEBRUT and QTESEC become Int64, CODADD
 * becomes Int32, DATREC becomes DateTime, and the rest become float.
 */
using System;
using System.Data;

namespace sime.alimentation.transferts.aladin.beans {
    public class T_ARRALI {

        public const string TABLE = "T_ARRALI";

        public const string CHAMP_CODALI = "CODALI";
        public const string CHAMP_DATREC = "DATREC";
        public const string CHAMP_QTEBRUT = "QTEBRUT";
        public const string CHAMP_QTESEC = "QTESEC";
        public const string CHAMP_TXMS = "TXMS";
        public const string CHAMP_PCTADD = "PCTADD";
        public const string CHAMP_CODADD = "CODADD";
        public const string CHAMP_TXGRAINS = "TXGRAINS";
        public const string CHAMP_TXEPIS = "TXEPIS";

        private string valeur_CODALI;
        private string valeur_DATREC;
        private string valeur_QTEBRUT;
        private string valeur_QTESEC;
        private string valeur_TXMS;
        private string valeur_PCTADD;
        private string valeur_CODADD;
        private string valeur_TXGRAINS;
        private string valeur_TXEPIS;

        public bool isValeur_CODALI;
        public bool isValeur_DATREC;
        public bool isValeur_QTEBRUT;
        public bool isValeur_QTESEC;
        public bool isValeur_TXMS;
        public bool isValeur_PCTADD;
        public bool isValeur_CODADD;
        public bool isValeur_TXGRAINS;
        public bool isValeur_TXEPIS;

        /// <summary>
        /// Typed values stay at their defaults (0 or DateTime.MinValue) when the column is absent,
        /// NULL or blank, so consumers must check the isValeur_ flag before using them.
        /// </summary>
        public long _CODALI;
        public DateTime _DATREC;
        public long _QTEBRUT;
        public long _QTESEC;
        public float _TXMS;
        public float _PCTADD;
        public int _CODADD;
        public float _TXGRAINS;
        public float _TXEPIS;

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

        /// <summary>
        /// Parsed with DateTime.Parse in the current culture, the same culture the constructor's
        /// ToString call uses, so a date column round-trips.
        /// </summary>
        public string VALEUR_DATREC {
            get { return valeur_DATREC; }
            set {
                valeur_DATREC = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_DATREC = true;
                    _DATREC = DateTime.Parse(value);
                }
            }
        }

        /// <summary>
        /// QTEBRUT and QTESEC parse as Int64, so the text must be a whole number. A stored 120
        /// gives 120, but 120.5 throws FormatException and leaves the raw text and a true flag
        /// behind.
        /// </summary>
        public string VALEUR_QTEBRUT {
            get { return valeur_QTEBRUT; }
            set {
                valeur_QTEBRUT = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_QTEBRUT = true;
                    _QTEBRUT = Int64.Parse(value);
                }
            }
        }

        public string VALEUR_QTESEC {
            get { return valeur_QTESEC; }
            set {
                valeur_QTESEC = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_QTESEC = true;
                    _QTESEC = Int64.Parse(value);
                }
            }
        }

        /// <summary>
        /// Single.Parse allows thousands separators, so the decimal mark must be the current
        /// culture's: 35,5 is 35.5 under a French culture but 355 under an English one. The same
        /// holds for PCTADD, TXGRAINS and TXEPIS.
        /// </summary>
        public string VALEUR_TXMS {
            get { return valeur_TXMS; }
            set {
                valeur_TXMS = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_TXMS = true;
                    _TXMS = Single.Parse(value);
                }
            }
        }

        public string VALEUR_PCTADD {
            get { return valeur_PCTADD; }
            set {
                valeur_PCTADD = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_PCTADD = true;
                    _PCTADD = Single.Parse(value);
                }
            }
        }

        /// <summary>
        /// CODADD is an Int32, so values above 2147483647 throw OverflowException.
        /// </summary>
        public string VALEUR_CODADD {
            get { return valeur_CODADD; }
            set {
                valeur_CODADD = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_CODADD = true;
                    _CODADD = Int32.Parse(value);
                }
            }
        }

        public string VALEUR_TXGRAINS {
            get { return valeur_TXGRAINS; }
            set {
                valeur_TXGRAINS = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_TXGRAINS = true;
                    _TXGRAINS = Single.Parse(value);
                }
            }
        }

        public string VALEUR_TXEPIS {
            get { return valeur_TXEPIS; }
            set {
                valeur_TXEPIS = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_TXEPIS = true;
                    _TXEPIS = Single.Parse(value);
                }
            }
        }

        /// <summary>
        /// Fills the object from the reader's current row. Read must already have been called,
        /// because this loop never advances the reader, and a malformed cell throws out of its
        /// setter so no object is returned.
        /// </summary>
        public T_ARRALI(IDataReader dataReader) {
            String valeur;
            String colonne;
            for (int i = 0; i < dataReader.FieldCount; i++) {
                // A NULL cell comes back as DBNull.Value, whose ToString is empty, so it reaches
                // the setter as blank text and leaves the flag false.
                valeur = dataReader.GetValue(i).ToString();
                colonne = dataReader.GetName(i);

                switch (colonne) {
                    case CHAMP_CODALI: VALEUR_CODALI = valeur; break;
                    case CHAMP_DATREC: VALEUR_DATREC = valeur; break;
                    case CHAMP_QTEBRUT: VALEUR_QTEBRUT = valeur; break;
                    case CHAMP_QTESEC: VALEUR_QTESEC = valeur; break;
                    case CHAMP_TXMS: VALEUR_TXMS = valeur; break;
                    case CHAMP_PCTADD: VALEUR_PCTADD = valeur; break;
                    case CHAMP_CODADD: VALEUR_CODADD = valeur; break;
                    case CHAMP_TXGRAINS: VALEUR_TXGRAINS = valeur; break;
                    // Columns without a case here are ignored, so the query may select more than
                    // these nine columns.
                    case CHAMP_TXEPIS: VALEUR_TXEPIS = valeur; break;
                }
            }

        }

    }

}
