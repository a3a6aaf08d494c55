/*
 * Drives the hospital windows of the sanitary module without a user and checks what they save in
 * the database. champ and clic reach private controls and click handlers by reflection. repondre
 * and dialogues answer the modal boxes an action opens by polling the open forms from a Windows
 * Forms timer. nouvelleIntervention builds the unsaved surgical intervention that the first two
 * tests start from, and the theory checks the dates EvenementRepeteForm.datesRepetees computes for
 * each frequency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Hôpital (interventions chirurgicales, traitements opératoires) et dates de répétition des
    /// évènements, par les fenêtres du programme.
    /// </summary>
    public class SanitaireHopitalTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, so the
        /// call fails with NullReferenceException.
        /// </summary>
        private static T champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        /// <summary>
        /// Calls a private handler as its button would, with the object itself as sender and
        /// EventArgs.Empty, so no window has to be shown.
        /// </summary>
        private static void clic(object objet, string gestionnaire)
        {
            objet.GetType().GetMethod(gestionnaire, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objet, new object[] { objet, EventArgs.Empty });
        }

        /// <summary>
        /// Répond, dans l'ordre, aux boîtes de message que l'action ouvre.
        /// </summary>
        internal static void repondre(Action action, params DialogResult[] reponses)
        {
            // Answers are used in the order the boxes appear; once the queue is empty, further
            // boxes stay open.
            Queue<DialogResult> file = new Queue<DialogResult>(reponses);
            // This timer ticks on the UI thread, so it keeps firing inside the message loop of a
            // modal box the action opens; the using disposes it when the action returns.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because setting DialogResult
                    // closes a box while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Modal && f.GetType().Name.Contains("MessageBox") && file.Count > 0)
                            f.DialogResult = file.Dequeue();
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Pendant l'action, chaque fenêtre modale qui s'ouvre est traitée par l'étape suivante
        /// (qui rend false si la fenêtre n'est pas la sienne).
        /// </summary>
        private static Exception erreurDialogue;

        /// <summary>
        /// Each tick looks only at the last visible modal form. A step that returns false stays at
        /// the head of the queue and is retried on the next tick, so the queue only advances when a
        /// step's own window comes up.
        /// </summary>
        internal static void dialogues(Action action, params Func<Form, bool>[] etapes)
        {
            Queue<Func<Form, bool>> file = new Queue<Func<Form, bool>>(etapes);
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && o.Visible);
                    if (f != null && file.Count > 0 && file.Peek()(f))
                        file.Dequeue();
                };
                timer.Start();
                erreurDialogue = null;
                action();
            }
            // An error raised inside a window is stored by fenetre and only thrown here, after the
            // action has returned, with the stored exception as inner exception.
            if (erreurDialogue != null)
                throw new Exception("Dans la fenêtre : " + erreurDialogue.InnerException ?? erreurDialogue.Message, erreurDialogue);
        }

        internal static Func<Form, bool> message(DialogResult reponse)
        {
            return f =>
            {
                if (!f.GetType().Name.Contains("MessageBox")) return false;
                f.DialogResult = reponse;
                return true;
            };
        }

        internal static Func<Form, bool> fenetre<T>(Action<T> saisie) where T : Form
        {
            return f =>
            {
                if (!(f is T)) return false;
                try
                {
                    saisie((T)f);
                }
                catch (Exception ex)
                {
                    // The error is kept for dialogues, and the window is closed so the modal call
                    // inside the action returns instead of waiting; the step still counts as done.
                    erreurDialogue = ex;
                    f.Close();
                }
                return true;
            };
        }

        private static void choisir(ComboBox combo, Func<object, bool> critere)
        {
            // First throws InvalidOperationException when no item matches, so the test fails at
            // the choice that could not be made.
            combo.SelectedItem = combo.Items.Cast<object>().First(critere);
        }

        /// <summary>
        /// Nouvelle intervention comme l'ouvre AnimalTreeNode (NouvelleInterventionAction) pour un
        /// animal d'un élevage associé à l'hôpital.
        /// </summary>
        private static InterventionChirurgicale nouvelleIntervention(string numero)
        {
            // Single requires exactly one of the animalier's sites to have the base name TEST; the
            // GEEDOC association is then taken from that hospital.
            Gestionnaire.SetUtilisateur("animalier");
            Site hopital = new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == "TEST");
            ElevageAssocie elevage = new ElevageAssocieDAO().getElevagesAssociesByHopital(hopital).First(e => e.Elevage.NomBD == "GEEDOC");
            // The animal exists only in memory and belongs to the breeding site, with the caller's
            // number as both Id and Numero.
            Animal animal = new AnimalTest { Id = numero, Numero = numero, Site = elevage.Elevage, Espece = "3", Sexe = "F", DateNaissance = new DateTime(2022, 5, 1) };
            InterventionChirurgicale intervention = new InterventionChirurgicale();
            intervention.SiteCrea = elevage.Hopital;
            intervention.ElevageAssocie = elevage;
            intervention.Animal = animal;
            // Called after Animal is set; the saved record is later expected to carry this animal
            // number and the base GEEDOC.
            intervention.majInfosAnimal();
            return intervention;
        }

        [Fact]
        public void Intervention_chirurgicale_saisie_a_l_hopital_est_enregistree()
        {
            // The tick-based number lets repeated runs normally create different animals, so the
            // lookup by NumAnimal finds a single intervention.
            string numero = "FR63H" + DateTime.Now.Ticks % 100000;
            InterventionChirurgicale intervention = nouvelleIntervention(numero);
            using (InterventionChirForm form = new InterventionChirForm())
            {
                form.InterventionChirurgicale = intervention;
                form.AnimalRenseigne = true;
                form.load();
                choisir(champ<ComboBox>(form, "eventRefComboBox"), r => ((EventRef)r).Libelle == "Laparotomie");
                choisir(champ<ComboBox>(form, "chirurgienComboBox"), u => ((Utilisateur)u).Nom == "Durand");
                choisir(champ<ComboBox>(form, "saisisseurComboBox"), u => ((Utilisateur)u).Nom == "Durand");
                champ<TextBox>(form, "poidsAnimalTextBox").Text = "612.5";
                clic(form, "btnEnregistrer_Click");
            }

            InterventionChirurgicaleDAO dao = new InterventionChirurgicaleDAO();
            // Flush and clear the session so that the query below returns what was written rather
            // than the cached object.
            dao.flushAndClear();
            InterventionChirurgicale lue = dao.getInterventionsBySite(intervention.SiteCrea).Single(i => i.NumAnimal == numero);
            Assert.Equal("Laparotomie", lue.EventRefLibelle);
            // The typed 612.5 comes back as 612500, so the stored weight is 1000 times the typed
            // value.
            Assert.Equal(612500, lue.PoidsAnimal);
            Assert.Equal("GEEDOC", lue.AnimalBD);

            // Rouverte comme le fait son noeud (poids affiché « 612,5 ») puis enregistrée telle quelle.
            using (InterventionChirForm form = new InterventionChirForm())
            {
                form.InterventionChirurgicale = lue;
                form.AnimalRenseigne = true;
                form.load();
                clic(form, "btnEnregistrer_Click");
            }
            dao.flushAndClear();
            // The round trip must be stable: the reopened, unchanged form saves the same 612500
            // and does not scale it a second time.
            Assert.Equal(612500, dao.getInterventionsBySite(intervention.SiteCrea).Single(i => i.NumAnimal == numero).PoidsAnimal);
        }

        [Fact]
        public void Tableau_des_traitements_enregistre_et_supprime_un_traitement_operatoire()
        {
            Gestionnaire.SetUtilisateur("animalier");
            InterventionChirurgicale intervention = nouvelleIntervention("FR63J" + DateTime.Now.Ticks % 100000);
            // The intervention is saved before any treatment refers to it. It takes the first
            // event reference of the HOSPITALISATION family and today's dates.
            intervention.EventRef = new EventRefDAO().getEventRefByFamilleEvent(new FamilleEventDAO().getFamilleEventByCodeFamille("HOSPITALISATION")).First();
            intervention.Date = intervention.DateOperation = intervention.DateSortie = DateTime.Today;
            new InterventionChirurgicaleDAO().save(intervention);
            Produit meloxicam = new draverex.NHibernateHelper<Produit>().getObjet(2001, "casamedao");
            float? stock = meloxicam.Quantite;

            TraitementOp trait = new TraitementOp { InterventionChirurgicale = intervention, Date = DateTime.Today, Heure = "10:00", Produit = meloxicam, NomProduit = meloxicam.Nom, Quantite = 2, UniteProd = meloxicam.UniteProd, VoieAdm = meloxicam.VoieAdm, Operateur = Gestionnaire.UtilisateurConnecte };
            new TraitementOpDAO().save(trait);
            using (TraitementOpTabForm form = new TraitementOpTabForm())
            {
                form.InterventionChirurgicale = intervention;
                form.Traits = new TraitementOpDAO().getTraitementOpByInterv(intervention);
                form.load();
                Assert.Equal(1, champ<DataGridView>(form, "dgvTraits").Rows.Count);
                // Giving 2 units lowered the quantity of the already loaded product object by 2.
                Assert.Equal(stock - 2, meloxicam.Quantite);

                repondre(() => clic(form, "btnSupprimer_Click"), DialogResult.Yes);
                Assert.Empty(form.Traits);
            }
            Assert.Empty(new TraitementOpDAO().getTraitementOpByInterv(intervention));
            // The product is read again from the database: deleting the treatment gives the 2
            // units back.
            Assert.Equal(stock, new draverex.NHibernateHelper<Produit>().getObjet(2001, "casamedao").Quantite);
        }

        /// <summary>
        /// Dates start on 2024-01-01. For 1MOIS with 3 repetitions, offsets 31 and 60 are 1
        /// February and 1 March: January has 31 days and February 2024 has 29. The start date
        /// itself is not returned. For 2JOUR starting at MATIN, the dates fill the following slots:
        /// the same evening, then the next morning and evening.
        /// </summary>
        [Theory]
        [InlineData("1MOIS", 3, null, new[] { 31, 60 }, null)]
        [InlineData("1JSU3", 3, null, new[] { 3, 6 }, null)]
        [InlineData("2JOUR", 2, "MATIN", new[] { 0, 1, 1 }, new[] { "SOIR", "MATIN", "SOIR" })]
        [InlineData("3JOUR", 2, "MIDI", new[] { 0, 1, 1, 1 }, new[] { "SOIR", "MATIN", "MIDI", "SOIR" })]
        public void Dates_de_repetition_d_un_evenement_selon_la_frequence(string frequence, int repetition, string moment, int[] jours, string[] moments)
        {
            DateTime debut = new DateTime(2024, 1, 1);
            List<KeyValuePair<DateTime, string>> dates = EvenementRepeteForm.datesRepetees(frequence, repetition, debut, moment);
            Assert.Equal(jours.Select(j => debut.AddDays(j)), dates.Select(d => d.Key));
            // When no moments are given, each date must carry the starting moment, which is null
            // in the first two cases.
            Assert.Equal(moments ?? jours.Select(j => moment).ToArray(), dates.Select(d => d.Value));
        }
    }
}
