/*
 * Shows animals grouped by site, animal type and lot, titled "Distributions", and adds
 * distribution toolbar buttons. Which buttons exist depends on the user's role on the work site
 * and on BioControl use. Each click handler checks the type of the object that filled the list
 * (draverexOlv.CreateurListe) and sends the request to one of three action objects. These are for
 * animals, for lots listed under a site/type link, and for the lot selected in the tree.
 * GererBoutonsToolStrip enables the buttons from the selected tree node, and two overrides supply
 * the context menus for animal and lot lists.
 */
using sime.alimentation.treenode.distribution;

using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.treeNode;
using System.Windows.Forms;
using sime.commun_alimentation.business.animal;
using sime.alimentation.form.menus;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.vues.business.arborescence;
using sime.commun_alimentation.helper;
using System;
using sime.alimentation.form.actions;

namespace sime.alimentation.form.distribution
{
    public class AnimauxParLotsAlimentationTvlv : AbstractAnimauxParLotsTvlv<SiteAnimauxAlimentationTreeNode>
    {
        /// <summary>
        /// Acts on the animals selected in the list, or on every listed animal when none is
        /// selected, together with the selected site.
        /// </summary>
        private AnimauxAlimentationActions actionsAnimaux;
        /// <summary>
        /// Acts on the lots selected in the list and on the work date; used when the list shows the
        /// lots of a site/type link.
        /// </summary>
        private LotsAnimauxAlimentationActions actionsLots;
		/// <summary>
		/// Acts on the lot selected in the tree (zero or one lot, from GetLotsSelectionnes) and on
		/// the selected animals, or all of them when none is selected; used when the list shows a
		/// lot's animals.
		/// </summary>
		private LotsAnimauxAlimentationActions actionsAnimauxLot;
        /// <summary>
        /// The distribution and BioControl buttons stay null when the role checks in the
        /// constructor fail, so every later use tests them for null first.
        /// </summary>
        private ToolStripButton boutonRegime;
        private ToolStripButton boutonOffertRefus;
        private ToolStripButton boutonOffertRefusHistorique;
        private ToolStripButton boutonOffertPrevisionnel;
        private ToolStripButton boutonEdition;
        private ToolStripButton boutonAjoutBioControl;

        /// <summary>
        /// Shows the work date without its check box (afficherDateTravail true,
        /// afficherCheckBoxDateTravail false).
        /// </summary>
        public AnimauxParLotsAlimentationTvlv() : base(true, false)
        {
            base.Text = "Distributions";
            actionsAnimaux = new AnimauxAlimentationActions(this, draverexOlv,
                                          GetElementsSelectionnesListViewTousSiAucuneSelection<Animal>,
                                          GetSiteSelectionne);
            actionsLots = new LotsAnimauxAlimentationActions(this, draverexOlv,
                                                            GetElementsSelectionnesListView<AbstractLotAnimaux>,
                                                            GetDateTravail);
			actionsAnimauxLot = new LotsAnimauxAlimentationActions(this, draverexOlv,
															GetLotsSelectionnes,
															GetDateTravail, GetElementsSelectionnesListViewTousSiAucuneSelection<Animal>);

			// Régime, Offerts/Refus, Historique and Offerts prévisionnels are created only for a
			// food manager or an animal keeper of the work site.
			bool boutonsDistributionVisibles = Gestionnaire.IsGestionnaireAlimentationSiteTravail()
                                               || Gestionnaire.IsAnimalierSiteTravail();
            if (boutonsDistributionVisibles)
            {
                boutonRegime = new ToolStripButton();
                boutonRegime.Text = "Régime";
                boutonRegime.TextImageRelation = TextImageRelation.ImageAboveText;
                boutonRegime.Image = DRAVEREXImageList.ImageList.Images[3];
                boutonRegime.Click += new EventHandler(boutonRegime_Click);
                AddToToolStrip(boutonRegime);
                boutonOffertRefus = new ToolStripButton();
                boutonOffertRefus.Text = "Offerts/Refus";
                boutonOffertRefus.TextImageRelation = TextImageRelation.ImageAboveText;
                boutonOffertRefus.Image = DRAVEREXImageList.ImageList.Images[4];
                boutonOffertRefus.Click += new EventHandler(boutonOffertRefus_Click);
                AddToToolStrip(boutonOffertRefus);
                boutonOffertRefusHistorique = new ToolStripButton();
                boutonOffertRefusHistorique.Text = "Historique";
                boutonOffertRefusHistorique.TextImageRelation = TextImageRelation.ImageAboveText;
                boutonOffertRefusHistorique.Image = DRAVEREXImageList.ImageList.Images[5];
                boutonOffertRefusHistorique.Click += new EventHandler(boutonOffertRefusHistorique_Click);
                AddToToolStrip(boutonOffertRefusHistorique);
                boutonOffertPrevisionnel = new ToolStripButton();
                boutonOffertPrevisionnel.Text = "Offerts" + Environment.NewLine + "prévisionnels";
                boutonOffertPrevisionnel.TextImageRelation = TextImageRelation.ImageAboveText;
                boutonOffertPrevisionnel.Image = DRAVEREXImageList.ImageList.Images[6];
                boutonOffertPrevisionnel.Click += new EventHandler(boutonOffertPrevisionnel_Click);
                AddToToolStrip(boutonOffertPrevisionnel);
            }
            // Edition is created for every user, unlike the buttons above.
            boutonEdition = new ToolStripButton();
            boutonEdition.Text = "Edition";
            boutonEdition.TextImageRelation = TextImageRelation.ImageAboveText;
            boutonEdition.Image = DRAVEREXImageList.ImageList.Images[7];
            boutonEdition.Click += new EventHandler(boutonEdition_Click);
            AddToToolStrip(boutonEdition);
            // BioControl needs both the distribution role and BioControl in use; the click and
            // enable logic below depend on this button being present.
            if (boutonsDistributionVisibles && Gestionnaire.UtiliseBioControl())
            {
                boutonAjoutBioControl = new ToolStripButton();
                boutonAjoutBioControl.Text = "Ajout" + Environment.NewLine + "BioControl";
                boutonAjoutBioControl.TextImageRelation = TextImageRelation.ImageAboveText;
                boutonAjoutBioControl.Image = DRAVEREXImageList.ImageList.Images[8];
                boutonAjoutBioControl.Click += new EventHandler(boutonAjoutBioControl_Click);
                AddToToolStrip(boutonAjoutBioControl);
            }
            // With a null node every node-type test fails, so the distribution buttons start
            // disabled. BioControl is still enabled from the selected site.
            GererBoutonsToolStrip(null);
        }

