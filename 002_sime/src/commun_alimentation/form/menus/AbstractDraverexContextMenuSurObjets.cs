using System;
using System.Windows.Forms;
using sime.commun_alimentation.form.actions;

namespace sime.commun_alimentation.form.menus
{
    /// <summary>
    /// Méthodes pour les menus contextuels (click droit) sur une liste d'objets
    /// </summary>
    /// <typeparam name="TypeObjets">Type des objets de l'affichage</typeparam>
    public abstract class AbstractDraverexContextMenuSurObjets<TypeObjets> : AbstractDraverexContextMenu
    {
        /// <summary>
        /// Retourne ou initialise les actions associées au menu contextuel
        /// </summary>
        protected new AbstractActionsSurObjets<TypeObjets> Actions
        {
            // Returns null if the base actions are not of this type; the constructor only accepts
            // AbstractActionsSurObjets, so that does not happen through it.
            get { return base.Actions as AbstractActionsSurObjets<TypeObjets>; }
        }


        /// <summary>
        /// Constructeur du menu contextuel
        /// </summary>
        /// <param name="actions">Actions associées aux menus</param>
        public AbstractDraverexContextMenuSurObjets(AbstractActionsSurObjets<TypeObjets> actions) : base(actions)
        {
        }

        /// <summary>
        /// Construction des menus associés à un click droit
        /// </summary>
        protected sealed override void InitContextMenu()
        {
            // Sealed so subclasses cannot skip the clear or the selection check; they add items
            // only through InitMenuItems.
            base.InitContextMenu();

            // With an empty selection the menu stays empty, which lets InitMenuItems overrides
            // read element [0] without a bounds check.
            if (Actions.GetObjetsSelectionnes().Count > 0)
            {
                InitMenuItems();
            }
        }

        /// <summary>
        /// Construction des menus associés à un click droit au moins un objet est sélectionné
        /// </summary>
        protected abstract void InitMenuItems();
    }
}
