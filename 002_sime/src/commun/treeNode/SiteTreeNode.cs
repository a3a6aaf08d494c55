/*
 * Gives a site its tree node in several module windows, and holds the per-site animal, event and
 * sample data those windows show. The constructor builds a context menu chosen by the host form's
 * Name, and each menu handler first resolves the site it acts on through getSiteConcerne, then
 * opens a form, a report or a paste. AnimauxWithFilter loads the animals, narrows them with the
 * animal and event filters and writes the result back into the animaux cache, which reCaculNodes
 * and chargementLV then read, so it must run before either of them. BonLivraisonWithFilter applies
 * the sample filters to a cached sample list and returns the distinct delivery notes of the
 * samples left.
 */
using BrightIdeasSoftware;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun.helper;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.business.perso;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.report;
using sime.sanitaire.treeNode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun.treeNode
{
    /// <summary>
    /// The IRafraichissable members further down (refresh with an object, refreshNew, refreshDelete
    /// and getNomObjet) update this node and its children when a business object linked to it is
    /// changed, added or deleted.
    /// </summary>
    public class SiteTreeNode : TreeNode,  IRafraichissable
    {
        /// <summary>
        /// Set as the node's Name in the constructor, returned by getNomObjet, and mixed into
        /// GetHashCode.
        /// </summary>
        public const String NAME = "SITE_TN";

        /// <summary>
        /// Assign it through the Site property so the node text and the model-view link stay in
        /// step. Setting the field alone changes neither.
        /// </summary>
        private Site site;
        /// <summary>
        /// Host form. Its Name picks the context menu in the constructor and is passed on to the
        /// animal, product and pharmacy nodes this node creates.
        /// </summary>
        private Form tvlv;
        /// <summary>
        /// Animal filters read by AnimauxWithFilter. Null makes that method load the user's saved
        /// filters. An empty list keeps every animal and blocks the saved filters from loading, as
        /// AnnulerFiltreAction relies on.
        /// </summary>
        private List<Filtre> filtres;
        /// <summary>
        /// Event filters. When the list is non-empty, AnimauxWithFilter keeps only animals that
        /// have at least one event left after these filters.
        /// </summary>
        private List<Filtre> filtresEvent;
        /// <summary>
        /// Sample filters read by BonLivraisonWithFilter. Criterion codes starting with LOC_ or
        /// CHECK_ are handled apart from plain property names.
        /// </summary>
        private List<Filtre> filtrePrelevements;
        /// <summary>
        /// List view filled by chargementLV. chargementLV casts it to DRAVEREXObectListView, so it
        /// must be of that type before that call.
        /// </summary>
        private ObjectListView lvLie;
        private ToolStripStatusLabel infosLabel;
        /// <summary>
        /// Type of child node that refreshNew creates for a new object. When null, refreshNew
        /// reloads the children through FormHelper and refreshDelete collapses and expands the
        /// node.
        /// </summary>
        private Type typeFils = null;

        public Type TypeFils
        {
            get { return typeFils; }
            set { typeFils = value; }
        }

        /// <summary>
        /// The setter reads value.Nom, so a null site throws NullReferenceException. It also hands
        /// DraverexController a new LienModelVue that links the site to this node, and
        /// refresh(DRAVEREXBusiness) goes through it for the same reason.
        /// </summary>
        public Site Site
        {
            get { return site; }
            set
            {
                site = value;
                Text = site.Nom;
                DraverexController.AJOUTE(new LienModelVue(site, this));
            }
        }
        public List<Filtre> Filtres
        {
            get { return filtres; }
            set { filtres = value; }
        }

        public List<Filtre> FiltresEvent
        {
            get { return filtresEvent; }
            set { filtresEvent = value; }
        }

        public List<Filtre> FiltrePrelevements
        {
            get { return filtrePrelevements; }
            set { filtrePrelevements = value; }
        }

        public ObjectListView LvLie
        {
            get { return lvLie; }
            set { lvLie = value; }
        }

        public ToolStripStatusLabel InfosLabel
        {
            get { return infosLabel; }
            set { infosLabel = value; }
        }
        /// <summary>
        /// Backed by the animaux field itself. When AnimauxWithFilter assigns the filtered list
        /// here, the cache becomes that subset, so a later call with reinit false filters the
        /// subset again. Example: filter SEXE then NUM_ANIMAL with no reinit, and the second pass
        /// starts from the females only.
        /// </summary>
        public List<Animal> Animaux { get => animaux; set => animaux = value; }
        /// <summary>
        /// Backed by the events field. After event filtering it holds only the matching events, and
        /// events is reloaded only when it is null or reinit is true.
        /// </summary>
        public List<Evenement> Events { get => events; set => events = value; }
        /// <summary>
        /// Backed by prelevsFiltres, which BonLivraisonWithFilter replaces on each call.
        /// </summary>
        public List<Prelevement> PrelevsFiltres { get => prelevsFiltres; set => prelevsFiltres = value; }

        private List<Animal> animaux = null;
        /// <summary>
        /// Animals present today. The last step of AnimauxWithFilter marks as Mort any animal of
        /// the result that is not in this set. It is reloaded on reinit, and also whenever it is
        /// still null.
        /// </summary>
        private List<Animal> animauxAujourdhui = null;
        private List<Evenement> events = null;
        /// <summary>
        /// Cache of all samples of the site. BonLivraisonWithFilter loads it when it is null, and
        /// creating a sample clears it.
        /// </summary>
        private List<Prelevement> tousLesPrelevs = null;
        /// <summary>
        /// Samples left after the last BonLivraisonWithFilter. StatutSanitaireAction passes them to
        /// its report, and they are null until that method has run.
        /// </summary>
        private List<Prelevement> prelevsFiltres = null;

        /// <summary>
        /// Builds the menu once, from the host form Name and, for PersonneTvlv, from the connected
        /// user's rights at that moment. A form name that matches no case leaves ContextMenu unset,
        /// so no Popup handler is attached either.
        /// </summary>
        public SiteTreeNode(Form pTvlv) 
        {
            tvlv = pTvlv;

            ImageIndex = 2; 
            SelectedImageIndex = 2;
            Name = NAME;
            ContextMenu currentCM;
            MenuItem currentMnu;


            // Only super users or breeding managers get the site menu in the person window. Others
            // get no menu on this node there.
            if (tvlv.Name.Equals("PersonneTvlv") && (Gestionnaire.isSuper() || Gestionnaire.isResponsableElevage()))
            {
                currentCM = new ContextMenu();
                currentMnu = new MenuItem();
                currentMnu.Text = "Propriétés";
                currentMnu.Click += new System.EventHandler(this.ProprieteAction);
                currentCM.MenuItems.Add(currentMnu);

                currentMnu = new MenuItem();
                currentMnu.Text = "Nouvel Utilisateur";
                currentMnu.Click += new System.EventHandler(this.NouvelUtilisateurAction);
                currentCM.MenuItems.Add(currentMnu);

                currentCM.MenuItems.Add("-");

                currentMnu = new MenuItem();
                currentMnu.Text = "Coller";
                currentMnu.Click += new System.EventHandler(this.CollerUtilisateurAction);
                currentCM.MenuItems.Add(currentMnu);

                ContextMenu = currentCM;
            }
            // The sanitary follow-up menu is the only one with a PRINT3 submenu, and PopupAction
            // looks for it by that Name to show or hide the mastitis list.
            if (tvlv.Name.Equals("SuiviSanitaireTvlv"))
            {
                currentCM = new ContextMenu();

                currentMnu = new MenuItem();
                currentMnu.Text = "Filtrer";
                currentMnu.Click += new System.EventHandler(this.FiltrerAction);
                currentCM.MenuItems.Add(currentMnu);

                currentMnu = new MenuItem();
                currentMnu.Text = "Annuler le Filtre";
                currentMnu.Click += new System.EventHandler(this.AnnulerFiltreAction);
                currentCM.MenuItems.Add(currentMnu);

                currentCM.MenuItems.Add("-");

                MenuItem currentMnuFils2 = new MenuItem();
                currentMnuFils2.Text = "Imprimer";
                // MenuItems["PRINT3"] in PopupAction matches on this Name, not on the visible
                // text.
                currentMnuFils2.Name = "PRINT3";
                
                MenuItem currentMnuFils = new MenuItem();
                currentMnuFils.Text = "Bilan Sanitaire";
                currentMnuFils.Click += new System.EventHandler(this.BilanSanitaireAction);
                

                MenuItem currentMnuFils5 = new MenuItem();
                currentMnuFils5.Text = "Liste des évènements";
                currentMnuFils5.Click += new System.EventHandler(this.ListeEvenementsAction);

                MenuItem currentMnuFils3 = new MenuItem();
                currentMnuFils3.Text = "Liste des traitements";
                currentMnuFils3.Click += new System.EventHandler(this.ListeTraitementsAction);

                MenuItem currentMnuFils4 = new MenuItem();
                currentMnuFils4.Text = "Liste des mammites";
                // PopupAction finds this item by Name inside PRINT3 and sets its Visible flag each
                // time the menu opens.
                currentMnuFils4.Name = "LISTE_MAMM";
                currentMnuFils4.Click += new System.EventHandler(this.ListeMammitesAction);

                MenuItem currentMnuFils6 = new MenuItem();
                currentMnuFils6.Text = "Liste des prélèvements";
                currentMnuFils6.Name = "LISTE_PRELEV";
                currentMnuFils6.Click += new System.EventHandler(this.ListePrelevementsAction);


                currentMnuFils2.MenuItems.Add(currentMnuFils);
                currentMnuFils2.MenuItems.Add(currentMnuFils5);
                currentMnuFils2.MenuItems.Add(currentMnuFils3);
                currentMnuFils2.MenuItems.Add(currentMnuFils4);
                currentMnuFils2.MenuItems.Add(currentMnuFils6);

                currentCM.MenuItems.Add(currentMnuFils2);

                ContextMenu = currentCM;
            }
            // Both pharmacy window names get the same menu. Its print submenu is named PRINT, so
            // PopupAction finds no PRINT3 and changes nothing.
            if (tvlv.Name.Equals("PharmacieTvlv") || tvlv.Name.Equals("PHARMACIETVLV_Rappatriement"))
            {
                currentCM = new ContextMenu();
                currentMnu = new MenuItem();
                currentMnu.Text = "Nouveau Produit de référence";
                currentMnu.Click += new System.EventHandler(this.NouveauProduitRefAction);
                currentCM.MenuItems.Add(currentMnu);

                currentMnu = new MenuItem();
                currentMnu.Text = "Nouvelle Pharmacie";
                currentMnu.Click += new System.EventHandler(this.NouvellePharmacieAction);
                currentCM.MenuItems.Add(currentMnu);

                currentCM.MenuItems.Add("-");

                currentMnu = new MenuItem();
                currentMnu.Text = "Coller le Produit de référence";
                currentMnu.Click += new System.EventHandler(this.CollerProduitRefAction);
                currentCM.MenuItems.Add(currentMnu);

                currentCM.MenuItems.Add("-");

                currentMnu = new MenuItem();
                currentMnu.Text = "Imprimer";
                currentMnu.Name = "PRINT";

                MenuItem currentMnuFils = new MenuItem();
                currentMnuFils.Text = "Suivi consommation";
                currentMnuFils.Click += new System.EventHandler(this.SuiviConsommationAction);
                currentMnu.MenuItems.Add(currentMnuFils);
                MenuItem currentMnuFils2 = new MenuItem();
                currentMnuFils2.Text = "Liste des produits sortis";
                currentMnuFils2.Click += new System.EventHandler(this.ListeProduitsJetesAction);
                currentMnu.MenuItems.Add(currentMnuFils2);
                

                currentCM.MenuItems.Add(currentMnu);
                ContextMenu = currentCM;
            }
            // Breeding-farm window: new sample, sample filter and two reports. Its sample list
            // goes through ListePrelevementsAction, which passes Animaux and the animal filters,
            // not the sample filters.
            if (tvlv.Name.Equals("SuiviSanitaireElevageTvlv"))
            {
                currentCM = new ContextMenu();

                currentMnu = new MenuItem();
                currentMnu.Text = "Nouveau Prélèvements";
                currentMnu.Click += new System.EventHandler(this.NouveauPrelevementAction);
                currentCM.MenuItems.Add(currentMnu);

                currentCM.MenuItems.Add("-");

                currentMnu = new MenuItem();
                currentMnu.Text = "Filter";
                currentMnu.Click += new System.EventHandler(this.FiltrerPrelevementsAction);
                currentCM.MenuItems.Add(currentMnu);

                currentCM.MenuItems.Add("-");

                MenuItem currentMnuFils = new MenuItem();
                currentMnuFils.Text = "Imprimer";
                currentMnuFils.Name = "PRINT";


                MenuItem currentMnuFils4 = new MenuItem();
                currentMnuFils4.Text = "Statut Sanitaire Elevage";
                currentMnuFils4.Click += new System.EventHandler(this.StatutSanitaireAction);
                currentMnuFils.MenuItems.Add(currentMnuFils4);
                currentCM.MenuItems.Add(currentMnuFils);

                MenuItem currentMnuFils5 = new MenuItem();
                currentMnuFils5.Text = "Liste des prélèvements";
                currentMnuFils5.Name = "LISTE_PRELEV";

                currentMnuFils5.Click += new System.EventHandler(this.ListePrelevementsAction);
                currentMnuFils.MenuItems.Add(currentMnuFils5);

                ContextMenu = currentCM;
            }
            // Popup fires before the menu is shown, so PopupAction can set item visibility from
            // the current site's species.
            if (this.ContextMenu != null)
                this.ContextMenu.Popup += new System.EventHandler(this.PopupAction);

        }


        /// <summary>
        /// Binds SiteForm to the resolved site and shows it modally. When the menu comes from a
        /// list view without exactly one selected row, concerne is null and the binding source gets
        /// a null data source.
        /// </summary>
        private void ProprieteAction(object sender, EventArgs e)
        {
            Site site = new Site();
           
            SiteForm siteForm = new SiteForm();
           
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
             siteForm.siteBindingSource.DataSource =  concerne;
             

            siteForm.ShowDialog();
        }

        /// <summary>
        /// Opens a form for a new user under the resolved site. Only when opened from the tree does
        /// the form get this node to refresh, since in a list view the site shown may not be this
        /// node's own.
        /// </summary>
        private void NouvelUtilisateurAction(object sender, EventArgs e)
        {
            Utilisateur utili = new Utilisateur();
            UtilisateurForm utilisateurForm = new UtilisateurForm();
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            
            // getSiteConcerne always sets typeAcces, so this Equals call cannot meet a null
            // string.
            if (typeAcces.Equals("TV"))
            {
                utilisateurForm.TreeNodeARafraichir = this;
            }
            utilisateurForm.SitePere = concerne;
            utilisateurForm.Utilisateur = utili;
            utilisateurForm.initialiseComposants();

            utilisateurForm.ShowDialog();
            
        }

        /// <summary>
        /// Pastes users copied elsewhere: for each Usr in the copy buffer, a new Usr with the same
        /// user and role is saved under the resolved site. A buffer holding any other type does
        /// nothing.
        /// </summary>
        private void CollerUtilisateurAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            Object aCopier = GestionnaireCopie.ObjetACopier;
            if (aCopier != null && aCopier is List<Usr>)
            {
                List<Usr> usrACopier = (List<Usr>)aCopier;
                UsrDAO usrDAO = new UsrDAO();
                Usr usrCopy;
                foreach (Usr item in usrACopier)
                {
                    usrCopy = new Usr();
                    usrCopy.Utilisateur = item.Utilisateur;
                    usrCopy.Role = item.Role;
                    usrCopy.Site = concerne;
                    // ObjetPere is set before each save so the DAO layer sees the site as the
                    // parent of the new row.
                    DraverexController.ObjetPere = concerne;
                    usrDAO.save(usrCopy);
                }
            }

        }

        /// <summary>
        /// Finds the site a menu action applies to, from the control the menu was opened on.
        /// Top-level items have the ContextMenu as Parent, and items of a print submenu have a
        /// MenuItem whose Parent is the ContextMenu. Only those two depths are handled, and a
        /// deeper item would fail its cast.
        /// </summary>
        private Site getSiteConcerne(object sender, out string typeAcces)
        {
           
            Site concerne = null;
            // typeAcces stays "" when the source control is a list view but not
            // DRAVEREXObectListView.
            typeAcces = "";
            MenuItem m = (MenuItem)sender;
            ContextMenu theContextMenu = null;
            if (m.Parent is ContextMenu)
            {
                theContextMenu = (ContextMenu)m.Parent;
            }
            else
            {
                MenuItem parentMenu = (MenuItem)m.Parent;
                theContextMenu = (ContextMenu)parentMenu.Parent;
            }
            // SourceControl is the control the user right-clicked, either the tree showing this
            // node or a list view sharing its menu.
            Control c = theContextMenu.SourceControl;
            if (c is DRAVEREXObectListView)
            {
                DRAVEREXObectListView lV = (DRAVEREXObectListView)c;
                int nbLignes = lV.SelectedObjects.Count;
                // With 0 or several rows selected, concerne stays null and typeAcces stays empty.
                // With one row it is cast to Site, so a non-Site row throws InvalidCastException.
                // Example: right-click in the tree gives (this.site, "TV"), and one row selected
                // in the list gives (that row, "LV").
                if (nbLignes == 1)
                {
                    concerne = (Site)lV.SelectedObjects[0];
                    typeAcces = "LV";
                }
            }
            else
            {
                concerne = this.site;
                typeAcces = "TV";
            }
            return concerne;
        }
         

        /// <summary>
        /// Opens the animal filter form non-modally with the current animal and event filters,
        /// wrapped in BindingLists, and gives it this node through SiteNodeAppelant. Show returns
        /// at once, so nothing here waits for the filter to be applied.
        /// </summary>
        private void FiltrerAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            FiltrerAnimalForm filtrerAnimalForm = new FiltrerAnimalForm();
            if (filtres != null) filtrerAnimalForm.Filtres = new System.ComponentModel.BindingList<sime.commun.business.Filtre>(filtres);
            if (filtresEvent != null) filtrerAnimalForm.FiltresEvent = new System.ComponentModel.BindingList<sime.commun.business.Filtre>(filtresEvent);
            filtrerAnimalForm.SiteNodeAppelant = this;
            filtrerAnimalForm.initialiseComposants();
            filtrerAnimalForm.Show();
        }

        

        /// <summary>
        /// Each print handler below opens BilanEvenementFiltreForm with the current Animaux, the
        /// filters rendered as French text by FiltreHelper.Traduction, and the resolved site.
        /// Edition selects the report. load() runs before ShowDialog so the form has its data when
        /// it appears.
        /// </summary>
        private void BilanSanitaireAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.AnimauxFiltres = Animaux;
            bilanEvenementFiltreForm.FiltreFrancais = FiltreHelper.Traduction(filtres);
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "BILAN";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        /// <summary>
        /// Same inputs as the health report, with the LISTE_EVENT edition.
        /// </summary>
        private void ListeEvenementsAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.AnimauxFiltres = Animaux;
            bilanEvenementFiltreForm.FiltreFrancais = FiltreHelper.Traduction(filtres);
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "LISTE_EVENT";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        private void ListeTraitementsAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.AnimauxFiltres = Animaux;
            bilanEvenementFiltreForm.FiltreFrancais = FiltreHelper.Traduction(filtres);
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "LISTE_TRAIT";            
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        private void ListeMammitesAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.AnimauxFiltres = Animaux;
            bilanEvenementFiltreForm.FiltreFrancais = FiltreHelper.Traduction(filtres);
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "LISTE_MAMM";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        /// <summary>
        /// Reached from both the sanitary follow-up and the breeding-farm menus. In both cases it
        /// passes Animaux and the animal filters as they stand on this node.
        /// </summary>
        private void ListePrelevementsAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.AnimauxFiltres = Animaux;
            bilanEvenementFiltreForm.FiltreFrancais = FiltreHelper.Traduction(filtres);
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "LISTE_PRELEV";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        

        /// <summary>
        /// Builds a reference product tied to the resolved site and opens its property form through
        /// a ProduitRefTreeNode made for the same host window, passing this node so the form can
        /// refresh it.
        /// </summary>
        private void NouveauProduitRefAction(object sender, EventArgs e)
        {
            ProduitRef produitRef = new ProduitRef();
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            produitRef.Site = concerne;
            // The node exists only to open the property form, and it is not added to any tree.
            ProduitRefTreeNode personneTreeNode = new ProduitRefTreeNode(tvlv.Name);
            DraverexController.ObjetPere = concerne;
            // The site's link is held by the node that showed the site last, maybe in another
            // module, or went with that module's window: this node takes it back before the save.
            if (typeAcces.Equals("TV")) Site = concerne;
            personneTreeNode.ouvrirProprietes(produitRef, this);
        }

        /// <summary>
        /// Pastes copied products as new reference products of the resolved site. The buffer may
        /// hold reference products or stock products, and anything else is ignored. Each item is
        /// saved at once with its own save call.
        /// </summary>
        private void CollerProduitRefAction(object sender, EventArgs e)
        {
            ProduitRefDAO produitRefDAO = new ProduitRefDAO();
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            DraverexController.ObjetPere = concerne;
            // As for a new reference product, this node takes the site's link back.
            if (typeAcces.Equals("TV")) Site = concerne;
            if (GestionnaireCopie.ObjetACopier != null)
            {

                if (GestionnaireCopie.ObjetACopier is List<ProduitRef>)
                {
                    List<ProduitRef> produitRefsACopier = (List<ProduitRef>)GestionnaireCopie.ObjetACopier;

                    foreach (ProduitRef item in produitRefsACopier)
                    {
                        ProduitRef produitRef = new ProduitRef();
                        produitRef.CodeLait = item.CodeLait;
                        produitRef.CodeViande = item.CodeViande;
                        produitRef.DelaisLait = item.DelaisLait;
                        produitRef.DelaisViande = item.DelaisViande;
                        produitRef.FamilleProd = item.FamilleProd;
                        produitRef.Nom = item.Nom;
                        produitRef.Quantite = item.Quantite;
                        produitRef.Site = concerne;
                        produitRef.UniteProd = item.UniteProd;
                        produitRef.VoieAdm = item.VoieAdm;
                        produitRef.DelaisPeremption = item.DelaisPeremption;
                        produitRefDAO.save(produitRef);
                    }
                }

                // Stock products are turned into reference products with the same fields as the
                // branch above, except DelaisPeremption, which this branch does not set.
                if (GestionnaireCopie.ObjetACopier is List<Produit>)
                {
                    List<Produit> produitsACopier = (List<Produit>)GestionnaireCopie.ObjetACopier;

                    foreach (Produit item in produitsACopier)
                    {
                        ProduitRef produitRef = new ProduitRef();
                        produitRef.CodeLait = item.CodeLait;
                        produitRef.CodeViande = item.CodeViande;
                        produitRef.DelaisLait = item.DelaisLait;
                        produitRef.DelaisViande = item.DelaisViande;
                        produitRef.FamilleProd = item.FamilleProd;
                        produitRef.Nom = item.Nom;
                        produitRef.Quantite = item.Quantite;
                        produitRef.Site = concerne;
                        produitRef.UniteProd = item.UniteProd;
                        produitRef.VoieAdm = item.VoieAdm;
                        produitRefDAO.save(produitRef);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as a new reference product: a Pharmacie tied to the resolved site is opened
        /// through a PharmacieTreeNode, with this node as the one to refresh.
        /// </summary>
        private void NouvellePharmacieAction(object sender, EventArgs e)
        {
            Pharmacie pharmacie = new Pharmacie();
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            pharmacie.Site = concerne;
            PharmacieTreeNode personneTreeNode = new PharmacieTreeNode(tvlv.Name);
            DraverexController.ObjetPere = concerne;
            personneTreeNode.ouvrirProprietes(pharmacie, this);
        }

        /// <summary>
        /// The pharmacy reports pass only the site and the edition, with no animal list or filter
        /// text.
        /// </summary>
        private void SuiviConsommationAction(object sender, EventArgs e)
        {

            String typeAcces;
            Site concerne = getSiteConcerne(sender, out typeAcces);
             
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "SUIVI_PRODUITS";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        private void ListeProduitsJetesAction(object sender, EventArgs e)
        {

            String typeAcces;
            Site concerne = getSiteConcerne(sender, out typeAcces);

            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.Edition = "LISTE_PRODUITS_JETES";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }


        /// <summary>
        /// Collapses the node and rebuilds its children from animaux. A null animaux, meaning
        /// AnimauxWithFilter has not run, throws in reCaculNodes.
        /// </summary>
        public void refresh()
        {
            this.Collapse();
            reCaculNodes();
        }

        

        /// <summary>
        /// Replaces all children with one AnimalTreeNode for each animal in the animaux cache, in
        /// list order. The children reflect the last filtering, since AnimauxWithFilter writes its
        /// result back into animaux.
        /// </summary>
        public void reCaculNodes()
        {


            Nodes.Clear();

            AnimalTreeNode theNode;

            foreach (Animal ref2 in animaux)
            {
                theNode = new AnimalTreeNode(tvlv);
                theNode.Animal = ref2;
                // The empty child makes the tree draw an expand marker on each animal node.
                theNode.Nodes.Add("");
                Nodes.Add(theNode);
            }
        }

        /// <summary>
        /// Rebuilds the columns and content of lvLie for this site. It needs Site, lvLie,
        /// infosLabel and a loaded animaux list. The steps are: clear the columns, switch to an
        /// empty list of the site's animal class, add the fixed columns, add the database-specific
        /// columns, rebuild, apply the user's saved layout, then load the animals.
        /// </summary>
        public void chargementLV()
        {
            OLVColumn oLVColumn, numeroColumn, dateNaisColumn, sexeColumn;
            List<string> libelles, codes;
            int i;
            OLVColumn c, colonneSpecifique;

            lvLie.AllColumns.Clear();
            // The branch is chosen by the site's database name. A name not listed leaves the
            // previous objects in the view until SetObjects(animaux) at the end.
            switch (site.NomBD)
            {
                case "ALADIN":
                    lvLie.SetObjects(new List<AnimalAladin>());
                    break;
                case "GEEDOC":
                    lvLie.SetObjects(new List<AnimalGeedoc>());
                    break;
                case "GEEL":
                    lvLie.SetObjects(new List<AnimalGeel>());
                    break;
                case "MARGAUB":
                    lvLie.SetObjects(new List<AnimalBovin>());
                    break;
                case "MARGAUP":
                    lvLie.SetObjects(new List<AnimalPorcin>());
                    break;
                case "SIVOL":
                    lvLie.SetObjects(new List<AnimalSivol>());
                    break;
                case "TEST":
                    lvLie.SetObjects(new List<AnimalTest>());
                    break;
                case "POISSON":
                    lvLie.SetObjects(new List<AnimalPoisson>());
                    break;
                case "PORSTA":
                    lvLie.SetObjects(new List<AnimalPorsta>());
                    break;
                case "CSV_EQUINS":
                    lvLie.SetObjects(new List<AnimalEquin>());
                    break;
                case "ASTER":
                    lvLie.SetObjects(new List<AnimalAster>());
                    break;
                case "ZENVERIA":
                    lvLie.SetObjects(new List<AnimalZENVERIA>());
                    break;
            }

            // The number column also shows the Icon image and, through the DRAVEREXObectListView
            // renderer, DateNaisString as a description, so lvLie must be of that type here.
            oLVColumn = new OLVColumn();
            oLVColumn.AspectName = "Numero";
            oLVColumn.Text = "Numéro";
            oLVColumn.ImageAspectName = "Icon";
            ((DRAVEREXObectListView)lvLie).addDescribedTaskRenderer(oLVColumn, "DateNaisString", 200);
            lvLie.AllColumns.Add(oLVColumn);

            dateNaisColumn = new OLVColumn();
            dateNaisColumn.Text = "Date de Naissance";
            dateNaisColumn.AspectName = "DateNaissance";
            dateNaisColumn.AspectToStringFormat = "{0:d}";
            lvLie.AllColumns.Add(dateNaisColumn);

            sexeColumn = new OLVColumn();
            sexeColumn.Text = "Sexe";
            sexeColumn.AspectName = "Sexe";
            lvLie.AllColumns.Add(sexeColumn);

            // Codes and labels are paired by index, so the label list must have at least as many
            // entries as the code list, or libelles[i] throws.
            libelles = new List<String>();
            libelles = ServiceReferenceHelper.ANIMAL_LIBELLES(Site.NomBD);

            codes = new List<String>();
            codes = ServiceReferenceHelper.ANIMAL_CODES(Site.NomBD);

            for (i = 0; i < codes.Count; i++)
            {
                if (codes[i].Equals("Transgene"))
                {
                    colonneSpecifique = new OLVColumn();
                    colonneSpecifique.Text = libelles[i];
                    colonneSpecifique.AspectName = codes[i];
                    // Only porcine rows get an image: 64 when Transgene holds a value other than
                    // "00", with null counted as "00", and no image otherwise.
                    colonneSpecifique.ImageGetter =  delegate (object row)
                    {
                        if (row is AnimalPorcin)
                        {
                            String transgene = ((AnimalPorcin)row).Transgene ?? "00";
                            if (transgene.Equals("00")) { return null; }
                            else { return 64; }
                        }
                        else return null;
                    };
                    lvLie.AllColumns.Add(colonneSpecifique);
                }
                else
                {
                    c = new OLVColumn();
                    c.AspectName = codes[i];
                    // Codes starting with DATE_ are shown as short dates, like the birth date
                    // column.
                    if (codes[i].StartsWith("DATE_")) c.AspectToStringFormat = "{0:d}";
                    c.Text = libelles[i];
                    lvLie.AllColumns.Add(c);
                }
            }

            // Rebuilds once so the fixed and database columns are in the view before the saved
            // layout changes visibility, sort and order.
            lvLie.RebuildColumns();



            PersoDAO persoDAO = new PersoDAO();

            // The layout is always read under the SuiviSanitaireTvlv key for the current user and
            // site, whatever window hosts this node. A null result keeps the default layout.
            PersoListe liste = persoDAO.getPersoListe(Gestionnaire.UtilisateurConnecte, "SuiviSanitaireTvlv", PersoListe.ANIMAUX, site.Id);
            if (liste != null)
            {
                // Saved layout is keyed by AspectName. Two saved columns with the same name make
                // Add throw. A built column missing from the saved layout keeps its current
                // visibility and position.
                Dictionary<String, int> ordre = new Dictionary<string, int>();
                Dictionary<String, bool> visible = new Dictionary<string, bool>();
                foreach (PersoColonne item in liste.Colonnes)
                {
                    ordre.Add(item.Nom, item.Ordre);
                    visible.Add(item.Nom, item.Visible);
                }

                // Columns missing from the saved layout keep the visibility they already have.
                lvLie.AllColumns.ForEach(col => col.IsVisible = visible.ContainsKey(col.AspectName) ? visible[col.AspectName] : col.IsVisible);

                // Find returns null when no column has the saved SortedBy name, which leaves no
                // primary sort column.
                lvLie.PrimarySortColumn = lvLie.AllColumns.Find(col => col.AspectName.Equals(liste.SortedBy));
                lvLie.PrimarySortOrder = liste.Order;
                lvLie.RebuildColumns();

                // Display positions are applied after the rebuild and only to columns named in the
                // saved layout.
                lvLie.AllColumns.ForEach(col => { if (ordre.ContainsKey(col.AspectName)) col.DisplayIndex = ordre[col.AspectName]; });


            }

            // The count is read after SetObjects, so it matches the animals loaded, for example
            // "12 élément(s)" for twelve animals.
            lvLie.SetObjects(animaux);            
            infosLabel.Text = lvLie.Items.Count + " élément(s)";
            AnimalTreeNode aNode = new AnimalTreeNode(tvlv);
            // List rows borrow the menu of an AnimalTreeNode built for the same host window. That
            // node is never added to the tree.
            lvLie.ContextMenu = aNode.ContextMenu;
        }

        /// <summary>
        /// Computes Animaux for this site. It loads today's animals when needed, narrows them with
        /// the animal filters (saved ones if filtres is null), then keeps animals with a matching
        /// event when event filters exist, and flags animals absent today as Mort. The result
        /// replaces the animaux cache. The wait cursor is restored only when the method ends
        /// normally.
        /// </summary>
        public void AnimauxWithFilter(bool reinit)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            List<Animal> animauxFiltres = new List<Animal>();
            AnimalDAO animalDAO = new AnimalDAO();
            // An empty cache is reloaded as if reinit were set, so a filter that left no animal
            // never blocks the next pass.
            if (animaux == null || animaux.Count == 0 || reinit)
            {
                animaux = animalDAO.getAnimauxBySiteAndDate(site, DateTime.Today);
                animauxAujourdhui = animaux;
                
            }

            // Covers a cache set from outside through Animaux while today's set was never loaded.
            if(animauxAujourdhui == null) animauxAujourdhui = animalDAO.getAnimauxBySiteAndDate(site, DateTime.Today);

            SuiviSanitaireTvlv tt = tvlv as SuiviSanitaireTvlv;
            // Cleared on every pass, and set again only if a DATE_PRESENCE filter is met below.
            if (tt != null) tt.DatePresenceDemandee = null;

            // Saved filters load only when filtres is null. If there is no saved layout, filtres
            // stays null and the filter block below is skipped, so Animaux keeps the cache
            // unchanged.
            if (filtres == null)
            {
                PersoDAO persoDAO = new PersoDAO();
                PersoListe liste = persoDAO.getPersoListe(Gestionnaire.UtilisateurConnecte, "SuiviSanitaireTvlv", PersoListe.ANIMAUX, site.Id);
                if (liste != null)
                {
                    filtres = liste.Filtres;

                }
            }

            if (filtres != null)
            {
                Func<Animal, bool> valeurNumeroEgal = null;
                Func<Animal, bool> valeurNumeroDifferent = null;
                Func<Animal, bool> numeroCommence = null;
                Func<Animal, bool> numeroTermine = null;
                Func<Animal, bool> numeroContient = null;
                Func<Animal, bool> numeroSuperieur = null;
                Func<Animal, bool> numeroInferieur = null;
                Func<Animal, bool> numeroDansValeursSeparateesParVirgules = null;
                // A snapshot array: the Where calls below only stack predicates, and every
                // predicate runs once, when AddRange enumerates the chain. Example: FR1 (M), FR2
                // (F) and FR3 (F) with SEXE EGAL "f" then NUM_ANIMAL COMMENCE "fr3" leave FR3, and
                // the case of the text does not matter.
                IEnumerable<Animal> animauxFiltres2 = animaux.ToArray();
                // A presence date is taken first, wherever it stands in the list (see below).
                List<Filtre> filtresOrdonnes = filtres.OrderBy(f => f.Critere.Code != "DATE_PRESENCE").ToList();

                // item is declared inside the loop, so each lambda captures its own filter. The
                // predicate variables are reset for each filter, and an operator the criterion
                // does not set keeps every animal.
                for (int i = 0; i < filtres.Count; i++)
                {
                    // OrderBy sorts on a bool key, false before true, so DATE_PRESENCE entries
                    // come first. Its sort is stable, so the other filters keep their relative
                    // order.
                    Filtre item = filtresOrdonnes[i];
                    // Each predicate starts as always true, so an operator the criterion does not
                    // define keeps every animal.
                    valeurNumeroEgal = valeurNumeroDifferent = numeroCommence = numeroTermine = numeroContient = numeroSuperieur = numeroInferieur = numeroDansValeursSeparateesParVirgules = (Animal a) => true;

                    switch (item.Critere.Code)
                    {
                        // DATE_PRESENCE replaces the whole set with the animals present on that
                        // date. It is taken before the other filters, which then narrow the set.
                        // Its EGAL step is skipped below.
                        case "DATE_PRESENCE":
                            // Convert.ToDateTime parses with the current culture, and a value it
                            // cannot read throws FormatException. A second DATE_PRESENCE entry
                            // would again replace the set. Since animauxAujourdhui stays today's
                            // set, animals present on an earlier date but gone today end up
                            // flagged Mort.
                            DateTime dateDemande = Convert.ToDateTime(item.Valeur);
                            if (tt != null)
                                tt.DatePresenceDemandee = dateDemande;
                            animauxFiltres2 = animalDAO.getAnimauxBySiteAndDate(site, dateDemande);

                            break;
                        // Null numbers are treated as empty text, and all tests ignore case.
                        case "NUM_ANIMAL":
                            valeurNumeroEgal = (Animal a) => {
                                String num = a.Numero ?? "";
                                return num.ToUpper().Equals(item.Valeur.ToUpper()); };
                            valeurNumeroDifferent = (Animal a) => {
                                String num = a.Numero ?? "";
                                return !num.ToUpper().Equals(item.Valeur.ToUpper()); };
                            numeroCommence = (Animal a) => {
                                String num = a.Numero ?? "";
                                return num.ToUpper().StartsWith(item.Valeur.ToUpper()); };
                            numeroTermine = (Animal a) => {
                                String num = a.Numero ?? "";
                                return num.ToUpper().EndsWith(item.Valeur.ToUpper()); 
                            };
                            numeroContient = (Animal a) => {
                                String num = a.Numero ?? "";
                                return num.ToUpper().Contains(item.Valeur.ToUpper()); 
                            };
                            // EST_DANS tests whether the entered text holds the animal number as a
                            // whole entry: with "FR12,FR34", the number "FR1" does not match.
                            numeroDansValeursSeparateesParVirgules = (Animal a) => {
                                String num = a.Numero ?? "";
                                return FiltreHelper.ContientElement(item.Valeur.ToUpper(), num.ToUpper()); 
                            };
                            break;
                        // The birth-date value must be exactly dd/MM/yyyy to use EGAL, SUPERIEUR
                        // or INFERIEUR. DIFFERENT, COMMENCE, TERMINE and CONTIENT keep every
                        // animal.
                        case "DATE_NAIS":
                            DateTime dateSais;
                            bool b = DateTime.TryParseExact(item.Valeur, "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dateSais);
                            if (b)
                            {
                                valeurNumeroEgal = (Animal a) =>
                                {
                                    DateTime dateNais = a.DateNaissance;
                                    dateNais = dateNais.Date;
                                    return 0 == dateNais.CompareTo(dateSais.Date);
                                };
                                // SUPERIEUR and INFERIEUR compare the full birth DateTime with the
                                // typed date at midnight, while EGAL compares the date parts only.
                                // Example: a birth at 14/03/2021 10:00 passes >= 14/03/2021 but
                                // fails <= 14/03/2021.
                                numeroSuperieur = (Animal a) =>
                                {
                                    return a.DateNaissance.CompareTo(dateSais) >= 0;
                                };
                                numeroInferieur = (Animal a) =>
                                {
                                    return a.DateNaissance.CompareTo(dateSais) <= 0;
                                };
                            }
                            else
                            {
                                // When the value is not dd/MM/yyyy, only EST_DANS works. It
                                // matches on month/year as whole entries, so a birth on
                                // 14/03/2021 gives "3/2021" or "03/2021", and "3/2021,4/2021" matches it.
                                numeroDansValeursSeparateesParVirgules = (Animal a) =>
                                {
                                    return FiltreHelper.ContientMoisAnnee(item.Valeur, a.DateNaissance);
                                };

                            }
                            break;
                        // Sex tests ignore case. SUPERIEUR and INFERIEUR are not defined for sex,
                        // so with those operators every animal stays.
                        case "SEXE":
                            valeurNumeroEgal = (Animal a) => { return a.Sexe.ToUpper().Equals(item.Valeur.ToUpper()); };
                            valeurNumeroDifferent = (Animal a) => { return !a.Sexe.ToUpper().Equals(item.Valeur.ToUpper()); };
                            numeroCommence = (Animal a) => { return a.Sexe.ToUpper().StartsWith(item.Valeur.ToUpper()); };
                            numeroTermine = (Animal a) => { return a.Sexe.ToUpper().EndsWith(item.Valeur.ToUpper()); };
                            numeroContient = (Animal a) => { return a.Sexe.ToUpper().Contains(item.Valeur.ToUpper()); };
                            numeroDansValeursSeparateesParVirgules = (Animal a) => { return FiltreHelper.ContientElement(item.Valeur.ToUpper(), a.Sexe.ToUpper()); };
                            break;
                        // Any other criterion code is handed to FiltreHelper along with the animal
                        // and the typed value, one helper for each operator.
                        default:
                            valeurNumeroEgal = (Animal a) => {
                                return FiltreHelper.Equals(a, item.Critere.Code, item.Valeur); };
                            valeurNumeroDifferent = (Animal a) => {
                                return FiltreHelper.NotEquals(a, item.Critere.Code, item.Valeur); };
                            numeroCommence = (Animal a) => {
                                return FiltreHelper.Starts(a, item.Critere.Code, item.Valeur); };
                            numeroTermine = (Animal a) => {
                                return FiltreHelper.Ends(a, item.Critere.Code, item.Valeur); };
                            numeroContient = (Animal a) => {
                                return FiltreHelper.Contains(a, item.Critere.Code, item.Valeur); };
                            numeroSuperieur = (Animal a) => {
                                return FiltreHelper.Sup(a, item.Critere.Code, item.Valeur); };
                            numeroInferieur = (Animal a) => {
                                return FiltreHelper.Inf(a, item.Critere.Code, item.Valeur); };
                            numeroDansValeursSeparateesParVirgules = (Animal a) => {
                                return FiltreHelper.Into(a, item.Critere.Code, item.Valeur); };
                            break;
                    }
                    // An unknown operator code leaves the set unchanged for that filter.
                    switch (item.Operateur.Code)
                    {
                        case "EGAL":
                            if (item.Critere.Code != "DATE_PRESENCE") animauxFiltres2 = animauxFiltres2.Where(valeurNumeroEgal);
                            break;
                        case "DIFFERENT":
                            animauxFiltres2 = animauxFiltres2.Where(valeurNumeroDifferent);
                            break;
                        case "COMMENCE":
                            animauxFiltres2 = animauxFiltres2.Where(numeroCommence);
                            break;
                        case "TERMINE":
                            animauxFiltres2 = animauxFiltres2.Where(numeroTermine);
                            break;
                        case "CONTIENT":
                            animauxFiltres2 = animauxFiltres2.Where(numeroContient);
                            break;
                        case "SUPERIEUR":
                            animauxFiltres2 = animauxFiltres2.Where(numeroSuperieur);
                            break;
                        case "INFERIEUR":
                            animauxFiltres2 = animauxFiltres2.Where(numeroInferieur);
                            break;
                        case "EST_DANS":
                            animauxFiltres2 = animauxFiltres2.Where(numeroDansValeursSeparateesParVirgules);
                            break;
                        default:
                            break;
                    }
                }

                // The whole lazy chain is evaluated here, against the snapshot or the
                // DATE_PRESENCE result.
                animauxFiltres.AddRange(animauxFiltres2);

                // Through the property this also replaces the animaux cache with the filtered
                // list.
                Animaux = animauxFiltres;
            }

            List<Evenement> filtresPGevents = new List<Evenement>();
            // Events are loaded from the database only when event filters exist and the cache is
            // empty or reinit is set. Otherwise the filtered events of the previous pass are
            // reused.
            if ((events == null || reinit) && filtresEvent != null && filtresEvent.Count > 0)
            {
                EvenementDAO evenementDAO = new EvenementDAO();
                events = evenementDAO.getEvenementsBySite(site);
            }

            // Event filters work like the animal filters: always-true defaults for each filter,
            // predicates chained with Where and evaluated once by AddRange. Criterion codes not
            // listed in the switch keep every event.
            if (filtresEvent != null && filtresEvent.Count > 0)
            {
                Func<Evenement, bool> type = null;
                Func<Evenement, bool> nonType = null;
                Func<Evenement, bool> typeCommence = null;
                Func<Evenement, bool> typeTermine = null;
                Func<Evenement, bool> typeContient = null;
                Func<Evenement, bool> typeSuperieur = null;
                Func<Evenement, bool> typeInferieur = null;
                Func<Evenement, bool> typeDansValeursSeparateesParVirgules = null;
                // Same lazy AND chaining as the animal filters, and here too the predicate
                // variables are reset for each filter.
                IEnumerable<Evenement> PGeventsFiltres = events.ToArray();

                // Unlike the animal filters, these run in list order with no reordering.
                for (int i = 0; i < filtresEvent.Count; i++)
                {
                    Filtre item = filtresEvent[i];
                    type = nonType = typeCommence = typeTermine = typeContient = typeSuperieur = typeInferieur = typeDansValeursSeparateesParVirgules = (Evenement a) => true;

                    switch (item.Critere.Code)
                    {
                        case "Date":

                            // The date is parsed once per filter with the current culture. EGAL
                            // compares the event Date with the typed date's midnight, while
                            // SUPERIEUR and INFERIEUR compare with the typed value as parsed.
                            DateTime dateSaisie = Convert.ToDateTime(item.Valeur);
                            type = (Evenement a) => { return a.Date.CompareTo(dateSaisie.Date) == 0; };
                            typeSuperieur = (Evenement a) => { return a.Date.CompareTo(dateSaisie) >= 0; };
                            typeInferieur = (Evenement a) => { return a.Date.CompareTo(dateSaisie) <= 0; };
                            break;
                        case "Type":
                            type = (Evenement a) => { return a.Type.Equals(item.Valeur); };
                            nonType = (Evenement a) => { return !a.Type.Equals(item.Valeur); };
                            typeCommence = (Evenement a) => { return a.Type.StartsWith(item.Valeur); };
                            typeTermine = (Evenement a) => { return a.Type.EndsWith(item.Valeur); };
                            typeContient = (Evenement a) => { return a.Type.Contains(item.Valeur); };
                            // EST_DANS looks for whole entries of the entered text and is
                            // case-sensitive for Type, unlike Libelle and EventRef.
                            typeDansValeursSeparateesParVirgules = (Evenement a) => { return FiltreHelper.ContientElement(item.Valeur, a.Type); };
                            break;
                        case "Libelle":
                            type = (Evenement a) => { return a.Libelle.ToUpper().Equals(item.Valeur.ToUpper()); };
                            nonType = (Evenement a) => { return !a.Libelle.ToUpper().Equals(item.Valeur.ToUpper()); };
                            typeCommence = (Evenement a) => { return a.Libelle.ToUpper().StartsWith(item.Valeur.ToUpper()); };
                            typeTermine = (Evenement a) => { return a.Libelle.ToUpper().EndsWith(item.Valeur.ToUpper()); };
                            typeContient = (Evenement a) => { return a.Libelle.ToUpper().Contains(item.Valeur.ToUpper()); };
                            typeDansValeursSeparateesParVirgules = (Evenement a) => { return FiltreHelper.ContientElement(item.Valeur.ToUpper(), a.Libelle.ToUpper()); };
                            break;
                        case "Valide":
                            // Int32.Parse runs inside the predicate, so a non-numeric value throws
                            // only when the chain is enumerated at AddRange, not at this line.
                            type = (Evenement a) => { return a.Valide.Equals(Int32.Parse(item.Valeur)); };
                            nonType = (Evenement a) => { return !a.Valide.Equals(Int32.Parse(item.Valeur)); };
                            break;
                        case "EventRef":
                            type = (Evenement a) => { return a.EventRefLibelle.ToUpper().Equals(item.Valeur.ToUpper()); };
                            nonType = (Evenement a) => { return !a.EventRefLibelle.ToUpper().Equals(item.Valeur.ToUpper()); };
                            typeCommence = (Evenement a) => { return a.EventRefLibelle.ToUpper().StartsWith(item.Valeur.ToUpper()); };
                            typeTermine = (Evenement a) => { return a.EventRefLibelle.ToUpper().EndsWith(item.Valeur.ToUpper()); };
                            typeContient = (Evenement a) => { return a.EventRefLibelle.ToUpper().Contains(item.Valeur.ToUpper()); };
                            typeDansValeursSeparateesParVirgules = (Evenement a) => { return FiltreHelper.ContientElement(item.Valeur.ToUpper(), a.EventRefLibelle.ToUpper()); };
                            break;
                    }

                    switch (item.Operateur.Code)
                    {
                        case "EGAL":
                            PGeventsFiltres = PGeventsFiltres.Where(type);
                            break;
                        case "DIFFERENT":
                            PGeventsFiltres = PGeventsFiltres.Where(nonType);
                            break;
                        case "COMMENCE":
                            PGeventsFiltres = PGeventsFiltres.Where(typeCommence);
                            break;
                        case "TERMINE":
                            PGeventsFiltres = PGeventsFiltres.Where(typeTermine);
                            break;
                        case "CONTIENT":
                            PGeventsFiltres = PGeventsFiltres.Where(typeContient);
                            break;
                        case "SUPERIEUR":
                            PGeventsFiltres = PGeventsFiltres.Where(typeSuperieur);
                            break;
                        case "INFERIEUR":
                            PGeventsFiltres = PGeventsFiltres.Where(typeInferieur);
                            break;
                        case "EST_DANS":
                            PGeventsFiltres = PGeventsFiltres.Where(typeDansValeursSeparateesParVirgules);
                            break;
                    }
                }
                filtresPGevents.AddRange(PGeventsFiltres);
                Events = filtresPGevents;
            }
            // Keeps, from the animals left by the animal filters, those whose Id matches the
            // AnimalID of at least one remaining event. Distinct stops an animal with several
            // events from appearing more than once. Example: animals 1 and 2, with two events for
            // 1, give only animal 1.
            if (animaux != null && animaux.Count > 0 && Events != null && filtresEvent != null && filtresEvent.Count > 0)
            {
                IEnumerable<Animal> animauxArrives = animaux.ToArray();

                animauxArrives = (from a in animauxArrives
                           join e in Events on a.Id equals e.AnimalID 
                           select a).Distinct();
                // animauxFiltres may be the very list now held by animaux. The join reads from the
                // ToArray copy made above, so clearing the list before the lazy join is read loses
                // nothing.
                animauxFiltres.Clear();
                animauxFiltres.AddRange(animauxArrives);
                animaux = animauxFiltres;
            }

            // Intersect relies on the Animal type's equality to find the animals also present
            // today. This method only ever sets Mort to true, for the animals of the result that
            // are missing from today's set.
            List<Animal> animauxVivants = animaux.Intersect(animauxAujourdhui).ToList();
            animaux.ForEach(a=>
            {
                if (!animauxVivants.Contains(a))
                    a.Mort = true;
            });

            Cursor.Current = Cursors.Default;
        }

        


        /// <summary>
        /// Clears both filter lists and rebuilds everything from today's animals. The steps run in
        /// order: AnimauxWithFilter with reinit reloads the data, then reCaculNodes and
        /// chargementLV display it. This needs lvLie and infosLabel to be set.
        /// </summary>
        private void AnnulerFiltreAction(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            AnimalDAO animalDAO = new AnimalDAO();
            // Empty lists rather than null, so AnimauxWithFilter keeps every animal and does not
            // reload the saved filters.
            filtres = new List<Filtre>();
            filtresEvent = new List<Filtre>();
            AnimauxWithFilter(true);
            reCaculNodes();
            chargementLV();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        


        /// <summary>
        /// Opens a modal form for a new sample of the resolved site, dated today.
        /// </summary>
        private void NouveauPrelevementAction(object sender, EventArgs e)
        {
            PrelevementForm prelevementForm = new PrelevementForm();
            Prelevement prelevement = new Prelevement();
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            prelevement.Site = concerne;
            prelevement.Date = DateTime.Today;
            prelevementForm.prelevementBindingSource.DataSource = prelevement;
            prelevementForm.initialisation();
            prelevementForm.ShowDialog();
            // Runs after the dialog closes, whether or not a sample was saved, so the next
            // BonLivraisonWithFilter reloads all samples.
            tousLesPrelevs = null;
        }

        /// <summary>
        /// The health-status report gets the samples from the last BonLivraisonWithFilter run and
        /// the sample filters as French text.
        /// </summary>
        private void StatutSanitaireAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm bilanEvenementFiltreForm = new BilanEvenementFiltreForm();
            bilanEvenementFiltreForm.SiteConcerne = concerne;
            bilanEvenementFiltreForm.PrelevsFiltres = prelevsFiltres;
            bilanEvenementFiltreForm.FiltreFrancais = FiltreHelper.Traduction(filtrePrelevements);
            bilanEvenementFiltreForm.Edition = "STATUT_SANITAIRE";
            bilanEvenementFiltreForm.load();
            bilanEvenementFiltreForm.ShowDialog();
        }

        /// <summary>
        /// Opens the sample filter form non-modally with the current sample filters and a reference
        /// to this node.
        /// </summary>
        private void FiltrerPrelevementsAction(object sender, EventArgs e)
        {
            String typeAcces = null;
            Site concerne = getSiteConcerne(sender, out typeAcces);
            FiltrerPrelevementForm filtrerPrelevementForm = new FiltrerPrelevementForm();
            if (filtrePrelevements != null) filtrerPrelevementForm.FiltrePrelevements = new System.ComponentModel.BindingList<sime.commun.business.Filtre>(filtrePrelevements);
            filtrerPrelevementForm.SiteNodeAppelant = this;
            filtrerPrelevementForm.initialiseComposants();
            filtrerPrelevementForm.Show();
        }
        /// <summary>
        /// The object must be a Site, or the cast throws InvalidCastException. Going through the
        /// Site property updates the node text and links the site to this node again.
        /// </summary>
        public void refresh(DRAVEREXBusiness objet)
        {
            Site site = (Site)objet;
            Site = site;
        }

        /// <summary>
        /// Collapsed nodes ignore additions. With typeFils set, a node of that type is created
        /// through its public parameterless constructor and added last.
        /// </summary>
        public void refreshNew(DRAVEREXBusiness objet)
        {
            if (IsExpanded)
            {

                if (typeFils != null)
                {
                    // DRAVEREXFictifTreeNode children are left unchanged on add and delete.
                    if (typeFils == typeof(DRAVEREXFictifTreeNode))
                    {

                    }
                    else
                    {
                        // ObjetLie is bound at run time through dynamic, so typeFils must expose a
                        // writable ObjetLie that accepts this object, or the binder throws.
                        dynamic theObjetLie = Activator.CreateInstance(typeFils);


                        theObjetLie.ObjetLie = objet;
                        this.Nodes.Add(theObjetLie);
                    }
                }
                else
                {
                    FormHelper.RechargerFils(this);
                }
            }
        }

        /// <summary>
        /// Collapsed nodes ignore deletions. With typeFils set, the node that DraverexController
        /// has registered for the object is removed, and nothing happens when none is found.
        /// </summary>
        public void refreshDelete(DRAVEREXBusiness objet)
        {
            if (IsExpanded)
            {

                if (typeFils != null)
                {
                    if (typeFils == typeof(DRAVEREXFictifTreeNode))
                    {

                    }
                    else
                    {
                        // The lookup goes through DraverexController, not through this node's
                        // children.
                        DRAVEREXTreeNode theNode = DraverexController.getTreeNode(objet);
                        if (theNode != null)
                        {
                            this.Nodes.Remove(theNode);
                        }
                        else
                        {

                        }
                    }
                }
                else
                {
                    // Collapsing and expanding again makes the tree rebuild the children from the
                    // current data.
                    this.Collapse();
                    this.Expand();
                }
            }
        }

        /// <summary>
        /// Shows the mastitis list only when the site has a species whose code is "1", "2" or "3".
        /// A null site or species hides it. Menus without a PRINT3 item are left unchanged.
        /// </summary>
        private void PopupAction(object sender, EventArgs e)
        {

            if(site != null && site.Espece != null && (site.Espece.Code.Equals("3") || site.Espece.Code.Equals("2") || site.Espece.Code.Equals("1")))
            {
                MenuItem currentMnu = this.ContextMenu.MenuItems["PRINT3"];
                if(currentMnu != null) currentMnu.MenuItems["LISTE_MAMM"].Visible = true;
            }
            else
            {
                MenuItem currentMnu = this.ContextMenu.MenuItems["PRINT3"];
                if (currentMnu != null) currentMnu.MenuItems["LISTE_MAMM"].Visible = false;
            }
        }

        /// <summary>
        /// Returns the node Name, which the constructor sets to NAME.
        /// </summary>
        public string getNomObjet()
        {
            return this.Name;
        }
        /// <summary>
        /// Returns the distinct delivery notes of the site's samples left by filtrePrelevements.
        /// Samples are loaded once and cached in tousLesPrelevs. LOC_ codes match one of the two
        /// location slots, CHECK_ codes set flags, and any other code names a Prelevement property.
        /// Only EGAL and CONTIENT filter, and any other operator leaves the samples unchanged.
        /// </summary>
        public List<BonLivraison> BonLivraisonWithFilter()
        {
            PrelevementDAO prelevementDAO = new PrelevementDAO();
            if (tousLesPrelevs == null) tousLesPrelevs = prelevementDAO.getPrelevementsBySite(site);
            // With no filters, prelevsFiltres is the cached list itself. After filtering it
            // becomes a new list, and the cache stays whole.
            prelevsFiltres = tousLesPrelevs;
            bool checkAnimal = true, checkElevage = true;
            if (filtrePrelevements != null && filtrePrelevements.Count > 0)
            {
                Func<Prelevement, bool> valeurEgal = null;
                Func<Prelevement, bool> valeurContient = null;
                IEnumerable<Prelevement> delevsFiltres2 = prelevsFiltres.ToArray();

                for (int i = 0; i < filtrePrelevements.Count; i++)
                {
                    Filtre item = filtrePrelevements[i];

                    // Predicates are reset for each filter, as with the animal filters, so a CHECK_
                    // entry never reuses an earlier predicate.
                    valeurEgal = null;
                    valeurContient = null;

                    // The part after the LOC_ prefix is the location code: "LOC_X" gives "X". A
                    // sample matches when location slot 1 or 2 has that code with the value (equal
                    // or containing), so a null slot code or value throws.
                    if (item.Critere.Code.StartsWith("LOC_"))
                    {
                        String code = item.Critere.Code.Substring(4);


                        valeurEgal = (Prelevement p) => {
                            return (p.LocCode1.Equals(code) && p.LocVal1.Equals(item.Valeur))
                                    || (p.LocCode2.Equals(code) && p.LocVal2.Equals(item.Valeur)); };
                        valeurContient = (Prelevement p) => {
                            return (p.LocCode1.Equals(code) && p.LocVal1.Contains(item.Valeur))
                                    || (p.LocCode2.Equals(code) && p.LocVal2.Contains(item.Valeur)); };

                    }else if(item.Critere.Code.StartsWith("CHECK_"))
                    {
                        // Only the exact texts "True" set a flag. Any other value clears it, and
                        // the last entry for a code wins.
                        if (item.Critere.Code.Equals("CHECK_ANIMAL")) checkAnimal = item.Valeur.Equals("True");
                        if (item.Critere.Code.Equals("CHECK_ELEVAGE")) checkElevage = item.Valeur.Equals("True");
                    }
                    else
                    {
                        String colonne = item.Critere.Code;
                        String valeur = item.Valeur;

                        // The criterion code is read by reflection as a property of the sample's
                        // run-time type, and its text is compared without case. An unknown
                        // property name or a null value throws NullReferenceException during
                        // enumeration.
                        valeurEgal = (Prelevement p) => { return p.GetType().GetProperty(colonne).GetValue(p, null).ToString().ToUpper().Equals(valeur.ToUpper()); };
                        valeurContient = (Prelevement p) => { return p.GetType().GetProperty(colonne).GetValue(p, null).ToString().ToUpper().Contains(valeur.ToUpper()); };
                    }

                    // CHECK_ entries only set flags and never add a predicate to the chain.
                    if (!item.Critere.Code.StartsWith("CHECK_"))
                    {
                        switch (item.Operateur.Code)
                        {
                            case "EGAL":
                                delevsFiltres2 = delevsFiltres2.Where(valeurEgal);
                                break;
                            case "CONTIENT":
                                delevsFiltres2 = delevsFiltres2.Where(valeurContient);
                                break;
                        }
                    }
                }
                prelevsFiltres = delevsFiltres2.ToList();

                // The flags restrict the samples only when they differ. Example: CHECK_ANIMAL
                // "True" and CHECK_ELEVAGE "False" keep samples with an AnimalID, the reverse
                // keeps samples without one, and two equal flags, even both false, keep all.
                if (!checkAnimal.Equals(checkElevage))
                {
                    if (checkAnimal)
                    {
                        prelevsFiltres = prelevsFiltres.Where(p => p.AnimalID != null).ToList();
                    }
                    else
                    {
                        prelevsFiltres = prelevsFiltres.Where(p => p.AnimalID == null).ToList();
                    }
                }
            }
            // Distinct relies on BonLivraison equality and keeps first appearances in sample
            // order. Samples without a delivery note add one null entry.
            return (from p in prelevsFiltres
                    select p.BonLivraison).Distinct().ToList();

            
        }


        /// <summary>
        /// Two nodes are equal when both have a site and the sites are equal, whatever window hosts
        /// them. A node without a site is not equal to any node, itself included.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            SiteTreeNode other = obj as SiteTreeNode;

            if (other == null)
                return false;
            if (site == null || other.Site == null)
                return false;

            return site.Equals(other.Site);
        }

        /// <summary>
        /// Reads Site, so a node without a site throws NullReferenceException here. Equal sites
        /// give equal codes, which keeps this in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return NAME.GetHashCode() + Site.GetHashCode();
        }
    }
}
