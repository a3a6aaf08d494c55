using System;

namespace sime.sanitaire.report
{
    /// <summary>
    /// One row of the health balance of a site: one event reference with the number of its events
    /// over the period (Filtre). Rows sort by event family, then by event.
    /// </summary>
    public class BilanEvenementData : IComparable<BilanEvenementData>
    {
        private string unite;

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }

        private string site;

        public string Site
        {
            get { return site; }
            set { site = value; }
        }

        private string filtre;

        public string Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }

        private string familleEvenement;

        public string FamilleEvenement
        {
            get { return familleEvenement; }
            set { familleEvenement = value; }
        }

        private string evenement;

        public string Evenement
        {
            get { return evenement; }
            set { evenement = value; }
        }

        private int nombre;

        public int Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }

        public int CompareTo(BilanEvenementData other)
        {
            int famille = String.Compare(FamilleEvenement, other.FamilleEvenement);
            if (famille != 0) return famille;
            return String.Compare(Evenement, other.Evenement);
        }
    }
}
