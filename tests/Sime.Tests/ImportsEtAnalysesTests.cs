/*
 * Drives the station import views, the transfer window and the sample and dry-matter forms against
 * a shared database, and asserts what each one shows or saves. Each test picks a site through
 * Site, which connects the breeder user first. It then builds an ImportBioControlVue or a form,
 * calls RechercherDonnees or clicks buttons, and checks the result as read back through views or
 * services. Tests that write rows undo them in a finally block, either through the services or
 * through direct SQL built with ChaineConnexion, so the next test sees the same starting data.
 * Reflection reaches members of forms and grids that are not public, so the test can act as the
 * window does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using sime.alimentation.business.aliment;
using sime.alimentation.business.analyses;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.session;
using sime.alimentation.form.analyses;
using sime.alimentation.form.caracteristique;
using sime.alimentation.business.distribution;
using sime.alimentation.business.imports;
using sime.alimentation.form.imports;
using sime.alimentation.form.imports.importBioControlForm;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.vues.distribution;
using sime.alimentation.vues.distribution.tri;
using sime.alimentation.services;
using sime.alimentation.transferts.aladin.forms;
using sime.alimentation.vues.analyses;
using sime.alimentation.vues.caracteristique;
using sime.alimentation.vues.imports;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// BioControl import (station database and log files of stubs/BioControl, loaded by .ci/db),
    /// Aladin transfer, samples and analyses, through the program's vues and services.
    /// </summary>
    public class ImportsEtAnalysesTests
    {
        /// <summary>
        /// First day of the imported week. JoursDistribution is keyed by it and the six following
        /// days, and saved rows are searched from it to seven days later.
        /// </summary>
        private static readonly DateTime Lundi = new DateTime(2024, 3, 11);

        /// <summary>
        /// The user is set before the sites are read, because the site list comes from the
        /// connected user. Single throws if no site, or more than one, carries the code.
        /// </summary>
        private static Site_Alimentation Site(string code)
        {
            Gestionnaire.SetUtilisateur("eleveur");
            return Gestionnaire.UtilisateurConnecteAlimentation.Sites.Single(s => s.Code == code);
        }

        [Fact]
        public void Import_BioControl_base_station_signale_le_numero_inconnu_puis_calcule_les_offerts_refus_avec_la_periode_saisie()
        {
            Site_Alimentation bovl = Site("BOVL");
            ImportBioControlVue vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(bovl), Lundi, null);

            // The search returns true but still raises the setup flag: station number 103 has no
            // animal period, and the message lists it under the animals heading.
            Assert.True(vue.RechercherDonnees(Lundi.AddDays(2), true, false));
            Assert.True(vue.IsErreurParametrage);
            Assert.Equal(new[] { 103 }, vue.AnimauxErreurSemaine.Select(n => n.Valeur));
            Assert.Contains("- animaux : 103", vue.MessageErreur);

            // The numbering period entered in PeriodeForm for the unknown number.
            Animal vache3 = new Animal(bovl, "FR6300140;E1;3");
            // PeriodeForm gets this animal as its only row. Typing 103 into column 1 of that row
            // makes Numeros return 103 for vache3, which is then added as a period starting at the
            // form's DateDebut.
            using (PeriodeForm periodeForm = new PeriodeForm(Lundi, new Dictionary<object, string> { { vache3, "" } }, "Animaux", false))
            {
                DataGridView grille = periodeForm.Controls.Find("dgvNumeros", true).OfType<DataGridView>().Single();
                grille.Rows[0].Cells[1].Value = "103";
                vue.LienSiteTypeDistribution.AjouterAnimal(vache3).AjouterPeriode(periodeForm.DateDebut, periodeForm.Numeros[vache3]);
            }
            // Enregistrer saves the new period, so the finally block must take the link for this
            // animal out again before later runs.
            vue.Enregistrer();
            try
            {
                // A fresh view reloads the setup just saved. With 103 now known, the Monday search
                // has no error and computes offered and refused weights.
                vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(bovl), Lundi, null);
                vue.RechercherDonnees(Lundi, true, false);
                Assert.False(vue.IsErreur, vue.MessageErreur);
                Assert.True(vue.IsOffertsRefus);
                Assert.Equal(7, vue.JoursDistribution.Values.Count(j => j.IsDatesHeuresOK));
                Assert.True(vue.IsSemaineEnregistrable);
                Assert.Equal(3, vue.GetLignesImportsSemaine().Count);

                // Trough 1 on Monday: 12 kg offered, 7 kg left; animal 101 ate 1.8 of the 5 kg
                // visited there (36 %), animal 102 the rest (64 %).
                Aliment orge = vue.AlimentsSemaine.Single(a => a.Code == "BOVL-2024-002");
                var offertsRefus = vue.JoursDistribution[Lundi].OffertsRefusAnimaux;
                // Weights are in grams. 36 % of the 12 000 g offered gives 4320 and 36 % of the
                // 7000 g left gives 2520; the other 64 % of 12 000 gives 7680.
                Assert.Equal(4320, offertsRefus[new Animal(bovl, "FR6300101;E1;3")].OffertsRefusAliments[orge].PoidsOffert);
                Assert.Equal(2520, offertsRefus[new Animal(bovl, "FR6300101;E1;3")].OffertsRefusAliments[orge].PoidsRefus);
                Assert.Equal(7680, offertsRefus[new Animal(bovl, "FR6300102;E1;3")].OffertsRefusAliments[orge].PoidsOffert);
                // The newly numbered animal now has its own entry among Monday's animals.
                Assert.Contains(vache3, offertsRefus.Keys);

                // The week saved as the import window builds it: one offered session a day per feed
                // and trough, with its refusal session; the history of the animals lists them.
                using (ImportBioControlForm form = new ImportBioControlForm(Gestionnaire.GetDonneesBioControl(bovl), new List<Animal>()))
                {
                    // Vue and GetSessionsOffertsSemaine are not public. Reflection gets the very
                    // view and nested sessions that the window would save, keyed by day, feed,
                    // time and a string key.
                    ImportBioControlVue vueFenetre = (ImportBioControlVue)typeof(ImportBioControlForm).GetProperty("Vue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    vueFenetre.RechercherDonnees(Lundi, true, false);
                    var sessions = (IDictionary<DateTime, IDictionary<Aliment, IDictionary<DateTime, IDictionary<string, SessionOfferts>>>>)
                        typeof(ImportBioControlForm).GetMethod("GetSessionsOffertsSemaine", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    // The sessions written here are the ones SupprimerSessionsBioControl deletes
                    // in the finally block.
                    Assert.True(vueFenetre.EnregistrerOffertsRefusSemaine(sessions));
                }
                // The history view covers both animals, sorted by day, hour and ration. From
                // Monday to seven days later it holds one offered row a day, so seven per animal.
                DistributionsVue historique = new DistributionsVue(bovl, new AbstractEntiteAnimal[] { new Animal(bovl, "FR6300101;E1;3"), vache3 }, typeof(TriJour), typeof(TriHeure), typeof(TriRation));
                historique.RechercherOffertsEtRefus(Lundi, Lundi.AddDays(7));
                List<Offert> offerts101 = historique.OffertsParEntites[new Animal(bovl, "FR6300101;E1;3")];
                Assert.Equal(7, offerts101.Count);
                Offert lundi101 = offerts101.Single(o => o.SessionOfferts.Date.Date == Lundi);
                // Saved quantities read back in kilograms: the 4320 and 2520 computed above become
                // 4.32 and 2.52.
                Assert.Equal(4.32m, lundi101.Quantite);
                Assert.Equal(2.52m, lundi101.Refus.Quantite);
                Assert.Equal(7, historique.OffertsParEntites[vache3].Count);

                // The saved week is read back from the database, not from the station.
                vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(bovl), Lundi, null);
                vue.RechercherDonnees(Lundi, true, false);
                Assert.True(vue.IsSemaineEnregistree);
            }
            finally
            {
                // Runs even when an assertion fails. The sessions are deleted first; then the link
                // for the numbered animal is removed from a freshly loaded setup, and the setup is
                // saved.
                SupprimerSessionsBioControl();
                LienSiteTypeDistribution lien = ServicesAlimentation.GetImportService().LoadLienSiteTypeDistributionForm(Gestionnaire.GetDonneesBioControl(bovl));
                lien.LiensSiteTypeDistributionAnimal.Remove(lien.LiensSiteTypeDistributionAnimal.Single(l => l.AnimalID == "FR6300140;E1;3"));
                ServicesAlimentation.GetImportService().SaveIsNew(lien);
            }
        }

        [Fact]
        public void Import_BioControl_fichiers_logs_enregistre_les_consommations_de_la_semaine()
        {
            Site_Alimentation ovin = Site("OVIN");
            LienSiteTypeDistribution lien = Gestionnaire.GetDonneesBioControl(ovin);
            ImportBioControlVue vue = new ImportBioControlVue(lien, Lundi, null);

            // Animal 203 visits from Wednesday on, without a numbering period.
            vue.RechercherDonnees(Lundi, true, false);
            // Number 203 has no period in the sheep site's setup, so the plain search stops on a
            // setup error.
            Assert.True(vue.IsErreurParametrage);
            Assert.Equal(new[] { 203 }, vue.AnimauxErreurSemaine.Select(n => n.Valeur));

            // Without number 203 the import goes on for the two numbered sheep, in the mode that
            // shows the setup errors beside the data.
            vue.RechercherDonnees(Lundi, true, true);
            Assert.False(vue.IsErreur, vue.MessageErreur);
            // Unlike the cattle site, this week yields no offered-and-refused data.
            Assert.False(vue.IsOffertsRefus);
            Assert.Equal(7, vue.JoursDistribution.Count);
            // A new Animal built from the same site and identifier must match the key the view
            // holds.
            Assert.Contains(new Animal(ovin, "2;123;2024;0120;B"), vue.AnimauxAlimentsSemaine.Keys);

            // Setup errors shown: nothing may be saved.
            Assert.False(vue.IsSemaineEnregistrable);
            // The count of prepared consumptions is zero, because setup errors are shown.
            Assert.Equal(0, vue.SetConsommationsSemaineAEnregistrer());
        }

        [Fact]
        public void Import_BioControl_enregistre_les_consommations_des_jours_sans_erreur()
        {
            Site_Alimentation ovin = Site("OVIN");
            LienSiteTypeDistribution lien = Gestionnaire.GetDonneesBioControl(ovin);
            // Gives 203 a period that starts before the week and saves it at once, so the view
            // built below treats number 203 as known. The finally block removes this link again.
            lien.AjouterAnimal(new Animal(ovin, "2;123;2026;0452;A")).AjouterPeriode(new DateTime(2024, 3, 1), "203");
            ServicesAlimentation.GetImportService().SaveIsNew(lien);
            // Fetched once so that each saved consumption can be compared with it.
            TypeDistribution bioControl = ServicesAlimentation.GetTypeDistributionService().GetTypeDistribution("BioControl");
            try
            {
                ImportBioControlVue vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(ovin), Lundi, null);
                vue.RechercherDonnees(Lundi, true, false);
                Assert.False(vue.IsErreur, vue.MessageErreur);

                // 8 lines a day in each file, one of them in error (code 100000), the header skipped.
                int nombre = vue.SetConsommationsSemaineAEnregistrer();
                // Seven days times seven kept lines give 49 consumptions to save.
                Assert.Equal(7 * 7, nombre);
                // The worker is only created, with progress and cancellation enabled, and handed
                // to the save; the test never starts it.
                Assert.True(vue.EnregistrerConsommationsSemaine(new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true }));
                // Reading back from Monday to seven days later must find every saved row, each
                // tied to the distribution type fetched above.
                var consommations = ServicesAlimentation.GetConsommationService().GetConsommationsTypeDistribution(ovin, Lundi, Lundi.AddDays(7), bioControl, true).ToList();
                Assert.Equal(nombre, consommations.Count);
                Assert.All(consommations, c => Assert.Equal(bioControl, c.LieuConsommation.TypeDistribution));

                // The saved week is shown from the database, not read again.
                vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(ovin), Lundi, null);
                vue.RechercherDonnees(Lundi, true, false);
                Assert.True(vue.IsSemaineEnregistree);
                Assert.Equal(3, vue.GetLignesImportsSemaine().Count);
            }
            finally
            {
                // The saved consumptions are deleted by direct SQL under lieu_consommation_id 7000
                // and 7001. Only the setup link is undone through the service.
                using (var commande = new MySql.Data.MySqlClient.MySqlConnection(ChaineConnexion()))
                {
                    commande.Open();
                    var suppression = commande.CreateCommand();
                    suppression.CommandText = "DELETE FROM consommation WHERE lieu_consommation_id IN (7000, 7001)";
                    suppression.ExecuteNonQuery();
                }
                lien = ServicesAlimentation.GetImportService().LoadLienSiteTypeDistributionForm(Gestionnaire.GetDonneesBioControl(ovin));
                lien.LiensSiteTypeDistributionAnimal.Remove(lien.LiensSiteTypeDistributionAnimal.Single(l => l.AnimalID == "2;123;2026;0452;A"));
                ServicesAlimentation.GetImportService().SaveIsNew(lien);
            }
        }

        [Fact]
        public void Transfert_Aladin_ouvert_depuis_un_site_se_termine_par_le_message_d_erreur_du_code()
        {
            Site_Alimentation bovl = Site("BOVL");
            // The menu gets null for its first two arguments and a function that lists only this
            // site. Clicking its first item opens the transfer window, and exactly one such window
            // must then be open.
            new SitesTransfertAladinContextMenu(null, null, () => new List<Site_Alimentation> { bovl }).MenuItems[0].PerformClick();
            TransfertAladinForm form = Application.OpenForms.OfType<TransfertAladinForm>().Single();
            // GetTempFileName creates an empty file, which serves as the data path typed into the
            // window; it is deleted in the finally block.
            string fichier = System.IO.Path.GetTempFileName();
            try
            {
                // The window was opened for the site the menu listed.
                Assert.Equal(bovl, form.SiteElevage);
                form.Controls.Find("textBoxDonnees", true).Single().Text = fichier;
                ((Button)form.Controls.Find("boutonLancerTransfert", true).Single()).PerformClick();

                // This host has no Jet engine: the Jet connection fails and the window says so.
                string console = form.Controls.Find("console", true).Single().Text;
                Assert.Contains("DÉMARRAGE DU TRANSFERT.", console);
                Assert.EndsWith("ERREUR : ARRÊT DU TRANSFERT.", console);
                Assert.DoesNotContain("FIN DU TRANSFERT.", console);
            }
            finally
            {
                form.Close();
                System.IO.File.Delete(fichier);
            }
            // Once the window is closed, a collection and its pending finalizers run here rather
            // than during a later test.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void Echantillon_saisi_pour_une_session_est_enregistre_et_montre_dans_l_historique_de_la_caracteristique()
        {
            Site_Alimentation bovl = Site("BOVL");
            // TMS is both the characteristic used to select the sessions and the column the value
            // is typed into.
            Caracteristique tms = ServicesAlimentation.GetCaracteristiqueService().GetCaracteristique("TMS");
            // The single session in that day range whose ration feeds BOVL-2024-001; Single fails
            // if the data hold none or several.
            SessionOfferts session = ServicesAlimentation.GetOffertRefusService()
                .GetSessionsOfferts(bovl, new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), tms)
                .Single(s => s.Ration.Aliment.Code == "BOVL-2024-001");

            // The sample window gets the session and the animals of its offered rows.
            using (SaisieEchantillonsForm form = new SaisieEchantillonsForm(session, session.Offerts.Select(o => o.Entite).ToList()))
            {
                form.Show();
                DataGridView grille = form.Controls.Find("dataGridViewValeursAnalyses", true).OfType<DataGridView>().Single();
                // Row 0 gets the sample number in column 1 and the quantity in column 2. 84.7 goes
                // into whichever column is tagged with TMS, so the test does not depend on column
                // order.
                grille.Rows[0].Cells[1].Value = "ECH-ESSAI-14";
                grille.Rows[0].Cells[2].Value = "0.4";
                grille.Rows[0].Cells[grille.Columns.Cast<DataGridViewColumn>().Single(c => tms.Equals(c.Tag)).Index].Value = "84.7";
                ((Button)form.Controls.Find("boutonEnregistrer", true).Single()).PerformClick();
                // A successful save hides the window.
                Assert.False(form.Visible);
            }

            Echantillon echantillon = null;
            try
            {
                // The window stays undisposed, as the program leaves its dialog: its list keeps its links in the framework.
                HistoriqueCaracteristiqueForm historique = new HistoriqueCaracteristiqueForm(session.Ration.Aliment, tms);
                {
                    var valeurs = ((BrightIdeasSoftware.ObjectListView)historique.Controls.Find("olvHistorique", true).Single()).Objects.Cast<IValeurCaracteristique>().ToList();
                    // 86,5 is a value already in the history; the new sample must appear beside
                    // it.
                    Assert.Contains(valeurs, v => v.Valeur == "86,5");
                    ValeurCaracteristiqueEchantillon saisie = valeurs.OfType<ValeurCaracteristiqueEchantillon>().Single(v => v.Echantillon.Numero == "ECH-ESSAI-14");
                    echantillon = saisie.Echantillon;
                    // The typed text stays as typed, 84.7. The quantity becomes the decimal 0.4,
                    // and the sample points back to the session it was entered for.
                    Assert.Equal("84.7", saisie.Valeur);
                    Assert.Equal(0.4m, echantillon.Quantite);
                    Assert.Equal(session, echantillon.SessionOfferts);
                }
            }
            finally
            {
                // The sample is detached from the session's list and then deleted. Nothing is
                // removed if the history never showed it.
                if (echantillon != null)
                {
                    session.Echantillons.Remove(echantillon);
                    ServicesAlimentation.GetEchantillonService().Supprimer(echantillon);
                }
            }
        }

        [Fact]
        public void Entetes_sur_deux_lignes_de_la_saisie_des_echantillons_montrent_leurs_deux_lignes()
        {
            SessionOfferts session = ServicesAlimentation.GetOffertRefusService()
                .GetSessionsOfferts(Site("BOVL"), new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), ServicesAlimentation.GetCaracteristiqueService().GetCaracteristique("TMS")).First();
            using (SaisieEchantillonsForm form = new SaisieEchantillonsForm(session, session.Offerts.Select(o => o.Entite).ToList()))
            {
                form.Show();
                DataGridView grille = form.Controls.Find("dataGridViewValeursAnalyses", true).OfType<DataGridView>().Single();
                // Column 1's header holds a line break, and the header row must be at least twice
                // the font height so both lines show: with a 13 px font, 26 px or more.
                Assert.Contains(Environment.NewLine, grille.Columns[1].HeaderText);
                Assert.True(grille.ColumnHeadersHeight >= 2 * grille.ColumnHeadersDefaultCellStyle.Font.Height, "en-têtes hauts de " + grille.ColumnHeadersHeight + " px");
            }
        }

        [Fact]
        public void Matiere_seche_saisie_pour_un_refus_est_enregistree_et_relue()
        {
            Site_Alimentation bovl = Site("BOVL");
            DateTime lundi = new DateTime(2024, 3, 4);
            ValeurCaracteristiqueEchantillon saisie = null;
            try
            {
                using (MatiereSecheForm form = new MatiereSecheForm(bovl))
                {
                    form.Show();
                    // Processes pending messages of the shown form before its date is changed.
                    Application.DoEvents();
                    ((DateTimePicker)form.Controls.Find("date", true).Single()).Value = lundi;
                    DataGridView grille = form.Controls.Find("dataGridView", true).OfType<DataGridView>().Single();
                    // Exactly one row of the grid carries a refusal session in its tag; its column
                    // 4 is the one edited.
                    DataGridViewRow refus = grille.Rows.Cast<DataGridViewRow>().Single(r => r.Tag is SessionRefus);
                    // The cell edited as by the user: start of edit, value typed, end of edit.
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // OnCellBeginEdit and OnCellEndEdit are not public on DataGridView, so
                    // reflection raises the same begin and end events that a user edit would.
                    typeof(DataGridView).GetMethod("OnCellBeginEdit", flags).Invoke(grille, new object[] { new DataGridViewCellCancelEventArgs(4, refus.Index) });
                    refus.Cells[4].Value = "88.5";
                    typeof(DataGridView).GetMethod("OnCellEndEdit", flags).Invoke(grille, new object[] { new DataGridViewCellEventArgs(4, refus.Index) });
                    ((Button)form.Controls.Find("boutonEnregistrer", true).Single()).PerformClick();
                }

                SaisieValeursEchantillonsSessionsVue vue = new SaisieValeursEchantillonsSessionsVue(bovl, "TMS");
                vue.RechercherDonnees(true, lundi, true);
                SessionRefus sessionRefus = vue.Sessions.OfType<SessionRefus>().Single();
                saisie = vue.GetValeurCaracteristiqueEchantillon(sessionRefus);
                // Read back, the typed 88.5 comes out as 88,5, with a comma as decimal separator.
                // The sample carries the refusal session's date.
                Assert.Equal("88,5", saisie.Valeur);
                Assert.Equal(sessionRefus.Date, saisie.Echantillon.Date);
                // The characteristic's history for the refused feed lists the new value as well.
                Assert.Contains(new HistoriqueCaracteristiqueVue(sessionRefus.Ration.Aliment, vue.Caracteristique).GetValeursCaracteristiques(), v => v.Valeur == "88,5");
            }
            finally
            {
                if (saisie != null)
                {
                    // The sample is reached through its refusal session, removed from that
                    // session's list and deleted.
                    saisie.Echantillon.SessionRefus.Echantillons.Remove(saisie.Echantillon);
                    ServicesAlimentation.GetEchantillonService().Supprimer(saisie.Echantillon);
                }
            }
        }

        [Fact]
        public void Semaine_BioControl_avec_une_distribution_sur_deux_jours_commencee_le_dimanche_est_relue()
        {
            Site_Alimentation bovl = Site("BOVL");
            // Sunday is the seventh and last day of the imported week.
            DateTime dimanche = Lundi.AddDays(6);
            Animal animal = new Animal(bovl, "FR6300101;E1;3");
            ImportBioControlVue vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(bovl), Lundi, null);
            Aliment orge = ServicesAlimentation.GetAlimentService().GetAliments(bovl, dimanche, null).Single(a => a.Code == "BOVL-2024-002");
            // Built by hand with the view's ration for orge on Sunday, at ten o'clock, and with
            // the BioControl distribution type, so the import search finds it as already entered.
            SessionOfferts session = new SessionOfferts(bovl, vue.GetRation(orge, dimanche), null)
            {
                Date = dimanche.AddHours(10),
                TypeDistribution = ServicesAlimentation.GetTypeDistributionService().GetTypeDistribution("BioControl")
            };
            // 5 kg offered; the linked refusal session records 1 kg of it as refused.
            session.SetOffert(animal, 5m);
            // Refus relevé le mardi : le jour 2 est le lundi de la semaine suivante.
            session.AjouterSessionRefus(dimanche.AddDays(2).AddHours(9)).SetRefus(session.Offerts.Single(), 1m);
            try
            {
                // Once this is saved, SupprimerSessionsBioControl in the finally block is the only
                // cleanup needed.
                ServicesAlimentation.GetOffertRefusService().SaveIsNew(session);
                // Le numéro 103 de la station n'a pas de période : la semaine est relue en montrant
                // les erreurs de paramétrage à côté des données, comme dans la fenêtre.
                vue.RechercherDonnees(Lundi, true, false);
                Assert.Contains("- animaux : 103", vue.MessageErreur);
                vue.RechercherDonnees(Lundi, true, true);
                Assert.True(vue.JoursDistribution.Count == 7, vue.MessageErreur);
                // Sunday is flagged as day one of a distribution over two days. The only session
                // already entered for orge that day is the one saved above.
                Assert.True(vue.JoursDistribution[dimanche].IsJour1DistributionSur2Jours);
                Assert.Equal(new[] { session }, vue.JoursDistribution[dimanche].SessionsOffertsDejaSaisies[orge]);
                Assert.Contains(orge, vue.AlimentsSemaine);
                Assert.Contains(orge, vue.AnimauxAlimentsSemaine[animal]);
            }
            finally
            {
                SupprimerSessionsBioControl();
            }
        }

        /// <summary>
        /// Deletes every offered session whose type_distribution_id is 1, together with the rows
        /// that hang on it, in one multi-statement command. The ids of the linked refusal sessions
        /// are first copied into a temporary table, because the link rows that tie them to offered
        /// sessions are deleted before the refusal sessions themselves. Offered rows lose their
        /// refus_id before the refus rows go. Consumption-place links go before the offered rows
        /// and sessions they point to.
        /// </summary>
        private static void SupprimerSessionsBioControl()
        {
            using (var connexion = new MySql.Data.MySqlClient.MySqlConnection(ChaineConnexion()))
            {
                connexion.Open();
                var suppression = connexion.CreateCommand();
                // The pooled connection may still hold the temporary table of an earlier call.
                suppression.CommandText =
                    "DROP TEMPORARY TABLE IF EXISTS sessions_refus_14;"
                    + " CREATE TEMPORARY TABLE sessions_refus_14 AS SELECT sor.session_refus_id AS id FROM session_offerts_session_refus sor"
                    + " JOIN session_offerts so ON so.id = sor.session_offerts_id WHERE so.type_distribution_id = 1;"
                    + " UPDATE offert o JOIN session_offerts so ON so.id = o.session_offerts_id SET o.refus_id = NULL WHERE so.type_distribution_id = 1;"
                    + " DELETE FROM session_offerts_session_refus WHERE session_refus_id IN (SELECT id FROM sessions_refus_14);"
                    + " DELETE FROM refus WHERE session_refus_id IN (SELECT id FROM sessions_refus_14);"
                    + " DELETE FROM session_refus WHERE id IN (SELECT id FROM sessions_refus_14);"
                    + " DELETE FROM session_offerts_lieu_consommation WHERE session_offerts_id IN (SELECT id FROM session_offerts WHERE type_distribution_id = 1);"
                    + " DELETE FROM offert_lieu_consommation WHERE offert_id IN (SELECT o.id FROM offert o JOIN session_offerts so ON so.id = o.session_offerts_id WHERE so.type_distribution_id = 1);"
                    + " DELETE FROM offert WHERE session_offerts_id IN (SELECT id FROM session_offerts WHERE type_distribution_id = 1);"
                    + " DELETE FROM session_offerts WHERE type_distribution_id = 1;";
                suppression.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the app domain's configuration file and takes the first value attribute that
        /// starts with Server=. It turns the escaped &amp;lt; and &amp;gt; back into &lt; and &gt;,
        /// giving the connection string used for direct SQL.
        /// </summary>
        private static string ChaineConnexion()
        {
            string config = System.IO.File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return System.Text.RegularExpressions.Regex.Match(config, "value=\"(Server=[^\"]*)\"").Groups[1].Value.Replace("&lt;", "<").Replace("&gt;", ">");
        }
    }
}
