using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.business.animal
{
    /// <summary>
    /// Lien entre un site et un type d'entité animale : noeud "Lots expérimentaux", "Campagnes de
    /// naissance"... sous un site dans l'arborescence des lots. Non enregistré en base ; deux liens
    /// sont égaux s'ils portent le même site et le même type (un lien reconstruit retrouve son noeud).
    /// </summary>
    public class LienSiteTypeEntiteAnimal : DRAVEREXBusiness
    {
        #region Properties
        /// <summary>
        /// Site du lien
        /// </summary>
        public Site_Alimentation Site { get; private set; }

        /// <summary>
        /// Type d'entité animale du lien
        /// </summary>
        public TypeEntiteAnimal TypeEntiteAnimal { get; private set; }
        #endregion

        #region IcnType
        /// <summary>
        /// Icône de dossier : le lien regroupe les lots de son type.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="site">Site du lien</param>
        /// <param name="typeEntiteAnimal">Type d'entité animale du lien</param>
        public LienSiteTypeEntiteAnimal(Site_Alimentation site, TypeEntiteAnimal typeEntiteAnimal)
        {
            Site = site;
            TypeEntiteAnimal = typeEntiteAnimal;
        }

        #region Object impl
        public override bool Equals(object obj)
        {
            LienSiteTypeEntiteAnimal lien = obj as LienSiteTypeEntiteAnimal;
            return !ReferenceEquals(null, lien) && Equals(Site, lien.Site) && Equals(TypeEntiteAnimal, lien.TypeEntiteAnimal);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ (ReferenceEquals(null, Site) ? 0 : Site.GetHashCode());
            hash = hash * 16777619 ^ (ReferenceEquals(null, TypeEntiteAnimal) ? 0 : TypeEntiteAnimal.GetHashCode());
            return hash;
        }

        /// <summary>
        /// Affichage du lien : le libellé pluriel de son type.
        /// </summary>
        public override string ToString()
        {
            return TypeEntiteAnimal == null ? "" : TypeEntiteAnimal.LibellePluriel;
        }
        #endregion
    }
}
