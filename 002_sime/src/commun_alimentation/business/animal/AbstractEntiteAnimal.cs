/*
 * Base class for an animal entity whose identity is its site, its entity type and its id. The
 * three values are set once in the constructor and drive equality, hashing and display. The static
 * field-name strings are built from the same three properties, so other code can refer to those
 * fields by name.
 */
using System.Linq.Expressions;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business.animal
{
    public abstract class AbstractEntiteAnimal : DRAVEREXBusiness
    {
        #region champs de recherche
        /// <summary>
        /// Each name comes from a lambda over the property rather than a literal, so renaming Site,
        /// TypeEntite or Id keeps these values in step.
        /// </summary>
        public static string CHAMP_SITE = Utilitaire.GetPropertyName<AbstractEntiteAnimal,Site_Alimentation>(e => e.Site);
        
        public static string CHAMP_TYPE_ENTITE = Utilitaire.GetPropertyName<AbstractEntiteAnimal,TypeEntiteAnimal>(e => e.TypeEntite);
        
        public static string CHAMP_ID = Utilitaire.GetPropertyName<AbstractEntiteAnimal,string>(e => e.Id);
        
        #endregion
        
        #region proprietes
        
        private Site_Alimentation _site;
        
        private TypeEntiteAnimal _typeEntite;
        
        private string _id;

        public Site_Alimentation Site
        {
            get { return _site; }
            // Only the constructor assigns these, so the values used by Equals and GetHashCode
            // stay fixed for the object's life.
            private set { _site = value; }
        }
        
        public TypeEntiteAnimal TypeEntite
        {
            get { return _typeEntite; }
            private set { _typeEntite = value; }
        }
        
        public string Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        
        /// <summary>
        /// Follows ToString, so a subclass overriding ToString changes Label too.
        /// </summary>
        public string Label => ToString();
        #endregion
        
        public AbstractEntiteAnimal(Site_Alimentation site, TypeEntiteAnimal typeEntite, string id)
        {
            Site = site;
            TypeEntite = typeEntite;
            Id = id;
        }

        public override bool Equals(object obj)
        {
            // A null or non-AbstractEntiteAnimal argument gives false. Sites are matched by NomBD
            // only, so two distinct Site objects with the same NomBD count as equal, as can two
            // different subclasses with equal fields.
            var that = obj as AbstractEntiteAnimal;
            return !ReferenceEquals(null, that)
                   && Equals(Site.NomBD, that.Site.NomBD)
                   && Equals(TypeEntite, that.TypeEntite)
                   && Equals(Id, that.Id);
        }

        public override int GetHashCode()
        {
            // The hash folds in the same three values as Equals, multiplying then xoring each,
            // with null giving 0, so equal entities hash alike.
            var hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^
                   (ReferenceEquals(null,Site.NomBD)?0:Site.NomBD.GetHashCode());
            hash = hash * 16777619 ^
                   (ReferenceEquals(null,TypeEntite)?0:TypeEntite.GetHashCode());
            hash = hash * 16777619 ^
                   (ReferenceEquals(null,Id)?0:Id.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