        #region Evenements

        /// <summary>
        /// The diet cannot be entered for a whole site. A site/type link list enters it for the
        /// listed lots, and a lot list enters it for the whole lot or for its selected animals.
        /// </summary>
        private void boutonRegime_Click(object sender, EventArgs e)
        {
			if (draverexOlv.CreateurListe is Site_Alimentation)
			{
				//Le régime ne peut pas être saisie sur l'ensemble d'un site
				AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner un lot.", this);
			}else if (draverexOlv.CreateurListe is LienSiteTypeEntiteAnimal)
			{
				actionsLots.SaisirRegimeLot();
			}
			else if (draverexOlv.CreateurListe is AbstractLotAnimaux)
			{
				// With no animal selected the diet applies to the whole lot from the tree;
				// otherwise only to the selected animals.
				if (draverexOlv.SelectedObjects.Count==0) {
					actionsAnimauxLot.SaisirRegimeLot();
				} else {
					actionsAnimauxLot.SaisirRegimeAnimaux();
				}
			}
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the first test is true for a site list, or a
        /// lot list with at least one animal selected. Both go to the animal actions. A lot list
        /// with no selection falls to the third branch and works on the whole lot; a site/type link
        /// list works on its lots.
        /// </summary>
        private void boutonOffertRefus_Click(object sender, EventArgs e)
        {
            if (draverexOlv.CreateurListe is Site_Alimentation
                || draverexOlv.CreateurListe is AbstractLotAnimaux && draverexOlv.SelectedObjects.Count > 0)
            {
                actionsAnimaux.SaisirOffertsRefus();
            }
            else if (draverexOlv.CreateurListe is LienSiteTypeEntiteAnimal)
            {
                actionsLots.SaisirOffertsRefus();
            }
			else if (draverexOlv.CreateurListe is AbstractLotAnimaux)
			{
				actionsAnimauxLot.SaisirOffertsRefus();
			}
        }

        /// <summary>
        /// Site and lot lists show the animals' history and a site/type link list shows the lots'
        /// history; any other list does nothing.
        /// </summary>
        private void boutonOffertRefusHistorique_Click(object sender, EventArgs e)
        {
            if (draverexOlv.CreateurListe is Site_Alimentation || draverexOlv.CreateurListe is AbstractLotAnimaux)
            {
                actionsAnimaux.AfficherHistoriqueOffertsRefus();
            }
            else if (draverexOlv.CreateurListe is LienSiteTypeEntiteAnimal)
            {
                actionsLots.AfficherHistoriqueOffertsRefus();
            }
        }

        /// <summary>
        /// Same dispatch as the history: animals for site or lot lists, lots for a site/type link
        /// list, nothing otherwise.
        /// </summary>
        private void boutonOffertPrevisionnel_Click(object sender, EventArgs e)
        {
            if (draverexOlv.CreateurListe is Site_Alimentation || draverexOlv.CreateurListe is AbstractLotAnimaux)
            {
                actionsAnimaux.SaisirOffertsPrevisionnels();
            }
            else if (draverexOlv.CreateurListe is LienSiteTypeEntiteAnimal)
            {
                actionsLots.SaisirOffertsPrevisionnels();
            }
        }

        /// <summary>
        /// Editions follow the same dispatch: animal editions for site or lot lists, lot editions
        /// for a site/type link list.
        /// </summary>
        private void boutonEdition_Click(object sender, EventArgs e)
        {
            if (draverexOlv.CreateurListe is Site_Alimentation || draverexOlv.CreateurListe is AbstractLotAnimaux)
            {
                actionsAnimaux.AfficherEditions();
            }
            else if (draverexOlv.CreateurListe is LienSiteTypeEntiteAnimal)
            {
                actionsLots.AfficherEditions();
            }
        }

        /// <summary>
        /// BioControl is only added to animals, so a site/type link list, which lists lots, gets an
        /// error message instead.
        /// </summary>
        private void boutonAjoutBioControl_Click(object sender, EventArgs e)
        {
            if (draverexOlv.CreateurListe is Site_Alimentation || draverexOlv.CreateurListe is AbstractLotAnimaux)
            {
                actionsAnimaux.AjouterBioControl();
            }
            else if (draverexOlv.CreateurListe is LienSiteTypeEntiteAnimal)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez afficher ou sélectionner des animaux.", this);
            }
        }

