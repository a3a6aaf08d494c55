using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Vue de la caractéristique.</summary>
     */
    public class CaracteristiqueVue : AbstractDraverexBusinessBdDateTravailVue, IListeAvecSuppressionVue<ValeurDiscrete>
    {
        /// <summary>
        /// These services are fetched in field initialisers, before the base constructor runs, and
        /// with no Program.IsRunning check, unlike the list views.
        /// </summary>
        private ICategorieCaracteristiqueService categorieCaracteristiqueService = ServicesAlimentation.GetCategorieCaracteristiqueService();
        private ICaracteristiqueService caracteristiqueService = ServicesAlimentation.GetCaracteristiqueService();
        private IUniteMesureService uniteMesureService = ServicesAlimentation.GetUniteMesureService();
        private IValeurDiscreteService valeurDiscreteService = ServicesAlimentation.GetValeurDiscreteService();
        public bool UtiliserDateTravail { get; set; }
        public Caracteristique Caracteristique
        {
            get { return (Caracteristique)DraverexBusinessBD; }
        }

        /** <summary>Retourne les catégories des caractéristiques.</summary> */
        public IList<CategorieCaracteristique> CategoriesCaracteristiques
        {
            get { return categorieCaracteristiqueService.GetCategoriesCaracteristiques(); }
        }

        /** <summary>Retourne les unités de mesures des caractéristiques.</summary> */
        public IList<UniteMesure> UnitesMesures
        {
            get { return uniteMesureService.GetUnitesMesureCaracteristiques(); }
        }

        /** <summary>Retourne les objets à afficher dans la liste.</summary> */
        public IEnumerable<ValeurDiscrete> Objets
        {
            // Same set as ValeursDiscretes; the list shows the characteristic's live collection,
            // so additions and removals are seen right away.
            get { return Caracteristique.ValeursDiscretes; }
        }

        /** <summary>Retourne ou définit les valeurs possibles de la caractéristique.</summary> */
        public ISet<ValeurDiscrete> ValeursDiscretes
        {
            get { return Caracteristique.ValeursDiscretes; }
            set { Caracteristique.ValeursDiscretes = value; }
        }

        /**
         * <summary>Constructeur de la classe.</summary>
         * 
         * <param name="caracteristique">La caractéristique.</param>
         * <param name="dateTravail">La date de travail.</param>
         */
        public CaracteristiqueVue(Caracteristique caracteristique, DateTime dateTravail)
            : base(caracteristique, dateTravail, false, EnumModeAffichage.visualisation)
        {
        }

        /** <summary>See <see cref="AbstractDraverexBusinessBdVue{T}.IsDraverexBusinessBdOK(out IDictionary{string,string} erreurs, out IDictionary{string, string} warnings)" />.</summary> */
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return caracteristiqueService.IsCaracteristiqueOK(Caracteristique, out erreurs, out warnings);
        }

        /** <summary>See <see cref="AbstractDraverexBusinessBdVue{T}.Enregistrer()" />.</summary> */
        public override bool Enregistrer()
        {
            // Saves through the service; the bool result comes from SaveIsNew and is passed
            // straight to the caller.
            return caracteristiqueService.SaveIsNew(Caracteristique);
        }

        /** <summary>Méthode testant si la suppression d'une valeur discrète est possible.</summary> */
        public bool IsSuppressionPossible(ValeurDiscrete valeurDiscrete, out string message)
        {
            return valeurDiscreteService.IsSuppressionPossible(valeurDiscrete, out message);
        }

        /** <summary>Retourne la description de l'élément passé en paramètre.</summary> */
        public string GetDescription(ValeurDiscrete valeurDiscrete)
        {
            return "la valeur \"" + valeurDiscrete.Valeur + "\"";
        }

        /** <summary>Supprime la valeur discrète passée en paramètre.</summary> */
        public void Supprimer(ValeurDiscrete valeurDiscrete)
        {
            valeurDiscreteService.Supprimer(valeurDiscrete);
        }

        /// <summary>
        /// Gives the base view the instance loaded for the form, which may differ from the one
        /// passed to the constructor.
        /// </summary>
        protected override DRAVEREXBusinessBD GetObjetCharge()
        {
            // The loaded characteristic replaces the object shown once the base view takes it.
            return caracteristiqueService.LoadCaracteristiqueForm(Caracteristique);
        }
    }
}
