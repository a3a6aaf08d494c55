/*
 * Holds a small set of string fields for the Test animal category, readable by code through
 * getValue, with a fixed icon number and a location text built from the building.
 */
using System;

namespace sime.commun.business
{
    /// <summary>
    /// Business class Animal Test
    /// </summary>
    public class AnimalTest : Animal
    {
        private string bande;

        public string Bande
        {
            get { return bande; }
            set { bande = value; }
        }

        private string batiment;

        public string Batiment
        {
            get { return batiment; }
            set { batiment = value; }
        }

        private string cage;

        public string Cage
        {
            get { return cage; }
            set { cage = value; }
        }

        private string cellule;

        public string Cellule
        {
            get { return cellule; }
            set { cellule = value; }
        }

        #region Animal override

        /// <summary>
        /// Only the four codes Bande, Batiment, Cage and Cellule are recognised. Any other code, or
        /// one of these in a different case, returns the empty string.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "Bande":
                    return Bande;

                case "Batiment":
                    return Batiment;

                case "Cage":
                    return Cage;

                case "Cellule":
                    return Cellule;
            }

            return "";
        }

        public override int getNumeroIcone()
        {
            return 34;
        }

        public override string LocalisationAnimal
        {
            get
            {
                // Cage and Cellule are not part of the location. A null or empty Batiment gives an
                // empty string.
                if (Batiment != null && !Batiment.Equals(""))
                    return "Bâtiment : " + Batiment;

                return "";
            }
        }
        #endregion Animal override
    }
}
