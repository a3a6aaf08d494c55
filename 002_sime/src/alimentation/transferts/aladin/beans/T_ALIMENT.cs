/*
 * Holds one row read from the T_ALIMENT table, filled column by column from an open IDataReader.
 * The constructor reads every column of the current row as text and routes it by exact column name
 * to the matching VALEUR_ property. Each setter keeps the raw text. When the text is not blank,
 * the setter also sets the matching isValeur_ flag and parses the text into the typed field with
 * the same suffix. Callers read the typed fields and check the flag first, because an absent or
 * NULL column leaves the typed field at its default.
 */
using System;
using System.Data;

namespace sime.alimentation.transferts.aladin.beans {
    /// <summary>
    /// The reader passed to the constructor must already be positioned on a row, because the
    /// constructor only reads the current row's values and never advances the reader.
    /// </summary>
    public class T_ALIMENT {

        /// <summary>
        /// Name of the table whose columns the CHAMP_ constants below list.
        /// </summary>
        public const string TABLE = "T_ALIMENT";
     
        /// <summary>
        /// Column names as the reader returns them. The constructor compares them in a string
        /// switch, which is ordinal and case-sensitive. A column named CODALI matches, but codali
        /// is silently skipped, and mixed-case names such as dCs, Ca and Mg must arrive with
        /// exactly that casing.
        /// </summary>
        public const string CHAMP_CODALI = "CODALI";
        public const string CHAMP_NATURE = "NATURE";
        public const string CHAMP_TYPPRE = "TYPPRE";
        public const string CHAMP_NOM = "NOM";
        public const string CHAMP_COMPO = "COMPO";
        public const string CHAMP_ABREV = "ABREV";
        public const string CHAMP_DATDEB = "DATDEB";
        public const string CHAMP_DATFIN = "DATFIN";
        public const string CHAMP_UFL = "UFL";
        public const string CHAMP_UFV = "UFV";
        public const string CHAMP_PDIN = "PDIN";
        public const string CHAMP_PDIE = "PDIE";
        public const string CHAMP_TXMS = "TXMS";
        public const string CHAMP_CYCLE = "CYCLE";
        public const string CHAMP_DATREC = "DATREC";
        public const string CHAMP_ORIGINE = "ORIGINE";
        public const string CHAMP_RECOLTE = "RECOLTE";
        public const string CHAMP_UEL = "UEL";
        public const string CHAMP_UEB = "UEB";
        public const string CHAMP_UEM = "UEM";
        public const string CHAMP_MO = "MO";
        public const string CHAMP_MATSEC = "MATSEC";
        public const string CHAMP_CB = "CB";
        public const string CHAMP_dCs = "dCs";
        public const string CHAMP_P = "P";
        public const string CHAMP_Ca = "Ca";
        public const string CHAMP_Mg = "Mg";

        /// <summary>
        /// Raw text of each column as last assigned through its VALEUR_ property. It is kept even
        /// when blank or unparseable, so the getter returns exactly what was assigned.
        /// </summary>
        private string valeur_CODALI;
        private string valeur_NATURE;
        private string valeur_TYPPRE;
        private string valeur_NOM;
        private string valeur_COMPO;
        private string valeur_ABREV;
        private string valeur_DATDEB;
        private string valeur_DATFIN;
        private string valeur_UFL;
        private string valeur_UFV;
        private string valeur_PDIN;
        private string valeur_PDIE;
        private string valeur_TXMS;
        private string valeur_CYCLE;
        private string valeur_DATREC;
        private string valeur_ORIGINE;
        private string valeur_RECOLTE;
        private string valeur_UEL;
        private string valeur_UEB;
        private string valeur_UEM;
        private string valeur_MO;
        private string valeur_MATSEC;
        private string valeur_CB;
        private string valeur_dCs;
        private string valeur_P;
        private string valeur_Ca;
        private string valeur_Mg;

