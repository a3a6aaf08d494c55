/*
 * Adapts a flat list of DRAVEREXBusiness objects to the shared admin control. Selection,
 * right-click and double-click events on the list drive the base's button refresh, context menu
 * and edit actions. Deletion checks, descriptions and deletion itself are passed to the
 * IListeAvecSuppressionVue given at construction, so subclasses supply only the vue and the
 * columns.
 */
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.commun_alimentation.vues.util.interfaces;

namespace sime.alimentation.form.administration.util {
    public abstract partial class AdminControlDraverexObjectListView<TypeObjetsAdministres> : AdminControlObjectListView
        where TypeObjetsAdministres : DRAVEREXBusiness, new() {
        private IListeAvecSuppressionVue<TypeObjetsAdministres> vue;

        public AdminControlDraverexObjectListView(IListeAvecSuppressionVue<TypeObjetsAdministres> vue) {
            InitializeComponent();
            this.vue = vue;
            this.draverexObjectListView.SmallImageList = DRAVEREXIconList.ImageList;
            // Fills the list from vue.Objets using the subclass columns. GetColonnes is called
            // here, before the subclass constructor body runs.
            FormHelper.InitObjectListView(draverexObjectListView, this.vue.Objets, GetColonnes());
            // Hands the configured list to the base, whose selection helpers and context menu rely
            // on it.
            ObjectListView = draverexObjectListView;
        }

        private void draverexObjectListView_SelectedIndexChanged(object sender, EventArgs e) {
            AffichageBoutons();
        }

        private void draverexObjectListView_CellRightClick(object sender, CellRightClickEventArgs e) {
            AfficherMenuContextuel();
        }

        private void draverexObjectListView_DoubleClick(object sender, EventArgs e) {
            ModifierElement();
        }

        protected override bool IsElementAdministreSelectionne() {
            return IsElementSelectionne<TypeObjetsAdministres>();
        }

        protected override DRAVEREXBusiness GetElementAdministreSelectionne() {
            return GetElementSelectionne<TypeObjetsAdministres>();
        }

        /// <summary>
        /// Gives the base a fresh object of the administered type to open in the edit form.
        /// </summary>
        protected override DRAVEREXBusiness GetNouveau() {
            return new TypeObjetsAdministres();
        }

        /// <summary>
        /// Objects arrive typed as DRAVEREXBusiness and are cast back to TypeObjetsAdministres; an
        /// object of any other type would raise InvalidCastException.
        /// </summary>
        protected override bool IsSuppressionPossible(DRAVEREXBusiness objet, out string message) {
            return vue.IsSuppressionPossible((TypeObjetsAdministres)objet, out message);
        }

        protected override String GetDescription(DRAVEREXBusiness objet) {
            return vue.GetDescription((TypeObjetsAdministres)objet);
        }

        protected override void Supprimer(DRAVEREXBusiness objet) {
            vue.Supprimer((TypeObjetsAdministres)objet);
        }

        /// <summary>
        /// Each subclass returns the columns it displays, using the field-name constants of its
        /// business type as AspectName.
        /// </summary>
        protected abstract OLVColumn[] GetColonnes();
    }
}
