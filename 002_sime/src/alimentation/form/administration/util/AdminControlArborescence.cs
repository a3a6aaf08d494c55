/*
 * Extends the tree-list admin control for self-referencing hierarchies, adding a way to create
 * root elements. Init runs the base Init first, then adds a button to the button panel and inserts
 * a context-menu entry at the top. Both lead to NouvelElementRacine, which opens the edit form on
 * a fresh instance. The inherited Nouveau action creates sub-elements and is enabled only when
 * something is selected, while the root entry appears in the menu only when nothing is selected.
 */
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.commun_alimentation.vues.util.interfaces;
using sime.commun_alimentation.vues.util;
using sime.commun_alimentation.vues;

namespace sime.alimentation.form.administration.util {
    /// <summary>
    /// The same type fills three of the base's type parameters, so administered objects are their
    /// own parents. The new() constraint lets NouvelElementRacine create them.
    /// </summary>
    public abstract class AdminControlArborescence<TypeObjetsAdministres, TypeArborescence> :
        AdminControlTreeListView<TypeObjetsAdministres, TypeArborescence, TypeObjetsAdministres, TypeObjetsAdministres>
        where TypeObjetsAdministres : TypeArborescence, new()
        where TypeArborescence : DRAVEREXBusiness {
        private String labelNouvelElementRacine;
        public ToolStripMenuItem toolStripMenuItemNouvelElementRacine;

        /// <summary>
        /// The sub-element label is passed to the base as the Nouveau label; the root label is kept
        /// until Init builds its controls.
        /// </summary>
        public AdminControlArborescence(IArborescenceAvecSuppressionVue<TypeObjetsAdministres, TypeArborescence, TypeObjetsAdministres> vue, String labelNouvelElementRacine, String labelNouveauSousElement)
            : base(vue, labelNouveauSousElement) {
            this.labelNouvelElementRacine = labelNouvelElementRacine;
        }

        public override void Init() {
            base.Init();

            Button boutonNouvelElementRacine = new Button();
            boutonNouvelElementRacine.AutoSize = true;
            boutonNouvelElementRacine.Name = "boutonNouvelElementRacine";
            boutonNouvelElementRacine.Text = labelNouvelElementRacine;
            boutonNouvelElementRacine.Click += new EventHandler(boutonNouvelElementRacine_Click);
            PanelBoutons.Controls.Add(boutonNouvelElementRacine);

            toolStripMenuItemNouvelElementRacine = new ToolStripMenuItem();
            toolStripMenuItemNouvelElementRacine.Name = "toolStripMenuItemNouveau";
            toolStripMenuItemNouvelElementRacine.Text = labelNouvelElementRacine;
            toolStripMenuItemNouvelElementRacine.Click += new EventHandler(toolStripMenuItemNouvelElementRacine_Click);
            // Inserted at index 0 so that the root entry heads the context menu.
            MenuContextuel.Items.Insert(0, toolStripMenuItemNouvelElementRacine);
        }

        protected void boutonNouvelElementRacine_Click(object sender, EventArgs e) {
            NouvelElementRacine();
        }

        protected void toolStripMenuItemNouvelElementRacine_Click(object sender, EventArgs e) {
            NouvelElementRacine();
        }

        /// <summary>
        /// Creating a child, modifying and deleting all need a selected element to act on. A root
        /// element, by contrast, can be created from the separate button at any time.
        /// </summary>
        protected override void AffichageBoutons() {
            bool elementSelectionne = IsElementAdministreSelectionne();
            BoutonNouveau.Enabled = elementSelectionne;
            BoutonModifier.Enabled = elementSelectionne;
            BoutonSupprimer.Enabled = elementSelectionne;
        }

        /// <summary>
        /// The menu offers either root creation or the element actions, never both, depending on
        /// whether a right click found a selected element.
        /// </summary>
        protected override void AfficherMenuContextuel() {
            bool elementSelectionne = IsElementAdministreSelectionne();
            toolStripMenuItemNouvelElementRacine.Visible = !elementSelectionne;
            ToolStripMenuItemNouveau.Visible = elementSelectionne;
            ToolStripMenuItemModifier.Visible = elementSelectionne;
            ToolStripMenuItemSupprimer.Visible = elementSelectionne;

            ObjectListView.ContextMenuStrip = MenuContextuel;
        }

        /// <summary>
        /// The new object has no parent set here, so the edit form opens on an unattached instance.
        /// </summary>
        private void NouvelElementRacine() {
            OuvreElementForm(new TypeObjetsAdministres());
        }
    }
}
