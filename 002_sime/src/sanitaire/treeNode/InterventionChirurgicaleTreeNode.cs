/*
 * Tree node for a surgical intervention, shown either in a tree or as a row in a
 * DRAVEREXObectListView, with a context menu for properties, deletion and treatments. Each handler
 * first asks getObjetConcerne which control raised the click: for "LV" it gets a selection list,
 * otherwise the intervention itself. Before opening a form or deleting, the handlers set
 * DraverexController.ObjetPere, either to the object that should be refreshed (found by
 * getPereARafraichir) or to the intervention the new treatments belong to. PopupAction runs each
 * time the menu opens and hides the property and delete entries unless exactly one intervention is
 * targeted.
 */
using System;
using System.Collections.Generic;
using draverex;
using System.Windows.Forms;
using sime.sanitaire.business;
using System.Collections;
using sime.commun.treeNode;
using sime.sanitaire.form;
using sime.sanitaire.dao;

namespace sime.sanitaire.treenode
{
    public class InterventionChirurgicaleTreeNode : DRAVEREXTreeNode
    {
        public const String NAME = "INTERV_CHIR_TN";

        public InterventionChirurgicaleTreeNode()
            : base()
        {
            this.Name = NAME;

            // Items get a Name so PopupAction can find them with MenuItems["PROPERTY"] and
            // MenuItems["DELETE"]; the two treatment entries are named but never hidden.
            ContextMenu context = new ContextMenu();

            // Propriété
            MenuItem menuProperty = new MenuItem();
            menuProperty.Text = "Propriétés";
            menuProperty.Name = "PROPERTY";
            menuProperty.Click += new EventHandler(ProprietesAction);
            context.MenuItems.Add(menuProperty);

            // Separateur
            context.MenuItems.Add("-");

            // Supprimer
            MenuItem menuDelete = new MenuItem();
            menuDelete.Text = "Supprimer l'intervention";
            menuDelete.Name = "DELETE";
            menuDelete.Click += new EventHandler(SupprimerAction);
            context.MenuItems.Add(menuDelete);

            // Separateur
            context.MenuItems.Add("-");

            // Nouveau traitement
            MenuItem menuNewTrait = new MenuItem();
            menuNewTrait.Text = "Nouveau traitement";
            menuNewTrait.Name = "NEW_TRAIT";
            menuNewTrait.Click += new EventHandler(NouveauTraitementAction);
            context.MenuItems.Add(menuNewTrait);

            // Tableau des traitements
            MenuItem menuNewTraits = new MenuItem();
            menuNewTraits.Text = "Tableau des traitements";
            menuNewTraits.Name = "NEW_TRAITS";
            menuNewTraits.Click += new EventHandler(NouveauxTraitementsAction);
            context.MenuItems.Add(menuNewTraits);

            this.ContextMenu = context;
            this.ContextMenu.Popup += new EventHandler(PopupAction);
        }

        private void ProprietesAction(object sender, EventArgs e)
        {
            string typeObjetConcerne = null;
            object objetConcerne = getObjetConcerne(sender, out typeObjetConcerne);
            // Set before the form opens so that whatever saves from that form knows which parent
            // object to refresh.
            DraverexController.ObjetPere = getPereARafraichir(sender);
            // From a list view, the first selected item is used and the list view is passed on as
            // the object to refresh; from the tree, the node itself is passed.
            if (typeObjetConcerne.Equals("LV"))
            {
                ArrayList animaux = (ArrayList)objetConcerne;
                InterventionChirurgicale interv = (InterventionChirurgicale)animaux[0];
                this.ouvrirProprietes((object)interv, (IRafraichissable)this.ListView);
            }
            else
            {
                InterventionChirurgicale interv = (InterventionChirurgicale)objetConcerne;
                this.ouvrirProprietes((object)interv, (IRafraichissable)this);
            }           
        }

