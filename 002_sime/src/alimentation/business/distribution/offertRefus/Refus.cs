using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.aliment;

namespace sime.alimentation.business.distribution.offertRefus
{
    /// <summary>
    /// Feed refused by an animal entity in a refusal session. It can be broken down by ingredient
    /// when the ration served was a mixed one.
    /// </summary>
    public class Refus : AbstractElementDistributionReel
    {
        public static String CHAMP_SESSION_REFUS;
        public static String CHAMP_QUANTITE;
        public static String CHAMP_OFFERTS;
        public static String CHAMP_REFUS_INGREDIENTS;

        /// <summary>
        /// Running total of the linked offers. It is rebuilt only when Offerts is assigned, so
        /// adding to the set in place leaves it stale.
        /// </summary>
        private decimal quantiteOfferte = 0;
        private ISet<Offert> offerts = new HashSet<Offert>();
        private ISet<RefusIngredient> refusIngredients;

        public override int Icon
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Obtient ou d√©finit la session de refus.
        /// </summary>
        /// <value>La session de refus.</value>
        public virtual SessionRefus SessionRefus
        {
            // The cast throws if Session holds a session of another type.
            get { return (SessionRefus) Session; }
            set { this.Session = value; }
        }

        /// <summary>
        /// Obtient ou d√©finit la quantit√© d'aliment refus√©.
        /// </summary>
        /// <value>La quantit√© d'aliment refus√©.</value>
        public virtual decimal QuantiteOfferte
        {
            get
            {
                return this.quantiteOfferte;
            }
        }

        /// <summary>
        /// Obtient ou d√©finit la liste des offerts.
        /// </summary>
        /// <value>La liste des offerts.</value>
        public virtual ISet<Offert> Offerts
        {
            get
            {
                return this.offerts;
            }
            // Assigning the set also points each offer back to this refusal and recomputes the
            // total. For example, offers of 4.5 and 3 give a QuantiteOfferte of 7.5.
            set
            {
                this.offerts = value;
                this.quantiteOfferte = 0;
                foreach (Offert offert in value)
                {
                    offert.Refus = this;
                    this.quantiteOfferte += offert.Quantite;
                }
            }
        }

        /// <summary>
        /// Obtient ou d√©finit la liste des ingr√©dients du refus.
        /// </summary>
        /// <value>La liste des ingr√©dients du refus.</value>
        public virtual ISet<RefusIngredient> RefusIngredients
        {
            get { return refusIngredients; }
            set { this.refusIngredients = value; }
        }

        /// <summary>
        /// Used by NHibernate when it loads a refusal. Offerts keeps its field initializer, and the
        /// total stays 0 until the set is assigned.
        /// </summary>
        public Refus()
        {
            RefusIngredients = new HashSet<RefusIngredient>();
        }

        /// <summary>
        /// Instancie un objet de type <see cref="Refus"/>.
        /// <code>session</code> et <code>entite</code> doivent √™tre non nuls.
        /// </summary>
        /// <param name="sessionRefus">La session de refus.</param>
        /// <param name="entite">L'entit√© animale.</param>
        /// <param name="offerts">La liste des offerts.</param>
        public Refus(SessionRefus sessionRefus, sime.commun_alimentation.business.animal.AbstractEntiteAnimal entite, ISet<Offert> offerts)
            : base(sessionRefus, entite) {
                RefusIngredients = new HashSet<RefusIngredient>();
                // Goes through the setter so the offers are linked back to this refusal and the
                // total is computed.
                Offerts = offerts;
            }
                

        /// <summary>
        /// Met <i>√† jour</i> la liste des ingr√©dients du refus.
        /// </summary>
        /// <param name="isIngredients">Est-ce un aliment de rations m√©lang√©es ?</param>
        public virtual void InitRefusIngredient(bool isIngredients)
        {
            RefusIngredients.Clear();
            if (isIngredients)
            {
                var ration = SessionRefus.Ration;
                if (ration is RationMelangee)
                {
                    foreach (IngredientAliment ia in ((RationMelangee)ration).Aliment.Ingredients)
                    {
                        RefusIngredients.Add(new RefusIngredient(this, ia));
                    }
                }
            }
        }

        /// <summary>
        /// R√©cup√®re l'objet <see cref="RefusIngredient"/> r√©f√©renc√© par <code>ingredient</code>.
        /// </summary>
        /// <param name="ingredient">L'ingr√©dient contenu dans l'entit√© recherch√©e.</param>
        public virtual RefusIngredient GetRefusIngredient(IngredientAliment ingredient)
        {
            return RefusIngredients.SingleOrDefault(r => r.IngredientAliment.Equals(ingredient));
        }

        /// <summary>
        /// Adds a type check to the base identity, so a refusal never equals another element type
        /// that the base would match.
        /// </summary>
        public override bool Equals(Object obj)
        {
            Refus refusObj = obj as Refus;
            return !ReferenceEquals(null, refusObj) && base.Equals(obj);
        }

        /// <summary>
        /// Kept equal to the base hash, since Equals adds only a type check.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Shows Quantite from the base element, not QuantiteOfferte.
            var str = "[REFUS]";
            str += " id : " + this.Id;
            str += ", quantité : " + this.Quantite;
            return str;
        }

        static Refus()
        {
            CHAMP_SESSION_REFUS = Utilitaire.GetPropertyName<Refus, SessionRefus>(r => r.SessionRefus);
            CHAMP_QUANTITE = Utilitaire.GetPropertyName<Refus, decimal>(r => r.Quantite);
            CHAMP_OFFERTS = Utilitaire.GetPropertyName<Refus, System.Collections.Generic.ISet<Offert>>(r => r.Offerts);
            CHAMP_REFUS_INGREDIENTS = Utilitaire.GetPropertyName<Refus, ISet<RefusIngredient>>(r => r.RefusIngredients);
        }
    }
}
