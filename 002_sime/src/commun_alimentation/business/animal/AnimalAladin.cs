/*
 * Holds one animal record's eight display values and, when the type is first used, builds the
 * field-name constants and the list of user-sortable columns from them. The static constructor
 * takes each name from the property itself through Utilitaire.GetPropertyName. getValue maps a
 * name back to its value through hard-coded string literals, so those literals must stay equal to
 * the property names.
 */
using System;
using System.Collections.Generic;
using sime.commun.helper;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.business.animal
{
    public class AnimalAladin : Animal
    {
        /// <summary>
        /// Noms de chaque champs de ce modèle
        /// </summary>
        public static string CHAMP_IPG;
        public static string CHAMP_NUM_TRAVAIL;
        public static string CHAMP_NOM;
        public static string CHAMP_RACE;
        public static string CHAMP_TYPE_ANIMAL;
        public static string CHAMP_DATE_LOC;
        public static string CHAMP_HEURE_LOC;
        public static string CHAMP_LOCALISATION;

        /// <summary>
        /// Liste de toutes les colonnes du modèles. correspondant à une colonne triable par l'utilisateur.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES;
        
        /// <summary>
        /// Created empty in the static constructor; no code here adds entries to it.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP;

        /// <summary>
        /// The CHAMP_ names must be assigned before COLONNES is built, because each column reads
        /// them. If the list were built first, every column would get a null field name.
        /// </summary>
        static AnimalAladin()
        {
            CHAMP_IPG = Utilitaire.GetPropertyName((AnimalAladin a) => a.Ipg);
            CHAMP_NUM_TRAVAIL = Utilitaire.GetPropertyName((AnimalAladin a) => a.NumTravail);
            CHAMP_NOM = Utilitaire.GetPropertyName((AnimalAladin a) => a.Nom);
            CHAMP_RACE = Utilitaire.GetPropertyName((AnimalAladin a) => a.Race);
            CHAMP_TYPE_ANIMAL = Utilitaire.GetPropertyName((AnimalAladin a) => a.TypeAnimal);
            CHAMP_DATE_LOC = Utilitaire.GetPropertyName((AnimalAladin a) => a.DATE_Loc);
            CHAMP_HEURE_LOC = Utilitaire.GetPropertyName((AnimalAladin a) => a.HeureLoc);
            CHAMP_LOCALISATION = Utilitaire.GetPropertyName((AnimalAladin a) => a.Localisation);
            // Each column pairs a property name with its French display label. Only the date
            // column passes the extra true argument to ColonneAnimauxTvlv.
            COLONNES = new List<ColonneAnimauxTvlv>
            {
                new ColonneAnimauxTvlv(CHAMP_NOM, "Nom"),
                new ColonneAnimauxTvlv(CHAMP_NUM_TRAVAIL, "Numéro de travail"),
                new ColonneAnimauxTvlv(CHAMP_IPG, "IPG"),
                new ColonneAnimauxTvlv(CHAMP_RACE, "Race"),
                new ColonneAnimauxTvlv(CHAMP_TYPE_ANIMAL, "Type animal"),
                new ColonneAnimauxTvlv(CHAMP_DATE_LOC, "Date de localisation",true),
                new ColonneAnimauxTvlv(CHAMP_HEURE_LOC, "Heure de localisation"),
                new ColonneAnimauxTvlv(CHAMP_LOCALISATION, "Localisation")
            };
            MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, string>();
        }

        #region Object Model

        /// <summary>
        /// Only site and id go to the base class. The string properties start null and DATE_Loc
        /// starts at default(DateTime), which is DateTime.MinValue, until a caller sets them.
        /// </summary>
        public AnimalAladin(Site_Alimentation site, string id) : base(site, id)
        {
        }

        private string _Ipg;

        public string Ipg
        {
            get
            {
                return _Ipg;
            }

            set
            {
                _Ipg = value;
            }
        }

        private string _NumTravail;

        public string NumTravail
        {
            get
            {
                return _NumTravail;
            }

            set
            {
                _NumTravail = value;
            }
        }

        private string _Nom;

        public string Nom
        {
            get
            {
                return _Nom;
            }

            set
            {
                _Nom = value;
            }
        }

        private string _Race;

        public string Race
        {
            get
            {
                return _Race;
            }

            set
            {
                _Race = value;
            }
        }

        private string _TypeAnimal;

        public string TypeAnimal
        {
            get
            {
                return _TypeAnimal;
            }

            set
            {
                _TypeAnimal = value;
            }
        }

        /// <summary>
        /// Being a value type, this date can never be null; an unset record reports
        /// DateTime.MinValue rather than an empty value.
        /// </summary>
        private DateTime _DATE_Loc;

        public DateTime DATE_Loc
        {
            get
            {
                return _DATE_Loc;
            }

            set
            {
                _DATE_Loc = value;
            }
        }
        
        /// <summary>
        /// The time of localisation is kept as a string, separate from the DateTime in DATE_Loc, so
        /// nothing here checks its format or joins the two.
        /// </summary>
        private string _HeureLoc;

        public string HeureLoc
        {
            get
            {
                return _HeureLoc;
            }

            set
            {
                _HeureLoc = value;
            }
        }

        private string _Localisation;

        public string Localisation
        {
            get
            {
                return _Localisation;
            }

            set
            {
                _Localisation = value;
            }
        }

        /// <summary>
        /// Returns the value of the property whose exact, case-sensitive name is given, as used in
        /// COLONNES. For example, getValue("Nom") returns Nom, while getValue("nom") falls to the
        /// default branch. DATE_Loc comes back boxed as a DateTime.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "Ipg":
                    return Ipg;
                case "NumTravail":
                    return NumTravail;
                case "Nom":
                    return Nom;
                case "Race":
                    return Race;
                case "TypeAnimal":
                    return TypeAnimal;
                case "DATE_Loc":
                    return DATE_Loc;
                case "HeureLoc":
                    return HeureLoc;
                case "Localisation":
                    return Localisation;
                default:
                    // An unknown code yields an empty string, not null. Callers can therefore tell
                    // an unknown code from an unset string property only by knowing the codes.
                    return "";
            }
        }
        #endregion
    }
}
