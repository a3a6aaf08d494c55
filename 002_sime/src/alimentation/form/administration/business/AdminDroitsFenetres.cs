/*
 * Lists the rights of each role on each window in an administration grid. The grid is fed by a
 * ListeDroitsFenetresVue built for the default working date. It shows window, role, and the
 * display and modification rights as check boxes.
 */
using sime.alimentation.form.administration.util;
using sime.commun.helper;
using BrightIdeasSoftware;
using sime.commun_alimentation.business;
using sime.commun_alimentation.vues.business.liste;

namespace sime.alimentation.form.administration.business {
    /// <summary>
    /// Droits des rôles sur les fenêtres : chaque ligne s'ouvre dans sa fenêtre de droits.
    /// </summary>
    public class AdminDroitsFenetres : AdminControlDraverexObjectListView<DroitsFenetre> {

        public AdminDroitsFenetres()
            : base(new ListeDroitsFenetresVue(Gestionnaire.DateTravailDefaut, true)) {
        }

        protected override OLVColumn[] GetColonnes() {
            return new OLVColumn[] {
                new OLVColumn { AspectName = DroitsFenetre.CHAMP_FENETRE, Text = "Fenêtre", Width = 380 },
                new OLVColumn { AspectName = DroitsFenetre.CHAMP_ROLE, Text = "Rôle", Width = 180 },
                new OLVColumn { AspectName = DroitsFenetre.CHAMP_DROIT_AFFICHAGE, Text = "Affichage", CheckBoxes = true, IsEditable = false },
                new OLVColumn { AspectName = DroitsFenetre.CHAMP_DROIT_MODIFICATION, Text = "Modification", CheckBoxes = true, IsEditable = false }
            };
        }
    }
}
