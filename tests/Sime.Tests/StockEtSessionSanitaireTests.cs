/*
 * Drives the sanitary module through its WinForms screens, end to end. An event is saved through
 * EvenementForm, the DAO session is flushed and cleared, and the stored objects are read back
 * before a node's context-menu entry is clicked. The tests check that validating a treatment takes
 * its dose out of the product stock, and only for animals still in Gestionnaire.animauxEnCours.
 * They also check that objects loaded before a session clear still work in a transfer form, an
 * event validation and a list deletion. The dialogs raised along the way are answered through the
 * SanitaireHopitalTests helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using draverex;
using sime.commun.business;
using sime.commun.helper;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.sanitaire.form;
using Xunit;
using static Sime.Tests.SanitaireEvenementsTraitementsTests;

namespace Sime.Tests
{
    /// <summary>
    /// Stock des pharmacies déplacé par la validation d'un traitement ; objets chargés avant un
    /// enregistrement qui vide la session, repris ou supprimés après lui.
    /// </summary>
    public class StockEtSessionSanitaireTests
    {
        /// <summary>
        /// Puts the node in a fresh TreeView and writes the private src_control field of its
        /// ContextMenu, so the menu behaves as if opened on that tree by a right click. It then
        /// clicks the one item named entree; Single throws if the entry is missing or duplicated.
        /// </summary>
        private static void menu(draverex.DRAVEREXTreeNode noeud, string entree)
        {
            TreeView arbre = new TreeView();
            arbre.Nodes.Add(noeud);
            typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(noeud.ContextMenu, arbre);
            noeud.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Name == entree).PerformClick();
        }

        private static Evenement nouvelEvenementEnregistre(string numero, string type, string produit)
        {
            // The tick remainder is below 100000 and is appended so repeated runs create distinct
            // animals: FR63S10 with 4217 gives FR63S104217.
            Animal vache = animal(site("GEEDOC"), numero + DateTime.Now.Ticks % 100000);
            using (EvenementForm form = nouvelEvenement(new List<Animal> { vache }))
            {
                saisirEvenement(form, "Boiterie", type);
                if (produit != null)
                    saisirTraitement(form, produit, "10");
                // Calls the private save handler directly; repondre answers No to the dialog that
                // the save raises.
                SanitaireHopitalTests.repondre(() => form.GetType().GetMethod("btnEnregistrer_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty }), DialogResult.No);
            }
            EvenementDAO dao = new EvenementDAO();
            // Clearing the session makes the event come back from the database rather than from
            // the cached instance; Single also asserts that the new animal has exactly one event.
            dao.flushAndClear();
            return dao.getEvenementByAnimal(vache).Single();
        }

        [Fact]
        public void Traitement_valide_par_son_noeud_sort_sa_quantite_du_stock()
        {
            Evenement evenement = nouvelEvenementEnregistre("FR63S10", "TRAIT", "Amoxicilline 15 %");
            TraitementDAO dao = new TraitementDAO();
            Traitement traitement = dao.getTraitementByEvenement(evenement).Single();
            // Quantite is a nullable float, so if no quantity is set, stock - 10 stays null.
            float? stock = traitement.Produit.Quantite;

            // The treatment node's VALID entry asks for confirmation, answered Yes.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = traitement }, "VALID"),
                SanitaireHopitalTests.message(DialogResult.Yes));
            dao.flushAndClear();
            // A stock of 100 is expected to read 90 after validating the 10-unit dose entered
            // above.
            Assert.Equal(stock - 10, dao.getTraitementByEvenement(evenement).Single().Produit.Quantite);
        }

        [Fact]
        public void Lot_valide_par_le_noeud_d_un_traitement_ne_sort_que_les_doses_des_animaux_presents()
        {
            Site s = site("GEEDOC");
            long n = DateTime.Now.Ticks % 100000;
            // Both animals share one event, so each gets its own treatment; only the treatment of
            // vaches[0] is validated through its node.
            List<Animal> vaches = new List<Animal> { animal(s, "FR63S30" + n), animal(s, "FR63S31" + n) };
            using (EvenementForm form = nouvelEvenement(vaches))
            {
                saisirEvenement(form, "Boiterie", "TRAIT");
                saisirTraitement(form, "Amoxicilline 15 %", "10");
                SanitaireHopitalTests.repondre(() => form.GetType().GetMethod("btnEnregistrer_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty }), DialogResult.No);
            }
            EvenementDAO edao = new EvenementDAO();
            edao.flushAndClear();
            Evenement evenement = edao.getEvenementByAnimal(vaches[0]).Single();
            TraitementDAO dao = new TraitementDAO();
            Traitement traitement = dao.getTraitementByEvenement(evenement).Single();
            float? stock = traitement.Produit.Quantite;
            try
            {
                // La seconde vache a quitté le troupeau : son traitement du lot n'est pas validé.
                Gestionnaire.animauxEnCours.Remove(vaches[1]);
                SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = traitement }, "VALID"),
                    SanitaireHopitalTests.message(DialogResult.Yes));
                dao.flushAndClear();
                // The present animal's treatment becomes valid (1), the removed one stays at 0,
                // and the stock drops by one dose of 10, not 20.
                Assert.Equal(1, dao.getTraitementByEvenement(evenement).Single().Valide);
                Assert.Equal(0, dao.getTraitementByEvenement(edao.getEvenementByAnimal(vaches[1]).Single()).Single().Valide);
                Assert.Equal(stock - 10, dao.getTraitementByEvenement(evenement).Single().Produit.Quantite);
            }
            finally
            {
                // Restores the product quantity and deletes the event whatever the outcome, so the
                // shared stock does not drift between runs.
                dao.flushAndClear();
                Produit produit = dao.getTraitementByEvenement(evenement).Single().Produit;
                produit.Quantite = stock;
                new ProduitDAO().save(produit);
                edao.deleteAll(evenement);
            }
        }

        [Fact]
        public void Produit_a_transferer_et_evenement_a_valider_charges_avant_un_enregistrement()
        {
            Evenement evenement = nouvelEvenementEnregistre("FR63S20", "OBS", null);
            // First throws if the event's site has no pharmacy with this name.
            Pharmacie pharmacie = new PharmacieDAO().getPharmacieBySite(evenement.getSiteCrea()).First(p => p.Nom == "Pharmacie bovins");
            // ProduitForm.OnEnregistrer et EvenementForm.btnEnregistrer_Click vident la session :
            // la liste relue après un enregistrement l'est sans sa pharmacie, puis sert après un autre.
            ProduitDAO dao = new ProduitDAO();
            // The product is read between two clears, so it is detached when the form receives it,
            // like a list reread after one save and used after another.
            dao.flushAndClear();
            Produit produit = dao.getProduitsByPharmacie(pharmacie).First();
            dao.flushAndClear();

            using (TransfertProduitForm form = new TransfertProduitForm())
            {
                form.load(produit);
                // The form must still show the pharmacy name from the detached product.
                Assert.Equal("Pharmacie bovins", ((TextBox)form.GetType().GetField("textBoxPharmacie1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
            }
            // Validates through the event instance loaded before the clears.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = evenement }, "VALIDE"),
                SanitaireHopitalTests.message(DialogResult.Yes));
            // Checks the in-memory instance that was handed to the node.
            Assert.Equal(1, evenement.Valide);
        }

        [Fact]
        public void Deux_elements_selectionnes_dans_la_liste_supprimes_ensemble_apres_une_session_videe()
        {
            Gestionnaire.SetUtilisateur("admin");
            ListeDAO dao = new ListeDAO();
            Liste liste = dao.getListeByCode(ListeDAO.CLASSE_PRE);
            DraverexController.ObjetPere = liste;
            // Both codes start with SUP, the prefix used by the later selection and by the final
            // assertion.
            dao.save(new Element { Liste = liste, Code = "SUP1", Libelle = "Supprimé 1" });
            dao.save(new Element { Liste = liste, Code = "SUP2", Libelle = "Supprimé 2" });
            // Le module est fermé comme le fait l'utilisateur : ses vues quittent les liens du contrôleur.
            ListesTvlv module = new ListesTvlv();
            try
            {
                module.load();
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                TreeNode categorie = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "Prélèvements");
                categorie.Expand();
                arbre.SelectedNode = categorie.Nodes.Cast<TreeNode>().Single(n => n.Text == "Classe de prélèvement");
                // Une écriture en échec vide la session : les éléments de la liste en sont détachés.
                dao.flushAndClear();
                DRAVEREXObectListView olv = (DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                olv.SelectedObjects = olv.Objects.Cast<Element>().Where(e => e.Code.StartsWith("SUP")).ToList();
                // Same src_control trick as menu, this time pointing the list view's menu at the
                // list view itself.
                typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(olv.ContextMenu, olv);
                // DELETE runs on both selected elements at once, after the session clear above,
                // and its confirmation is answered Yes.
                SanitaireHopitalTests.dialogues(() => olv.ContextMenu.MenuItems["DELETE"].PerformClick(), SanitaireHopitalTests.message(DialogResult.Yes));
            }
            finally
            {
                // Closed in finally so the module's views are released even when an assertion
                // fails.
                module.Close();
            }
            // Reread from the DAO after the module is closed; neither SUP element may remain.
            Assert.DoesNotContain(dao.getElementsByListe(liste), e => e.Code.StartsWith("SUP"));
        }
    }
}
