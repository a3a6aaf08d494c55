using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.alimentation.business.imports;
using sime.alimentation.dao;
using sime.alimentation.vues.imports;
using sime.commun;
using sime.commun.helper;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.alimentation.form.imports
{
    /// <summary>
    /// Fenêtre de sélection d'aliments pour un type de distribution.
    /// </summary>
    public class SelectionAlimentsLienSiteTypeDistributionForm : AbstractSelectionElementsMultiplesFromArborescenceForm<LienSiteTypeDistribution, DRAVEREXBusiness, DRAVEREXBusiness, LienSiteAliment, LienSiteTypeDistributionAliment>
    {
        #region Properties

        /// <summary>
        /// Accesseur de la liste des aliments sélectionnées.
        /// </summary>
        public IEnumerable<LienSiteTypeDistributionAliment> AlimentsSelectionnes
        {
            // Reads the current selection from the view built in the constructor, so it reflects
            // the user's choices when the form closes.
            get { return vue.ElementsSelectionnes; }
        }

        #endregion

        #region CTOR + Initialisation

        /// <summary>
        /// Construit un exemplaire de SelectionAlimentsLienSiteTypeDistributionForm avec titre.
        /// </summary>
        /// <param name="lienSiteTypeDistribution">Le lien entre site, type de régime et distribution.</param>
        /// <param name="dateTravail">La date de travail.</param>
        /// <param name="utiliserDateTravail">L'indicateur d'utilisation de la date de travail.</param>
        public SelectionAlimentsLienSiteTypeDistributionForm(LienSiteTypeDistribution lienSiteTypeDistribution, DateTime dateTravail, bool utiliserDateTravail, IEnumerable<LienSiteTypeDistributionAliment> elementsSelectionnes, IEnumerable<LienSiteTypeDistributionAliment> elementsDesactives)
            : base(new SelectionAlimentsLienSiteTypeDistributionVue(dateTravail, utiliserDateTravail, lienSiteTypeDistribution, elementsSelectionnes, elementsDesactives), false, false)
        {
            // The view receives the work date, its use flag, the site/distribution link and the
            // preselected and disabled foods. The form itself only sets the title.
            this.Text = "Sélection d'aliments";
        }

        #endregion

        #region Methodes 

        /// <summary>
        /// Text asking the user to select at least one food to add.
        /// </summary>
        protected override string GetMessageErreurChoix()
        {
            return "Veuillez sélectionner un ou plusieurs aliments à ajouter.";
        }

        /// <summary>
        /// Text asking the user to select at least one food to remove.
        /// </summary>
        protected override string GetMessageErreurSelection()
        {
            return "Veuillez sélectionner un ou plusieurs aliments à supprimer.";
        }

        #endregion
    }
}
