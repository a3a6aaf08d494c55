/*
 * Carries one product entry's unit, site, filter value, name, internal reference, quantity,
 * quantity unit, family, lot number, opening and exit dates and exit state as plain settable
 * properties with no validation. Entries rank by product name through CompareTo, so a List of them
 * can be put in alphabetical order with Sort().
 */
using System;

namespace sime.sanitaire.report
{
    public class ListeProduitsJetesData : IComparable<ListeProduitsJetesData>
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
        private String filtre;

        public String Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }
        private string nomProduit;

        public string NomProduit
        {
            get { return nomProduit; }
            set { nomProduit = value; }
        }
        private string refInterne;

        public string RefInterne
        {
            get { return refInterne; }
            set { refInterne = value; }
        }
        private float qte;

        public float Qte
        {
            get { return qte; }
            set { qte = value; }
        }
        private string uniteProd;

        public string UniteProd
        {
            get { return uniteProd; }
            set { uniteProd = value; }
        }
        private string famille;

        public string Famille
        {
            get { return famille; }
            set { famille = value; }
        }
        private string numLotFabric;

        public string NumLotFabric
        {
            get { return numLotFabric; }
            set { numLotFabric = value; }
        }
        /// <summary>
        /// The opening and exit dates are kept as strings, so any sort or filter on them compares
        /// text rather than calendar order, and CompareTo ignores them.
        /// </summary>
        private string dateOuverture;

        public string DateOuverture
        {
            get { return dateOuverture; }
            set { dateOuverture = value; }
        }
        private string dateSortie;

        public string DateSortie
        {
            get { return dateSortie; }
            set { dateSortie = value; }
        }
        private string etatSortie;

        public string EtatSortie
        {
            get { return etatSortie; }
            set { etatSortie = value; }
        }

        /// <summary>
        /// Orders by nomProduit using culture-sensitive string comparison. A null other returns 0,
        /// so it ranks equal to every entry, and a null nomProduit on this instance throws
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(ListeProduitsJetesData other)
        {
            if (other != null)
                return this.nomProduit.CompareTo(other.nomProduit);
            else
                return 0;
        }
    }
}
