/*
 * Lists parameter tables from ListeTablesParametrageVue at the default working date in an editable
 * object list, with a Code column and a Commentaire column.
 */
using sime.alimentation.form.administration.util;
using sime.commun.helper;
using BrightIdeasSoftware;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business;
using sime.commun_alimentation.vues.business.liste;

namespace sime.alimentation.form.administration.business {
    public class AdminTablesParametrage : AdminControlDraverexObjectListView<ParametrageTable> {

        public AdminTablesParametrage()
            : base(new ListeTablesParametrageVue(Gestionnaire.DateTravailDefaut, true)) {
        }

        /// <summary>
        /// Runs from the base constructor before this class's constructor body, so it must not
        /// depend on instance state. Each AspectName names the property that the column reads on
        /// the row object.
        /// </summary>
        protected override OLVColumn[] GetColonnes() {
            return new OLVColumn[] { 
                new OLVColumn { AspectName = ParametrageTable.CHAMP_CODE, Text = "Code" },
                new OLVColumn { AspectName = ParametrageTable.CHAMP_COMMENTAIRE, Text = "Commentaire" }
            };
        }
    }
}
