/*
 * Context-menu tree node for one sanitary treatment, whose actions work either on the objects
 * selected in the list view that opened the menu or on the node's own bound treatment. The view
 * name given at construction decides which menu items exist, and PopupAction re-enables or
 * disables them each time the menu opens, from the selection count and the treatment's validation
 * and repetition state. ValideAction validates treatments one by one under a single transaction,
 * can spread a validation to every treatment of the same event lot, and then lowers or raises the
 * linked product's stock by the dose times the number of lot treatments validated. Delete, copy
 * and repeat hand the chosen treatments to the DAO, the copy holder or the repetition form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using draverex;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using aldaren.form;
using BrightIdeasSoftware;
using NHibernate;

namespace sime.sanitaire
{
    /// <summary>
    /// Classe TraitementTreeNode : représente un traitement sanitaire dans l'arbre
    /// </summary>
    public class TraitementTreeNode : DRAVEREXTreeNode
    {
        /// <summary>
        /// Nom du noeud.
        /// </summary>
        public new const string NAME = "TRAITEMENT";
        /// <summary>
        /// View name kept from construction; PopupAction compares it with "HopitalTvlv" and
        /// "HistoEvenementsTvLv" each time the menu opens, so it must not be null.
        /// </summary>
        private string tvName;

        /// <summary>
        /// Traitement représenté par le node.
        /// </summary>
        public override DRAVEREXBusiness ObjetLie
        {
            get
            {
                return base.ObjetLie;
            }
            set
            {
                // The base value is stored before the cast, so a value that is not a Traitement is
                // already assigned when the cast throws; a null value throws when Valide is read.
                base.ObjetLie = value;
                business.Traitement trait = (business.Traitement)value;
                // A validated treatment gets state image 9; -1 removes the state image, so the
                // icon follows each new assignment.
                if (trait.Valide == 1)
                {
                    StateImageIndex = 9;
                }
                else
                {
                    StateImageIndex = -1;
                }
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public TraitementTreeNode()
        {
            // This path leaves Name unset, so only the string constructor gives the node the NAME
            // identifier.
            createMenu(string.Empty);
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="tvName">Nom du treeview</param>
        public TraitementTreeNode(string tvName)
        {
            Name = NAME;
            createMenu(tvName);
        }

        /// <summary>
        /// fonction permettant de construire le menu contextuel sur le node.
        /// </summary>
        /// <param name="tvName"></param>
        private void createMenu(string tvName)
        {
            // Passing null here throws at the Equals check just below, because Equals is called on
            // the stored name.
            this.tvName = tvName;

            ContextMenu contextMenuTVT = new ContextMenu();

            MenuItem menuItemPropVT = new MenuItem();
            menuItemPropVT.Text = "Propriétés";
            menuItemPropVT.Name = "PROP";
            menuItemPropVT.Click += new EventHandler(ProprietesAction);

            contextMenuTVT.MenuItems.Add(menuItemPropVT);

            // In the HistoEvenementsTvLv view the menu holds only the Properties item, which is
            // why PopupAction skips the other item names for that view.
            if (!this.tvName.Equals("HistoEvenementsTvLv"))
            {
                MenuItem menuItemValideVT = new MenuItem();
                menuItemValideVT.Text = "Valider";
                menuItemValideVT.Name = "VALID";
                menuItemValideVT.Click += new EventHandler(ValideAction);

                contextMenuTVT.MenuItems.Add(menuItemValideVT);

                contextMenuTVT.MenuItems.Add("-");

                MenuItem menuItemVT = new MenuItem();
                menuItemVT.Text = "Supprimer";
                menuItemVT.Name = "SUPPR";
                menuItemVT.Click += new EventHandler(SupprimerAction);

                contextMenuTVT.MenuItems.Add(menuItemVT);

                contextMenuTVT.MenuItems.Add("-");

                MenuItem menuItemCopyVT = new MenuItem();
                menuItemCopyVT.Text = "Copier";
                menuItemCopyVT.Name = "COPY";
                menuItemCopyVT.Click += new EventHandler(CopierAction);
                contextMenuTVT.MenuItems.Add(menuItemCopyVT);

                MenuItem menuItemRepeatVT = new MenuItem();
                menuItemRepeatVT.Text = "Répéter...";
                menuItemRepeatVT.Name = "REPEAT";
                menuItemRepeatVT.Click += new EventHandler(RepeterAction);
                contextMenuTVT.MenuItems.Add(menuItemRepeatVT);
            }
            ContextMenu = contextMenuTVT;
            // PopupAction runs every time this menu opens, so item states are recomputed from the
            // current selection.
            ContextMenu.Popup += new EventHandler(PopupAction);
        }

        /// <summary>
        /// Ouvrir les propriétés du traitement passé en paramètre
        /// </summary>
        /// <param name="objetPropriete">Objet concerné pour l'ouverture des propriétés</param>
        /// <param name="objetARafraichir">Objet à rafraichir après ouverture des propriétés</param>
        public override void ouvrirProprietes(Object objetPropriete, IRafraichissable objetARafraichir)
        {
            TraitementForm form = new TraitementForm();
            Traitement trait = (Traitement)objetPropriete;
            form.Traitement = trait;
            // The form gets the creation site of the treatment's event, so the treatment must have
            // a non-null Evenement.
            form.SiteEnCours = trait.Evenement.getSiteCrea();
            form.load();
            form.ShowDialog();
        }


        /// <summary>
        /// Appel la fenêtre affichant les propriétés du traitement.
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void ProprietesAction(object sender, EventArgs e)
        {
            string code;
            // The code "LV" means the menu came from the list view and the returned object is an
            // ArrayList of the selected items; any other code means it is the treatment itself.
            object oListeAppelant = getObjetConcerne(sender, out code);
            Traitement trait;
            if (code.Equals("LV"))
            {
                ArrayList objetList = (ArrayList)oListeAppelant;
                // With several selected rows, only the first one opens its properties.
                trait = (Traitement)objetList[0];
                ouvrirProprietes(trait, (IRafraichissable)ListView);
            }
            else
            {
                trait = (Traitement)oListeAppelant;
                ouvrirProprietes(trait, this);
            }
        }


        /// <summary>
        /// Valide un traitement sur action du bouton droit.
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void ValideAction(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // When the menu was opened from the object list view, every selected row is validated;
            // otherwise only the node's own treatment is.
            IRafraichissable objetPere = getObjetAppelant(sender);
            List<business.Traitement> listTraitementObjet = new List<business.Traitement>();

            if (objetPere is DRAVEREXObectListView)
            {
                DRAVEREXObectListView obectListView = (DRAVEREXObectListView)objetPere;
                foreach (object trait in obectListView.SelectedObjects)
                {
                    business.Traitement traitementObjet = (sime.sanitaire.business.Traitement)trait;
                    listTraitementObjet.Add(traitementObjet);
                }
            }
            else
            {
                // objet du treemview
                listTraitementObjet.Add((business.Traitement)ObjetLie);
            }

            TraitementDAO traitementDAO = new TraitementDAO();

            // A single transaction is opened for the whole loop; it is committed by the first
            // treatment that gets past the checks, and later iterations see WasCommitted as true
            // and do not commit again.
            ITransaction tx = traitementDAO.GetSession().BeginTransaction();

            foreach (business.Traitement traitement in listTraitementObjet)
            {
                business.Traitement traitementObjet = traitement;

                // A treatment dated later than now is refused with a message and the loop moves to
                // the next one, without the flush or commit below.
                if (traitementObjet.Date > DateTime.Now)
                {
                    MessageBox.Show("Le traitement " + traitementObjet.ToString() + " ne peut pas être validé. Sa date n'est pas dépassée.", "Validation impossible", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    // When the user declines the critical-antibiotic warning, this treatment is
                    // skipped entirely, including the flush and commit at the end of the
                    // iteration.
                    if (avertissementSubsCritique(traitementObjet))
                    {

                        // A non-null lot reference on the event means the treatment belongs to a
                        // lot, so the user chooses between validating the whole lot and validating
                        // this treatment alone.
                        if (traitementObjet.Evenement.getEventRefLot() != null)
                        {
                            DialogResult dialogResult = MessageBox.Show("Ce traitement est lié à un lot d'évènement." + Environment.NewLine + "Souhaitez-vous valider l'ensemble des traitements liés ?", "Traitement lié à un lot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                // Valide is set in memory before the stored copy is read, so the
                                // comparison below is between the new value 1 and the value still
                                // held in the database.
                                traitementObjet.Valide = 1;

                                //Récupération de l'objet en base pour mettre à jour le produit.
                                NHibernateHelper<business.Traitement> helper = new NHibernateHelper<business.Traitement>();

                                // The stored copy only supplies the previous Valide value; if no
                                // row is found, that value counts as 0.
                                business.Traitement traitementInBase = helper.getObjet(traitementObjet.Id, "casamedao");

                                //Valeur du traitement de l'objet en base
                                int valideInBase = 0;
                                if (traitementInBase != null)
                                    valideInBase = traitementInBase.Valide;

                                string plusOuMoins = "";
                                business.Produit produit = traitementObjet.Produit;

                                // The stock moves only when the state really changes, a product
                                // exists and the treatment's unit equals the product's unit; for
                                // example stored 0, new 1 and the same unit give "-", while a
                                // stored value of 1 leaves the sign empty and stock untouched.
                                if (traitementObjet.Valide != valideInBase &&
                                    produit != null &&
                                    traitementObjet.getUniteProd().Equals(produit.UniteProd))
                                {
                                    if (traitementObjet.Valide == 1)
                                    {
                                        plusOuMoins = "-";
                                    }
                                    else
                                    {
                                        plusOuMoins = "+";
                                    }
                                }

                                // Each lot treatment is validated only if its animal is still
                                // found by database and id; saveSansMajStock saves it without a
                                // stock update, since stock is adjusted once below for the whole
                                // lot.
                                List<business.Traitement> listeTraitements = traitementDAO.getTraitementsLieParLot(traitementObjet);
                                int nbTraitementsValides = 0;
                                foreach (business.Traitement traitementDuLot in listeTraitements)
                                {
                                    // Lot treatments whose animal is not found are neither saved
                                    // nor counted, so they do not add to the quantity taken from
                                    // stock.
                                    if (Gestionnaire.getAnimalByBdEtId(traitementDuLot.Evenement.AnimalBD, traitementDuLot.Evenement.AnimalID) != null)
                                    {
                                        traitementDuLot.Valide = 1;
                                        traitementDAO.saveSansMajStock(traitementDuLot, true);
                                        nbTraitementsValides++;
                                    }
                                }

                                // Uses the count of batch treatments validated above; for example
                                // a quantity of 2 with 5 validated treatments takes 10 from stock.
                                float quantite = traitementObjet.Quantite * nbTraitementsValides;
                                ProduitDAO produitDAO = new ProduitDAO();

                                if(plusOuMoins.Equals("-"))
                                {
                                    produit.Quantite = produit.Quantite - quantite;
                                    // Stock at or under zero is clamped to 0 and the product is
                                    // marked VIDE, dated with the treatment date; for example 3
                                    // minus 5 gives 0. A null quantity stays null after the
                                    // subtraction, fails this test and falls to the JETER check
                                    // instead.
                                    if(produit.Quantite <= 0 && produit.Quantite != null)
                                    {
                                        produit.Quantite = 0;
                                        produit.CodeSortie = "VIDE";
                                        produit.DateSortie = traitementObjet.Date;
                                    } else if(traitementObjet.DevenirProduit != null && traitementObjet.DevenirProduit.Equals("JETER"))
                                    {
                                        produit.CodeSortie = "JETE";
                                        produit.DateSortie = traitementObjet.Date;
                                    }
                                    
                                    // The first stock withdrawal also records today as the opening
                                    // date when none was set.
                                    if (produit.DateOuverture == null)
                                        produit.DateOuverture = DateTime.Today;

                                    produitDAO.save(produit);
                                }

                                // The "+" branch adds the same lot quantity back to the product
                                // stock and saves it.
                                if (plusOuMoins.Equals("+"))
                                {
                                    produit.Quantite = produit.Quantite + quantite;
                                    produitDAO.save(produit);
                                }
                            }
                            else
                            {
                                // Declining the lot-wide validation still lets the user validate
                                // just this treatment through a normal save.
                                DialogResult dialogResult5 = MessageBox.Show("Souhaitez-vous valider le traitement indépendamment du lot ?", "Validation du traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialogResult5 == DialogResult.Yes)
                                {
                                    traitementObjet.Valide = 1;
                                    traitementDAO.save(traitementObjet);
                                }
                            }
                        }
                        else
                        {
                            DialogResult dialogResult = MessageBox.Show("Souhaitez-vous valider le traitement " + traitementObjet.ToString() + " ?", "Validation du traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                traitementObjet.Valide = 1;
                                traitementDAO.save(traitementObjet);
                            }
                        }

                        //on clear la session
                        traitementDAO.flushAndClear();

                        // The session is flushed and cleared after each treatment that passed the
                        // checks; the commit guard keeps the transaction from being committed
                        // twice.
                        if (!tx.WasCommitted)
                            tx.Commit();
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Affiche un message d'avertissement en cas d'utilisation d'un antibiotique critique.
        /// Renvoie true si la validation peut être faite, false sinon.
        /// </summary>
        /// <param name="trait">Traitement à valider</param>
        /// <returns>true si la validation peut être faite</returns>
        private bool avertissementSubsCritique(Traitement trait)
        {
            bool result = true;
            // Only a product whose Critique flag equals "O" triggers the warning; a treatment with
            // no product, or a null flag, passes straight through as true.
            if (trait.Produit != null && trait.Produit.Critique != null && trait.Produit.Critique.Equals("O"))
            {
                MessageCritiqueForm avertissement = new MessageCritiqueForm();
                avertissement.StartPosition = FormStartPosition.CenterParent;
                avertissement.ShowDialog();
                // The modal form's reponse field holds the user's answer; false blocks validation
                // and shows a stop message.
                if (!avertissement.reponse)
                {
                    result = false;
                    MessageBox.Show("Le traitement sanitaire ne peut donc pas être validé", "Utilisation d'antibiotique critique", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            return result;
        }
        

        /// <summary>
        /// Supprime un traitement sur action du bouton droit "Supprimer"
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>

        private void SupprimerAction(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            List<business.Traitement> listTraitementObjet = new List<business.Traitement>();
            IRafraichissable objetPere = getObjetAppelant(sender);

            if (objetPere is DRAVEREXObectListView)
            {
                DRAVEREXObectListView obectListView = (DRAVEREXObectListView)objetPere;
                // Each selected row is cast to Traitement, so a selected object of another type
                // throws here, before anything is deleted.
                foreach (Traitement trait in obectListView.SelectedObjects)
                    listTraitementObjet.Add(trait);
            }
            else
            {
                // objet du treemview
                listTraitementObjet.Add((business.Traitement)ObjetLie);
            }

            TraitementDAO traitementDAO = new TraitementDAO();
            // The whole list goes to supprTraitements in one call, whether it holds one treatment
            // or a whole selection.
            traitementDAO.supprTraitements(listTraitementObjet);
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Met la référence du traitement courant dans la copie.
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void CopierAction(object sender, EventArgs e)
        {
            IRafraichissable objetPere = getObjetAppelant(sender);
            business.Traitement trait;
            if (objetPere is DRAVEREXObectListView)
            {
                DRAVEREXObectListView obectListView = (DRAVEREXObectListView)objetPere;
                // Only the first selected row is copied, even if several are selected; PopupAction
                // disables Copy unless exactly one row is selected.
                ArrayList selectedObjects = (ArrayList)obectListView.SelectedObjects;
                trait = (Traitement)selectedObjects[0];
            }
            else
            {
                // objet du treemview
                trait = (business.Traitement)ObjetLie;
            }
            // The copy holder keeps a single object, so this replaces whatever was copied before.
            GestionnaireCopie.ObjetACopier = trait;
        }


        /// <summary>
        /// Affiche la fenêtre de répetition d'un traitement.
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void RepeterAction(object sender, EventArgs e)
        {
            IRafraichissable objetPere = getObjetAppelant(sender);
            business.Traitement trait;

            if (objetPere is DRAVEREXObectListView)
            {
                DRAVEREXObectListView obectListView = (DRAVEREXObectListView)objetPere;
                ArrayList selectedObjects = (ArrayList)obectListView.SelectedObjects;
                trait = (Traitement)selectedObjects[0];
            }
            else
            {
                // objet du treemview
                trait = (business.Traitement)ObjetLie;
            }

            TraitementRepeteForm form = new TraitementRepeteForm();
            // A treatment that belongs to a treatment lot is repeated through the lot's treatment,
            // loaded by its id, rather than through the clicked one.
            if (trait.LotTraitId != null)
            {
                TraitementDAO traitementDAO = new TraitementDAO();
                // LotTraitId was just checked for null, so the default of 0 is never used here.
                int lotTraitId = trait.LotTraitId ?? default(int);
                business.Traitement lotTrait = traitementDAO.getTraitementById(lotTraitId);

                form.Traitement = lotTrait;
            }
            else
            {
                form.Traitement = trait;
            }
            form.load();
            form.ShowDialog();
        }
        
        /// <summary>
        /// Blocage possibilité de supprimer si le traitement est validé.
        /// </summary>
        /// <param name="sender">objet appelant l'événement</param>
        /// <param name="e">paramètres associés à l'événement</param>
        private void PopupAction(object sender, EventArgs e)
        {
            if (tvName.Equals("HopitalTvlv"))
            {
                // In the HopitalTvlv view all items are removed from the menu, so it stays empty
                // for every later opening of this node's menu as well.
                ContextMenu.MenuItems.Clear();
            }
            else
            {
                IRafraichissable objetApelant = getObjetAppelant(sender);
                business.Traitement trait = null;
                if (objetApelant is DRAVEREXObectListView)
                {
                    DRAVEREXObectListView obectListView = (DRAVEREXObectListView)objetApelant;
                    ArrayList selectedObjects = (ArrayList)obectListView.SelectedObjects;
                    // Exactly one selected row gives a treatment to examine; zero or several rows
                    // fall to the else branch, which disables Properties, Copy and Repeat but
                    // leaves Validate and Delete on for batch use.
                    if (selectedObjects.Count == 1)
                        trait = (Traitement)selectedObjects[0];
                    else
                    {
                        ContextMenu.MenuItems["PROP"].Enabled = false;
                        // The string lookup on MenuItems finds no item for the names left out by
                        // createMenu in the HistoEvenementsTvLv view, so those names are only
                        // touched outside that view.
                        if (!tvName.Equals("HistoEvenementsTvLv"))
                        {
                            ContextMenu.MenuItems["COPY"].Enabled = false;
                            ContextMenu.MenuItems["REPEAT"].Enabled = false;
                            ContextMenu.MenuItems["VALID"].Enabled = true;
                            ContextMenu.MenuItems["SUPPR"].Enabled = true;
                        }
                    }
                }
                else
                {
                    // objet du treemview
                    trait = (business.Traitement)ObjetLie;
                }

                // The per-treatment states are applied only when one treatment is known and the
                // view has the full menu; in HistoEvenementsTvLv the Properties state set here is
                // skipped.
                if (trait != null && !tvName.Equals("HistoEvenementsTvLv"))
                {
                    ContextMenu.MenuItems["PROP"].Enabled = true;
                    ContextMenu.MenuItems["COPY"].Enabled = true;

                    // Repeat is allowed for a treatment that is not part of a repetition, or for
                    // the one that started it; other members of a repetition cannot be repeated
                    // again.
                    if (trait.RepetTraitId == null || trait.isOrigineRepet())
                        ContextMenu.MenuItems["REPEAT"].Enabled = true;
                    else
                        ContextMenu.MenuItems["REPEAT"].Enabled = false;

                    // A validated treatment (Valide equal to 1) can no longer be validated or
                    // deleted from this menu.
                    if (trait.Valide == 1)
                    {
                        ContextMenu.MenuItems["VALID"].Enabled = false;
                        ContextMenu.MenuItems["SUPPR"].Enabled = false;
                    }
                    else
                    {
                        ContextMenu.MenuItems["VALID"].Enabled = true;
                        ContextMenu.MenuItems["SUPPR"].Enabled = true;
                    }
                }
            }
        }
    }
}
