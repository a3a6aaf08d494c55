/*
 * Edits how one sanitary treatment repeats. The frequency and count chosen in the form expand the
 * treatment into a series of dated copies shown in a grid, and that series can then be saved,
 * optionally across every treatment of the same event lot. The caller sets Traitement and then
 * calls load(), which fills the frequency list, the fields and the grid from the database. Générer
 * validates the fields, copies them into the treatment, removes any earlier series if the user
 * confirms, builds the new copies in traitsRepetes and sets isNouveau. Enregistrer saves
 * traitsRepetes inside an NHibernate transaction, asks through dialogs whether to save lot-wide or
 * for this treatment only, and closes the form.
 */
using MetroFramework.Controls;
using NHibernate;
using sime.commun.form;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using draverex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sime.sanitaire
{
    public partial class TraitementRepeteForm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Starts false, so Enregistrer only updates rows that already exist. btnGenerer_Click sets
        /// it to true once it has built a new series, which switches Enregistrer to the branch that
        /// creates rows.
        /// </summary>
        private bool isNouveau = false;
        public TraitementRepeteForm()
        {
            InitializeComponent();
            // With generation off, the grid shows only the three columns that initTraits adds, not
            // one column per public property of Traitement.
            dgvTraits.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Traitement must be set before this call, because initChamps and initTraits read it
        /// straight away. Call it only once per form: each call adds the frequency items and the
        /// three grid columns again.
        /// </summary>
        public void load()
        {
            alimenteComboFrequence();
            initChamps();
            initTraits();
        }

        private void alimenteComboFrequence()
        {
            // The combo is sorted, so the items appear in alphabetical order whatever order the
            // DAO returns them in.
            List<business.Frequence> freqs = FrequenceDAO.getListe();
            comboBoxFrequence.Items.AddRange(freqs.ToArray());
        }

        private void initChamps()
        {
            // Frequence holds a code string, the same value the switch in btnGenerer_Click tests.
            // It is turned back into a Frequence object so the combo can select it. A null code
            // leaves the combo empty, and validation then blocks saving until a frequency is
            // picked.
            if (traitement.Frequence != null)
                comboBoxFrequence.SelectedItem = FrequenceDAO.getFrequenceByCode(traitement.Frequence);
            // The string concatenation turns Repetition into text for the box.
            textBoxRepet.Text = "" + traitement.Repetition;
        }

        private void initTraits()
        {
            TraitementDAO dao = new TraitementDAO();
            // A treatment with no RepetTraitId becomes the head of its own series: it takes its
            // own Id and is saved. Generated copies inherit this value, and
            // getTraitementsLiesParRepet can then find the group.
            if (traitement.RepetTraitId == null)
            {
                traitement.RepetTraitId = traitement.Id;
                dao.save(traitement);
            }

            traitsRepetes = dao.getTraitementsLiesParRepet(traitement);

            // With no linked rows, the grid shows just the edited treatment, and traitsRepetes[0]
            // is that treatment when majTraitement updates it.
            if (traitsRepetes.Count == 0)
                traitsRepetes.Add(traitement);

            dgvTraits.AutoGenerateColumns = false;
            dgvTraits.DataSource = traitsRepetes;

            //date
            CalendarColumn col1 = new CalendarColumn();
            col1.HeaderText = "Date";
            // The grid binds to the Date, Heure and Moment properties of each Traitement in
            // traitsRepetes, so edits made in the cells are written straight onto the objects that
            // Enregistrer saves.
            col1.DataPropertyName = "Date";

            //heure
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.Name = "Heure";
            col2.DataPropertyName = "Heure";
            col2.ReadOnly = false;

            //moment
            DataGridViewComboBoxColumn col3 = new DataGridViewComboBoxColumn();
            List<EventMoment> eventMoms = EventMomentDAO.getListe();
            foreach (EventMoment eventMom in eventMoms)
            {
                col3.Items.Add(eventMom);
            }
            col3.HeaderText = "Moment";
            col3.DataPropertyName = "Moment";
            col3.AutoComplete = false;
            col3.DisplayMember = "Libelle";
            // Moment stores a code, and the cell shows the matching Libelle. A Moment value that
            // matches no item's Code makes the grid raise its DataError event for that cell.
            col3.ValueMember = "Code";
            col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            dgvTraits.Columns.Add(col1);
            dgvTraits.Columns.Add(col2);
            dgvTraits.Columns.Add(col3);
        }

        /// <summary>
        /// Evenement qui Annule les modifications
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAnnuler(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Evenement qui Enregistre les modifications
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEnregistrer(object sender, System.EventArgs e)
        { 
            // The wait cursor is put back only at the end of this method. An exception thrown
            // before then leaves it showing.
            Cursor.Current = Cursors.WaitCursor;
            
            // Called with false, so the error icon is the "erreur" image (index 0). If validation
            // fails, nothing is opened or saved and the form stays open with its error marks.
            if (validation(false))
            {
                // Runs before the transaction opens. The combo and count are known to be valid
                // here, because validation has just checked them.
                majTraitement();
                TraitementDAO dao = new TraitementDAO();
                //ouverture transaction
                ITransaction tran = dao.GetSession().BeginTransaction();

                // isNouveau is true only after Générer has run in this form instance. The branch
                // below then stores freshly built rows. The else branch only writes back edits to
                // an existing series.
                if (isNouveau)
                {
                    // A treatment whose event belongs to a lot can push its series to every other
                    // treatment in that lot.
                    if (traitement.Evenement.getEventRefLot() != null)
                    {
                        DialogResult result = MessageBox.Show(
                            "Ce traitement est lié à un lot d'évènement." + System.Environment.NewLine + 
                            "Souhaitez-vous appliquer la répétition à l'ensemble des traitements liés ?", "Traitement lié à un lot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            List<business.Traitement> traitList = dao.getTraitementsLieParLot(traitement);
                            // The edited treatment goes first so its rows have Ids before the copies refer to them.
                            if (traitList.Remove(traitement))
                                traitList.Insert(0, traitement);

                            foreach (sime.sanitaire.business.Traitement trait in traitList)
                            {
                                if (trait.Equals(traitement))
                                {
                                    foreach (business.Traitement traitRepet in traitsRepetes)
                                    {
                                        draverex.DraverexController.ObjetPere = traitRepet.Evenement;
                                        // Saved twice: the first save gives the row an Id, and the
                                        // second stores LotTraitId equal to that Id. This makes
                                        // each row the lot anchor that copies on the other animals
                                        // point to.
                                        dao.save(traitRepet);
                                        traitRepet.LotTraitId = traitRepet.Id;
                                        dao.save(traitRepet);
                                    }
                                }
                                else
                                {
                                    // Lot members whose animal lookup returns null are skipped, so
                                    // no copies are made for them.
                                    if (commun.helper.Gestionnaire.getAnimalByBdEtId(trait.Evenement.AnimalBD, trait.Evenement.AnimalID) != null)
                                    {
                                        foreach (business.Traitement traitRepet in traitsRepetes)
                                        {
                                            // A lot member already linked to this series row is
                                            // updated in place and becomes the head of its own
                                            // series. For every other row of the series, a new
                                            // treatment is created on the member's event. It
                                            // points to the row through LotTraitId and to the
                                            // member through RepetTraitId. Example: a series of 3
                                            // rows and a member linked to the first row gives 1
                                            // update and 2 new treatments.
                                            if (trait.LotTraitId.Equals(traitRepet.Id))
                                            {
                                                trait.Frequence = traitement.Frequence;
                                                trait.Repetition = traitement.Repetition;
                                                trait.RepetTraitId = trait.Id;
                                                dao.save(trait);
                                            }
                                            else
                                            {
                                                Traitement traitNouvelle = new Traitement();
                                                traitNouvelle.Evenement = trait.Evenement;
                                                traitNouvelle.copieInfo(traitRepet);
                                                traitNouvelle.LotTraitId = traitRepet.Id;
                                                traitNouvelle.RepetTraitId = trait.Id;
                                                draverex.DraverexController.ObjetPere = trait.Evenement;
                                                dao.save(traitNouvelle);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // After a No to the lot-wide question, a second Yes saves only this
                            // series. A second No saves nothing, but the transaction is still
                            // committed and the form still closes.
                            DialogResult result1 = MessageBox.Show(
                                "Souhaitez-vous appliquer la répétition uniquement à ce traitement ?", "Répétition du traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (result1 == DialogResult.Yes)
                            {
                                foreach (business.Traitement traitRepet in traitsRepetes)
                                {
                                    draverex.DraverexController.ObjetPere = traitRepet.Evenement;
                                    dao.save(traitRepet);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Declining this prompt also falls through to the commit and close with
                        // nothing saved.
                        DialogResult result2 = MessageBox.Show(
                            "Souhaitez-vous appliquer la répétition au traitement " + traitement + " ?", "Répétition du traitement", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result2 == DialogResult.Yes)
                        {
                            foreach (business.Traitement traitRepet in traitsRepetes)
                            {
                                draverex.DraverexController.ObjetPere = traitRepet.Evenement;
                                dao.save(traitRepet);
                            }
                        }
                    }
                }
                else
                {
                    if (traitement.Evenement.getEventRefLot() != null)
                    {
                        DialogResult result = MessageBox.Show(
                            "Ce traitement est lié à un lot d'évènement." + System.Environment.NewLine +
                            "Souhaitez-vous appliquer la répétition à l'ensemble des traitements liés ?", "Traitement lié à un lot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // For each row of the series, its lot partners receive its Date, Heure and
                        // Moment. Frequence and Repetition are not copied in this branch.
                        if (result == DialogResult.Yes)
                        {
                            foreach (business.Traitement traitRepet in traitsRepetes)
                            {
                                List<business.Traitement> traitList = dao.getTraitementsLieParLot(traitRepet);

                                foreach (sime.sanitaire.business.Traitement trait in traitList)
                                {
                                    trait.Date = traitRepet.Date;
                                    trait.Heure = traitRepet.Heure;
                                    trait.Moment = traitRepet.Moment;
                                    dao.save(trait);
                                }
                            }
                        }
                        else
                        {
                            foreach (business.Traitement traitRepet in traitsRepetes)
                            {
                                dao.save(traitRepet);
                            }
                        }
                    }
                    else
                    {
                        foreach (business.Traitement traitRepet in traitsRepetes)
                        {
                            dao.save(traitRepet);
                        }
                    }
                }

                // Pending changes are flushed before the commit. The commit is skipped if the
                // transaction already reports being committed.
                dao.flushAndClear();

                if (!tran.WasCommitted)
                    tran.Commit();
                // The form closes only on the path where validation succeeded. Both Annuler and
                // this path close it, and neither sets a DialogResult.
                Close();
            }            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the frequency code and count from the form into the edited treatment and into the
        /// first row of the series. The Parse cannot fail here, because every caller runs
        /// validation first.
        /// </summary>
        private void majTraitement()
        {
            traitement.Frequence = ((Frequence)comboBoxFrequence.SelectedItem).Code;
            traitement.Repetition = Int32.Parse(textBoxRepet.Text);

            if (traitsRepetes.Count > 0)
            {
                traitsRepetes[0].Frequence = ((Frequence)comboBoxFrequence.SelectedItem).Code;
                traitsRepetes[0].Repetition = Int32.Parse(textBoxRepet.Text);
            }
        }

        /**
         * Validation des champs obligatoires
         */
        protected bool validation(bool init)
        {
            Bitmap bitmap1;
            // init picks which image from imageListForm becomes the error icon: index 1
            // ("required") when true, index 0 ("erreur") otherwise. Both callers in this class
            // pass false.
            if (init)
            {
                bitmap1 = new Bitmap(this.imageListForm.Images[1]);
            }
            else
            {
                bitmap1 = new Bitmap(this.imageListForm.Images[0]);
            }

            errorProviderForm.Icon = System.Drawing.Icon.FromHandle(bitmap1.GetHicon());

            bool resOK = true;

            this.errorProviderForm.Clear();
            this.errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            // The hook's result is assigned first. The two checks below can only turn it from true
            // to false, never back to true.
            resOK = validationFenetre();

            int repet;
            if (comboBoxFrequence.SelectedItem == null)
            {
                this.errorProviderForm.SetError(this.comboBoxFrequence, "Champ obligatoire");
                resOK = false;
            }
            // Any text that parses as an Int32 passes, including 0 and negative numbers. With such
            // a count, most generation cases below add no copies.
            if (!Int32.TryParse(textBoxRepet.Text, out repet))
            {
                this.errorProviderForm.SetError(this.textBoxRepet, "Champ obligatoire");
                resOK = false;
            }

            if (!resOK)
                this.errorProviderForm.SetError(this.buttonEnregistrer, "Au moins une erreur empêche l'enregistrement");

            return resOK;
        }

        /// <summary>
        /// Extension point for subclasses that need extra checks. It returns true here, so it never
        /// blocks saving on its own.
        /// </summary>
        protected virtual bool validationFenetre()
        {
            return true;
        }

        protected virtual void OnAjouterFils(object sender, System.EventArgs e)
		{
		}

        protected virtual void OnSupprimerFils(object sender, System.EventArgs e)
		{
		}

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a new series in memory from the edited treatment. Nothing new is saved until
        /// Enregistrer, but the rows of an earlier series are deleted here as soon as the user
        /// confirms.
        /// </summary>
        private void btnGenerer_Click(object sender, EventArgs e)
        {
            if (!validation(false))
                return;
            majTraitement();
            TraitementDAO dao = new TraitementDAO();

            // More than one row means an earlier series exists. Declining the warning leaves the
            // grid and isNouveau unchanged.
            if (traitsRepetes.Count > 1)
            {
                DialogResult result = MessageBox.Show(
                    "Attention ceci va remplacer la répétition existante." + System.Environment.NewLine +
                    "Souhaitez-vous remplacer la répétition existante ?", "Répétition existante", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    foreach (Traitement traitRepet in traitsRepetes)
                    {
                        if (traitRepet.Equals(traitement))
                        {
                            continue;
                        }
                        else
                        {
                            //suppression des elem en base
                            if (traitRepet.Id != 0)
                            {
                                List<Traitement> traitList = dao.getTraitementsLieParLot(traitRepet);

                                if (traitList != null)
                                {
                                    foreach (Traitement trait in traitList)
                                    {
                                        draverex.DraverexController.ObjetPere = trait.Evenement;
                                        dao.delete(trait);
                                    }
                                }
                                else
                                {
                                    draverex.DraverexController.ObjetPere = traitRepet.Evenement;
                                    dao.delete(traitRepet);
                                }
                            }

                            // The rows are collected first and removed after the loop, because
                            // removing items from traitsRepetes while enumerating it would throw
                            // InvalidOperationException.
                            traitsASuppr.Add(traitRepet);
                        }
                    }

                    foreach (Traitement trait in traitsASuppr)
                        traitsRepetes.Remove(trait);
                    traitsASuppr.Clear();
                }
                else
                {
                    return;
                }

            }

            isNouveau = true;

            // Every copy takes the treatment's event, its data through copieInfo, its RepetTraitId
            // and Valide 0. The original stays in the list as the first dose. A code not listed
            // here adds no copies, but isNouveau is still set.
            switch (traitement.Frequence)
            {
                case "1MOIS":
                    // Repetition−1 copies, one month apart. Example: Date 10 Jan, Repetition 3
                    // gives 10 Feb and 10 Mar, so 3 doses including the original.
                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        t.Date = traitement.Date.AddMonths(i);
                        t.Valide = 0;
                        traitsRepetes.Add(t);
                    }
                    break;
                case "2MOIS":
                    DateTime dMois = traitement.Date;
                    // Each pass adds one copy, plus a second while i < Repetition, each 14 days
                    // after the one before. That gives 2·Repetition−1 copies. Example: Repetition
                    // 2 gives day +14, +28 and +42, so 4 doses with the original.
                    for (int i = 1; i <= traitement.Repetition; i++)
                    {
                        if (i < traitement.Repetition)
                        {
                            Traitement t = new Traitement();
                            t.Evenement = traitement.Evenement;
                            t.copieInfo(traitement);
                            t.RepetTraitId = traitement.RepetTraitId;
                            dMois = dMois.AddDays(14);
                            t.Date = dMois;
                            t.Valide = 0;
                            traitsRepetes.Add(t);
                        }

                        Traitement tr = new Traitement();
                        tr.Evenement = traitement.Evenement;
                        tr.copieInfo(traitement);
                        tr.RepetTraitId = traitement.RepetTraitId;
                        dMois = dMois.AddDays(14);
                        tr.Date = dMois;
                        tr.Valide = 0;
                        traitsRepetes.Add(tr);
                    }
                    break;
                case "1SEME":
                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        // One copy per week after the original. Example: Repetition 3 gives day +7
                        // and +14.
                        t.Date = traitement.Date.AddDays(7 * i);
                        t.Valide = 0;
                        traitsRepetes.Add(t);
                    }
                    break;
                case "1JSU2":
                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        // One copy every 2 days. Example: Repetition 3 gives day +2 and +4.
                        t.Date = traitement.Date.AddDays(i * 2);
                        t.Valide = 0;
                        traitsRepetes.Add(t);
                    }
                    break;
                case "1JSU3":
                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        // One copy every 3 days. Example: Repetition 3 gives day +3 and +6.
                        t.Date = traitement.Date.AddDays(i * 3);
                        t.Valide = 0;
                        traitsRepetes.Add(t);
                    }
                    break;
                case "1JOUR":
                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        // Daily copies. Example: Repetition 4 gives day +1, +2 and +3.
                        t.Date = traitement.Date.AddDays(i);
                        t.Valide = 0;
                        traitsRepetes.Add(t);
                    }
                    break;
                case "2JOUR":
                    // The original is changed to MATIN when it has no moment, so the MATIN branch
                    // below applies to it.
                    if (traitement.Moment == null)
                        traitement.Moment = "MATIN";

                    // Morning and evening doses. A MATIN start adds the evening of the same day.
                    // Each later day up to Repetition−1 gets MATIN and SOIR. A SOIR start adds one
                    // extra MATIN on day +Repetition. Example: SOIR on day D with Repetition 2
                    // gives D+1 MATIN, D+1 SOIR and D+2 MATIN. Any other moment gets neither extra
                    // dose.
                    if (traitement.Moment.Equals("MATIN"))
                    {
                        Traitement t1 = new Traitement();
                        t1.Evenement = traitement.Evenement;
                        t1.copieInfo(traitement);
                        t1.RepetTraitId = traitement.RepetTraitId;
                        t1.Moment = "SOIR";
                        t1.Valide = 0;
                        traitsRepetes.Add(t1);
                    }

                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        t.Date = traitement.Date.AddDays(i);
                        t.Valide = 0;
                        t.Moment = "MATIN";
                        traitsRepetes.Add(t);

                        Traitement t2 = new Traitement();
                        t2.Evenement = traitement.Evenement;
                        t2.copieInfo(traitement);
                        t2.RepetTraitId = traitement.RepetTraitId;
                        t2.Date = traitement.Date.AddDays(i);
                        t2.Valide = 0;
                        t2.Moment = "SOIR";
                        traitsRepetes.Add(t2);
                    }

                    if (traitement.Moment.Equals("SOIR"))
                    {
                        Traitement t2 = new Traitement();
                        t2.Evenement = traitement.Evenement;
                        t2.copieInfo(traitement);
                        t2.RepetTraitId = traitement.RepetTraitId;
                        t2.Date = traitement.Date.AddDays(traitement.Repetition);
                        t2.Valide = 0;
                        t2.Moment = "MATIN";
                        traitsRepetes.Add(t2);
                    }
                    break;
                case "3JOUR":
                    // Three doses a day. MIDI and SOIR are added for the original's day whatever
                    // its own moment, then MATIN, MIDI and SOIR for each day +1 to
                    // +(Repetition−1). Example: Repetition 2 gives 6 rows including the original.
                    Traitement t11 = new Traitement();
                    t11.Evenement = traitement.Evenement;
                    t11.copieInfo(traitement);
                    t11.RepetTraitId = traitement.RepetTraitId;
                    t11.Moment = "MIDI";
                    t11.Valide = 0;
                    traitsRepetes.Add(t11);

                    Traitement t111 = new Traitement();
                    t111.Evenement = traitement.Evenement;
                    t111.copieInfo(traitement);
                    t111.RepetTraitId = traitement.RepetTraitId;
                    t111.Moment = "SOIR";
                    t111.Valide = 0;
                    traitsRepetes.Add(t111);

                    for (int i = 1; i < traitement.Repetition; i++)
                    {
                        Traitement t = new Traitement();
                        t.Evenement = traitement.Evenement;
                        t.copieInfo(traitement);
                        t.RepetTraitId = traitement.RepetTraitId;
                        t.Date = traitement.Date.AddDays(i);
                        t.Moment = "MATIN";
                        t.Valide = 0;
                        traitsRepetes.Add(t);

                        Traitement t1 = new Traitement();
                        t1.Evenement = traitement.Evenement;
                        t1.copieInfo(traitement);
                        t1.RepetTraitId = traitement.RepetTraitId;
                        t1.Date = traitement.Date.AddDays(i);
                        t1.Moment = "MIDI";
                        t1.Valide = 0;
                        traitsRepetes.Add(t1);

                        Traitement t2 = new Traitement();
                        t2.Evenement = traitement.Evenement;
                        t2.copieInfo(traitement);
                        t2.RepetTraitId = traitement.RepetTraitId;
                        t2.Date = traitement.Date.AddDays(i);
                        t2.Moment = "SOIR";
                        t2.Valide = 0;
                        traitsRepetes.Add(t2);
                    }
                    break;
            }

            // Clearing the data source first forces the grid to rebind to the same list, because a
            // plain List raises no change events when items are added.
            dgvTraits.DataSource = null;
            dgvTraits.DataSource = traitsRepetes;

        }
    }
}
