using sime.alimentation.services.aliment;
using sime.alimentation.services.analyses;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services.distribution;
using sime.alimentation.services.imports;
using sime.alimentation.services.numerotation;
using sime.commun.helper;

namespace sime.alimentation.services
{
    /// <summary>
    /// Ensemble des services de l'application
    /// </summary>
    public static class ServicesAlimentation
    {
        /// <summary>
        /// Retourne le service d'aliment : <see cref="sime.alimentation.services.aliment.IAlimentService" />.
        /// </summary>
        /// <returns>Service d'aliment</returns>
        public static IAlimentService GetAlimentService()
        {
            // Each getter looks up a container object by name. The string must match a name in the
            // Spring configuration, and the cast fails if that object does not implement the
            // interface.
            return (IAlimentService)SpringHelper.GetObject("alimentService");
        }

        /// <summary>
        /// Same lookup, under the name "bioControlService".
        /// </summary>
        public static IBioControlService GetBioControlService()
        {
            // The name is case-sensitive and must match the configuration exactly.
            return (IBioControlService)SpringHelper.GetObject("bioControlService");
        }

        /// <summary>
        /// Retourne le service de caractéristique : <see cref="sime.alimentation.services.caracteristique.ICaracteristiqueService" />.
        /// </summary>
        /// <returns>Service de caractéristique</returns>
        public static ICaracteristiqueService GetCaracteristiqueService()
        {
            return (ICaracteristiqueService)SpringHelper.GetObject("caracteristiqueService");
        }

        /// <summary>
        /// Retourne le service de catégorie aliment : <see cref="sime.alimentation.services.aliment.ICategorieAlimentService" />.
        /// </summary>
        /// <returns>Service de catégorie aliment</returns>
        public static ICategorieAlimentService GetCategorieAlimentService()
        {
            return (ICategorieAlimentService)SpringHelper.GetObject("categorieAlimentService");
        }

        /// <summary>
        /// Retourne le service de catégorie de caractéristique : <see cref="sime.alimentation.services.caracteristique.ICategorieCaracteristiqueService" />.
        /// </summary>
        /// <returns>Service de catégorie de caractéristique</returns>
        public static ICategorieCaracteristiqueService GetCategorieCaracteristiqueService()
        {
            return (ICategorieCaracteristiqueService)SpringHelper.GetObject("categorieCaracteristiqueService");
        }

        /// <summary>
        /// Retourne le service de consommation : <see cref="sime.alimentation.services.distribution.IConsommationService" />.
        /// </summary>
        /// <returns>Service de consommation</returns>
        public static IConsommationService GetConsommationService()
        {
            // Consommation is resolved from the container like the others. A missing definition
            // fails at the call, not at startup.
            return (IConsommationService)SpringHelper.GetObject("consommationService");
        }

        /// <summary>
        /// Same lookup, under the name "echantillonService".
        /// </summary>
        public static IEchantillonService GetEchantillonService()
        {
            return (IEchantillonService)SpringHelper.GetObject("echantillonService");
        }

        /// <summary>
        /// Retourne le service d'ingrédient : <see cref="sime.alimentation.services.aliment.IIngredientService" />.
        /// </summary>
        /// <returns>Service d'ingrédient</returns>
        public static IIngredientService GetIngredientService()
        {
            return (IIngredientService)SpringHelper.GetObject("ingredientService");
        }

        /// <summary>
        /// Same lookup, under the name "importService".
        /// </summary>
        public static IImportService GetImportService()
        {
            return (IImportService)SpringHelper.GetObject("importService");
        }

        /// <summary>
        /// Retourne le service de lieu de consommation : <see cref="sime.alimentation.services.distribution.ILieuConsommationService" />.
        /// </summary>
        /// <returns>Service de lieu de consommation</returns>
        public static ILieuConsommationService GetLieuConsommationService()
        {
            return (ILieuConsommationService)SpringHelper.GetObject("lieuConsommationService");
        }

        /// <summary>
        /// Retourne le service de matière première : <see cref="sime.alimentation.services.aliment.IMatierePremiereService" />.
        /// </summary>
        /// <returns>Service de matière première</returns>
        public static IMatierePremiereService GetMatierePremiereService()
        {
            return (IMatierePremiereService)SpringHelper.GetObject("matierePremiereService");
        }

