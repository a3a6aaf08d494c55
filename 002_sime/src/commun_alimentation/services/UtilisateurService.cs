/*
 * Loads users, their site assignments and their current work site, and checks and stores work-site
 * records. GetUtilisateurAvecAffectationsActives fetches a user by LDAP identifier with its
 * related data, then hands the user its work-site record, which the private helper queries by a
 * condition on the user plus site and user relations. Site lookups tag each user with the
 * requested site and wrap users into LienSiteUtilisateur links.
 */
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.services
{
    public class UtilisateurService : IUtilisateurService
    {
        private IUtilisateurDAO _UtilisateurDAO;
        private ISiteTravailUtilisateurDAO _SiteTravailUtilisateurDAO;

        private IUtilisateurDAO UtilisateurDAO
        {
            get { return _UtilisateurDAO; }
            set { _UtilisateurDAO = value; }
        }

        private ISiteTravailUtilisateurDAO SiteTravailUtilisateurDAO
        {
            get { return _SiteTravailUtilisateurDAO; }
            set { _SiteTravailUtilisateurDAO = value; }
        }

        public Utilisateur_Alimentation GetUtilisateurAvecAffectationsActives(string ldap)
        {
            // The nested relations ask the DAO to load, with the user, its active assignments,
            // each assignment's role and site, and each site's unit and species.
            Utilisateur_Alimentation utilisateur = UtilisateurDAO.GetUtilisateurByLdap(ldap,
                new Relation(Utilisateur_Alimentation.CHAMP_AFFECTATIONS_ACTIVES,
                    new Relation(Affectation.CHAMP_ROLE),
                    new Relation(Affectation.CHAMP_SITE, new Relation(Site_Alimentation.CHAMP_UNITE), new Relation(Site_Alimentation.CHAMP_ESPECE))));

            // An unknown LDAP identifier gives null, which is returned without loading a work
            // site.
            if (utilisateur != null)
            {
                utilisateur.InitAffectationsActives(GetSiteTravailUtilisateur(utilisateur));
            }

            return utilisateur;
        }

        public IList<Utilisateur_Alimentation> GetUtilisateurs(Site_Alimentation site)
        {
            IList<Utilisateur_Alimentation> utilisateurs = UtilisateurDAO.GetUtilisateurs(site);
            foreach (Utilisateur_Alimentation utilisateur in utilisateurs)
            {
                // Every returned user is given this site in SitePourIcon.
                utilisateur.SitePourIcon = site;
            }

            return utilisateurs;
        }

        public IEnumerable<LienSiteUtilisateur> GetLiensSiteUtilisateurs(Site_Alimentation site)
        {
            return GetLiensSiteUtilisateurs(GetUtilisateurs(site), site);
        }

        public IList<Usr_Alimentation> GetAffectations(Utilisateur_Alimentation utilisateur, Site_Alimentation site)
        {
            return UtilisateurDAO.GetAffectations(utilisateur, site);
        }

        public SiteTravailUtilisateur LoadSiteTravailUtilisateurForm(SiteTravailUtilisateur siteTravailUtilisateur)
        {
            // Returns its argument unchanged; nothing is loaded here.
            return siteTravailUtilisateur;
        }

        public bool IsSiteTravailUtilisateurOK(SiteTravailUtilisateur siteTravailUtilisateur, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isOk = true;

            // Both dictionaries are created before any check; warnings stays empty in the checks
            // below, and errors are keyed by field constant.
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            // A missing site and a missing user are both reported in one call, each under its own
            // key, and either one makes the result false.
            if (siteTravailUtilisateur.Site == null)
            {
                isOk = false;
                erreurs[AbstractLienSiteElement.CHAMP_SITE] = "Le site est obligatoire.";
            }

            if (siteTravailUtilisateur.Utilisateur == null)
            {
                isOk = false;
                erreurs[SiteTravailUtilisateur.CHAMP_UTILISATEUR] = "L'utilisateur est obligatoire.";
            }

            return isOk;
        }

        public bool SaveIsNew(SiteTravailUtilisateur siteTravailUtilisateur)
        {
            return SiteTravailUtilisateurDAO.SaveIsNew(siteTravailUtilisateur);
        }

        public void SupprimerSiteTravailUtilisateur()
        {
            // A multi-site work site is left as is; otherwise the record is deleted and the
            // connected user gets a new SiteTravailUtilisateur built from the user and true.
            if (!Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites)
            {
                SiteTravailUtilisateurDAO.Delete(Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail);
                Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail = new SiteTravailUtilisateur(Gestionnaire.UtilisateurConnecteAlimentation, true);
            }
        }

        #region private methodes

        private IEnumerable<LienSiteUtilisateur> GetLiensSiteUtilisateurs(IEnumerable<Utilisateur_Alimentation> utilisateurs, Site_Alimentation site)
        {
            IEnumerable<LienSiteUtilisateur> liens = new List<LienSiteUtilisateur>();
            // With no users an empty list is returned; otherwise Select gives a deferred sequence,
            // so every enumeration builds new LienSiteUtilisateur objects.
            if (utilisateurs.Any())
            {
                liens = utilisateurs.Select(u => new LienSiteUtilisateur(site, u));
            }
            return liens;
        }

        private SiteTravailUtilisateur GetSiteTravailUtilisateur(Utilisateur_Alimentation utilisateur)
        {
            // Looks up the work-site record by user, asking the DAO to load its site and user
            // relations with it.
            ICondition condition = new ConditionEgal(SiteTravailUtilisateur.CHAMP_UTILISATEUR, utilisateur);
            IList<ICondition> conditions = new List<ICondition>() { condition };
            Relation relationSite = new Relation(AbstractLienSiteElement.CHAMP_SITE);
            Relation relationUtilisateur = new Relation(SiteTravailUtilisateur.CHAMP_UTILISATEUR);
            IList<Relation> relations = new List<Relation>() { relationSite, relationUtilisateur };

            return SiteTravailUtilisateurDAO.GetSiteTravailUtilisateur(conditions, relations);
        }
        #endregion
    }
}
