using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sime.commun_alimentation.business;
using sime.alimentation.business.aliment;
using sime.commun_alimentation.draverex;
using sime.commun.helper;
using System.Runtime.Remoting;

namespace sime.alimentation.business.distribution.ration
{
    /// <summary>
    /// A ration mixed from ingredients. Its percentages come from the feed's ingredient list, and
    /// its identity is the site, feed and date it was made.
    /// </summary>
    public class RationMelangee : AbstractRation
    {
        public static String CHAMP_DATE_FABRICATION;
        public static String CHAMP_QUANTITE;
        public static String CHAMP_INGREDIENTS;

        private DateTime dateFabrication;
        private decimal quantite;
        private ISet<IngredientRation> ingredients;

        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Obtient ou d√©finit la date de fabrication.
        /// </summary>
        /// <value>La date de fabrication.</value>
        public virtual DateTime DateFabrication
        {
            get { return dateFabrication; }
            set { this.dateFabrication = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit la quantit√© de ration m√©lang√©e.
        /// </summary>
        /// <value>La quantit√©.</value>
        public virtual decimal Quantite
        {
            get { return quantite; }
            set { this.quantite = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit les ingr√©dients.
        /// </summary>
        /// <value>La liste d'ingr√©dients.</value>
        public virtual ISet<IngredientRation> Ingredients
        {
            get { return ingredients; }
            set { this.ingredients = value; }
        }

        /// <summary>
        /// Used when NHibernate loads a mixed ration; the ingredients are then filled in from the
        /// database.
        /// </summary>
        public RationMelangee()
        {
            Ingredients = new HashSet<IngredientRation>();
        }

        /// <summary>
        /// Instancie un objet de type RationMelangee.
        /// </summary>
        /// <param name="site">L'√©tablissement.</param>
        /// <param name="aliment">L'aliment.</param>
        /// <param name="dateFabrication">La date de fabrication.</param>
        public RationMelangee(Site_Alimentation site, Aliment aliment, DateTime dateFabrication)
            : base(site, aliment)
        {
            DateFabrication = dateFabrication;
            // Seeds one IngredientRation per ingredient of the feed, attached to this ration, so
            // later Merge calls find a match for each one.
            Ingredients = new ListeIngredientsRation(aliment, this).Ingredients;
        }

        /// <summary>
        /// Fusionne les ingr√©dients.
        /// </summary>
        /// <param name="listeNouveauxIngredients">la nouvelle liste d'ingr√©dients.</param>
        public virtual void Merge(ListeIngredientsRation listeNouveauxIngredients)
        {
            foreach (IngredientRation nouvelIngredient in listeNouveauxIngredients.Ingredients)
            {
                Ingredients.SingleOrDefault(i => i.Equals(nouvelIngredient)).Pourcentage = nouvelIngredient.Pourcentage;
            }
        }

        /// <summary>
        /// Identity is site, feed and date made. Two rations with these equal compare equal even if
        /// their quantity or ingredients differ, so a set keeps only one of them.
        /// </summary>
        public override bool Equals(Object obj)
        {
            RationMelangee rationObj = obj as RationMelangee;
            return !ReferenceEquals(null, rationObj)
                && Object.Equals(Site, rationObj.Site)
                && Object.Equals(Aliment, rationObj.Aliment)
                && Object.Equals(DateFabrication, rationObj.DateFabrication);
        }

        /// <summary>
        /// Hashes the same three fields Equals compares, so equal rations land in the same bucket.
        /// Each step multiplies by 16777619, then XORs in a field hash; a missing reference adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;

            hash = hash * 16777619 ^ (ReferenceEquals(null, Site) ? 0 : Site.GetHashCode());
            hash = hash * 16777619 ^ (ReferenceEquals(null, Aliment) ? 0 : Aliment.GetHashCode());
            hash = hash * 16777619 ^ (ReferenceEquals(null, DateFabrication) ? 0 : DateFabrication.GetHashCode());

            return hash;
        }

        /// <summary>
        /// Fills the constants for the fields this class adds; the base class fills its own in its
        /// static constructor.
        /// </summary>
        static RationMelangee()
        {
            CHAMP_DATE_FABRICATION = Utilitaire.GetPropertyName<RationMelangee, DateTime>(r => r.DateFabrication);
            CHAMP_QUANTITE = Utilitaire.GetPropertyName<RationMelangee, decimal>(r => r.Quantite);
            CHAMP_INGREDIENTS = Utilitaire.GetPropertyName<RationMelangee, ISet<IngredientRation>>(r => r.Ingredients);
        }
    }
}
