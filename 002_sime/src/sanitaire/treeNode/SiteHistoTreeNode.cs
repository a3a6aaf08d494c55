/*
 * Represents one site's event history as a tree node that drives both a tree view and the object
 * list view it shares with the tree. The constructor builds a context menu only for the
 * "HistoEvenementsTvLv" tree and seeds the event filters with a single "100 most recent events"
 * filter. EventsWithFilter loads the linked site's events through EvenementDAO, applies the filter
 * list and stores the result in Events. refreshEvents then rebuilds the child nodes from Events
 * and calls chargementEventsLV to rebuild the list view columns and rows, so Events must be set
 * before refreshing. The menu handlers resolve the site through getSiteConcerne and pass the
 * current Events and filters to the filter form or to the report form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using sime.commun.business;
using draverex;
using sime.sanitaire.form;
using sime.commun.dao;
using sime.sanitaire.dao;
using sime.sanitaire.business;
using BrightIdeasSoftware;
using System.Data;
using sime.commun.helper;
using sime.sanitaire.treeNode;
using sime.sanitaire.report;

namespace sime.sanitaire.treenode
{
    /// <summary>
    /// Noeud d'historique d'evenements pour un site donne
    /// </summary>
    public class SiteHistoTreeNode : DRAVEREXTreeNode
    {

        /// <summary>
        /// Assigned to the node's Name in the constructor.
        /// </summary>
        public const string NAME = "SITEHISTOTREENODE";

        /// <summary>
        /// Site sur lequel ce noeud porte
        /// </summary>
        private Site site = null;

        /// <summary>
        /// Name of the tree this node is built for; the context menu is built only when it equals
        /// "HistoEvenementsTvLv".
        /// </summary>
        private string tvName = null;

        /// <summary>
        /// Label d'informations associe a l'arbre des evenements
        /// </summary>
        private ToolStripStatusLabel infosLabel = null;

        /// <summary>
        /// Liste des filtres associes au disopsitifs
        /// </summary>
        private List<Filtre> filtres = null;

        /// <summary>
        /// List des filtres associes aux evenements
        /// </summary>
        private List<Filtre> filtresEvent = null;
        /// <summary>
        /// Filters applied by EventsWithFilter. The print actions also translate them through
        /// FiltreHelper for the report form, so the report describes the filters that produced
        /// Events.
        /// </summary>
        public List<Filtre> FiltresEvent
        {
            get { return filtresEvent; }
            set { filtresEvent = value; }
        }

        /// <summary>
        /// Holds the events loaded from the DAO until EventsWithFilter replaces it with the
        /// filtered list. A later EventsWithFilter(false) therefore filters an already reduced
        /// list.
        /// </summary>
        private List<Evenement> events = null;
        public List<Evenement> Events
        {
            get { return events; }
            set { events = value; }
        }

        /// <summary>
        /// chargementEventsLV writes the number of displayed events into this label.
        /// </summary>
        public ToolStripStatusLabel InfosLabel
        {
            get { return infosLabel; }
            set { infosLabel = value; }
        }

        /// <summary>
        /// Sets the icon and name, builds the context menu when the tree name matches, and installs
        /// the default filter.
        /// </summary>
        public SiteHistoTreeNode(String tvName)
        {

            this.tvName = tvName;
            this.ImageIndex = 2;
            this.SelectedImageIndex = 2;
            this.Name = NAME;

            infosLabel = new ToolStripStatusLabel();


            //CONTEXTE MENU POUR OBJECTLISTVIEW,TREEVIEW
            ContextMenu ctxMenu;
            MenuItem objet, objet1, objet3,objet4,objet5, objet6;

            // For any other tree name, ContextMenu is not set here and PopupAction is never
            // attached.
            if (this.tvName.Equals("HistoEvenementsTvLv"))
            {
                ctxMenu = new ContextMenu();

                objet = new MenuItem();
                objet.Text = "Filtrer";
                objet.Click += FiltrerEventAction;
                ctxMenu.MenuItems.Add(objet);

                objet1 = new MenuItem();
                objet1.Text = "Annuler le Filtre";
                objet1.Click += AnnulerFiltreEventAction;
                ctxMenu.MenuItems.Add(objet1);

                // The names "PRINT3" and "LISTE_MAMM" are what PopupAction uses to find the
                // mammitis entry, so they must stay in step with it.
                objet6 = new MenuItem();
                objet6.Text = "Imprimer";
                objet6.Name = "PRINT3";
                objet3 = new MenuItem();
                objet3.Text = "Bilan Sanitaire";
                objet3.Click += BilanSanitaireAction;
                objet4 = new MenuItem();
                objet4.Text = "Liste des traitements";
                objet4.Click += ListeTraitementsAction;
                objet5 = new MenuItem();
                objet5.Text = "Liste des mammites";
                objet5.Name = "LISTE_MAMM";
                objet5.Click += ListeMammitesAction;

                objet6.MenuItems.Add(objet3);
                objet6.MenuItems.Add(objet4);
                objet6.MenuItems.Add(objet5);
                ctxMenu.MenuItems.Add(objet6);


                this.ContextMenu = ctxMenu;
                // Runs on every opening of the menu, so the mammitis entry follows the current
                // site's species.
                this.ContextMenu.Popup += PopupAction;
            }

            // The default filter is NbEventsRec EGAL 100. EventsWithFilter does not turn it into a
            // Where clause; it keeps only the 100 most recent events.
            filtresEvent = new List<Filtre>();
            Filtre filtre = new Filtre();
            Critere critere = new Critere();
            critere.Code = "NbEventsRec";
            critere.Libelle = "Nombre d'évenements récents";
            filtre.Critere = critere;
            Operateur operateur = new Operateur();
            operateur.Code = "EGAL";
            operateur.Libelle = "égal à";
            filtre.Operateur = operateur;
            filtre.Valeur = "100";
            filtresEvent.Add(filtre);
        }


        /// <summary>
        /// Left empty: this node opens no properties dialog.
        /// </summary>
        public override void ouvrirProprietes(object objetConcerne, IRafraichissable objetARafraichir)
        {

        }

        /// <summary>
        /// Renvoie le site conserne en fonction de l'origine de l'appel
        /// </summary>
        /// <param name="sender">Objet retourne lors de l'evenement clic</param>
        /// <param name="typeAcces">Type d'appel "TV" ou "LV"</param>
        /// <returns>Site conserne</returns>
        private Site getSiteConcerne(object sender, out string typeAcces)
        {
            Site site = null;
            typeAcces = "";

            // The menu items sit either directly in the context menu ("Filtrer", "Annuler le
            // Filtre") or one level down under "Imprimer". The parent chain therefore climbs one
            // or two levels to reach the ContextMenu, and deeper nesting would fail the cast.
            MenuItem objetCliquome = (MenuItem)sender;

            ContextMenu contxtMenu = null;
            if (objetCliquome.Parent is ContextMenu)
            {
                contxtMenu = (ContextMenu)objetCliquome.Parent;
            }
            else
            {
                MenuItem parent = (MenuItem)objetCliquome.Parent;
                contxtMenu = (ContextMenu)parent.Parent;
            }

            // SourceControl is the control the menu was opened over. From the object list view, a
            // Site is returned only when exactly one object is selected; otherwise the result is
            // null and typeAcces stays "". Any other control yields ObjetLie and "TV".
            Control ctrl = contxtMenu.SourceControl;

            if (ctrl is DRAVEREXObectListView)
            {
                DRAVEREXObectListView listView = (DRAVEREXObectListView)ctrl;
                int objSelected = listView.SelectedObjects.Count;

                //Une selection simple
                if (objSelected == 1)
                {
                    site = (Site)listView.SelectedObjects[0];
                    typeAcces = "LV";
                }
            }
            else
            {
                //Objet Liee
                site = (Site)ObjetLie;
                typeAcces = "TV";

            }

            return site;
        }

        /// <summary>
        /// Fonction de filtrage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FiltrerEventAction(Object sender, EventArgs e)
        {
            //Recuperation du site conserne
            string typeAcces = null;
            // The site resolved here is not used further. The form gets this node through
            // SiteNodeAppelant and a BindingList wrapping the current filter list.
            Site site = getSiteConcerne(sender, out typeAcces);

            FiltrerEventForm form =
                 new FiltrerEventForm();

            if (filtresEvent != null)
                form.FiltresEvent = new BindingList<Filtre>(filtresEvent);

             form.SiteNodeAppelant = this;
             form.initialiseComposants();
            form.Show();

        }

        /// <summary>
        /// Iterates events without a null check, so EventsWithFilter (or the Events setter) must
        /// have run first.
        /// </summary>
        public void refreshEvents()
        {
            Cursor.Current = Cursors.WaitCursor;

            //Collapse
            this.Collapse();
            // Existing children are dropped so that repeated refreshes do not duplicate event
            // nodes.
            this.Nodes.Clear();

            EvenementTreeNode eventNode = null;
            foreach (Evenement ev in events)
            {
                eventNode = new EvenementTreeNode("HistoEvenementsTvLv");
                eventNode.ObjetLie = ev;

                //ATTENTION : << BESOIN POUR LAZY LOAD
                eventNode.Nodes.Add("");

                this.Nodes.Add(eventNode);

            }

            // The list view is reloaded from the same events, so the tree and the list always show
            // the same set.
            this.chargementEventsLV();



            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Clears every column and empties the rows before adding columns again, so that repeated
        /// calls do not pile up duplicate columns.
        /// </summary>
        public void chargementEventsLV()
        {
            //REFRESH INFOS CHAMPS + BOUTON +FILTRES
            ListView.AllColumns.Clear();
            ListView.SetObjects(new List<Evenement>());

            //Implementation des colonnes a part
            //1ere colonne

            OLVColumn desc = new OLVColumn();
            desc.Text = "Dates";
            desc.AspectName = "Description";
            desc.ImageAspectName = "Icon";
            ListView.addDescribedTaskRenderer(desc, "EventRefLibelle", 400);
            ListView.AllColumns.Add(desc);


            OLVColumn dateC = new OLVColumn();
            dateC.Text = "Date";
            dateC.AspectName = "Date";
            // "{0:d}" renders the short date pattern of the current culture, with no time part.
            dateC.AspectToStringFormat = "{0:d}";
            ListView.AllColumns.Add(dateC);

            OLVColumn dateFin = new OLVColumn();
            dateFin.Text = "Fin";
            dateFin.AspectName = "DateFin";
            dateFin.AspectToStringFormat = "{0:d}";
            ListView.AllColumns.Add(dateFin);

            OLVColumn valide = new OLVColumn();
            valide.Text = "Validé";
            // Maps Valide to a key: 0 gives "Non"; 1 gives "OuiModif" when Histo is "O" and "Oui"
            // otherwise; any other value gives "Suppr". Rows that are not Evenement get null.
            valide.AspectGetter =
                delegate(object row)
                {
                    if (row is Evenement)
                    {
                        if (((Evenement)row).Valide == 0)
                        {
                            return "Non";
                        }
                        else if (((Evenement)row).Valide == 1)
                        {
                            if (((Evenement)row).Histo == "O")
                                return "OuiModif";
                            else
                                return "Oui";
                        }
                        else
                            return "Suppr";
                    }
                    else
                        return null;
                };


            // The array holds pairs of a key from the aspect getter and an image index, so "Non"
            // and "Oui" share the same image.
            valide.Renderer = new MappedImageRenderer(
                new Object[] { "Non", (Int32)9, "Oui", (Int32)9, "OuiModif", (Int32)76, "Suppr", (Int32)75});
            ListView.AllColumns.Add(valide);

            OLVColumn libelle = new OLVColumn();
            libelle.Text = "Libellé";
            libelle.AspectName = "Libelle";
            ListView.AllColumns.Add(libelle);


            OLVColumn delaisViande = new OLVColumn();
            delaisViande.Text = "Délais viande";
            delaisViande.AspectName = "DelaisViande";
            ListView.AllColumns.Add(delaisViande);


            OLVColumn delaisLait = new OLVColumn();
            delaisLait.Text = "Délais lait";
            // ObjetLie must be a Site with a species here; poultry sites relabel the milk delay
            // column as eggs.
            if (((Site)ObjetLie).Espece.isVolaille())
                delaisLait.Text = "Délais oeufs";
            delaisLait.AspectName = "DelaisLait";
            ListView.AllColumns.Add(delaisLait);

            OLVColumn numAnimal = new OLVColumn();
            numAnimal.Text = "Numéro animal";
            numAnimal.AspectName = "AnimalRef";
            ListView.AllColumns.Add(numAnimal);



            OLVColumn detailsCol = new OLVColumn();
            detailsCol.Text = "Commentaire";
            detailsCol.AspectName = "Commentaire";
            ListView.AllColumns.Add(detailsCol);

            // Columns are rebuilt only after all of them are in AllColumns, and then the rows are
            // set.
            ListView.RebuildColumns();
            ListView.SetObjects(events);

            // Counts the rows actually in the list view after SetObjects.
            infosLabel.Text = ListView.Items.Count + " élément(s)";

            //menu contextuel particulier a objectListview
            EvenementTreeNode menuNode = new EvenementTreeNode("HistoEvenementsTvLv");
            // A temporary event node built for the same tree supplies its context menu, so
            // right-clicks in the list use the event menu rather than this node's menu.
            ListView.ContextMenu = menuNode.ContextMenu;

        }

        /// <summary>
        /// reinit forces a reload from the DAO. Otherwise the filters run on whatever events
        /// currently holds, which may already be a filtered result.
        /// </summary>
        public void EventsWithFilter(Boolean reinit)
        {
            Cursor.Current = Cursors.WaitCursor;

            List<Evenement> listt = new List<Evenement>();

            if (events == null || reinit)
            {
                EvenementDAO dao = new EvenementDAO();
                events = dao.getEvenementsBySite((Site)ObjetLie);
            }

            if (filtresEvent != null && filtresEvent.Count > 0)
            {
                Func<Evenement, bool> egal = null;
                Func<Evenement, bool> different = null;
                Func<Evenement, bool> commence = null;
                Func<Evenement, bool> termine = null;
                Func<Evenement, bool> contient = null;
                Func<Evenement, bool> superieur = null;
                Func<Evenement, bool> inferieur = null;

                // The Where calls below are deferred, so no filter is evaluated until AddRange
                // enumerates temp after the loop.
                IEnumerable<Evenement> temp = events.ToArray();

                int nbEventsRec = 0;
                for (int i = 0; i < filtresEvent.Count; i++)
                {
                    Filtre item = filtresEvent[i];
                    // Every operator delegate is reset to accept-all for each filter. An operator
                    // that the current criterion does not define therefore keeps all events,
                    // instead of reusing a previous filter's test.
                    egal = different = commence = termine = contient = superieur = inferieur = (Evenement a) => true;
                    // Each filter fills the operator delegates for its own criterion. An operator
                    // the criterion does not define keeps every event. Each Where receives the
                    // delegate value current at that moment.
                    switch (item.Critere.Code)
                    {

                        case "Date":
                            DateTime dateSaisie = Convert.ToDateTime(item.Valeur);
                            // egal requires the event's Date to equal midnight of the entered day
                            // exactly. superieur and inferieur compare against the full entered
                            // value and are inclusive. For example, SUPERIEUR d and INFERIEUR e
                            // together keep events with d <= Date <= e.
                            egal = a => a.Date.CompareTo(dateSaisie.Date) == 0;
                            superieur = a => a.Date.CompareTo(dateSaisie) >= 0;
                            inferieur = a => a.Date.CompareTo(dateSaisie) <= 0;
                            break;
                        case "Type":
                            egal = a => a.Type.Equals(item.Valeur);
                            different = a => !a.Type.Equals(item.Valeur);
                            commence = a => a.Type.StartsWith(item.Valeur);
                            termine = a => a.Type.EndsWith(item.Valeur);
                            contient = a => a.Type.Contains(item.Valeur);
                            break;
                        case "Libelle":
                            // Libelle and EventRef compare in upper case, so they ignore case.
                            // Type, Commentaire and NumAnimal compare with case.
                            egal = a => a.Libelle.ToUpper().Equals(item.Valeur.ToUpper());
                            different = a => !a.Libelle.ToUpper().Equals(item.Valeur.ToUpper());
                            commence = a => a.Libelle.ToUpper().StartsWith(item.Valeur.ToUpper());
                            termine = a => a.Libelle.ToUpper().EndsWith(item.Valeur.ToUpper());
                            contient = a => a.Libelle.ToUpper().Contains(item.Valeur.ToUpper());
                            break;
                        case "Valide":
                            // Valeur is parsed again for every event tested, inside the lambda.
                            egal = a => a.Valide.Equals(Int32.Parse(item.Valeur));
                            different = a => !a.Valide.Equals(Int32.Parse(item.Valeur));
                            break;
                        case "NumAnimal":
                            // A null Numero_origine is treated as an empty string, so "égal à" an
                            // empty value matches events with no number.
                            egal = a => { return ((a.Numero_origine == null) ? "" : a.Numero_origine).Equals(item.Valeur); };
                            different = a => { return !((a.Numero_origine == null) ? "" : a.Numero_origine).Equals(item.Valeur); };
                            commence = a => { return ((a.Numero_origine == null) ? "" : a.Numero_origine).StartsWith(item.Valeur); };
                            termine = a => { return ((a.Numero_origine == null) ? "" : a.Numero_origine).EndsWith(item.Valeur); };
                            contient = a => { return ((a.Numero_origine == null) ? "" : a.Numero_origine).Contains(item.Valeur); };
                            break;
                        case "Commentaire":
                            egal = a => a.Commentaire.Equals(item.Valeur);
                            different = a => !a.Commentaire.Equals(item.Valeur);
                            commence = a => a.Commentaire.StartsWith(item.Valeur);
                            termine = a => a.Commentaire.EndsWith(item.Valeur);
                            contient = a => a.Commentaire.Contains(item.Valeur);
                            break;
                        case "EventRef":
                            egal = a => a.EventRefLibelle.ToUpper().Equals(item.Valeur.ToUpper());
                            different = a => !a.EventRefLibelle.ToUpper().Equals(item.Valeur.ToUpper());
                            commence = a => a.EventRefLibelle.ToUpper().StartsWith(item.Valeur.ToUpper());
                            termine = a => a.EventRefLibelle.ToUpper().EndsWith(item.Valeur.ToUpper());
                            contient = a => a.EventRefLibelle.ToUpper().Contains(item.Valeur.ToUpper());
                            break;
                    }

                    switch (item.Operateur.Code)
                    {
                        case "EGAL":
                            // With NbEventsRec, EGAL stores the count instead of filtering. If
                            // several NbEventsRec filters are present, the last one wins. Any
                            // other operator on this criterion uses an accept-all delegate.
                            if (item.Critere.Code.Equals("NbEventsRec"))
                                nbEventsRec = Convert.ToInt32(item.Valeur);
                            else
                            temp = temp.Where<Evenement>(egal);
                            break;
                        case "DIFFERENT":
                            temp = temp.Where<Evenement>(different);
                            break;
                        case "COMMENCE":
                            temp = temp.Where<Evenement>(commence);
                            break;
                        case "TERMINE":
                            temp = temp.Where<Evenement>(termine);
                            break;
                        case "CONTIENT":
                            temp = temp.Where<Evenement>(contient);
                            break;
                        case "SUPERIEUR":
                            temp = temp.Where<Evenement>(superieur);
                            break;
                        case "INFERIEUR":
                            temp = temp.Where<Evenement>(inferieur);
                            break;
                    }
                }
                // The limit applies after all Where filters. For example, 250 events that pass the
                // filters with a value of 100 leave the 100 most recent by Date. A value of 0 or
                // less means no limit.
                if (nbEventsRec > 0)
                    temp = temp.OrderByDescending<Evenement, System.DateTime>(a => a.Date).Take(nbEventsRec);
                listt.AddRange(temp);
                // Events now holds only the filtered events, replacing the loaded list.
                Events = listt;

            }
            else
            {
                // With no filters, Events becomes a new list holding every event in events.
                listt.AddRange(events.ToArray());
                Events = listt;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Annulation du filtre des evenements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AnnulerFiltreEventAction(Object sender, EventArgs e)
        {
            // Answering No returns at once, leaving the events and filters untouched.
            DialogResult res = MessageBox.Show("Si vous annulez le filtre, le temps pour l'affichage de l'ensemble des évènements risque d'être très long." + Environment.NewLine + "Voulez vous continuer ?", "Annulation de filtre", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (res == DialogResult.No)
                return;
            
            Cursor.Current = Cursors.WaitCursor;

            //Recuperation du site conserne
            string typeAcces = null;
            Site site = getSiteConcerne(sender, out typeAcces);

            EvenementDAO dao = new EvenementDAO();
         
            // Reloads every event of the resolved site and empties both filter lists, so the next
            // EventsWithFilter call applies no filter and no event-count limit.
            events = dao.getEvenementsBySite(site);

            filtres = new List<Filtre>();
            filtresEvent = new List<Filtre>();

            //CHOISIR LE BON TYPE D'ACCES ET APPELER LE BON FILTRE
            if (typeAcces.Equals("TV"))
            {
                this.Collapse();
                this.Expand();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The three print actions differ only in the Edition code. Each passes the current
        /// filtered Events and the translated filters, then shows the form modally after load.
        /// </summary>
        private void BilanSanitaireAction(Object sender, EventArgs e)
        {
            string typeAcces = null;
            Site site = getSiteConcerne(sender, out typeAcces);
            BilanEvenementFiltreForm filtre = new BilanEvenementFiltreForm();
            filtre.SiteConcerne = site;
            filtre.EventsFiltres = this.Events;
            filtre.FiltreFrancais = FiltreHelper.Traduction(this.FiltresEvent);
            filtre.Edition = "BILAN";
            filtre.load();
            filtre.ShowDialog();
        }

        private void ListeTraitementsAction(Object sender, EventArgs e)
        {
            string typeAcces = null;
            Site site = getSiteConcerne(sender, out typeAcces);

            // Same flow as BilanSanitaireAction, with the Edition code "LISTE_TRAIT".
            BilanEvenementFiltreForm filtre = new BilanEvenementFiltreForm();
            filtre.SiteConcerne = site;
            filtre.EventsFiltres = this.Events;
            filtre.FiltreFrancais = FiltreHelper.Traduction(this.FiltresEvent);
            filtre.Edition = "LISTE_TRAIT";
            filtre.load();

            filtre.ShowDialog();
        }

        private void ListeMammitesAction(Object sender, EventArgs e)
        {
            string typeAcces = null;
            Site site = getSiteConcerne(sender, out typeAcces);

            // Same flow, with the Edition code "LISTE_MAMM". PopupAction shows this entry only for
            // species codes "1", "2" and "3".
            BilanEvenementFiltreForm filtre = new BilanEvenementFiltreForm();
            filtre.SiteConcerne = site;
            filtre.EventsFiltres = this.Events;
            filtre.FiltreFrancais = FiltreHelper.Traduction(this.FiltresEvent);
            filtre.Edition = "LISTE_MAMM";
            filtre.load();


            filtre.ShowDialog();
        }


        private void PopupAction(Object sender, EventArgs e)
        {
            // With no linked site, or any other species code, the mammitis list entry is hidden.
            Site site = (Site)ObjetLie;

            if (site != null && (site.Espece.Code.Equals("3") || site.Espece.Code.Equals("2") || site.Espece.Code.Equals("1")))
            {

                // The lookup by name returns null when no "PRINT3" item exists, in which case
                // nothing is changed.
                MenuItem printM = this.ContextMenu.MenuItems["PRINT3"];
                if (printM != null)
                    printM.MenuItems["LISTE_MAMM"].Visible = true;

            }
            else
            {
                MenuItem printM = this.ContextMenu.MenuItems["PRINT3"];
                if (printM != null)
                    printM.MenuItems["LISTE_MAMM"].Visible = false;

            }
        }
    }
}
