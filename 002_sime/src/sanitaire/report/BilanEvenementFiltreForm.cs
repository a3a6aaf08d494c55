/*
 * Shows a report filter dialog and builds one of eight sanitary reports from it. The caller sets
 * Edition, the site or unit, and any preset filter lists, then calls load to set the title and
 * decide whether the whole-herd/filter choice is shown. Clicking Générer reads the date range,
 * picks the records for the current edition from a DAO or from the preset lists, maps each record
 * to a report row object, sorts the rows, and opens a Crystal Reports viewer form on them. The
 * radio handler and the generate handler both read the same caller-set fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.commun.form;

namespace sime.sanitaire.report
{
    public partial class BilanEvenementFiltreForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Read only by the STATUT_SANITAIRE branch, and only when siteConcerne is null; null there
        /// means sites are gathered from every unit.
        /// </summary>
        private Unite uniteConcerne;
        /// <summary>
        /// Dereferenced by every branch except STATUT_SANITAIRE, which is the only one that accepts
        /// a null site.
        /// </summary>
        private Site siteConcerne;
        /// <summary>
        /// Selects the branch in both load and btnGenerer_Click; any value other than the eight
        /// handled strings leaves the designer title and does nothing on Générer.
        /// </summary>
        private String edition;
        /// <summary>
        /// Read only by STATUT_SANITAIRE, where it replaces the DAO query for the site but is still
        /// cut to the chosen dates.
        /// </summary>
        private List<Prelevement> prelevsFiltres;
        /// <summary>
        /// Used by BILAN, LISTE_EVENT, LISTE_TRAIT, LISTE_MAMM and LISTE_PRELEV only when the
        /// filter radio button is checked; matching uses Contains, so the entries must be equal to
        /// the Animal objects the DAOs return.
        /// </summary>
        private List<Animal> animauxFiltres;
        /// <summary>
        /// When set and the filter radio is checked, BILAN, LISTE_TRAIT and LISTE_MAMM use it
        /// instead of a date query, so it overrides animauxFiltres for those editions; it also
        /// makes the radio handler lock the date pickers.
        /// </summary>
        private List<Evenement> eventsFiltres;
        /// <summary>
        /// Replaces the period text whenever eventsFiltres is used, and is copied into each
        /// STATUT_SANITAIRE row when it is not blank.
        /// </summary>
        private String filtreFrancais;
        public Unite UniteConcerne
        {
            get
            {
                return uniteConcerne;
            }
            set
            {
                uniteConcerne = value;
            }
        }
        public Site SiteConcerne
        {
            get
            {
                return siteConcerne;
            }
            set
            {
                siteConcerne = value;
            }
        }
        public String Edition
        {
            get
            {
                return edition;
            }
            set
            {
                edition = value;
            }
        }
        public List<Prelevement> PrelevsFiltres
        {
            get
            {
                return prelevsFiltres;
            }
            set
            {
                prelevsFiltres = value;
            }
        }
        public List<Animal> AnimauxFiltres
        {
            get
            {
                return animauxFiltres;
            }
            set
            {
                animauxFiltres = value;
            }
        }
        public List<Evenement> EventsFiltres
        {
            get
            {
                return eventsFiltres;
            }
            set
            {
                eventsFiltres = value;
            }
        }
        public String FiltreFrancais
        {
            get
            {
                return filtreFrancais;
            }
            set
            {
                filtreFrancais = value;
            }
        }
        public BilanEvenementFiltreForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called after Edition is set and before the form is shown, because the title and
        /// group visibility depend on it. It always resets the choice to the whole herd.
        /// </summary>
        public void load()
        {
            radioButtonTout.Checked = true;
            // An unknown edition matches no case, so the title stays as set in the designer and
            // the animal group stays visible.
            switch (edition)
            {
                case "BILAN":
                    this.Text = "Bilan sanitaire";
                    groupBoxAnimaux.Visible = true;
                    break;
                case "LISTE_EVENT":
                    this.Text = "Liste des évènements";
                    groupBoxAnimaux.Visible = true;
                    break;
                case "LISTE_TRAIT":
                    this.Text = "Liste des traitements";
                    groupBoxAnimaux.Visible = true;
                    break;
                // The group is hidden for SUIVI_PRODUITS, LISTE_PRODUITS_JETES and
                // STATUT_SANITAIRE because their branches in btnGenerer_Click never read the radio
                // buttons.
                case "SUIVI_PRODUITS":
                    this.Text = "Suivi de la consommation des produits";
                    groupBoxAnimaux.Visible = false;
                    break;
                case "LISTE_MAMM":
                    this.Text = "Liste des mammites";
                    groupBoxAnimaux.Visible = true;
                    break;
                case "LISTE_PRODUITS_JETES":
                    this.Text = "Liste des produits sortis";
                    groupBoxAnimaux.Visible = false;
                    break;
                case "LISTE_PRELEV":
                    this.Text = "Liste des prélèvements";
                    groupBoxAnimaux.Visible = true;
                    break;
                case "STATUT_SANITAIRE":
                    this.Text = "Statut sanitaire d'élevage";
                    groupBoxAnimaux.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Wired to the Fermer button; it closes the dialog without building anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// One branch per edition follows the same path: load a list, return with an information
        /// box if it is empty, map it to row objects, sort them, and show the report form. Report
        /// forms are opened with Show, so this dialog stays open and can generate again with other
        /// dates.
        /// </summary>
        private void btnGenerer_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored at the end of the method.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Both bounds are cut to midnight, so the time part of the pickers never reaches the
            // queries.
            DateTime debut = dateTimePickerDebut.Value.Date;
            DateTime fin = dateTimePickerFin.Value.Date;
            // The dates are formatted with the current culture's short pattern. Branches may
            // append an animal count to this text or replace it entirely with filtreFrancais.
            String periode = "Période du " + debut.ToShortDateString() + " au " + fin.ToShortDateString();
            switch (edition)
            {
                case "BILAN":
                    {
                        EvenementDAO evenementDAO = new EvenementDAO();
                        List<Evenement> liste = null;
                        // When both preset lists are set, the eventsFiltres block runs second and
                        // overwrites liste and periode. So with 12 filtered animals and a preset
                        // event list, the report uses the event list and the filtreFrancais text,
                        // not the " (édition filtrée sur 12 animaux)" suffix.
                        if (radioButtonFiltres.Checked)
                        {
                            if (animauxFiltres != null)
                            {
                                liste = evenementDAO.getEvenementsBySiteAndDates(siteConcerne, debut, fin);
                                // The site and date query runs first and is then narrowed in
                                // memory. Example: 40 events on the site and 12 animals in the
                                // filter, of which 5 have events, gives only those 5 animals'
                                // events.
                                liste = liste.Where(ev => animauxFiltres.Contains(ev.Animal)).ToList();
                                periode = periode + " (édition filtrée sur " + animauxFiltres.Count + " animaux)";
                            }
                            if (eventsFiltres != null)
                            {
                                // The preset events are used as they are, so the dates chosen in
                                // the dialog do not apply here; the radio handler disables the
                                // pickers to match.
                                liste = eventsFiltres;
                                periode = filtreFrancais;
                            }
                            if (animauxFiltres == null && eventsFiltres == null)
                            {
                                liste = evenementDAO.getEvenementsBySiteAndDates(siteConcerne, debut, fin);
                            }
                        }
                        else
                        {
                            liste = evenementDAO.getEvenementsBySiteAndDates(siteConcerne, debut, fin);
                        }

                        // An empty list stops here with a message, before any report objects are
                        // created.
                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun évènement validé sur la période demandée", "Impression bilan sanitaire", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<BilanEvenementData> listeData = new List<BilanEvenementData>();
                        // Events are counted per EventRef. Example: three events of one reference
                        // and two of another give two rows with Nombre 3 and 2. Grouping depends
                        // on how EventRef compares for equality.
                        var recap = liste.GroupBy(ev => ev.getEventRef()).Select(g => new { eventRef = g.Key, total = g.Count() }).ToArray();
                        foreach (var item in recap)
                        {
                            EventRef eventRef = item.eventRef;
                            BilanEvenementData data = new BilanEvenementData();
                            // This branch uses NomLong for the unit; the other branches use Nom.
                            data.Unite = siteConcerne.Unite.NomLong;
                            data.Site = siteConcerne.Nom;
                            data.Filtre = periode;
                            data.FamilleEvenement = eventRef.FamilleEvent.Libelle;
                            data.Evenement = eventRef.Libelle;
                            data.Nombre = item.total;
                            listeData.Add(data);
                        }
                        // List.Sort with no comparer depends on the row class's own comparison
                        // order; it throws if the rows cannot be compared.
                        listeData.Sort();

                        // Any exception from creating the report, binding the rows or showing the
                        // viewer lands in the catch, whatever its cause.
                        try
                        {
                            BilanEvenementReport report = new BilanEvenementReport();
                            report.SetDataSource(listeData);
                            BilanEvenementForm reportForm = new BilanEvenementForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            // A modal message form explains that the report runtime must be
                            // installed, and its link is pointed at the installer.
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "LISTE_EVENT":
                    {
                        EvenementDAO evenementDAO = new EvenementDAO();
                        // The date query always runs here; eventsFiltres is never consulted by
                        // this edition, even when the filter radio is checked.
                        List<Evenement> liste = evenementDAO.getEvenementsBySiteAndDates(siteConcerne, debut, fin);
                        if (radioButtonFiltres.Checked && animauxFiltres != null)
                        {
                            liste = liste.Where(ev => animauxFiltres.Contains(ev.Animal)).ToList();
                            periode = periode + " (édition filtrée sur " + animauxFiltres.Count + " animaux)";
                        }

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun évènement validé sur la période demandée", "Impression liste des évènements", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<ListeEvenementsData> listeData = new List<ListeEvenementsData>();
                        foreach (Evenement ev in liste)
                        {
                            ListeEvenementsData data = new ListeEvenementsData();
                            data.Unite = siteConcerne.Unite.Nom;
                            data.Site = siteConcerne.Nom;
                            data.Filtre = periode;
                            data.NumAnimal = ev.Numero_origine;
                            // getEventRef is called for each event to fetch its family label,
                            // while the event label itself comes from EventRefLibelle.
                            data.Famille = ev.getEventRef().FamilleEvent.Libelle;
                            data.Evenement = ev.EventRefLibelle;
                            data.Date = ev.Date;
                            data.Dates = ev.Description;
                            data.Libelle = ev.Libelle;
                            data.Commentaire = ev.Commentaire;
                            data.Localisation = ev.Localisation;
                            listeData.Add(data);
                        }
                        listeData.Sort();

                        try
                        {
                            ListeEvenementsReport report = new ListeEvenementsReport();
                            report.SetDataSource(listeData);
                            ListeEvenementsForm reportForm = new ListeEvenementsForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "LISTE_TRAIT":
                    {
                        TraitementDAO traitementDAO = new TraitementDAO();
                        List<Traitement> liste = null;
                        if (radioButtonFiltres.Checked)
                        {
                            if (animauxFiltres != null)
                            {
                                // Treatments are fetched by site and date, then kept only if the
                                // animal of their parent event is in the filter list.
                                liste = traitementDAO.getTraitementsValidesBySite(siteConcerne, debut.Date, fin.Date);
                                liste = liste.Where(tr => animauxFiltres.Contains(tr.Evenement.Animal)).ToList();
                                periode = periode + " (édition filtrée sur " + animauxFiltres.Count + " animaux)";
                            }
                            if (eventsFiltres != null)
                            {
                                // Each preset event can carry several treatments; SelectMany
                                // flattens them into one list, so two events with three and one
                                // treatments give four rows.
                                liste = eventsFiltres.SelectMany(ev2 => ev2.Traits).ToList();
                                periode = filtreFrancais;
                            }
                            if (animauxFiltres == null && eventsFiltres == null)
                            {
                                liste = traitementDAO.getTraitementsValidesBySite(siteConcerne, debut.Date, fin.Date);
                            }
                        }
                        else
                        {
                            liste = traitementDAO.getTraitementsValidesBySite(siteConcerne, debut.Date, fin.Date);
                        }

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun traitement validé sur la période demandée", "Impression liste des traitements", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<ListeTraitementsData> listeData = new List<ListeTraitementsData>();
                        foreach (Traitement traitement in liste)
                        {
                            // Each row combines fields from the treatment, its parent event and,
                            // when present, its product.
                            Traitement trait = traitement;
                            ListeTraitementsData data = new ListeTraitementsData();
                            data.Unite = siteConcerne.Unite.Nom;
                            data.Site = siteConcerne.Nom;
                            data.Filtre = periode;
                            Evenement ev = trait.Evenement;
                            data.Evenement = ev.getEventRef().Libelle;
                            data.DateTrait = trait.Date;
                            // A missing age is shown as 0 rather than left empty.
                            data.AgeAnimal = trait.Age != null ? (int) trait.Age : 0;
                            Produit produit = trait.Produit;
                            // When no catalogue product is linked, the row falls back to the name
                            // and lot typed on the treatment, with blank family and internal
                            // reference.
                            if (produit != null)
                            {
                                data.Famille = produit.FamilleProd.Libelle;
                                data.NomProduit = produit.Nom;
                                data.RefInterneProd = produit.RefInterne;
                                data.LotFrabrication = produit.NumLotFabric;
                            }
                            else
                            {
                                data.Famille = "";
                                data.NomProduit = trait.NomProduit;
                                data.RefInterneProd = "";
                                data.LotFrabrication = trait.NumLotFabric;
                            }
                            // The quantity and unit label are joined with a space, so a quantity
                            // of 5 with unit label "ml" gives "5 ml".
                            data.Dose = trait.Quantite + " " + trait.getUniteProd().Libelle;
                            data.VoieAdmin = trait.getVoieAdm().Libelle;
                            data.Operateur = trait.getOperateur().ToString();
                            data.Ordonnance = trait.RefOrdonnance;
                            data.Protocole = trait.RefProtocole;
                            data.NumAnimal = ev.Numero_origine;
                            data.Commentaire = ev.Commentaire;
                            data.Localisation = ev.Localisation;
                            data.PointAdministration =trait.LocTraitLibelle;
                            listeData.Add(data);
                        }
                        listeData.Sort();

                        try
                        {
                            ListeTraitementsReport report = new ListeTraitementsReport();
                            report.SetDataSource(listeData);
                            ListeTraitementsForm reportForm = new ListeTraitementsForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "SUIVI_PRODUITS":
                    {
                        TraitementDAO traitementDAO = new TraitementDAO();
                        // No animal or event filtering applies here: every validated treatment of
                        // the site in the range is listed.
                        List<Traitement> liste = traitementDAO.getTraitementsValidesBySite(siteConcerne, debut.Date, fin.Date);

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun traitement validé sur la période demandée", "Impression Suivi consommation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<ListeProduitsUtilisesData> listeData = new List<ListeProduitsUtilisesData>();
                        foreach (Traitement traitement in liste)
                        {
                            Traitement trait = traitement;
                            ListeProduitsUtilisesData data = new ListeProduitsUtilisesData();
                            data.Unite = siteConcerne.Unite.Nom;
                            data.Site = siteConcerne.Nom;
                            data.Filtre = periode;
                            data.NomProduit = trait.NomProduit;
                            data.Famille = "";
                            // Family stays blank for treatments with no linked product.
                            if (trait.Produit != null)
                                data.Famille = trait.Produit.FamilleProdLibelle;
                            data.RefInterne = trait.NumeroInterneProduit;
                            data.Qte = trait.Quantite;
                            data.UniteProd = trait.UniteProdLibelle;
                            listeData.Add(data);
                        }
                        listeData.Sort();

                        try
                        {
                            ListeProduitsUtilisesReport report = new ListeProduitsUtilisesReport();
                            report.SetDataSource(listeData);
                            ListeProduitsUtilisesForm reportForm = new ListeProduitsUtilisesForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "LISTE_MAMM":
                    {
                        MammiteDAO mammiteDAO = new MammiteDAO();
                        List<Mammite> liste = null;
                        if (radioButtonFiltres.Checked)
                        {
                            if (animauxFiltres != null)
                            {
                                liste = mammiteDAO.getMammitesBySiteAndDates(siteConcerne, debut.Date, fin.Date);
                                liste = liste.Where(ma => animauxFiltres.Contains(ma.Evenement.Animal)).ToList();
                                periode = periode + " (édition filtrée sur " + animauxFiltres.Count + " animaux)";
                            }
                            if (eventsFiltres != null)
                            {
                                // Select keeps one entry per preset event, including events with
                                // no Mammite, so the list can hold nulls; the loop below skips
                                // them. A list made only of nulls still passes the empty check and
                                // produces a report with no rows.
                                liste = eventsFiltres.Select(ev2 => ev2.Mammite).ToList();
                                periode = filtreFrancais;
                            }
                            if (animauxFiltres == null && eventsFiltres == null)
                            {
                                liste = mammiteDAO.getMammitesBySiteAndDates(siteConcerne, debut.Date, fin.Date);
                            }
                        }
                        else
                        {
                            liste = mammiteDAO.getMammitesBySiteAndDates(siteConcerne, debut.Date, fin.Date);
                        }

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucune mammite validée sur la période demandée", "Impression liste des mammites", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<ListeMammitesData> listeData = new List<ListeMammitesData>();

                        foreach (Mammite mammite in liste)
                        {
                            if (mammite != null)
                            {
                                ListeMammitesData data = new ListeMammitesData();
                                data.AggravationAspectLait = mammite.AggravationAspectLait;
                                data.AggravationEtatGeneral = mammite.AggravationEtatGeneral;
                                data.AggravationEtatMamelle = mammite.AggravationEtatMamelle;
                                data.AggravationNon = mammite.AggravationNon;
                                data.AspectLaitAutre = mammite.AspectLaitAutre;
                                data.AspectLaitGrumeaux = mammite.AspectLaitGrumeaux;
                                data.AspectLaitNormal = mammite.AspectLaitNormal;
                                data.AspectLaitReponseImpossible = mammite.AspectLaitReponseImpossible;
                                data.DateEvenement = mammite.Evenement.Date;
                                data.EtatGeneralAnimalAbattu = mammite.EtatGeneralAnimalAbattu;
                                data.EtatGeneralChuteAppetit = mammite.EtatGeneralChuteAppetit;
                                data.EtatGeneralNormal = mammite.EtatGeneralNormal;
                                data.EtatGeneralTemperature = mammite.EtatGeneralTemperature;
                                data.EtatMamelleChaude = mammite.EtatMamelleChaude;
                                data.EtatMamelleDure = mammite.EtatMamelleDure;
                                data.EtatMamelleEnflee = mammite.EtatMamelleEnflee;
                                data.EtatMamelleNormal = mammite.EtatMamelleNormal;
                                // Only the part of the event label from its ninth character on is
                                // kept.
                                data.Evenement = mammite.Evenement.EventRefLibelle.Substring(8);
                                data.Filtre = periode;
                                data.NumAnimal = mammite.Evenement.Numero_origine;
                                // Missing observations become empty strings so the report never
                                // receives null text.
                                data.Observation1 = mammite.Observation1 != null ? mammite.Observation1 : "";
                                data.Observation2 = mammite.Observation2 != null ? mammite.Observation2 : "";
                                data.Site = siteConcerne.Nom;
                                // The lookup table for the udder stage depends on the site's
                                // species code. A code other than the three tested leaves
                                // StadeMammaire unassigned.
                                if (siteConcerne.Espece.Code.Equals("3"))
                                    data.StadeMammaire = StadeVacheDAO.getListeRefByCode(mammite.StadeMammaire).Libelle;
                                if (siteConcerne.Espece.Code.Equals("2"))
                                    data.StadeMammaire = StadeBrebisDAO.getListeRefByCode(mammite.StadeMammaire).Libelle;
                                if (siteConcerne.Espece.Code.Equals("1"))
                                    data.StadeMammaire = StadeChevreDAO.getListeRefByCode(mammite.StadeMammaire).Libelle;
                                data.Unite = siteConcerne.Unite.Nom;

                                // A separate query is made for each mammite to fetch its teats.
                                List<Trayon> trayons = mammiteDAO.getTrayonsByMammite(mammite);
                                // Each teat gets its own row. Example: a mammite with three teats
                                // gives three rows that share the mammite fields and differ only
                                // in the teat columns. A mammite with no teats still gives one
                                // row, with the teat columns unset.
                                if (trayons != null && trayons.Count > 0)
                                {
                                    Int32 nbtrayon = 0;
                                    foreach (Trayon trayon in trayons)
                                    {
                                        nbtrayon++;
                                        // The first teat fills the row already built, so that row
                                        // is added only once.
                                        if (nbtrayon == 1)
                                        {
                                            data.Trayon = TrayonCodeDAO.getTrayonCodeByCode(trayon.TrayonCode).Libelle;
                                            data.TrayonBlessureCoupure = trayon.BlessureCoupure;
                                            data.TrayonCrevasseGercure = trayon.CrevasseGercure;
                                            data.TrayonEtatNormal = trayon.EtatNormal;
                                            data.TrayonNoduleVerrue = trayon.NoduleVerrue;
                                            data.TrayonNoteGravite = NoteGraviteDAO.getNoteGraviteByCode(trayon.NoteGravite).Libelle;
                                            // Concatenating with an empty string turns the
                                            // temperature into text for the report.
                                            data.TrayonTemperature = "" + trayon.Temperature;
                                            listeData.Add(data);
                                        }
                                        else
                                        {
                                            // Later teats start from a copy of the mammite fields
                                            // made by copieInfos, so changing the teat fields here
                                            // does not alter the first row.
                                            ListeMammitesData data2 = new ListeMammitesData();
                                            data2.copieInfos(data);
                                            data2.Trayon = TrayonCodeDAO.getTrayonCodeByCode(trayon.TrayonCode).Libelle;
                                            data2.TrayonBlessureCoupure = trayon.BlessureCoupure;
                                            data2.TrayonCrevasseGercure = trayon.CrevasseGercure;
                                            data2.TrayonEtatNormal = trayon.EtatNormal;
                                            data2.TrayonNoduleVerrue = trayon.NoduleVerrue;
                                            data2.TrayonNoteGravite = NoteGraviteDAO.getNoteGraviteByCode(trayon.NoteGravite).Libelle;
                                            data2.TrayonTemperature = "" + trayon.Temperature;
                                            listeData.Add(data2);
                                        }
                                    }
                                }
                                else
                                {
                                    listeData.Add(data);
                                }
                                // The sort runs after each mammite is processed, so the list is
                                // fully ordered once the loop ends.
                                listeData.Sort();
                            }
                        }

                        try
                        {
                            ListeMammitesReport report = new ListeMammitesReport();
                            report.SetDataSource(listeData);
                            ListeMammitesForm reportForm = new ListeMammitesForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch (Exception ex)
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression : " + ex.GetType();
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "LISTE_PRODUITS_JETES":
                    {
                        ProduitDAO produitDAO = new ProduitDAO();
                        // This edition ignores the radio buttons and both preset lists and queries
                        // only by site and dates.
                        List<Produit> liste = produitDAO.getProduitsJetesBySiteAndDates(siteConcerne, debut.Date, fin.Date);

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun produit sorti sur la période demandée", "Impression liste des produits sortis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<ListeProduitsJetesData> listeData = new List<ListeProduitsJetesData>();
                        foreach (Produit prod in liste)
                        {
                            ListeProduitsJetesData data = new ListeProduitsJetesData();
                            data.Unite = siteConcerne.Unite.Nom;
                            data.Site = siteConcerne.Nom;
                            data.Filtre = periode;
                            data.NomProduit = prod.Nom;
                            data.RefInterne = prod.RefInterne;
                            // A missing quantity becomes 0 and is converted to float for the row.
                            data.Qte = prod.Quantite != null ? (float) prod.Quantite : 0;
                            data.UniteProd = prod.UniteProdLibelle;
                            data.Famille = prod.FamilleProdLibelle;
                            data.NumLotFabric = prod.NumLotFabric;
                            data.DateOuverture = "";
                            // Missing dates are shown as empty strings; present dates use the
                            // culture's short date pattern.
                            if (prod.DateOuverture.HasValue)
                                data.DateOuverture = prod.DateOuverture.Value.ToShortDateString();
                            data.DateSortie = "";
                            if (prod.DateSortie.HasValue)
                                data.DateSortie = prod.DateSortie.Value.ToShortDateString();
                            data.EtatSortie = "";
                            // The exit state is looked up only for a non-empty code, so products
                            // without an exit code skip the query and keep a blank label.
                            if (prod.CodeSortie != null && !prod.CodeSortie.Equals(""))
                                data.EtatSortie = ProduitSortieCodeDAO.getProduitSortieCodeeByCode(prod.CodeSortie).Libelle;
                            listeData.Add(data);
                        }
                        listeData.Sort();

                        try
                        {
                            ListeProduitsJetesReport report = new ListeProduitsJetesReport();
                            report.SetDataSource(listeData);
                            ListeProduitsJetesForm reportForm = new ListeProduitsJetesForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "LISTE_PRELEV":
                    {
                        PrelevementDAO prelevDAO = new PrelevementDAO();
                        // As in LISTE_EVENT, eventsFiltres is not consulted; only the animal
                        // filter can narrow the site's samples.
                        List<Prelevement> liste = prelevDAO.getPrelevementsBySite(siteConcerne, debut.Date, fin.Date);
                        if (radioButtonFiltres.Checked && animauxFiltres != null)
                        {
                            liste = liste.Where(pr => animauxFiltres.Contains(pr.Animal)).ToList();
                            periode = periode + " (édition filtrée sur " + animauxFiltres.Count + " animaux)";
                        }

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun prélèvement sur la période demandée", "Impression liste des Prélèvements", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<ListePrelevementsData> listeData = new List<ListePrelevementsData>();
                        foreach (Prelevement prelev in liste)
                        {
                            Prelevement pr = prelev;
                            ListePrelevementsData data = new ListePrelevementsData();
                            data.Unite = siteConcerne.Unite.Nom;
                            data.Site = siteConcerne.Nom;
                            data.Filtre = periode;
                            data.NumAnimal = ""; data.Evenement = "";
                            data.NumAnimal = pr.Numero_origine;
                            data.Evenement = pr.getEventRef().Libelle;
                            data.DatePrelev = pr.Date;
                            // A null age counts as 0.
                            int age = pr.Age != null ? (int) pr.Age : 0;
                            // An age category takes precedence over a number of days. Example: no
                            // category and an age of 45 gives "45 jours"; no category and an age
                            // of 0 leaves AgeAnimal unassigned.
                            if (pr.CategAge != null)
                            {
                                data.AgeAnimal = pr.CategAgeLibelle;
                            }
                            else if (age > 0)
                            {
                                data.AgeAnimal = pr.Age + " jours";
                            }
                            data.Recherche = pr.TypeRecherche.Libelle;
                            data.Prelevements = pr.TypePrelev.Libelle;
                            data.Operateur = pr.Utilisateur.ToString();
                            data.NumINUAV = pr.NumINUAV;
                            data.NumDAP = pr.NumDAP;
                            data.NumEchantillon = pr.NumEchantillon;
                            data.Routine = pr.RoutineON;
                            data.Desinfection = pr.DesinfectionON;
                            data.Symptome = pr.SymptomeON;
                            // Result, laboratory and delivery note default to empty text, and are
                            // filled only when the sample has a result or a delivery note.
                            data.Resultat = "";
                            if (pr.Resultat != null)
                                data.Resultat = pr.Resultat.Libelle;
                            data.Laboratoire = "";
                            data.NumBonLivraison = "";
                            if (pr.BonLivraison != null)
                            {
                                data.NumBonLivraison = pr.BonLivraison.Numero;
                                data.Laboratoire = pr.BonLivraison.Labo.Nom;
                            }
                            data.RefInterneLabo = pr.RefInterneLabo;
                            data.RefRapport = pr.RefRapport;
                            listeData.Add(data);
                        }
                        listeData.Sort();

                        try
                        {
                            ListePrelevementsReport report = new ListePrelevementsReport();
                            report.SetDataSource(listeData);
                            ListePrelevementsForm reportForm = new ListePrelevementsForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
                case "STATUT_SANITAIRE":
                    {
                        PrelevementDAO prelevDAO = new PrelevementDAO();
                        List<Prelevement> liste = new List<Prelevement>();
                        // With a site set, samples come from that site only. Without one, they are
                        // collected across sites, so rows here take their unit and site names from
                        // each sample rather than from siteConcerne.
                        if (siteConcerne != null)
                        {
                            // The preset samples are narrowed to the dates here. The field itself
                            // is left whole for later clicks.
                            if (prelevsFiltres != null)
                            {
                                liste = prelevsFiltres.Where(p => p.Date >= debut.Date && p.Date <= fin.Date).ToList();
                            }
                            else
                            {
                                liste = prelevDAO.getPrelevementsBySite(siteConcerne, debut.Date, fin.Date);
                            }
                        }
                        else
                        {
                            List<Site> sites = new List<Site>();
                            SiteDAO siteDAO = new SiteDAO();
                            // The sites are those returned for the connected user: those of
                            // uniteConcerne alone, or those of every unit when no unit is set.
                            if (uniteConcerne != null)
                            {
                                sites = siteDAO.getSitesByUniteEtUser(uniteConcerne, Gestionnaire.UtilisateurConnecte);
                            }
                            else
                            {
                                UniteDAO uniteDAO = new UniteDAO();
                                List<Unite> unites = uniteDAO.getUnites();
                                foreach (Unite unite in unites)
                                {
                                    sites.AddRange(siteDAO.getSitesByUniteEtUser(unite, Gestionnaire.UtilisateurConnecte));
                                }
                            }

                            // Each site is queried separately; null or empty results are skipped
                            // before their samples are appended.
                            foreach (Site site in sites)
                            {
                                List<Prelevement> prelevs = prelevDAO.getPrelevementsBySite(site, debut.Date, fin.Date);
                                if (prelevs != null && prelevs.Count > 0)
                                    liste.AddRange(prelevs);
                            }
                        }

                        if (liste.Count() == 0)
                        {
                            MessageBox.Show("Il n'y a aucun prélèvement sur la période demandée", "Impression statut sanitaire", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        List<StatutSanitaireData> listeData = new List<StatutSanitaireData>();
                        foreach (Prelevement prelev in liste)
                        {
                            Prelevement pr = prelev;
                            StatutSanitaireData data = new StatutSanitaireData();
                            data.Unite = "";
                            data.Elevage = "";
                            data.Unite = pr.Site.Unite.Nom;
                            data.Elevage = pr.Site.Nom;
                            if (pr.Site != null)
                            {
                                data.Unite = pr.Site.Unite.Nom;
                                data.Elevage = pr.Site.Nom;
                            }
                            data.Filtre = periode;
                            // A null or blank filter description is never copied, so the row keeps
                            // whatever the data class holds by default.
                            if (filtreFrancais != null && !filtreFrancais.Trim().Equals(""))
                                data.FiltreFrancais = filtreFrancais;
                            data.Recherche = pr.TypeRecherche.Libelle;
                            // Each sample becomes one row counting one sample, with 1 in at most
                            // one result column. Example: a POSITIF sample gives 1, 0, 0 in
                            // positive, negative and no-result. RAPPORT, DOUTE and a missing
                            // result all count as no result.
                            data.NbPrelevement = 1;
                            if (pr.Resultat != null)
                            {
                                if (pr.Resultat.Code.Equals("POSITIF"))
                                {
                                    data.NbPositif = 1;
                                    data.NbNegatif = 0;
                                    data.NbSansResultat = 0;
                                }
                                if (pr.Resultat.Code.Equals("NEGATIF"))
                                {
                                    data.NbPositif = 0;
                                    data.NbNegatif = 1;
                                    data.NbSansResultat = 0;
                                }
                                // For a result code outside the four tested, none of the three
                                // result counts is assigned here.
                                if (pr.Resultat.Code.Equals("RAPPORT") || pr.Resultat.Code.Equals("DOUTE"))
                                {
                                    data.NbPositif = 0;
                                    data.NbNegatif = 0;
                                    data.NbSansResultat = 1;
                                }
                            }
                            else
                            {
                                data.NbPositif = 0;
                                data.NbNegatif = 0;
                                data.NbSansResultat = 1;
                            }
                            listeData.Add(data);
                        }
                        listeData.Sort();

                        try
                        {
                            StatutSanitaireReport report = new StatutSanitaireReport();
                            report.SetDataSource(listeData);
                            StatutSanitaireForm reportForm = new StatutSanitaireForm();
                            reportForm.Liste = listeData;
                            reportForm.crystalReportViewer1.ReportSource = report;
                            reportForm.Show();
                        }
                        catch
                        {
                            MessageForm message = new MessageForm();
                            message.Text = "Impossible de lancer l'impression";
                            message.labelText.Text = "L'IMPRESSION NE PEUT PAS SE LANCER.\n\nVous devez installer Crystal Reports Runtime.\nCliquez sur le lien ci-dessous.";
                            message.linkLabel.Text = "Crystal Reports Runtime";
                            message.url = "http://downloads.example/aldaren/CRRuntime_13_0_13.msi";
                            message.ShowDialog();
                        }
                    }
                    break;
            }
            // The default cursor is restored only when the method runs to the end; each early
            // return after an empty list exits before this line.
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Only when preset events exist does choosing the filter disable the period controls,
        /// since BILAN, LISTE_TRAIT and LISTE_MAMM then ignore the dates. Choosing the whole herd
        /// re-enables them. Without preset events the pickers stay active, because the animal
        /// filter still works on the date query.
        /// </summary>
        private void radioButtonFiltres_CheckedChanged(object sender, EventArgs e)
        {
            if (eventsFiltres != null) {
                groupBoxPeriode.Enabled = !radioButtonFiltres.Checked;
                dateTimePickerDebut.Enabled = !radioButtonFiltres.Checked;
                dateTimePickerFin.Enabled = !radioButtonFiltres.Checked;
            }
        }
    }
}
