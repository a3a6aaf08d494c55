/*
 * Edits one surgical intervention record in a dialog. The caller sets InterventionChirurgicale and
 * optionally AnimalRenseigne, then calls load, which fills every lookup list through the DAOs,
 * copies the record into the controls and marks missing required fields. The animal can be looked
 * up by number among the animals of the selected breeding site, either by leaving the number box
 * or with the search button: one match fills the animal fields, several open a picker. Choosing a
 * unit rebuilds the researcher list, and changing the operation date recomputes the age in days.
 * Saving validates, copies every control back into the same record object, persists it and closes
 * the form.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace sime.sanitaire.form
{
    public partial class InterventionChirForm : MetroForm
    {

        /// <summary>
        /// Record being edited. Every fill method reads it, and saving writes the control values
        /// back onto this same object, so the caller can read the saved values through the accessor
        /// after the dialog closes.
        /// </summary>
        private InterventionChirurgicale interventionChirurgicale;
        /// <summary>
        /// When true, the animal comes with the record: its fields are filled from
        /// InterventionChirurgicale.Animal and locked, and the breeding-site handler skips loading
        /// the search list.
        /// </summary>
        private Boolean animalRenseigne;

        /// <summary>
        /// Animals of the selected breeding site present today. The number search works only on
        /// this list, so while it is empty the search does nothing.
        /// </summary>
        private List<Animal> animauxElevages = new List<Animal>();

        #region accessors

        public InterventionChirurgicale InterventionChirurgicale
        {
            get { return interventionChirurgicale; }
            set { interventionChirurgicale = value; }
        }

        public Boolean AnimalRenseigne
        {
            get { return animalRenseigne; }
            set { animalRenseigne = value; }
        }
        #endregion

        /// <summary>
        /// Only builds the controls; nothing is filled until load is called after the record has
        /// been assigned.
        /// </summary>
        public InterventionChirForm()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// Must run after InterventionChirurgicale is set, since every fill method reads it
        /// (creation site, id, current choices). The lists are filled before values are copied so
        /// that the SelectedItem assignments find their items.
        /// </summary>
        public void load()
        {
            Cursor.Current = Cursors.WaitCursor;

            alimenteListeElevages();
            alimenteEspeces();
            alimenteSexes();
            alimenteTypesInterventions();
            alimenteUtilisateurs();
            alimenteDestinations();
            alimenteUnites();

            // Id 0 marks a new record: the three intervention dates start at today and the other
            // boxes stay empty.
            if (interventionChirurgicale.Id == 0)
            {
                dateDateTimePicker.Value = DateTime.Today;
                dateOperationDateTimePicker.Value = DateTime.Today;
                dateSortieDateTimePicker.Value = DateTime.Today;
            }
            else
            {
                dateDateTimePicker.Value = interventionChirurgicale.Date;
                // Setting the operation date may raise its ValueChanged handler, which computes
                // the age from the birth picker before that picker is set; the stored age written
                // just below replaces that value.
                dateOperationDateTimePicker.Value = interventionChirurgicale.DateOperation;
                dateSortieDateTimePicker.Value = interventionChirurgicale.DateSortie;
                dateNaissAnimalDateTimePicker.Value = interventionChirurgicale.DateNaissAnimal;
                numAnimalTextBox.Text = interventionChirurgicale.NumAnimal;
                // Weight is stored in grams and shown in kilograms, formatted with the current
                // culture, so 2540 becomes 2.54 or 2,54.
                poidsAnimalTextBox.Text = "" + (interventionChirurgicale.PoidsAnimal / 1000.00);
                ageAnimalTextBox.Text = "" + interventionChirurgicale.AgeAnimal;
                numProtocoleTextBox.Text = interventionChirurgicale.NumProtocole;
                observationTextBox.Text = interventionChirurgicale.Observation;
            }

            // With init true, missing required fields get the required icon rather than the error
            // icon; the result is ignored here.
            validation(true);

            // The animal fields are filled from the supplied animal and then disabled, so the
            // weight is the only editable field left in the Animal group.
            if(animalRenseigne)
            {
                miseAJourChampsAnimal(interventionChirurgicale.Animal);
                elevagesAssociesComboBox.Enabled = false;
                especeComboBox.Enabled = false;
                dateNaissAnimalDateTimePicker.Enabled = false;
                numAnimalTextBox.Enabled = false;
                btnRecupererAnimal.Enabled = false;
                sexeAnimalComboBox.Enabled = false;
                ageAnimalTextBox.Enabled = false;

                // Pds en KG sur écran => Gr dans BDD
                if (interventionChirurgicale.PoidsAnimal != 0.0)
                {
                    // Stored grams are shown in kilograms on screen: 2540 g becomes 2.54. This
                    // repeats the kilogram value written a few lines above for an existing
                    // record.
                    double pds = interventionChirurgicale.PoidsAnimal / 1000.00;
                    poidsAnimalTextBox.Text = "" + pds;
                }
            }

            Cursor.Current = Cursors.Default;
        }

        #region creation composants
        /// <summary>
        /// Breeding sites linked to the record's creation site, shown by Elevage. Selecting one
        /// changes the combo text, which raises the TextChanged handler that loads the animals of
        /// that site.
        /// </summary>
        private void alimenteListeElevages()
        {
            ElevageAssocieDAO elevageAssocieDAO = new ElevageAssocieDAO();
            List<ElevageAssocie> listeElevagesAssocies = elevageAssocieDAO.getElevagesAssociesByHopital(interventionChirurgicale.SiteCrea);

            elevagesAssociesComboBox.DisplayMember = "Elevage";
            foreach (ElevageAssocie elevageAssocie in listeElevagesAssocies)
                elevagesAssociesComboBox.Items.Add(elevageAssocie);

            if (interventionChirurgicale.Id != 0)
                // l'elevage du combo est celui de l'animal
                if (interventionChirurgicale.ElevageAssocie != null)
                    elevagesAssociesComboBox.SelectedItem = interventionChirurgicale.ElevageAssocie;
        }

        private void alimenteEspeces()
        {
            EspeceDAO especeDAO = new EspeceDAO();
            List<Espece> listeEspeces = especeDAO.getEspeces();

            foreach (Espece espece in listeEspeces)
                especeComboBox.Items.Add(espece);

            // If no loaded item equals the record's species, nothing is selected and validation
            // then flags the species.
            if (interventionChirurgicale.Id != 0)
                especeComboBox.SelectedItem = interventionChirurgicale.Espece;
        }

        private void alimenteSexes()
        {
            foreach (Sexe sexe in SexeDAO.SEXES())
                sexeAnimalComboBox.Items.Add(sexe);

            // The sex is stored as a code and turned back into a Sexe item for the combo; on save
            // the item's Code is written back.
            if (interventionChirurgicale.SexeAnimal != null)
                sexeAnimalComboBox.SelectedItem = Sexe.getSexe(interventionChirurgicale.SexeAnimal);
        }

        /// <summary>
        /// Intervention types are the EventRef entries of the event family with code
        /// HOSPITALISATION.
        /// </summary>
        private void alimenteTypesInterventions()
        {
            FamilleEventDAO famEvDAO = new FamilleEventDAO();
            FamilleEvent famEv = famEvDAO.getFamilleEventByCodeFamille("HOSPITALISATION");

            EventRefDAO eventRefDAO = new EventRefDAO();
            List<EventRef> listeEventRef = eventRefDAO.getEventRefByFamilleEvent(famEv);

            foreach (EventRef eventRef in listeEventRef)
                eventRefComboBox.Items.Add(eventRef);

            if (interventionChirurgicale.Id != 0)
                eventRefComboBox.SelectedItem = interventionChirurgicale.EventRef;
        }

        /// <summary>
        /// Exit destinations come from the generic list with code DESTINATIO, shown by their
        /// Libelle.
        /// </summary>
        private void alimenteDestinations()
        {
            ListeDAO destinationDAO = new ListeDAO();

            destinationSortieComboBox.DisplayMember = "Libelle";
            foreach (Element destination in destinationDAO.getElementsByListe(destinationDAO.getListeByCode("DESTINATIO")))
                destinationSortieComboBox.Items.Add(destination);

            if (interventionChirurgicale.Id != 0)
                destinationSortieComboBox.SelectedItem = interventionChirurgicale.DestinationSortie;
        }

        /// <summary>
        /// The same operator list feeds both the surgeon and the entered-by combos. The connected
        /// user is appended to the entered-by list when absent, so that a new record can default to
        /// it.
        /// </summary>
        private void alimenteUtilisateurs()
        {
            UtilisateurDAO utilisateurDAO = new UtilisateurDAO();
            List<Utilisateur> listeOperateurs = utilisateurDAO.getOperateursHopitalBySite(interventionChirurgicale.SiteCrea);

            foreach (Utilisateur operateur in listeOperateurs)
            {
                chirurgienComboBox.Items.Add(operateur);
                saisisseurComboBox.Items.Add(operateur);
            }

            if (!saisisseurComboBox.Items.Contains(Gestionnaire.UtilisateurConnecte))
            {
                saisisseurComboBox.Items.Add(Gestionnaire.UtilisateurConnecte);
            }

            if (interventionChirurgicale.Id != 0)
            {
                saisisseurComboBox.SelectedItem = interventionChirurgicale.Saisisseur;
                chirurgienComboBox.SelectedItem = interventionChirurgicale.Chirurgien;
            }
            else
            {
                saisisseurComboBox.SelectedItem = Gestionnaire.UtilisateurConnecte;
            }
        }

        private void alimenteUnites()
        {
            UniteDAO uniteDAO = new UniteDAO();
            uniteComboBox.DisplayMember = "Nom";
            foreach (Unite unite in uniteDAO.getToutesUnites())
            {
                uniteComboBox.Items.Add(unite);
            }

            if(interventionChirurgicale.Chercheur!=null)
            {
                // The unit is selected before the researcher because selecting it raises
                // uniteComboBox_TextChanged, which clears and refills the researcher list; in the
                // other order the researcher choice would be wiped.
                uniteComboBox.SelectedItem = interventionChirurgicale.ChercheurUnite;
                chercheurComboBox.SelectedItem = interventionChirurgicale.Chercheur;
            }

        }

        #endregion

        #region appels menus
        /// <summary>
        /// Nothing is written unless validation passes; with init false, invalid fields show the
        /// error icon. On success every control is copied back into the record, the record is saved
        /// through InterventionChirurgicaleDAO and the form closes.
        /// </summary>
        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if(validation(false))
            {
                Cursor.Current = Cursors.WaitCursor;
                InterventionChirurgicaleDAO interventionDAO = new InterventionChirurgicaleDAO();

                // l'animal est déjà géré à partir de la liste des animaux

                interventionChirurgicale.ElevageAssocie = (ElevageAssocie)elevagesAssociesComboBox.SelectedItem;
                interventionChirurgicale.Espece = (Espece)especeComboBox.SelectedItem;
                interventionChirurgicale.DateNaissAnimal = dateNaissAnimalDateTimePicker.Value;
                interventionChirurgicale.NumAnimal = numAnimalTextBox.Text;
                // The cast cannot give null here because validation refuses an empty sex.
                interventionChirurgicale.SexeAnimal = ((Sexe)sexeAnimalComboBox.SelectedItem).Code;

                // Pds dans ecran ( en Kg )  => bdd (en Gr )
                // Chaine vide si pas renseigné

                if (poidsAnimalTextBox.Text != null 
                    && !poidsAnimalTextBox.Text.Trim().Equals(""))
	            {
                    // The weight is shown with the current culture's comma and may be typed with
                    // "," or "."; both are read as the decimal point. Text that does not parse throws
                    // a FormatException, which is not caught here. A blank box skips this block and
                    // keeps the weight already held by the record.
                    double pdsEnKg = Double.Parse(poidsAnimalTextBox.Text.Replace(',', '.'),
                       System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);

                    // Kilograms to grams with Convert.ToInt32, which rounds to the nearest
                    // integer, so 2.54 gives 2540; values beyond the Int32 range throw
                    // OverflowException.
                    int pdsAnimalGrammes = Convert.ToInt32(pdsEnKg * 1000);

                    interventionChirurgicale.PoidsAnimal = pdsAnimalGrammes;
	            }

        

                // A non-integer age, such as an empty box, keeps the age already on the record.
                int res;
                bool parsable = Int32.TryParse(ageAnimalTextBox.Text, out res);
                if (parsable)
                    interventionChirurgicale.AgeAnimal = res;

                interventionChirurgicale.EventRef = (EventRef)eventRefComboBox.SelectedItem;
                interventionChirurgicale.Chirurgien = (Utilisateur)chirurgienComboBox.SelectedItem;
                interventionChirurgicale.Saisisseur = (Utilisateur)saisisseurComboBox.SelectedItem;
                interventionChirurgicale.Date = dateDateTimePicker.Value;
                interventionChirurgicale.DateOperation = dateOperationDateTimePicker.Value;
                interventionChirurgicale.DateSortie = dateSortieDateTimePicker.Value;
                interventionChirurgicale.DestinationSortie = (Element)destinationSortieComboBox.SelectedItem;
                interventionChirurgicale.NumProtocole = numProtocoleTextBox.Text;
                // Unit, researcher and breeding site are not validated, so a missing selection
                // stores null.
                interventionChirurgicale.ChercheurUnite = (Unite)uniteComboBox.SelectedItem;
                interventionChirurgicale.Chercheur = (Utilisateur)chercheurComboBox.SelectedItem;
                interventionChirurgicale.Observation = observationTextBox.Text;
                
               
                interventionDAO.save(interventionChirurgicale);
                Cursor.Current = Cursors.Default;
                Close();
            }
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region validation

        /// <summary>
        /// init picks the icon: image 1 of the image list before any save attempt, image 0 when
        /// saving. Earlier marks are cleared first so that only current problems show; the result
        /// is validationFenetre's.
        /// </summary>
        private Boolean validation(Boolean init)
        {
            Bitmap img;
            if (init)
            {
                img = new Bitmap(imageListForm.Images[1]);
            }
            else
            {
                img = new Bitmap(imageListForm.Images[0]);
            }
            errorProviderForm.Icon = Icon.FromHandle(img.GetHicon());
            bool retour = true;
            errorProviderForm.Clear();
            errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            retour = validationFenetre();

            return retour;
        }

        /// <summary>
        /// Every check runs even after a failure so that all missing fields are marked at once; the
        /// result is false if any check failed.
        /// </summary>
        private Boolean validationFenetre()
        {
            Boolean retour = true;


            Espece especeSelectionnee = (Espece)especeComboBox.SelectedItem;
            if(especeSelectionnee == null )
            { 
                errorProviderForm.SetError(especeComboBox,"L'espèce est obligatoire");
                retour = false;
            }

            // The birth picker defaults to today, so a birth date equal to today counts as not
            // entered; an animal truly born today cannot pass.
            if(dateNaissAnimalDateTimePicker.Value.Date.Equals(DateTime.Today))
            {
                errorProviderForm.SetError(dateNaissAnimalDateTimePicker, "La date de naissance est obligatoire");
                retour = false;
            }

            string numero = numAnimalTextBox.Text ?? "";
            if (numero.Trim().Equals(""))
            { 
                errorProviderForm.SetError(numAnimalTextBox,"Le numéro de l'animal est obligatoire");
                retour = false;
            }

            Sexe sexeSelectionne =  (Sexe)sexeAnimalComboBox.SelectedItem;
            if (sexeSelectionne == null)
            {
                errorProviderForm.SetError(sexeAnimalComboBox, "Le sexe de l'animal est obligatoire");
                retour = false;
            }

            EventRef eventRefSelectionne = (EventRef)eventRefComboBox.SelectedItem;
            if(eventRefSelectionne == null )
            { 
                errorProviderForm.SetError(eventRefComboBox,"Le type d'intervention est obligatoire");
                retour = false;
            }

            Utilisateur chirurgienSelectionne = (Utilisateur)chirurgienComboBox.SelectedItem;
            if(chirurgienSelectionne == null )
            { 
                errorProviderForm.SetError(chirurgienComboBox,"Le chirurgien est obligatoire");
                retour = false;
            }

            return retour;
        }

        #endregion

        #region actions composants

        /// <summary>
        /// When no animal was supplied, the animals of the chosen breeding site present today are
        /// reloaded, for searching by number. Nothing is selected on the first load of a new
        /// record, so the cast gives null and the list stays empty.
        /// </summary>
        private void elevagesAssociesComboBox_TextChanged(object sender, EventArgs e)
        {
            if(!animalRenseigne)
            {   
                Cursor.Current = Cursors.WaitCursor;
                animauxElevages.Clear();

                ElevageAssocie elevageAssocie = (ElevageAssocie)elevagesAssociesComboBox.SelectedItem;
                AnimalDAO animalDAO = new AnimalDAO();
                if (elevageAssocie != null)
                    animauxElevages = animalDAO.getAnimauxBySiteAndDate(elevageAssocie.Elevage, DateTime.Today);
                Cursor.Current = Cursors.Default;
            }          
        }

        // Action perdu de focus de la zone de nom ou numro de collier 
        private void numAnimalTextBox_Leave(Object sender, EventArgs e)
        {
            // Leaving the number box runs the same search as the button, including the no-match
            // message.
            ouvreListeAnimaux();
        }

        // Action bouton rechercher animal 
        private void btnRecupererAnimal_Click(Object sender, EventArgs e)
        {
            ouvreListeAnimaux();
        }

        /// <summary>
        /// Does nothing when the site list is empty, as when no breeding site is chosen or the
        /// animal was supplied with the record.
        /// </summary>
        private void ouvreListeAnimaux()
        {
            if (animauxElevages.Count() > 0)
            {
                // Animaux  pour le num saisi  
                String numeroSaisi = numAnimalTextBox.Text;
                // Case-sensitive substring match: typing 12 finds 12, 120 and A012; an empty box
                // matches every animal, and a null number counts as empty.
                List<Animal> animaux = animauxElevages.Where(a => (a.Numero ?? "").Contains(numeroSaisi)).ToList();

                // Affichage la liste amimaux  - choix par l'Utilisateur
                if (animaux.Count() > 1)
                {
                    // Appel popup liste animaux à choisir
                    AnimauxForm animauxForm = new AnimauxForm();

                    // The site is set here, because the list is only filled while a site is
                    // selected.
                    ElevageAssocie elevageAssocie = (ElevageAssocie)elevagesAssociesComboBox.SelectedItem;
                    animauxForm.Elevage = elevageAssocie.Elevage;
                    // The picker receives the whole site list plus the typed number as a filter,
                    // not just the matches.
                    animauxForm.Animaux = this.animauxElevages;
                    animauxForm.Filtre = numeroSaisi;

                    animauxForm.load();
                    animauxForm.ShowDialog();
                    if (animauxForm.AnimalSelectionne != null)
                    {
                        miseAJourChampsAnimal(animauxForm.AnimalSelectionne);
                    }
                }
                // un animal pour le numéro => maj les infos
                else if (animaux.Count() == 1)
                {
                    miseAJourChampsAnimal(animaux[0]);
                }
                else
                {
                    MessageBox.Show("Il n'existe pas d'animal correpondant à ce numéro", "Pas d'animal correspondant", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// The record pulls the animal's details through majInfosAnimal, and the controls are then
        /// refreshed from the record, not from the animal. Writing the number box in code does not
        /// raise its Leave handler.
        /// </summary>
        private void miseAJourChampsAnimal(Animal animal)
        {
            interventionChirurgicale.Animal = animal;
            interventionChirurgicale.majInfosAnimal();


            if (interventionChirurgicale.ElevageAssocie != null)
                elevagesAssociesComboBox.SelectedItem = interventionChirurgicale.ElevageAssocie; 

            especeComboBox.SelectedItem = interventionChirurgicale.Espece;
            dateNaissAnimalDateTimePicker.Value = interventionChirurgicale.DateNaissAnimal;
            numAnimalTextBox.Text = interventionChirurgicale.NumAnimal;
            sexeAnimalComboBox.SelectedItem = Sexe.getSexe(interventionChirurgicale.SexeAnimal);
            ageAnimalTextBox.Text = "" + interventionChirurgicale.AgeAnimal;
            // Pas de pds animal dans base
        }

        /// <summary>
        /// Rebuilds the researcher list from the scientists of every site of the chosen unit; the
        /// HashSet drops a user listed under several sites, by Utilisateur equality. Text that
        /// matches no unit leaves the list as it was, while a new unit clears any previous
        /// researcher choice.
        /// </summary>
        private void uniteComboBox_TextChanged(object sender, EventArgs e)
        {
            Unite uniteSelectionnee = (Unite)uniteComboBox.SelectedItem;

            if (uniteSelectionnee != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                SiteDAO siteDAO = new SiteDAO();
                UtilisateurDAO utilisateurDAO = new UtilisateurDAO();

                HashSet<Utilisateur> chercheurs = new HashSet<Utilisateur>();

                foreach (Site site in siteDAO.getSitesByUnite(uniteSelectionnee))
                {
                    List<Utilisateur> listeChercheurs = utilisateurDAO.getScientifiquesBySite(site);
                    foreach (Utilisateur utilisateur in listeChercheurs)
                        chercheurs.Add(utilisateur);
                }

                chercheurComboBox.Items.Clear();
                foreach (Utilisateur userSel in chercheurs)
                {
                    chercheurComboBox.Items.Add(userSel);
                }
                Cursor.Current = Cursors.Default;
            }  
        }

        // sets age in days
        private void dateOperationDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            DateTime dateAnimal = dateNaissAnimalDateTimePicker.Value;
            DateTime dateValeur = dateOperationDateTimePicker.Value;
            double ageAnimal = (dateValeur - dateAnimal).TotalDays;
            // Age in whole days from birth to operation, rounded: birth on 1 March at 10:00 and
            // operation on 11 March at 09:00 give 9.96, shown as 10. Changing only the birth date
            // does not recompute it.
            ageAnimalTextBox.Text = "" + (int)Math.Round(ageAnimal, 0);
        }
        #endregion
    }
}
