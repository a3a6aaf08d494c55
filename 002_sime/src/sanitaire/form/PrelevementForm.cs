/*
 * Edits one sampling record held as the DataSource of the form's binding source, loads its choice
 * lists, checks required fields, and saves it either alone or as one record per animal grouped in
 * a lot. A caller sets that DataSource and may set AnimauxConcernes, then calls initialisation
 * before showing the form. Whether animals were passed, and how many, decides which buttons appear
 * and how enregistre saves. The fields doc and prelevements carry the attached report file and the
 * working list of lot records between the click handlers. The localisation buttons open a value
 * picker, write the chosen values back to the record and put the count of matching animals into
 * the animal-count box.
 */
using MetroFramework.Controls;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace sime.sanitaire.form
{
    public partial class PrelevementForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Working list of sampling records used by enregistre, btnTableau_Click and
        /// btnEchantillons_Click. Each of them clears it, or replaces it with lot records read from
        /// the DAO, before using it.
        /// </summary>
        private List<Prelevement> prelevements = new List<Prelevement>();
        /// <summary>
        /// Report document currently attached. It is taken from the record in initialisation or
        /// built by metroTextButtonParcourir_Click, saved and linked in enregistre, and set back to
        /// null after deletion.
        /// </summary>
        Document doc;
        
        /// <summary>
        /// Animals the record applies to, set by the caller before initialisation. Null means there
        /// is no animal context, one animal gives a single record, and more than one makes
        /// enregistre create a lot with one record per animal.
        /// </summary>
        private List<Animal> animauxConcernes;

        public List<Animal> AnimauxConcernes
        {
            get { return animauxConcernes; }
            set { animauxConcernes = value; }
        }

        /// <summary>
        /// Only builds the controls. initialisation must still be called once the binding source
        /// holds a Prelevement, since every handler casts that DataSource.
        /// </summary>
        public PrelevementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form for the record in the binding source. It sets button visibility by
        /// context and fills every combo box. A new record (Id 0) then gets blank selections, while
        /// an existing one gets its radio buttons, document and event restored.
        /// </summary>
        public void initialisation()
        {
            Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;
            ListeDAO aListeDao = new ListeDAO();
            UtilisateurDAO aUtilisateurDAO = new UtilisateurDAO();
            Espece aEspece=null;
            
            // Everything hidden here is shown again below only in the cases that need it. With a
            // site, the default is therefore a plain form without the lot or localisation tools.
            if (aPrelevement.Site != null)
            {
                btnTableau.Visible = false;
                pictureBox1.Visible = false;
                pictureBox2.Visible = false;
                pictureBox3.Visible = false;
                pictureBox4.Visible = false;
                btnLoc1.Visible = false;
                btnLoc2.Visible = false;

                this.utilisateurComboBox.DataSource = aUtilisateurDAO.getOperateursBySite(aPrelevement.Site);
                aEspece = aPrelevement.Site.Espece;
                // When animals are supplied, the count and age come from the animals, so those two
                // boxes are read-only and the per-sample form is not offered.
                if (animauxConcernes != null)
                {
                    btnEchantillons.Visible = false;
                    nbAnimauxTextBox.Enabled = false;
                    ageTextBox.Enabled = false;

                    // The per-animal table and its marker icons are shown only for a multi-animal
                    // entry that is tied to one of the animals.
                    if (animauxConcernes.Count > 1 && aPrelevement.Animal!=null)
                    {
                        btnTableau.Visible = true;
                        pictureBox1.Visible = true;
                        pictureBox2.Visible = true;
                        pictureBox3.Visible = true;
                        pictureBox4.Visible = true;
                    }
                }
                else
                {
                    // Without animals, the sample button moves into the slot left by the hidden
                    // table button.
                    btnEchantillons.Location=new Point(520, 714);
                    btnEchantillons.Visible = true;
                    btnLoc1.Visible = true;
                    btnLoc2.Visible = true;
                }

                //BL
                BonLivraisonDAO aBonLivraisonDAO = new BonLivraisonDAO();
                // Only the delivery notes of the record's own site are offered.
                this.bonLivraisonComboBox.DataSource = aBonLivraisonDAO.getBonLivraisonBySite(aPrelevement.Site);
                this.bonLivraisonComboBox.DisplayMember = "Libelle";
            }

            FamilleEventDAO aFamilleEventDAO = new FamilleEventDAO();
            // aEspece is assigned only inside the Site branch above, and the species-filtered
            // lists below depend on it as well.
            this.familleComboBox.DataSource = aFamilleEventDAO.getFamilleEventByCodeEspece(aEspece.Code);
            this.familleComboBox.DisplayMember = "Libelle";

            this.utilisateurComboBox.DisplayMember = "NomPrenom";

            this.classePrelevLidComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCode("CLASSE_PRE"));
            this.classePrelevLidComboBox.DisplayMember = "Libelle";

            this.typePrelevLidComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCode("TYPE_PRELE"));
            this.typePrelevLidComboBox.DisplayMember = "Libelle";

            this.typeRechercheLidComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCodeEtEspece("TYPE_RECHE", aEspece));
            this.typeRechercheLidComboBox.DisplayMember = "Libelle";

            this.resultatLidComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCode("RESULTAT"));
            this.resultatLidComboBox.DisplayMember = "Libelle";

            // Age categories are ordered by Code rather than by label, and this combo is not
            // Sorted in the designer, so the Code order is what the user sees.
            this.categAgeComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCodeEtEspece("CATEG_AGE", aEspece)).OrderBy(e => e.Code).ToList();
            this.categAgeComboBox.DisplayMember = "Libelle";

            // Both localisation combos get their own list from separate calls. If they shared one
            // list instance, they would share a currency manager and their selections would move
            // together.
            this.localisationCode1ComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCodeEtEspece("LOCALISATI", aEspece));
            this.localisationCode1ComboBox.DisplayMember = "Libelle";

            this.localisationCode2ComboBox.DataSource = aListeDao.getElementsByListe(aListeDao.getListeByCodeEtEspece("LOCALISATI", aEspece));
            this.localisationCode2ComboBox.DisplayMember = "Libelle";

            // Every Oui/Non pair defaults to Non. For an existing record, the Oui buttons set
            // below take over, because radio buttons in the same group box uncheck each other.
            this.routineONNon.Checked = true;
            this.desinfectionONNon.Checked = true;
            this.symptomeONNon.Checked = true;

            this.btnOuvrirPDF.Visible = false;

            toolTipInfo.SetToolTip(this.numINUAVTextBox, "Identifiant Unique Atelier Volailles");
            toolTipInfo.SetToolTip(this.numDAPTextBox, "Document d'Accompagnement des Prélèvements");

            // Id 0 marks a record not yet saved. Assigning a DataSource selects the first item, so
            // each index is reset to -1 to start every list empty and let validation flag it as
            // required.
            if (aPrelevement.Id == 0)
            {
                //INSERTION         
                this.classePrelevLidComboBox.SelectedIndex = -1;
                this.typePrelevLidComboBox.SelectedIndex = -1;
                this.typeRechercheLidComboBox.SelectedIndex = -1;
                this.utilisateurComboBox.SelectedIndex = -1;
                this.resultatLidComboBox.SelectedIndex = -1;
                this.categAgeComboBox.SelectedIndex = -1;
                this.localisationCode1ComboBox.SelectedIndex = -1;
                this.localisationCode2ComboBox.SelectedIndex = -1;
                this.familleComboBox.SelectedIndex = -1;
                this.eventRefComboBox.SelectedIndex = -1;
                this.bonLivraisonComboBox.SelectedIndex = -1;

                // The flags are the strings "O" and "N". They are written here so a new record
                // does not hold null flags, which the edit branch below calls Equals on.
                aPrelevement.RoutineON = "N";
                aPrelevement.DesinfectionON = "N";
                aPrelevement.SymptomeON = "N";

                // calculeAge uses only the single animal on the bound record. With no Animal on
                // the record, Age is left unchanged.
                if (animauxConcernes != null && animauxConcernes.Count > 0)
                    //On calcul l'age de l'animal à la création du prélèvement
                    calculeAge();

            }
            else
            {
                // A stored "O" checks Oui. Any other value keeps the Non default.
                this.routineONOui.Checked = aPrelevement.RoutineON.Equals("O") ;
                this.desinfectionONOui.Checked = aPrelevement.DesinfectionON.Equals("O");
                this.symptomeONOui.Checked = aPrelevement.SymptomeON.Equals("O");

                // The stored document is kept in doc so that enregistre re-links it and the Open
                // button can write it out.
                if (aPrelevement.Document != null)
                {
                    doc = aPrelevement.Document;
                    this.metroTextBoxFichier.Text = doc.Nom;
                    this.btnOuvrirPDF.Visible = true;
                }

                //MODIFICATION
                if (aPrelevement.Resultat == null)
                    this.resultatLidComboBox.SelectedIndex = -1;

                // The family must be selected first. Its TextChanged handler reloads
                // eventRefComboBox and resets the selection, so an event selected earlier would be
                // wiped out.
                this.familleComboBox.SelectedItem = aPrelevement.getEventRef().FamilleEvent;
                this.eventRefComboBox.SelectedItem = aPrelevement.getEventRef();

                if (aPrelevement.LocalisationCode1 == null)
                    this.localisationCode1ComboBox.SelectedIndex = -1;

                if (aPrelevement.LocalisationCode2 == null)
                    this.localisationCode2ComboBox.SelectedIndex = -1;
            }

            // Passing true only marks missing required fields with the required icon. The result
            // is ignored here.
            validation(true);
        }

        /// <summary>
        /// Closes the form without writing anything to the database.
        /// </summary>
        private void metroTextButtonAnnuler_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void metroTextButtonEnregistrer_Click(object sender, EventArgs e)
        {
            enregistre();
        }

        /// <summary>
        /// Saves only when validation(false) passes, then closes the form. What gets saved depends
        /// on whether the record is new and how many animals or lot members it has.
        /// </summary>
        private void enregistre()
        {
            if (validation(false))
            {
               
                Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;
                PrelevementDAO aPrelevementDAO = new PrelevementDAO();

                // The radio buttons are not data-bound, so their state is copied into the "O"/"N"
                // flags by hand before any save.
                aPrelevement.RoutineON = this.routineONOui.Checked ? "O" : "N";
               
                aPrelevement.DesinfectionON = this.desinfectionONOui.Checked ? "O" : "N";
                
                aPrelevement.SymptomeON = this.symptomeONOui.Checked ? "O" : "N";

                // The document is saved and flushed before the record, so it exists in the
                // database by the time the record references it.
                if(doc!=null)
                {
                    DocumentDAO aDocumentDAO = new DocumentDAO();
                    aDocumentDAO.saveSansRefresh(doc);
                    aDocumentDAO.flushAndClear();
                    aPrelevement.Document = doc;
                }

                if (aPrelevement.Id == 0)
                {
                    // With no animals, a single record is saved with its delivery note as the
                    // parent object.
                    if (animauxConcernes == null || animauxConcernes.Count == 0)
                    {
                        DraverexController.ObjetPere = aPrelevement.BonLivraison;
                        aPrelevementDAO.save(aPrelevement);
                    }
                    else if (animauxConcernes.Count == 1)
                    {
                        // With one animal, the record takes that animal's identity, number, site
                        // and database name before saving.
                        DraverexController.ObjetPere = animauxConcernes[0];
                        aPrelevement.AnimalBD = animauxConcernes[0].Site.NomBD;
                        aPrelevement.AnimalID = animauxConcernes[0].Id;
                        aPrelevement.Animal = animauxConcernes[0];
                        aPrelevement.Numero_origine = animauxConcernes[0].Numero;
                        aPrelevement.Source = "ALDAREN";
                        aPrelevement.Site = animauxConcernes[0].Site;
                        aPrelevementDAO.save(aPrelevement);
                    }
                    else
                    {
                        // With several animals, a lot is saved and flushed first so every
                        // per-animal record can point to it. The bound record serves only as a
                        // template and is not saved itself.
                        LotDAO aLotDAO = new LotDAO();
                        Lot aLot = new Lot();
                        aLot.Type = "PRELEVEMENT";
                        aLotDAO.save(aLot);
                        aLotDAO.flushAndClear();

                        Cursor.Current = Cursors.WaitCursor;
                        foreach (Animal anAnimal in animauxConcernes)
                        {
                            Prelevement aPrelevementWork = new Prelevement();

                            aPrelevementWork.AnimalBD = anAnimal.Site.NomBD;
                            aPrelevementWork.AnimalID = anAnimal.Id;
                            aPrelevementWork.Animal = anAnimal;
                            aPrelevementWork.Numero_origine =anAnimal.Numero;
                            aPrelevementWork.Source = "ALDAREN";
                            aPrelevementWork.Site = anAnimal.Site;
                            aPrelevementWork.copieInfo(aPrelevement);
                            // Age is counted in days per animal from the sample date. Math.Round
                            // uses banker's rounding, so 10.5 days gives 10, 11.5 gives 12 and
                            // 10.6 gives 11.
                            double nbJours = (aPrelevement.Date - anAnimal.DateNaissance).TotalDays;
                            aPrelevementWork.Age = (int)System.Math.Round(nbJours, 0);
                            aPrelevementWork.Lot = aLot;
                            aPrelevementWork.RefRapport = aPrelevement.RefRapport;
                            aPrelevementWork.Document = aPrelevement.Document;

                            DraverexController.ObjetPere = anAnimal;
                            aPrelevementDAO.save(aPrelevementWork);

                            // Each new record is kept in prelevements, the list that the table and
                            // sample forms read.
                            prelevements.Add(aPrelevementWork);

                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // For an existing record, all records sharing its lot are read to decide
                    // whether the edit can be applied to all of them.
                    prelevements = aPrelevementDAO.getPrelevementsLiesParLot(aPrelevement);

                    // More than one record means a real lot. A count of 0 or 1 falls through to
                    // the single save below.
                    if (prelevements.Count>1)
                    {
                        DialogResult reponse = MessageBox.Show("Ce prélèvement est lié à un lot." + Environment.NewLine
                                                                     + "Souhaitez-vous appliquer la modification à l'ensemble des prélèvements liés ?", "Prélèvement lié à un lot",
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (reponse == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // All lot records are saved inside one transaction, which is committed
                            // after the flush unless it has already been committed.
                            NHibernate.ITransaction aTrans = aPrelevementDAO.GetSession().BeginTransaction();
                            foreach (Prelevement aPrelevementTmp in prelevements)
                            {
                                // copieInfo copies the shared fields to every lot member.
                                aPrelevementTmp.copieInfo(aPrelevement);

                                // Only the record being edited also receives its own identifiers,
                                // type, result and site. The other members keep theirs.
                                if (aPrelevementTmp.Equals(aPrelevement))
                                {
                                    aPrelevementTmp.NumDAP = aPrelevement.NumDAP;
                                    aPrelevementTmp.NumINUAV = aPrelevement.NumINUAV;
                                    aPrelevementTmp.NumEchantillon = aPrelevement.NumEchantillon;
                                    aPrelevementTmp.TypePrelev = aPrelevement.TypePrelev;
                                    aPrelevementTmp.Resultat = aPrelevement.Resultat;
                                    aPrelevementTmp.Site = aPrelevement.Site;
                                }
                                aPrelevementTmp.RefRapport = aPrelevement.RefRapport;
                                aPrelevementTmp.Document = aPrelevement.Document;
                              
                                // Each member's age is recomputed from its own animal's birth date
                                // against the edited sample date.
                                if (aPrelevementTmp.Animal != null)
                                {
                                    //Calcul age animal
                                    double nbJours = (aPrelevement.Date - aPrelevementTmp.Animal.DateNaissance).TotalDays;
                                    aPrelevementTmp.Age = (int)System.Math.Round(nbJours, 0);
                                }
                                aPrelevementDAO.save(aPrelevementTmp);
                            }
                            aPrelevementDAO.flushAndClear();
                            if(!aTrans.WasCommitted)
                                aTrans.Commit();
                            Cursor.Current = Cursors.Default;
                        }
                        else
                        {
                            // When the user answers No, only the edited record is saved, with its
                            // animal as parent and its age recomputed.
                            DraverexController.ObjetPere = aPrelevement.Animal;

                            //Calcul age animal
                            double nbJours = (aPrelevement.Date - aPrelevement.Animal.DateNaissance).TotalDays;
                            aPrelevement.Age = (int)System.Math.Round(nbJours, 0);

                            aPrelevementDAO.save(aPrelevement);
                        }
                    }
                    else
                    {
                        //Si mise a jour de l'animal
                        if (aPrelevement.Animal != null)
                        {
                            if (aPrelevement.Id == 0)
                                DraverexController.ObjetPere = aPrelevement.Animal;
                            //On modifie l'age de l'animal

                            //Calcul age animal
                            double nbJours = (aPrelevement.Date - aPrelevement.Animal.DateNaissance).TotalDays;
                            // The age is recomputed from the possibly changed date, with the same
                            // rounding as above.
                            aPrelevement.Age = (int)System.Math.Round(nbJours, 0);
                        }
                        else if (aPrelevement.Site != null)
                        {
                            // Without an animal, the site becomes the parent object for the save.
                            DraverexController.ObjetPere = aPrelevement.Site;
                        }

                        aPrelevementDAO.save(aPrelevement);
                    }

                    // The session is flushed and cleared on every edit path.
                    aPrelevementDAO.flushAndClear();
                }
                this.Close();
            }
        }


        private void metroTextButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// init selects the icon: true uses the second image (the required marker) on first
        /// display, and false uses the first image (the error marker) when the user tries to act.
        /// Errors are cleared each time so only current failures are shown.
        /// </summary>
        private bool validation(bool init)
        {
            Bitmap bitmapErreurX;

            if (init)
            {
                bitmapErreurX = new Bitmap(this.imageListForm.Images[1]);
            }
            else
            {
                bitmapErreurX = new Bitmap(this.imageListForm.Images[0]);
            }

            // ErrorProvider needs an Icon, so the ImageList bitmap is converted through its icon
            // handle.
            errorProviderForm.Icon = Icon.FromHandle(bitmapErreurX.GetHicon());

            bool succes = true;

            errorProviderForm.Clear();
            errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            succes = validationFenetre();

            return succes;
        }

        /// <summary>
        /// Runs every check without stopping at the first failure, so all missing fields are
        /// flagged at once. It returns false if any check failed.
        /// </summary>
        private bool validationFenetre()
        {
            bool succes = true;

            // A cleared combo (SelectedIndex -1) gives a null SelectedItem, which is what each
            // check below tests.
            EventRef eventRef = (EventRef)this.eventRefComboBox.SelectedItem;
            if (eventRef == null)
            {
                errorProviderForm.SetError(this.eventRefComboBox, "L'évènement est obligatoire");
                succes = false;
            }

            Element classePrelev = (Element)this.classePrelevLidComboBox.SelectedItem;
            if (classePrelev == null)
            {
                errorProviderForm.SetError(this.classePrelevLidComboBox, "La classe de prélèvement est obligatoire");
                succes = false;
            }

            Element typePrelev = (Element)this.typePrelevLidComboBox.SelectedItem;
            if (typePrelev == null)
            {
                errorProviderForm.SetError(this.typePrelevLidComboBox, "Le type de prélèvement est obligatoire");
                succes = false;
            }

            Element typeRecherche = (Element)this.typeRechercheLidComboBox.SelectedItem;
            if (typeRecherche == null)
            {
                errorProviderForm.SetError(this.typeRechercheLidComboBox, "Le type de recherche est obligatoire");
                succes = false;
            }

            Utilisateur utilisateur = (Utilisateur)this.utilisateurComboBox.SelectedItem;
            if (utilisateur == null)
            {
                errorProviderForm.SetError(this.utilisateurComboBox, "L'opérateur est obligatoire");
                succes = false;
            }

            BonLivraison bonLivraison = (BonLivraison)this.bonLivraisonComboBox.SelectedItem;
            if (bonLivraison == null)
            {
                errorProviderForm.SetError(this.bonLivraisonComboBox, "Le bon de livraison est obligatoire");
                succes = false;
            }


            try
            {
                // An empty or non-numeric count makes int.Parse throw, which the catch below
                // handles. "0" passes, and "-3" is rejected as negative.
                int nbAnimaux = int.Parse(this.nbAnimauxTextBox.Text);
                if (nbAnimaux < 0)
                {
                    errorProviderForm.SetError(this.nbAnimauxTextBox, "Le nombre d'animaux ne peut pas être négatif");
                    succes = false;
                }
            }
            catch {
                errorProviderForm.SetError(this.nbAnimauxTextBox, "La saisie du nombre d'animaux n'est pas correcte");
                succes = false;
            }
            return succes;
        }

        private void btnDeleteDoc_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the per-animal grid after validation. For a new record, the list is built in
        /// memory without saving; for an existing one, the lot members are loaded.
        /// </summary>
        private void btnTableau_Click(object sender, EventArgs e)
        {
            if (validation(false))
            {
                Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;
               
                if (aPrelevement.Id == 0)
                {
                    prelevements.Clear();
                    foreach (Animal anAnimal in animauxConcernes)
                    {
                        // The bound record is kept for its own animal. Every other animal gets a
                        // copy with the same shared information, its own identity and age, and the
                        // same result, report and document.
                        if (aPrelevement.Animal.Equals(anAnimal))
                        {
                            aPrelevement.AnimalBD = anAnimal.Site.NomBD;
                            aPrelevement.AnimalID = anAnimal.Id;
                            aPrelevement.Animal = anAnimal;
                            aPrelevement.Numero_origine = anAnimal.Numero;
                            aPrelevement.Source = "ALDAREN";
                            aPrelevement.Site = anAnimal.Site;
                            double nbJours = (aPrelevement.Date - anAnimal.DateNaissance).TotalDays;
                            aPrelevement.Age = (int)System.Math.Round(nbJours, 0);

                            prelevements.Add(aPrelevement);
                        }
                        else
                        {
                            Prelevement prelSynthese = new Prelevement();
                            prelSynthese.copieInfo(aPrelevement);
                            prelSynthese.Animal = anAnimal;
                            prelSynthese.AnimalBD = anAnimal.Site.NomBD;
                            prelSynthese.AnimalID = anAnimal.Id;
                            prelSynthese.Numero_origine = anAnimal.Numero;
                            prelSynthese.Source = "ALDAREN";
                            prelSynthese.Site = anAnimal.Site;
                            double nbJours = (aPrelevement.Date - anAnimal.DateNaissance).TotalDays;
                            prelSynthese.Age = (int)System.Math.Round(nbJours, 0);
                            prelSynthese.Resultat = aPrelevement.Resultat;
                            prelSynthese.RefRapport = aPrelevement.RefRapport;
                            prelSynthese.Document = aPrelevement.Document;
                            prelevements.Add(prelSynthese);
                        } 
                    }
                }
                else
                {
                    PrelevementDAO aPrelevementDAO = new PrelevementDAO();
                    prelevements = aPrelevementDAO.getPrelevementsLiesParLot(aPrelevement);
                }
                PrelevementLotForm form = new PrelevementLotForm();
                // Rows are shown in order of animal number.
                form.Prelevs = prelevements.OrderBy(p => p.Numero_origine).ToList();
                form.load();
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Any family change empties the event list first, so a cleared family leaves no stale
        /// events. A new family loads its events with none selected, which forces an explicit
        /// choice.
        /// </summary>
        private void familleComboBox_TextChanged(object sender, EventArgs e)
        {
            this.eventRefComboBox.DataSource = null;
            this.eventRefComboBox.Text = "";

            FamilleEvent familleEvent = (FamilleEvent)this.familleComboBox.SelectedItem;

            if (familleEvent != null)
            {
                EventRefDAO aEventRefDAO = new EventRefDAO();
                List<EventRef> eventRefs = aEventRefDAO.getEventRefByFamilleEvent(familleEvent);
                if (eventRefs != null)
                {
                    this.eventRefComboBox.DataSource = eventRefs;
                    this.eventRefComboBox.DisplayMember = "Libelle";
                    this.eventRefComboBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Updates the bound record's age from the picker date and the animal's birth date. A
        /// record without an animal is left unchanged.
        /// </summary>
        private void calculeAge()
        {
            Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;

            if (aPrelevement.Animal != null)
            {
                DateTime date = this.dateDateTimePicker.Value;
                double nbJours = (date - aPrelevement.Animal.DateNaissance).TotalDays;
                aPrelevement.Age = (int)System.Math.Round(nbJours, 0);
            } 
        }

        /// <summary>
        /// Keeps the age in step with every change of the sample date.
        /// </summary>
        private void dateDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            calculeAge();
          }

        /// <summary>
        /// Creates a delivery note for the record's site and date in a modal form. After the form
        /// closes, a note whose Labo is set is added to the list and selected here; with Labo still
        /// null, nothing is added.
        /// </summary>
        private void metroTextButton1_Click_1(object sender, EventArgs e)
        {
            Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;
            BonLivraisonForm aBonLivraisonForm = new BonLivraisonForm();
            BonLivraison aBonLivraison=new BonLivraison();
            aBonLivraison.Site = aPrelevement.Site;
            aBonLivraison.Date = aPrelevement.Date;
            aBonLivraisonForm.bonLivraisonBindingSource.DataSource = aBonLivraison;
            aBonLivraisonForm.load();

            // For a record without an animal, the site is set as the parent object before the
            // delivery-note form runs.
            if (aPrelevement.Animal == null)
            {
                DraverexController.ObjetPere = aPrelevement.Site;
            } 

            aBonLivraisonForm.ShowDialog();

            if (aBonLivraison.Labo != null)
            {
                List<BonLivraison> bonLivraisons = (List<BonLivraison>)this.bonLivraisonComboBox.DataSource;
                bonLivraisons.Add(aBonLivraison);
                // Setting DataSource to null and back makes the combo re-read the list, since a
                // List raises no change notifications.
                this.bonLivraisonComboBox.DataSource = null;
                this.bonLivraisonComboBox.DataSource = bonLivraisons;
                this.bonLivraisonComboBox.DisplayMember = "Libelle";
                this.bonLivraisonComboBox.SelectedItem = aBonLivraison;
                aPrelevement.BonLivraison = aBonLivraison;
            }
        }

        /// <summary>
        /// Opens the per-sample form for a new record on its own, or for its lot members once it is
        /// saved. An existing record with no lot members is shown on its own.
        /// </summary>
        private void btnEchantillons_Click(object sender, EventArgs e)
        {
            if (validation(false))
            {
                Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;

                if (aPrelevement.Id == 0)
                {
                    prelevements.Clear();
                    prelevements.Add(aPrelevement);
                }
                    
                else
                {
                    PrelevementDAO aPrelevementDAO = new PrelevementDAO();
                    prelevements = aPrelevementDAO.getPrelevementsLiesParLot(aPrelevement);
                    if (prelevements == null)
                        prelevements = new List<Prelevement>();
                    if(prelevements.Count==0)
                        prelevements.Add(aPrelevement);
                }
                PrelevementEchantillonsForm form = new PrelevementEchantillonsForm();
                // Samples are shown in order of sample number.
                form.Prelevs = prelevements.OrderBy(p => p.NumEchantillon).ToList();
                form.load();
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the picker for localisation 1, preselecting the current text, and writes the
        /// choice to both the record and the text box.
        /// </summary>
        private void btnLoc1_Click(object sender, EventArgs e)
        {
            if (this.localisationCode1ComboBox.SelectedItem!=null)
            {
                string code1 = ((Element)this.localisationCode1ComboBox.SelectedItem).Code;
                string lettre = recupereValeurs(code1, null, null, this.localisationValeur1TextBox.Text);
                ((Prelevement)this.prelevementBindingSource.DataSource).LocalisationValeur1 = lettre;
                this.localisationValeur1TextBox.Text = lettre;
            }
        }

        private void btnLoc2_Click(object sender, EventArgs e)
        {
            // Level-2 values are picked within the level-1 code and values, so both combos must
            // have a selection.
            if (this.localisationCode2ComboBox.SelectedItem != null && this.localisationCode1ComboBox.SelectedItem != null)
            {
                string code1 = ((Element)this.localisationCode1ComboBox.SelectedItem).Code;
                string valeur1 = this.localisationValeur1TextBox.Text;
                string code2 = ((Element)this.localisationCode2ComboBox.SelectedItem).Code;
                string lettre = recupereValeurs(code1, valeur1, code2, this.localisationValeur2TextBox.Text);
                ((Prelevement)this.prelevementBindingSource.DataSource).LocalisationValeur2 = lettre;
                this.localisationValeur2TextBox.Text = lettre;
            }
        }

        /// <summary>
        /// Affiche la liste des valeurs pour un code automate donné et retourne les valeurs retenues
        /// </summary>
        private string recupereValeurs(string code1, string valeur1, string code2, string val)
        {
            // The wait cursor covers loading the values and building the picker. It is reset
            // before the modal dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            ListeDAO aListeDAO = new ListeDAO();

            Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;

            // For level 1, valeur1 and code2 are passed through as null.
            List<string> valeurs = aListeDAO.getValeurs(code1, valeur1, code2, aPrelevement.Site);

            //Liste des lettres
            ListValeursForm form = new ListValeursForm();

            form.Valeurs = valeurs;

            // A previous text of "A;B" preselects A and B in the picker. Blank text preselects
            // nothing.
            if (val!=null && !val.Trim().Equals(""))
                form.ValeursRetenues = val.Split(';').ToList();

            form.load();

            Cursor.Current = Cursors.Default;

            form.ShowDialog();

            // Joins the retained values, each trimmed, with ";" and strips the outer separators.
            // Retained "A " and "B" give "A;B;", then "A;B"; retaining nothing gives "".
            string result = "";
            foreach (string l in form.ValeursRetenues)
            {
                result = result + l.Trim() + ";";
            }

            string resTmp = result.TrimStart(';').TrimEnd(';');

            // Picking values also overwrites the animal-count box with the number of matching
            // animals.
            calculNbAnimaux(code1, valeur1, code2, resTmp);

            return resTmp;
        }

        /// <summary>
        /// Counts the animals in Gestionnaire.animauxEnCours that match the chosen values. Level 1
        /// filters on code1 alone; level 2 filters on code1 with valeurs1 and then on code2 with
        /// vals. A null code1 writes 0.
        /// </summary>
        private void calculNbAnimaux(string code1, string valeurs1, string code2,string vals)
        {
            int nb = 0;

            if (code1 != null)
            {
                List<Animal> animaux = new List<Animal>();
                string[] valeursChoisies = vals.Split(';');

                if (code2 == null)
                {
                    // Membership is tested against the values of the joined string. For example,
                    // with vals "A;B", an animal whose value is "A" is counted, one whose value is "AB" is not.
                    animaux = Gestionnaire.animauxEnCours.Where(a => (a.getValue(code1) != null ? valeursChoisies.Contains(a.getValue(code1) + "") : false)).ToList();
                   nb = animaux.Count;
                }
                else
                {
                    // Animals are filtered on level 1 first, so a level-2 value is counted only
                    // within the chosen level-1 values.
                    string[] valeursChoisies1 = valeurs1.Split(';');
                    animaux = Gestionnaire.animauxEnCours.Where(a => (a.getValue(code1) != null ? valeursChoisies1.Contains(a.getValue(code1) + "") : false)).ToList();
                    List<Animal> animauxWork = animaux.Where(a => (a.getValue(code2) != null ? valeursChoisies.Contains(a.getValue(code2) + "") : false)).ToList();                                                      
                    nb = animauxWork.Count;
                }
            }
            this.nbAnimauxTextBox.Text = "" + nb;
        }

        /// <summary>
        /// The symptom text box, disabled in the designer, can be edited only while Oui is checked.
        /// </summary>
        private void symptomeONOui_CheckedChanged(object sender, EventArgs e)
        {
            symptomeTextBox.Enabled = symptomeONOui.Checked;
        }

        private void localisationCode1ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.localisationCode1ComboBox.SelectedItem != null)
            {
                // Focused limits this to changes made by the user, so selections set by binding or
                // initialisation leave the stored values alone. Values are only derived when
                // animals are available.
                if (this.localisationCode1ComboBox.Focused && animauxConcernes != null && animauxConcernes.Count > 0)
                {
                    //redéfinir les valeurs
                    string code = ((Element)this.localisationCode1ComboBox.SelectedItem).Code;
                    string vals = getValeurs(code);
                    
                    ((Prelevement)this.prelevementBindingSource.DataSource).LocalisationValeur1 = vals;
                    this.localisationValeur1TextBox.Text = vals;
                }
            }    
        }

        private void localisationCode2ComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.localisationCode2ComboBox.SelectedItem != null)
            {
                if (this.localisationCode2ComboBox.Focused && animauxConcernes != null && animauxConcernes.Count > 0)
                {
                    //redéfinir les valeurs
                    string code = ((Element)this.localisationCode2ComboBox.SelectedItem).Code;
                    string vals = getValeurs(code);

                    ((Prelevement)this.prelevementBindingSource.DataSource).LocalisationValeur2 = vals;
                    this.localisationValeur2TextBox.Text = vals;
                }
            }
        }

        /// <summary>
        /// Joins the distinct values of the given code across animauxConcernes, sorted as text. A
        /// null value becomes "", which sorts first and leaves a leading separator for the trims to
        /// strip: values "", "A" and "B" give ";A;B;", then "A;B".
        /// </summary>
        private string getValeurs(string code)
        {
            string vals = "";

          List<object> valeurs= animauxConcernes.Select(anAnimal => anAnimal.getValue(code) ?? "").Distinct().OrderBy(r => r.ToString()).ToList();
          if (valeurs != null && valeurs.Count > 0)
          {
              foreach (object val in valeurs)
              {
                  if (val != null)
                      vals = vals + val.ToString().Trim() + ";";
              }
          }

            string result = "";
            result = vals.TrimStart(';').TrimEnd(';');

            return result;
        }

        /// <summary>
        /// Writes the document bytes to a file in the user's profile folder and opens that file
        /// with its associated program.
        /// </summary>
        private void btnOuvrirPDF_Click(object sender, EventArgs e)
        {
            if(doc!=null)
            {
                string homePath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                string path = null;
                try
                {
                    // GetFileName drops any folder part of the stored name. The combined full path
                    // is used only if its folder is the profile folder itself, compared
                    // case-insensitively; otherwise path stays null and nothing is written or
                    // opened.
                    string nom = Path.GetFileName(doc.Nom);
                    if (!string.IsNullOrEmpty(nom))
                    {
                        string baseDir = Path.GetFullPath(homePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        string candidat = Path.GetFullPath(Path.Combine(baseDir, nom));
                        string dossier = Path.GetDirectoryName(candidat);
                        if (dossier != null && string.Equals(dossier.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), baseDir, StringComparison.OrdinalIgnoreCase))
                            path = candidat;
                    }
                    // Any write failure is swallowed, and the file is opened only if it exists
                    // afterwards.
                    if (path != null)
                        File.WriteAllBytes(path, doc.Blob);
                }
                catch { }
                if (path != null && File.Exists(path))
                    System.Diagnostics.Process.Start(path); 
            }
        }

        /// <summary>
        /// Lets the user pick a PDF and loads it fully into memory as the pending document. It is
        /// stored only when enregistre runs.
        /// </summary>
        private void metroTextButtonParcourir_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Fichier PDF (.pdf)|*.pdf";
            dialog.FilterIndex = 1;
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = false;
            dialog.Title = "Préciser le lieu et le nom du fichier";
            dialog.DefaultExt = "pdf";
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                byte[] fichier = System.IO.File.ReadAllBytes(dialog.FileName);
                // The limit is 16,000,000 bytes: a 15,999,999-byte file is accepted, while a
                // 16,000,001-byte file is rejected and doc is left unchanged.
                if (fichier.Length > 16000000)
                {
                    MessageBox.Show("La taille du fichier doit être inférieure à 16Mo.", "Verification Fichier", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // An existing document object is reused, so its content is replaced rather
                    // than a second document being created.
                    if(doc==null)
                        doc = new Document();
                    doc.CheminSource = dialog.FileName;
                    doc.Nom = dialog.SafeFileName;
                    doc.TypeFile = Path.GetExtension(dialog.FileName);
                    doc.TypeDoc = "PRELEVEMENT_RAPPORT";
                    doc.Blob = fichier;
                    this.metroTextBoxFichier.Text = dialog.FileName;
                    this.btnOuvrirPDF.Visible = true;
                }
            }
        }

        /// <summary>
        /// After confirmation, the document is unlinked from the record and the record is saved
        /// first, so the saved record no longer points at the document. The document is then
        /// deleted, the file box is cleared and the Open button is hidden.
        /// </summary>
        private void btnDeleteDoc_Click_1(object sender, EventArgs e)
        {
            DialogResult reponse = MessageBox.Show("Souhaitez-vous supprimer le fichier attaché ?", "Suppression Fichier", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (reponse == DialogResult.Yes)
            {
                if(doc!=null)
                {
                    Prelevement aPrelevement = (Prelevement)this.prelevementBindingSource.DataSource;

                    PrelevementDAO aPrelevementDAO = new PrelevementDAO();
                    aPrelevement.Document = null;
                    aPrelevementDAO.save(aPrelevement);
                    aPrelevementDAO.flushAndClear();

                    DocumentDAO aDocumentDAO = new DocumentDAO();
                    aDocumentDAO.deleteSansRefresh(doc);

                    this.metroTextBoxFichier.Text = "";
                    doc = null;
                    this.btnOuvrirPDF.Visible = false;
                }
            }
        }
    }
}
