/*
 * Lists every unit of measure for a list screen that can delete entries, and passes the listing,
 * the deletion check and the deletion straight to the unit service, with the working date handed
 * to the base list.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.alimentation.services;
using sime.alimentation.services.caracteristique;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.vues.caracteristique
{
    public class ListeUniteMesureVue : AbstractListeAvecSuppressionVue<UniteMesure>
    {
        #region Attributs de service
        private IUniteMesureService uniteMesureService = ServicesAlimentation.GetUniteMesureService();
        #endregion

        #region Constructeurs
        public ListeUniteMesureVue(DateTime dateTravail, bool utiliserDateTravail = true) : base(dateTravail, utiliserDateTravail) {}
        #endregion

        #region Implémentation de AbstractListeAvecSuppressionVue
        public override IEnumerable<UniteMesure> Objets
        {
            get { return uniteMesureService.GetUnitesMesure(); }
        }

        public override bool IsSuppressionPossible(UniteMesure uniteMesure, out string message)
        {
            return uniteMesureService.IsSuppressionPossible(uniteMesure, out message);
        }

        public override string GetDescription(UniteMesure uniteMesure)
        {
            // Wording that names the unit: the text "l'unité de mesure" followed by the unit's
            // ToString output in double quotes, for example l'unité de mesure "kg".
            return "l'unité de mesure \"" + uniteMesure.ToString() + "\"";
        }

        public override void Supprimer(UniteMesure uniteMesure)
        {
            uniteMesureService.Supprimer(uniteMesure);
        }
        #endregion
    }
}
