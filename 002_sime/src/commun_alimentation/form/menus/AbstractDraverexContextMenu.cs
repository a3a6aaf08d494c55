using System;
using System.Windows.Forms;
using sime.commun_alimentation.form.actions;

namespace sime.commun_alimentation.form.menus
{
    /// <summary>
    /// Menu contextuel (click droit) de base
    /// </summary>
    public abstract class AbstractDraverexContextMenu : ContextMenu
    {
        /// <summary>
        /// Retourne ou initialise les actions associées au menu contextuel
        /// </summary>
        protected AbstractActions Actions { get; private set; }

        /// <summary>
        /// Constructeur du menu contextuel
        /// </summary>
        /// <param name="actions">Actions associées aux menus</param>
        public AbstractDraverexContextMenu(AbstractActions actions)
        {
            Actions = actions;
            // Items are rebuilt on every Popup, so they always reflect the current selection and
            // clipboard.
            Popup += PopupAction;
        }

        /// <summary>
        /// Construction des menus avant son affichage
        /// </summary>
        /// <param name="sender">Menu avant affichage</param>
        /// <param name="e">Evènement déclenchant l'affichage du menu</param>
        private void PopupAction(object sender, EventArgs e)
        {
            InitContextMenu();
        }

        /// <summary>
        /// Construction des menus associés à un click droit
        /// </summary>
        protected virtual void InitContextMenu()
        {
            // Clearing first stops items from piling up across successive popups; overrides must
            // call this base before adding their own items.
            MenuItems.Clear();
        }
    }
}
