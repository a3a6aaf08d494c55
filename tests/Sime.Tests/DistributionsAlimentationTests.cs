using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution.lignes;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.alimentation.form.distribution.offertRefus;
using sime.alimentation.services;
using sime.alimentation.vues.caracteristique;
using sime.alimentation.vues.distribution;
using sime.alimentation.vues.distribution.consommationsSemaine;
using sime.alimentation.vues.distribution.consommationsSemaine.beans;
using sime.alimentation.vues.distribution.offertRefus;
using sime.alimentation.vues.distribution.tri;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.services;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Distributions of the feeding side: offered and refused sessions, planned offers, history and weekly
    /// consumption, through the vues and services the windows use, on animals of the dairy demo site.
    /// </summary>
    public class DistributionsAlimentationTests
    {
        private static Site_Alimentation SiteBovin()
        {
            Gestionnaire.SetUtilisateur("eleveur");
            return Gestionnaire.UtilisateurConnecteAlimentation.Sites.Single(s => s.Code == "BOVL");
        }

        /// <summary>
        /// Période rationnée de trois jours de BOVL-2024-001 pour le premier animal, une session tous les
        /// nbJours, chacune avec la quantité de son jour (non enregistrée).
        /// </summary>
        private static PeriodeOffertsPrevisionnelsVue PeriodeOffertsPrevisionnels(Site_Alimentation site, IList<Animal> animaux, DateTime debut, int nbJours, Func<DateTime, decimal> quantite)
        {
            PeriodeOffertsPrevisionnelsVue vue = new PeriodeOffertsPrevisionnelsVue(site, animaux.Cast<AbstractEntiteAnimal>());
            PeriodeOffertsPrevisionnels periode = vue.PeriodeOffertsPrevisionnels;
            periode.IsRegimeRationne = true;
            periode.IsSaisieDate = false;
            periode.DateDebut = debut;
            periode.DateFin = debut.AddDays(2);
            periode.IsFrequenceNbJours = true;
            periode.FrequenceNbJours = nbJours;
            periode.Aliment = vue.Aliments.Single(a => a.Code == "BOVL-2024-001");
            vue.RafraichirSessions(true, false);
            foreach (SessionOffertsPrevisionnels session in periode.SessionsOffertsPrevisionnels)
            {
                session.OffertsPrevisionnels.Add(new OffertPrevisionnel(session, animaux[0]) { Quantite = quantite(session.Date) });
            }
            return vue;
        }

        private static IList<Animal> Animaux(Site_Alimentation site, params string[] ids)
        {
            return ids.Select(id => (Animal)new AnimalGeedoc(site, id)).ToList();
        }

        /// <summary>
        /// An offered session with the refusal of one animal, saved through the vue of the entry window.
        /// </summary>
        private static SessionOfferts SaisirSession(Site_Alimentation site, IList<Animal> animaux, DateTime dateOffert, decimal[] offerts, decimal refus)
        {
            SessionOffertsVue vue = new SessionOffertsVue(site, animaux);
            vue.ChangementDateHeureOffert(dateOffert);
            vue.SelectionAliment(vue.Aliments.Single(a => a.Code == "BOVL-2024-001"), "", "");
            for (int i = 0; i < animaux.Count; i++)
            {
                vue.SessionOfferts.SetOffert(animaux[i], offerts[i]);
            }
            SessionRefus sessionRefus = vue.SessionOfferts.AjouterSessionRefus(dateOffert.Date.AddDays(1).AddHours(9));
            sessionRefus.SetRefus(vue.SessionOfferts.Offerts.First(o => o.Entite.Equals(animaux[0])), refus);

            IDictionary<string, string> erreurs, warnings;
            Assert.True(vue.IsDraverexBusinessBdOK(out erreurs, out warnings));
            Assert.True(vue.Enregistrer());
            return vue.SessionOfferts;
        }

        [Fact]
        public void Session_offerts_pour_deux_animaux_enregistree_et_relue_avec_son_refus()
        {
            Site_Alimentation site = SiteBovin();
            IList<Animal> animaux = Animaux(site, "FR6300000001", "FR6300000002");
            DateTime jour = new DateTime(2025, 6, 2);
            SaisirSession(site, animaux, jour.AddHours(10), new[] { 12m, 10m }, 2m);

            SessionOfferts relue = ServicesAlimentation.GetOffertRefusService().GetSessionsOfferts(site, jour, jour.AddDays(1), animaux.Cast<AbstractEntiteAnimal>()).Single();
            Assert.Equal(new[] { 10m, 12m }, relue.Offerts.Select(o => o.Quantite).OrderBy(q => q));
            Assert.Equal(2m, relue.SessionsRefus.Single().GetRefus(animaux[0]).Quantite);
            Assert.Equal(0m, relue.SessionsRefus.Single().GetRefus(animaux[1]).Quantite);

            // A second session for the same animals, feed and day is refused with the service's message.
            SessionOfferts doublon = new SessionOfferts(site, relue.Ration, null) { Date = jour.AddHours(10) };
            doublon.SetOffert(animaux[0], 5m);
            IDictionary<string, string> erreurs, warnings;
            Assert.False(ServicesAlimentation.GetOffertRefusService().IsSessionOffertsOK(doublon, out erreurs, out warnings));
            Assert.Contains("Il existe déjà des offerts pour ces animaux et cet aliment à cette date.", erreurs.Values);
        }

        [Fact]
        public void Session_offerts_d_un_lot_saisie_pour_ses_animaux_et_editee_pour_le_lot()
        {
            Site_Alimentation site = SiteBovin();
            AbstractLotAnimaux stabulation = ServicesCommun.GetAnimalService().GetLotsAnimauxParTypes(site, DateTime.Today)[TypeEntiteAnimal.LOT_PHYSIQUE]
                .Single(l => ((LotPhysique)l).Code == "LP1");
            SessionOffertsVue vue = new SessionOffertsVue(new List<AbstractLotAnimaux> { stabulation });
            Assert.True(vue.IsLotUnique);
            Assert.Equal(new[] { "250001000000101", "250001000000102" }, vue.EntitesTableauOffertsRefus.Cast<Animal>().Select(a => a.Numero).OrderBy(n => n));
            vue.SelectionAliment(vue.Aliments.Single(a => a.Code == "BOVL-2024-003"), "", "");
            foreach (AbstractEntiteAnimal animal in vue.EntitesTableauOffertsRefus)
            {
                vue.SessionOfferts.SetOffert(animal, 2m);
            }
            Assert.True(vue.Enregistrer());
            Assert.Equal(stabulation, vue.SessionOfferts.Lot);

            ConsommationsSemaineVue consommations = new ConsommationsSemaineVue(stabulation);
            consommations.RechercherDonnees(vue.SessionOfferts.Date);
            Assert.Equal(2, consommations.GetLignesConsommationsSemaine().Count);
        }

        [Fact]
        public void Refus_d_une_ration_saisi_sur_les_offerts_choisis_dans_l_historique()
        {
            Site_Alimentation site = SiteBovin();
            IList<Animal> animaux = Animaux(site, "FR6300000003");
            DateTime jour = new DateTime(2025, 6, 9);
            SessionOffertsVue vueOfferts = new SessionOffertsVue(site, animaux);
            vueOfferts.ChangementDateHeureOffert(jour.AddHours(10));
            vueOfferts.SelectionAliment(vueOfferts.Aliments.Single(a => a.Code == "BOVL-2024-001"), "", "");
            vueOfferts.SessionOfferts.SetOffert(animaux[0], 9m);
            vueOfferts.Enregistrer();

            SessionOfferts session = ServicesAlimentation.GetOffertRefusService().GetSessionsOfferts(site, jour, jour.AddDays(1), animaux.Cast<AbstractEntiteAnimal>()).Single();
            SessionRefusVue vue = new SessionRefusVue(session.Ration, new HashSet<SessionOfferts> { session }, animaux.Cast<AbstractEntiteAnimal>());
            vue.SessionRefus.Refus.Single().Quantite = 3m;
            IDictionary<string, string> erreurs, warnings;
            Assert.True(vue.IsDraverexBusinessBdOK(out erreurs, out warnings));
            vue.Enregistrer();

            SessionOfferts relue = ServicesAlimentation.GetOffertRefusService().GetSessionsOfferts(site, jour, jour.AddDays(1), animaux.Cast<AbstractEntiteAnimal>()).Single();
            Assert.Equal(3m, relue.SessionsRefus.Single().Refus.Single().Quantite);

            // A refusal above the offer is refused by the service; the window closed without saving unlinks it.
            SessionRefusForm trop = new SessionRefusForm(relue.Ration, new HashSet<SessionOfferts> { relue }, animaux.Cast<AbstractEntiteAnimal>());
            trop.SessionRefus.Refus.Single().Quantite = 20m;
            Assert.False(ServicesAlimentation.GetOffertRefusService().IsSessionRefusOK(trop.SessionRefus, out erreurs, out warnings));
            Assert.Equal(2, relue.SessionsRefus.Count);
            trop.Show();
            trop.Close();
            Assert.Same(vue.SessionRefus, relue.SessionsRefus.Single());
        }

        [Fact]
        public void Periode_d_offerts_previsionnels_enregistree_puis_proposee_a_la_saisie()
        {
            Site_Alimentation site = SiteBovin();
            IList<Animal> animaux = Animaux(site, "FR6300000004");
            PeriodeOffertsPrevisionnelsVue vue = PeriodeOffertsPrevisionnels(site, animaux, new DateTime(2025, 6, 16), 1, jour => 7m);
            PeriodeOffertsPrevisionnels periode = vue.PeriodeOffertsPrevisionnels;
            Assert.Equal(3, periode.SessionsOffertsPrevisionnels.Count);
            IDictionary<string, string> erreurs, warnings;
            Assert.True(vue.IsDraverexBusinessBdOK(out erreurs, out warnings));
            vue.Enregistrer();

            SessionOffertsVue saisie = new SessionOffertsVue(site, animaux);
            saisie.ChangementDateHeureOffert(new DateTime(2025, 6, 17, 10, 0, 0));
            saisie.SelectionAliment(periode.Aliment, "", "");
            saisie.RechercherOffertsPrevisionnels();
            Assert.Equal(7m, saisie.OffertsPrevisionnels.Single().Quantite);
        }

        [Fact]
        public void Quantite_proposee_a_la_saisie_suit_la_date_de_l_offert()
        {
            Site_Alimentation site = SiteBovin();
            IList<Animal> animaux = Animaux(site, "FR6300000008");
            PeriodeOffertsPrevisionnelsVue vue = PeriodeOffertsPrevisionnels(site, animaux, new DateTime(2025, 12, 16), 2, jour => jour.Day == 16 ? 8.5m : 9m);
            PeriodeOffertsPrevisionnels periode = vue.PeriodeOffertsPrevisionnels;
            vue.Enregistrer();

            // The planned quantity of the 16th, then none on the 17th, then that of the 18th.
            using (SessionOffertsForm form = new SessionOffertsForm(site, animaux))
            {
                form.Show();
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                System.Windows.Forms.DateTimePicker date = (System.Windows.Forms.DateTimePicker)typeof(SessionOffertsForm).GetField("dateTimePickerOffert", flags).GetValue(form);
                System.Windows.Forms.ComboBox aliments = (System.Windows.Forms.ComboBox)typeof(SessionOffertsForm).GetField("comboBoxAliment", flags).GetValue(form);
                System.Windows.Forms.DataGridView grille = (System.Windows.Forms.DataGridView)typeof(SessionOffertsForm).GetField("dataGridViewOffertsRefus", flags).GetValue(form);
                date.Value = new DateTime(2025, 12, 16, 10, 0, 0);
                aliments.SelectedItem = periode.Aliment;
                Assert.Equal(8.5m.ToString("0.###"), grille.Rows[0].Cells[1].Value);
                date.Value = new DateTime(2025, 12, 17, 10, 0, 0);
                Assert.Equal("", grille.Rows[0].Cells[1].Value);
                date.Value = new DateTime(2025, 12, 18, 10, 0, 0);
                Assert.Equal(9m.ToString("0.###"), grille.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void Historique_trie_les_sessions_par_jour_heure_et_ration()
        {
            Site_Alimentation site = SiteBovin();
            IList<Animal> animaux = Animaux(site, "FR6300000005");
            SaisirSession(site, animaux, new DateTime(2025, 6, 23, 8, 0, 0), new[] { 4m }, 1m);
            SaisirSession(site, animaux, new DateTime(2025, 6, 24, 8, 0, 0), new[] { 5m }, 1m);

            DistributionsVue vue = new DistributionsVue(site, animaux.Cast<AbstractEntiteAnimal>(), typeof(TriJour), typeof(TriHeure), typeof(TriRation));
            vue.RechercherOffertsEtRefus(new DateTime(2025, 6, 23), new DateTime(2025, 6, 26));
            Assert.Equal(new[] { 4m, 5m }, vue.OffertsParEntites.Values.Single().Select(o => o.Quantite).OrderBy(q => q));
            Assert.Equal(2, vue.RefusParEntites.Values.Single().Count);
            // Grouped by day first: the 23rd (offer), the 24th (offer and refusal), the 25th (refusal).
            Assert.Equal(3, vue.GetTrisDistributions().Count);
        }

        [Fact]
        public void Consommations_de_la_semaine_calculees_et_exportees_dans_les_deux_classeurs()
        {
            Site_Alimentation site = SiteBovin();
            IList<Animal> animaux = Animaux(site, "FR6300000006", "FR6300000007");
            SaisirSession(site, animaux, new DateTime(2025, 6, 30, 10, 0, 0), new[] { 12m, 10m }, 1.5m);

            ConsommationsSemaineVue vue = new ConsommationsSemaineVue(site, animaux.Cast<AbstractEntiteAnimal>());
            vue.RechercherDonnees(new DateTime(2025, 7, 2));
            Assert.Equal(new DateTime(2025, 6, 30), vue.LundiRecherche);
            Assert.True(vue.IsDonnees);
            LigneConsommationsSemaine ligne = vue.GetLignesConsommationsSemaine()[animaux[0]].Single();
            // Animal, feed, then Monday offered, refused, consumed.
            Assert.Equal(new[] { "12", "1.5", "10.5" }, ligne.ValeursColonnes.Skip(2).Take(3).Select(v => v.Valeur.Replace(',', '.')));

            foreach (bool isFormate in new[] { true, false })
            {
                string fichier = Path.Combine(Path.GetTempPath(), "conso-" + isFormate + ".xlsx");
                vue.GetExcel(false, false, isFormate).SaveAs(fichier);
                using (XLWorkbook classeur = new XLWorkbook(fichier))
                {
                    IXLWorksheet onglet = classeur.Worksheet("Consommations brut");
                    IXLRow ligneAnimal = onglet.RowsUsed().First(r => r.Cell(1).GetString() == animaux[0].ToString());
                    Assert.Equal(12.0, ligneAnimal.Cell(3).GetDouble());
                    Assert.Equal(1.5, ligneAnimal.Cell(4).GetDouble());
                    Assert.Equal(10.5, ligneAnimal.Cell(5).GetDouble());
                }
                File.Delete(fichier);
            }

            // All the data: raw and dry quantities, each on its own worksheet.
            string tout = Path.Combine(Path.GetTempPath(), "conso-tout.xlsx");
            vue.GetExcel(true, true, true).SaveAs(tout);
            using (XLWorkbook classeur = new XLWorkbook(tout))
            {
                Assert.Equal(new[] { "Consommations brut", "Consommations sec" }, classeur.Worksheets.Select(o => o.Name));
            }
            File.Delete(tout);
        }

        [Fact]
        public void Quantites_consommation_egale_offert_moins_refus_et_non_suivi_marque()
        {
            QuantitesTypesQuantite quantites = new QuantitesTypesQuantite();
            quantites.AjouterQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.offert, 14m);
            quantites.AjouterQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.refus, 4m);
            Assert.Equal("10", quantites.GetValeurQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.consommation, true).Valeur);
            Assert.Equal("5", quantites.GetMoyennes(2).GetValeurQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.consommation, true).Valeur);

            // An untracked offer marks the tracked cells and never counts in the consumption.
            quantites.AjouterQuantite(EnumTypeQuantite.nonSuivi, EnumTypeDistribution.offert, 0m);
            ValeurCellule offert = quantites.GetValeurQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.offert, true);
            Assert.Equal("14+", offert.Valeur);
            Assert.False(offert.IsNumber);
            Assert.Equal("10+", quantites.GetValeurQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.consommation, true).Valeur);
            Assert.Equal("14", quantites.GetValeurQuantite(EnumTypeQuantite.brut, EnumTypeDistribution.offert, false).Valeur);
        }

        [Fact]
        public void Conversions_d_une_unite_gardent_leur_taux_et_excluent_l_unite_elle_meme()
        {
            UniteMesure kg = ServicesAlimentation.GetUniteMesureService().GetUnitesMesure().Single(u => u.NomCourt == "kg");
            SelectionConversionsUnitesMesureVue vue = new SelectionConversionsUnitesMesureVue(kg);
            UniteMesure g = vue.Objets.Single(u => u.NomCourt == "g");
            UniteMesure litre = vue.Objets.Single(u => u.NomCourt == "L");

            IList<ConversionUniteMesure> conversions = vue.GetElementsSelectionFromChoix(new[] { g, litre }).ToList();
            Assert.Equal(1000m, conversions[0].Taux);
            Assert.Equal(1m, conversions[1].Taux);
            Assert.Same(kg, conversions[1].UniteMesure);
            Assert.Contains(new ConversionUniteMesure(kg, kg), vue.ElementsDesactives);
            Assert.Equal(new[] { g }, vue.GetElementsChoixFromSelection(vue.ElementsSelectionnes));
        }
        [Fact]
        public void Prochaine_date_en_jours_de_semaine_sans_jour_coche_est_absente_et_avec_un_jour_est_trouvee()
        {
            Site_Alimentation site = SiteBovin();
            PeriodeOffertsPrevisionnelsVue vue = new PeriodeOffertsPrevisionnelsVue(site, Animaux(site, "FR6300000004").Cast<AbstractEntiteAnimal>());
            PeriodeOffertsPrevisionnels periode = vue.PeriodeOffertsPrevisionnels;
            periode.IsSaisieDate = false;
            periode.IsFrequenceNbJours = false;
            periode.DateDebut = new DateTime(2025, 6, 16);
            periode.DateFin = new DateTime(2025, 6, 30);
            DateTime prochaine;
            Assert.False(periode.TryGetProchaineDate(new DateTime(2025, 6, 18), out prochaine));
            Assert.Equal(default(DateTime), prochaine);

            periode.FrequenceMercredi = true;
            Assert.True(periode.TryGetProchaineDate(new DateTime(2025, 6, 19), out prochaine));
            Assert.Equal(new DateTime(2025, 6, 25), prochaine);
            Assert.True(periode.TryGetProchaineDate(new DateTime(2025, 6, 18), out prochaine, true));
            Assert.Equal(new DateTime(2025, 6, 25), prochaine);
            Assert.False(periode.TryGetProchaineDate(new DateTime(2025, 6, 26), out prochaine));
        }

        [Fact]
        public void Melange_choisi_apres_une_ration_melangee_existante_puis_un_autre_aliment_prend_une_nouvelle_ration()
        {
            Site_Alimentation site = SiteBovin();
            SessionOffertsVue vue = new SessionOffertsVue(site, Animaux(site, "FR6300000001"));
            vue.ChangementDateHeureOffert(new DateTime(2024, 3, 4, 10, 0, 0));
            Aliment melange = vue.Aliments.Single(a => a.Code == "BOVL-2024-004");
            Aliment foin = vue.Aliments.Single(a => a.Code == "BOVL-2024-001");
            RationMelangee existante = ServicesAlimentation.GetRationService().GetRationsMelangees(site, melange, vue.SessionOfferts.Date, 7).Single();

            vue.SelectionRation(existante);
            Assert.True(vue.SelectionAliment(foin, "", ""));
            Assert.True(vue.SelectionAliment(melange, "250", "nouvelle"));

            RationMelangee ration = Assert.IsType<RationMelangee>(vue.SessionOfferts.Ration);
            Assert.Equal(0, ration.Id);
            Assert.Equal(250m, ration.Quantite);
            Assert.Equal("nouvelle", ration.Commentaire);
            Assert.Equal(melange, ration.Aliment);
            Assert.Equal(2, ration.Ingredients.Count);
            Assert.Equal(500m, existante.Quantite);
        }
    }
}
