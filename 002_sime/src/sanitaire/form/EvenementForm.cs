using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using System.Globalization;
using draverex;

namespace sime.sanitaire.form
{
    public partial class EvenementForm : MetroFramework.Forms.MetroForm
    {

        private EvenementRepeteForm eventRepetForm = new EvenementRepeteForm();
        private Evenement evenement;
        private BindingList<Traitement> traits;
        /// <summary>
        /// Gates miseAJourTraitements. While false, saving never rewrites treatments or stock.
        /// </summary>
        private bool miseAJourTrait = false;
        private string codeEspece;
        private Site siteEnCours;
        private List<Animal> animauxConcernes;
        private Traitement traitDetail;
        private bool modifDonneesTrait = false;
        private List<Produit> produits = null;
        private BindingList<Trayon> trayons;
        private Mammite mammite = null;
        private int idEvenementEnregistre = 0;
        private List<Trayon> trayonsSuppr = new List<Trayon>();
        private StringBuilder sbNomProduit = new StringBuilder();

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroTabControl tabControl1;
        private MetroFramework.Controls.MetroTabPage tabPageEvent;
        private MetroFramework.Controls.MetroTabPage tabPageTrait;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAnnuler;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEnregistrer;
        private MetroFramework.Controls.MetroLabel label1;
        private MetroFramework.Controls.MetroLabel labelFamEvent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private MetroFramework.Controls.MetroLabel labelDate;
        private MetroFramework.Controls.MetroDateTime dateEvenement;
        private SyveVik.draverex.DraverexComboBox comboBoxFamilleEvent;
        private SyveVik.draverex.DraverexComboBox comboBoxEvent;
        private MetroFramework.Controls.MetroComboBox comboBoxType;
        private MetroFramework.Controls.MetroLabel labelType;
        private System.Windows.Forms.GroupBox groupBoxCommentaire;
        private MetroFramework.Controls.MetroLabel labelCommentaire;
        private MetroFramework.Controls.MetroTextBox textBoxLocalisation;
        private MetroFramework.Controls.MetroLabel label2;
        private MetroFramework.Controls.MetroTextBox textBoxLibelle;
        private MetroFramework.Controls.MetroLabel labelLibelle;
        private MetroFramework.Controls.MetroTextBox textBoxCommentaire;
        private MetroFramework.Controls.MetroCheckBox checkBoxValide;
        private System.Windows.Forms.ErrorProvider errorProviderForm;
        private System.Windows.Forms.GroupBox groupBoxProduits;
        private MetroFramework.Controls.MetroGrid dgvTraitements;
        private MetroFramework.Controls.MetroCheckBox checkBoxHstosk;
        private MetroFramework.Controls.MetroComboBox comboBoxProduit;
        private MetroFramework.Controls.MetroLabel labelProduit;
        private MetroFramework.Controls.MetroTextBox textBoxNomProduit;
        private MetroFramework.Controls.MetroLabel label4;
        private MetroFramework.Controls.MetroLabel labelVoieAdm;
        private SyveVik.draverex.DraverexComboBox comboBoxUnite;
        private MetroFramework.Controls.MetroTextBox textBoxQuantite;
        private MetroFramework.Controls.MetroLabel label5;
        private SyveVik.draverex.DraverexComboBox comboBoxVoieAdm;
        private MetroFramework.Controls.MetroLabel labelLocalisation;
        private MetroFramework.Controls.MetroTextBox textBoxOrdonnance;
        private MetroFramework.Controls.MetroLabel label6;
        private MetroFramework.Controls.MetroLabel labelProtocole;
        private MetroFramework.Controls.MetroTextBox textBoxProtocole;
        private MetroFramework.Controls.MetroTextBox textBoxOrigine;
        private MetroFramework.Controls.MetroLabel label7;
        private MetroFramework.Controls.MetroTextBox textBoxNumLotFabric;
        private MetroFramework.Controls.MetroLabel labelNumLot;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnSupprimer;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAjouter;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnMaj;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnInitLibelle;
        private System.Windows.Forms.ImageList imageListForm;
        private MetroFramework.Controls.MetroRadioButton radioButtonIndiv;
        private MetroFramework.Controls.MetroRadioButton radioButtonTotale;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnRapatrierProduit;
        private MetroFramework.Controls.MetroTextBox textBoxLait;
        private MetroFramework.Controls.MetroTextBox textBoxViande;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnErase;
        private System.Windows.Forms.DateTimePicker dateTimePickerHeure;
        private MetroFramework.Controls.MetroComboBox comboBoxMoment;
        private MetroFramework.Controls.MetroLabel label3;
        private MetroFramework.Controls.MetroDateTime dateTimePickerDateTrait;
        private MetroFramework.Controls.MetroLabel label11;
        private MetroFramework.Controls.MetroLabel label13;
        private SyveVik.draverex.DraverexComboBox comboBoxOperateur;
        private MetroFramework.Controls.MetroCheckBox checkBoxValideTrait;
        private MetroFramework.Controls.MetroDateTime dateFin;
        private MetroFramework.Controls.MetroLabel label8;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnEffaceDateFin;
        private MetroFramework.Controls.MetroLabel labelCalculee;
        private SyveVik.draverex.DraverexComboBox comboBoxLocTrait;
        private System.Windows.Forms.GroupBox groupBoxViande;
        private System.Windows.Forms.GroupBox groupBoxLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonJourViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonInterditViande;
        private MetroFramework.Controls.MetroRadioButton radioButtonJourLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonInterditLait;
        private MetroFramework.Controls.MetroRadioButton radioButtonNonConcerneLait;
        private MetroFramework.Controls.MetroTabPage tabPageMammite;
        private System.Windows.Forms.GroupBox groupBox3;
        private MetroFramework.Controls.MetroLabel label9;
        private SyveVik.draverex.DraverexComboBox comboBoxStade;
        private MetroFramework.Controls.MetroLabel labelTemperature;
        private MetroFramework.Controls.MetroCheckBox checkBoxEGAbattu;
        private MetroFramework.Controls.MetroCheckBox checkBoxEGChute;
        private MetroFramework.Controls.MetroCheckBox checkBoxEGNorm;
        private MetroFramework.Controls.MetroLabel label10;
        private MetroFramework.Controls.MetroTextBox textBoxTemperature;
        private System.Windows.Forms.GroupBox groupBox4;
        private MetroFramework.Controls.MetroCheckBox checkBoxEMChaude;
        private MetroFramework.Controls.MetroCheckBox checkBoxEMEnflee;
        private MetroFramework.Controls.MetroCheckBox checkBoxEMNorm;
        private MetroFramework.Controls.MetroCheckBox checkBoxEMDure;
        private System.Windows.Forms.GroupBox groupBoxAspect;
        private MetroFramework.Controls.MetroCheckBox checkBoxALGrumeaux;
        private MetroFramework.Controls.MetroCheckBox checkBoxALNorm;
        private MetroFramework.Controls.MetroCheckBox checkBoxALNoRep;
        private MetroFramework.Controls.MetroCheckBox checkBoxALAutre;
        private System.Windows.Forms.GroupBox groupBoxAgg;
        private MetroFramework.Controls.MetroCheckBox checkBoxAGG_AL;
        private MetroFramework.Controls.MetroCheckBox checkBoxAGG_EM;
        private MetroFramework.Controls.MetroCheckBox checkBoxAGG_EG;
        private MetroFramework.Controls.MetroCheckBox checkBoxAGGNon;
        private System.Windows.Forms.GroupBox groupBoxTrayons;
        private System.Windows.Forms.DataGridView dgvTrayons;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnAjouterTrayon;
        private MetroFramework.Controls.MetroTextBox.MetroTextButton btnSupprTrayon;
        private System.Windows.Forms.GroupBox groupBox5;
        private MetroFramework.Controls.MetroTextBox textBoxObs1;
        private MetroFramework.Controls.MetroTextBox textBoxObs2;
        private MetroFramework.Controls.MetroLabel label14;
        private MetroFramework.Controls.MetroLabel label12;
        private System.Windows.Forms.GroupBox groupBox6;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonGarder;
        private MetroFramework.Controls.MetroRadioButton metroRadioButtonJeter;
        private MetroFramework.Controls.MetroTextBox metroTextBoxTemperature;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private System.Windows.Forms.ErrorProvider avertissementProvider;
        private MetroFramework.Controls.MetroTabPage tabPageHistorique;
        private System.Windows.Forms.GroupBox groupBox7;
        private MetroFramework.Controls.MetroGrid dgvHistoEvent;


