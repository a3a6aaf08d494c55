/*
 * Represents an animal entity's distribution entry in a session, carrying a quantity. Identity is
 * the session plus the entity keys held by the base class, and Equals and GetHashCode both combine
 * these two parts. The static GetElementDistribution overloads find the one element in a
 * collection that matches given keys, an entity or another element's entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.distribution.session;
using sime.commun_alimentation.business.animal;
using System.Linq.Expressions;
using sime.commun.helper;

namespace sime.alimentation.business.distribution.offertRefus
{
    public abstract class AbstractElementDistribution : AbstractElementAvecEntiteAnimal
    {
        public virtual AbstractSessionDistribution Session { get; set; }
        
        public virtual decimal Quantite { get; set; }

        public AbstractElementDistribution()
        {
        }

        public AbstractElementDistribution(AbstractEntiteAnimal entite)
            : base(entite)
        {
        }

        /// <summary>
        /// The base constructor stores the keys and resolves the entity before the session is
        /// assigned.
        /// </summary>
        public AbstractElementDistribution(AbstractSessionDistribution sessionDistribution, 
            string entiteBd, int entiteTypeId, string entiteId)
            : base(entiteBd, entiteTypeId, entiteId)
        {
            this.Session = sessionDistribution;
        }

        public AbstractElementDistribution(AbstractSessionDistribution sessionDistribution, AbstractEntiteAnimal entite)
            : base(entite)
        {
            this.Session = sessionDistribution;
        }

        /// <summary>
        /// SingleOrDefault returns null when nothing matches and throws InvalidOperationException
        /// when several elements match.
        /// </summary>
        public static AbstractElementDistribution GetElementDistribution(IEnumerable<AbstractElementDistribution> elementsDistribution,
            string entiteBd, int entiteTypeId, string entiteId)
        {
            return elementsDistribution.SingleOrDefault(e => e.EntiteBd.Equals(entiteBd) && e.EntiteTypeId == entiteTypeId && e.EntiteId.Equals(entiteId));
        }

        /// <summary>
        /// Matches on the given element's entity alone, so an element from another session is still
        /// found.
        /// </summary>
        public static AbstractElementDistribution GetElementDistribution(IEnumerable<AbstractElementDistribution> elementsDistribution,
            AbstractElementDistribution elementDistributionDonne)
        {
            return GetElementDistribution(elementsDistribution, elementDistributionDonne.Entite);
        }

        public static AbstractElementDistribution GetElementDistribution(IEnumerable<AbstractElementDistribution> elementsDistribution,
            AbstractEntiteAnimal entite)
        {
            return elementsDistribution.SingleOrDefault(e => e.Entite.Equals(entite));
        }

        public override bool Equals(object obj)
        {
            AbstractElementDistribution other = obj as AbstractElementDistribution;
            // Object.Equals counts two null sessions as equal; base.Equals compares database name,
            // type id and entity id.
            return !ReferenceEquals(null, other) && Object.Equals(this.Session, other.Session) && base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Each part is folded in by multiplying by 16777619 and XOR-ing; a null session adds
            // 0.
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^
                (ReferenceEquals(null, this.Session) ? 0 : this.Session.GetHashCode());
            hash = hash * 16777619 ^
                base.GetHashCode();
            return hash;
        }
    }
}
