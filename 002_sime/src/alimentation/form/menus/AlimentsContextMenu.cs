/*
 * Rebuilds a food list's context menu each time it pops up, with three actions: a new food in the
 * current category, and opening or duplicating the single selected food. Each action opens an
 * AlimentForm on an AlimentVue and then calls the owner's refresh callback. The selection callback
 * is read at popup time to enable items, and read again on click to fetch the food.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using sime.alimentation.business.aliment;
using sime.alimentation.enums;
using sime.alimentation.form.aliment.objet;
using sime.alimentation.services;
using sime.alimentation.vues.aliment.objet;
using sime.commun_alimentation.business;

namespace sime.alimentation.form.menus
{
    /// <summary>
    /// Menu contextuel de la liste des aliments d'une famille (et d'un site) : nouvel aliment dans
    /// la famille, ouverture et duplication de l'aliment sélectionné. La liste est relue après la
    /// fermeture de la fenêtre de l'aliment.
    /// </summary>
    public class AlimentsContextMenu : ContextMenu
    {
        #region Fields

        private readonly IWin32Window fenetreExecution;
        private readonly CategorieAliment categorie;
        private readonly Site_Alimentation site;
        /// <summary>
        /// Read when the menu pops up, to count the selection, and on click, to take item 0; the
        /// click relies on the item having been enabled only for exactly one selected food.
        /// </summary>
        private readonly Func<IList<Aliment>> getAlimentsSelectionnes;
        private readonly Action rafraichir;

        #endregion

        #region CTOR + Initialisation

        public AlimentsContextMenu(IWin32Window fenetreExecution, CategorieAliment categorie, Site_Alimentation site,
                                   Func<IList<Aliment>> getAlimentsSelectionnes, Action rafraichir)
        {
            this.fenetreExecution = fenetreExecution;
            this.categorie = categorie;
            this.site = site;
            this.getAlimentsSelectionnes = getAlimentsSelectionnes;
            this.rafraichir = rafraichir;
            // Items are cleared and rebuilt on every popup, so their enabled state follows the
            // selection at that moment rather than at construction.
            Popup += (sender, e) => InitContextMenu();
        }

        private void InitContextMenu()
        {
            MenuItems.Clear();
            bool unAlimentSelectionne = getAlimentsSelectionnes().Count == 1;
            // With a null category the "Nouvel aliment" item is not added at all.
            if (categorie != null)
            {
                // The first AlimentVue argument is "M" when the category equals the one the
                // category service returns for "Mélanges", otherwise "S".
                MenuItems.Add("Nouvel aliment", (sender, e) => Ouvrir(new AlimentVue(categorie.Equals(ServicesAlimentation.GetCategorieAlimentService().GetCategorieAliment("Mélanges")) ? "M" : "S", categorie, site)));
            }
            MenuItems.Add("Ouvrir l'aliment", (sender, e) => Ouvrir(new AlimentVue(getAlimentsSelectionnes()[0]))).Enabled = unAlimentSelectionne;
            MenuItems.Add("Dupliquer l'aliment", (sender, e) => Ouvrir(new AlimentVue(getAlimentsSelectionnes()[0], true, EnumModeAffichage.duplication))).Enabled = unAlimentSelectionne;
        }

        #endregion

        #region Click Objet

        private void Ouvrir(AlimentVue vue)
        {
            // The window is cast with as, so a window that is not a Form is passed as null; the
            // refresh runs after Afficher returns.
            new AlimentForm(vue).Afficher(fenetreExecution as Form);
            rafraichir();
        }

        #endregion
    }
}