        public Evenement Evenement
        {
            get { return this.evenement; }
            set{ this.evenement = value;}
        }

        public string CodeEspece
        {
            get { return this.codeEspece; }
            set { this.codeEspece = value; }
        }

        public Site SiteEnCours
        {
            get { return siteEnCours; }
            set { siteEnCours = value; }
        }


        public List<Animal> AnimauxConcernes
        {
            get { return this.animauxConcernes; }
            set { this.animauxConcernes = value; }
        }


        public EvenementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Méthode permettant de charger les informations a afficher dans les composants
        /// dans le cas d'une modification du composant ou soit dans le cas d'une creation
        /// d'un nouvel élément.
        /// Pré-requis : etre en modification ou creation
        /// </summary>
        public void load()
        {
            //tout d'abord on cache les onglets traitements et mammite
            tabControl1.TabPages.Remove(tabPageTrait);
            // All three optional tabs are removed first. Each is added back only where it applies,
            // such as the history tab when entries exist.
            tabControl1.TabPages.Remove(tabPageMammite);
            tabControl1.TabPages.Remove(tabPageHistorique);

            alimenteComboFamille();
            alimenteComboType();

            //si il y'a une creation alors on rempli la liste des familles d'événements,
            //et si l'événements est lié à une famille et une ref alors on alimente les champs
            //autrement il s'agit seulement d'une modification de l'événement
            if (evenement.Id == 0)
            {
                //on met par defaut l'onglet évenement
                tabControl1.SelectedTab = tabPageEvent;
                // The default DateTime means no date was given, so today is used for both the
                // control and the event.
                if (evenement.Date.Equals(new DateTime(1, 1, 1)))
                {
                    dateEvenement.Value = DateTime.Today;
                    evenement.Date = DateTime.Today;
                }
                else
                {
                    dateEvenement.Value = evenement.Date;
                }

                //Si la tête de cheptel est du lot, alors on peut faire du choix sur une seule tête ou sur toutes les têtes du lot
                if (animauxConcernes.Count > 1)
                {
                    // Choosing between one animal and the whole group only makes sense for several
                    // animals. With one animal, these buttons keep their designer state.
                    radioButtonIndiv.Enabled = true;
                    radioButtonTotale.Enabled = true;
                }

                //Hormis la famille lait, tout les évenements de type traitement on un delais en viande.
                //Par défaut les dates sont vides (format custom "' '" dans initTraitement), on les vide
                effaceHeure();
                effaceDateFin();

                //le site courant = site de création l'evenement
                evenement.SiteCrea = siteEnCours;

                //initialisation de la localisation de l'événement à la localisation de la tête
                textBoxLocalisation.Text = evenement.Animal.LocalisationAnimal;
            }
            else //Chargement des informations dans les différents composants
            {
                // Creation needs AnimauxConcernes and evenement.Animal to be set. Editing uses
                // neither.
                initialiseComposants();
            }

            // For a new event, SiteCrea was just set from SiteEnCours, so that site's species
            // decides the label. For an existing event, the stored site does.
            Espece espece = evenement.getSiteCrea().Espece;
            if (espece.isVolaille()) groupBoxLait.Text = "Délais d'attente oeufs";

            initialiseToolTipInfo();
            initialiseTraitements();
            // Cleared after the treatment controls are filled, so the form opens with no pending
            // treatment edit.
            modifDonneesTrait = false;
            validation(true);

            initialiseMammite();
        }

