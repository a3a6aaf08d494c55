/*
 * Drives the mastitis part of an animal event form: the species code picks the udder-stage list
 * and teat codes, and the form loads the event's stored mastitis record or starts a blank one. The
 * record's 0/1 flags are shown as check boxes, and its teats appear in a grid bound to the shared
 * trayons list. Check box handlers keep each "normal"/"none" box exclusive of its symptom boxes,
 * both on the form and in the grid. Teats removed from the grid are queued in trayonsSuppr.
 * enregistrementMammite then saves the record, deletes the queued teats and saves the rest, and it
 * relies on validationMammite having accepted the stage and temperature first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Spring.Context;
using Spring.Context.Support;

using MetroFramework.Forms;

using SyveVik.draverex;

using sime.commun.business;
using sime.commun.dao;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    public partial class EvenementForm : MetroForm
    {
        /// <summary>
        /// Ticking a udder symptom (swollen, hot or hard) unticks the normal-udder box, so a normal
        /// state and a symptom are never both recorded.
        /// </summary>
        private void checkBoxEMEnflee_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEMEnflee.Checked) checkBoxEMNorm.Checked = false;
        }

        private void checkBoxEMChaude_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEMChaude.Checked) checkBoxEMNorm.Checked = false;
        }

        private void checkBoxEMDure_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEMDure.Checked) checkBoxEMNorm.Checked = false;
        }

        /// <summary>
        /// Ticking normal milk clears the three other milk-aspect boxes. Their handlers act only
        /// when a box becomes ticked, so these unticks do not bounce back and clear this box.
        /// </summary>
        private void checkBoxALNorm_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxALNorm.Checked)
            {
                checkBoxALGrumeaux.Checked = false;
                checkBoxALAutre.Checked = false;
                checkBoxALNoRep.Checked = false;
            }
        }

        /// <summary>
        /// Ticking lumps, other or no answer clears the normal-milk box, the reverse of
        /// checkBoxALNorm_CheckedChanged.
        /// </summary>
        private void checkBoxALGrumeaux_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxALGrumeaux.Checked) checkBoxALNorm.Checked = false;
        }

        private void checkBoxALAutre_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxALAutre.Checked) checkBoxALNorm.Checked = false;
        }

        private void checkBoxALNoRep_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxALNoRep.Checked) checkBoxALNorm.Checked = false;
        }

        /// <summary>
        /// "No aggravation" excludes the three aggravation kinds. Unticking them here triggers no
        /// further change, because their handlers react only to a tick.
        /// </summary>
        private void checkBoxAGGNon_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAGGNon.Checked)
            {
                checkBoxAGG_EG.Checked = false;
                checkBoxAGG_EM.Checked = false;
                checkBoxAGG_AL.Checked = false;
            }
        }

        /// <summary>
        /// Any kind of aggravation unticks "no aggravation".
        /// </summary>
        private void checkBoxAGG_EG_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAGG_EG.Checked) checkBoxAGGNon.Checked = false;
        }

        private void checkBoxAGG_EM_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAGG_EM.Checked) checkBoxAGGNon.Checked = false;
        }

        private void checkBoxAGG_AL_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAGG_AL.Checked) checkBoxAGGNon.Checked = false;
        }

        /// <summary>
        /// Fills the stage combo for species codes "3", "2" and "1" only. For any other code the
        /// list stays null, so no record is loaded and neither the check boxes nor the teat grid
        /// are set up.
        /// </summary>
        private void initialiseMammite()
        {
            List<ListeRef> liste = null;

            Espece espece = Espece.getEspece(CodeEspece);
            // Each code has its own stage list. The same codes pick the stored stage again in
            // initialiseComposantsMammite.
            if (espece.Code.Equals("3")) liste = StadeVacheDAO.getListe();
            if (espece.Code.Equals("2")) liste = StadeBrebisDAO.getListe();
            if (espece.Code.Equals("1")) liste = StadeChevreDAO.getListe();

            if (liste != null)
            {
                foreach (ListeRef l in liste)
                {
                    comboBoxStade.Items.Add(l);
                }

                // recuperation de la mammite si elle existe
                if (evenement.Id != 0)
                {
                    MammiteDAO mammiteDAO = new MammiteDAO();
                    mammite = mammiteDAO.getMammiteByEvenement(evenement);
                }
                if (mammite == null)
                {
                    mammite = new Mammite();
                    mammite.Evenement = evenement;
                }
                // Runs only after mammite is non-null, which initialiseComposantsMammite needs.
                initialiseComposantsMammite();
            }
        }

        /// <summary>
        /// A record with a non-zero Id is copied onto the controls and its teats are loaded.
        /// Otherwise the controls get defaults: every "normal"/"none" box ticked and one normal
        /// teat row. The grid columns are then built each time this runs, and the rest of this
        /// section relies on their fixed order.
        /// </summary>
        private void initialiseComposantsMammite()
        {
            // affichage des composants
            if (mammite.Id != 0)
            {
                // Affichage de la mammite
                if (CodeEspece.Equals("3")) comboBoxStade.SelectedItem = StadeVacheDAO.getListeRefByCode(mammite.StadeMammaire);
                // The stored stage is a code, so it is turned back into the matching list entry
                // for the species.
                if (CodeEspece.Equals("2")) comboBoxStade.SelectedItem = StadeBrebisDAO.getListeRefByCode(mammite.StadeMammaire);
                if (CodeEspece.Equals("1")) comboBoxStade.SelectedItem = StadeChevreDAO.getListeRefByCode(mammite.StadeMammaire);
                // A temperature of 0 means none was entered (enregistrementMammite stores 0 for a
                // blank box), so the text box is left empty. For example, 38.5 appears as "38.5"
                // or "38,5" depending on the current culture.
                if (mammite.EtatGeneralTemperature != 0) textBoxTemperature.Text = "" + mammite.EtatGeneralTemperature;
                // A flag of 1 ticks the box and any other value unticks it. Ticking a "normal" box
                // here also fires its handler, which clears related boxes before they are set from
                // their own flags.
                if (mammite.EtatGeneralNormal == 1) checkBoxEGNorm.Checked = true; else checkBoxEGNorm.Checked = false;
                if (mammite.EtatGeneralChuteAppetit == 1) checkBoxEGChute.Checked = true; else checkBoxEGChute.Checked = false;
                if (mammite.EtatGeneralAnimalAbattu == 1) checkBoxEGAbattu.Checked = true; else checkBoxEGAbattu.Checked = false;
                if (mammite.EtatMamelleNormal == 1) checkBoxEMNorm.Checked = true; else checkBoxEMNorm.Checked = false;
                if (mammite.EtatMamelleEnflee == 1) checkBoxEMEnflee.Checked = true; else checkBoxEMEnflee.Checked = false;
                if (mammite.EtatMamelleChaude == 1) checkBoxEMChaude.Checked = true; else checkBoxEMChaude.Checked = false;
                if (mammite.EtatMamelleDure == 1) checkBoxEMDure.Checked = true; else checkBoxEMDure.Checked = false;
                if (mammite.AspectLaitNormal == 1) checkBoxALNorm.Checked = true; else checkBoxALNorm.Checked = false;
                if (mammite.AspectLaitGrumeaux == 1) checkBoxALGrumeaux.Checked = true; else checkBoxALGrumeaux.Checked = false;
                if (mammite.AspectLaitAutre == 1) checkBoxALAutre.Checked = true; else checkBoxALAutre.Checked = false;
                if (mammite.AspectLaitReponseImpossible == 1) checkBoxALNoRep.Checked = true; else checkBoxALNoRep.Checked = false;
                if (mammite.AggravationNon == 1) checkBoxAGGNon.Checked = true; else checkBoxAGGNon.Checked = false;
                if (mammite.AggravationEtatGeneral == 1) checkBoxAGG_EG.Checked = true; else checkBoxAGG_EG.Checked = false;
                if (mammite.AggravationEtatMamelle == 1) checkBoxAGG_EM.Checked = true; else checkBoxAGG_EM.Checked = false;
                if (mammite.AggravationAspectLait == 1) checkBoxAGG_AL.Checked = true; else checkBoxAGG_AL.Checked = false;
                textBoxObs1.Text = mammite.Observation1;
                textBoxObs2.Text = mammite.Observation2;

                // affichage des trayons
                MammiteDAO mammiteDAO2 = new MammiteDAO();
                // The teats are wrapped in a BindingList so that adds and removes through the grid
                // show up at once and are seen by the save loop.
                trayons = new BindingList<Trayon>(mammiteDAO2.getTrayonsByMammite(mammite));
            }
            else
            {
                // initialisation composants
                comboBoxStade.SelectedItem = null;
                // Ticking the milk and aggravation defaults also fires their handlers, which clear
                // their other boxes.
                checkBoxEGNorm.Checked = true;
                checkBoxEMNorm.Checked = true;
                checkBoxALNorm.Checked = true;
                checkBoxAGGNon.Checked = true;

                // A new record starts with one teat marked normal, so the grid is never empty for
                // new input.
                Trayon trayon = new Trayon();
                trayon.EtatNormal = 1;
                trayons = new BindingList<Trayon>();
                trayons.Add(trayon);
            }

            // construction datagrid
            dgvTrayons.AutoGenerateColumns = false;
            // Only the columns added below are shown, because automatic column generation is
            // turned off just above.
            dgvTrayons.DataSource = trayons;

            // car trayon
            DataGridViewComboBoxColumn trayonColumn = new DataGridViewComboBoxColumn();
            trayonColumn.CellTemplate = new CelluleCombo();
            List<TrayonCode> ltcc;
            Espece espece = Espece.getEspece(CodeEspece);
            // Species "3" gets the cattle teat codes. Every other species gets the sheep/goat
            // list, which matches the limit of 4 versus 2 rows in btnAjouterTrayon_Click.
            if (espece.Code.Equals("3"))
            {
                ltcc = TrayonCodeDAO.getListeBovins();
            }
            else
            {
                ltcc = TrayonCodeDAO.getListeOvinsCaprins();
            }
            foreach (TrayonCode l in ltcc)
            {
                trayonColumn.Items.Add(l);
            }
            trayonColumn.HeaderText = "Trayon";
            // The cell stores the chosen TrayonCode's Code, not the object, in Trayon.TrayonCode.
            // validationMammite and dgvTrayons_CellValueChanged both work on that string.
            trayonColumn.DataPropertyName = "TrayonCode";
            trayonColumn.AutoComplete = false;
            trayonColumn.DisplayMember = "Libelle";
            trayonColumn.ValueMember = "Code";
            trayonColumn.MinimumWidth = 150;
            trayonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // note de gravité
            DataGridViewComboBoxColumn noteColumn = new DataGridViewComboBoxColumn();
            noteColumn.CellTemplate = new CelluleCombo();
            List<NoteGravite> nt = NoteGraviteDAO.getListe();
            foreach (NoteGravite l in nt)
            {
                noteColumn.Items.Add(l);
            }
            noteColumn.HeaderText = "Note";
            // Shows the grade's Libelle but binds its Code to Trayon.NoteGravite.
            noteColumn.DataPropertyName = "NoteGravite";
            noteColumn.AutoComplete = false;
            noteColumn.DisplayMember = "Libelle";
            noteColumn.ValueMember = "Code";
            noteColumn.MinimumWidth = 150;
            noteColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // etat normal
            DataGridViewCheckBoxColumn coleantNormal = new DataGridViewCheckBoxColumn();
            coleantNormal.CellTemplate = new CelluleCoche();
            coleantNormal.Name = "Etat normal";
            coleantNormal.DataPropertyName = "EtatNormal";
            // 1 and 0 match the int properties of Trayon. dgvTrayons_CellClick compares and writes
            // these same boxed ints.
            coleantNormal.TrueValue = 1;
            coleantNormal.FalseValue = 0;
            coleantNormal.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // crvasse / gercure
            DataGridViewCheckBoxColumn colegerCrevasse = new DataGridViewCheckBoxColumn();
            colegerCrevasse.CellTemplate = new CelluleCoche();
            colegerCrevasse.Name = "Crevasse/Gerçure";
            colegerCrevasse.DataPropertyName = "CrevasseGercure";
            colegerCrevasse.TrueValue = 1;
            colegerCrevasse.FalseValue = 0;
            colegerCrevasse.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // nodule
            DataGridViewCheckBoxColumn colgorics = new DataGridViewCheckBoxColumn();
            colgorics.CellTemplate = new CelluleCoche();
            colgorics.Name = "Nodule/Verrue";
            colgorics.DataPropertyName = "NoduleVerrue";
            colgorics.TrueValue = 1;
            colgorics.FalseValue = 0;
            colgorics.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // blessure
            DataGridViewCheckBoxColumn colegBlessure = new DataGridViewCheckBoxColumn();
            colegBlessure.CellTemplate = new CelluleCoche();
            colegBlessure.Name = "Blessure/Coupure";
            colegBlessure.DataPropertyName = "BlessureCoupure";
            colegBlessure.TrueValue = 1;
            colegBlessure.FalseValue = 0;
            colegBlessure.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // temperature
            DataGridViewTextBoxColumn coltTemp = new DataGridViewTextBoxColumn();
            coltTemp.Name = "Température";
            coltTemp.DataPropertyName = "Temperature";
            // "N1" shows one decimal, so 38.46 displays as 38.5, using the culture's separator.
            coltTemp.DefaultCellStyle.Format = "N1";
            coltTemp.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

            // The order of these calls fixes the column indices: 0 teat, 1 grade, 2 normal, 3
            // crack, 4 nodule, 5 wound, 6 temperature. dgvTrayons_CellClick,
            // dgvTrayons_CellValueChanged and the read-only loop below all use these indices.
            dgvTrayons.Columns.Add(trayonColumn);
            dgvTrayons.Columns.Add(noteColumn);
            dgvTrayons.Columns.Add(coleantNormal);
            dgvTrayons.Columns.Add(colegerCrevasse);
            dgvTrayons.Columns.Add(colgorics);
            dgvTrayons.Columns.Add(colegBlessure);
            dgvTrayons.Columns.Add(coltTemp);
            // The boxes are turned by dgvTrayons_CellClick alone: an editable check box cell turned
            // them too, and under Mono then kept the focus
            for (int i = 2; i <= 5; i++) dgvTrayons.Columns[i].ReadOnly = true;
        }

        /// <summary>
        /// For a new event, the record takes the id of the event just stored
        /// (idEvenementEnregistre), so the event must be saved before this runs. Casting the stage
        /// throws if nothing is selected, which validationMammite guards against.
        /// </summary>
        private void enregistrementMammite()
        {
            if (evenement.Id == 0) mammite.Evenement.Id = idEvenementEnregistre;
            mammite.StadeMammaire = ((ListeRef)comboBoxStade.SelectedItem).Code;

            // A blank box saves 0, which reloads as an empty box.
            float temperature = 0;
            if (textBoxTemperature.Text.Trim() != "")
            {
                // The typed separator is swapped for the culture's one, so "38.5" under a ","
                // culture becomes "38,5" and parses as 38.5. Under any other separator neither
                // branch runs, and the temperature stays 0.
                String dec = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (dec.Equals(",")) temperature = float.Parse(textBoxTemperature.Text.Replace(".", ","));
                if (dec.Equals(".")) temperature = float.Parse(textBoxTemperature.Text.Replace(",", "."));
            }
            mammite.EtatGeneralTemperature = temperature;
            mammite.EtatGeneralNormal = retourne01(checkBoxEGNorm);
            mammite.EtatGeneralChuteAppetit = retourne01(checkBoxEGChute);
            mammite.EtatGeneralAnimalAbattu = retourne01(checkBoxEGAbattu);
            mammite.EtatMamelleNormal = retourne01(checkBoxEMNorm);
            mammite.EtatMamelleEnflee = retourne01(checkBoxEMEnflee);
            mammite.EtatMamelleChaude = retourne01(checkBoxEMChaude);
            mammite.EtatMamelleDure = retourne01(checkBoxEMDure);
            mammite.AspectLaitNormal = retourne01(checkBoxALNorm);
            mammite.AspectLaitGrumeaux = retourne01(checkBoxALGrumeaux);
            mammite.AspectLaitAutre = retourne01(checkBoxALAutre);
            mammite.AspectLaitReponseImpossible = retourne01(checkBoxALNoRep);
            mammite.AggravationNon = retourne01(checkBoxAGGNon);
            mammite.AggravationEtatGeneral = retourne01(checkBoxAGG_EG);
            mammite.AggravationEtatMamelle = retourne01(checkBoxAGG_EM);
            mammite.AggravationAspectLait = retourne01(checkBoxAGG_AL);
            mammite.Observation1 = textBoxObs1.Text;
            mammite.Observation2 = textBoxObs2.Text;

            // sauvegarde mammite
            MammiteDAO mDAO = new MammiteDAO();
            mDAO.save(mammite);

            // suppression trayons
            foreach (Trayon t in trayonsSuppr)
            {
                mDAO.delete(t);
            }

            // Sauvegarde Trayons
            foreach (Trayon t in trayons)
            {
                t.Mammite = mammite;
                mDAO.save(t);
            }
        }

        // retourne 0 ou 1 pour des checkbox
        private int retourne01(CheckBox cb)
        {
            // Turns a check box into the 0/1 flag format that the record and the grid columns use.
            int retour = 0;
            if (cb.Checked) retour = 1;
            return retour;
        }

        /// <summary>
        /// At most 4 teat rows are allowed for species "3" and 2 for the others. With 4 rows on a
        /// "3" animal, the click does nothing. A new row starts marked normal, as in
        /// initialiseComposantsMammite.
        /// </summary>
        private void btnAjouterTrayon_Click(object sender, EventArgs e)
        {
            // nombre de trayons a ajouter
            int nb = 2;
            if (CodeEspece.Equals("3")) nb = 4;
            if (trayons.Count < nb)
            {
                // Ajout
                if (trayons == null || trayons.Count == 0) trayons = new BindingList<Trayon>();
                Trayon trayon = new Trayon();
                trayon.EtatNormal = 1;
                trayons.Add(trayon);
                // The list is bound again and the grid refreshed so the new row shows at once.
                dgvTrayons.DataSource = trayons;
                dgvTrayons.Refresh();
            }
        }

        /// <summary>
        /// Each selected row's teat is taken out of the bound list. Only teats with a non-zero Id
        /// are queued in trayonsSuppr, because only those have a stored row for
        /// enregistrementMammite to delete. Unsaved teats are simply dropped.
        /// </summary>
        private void btnSupprTrayon_Click(object sender, EventArgs e)
        {
            // gestion de la suppression
            Trayon trayon;
            foreach (DataGridViewRow row in dgvTrayons.SelectedRows)
            {
                trayon = (Trayon)row.DataBoundItem;
                if (trayon != null && trayon.Id != 0)
                {
                    // on le supprime de la liste
                    trayons.Remove(trayon);
                    dgvTrayons.DataSource = trayons;
                    dgvTrayons.Refresh();
                    trayonsSuppr.Add(trayon);
                }
                else
                {
                    // retiré de la liste liée (Mono ne la modifie pas par Rows.Remove)
                    trayons.Remove(trayon);
                }
            }
        }

        // Pour permettre la saisie du point ou de la virgule
        private void dgvTrayons_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Routes every key typed into any grid editing control through Control_KeyPress.
            e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
        }

        /// <summary>
        /// Any punctuation key becomes the culture's decimal separator, so under a "," culture
        /// typing "." enters ",". Any key that is not a digit, punctuation or backspace is then
        /// replaced by the escape character (27).
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the system's decimal seperator character
            if (Char.IsPunctuation(e.KeyChar))
            {
                string decimalSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (decimalSep != Convert.ToString(e.KeyChar))
                {
                    // If it isn't equal to the system's decimal seperator, 
                    // replace it with the system's decimal seperator.
                    e.KeyChar = Convert.ToChar(decimalSep);
                }
            }

            // Only allow digits, punctuation and backspace to be typed into the control.
            const char BACKSPACE = (char)8;
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && e.KeyChar != BACKSPACE && e.KeyChar != '.')
            {
                e.KeyChar = (char)27;
            }
        }

        // pour éviter les valeurs en double sur la colonne trayons
        private void dgvTrayons_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // je ne gère que la première colonne
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                List<string> lc = new List<String>();
                foreach (DataGridViewRow r in dgvTrayons.Rows)
                {
                    if (r.Index != e.RowIndex)
                        lc.Add("" + r.Cells[0].Value);
                }
                string val = "" + dgvTrayons.Rows[e.RowIndex].Cells[0].Value;
                // Empty cells in other rows are in lc too, so the empty-value test keeps two blank
                // rows from counting as duplicates.
                if (!val.Equals("") && lc.Contains(val))
                {
                    // On affiche le message
                    string lib = TrayonCodeDAO.getTrayonCodeByCode(val).Libelle;
                    MessageBox.Show("Le trayon " + lib + " est déjà défini", "Trayon déjà défini", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // On supprime la sélection
                    dgvTrayons.Rows[e.RowIndex].Cells[0].Value = "";

                }
            }
        }

        /// <summary>
        /// Checks every rule instead of stopping at the first failure, so each bad control gets its
        /// own error mark. The result is true only if all rules pass.
        /// </summary>
        private bool validationMammite()
        {
            bool ok = true;

            // Champ Stade obligatoire
            ListeRef stade = (ListeRef)comboBoxStade.SelectedItem;
            if (stade == null)
            {
                this.errorProviderForm.SetError(this.comboBoxStade, "Le stade est obligatoire");
                ok = false;
            }
            // Si temperature saisie doit être entre 30 et 50
            if (textBoxTemperature.Text.Trim() != "")
            {
                try
                {
                    float temperature = 0;
                    String dec = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    if (dec.Equals(",")) temperature = float.Parse(textBoxTemperature.Text.Replace(".", ","));
                    if (dec.Equals(".")) temperature = float.Parse(textBoxTemperature.Text.Replace(",", "."));
                    // Bounds are exclusive: 30 and 50 are rejected, 30.1 and 49.9 pass. Text that
                    // does not parse lands in the catch with the same message.
                    if (temperature <= 30 || temperature >= 50)
                    {
                        this.errorProviderForm.SetError(this.textBoxTemperature, "La saisie de la température n'est pas correcte");
                        ok = false;
                    }
                }
                catch
                {
                    this.errorProviderForm.SetError(this.textBoxTemperature, "La saisie de la température n'est pas correcte");
                    ok = false;
                }
            }

            // Au moins un trayon saisit
            bool tro = false;
            // Any row whose teat code is null or blank fails the form, for example a row added by
            // btnAjouterTrayon_Click and left unfilled.
            if (trayons != null)
            {
                foreach (Trayon t in trayons)
                {
                    if (t.TrayonCode == null || t.TrayonCode.Trim() == "") tro = true;
                }
                if (tro)
                {
                    this.errorProviderForm.SetError(this.dgvTrayons, "Au moins un trayon n'est pas renseigné");
                    ok = false;
                }
            }

            return ok;
        }

        /// <summary>
        /// Header clicks (row -1) are ignored. In columns 2 to 5 the box is toggled on the first
        /// click by this handler alone: a 0 becomes 1, and anything else becomes 0. Selection then
        /// moves to the temperature cell (6). After the toggle, ticking "normal" clears columns 3
        /// to 5, and ticking any of those clears "normal". For example, clicking crack on a normal
        /// row gives crack 1 and normal 0.
        /// </summary>
        private void dgvTrayons_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // On veut un changement au premier clic pour informations suivantes
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                // On inverse la valeur
                DataGridViewCheckBoxCell dc = (DataGridViewCheckBoxCell)dgvTrayons.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (dgvTrayons.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(0))
                {
                    dgvTrayons.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 1;
                }
                else
                {
                    dgvTrayons.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
                }

                // on sort de la cellule pour qu'elle apparaisse pas bleue
                dgvTrayons.Rows[e.RowIndex].Cells[6/*temp*/].Selected = true;
            }

            if (e.ColumnIndex == 2)
            {
                if (dgvTrayons.Rows[e.RowIndex].Cells[2].Value.Equals(1))
                {
                    dgvTrayons.Rows[e.RowIndex].Cells[3].Value = 0;
                    dgvTrayons.Rows[e.RowIndex].Cells[4].Value = 0;
                    dgvTrayons.Rows[e.RowIndex].Cells[5].Value = 0;
                }
            }
            if (e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                if (dgvTrayons.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(1))
                {
                    dgvTrayons.Rows[e.RowIndex].Cells[2].Value = 0;
                }
            }
        }

        /// <summary>
        /// Disposes the form's component container, when one exists, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
