/*
 * Builds a right-click menu for selected animal lots whose entries each forward to one
 * LotsAnimauxAlimentationActions instance created in the constructor. The selected site is read
 * once, when the menu is built, to decide whether the two offered/refused entry items appear,
 * while the display item is added in every case. Items show in the order they are added: the two
 * entry items first, then the display item.
 */
using System.ComponentModel.Design;
using sime.alimentation.form.actions;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.form.menus
{
    public class LotsAnimauxAlimentationContextMenu : ContextMenu
    {
        #region Fields

        private LotsAnimauxAlimentationActions actions;

        #endregion

        #region CTOR + Initialisation

        public LotsAnimauxAlimentationContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<AbstractLotAnimaux>> getLotsAnimauxSelectionnes, Func<DateTime> getDateTravail, Func<Site_Alimentation> getSiteSelectionne)
        {
            // The lot and date getters are handed over as delegates, not values, and this single
            // actions object serves all three click handlers.
            this.actions = new LotsAnimauxAlimentationActions(fenetreExecution, conteneurObjets, getLotsAnimauxSelectionnes, getDateTravail, null);

            Site_Alimentation siteSelectionne = getSiteSelectionne();
            // The site getter is called only here, so a menu built for one site keeps the same
            // items even if the selection changes afterwards. Either role, alimentation manager or
            // animal keeper, is enough to show the entry items.
            bool gestionnaireDouvrage = Gestionnaire.IsGestionnaireAlimentation(siteSelectionne) || Gestionnaire.IsAnimalier(siteSelectionne);
            if (gestionnaireDouvrage)
            {
                MenuItem menuSaisirOffertsRefus = new MenuItem();
                menuSaisirOffertsRefus.Text = "Saisir des offerts/refus";
                menuSaisirOffertsRefus.Click += new EventHandler(SaisirOffertsRefus);

                this.MenuItems.Add(menuSaisirOffertsRefus);
            }
            
            if(gestionnaireDouvrage)
            {
                MenuItem menuSaisirRegime = new MenuItem();
                menuSaisirRegime.Text = "Saisir des offerts/refus par régime";
                menuSaisirRegime.Click += new EventHandler(SaisirRegime);
                this.MenuItems.Add(menuSaisirRegime);
            }

            // Added unconditionally, so a user with neither role still gets a one-item menu.
            MenuItem menuAfficherEditions = new MenuItem();
            menuAfficherEditions.Text = "Afficher les éditions";
            menuAfficherEditions.Click += new EventHandler(AfficherEditions);

            this.MenuItems.Add(menuAfficherEditions);
        }

        #endregion

        #region Click Objet

        private void SaisirOffertsRefus(System.Object sender, System.EventArgs e)
        {
            this.actions.SaisirOffertsRefus();
        }

        private void SaisirRegime(System.Object sender, System.EventArgs e)
        {
            this.actions.SaisirRegimeLot();
        }

        private void AfficherEditions(System.Object sender, System.EventArgs e)
        {
            this.actions.AfficherEditions();
        }

        #endregion
    }
}
