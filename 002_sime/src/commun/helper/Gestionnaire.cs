/*
 * Keeps the logged-in user and other session state in static members and answers permission
 * questions for the rest of the program. SetUtilisateur loads two views of the same user.
 * UtilisateurConnecte serves the lower-case role checks, which query RoleDAO or UsrDAO on each
 * call. UtilisateurConnecteAlimentation serves the alimentation checks, where IsSuper grants every
 * role. SetUtilisateur must run before any property or check that reads these users, and
 * InitDonneesUtilisateur must run after it. Site-level parameter flags come from the parametrage
 * service, keyed by site code.
 */
using sime.alimentation.business.distribution;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.alimentation.services.imports;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.commun.helper
{
    public static class Gestionnaire
    {
        /// <summary>
        /// Both users are set only by SetUtilisateur and stay null until it runs.
        /// </summary>
        public static Utilisateur UtilisateurConnecte { get; private set; }

        public static Utilisateur_Alimentation UtilisateurConnecteAlimentation { get; private set; }
       
        public static Connexion connexionEnCours;

        /// <summary>
        /// Holds the animals in use during the session; getAnimalByBdEtId searches it.
        /// </summary>
        public static HashSet<Animal> animauxEnCours = new HashSet<Animal>();

        //Liste toutes noms des web services dont on a l'url
        public static List<String> listeWS;

        /// <summary>
        /// Reads the flag on the alimentation user, unlike isSuper(), which queries role rows
        /// through RoleDAO.
        /// </summary>
        public static bool IsSuper
        {
            get
            {
                return UtilisateurConnecteAlimentation.IsSuper;
            }
        }

        public static ISet<Site_Alimentation> SitesGestionnaireAlimentation
        {
            get
            {
                // A super user gets all Sites; anyone else gets only the sites that GetSites
                // returns for the GEST_ALIM role.
                return IsSuper ? UtilisateurConnecteAlimentation.Sites : UtilisateurConnecteAlimentation.GetSites("GEST_ALIM");
            }
        }

        public static DateTime DateTravailDefaut
        {
            get
            {
                // The date is re-read on each access, so a session left open past midnight moves
                // to the new day.
                return DateTime.Today;
            }
        }

        public static void SetUtilisateur(String ldap)
        {
            UtilisateurConnecte = new UtilisateurDAO().getUtilisateurByLdap(ldap);
            UtilisateurConnecteAlimentation = ServicesCommun.GetUtilisateurService().GetUtilisateurAvecAffectationsActives(ldap);
        }
        public static bool isSuper()
        {
            return IsRole("SUPER");
        }

        public static bool isResponsableElevage()
        {
            return IsRole("RESP_ELE");
        }

        public static bool isAnimalier()
        {
            return IsRole("ANIMALIER");
        }

        public static bool isGestionnairePharmacie()
        {
            return IsRole("GEST_PHARM");
        }

        public static bool isHopital()
        {
            return IsRole("OP_HOPITAL");
        }

        /// <summary>
        /// Unlike IsResponsableElevage(Site_Alimentation), there is no super bypass here. Only a
        /// RESP_ELE row for this user and site counts, and an empty list gives false.
        /// </summary>
        public static bool isResponsableSurCeSite(Site site)
        {
            bool retour = false;
       
            //on récupère les usr de l'utilisateur connectén sur ce site ci
            UsrDAO usrDao = new UsrDAO();

            List<Usr> usrList = usrDao.getUsrByUtilisateurEtSite(UtilisateurConnecte, site);

            //si un seul des rôles de cet utilisateur sur ce site est RESP ELE, alors c'est bon
            foreach (Usr usr in usrList)
            {
                if (usr.Role.Code.Equals("RESP_ELE"))
                {
                    retour = true;
                    break;
                }
            }
            
            return retour;
        }

        /// <summary>
        /// Searches a snapshot of animauxEnCours for the id and database name. Zero matches and
        /// more than one match both give null.
        /// </summary>
        public static Animal getAnimalByBdEtId(String animalBD, String animalID)
        {
            Animal retour = null ;
            //on filtre parmi les animaux en cours d'utilisation
            var animaux = animauxEnCours.ToArray()
                                        .Where(a => a.Id.Equals(animalID) && a.Site.NomBD.Equals(animalBD));

            List<Animal> animalFiltres = new List<Animal>();
            animalFiltres.AddRange(animaux);

            if (animalFiltres.Count == 1) retour = animalFiltres[0];

            return retour;
        }

        /// <summary>
        /// Service instances fetched once for the class and shared by every call below.
        /// </summary>
        private static ITypeDistributionService typeDistributionService = ServicesAlimentation.GetTypeDistributionService();

        private static IImportService importService = ServicesAlimentation.GetImportService();

        private static IParametrageService parametrageService = ServicesCommun.GetParametrageService();

        public static void InitDonneesUtilisateur(SimePrincipal simePrincipal)
        {
            // The distribution types are stored on the user before the form redraws its menu and
            // work site.
            UtilisateurConnecteAlimentation.TypesDistribution = typeDistributionService.GetTypesDistribution(UtilisateurConnecteAlimentation);
            simePrincipal.AfficherMenu();
            simePrincipal.AfficherSiteTravail();
        }

        public static LienSiteTypeDistribution GetDonneesBioControl()
        {
            // The BioControl overloads all pass the same literal key. Without a site they work
            // from the connected user; with a site they work from that site alone.
            return importService.GetLienSiteTypeDistribution(UtilisateurConnecteAlimentation, "BioControl");
        }

        public static LienSiteTypeDistribution GetDonneesBioControl(Site_Alimentation site)
        {
            return importService.GetLienSiteTypeDistribution(site, "BioControl");
        }

        public static bool UtiliseBioControl()
        {
            return importService.Utilise(UtilisateurConnecteAlimentation, "BioControl");
        }

        public static bool UtiliseBioControl(Site_Alimentation site)
        {
            return importService.Utilise(site, "BioControl");
        }

        public static bool IsResponsableElevage(Site_Alimentation site)
        {
            // Each IsX check below returns true for a super user before asking the user object
            // about the role.
            return IsSuper || UtilisateurConnecteAlimentation.IsRole("RESP_ELE", site);
        }

        public static bool IsResponsableElevage(IEnumerable<Site_Alimentation> sites, bool tousLesSites = false)
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRole("RESP_ELE", sites, tousLesSites);
        }

        public static bool IsAnimalier(Site_Alimentation site)
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRole("ANIMALIER", site);
        }

        public static bool IsAnimalier(IEnumerable<Site_Alimentation> sites, bool tousLesSites = false)
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRole("ANIMALIER", sites, tousLesSites);
        }

        public static bool IsAnimalierSiteTravail()
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRoleSiteTravail("ANIMALIER");
        }

        public static bool IsGestionnaireAlimentation(Site_Alimentation site)
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRole("GEST_ALIM", site);
        }

        public static bool IsGestionnaireAlimentation(IEnumerable<Site_Alimentation> sites, bool tousLesSites = false)
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRole("GEST_ALIM", sites, tousLesSites);
        }

        public static bool IsGestionnaireAlimentationSiteTravail()
        {
            return IsSuper || UtilisateurConnecteAlimentation.IsRoleSiteTravail("GEST_ALIM");
        }

        public static bool IsAlimentationActivee()
        {
            // Needs every site in scope to be parametrised: a non-super user with sites A and B
            // and keys {A} gets false here.
            return IsSuper || IsParametrageSites("Alimentation activee", true);
        }

        public static bool IsLimitationGestionAliments()
        {
            // Needs only one site: with the same sites A and B and keys {A}, a non-super user gets
            // true, so the limitation applies.
            return !IsSuper && IsParametrageSites("Limitation gestion aliments", false);
        }

        /// <summary>
        /// Runs a database query on each call and compares codes case-sensitively; an empty role
        /// list gives false.
        /// </summary>
        private static bool IsRole(String codeRole)
        {
            bool retour = false;

            RoleDAO roleDao = new RoleDAO();

            List<Role> rolesUsr = roleDao.getRolesActifByUser(UtilisateurConnecte);

            foreach (Role r in rolesUsr)
            {
                if (codeRole.Equals(r.Code))
                {
                    retour = true;
                    break;
                }
            }

            return retour;
        }

        private static bool IsParametrageSites(String codeTableParametrage, bool tousLesSites)
        {
            // A multi-site work site checks all of the user's sites; otherwise only the work
            // site's own site is checked.
            ISet<Site_Alimentation> sites = UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites
                ? UtilisateurConnecteAlimentation.Sites
                : new HashSet<Site_Alimentation> { UtilisateurConnecteAlimentation.SiteTravail.Site };

            IEnumerable<String> sitesParametres = parametrageService.GetCles(codeTableParametrage);

            // On an empty site set, All gives true and Any gives false, so IsAlimentationActivee
            // would pass and IsLimitationGestionAliments would not.
            return tousLesSites
                    ? sites.All(s => sitesParametres.Contains(s.Code))
                    : sites.Any(s => sitesParametres.Contains(s.Code));
        }
    }
}
