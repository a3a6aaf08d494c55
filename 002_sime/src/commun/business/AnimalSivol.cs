/*
 * Holds the animal fields for the Sivol category, covering arrival, cage and cell placement, birth
 * data and reform details, all readable by string code through getValue. The arrival date can be
 * reached through two property names that share one field. The reform date is nullable, while the
 * arrival date is not. The icon number depends on the inherited Espece value, and the location
 * text comes from the building number.
 */
using System;

namespace sime.commun.business
{
    /// <summary>
    /// Business class Animal Sivol
    /// </summary>
    public class AnimalSivol : Animal
    {
        private string anneeNais;

        public string AnneeNais
        {
            get { return anneeNais; }
            set { anneeNais = value; }
        }

        private string campagne;

        public string Campagne
        {
            get { return campagne; }
            set { campagne = value; }
        }

        /// <summary>
        /// Shared by DATE_Arrivee and DateArrivee, so writing through either property changes what
        /// the other returns. As a non-nullable DateTime it holds default(DateTime) until it is
        /// set, so an unknown arrival cannot be told apart from that default.
        /// </summary>
        private DateTime dateArrivee;

        public DateTime DATE_Arrivee
        {
            get { return dateArrivee; }
            set { dateArrivee = value; }
        }

        private string elvNais;

        public string ElvNais
        {
            get { return elvNais; }
            set { elvNais = value; }
        }

        private string formatCage;

        public string FormatCage
        {
            get { return formatCage; }
            set { formatCage = value; }
        }

        private string formatCellule;

        public string FormatCellule
        {
            get { return formatCellule; }
            set { formatCellule = value; }
        }

        private string generation;

        public string Generation
        {
            get { return generation; }
            set { generation = value; }
        }

        private string groupePonte;

        public string GroupePonte
        {
            get { return groupePonte; }
            set { groupePonte = value; }
        }

        private string lignee;

        public string Lignee
        {
            get { return lignee; }
            set { lignee = value; }
        }

        private string lotNais;

        public string LotNais
        {
            get { return lotNais; }
            set { lotNais = value; }
        }

        private string noBatiment;

        public string NoBatiment
        {
            get { return noBatiment; }
            set { noBatiment = value; }
        }

        private string noCage;

        public string NoCage
        {
            get { return noCage; }
            set { noCage = value; }
        }

        private string noCellule;

        public string NoCellule
        {
            get { return noCellule; }
            set { noCellule = value; }
        }

        private string noIntraCage;

        public string NoIntraCage
        {
            get { return noIntraCage; }
            set { noIntraCage = value; }
        }

        private string noNais;

        public string NoNais
        {
            get { return noNais; }
            set { noNais = value; }
        }

        private string typCellule;

        public string TypCellule
        {
            get { return typCellule; }
            set { typCellule = value; }
        }

        /// <summary>
        /// Second accessor over dateArrivee. getValue has no "DateArrivee" case, so that code
        /// returns the empty string, while "DATE_Arrivee" returns the date.
        /// </summary>
        public DateTime DateArrivee
        {
            get { return dateArrivee; }
            set { dateArrivee = value; }
        }

        /// <summary>
        /// Nullable, unlike the arrival date: an unset reform date stays null, and getValue then
        /// returns null instead of a boxed DateTime.
        /// </summary>
        private Nullable<DateTime> dateReforme;

        public Nullable<DateTime> DATE_Reforme
        {
            get { return dateReforme; }
            set { dateReforme = value; }
        }

        private string codeReforme;

        public string CodeReforme
        {
            get { return codeReforme; }
            set { codeReforme = value; }
        }

        /// <summary>
        /// LibCodeReforme and LibCategorieReforme are stored separately from CodeReforme and
        /// CategorieReforme; nothing here keeps each code in step with its label.
        /// </summary>
        private string libCodeReforme;

        public string LibCodeReforme
        {
            get { return libCodeReforme; }
            set { libCodeReforme = value; }
        }

        private string categorieReforme;

        public string CategorieReforme
        {
            get { return categorieReforme; }
            set { categorieReforme = value; }
        }

        private string libCategorieReforme;

        public string LibCategorieReforme
        {
            get { return libCategorieReforme; }
            set { libCategorieReforme = value; }
        }

        private string idTraitement;

        public string IdTraitement
        {
            get { return idTraitement; }
            set { idTraitement = value; }
        }

        private string noInuav;

        public string NoInuav
        {
            get { return noInuav; }
            set { noInuav = value; }
        }

        #region Animal override

        /// <summary>
        /// The code must match exactly, including case. DATE_Arrivee comes back as a boxed
        /// DateTime, DATE_Reforme as a boxed DateTime or null, every other listed code as a string
        /// or null, and any unlisted code as the empty string.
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

            return "";
        }

        public override int getNumeroIcone()
        {
            // Espece is inherited and must be non-null here because Equals is called on it. The
            // comparison is an exact string match, so only the string "6" selects icon 68; every
            // other value, including " 6", gives 46.
            if(Espece.Equals("6"))
                return 68;
            else
                return 46;
        }

        public override string LocalisationAnimal
        {
            get
            {
                // Reads the noBatiment field directly, which holds the same value NoBatiment
                // returns. Null or empty gives an empty location.
                if (noBatiment != null && !noBatiment.Equals(""))
                    return "Bâtiment : " + noBatiment;

                return "";
            }
        }
        #endregion Animal override
    }
}
