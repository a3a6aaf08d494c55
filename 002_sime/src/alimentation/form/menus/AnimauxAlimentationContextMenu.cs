/*
 * Builds a right-click menu for animals whose items each forward to one AnimauxAlimentationActions
 * instance, built from the same window, refreshable container and selection callbacks. Which items
 * appear is decided once, in the constructor, from the site getSiteSelectionne returns at that
 * moment. The offerts/refus and prévisionnels items need Gestionnaire.IsGestionnaireAlimentation
 * or IsAnimalier to be true for that site. The BioControl item also needs UtiliseBioControl, and
 * the editions item is always added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.alimentation.form.actions;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.menus
{
    public class AnimauxAlimentationContextMenu : ContextMenu
    {
        /// <summary>
        /// Receives the callbacks, so each action reads the current animal selection when clicked,
        /// not when the menu was built.
        /// </summary>
        private readonly AnimauxAlimentationActions actions;

        public AnimauxAlimentationContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets,
            Func<IList<Animal>> getAnimauxSelectionnes, Func<Site_Alimentation> getSiteSelectionne)
        {
            actions = new AnimauxAlimentationActions(fenetreExecution, conteneurObjets, getAnimauxSelectionnes,
                getSiteSelectionne);
            // Read once here; a later change of site does not change the items of an existing
            // menu.
            var siteSelectionne = getSiteSelectionne();
            var utilisateurVisiteEtAlimentationSite = Gestionnaire.IsGestionnaireAlimentation(siteSelectionne) || Gestionnaire.IsAnimalier(siteSelectionne);
            if (utilisateurVisiteEtAlimentationSite)
            {
                var itemSaisirOffertsRefus = new MenuItem();
                itemSaisirOffertsRefus.Text = "Saisir des offerts/refus";
                itemSaisirOffertsRefus.Click += SaisirOffertsRefus;
                MenuItems.Add(itemSaisirOffertsRefus);
                var itemHistoriqueOffertsRefus = new MenuItem();
                itemHistoriqueOffertsRefus.Text = "Afficher l'historique des offerts/refus";
                itemHistoriqueOffertsRefus.Click += AfficherHistoriqueOffertsRefus;
                MenuItems.Add(itemHistoriqueOffertsRefus);
                var itemSaisirOffertsPrevisionnels = new MenuItem();
                itemSaisirOffertsPrevisionnels.Text = "Saisir des offerts prévisionnels";
                itemSaisirOffertsPrevisionnels.Click += SaisirOffertsPrevisionnels;
                MenuItems.Add(itemSaisirOffertsPrevisionnels);
            }
            var itemEditions = new MenuItem();
            itemEditions.Text = "Afficher les éditions";
            itemEditions.Click += AfficherEditions;
            MenuItems.Add(itemEditions);
            // Requires the same role test as the first group, so BioControl use alone does not
            // show the item.
            if (utilisateurVisiteEtAlimentationSite && Gestionnaire.UtiliseBioControl(siteSelectionne))
            {
                var itemAjouterBiocontrol = new MenuItem();
                itemAjouterBiocontrol.Text = "Ajouter à BioControl";
                itemAjouterBiocontrol.Click += AjouterBioControl;
                MenuItems.Add(itemAjouterBiocontrol);
            }
        }

        private void SaisirOffertsRefus(object sender, EventArgs e)
        {
            actions.SaisirOffertsRefus();
        }

        private void AfficherHistoriqueOffertsRefus(object sender, EventArgs e)
        {
            actions.AfficherHistoriqueOffertsRefus();
        }

        private void SaisirOffertsPrevisionnels(object sender, EventArgs e)
        {
            actions.SaisirOffertsPrevisionnels();
        }

        private void AfficherEditions(object sender, EventArgs e)
        {
            actions.AfficherEditions();
        }

        private void AjouterBioControl(object sender, EventArgs e)
        {
            actions.AjouterBioControl();
        }
    }
}
