/*
 * Describes one GEEL animal as a subclass of Animal, with plain get/set properties such as
 * Cellule, Lot, Cage, Genotype, Bdeng, the sortie and mise bas codes, their dates and two sanitary
 * codes. The static column codes are produced by passing each property selector to
 * Utilitaire.GetPropertyName. COLONNES pairs those codes with display labels for the animal
 * selection list, and only the three date columns get a third argument, true. The overridden
 * getValue maps a code string back to the matching property value through a switch on literal
 * property names.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.form;
using sime.commun.helper;
using System.Linq.Expressions;

namespace sime.commun_alimentation.business.animal
{
    /**
     * <summary>Contient les infos sur un GEEL</summary>
     */            
    public class AnimalGeel : Animal
    {
        // Codes colonnes correspondant aux attributs de cet objet.
        // Ils sont utilisés pour le paramétrage des colonnes dans les listes d'animaux (fenêtre de sélection animaux).
        public static string CHAMP_CELLULE = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.Cellule);
        public static string CHAMP_LOT = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.Lot);
        public static string CHAMP_CAGE = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.Cage);
        public static string CHAMP_GENOTYPE = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.Genotype);
        public static string CHAMP_DATE_SEVRAGE = Utilitaire.GetPropertyName<AnimalGeel, DateTime?>(a => a.DATE_Sevrage);
        public static string CHAMP_BD_ENG = Utilitaire.GetPropertyName<AnimalGeel, int>(a => a.Bdeng);
        public static string CHAMP_CODE_SORTIE = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.CodeSortie);
        public static string CHAMP_DATE_SORTIE = Utilitaire.GetPropertyName<AnimalGeel, DateTime?>(a => a.DATE_Sortie);
        public static string CHAMP_CODE_MISE_BAS = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.CodeMiseBas);
        public static string CHAMP_DATE_DERNIERE_MISE_BAS = Utilitaire.GetPropertyName<AnimalGeel, DateTime?>(a => a.DATE_DerniereMiseBas);
        public static string CHAMP_CODE_SANITAIRE_1 = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.CodeSanitaire1);
        /// <summary>
        /// Static field initializers run in textual order, so every CHAMP_ field must stay declared
        /// above COLONNES, which reads them. If they were moved below it, the columns would be
        /// built with null codes.
        /// </summary>
        public static string CHAMP_CODE_SANITAIRE_2 = Utilitaire.GetPropertyName<AnimalGeel, string>(a => a.CodeSanitaire2);

        /// <summary>Les colonnes (mode standard)</summary>
	    public static IList<ColonneAnimauxTvlv> COLONNES = new List<ColonneAnimauxTvlv> {
			 new ColonneAnimauxTvlv(CHAMP_CELLULE, "Cellule"),
			 new ColonneAnimauxTvlv(CHAMP_LOT, "Lot"),
			 new ColonneAnimauxTvlv(CHAMP_CAGE, "Cage"),			
			 new ColonneAnimauxTvlv(CHAMP_GENOTYPE, "Génotype"),
			 new ColonneAnimauxTvlv(CHAMP_DATE_SEVRAGE, "Date sevrage",true),
             new ColonneAnimauxTvlv(CHAMP_BD_ENG, "Bande d'engraissement"),
			 new ColonneAnimauxTvlv(CHAMP_CODE_SORTIE, "Code sortie"),
			 new ColonneAnimauxTvlv(CHAMP_DATE_SORTIE, "Date sortie",true),
			 new ColonneAnimauxTvlv(CHAMP_CODE_MISE_BAS, "Code mise bas"),
             new ColonneAnimauxTvlv(CHAMP_DATE_DERNIERE_MISE_BAS, "Date dernière mise bas",true),
             new ColonneAnimauxTvlv(CHAMP_CODE_SANITAIRE_1, "Code sanitaire 1"),
             new ColonneAnimauxTvlv(CHAMP_CODE_SANITAIRE_2, "Code sanitaire 2")
		};

        /// <summary>
        /// This map starts empty and nothing in this class adds to it, so a lookup finds only keys
        /// added at run time. Being static, it is shared by every AnimalGeel.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, string> ();
        
        /// <summary>
        /// Only forwards site and id to Animal, so every other property starts at its default: null
        /// for the strings and dates, 0 for Bdeng.
        /// </summary>
        public AnimalGeel(Site_Alimentation site, string id) : base(site, id)
        {
            
        }

        #region getter et setter
        /// <summary>
        /// Each backing field below is read and written only through its property, with no
        /// validation or conversion, so null or any string is stored as given.
        /// </summary>
        private string cellule;
        /// <summary>Cellule</summary>
        public string Cellule
        {
            get { return cellule; }
            set { cellule = value; }
        }
        private string lot;
        /// <summary>Lot</summary>
        public string Lot
        {
            get { return lot; }
            set { lot = value; }
        }
        private string cage;
        /// <summary>Cage</summary>
        public string Cage
        {
            get { return cage; }
            set { cage = value; }
        }
        private string genotype;
        /// <summary>Genotype</summary>
        public string Genotype
        {
            get { return genotype; }
            set { genotype = value; }
        }
        private DateTime? date_sevrage;
        /// <summary>Date de sevrage</summary>
        public DateTime? DATE_Sevrage
        {
            get { return date_sevrage; }
            set { date_sevrage = value; }
        }
        private int bdeng;
        /// <summary>Bande d'engraissement</summary>
        public int Bdeng
        {
            get { return bdeng; }
            set { bdeng = value; }
        }
        private string code_sortie;
        /// <summary>Code sortie</summary>
        public string CodeSortie
        {
            get { return code_sortie; }
            set { code_sortie = value; }
        }
        private DateTime? date_sortie;
        /// <summary>Date de sortie</summary>
        public DateTime? DATE_Sortie
        {
            get { return date_sortie; }
            set { date_sortie = value; }
        }
        private string code_mise_bas;
        /// <summary>Code mise bas</summary>
        public string CodeMiseBas
        {
            get { return code_mise_bas; }
            set { code_mise_bas = value; }
        }
        private DateTime? date_derniere_mise_bas;
        /// <summary>Date de derniere mise bas</summary>
        public DateTime? DATE_DerniereMiseBas
        {
            get { return date_derniere_mise_bas; }
            set { date_derniere_mise_bas = value; }
        }
        private string code_sanitaire_1;
        /// <summary>Code sanitaire</summary>
        public string CodeSanitaire1
        {
            get { return code_sanitaire_1; }
            set { code_sanitaire_1 = value; }
        }
        private string code_sanitaire_2;
        /// <summary>Code sanitaire</summary>
        public string CodeSanitaire2
        {
            get { return code_sanitaire_2; }
            set { code_sanitaire_2 = value; }
        }

        /// <summary>
        /// Looks up one property by its exact name. The literals must match the property names
        /// character for character, including case, so renaming a property without updating its
        /// case here sends that code to the default branch. For example, "Lot" returns Lot, while
        /// "lot" returns an empty string.
        /// </summary>
        public override Object getValue(String code)
        {
            switch (code)
            {
                case "Cellule":
                    return Cellule;
                case "Lot":
                    return Lot;
                case "Cage":
                    return Cage;
                case "Genotype":
                    return Genotype;
                case "DATE_Sevrage":
                    // A nullable date with no value boxes to a plain null, so callers get null
                    // rather than an empty string for a missing date.
                    return DATE_Sevrage;
                case "Bdeng":
                    // The int is boxed, so an unset band comes back as 0 rather than null, unlike
                    // the string and date properties.
                    return Bdeng;
                case "CodeSortie":
                    return CodeSortie;
                case "DATE_Sortie":
                    return DATE_Sortie;
                case "CodeMiseBas":
                    return CodeMiseBas;
                case "DATE_DerniereMiseBas":
                    return DATE_DerniereMiseBas;
                case "CodeSanitaire1":
                    return CodeSanitaire1;
                case "CodeSanitaire2":
                    return CodeSanitaire2;
                default:
                    // Unknown codes, and a null code, land here and yield an empty string rather
                    // than null. A caller therefore cannot tell an unknown code from a string
                    // property that holds "".
                    return "";
            }
        }
        #endregion
    }
}