        /// <summary>
        /// Retourne le service de numéro : <see cref="sime.alimentation.services.numerotation.INumeroService" />.
        /// </summary>
        /// <returns>Service de numéro</returns>
        public static INumeroService GetNumeroService()
        {
            return (INumeroService)SpringHelper.GetObject("numeroService");
        }

        /// <summary>
        /// Retourne le service d'offert refus : <see cref="sime.alimentation.services.distribution.IOffertRefusService" />.
        /// </summary>
        /// <returns>Service d'offert refus</returns>
        public static IOffertRefusService GetOffertRefusService()
        {
            return (IOffertRefusService)SpringHelper.GetObject("offertRefusService");
        }

        /// <summary>
        /// Retourne le service de ration : <see cref="sime.alimentation.services.distribution.IRationService" />.
        /// </summary>
        /// <returns>Service de ration</returns>
        public static IRationService GetRationService()
        {
            return (IRationService)SpringHelper.GetObject("rationService");
        }

        /// <summary>
        /// Retourne le service de régime : <see cref="sime.alimentation.services.distribution.IRegimeService" />.
        /// </summary>
        /// <returns>Service de régime</returns>
        public static IRegimeService GetRegimeService()
        {
            // Returns whatever the container holds under "regimeService". If it is a
            // RegimeService, its DAOs come from that configuration.
            return (IRegimeService)SpringHelper.GetObject("regimeService");
        }

        /// <summary>
        /// Retourne le service de séquence de code aliment : <see cref="sime.alimentation.services.aliment.ISequenceCodeAlimentService" />.
        /// </summary>
        /// <returns>Service de séquence de code aliment</returns>
        public static ISequenceCodeAlimentService GetSequenceCodeAlimentService()
        {
            return (ISequenceCodeAlimentService)SpringHelper.GetObject("sequenceCodeAlimentService");
        }

        /// <summary>
        /// Retourne le service de type de distribution : <see cref="sime.alimentation.services.distribution.ITypeDistributionService" />.
        /// </summary>
        /// <returns>Service de type de distribution</returns>
        public static ITypeDistributionService GetTypeDistributionService()
        {
            // Resolves the object that holds the ParametrageService and the DAOs used by
            // TypeDistributionService.
            return (ITypeDistributionService)SpringHelper.GetObject("typeDistributionService");
        }

        /// <summary>
        /// Retourne le service de type de numéro : <see cref="sime.alimentation.services.numerotation.ITypeNumeroService" />.
        /// </summary>
        /// <returns>Service de type de numéro</returns>
        public static ITypeNumeroService GetTypeNumeroService()
        {
            return (ITypeNumeroService)SpringHelper.GetObject("typeNumeroService");
        }

        /// <summary>
        /// Retourne le service d'unité de mesure : <see cref="alimentation.services.caracteristique.IUniteMesureService" />.
        /// </summary>
        /// <returns>Service d'unité de mesure</returns>
        public static IUniteMesureService GetUniteMesureService()
        {
            // The lookup works the same way whatever the namespace written in the summary above.
            return (IUniteMesureService)SpringHelper.GetObject("uniteMesureService");
        }

        /// <summary>
        /// Retourne le service de valeur de caractéristique : <see cref="sime.alimentation.services.analyses.IValeurCaracteristiqueService" />.
        /// </summary>
        /// <returns>Service de valeur de caractéristique</returns>
        public static IValeurCaracteristiqueService GetValeurCaracteristiqueService()
        {
            return (IValeurCaracteristiqueService)SpringHelper.GetObject("valeurCaracteristiqueService");
        }

        /// <summary>
        /// Retourne le service de valeur discrète : <see cref="sime.alimentation.services.caracteristique.IValeurDiscreteService" />.
        /// </summary>
        /// <returns>Service de valeur discrète</returns>
        public static IValeurDiscreteService GetValeurDiscreteService()
        {
            return (IValeurDiscreteService)SpringHelper.GetObject("valeurDiscreteService");
        }
    }
}
