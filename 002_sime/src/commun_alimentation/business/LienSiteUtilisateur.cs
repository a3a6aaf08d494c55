namespace sime.commun_alimentation.business
{
    using System.Linq.Expressions;

    using sime.commun.helper;

    /// <summary>
    /// Représente le lien entre un site et un utilisateur
    /// </summary>
    public class LienSiteUtilisateur : AbstractLienSiteElement
    {
        /// <summary>
        /// Nom de la propriété "Nom"
        /// </summary>
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<LienSiteUtilisateur, string>(l => l.Nom);

        /// <summary>
        /// Nom de la propriété "Prenom"
        /// </summary>
        public static string CHAMP_PRENOM = Utilitaire.GetPropertyName<LienSiteUtilisateur, string>(l => l.Prenom);

        /// <summary>
        /// Nom de la propriété "Ldap"
        /// </summary>
        public static string CHAMP_LDAP = Utilitaire.GetPropertyName<LienSiteUtilisateur, string>(l => l.Ldap);

        /// <summary>
        /// Récupère ou définit l'utilisateur
        /// </summary>
        public virtual Utilisateur_Alimentation Utilisateur { get { return (Utilisateur_Alimentation)Element; } set { Element = value; } }

        /// <summary>
        /// Récupère le nom de l'utilisateur
        /// </summary>
        public virtual string Nom { get { return Utilisateur.Nom; } }

        /// <summary>
        /// Récupère le prénom de l'utilisateur
        /// </summary>
        public virtual string Prenom { get { return Utilisateur.Prenom; } }

        /// <summary>
        /// RécupèrE le Ldap de l'utilisateur
        /// </summary>
        public virtual string Ldap { get { return Utilisateur.Ldap; } }

        /// <summary>
        /// The user is read through the cast of Element. If it is unset, the getter throws
        /// NullReferenceException; if it holds another type, it throws InvalidCastException. The
        /// same goes for Nom, Prenom and Ldap.
        /// </summary>
        public override int Icon
        {
            get
            {
                // The icon depends on the user's state on this link's site, so one user can show
                // as active on one site and inactive on another.
                return Utilisateur.IsActif(Site) ? IconeListeItem.Utilisateur : IconeListeItem.UtilisateurInactif;
            }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public LienSiteUtilisateur() { }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="site">Site de l'application</param>
        /// <param name="utilisateur">Utilisateur de l'application</param>
        public LienSiteUtilisateur(Site_Alimentation site, Utilisateur_Alimentation utilisateur)
            : base(site, utilisateur)
        {
        }
    }
}