        /// <summary>
        /// Presence flags, set to true once a non-blank value has been assigned to the matching
        /// property. A later blank assignment does not clear them, so a flag stays set unless a
        /// caller resets the public field.
        /// </summary>
        public bool isValeur_CODALI;
        public bool isValeur_NATURE;
        public bool isValeur_TYPPRE;
        public bool isValeur_NOM;
        public bool isValeur_COMPO;
        public bool isValeur_ABREV;
        public bool isValeur_DATDEB;
        public bool isValeur_DATFIN;
        public bool isValeur_UFL;
        public bool isValeur_UFV;
        public bool isValeur_PDIN;
        public bool isValeur_PDIE;
        public bool isValeur_TXMS;
        public bool isValeur_CYCLE;
        public bool isValeur_DATREC;
        public bool isValeur_ORIGINE;
        public bool isValeur_RECOLTE;
        public bool isValeur_UEL;
        public bool isValeur_UEB;
        public bool isValeur_UEM;
        public bool isValeur_MO;
        public bool isValeur_MATSEC;
        public bool isValeur_CB;
        public bool isValeur_dCs;
        public bool isValeur_P;
        public bool isValeur_Ca;
        public bool isValeur_Mg;

        /// <summary>
        /// Typed values parsed from the raw text. They keep their defaults (0, DateTime.MinValue or
        /// null) until non-blank text arrives, so a 0 here means nothing without its isValeur_
        /// flag. For example, a NULL UFL column leaves _UFL at 0 with isValeur_UFL false.
        /// </summary>
        public long _CODALI;
        public int _NATURE;
        public int _TYPPRE;
        public string _NOM;
        public string _COMPO;
        public string _ABREV;
        public DateTime _DATDEB;
        public DateTime _DATFIN;
        public float _UFL;
        public float _UFV;
        public int _PDIN;
        public int _PDIE;
        public float _TXMS;
        public int _CYCLE;
        public DateTime _DATREC;
        public string _ORIGINE;
        public int _RECOLTE;
        public float _UEL;
        public float _UEB;
        public float _UEM;
        public float _MO;
        public float _MATSEC;
        public float _CB;
        public float _dCs;
        public float _P;
        public float _Ca;
        public float _Mg;

        /// <summary>
        /// The setter runs three steps in order: store the raw text, set the flag, then parse. If
        /// Int64.Parse throws, for example FormatException for 12.5 or OverflowException past the
        /// Int64 range, the raw text and the true flag remain. _CODALI keeps its previous value and
        /// the exception escapes to the caller.
        /// </summary>
        public string VALEUR_CODALI {
            get { return valeur_CODALI; }
            set {
                valeur_CODALI = value;
                // Null, empty and whitespace-only text all count as absent: the raw text is
                // stored, but neither the flag nor the typed field changes.
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_CODALI = true;
                    // Int64.Parse uses the current culture and allows surrounding whitespace and a
                    // leading sign, so padded text such as -42 still gives -42.
                    _CODALI = Int64.Parse(value);
                }
            }
        }

