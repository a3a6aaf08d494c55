/*
 * Runs the health reports through BilanEvenementFiltreForm as the site's print menus do. Generer
 * sets the edition and site, applies the caller's choices, sets the period and invokes the private
 * "Générer" handler. It then takes the Liste property of the viewer window that opens; the edition
 * code decides the row type. The last two tests check the notifications GestionnaireNotifications
 * builds for two users. Every test only reads the demo data; the one sample added to a list is
 * never saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.report;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// The health reports as BilanEvenementFiltreForm builds them ("Générer"), on the demo data of
    /// the dairy site (block "health reports and notifications" of demo.sql: a mastitis with two teats and a diarrhoea
    /// validated in November 2026).
    /// </summary>
    public class RapportsSanitairesTests
    {
        /// <summary>
        /// The month holding the validated events, and a whole year holding the samples and the
        /// product exit.
        /// </summary>
        private static readonly DateTime Novembre = new DateTime(2026, 11, 1);
        private static readonly DateTime FinNovembre = new DateTime(2026, 11, 30);
        private static readonly DateTime Debut2024 = new DateTime(2024, 1, 1);
        private static readonly DateTime Fin2024 = new DateTime(2024, 12, 31);

        private static Site SiteBovin()
        {
            // getSitesByUser needs a connected user, so admin is set first.
            Gestionnaire.SetUtilisateur("admin");
            return new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == "GEEDOC");
        }

        /// <summary>
        /// Opens the filter window of the edition as the site's print menus do, applies the
        /// caller's choices, sets the period, clicks "Générer" and returns the rows of the viewer
        /// window it opened.
        /// </summary>
        private static List<T> Generer<T>(string edition, Site site, DateTime debut, DateTime fin, Action<BilanEvenementFiltreForm> filtrer = null)
        {
            // Site and edition are set in the initializer, before load reads them.
            using (BilanEvenementFiltreForm filtre = new BilanEvenementFiltreForm { SiteConcerne = site, Edition = edition })
            {
                filtre.load();
                // The callback runs after load, so load cannot reset its choices, and before the
                // period, so the dates below override any the callback sets.
                if (filtrer != null) filtrer(filtre);
                Champ<DateTimePicker>(filtre, "dateTimePickerDebut").Value = debut;
                Champ<DateTimePicker>(filtre, "dateTimePickerFin").Value = fin;
                // OpenForms adds new forms at the end, so the viewer is the form at index "avant".
                int avant = Application.OpenForms.Count;
                typeof(BilanEvenementFiltreForm).GetMethod("btnGenerer_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(filtre, new object[] { null, EventArgs.Empty });
                // Exactly one new window must open; a second window or a message box would fail
                // here.
                Assert.Equal(avant + 1, Application.OpenForms.Count);
                Form fenetre = Application.OpenForms[avant];
                // The viewer exposes its rows as a Liste property; the cast throws if T does not
                // match the edition.
                List<T> liste = (List<T>)fenetre.GetType().GetProperty("Liste").GetValue(fenetre);
                fenetre.Close();
                return liste;
            }
        }

        private static T Champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        [Fact]
        public void Bilan_sanitaire_compte_les_evenements_valides_du_site_par_reference()
        {
            List<BilanEvenementData> lignes = Generer<BilanEvenementData>("BILAN", SiteBovin(), Novembre, FinNovembre);

            // Each row is joined as family/event/count. For example, the diarrhoea gives
            // "Maladies/Diarrhée/1", and the rows are expected in this order.
            Assert.Equal(new[] { "Maladies/Diarrhée/1", "Maladies/Mammite clinique/1" },
                lignes.Select(l => l.FamilleEvenement + "/" + l.Evenement + "/" + l.Nombre));
            // Without filtered events, the row label is built from the chosen start and end dates.
            Assert.All(lignes, l => Assert.Equal("Période du " + Novembre.ToShortDateString() + " au " + FinNovembre.ToShortDateString(), l.Filtre));
        }

        [Fact]
        public void Bilan_sur_les_evenements_du_filtre_ignore_la_periode_et_prend_le_libelle_du_filtre()
        {
            Site site = SiteBovin();
            // The month's events, narrowed to one animal number.
            List<Evenement> mammites = new EvenementDAO().getEvenementsBySiteAndDates(site, Novembre, FinNovembre)
                .Where(ev => ev.Numero_origine == "250001000000102").ToList();

            List<BilanEvenementData> lignes = Generer<BilanEvenementData>("BILAN", site, Debut2024, Fin2024, filtre =>
            {
                filtre.EventsFiltres = mammites;
                filtre.FiltreFrancais = "Numéro égal à 250001000000102";
                // With the filtered-events radio checked, the rows come from EventsFiltres even
                // though the period covers another year.
                Champ<RadioButton>(filtre, "radioButtonFiltres").Checked = true;
            });

            BilanEvenementData ligne = Assert.Single(lignes);
            Assert.Equal("Mammite clinique", ligne.Evenement);
            Assert.Equal("Numéro égal à 250001000000102", ligne.Filtre);
        }

        [Fact]
        public void Liste_des_traitements_valides_donne_produit_dose_voie_et_operateur()
        {
            List<ListeTraitementsData> lignes = Generer<ListeTraitementsData>("LISTE_TRAIT", SiteBovin(), Novembre, FinNovembre);

            ListeTraitementsData ligne = Assert.Single(lignes);
            // The seven fields are compared as one array so that a mismatch shows them all at
            // once.
            Assert.Equal(new[] { "250001000000102", "Amoxicilline 15 %", "Antibiotique", "10 ml", "Intramammaire", "Mamelle", "Durand Paul" },
                new[] { ligne.NumAnimal, ligne.NomProduit, ligne.Famille, ligne.Dose, ligne.VoieAdmin, ligne.PointAdministration, ligne.Operateur });
        }

        [Fact]
        public void Liste_des_mammites_donne_une_ligne_par_trayon()
        {
            List<ListeMammitesData> lignes = Generer<ListeMammitesData>("LISTE_MAMM", SiteBovin(), Novembre, FinNovembre);

            // One row per teat, sorted because the order is not asserted.
            Assert.Equal(new[] { "Avant droit", "Avant gauche" }, lignes.Select(l => l.Trayon).OrderBy(t => t));
            Assert.All(lignes, l =>
            {
                Assert.Equal("clinique", l.Evenement);
                Assert.Equal("Vache en lactation", l.StadeMammaire);
                Assert.Equal("Quartiers avant", l.Observation1);
            });
        }

        [Fact]
        public void Statut_sanitaire_et_liste_des_prelevements_comptent_les_resultats()
        {
            Site site = SiteBovin();
            // Counts for one sample: one done, one positive, no negative, none without a result.
            StatutSanitaireData statut = Assert.Single(Generer<StatutSanitaireData>("STATUT_SANITAIRE", site, Debut2024, Fin2024));
            Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { statut.NbPrelevement, statut.NbPositif, statut.NbNegatif, statut.NbSansResultat });
            Assert.Equal("Bactériologie", statut.Recherche);
            // With the site's filtered samples (the March one and one of September), generated first from June, then
            // again from the same window from January: both are printed.
            List<Prelevement> prelevements = new PrelevementDAO().getPrelevementsBySite(site, Debut2024, Fin2024);
            // The extra sample stays in memory; only the filtered list passed to the form knows
            // about it.
            prelevements.Add(new Prelevement { Site = site, Date = new DateTime(2024, 9, 1), TypeRecherche = prelevements[0].TypeRecherche });
            // The callback generates once with a later start and closes that viewer. Generer then
            // resets the start and generates again, and that second run must give two rows.
            Assert.Equal(2, Generer<StatutSanitaireData>("STATUT_SANITAIRE", site, Debut2024, Fin2024, filtre =>
            {
                filtre.PrelevsFiltres = prelevements;
                Champ<DateTimePicker>(filtre, "dateTimePickerDebut").Value = new DateTime(2024, 6, 1);
                typeof(BilanEvenementFiltreForm).GetMethod("btnGenerer_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(filtre, new object[] { null, EventArgs.Empty });
                Application.OpenForms[Application.OpenForms.Count - 1].Close();
            }).Count);
            // The row returned by the first generation is not changed by the later runs.
            Assert.Equal(1, statut.NbPrelevement);

            ListePrelevementsData prelevement = Assert.Single(Generer<ListePrelevementsData>("LISTE_PRELEV", site, Debut2024, Fin2024));
            Assert.Equal(new[] { "Positif", "BL-2024-001", "Laboratoire départemental d'analyses", "Adulte" },
                new[] { prelevement.Resultat, prelevement.NumBonLivraison, prelevement.Laboratoire, prelevement.AgeAnimal });
        }

        [Fact]
        public void Produits_sortis_et_consommation_des_produits_de_la_pharmacie()
        {
            Site site = SiteBovin();
            ListeProduitsJetesData sorti = Assert.Single(Generer<ListeProduitsJetesData>("LISTE_PRODUITS_JETES", site, Debut2024, Fin2024));
            // The product that left the stock, with its exit state and exit date.
            Assert.Equal(new[] { "PH1-000", "Vide", new DateTime(2024, 2, 15).ToShortDateString() }, new[] { sorti.RefInterne, sorti.EtatSortie, sorti.DateSortie });

            ListeProduitsUtilisesData utilise = Assert.Single(Generer<ListeProduitsUtilisesData>("SUIVI_PRODUITS", site, Novembre, FinNovembre));
            Assert.Equal(10f, utilise.Qte);
            Assert.Equal("ml", utilise.UniteProd);
        }
    

        [Fact]
        public void Notifications_du_gestionnaire_de_pharmacie_produits_perimes_d_abord_puis_traitements_a_valider()
        {
            Gestionnaire.SetUtilisateur("eleveur");
            GestionnaireNotifications gestionnaire = new GestionnaireNotifications();
            using (NotificationForm fenetre = new NotificationForm())
            {
                // The window is only the display target; the notifications are read from the
                // manager after it is disposed.
                gestionnaire.lancerNotifications(fenetre);
            }

            List<Notification> notifications = gestionnaire.Notifications;
            Assert.Contains(notifications, n => n.Action == "PRODUIT_PERIME" && ((Produit)n.ObjetConcerne).RefInterne == "PH1-004");
            // PH1-000 has already left the stock, so it raises no notification.
            Assert.DoesNotContain(notifications, n => n.ObjetConcerne is Produit && ((Produit)n.ObjetConcerne).RefInterne == "PH1-000");
            Assert.Contains(notifications, n => n.Action == "TRAITEMENT_A_VALIDER" && ((Traitement)n.ObjetConcerne).Id == 4001 && n.Infos == "Stabulation B");
            Assert.All(notifications.Where(n => n.Action == "TRAITEMENT_A_VALIDER"), n => Assert.Equal(0, ((Traitement)n.ObjetConcerne).Valide));
            // The list must equal itself sorted by Niveau descending: expired products, at the
            // higher level, come before the treatments.
            Assert.Equal(notifications.Select(n => n.Niveau).OrderByDescending(n => n), notifications.Select(n => n.Niveau));
        }

        [Fact]
        public void Notifications_sans_role_pharmacie_ne_listent_que_les_traitements_a_valider()
        {
            // This user sees only the treatments to validate, including treatment 4001.
            Gestionnaire.SetUtilisateur("animalier");
            GestionnaireNotifications gestionnaire = new GestionnaireNotifications();
            using (NotificationForm fenetre = new NotificationForm())
            {
                gestionnaire.lancerNotifications(fenetre);
            }

            Assert.All(gestionnaire.Notifications, n => Assert.Equal("TRAITEMENT_A_VALIDER", n.Action));
            Assert.Contains(gestionnaire.Notifications, n => ((Traitement)n.ObjetConcerne).Id == 4001);
        }
    }
}
