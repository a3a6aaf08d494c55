/*
 * Drives the feeding forms and views against the demo database under a chosen login. The tests
 * check the feeding menu, a validation message, the weekly consumption figures, and the admin
 * lists of window rights and user roles. Each test first sets the current user with
 * Gestionnaire.SetUtilisateur, because the sites, menus and rights it reads come from that shared
 * user state. Tests that use the admin lists set the static IsRunning property of sime.Program to
 * true by reflection and set it back to false at the end. They also remove the rows they create,
 * or put back a role whose delete went through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.alimentation.form.administration.business;
using sime.alimentation.form.distribution;
using sime.alimentation.form.distribution.offertRefus;
using sime.alimentation.vues.distribution.consommationsSemaine;
using sime.alimentation.business.distribution.lignes;
using sime.commun.form;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.form;
using sime.commun_alimentation.services;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// The feeding menu of an animal keeper, planned offers without a feed, the demo week of the dairy site as the
    /// herd source gives its animals, and a new window right listed at once.
    /// </summary>
    public class DroitsEtDonneesDemoTests
    {
        /// <summary>
        /// Sets the login, then takes the site coded BOVL from that user's sites. Single throws
        /// when the user has none or more than one, so a test fails early if the demo data does not
        /// match.
        /// </summary>
        private static Site_Alimentation SiteBovin(string login)
        {
            Gestionnaire.SetUtilisateur(login);
            return Gestionnaire.UtilisateurConnecteAlimentation.Sites.Single(s => s.Code == "BOVL");
        }

        /// <summary>
        /// Reads a non-public instance field by name and casts it. A wrong name makes GetField
        /// return null and the call throw; a wrong type throws InvalidCastException.
        /// </summary>
        private static T Champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        [Fact]
        public void Animalier_n_a_que_le_module_des_distributions_avec_sa_saisie()
        {
            // The login must be set before the principal window is built and initialised, because
            // the menu is checked against this user.
            Gestionnaire.SetUtilisateur("animalier");
            using (SimePrincipal simePrincipal = new SimePrincipal())
            {
                // The menu is read only after InitDonneesUtilisateur has run on the principal
                // window for the login set above.
                Gestionnaire.InitDonneesUtilisateur(simePrincipal);
                ToolStripMenuItem alimentation = (ToolStripMenuItem)simePrincipal.MainMenuStrip.Items["menuAlimentation"];
                Assert.True(alimentation.Available);
                // The feeding dropdown must hold exactly one item, Distributions. Any other entry
                // shown to this login fails the sequence comparison.
                Assert.Equal(new[] { "Distributions" }, alimentation.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

                // Clicking the only item opens the module as an MDI child. Single then checks that
                // exactly one such child exists.
                alimentation.DropDownItems[0].PerformClick();
                AnimauxParLotsAlimentationTvlv module = simePrincipal.MdiChildren.OfType<AnimauxParLotsAlimentationTvlv>().Single();
                // Passing true makes Find search nested controls, so the toolbar is found wherever
                // it sits inside the module.
                ToolStrip barre = (ToolStrip)module.Controls.Find("toolStrip", true).Single();
                Assert.Contains("Offerts/Refus", barre.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // The module is closed inside the using block, before the principal window that
                // owns it is disposed.
                module.Close();
            }
        }

        [Fact]
        public void Offerts_previsionnels_sans_aliment_montrent_le_message_du_service()
        {
            Site_Alimentation site = SiteBovin("animalier");
            string message = null;
            // The offers form gets a set holding one animal, named by its string id, on the dairy
            // site.
            using (OffertsPrevisionnelsForm form = new OffertsPrevisionnelsForm(site, new HashSet<Animal> { new AnimalGeedoc(site, "FR6300101;E1;3") }))
            {
                form.Show();
                // Index -1 clears the feed choice, so validation runs with no feed selected.
                Champ<ComboBox>(form, "comboBoxAliment").SelectedIndex = -1;
                // The helper performs the click and passes each dialog shown to the callback. The
                // callback reads the box's text from its private msgbox_text field and closes the
                // box with OK.
                SanitaireHopitalTests.dialogues(() => Champ<Button>(form, "boutonValider").PerformClick(), f =>
                {
                    message = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                // The form is still visible, so the refused validation did not close it.
                Assert.True(form.Visible);
            }
            // The message is checked after the using block, so the form is disposed even when no
            // dialog appeared. In that case message stays null and Contains fails.
            Assert.Contains("Un aliment est obligatoire.", message);
        }

        [Fact]
        public void Semaine_de_demonstration_donne_les_consommations_des_animaux_du_lot()
        {
            // The breeder login is used because this user's sites include the dairy one.
            Site_Alimentation site = SiteBovin("eleveur");
            DateTime lundi = new DateTime(2024, 3, 4);
            // The site's lots for that Monday come back keyed by type. The physical lot coded LP1
            // is picked, and the cast to LotPhysique is needed to read its code.
            AbstractLotAnimaux stabulation = ServicesCommun.GetAnimalService().GetLotsAnimauxParTypes(site, lundi)[TypeEntiteAnimal.LOT_PHYSIQUE]
                .Single(l => ((LotPhysique)l).Code == "LP1");
            ConsommationsSemaineVue vue = new ConsommationsSemaineVue(stabulation);
            // Data for the week starting on that Monday is loaded. IsDonnees must be true before
            // any line is read.
            vue.RechercherDonnees(lundi);
            Assert.True(vue.IsDonnees);

            IDictionary<AbstractEntiteAnimal, IList<LigneConsommationsSemaine>> lignes = vue.GetLignesConsommationsSemaine();
            // Lines are grouped per animal. The animal with the same id as in the offers test is
            // taken, and its single line whose column 1 contains Foin is the hay line.
            LigneConsommationsSemaine foin = lignes.Single(l => l.Key.Id == "FR6300101;E1;3").Value.Single(l => l.ValeursColonnes[1].Valeur.Contains("Foin"));
            // Animal, feed, then Monday offered, refused, consumed.
            Assert.Equal(new[] { "12", "1.5", "10.5" }, foin.ValeursColonnes.Skip(2).Take(3).Select(v => v.Valeur.Replace(',', '.')));
        }

        [Fact]
        public void Nouveau_droit_de_fenetre_liste_des_son_enregistrement()
        {
            // The admin login is needed to open the window-rights list and save a new right.
            Gestionnaire.SetUtilisateur("admin");
            // The list's vue reads its rights only in the running program.
            PropertyInfo isRunning = typeof(sime.Program).GetProperty("IsRunning");
            // IsRunning is a static property, so the target is null. It is set back to false at
            // the end of the test.
            isRunning.SetValue(null, true);
            // The window stays undisposed: nothing takes the list's links out of the framework, and a
            // later save of a right refreshes the list.
            Form fenetre = new Form();
            {
                // The list control fills the window and is initialised before the window is shown.
                AdminDroitsFenetres table = new AdminDroitsFenetres { Dock = DockStyle.Fill };
                fenetre.Controls.Add(table);
                table.Init();
                fenetre.Show();
                // Clicking boutonNouveau opens a DroitsFenetreForm, which the wrapped callback
                // fills in. It picks the window whose full name ends with .AlimentForm and the
                // SUPER role, checks the display right, and saves. Each Single requires exactly
                // one matching entry in its combo.
                SanitaireHopitalTests.dialogues(() => ((Button)table.Controls.Find("boutonNouveau", true).Single()).PerformClick(),
                    SanitaireHopitalTests.fenetre<DroitsFenetreForm>(f =>
                    {
                        ComboBox fenetres = (ComboBox)f.Controls.Find("comboBoxFenetre", true).Single();
                        fenetres.SelectedItem = fenetres.Items.OfType<Fenetre>().Single(o => o.FullName.EndsWith(".AlimentForm"));
                        ComboBox roles = (ComboBox)f.Controls.Find("comboBoxRole", true).Single();
                        roles.SelectedItem = roles.Items.OfType<Role_Alimentation>().Single(r => r.Code == "SUPER");
                        ((CheckBox)f.Controls.Find("checkBoxDroitAffichage", true).Single()).Checked = true;
                        ((Button)f.Controls.Find("boutonEnregistrer", true).Single()).PerformClick();
                    }));

                // The list is read without any reload. SingleOrDefault gives null when the save is
                // not shown and throws when the SUPER right appears twice.
                DroitsFenetre nouveau = table.ObjectListView.Objects.Cast<DroitsFenetre>().SingleOrDefault(d => d.Role.Code == "SUPER");
                Assert.NotNull(nouveau);
                // The new right is deleted through the service, so the demo rights are as before
                // for the next tests.
                ServicesCommun.GetDroitsFenetreService().Supprimer(nouveau);
                fenetre.Hide();
            }
            isRunning.SetValue(null, false);
        }

        [Fact]
        public void Nouveau_role_d_un_utilisateur_du_site_est_liste_une_fois()
        {
            // As in the rights test, the admin login and IsRunning set to true are needed before
            // the users module is built.
            Gestionnaire.SetUtilisateur("admin");
            // The module's vue reads the units through its services only in the running program.
            PropertyInfo isRunning = typeof(sime.Program).GetProperty("IsRunning");
            isRunning.SetValue(null, true);
            // GetModule returns the users module typed as DRAVEREXTvlv; it is shown below so its
            // controls exist.
            DRAVEREXTvlv module = DraverexGestionnaire.GetModule(typeof(UtilisateursTvlv));
            Usr_Alimentation nouveau = null;
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                // Starting from the root node UEA, each pass expands the current node and selects
                // its child with the next text, first the site and then the user. Selecting the
                // user node fills the list on the right.
                TreeNode noeud = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                foreach (string texte in new[] { "\u00c9levage ovin", "Durand Paul" })
                {
                    noeud.Expand();
                    arbre.SelectedNode = noeud = noeud.Nodes.Cast<TreeNode>().Single(n => n.Text == texte);
                }
                // The menu builds its items when it pops up.
                typeof(ContextMenu).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(noeud.ContextMenu, new object[] { EventArgs.Empty });
                // The menu items exist only after the popup call above. The one whose text reads
                // "Nouveau rôle" opens the role form.
                noeud.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Nouveau r\u00f4le").PerformClick();
                // Application.OpenForms is searched because the form is opened by the menu
                // handler, not by the test.
                Form form = Application.OpenForms.OfType<sime.commun_alimentation.form.UsrForm>().Single();
                ComboBox roles = (ComboBox)form.Controls.Find("comboBoxRole", true).Single();
                // The SCIENTI role is chosen and saved for the selected user and site.
                roles.SelectedItem = roles.Items.OfType<Role_Alimentation>().Single(r => r.Code == "SCIENTI");
                ((Button)form.Controls.Find("boutonEnregistrer", true).Single()).PerformClick();
                DRAVEREXObjectListView liste = (DRAVEREXObjectListView)module.Controls.Find("draverexOlv", true).Single();
                // First is used, not Single, because the node may already have listed the role
                // before the refresh below.
                nouveau = liste.Objects.Cast<Usr_Alimentation>().First(u => u.Role.Code == "SCIENTI");
                // Refreshed after the node has listed the role, as when the node's link comes first.
                liste.refreshNew(nouveau);
                // After refreshNew, the SCIENTI role must still be listed exactly once and not
                // added a second time.
                Assert.Single(liste.Objects.Cast<Usr_Alimentation>(), u => u.Role.Code == "SCIENTI");
            }
            finally
            {
                module.Close();
                isRunning.SetValue(null, false);
                // The created role is deleted whatever the outcome. It is skipped when nouveau
                // stayed null because the test failed before finding it.
                if (nouveau != null) new UsrDAO().delete(nouveau);
            }
        }

        [Fact]
        public void Role_de_gestionnaire_de_pharmacie_du_responsable_d_une_pharmacie_n_est_pas_supprime()
        {
            Gestionnaire.SetUtilisateur("admin");
            PropertyInfo isRunning = typeof(sime.Program).GetProperty("IsRunning");
            isRunning.SetValue(null, true);
            // The same users module is opened as in the role test, with IsRunning set to true
            // before the module is built.
            DRAVEREXTvlv module = DraverexGestionnaire.GetModule(typeof(UtilisateursTvlv));
            Usr_Alimentation role = null;
            bool supprime = false;
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                TreeNode noeud = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
                foreach (string texte in new[] { "\u00c9levage bovin laitier", "Martin Claire" })
                {
                    noeud.Expand();
                    arbre.SelectedNode = noeud = noeud.Nodes.Cast<TreeNode>().Single(n => n.Text == texte);
                }
                DRAVEREXObjectListView liste = (DRAVEREXObjectListView)module.Controls.Find("draverexOlv", true).Single();
                // The selected user's GEST_PHARM role on the dairy site, as listed in the module.
                role = liste.Objects.Cast<Usr_Alimentation>().Single(u => u.Role.Code == "GEST_PHARM");
                // Claire Martin is the manager of the dairy site's pharmacy.
                SanitaireHopitalTests.repondre(() => new UsrDAO().delete(role), DialogResult.OK);
                // The roles are re-read from the DAO for the same user and site. supprime is true
                // only when no GEST_PHARM role is left.
                supprime = !new UsrDAO().getUsrByUtilisateurEtSite(role.Utilisateur, role.Site).Any(u => u.Role.Code == "GEST_PHARM");
                Assert.False(supprime);
            }
            finally
            {
                module.Close();
                isRunning.SetValue(null, false);
                // The role is restored only when the delete went through, by saving a new object
                // with the same site, user, role, dates and active flag. The Id is not copied, so
                // a new row is written.
                if (supprime)
                    new UsrDAO().save(new Usr_Alimentation { Site = role.Site, Utilisateur = role.Utilisateur, Role = role.Role, DateDebut = role.DateDebut, DateFin = role.DateFin, Actif = role.Actif });
            }
        }
    }
}
