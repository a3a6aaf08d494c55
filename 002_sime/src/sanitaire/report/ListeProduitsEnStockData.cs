/*
 * Holds one stock-list report row as settable fields and orders rows alphabetically by NomProduit
 * when sorted. Qte is a float, while DateOuverture and DatePeremption are kept as strings, so they
 * are shown as given and play no part in ordering.
 */
using System;

namespace sime.sanitaire.report
{
    public  class ListeProduitsEnStockData : IComparable<ListeProduitsEnStockData>
    {
        private String unite;
        private String site;
        private String pharmacie;
        private String filtre;
        private String nomProduit;
        private String refInterne;
        /// <summary>
        /// This is single-precision, so a fractional quantity such as 2.5 is kept exactly, but
        /// large or many-digit values lose precision.
        /// </summary>
        private float qte;
        private String uniteProd;
        private String famille;
        private String numLotFabric;
        /// <summary>
        /// Stored as text, so any date format the caller supplies is kept unchanged and
        /// unvalidated.
        /// </summary>
        private String dateOuverture;
        private String datePeremption;
        private String ordonnance;
        private String protocole;

        public String Unite
        {
            get { return this.unite; }
            set { this.unite = value; }
        }

        public String Site
        {
            get { return this.site; }
            set { this.site = value; }
        }

        public String Pharmacie
        {
            get { return this.pharmacie; }
            set { this.pharmacie = value; }
        }

        public String Filtre
        {
            get { return this.filtre; }
            set { this.filtre = value; }
        }

        public String NomProduit
        {
            get { return this.nomProduit; }
            set { this.nomProduit = value; }
        }

        public String RefInterne
        {
            get { return this.refInterne; }
            set { this.refInterne = value; }
        }

        public float Qte
        {
            get { return this.qte; }
            set { this.qte = value; }
        }

        public String UniteProd
        {
            get { return this.uniteProd; }
            set { this.uniteProd = value; }
        }
        public String Famille
        {
            get { return this.famille; }
            set { this.famille = value; }
        }

        public String NumLotFabric
        {
            get { return this.numLotFabric; }
            set { this.numLotFabric = value; }
        }

        public String DateOuverture
        {
            get { return this.dateOuverture; }
            set { this.dateOuverture = value; }
        }

        public String DatePeremption
        {
            get { return this.datePeremption; }
            set { this.datePeremption = value; }
        }

        public String Ordonnance
        {
            get { return this.ordonnance; }
            set { this.ordonnance = value; }
        }

        public String Protocole
        {
            get { return this.protocole; }
            set { this.protocole = value; }
        }

        public int CompareTo(ListeProduitsEnStockData other)
        {
            // The as-cast cannot fail on an already typed parameter, so s is null only when other
            // itself is null.
            ListeProduitsEnStockData s = other as ListeProduitsEnStockData;
            // A null other compares as equal and yields 0. Otherwise String.CompareTo applies
            // culture-sensitive ordering, so "Alpha" against "Beta" gives a negative value. A null
            // nomProduit on this instance throws NullReferenceException, while a null nomProduit
            // on s makes this row sort after it.
            if (s != null)
                return this.nomProduit.CompareTo(s.nomProduit);
            else
                return 0;
        }
   }
}
