using BrightIdeasSoftware;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.selection;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.selection
{
    /// <summary>
    /// Formulaire permettant la sélection de sites.
    /// </summary>
    /// <typeparam name="TypeElementLie">Le type de l'élément sur lequel est faite la sélection.</typeparam>
    public class SelectionSitesForm<TypeElementLie> : AbstractSelectionElementsMultiplesFromArborescenceForm<TypeElementLie, Unite_Alimentation, DRAVEREXBusiness, Site_Alimentation, Site_Alimentation>
    {
        /// <summary>
        /// Lit la liste des sites retenus.
        /// </summary>
        public IEnumerable<Site_Alimentation> SitesSelectionnes { get { return vue.ElementsSelectionnes; } }

        /// <summary>
        /// Constructeur avec initialisation.
        /// </summary>
        /// <param name="dateTravail">La date de travail.</param>
        /// <param name="sitesSelectionnes">La liste des sites initialement sélectionnés (null si aucun site n'est déjà sélectionné).</param>
        /// <param name="sitesDesactives">La liste des sites à non sélectionnables (null si tous les sites sont sélectionnables).</param>
        public SelectionSitesForm(DateTime dateTravail, TypeElementLie elementLie, IEnumerable<Site_Alimentation> sitesSelectionnes = null, IEnumerable<Site_Alimentation> sitesDesactives = null)
            : base(new SelectionSitesVue<TypeElementLie>(dateTravail, elementLie, sitesSelectionnes, sitesDesactives), true, false)
        {
            // The window title is set after the base constructor has built the view, so the title
            // is this form's own label rather than one the base class would supply.
            this.Text = "Sélection de sites";
        }

        /// <summary>
        /// Column order here is the display order in the selection list: unit, then site, then
        /// species.
        /// </summary>
        protected override OLVColumn[] GetColonnesSelection()
        {
            return new OLVColumn[]
            {
                new OLVColumn 
                {
                    // The aspect path goes through the unit field and calls its ToString, so the
                    // column shows the unit's text and not the object reference; the species
                    // column below follows the same pattern.
                    AspectName = Site_Alimentation.CHAMP_UNITE + ".ToString",
                    Text = "Unité"
                },
                new OLVColumn 
                {
                    AspectName = "ToString",
                    Text = "Site"
                },
                new OLVColumn 
                {
                    AspectName = Site_Alimentation.CHAMP_ESPECE + ".ToString",
                    Text = "Espèce"
                }
            };
        }

        /// <summary>
        /// Fournit le message d'erreur produit si aucun choix n'a été fait.
        /// </summary>
        protected override String GetMessageErreurChoix()
        {
            // Shown when the user asks to add without having picked any site in the tree.
            return "Veuillez sélectionner un ou plusieurs sites à ajouter.";
        }

        /// <summary>
        /// Fournit le message d'erreur produit si aucune sélection n'a été faite.
        /// </summary>
        protected override String GetMessageErreurSelection()
        {
            // Shown when the user asks to remove without having picked any site in the selected
            // list.
            return "Veuillez sélectionner un ou plusieurs sites à supprimer.";
        }
    }
}
