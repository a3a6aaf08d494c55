using sime.alimentation.business.distribution;
using sime.commun.business;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.commun_alimentation.business
{
    #region BUSINESS
    /// <summary>
    /// Correspond a un utilisateur ou un agent.
    /// </summary>
    [Serializable]
    public class Utilisateur_Alimentation : DRAVEREXBusinessBD
    {
        #region Metadonnees
        public static string CHAMP_NOM = Utilitaire.GetPropertyName<Utilisateur_Alimentation, string>(u => u.Nom);
        public static string CHAMP_PRENOM = Utilitaire.GetPropertyName<Utilisateur_Alimentation, string>(u => u.Prenom);
        public static string CHAMP_MEL = Utilitaire.GetPropertyName<Utilisateur_Alimentation, string>(u => u.Mel);
        public static string CHAMP_LDAP = Utilitaire.GetPropertyName<Utilisateur_Alimentation, string>(u => u.Ldap);
        public static string CHAMP_MDP = Utilitaire.GetPropertyName<Utilisateur_Alimentation, string>(u => u.Mdp);
        public static string CHAMP_CLE_SECRETE = Utilitaire.GetPropertyName<Utilisateur_Alimentation, string>(u => u.CleSecrete);
        public static string CHAMP_CODE_TDS = Utilitaire.GetPropertyName<Utilisateur_Alimentation, int>(u => u.CodeTds);
        public static string CHAMP_AFFECTATIONS = Utilitaire.GetPropertyName<Utilisateur_Alimentation, ISet<Affectation>>(u => u.Affectations);
        public static string CHAMP_AFFECTATIONS_ACTIVES = Utilitaire.GetPropertyName<Utilisateur_Alimentation, ISet<Affectation>>(u => u.AffectationsActives);
        #endregion

        #region Attributes
        /// <summary>
        /// Nom de l'utilisateur.
        /// </summary>
        private string nom;
        /// <summary>
        /// Prenom de l'utilisateur.
        /// </summary>
        private string prenom;
        /// <summary>
        /// Email de l'utilisateur.
        /// </summary>
        private string mel;
        /// <summary>
        /// Identifiant sur le LDAP.
        /// </summary>
        private string ldap;
        /// <summary>
        /// Mot de passe stocke en base.
        /// </summary>
        private string mdp;
        /// <summary>
        /// Cle secrete de l'utilisateur.
        /// </summary>
        private string cleSecrete;
        /// <summary>
        /// Code utilise pour les TDS.
        /// </summary>
        private int codeTds;
        /// <summary>
        /// Liste des affectations de l'utilisateur (equivalent à l'historique des roles de l'utilisateur).
        /// </summary>
        private ISet<Affectation> affectations;
        /// <summary>
        /// Liste des affectations actifs de l'utilisateur.
        /// </summary>
        private ISet<Affectation> affectationsActives;
        #endregion

        #region attributes relatives à IRunnable
        /// <summary>
        /// Site de travail de l'utilisateur (rappel : un utilisateur peut travailler sur plusieurs sites.
        /// Dans ce cas le site de travail est a choisir a la session).
        /// </summary>
        private SiteTravailUtilisateur siteTravail;
        /// <summary>
        /// L'utilisateur est-il actif ?
        /// </summary>
        private bool isActif;
        /// <summary>
        /// Liste des sites associes a l'utilisateur.
        /// </summary>
        private ISet<Site_Alimentation> sites = new HashSet<Site_Alimentation>();
        /// <summary>
        /// Dictionnaire des sites par unite.
        /// </summary>
        private IDictionary<Unite_Alimentation, ISet<Site_Alimentation>> unitesSites = new Dictionary<Unite_Alimentation, ISet<Site_Alimentation>>();
        /// <summary>
        /// Dictionnaire des sites par role.
        /// </summary>
        private IDictionary<string, ISet<Site_Alimentation>> sitesParRoles = new Dictionary<string, ISet<Site_Alimentation>>();
        /// <summary>
        /// Liste des especes associes a l'utilisateur.
        /// </summary>
        private ISet<Espece_Alimentation> especes = new HashSet<Espece_Alimentation>();
        #endregion

        /// <summary>
        /// Renvoi l'icone de l'affectation actuelle de l'utilisateur.
        /// </summary>
        public override int Icon
        {
            // Icon 13 when SitePourIcon is one of the user's active sites, 14 otherwise. If
            // SitePourIcon is null, the general active flag decides instead.
            get { return IsActif(SitePourIcon)  ? 13 : 14; }
        }

        /// <summary>
        /// Attribut utilisee pour recuperer l'icone de fond pour l'utilisateur.
        /// </summary>
        private Site_Alimentation sitePourIcon;
        public virtual Site_Alimentation SitePourIcon
        {
            get { return this.sitePourIcon; }
            set { this.sitePourIcon = value; }
        }

        #region Properties relatives aux donnees utilisateur

        /// <summary>
        /// Nom de l'utilisateur.
        /// </summary>
        public virtual string Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        /// <summary>
        /// Prenom de l'utilisateur.
        /// </summary>
        public virtual string Prenom
        {
            get { return prenom; }
            set { prenom = value; }
        }

        /// <summary>
        /// Email de l'utilisateur.
        /// </summary>
        public virtual string Mel
        {
            get { return mel; }
            set { mel = value; }
        }


        public virtual string Ldap
        {
            get { return ldap; }
            set { ldap = value; }
        }

        public virtual string Mdp
        {
            get { return mdp; }
            set { mdp = value; }
        }

        public virtual string CleSecrete
        {
            get { return cleSecrete; }
            set { cleSecrete = value; }
        }

        public virtual int CodeTds
        {
            get { return codeTds; }
            set { codeTds = value; }
        }

        /// <summary>
        /// Affectations de l'utilisateur
        /// </summary>
        public virtual ISet<Affectation> Affectations
        {
            get { return affectations; }
            set { affectations = value; }
        }

        /// <summary>
        /// Affectations actives de l'utilisateur
        /// </summary>
        public virtual ISet<Affectation> AffectationsActives
        {
            get { return affectationsActives; }
            set { affectationsActives = value; }
        }

        /// <summary>
        /// Site de travail de l'utilisateur.
        /// </summary>
        public virtual SiteTravailUtilisateur SiteTravail
        {
            get { return siteTravail; }
            set { siteTravail = value; }
        }

        /// <summary>
        /// Liste des unites à laquelle appartient l'utilisateur dans les sites auquel il a une affectation activee.
        /// </summary>
        public virtual ICollection<Unite_Alimentation> Unites
        {
            // Filled only by InitAffectationsActives. Before that call it is empty, as are Sites
            // and Especes.
            get { return unitesSites.Keys; }
        }

        /// <summary>
        /// Liste des sites de l'utilisateur dans les affectations actives.
        /// </summary>
        public virtual ISet<Site_Alimentation> Sites
        {
            get { return sites; }
        }

        /// <summary>
        /// Liste des especes de l'utilisateur.
        /// </summary>
        public virtual ISet<Espece_Alimentation> Especes
        {
            get { return especes; }
        }

        /// <summary>
        /// L'utilisateur est-il un super utilisateur ? Il l'est s'il possede une affectation
        /// active avec le role "SUPER", ce qui lui permet de traiter des donnees
        /// pour un ensemble de sites.
        /// </summary>
        public virtual bool IsSuper
        {
            // Role codes are compared case-sensitively. Throws if AffectationsActives is null.
            get { return AffectationsActives.Any(a => a.Role.Code.Equals("SUPER")); }
        }

        /// <summary>
        /// Types de distribution que peut effectuer l'utilisateur.
        /// </summary>
        public virtual IEnumerable<TypeDistribution> TypesDistribution
        {
            get;
            set;
        }
        #endregion

        #region methodes
        #region autres

        /// <summary>
        /// Initialise les attributs relatifs aux affectations actives.
        /// </summary>
        /// <param name="siteTravailUtilisateur">Site de travail choisi au login</param>
        public virtual void InitAffectationsActives(SiteTravailUtilisateur siteTravailUtilisateur)
        {//par defaut on recupere les affectations actives
            // The assignment inside the condition stores the active flag. With no active
            // assignments, isActif becomes false and sites, dictionaries and SiteTravail stay
            // untouched.
            if (isActif = AffectationsActives != null && AffectationsActives.Count > 0)
            {//renseigne les sites, les regions associees a l'utilisateur
                // Calling this twice adds to the existing sets. Nothing is cleared first, so stale
                // sites from an earlier call remain.
                foreach (Affectation affectation in AffectationsActives)
                {//renseigne les sites
                    sites.Add(affectation.Site);
                    //renseigne le dictionnaire des unites dans les affectations actives
                    if (!unitesSites.ContainsKey(affectation.Site.Unite))
                    {
                        // Every unit seen gets a set, so Unites lists only units that have at
                        // least one active site.
                        unitesSites.Add(affectation.Site.Unite, new HashSet<Site_Alimentation>());
                    }
                    unitesSites[affectation.Site.Unite].Add(affectation.Site);
                    //renseigne le dictionnaire pour les roles
                    if (!sitesParRoles.ContainsKey(affectation.Role.Code))
                    {
                        // Keyed by role code, so the same site can appear under several roles.
                        sitesParRoles.Add(affectation.Role.Code, new HashSet<Site_Alimentation>());
                    }
                    sitesParRoles[affectation.Role.Code].Add(affectation.Site);
                    //renseigne les especes
                    especes.Add(affectation.Site.Espece);
                }
                //si l'utilisateur n'a qu'un site, pas besoin de choisir
                if (sites.Count == 1 && !IsSuper)
                {
                    // A single site is chosen automatically only for non-super users. A super user
                    // with one site still goes through the other branches.
                    SiteTravail = new SiteTravailUtilisateur(sites.First(), this);
                }
                else if (siteTravailUtilisateur != null)
                {//initialise la properties siteTravail
                    SiteTravail = siteTravailUtilisateur;
                }//si le site de travail n'a pas ete renseigne on le construit suivant les sites de l'utilisateur
                else
                {
                    // No site was chosen at login and several apply, so a working site is built
                    // from the user's own sites.
                    SiteTravail = new SiteTravailUtilisateur(this, true);
                }
            }
        }


        /// <summary>
        /// Test si l'utilisateur possede le role demande pour un site donne.
        /// </summary>
        /// <param name="role">Code du role</param>
        /// <param name="site">Site</param>
        /// <returns>True si il le possede, false sinon</returns>
        public virtual bool IsRole(string role, Site_Alimentation site)
        {
            // Only active assignments count, and the site must match by Equals.
            return (from a in AffectationsActives where a.Site.Equals(site) select a).Any(a => a.Role.Code.Equals(role));
        }

        /// <summary>
        /// Test si l'utilisateur possede le role demande pour un ensemble de sites choisis.
        /// </summary>
        /// <param name="role">Code du role</param>
        /// <param name="sites">Sites concernes</param>
        /// <returns>True si il le possede, false sinon</returns>
        public virtual bool IsRole(string role, IEnumerable<Site_Alimentation> sites, bool tousLesSites)
        {
            // A null site list always yields false, whatever tousLesSites is.
            bool ret = false;
            if (sites != null)
            {
                // With tousLesSites, every site must carry the role. An empty list gives true
                // because no site fails. Without it, one matching site is enough and an empty list
                // gives false.
                if (tousLesSites)
                {
                    ret = true;
                    foreach (Site_Alimentation site in sites)
                    {
                        ret &= IsRole(role, site);
                        if (!ret)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    ret = (from a in AffectationsActives where sites.Contains(a.Site) select a).Any(a => a.Role.Code.Equals(role));
                }
            }
            return ret;
        }

        /// <summary>
        /// Test si l'utilisateur possede le role demande pour le(s) site(s) en cours de traitement.
        /// </summary>
        /// <param name="role">Code du role</param>
        /// <returns>True si il le possede, false sinon</returns>
        public virtual bool IsRoleSiteTravail(string role)
        {//dependra du resultat de getSiteTravail
            // Multi-site work checks the role on any of the user's sites. Otherwise only the
            // chosen site counts. Requires SiteTravail to be set, which InitAffectationsActives
            // does only for active users.
            return SiteTravail.IsMultiSites ? IsRole(role, Sites, false) : IsRole(role, SiteTravail.Site);
        }


        public virtual ISet<Site_Alimentation> GetSites(Unite_Alimentation unite)
        {
            // A null unit returns all sites. A unit with no active site throws
            // KeyNotFoundException rather than returning an empty set.
            return unite == null ? sites : unitesSites[unite];
        }

        public virtual ISet<Site_Alimentation> GetSites(string role)
        {
            // An unknown role gets a fresh empty set. Adding to it does not change the user.
            return sitesParRoles.ContainsKey(role) ? sitesParRoles[role] : new HashSet<Site_Alimentation>();
        }

        #region methodes relatives à IRunnable

        /// <summary>
        /// Test si l'utilisateur est actif, ou, si un site est donne, si ce site
        /// fait partie des sites de ses affectations actives.
        /// </summary>
        /// <param name="site">Site pour la verification d'activité</param>
        /// <returns>True si l'utilisateur est actif, false sinon</returns>
        public virtual bool IsActif(Site_Alimentation site = null)
        {
            // With a site given, the result depends only on membership in the active sites and
            // ignores isActif.
            return site ==null ? isActif : sites.Contains(site);
        }
        #endregion

        public virtual bool Utilise(TypeDistribution typeDistribution)
        {
            // Throws if TypesDistribution was never assigned.
            return TypesDistribution.Contains(typeDistribution);
        }

        public virtual sime.commun.business.Utilisateur GetUtilisateurCommun()
        {
            // Flat copy into the common user type. Assignments and sites are not carried over, and
            // a null SitePourIcon gives a null icon site.
            return new sime.commun.business.Utilisateur
            {
                CleSecrete = CleSecrete,
                CodeTds = CodeTds,
                Id = Id,
                Ldap = Ldap,
                Mdp = Mdp,
                Mel = Mel,
                Nom = Nom,
                Prenom = Prenom,
                SitePourIcon = SitePourIcon == null ? null : SitePourIcon.GetSiteCommun()
            };
        }
        #endregion

        public override bool Equals(Object obj)
        {
            Utilisateur_Alimentation util = obj as Utilisateur_Alimentation;

            if (util == null)
            {
                return false;
            }
            else if (this.Id == 0 && util.Id == 0)
            {
                return
                  //on teste les instances
                  (this == util);
            }
            else
            {
                return
                  //on teste l'identifiant
                  this.Id == util.Id;
            }
        }

        public override int GetHashCode()
        {
            // Hash uses only the Id, so a proxy subclass hashes like the plain class when Equals
            // says true.
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            return Nom + " " + Prenom;
        }
        #endregion
    }
    #endregion
}