        #endregion

        #region Tooltip

        /// <summary>
        /// Runs the base class logic first for the filter buttons. It then enables the distribution
        /// buttons when the node is a site, a site/type link or a lot. For example, a unit node or
        /// null disables them all, including Edition.
        /// </summary>
        protected override void GererBoutonsToolStrip(TreeNode treeNode)
        {
            base.GererBoutonsToolStrip(treeNode);
            Boolean boutonsDistributionVisibles = treeNode is ISiteAnimauxTreeNode 
                                                  || treeNode is ILotAnimauxTreeNode;
            Boolean boutonsAEnableQuandUnLot = treeNode is ILienSiteTypeLotAnimauxTreeNode;
            Boolean boutonsDistributionEnabled = boutonsDistributionVisibles || boutonsAEnableQuandUnLot;
            // These null checks also cover the call made from the base constructor, which reaches
            // this override before this class's constructor has created any button.
            if (boutonRegime != null)
            {
                boutonRegime.Enabled = boutonsDistributionEnabled;
            }
            if (boutonOffertRefus != null)
            {
                boutonOffertRefus.Enabled = boutonsDistributionEnabled;
            }
            if (boutonOffertRefusHistorique != null)
            {
                boutonOffertRefusHistorique.Enabled = boutonsDistributionEnabled;
            }
            if (boutonOffertPrevisionnel != null)
            {
                boutonOffertPrevisionnel.Enabled = boutonsDistributionEnabled;
            }
            if (boutonEdition != null)
            {
                boutonEdition.Enabled = boutonsDistributionEnabled;
            }
            if (boutonAjoutBioControl != null)
            {
                // Depends only on the selected site's BioControl setting, not on the node type.
                boutonAjoutBioControl.Enabled = Gestionnaire.UtiliseBioControl(GetSiteSelectionne());
            }
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// Unlike the toolbar actions, the context menu works only on the animals actually selected
        /// in the list.
        /// </summary>
        protected override ContextMenu GetContextMenuAnimaux()
        {
            return new AnimauxAlimentationContextMenu(this, draverexOlv,
                                                      GetElementsSelectionnesListView<Animal>,
                                                      GetSiteSelectionne);
        }

        /// <summary>
        /// The lot menu receives the lots selected in the list, the work date and the selected
        /// site.
        /// </summary>
        protected override ContextMenu GetContextMenuLotsAnimaux()
        {
            return new LotsAnimauxAlimentationContextMenu(this, draverexOlv,
                                                          GetElementsSelectionnesListView<AbstractLotAnimaux>,
                                                          GetDateTravail,
                                                          GetSiteSelectionne);
        }

        #endregion
    }
}
