/*
 * Lists the regimes of one site in a window built on the generic list form, with name, start date
 * and end date columns and a right-click menu that depends on how many rows are selected. Adding a
 * regime goes through a RegimeForm. Editing and deleting are handed to the base form's selection
 * methods. The base form fills the list from a ListeRegimesVue built for the site and the default
 * work date.
 */
namespace sime.alimentation.form.distribution.regime {
    using BrightIdeasSoftware;
    using sime.alimentation.business.distribution.regime;
    using sime.alimentation.vues.distribution.regime;
    using sime.commun_alimentation.business;
    using sime.commun_alimentation.draverex;
    using System;
    using System.Windows.Forms;

    public class RegimesListView : DRAVEREXListView<Regime> {
        /// <summary>
        /// Hides the base Vue and casts the same vue field to ListeRegimesVue so the constructor's
        /// site can be read back; the cast holds because the constructor always builds a
        /// ListeRegimesVue.
        /// </summary>
        private new ListeRegimesVue Vue {
            get {
                return (ListeRegimesVue)this.vue;
            }
        }

        /// <summary>
        /// The two true arguments show the work date picker and its check box. The view is built
        /// before the base constructor runs because that constructor already fills the list from
        /// it.
        /// </summary>
        public RegimesListView(Site_Alimentation site) : base(new ListeRegimesVue(site, sime.commun.helper.Gestionnaire.DateTravailDefaut), true, true) {
            this.Text = "Régimes";
            this.Icon = DRAVEREXIconList.GetIcon(IconType.LIST);
        }

        protected void menuItemAjouter_Click(object sender, EventArgs e) {
            // The new regime is created for the default work date and the same site as the list.
            RegimeForm fenetre = new RegimeForm(sime.commun.helper.Gestionnaire.DateTravailDefaut, this.Vue.Site);
            // Only an OK result touches the list; a cancelled form leaves it unchanged.
            if (fenetre.Afficher(this) == DialogResult.OK) {
                this.draverexOlv.UpdateObject(fenetre.Regime);
            }
        }

        protected void menuItemModifier_Click(object sender, EventArgs e) {
            this.OuvrirElementSelectionneListe();
        }

        protected void menuItemSupprimer_Click(object sender, EventArgs e) {
            this.SupprimerElementsSelectionnesListe();
        }

        protected override OLVColumn[] GetColonnes() {
            // AspectName "ToString" makes the first column show each regime's ToString text, with
            // its icon taken from the CHAMP_ICON field; {0:d} shows both dates in the current
            // culture's short date format.
            return new OLVColumn[] {
                new OLVColumn() { AspectName = "ToString", ImageAspectName = DRAVEREXBusiness.CHAMP_ICON, MinimumWidth = 200, Text = "Nom" },
                new OLVColumn() { AspectName = Regime.CHAMP_DATE_DEBUT, AspectToStringFormat = "{0:d}", Text = "Date début" },
                new OLVColumn() { AspectName = Regime.CHAMP_DATE_FIN, AspectToStringFormat = "{0:d}", Text = "Date fin" }
            };
        }

        /// <summary>
        /// Picked by the base form's right-click handler when exactly one row is selected, so only
        /// here can a regime be opened for editing.
        /// </summary>
        protected override ContextMenu GetContextMenuSelectionUnSeulElement() {
            return new ContextMenu() { MenuItems =
            {
                new MenuItem("Modifier", new EventHandler(this.menuItemModifier_Click)),
                new MenuItem("Supprimer", new EventHandler(this.menuItemSupprimer_Click))
            } };
        }

        protected override ContextMenu GetContextMenuSelectionPlusieursElements() {
            return new ContextMenu() { MenuItems =
            {
                new MenuItem("Supprimer", new EventHandler(this.menuItemSupprimer_Click))
            } };
        }

        protected override ContextMenu GetContextMenuSelectionAucunElement() {
            return new ContextMenu() { MenuItems =
            {
                new MenuItem("Ajouter", new EventHandler(this.menuItemAjouter_Click))
            } };
        }
    }
}
