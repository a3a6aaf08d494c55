/*
 * Holds the pig-specific fields of an animal and makes them readable by string code through
 * getValue, along with a fixed icon number and a location text built from the building. Every
 * property is a plain field wrapper with no validation. Two names differ from what lies behind
 * them: NumTalbezo is stored in numInra, and getValue answers both "Ipg" and "NumNation" with the
 * same value.
 */
using System;

namespace sime.commun.business
{
    /// <summary>
    /// Business class Animal Porcin
    /// </summary>
    public class AnimalPorcin : Animal
    {
        private string numNation;

        public string NumNation
        {
            get { return numNation; }
            set { numNation = value; }
        }
        /// <summary>
        /// Backing field for NumTalbezo despite its name; getValue reaches it through that property
        /// under the code "NumTalbezo".
        /// </summary>
        private string numInra;

        public string NumTalbezo
        {
            get { return numInra; }
            set { numInra = value; }
        }

        private string nom;

        public string Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        private string codeTypeGene;

        public string CodeTypeGene
        {
            get { return codeTypeGene; }
            set { codeTypeGene = value; }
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

        private string loge;

        public string Loge
        {
            get { return loge; }
            set { loge = value; }
        }

        private string codeProtocole;

        public string CodeProtocole
        {
            get { return codeProtocole; }
            set { codeProtocole = value; }
        }

        private string codeExpe;

        public string CodeExpe
        {
            get { return codeExpe; }
            set { codeExpe = value; }
        }

        private string bandeRepro;

        public string BandeRepro
        {
            get { return bandeRepro; }
            set { bandeRepro = value; }
        }

        private string bandeCrois;

        public string BandeCrois
        {
            get { return bandeCrois; }
            set { bandeCrois = value; }
        }

        private string numRfid;

        public string NumRfid
        {
            get { return numRfid; }
            set { numRfid = value; }
        }

        private string statut;

        public string Statut
        {
            get { return statut; }
            set { statut = value; }
        }

        /// <summary>
        /// A value-type field, so it defaults to 0 and getValue returns it boxed as an int; an age
        /// of 0 cannot be told apart from an age that was never set.
        /// </summary>
        private int age;

        public int INT_Age
        {
            get { return age; }
            set { age = value; }
        }

        private string transgene;

        public string Transgene
        {
            get { return transgene; }
            set { transgene = value; }
        }

        /// <summary>
        /// Nullable, so an unset exit date can be told apart from a real one. When HasValue is
        /// false, getValue returns null rather than a boxed DateTime.
        /// </summary>
        private Nullable<DateTime> dateSortie;

        public Nullable<DateTime> DATE_Sortie
        {
            get { return dateSortie; }
            set { dateSortie = value; }
        }


        #region Animal override
        /// <summary>
        /// Get la valeur du code passé en paramètre
        /// </summary>
        public override object getValue(string code)
        {
            // The code must match exactly, including case. Any code not listed here, including a
            // property name in a different case, ends at the empty string below. A listed string
            // property that was never set returns null instead.
            switch (code)
            {
                // The lookup code "Ipg" differs from the property name: it returns NumNation, as
                // the property's own name does. Renaming either side breaks the column mapping.
                case "Ipg":
                case "NumNation":

                    return NumNation;

                case "NumTalbezo":

                    return NumTalbezo;

                case "Nom":

                    return Nom;

                case "CodeTypeGene":

                    return CodeTypeGene;

                case "Batiment":

                    return Batiment;

                case "Salle":

                    return Salle;

                case "Loge":

                    return Loge;

                case "CodeProtocole":

                    return CodeProtocole;

                case "CodeExpe":

                    return CodeExpe;

                case "BandeRepro":

                    return BandeRepro;

                case "BandeCrois":

                    return BandeCrois;

                case "NumRfid":

                    return NumRfid;

                case "Statut":

                    return Statut;

                case "INT_Age":

                    return INT_Age;

                case "Transgene":

                    return Transgene;

                case "DATE_Sortie":

                    return DATE_Sortie;
            }

            // Fallback for unknown codes. Callers receive "" rather than null, so an unknown code
            // looks the same as a property whose value is an empty string.
            return "";
        }

        public override int getNumeroIcone()
        {
            return 22;
        }

        public override string LocalisationAnimal
        {
            get
            {
                // Null and empty both give an empty location. Salle and Loge never add to the
                // text.
                if (Batiment != null && !Batiment.Equals(""))
                    return "Bâtiment : " + Batiment;

                return "";
            }
        }
        #endregion Animal override
    }
}
