/*
 * Holds the fish-specific fields of an animal as plain get/set properties and makes them readable
 * by string code through getValue. The Animal overrides also give a fixed icon number and a
 * location text built from the basin. No property checks or converts its value, so whatever is set
 * is returned as is.
 */
using System;

namespace sime.commun.business
{
    /// <summary>
    /// Business class Animal Poisson
    /// </summary>
    public class AnimalPoisson : Animal
    {
        private string bassin;

        public string Bassin
        {
            get { return bassin; }
            set { bassin = value; }
        }

        private string especePoisson;

        public string EspecePoisson
        {
            get { return especePoisson; }
            set { especePoisson = value; }
        }

        private string lot;

        public string Lot
        {
            get { return lot; }
            set { lot = value; }
        }

        private string rfid;

        public string Rfid
        {
            get { return rfid; }
            set { rfid = value; }
        }

        private string zone;

        public string Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        private string identifiant;

        public string Identifiant
        {
            get { return identifiant; }
            set { identifiant = value; }
        }

        /// <summary>
        /// Stored as an int, so getValue returns it boxed and it reads 0 when never set, unlike the
        /// string fields, which stay null.
        /// </summary>
        private int nbIndi;

        public int NbIndi
        {
            get { return nbIndi; }
            set { nbIndi = value; }
        }

        private string genre;

        public string Genre
        {
            get { return genre; }
            set { genre = value; }
        }

        #region Animal override

        /// <summary>
        /// Codes must match the property names exactly and with the same case. An unknown or
        /// differently cased code such as "bassin" falls through to the empty string, while a known
        /// string property that was never set returns null.
        /// </summary>
        public override object getValue(string code)
        {
            switch (code)
            {
                case "Bassin":
                    return Bassin;

                case "EspecePoisson":
                    return EspecePoisson;

                case "Lot":
                    return Lot;

                case "Rfid":
                    return Rfid;

                case "Zone":
                    return Zone;

                case "Identifiant":
                    return Identifiant;

                case "NbIndi":
                    return NbIndi;

                case "Genre":
                    return Genre;
            }

            return "";
        }

        public override int getNumeroIcone()
        {
            return 40;
        }

        public override string LocalisationAnimal
        {
            get
            {
                // A null basin and an empty basin both give an empty location, so callers never
                // see a bare "Bassin : " prefix.
                if (Bassin != null && !Bassin.Equals(""))
                    return "Bassin : " + Bassin;

                return "";
            }
        }

        #endregion Animal override
    }
}
