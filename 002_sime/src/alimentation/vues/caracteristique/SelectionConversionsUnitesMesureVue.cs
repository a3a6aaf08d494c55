using sime.alimentation.business.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.caracteristique
{
    /**
     * <summary>Composant de vue permettant de choisir les conversions d'une unité de mesure : les unités résultat
     * sont choisies dans la liste des unités de mesure, la conversion porte le taux.</summary>
     */
    public class SelectionConversionsUnitesMesureVue : AbstractSelectionElementsMultiplesFromListeVue<UniteMesure, UniteMesure, ConversionUniteMesure>
    {
        /**
         * <summary>Constructeur de la classe : les conversions existantes de l'unité sont sélectionnées,
         * la conversion de l'unité vers elle-même est désactivée.</summary>
         *
         * <param name="uniteMesureLiee">L'unité de mesure à convertir.</param>
         */
        public SelectionConversionsUnitesMesureVue(UniteMesure uniteMesureLiee)
            : base(new ListeUniteMesureVue(Gestionnaire.DateTravailDefaut, false), uniteMesureLiee, false,
                   uniteMesureLiee.Conversions == null ? new List<ConversionUniteMesure>() : uniteMesureLiee.Conversions.ToList(),
                   new List<ConversionUniteMesure> { new ConversionUniteMesure(uniteMesureLiee, uniteMesureLiee) })
        {
        }

        /** <summary>Une conversion par unité choisie ; une conversion déjà sélectionnée garde son taux.</summary> */
        public override IEnumerable<ConversionUniteMesure> GetElementsSelectionFromChoix(IEnumerable<UniteMesure> elementsChoix)
        {
            if (elementsChoix == null)
            {
                return new List<ConversionUniteMesure>();
            }
            IEnumerable<ConversionUniteMesure> existantes = ElementsSelectionnes ?? new List<ConversionUniteMesure>();
            return elementsChoix.Select(unite => existantes.FirstOrDefault(c => Equals(c.UniteMesureResultat, unite))
                                                 ?? new ConversionUniteMesure(ElementLie, unite)).ToList();
        }

        /** <summary>L'unité résultat de chaque conversion.</summary> */
        public override IEnumerable<UniteMesure> GetElementsChoixFromSelection(IEnumerable<ConversionUniteMesure> elementsSelection)
        {
            if (elementsSelection == null)
            {
                return new List<UniteMesure>();
            }
            return elementsSelection.Select(c => c.UniteMesureResultat).ToList();
        }
    }
}
