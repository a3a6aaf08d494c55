using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.selection;
using System;

namespace sime.commun_alimentation.form.selection
{
    /// <summary>
    /// Formulaire permettant la sélection d'un site dans l'arborescence des unités et des sites.
    /// </summary>
    public class SelectionSiteForm : AbstractSelectionElementUniqueFromArborescenceForm<Unite_Alimentation, DRAVEREXBusiness, Site_Alimentation>
    {
        /// <summary>
        /// Lit le site retenu.
        /// </summary>
        public Site_Alimentation SiteSelectionne
        {
            get { return ElementSelectionne; }
        }

        /// <summary>
        /// Constructeur avec initialisation.
        /// </summary>
        /// <param name="dateTravail">La date de travail (sites et unités valides à cette date).</param>
        public SelectionSiteForm(DateTime dateTravail)
            : base(new SelectionSiteVue(dateTravail))
        {
            this.Text = "Sélection d'un site";
        }
    }
}
