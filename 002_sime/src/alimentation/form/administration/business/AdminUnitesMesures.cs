/*
 * Lists units of measure from ListeUniteMesureVue at the default working date, with their long
 * name and short name and two flags saying whether the unit applies to foods or to
 * characteristics.
 */
using sime.alimentation.business.caracteristique;
using sime.alimentation.form.administration.util;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using BrightIdeasSoftware;

namespace sime.alimentation.form.administration.business {
    public class AdminUnitesMesures : AdminControlDraverexObjectListView<UniteMesure> {

        public AdminUnitesMesures()
            : base(new ListeUniteMesureVue(Gestionnaire.DateTravailDefaut, true)) {
        }

        /// <summary>
        /// Both flags are shown as checkboxes that cannot be edited in the list. This method runs
        /// inside the base constructor, before any field of this class is set.
        /// </summary>
        protected override OLVColumn[] GetColonnes() {
            return new OLVColumn[] { 
                new OLVColumn { AspectName = UniteMesure.CHAMP_NOM_LONG, Text = "Nom long" },
                new OLVColumn { AspectName = UniteMesure.CHAMP_NOM_COURT, Text = "Nom court" },
                new OLVColumn { AspectName = UniteMesure.CHAMP_IS_UNITE_ALIMENT, Text = "Aliment", CheckBoxes=true, IsEditable=false },
                new OLVColumn { AspectName = UniteMesure.CHAMP_IS_UNITE_CARACTERISTIQUE, Text = "Caractéristique", CheckBoxes=true, IsEditable=false }
            };
        }
    }
}
