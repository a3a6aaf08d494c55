/*
 * Carries one product entry's unit, site, filter value, name, family, internal reference, quantity
 * and quantity unit as plain settable properties without checks. Entries rank by product name so
 * that a list of them can be sorted.
 */
using System;

namespace sime.sanitaire.report
{
    public class ListeProduitsUtilisesData : IComparable<ListeProduitsUtilisesData>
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
        private string famille;

        public string Famille
        {
            get { return famille; }
            set { famille = value; }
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

        /// <summary>
        /// Compares through the NomProduit property with culture-sensitive string rules. Unlike
        /// ListeProduitsJetesData.CompareTo, there is no null check, so a null other throws
        /// NullReferenceException. A null name on other sorts before any non-null name, while a
        /// null name on this instance throws.
        /// </summary>
        public int CompareTo(ListeProduitsUtilisesData other)
        {
            return this.NomProduit.CompareTo(other.NomProduit);
        }
    }
}
