/*
 * Edits a single unit of measure held by the base class, opened in viewing mode; validation,
 * saving and reloading all go through the unit service.
 */
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.alimentation.enums;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.vues.caracteristique
{
    public class UniteMesureVue : AbstractDraverexBusinessBdVue
    {
        #region Attributs métiers
        private IUniteMesureService uniteMesureService = ServicesAlimentation.GetUniteMesureService();
        public UniteMesure UniteMesure
        {
            // Typed access to the edited object; the cast throws when that object is not a unit of
            // measure.
            get { return (UniteMesure) DraverexBusinessBD; }
        }
        #endregion

        #region Constructeurs
        public UniteMesureVue(UniteMesure uniteMesure) : base(uniteMesure, false, EnumModeAffichage.visualisation)
        {}
        #endregion

        #region Methodes d'AbstractDraverexBusinessBdVue
        public override bool IsDraverexBusinessBdOK(out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            return uniteMesureService.IsUniteMesureOK(UniteMesure, out erreurs, out warnings);
        }

        public override bool Enregistrer()
        {
            return uniteMesureService.SaveIsNew(UniteMesure);
        }
        #endregion

        #region Methodes redéfinies AbstractAfficheurAvecModification
        protected override sime.commun_alimentation.draverex.DRAVEREXBusinessBD GetObjetCharge()
        {
            // Reloads the unit for the form through the service, starting from the current
            // instance, which the base class replaces with the result.
            return uniteMesureService.LoadUniteMesureForm(UniteMesure);
        }
        #endregion
    }
}
