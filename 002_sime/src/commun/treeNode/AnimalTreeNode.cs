/*
 * Represents one Animal as a node in a Windows Forms tree, with a context menu to create a health
 * event, a sample or a surgical intervention, and to print the animal's health sheet. Setting
 * Animal updates the node's label and icon and registers a LienModelVue with DraverexController;
 * the IRafraichissable methods then refresh the node when the animal changes. Each menu handler
 * gets its target animals from getAnimauxConcernes: the selected rows if the menu was opened from
 * an ObjectListView, otherwise this node's own animal. The first target animal seeds the new
 * object, which is then edited in a modal form. Printing merges each animal's validated events,
 * samples and interventions, turns them into TraitementReport rows with meat and milk or egg
 * withdrawal dates, and opens one report window per animal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.commun.business;
using sime.commun.form;
using draverex;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.treenode;
using sime.sanitaire.business;
using sime.sanitaire.report;
using sime.ServiceReferenceMargauP;
using sime.commun.helper;
using System.Linq;

namespace sime.commun.treeNode
{
    /// <summary>
    /// Tree node bound to one Animal. Its Name is the NAME constant, and its context menu is built
    /// once in the constructor. PopupAction reads Tvlv.Name when the menu opens, so Tvlv must be
    /// set before the user right-clicks the node.
    /// </summary>
    class AnimalTreeNode : TreeNode, IRafraichissable
    {        
        /// <summary>
        /// Used as the node's Name, returned by getNomObjet and mixed into GetHashCode.
        /// </summary>
        public const string NAME = "ANIMAL_TN";

        private Animal animal;
        /// <summary>
        /// Owning form. The menu handlers cast it to SuiviSanitaireTvlv to prefill dates, and
        /// PopupAction uses its Name to pick which menu items stay visible.
        /// </summary>
        private Form tvlv;

        /// <summary>
        /// The setter reads Numero and Icon right away, so the value must not be null. Each
        /// assignment registers a new LienModelVue with DraverexController, including the
        /// reassignment done by refresh.
        /// </summary>
        public Animal Animal {
            get { return animal; }
            set { this.animal = value;
            this.Text = "Animal numéro " + animal.Numero;
            this.ImageIndex = animal.Icon;
            this.SelectedImageIndex = animal.Icon;
            DraverexController.AJOUTE(new LienModelVue(animal, this)); }
        }
        public Form Tvlv
        {
            get { return tvlv; }
            set { tvlv = value; }
        }

        /// <summary>
        /// Builds the four menu items. Their Name strings are the keys PopupAction looks up in
        /// MenuItems, so renaming an item here breaks the hide logic there.
        /// </summary>
        public AnimalTreeNode()
        {
            this.Name = NAME;

            ContextMenu menu = new ContextMenu();

            MenuItem nvEvenMI = new MenuItem();
            nvEvenMI.Text = "Nouvel évènement sanitaire";
            nvEvenMI.Name = "NV_EV_SANITAIRE";
            nvEvenMI.Click += new EventHandler(this.NouvelEvenementAction);
            menu.MenuItems.Add(nvEvenMI);

            MenuItem nvPrelMI = new MenuItem();
            nvPrelMI.Text = "Nouveau prélèvement";
            nvPrelMI.Name = "NV_PRELEVEMENT";
            nvPrelMI.Click += new EventHandler(this.NouveauPrelevementAction);
            menu.MenuItems.Add(nvPrelMI);

            MenuItem nvIntervMI = new MenuItem();
            nvIntervMI.Text = "Nouvelle intervention";
            nvIntervMI.Name = "NV_INTERV_CHIR";
            nvIntervMI.Click += new EventHandler(this.NouvelleInterventionAction);
            menu.MenuItems.Add(nvIntervMI);

            MenuItem print = new MenuItem();
            print.Text = "Imprimer la fiche sanitaire";
            print.Name = "PRINT";
            print.Click += new EventHandler(this.ImprimerFicheAction);
            menu.MenuItems.Add(print);

            this.ContextMenu = menu;
            // Popup is hooked after the menu is assigned, so PopupAction runs each time the menu
            // opens, just before it is drawn.
            this.ContextMenu.Popup += new EventHandler(this.PopupAction);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the menu exists before the owning form is
        /// stored.
        /// </summary>
        public AnimalTreeNode(Form tvlv)
            : this()
        {
            this.tvlv = tvlv;
        }

        /// <summary>
        /// Opens EvenementForm for one or more animals. Species and site come from the first
        /// animal, which is also set as the event's Animal, and the full list goes to
        /// AnimauxConcernes. An empty selection does nothing.
        /// </summary>
        private void NouvelEvenementAction(object sender, EventArgs e)
        { 
            List<Animal> animaux = getAnimauxConcernes(sender);
            if (animaux.Count > 0)
            {
                string espece = animaux[0].Espece;
                Site site = animaux[0].Site;
                Evenement eve = new Evenement();
                if (tvlv != null)
                {
                    SuiviSanitaireTvlv sst = tvlv as SuiviSanitaireTvlv;
                    // With no requested date, the event date becomes DateTime(1,1,1). This is the
                    // same "no date" value the print code tests for, unlike the sample handler,
                    // which falls back to today.
                    eve.Date = sst.DatePresenceDemandee ?? new DateTime(1, 1, 1);
                }
                EvenementForm evenementForm = new EvenementForm();
                eve.Animal = animaux[0];
                evenementForm.Evenement = eve;
                evenementForm.AnimauxConcernes = animaux;
                evenementForm.CodeEspece = espece;
                evenementForm.SiteEnCours = site;
                // The title gives the count for a multiple selection, for example "… pour les 3
                // animaux sélectionnés", and the animal number otherwise.
                if (animaux.Count > 1)
                    evenementForm.Text = "Nouvel évènement sanitaire pour les " + animaux.Count + " animaux sélectionnés";
                else
                    evenementForm.Text = "Nouvel évènement sanitaire pour l'animal numéro " + animaux[0].Numero;
                // load runs after every property has been assigned, so the form initialises from
                // the final event, species and site. The dialog is then shown modally.
                evenementForm.load();
                evenementForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens PrelevementForm prefilled with the first animal and its site. NbAnimaux is set to
        /// 1 whatever the selection size, and the full list is passed through AnimauxConcernes. An
        /// empty selection does nothing.
        /// </summary>
        private void NouveauPrelevementAction(object sender, EventArgs e)
        {
            List<Animal> animaux = getAnimauxConcernes(sender);
            if (animaux.Count > 0)
            {
                Site site = animaux[0].Site;
                PrelevementForm prelevementForm = new PrelevementForm();
                Prelevement prelevement = new Prelevement();
                prelevement.Site = site;
                prelevement.NbAnimaux = 1;
                prelevement.Animal = animaux[0];
                if (tvlv != null)
                {
                    SuiviSanitaireTvlv sst = tvlv as SuiviSanitaireTvlv;
                    // The date is set only when an owning form exists. It uses the requested
                    // presence date if there is one, else today.
                    prelevement.Date = sst.DatePresenceDemandee ?? DateTime.Today;
                }
                if (animaux.Count > 1)
                    prelevementForm.Text = "Nouveau prélèvement pour les " + animaux.Count + " animaux sélectionnés";
                else
                    prelevementForm.Text = "Nouveau prélèvement pour l'animal numéro " + animaux[0].Numero;

                // The sample is bound to the form's binding source before initialisation runs, so
                // initialisation works on this object.
                prelevementForm.prelevementBindingSource.DataSource = prelevement;
                prelevementForm.AnimauxConcernes = animaux;
                prelevementForm.initialisation();
                prelevementForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens InterventionChirForm for the first selected animal only. The associated farm comes
        /// from getElevageAssocie, and its Hopital becomes the creation site.
        /// </summary>
        private void NouvelleInterventionAction(object sender, EventArgs e)
        {
            List<Animal> animaux = getAnimauxConcernes(sender);
            if (animaux.Count > 0)
            {
                ElevageAssocie elevageHop = getElevageAssocie(sender);
                InterventionChirurgicale interventionChir = new InterventionChirurgicale();
                interventionChir.SiteCrea = elevageHop.Hopital;
                interventionChir.ElevageAssocie = elevageHop;
                interventionChir.Animal = animaux[0];
                // majInfosAnimal is called after Animal is assigned, so it works on the chosen
                // animal.
                interventionChir.majInfosAnimal();
                InterventionChirForm interventionForm = new InterventionChirForm();
                interventionForm.InterventionChirurgicale = interventionChir;
                interventionForm.AnimalRenseigne = true;
                interventionForm.load();
                // DraverexController.ObjetPere is set to the animal before the modal dialog opens,
                // so it holds that animal while the form is in use.
                DraverexController.ObjetPere = animaux[0];
                interventionForm.ShowDialog();
            }
        }

        /// <summary>
        /// Finds the ElevageAssocie behind the clicked menu. sender must be a MenuItem whose Parent
        /// is the ContextMenu. From a DRAVEREXObectListView the farm is the list's CreateurListe.
        /// Otherwise this node's parent must be an ElevageAssocieTreeNode; any other source throws
        /// InvalidCastException on the casts.
        /// </summary>
        private ElevageAssocie getElevageAssocie(object sender)
        {
            ElevageAssocie elevageHop = null;
            MenuItem menu = (MenuItem)sender;
            ContextMenu menuCtx = (ContextMenu)menu.Parent;
            Control ctrl = menuCtx.SourceControl;
            if (ctrl is DRAVEREXObectListView)
            {
                DRAVEREXObectListView olv = (DRAVEREXObectListView)ctrl;
                elevageHop = (ElevageAssocie)olv.CreateurListe;
            }
            else
            {
                ElevageAssocieTreeNode eatn = (ElevageAssocieTreeNode)this.Parent;
                elevageHop = (ElevageAssocie)eatn.ObjetLie;
            }
            return elevageHop;
        }

        /// <summary>
        /// Builds and shows one Crystal report per target animal. Rows come from that animal's
        /// validated events, samples and surgical interventions. The first row of the sorted rows
        /// also carries the meat and milk or egg withdrawal labels.
        /// </summary>
        private void ImprimerFicheAction(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CrystalReport3 report = new CrystalReport3();

                // One TraitementDAO is shared by every animal and event in this call.
                TraitementDAO traitDAO = new TraitementDAO();

                List<Animal> animaux = getAnimauxConcernes(sender);
                foreach (Animal animal in animaux)
                {
                    // Empty strings mean no weighing is known. They stay empty unless the species
                    // code is "5" and the animal is an AnimalPorcin with a weighing returned by
                    // the service.
                    string poids = "";
                    string datePesee = "";
                    string errorWS;
                    if (animal.Espece.Equals("5"))
                    {
                        MargauPServiceImplClient client = ConnexionWsHelper.getPorcinService(out errorWS);
                        AnimalPorcin ap = animal as AnimalPorcin;
                        if (ap != null)
                        {
                            // Asks the service for the latest weighings up to today for the
                            // animal's NumNation on its site's IdentifiantBD, and uses only the
                            // first element returned.
                            pesee[] pesees = client.getLastPeseesByAnimalAtDate(ap.Site.IdentifiantBD, new String[] { ap.NumNation }, DateTime.Today);
                            if (pesees != null && pesees.Length > 0)
                            {
                                // The weight is divided by 1000 and turned into text with the
                                // current culture. For example, 85500 becomes "85.5" (or "85,5"
                                // under French settings); " kg" is added later.
                                poids = (pesees[0].poids / 1000d) + "";
                                datePesee = pesees[0].dPesee.ToShortDateString();
                            }
                        }
                    }

                    // Age in days since birth, rounded to a whole number. The "0,0" pattern adds
                    // group separators and forces at least two digits: 1234 gives "1,234" in
                    // en-US, and 5 gives "05".
                    double agrGlob = (DateTime.Today - animal.DateNaissance).TotalDays;
                    String agrGlobale = String.Format("{0:0,0}", Math.Round(agrGlob, 0));

                    List<TraitementReport> trRepLst = new List<TraitementReport>();

                    // DateTime(1,1,1) means "no withdrawal date yet". Each treatment may push
                    // these forward, and the print step shows them only when they differ from this
                    // value.
                    DateTime delaiViande = new DateTime(1, 1, 1);
                    DateTime delaiLait = new DateTime(1, 1, 1);

                    EvenementDAO evenementDAO = new EvenementDAO();
                    List<Evenement> evenements = evenementDAO.getEvenementByAnimal(animal);
                    IEnumerable<Evenement> evenementsSorted = evenements.ToArray();
                    // Only events whose Valide equals 1 are kept. Samples and interventions are
                    // not filtered this way.
                    evenementsSorted = evenementsSorted.Where(ev => ev.Valide.Equals(1));

                    PrelevementDAO prelevementDAO = new PrelevementDAO();
                    List<Prelevement> prelevements = prelevementDAO.getPrelevementByAnimal(animal);

                    InterventionChirurgicaleDAO interventionChirurgicaleDAO = new InterventionChirurgicaleDAO();
                    List<InterventionChirurgicale> interventionChirurgicales = interventionChirurgicaleDAO.getInterventionsChirByAnimal(animal);

                    List<EventAnimal> events = new List<EventAnimal>();
                    events.AddRange(evenementsSorted);
                    events.AddRange(prelevements);
                    events.AddRange(interventionChirurgicales);
                    // Events, samples and interventions are merged as EventAnimal and sorted by
                    // the ordering EventAnimal defines, so the withdrawal logic sees them in that
                    // order.
                    events.Sort();

                    // Délais
                    bool viandeInterdit = false;
                    // Once either flag is true it stays true for the rest of this animal, and
                    // later treatments no longer set delay days or push the matching date.
                    bool laitInterdit = false;
                    foreach (EventAnimal eventAnimal in events)
                    {
                        // Each merged item matches at most one of the three cast checks below
                        // (Evenement, Prelevement, InterventionChirurgicale). Anything else adds
                        // no row.
                        Evenement evenement = eventAnimal as Evenement;
                        if (evenement != null)
                        {
                            // A "TRAIT" event gives one row per Traitement. It gives no row at all
                            // if it has no treatments. Any other event type gives a single row
                            // with no product.
                            if (evenement.Type.Equals("TRAIT"))
                            {
                                List<Traitement> traitements = traitDAO.getTraitementByEvenement(evenement);
                                foreach (Traitement tr in traitements)
                                {
                                    TraitementReport trRep = new TraitementReport();
                                    trRep.Id = tr.Id;
                                    trRep.NumeroAnimal = animal.Numero;
                                    trRep.DateNaissanceAnimal = animal.DateNaissance.ToShortDateString();
                                    trRep.SexeAnimal = animal.Sexe;
                                    trRep.Espece = animal.Espece;
                                    if (animal is AnimalPorcin)
                                    {
                                        trRep.Transgene = ((AnimalPorcin)animal).Transgene;
                                    }
                                    else
                                    {
                                        trRep.Transgene = "00";
                                    }
                                    // A transgene code other than "00" makes meat forbidden,
                                    // whatever the product codes say.
                                    if (!trRep.Transgene.Equals("00")) viandeInterdit = true;
                                    // Unit and site names are joined with a newline, so they print
                                    // on two lines.
                                    trRep.Unite = animal.Site.Unite.Nom + "\n" + animal.Site.Nom;
                                    trRep.Poids = "";
                                    if (!poids.Equals("")) trRep.Poids = poids + " kg";
                                    if (!datePesee.Equals("")) trRep.DatePesee = "(date pesée : " + datePesee + ")";
                                    trRep.AgrGlobal = agrGlobale + " jours";
                                    trRep.Evement = tr.Evenement.Date.ToShortDateString() + " : " + tr.Evenement.EventRefLibelle;
                                    trRep.Debut = tr.Evenement.Date;
                                    // A null DateFin becomes the DateTime(1,1,1) value, which
                                    // leaves Fin empty and keeps the single-date label. A real end
                                    // date turns the label into a "Du … au …" range.
                                    DateTime dateFin = tr.Evenement.DateFin ?? new DateTime(1, 1, 1);
                                    trRep.Fin = "";
                                    if (!dateFin.Equals(new DateTime(1, 1, 1)))
                                    {
                                        trRep.Fin = dateFin.ToShortDateString();
                                        trRep.Evement = "Du " + tr.Evenement.Date.ToShortDateString() + " au " + dateFin.ToShortDateString() + " : " + tr.Evenement.EventRefLibelle;
                                    }
                                    // For a mastitis event, the teat labels are appended in list
                                    // order. Two teats labelled X and Y give " ( X, Y )", and an
                                    // empty or null list adds nothing.
                                    if (tr.Evenement.EventRef.isMammite())
                                    {
                                        MammiteDAO mDAO = new MammiteDAO();
                                        List<Trayon> trayons = mDAO.getTrayonsByMammite(mDAO.getMammiteByEvenement(tr.Evenement));
                                        if (trayons != null && trayons.Count > 0)
                                        {
                                            string tryStr = " (";
                                            foreach (Trayon tr1 in trayons)
                                            {
                                                if (tr1.Equals(trayons.First()))
                                                {
                                                    tryStr = tryStr + " " + TrayonCodeDAO.getTrayonCodeByCode(tr1.TrayonCode).Libelle;
                                                }
                                                else
                                                {
                                                    tryStr = tryStr + ", " + TrayonCodeDAO.getTrayonCodeByCode(tr1.TrayonCode).Libelle;
                                                }

                                            }
                                            trRep.Evement = trRep.Evement + tryStr + " )";
                                        }
                                    }
                                    trRep.Evement = trRep.Evement + " - Traitement";
                                    trRep.Date = tr.Date;
                                    trRep.HeureOuMoment = "";
                                    // A non-blank Heure wins. Otherwise a non-blank Moment code is
                                    // replaced by its EventMoment label. If both are blank the
                                    // field stays empty.
                                    if (tr.Heure != null && !tr.Heure.Trim().Equals(""))
                                    {
                                        trRep.HeureOuMoment = tr.Heure;
                                    }
                                    else if (tr.Moment != null && !tr.Moment.Trim().Equals(""))
                                    {
                                        EventMoment moment = EventMomentDAO.getEventMomentByCode(tr.Moment);
                                        trRep.HeureOuMoment = moment.Libelle;
                                    }
                                    // The dose text is the quantity and the unit label, for
                                    // example "2.5 ml".
                                    trRep.Dose = tr.Quantite + "";
                                    trRep.Dose = trRep.Dose + " " + tr.UniteProdLibelle;
                                    trRep.VoieAdm = tr.VoieAdmLibelle;
                                    trRep.NomProduit = tr.NomProduit;
                                    trRep.NumLotFabric = "lot : " + tr.NumLotFabric;
                                    trRep.Famille = "";
                                    if (tr.Produit != null) trRep.Famille = tr.Produit.FamilleProd.Libelle;
                                    trRep.Ordonnance = "";
                                    if (!tr.RefOrdonnance.Trim().Equals("")) trRep.Ordonnance = "Ordonnance : " + tr.RefOrdonnance;
                                    trRep.NomPersonne = "Opérateur : " + tr.getOperateur().Nom + " " + tr.getOperateur().Prenom;
                                    // Milk rule: a product coded INTERDIT sets the prohibition.
                                    // Otherwise the date is the treatment date plus DelaisLait
                                    // days, and the latest one is kept. For example, 10 March + 7
                                    // days gives 17 March; a later 12 March + 3 days gives 15
                                    // March, so 17 March stays.
                                    if (!laitInterdit)
                                    {
                                        if (tr.CodeLait != null && tr.CodeLait.Equals(Produit.INTERDIT))
                                        {
                                            laitInterdit = true;
                                        }
                                        else
                                        {
                                            int delaiLaitEvenement = tr.DelaisLait ?? 0;
                                            if (delaiLaitEvenement > 0)
                                            {
                                                trRep.DelaisLait = delaiLaitEvenement;
                                                DateTime delaiLaitTraitement = tr.Date.AddDays(delaiLaitEvenement);
                                                if (delaiLaitTraitement.CompareTo(delaiLait) > 0)
                                                    delaiLait = delaiLaitTraitement;
                                            }
                                        }
                                    }

                                    // The meat rule mirrors the milk rule. Here viandeInterdit may
                                    // already be true because of the transgene check above.
                                    if (!viandeInterdit)
                                    {
                                        if (tr.CodeViande != null && tr.CodeViande.Equals(Produit.INTERDIT))
                                        {
                                            viandeInterdit = true;
                                        }
                                        else
                                        {
                                            int delaiViandeEvenement = tr.DelaisViande ?? 0;
                                            if (delaiViandeEvenement > 0)
                                            {
                                                trRep.DelaisViande = delaiViandeEvenement;
                                                DateTime delaiViandeTraitement = tr.Date.AddDays(delaiViandeEvenement);
                                                if (delaiViandeTraitement.CompareTo(delaiViande) > 0)
                                                    delaiViande = delaiViandeTraitement;
                                            }
                                        }
                                    }


                                    // A temperature of 0 or null is treated as absent and leaves
                                    // the field unset.
                                    float tmp = tr.Evenement.Temperature ?? 0;
                                    if (tmp != 0) trRep.Temperature = tmp + "";

                                    trRep.Age = "";
                                    // A null or non-positive Age leaves the age text empty.
                                    int age = tr.Age ?? 0;
                                    if (age > 0) trRep.Age = age + " jours";

                                    trRepLst.Add(trRep);
                                }
                            }
                            else // si pas de traitement
                            {
                                // Row for an event that is not a treatment. Id is 0 and NomProduit
                                // is the marker "PAS_DE_PRODUIT". Neither flag nor either
                                // withdrawal date is touched, and the event's own Libelle is
                                // appended when not blank.
                                TraitementReport trRep = new TraitementReport();
                                trRep.Id = 0;
                                trRep.NumeroAnimal = animal.Numero;
                                trRep.DateNaissanceAnimal = animal.DateNaissance.ToShortDateString();
                                trRep.SexeAnimal = animal.Sexe;
                                trRep.Espece = animal.Espece;
                                if (animal is AnimalPorcin)
                                {
                                    trRep.Transgene = ((AnimalPorcin)animal).Transgene;
                                }
                                else
                                {
                                    trRep.Transgene = "00";
                                }
                                trRep.Unite = animal.Site.Unite.Nom + "\n" + animal.Site.Nom;
                                trRep.Poids = "";
                                if (!poids.Equals("")) trRep.Poids = poids + " kg";
                                if (!datePesee.Equals("")) trRep.DatePesee = "(date pesée : " + datePesee + ")";
                                trRep.AgrGlobal = agrGlobale + " jours";
                                trRep.Evement = evenement.Date.ToShortDateString() + " : " + evenement.EventRefLibelle;
                                trRep.Debut = evenement.Date;
                                DateTime dateFin = evenement.DateFin ?? new DateTime(1, 1, 1);
                                trRep.Fin = "";
                                if (!dateFin.Equals(new DateTime(1, 1, 1)))
                                {
                                    trRep.Fin = dateFin.ToShortDateString();
                                    trRep.Evement = "Du " + evenement.Date.ToShortDateString() + " au " + dateFin.ToShortDateString() + " : " + evenement.EventRefLibelle;
                                }
                                if (evenement.Libelle != null && !evenement.Libelle.Trim().Equals("")) trRep.Evement = trRep.Evement + " - " + evenement.Libelle;
                                trRep.NomProduit = "PAS_DE_PRODUIT";
                                trRep.NumLotFabric = "";

                                float tmp = evenement.Temperature ?? 0;
                                if (tmp != 0) trRep.Temperature = tmp + "";
                                trRepLst.Add(trRep);
                            }
                        }

                        // si prélèvement
                        Prelevement prel = eventAnimal as Prelevement;
                        // Sample row. The number shown is the sample's Numero_origine, and birth
                        // date, sex, species and transgene come from prel.Animal. The unit comes
                        // from the animal being printed. Samples never affect the withdrawal flags
                        // or dates.
                        if (prel != null)
                        {
                            PrelevementDAO prelDAO = new PrelevementDAO();
                            TraitementReport trRep = new TraitementReport();
                            trRep.Id = prel.Id;
                            trRep.NumeroAnimal = prel.Numero_origine;
                            trRep.DateNaissanceAnimal = prel.Animal.DateNaissance.ToShortDateString();
                            trRep.SexeAnimal = prel.Animal.Sexe;
                            trRep.Espece = prel.Animal.Espece;
                            if (prel.Animal is AnimalPorcin)
                            {
                                trRep.Transgene = ((AnimalPorcin)prel.Animal).Transgene;
                            }
                            else
                            {
                                trRep.Transgene = "00";
                            }
                            trRep.Unite = animal.Site.Unite.Nom + "\n" + animal.Site.Nom;
                            trRep.Poids = "";
                            if (!poids.Equals("")) trRep.Poids = poids + " kg";
                            if (!datePesee.Equals("")) trRep.DatePesee = "(date pesée : " + datePesee + ")";
                            trRep.AgrGlobal = agrGlobale + " jours";
                            trRep.Evement = prel.Date.ToShortDateString() + " : " + prel.EventRefLibelle + " - Prélèvement";
                            trRep.Debut = prel.Date;
                            trRep.Fin = "";
                            trRep.NomProduit = "";
                            trRep.NumLotFabric = "";
                            trRep.Date = prel.Date;
                            trRep.NomPersonne = "Opérateur : " + prel.Utilisateur.Nom + " " + prel.Utilisateur.Prenom;
                            trRep.Recherche = prel.TypeRecherche.Libelle;
                            trRep.TypePrelevement = prel.TypePrelev.Libelle;
                            trRep.Resultat = "";
                            if (prel.Resultat != null) trRep.Resultat = prel.Resultat.Libelle;
                            trRep.Temperature = "";
                            trRep.Age = "";
                            int age = prel.Age ?? 0;
                            // An age category label takes priority over an age in days, and the
                            // days show only when positive.
                            if (prel.CategAge != null)
                            {
                                trRep.Age = prel.CategAgeLibelle;
                            }
                            else if (age > 0)
                            {
                                trRep.Age = prel.Age + " jours";
                            }
                            trRep.BonLivraison = "";
                            // The delivery note number is shown only when the sample is linked to
                            // a BonLivraison.
                            if (prel.BonLivraison != null) trRep.BonLivraison = "N° BL : " + prel.BonLivraison.Numero;

                            trRepLst.Add(trRep);

                        }

                        // Intervention rows: one per TraitementOp, or one plain row when the list
                        // is null or empty. Both paths apply the transgene rule to meat.
                        InterventionChirurgicale interv = eventAnimal as InterventionChirurgicale;
                        if (interv != null)
                        {

                            TraitementOpDAO tOpDAO = new TraitementOpDAO();
                            List<TraitementOp> tOpLst = tOpDAO.getTraitementOpByInterv(interv);

                            if (tOpLst != null && tOpLst.Count > 0)
                            {
                                foreach (TraitementOp tOp in tOpLst)
                                {
                                    TraitementReport trRep = new TraitementReport();
                                    trRep.Id = tOp.Id;
                                    trRep.NumeroAnimal = animal.Numero;
                                    trRep.DateNaissanceAnimal = animal.DateNaissance.ToShortDateString();
                                    trRep.SexeAnimal = animal.Sexe;
                                    trRep.Espece = animal.Espece;
                                    if (animal is AnimalPorcin)
                                    {
                                        trRep.Transgene = ((AnimalPorcin)animal).Transgene;
                                    }
                                    else
                                    {
                                        trRep.Transgene = "00";
                                    }
                                    if (!trRep.Transgene.Equals("00")) viandeInterdit = true;
                                    trRep.Unite = animal.Site.Unite.Nom + "\n" + animal.Site.Nom;
                                    trRep.Poids = "";
                                    if (!poids.Equals("")) trRep.Poids = poids + " kg";
                                    if (!datePesee.Equals("")) trRep.DatePesee = "(date pesée : " + datePesee + ")";
                                    trRep.AgrGlobal = agrGlobale + " jours";
                                    // The single-date label uses DateOperation, while Debut and
                                    // the range label use interv.Date. DateSortie is not nullable
                                    // and is compared directly with DateTime(1,1,1).
                                    trRep.Evement = interv.DateOperation.ToShortDateString() + " : " + interv.EventRefLibelle;
                                    trRep.Debut = interv.Date;
                                    DateTime dateFin = interv.DateSortie;
                                    trRep.Fin = "";
                                    if (!dateFin.Equals(new DateTime(1, 1, 1)))
                                    {
                                        trRep.Fin = dateFin.ToShortDateString();
                                        trRep.Evement = "Du " + interv.Date.ToShortDateString() + " au " + dateFin.ToShortDateString() + " : " + interv.EventRefLibelle;
                                    }
                                    trRep.Evement = trRep.Evement + " - Intervention chirurgicale";
                                    trRep.Date = tOp.Date;
                                    trRep.HeureOuMoment = "";
                                    // Only Heure is used here; operation treatments have no moment
                                    // fallback.
                                    if (tOp.Heure != null && !tOp.Heure.Trim().Equals(""))
                                    {
                                        trRep.HeureOuMoment = tOp.Heure;
                                    }
                                    trRep.Dose = tOp.Quantite + "";
                                    trRep.Dose = trRep.Dose + " " + tOp.UniteProdLibelle;
                                    trRep.VoieAdm = tOp.VoieAdmLibelle;
                                    // The product name is prefixed with the operation type label,
                                    // for example "<type> : <product>".
                                    trRep.NomProduit = tOp.TypeOpLibelle + " : " + tOp.NomProduit;
                                    trRep.Famille = "";
                                    if (tOp.Produit != null) trRep.Famille = tOp.Produit.FamilleProd.Libelle;
                                    trRep.Ordonnance = "";
                                    if (!tOp.RefOrdonnance.Trim().Equals("")) trRep.Ordonnance = "Ordonnance : " + tOp.RefOrdonnance;
                                    trRep.NomPersonne = "Opérateur : " + tOp.getOperateur().Nom + " " + tOp.getOperateur().Prenom;
                                    // Same milk and meat withdrawal logic as for event treatments,
                                    // sharing the same flags and running dates. The order of the
                                    // merged list therefore decides which delays are still
                                    // counted.
                                    if (!laitInterdit)
                                    {
                                        if (tOp.CodeLait != null && tOp.CodeLait.Equals(Produit.INTERDIT))
                                        {
                                            laitInterdit = true;
                                        }
                                        else
                                        {
                                            int delaiLaitOp = tOp.DelaisLait ?? 0;
                                            if (delaiLaitOp > 0)
                                            {
                                                trRep.DelaisLait = delaiLaitOp;
                                                DateTime delaiLaitTraitement = tOp.Date.AddDays(delaiLaitOp);
                                                if (delaiLaitTraitement.CompareTo(delaiLait) > 0)
                                                    delaiLait = delaiLaitTraitement;
                                            }
                                        }
                                    }

                                    if (!viandeInterdit)
                                    {
                                        if (tOp.CodeViande != null && tOp.CodeViande.Equals(Produit.INTERDIT))
                                        {
                                            viandeInterdit = true;
                                        }
                                        else
                                        {
                                            int delaiViandeOp = tOp.DelaisViande ?? 0;
                                            if (delaiViandeOp > 0)
                                            {
                                                trRep.DelaisViande = delaiViandeOp;
                                                DateTime delaiViandeTraitement = tOp.Date.AddDays(delaiViandeOp);
                                                if (delaiViandeTraitement.CompareTo(delaiViande) > 0)
                                                    delaiViande = delaiViandeTraitement;
                                            }
                                        }
                                    }
                                    trRep.Temperature = "";
                                    trRep.Age = "";
                                    int age = tOp.Age ?? 0;
                                    if (age > 0) trRep.Age = age + " jours";
                                    trRepLst.Add(trRep);
                                }
                            }
                            else // si pas de traitement
                            {
                                // Intervention without operation treatments. It adds a row with Id
                                // 0, can set the meat prohibition through the transgene, and
                                // leaves dose, product and delays blank.
                                TraitementReport trRep = new TraitementReport();
                                trRep.Id = 0;
                                trRep.NumeroAnimal = animal.Numero;
                                trRep.DateNaissanceAnimal = animal.DateNaissance.ToShortDateString();
                                trRep.SexeAnimal = animal.Sexe;
                                trRep.Espece = animal.Espece;
                                if (animal is AnimalPorcin)
                                {
                                    trRep.Transgene = ((AnimalPorcin)animal).Transgene;
                                }
                                else
                                {
                                    trRep.Transgene = "00";
                                }
                                if (!trRep.Transgene.Equals("00")) viandeInterdit = true;
                                trRep.Unite = animal.Site.Unite.Nom + "\n" + animal.Site.Nom;
                                trRep.Poids = "";
                                if (!poids.Equals("")) trRep.Poids = poids + " kg";
                                if (!datePesee.Equals("")) trRep.DatePesee = "(date pesée : " + datePesee + ")";
                                trRep.AgrGlobal = agrGlobale + " jours";
                                trRep.Evement = interv.DateOperation.ToShortDateString() + " : " + interv.EventRefLibelle;
                                trRep.Debut = interv.Date;
                                DateTime dateFin = interv.DateSortie;
                                trRep.Fin = "";
                                if (!dateFin.Equals(new DateTime(1, 1, 1)))
                                {
                                    trRep.Fin = dateFin.ToShortDateString();
                                    trRep.Evement = "Du " + interv.Date.ToShortDateString() + " au " + dateFin.ToShortDateString() + " : " + interv.EventRefLibelle;
                                }
                                trRep.Evement = trRep.Evement + " - Intervention chirurgicale";


                                trRepLst.Add(trRep);
                            }

                        }
                    }


                    // With at least one row, the rows are sorted by TraitementReport's ordering.
                    // The withdrawal labels go on the first row only and are cleared first so they
                    // never show as null.
                    if (trRepLst.Count > 0)
                    {
                        trRepLst.Sort();
                        trRepLst[0].LibelleViande = "";
                        trRepLst[0].LibelleLait = "";
                        // A meat prohibition overrides any date. Otherwise the latest meat date is
                        // shown if one was found, else the label stays empty.
                        if (viandeInterdit)
                        {
                            trRepLst[0].LibelleViande = "- Viande : consommation interdite";
                        }
                        else
                        {
                            if (!delaiViande.Equals(new DateTime(1, 1, 1)))
                            {
                                trRepLst[0].LibelleViande = "- Viande : " + delaiViande.ToShortDateString();
                            }
                        }
                        // The second label depends on the species. Volaille species get an "Oeufs"
                        // line and milk species a "Lait" line. If a species has both flags, the
                        // "Lait" text is written last and wins; if it has neither, the label stays
                        // empty.
                        Espece especeAnimal = Espece.getEspece(animal.Espece);
                        if (laitInterdit)
                        {
                            if (especeAnimal.isVolaille())
                            {
                                trRepLst[0].LibelleLait = "- Oeufs : consommation interdite";
                            }
                            if (especeAnimal.isLait())
                            {
                                trRepLst[0].LibelleLait = "- Lait : consommation interdite";
                            }
                        }
                        else
                        {
                            if (!delaiLait.Equals(new DateTime(1, 1, 1)))
                            {
                                if (especeAnimal.isVolaille())
                                {
                                    trRepLst[0].LibelleLait = "- Oeufs : " + delaiLait.ToShortDateString();
                                }
                                if (especeAnimal.isLait())
                                {
                                    trRepLst[0].LibelleLait = "- Lait : " + delaiLait.ToShortDateString();
                                }
                            }
                        }
                        // Each animal gets its own non-modal Form2 window, so printing several
                        // selected animals opens several viewers.
                        report = new CrystalReport3();
                        report.SetDataSource(trRepLst);
                        Form2 f = new Form2();
                        f.crystalReportViewer1.ReportSource = report;
                        f.Show();
                    }
                    else
                    {
                        // An animal with no printed rows still gets a sheet, built from a single
                        // placeholder row. Here the unit uses NomLong rather than the unit name
                        // and the site name.
                        List<TraitementReport> trRepLst2 = new List<TraitementReport>();
                        TraitementReport trRep = new TraitementReport();
                        trRep.Id = 0;
                        trRep.NumeroAnimal = animal.Numero;
                        trRep.DateNaissanceAnimal = animal.DateNaissance.ToShortDateString();
                        trRep.SexeAnimal = animal.Sexe;
                        trRep.Espece = animal.Espece;
                        if (animal is AnimalPorcin)
                        {
                            trRep.Transgene = ((AnimalPorcin)animal).Transgene;
                        }
                        else
                        {
                            trRep.Transgene = "00";
                        }
                        // Unlike the other rows, this placeholder row shows the unit's NomLong
                        // only.
                        trRep.Unite = animal.Site.Unite.NomLong;
                        trRep.Poids = "";
                        if (!poids.Equals("")) trRep.Poids = poids + " kg";
                        if (!datePesee.Equals("")) trRep.DatePesee = "(date pesée : " + datePesee + ")";
                        trRep.AgrGlobal = agrGlobale + " jours";
                        trRep.Evement = "     aucun évènement sanitaire validé";
                        trRep.LibelleViande = "    aucun délais d'attente";

                        trRepLst2.Add(trRep);
                        CrystalReport3 report2 = new CrystalReport3();
                        report2.SetDataSource(trRepLst2);
                        Form2 f = new Form2();
                        f.crystalReportViewer1.ReportSource = report2;
                        f.Show();
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                // Any exception raised while building or showing the reports ends here. Whatever
                // the cause, the same dialog about the Crystal Reports runtime is shown, with only
                // the exception type in the title.
                MessageForm form = new MessageForm();
                form.Text = "Impossible de lancer l'impression : " + exc.GetType();
                form.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                form.linkLabel.Text = "Crystal Reports Runtime";
                form.url =  "http://downloads.example/pub/crystal/CRRuntime_13_0_13.msi";
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the animals the menu action applies to. If the menu's SourceControl is an
        /// ObjectListView, each selected row object is cast to Animal, and an empty selection gives
        /// an empty list. Otherwise the list holds only this node's Animal.
        /// </summary>
        private List<Animal> getAnimauxConcernes(object sender)
        {
            List<Animal> animaux = new List<Animal>();
            MenuItem menu = (MenuItem)sender;
            ContextMenu menuCtx = (ContextMenu)menu.Parent;
            Control ctrl = menuCtx.SourceControl;
            if (ctrl is ObjectListView)
            {
                ObjectListView olv = (ObjectListView)ctrl;
                foreach (OLVListItem olvi in olv.SelectedItems)
                {
                    Animal animalTemp = (Animal)olvi.RowObject;
                    animaux.Add(animalTemp);
                }
            }
            else
            {
                animaux.Add(Animal);
            }
            return animaux;
        }

        #region IRafraichissable implementation

        /// <summary>
        /// Only Animal objects are accepted. Reassigning goes through the setter, so the label and
        /// icon are refreshed and another LienModelVue is registered.
        /// </summary>
        public void refresh(DRAVEREXBusiness objet)
        {
            Animal animalObjet = objet as Animal;
            if (animalObjet != null)
                this.Animal = animalObjet;
        }

        /// <summary>
        /// Children are reloaded only while the node is expanded. A collapsed node is left alone.
        /// </summary>
        public void refreshNew(DRAVEREXBusiness objet)
        {
            if (this.IsExpanded)
            {
                FormHelper.RechargerFils(this);
            }
        }

        /// <summary>
        /// Collapsing and re-expanding an expanded node redraws its children after a deletion. A
        /// collapsed node is not touched.
        /// </summary>
        public void refreshDelete(DRAVEREXBusiness objet)
        {
            if (this.IsExpanded)
            {
                this.Collapse();
                this.Expand();
            }
        }

        /// <summary>
        /// Returns the node's Name, which the constructor sets to NAME.
        /// </summary>
        public string getNomObjet()
        {
            return this.Name;
        }
        #endregion

        /// <summary>
        /// Two nodes are equal only when both carry a non-null Animal and those animals are equal.
        /// A node without an animal is not equal even to itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            AnimalTreeNode atn = obj as AnimalTreeNode;
            if (atn == null)
                return false;
            else if (Animal == null || atn.Animal == null)
                return false;
            else
                return Animal.Equals(atn.Animal);
        }

        /// <summary>
        /// Combines the NAME hash with the animal's hash, so Animal must be set before the node is
        /// hashed or placed in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return NAME.GetHashCode() + Animal.GetHashCode();
        }

        /// <summary>
        /// For an owner named "HopitalTvlv" the event and sample items are hidden; for any other
        /// owner the intervention item is hidden. Visible is only ever set to false here.
        /// </summary>
        private void PopupAction(object sender, EventArgs e) {
            switch (this.Tvlv.Name) { 
                case "HopitalTvlv":
                    this.ContextMenu.MenuItems["NV_EV_SANITAIRE"].Visible = false;
                    this.ContextMenu.MenuItems["NV_PRELEVEMENT"].Visible = false;
                    break;
                default:
                    this.ContextMenu.MenuItems["NV_INTERV_CHIR"].Visible = false;
                    break;
            }
        
        }
    }

}