        /// <summary>
        /// Deletes one or several interventions through InterventionChirurgicaleDAO after a Yes/No
        /// prompt. A list selection of two or more is confirmed once with its count and then
        /// deleted item by item; a single list item or a tree node goes through the second prompt,
        /// which names the intervention by EventRefLibelle.
        /// </summary>
        private void SupprimerAction(object sender, EventArgs e)
        {
            InterventionChirurgicale intervision = null;
            InterventionChirurgicaleDAO intervDAO = new InterventionChirurgicaleDAO();
            string typeObjetConcerne = null;
            object objetConcerne = getObjetConcerne(sender, out typeObjetConcerne);
            if (typeObjetConcerne.Equals("LV"))
            {
                ArrayList interventions = (ArrayList)objetConcerne;
                // With several rows selected, intervision stays null, so the single-item block
                // below is skipped once the loop ends.
                if (interventions.Count > 1)
                {
                    DialogResult res = MessageBox.Show("Etes-vous sûr de vouloir supprimer les " + interventions.Count + " interventions sélectionnées  ?",
                        "Suppression intervention chirurgicale",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                    if (res == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        foreach (Object o in interventions)
                        {
                            // Reassigned before each delete so every call sees the object to
                            // refresh, taken from the menu's source control.
                            DraverexController.ObjetPere = getPereARafraichir(sender);
                            Cursor.Current = Cursors.WaitCursor;
                            intervDAO.delete(o);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else
                {
                    intervision = (InterventionChirurgicale)interventions[0];
                }
            }
            else
            {
                intervision = (InterventionChirurgicale)objetConcerne;
            }

            // Reached for a single list row or a tree node; answering No leaves everything
            // unchanged.
            if (intervision != null)
            {
                DialogResult res = MessageBox.Show("Etes-vous sûr de vouloir supprimer l'intervention " + intervision.EventRefLibelle + " ?",
                    "Suppression intervention chirurgicale",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (res == DialogResult.No)
                {
                    return;
                }

                DraverexController.ObjetPere = getPereARafraichir(sender);
                Cursor.Current = Cursors.WaitCursor;
                intervDAO.delete(intervision);
                Cursor.Current = Cursors.Default;
            }
            
        }   

        /// <summary>
        /// Opens TraitementOpForm on a new TraitementOp already linked to the chosen intervention;
        /// the intervention is also set as ObjetPere so the form can refer back to it.
        /// </summary>
        private void NouveauTraitementAction(object sender, EventArgs e)
        {
            string typeObjetConcerne = null;
            object objetConcerne = getObjetConcerne(sender, out typeObjetConcerne);
            InterventionChirurgicale interv = null;
            if (typeObjetConcerne.Equals("LV"))
            {
                ArrayList animaux = (ArrayList)objetConcerne;
                interv = (InterventionChirurgicale)animaux[0];
            }
            else
            {
                interv = (InterventionChirurgicale)objetConcerne;
            }

            DraverexController.ObjetPere = interv;

            aldaren.form.TraitementOpForm TraForm = new aldaren.form.TraitementOpForm();
            TraitementOp trait = new TraitementOp();
            trait.InterventionChirurgicale = interv;           
            // The binding source is given the new object before load() and ShowDialog(), so the
            // form's bound controls start from it.
            TraForm.traitementOpBindingSource.DataSource = trait;
            TraForm.load();
            TraForm.ShowDialog();

        }

        /// <summary>
        /// Opens the treatment table for one intervention, loaded from
        /// TraitementOpDAO.getTraitementOpByInterv. When that returns null or an empty list, the
        /// table starts with one new row dated on the operation day, timed at the current short
        /// time and credited to the connected user.
        /// </summary>
        private void NouveauxTraitementsAction(object sender, EventArgs e)
        {
            string typeObjetConcerne = null;
            object objetConcerne = getObjetConcerne(sender, out typeObjetConcerne);
            InterventionChirurgicale interv = null;
            if (typeObjetConcerne.Equals("LV"))
            {
                ArrayList animaux = (ArrayList)objetConcerne;
                interv = (InterventionChirurgicale)animaux[0];
            }
            else
            {
                interv = (InterventionChirurgicale)objetConcerne;
            }
            DraverexController.ObjetPere = interv;
            TraitementOpTabForm TraForm = new TraitementOpTabForm();
            TraForm.InterventionChirurgicale = interv;
            TraitementOpDAO daoT = new TraitementOpDAO();
            System.Collections.Generic.List<TraitementOp> tt_ = daoT.getTraitementOpByInterv(interv);
            if (tt_ != null && tt_.Count > 0)
            {
                TraForm.Traits = tt_;

            }
            else
            {
                tt_ = new System.Collections.Generic.List<TraitementOp>();
                TraitementOp trait = new TraitementOp();
                trait.InterventionChirurgicale = interv;
                trait.Date = interv.DateOperation;
                // ToShortTimeString follows the current culture, so for example a French setting
                // gives "14:05".
                trait.Heure = System.DateTime.Now.ToShortTimeString();
                trait.Operateur = sime.commun.helper.Gestionnaire.UtilisateurConnecte;
                tt_.Add(trait);
                TraForm.Traits = tt_;
            }
            TraForm.load();
            TraForm.ShowDialog();

        }

        /// <summary>
        /// Finds the business object to refresh after a change, starting from the control that
        /// opened the menu. For a DRAVEREXObectListView it is the list's CreateurListe; in a tree
        /// it is the parent DRAVEREXTreeNode's ObjetLie, or failing that the parent
        /// AnimalTreeNode's Animal. It returns null when none of these apply.
        /// </summary>
        private DRAVEREXBusiness getPereARafraichir(object sender)
        {
            DRAVEREXBusiness objetARafraichir = null;

            // Assumes sender is a MenuItem whose Parent is a ContextMenu; any other sender fails
            // on these casts.
            MenuItem menu = (MenuItem)sender;
            ContextMenu menuParent = (ContextMenu)menu.Parent;
            Control controlParent = menuParent.SourceControl;
            if (controlParent is DRAVEREXObectListView)
            {
                DRAVEREXObectListView objectList = (DRAVEREXObectListView)controlParent;
                objetARafraichir = (DRAVEREXBusiness)objectList.CreateurListe;
            }
            else
            {
                DRAVEREXTreeNode draverexNodeParent = this.Parent as DRAVEREXTreeNode;
                if (draverexNodeParent != null)
                {
                    objetARafraichir = draverexNodeParent.ObjetLie;
                }
                else
                {
                    AnimalTreeNode animalNodeParent = this.Parent as AnimalTreeNode;
                    if (animalNodeParent != null)
                        objetARafraichir = animalNodeParent.Animal;
                }
            }

            return objetARafraichir;
        }

        /// <summary>
        /// Opens InterventionChirForm modally on the given intervention; objetARafraichir is not
        /// used here. AnimalRenseigne is set to true and load() is called before ShowDialog so the
        /// form fills its fields from the intervention first.
        /// </summary>
        public override void ouvrirProprietes(object objetPropriete, IRafraichissable objetARafraichir)
        {
            InterventionChirurgicale interv = (InterventionChirurgicale)objetPropriete;

            InterventionChirForm intervChirForm = new InterventionChirForm();
            intervChirForm.InterventionChirurgicale = interv;
            intervChirForm.AnimalRenseigne = true;

            intervChirForm.load();
            intervChirForm.ShowDialog();

        }
       
        /// <summary>
        /// Runs each time the menu opens, since one menu serves both the tree and list rows; item
        /// visibility set here stays until the next popup.
        /// </summary>
        private void PopupAction(object sender, EventArgs e)
        {
            IRafraichissable objetAppelant = getObjetAppelant(sender);

            if (objetAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView objectList = (DRAVEREXObectListView)objetAppelant;
                ArrayList l = (ArrayList)objectList.SelectedObjects;
                // Zero or several selected rows hide both entries, and one selected row shows them
                // only if it is an InterventionChirurgicale; for example, two rows selected hides
                // Propriétés and Supprimer.
                if (l.Count == 1)
                {
                    InterventionChirurgicale object_ = l[0] as InterventionChirurgicale;
                    this.ContextMenu.MenuItems["PROPERTY"].Visible = (object_ == null ? false : true);
                    this.ContextMenu.MenuItems["DELETE"].Visible = (object_ == null ? false : true);                  
                }
                else
                {
                    this.ContextMenu.MenuItems["PROPERTY"].Visible = false;
                    this.ContextMenu.MenuItems["DELETE"].Visible = false;
                }
            }
            else
            {
                // In a tree, the entries follow the node's ObjetLie: null or any other type hides
                // them.
                InterventionChirurgicale object_ = ObjetLie as InterventionChirurgicale;
                this.ContextMenu.MenuItems["PROPERTY"].Visible = (object_ == null ? false : true);
                this.ContextMenu.MenuItems["DELETE"].Visible = (object_ == null ? false : true);
            }
        }
    }
}
