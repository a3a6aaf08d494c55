using System;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.business.animal;
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.business.lot;

namespace sime.commun_alimentation.business.animal
{
    /// <summary>
    /// An element tied to an animal entity by three keys (database name, type id, entity id), which
    /// also define equality and the hash.
    /// </summary>
    public abstract class AbstractElementAvecEntiteAnimal : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Nom du champs <see cref="Entite"/>
        /// </summary>
        public static string CHAMP_ENTITE;

        /// <summary>
        /// Nom du champs <see cref="EntiteBd"/>
        /// </summary>
        public static string CHAMP_ENTITE_BD;

        /// <summary>
        /// Nom du champs <see cref="EntiteTypeId"/>
        /// </summary>
        public static string CHAMP_ENTITE_TYPE_ID;

        /// <summary>
        /// Nom du champs <see cref="EntiteId"/>
        /// </summary>
        public static string CHAMP_ENTITE_ID;

        private string entiteBd;
        /// <summary>
        /// -1 means "type not set"; InitEntite resolves nothing while it holds.
        /// </summary>
        private int entiteTypeId = -1;
        private string entiteId;
        /// <summary>
        /// Accès : R/W
        /// Description : 
        /// Entité correspondant à l'animal
        /// </summary>
        public virtual AbstractEntiteAnimal Entite { get; set; }

        /// <summary>
        /// Accès : R/W
        /// Description : 
        /// Nom de la base sur laquelle l'entité animal est stockée
        /// </summary>
        public virtual string EntiteBd
        {
            get { return entiteBd; }
            set
            {
                entiteBd = value;
                // Each key setter re-resolves Entite, which happens only once all three keys are
                // filled, so keys may be set in any order.
                InitEntite();
            }
        }

        /// <summary>
        /// Accès : R/W
        /// Description : 
        /// Type de l'entité animal
        /// </summary>
        public virtual int EntiteTypeId
        {
            get { return entiteTypeId; }
            set
            {
                entiteTypeId = value;
                InitEntite();
            }
        }

        /// <summary>
        /// Accès : R/W
        /// Description : 
        /// Identifiant unique de l'entité
        /// </summary>
        public virtual string EntiteId
        {
            get { return entiteId; }
            set
            {
                entiteId = value;
                InitEntite();
            }
        }

        public AbstractElementAvecEntiteAnimal()
            : base()
        {
        }

        /// <summary>
        /// Copies the keys from the entity without a lookup; a null entity leaves the keys unset
        /// and the type id at -1.
        /// </summary>
        public AbstractElementAvecEntiteAnimal(AbstractEntiteAnimal entite)
        {
            if (entite != null)
            {
                this.Entite = entite;
                this.entiteBd = entite.Site.NomBD;
                this.entiteTypeId = entite.TypeEntite.Id;
                this.entiteId = entite.Id;
            }
        }

        public AbstractElementAvecEntiteAnimal(string entiteBd, int entiteTypeId, string entiteId)
        {
            this.entiteBd = entiteBd;
            this.entiteTypeId = entiteTypeId;
            this.entiteId = entiteId;
            InitEntite();
        }

        private void InitEntite()
        {
            // An entity that already has these keys is kept: NHibernate sets the keys back while it
            // saves the element, and resolving the site then would query (and flush) mid-save.
            bool isEntiteAJour = Entite != null && Entite.Site != null && Entite.TypeEntite != null && Object.Equals(Entite.Site.NomBD, entiteBd)
                && Entite.TypeEntite.Id == entiteTypeId && Object.Equals(Entite.Id, entiteId);
            if (!isEntiteAJour && !string.IsNullOrWhiteSpace(entiteBd) && entiteTypeId != -1 && !string.IsNullOrWhiteSpace(entiteId))
            {
                // When a key is incomplete, Entite keeps its previous value rather than being
                // cleared.
                this.Entite = TypeEntiteAnimal.GetEntiteAnimal(this.entiteBd, this.entiteTypeId, this.entiteId);
            }
        }

        public override bool Equals(object obj)
        {
            AbstractElementAvecEntiteAnimal other = obj as AbstractElementAvecEntiteAnimal;
            // Equality compares only the three keys, not the Entite reference, so two elements
            // loaded separately for the same animal are equal.
            return !ReferenceEquals(null, other) && Object.Equals(this.entiteBd, other.entiteBd)
                && Object.Equals(this.entiteTypeId, other.entiteTypeId) && Object.Equals(this.entiteId, other.entiteId);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ (ReferenceEquals(null, this.entiteBd) ? 0 : this.entiteBd.GetHashCode());
            // entiteTypeId is an int, so this null test is always false and its hash is always
            // mixed in.
            hash = hash * 16777619 ^ (ReferenceEquals(null, this.entiteTypeId) ? 0 : this.entiteTypeId.GetHashCode());
            hash = hash * 16777619 ^ (ReferenceEquals(null, this.entiteId) ? 0 : this.entiteId.GetHashCode());
            return hash;
        }

        /// <summary>
        /// Property names come from lambdas so the constants follow renames.
        /// </summary>
        static AbstractElementAvecEntiteAnimal()
        {
            CHAMP_ENTITE = Utilitaire.GetPropertyName<AbstractElementAvecEntiteAnimal, AbstractEntiteAnimal>((l) => l.Entite);
            CHAMP_ENTITE_BD = Utilitaire.GetPropertyName<AbstractElementAvecEntiteAnimal, string>((l) => l.EntiteBd);
            CHAMP_ENTITE_TYPE_ID = Utilitaire.GetPropertyName<AbstractElementAvecEntiteAnimal, int>((l) => l.EntiteTypeId);
            CHAMP_ENTITE_ID = Utilitaire.GetPropertyName<AbstractElementAvecEntiteAnimal, string>((l) => l.EntiteId);
        }
    }
}