        public string VALEUR_NATURE {
            get { return valeur_NATURE; }
            set {
                valeur_NATURE = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_NATURE = true;
                    // _NATURE is an Int32, so text above 2147483647 throws OverflowException here,
                    // where the Int64 CODALI would accept it.
                    _NATURE = Int32.Parse(value);
                }
            }
        }

        public string VALEUR_TYPPRE {
            get { return valeur_TYPPRE; }
            set {
                valeur_TYPPRE = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_TYPPRE = true;
                    _TYPPRE = Int32.Parse(value);
                }
            }
        }

        /// <summary>
        /// Text columns copy the value unchanged when it is non-blank. A whitespace-only NOM
        /// therefore leaves _NOM null while VALEUR_NOM still returns the whitespace.
        /// </summary>
        public string VALEUR_NOM {
            get { return valeur_NOM; }
            set {
                valeur_NOM = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_NOM = true;
                    _NOM = value;
                }
            }
        }

        public string VALEUR_COMPO {
            get { return valeur_COMPO; }
            set {
                valeur_COMPO = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_COMPO = true;
                    _COMPO = value;
                }
            }
        }

        public string VALEUR_ABREV {
            get { return valeur_ABREV; }
            set {
                valeur_ABREV = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_ABREV = true;
                    _ABREV = value;
                }
            }
        }

        /// <summary>
        /// DateTime.Parse reads the text with the current culture. When the column comes back as a
        /// DateTime, the constructor's ToString formats it in that same culture, so day and month
        /// keep their order on the round trip. Text formatted under another culture could swap them
        /// or throw FormatException.
        /// </summary>
        public string VALEUR_DATDEB {
            get { return valeur_DATDEB; }
            set {
                valeur_DATDEB = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_DATDEB = true;
                    _DATDEB = DateTime.Parse(value);
                }
            }
        }

        public string VALEUR_DATFIN {
            get { return valeur_DATFIN; }
            set {
                valeur_DATFIN = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_DATFIN = true;
                    _DATFIN = DateTime.Parse(value);
                }
            }
        }

        /// <summary>
        /// Single.Parse uses the current culture and accepts thousands separators, so the decimal
        /// mark must match that culture. Under a French culture 0,92 parses to 0.92, while under an
        /// English culture the same text parses to 92. A float also keeps only about seven
        /// significant digits, so 0.123456789 is rounded.
        /// </summary>
        public string VALEUR_UFL {
            get { return valeur_UFL; }
            set {
                valeur_UFL = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_UFL = true;
                    _UFL = Single.Parse(value);
                }
            }
        }

        public string VALEUR_UFV {
            get { return valeur_UFV; }
            set {
                valeur_UFV = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_UFV = true;
                    _UFV = Single.Parse(value);
                }
            }
        }

        /// <summary>
        /// PDIN and PDIE parse as integers, so a stored value with a fractional part, such as 85.5,
        /// makes Int32.Parse throw FormatException.
        /// </summary>
        public string VALEUR_PDIN {
            get { return valeur_PDIN; }
            set {
                valeur_PDIN = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_PDIN = true;
                    _PDIN = Int32.Parse(value);
                }
            }
        }

        public string VALEUR_PDIE {
            get { return valeur_PDIE; }
            set {
                valeur_PDIE = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_PDIE = true;
                    _PDIE = Int32.Parse(value);
                }
            }
        }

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

        public string VALEUR_CYCLE {
            get { return valeur_CYCLE; }
            set {
                valeur_CYCLE = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_CYCLE = true;
                    _CYCLE = Int32.Parse(value);
                }
            }
        }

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
        /// Stored as the raw text, with no trimming, so leading or trailing spaces from the column
        /// stay in _ORIGINE.
        /// </summary>
        public string VALEUR_ORIGINE {
            get { return valeur_ORIGINE; }
            set {
                valeur_ORIGINE = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_ORIGINE = true;
                    _ORIGINE = value;
                }
            }
        }

        /// <summary>
        /// RECOLTE is parsed as an Int32, unlike the date-typed DATREC, so its text must be a whole
        /// number.
        /// </summary>
        public string VALEUR_RECOLTE {
            get { return valeur_RECOLTE; }
            set {
                valeur_RECOLTE = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_RECOLTE = true;
                    _RECOLTE = Int32.Parse(value);
                }
            }
        }

        public string VALEUR_UEL {
            get { return valeur_UEL; }
            set {
                valeur_UEL = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_UEL = true;
                    _UEL = Single.Parse(value);
                }
            }
        }

        public string VALEUR_UEB {
            get { return valeur_UEB; }
            set {
                valeur_UEB = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_UEB = true;
                    _UEB = Single.Parse(value);
                }
            }
        }

        public string VALEUR_UEM {
            get { return valeur_UEM; }
            set {
                valeur_UEM = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_UEM = true;
                    _UEM = Single.Parse(value);
                }
            }
        }

        public string VALEUR_MO {
            get { return valeur_MO; }
            set {
                valeur_MO = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_MO = true;
                    _MO = Single.Parse(value);
                }
            }
        }

        public string VALEUR_MATSEC {
            get { return valeur_MATSEC; }
            set {
                valeur_MATSEC = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_MATSEC = true;
                    _MATSEC = Single.Parse(value);
                }
            }
        }

        public string VALEUR_CB {
            get { return valeur_CB; }
            set {
                valeur_CB = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_CB = true;
                    _CB = Single.Parse(value);
                }
            }
        }

        public string VALEUR_dCs {
            get { return valeur_dCs; }
            set {
                valeur_dCs = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_dCs = true;
                    _dCs = Single.Parse(value);
                }
            }
        }

        public string VALEUR_P {
            get { return valeur_P; }
            set {
                valeur_P = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_P = true;
                    _P = Single.Parse(value);
                }
            }
        }

        public string VALEUR_Ca {
            get { return valeur_Ca; }
            set {
                valeur_Ca = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_Ca = true;
                    _Ca = Single.Parse(value);
                }
            }
        }

        public string VALEUR_Mg {
            get { return valeur_Mg; }
            set {
                valeur_Mg = value;
                if (!String.IsNullOrWhiteSpace(value)) {
                    isValeur_Mg = true;
                    _Mg = Single.Parse(value);
                }
            }
        }

        /// <summary>
        /// Reads each column of the current row once, in the reader's column order. If two columns
        /// share a name, the last one sets the raw text and the last non-blank one sets the typed
        /// field. A parse exception from any setter stops construction, so one malformed cell
        /// rejects the whole row.
        /// </summary>
        public T_ALIMENT(IDataReader dataReader) {
            String valeur;
            String colonne;
            for (int i = 0; i < dataReader.FieldCount; i++) {
                // GetValue returns DBNull.Value for a NULL cell, and its ToString is the empty
                // string. NULL columns therefore reach the setters as blank text and leave their
                // flags false.
                valeur = dataReader.GetValue(i).ToString();
                colonne = dataReader.GetName(i);

                // Columns with no matching case have no effect, so extra columns in the query are
                // harmless and missing ones just leave their flags false.
                switch (colonne) {
                    case CHAMP_CODALI: VALEUR_CODALI = valeur; break;
                    case CHAMP_NATURE: VALEUR_NATURE = valeur; break;
                    case CHAMP_TYPPRE: VALEUR_TYPPRE = valeur; break;
                    case CHAMP_NOM: VALEUR_NOM = valeur; break;
                    case CHAMP_COMPO: VALEUR_COMPO = valeur; break;
                    case CHAMP_ABREV: VALEUR_ABREV = valeur; break;
                    case CHAMP_DATDEB: VALEUR_DATDEB = valeur; break;
                    case CHAMP_DATFIN: VALEUR_DATFIN = valeur; break;
                    case CHAMP_UFL: VALEUR_UFL = valeur; break;
                    case CHAMP_UFV: VALEUR_UFV = valeur; break;
                    case CHAMP_PDIN: VALEUR_PDIN = valeur; break;
                    case CHAMP_PDIE: VALEUR_PDIE = valeur; break;
                    case CHAMP_TXMS: VALEUR_TXMS = valeur; break;
                    case CHAMP_CYCLE: VALEUR_CYCLE = valeur; break;
                    case CHAMP_DATREC: VALEUR_DATREC = valeur; break;
                    case CHAMP_ORIGINE: VALEUR_ORIGINE = valeur; break;
                    case CHAMP_RECOLTE: VALEUR_RECOLTE = valeur; break;
                    case CHAMP_UEL: VALEUR_UEL = valeur; break;
                    case CHAMP_UEB: VALEUR_UEB = valeur; break;
                    case CHAMP_UEM: VALEUR_UEM = valeur; break;
                    case CHAMP_MO: VALEUR_MO = valeur; break;
                    case CHAMP_MATSEC: VALEUR_MATSEC = valeur; break;
                    case CHAMP_CB: VALEUR_CB = valeur; break;
                    case CHAMP_dCs: VALEUR_dCs = valeur; break;
                    case CHAMP_P: VALEUR_P = valeur; break;
                    case CHAMP_Ca: VALEUR_Ca = valeur; break;
                    // Adding a column needs a constant, a raw field, a flag, a typed field, a
                    // property and a case here, all kept in step.
                    case CHAMP_Mg: VALEUR_Mg = valeur; break;
                }
            }

        }

    }

}
