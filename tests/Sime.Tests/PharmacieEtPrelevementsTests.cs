/*
 * Drives the pharmacy, vial, stock-transfer, delivery-note and sample windows as a user would,
 * against the shared demo data. Champ reads a private control field by name, and Clic runs a
 * private button handler with a null sender. Each test fills fields, clicks, and then reads the
 * result back through the two DAOs. Tests that write rows delete them or restore the changed
 * quantity. Module tests open a DRAVEREXTvlv, walk its tree by node text and close it in a finally
 * block. Filter tests either set PharmacieTreeNode.FiltresProduits directly or type into the
 * filter windows' grids with Saisir and Cliquer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.helper;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.treeNode;
using sime.sanitaire.treenode;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Pharmacy, vials of a reference product, stock transfer and delivery notes, through the
    /// program's own forms (their fields filled and their buttons' handlers run as a click does)
    /// on the demo data.
    /// </summary>
    public class PharmacieEtPrelevementsTests
    {
        /// <summary>
        /// Used for reads scoped to a site or a pharmacy: pharmacies, products, reference products,
        /// substances and delivery notes.
        /// </summary>
        private static readonly IAldarenDAO aldarenDao = (IAldarenDAO)SpringHelper.GetObject("casamedao");
        /// <summary>
        /// Used for delete and saveIsNew, which clean up or restore what the tests change.
        /// </summary>
        private static readonly ISimeCommunDAO communDao = (ISimeCommunDAO)SpringHelper.GetObject("simecommundao");

        private static T Champ<T>(object form, string nom)
        {
            // GetField on the runtime type finds only non-public fields visible from that type, so
            // a private field of a base class is not found. A renamed designer field makes
            // GetField return null, and the call then throws NullReferenceException here.
            return (T)form.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Clic(object form, string gestionnaire)
        {
            // The handler receives a null sender, so only handlers that ignore sender can be
            // driven this way. An exception thrown inside the handler reaches the test wrapped in
            // a TargetInvocationException.
            form.GetType().GetMethod(gestionnaire, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static Site SiteBovin()
        {
            // The shared demo site used by most tests. Rows created on it would change the counts
            // and Single lookups of other tests, hence the deletes at the end of each test.
            return new NHibernateHelper<Site>().getInstance(1, "simecommundao");
        }

        private static Pharmacie Pharmacie(Site site, string nom)
        {
            // Single throws if no pharmacy or more than one pharmacy of the site carries this
            // name, so pharmacy names must be unique per site in the demo data.
            return aldarenDao.getPharmacieBySite(site).Single(p => p.Nom == nom);
        }

        [Fact]
        public void Pharmacie_saisie_dans_sa_fenetre_est_enregistree_sur_le_site_et_refusee_sans_nom()
        {
            Site site = SiteBovin();
            using (PharmacieForm form = new PharmacieForm())
            {
                // The form edits whatever object its binding source holds. Here that is a new
                // pharmacy carrying only its site, set before load.
                form.pharmacieBindingSource.DataSource = new Pharmacie { Site = site };
                form.load();
                // Index 1 is the entry that is saved as Type "S", as asserted after the save.
                Champ<ComboBox>(form, "metroComboBoxType").SelectedIndex = 1;
                // First save, with the name still empty: the error must sit on the name box, and
                // no nameless pharmacy may reach the site.
                Clic(form, "btnEnregistrer_Click");
                Assert.Equal("Le nom de la pharmacie est obligatoire",
                    Champ<ErrorProvider>(form, "errorProviderForm").GetError(Champ<Control>(form, "metroTextBoxNom")));
                Assert.DoesNotContain(aldarenDao.getPharmacieBySite(site), p => p.Nom == null);

                Champ<Control>(form, "metroTextBoxNom").Text = "Pharmacie de test";
                // Second save, now with a name, on the same form and the same bound object.
                Clic(form, "btnEnregistrer_Click");
            }
            // Single also proves that the two clicks together produced exactly one pharmacy with
            // this name.
            Pharmacie creee = Pharmacie(site, "Pharmacie de test");
            Assert.Equal("S", creee.Type);
            communDao.delete(creee);
        }

        private static ProduitsFlaconsForm FenetreFlacons(Pharmacie pharmacie, string nomReference, int nombre, string refInterne)
        {
            // The model takes the reference product's information through CopieInfosRef. The lot
            // number is a marker that lets the callers find the generated vials afterwards.
            Produit modele = new Produit();
            modele.CopieInfosRef(aldarenDao.getProduitRefBySite(pharmacie.Site).Single(r => r.Nom == nomReference));
            modele.NumLotFabric = "LT-FLACONS";
            // The form is returned undisposed so the caller can read its error provider, and the
            // caller must dispose it.
            ProduitsFlaconsForm form = new ProduitsFlaconsForm();
            form.Produits = new List<Produit> { modele };
            form.load();
            Champ<ComboBox>(form, "metroComboBoxPharmacie").SelectedItem = pharmacie;
            Champ<NumericUpDown>(form, "numericUpDownNombre").Value = nombre;
            Champ<Control>(form, "metroTextBoxRefInterne").Text = refInterne;
            // Générer comes before Enregistrer: the save works on the rows the generate step put
            // in the grid.
            Clic(form, "btnGenerer_Click");
            Clic(form, "btnEnregistrer_Click");
            return form;
        }

        [Fact]
        public void Flacons_d_un_produit_de_reference_sont_crees_en_stock_avec_leurs_references()
        {
            Pharmacie pharmacie = Pharmacie(SiteBovin(), "Pharmacie du service bovins");
            FenetreFlacons(pharmacie, "Ivermectine 1 %", 2, "FL-").Dispose();

            // The lot marker selects only this test's vials among the pharmacy's existing
            // products.
            List<Produit> crees = aldarenDao.getProduitsByPharmacie(pharmacie).Where(p => p.NumLotFabric == "LT-FLACONS").ToList();
            // Two vials with prefix "FL-" are expected as "FL-1" and "FL-2", so the count is
            // appended to the prefix starting at 1. The order is sorted because the DAO order is
            // not asserted.
            Assert.Equal(new[] { "FL-1", "FL-2" }, crees.Select(p => p.RefInterne).OrderBy(r => r));
            Assert.All(crees, p => Assert.Equal("EN_STOCK", p.CodeSortie));
            Assert.All(crees, p => Assert.Equal("Ivermectine 1 %", p.ProduitRef.Nom));
            // Cleanup, one vial at a time, so the marker lot does not remain for the next run.
            crees.ForEach(p => communDao.delete(p));
        }

        [Fact]
        public void Flacon_dont_la_reference_interne_existe_deja_dans_la_pharmacie_est_refuse()
        {
            Pharmacie pharmacie = Pharmacie(SiteBovin(), "Pharmacie du service bovins");
            // The product count before the attempt; it must be unchanged afterwards.
            int avant = aldarenDao.getProduitsByPharmacie(pharmacie).Count;
            // "PS1-001" already exists in this pharmacy (the transfer tests use it), so the save
            // must be refused.
            using (ProduitsFlaconsForm form = FenetreFlacons(pharmacie, "Méloxicam 20 mg/ml", 1, "PS1-001"))
            {
                Assert.Equal("La référence interne PS1-001 existe déjà",
                    Champ<ErrorProvider>(form, "errorProviderForm").GetError(Champ<Control>(form, "dataGridViewProduits")));
            }
            // An unchanged count shows the refused save wrote nothing, not even partially.
            Assert.Equal(avant, aldarenDao.getProduitsByPharmacie(pharmacie).Count);
        }

        [Fact]
        public void Produit_de_reference_lie_a_un_produit_ANSES_reprend_ses_substances_et_devient_critique()
        {
            Site porcin = new NHibernateHelper<Site>().getInstance(3, "simecommundao");
            // The ketamine reference only lends its family, unit and route, so the new reference
            // passes the form's required fields.
            ProduitRef modele = aldarenDao.getProduitRefBySite(porcin).Single(r => r.Nom == "Kétamine");
            ProduitRef produitRef = new ProduitRef
            {
                Site = porcin, Nom = "Enrofloxacine de test", Quantite = 100,
                FamilleProd = modele.FamilleProd, UniteProd = modele.UniteProd, VoieAdm = modele.VoieAdm,
                DelaisPeremption = 28, DelaisViande = 10, DelaisLait = 0
            };
            using (ProduitRefForm form = new ProduitRefForm())
            {
                form.produitRefBindingSource.DataSource = produitRef;
                form.load();
                // The form is shown so that the window opened by the ANSES button has an owner and
                // a message loop to run in.
                form.Show();
                Champ<Control>(form, "metroTextBoxNomAnses").Text = "enrofloxacine";

                // The user picks the first product the ANSES view shows (its "Récupérer").
                Timer choix = new Timer { Interval = 100 };
                choix.Tick += (s, e) =>
                {
                    RefAnsesTvlv vue = Application.OpenForms.OfType<RefAnsesTvlv>().FirstOrDefault();
                    if (vue == null) return;
                    // The timer is stopped first, so the choice is made once even if closing the
                    // window lets another tick through.
                    choix.Stop();
                    TreeView arbre = Champ<TreeView>(vue, "treeViewDraverex");
                    // The copy holder is where the form picks up the chosen ANSES product once the
                    // view closes.
                    GestionnaireCopie.ObjetACopier = ((DRAVEREXTreeNode)arbre.Nodes[0]).ObjetLie;
                    // Closing the view ends its loop, so the Clic call below returns.
                    vue.Close();
                };
                choix.Start();
                // This returns only after the timer has closed the ANSES view.
                Clic(form, "metroTextButtonAnses_Click");

                // The AMM field is already filled from the chosen ANSES product before any save.
                Assert.Equal("FR/V/3000004", Champ<Control>(form, "metroTextBoxAMM").Text);
                Clic(form, "btnEnregistrer_Click");
            }
            ProduitRef enregistre = aldarenDao.getProduitRefBySite(porcin).Single(r => r.Nom == "Enrofloxacine de test");
            // Critique "O" is set on the saved reference without the test ticking anything,
            // because a substance came from ANSES.
            Assert.Equal("O", enregistre.Critique);
            Assert.Equal("3000004", enregistre.AnsesNum);
            Substance substance = aldarenDao.getSubstanceByProdRef(enregistre).Single();
            Assert.Equal(new[] { "Enrofloxacine", "100 mg/ml", "O" }, new[] { substance.Nom, substance.Concentration, substance.Critique });
            // The substance is deleted before its reference product, child before parent.
            communDao.delete(substance);
            communDao.delete(enregistre);
        }

        [Fact]
        public void Substance_cochee_critique_dans_la_grille_est_enregistree_O_et_rend_le_produit_critique()
        {
            // The first reference of the site serves only as a source of family, unit and route.
            ProduitRef modele = aldarenDao.getProduitRefBySite(SiteBovin()).First();
            ProduitRef produitRef = new ProduitRef
            {
                Site = SiteBovin(), Nom = "Critique coché " + DateTime.Now.Ticks % 100000, Quantite = 10,
                FamilleProd = modele.FamilleProd, UniteProd = modele.UniteProd, VoieAdm = modele.VoieAdm, DelaisViande = 4, DelaisLait = 0
            };
            using (ProduitRefForm form = new ProduitRefForm())
            {
                form.produitRefBindingSource.DataSource = produitRef;
                form.load();
                // The substances tab is selected and the form shown and pumped, so the grid is
                // laid out. GetCellDisplayRectangle returns an empty rectangle for a cell not on
                // screen, and Cliquer would then click at 0,0.
                Champ<TabControl>(form, "tabControl1").SelectedIndex = 1;
                form.Show();
                Application.DoEvents();
                // Adds the empty substance row that Saisir and Cliquer then fill at row 0.
                Clic(form, "metroTextButtonAjouter_Click");
                DataGridView grille = Champ<DataGridView>(form, "metroGridSubstances");
                Saisir(grille, 0, c => c.Text = "Colistine");
                // Column 2 is the critical check box. It is ticked with real mouse events rather
                // than by setting the value.
                Cliquer(grille, 2);
                // le bouton Enregistrer prend le focus au clic
                Champ<Control>(form, "btnEnregistrer").Focus();
                // Lets the focus change be processed, so the grid commits the check box edit
                // before the save handler reads the grid.
                Application.DoEvents();
                Clic(form, "btnEnregistrer_Click");
            }
            // The query uses the bound instance, which carries the Id that the save gave it.
            Substance substance = aldarenDao.getSubstanceByProdRef(produitRef).Single();
            // produitRef.Critique is read on the in-memory object, so the save must update the
            // bound instance itself.
            Assert.Equal(new[] { "Colistine", "O", "O" }, new[] { substance.Nom, substance.Critique, produitRef.Critique });
            communDao.delete(substance);
            communDao.delete(produitRef);
        }

        [Fact]
        public void Bon_de_livraison_est_refuse_sans_laboratoire_puis_enregistre_pour_le_site()
        {
            Site site = SiteBovin();
            BonLivraison bon = new BonLivraison { Site = site, Date = new DateTime(2026, 1, 15) };
            using (BonLivraisonForm form = new BonLivraisonForm())
            {
                form.bonLivraisonBindingSource.DataSource = bon;
                form.load();
                Champ<Control>(form, "metroTextBoxNumero").Text = "BL-TEST-1";
                // Saved with a number but no laboratory: the error must land on the laboratory
                // combo.
                Clic(form, "btnEnregistrer_Click");
                Assert.Equal("Le laboratoire est obligatoire",
                    Champ<ErrorProvider>(form, "errorProviderForm").GetError(Champ<Control>(form, "metroComboBoxLabo")));
                // Id 0 means nothing was written by the refused save.
                Assert.Equal(0, bon.Id);

                ComboBox labos = Champ<ComboBox>(form, "metroComboBoxLabo");
                // The demo data offers exactly one laboratory, so index 0 selects it.
                Assert.Equal(new[] { "Laboratoire départemental d'analyses" }, labos.Items.Cast<Labo>().Select(l => l.Nom));
                labos.SelectedIndex = 0;
                Clic(form, "btnEnregistrer_Click");
            }
            BonLivraison enregistre = aldarenDao.getBonLivraisonBySite(site).Single(b => b.Numero == "BL-TEST-1");
            Assert.Equal(new DateTime(2026, 1, 15), enregistre.Date);
            // The label is built as "BL " + number + " du " + the date shown by AFFICHE_DATE + " -
            // " + laboratory name. For example, "BL-TEST-1" gives "BL BL-TEST-1 du … - Laboratoire
            // départemental d'analyses".
            Assert.Equal("BL BL-TEST-1 du " + Utilitaire.AFFICHE_DATE(enregistre.Date) + " - Laboratoire départemental d'analyses", enregistre.Libelle);
            communDao.delete(enregistre);
        }

        [Fact]
        public void Nouvelle_pharmacie_d_un_site_sans_pharmacie_et_ses_deux_premiers_produits_paraissent_dans_l_arbre_et_la_liste()
        {
            // The module's tree depends on the connected user, so the user is set before the
            // module is built.
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(PharmacieTvlv));
            Pharmacie pharmacie = new Pharmacie();
            try
            {
                module.Show();
                // Find with true searches every nested control. Single fails if the module holds
                // more than one control with that name.
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                DRAVEREXObectListView liste = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                arbre.SelectedNode = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                // The "Clapier" site starts with no pharmacy; the list assertion below depends on
                // that.
                arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Clapier");
                pharmacie.Site = ((sime.commun.treeNode.SiteTreeNode)arbre.SelectedNode).Site;
                // ObjetPere is a static value that later tests would see, so the finally block
                // resets it.
                DraverexController.ObjetPere = pharmacie.Site;
                using (PharmacieForm form = new PharmacieForm())
                {
                    form.pharmacieBindingSource.DataSource = pharmacie;
                    form.load();
                    Champ<ComboBox>(form, "metroComboBoxType").SelectedIndex = 1;
                    Champ<Control>(form, "metroTextBoxNom").Text = "Pharmacie du clapier";
                    Clic(form, "btnEnregistrer_Click");
                }
                // After the save the list holds just the new pharmacy, compared as the same object
                // instance.
                Assert.Equal(new object[] { pharmacie }, liste.Objects.Cast<object>());
                TreeNode noeudPharmacie = arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Pharmacie du clapier");
                foreach (string nom in new[] { "Lapinex", "Cunivac" })
                {
                    // Set again before each product, because saving a product is expected to hang
                    // it under the current parent object.
                    DraverexController.ObjetPere = pharmacie;
                    // Products are saved through ProduitDAO, not a form. The next assertions
                    // require the tree node and the list to follow these saves without reselecting
                    // anything.
                    new ProduitDAO().save(new Produit { Pharmacie = pharmacie, Nom = nom, CodeSortie = "EN_STOCK" });
                }
                Assert.Equal(2, noeudPharmacie.Nodes.Count);
                Assert.Equal(new[] { "Cunivac", "Lapinex" }, liste.Objects.Cast<Produit>().Select(p => p.Nom).OrderBy(n => n));
                // Selecting the parent and then the node again forces a reload, which must still
                // give both products.
                arbre.SelectedNode = noeudPharmacie.Parent;
                arbre.SelectedNode = noeudPharmacie;
                Assert.Equal(2, liste.Objects.Cast<Produit>().Count());
            }
            finally
            {
                module.Close();
                DraverexController.ObjetPere = null;
                // Products are deleted before their pharmacy. On an unsaved pharmacy this loop is
                // expected to find nothing.
                foreach (Produit produit in aldarenDao.getProduitsByPharmacie(pharmacie))
                    communDao.delete(produit);
                // Id stays 0 when the save never happened, and then there is nothing to delete.
                if (pharmacie.Id != 0) communDao.delete(pharmacie);
            }
        }

        [Fact]
        public void Noeud_sans_objet_est_egal_a_lui_meme_seulement()
        {
            // Two year nodes with no linked object: Equals must hold only for the same instance,
            // not for another empty node.
            DRAVEREXTreeNode annee = new AnneeTreeNode();
            TreeNode parent = new TreeNode();
            parent.Nodes.Add(new AnneeTreeNode());
            parent.Nodes.Add(annee);
            Assert.True(annee.Equals(annee));
            Assert.False(annee.Equals(parent.Nodes[0]));
            // The node added second reports index 1, which needs it to be told apart from the
            // empty node added before it.
            Assert.Equal(1, annee.Index);
        }

        [Fact]
        public void Produit_de_reference_enregistre_se_rouvre_avec_ses_codes_de_delais()
        {
            // Id 99999 makes the object look already saved, and no save is clicked, so nothing is
            // written. CodeLait NON_CONCERNE must check the NC radio. An empty CodeViande with
            // DelaisViande 4 must check the meat-delay radio and show "4".
            ProduitRef produitRef = new ProduitRef { Id = 99999, Site = SiteBovin(), Nom = "Rouvert", Quantite = 10, CodeLait = Produit.NON_CONCERNE, CodeViande = "", DelaisViande = 4 };
            using (ProduitRefForm form = new ProduitRefForm())
            {
                form.produitRefBindingSource.DataSource = produitRef;
                form.load();
                form.Show();
                Application.DoEvents();
                Assert.True(Champ<RadioButton>(form, "radioButtonLaitNC").Checked);
                Assert.True(Champ<RadioButton>(form, "codeViandeRadioButton").Checked);
                Assert.Equal("4", Champ<Control>(form, "delaisViandeTextBox").Text);
            }
        }

        private static Filtre Filtre(string critere, string operateur, string valeur)
        {
            // Only the Code of the criterion and of the operator is set; the filter code is
            // expected to match on those codes.
            return new Filtre { Critere = new Critere { Code = critere }, Operateur = new Operateur { Code = operateur }, Valeur = valeur };
        }

        private static IEnumerable<string> RefsFiltrees(PharmacieTreeNode noeud, params Filtre[] filtres)
        {
            // Replaces the node's filter list, even when it is empty, before recomputing.
            noeud.FiltresProduits = filtres.ToList();
            noeud.ProduitsWithFilter();
            // Reads the node's private product list and sorts it, because the order is not
            // asserted.
            return Champ<List<Produit>>(noeud, "produits").Select(p => p.RefInterne).OrderBy(r => r);
        }

        [Fact]
        public void Filtres_de_la_pharmacie_montrent_le_stock_et_se_cumulent()
        {
            PharmacieTreeNode noeud = new PharmacieTreeNode("PharmacieTvlv");
            noeud.ObjetLie = Pharmacie(SiteBovin(), "Pharmacie bovins");

            // With the node's own default filters, PH1-000 stays hidden.
            noeud.ProduitsWithFilter();
            Assert.DoesNotContain("PH1-000", Champ<List<Produit>>(noeud, "produits").Select(p => p.RefInterne));
            // An explicitly empty filter list shows PH1-000, so the hiding comes from the default
            // filters.
            Assert.Contains("PH1-000", RefsFiltrees(noeud));
            // The filters add up: among refs starting with "PH1-00", only those with a quantity
            // above 61 are kept, which gives PH1-001 and PH1-003.
            Assert.Equal(new[] { "PH1-001", "PH1-003" },
                RefsFiltrees(noeud, Filtre("RefInterne", "COMMENCE", "PH1-00"), Filtre("Quantite", "SUPERIEUR", "61")));
        }

        internal static void Saisir(DataGridView grille, int colonne, Func<Control, object> saisie)
        {
            // Always row 0. BeginEdit(true) selects the cell text, and EditingControl exists only
            // while the edit is open.
            grille.CurrentCell = grille[colonne, 0];
            grille.BeginEdit(true);
            saisie(grille.EditingControl);
            // EndEdit returns false when the grid's validation rejects the value; the test then
            // fails here.
            Assert.True(grille.EndEdit());
        }

        /// <summary>Un clic de la souris sur la case de la première ligne, comme la grille le reçoit.</summary>
        internal static void Cliquer(DataGridView grille, int colonne)
        {
            // The click point is the centre of the cell. For a cell not displayed the rectangle is
            // empty and the point becomes 0,0.
            Rectangle cellule = grille.GetCellDisplayRectangle(colonne, 0, false);
            MouseEventArgs souris = new MouseEventArgs(MouseButtons.Left, 1, cellule.X + cellule.Width / 2, cellule.Y + cellule.Height / 2, 0);
            // The protected handlers run in down, up, click order, the same order the grid
            // receives from a real click.
            foreach (string evenement in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(evenement, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grille, new object[] { souris });
        }

        /// <summary>Filtre les produits de la pharmacie bovins par sa fenêtre : critère, opérateur et valeur saisis dans la grille.</summary>
        private static IEnumerable<string> FiltrerParLaFenetre(Func<Control, object> critere, Func<Control, object> operateur, Func<Control, object> valeur, bool operateurRepris = false)
        {
            PharmacieTreeNode noeud = new PharmacieTreeNode("PharmacieTvlv");
            noeud.ObjetLie = Pharmacie(SiteBovin(), "Pharmacie bovins");
            using (FiltrerProduitForm form = new FiltrerProduitForm())
            {
                // BindingList wraps the node's list without copying it, so rows typed in the grid
                // are the node's own filters.
                form.FiltresProduits = new System.ComponentModel.BindingList<Filtre>(noeud.FiltresProduits);
                form.initialiseComposants();
                // The form is shown and pumped so the grid has displayed cells that BeginEdit can
                // edit.
                form.Show();
                Application.DoEvents();
                DataGridView grille = Champ<DataGridView>(form, "dgvFiltresProduits");
                Saisir(grille, 0, critere);
                Saisir(grille, 1, operateur);
                Saisir(grille, 2, valeur);
                // Picking the operator again after the value checks that the value already chosen
                // survives it.
                if (operateurRepris) Saisir(grille, 1, operateur);
                return RefsFiltrees(noeud, form.FiltresProduits.ToArray());
            }
        }

        [Fact]
        public void Filtre_de_la_pharmacie_prend_un_critere_choisi_et_sa_valeur_saisie_dans_sa_fenetre()
        {
            // "Nom" CONTIENT "Amox" is expected to keep exactly these three refs of the bovine
            // pharmacy.
            Assert.Equal(new[] { "PH1-000", "PH1-001", "PH1-004" }, FiltrerParLaFenetre(
                c => ((ComboBox)c).SelectedItem = ((ComboBox)c).Items.Cast<Critere>().Single(x => x.Code == "Nom"),
                c => ((ComboBox)c).SelectedItem = ((ComboBox)c).Items.Cast<Operateur>().Single(x => x.Code == "CONTIENT"),
                c => c.Text = "Amox"));
        }

        [Fact]
        public void Annuler_le_filtre_apres_un_filtre_sans_produit_ramene_les_produits_de_la_pharmacie()
        {
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(PharmacieTvlv));
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                DRAVEREXObectListView liste = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                arbre.SelectedNode = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Élevage bovin laitier");
                PharmacieTreeNode noeud = (PharmacieTreeNode)arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Pharmacie bovins");
                arbre.SelectedNode = noeud;
                using (FiltrerProduitForm form = new FiltrerProduitForm())
                {
                    // The module name and the calling node are set so that applying the filter
                    // refreshes this module's list.
                    form.TvName = module.Name;
                    // The family code "AUCUNE" is expected to match no product, which leaves the
                    // list empty.
                    form.FiltresProduits = new System.ComponentModel.BindingList<Filtre> { Filtre("FamilleProd", "EGAL", "AUCUNE") };
                    form.PharmacieNodeAppelant = noeud;
                    form.initialiseComposants();
                    Clic(form, "UeAppliquerFiltre");
                }
                Assert.Empty(liste.Objects.Cast<object>());
                // ContextMenu.SourceControl returns this private field, which is normally set when
                // the menu is shown. The cancel handler reads it, so the field is set by hand.
                typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(noeud.ContextMenu, arbre);
                noeud.ContextMenu.MenuItems["CANCEL_FILTER"].PerformClick();
                // After cancelling, the list holds as many products as the DAO returns for the
                // pharmacy.
                Assert.Equal(aldarenDao.getProduitsByPharmacie((Pharmacie)noeud.ObjetLie).Count, liste.Objects.Cast<object>().Count());
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void Filtre_de_la_pharmacie_sur_l_ordonnance_montre_les_produits_prescrits_et_ignore_un_operateur_hors_critere()
        {
            Gestionnaire.SetUtilisateur("admin");
            Pharmacie pharmacie = Pharmacie(SiteBovin(), "Pharmacie bovins");
            Produit prescrit = new Produit { Pharmacie = pharmacie, Nom = "Amoxicilline 15 %", RefInterne = "PH1-ORD", RefOrdonnance = "ORD-2026-17", CodeSortie = "EN_STOCK", Quantite = 10 };
            // A prescribed product is saved so that the ordonnance filters have something to find;
            // the finally block deletes it.
            communDao.saveIsNew(prescrit);
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(PharmacieTvlv));
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                DRAVEREXObectListView liste = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                arbre.SelectedNode = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Élevage bovin laitier");
                PharmacieTreeNode noeud = (PharmacieTreeNode)arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "Pharmacie bovins");
                arbre.SelectedNode = noeud;
                // Before filtering, the list holds products without an ordonnance ref, so the
                // filter has something to remove.
                Assert.Contains(liste.Objects.Cast<Produit>(), p => p.RefOrdonnance == null);
                // The first set uses CONTIENT. The second pairs an exact ordonnance ref with Nom
                // SUPERIEUR "Z", which must not change the result.
                foreach (Filtre[] filtres in new[]
                {
                    new[] { Filtre("RefOrdonnance", "CONTIENT", "2026") },
                    new[] { Filtre("RefOrdonnance", "EGAL", "ORD-2026-17"), Filtre("Nom", "SUPERIEUR", "Z") }
                })
                {
                    using (FiltrerProduitForm form = new FiltrerProduitForm())
                    {
                        form.TvName = module.Name;
                        form.FiltresProduits = new System.ComponentModel.BindingList<Filtre>(filtres);
                        form.PharmacieNodeAppelant = noeud;
                        form.initialiseComposants();
                        Clic(form, "UeAppliquerFiltre");
                    }
                    // Both filter sets must leave only the prescribed product.
                    Assert.Equal(new[] { "PH1-ORD" }, liste.Objects.Cast<Produit>().Select(p => p.RefInterne));
                }
            }
            finally
            {
                module.Close();
                communDao.delete(prescrit);
            }
        }

        [Fact]
        public void Filtre_de_la_pharmacie_prend_la_famille_choisie_dans_la_liste_des_valeurs()
        {
            // The operator may be chosen again after the family: the family stays.
            foreach (bool operateurRepris in new[] { false, true })
                Assert.Equal(new[] { "PH1-002" }, FiltrerParLaFenetre(
                    c => ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact("Famille"),
                    c => ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact("différent de"),
                    c => ((ComboBox)c).SelectedIndex = ((ComboBox)c).FindStringExact("Antibiotique"), operateurRepris));
        }

        [Fact]
        public void Filtre_des_prelevements_qui_ne_laisse_rien_n_empeche_pas_le_suivant_de_montrer_les_bons()
        {
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(SuiviSanitaireElevageTvlv));
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                TreeNode uea = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                // The site node exists only once the UEA node is expanded; expanding the site
                // fills its year nodes.
                uea.Expand();
                SiteTreeNode noeud = uea.Nodes.OfType<SiteTreeNode>().Single(n => n.Site.NomBD == "GEEDOC");
                noeud.Expand();
                using (FiltrerPrelevementForm form = new FiltrerPrelevementForm())
                {
                    // "E-999" matches no sample, so the first apply must empty the site node.
                    form.FiltrePrelevements = new System.ComponentModel.BindingList<Filtre> { Filtre("NumEchantillon", "EGAL", "E-999") };
                    form.SiteNodeAppelant = noeud;
                    form.initialiseComposants();
                    Clic(form, "btnAppliquer_Click");
                    Assert.Empty(noeud.Nodes);
                    // The same filter object is edited in place and applied again from the same
                    // form. The second apply must rebuild the nodes after the empty result.
                    form.FiltrePrelevements[0].Valeur = "E-001";
                    Clic(form, "btnAppliquer_Click");
                }
                // The single sample "E-001" brings back one year node.
                Assert.Equal(new[] { "2024" }, noeud.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void Suppression_de_plusieurs_prelevements_selectionnes_dont_un_lot_les_supprime_tous()
        {
            Gestionnaire.SetUtilisateur("admin");
            Site site = SiteBovin();
            PrelevementDAO dao = new PrelevementDAO();
            // Sample "E-001" of the demo data lends every field except site, note, date and lot.
            Prelevement modele = dao.getPrelevementsBySite(site).Single(p => p.NumEchantillon == "E-001");
            BonLivraison bon = new BonLivraison { Site = site, Labo = modele.BonLivraison.Labo, Numero = "BL-LOT-SUPPR", Date = new DateTime(2023, 6, 1) };
            Lot lot = new Lot { Type = "PRELEVEMENT" };
            // The note and the lot are saved first, because the samples refer to them.
            communDao.saveIsNew(bon);
            communDao.saveIsNew(lot);
            // Deux prélèvements du lot, puis un prélèvement seul, dans l'ordre de la liste.
            foreach (int jour in new[] { 1, 2, 3 })
            {
                Prelevement prelevement = new Prelevement { Site = site };
                prelevement.copieInfo(modele);
                prelevement.BonLivraison = bon;
                prelevement.Date = new DateTime(2023, 6, jour);
                // Days 1 and 2 go into the lot; day 3 has no lot.
                prelevement.Lot = jour < 3 ? lot : null;
                communDao.saveIsNew(prelevement);
            }
            // Flushes the session and empties it, so the module reads the new samples from the
            // database.
            dao.flushAndClear();

            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(SuiviSanitaireElevageTvlv));
            List<Prelevement> restants;
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                DRAVEREXObectListView liste = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                arbre.SelectedNode = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                arbre.SelectedNode = arbre.SelectedNode.Nodes.OfType<SiteTreeNode>().Single(n => n.Site.Id == site.Id);
                arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "2023");
                // The delivery note node is picked by its linked object, not by its text.
                arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<DRAVEREXTreeNode>().Single(n => bon.Equals(n.ObjetLie));
                Assert.Equal(3, liste.Objects.Cast<Prelevement>().Count());
                liste.SelectedObjects = liste.Objects.Cast<Prelevement>().ToList();
                typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(liste.ContextMenu, liste);
                // The two Yes answers reply, in order, to the two message boxes the delete raises.
                SanitaireHopitalTests.dialogues(() => liste.ContextMenu.MenuItems["SUPPR"].PerformClick(),
                    SanitaireHopitalTests.message(DialogResult.Yes), SanitaireHopitalTests.message(DialogResult.Yes));
            }
            finally
            {
                module.Close();
                // The cleanup reloads what is left through the note, then deletes samples, lot and
                // note in that order.
                DraverexController.ObjetPere = null;
                dao.flushAndClear();
                restants = dao.getPrelevementsByBonLivraison(bon);
                restants.ForEach(p => communDao.delete(p));
                communDao.delete(lot);
                communDao.delete(bon);
            }
            // Checked after the cleanup, so the rows are removed even when the deletion leaves
            // some behind.
            Assert.Empty(restants);
        }

        [Fact]
        public void Transfert_deplace_la_quantite_vers_une_autre_pharmacie_de_l_unite()
        {
            Site site = SiteBovin();
            // Target pharmacy; the source is PS1-001 of the service pharmacy, which holds 50 in
            // the demo data.
            Pharmacie cible = Pharmacie(site, "Pharmacie bovins");
            Produit source = aldarenDao.getProduitsByPharmacie(Pharmacie(site, "Pharmacie du service bovins")).Single(p => p.RefInterne == "PS1-001");
            using (TransfertProduitForm form = new TransfertProduitForm())
            {
                form.load(source);
                Champ<ComboBox>(form, "comboBoxPharmacie").SelectedItem = cible;
                Champ<Control>(form, "textBoxQuantiteT").Text = "20";
                // Transférer prepares the move and Enregistrer writes it; both clicks are needed,
                // in this order.
                Clic(form, "btnTransferer_Click");
                Clic(form, "btnEnregistrer_Click");
            }
            Produit transfere = aldarenDao.getProduitsByPharmacie(cible).Single(p => p.RefInterne == "PS1-001");
            Assert.Equal(20f, transfere.Quantite);
            // 50 - 20 = 30 left in the source.
            Assert.Equal(30f, aldarenDao.getProduitsByPharmacie(source.Pharmacie).Single(p => p.RefInterne == "PS1-001").Quantite);
            communDao.delete(transfere);
            // Deleting the copy and saving the source back at 50 restores the demo stock for the
            // other tests.
            source.Quantite = 50;
            communDao.saveIsNew(source);
        }

        [Fact]
        public void Transfert_d_une_quantite_negative_est_refuse_et_ne_deplace_pas_le_stock()
        {
            Site site = SiteBovin();
            Pharmacie cible = Pharmacie(site, "Pharmacie bovins");
            Produit source = aldarenDao.getProduitsByPharmacie(Pharmacie(site, "Pharmacie du service bovins")).Single(p => p.RefInterne == "PS1-001");
            try
            {
                using (TransfertProduitForm form = new TransfertProduitForm())
                {
                    form.load(source);
                    Champ<ComboBox>(form, "comboBoxPharmacie").SelectedItem = cible;
                    Champ<Control>(form, "textBoxQuantiteT").Text = "-20";
                    // -20 must put the error on the quantity box, and the save clicked next must
                    // still move nothing.
                    Clic(form, "btnTransferer_Click");
                    Assert.Equal("La quantité ne peut pas être négative.",
                        Champ<ErrorProvider>(form, "errorProviderForm").GetError(Champ<Control>(form, "textBoxQuantiteT")));
                    Clic(form, "btnEnregistrer_Click");
                }
                // Empties the session so the quantities below come from the database, not from
                // cached objects.
                new ProduitDAO().flushAndClear();
                Assert.Equal(50f, aldarenDao.getProduitsByPharmacie(source.Pharmacie).Single(p => p.RefInterne == "PS1-001").Quantite);
                // Any copy in the target must total 0; a null quantity counts as 0.
                Assert.Equal(0f, aldarenDao.getProduitsByPharmacie(cible).Where(p => p.RefInterne == "PS1-001").Sum(p => p.Quantite ?? 0));
            }
            finally
            {
                // Deletes any copy a failed run may have left, and restores the source to 50.
                foreach (Produit transfere in aldarenDao.getProduitsByPharmacie(cible).Where(p => p.RefInterne == "PS1-001"))
                    communDao.delete(transfere);
                source.Quantite = 50;
                communDao.saveIsNew(source);
            }
        }
    }
}
