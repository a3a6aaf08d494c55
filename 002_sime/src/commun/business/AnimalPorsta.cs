/*
 * Holds the animal fields for the Porsta category as plain properties, readable by string code
 * through getValue. It also supplies the Animal icon number and a location text built from the
 * building alone. The icon number, 22, and the "Bâtiment : " location format are the same as in
 * AnimalPorcin.
 */
using System;

namespace sime.commun.business
{
    /// <summary>
    /// Business class Animal Porsta
    /// </summary>
    public class AnimalPorsta : Animal
    {
        private string sitePorsta;

        public string SitePorsta
        {
            get { return sitePorsta; }
            set { sitePorsta = value; }
        }

        private string batiment;

        public string Batiment
        {
            get { return batiment; }
            set { batiment = value; }
        }

        private string salle;

        public string Salle
        {
            get { return salle; }
            set { salle = value; }
        }

        private string pCase;

        public string PCase
        {
            get { return pCase; }
            set { pCase = value; }
        }

        private string bande;

        public string Bande
        {
            get { return bande; }
            set { bande = value; }
        }

        private string numTrav;

        public string NumTrav
        {
            get { return numTrav; }
            set { numTrav = value; }
        }

        private string numAnl;

        public string NumAnl
        {
            get { return numAnl; }
            set { numAnl = value; }
        }

        private string race;

        public string Race
        {
            get { return race; }
            set { race = value; }
        }

        private string castre;

        public string Castre
        {
            get { return castre; }
            set { castre = value; }
        }

        private string codeProto;

        public string CodeProto
        {
            get { return codeProto; }
            set { codeProto = value; }
        }

        #region Animal override

        /// <summary>
        /// All ten properties are strings and each has a case here. A known code yields the stored
        /// string, or null if it was never set, and any other code yields the empty string.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "SitePorsta":
                    return SitePorsta;

                case "Batiment":
                    return Batiment;

                case "Salle":
                    return Salle;

                case "PCase":
                    return PCase;

                case "Bande":
                    return Bande;

                case "NumTrav":
                    return NumTrav;

                case "NumAnl":
                    return NumAnl;

                case "Race":
                    return Race;

                case "Castre":
                    return Castre;

                case "CodeProto":
                    return CodeProto;
            }

            return "";
        }

        public override int getNumeroIcone()
        {
            return 22;
        }

        public override string LocalisationAnimal
        {
            get {

                // Only Batiment goes into the location. With no building the text is empty, even
                // when SitePorsta, Salle or PCase are set.
                if (Batiment != null && !Batiment.Equals(""))
                    return "Bâtiment : " + Batiment;

                return "";
            }
        }

        #endregion Animal override
    }
}
