/*
 * Exercises the health modules and the windows their nodes open, against the demo database, by
 * driving real WinForms controls. Each test first sets the connected user with
 * Gestionnaire.SetUtilisateur, then opens a module through DraverexGestionnaire.GET_MODULE or
 * builds a form directly, clicks its buttons, and checks tree nodes, list objects, stored rows or
 * validation messages. The helpers find controls and nodes by exact name or text, and read
 * ErrorProvider messages through reflection. Tests that create rows tag them with Suffixe and
 * delete them in finally blocks. The static DraverexController.ObjetPere and
 * Gestionnaire.animauxEnCours are shared state that tests set and reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using draverex;
using sime.commun.business;
using sime.commun.dao;
using sime.commun.form;
using sime.commun.helper;
using sime.commun.treeNode;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using sime.sanitaire.treeNode;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Les modules sanitaires (menu Sanitaire, laboratoires, listes paramétrables) et les fenêtres
    /// qu'ouvrent leurs noeuds, sur la base de démonstration.
    /// </summary>
    public class SanitaireModulesTests
    {
        /// <summary>
        /// Last six digits of the tick count, taken once when the class loads and shared by every
        /// test in the run. For example, ticks ending in 4821937 give "821937", and ticks ending in
        /// 0000042 give "42" because leading zeros are dropped. Appended to created names so they
        /// differ from rows left by earlier runs.
        /// </summary>
        private static readonly string Suffixe = (DateTime.Now.Ticks % 1000000).ToString();

        /// <summary>
        /// Searches every nested control, not just direct children. Single throws when the name
        /// matches no control or several, so a renamed or duplicated control fails the test rather
        /// than returning the wrong one.
        /// </summary>
        private static T Controle<T>(Form form, string nom) where T : Control
        {
            return (T)form.Controls.Find(nom, true).Single();
        }

        private static string Erreur(Form form, string nomControle)
        {
            // Scans only the non-public instance fields of the form's type whose declared type is
            // exactly ErrorProvider, and reads each provider's message for the named control.
            foreach (ErrorProvider errorProvider in form.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(ErrorProvider)).Select(f => f.GetValue(form)))
            {
                string erreur = errorProvider.GetError(Controle<Control>(form, nomControle));
                // A form may hold several providers, so the first non-empty message wins. An empty
                // string is returned when no provider reports an error.
                if (erreur != "") return erreur;
            }
            return "";
        }

        private static TreeNode Noeud(TreeNodeCollection noeuds, string texte)
        {
            // Matches the exact text among direct children only, not deeper descendants. It fails
            // when no child or more than one child carries that text.
            return noeuds.Cast<TreeNode>().Single(n => n.Text == texte);
        }

        private static TreeView Arbre(DRAVEREXTvlv module)
        {
            // The module's tree is located by its control name, wherever it sits in the module's
            // control hierarchy.
            return (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
        }

        /// <summary>
        /// Each row gives the expected presence of the three Sanitaire entries for one login. The
        /// animalier login sees none of them.
        /// </summary>
        [Theory]
        [InlineData("admin", true, true, true)]
        [InlineData("eleveur", true, false, true)]
        [InlineData("animalier", false, false, false)]
        public void Menu_sanitaire_selon_les_roles(string login, bool laboratoires, bool listes, bool anses)
        {
            Gestionnaire.SetUtilisateur(login);
            using (SimePrincipal simePrincipal = new SimePrincipal())
            {
                // The menu is built from the user set just before, so SetUtilisateur must come
                // before InitDonneesUtilisateur.
                Gestionnaire.InitDonneesUtilisateur(simePrincipal);
                ToolStripMenuItem sanitaire = (ToolStripMenuItem)simePrincipal.MainMenuStrip.Items["menuSanitaire"];
                List<string> entrees = sanitaire.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                Assert.Equal(laboratoires, entrees.Contains("Laboratoires"));
                Assert.Equal(listes, entrees.Contains("Listes paramétrables"));
                Assert.Equal(anses, entrees.Contains("Produits de l'ANSES"));
                // The Sanitaire menu must be available exactly when at least one entry remains,
                // and hidden when the list is empty.
                Assert.Equal(entrees.Count > 0, sanitaire.Available);
            }
        }

        [Fact]
        public void Laboratoires_par_unite_un_laboratoire_cree_sous_une_unite_y_parait_et_en_disparait_supprime()
        {
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(LaboTvlv));
            try
            {
                // UEA is expanded before its children are read, and it must already list the
                // seeded departmental laboratory.
                TreeNode uea = Noeud(Arbre(module).Nodes, "UEA");
                uea.Expand();
                Assert.Contains(uea.Nodes.Cast<TreeNode>(), n => n.Text == "Laboratoire départemental d'analyses");

                Unite unite = new UniteDAO().getUnites().Single(u => u.Nom == "UEA");
                Labo labo = new Labo { Nom = "Labo " + Suffixe, Unite = unite };
                // ObjetPere is set to the unit both before saving and before deleting. The open
                // module's tree is then expected to gain and lose the labo's node without being
                // reloaded.
                DraverexController.ObjetPere = unite;
                new LaboDAO().save(labo);
                // IsType checks the exact node class, so a plain TreeNode with the right text
                // would not pass.
                Assert.IsType<LaboTreeNode>(Noeud(uea.Nodes, "Labo " + Suffixe));

                DraverexController.ObjetPere = unite;
                new LaboDAO().delete(labo);
                Assert.DoesNotContain(uea.Nodes.Cast<TreeNode>(), n => n.Text == "Labo " + Suffixe);
            }
            finally
            {
                // Closing in finally keeps the module from staying open for later tests when an
                // assertion fails.
                module.Close();
            }
        }

        [Fact]
        public void Historique_double_clic_sur_un_site_de_la_liste_d_une_unite_repliee_ouvre_le_site()
        {
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(HistoEvenementsTvLv));
            try
            {
                module.Show();
                TreeView arbre = Arbre(module);
                arbre.SelectedNode = Noeud(arbre.Nodes, "UEA");
                // UEA is collapsed so the site's node is not shown. The test checks that a
                // double-click in the list still reaches and selects that node.
                arbre.SelectedNode.Collapse();
                DRAVEREXObectListView liste = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                liste.SelectedObject = liste.Objects.Cast<Site>().Single(s => s.Nom == "Élevage ovin");
                // OnDoubleClick is protected on Control, so it is invoked through reflection with
                // EventArgs.Empty, raising the list's DoubleClick as a user would.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(liste, new object[] { EventArgs.Empty });
                // FullPath joins node texts with the tree's default backslash separator.
                Assert.Equal(@"UEA\Élevage ovin", arbre.SelectedNode.FullPath);
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void Retour_apres_un_noeud_choisi_de_nouveau_revient_au_noeud_vu_avant_lui()
        {
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(HistoEvenementsTvLv));
            try
            {
                module.Show();
                TreeView arbre = Arbre(module);
                TreeNode uea = Noeud(arbre.Nodes, "UEA");
                arbre.SelectedNode = uea;
                uea.Expand();
                // After UEA, the visits are ovin, bovin, then ovin again. One Retour must lead
                // back to bovin, and a second one to UEA, skipping the first ovin visit.
                foreach (string site in new[] { "Élevage ovin", "Élevage bovin laitier", "Élevage ovin" })
                    arbre.SelectedNode = Noeud(uea.Nodes, site);
                Controle<Button>(module, "btnRetour").PerformClick();
                Assert.Equal(@"UEA\Élevage bovin laitier", arbre.SelectedNode.FullPath);
                Controle<Button>(module, "btnRetour").PerformClick();
                Assert.Equal("UEA", arbre.SelectedNode.FullPath);
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void Historique_filtre_sur_un_type_choisi_dans_sa_fenetre_garde_les_evenements_du_site_de_ce_type()
        {
            Gestionnaire.SetUtilisateur("admin");
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(HistoEvenementsTvLv));
            try
            {
                module.Show();
                TreeView arbre = Arbre(module);
                TreeNode uea = Noeud(arbre.Nodes, "UEA");
                uea.Expand();
                arbre.SelectedNode = Noeud(uea.Nodes, "Élevage bovin laitier");
                // This node class comes from the sime.sanitaire.treenode namespace, spelled in
                // lower case and distinct from the imported sime.sanitaire.treeNode. Hence the
                // fully qualified cast.
                sime.sanitaire.treenode.SiteHistoTreeNode noeud = (sime.sanitaire.treenode.SiteHistoTreeNode)arbre.SelectedNode;
                // Clicking the node's Filtrer item opens a FiltrerEventForm, which is then looked
                // up among the open forms. Single fails unless exactly one is open.
                noeud.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Filtrer").PerformClick();
                FiltrerEventForm form = Application.OpenForms.OfType<FiltrerEventForm>().Single();
                ComboBox criteres = Controle<ComboBox>(form, "comboBoxCritere");
                criteres.SelectedIndex = criteres.FindStringExact("Type");
                ComboBox types = Controle<ComboBox>(form, "comboBoxType");
                types.SelectedIndex = types.FindStringExact("Traitement");
                // Ajouter adds the chosen criterion to the filter, and only Filtrer then applies
                // it to the node.
                Controle<Button>(form, "btnAjouter").PerformClick();
                Controle<Button>(form, "btnFiltrer").PerformClick();

                // Expected result: ids of the site's events whose stored type code is "TRAIT",
                // sorted, which the test pairs with the label "Traitement" chosen above.
                int[] traitements = new EvenementDAO().getEvenementsBySite((Site)noeud.ObjetLie).Where(e => e.Type == "TRAIT").Select(e => e.Id).OrderBy(id => id).ToArray();
                // Guards against both sides being empty, which would let the next comparison pass
                // trivially.
                Assert.NotEmpty(traitements);
                // Both sides are sorted, so node order does not matter. Every child must be an
                // event node carrying an Evenement.
                Assert.Equal(traitements, noeud.Nodes.Cast<DRAVEREXTreeNode>().Select(n => ((Evenement)n.ObjetLie).Id).OrderBy(id => id));
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void Laboratoire_sans_nom_refuse_avec_le_message_de_la_fenetre()
        {
            Gestionnaire.SetUtilisateur("admin");
            // The labo has a unit but no name, so saving must be refused.
            Labo labo = new Labo { Unite = new UniteDAO().getUnites().First() };
            using (LaboForm form = new LaboForm())
            {
                // The binding source gets the labo before load, so the window's fields are bound
                // to it.
                form.laboBindingSource.DataSource = labo;
                form.load();
                form.Show();
                Controle<Button>(form, "btnEnregistrer").PerformClick();
                // An Id still at 0 shows nothing was stored, and a window that stays visible shows
                // the save was refused rather than closed.
                Assert.Equal(0, labo.Id);
                Assert.True(form.Visible);
                Assert.Equal("Le nom du laboratoire est obligatoire", Erreur(form, "metroTextBoxNom"));
            }
        }

        [Fact]
        public void Liste_parametrable_une_categorie_une_liste_et_un_element_crees_par_leurs_fenetres_paraissent_dans_le_module()
        {
            Gestionnaire.SetUtilisateur("admin");
            ListeDAO listeDAO = new ListeDAO();
            CategListe categorie = new CategListe();
            // The three objects are linked in memory before any save. Each one gets a non-zero Id
            // only once its window stores it.
            Liste liste = new Liste { CategListe = categorie };
            Element element = new Element { Liste = liste };
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(ListesTvlv));
            try
            {
                using (CategListeForm form = new CategListeForm())
                {
                    form.categListeBindingSource.DataSource = categorie;
                    form.load();
                    form.Show();
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                    // The first click, with an empty libellé, must leave the category unsaved and
                    // flag textBoxLibelle.
                    Assert.Equal(0, categorie.Id);
                    Assert.Equal("Le libellé de la catégorie est obligatoire", Erreur(form, "textBoxLibelle"));
                    Controle<TextBox>(form, "textBoxLibelle").Text = "Catégorie " + Suffixe;
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                }
                Assert.NotEqual(0, categorie.Id);
                // The module is reloaded so the new root category appears. The list and the
                // element are expected under their expanded parents without a reload, with
                // ObjetPere pointing to the parent.
                module.load();
                TreeNode noeudCategorie = Noeud(Arbre(module).Nodes, "Catégorie " + Suffixe);
                noeudCategorie.Expand();

                DraverexController.ObjetPere = categorie;
                using (TypeListeForm form = new TypeListeForm())
                {
                    form.typeListeBindingSource.DataSource = liste;
                    form.load();
                    form.Show();
                    Controle<TextBox>(form, "textBoxLibelle").Text = "Liste " + Suffixe;
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                    // With only the libellé filled in, the missing code is the error reported.
                    Assert.Equal("Le code de la liste est obligatoire", Erreur(form, "textBoxCode"));
                    Controle<TextBox>(form, "textBoxCode").Text = "L" + Suffixe;
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                }
                TreeNode noeudListe = Noeud(noeudCategorie.Nodes, "Liste " + Suffixe);
                noeudListe.Expand();

                DraverexController.ObjetPere = liste;
                using (ListeForm form = new ListeForm())
                {
                    form.listeBindingSource.DataSource = element;
                    form.load();
                    form.Show();
                    Controle<TextBox>(form, "textBoxCode").Text = "E" + Suffixe;
                    Controle<TextBox>(form, "textBoxLibelle").Text = "Élément " + Suffixe;
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                }
                Assert.IsType<ElementTreeNode>(Noeud(noeudListe.Nodes, "Élément " + Suffixe));
                // Looks the list up again by its code and expects exactly one element, carrying
                // the code typed in the window.
                Assert.Equal("E" + Suffixe, listeDAO.getElementsByListe(listeDAO.getListeByCode("L" + Suffixe)).Single().Code);
            }
            finally
            {
                module.Close();
                // ObjetPere is static, so it is cleared to keep it from leaking into the next
                // tests.
                DraverexController.ObjetPere = null;
                // Rows are deleted from child to parent (element, list, category), and only those
                // whose Id shows they were stored.
                if (element.Id != 0) listeDAO.delete(element);
                if (liste.Id != 0) listeDAO.delete(liste);
                if (categorie.Id != 0) listeDAO.delete(categorie);
            }
        }

        [Fact]
        public void Utilisateur_supprime_quitte_l_arbre_et_la_liste_meme_apres_l_ouverture_du_site_dans_un_autre_module()
        {
            Gestionnaire.SetUtilisateur("admin");
            Site site = new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == "SIVOL");
            Utilisateur utilisateur = new Utilisateur { Nom = "Partant" + Suffixe, Prenom = "Jean" };
            UsrDAO usrDAO = new UsrDAO();
            // ObjetPere is cleared so the new user is saved with no parent object from an earlier
            // test.
            DraverexController.ObjetPere = null;
            new UtilisateurDAO().save(utilisateur);
            // Links the new user to the SIVOL site with the ANIMALIER role, active ("O"), so the
            // user shows as a child of the site's node.
            usrDAO.save(new Usr { Site = site, Utilisateur = utilisateur, Role = new RoleDAO().getRoles().Single(r => r.Code == "ANIMALIER"), Actif = "O" });
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(PersonneTvlv));
            // A second module, the pharmacies, is opened and its UEA expanded. The deletion must
            // still update the first module afterwards.
            DRAVEREXTvlv pharmacies = DraverexGestionnaire.GET_MODULE(typeof(PharmacieTvlv));
            try
            {
                module.Show();
                TreeView arbre = Arbre(module);
                DRAVEREXObectListView liste = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                arbre.SelectedNode = Noeud(arbre.Nodes, "UEA");
                // Selects UEA's "Élevage ovin" child and keeps that node for the checks that
                // follow.
                TreeNode noeudSite = arbre.SelectedNode = Noeud(arbre.SelectedNode.Nodes, "Élevage ovin");
                pharmacies.Show();
                Noeud(Arbre(pharmacies).Nodes, "UEA").Expand();

                TreeNode noeudUtilisateur = Noeud(noeudSite.Nodes, "Partant" + Suffixe + " Jean");
                // SourceControl is normally set only when the menu is shown, so the private field
                // src_control is set to the tree. The menu's handler then sees the tree as the
                // source of the click.
                typeof(ContextMenu).GetField("src_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(noeudUtilisateur.ContextMenu, arbre);
                // The click runs through SanitaireHopitalTests.dialogues, with
                // message(DialogResult.Yes) passed alongside it for the confirmation dialog.
                SanitaireHopitalTests.dialogues(() => noeudUtilisateur.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Supprimer Utilisateur").PerformClick(),
                    SanitaireHopitalTests.message(DialogResult.Yes));
                // Removal is checked in three places: the database, the site's tree node and the
                // module's list.
                Assert.DoesNotContain(utilisateur, new UtilisateurDAO().getUtilisateursBySite(site));
                Assert.DoesNotContain(noeudSite.Nodes.Cast<TreeNode>(), n => n.Text == "Partant" + Suffixe + " Jean");
                Assert.DoesNotContain(utilisateur, liste.Objects.Cast<object>());
            }
            finally
            {
                pharmacies.Close();
                module.Close();
                // Cleanup runs only when the user is still attached to the site. It deletes the
                // Usr links first, then the user.
                if (new UtilisateurDAO().getUtilisateursBySite(site).Contains(utilisateur))
                {
                    foreach (Usr usr in usrDAO.getUsrByUtilisateurEtSite(utilisateur, site))
                        usrDAO.delete(usr);
                    new UtilisateurDAO().delete(utilisateur);
                }
            }
        }

        [Fact]
        public void Nouvel_utilisateur_d_un_site_enregistre_avec_son_role_puis_un_second_role_par_la_fenetre_des_roles()
        {
            Gestionnaire.SetUtilisateur("admin");
            Site site = new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == "SIVOL");
            // An empty name together with no role selected makes the first save fail on both
            // fields.
            Utilisateur utilisateur = new Utilisateur { Nom = "" };
            UsrDAO usrDAO = new UsrDAO();
            try
            {
                using (UtilisateurForm form = new UtilisateurForm())
                {
                    form.Utilisateur = utilisateur;
                    form.SitePere = site;
                    // Utilisateur and SitePere are assigned before initialiseComposants, which
                    // builds the window from them.
                    form.initialiseComposants();
                    form.Show();
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                    Assert.Equal(0, utilisateur.Id);
                    Assert.Equal("Le nom de l'utilisateur est obligatoire", Erreur(form, "textBoxNom"));
                    // One refused click reports both errors at once, each on its own control.
                    Assert.Equal("Le rôle sur le site est obligatoire", Erreur(form, "comboBoxRole"));

                    Controle<TextBox>(form, "textBoxNom").Text = "Testeur" + Suffixe;
                    ComboBox roles = Controle<ComboBox>(form, "comboBoxRole");
                    roles.SelectedItem = roles.Items.Cast<Role>().Single(r => r.Code == "ANIMALIER");
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                }
                Assert.NotEqual(0, utilisateur.Id);
                Assert.Contains(new UtilisateurDAO().getUtilisateursBySite(site), u => u.Nom == "Testeur" + Suffixe);

                // A second link for the same user and site, whose role is chosen in UsrForm.
                Usr usr = new Usr { Site = site, Utilisateur = utilisateur };
                using (UsrForm form = new UsrForm())
                {
                    form.Usr = usr;
                    form.Show();
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                    Assert.Equal("Le rôle est obligatoire", Erreur(form, "comboBoxRole"));
                    ComboBox roles = Controle<ComboBox>(form, "comboBoxRole");
                    roles.SelectedItem = roles.Items.Cast<Role>().Single(r => r.Code == "VETO");
                    Controle<Button>(form, "btnEnregistrer").PerformClick();
                }
                // After both saves the user holds two links on the site; the codes are sorted so
                // link order does not matter.
                Assert.Equal(new[] { "ANIMALIER", "VETO" }, usrDAO.getUsrByUtilisateurEtSite(utilisateur, site).Select(u => u.Role.Code).OrderBy(c => c));
            }
            finally
            {
                // Only a stored user is cleaned up: all its links on the site first, then the
                // user.
                if (utilisateur.Id != 0)
                {
                    foreach (Usr usr in usrDAO.getUsrByUtilisateurEtSite(utilisateur, site))
                        usrDAO.delete(usr);
                    new UtilisateurDAO().delete(utilisateur);
                }
            }
        }

        [Fact]
        public void Valeurs_de_la_seconde_localisation_sont_celles_des_animaux_ayant_exactement_une_des_valeurs_choisies_de_la_premiere()
        {
            Gestionnaire.SetUtilisateur("admin");
            Site site = new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == "TEST");
            // A copy of the shared list of current animals, restored in finally so other tests see
            // it unchanged.
            List<sime.commun.business.Animal> avant = Gestionnaire.animauxEnCours.ToList();
            try
            {
                Gestionnaire.animauxEnCours.Clear();
                // Three animals on the TEST site in buildings "12", "2" and "3", each with its own
                // cell.
                Gestionnaire.animauxEnCours.Add(new AnimalTest { Id = "LOC" + Suffixe + "1", Site = site, Batiment = "12", Cellule = "C12" });
                Gestionnaire.animauxEnCours.Add(new AnimalTest { Id = "LOC" + Suffixe + "2", Site = site, Batiment = "2", Cellule = "C2" });
                Gestionnaire.animauxEnCours.Add(new AnimalTest { Id = "LOC" + Suffixe + "3", Site = site, Batiment = "3", Cellule = "C3" });
                ListeDAO dao = new ListeDAO();
                // Choosing building "12" gives only C12, not C2, even though "2" appears inside
                // "12", so values match whole.
                Assert.Equal(new[] { "C12" }, dao.getValeurs("Batiment", "12", "Cellule", site));
                // Semicolon-separated choices "12;3" give C12 and C3, the cells of animals whose
                // building equals one of those values.
                Assert.Equal(new[] { "C12", "C3" }, dao.getValeurs("Batiment", "12;3", "Cellule", site));
            }
            finally
            {
                // Restores the saved animals even when an assertion failed.
                Gestionnaire.animauxEnCours.Clear();
                foreach (sime.commun.business.Animal animal in avant)
                    Gestionnaire.animauxEnCours.Add(animal);
            }
        }

        /// <summary>Applique les filtres d'animaux par la fenêtre de filtre du site, comme son menu « Filtrer » l'ouvre.</summary>
        private static void FiltrerAnimaux(SiteTreeNode noeud, params Filtre[] filtres)
        {
            // The filters are copied into a BindingList and the calling node is set before
            // initialiseComposants, then Appliquer runs once. The window is disposed afterwards.
            using (FiltrerAnimalForm filtrer = new FiltrerAnimalForm())
            {
                filtrer.Filtres = new BindingList<Filtre>(filtres.ToList());
                filtrer.SiteNodeAppelant = noeud;
                filtrer.initialiseComposants();
                filtrer.Show();
                Controle<Button>(filtrer, "btnAppliquer").PerformClick();
            }
        }

        [Fact]
        public void Filtre_des_animaux_d_un_site_ignore_un_operateur_que_son_critere_ne_connait_pas_et_applique_le_filtre_suivant()
        {
            Gestionnaire.SetUtilisateur("admin");
            // SUPERIEUR is taken from the list of greater-than and less-than operators, to be
            // paired with criteria that do not offer it.
            Operateur superieur = new OperateurDAO().getSupEtInf().Single(o => o.Code == "SUPERIEUR");
            Filtre femelles = new Filtre { Critere = new Critere(Critere.SEXE, Critere.SEXE_LIB), Operateur = new OperateurDAO().getEgal(), Valeur = "f" };
            DRAVEREXTvlv module = DraverexGestionnaire.GET_MODULE(typeof(SuiviSanitaireTvlv));
            try
            {
                module.Show();
                TreeNode uea = Noeud(Arbre(module).Nodes, "UEA");
                uea.Expand();
                SiteTreeNode noeud = uea.Nodes.OfType<SiteTreeNode>().Single(n => n.Site.NomBD == "GEEDOC");

                // The sex criterion paired with SUPERIEUR is expected to be skipped, so only the
                // females filter applies and leaves two cows.
                FiltrerAnimaux(noeud, new Filtre { Critere = new Critere(Critere.SEXE, Critere.SEXE_LIB), Operateur = superieur, Valeur = "m" }, femelles);
                Assert.Equal(new[] { "250001000000101", "250001000000102" }, noeud.Animaux.Select(a => a.Numero).OrderBy(n => n));
                // The node's children match the filtered animals, one per animal.
                Assert.Equal(2, noeud.Nodes.Count);

                // The presence date is offered with "supérieur ou égal à" in the window.
                FiltrerAnimaux(noeud, new Filtre { Critere = new Critere(Critere.DATE_PRESENCE, Critere.DATE_PRESENCE_LIB), Operateur = superieur, Valeur = DateTime.Today.ToString("dd/MM/yyyy") }, femelles);
                // The same two cows are expected, so the presence date paired with SUPERIEUR is
                // skipped in the same way.
                Assert.Equal(new[] { "250001000000101", "250001000000102" }, noeud.Animaux.Select(a => a.Numero).OrderBy(n => n));
            }
            finally
            {
                // Closed in finally so the health follow-up module does not stay open after a
                // failure.
                module.Close();
            }
        }
    }
}
