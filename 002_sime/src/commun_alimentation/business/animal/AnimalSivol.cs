/*
 * Holds one kind of animal record as plain get/set properties, and lets generic code read any of
 * them by name through getValue. A static constructor runs once before the type is first used. It
 * fills the CHAMP_ fields with names derived from property expressions, then builds COLONNES from
 * those names with their French display labels, and creates an empty MAP_TYPE_LOT_CHAMP. The
 * literal strings in getValue and the expressions in the static constructor refer to the same
 * properties, but they are kept separately, so a renamed property must be updated in both places.
 */
using System;
using System.Collections.Generic;
using sime.commun.helper;
using System.Linq.Expressions;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.business.animal
{
    /// <summary>
    /// Subclass of Animal that adds storage, by-name lookup and a static column description, and no
    /// other behaviour.
    /// </summary>
    public class AnimalSivol : Animal
    {
        /// <summary>
        /// Field codes naming the properties below; they are set only in the static constructor. C#
        /// runs that constructor before any of these static fields is read, so outside code never
        /// sees them null. They are public and writable, so reassigning one affects every user of
        /// the type.
        /// </summary>
        public static string CHAMP_ANNEE_NAIS;
        public static string CHAMP_CAMPAGNE;
        public static string CHAMP_DATE_ARRIVEE;
        public static string CHAMP_ELV_NAIS;
        public static string CHAMP_FORMAT_CAGE;
        public static string CHAMP_FORMAT_CELLULE;
        public static string CHAMP_GENERATION;
        public static string CHAMP_GROUPE_PONTE;
        public static string CHAMP_LIGNEE;
        public static string CHAMP_LOT_NAIS;
        public static string CHAMP_NO_BATIMENT;
        public static string CHAMP_NO_CAGE;
        public static string CHAMP_NO_CELLULE;
        public static string CHAMP_NO_INTRA_CAGE;
        public static string CHAMP_NO_NAIS;
        public static string CHAMP_TYP_CELLULE;
        public static string CHAMP_DATE_REFORME;
        public static string CHAMP_CODE_REFORME;
        public static string CHAMP_LIB_CODE_REFORME;
        public static string CHAMP_CATEGORIE_REFORME;
        public static string CHAMP_LIB_CATEGORIE_REFORME;
        public static string CHAMP_ID_TRAITEMENT;
        public static string CHAMP_NO_INUAV;
        /// <summary>
        /// Columns shown for this animal kind, in display order. They cover 12 of the 23 properties
        /// and leave out FormatCage, FormatCellule, TypCellule, the reform fields, IdTraitement and
        /// NoInuav.
        /// </summary>
        public static IList<ColonneAnimauxTvlv> COLONNES;
        /// <summary>
        /// Created empty in the static constructor and never filled in this class.
        /// </summary>
        public static IDictionary<TypeEntiteAnimal, string> MAP_TYPE_LOT_CHAMP;

        private string anneeNais;
        private string campagne;
        /// <summary>
        /// Not nullable, so an animal whose arrival date was never set reports DateTime.MinValue,
        /// not null.
        /// </summary>
        private DateTime dATE_Arrivee;
        private string elvNais;
        private string formatCage;
        private string formatCellule;
        private string generation;
        private string groupePonte;
        private string lignee;
        private string lotNais;
        private string noBatiment;
        private string noCage;
        private string noCellule;
        private string noIntraCage;
        private string noNais;
        private string typCellule;
        /// <summary>
        /// Nullable, unlike the arrival date, so an animal with no reform date holds null.
        /// </summary>
        private DateTime? dATE_Reforme;
        private string codeReforme;
        private string libCodeReforme;
        private string categorieReforme;
        private string libCategorieReforme;
        private string idTraitement;
        private string noInuav;


        public string AnneeNais
        {
            get { return anneeNais; }
            set { anneeNais = value; }
        }

        public string Campagne
        {
            get { return campagne; }
            set { campagne = value; }
        }

        public DateTime DATE_Arrivee
        {
            get { return dATE_Arrivee; }
            set { dATE_Arrivee = value; }
        }

        public string ElvNais
        {
            get { return elvNais; }
            set { elvNais = value; }
        }

        public string FormatCage
        {
            get { return formatCage; }
            set { formatCage = value; }
        }

        public string FormatCellule
        {
            get { return formatCellule; }
            set { formatCellule = value; }
        }

        public string Generation
        {
            get { return generation; }
            set { generation = value; }
        }

        public string GroupePonte
        {
            get { return groupePonte; }
            set { groupePonte = value; }
        }

        public string Lignee
        {
            get { return lignee; }
            set { lignee = value; }
        }

        public string LotNais
        {
            get { return lotNais; }
            set { lotNais = value; }
        }

        public string NoBatiment
        {
            get { return noBatiment; }
            set { noBatiment = value; }
        }

        public string NoCage
        {
            get { return noCage; }
            set { noCage = value; }
        }

        public string NoCellule
        {
            get { return noCellule; }
            set { noCellule = value; }
        }

        public string NoIntraCage
        {
            get { return noIntraCage; }
            set { noIntraCage = value; }
        }

        public string NoNais
        {
            get { return noNais; }
            set { noNais = value; }
        }

        public string TypCellule
        {
            get { return typCellule; }
            set { typCellule = value; }
        }

        public DateTime? DATE_Reforme
        {
            get { return dATE_Reforme; }
            set { dATE_Reforme = value; }
        }

        public string CodeReforme
        {
            get { return codeReforme; }
            set { codeReforme = value; }
        }

        public string LibCodeReforme
        {
            get { return libCodeReforme; }
            set { libCodeReforme = value; }
        }

        public string CategorieReforme
        {
            get { return categorieReforme; }
            set { categorieReforme = value; }
        }

        public string LibCategorieReforme
        {
            get { return libCategorieReforme; }
            set { libCategorieReforme = value; }
        }

        public string IdTraitement
        {
            get { return idTraitement; }
            set { idTraitement = value; }
        }

        public string NoInuav
        {
            get { return noInuav; }
            set { noInuav = value; }
        }

        /// <summary>
        /// Passes site and id straight to Animal. Every attribute starts unset (null strings, a
        /// DateTime.MinValue arrival, a null reform date) until the caller assigns it.
        /// </summary>
        public AnimalSivol(Site_Alimentation site, String id): base(site, id)
        {
        }

        /// <summary>
        /// Maps a property name, matched exactly and case-sensitively, to its current value boxed
        /// as object. For example, getValue("NoCage") returns NoCage, while getValue("nocage") or
        /// any unknown code falls through to the empty string. Dates come back as boxed DateTime
        /// values, so callers must not assume every result is a string.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "AnneeNais":
                    return AnneeNais;
                case "Campagne":
                    return Campagne;
                case "DATE_Arrivee":
                    return DATE_Arrivee;
                case "ElvNais":
                    return ElvNais;
                case "FormatCage":
                    return FormatCage;
                case "FormatCellule":
                    return FormatCellule;
                case "Generation":
                    return Generation;
                case "GroupePonte":
                    return GroupePonte;
                case "Lignee":
                    return Lignee;
                case "LotNais":
                    return LotNais;
                case "NoBatiment":
                    return NoBatiment;
                case "NoCage":
                    return NoCage;
                case "NoCellule":
                    return NoCellule;
                case "NoIntraCage":
                    return NoIntraCage;
                case "NoNais":
                    return NoNais;
                case "TypCellule":
                    return TypCellule;
                // Boxing a DateTime? that has no value gives null, so this case can return null
                // even though unknown codes return an empty string.
                case "DATE_Reforme":
                    return DATE_Reforme;
                case "CodeReforme":
                    return CodeReforme;
                case "LibCodeReforme":
                    return LibCodeReforme;
                case "CategorieReforme":
                    return CategorieReforme;
                case "LibCategorieReforme":
                    return LibCategorieReforme;
                case "IdTraitement":
                    return IdTraitement;
                case "NoInuav":
                    return NoInuav;
            }
            // Unknown codes, including null, give an empty string rather than null or an
            // exception. A caller therefore cannot tell an unknown code from a property that holds
            // an empty string.
            return "";
        }

        /// <summary>
        /// Runs once, before the first static member access or instance creation. The CHAMP_ fields
        /// must be assigned before COLONNES is built, since each column takes one of them; swapping
        /// the two blocks would build columns with null codes.
        /// </summary>
        static AnimalSivol()
        {
            CHAMP_ANNEE_NAIS = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.AnneeNais);
            CHAMP_CAMPAGNE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.Campagne);
            // The second type argument follows each property's type: DateTime here, DateTime? for
            // the reform date, and String for all the others.
            CHAMP_DATE_ARRIVEE = Utilitaire.GetPropertyName<AnimalSivol, DateTime>(a => a.DATE_Arrivee);
            CHAMP_ELV_NAIS = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.ElvNais);
            CHAMP_FORMAT_CAGE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.FormatCage);
            CHAMP_FORMAT_CELLULE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.FormatCellule);
            CHAMP_GENERATION = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.Generation);
            CHAMP_GROUPE_PONTE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.GroupePonte);
            CHAMP_LIGNEE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.Lignee);
            CHAMP_LOT_NAIS = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.LotNais);
            CHAMP_NO_BATIMENT = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.NoBatiment);
            CHAMP_NO_CAGE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.NoCage);
            CHAMP_NO_CELLULE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.NoCellule);
            CHAMP_NO_INTRA_CAGE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.NoIntraCage);
            CHAMP_NO_NAIS = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.NoNais);
            CHAMP_TYP_CELLULE = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.TypCellule);
            CHAMP_DATE_REFORME = Utilitaire.GetPropertyName<AnimalSivol, DateTime?>(a => a.DATE_Reforme);
            CHAMP_CODE_REFORME = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.CodeReforme);
            CHAMP_LIB_CODE_REFORME = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.LibCodeReforme);
            CHAMP_CATEGORIE_REFORME = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.CategorieReforme);
            CHAMP_LIB_CATEGORIE_REFORME = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.LibCategorieReforme);
            CHAMP_ID_TRAITEMENT = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.IdTraitement);
            CHAMP_NO_INUAV = Utilitaire.GetPropertyName<AnimalSivol, String>(a => a.NoInuav);

            // Each column pairs a field code with its header label. Only the arrival-date column
            // passes the extra true argument.
            COLONNES = new List<ColonneAnimauxTvlv>
                {
                new ColonneAnimauxTvlv(CHAMP_ELV_NAIS, "Domaine de naissance"),
                new ColonneAnimauxTvlv(CHAMP_ANNEE_NAIS, "Année de naissance"),
                new ColonneAnimauxTvlv(CHAMP_LOT_NAIS, "Lot de naissance"),
                new ColonneAnimauxTvlv(CHAMP_NO_NAIS, "N° de naissance"),
                new ColonneAnimauxTvlv(CHAMP_LIGNEE, "Lignée"),
                new ColonneAnimauxTvlv(CHAMP_GENERATION, "Génération"),
                new ColonneAnimauxTvlv(CHAMP_CAMPAGNE, "Campagne"),
                new ColonneAnimauxTvlv(CHAMP_NO_BATIMENT, "Bâtiment"),
                new ColonneAnimauxTvlv(CHAMP_NO_CELLULE, "Cellule"),
                new ColonneAnimauxTvlv(CHAMP_NO_CAGE, "Cage"),
                new ColonneAnimauxTvlv(CHAMP_NO_INTRA_CAGE, "Intra cage"),
                new ColonneAnimauxTvlv(CHAMP_DATE_ARRIVEE, "Date d'arrivée", true)
            };

            // Left empty, so no lot type maps to a field for this animal kind and lookups in it
            // find nothing.
            MAP_TYPE_LOT_CHAMP = new Dictionary<TypeEntiteAnimal, string>();
        }
    }
}
