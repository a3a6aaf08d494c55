/*
 * Windows listing animals by unit and site derive from this base, which adds animal filtering to
 * the toolbar. Two filter buttons share a slot. A plain button is shown while the selected site
 * has no active filter, and a split button with a cancel entry is shown when it does. The filter
 * actions get the selected site and that site's FiltresAnimaux through delegates. After each
 * filter action the IFenetreFiltres callback refreshes the buttons, and Animal lists get their
 * columns and context menu from virtual hooks.
 */
using sime.alimentation.form;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.helper;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.treeNode;
using sime.commun_alimentation.vues.business.arborescence;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sime.commun_alimentation.form
{
    public abstract class AbstractAnimauxTvlv<TypeNoeudSiteAnimaux> : UnitesTvlv<TypeNoeudSiteAnimaux>, IFenetreFiltres
        where TypeNoeudSiteAnimaux : AbstractDraverexTreeNodeBusiness<Site_Alimentation>, ISiteAnimauxTreeNode, new()
    {

        public new AbstractArborescenceAnimauxParUnitesSitesVue Vue { get { return (AbstractArborescenceAnimauxParUnitesSitesVue)vue; } }
        /// <summary>
        /// Reads the sites and filters through delegates, so it always sees the current tree
        /// selection, not the one present at construction.
        /// </summary>
        private sime.commun_alimentation.form.actions.SitesFiltresActions<Animal> actionsFiltres;
        private ToolStripButton boutonFiltre;
        /// <summary>
        /// Shown in place of boutonFiltre while filters are active; its click filters again and its
        /// drop-down entry cancels the filter.
        /// </summary>
        private ToolStripSplitButton boutonFiltreActif;

        protected AbstractAnimauxTvlv(AbstractArborescenceAnimauxParUnitesSitesVue vue, Boolean afficherDateTravail, Boolean afficherCheckBoxDateTravail)
            : base(vue, afficherDateTravail, afficherCheckBoxDateTravail)
        {
            base.Text = "Animaux";
            actionsFiltres = new sime.commun_alimentation.form.actions.SitesFiltresActions<Animal>(this, draverexOlv, GetSitesSelectionnes, GetFiltresAnimaux);
            //Création des boutons du toolstrip à ajouter
            AfficherToolStrip(false);
            this.boutonFiltre = new System.Windows.Forms.ToolStripButton();
            this.boutonFiltre.Text = "Filtrer";
            this.boutonFiltre.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.boutonFiltre.Image = DRAVEREXImageList.ImageList.Images[1];
            this.boutonFiltre.Click += new EventHandler(boutonFiltrerAnimaux_Click);
            this.AddToToolStrip(boutonFiltre, 5);
            this.boutonFiltreActif = new System.Windows.Forms.ToolStripSplitButton();
            this.boutonFiltreActif.Text = "Filtrer";
            this.boutonFiltreActif.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.boutonFiltreActif.Image = DRAVEREXImageList.ImageList.Images[2];
            this.boutonFiltreActif.ButtonClick += new EventHandler(boutonFiltrerAnimaux_Click);
            System.Windows.Forms.ToolStripMenuItem menuAnnuler = new System.Windows.Forms.ToolStripMenuItem();
            menuAnnuler.Text = "Annuler le filtre";
            menuAnnuler.Click += new EventHandler(boutonAnnulerFiltrerAnimaux_Click);
            this.boutonFiltreActif.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { menuAnnuler });
            this.AddToToolStrip(boutonFiltreActif, 5);
            // This virtual call runs the most derived override, before any derived constructor
            // body has run.
            GererBoutonsToolStrip(null);
        }

        #region Evenements

        private void boutonFiltrerAnimaux_Click(object sender, EventArgs e)
        {
            FiltrerAnimaux();
        }
        private void boutonAnnulerFiltrerAnimaux_Click(object sender, EventArgs e)
        {
            AnnulerFiltrerAnimaux();
        }

        #endregion

        #region IFenetreFiltres

        /// <summary>
        /// Recomputes the buttons as if the site node were selected, even when a link or lot below
        /// it is selected in the tree.
        /// </summary>
        public void AfterActionFiltres()
        {
            GererBoutonsToolStrip(SiteTreeNodeSelectionne);
        }

        #endregion

        #region Tooltip

        protected override void GererBoutonsToolStrip(System.Windows.Forms.TreeNode treeNode)
        {
            // Filtering is possible only on a site node, and its state comes from that node's
            // filters. For example, with active filters on a site, the split button is shown and
            // enabled and the plain one is hidden. On any other node the plain button is shown but
            // disabled.
            Boolean activer = treeNode is ISiteAnimauxTreeNode;
            Boolean isFiltresActifs = activer && ((ISiteAnimauxTreeNode)treeNode).FiltresAnimaux.IsFiltresActifs;
            boutonFiltre.Visible = !isFiltresActifs;
            boutonFiltre.Enabled = activer;
            boutonFiltreActif.Visible = isFiltresActifs;
            boutonFiltreActif.Enabled = isFiltresActifs;
        }

        #endregion

        #region Colonnes


        /// <summary>
        /// An Animal list gets animal columns; other types go to the base class.
        /// </summary>
        protected override BrightIdeasSoftware.OLVColumn[] GetColonnes(Type typeObjets, Object createurListe)
        {
            if (typeof(Animal).Equals(typeObjets))
            {
                return GetColonnesAnimaux(createurListe);
            }
            else
            {
                return base.GetColonnes(typeObjets, createurListe);
            }
        }

        /// <summary>
        /// Starts with the common animal columns, then adds the columns for a name taken from the
        /// list's creator. That name is the site's NomBD for a site list, the lot's site's NomBD
        /// for a lot list, and an empty string otherwise.
        /// </summary>
        protected virtual BrightIdeasSoftware.OLVColumn[] GetColonnesAnimaux(Object createurListe)
        {
            List<BrightIdeasSoftware.OLVColumn> colonnes = new List<BrightIdeasSoftware.OLVColumn>();
            colonnes.AddRange(Animal.COLONNES_COMMUNES);
            String agentCommercial = createurListe is Site_Alimentation ? ((Site_Alimentation)createurListe).NomBD :
                createurListe is sime.commun_alimentation.business.lot.AbstractLotAnimaux ? ((sime.commun_alimentation.business.lot.AbstractLotAnimaux)createurListe).Site.NomBD : "";
            colonnes.AddRange(ServiceReferenceHelper_Alimentation.GetColonnesAnimaux(agentCommercial));
            return colonnes.ToArray();
        }

        #endregion

        #region ContextMenu

        protected override ContextMenu GetContextMenu(Type typeObjets, Object createurListe)
        {
            if (typeof(Animal).Equals(typeObjets))
            {
                return GetContextMenuAnimaux();
            }
            else
            {
                return base.GetContextMenu(typeObjets, createurListe);
            }
        }

        /// <summary>
        /// Returns null unless a subclass overrides it.
        /// </summary>
        protected virtual ContextMenu GetContextMenuAnimaux()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Always one element: the selected site, even when it is null.
        /// </summary>
        private IList<Site_Alimentation> GetSitesSelectionnes()
        {
            return new List<Site_Alimentation>{ GetSiteSelectionne() };
        }

        #region Sites

        /// <summary>
        /// Retourne les filtres d'animaux du site sélectionné
        /// </summary>
        /// <returns>les filtres d'animaux du site sélectionné</returns>
        private FiltresAnimaux GetFiltresAnimaux()
        {
            // Null when no site node is selected, which the filter actions receive as is.
            TypeNoeudSiteAnimaux siteAnimaux = SiteTreeNodeSelectionne;
            return siteAnimaux == null ? null : siteAnimaux.FiltresAnimaux;
        }

        #endregion
        
        #region Filtres

        private void FiltrerAnimaux()
        {
            actionsFiltres.Filtrer();
        }

        private void AnnulerFiltrerAnimaux()
        {
            actionsFiltres.AnnulerFiltre();
        }

        #endregion
    }
}
