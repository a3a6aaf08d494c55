/*
 * Static accessors that fetch each service by object name from the Spring context through
 * SpringHelper and cast it to its interface. Each name must match an object defined in the context
 * configuration. An object of the wrong type makes the cast throw InvalidCastException. Every call
 * goes back to the context, so whether the same instance is returned depends on how that object is
 * defined there.
 */
using sime.commun.helper;

namespace sime.commun_alimentation.services {
    public static class ServicesCommun {
        public static IAnimalService GetAnimalService() {
            IAnimalService animalService = (IAnimalService)SpringHelper.GetObject("animalService");
            return animalService;
        }

        public static IEspeceService GetEspeceService() {
            return (IEspeceService)SpringHelper.GetObject("especeService");
        }

        public static IDroitsFenetreService GetDroitsFenetreService() {
            return (IDroitsFenetreService)SpringHelper.GetObject("droitsFenetreService");
        }

        public static IFenetreService GetFenetreService()
        {
            return (IFenetreService)SpringHelper.GetObject("fenetreService");
        }

        public static IParametrageService GetParametrageService()
        {
            return (IParametrageService)SpringHelper.GetObject("parametrageService");
        }

        public static IRoleService GetRoleService()
        {
            return (IRoleService)SpringHelper.GetObject("roleService");
        }

        public static IUtilisateurService GetUtilisateurService() {
            return (IUtilisateurService)SpringHelper.GetObject("utilisateurService");
        }

        public static IUniteSiteService GetUniteSiteService() {
            return (IUniteSiteService)SpringHelper.GetObject("uniteSiteService");
        }

        public static IVersionApplicationService GetVersionApplicationService() {
            return (IVersionApplicationService)SpringHelper.GetObject("versionApplicationService");
        }
    }
}
