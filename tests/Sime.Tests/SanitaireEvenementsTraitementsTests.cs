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
    /// Evènements sanitaires et traitements : les fenêtres sont conduites par leurs propres
    /// contrôles et gestionnaires, comme les ouvrent les nœuds des modules.
    /// </summary>
    public class SanitaireEvenementsTraitementsTests
    {
        private static T champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        private static void clic(object objet, string gestionnaire)
        {
            objet.GetType().GetMethod(gestionnaire, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objet, new object[] { objet, EventArgs.Empty });
        }

        private static void choisir(ComboBox combo, Func<object, bool> critere)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(critere);
        }

        internal static Animal animal(Site site, string id)
        {
            Animal animal = new AnimalTest { Id = id, Numero = id, Site = site, Espece = site.Espece.Code, DateNaissance = new DateTime(2023, 1, 1) };
            Gestionnaire.animauxEnCours.Add(animal);
            return animal;
        }

        internal static Site site(string nomBd)
        {
            Gestionnaire.SetUtilisateur("admin");
            return new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == nomBd);
        }

        /// <summary>Nouvel évènement comme l'ouvre AnimalTreeNode (NouvelEvenementAction).</summary>
        internal static EvenementForm nouvelEvenement(List<Animal> animaux)
        {
            EvenementForm form = new EvenementForm();
            form.Evenement = new Evenement { Animal = animaux[0] };
            form.AnimauxConcernes = animaux;
            form.CodeEspece = animaux[0].Espece;
            form.SiteEnCours = animaux[0].Site;
            form.load();
            return form;
        }

        internal static void saisirEvenement(EvenementForm form, string libelleEvent, string type)
        {
            choisir(champ<ComboBox>(form, "comboBoxFamilleEvent"), f => new EventRefDAO().getEventRefByFamilleEvent((FamilleEvent)f).Any(r => r.Libelle == libelleEvent));
            choisir(champ<ComboBox>(form, "comboBoxEvent"), r => ((EventRef)r).Libelle == libelleEvent);
            choisir(champ<ComboBox>(form, "comboBoxType"), t => ((EventType)t).Code == type);
        }

        internal static void saisirTraitement(EvenementForm form, string produit, string quantite)
        {
            clic(form, "OnAjouterProduit");
            choisir(champ<ComboBox>(form, "comboBoxProduit"), p => ((Produit)p).Nom == produit);
            choisir(champ<ComboBox>(form, "comboBoxOperateur"), u => ((Utilisateur)u).Nom == "Durand");
            champ<TextBox>(form, "textBoxQuantite").Text = quantite;
            clic(form, "OnMiseAJour");
        }

        private static List<Evenement> evenements(Animal animal)
        {
            EvenementDAO dao = new EvenementDAO();
            dao.flushAndClear();
            return dao.getEvenementByAnimal(animal);
        }

        [Fact]
        public void Evenement_pour_un_animal_avec_traitement_et_mammite_est_enregistre()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T10" + DateTime.Now.Ticks % 100000);
            using (EvenementForm form = nouvelEvenement(new List<Animal> { vache }))
            {
                saisirEvenement(form, "Mammite clinique", "TRAIT");
                saisirTraitement(form, "Amoxicilline 15 %", "20");
                Assert.Contains(champ<TabPage>(form, "tabPageMammite"), champ<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
                champ<CheckBox>(form, "checkBoxEMChaude").Checked = true;
                choisir(champ<ComboBox>(form, "comboBoxStade"), s => true);
                DataGridView trayons = champ<DataGridView>(form, "dgvTrayons");
                trayons.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == "TrayonCode").Value = "AVG";
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }

            Evenement evenement = evenements(vache).Single();
            Assert.Equal("TRAIT", evenement.Type);
            Assert.Equal("ALDAREN", evenement.Source);
            Traitement traitement = new TraitementDAO().getTraitementByEvenement(evenement).Single();
            Assert.Equal(20f, traitement.Quantite);
            Assert.Equal("Amoxicilline 15 %", traitement.Produit.Nom);
            Assert.NotNull(new MammiteDAO().getMammiteByEvenement(evenement));
        }

        [Fact]
        public void Evenement_pour_plusieurs_animaux_est_lie_par_lot()
        {
            Site ovin = site("SIVOL");
            long n = DateTime.Now.Ticks % 100000;
            List<Animal> brebis = new List<Animal> { animal(ovin, "FR12T" + n), animal(ovin, "FR12U" + n) };
            using (EvenementForm form = nouvelEvenement(brebis))
            {
                saisirEvenement(form, "Piétin", "OBS");
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }

            Evenement premier = evenements(brebis[0]).Single();
            Evenement second = evenements(brebis[1]).Single();
            Assert.Equal(premier.Id, premier.getEventRefLot().Id);
            Assert.Equal(premier.Id, second.getEventRefLot().Id);
            Assert.Equal(2, new EvenementDAO().getEvenmentsLieParLot(second).Count);
        }

        [Fact]
        public void Evenement_sans_famille_ni_evenement_est_refuse_avec_le_message_du_code()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T20" + DateTime.Now.Ticks % 100000);
            using (EvenementForm form = nouvelEvenement(new List<Animal> { vache }))
            {
                clic(form, "btnEnregistrer_Click");
                ErrorProvider erreurs = champ<ErrorProvider>(form, "errorProviderForm");
                Assert.Equal("La famille d'évènement est obligatoire", erreurs.GetError(champ<Control>(form, "comboBoxFamilleEvent")));
                Assert.Equal("L'évènement est obligatoire", erreurs.GetError(champ<Control>(form, "comboBoxEvent")));
            }
            Assert.Empty(evenements(vache));
        }

        [Fact]
        public void Repetition_d_un_evenement_cree_les_evenements_lies_a_la_tete()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T30" + DateTime.Now.Ticks % 100000);
            using (EvenementForm form = nouvelEvenement(new List<Animal> { vache }))
            {
                saisirEvenement(form, "Boiterie", "OBS");
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }
            Evenement tete = evenements(vache).Single();

            using (EvenementRepeteForm repete = new EvenementRepeteForm())
            {
                repete.EventsLie = new List<Evenement> { tete };
                repete.load();
                choisir(champ<ComboBox>(repete, "comboBoxFrequence"), f => ((Frequence)f).Code == "1SEME");
                champ<TextBox>(repete, "textBoxRepet").Text = "3";
                clic(repete, "btnGenerer_Click");
                clic(repete, "btnEnregistrer_Click");
            }

            List<Evenement> serie = evenements(vache).OrderBy(e => e.Date).ToList();
            Assert.Equal(3, serie.Count);
            Assert.Equal(new[] { tete.Date, tete.Date.AddDays(7), tete.Date.AddDays(14) }, serie.Select(e => e.Date));
            Assert.All(serie, e => Assert.Equal(tete.Id, e.getEventRefRepet().Id));
        }
    }
}
