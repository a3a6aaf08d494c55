/*
 * Records the devalidation of one event. The caller puts a HistoEvent, with its Evenement set,
 * into histoEventBindingSource.DataSource and calls load. load fills the user list with the
 * operators of the event's creation site, offers the two status choices and marks the required
 * fields. On save the entries are checked and copied onto the HistoEvent. The status is then
 * applied either to every event of the event's lot, after the user confirms, or to the single
 * event; each changed event is saved together with a history record.
 */
using System;
using System.Windows.Forms;
using Spring.Context.Support;
using log4net;
using MetroFramework;
using System.Collections.Generic;
using sime.commun.dao;
using sime.commun.business;
using sime.sanitaire.business;
using sime.sanitaire.dao;

namespace sime.sanitaire.form
{
    public partial class HistoEventForm : MetroFramework.Forms.MetroForm
    {
        public HistoEventForm()
        {
            InitializeComponent();
        }

        private void btnAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        //
        // public methods
        //
        public void load()
        {
            initialiseOngletGeneral();
            validation(true);
        }

        //
        // private methods
        //
        private void initialiseOngletGeneral()
        {
            // load must only run after DataSource has been replaced by a HistoEvent instance:
            // InitializeComponent sets it to a Type, which this cast rejects.
            HistoEvent histoev = (HistoEvent)histoEventBindingSource.DataSource;
            UtilisateurDAO utilisateurDAO = new UtilisateurDAO();
            utilisateurComboBox.DataSource = utilisateurDAO.getOperateursBySite(histoev.Evenement.SiteCrea);
            utilisateurComboBox.DisplayMember = "NomPrenom";

            statutComboBox.Items.Add("Modification");
            statutComboBox.Items.Add("Suppression");

            validation(true);
        }

        private Boolean validation(Boolean init)
        {
            System.Drawing.Bitmap _ErrorImage;
            if (init)
            {
                // During initialisation the icon is image 1 ("required.jpg"), so empty fields look
                // required rather than wrong; a save attempt uses image 0 ("erreur.jpg").
                _ErrorImage = new System.Drawing.Bitmap(imageListForm.Images[1]);
            }
            else
            {
                _ErrorImage = new System.Drawing.Bitmap(imageListForm.Images[0]);
            }
            errorProviderForm.Icon = System.Drawing.Icon.FromHandle(_ErrorImage.GetHicon());
            Boolean valid = true;

            // Clearing first removes markers left by an earlier check before the current ones are
            // set.
            errorProviderForm.Clear();
            this.errorProviderForm.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            //Statut obligatoire
            string raison = (string)statutComboBox.SelectedItem;
            // SelectedItem stays null until one of the two status strings is chosen.
            if (raison == null)
            {
                errorProviderForm.SetError(statutComboBox, "Le statut est obligatoire");
                valid = false;
            }

            string raisonInt = raisonTextBox.Text;
            // A reason made only of spaces counts as missing.
            if (raisonInt == null || raisonInt.Trim().Equals(""))
            {
                errorProviderForm.SetError(raisonTextBox, "La raison est obligatoire");
                valid = false;
            }

            // The save button gets its own marker, so the form shows that saving was blocked even
            // when the failing field is out of view.
            if (!valid)
                errorProviderForm.SetError(btnEnregistrer, "Au moins une erreur empêche l'enregistrement");

            return valid;
        }

        private void btnEnregistrer_Click(object sender, EventArgs e)
        {
            if (validation(false))
            {
                EvenementDAO evenementDAO = new EvenementDAO();
                HistoEventDAO histoEventDAO = new HistoEventDAO();
                HistoEvent histoEvent = (HistoEvent)histoEventBindingSource.DataSource;
                string statut = (string)statutComboBox.SelectedItem;
                // Under Mono the Text bindings of these two controls never write back: the entries are
                // taken from the controls.
                histoEvent.Statut = statut;
                histoEvent.Raison = raisonTextBox.Text;
                // A non-empty list means the event belongs to a lot, and the lot's events are
                // updated in place of the single event.
                List<Evenement> illuList = evenementDAO.getEvenmentsLieParLot(histoEvent.Evenement);
                if (illuList != null && illuList.Count > 0)
                {
                    DialogResult dr = MessageBox.Show("Cet évènement est lié à un lot d'évènement." + Environment.NewLine + "La dévalidation s'appliquera à l'ensemble des évènements du lot.\nSouhaitez-vous continuer ?", "Evènement lié à un lot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        foreach(Evenement ev in illuList)
                        {
                            ev.Histo = "O";
                            // "Modification" sets Valide to 0; any other status, which here can
                            // only be "Suppression", sets -1.
                            if (statut.Equals("Modification"))
                            {
                                ev.Valide = 0;
                            }
                            else
                            {
                                ev.Valide = -1;
                            }
                            evenementDAO.save(ev);

                            // Each lot event gets its own copy of the entered history data; the
                            // bound HistoEvent itself is not saved in this branch.
                            HistoEvent histoEv = new HistoEvent();
                            histoEv.copieInfos(histoEvent);
                            histoEv.Evenement = ev;
                            histoEventDAO.save(histoEv);
                        }
                        evenementDAO.flushAndClear();
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    if (statut.Equals("Modification"))
                    {
                        histoEvent.Evenement.Valide = 0;
                    }
                    else
                    {
                        histoEvent.Evenement.Valide = -1;
                    }
                    histoEvent.Evenement.Histo = "O";
                    evenementDAO.save(histoEvent.Evenement);
                    histoEventDAO.save(histoEvent);
                }
                // The form closes after either branch, including when the lot prompt is answered
                // No and nothing is saved.
                Close();
            }
        }
    }
}
