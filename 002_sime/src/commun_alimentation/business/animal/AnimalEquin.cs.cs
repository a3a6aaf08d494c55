/*
 * Holds an equine animal's values taken from a CSV line and exposes them to display code both as
 * typed properties and by name through getValue. Static CHAMP_ constants derive each field name
 * from a property lambda, and COLONNES pairs those names with French column headers. The getValue
 * override switches on literal strings instead of the CHAMP_ constants, so renaming a property
 * means updating both its lambda and its case label.
 */
using sime.commun_alimentation.form;
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;

namespace sime.commun_alimentation.business.animal
{
    public class AnimalEquin : Animal
    {

        public static String CHAMP_ESPECECSV = Utilitaire.GetPropertyName<AnimalEquin, String>(a => a.EspeceCsv);
        public static String CHAMP_TRANSPONDEUR = Utilitaire.GetPropertyName<AnimalEquin, String>(a => a.Transpondeur);
        public static String CHAMP_CATEGORIE = Utilitaire.GetPropertyName<AnimalEquin, String>(a => a.Categorie);
        public static String CHAMP_RACE = Utilitaire.GetPropertyName<AnimalEquin, String>(a => a.Race);
        public static String CHAMP_DATE_ENTREE = Utilitaire.GetPropertyName<AnimalEquin, DateTime>(a => a.DATE_Entree);
        public static String CHAMP_DATE_SORTIE = Utilitaire.GetPropertyName<AnimalEquin, DateTime?>(a => a.DATE_Sortie);
        public static String CHAMP_LIEU = Utilitaire.GetPropertyName<AnimalEquin, String>(a => a.Lieu);
        public static String CHAMP_DATE_LIEU = Utilitaire.GetPropertyName<AnimalEquin, DateTime?>(a => a.DATE_Lieu);

        /// <summary>
        /// Static fields initialise in textual order, so the CHAMP_ constants above must stay
        /// declared before this list or their entries would be built with null names; the third
        /// argument is true only for the three date columns.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES = new List<ColonneAnimauxTvlv>() {
            new ColonneAnimauxTvlv(CHAMP_ESPECECSV, "Espèce", false, null),
            new ColonneAnimauxTvlv(CHAMP_TRANSPONDEUR, "Transpondeur", false, null),
            new ColonneAnimauxTvlv(CHAMP_CATEGORIE, "Catégorie", false, null),
            new ColonneAnimauxTvlv(CHAMP_RACE, "Race", false, null), 
            new ColonneAnimauxTvlv(CHAMP_DATE_ENTREE, "Date d'entrée", true, null), 
            new ColonneAnimauxTvlv(CHAMP_DATE_SORTIE, "Date de sortie", true, null) , 
            new ColonneAnimauxTvlv(CHAMP_LIEU, "Lieu", false, null), 
            new ColonneAnimauxTvlv(CHAMP_DATE_LIEU, "Date du lieu", true, null)
        };

        /// <summary>
        /// A public static dictionary shared by every instance; it starts empty and nothing in this
        /// class adds entries.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, string>();
        /* Static constructs */
        static AnimalEquin()
        {
        }

        // ************************************
        // -----------All values got from csv line
        // ************************************

        /* Attributs */
        private string especeCsv = null;
        private string transpondeur = null;
        private string categorie = null;
        private string race = null;
     
        /// <summary>
        /// Not nullable, so until DATE_Entree is set it holds default(DateTime), DateTime.MinValue,
        /// and getValue returns that boxed value rather than null.
        /// </summary>
        private DateTime dateEntree;

        /// <summary>
        /// Nullable, so an animal with no exit recorded yields null from DATE_Sortie, and boxing
        /// that empty nullable makes getValue("DATE_Sortie") return a null reference.
        /// </summary>
        private DateTime? dateSortie;
        private string lieu;
        private DateTime? dateLieu;

        /*getter and setter*/

        //specie csv
        public string EspeceCsv
        {
            get
            {
                return especeCsv;
            }
            set
            {
               especeCsv = value;
            }

        }

        //Transpondeur
        public string Transpondeur
        {
            get { return transpondeur; }
            set
            {
                transpondeur = value;
            }
        }

        //Categorie
        public string Categorie
        {
            get
            {
                return categorie;
            }
            set
            {
                categorie = value;
            }
        }


        //Race
        public string Race
        {
            get
            {
                return race;
            }
            set
            {
               race = value;
            }
        }


        //DATE_Entree
        public DateTime DATE_Entree
        {
            get
            {
                return dateEntree;
            }
            set
            {
                dateEntree = value;
            }
        }


        //DATE_Sortie
        public DateTime? DATE_Sortie
        {
            get
            {
                return dateSortie;
            }
            set
            {
                dateSortie = value;
            }
        }


        //Lieu
        public string Lieu
        {
            get
            {
                return lieu;
            }
            set
            {
                lieu = value;
            }
        }


        //DATE_Lieu
        public DateTime? DATE_Lieu
        {
            get
            {
                return dateLieu;
            }
            set
            {
                dateLieu = value;
            }
        }

        /// <summary>
        /// Adds no equine-specific setup; site and id go straight to the base Animal constructor,
        /// and all CSV fields stay at their defaults until the setters are called.
        /// </summary>
        public AnimalEquin(Site_Alimentation site, String id)
            : base(site, id)
        {

        }


        /// <summary>
        /// Matches code by exact, case-sensitive comparison against the property names, so "Race"
        /// returns Race while "race" falls through to the default.
        /// </summary>
        public override Object getValue(String code)
        {
            switch (code)
            {
                case "EspeceCsv": return EspeceCsv;
                case "Transpondeur": return Transpondeur;
                case "Categorie": return Categorie;
                case "Race": return Race;
                case "DATE_Entree": return DATE_Entree;
                case "DATE_Sortie": return DATE_Sortie;
                case "Lieu": return Lieu;
                case "DATE_Lieu": return DATE_Lieu;
                // Any unrecognised code, including null since no case matches it, gets an empty
                // string, not null, so callers cannot tell an unknown code from an empty text
                // field.
                default: return "";
            }
        }
    }
}
