using System;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;
using System.Windows.Forms;
using System.Collections.Generic;

namespace sime.commun_alimentation.form.menus
{
    /// <summary>
    /// Menu pour le filtrage animaux via click droit
    /// </summary>
    public class SitesAnimauxContextMenu : AbstractFiltreContextMenu<Animal>
    {
        /// <summary>
        /// Construction des menus contextuels via click droit pour le filtrage d'animaux via une liste de sites
        /// </summary>
        /// <param name="fenetreExecution">Fenêtre d'exécution des actions, en général this</param>
        /// <param name="conteneurObjets">Conteneur des objets permettant la sélection</param>
        /// <param name="getSitesSelectionnes">Fonction retournant les sites sélectionnés</param>
        /// <param name="getFiltresAnimaux">Fonction retournant les filtres animaux disponibles</param>
        public SitesAnimauxContextMenu(IFenetreFiltres fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Site_Alimentation>> getSitesSelectionnes, Func<FiltresAnimaux> getFiltresAnimaux)
            : base(fenetreExecution, conteneurObjets, getSitesSelectionnes, getFiltresAnimaux)
        { }
    }
}
