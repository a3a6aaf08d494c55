/*
 * Drives the sanitary forms directly, reaching their private controls and click handlers by
 * reflection. The forms cover the teats of a mastitis, the codes of a reference product, a lab
 * contact's civility, the hospital tree, an operative treatment and a new treatment. Helpers from
 * other test classes create animals and events, type into grid cells, and answer dialogs. After a
 * save, results are read back through the DAOs or from the object bound to the form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using draverex;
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
    /// Fenêtres sanitaires telles que Mono les conduit : trayons d'une mammite, codes de délais d'un
    /// produit de référence, civilité d'un laboratoire, hôpital, nouveau traitement.
    /// </summary>
    public class FenetresSanitairesMonoTests
    {
        /// <summary>
        /// Unlike the reader in the rights tests, this one also matches public fields.
        /// </summary>
        private static T champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(objet);
        }

        /// <summary>
        /// Calls the named handler with the object as sender and empty arguments, as a click would.
        /// It does not go through the button, so the button's state plays no part.
        /// </summary>
        private static void clic(object objet, string gestionnaire)
        {
            objet.GetType().GetMethod(gestionnaire, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objet, new object[] { objet, EventArgs.Empty });
        }

        /// <summary>Nouvelle mammite clinique de la vache, traitée à l'amoxicilline, à son premier stade.</summary>
        private static EvenementForm nouvelleMammite(Animal vache)
        {
            // The event is built for the one cow and given a mastitis treated with the product and
            // dose shown; the first stage is chosen last.
            EvenementForm form = SanitaireEvenementsTraitementsTests.nouvelEvenement(new List<Animal> { vache });
            SanitaireEvenementsTraitementsTests.saisirEvenement(form, "Mammite clinique", "TRAIT");
            SanitaireEvenementsTraitementsTests.saisirTraitement(form, "Amoxicilline 15 %", "20");
            ComboBox stade = champ<ComboBox>(form, "comboBoxStade");
            stade.SelectedItem = stade.Items[0];
            return form;
        }

        [Fact]
        public void Trayon_choisi_par_son_libelle_note_coche_et_temperature_saisis_dans_la_grille_sont_enregistres_tels_qu_affiches()
        {
            // The animal number ends with the last five digits of the clock ticks, so ticks ending
            // in 12345 give FR63M12345 and repeated runs use new animals.
            Animal vache = SanitaireEvenementsTraitementsTests.animal(SanitaireEvenementsTraitementsTests.site("GEEDOC"), "FR63M" + DateTime.Now.Ticks % 100000);
            using (EvenementForm form = nouvelleMammite(vache))
            {
                // The mastitis tab is selected before Show, and events are pumped, so the teats
                // grid is built and laid out.
                champ<TabControl>(form, "tabControl1").SelectedTab = champ<TabPage>(form, "tabPageMammite");
                form.Show();
                Application.DoEvents();
                DataGridView trayons = champ<DataGridView>(form, "dgvTrayons");
                // Column 0 takes the teat by its label and column 1 the grade, column 3 is clicked
                // once, and column 6 gets 38.5 with the current culture's separator so it parses
                // as typed.
                PharmacieEtPrelevementsTests.Saisir(trayons, 0, c => ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact("Avant droit"));
                PharmacieEtPrelevementsTests.Saisir(trayons, 1, c => ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact("Clinique"));
                PharmacieEtPrelevementsTests.Cliquer(trayons, 3);
                PharmacieEtPrelevementsTests.Saisir(trayons, 6, c => c.Text = "38" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "5");
                // The handler is called with its question answered No.
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }
            EvenementDAO dao = new EvenementDAO();
            // The session is flushed and cleared, so the reads below come from the database.
            dao.flushAndClear();
            Trayon trayon = new MammiteDAO().getTrayonsByMammite(new MammiteDAO().getMammiteByEvenement(dao.getEvenementByAnimal(vache).Single())).Single();
            // The stored row must match what was shown: code AVD for the chosen label, clinical
            // grade, 0 and 1 for the two flags, and 38.5 degrees.
            Assert.Equal(new object[] { "AVD", NoteGravite.CLINIQUE, 0, 1, 38.5f }, new object[] { trayon.TrayonCode, trayon.NoteGravite, trayon.EtatNormal, trayon.CrevasseGercure, trayon.Temperature });
        }

        [Fact]
        public void Produit_de_reference_garde_ses_codes_apres_enregistrement_et_un_nouveau_a_ses_delais_en_jours()
        {
            Site site = new NHibernateHelper<Site>().getInstance(1, "simecommundao");
            // Saved first with milk code INTERDIT, an empty meat code and a 4-day meat delay, so
            // the form opens on an existing product.
            ProduitRef produitRef = new ProduitRef { Site = site, Nom = "Interdit lait " + DateTime.Now.Ticks % 100000, Quantite = 10, CodeLait = Produit.INTERDIT, CodeViande = "", DelaisViande = 4 };
            new ProduitRefDAO().save(produitRef);
            using (ProduitRefForm form = new ProduitRefForm())
            {
                // The binding source gets the product before load, so load sees it.
                form.produitRefBindingSource.DataSource = produitRef;
                form.load();
                form.Show();
                Application.DoEvents();
                // The save goes through the handler. The bound object must keep its milk code and
                // its empty meat code.
                clic(form, "btnEnregistrer_Click");
                Application.DoEvents();
            }
            Assert.Equal(Produit.INTERDIT, produitRef.CodeLait);
            Assert.Equal("", produitRef.CodeViande);

            using (ProduitRefForm form = new ProduitRefForm())
            {
                // For a new product bound with only its site, both code radio buttons start
                // checked.
                form.produitRefBindingSource.DataSource = new ProduitRef { Site = site };
                form.load();
                form.Show();
                Application.DoEvents();
                Assert.True(champ<RadioButton>(form, "codeLaitRadioButton").Checked);
                Assert.True(champ<RadioButton>(form, "codeViandeRadioButton").Checked);
            }
        }

        [Fact]
        public void Laboratoire_rouvert_montre_et_garde_la_civilite_de_son_contact()
        {
            Labo labo = new NHibernateHelper<Labo>().getInstance(1, "casamedao");
            using (LaboForm form = new LaboForm())
            {
                // The lab is bound before load. The civility combo must show the item coded MME,
                // and after the save the lab must still hold MME.
                form.laboBindingSource.DataSource = labo;
                form.load();
                form.Show();
                Application.DoEvents();
                Assert.Equal("MME", ((ListeRef)champ<ComboBox>(form, "metroComboBoxContactCivilite").SelectedItem).Code);
                clic(form, "btnEnregistrer_Click");
                Application.DoEvents();
            }
            Assert.Equal("MME", labo.ContactCivilite);
        }

        [Fact]
        public void Hopital_n_offre_pas_de_nouvelle_intervention_sur_ses_animaux_et_ouvre_un_nouveau_traitement_operatoire()
        {
            Gestionnaire.SetUtilisateur("admin");
            // The hospital is the admin's site whose NomBD is TEST.
            Site hopital = new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == "TEST");
            using (HopitalTvlv tvlv = new HopitalTvlv())
            {
                sime.commun.treeNode.SiteTreeNode noeud = new sime.commun.treeNode.SiteTreeNode(tvlv);
                noeud.Site = hopital;
                // The tree is never shown, so chargerFils is invoked to fill the site node's
                // children.
                typeof(HopitalTvlv).GetMethod("chargerFils", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tvlv, new object[] { noeud });
                List<TreeNode> animaux = noeud.Nodes.Cast<TreeNode>().Where(n => n.Name == sime.commun.treeNode.AnimalTreeNode.NAME).ToList();
                Assert.NotEmpty(animaux);
                // Every animal node's context menu keeps its NV_INTERV_CHIR item hidden.
                Assert.All(animaux, n => Assert.False(n.ContextMenu.MenuItems["NV_INTERV_CHIR"].Visible));
            }

            InterventionChirurgicale intervention = new InterventionChirurgicaleDAO().getInterventionsBySite(hopital).First();
            using (aldaren.form.TraitementOpForm form = new aldaren.form.TraitementOpForm())
            {
                // A new operative treatment is bound to the hospital's first intervention; its
                // date picker must take the operation's date, compared by day only.
                form.traitementOpBindingSource.DataSource = new TraitementOp { InterventionChirurgicale = intervention };
                form.load();
                form.Show();
                Application.DoEvents();
                Assert.Equal(intervention.DateOperation.Date, champ<DateTimePicker>(form, "dateTimePickerDateTrait").Value.Date);
            }
        }

        [Fact]
        public void Traitement_operatoire_montre_le_lot_la_voie_l_unite_et_les_delais_du_produit_choisi()
        {
            InterventionChirurgicale intervention = new InterventionChirurgicaleDAO().getInterventionsBySite(new NHibernateHelper<Site>().getInstance(3, "simecommundao")).First();
            using (aldaren.form.TraitementOpForm form = new aldaren.form.TraitementOpForm())
            {
                form.traitementOpBindingSource.DataSource = new TraitementOp { InterventionChirurgicale = intervention };
                form.load();
                form.Show();
                ComboBox produits = champ<ComboBox>(form, "comboBoxProduit");
                // The combo is focused and events are pumped before its items are read.
                produits.Focus();
                Application.DoEvents();
                Produit produit = produits.Items.Cast<Produit>().Single(p => p.Nom.StartsWith("Méloxicam"));
                // Choosing the product fills the lot number, route and unit from it. The
                // withdrawal boxes must then read 15 for meat and 5 for milk.
                produits.SelectedItem = produit;
                Assert.Equal(produit.NumLotFabric, champ<Control>(form, "textBoxNumLotFabric").Text);
                Assert.Equal(produit.VoieAdm, champ<ComboBox>(form, "comboBoxVoieAdm").SelectedItem);
                Assert.Equal(produit.UniteProd, champ<ComboBox>(form, "comboBoxUnite").SelectedItem);
                Assert.Equal("15", champ<Control>(form, "textBoxViande").Text);
                Assert.Equal("5", champ<Control>(form, "textBoxLait").Text);
            }
        }

        [Fact]
        public void Nouveau_traitement_prend_les_champs_du_premier_produit_de_sa_liste()
        {
            Animal vache = SanitaireEvenementsTraitementsTests.animal(SanitaireEvenementsTraitementsTests.site("GEEDOC"), "FR63N" + DateTime.Now.Ticks % 100000);
            using (aldaren.form.TraitementForm form = new aldaren.form.TraitementForm())
            {
                // The treatment's event sets the animal, its site and today's date, and
                // SiteEnCours is set before load.
                form.Traitement = new Traitement { Evenement = new Evenement { Animal = vache, SiteCrea = vache.Site, Date = DateTime.Today } };
                form.SiteEnCours = vache.Site;
                form.load();
                // After load, the name and lot boxes must match whatever product the combo has
                // selected.
                Produit premier = (Produit)champ<ComboBox>(form, "comboBoxProduit").SelectedItem;
                Assert.Equal(premier.Nom, champ<TextBox>(form, "textBoxNomProduit").Text);
                Assert.Equal(premier.NumLotFabric, champ<TextBox>(form, "textBoxNumLotFabric").Text);
            }
        }
    }
}
