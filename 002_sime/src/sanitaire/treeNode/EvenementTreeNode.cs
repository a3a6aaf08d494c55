/*
 * Provides the tree node that stands for one health event (Evenement) in a WinForms tree or object
 * list view, with its icon, colour and right-click menu. Setting ObjetLie stores the event in the
 * evenement field and picks the state image and text colour from its Valide and Histo values. The
 * constructor builds the context menu, whose Popup handler enables or disables items for the
 * selected event each time the menu opens. Each menu handler first resolves its target, either the
 * list view's selection or the node's own event, then validates, deletes, pastes or creates
 * treatments through EvenementDAO and TraitementDAO, or opens a form. The tvName given to the
 * constructor switches menus and site lookups for the "HistoEvenementsTvLv" and "HopitalTvlv"
 * views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using sime.sanitaire.business;
using draverex;
using System.Windows.Forms;
using BrightIdeasSoftware;
using NHibernate;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.commun.helper;

namespace sime.sanitaire.treeNode
{
    public class EvenementTreeNode : DRAVEREXTreeNode
    {
        /// <summary>
        /// Hides the base NAME with this node's own key; the constructor copies it into Name.
        /// </summary>
        public new const string NAME = "EVENEMENT";

        /// <summary>
        /// View name passed to the constructor; compared with "HistoEvenementsTvLv" and
        /// "HopitalTvlv" to choose menu items, site lookups and the parent set before deletion.
        /// </summary>
        private string tvName;

        /// <summary>
        /// Typed copy of ObjetLie, kept in step by the setter; it is the target of tree-side
        /// actions in getEvenementConcerne and the site source in ouvrirProprietesEvent.
        /// </summary>
        private Evenement evenement;

        /// <summary>
        /// objet lié au noeud : met à jour l'icône et la couleur selon l'état de validation
        /// </summary>
        public override DRAVEREXBusiness ObjetLie
        {
            get
            {
                return base.ObjetLie;
            }
            set
            {
                base.ObjetLie = value;
                // The value must be a non-null Evenement, because the cast throws for any other
                // type and the Valide read below dereferences it.
                evenement = (Evenement)value;
                // Three branches on Valide: 1 uses an image chosen by Histo with black text, -1
                // uses its own image with grey text, and any other value sets StateImageIndex to
                // -1, so no state image is drawn.
                if (evenement.Valide == 1)
                {
                    if (evenement.Histo == "O")
                    {
                        StateImageIndex = 14;
                    }
                    else
                    {
                        StateImageIndex = 9;
                    }
                    ForeColor = System.Drawing.Color.Black;
                }
                else if (evenement.Valide == -1)
                {
                    StateImageIndex = 13;
                    ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    StateImageIndex = -1;
                    ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        public EvenementTreeNode(string tvName)
        {
            this.tvName = tvName;
            base.Name = NAME;
            // Each item gets a Name key so that PopupAction can look it up later by
            // MenuItems["VALIDE"], ["DEVALIDE"] and so on.
            ContextMenu ctxMenu = new ContextMenu();

            MenuItem propriete = new MenuItem();
            propriete.Text = "Propriétés";
            propriete.Name = "PROPRIETES";
            propriete.Click += new EventHandler(ProprietesAction);
            ctxMenu.MenuItems.Add(propriete);

            MenuItem valider = new MenuItem();
            valider.Text = "Valider";
            valider.Name = "VALIDE";
            valider.Click += new EventHandler(ValideAction);
            ctxMenu.MenuItems.Add(valider);

            ctxMenu.MenuItems.Add("-");

            MenuItem devalider = new MenuItem();
            devalider.Text = "Dévalider";
            devalider.Name = "DEVALIDE";
            devalider.Click += new EventHandler(DevalideAction);
            ctxMenu.MenuItems.Add(devalider);

            ctxMenu.MenuItems.Add("-");

            MenuItem supprimer = new MenuItem();
            supprimer.Text = "Supprimer";
            supprimer.Name = "SUPPR";
            supprimer.Click += new EventHandler(SupprimerAction);
            ctxMenu.MenuItems.Add(supprimer);

            // The paste and new-treatment items exist only outside the history view; PopupAction
            // checks the same condition before it touches PASTE or NOUV_TRAIT.
            if (!this.tvName.Equals("HistoEvenementsTvLv"))
            {
                ctxMenu.MenuItems.Add("-");

                MenuItem nouveauTrait = new MenuItem();
                nouveauTrait.Text = "Nouveau Traitement";
                nouveauTrait.Name = "NOUV_TRAIT";
                nouveauTrait.Click += new EventHandler(NouveauAction);
                ctxMenu.MenuItems.Add(nouveauTrait);

                MenuItem coller = new MenuItem();
                coller.Text = "Coller";
                coller.Name = "PASTE";
                coller.Click += new EventHandler(CollerAction);
                ctxMenu.MenuItems.Add(coller);
            }

            ContextMenu = ctxMenu;

            // The Popup handler runs before each display and recomputes which items are enabled
            // for the current selection.
            ContextMenu.Popup += new EventHandler(PopupAction);
        }
 
        private void ProprietesAction(object sender, EventArgs e)
        {
            // Only the first resolved event is shown. The list must hold at least one event, so a
            // list view with an empty selection cannot reach the form.
            String typeAcces;
            List<Evenement> evensConcernes = getEvenementConcerne(sender, out typeAcces);
            Evenement eventConcerne = evensConcernes[0];
            // In list mode the list view is passed as the object to refresh; in tree mode this
            // node is passed, which makes ouvrirProprietesEvent take the site from the node's own
            // event.
            if (typeAcces.Equals("LV"))
            {
                ouvrirProprietesEvent(eventConcerne, ListView);
            }
            else
            {
                ouvrirProprietesEvent(eventConcerne, this);
            }
        }

        /// <summary>
        /// Action faite par le bouton "Valider"
        /// </summary>
        private void ValideAction(object sender, EventArgs e)
        {
            // All saves below run after the transaction is opened here; it is committed only once,
            // after the loop over every selected event has finished.
            Cursor.Current = Cursors.WaitCursor;
            EvenementDAO eveDAO = new EvenementDAO();
            ITransaction transac = eveDAO.GetSession().BeginTransaction();
            TraitementDAO trDAO = new TraitementDAO();
            String typeAcces;
            // In list mode this holds every selected event, so one click can validate several
            // events in turn, each with its own prompts.
            List<Evenement> evensConcernes = getEvenementConcerne(sender, out typeAcces);
            DialogResult result2;
            foreach (Evenement eventATraiter in evensConcernes)
            {
                // A future-dated event is refused with a message, and the loop moves on to the
                // next selected event without prompting.
                if (eventATraiter.Date > DateTime.Now)
                {
                    MessageBox.Show("L'évènement " + eventATraiter.Libelle + " ne peut pas être validé. Sa date n'est pas dépassée.", 
                        "Validation impossible",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                
                //si un traitement de l'évènement utilise une substance critique,
                //l'utilisateur doit confirmer
                if (!avertissementSubsCritique(eventATraiter))
                {
                    continue;
                }

                // An event that has a lot reference leads to the lot prompt; the date check and
                // the critical-substance warning above ran for the selected event only, not for
                // each linked one.
                if (eventATraiter.getEventRefLot() != null)
                {
                    result2 = MessageBox.Show("L'évènement " + eventATraiter.DateString + " : " + eventATraiter.Libelle + " est lié à un lot d'évènement." + Environment.NewLine + "Souhaitez-vous valider l'ensemble des évènements liés ?", 
                        "Evènement lié à un lot",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result2 == DialogResult.Yes)
                    {
                        // Yes applies validation to every event linked through the lot, including
                        // the selected one if the DAO returns it.
                        List<Evenement> evensLie = eveDAO.getEvenmentsLieParLot(eventATraiter);
                        foreach (Evenement eveLie in evensLie)
                        {
                            // Linked events of type "TRAIT" go through their treatments; any other
                            // type is handed to validationSansTraitement.
                            if (eveLie.Type.Equals("TRAIT"))
                            {
                                // A linked event whose animal getAnimalByBdEtId does not find is
                                // skipped with no message.
                                if (Gestionnaire.getAnimalByBdEtId(eveLie.AnimalBD, eveLie.AnimalID) != null)
                                {
                                    bool validerTrait = true;
                                    List<Traitement> traitemntDeCetEvent = trDAO.getTraitementByEvenement(eveLie);

                                    // Treatments already at Valide 1; comparing the two counts
                                    // tells whether every treatment is validated.
                                    List<Traitement> subListTrait = traitemntDeCetEvent.Where(t => t.Valide == 1).ToList();

                                    // When every treatment is already validated and the event is
                                    // still at 0, only the event is closed. Its end date becomes
                                    // the latest treatment date, for example treatments on 3 and 7
                                    // March give 7 March. With no treatments at all, the end date
                                    // is left as it is.
                                    if (traitemntDeCetEvent.Count == subListTrait.Count && eveLie.Valide == 0)
                                    {
                                        eveLie.Valide = 1;
                                        if (subListTrait.Count > 0)
                                            eveLie.DateFin = subListTrait.Max(t => t.Date);
                                        eveDAO.save(eveLie);
                                    }
                                    else
                                    {
                                        // Here each past treatment is validated on its own, even
                                        // when a future one blocks the rest. The linked event
                                        // itself is validated when no treatment blocks it.
                                        foreach (Traitement traitement in traitemntDeCetEvent)
                                        {
                                            // Example: with treatments on 2 and 12 March and today
                                            // the 10th, the 2 March one is saved as valid and
                                            // validerTrait becomes false, so the event stays
                                            // unvalidated.
                                            if (traitement.Date > DateTime.Now)
                                            {
                                                validerTrait = false;
                                            }
                                            else
                                            {
                                                traitement.Valide = 1;
                                                trDAO.save(traitement);
                                            }
                                        }
                                        if (!validerTrait)
                                        {
                                            MessageBox.Show("L'évènement " + eveLie.Libelle + " ne peut pas être validé. Au moins un de ses traitements n'a pas sa date dépassée.",
                                                "Validation impossible",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                        else if (eveLie.Valide == 0)
                                        {
                                            eveLie.Valide = 1;
                                            if (!eveLie.DateFin.HasValue && traitemntDeCetEvent.Count > 0)
                                                eveLie.DateFin = traitemntDeCetEvent.Max(t => t.Date);
                                            eveDAO.save(eveLie);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                eveDAO.validationSansTraitement(eveLie);
                            }
                        }
                    }
                    else
                    {
                        // Answering No to the lot prompt leads to a second prompt that validates
                        // only the selected event.
                        result2 = MessageBox.Show("Souhaitez-vous valider uniquement l'évènement " + eventATraiter.DateString + " : " + eventATraiter.Libelle + " ?",
                            "Evènement à valider", 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result2 == DialogResult.Yes)
                        {
                            if (eventATraiter.Type.Equals("TRAIT"))
                            {
                                bool validerTrait = true;
                                // Treatments come from the DAO here, while
                                // avertissementSubsCritique reads the event's Traits collection.
                                List<Traitement> traitemntDeCetEvent = trDAO.getTraitementByEvenement(eventATraiter);
                                // DateTime(1,1,1) stands in for "no treatment yet". If there are
                                // no treatments, the event is validated and its end date is left
                                // as it is.
                                DateTime dateFin = new DateTime(1, 1, 1);
                                foreach (Traitement traitement in traitemntDeCetEvent)
                                {
                                    //si un traitement n'est pas validable, l'évènement ne sera pas validé
                                    if (traitement.Date > DateTime.Now)
                                    {
                                        validerTrait = false;
                                    }
                                    else
                                    {
                                        //on sauvegarde la date du dernier traitement
                                        if (traitement.Date > dateFin)
                                            dateFin = traitement.Date.Date;
                                        traitement.Valide = 1;
                                        trDAO.save(traitement);
                                    }
                                }

                                // The event becomes valid only if no treatment is future-dated;
                                // past treatments were already saved as valid whether or not this
                                // branch runs.
                                if (validerTrait)
                                {
                                    eventATraiter.Valide = 1;
                                    // An existing end date is never overwritten. With no
                                    // treatments the placeholder date is not written.
                                    if (!eventATraiter.DateFin.HasValue && traitemntDeCetEvent.Count > 0)
                                        eventATraiter.DateFin = dateFin;
                                    eveDAO.save(eventATraiter);
                                }
                                else
                                {
                                    MessageBox.Show("L'évènement " + eventATraiter.Libelle + " ne peut pas être validé. Au moins un de ses traitements n'a pas sa date dépassée.", 
                                        "Validation impossible",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                eveDAO.validationSansTraitement(eventATraiter);
                            }
                        }
                    }
                }
                else
                {
                    // Same treatment logic as the single-event branch above, reached directly when
                    // the event has no lot reference.
                    result2 = MessageBox.Show("Souhaitez-vous valider l'évènement " + eventATraiter.DateString + " : " + eventATraiter.Libelle + " ?",
                        "Evènement à valider",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result2 == DialogResult.Yes)
                    {
                        if (eventATraiter.Type.Equals("TRAIT"))
                        {
                            bool validerTrait = true;
                            List<Traitement> traitemntDeCetEvent = trDAO.getTraitementByEvenement(eventATraiter);
                            DateTime dateFin = new DateTime(1, 1, 1);
                            foreach (Traitement traitement in traitemntDeCetEvent)
                            {
                                //si un traitement n'est pas validable, l'évènement ne sera pas validé
                                if (traitement.Date > DateTime.Now)
                                {
                                    validerTrait = false;
                                }
                                else
                                {
                                    //on sauvegarde la date du dernier traitement
                                    if (traitement.Date > dateFin)
                                        dateFin = traitement.Date.Date;
                                    traitement.Valide = 1;
                                    trDAO.save(traitement);
                                }
                            }

                            if (validerTrait)
                            {
                                eventATraiter.Valide = 1;
                                if (!eventATraiter.DateFin.HasValue && traitemntDeCetEvent.Count > 0)
                                    eventATraiter.DateFin = dateFin;
                                eveDAO.save(eventATraiter);
                            }
                            else
                            {
                                MessageBox.Show("L'évènement " + eventATraiter.Libelle + " ne peut pas être validé. Au moins un de ses traitements n'a pas sa date dépassée.",
                                        "Validation impossible",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            eveDAO.validationSansTraitement(eventATraiter);
                        }
                    }
                }
            }
            // Pending changes are flushed and the session cleared before the commit. The commit is
            // skipped if the transaction reports it was already committed.
            eveDAO.flushAndClear();
            if (!transac.WasCommitted) transac.Commit();
            Cursor.Current = Cursors.Default;
            
        }

        /// <summary>
        /// Demande une confirmation pour les sub. critique
        /// </summary>
        /// <param name="eve">evenement a validé</param>
        /// <returns>reponse de l'utilisateur</returns>
        private bool avertissementSubsCritique(Evenement eve)
        {
            // Starts true, so an event with no critical treatment, or with an empty Traits
            // collection, passes without any dialog.
            bool continuer = true;
            foreach (Traitement trait in eve.Traits)
            {
                // Treatments with no product, or a product whose Critique is null or anything
                // other than "O", show no warning.
                if (trait.Produit != null && trait.Produit.Critique != null && trait.Produit.Critique.Equals("O"))
                {
                    //on traite le message spécial SUBSTANCE CRITIQUE
                    MessageCritiqueForm formCritique = new MessageCritiqueForm();
                    formCritique.StartPosition = FormStartPosition.CenterParent;
                    // A modal form is shown for each critical treatment in turn. Example: with two
                    // critical treatments, accepting the first still shows the form for the
                    // second.
                    formCritique.ShowDialog();
                    if (formCritique.reponse == false)
                    {
                        continuer = false;
                        MessageBox.Show("L'évènement sanitaire ne peut donc pas être validé",
                            "Utilisation d'antibiotique critique",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The first refusal ends the scan and returns false, so no further dialogs
                        // are shown.
                        break;
                    }
                }
            }
            return continuer;
        }

        /// <summary>
        /// window des propriétés d'un even
        /// </summary>
        /// <param name="eventConcerne"> bean</param>
        public void ouvrirProprietesEvent(Evenement eventConcerne, draverex.IRafraichissable objetARafraichir)
        {
            // The chain getEventRef().FamilleEvent.Espece must be non-null for the species code to
            // be read.
            string codeEspece = eventConcerne.getEventRef().FamilleEvent.Espece.Code;

            EvenementForm formProprietes = new EvenementForm();
            formProprietes.Evenement = eventConcerne;
            formProprietes.CodeEspece = codeEspece;

            // For a tree node the site comes from this node's bound event. getEvenementConcerne
            // passes that same event in tree mode, so it matches eventConcerne there.
            if (objetARafraichir is EvenementTreeNode)
            {
                formProprietes.SiteEnCours = evenement.getSiteCrea();
            }

            if (objetARafraichir is DRAVEREXObectListView)
            {
                DRAVEREXObectListView objListView = (DRAVEREXObectListView)objetARafraichir;
                // In the history view the site is the event's creation site. Otherwise the list's
                // CreateurListe must be an Animal, whose site is used.
                if (tvName.Equals("HistoEvenementsTvLv"))
                {
                    formProprietes.SiteEnCours = eventConcerne.getSiteCrea();
                }
                else
                {
                    sime.commun.business.Animal animal = (sime.commun.business.Animal)objListView.CreateurListe;
                    formProprietes.SiteEnCours = animal.Site;
                }
            }

            // The form is loaded after Evenement, CodeEspece and SiteEnCours are set, then shown
            // modally. If objetARafraichir is neither type, SiteEnCours is left unset.
            formProprietes.load();

            formProprietes.ShowDialog();
        }

        /// <summary>
        /// surcharge de la methode ouvrirProprietes courante afin de l'appeler lorsque n ecessaire
        /// avec le type du Bean a mettre a jour
        /// </summary>
        /// <param name="objetPropriete">objet contenant les parametres de la fenetre</param>
        /// <param name="objetARafraichir">objet devant être rafraichi</param>
        public override void ouvrirProprietes(Object objetPropriete, draverex.IRafraichissable objetARafraichir)
        {
            // Base entry point; the cast throws if the object passed is not an Evenement.
            ouvrirProprietesEvent((Evenement)objetPropriete, objetARafraichir);
        }

        /// <summary>
        /// récupère l'evenement concerne
        /// </summary>
        /// <param name="sender">objet sollicitant la méthode</param>
        /// <returns>soit l'evenement séléctionné soit l'évenement propre</returns>
        private List<Evenement> getEvenementConcerne(Object sender, out String typeAcces)
        {
            List<Evenement> evensConcernes = new List<Evenement>();
            typeAcces = "";

            // The sender must be a MenuItem whose Parent is a ContextMenu. SourceControl is the
            // control the menu was opened on, which tells list access apart from tree access.
            MenuItem menuItem = (MenuItem)sender;
            ContextMenu ctxMenu = (ContextMenu)menuItem.Parent;
            Control tv_lv = ctxMenu.SourceControl;

            if (tv_lv is DRAVEREXObectListView)
            {
                // si un objet liste est sélectionné : on set l'attr en conséquence
                this.ListView = (DRAVEREXObectListView)tv_lv;
                // Every selected object is taken as an Evenement; an empty selection gives an
                // empty list.
                foreach (Evenement eveMulti in this.ListView.SelectedObjects)
                {
                    evensConcernes.Add(eveMulti);
                }
                typeAcces = "LV";
            }
            else
            {
                // si pas d'objet liste : on set l'attr en conséquence
                evensConcernes.Add(evenement);
                // Tree access yields exactly one element, the node's bound event, or null if
                // ObjetLie was never set.
                typeAcces = "TV";
            }

            return evensConcernes;
        }

        /// <summary>
        /// Action faite par le bouton "Supprimer"
        /// </summary>
        private void SupprimerAction(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            EvenementDAO eventDAO = new EvenementDAO();
            String typeAcces;
            List<Evenement> eventConcernes = getEvenementConcerne(sender, out typeAcces);
            if (eventConcernes != null)
            {
                foreach (Evenement eventSelected in eventConcernes)
                {
                    // on vérifie que l'évènement n'est pas validé avant de le supprimer
                    if (eventSelected.Valide == 1 || eventSelected.Valide == -1 || eventSelected.Histo == "O")
                    {
                        MessageBox.Show("L'évènement " + eventSelected.Libelle + " a été validé. Il ne peut donc pas être supprimé.",
                            "Suppression impossible",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // A lot-linked event can only be deleted together with its lot: Yes calls
                        // deleteAll, while No shows a refusal and deletes nothing.
                        if (eventSelected.getEventRefLot() != null)
                        {
                            DialogResult result = MessageBox.Show(
                                "L'évènement " + eventSelected.Libelle + " est lié à un lot d'évènement." + Environment.NewLine + "Souhaitez-vous supprimer l'ensemble des évènements liés ?",
                                    "Evènement lié à un lot",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                //avant de supprimer l'event on récupère les event ref dans le lot
                                List<Evenement> eveLies = eventDAO.getEvenmentsLieParLot(eventSelected);
                                Evenement eventRef = eventSelected.getEventRefLot();

                                // DraverexController.ObjetPere is set before the DAO call: to the
                                // creation site in the history view, and to the event's animal
                                // elsewhere.
                                if (tvName.Equals("HistoEvenementsTvLv"))
                                {
                                    DraverexController.ObjetPere = eventSelected.SiteCrea;
                                }
                                else
                                {
                                    DraverexController.ObjetPere = eventSelected.Animal;
                                }
                                
                                eventDAO.deleteAll(eventSelected);     
                            }
                            else
                            {
                                MessageBox.Show("Impossible de supprimer l'évènement " + eventSelected.Libelle + " indépendamment.",
                                    "Suppression impossible",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            DialogResult result = MessageBox.Show(
                                "Souhaitez-vous supprimer l'évènement " + eventSelected.Libelle + " ?",
                                    "Confirmation de suppression",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                if (tvName.Equals("HistoEvenementsTvLv"))
                                {
                                    DraverexController.ObjetPere = eventSelected.SiteCrea;
                                }
                                else
                                {
                                    DraverexController.ObjetPere = eventSelected.Animal;
                                }
                                // Deletion here uses no explicit transaction, unlike validation
                                // and paste.
                                eventDAO.delete(eventSelected);
                            }
                        }
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void NouveauAction(object sender, EventArgs e)
        {
            draverex.IRafraichissable objetAppelant = getObjetAppelant(sender);
            // si la source est une liste : on prend la première
            // sélection puis on ouvre la form propriétés avec le bean correspondant
            Evenement evSelected;
            // From a list the first selected event is used, so the selection must not be empty;
            // from the tree the bound object is used.
            if (objetAppelant is DRAVEREXObectListView)
            {
                DRAVEREXObectListView objListView = (DRAVEREXObectListView)objetAppelant;
                ArrayList aBd = (ArrayList)objListView.SelectedObjects;
                evSelected = (Evenement)aBd[0];
            }
            else
            {
                evSelected = (Evenement)ObjetLie;
            }

            // Events with Valide 1 or -1 refuse new treatments.
            if (evSelected.Valide == 1 || evSelected.Valide == -1)
            {
                MessageBox.Show("L'évènement " + evSelected.Libelle + " a été validé : impossible de créer un noueau traitement.",
                    "Création impossible",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                aldaren.form.TraitementForm newTraitementForm = new aldaren.form.TraitementForm();
                // The new treatment is linked to the event and starts on the event's date. It is
                // not saved here; the modal TraitementForm receives it after load.
                Traitement newTrait = new Traitement();

                newTrait.Evenement = evSelected;
                newTrait.Date = evSelected.Date;

                newTraitementForm.Traitement = newTrait;

                newTraitementForm.SiteEnCours = evSelected.getSiteCrea();

                newTraitementForm.load();

                newTraitementForm.ShowDialog();
            }
        }

        private void CollerAction(object sender, EventArgs e)
        {
            draverex.IRafraichissable objetAppelant = getObjetAppelant(sender);
            //  On récupère soit l'object dans le treeview (CurrentTag) soit celui de la liste view
            Evenement evSelected;
            DRAVEREXObectListView objListView;
            ArrayList aBd;
            if (objetAppelant is DRAVEREXObectListView)
            {
                objListView = (DRAVEREXObectListView)objetAppelant;
                aBd = (ArrayList)objListView.SelectedObjects;
                evSelected = (Evenement)aBd[0];
            }
            else
            {
                evSelected = (Evenement)ObjetLie;
            }

            TraitementDAO trDAO = new TraitementDAO();
            // The paste source is whatever GestionnaireCopie holds. If that is null or not a
            // Traitement, nothing happens and no message is shown.
            Traitement trToCopy = GestionnaireCopie.ObjetACopier as Traitement;

            if (trToCopy != null)
            {
                // Only events of type "TRAIT" accept a pasted treatment; other types are ignored
                // without a message.
                if (evSelected.Type.Equals("TRAIT"))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ITransaction transac = trDAO.GetSession().BeginTransaction();
                    //Si on colle le même traitement dans le meme evenement
                    if (evSelected.Equals(trToCopy.Evenement))
                    {
                        //Si l'event est lié a des lots d'events
                        //On pose la question si on souhaite coller dans tous les trt liés ou non
                        if (trToCopy.Evenement.getEventRefLot() != null)
                        {
                            DialogResult result = MessageBox.Show(
                                "Ce traitement est lié à un lot d'évènement." + Environment.NewLine + "Souhaitez-vous appliquer le copier/coller à l'ensemble des traitements liés ?",
                                "Traitement lié à un lot",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                EvenementDAO evDAO = new EvenementDAO();
                                List<Evenement> evens = evDAO.getEvenmentsLieParLot(trToCopy.Evenement);
                                // Each copy is saved with Valide 0. The Id read from the first
                                // copy after its save becomes the shared LotTraitId.
                                int lotTraitId = 0;
                                foreach (Evenement even in evens)
                                {
                                    if (Gestionnaire.getAnimalByBdEtId(even.AnimalBD, even.AnimalID) != null)
                                    {
                                        Traitement newTrait = new Traitement();
                                        newTrait.Evenement = even;
                                        newTrait.copieInfo(trToCopy);
                                        newTrait.Valide = 0;
                                        DraverexController.ObjetPere = even;
                                        if (lotTraitId != 0) newTrait.LotTraitId = lotTraitId;
                                        trDAO.save(newTrait);
                                        // Example: three linked events whose animals are found.
                                        // The first copy is saved, its Id (say 120) is written to
                                        // its LotTraitId and it is saved again, then the other two
                                        // get 120 before their own save. If evens holds a single
                                        // event, no LotTraitId is set.
                                        if (evens.Count > 1 && lotTraitId == 0)
                                        {
                                            lotTraitId = newTrait.Id;
                                            newTrait.LotTraitId = lotTraitId;
                                            trDAO.save(newTrait);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Traitement newTrait = new Traitement();
                                newTrait.Evenement = evSelected;
                                newTrait.copieInfo(trToCopy);
                                newTrait.Valide = 0;
                                DraverexController.ObjetPere = evSelected;
                                trDAO.save(newTrait);
                            }
                        }
                        else
                        {
                            Traitement newTrait = new Traitement();
                            newTrait.Evenement = evSelected;
                            newTrait.copieInfo(trToCopy);
                            newTrait.Valide = 0;
                            DraverexController.ObjetPere = evSelected;
                            trDAO.save(newTrait);
                        }
                    }
                    else
                    {
                        Traitement newTrait = new Traitement();
                        newTrait.Evenement = evSelected;
                        newTrait.copieInfo(trToCopy);
                        newTrait.Valide = 0;
                        DraverexController.ObjetPere = evSelected;
                        trDAO.save(newTrait);
                    }
                    // Flushed and committed once after all copies, in the same way as
                    // ValideAction.
                    trDAO.flushAndClear();
                    if (!transac.WasCommitted) transac.Commit();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void PopupAction(object sender, EventArgs e)
        {
            draverex.IRafraichissable controlConcerne = getObjetAppelant(sender);
            // For this view every item is removed. Items are built only in the constructor, so
            // this node's menu stays empty from then on.
            if (tvName.Equals("HopitalTvlv"))
            {
                // on supprime tous les menus
                ContextMenu.MenuItems.Clear();
            }
            else
            {
                Evenement evSelected;
                // The same selection rule as the other handlers: the first selected object from a
                // list, otherwise the bound object.
                if (controlConcerne is DRAVEREXObectListView)
                {
                    DRAVEREXObectListView objListView = (DRAVEREXObectListView)controlConcerne;
                    ArrayList aBd = (ArrayList)objListView.SelectedObjects;
                    evSelected = (Evenement)aBd[0];
                }
                else
                {
                    evSelected = (Evenement)ObjetLie;
                }

                if (evSelected != null)
                {
                    // Valide 1 or -1 turns off Valider and Supprimer. Dévalider is on only for
                    // Valide 1, and only for a super user or a manager of the event's creation
                    // site.
                    if (evSelected.Valide.Equals(1) || evSelected.Valide.Equals(-1))
                    {
                        ContextMenu.MenuItems["VALIDE"].Enabled = false;
                        if (Gestionnaire.isSuper() || Gestionnaire.isResponsableSurCeSite(evSelected.SiteCrea))
                        {
                            ContextMenu.MenuItems["DEVALIDE"].Enabled = evSelected.Valide.Equals(1);
                        }
                        else
                        {
                            ContextMenu.MenuItems["DEVALIDE"].Enabled = false;
                        }
                        ContextMenu.MenuItems["SUPPR"].Enabled = false;
                        // PASTE and NOUV_TRAIT exist only outside the history view, so they are
                        // touched only under the same condition used when the menu was built.
                        if (!tvName.Equals("HistoEvenementsTvLv"))
                        {
                            ContextMenu.MenuItems["PASTE"].Enabled = false;
                            ContextMenu.MenuItems["NOUV_TRAIT"].Enabled = false;
                        }
                    }
                    else
                    {
                        ContextMenu.MenuItems["VALIDE"].Enabled = true;
                        ContextMenu.MenuItems["DEVALIDE"].Enabled = false;
                        ContextMenu.MenuItems["SUPPR"].Enabled = true;
                        if (!tvName.Equals("HistoEvenementsTvLv"))
                        {
                            ContextMenu.MenuItems["PASTE"].Enabled = true;
                            // Nouveau Traitement is offered only for unvalidated events of type
                            // "TRAIT", matching the type that CollerAction accepts.
                            if (evSelected.Type.Equals("TRAIT"))
                            {
                                ContextMenu.MenuItems["NOUV_TRAIT"].Enabled = true;
                            }
                            else
                            {
                                ContextMenu.MenuItems["NOUV_TRAIT"].Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        private void DevalideAction(object sender, EventArgs e)
        {
            // The target is the first selected object from a list, otherwise the bound event.
            draverex.IRafraichissable controlConcerne = getObjetAppelant(sender);
            // On récupère soit l'object dans le treeview (CurrentTag) soit celui de la liste view
            Evenement evSelected;
            DRAVEREXObectListView objListView;
            ArrayList aBd;
            if (controlConcerne is DRAVEREXObectListView)
            {
                objListView = (DRAVEREXObectListView)controlConcerne;
                aBd = (ArrayList)objListView.SelectedObjects;
                evSelected = (Evenement)aBd[0];
            }
            else
            {
                evSelected = (Evenement)ObjetLie;
            }

            // The event is not changed here. A HistoEvent dated today, for the connected user and
            // this event, is bound to the form, which is then loaded and shown modally.
            HistoEventForm histoEventForm = new HistoEventForm();
            HistoEvent he = new HistoEvent();
            he.Date = DateTime.Today;
            he.Utilisateur = Gestionnaire.UtilisateurConnecte;
            he.Evenement = evSelected;
            histoEventForm.histoEventBindingSource.DataSource = he;

            histoEventForm.load();
            histoEventForm.ShowDialog();
        }
    }
}