        /// <summary>
        /// Methode permettant de gérer l'annulation lors de la fermeture du forumulaire evenement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnnuler_click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Methode permettant de gérer la sauvegarde lors de la fermeture du formulaire événement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnregistrer_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (validation(false)) //pour valider la saisie
            {
                //avertissement sur l'utilisation de critique
                if (!avertissementSubsCritique()) return;

                //mise a jour de l'objet evenement
                miseAJourEvenment();

                // Saving opens a transaction only after validation and the critical-product
                // warning have passed. A refusal returns before any write.
                EvenementDAO eventDAO = new EvenementDAO();
                //sauvegarde
                NHibernate.ITransaction trans = eventDAO.GetSession().BeginTransaction();
                TraitementDAO traitDAO = new TraitementDAO() ;

                if (evenement.Id == 0) //Creation
                {
                    Evenement eventCommun = null;
                    int i = 0;
                    List<Evenement> eventsCrees = new List<Evenement>();
                    foreach (Animal animalConcerne in animauxConcernes)
                    {
                        i++;
                        Evenement newEvent = new Evenement();
                        // Each event is keyed by the animal's database name and Id. The same pair
                        // is used to look the animal up again when a group is modified.
                        newEvent.AnimalBD = animalConcerne.Site.NomBD;
                        newEvent.AnimalID = animalConcerne.Id;
                        newEvent.Animal = animalConcerne;
                        newEvent.Numero_origine = animalConcerne.Numero;
                        newEvent.Source = "ALDAREN";
                        newEvent.Date = evenement.Date;
                        newEvent.DateFin = evenement.DateFin;
                        newEvent.Heure = evenement.Heure;
                        newEvent.Moment = evenement.Moment;
                        newEvent.Localisation = animalConcerne.LocalisationAnimal;
                        copieInfo(newEvent, evenement);
                        // For a group, the first saved event becomes the shared reference. It is
                        // saved once without a reference, then points to itself and is saved
                        // again. Every later event gets EventRefLot set to it before its only
                        // save.
                        if (animauxConcernes.Count > 1)
                        {
                            if (eventCommun != null) newEvent.EventRefLot = eventCommun;
                            eventDAO.saveSansRefresh(newEvent);
                            if (eventCommun == null)
                            {
                                eventCommun = newEvent;
                                newEvent.EventRefLot = eventCommun;
                                // The animal is set as DraverexController.ObjetPere right before the
                                // save that completes the shared event.
                                DraverexController.ObjetPere = animalConcerne;
                                eventDAO.save(newEvent);
                            }
                        }
                        else
                        {
                            draverex.DraverexController.ObjetPere = animalConcerne;//il faut renseigner le père
                            eventDAO.save(newEvent);
                            // idEvenementEnregistre is set only for a single-animal creation and
                            // stays 0 for a group.
                            idEvenementEnregistre = newEvent.Id;
                        }
                        eventsCrees.Add(newEvent);
                    }
                    // All created events go in one call, so each treatment is copied to every
                    // event and stock moves once by quantity × count.
                    miseAJourTraitements(eventsCrees);
                }
                else //modification
                {
                    List<Evenement> eventsModifies = new List<Evenement>();
                    // Declining the question saves only this event and rewrites only its
                    // treatments, even though it stays linked to the group.
                    if (evenement.getEventRefLot() != null) //on recupere l'ensemble des evenements lies au lot
                    {
                        DialogResult reponse;
                        reponse = MessageBox.Show("Cet évènement est lié à un lot d'évènement." + Environment.NewLine +
                            "Souhaitez-vous appliquer la modification à l'ensemble des évènements liés ?","Evènement lié à un lot",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                        if(reponse == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            //Recuperation des evts
                            List<Evenement> evenements = eventDAO.getEvenmentsLieParLot(evenement);
                            // Events whose animal can no longer be found are skipped entirely.
                            // Their fields and treatments are left as stored.
                            foreach (Evenement newEvent in evenements)
                            {
                                //Recuperation de l'animal (on met directement dans la session, ce qui permettra d'eviter des ré-attachements)
                                Animal anim = Gestionnaire.getAnimalByBdEtId(newEvent.AnimalBD, newEvent.AnimalID);
                                //on evite les evenements avec des animaux sup
                                if (anim != null)
                                {
                                    newEvent.Date = evenement.Date;
                                    newEvent.DateFin = evenement.DateFin;
                                    newEvent.Heure = evenement.Heure;
                                    newEvent.Moment = evenement.Moment;
                                    copieInfo(newEvent, evenement);
                                    // When the loaded row is the event open in the form, its state
                                    // is merged into the session and the returned instance is
                                    // saved. This keeps one instance per row in the NHibernate
                                    // session. The unmerged instance is still the one passed on to
                                    // the treatment update.
                                    if (evenement.Equals(newEvent))
                                    {
                                        Evenement merged = (Evenement)eventDAO.GetSession().Merge(newEvent);
                                        eventDAO.save(merged);
                                    }
                                    else
                                    {
                                        eventDAO.save(newEvent);
                                    }
                                    eventsModifies.Add(newEvent);
                                }
                            }
                            miseAJourTraitements(eventsModifies);
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            eventDAO.save(evenement);
                            eventsModifies.Add(evenement);
                            miseAJourTraitements(eventsModifies);
                        }
                    }
                    else
                    {
                        eventDAO.save(evenement);
                        eventsModifies.Add(evenement);
                        miseAJourTraitements(eventsModifies);
                    }
                }
                //gestion particulière des mammites
                if(evenement.EventRef.isMammite()) enregistrementMammite();

                // The session is flushed and cleared before committing. Commit is skipped if a
                // call above has already committed the transaction.
                eventDAO.flushAndClear();
                if (!trans.WasCommitted) trans.Commit();
                this.Close();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns true when saving may go on. It also returns true when there are no treatments,
        /// which happens for any event that is not of type "TRAIT".
        /// </summary>
        private bool avertissementSubsCritique()
        {
            bool enregistrementPermis = true;
            bool tousValides = true;
            if (traits != null)
            {
                Traitement trait;
                foreach (Traitement tr in traits)
                {
                    trait = tr;
                    if (trait.Valide == 0)
                    {
                        tousValides = false;
                        break;
                    }
                }
                //regarde si il y'a un produit critique utilise
                if (checkBoxValide.Checked || tousValides)
                {
                    // The warning runs only when the event is checked as valid or every treatment
                    // is already valid. With an empty list, tousValides stays true but nothing is
                    // checked. The dialog repeats for each critical product until the first
                    // refusal, which blocks saving.
                    foreach (Traitement tr in traits)
                    {
                        trait = tr;
                        // Only the exact value "O" marks a product as critical.
                        if (trait.Produit != null && trait.Produit.Critique != null && trait.Produit.Critique.Equals("O"))
                        {
                            MessageCritiqueForm form = new MessageCritiqueForm();
                            form.StartPosition = FormStartPosition.CenterParent;
                            form.ShowDialog(this);
                            if (!form.reponse)
                            {
                                enregistrementPermis = false;
                                MessageBox.Show("L'évènement sanitaire ne peut donc pas être validé", "Utilisation d'antibiotique critique", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                    }
                }
            }
           
            return enregistrementPermis;
        }

        /// <summary>
        /// When miseAJourTrait is false, saving leaves stored treatments and product stock
        /// untouched.
        /// </summary>
        private void miseAJourTraitements(List<Evenement> events)
        {
            //la mise a jour des traitements is possible uniquement pour le traitement par individu (radiobutton individuel selectionne)
            if (miseAJourTrait)
            {
                //suppresion de l'ensemble des traitements presents dans la base de donnees associes a l'événement
                TraitementDAO traitDAO = new TraitementDAO();
                // Every treatment stored for each event is deleted, then rebuilt from the list in
                // the form. The list is therefore the full set to keep.
                Evenement eventSuppr;
                List<Traitement> traitEventSuppr;
                Traitement traitmtSuppr;
                foreach (Evenement id in events)
                {
                    eventSuppr = id;
                    traitEventSuppr = traitDAO.getTraitementByEvenement(eventSuppr);
                    foreach (Traitement ev in traitEventSuppr)
                    {
                        traitmtSuppr = ev;
                        traitDAO.deleteSansRefresh(traitmtSuppr);
                    }
                }

                //ajout de l'ensemble des traitements
                foreach (Traitement treat in traits)
                {
                    traitmtSuppr = treat;
                    int idLot = 0;
                    NHibernateHelper<Traitement> helper = new NHibernateHelper<Traitement>();
                    // The stored copy is read by Id to learn its previous validity before the rows
                    // are rewritten.
                    Traitement tSBD = helper.getObjet(traitmtSuppr.Id, "casamedao");
                    int oldValide = 0;
                    if (tSBD != null) oldValide = tSBD.Valide;
                    String modif = "";
                    Produit p = traitmtSuppr.Produit;
                    // Stock moves only when validity differs from the stored row. Re-saving an
                    // unchanged treatment never counts it twice. A treatment not yet in the
                    // database is compared against 0, so saving it already valid decrements stock.
                    if (traitmtSuppr.Valide != oldValide) //il ya affichage
                    {
                        // Stock is adjusted only when the treatment's unit matches the product's
                        // unit. A treatment with no product or a different unit leaves stock
                        // unchanged.
                        if(p != null && traitmtSuppr.getUniteProd().Equals(p.UniteProd))
                        {
                            if (traitmtSuppr.Valide == 1)
                            {
                                modif = "-";
                            }
                            else
                            {
                                modif = "+";
                            }
                        }
                    }
                    //pour chaque événement
                    foreach (Evenement id in events)
                    {
                        eventSuppr = id;
                        Traitement newTrait = new Traitement();
                        newTrait.Evenement = eventSuppr;
                        if(eventSuppr.Animal != null && newTrait.Evenement.Animal == null) newTrait.Evenement.Animal = eventSuppr.Animal; //protection pour ne pas se retrouver avec un evenement sans animal dans un treatement
                        newTrait.copieInfo(traitmtSuppr);
                        if (idLot != 0) newTrait.LotTraitId = idLot;
                        traitDAO.saveSansMajStock(newTrait, false);
                        // With several events, the first copy of each treatment is saved, then
                        // saved again with its own Id as LotTraitId. The remaining copies reuse
                        // that Id. idLot restarts at 0 for each treatment, so each product line
                        // forms its own lot.
                        if (events.Count > 1 && idLot == 0)
                        {
                            idLot = newTrait.Id;
                            newTrait.LotTraitId = idLot;
                            traitDAO.saveSansMajStock(newTrait, false);
                        }
                    }
                    //mise a jour des quantites de produit si on decoche , on decremente si on coche, on incremente
                    ProduitDAO prodDAO = new ProduitDAO();
                    // The quantity applies once per event. For example, 2.5 per animal over 4
                    // events moves 10 units of stock.
                    float numberOfTrait = traitmtSuppr.Quantite * events.Count;
                    if (modif.Equals("-"))
                    {
                        p.Quantite = p.Quantite - numberOfTrait;
                        // Stock never goes below zero. Reaching zero marks the product "VIDE",
                        // dated on the treatment date. Otherwise, a "JETER" outcome marks it
                        // "JETE".
                        if(p.Quantite <= 0)
                        {
                            p.Quantite = 0;
                            p.CodeSortie = "VIDE";
                            p.DateSortie = traitmtSuppr.Date;
                        }
                        else if(traitmtSuppr.DevenirProduit != null && traitmtSuppr.DevenirProduit.Equals("JETER")) //autre raison possible
                        {
                            p.CodeSortie = "JETE";
                            p.DateSortie = traitmtSuppr.Date;
                        }
                        if (p.DateOuverture == null) p.DateOuverture = DateTime.Today;//si le produit n'était pas amorcé precedemment alors on met la date d'ouverture a aujourdhui
                        prodDAO.save(p);
                    }
                    if (modif.Equals("+"))
                    {
                        // Restoring stock leaves any exit code and exit date already set on the
                        // product.
                        p.Quantite = p.Quantite + numberOfTrait;
                        prodDAO.save(p);
                    }
                }
            }
            return;
        }

        #region Gestion de la validation des formulaires


        private void OnClickComboFamilleEvent(object sender, EventArgs e)
        {
            // A list with more than two entries is kept as it is. Two or fewer entries are rebuilt
            // from scratch.
            if(comboBoxFamilleEvent.Items.Count <= 2) //pour ne pas rafraichir la liste si il y'a deja une selection
            {
                comboBoxFamilleEvent.Items.Clear();
                alimenteComboFamille();
            }
            if (evenement.getEventRef() != null)
            {
                comboBoxFamilleEvent.SelectedItem = evenement.getEventRef().FamilleEvent;
            }

        }

        private void OnClickComboEventRef(object sender, EventArgs e)
        {
            if (comboBoxEvent.Items.Count <= 2) //pour ne pas rafraichir la liste si il y'a deja une selection
            {
                comboBoxEvent.Items.Clear();
                FamilleEvent famille = (FamilleEvent)comboBoxFamilleEvent.SelectedItem;
                alimenteComboEventRef(famille);
            }
            if (evenement.getEventRef() != null)
            {
                comboBoxEvent.SelectedItem = evenement.getEventRef();
            }

        }

        private void comboBoxFamilleEvent_TextChanged(object sender, EventArgs e)
        {
            // Any change of family empties the event list. A null family leaves it empty.
            comboBoxEvent.Items.Clear();
            comboBoxEvent.Text = "";

            FamilleEvent famille = (FamilleEvent)comboBoxFamilleEvent.SelectedItem;

            //alimentation de la combo des evenement de référence a partir de la combo des familles
            if (famille != null)
                alimenteComboEventRef(famille);
        }

        /// <summary>
        /// Copies the form into evenement. It reads the type combo's selection directly, so a type
        /// must be selected before this runs.
        /// </summary>
        private void miseAJourEvenment()
        {
            evenement.EventRef = (EventRef)comboBoxEvent.SelectedItem;
            EventType type = (EventType)comboBoxType.SelectedItem;
            evenement.Type = type.Code;

            //Miseà jour de l'état de l'événement (valide ou non)
            if (checkBoxValide.Checked) evenement.Valide = 1;
            // Valide is only ever set to 0 or 1 here. A value of -1 loaded from storage is
            // replaced on save.
            if (!checkBoxValide.Checked) evenement.Valide = 0;
            //Mise à jour de la date de l'événement
            evenement.Date = dateEvenement.Value;
            //mise a jour de la date de fin
            DateTime selectedDate = dateFin.Value;
            // Any year of 1753 means "no end date". Elsewhere an empty end date is shown as
            // 1753-01-01, the lowest value a WinForms DateTimePicker accepts, so a real date in
            // 1753 would also be stored as null.
            if (selectedDate.Year == 1753)
            {
                evenement.DateFin = null;
            }
            else
            {
                evenement.DateFin = dateFin.Value;
            }
            
            // The separator handling covers only "," and "." cultures. Any other separator leaves
            // the temperature at 0.
            if (metroTextBoxTemperature.Text.Trim() != "")
            {
                float temperature = 0.0F;
                string marqueurCulture = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                // The text is rewritten to the current culture's decimal separator, so "37.5" and
                // "37,5" both give 37.5. Blank text leaves the stored temperature as it was.
                if (marqueurCulture.Equals(","))
                    temperature = float.Parse(metroTextBoxTemperature.Text.Replace(".", ","));
                if (marqueurCulture.Equals("."))
                    temperature = float.Parse(metroTextBoxTemperature.Text.Replace(",", "."));
                evenement.Temperature = temperature;
            }
            //Mise à jour de la localisation,commentaire et du libelle
            evenement.Localisation = textBoxLocalisation.Text;
            evenement.Commentaire = textBoxCommentaire.Text;
            evenement.Libelle = textBoxLibelle.Text;

            //recuperation de la duree maximale des delais en viande et lait des traitements
            if (traits != null)
            {
                int vd, vl;
                int maxVd = 0, maxVl = 0;
                Traitement trtm;
                foreach (Traitement t in traits)
                {
                    trtm = t;
                    vd = trtm.DelaisViande ?? 0;
                    vl = trtm.DelaisLait ?? 0;
                    if (vd > maxVd) maxVd = vd; //on garde le traitement avec le plus long en vd
                    if (vl > maxVl) maxVl = vl; //on garde le traitement avec le plus long en vl
                }
                    // The event keeps the longest delay among its treatments, with a missing delay
                    // counted as 0. For example, milk delays 3 and 7 and meat delays none and 28
                    // give milk 7 and meat 28. When traits is null, the stored delays are kept.
                    evenement.DelaisViande = maxVd;
                evenement.DelaisLait = maxVl;
            }

            //Si la date de l'événement est antérieure a la date du jour, l'utilisateur peut valider
            selectedDate = evenement.Date;
            selectedDate = selectedDate.Date;
            // Only the day is compared, so any time today counts as current. A future date skips
            // the question and keeps the checkbox state.
            if (selectedDate.CompareTo(DateTime.Today) <= 0)
            {
                DialogResult reponse;
                reponse = MessageBox.Show("La date indiquée est actuelle ou passée. Souhaitez-vous valider l'évènement ?", "Validation de l'évènement ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (reponse.Equals(DialogResult.Yes))
                {
                    // The critical-product warning before the save did not run for an event that
                    // was neither checked nor all valid: it runs now, and a refusal leaves the event
                    // and its treatments not validated.
                    bool averti = checkBoxValide.Checked || traits == null || traits.All(t => t.Valide != 0);
                    checkBoxValide.Checked = true;
                    if (!averti && !avertissementSubsCritique())
                    {
                        checkBoxValide.Checked = false;
                        return;
                    }
                    evenement.Valide = 1;
                    // Treatments are marked valid here, before miseAJourTraitements runs.
                    // Answering Yes therefore also decrements stock for treatments that were not
                    // yet valid.
                    if (traits != null && traits.Count >= 1)
                    {
                        Traitement trtm;
                        foreach (Traitement t in traits)
                        {
                            trtm = t;
                            trtm.Valide = 1;
                        }
                    }
                }
            }           
        }
        #endregion

        private void initialiseComposants()
        {
            // Order matters here. Selecting the family can clear the event combo through its
            // TextChanged handler, so the event list is filled and selected only afterwards.
            comboBoxFamilleEvent.SelectedItem = evenement.getEventRef().FamilleEvent;
            alimenteComboEventRef(evenement.getEventRef().FamilleEvent);
            comboBoxEvent.SelectedItem = evenement.getEventRef();
            comboBoxType.SelectedItem = EventTypeDAO.getEventTypeByCode(evenement.Type);
            checkBoxValide.Checked = evenement.Valide == 1;
            dateEvenement.Value = evenement.Date;

            float temperature = evenement.Temperature ?? 0.0F;
            // A stored temperature of 0 is shown as an empty box.
            if (temperature != 0.0F)
                metroTextBoxTemperature.Text = "" + temperature;
            textBoxLocalisation.Text = evenement.Localisation;
            textBoxCommentaire.Text = evenement.Commentaire;
            textBoxLibelle.Text = evenement.Libelle;

            //1753 protection pour éviter les problemes de formatage lors de l'affichage minDateTime
            DateTime minDateTime = evenement.DateFin ?? new DateTime(1753, 1, 1);
            // Both a null end date and the default DateTime value are turned into the 1753
            // placeholder that miseAJourEvenment reads back as null.
            if (minDateTime.Equals(new DateTime(1, 1, 1))) minDateTime = new DateTime(1753, 1, 1);
            dateFin.Value = minDateTime;

            //protection pour l'affichage des dates de fin
            if (minDateTime.Year == 1753)
            {
                // A single space as the format shows the placeholder date as blank.
                dateFin.CustomFormat = " ";
            }
            else
            {
                dateFin.CustomFormat = "dd/MM/yyyy";
            }

            //initialisation des produits des traitements
            if (evenement.Type.Equals("TRAIT")) initialiseOngletTraitement();

            //On ne rend plus le formulaire modifiable si l'événement à déjà été validé ou est pris en compte
            if (evenement.Valide == 1 || evenement.Valide == -1)
            {
                // Events with Valide 1 or -1 become read-only: every tab page and the save button
                // are disabled.
                foreach (Control control in tabControl1.Controls)
                {
                    control.Enabled = false;
                }       
                btnEnregistrer.Enabled = false;
            }

            //affiche historique si il existe
            HistoEventDAO histoDAO = new HistoEventDAO();
            List<HistoEvent> histos = histoDAO.getHistosByEvent(evenement);
            if (histos != null && histos.Count > 0)
            {
                // The history tab is added after the pages are disabled, so it stays usable on a
                // locked event. It appears only when history entries exist.
                tabControl1.TabPages.Add(tabPageHistorique);
                initialiseOngletHistorique(histos);
            }
        }

        private void initialiseOngletTraitement()
        {
            alimenteComboOperateur();

            //chargement des onglets produits et localisation
            alimenteComboProduit();
            alimenteComboUnite();
            alimenteComboVoieAdm();
            alimenteComboLocTrait();
        }

        /// <summary>
        /// Affichage des infobulles personnalisées
        /// </summary>
        private void initialiseToolTipInfo()
        {
            toolTipInfo.SetToolTip(textBoxLibelle, "Résumé de l'évènement sanitaire");
            toolTipInfo.SetToolTip(textBoxLocalisation, "Cette information permet de préciser où se trouve l'animal (utile dans le cas d'une planification)");
            toolTipInfo.SetToolTip(dgvTraitements, "La saisie de plusieurs produit est possible");

            toolTipInfo.SetToolTip(textBoxOrigine, "Préciser l'origine dans le cas où le produit n'est pas dans une de vos pharmacies");

            toolTipInfo.SetToolTip(btnMaj, "A cliquer pour mettre à jour le produit dans le tableau ci-dessus");
        }

        /// <summary>
        /// Gestion de l'onglet traitement 
        /// </summary>
        private void initialiseTraitements()
        {
            // Individual mode is always the starting choice, for both creation and editing.
            radioButtonIndiv.Checked = true;
            //cas de la création
            if (evenement.Id == 0)
            {
                radioButtonJourLait.Checked = true;
                radioButtonJourViande.Checked = true;
                textBoxLait.Enabled = true;
                textBoxViande.Enabled = true;
                metroRadioButtonGarder.Checked = true;
            }
            else
            {
                //si l'evenement est un traitement on le charge
                if (evenement.Type.Equals("TRAIT"))
                {
                    //chargement des traitements
                    TraitementDAO traitDAO = new TraitementDAO();
                    // Treatments are loaded only for "TRAIT" events. Otherwise traits stays null,
                    // which is why callers check it for null.
                    traits = new BindingList<Traitement>(traitDAO.getTraitementByEvenement(evenement));
                    // Column generation is turned off before binding, so only the designer's
                    // columns are shown.
                    dgvTraitements.AutoGenerateColumns = false;
                    dgvTraitements.DataSource = traits;

                    if (traits.Count >= 1)
                    {
                        //Si il ya des traitements a mettre a jour, on charge le premier traitement dans la zone de mise a jour des traitements
                        //le premier par défaut afin avoir la valide (pas de case la valide des traits)
                        traitDetail = (Traitement)traits[0];
                        // The first treatment fills the detail area, because the grid has no
                        // column of its own for validity.
                        initialiseDetailTraitement();
                    }
                }
            }
            //initialisation de l'onglet traitement lors de la modification, du blocage, de la copie ou de la création
            initialiseTableauTraitements();
        } //fin gestion onglet traitement
    }
}
