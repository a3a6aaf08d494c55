using System;
using sime.commun_alimentation.business;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;
using System.Windows.Forms;
using System.Collections.Generic;

namespace sime.commun_alimentation.form.menus
{
    /// <summary>
    /// Menu pour le filtrage via click droit
    /// </summary>
    /// <typeparam name="T">Type de filtre géré (animal pour filtrage animal, impact pour ...)</typeparam>
    public abstract class AbstractFiltreContextMenu<T> : AbstractDraverexContextMenuSurObjets<Site_Alimentation>
    {
        /// <summary>
        /// Accesseur en lecture seule aux actions du menu contextuel
        /// </summary>
        private SitesFiltresActions<T> Actions
        {
            // Hides the base Actions with the filter-specific type so Filtrer and AnnulerFiltre
            // can be reached; the constructor always supplies a SitesFiltresActions of T.
            get { return base.Actions as SitesFiltresActions<T>; }
        }


        /// <summary>
        /// Construction des menus pour un filtrage via click droit
        /// </summary>
        /// <param name="fenetreExecution">Fenêtre d'exécution pour les actions</param>
        /// <param name="conteneurObjets">Conteneur des objets permettant la sélection</param>
        /// <param name="getSitesSelectionnes">Fonction retournant les sites sélectionnés</param>
        /// <param name="getFiltres">Fonction retournant les filtres disponibles</param>
        protected AbstractFiltreContextMenu(IFenetreFiltres fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes, Func<IFiltres<T>> getFiltres)
            : base(new SitesFiltresActions<T>(fenetreExecution, conteneurObjets, getSitesSelectionnes, getFiltres))
        { }

        /// <summary>
        /// Construction des menus d'un filtrage via click droit
        /// </summary>
        protected override void InitMenuItems()
        {
            // Both items are always offered when at least one site is selected; no role check
            // applies to filtering.
            MenuItem itemFiltrer = new MenuItem();
            itemFiltrer.Text = "Filtrer";
            itemFiltrer.Click += new EventHandler(Filtrer);
            MenuItems.Add(itemFiltrer);

            MenuItem itemAnnulerFiltre = new MenuItem();
            itemAnnulerFiltre.Text = "Annuler le Filtre";
            itemAnnulerFiltre.Click += new EventHandler(AnnulerFiltre);
            MenuItems.Add(itemAnnulerFiltre);
        }

        /// <summary> Event handler pour l'event Filtrer </summary>
        private void Filtrer(Object sender, EventArgs e)
        {
            Actions.Filtrer();
        }

        /// <summary> Event handler pour l'event AnnulerFiltre </summary>
        private void AnnulerFiltre(Object sender, EventArgs e)
        {
            Actions.AnnulerFiltre();
        }
    }
}
