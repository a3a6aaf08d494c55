using sime.commun.helper;

namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Site de travail choisi par un utilisateur : soit un seul de ses sites (lien site - utilisateur
    /// enregistré en base, une ligne par utilisateur), soit "multi-sites", c'est-à-dire tous les sites
    /// de ses affectations actives (aucun site choisi ; cet état n'est jamais enregistré).
    /// </summary>
    public class SiteTravailUtilisateur : AbstractLienSiteElement
    {
        #region Metadonnees
        /// <summary>
        /// Nom de la propriété "Utilisateur"
        /// </summary>
        public static string CHAMP_UTILISATEUR = Utilitaire.GetPropertyName<SiteTravailUtilisateur, Utilisateur_Alimentation>(s => s.Utilisateur);
        #endregion

        #region Attributes
        /// <summary>
        /// Vrai quand l'utilisateur travaille sur tous ses sites.
        /// </summary>
        private bool isMultiSites;
        #endregion

        #region Properties
        /// <summary>
        /// Récupère ou définit l'utilisateur
        /// </summary>
        public virtual Utilisateur_Alimentation Utilisateur
        {
            get { return (Utilisateur_Alimentation)Element; }
            set { Element = value; }
        }

        /// <summary>
        /// L'utilisateur travaille-t-il sur tous les sites de ses affectations actives ?
        /// Faux dès qu'un site est choisi : un site de travail lu en base a toujours un site.
        /// </summary>
        public virtual bool IsMultiSites
        {
            get { return isMultiSites && Site == null; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur (utilisé par NHibernate)
        /// </summary>
        public SiteTravailUtilisateur()
        {
        }

        /// <summary>
        /// Constructeur d'un site de travail sur un seul site
        /// </summary>
        /// <param name="site">Site de travail choisi</param>
        /// <param name="utilisateur">Utilisateur de l'application</param>
        public SiteTravailUtilisateur(Site_Alimentation site, Utilisateur_Alimentation utilisateur)
            : base(site, utilisateur)
        {
        }

        /// <summary>
        /// Constructeur d'un site de travail sans site choisi
        /// </summary>
        /// <param name="utilisateur">Utilisateur de l'application</param>
        /// <param name="isMultiSites">Vrai si l'utilisateur travaille sur tous ses sites</param>
        public SiteTravailUtilisateur(Utilisateur_Alimentation utilisateur, bool isMultiSites)
            : base(null, utilisateur)
        {
            this.isMultiSites = isMultiSites;
        }
        #endregion
    }
}
