/*
 * Drives the health-event and treatment windows end to end against the sites whose NomBD is GEEDOC
 * or SIVOL, reaching their private controls and handlers by reflection. Helpers create test
 * animals and open EvenementForm the way a new-event action would, then fill its combos, click its
 * handlers and fire tree-node context-menu entries. Dialogs raised on the way are answered through
 * the SanitaireHopitalTests helpers, in the order the code raises them. Each test reads rows back
 * through DAOs after flushAndClear, so assertions check stored state. Tests that touch existing
 * animals or a shared product delete or restore their changes in finally blocks.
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
    /// Evènements sanitaires et traitements : les fenêtres sont conduites par leurs propres
    /// contrôles et gestionnaires, comme les ouvrent les nœuds des modules.
    /// </summary>
    public class SanitaireEvenementsTraitementsTests
    {
        /// <summary>
        /// Reads a non-public instance field by name from the object's runtime type. A wrong name
        /// makes GetField return null, so the call fails with NullReferenceException. A private
        /// field declared only on a base class is not found this way.
        /// </summary>
        private static T champ<T>(object objet, string nom)
        {
            return (T)objet.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objet);
        }

        private static void clic(object objet, string gestionnaire)
        {
            // Calls the handler with the object itself as sender and EventArgs.Empty, so the
            // handler must take two parameters compatible with (object, EventArgs). An exception
            // thrown inside the handler comes back wrapped in TargetInvocationException.
            objet.GetType().GetMethod(gestionnaire, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objet, new object[] { objet, EventArgs.Empty });
        }

        private static void choisir(ComboBox combo, Func<object, bool> critere)
        {
            // Picks the first item that matches, as a user would. If nothing matches, First throws
            // InvalidOperationException. Setting SelectedItem raises the combo's selection-changed
            // events when the index changes, so dependent controls update as they would in normal
            // use.
            combo.SelectedItem = combo.Items.Cast<object>().First(critere);
        }

        /// <summary>Répète l'évènement tête, nombre fois à la fréquence donnée, par sa fenêtre.</summary>
        private static void repeter(Evenement tete, string frequence, string nombre)
        {
            using (EvenementRepeteForm repete = new EvenementRepeteForm())
            {
                // The head event is given to the form before load(), in the same way
                // nouvelEvenement sets its inputs before load().
                repete.EventsLie = new List<Evenement> { tete };
                repete.load();
                choisir(champ<ComboBox>(repete, "comboBoxFrequence"), f => ((Frequence)f).Code == frequence);
                champ<TextBox>(repete, "textBoxRepet").Text = nombre;
                // Generate is clicked before save. The new rows are then found only by re-reading
                // through the DAOs, because the form is disposed at the end of the using block.
                clic(repete, "btnGenerer_Click");
                clic(repete, "btnEnregistrer_Click");
            }
        }

        internal static Animal animal(Site site, string id)
        {
            // The same string serves as Id and as Numero. The species code and the site come from
            // the given site, and the birth date is fixed, so every test animal has the same age.
            Animal animal = new AnimalTest { Id = id, Numero = id, Site = site, Espece = site.Espece.Code, DateNaissance = new DateTime(2023, 1, 1) };
            // Gestionnaire.animauxEnCours is static, so animals created here stay in it for the
            // rest of the process.
            Gestionnaire.animauxEnCours.Add(animal);
            return animal;
        }

        internal static Site site(string nomBd)
        {
            Gestionnaire.SetUtilisateur("admin");
            // Connects as admin first, then looks up the sites that user can see. Single throws if
            // no site, or more than one, has this NomBD.
            return new SiteDAO().getSitesByUser(Gestionnaire.UtilisateurConnecte).Single(s => s.NomBD == nomBd);
        }

        /// <summary>Nouvel évènement comme l'ouvre AnimalTreeNode (NouvelEvenementAction).</summary>
        internal static EvenementForm nouvelEvenement(List<Animal> animaux)
        {
            EvenementForm form = new EvenementForm();
            // Everything comes from the first animal: the event's animal, the species and the
            // site. All animals in the list are therefore taken to share one site and species. An
            // empty list throws ArgumentOutOfRangeException here.
            form.Evenement = new Evenement { Animal = animaux[0] };
            form.AnimauxConcernes = animaux;
            form.CodeEspece = animaux[0].Espece;
            form.SiteEnCours = animaux[0].Site;
            // load() runs only after all four inputs are set.
            form.load();
            return form;
        }

        internal static void saisirEvenement(EvenementForm form, string libelleEvent, string type)
        {
            // The family is chosen first, by asking EventRefDAO which family owns an event
            // reference with this label. The event is then picked by label, and the type by code.
            choisir(champ<ComboBox>(form, "comboBoxFamilleEvent"), f => new EventRefDAO().getEventRefByFamilleEvent((FamilleEvent)f).Any(r => r.Libelle == libelleEvent));
            choisir(champ<ComboBox>(form, "comboBoxEvent"), r => ((EventRef)r).Libelle == libelleEvent);
            choisir(champ<ComboBox>(form, "comboBoxType"), t => ((EventType)t).Code == type);
        }

        internal static void saisirTraitement(EvenementForm form, string produit, string quantite)
        {
            // The add-product handler runs before the product fields are filled, and OnMiseAJour
            // runs after them, the same order a user follows.
            clic(form, "OnAjouterProduit");
            choisir(champ<ComboBox>(form, "comboBoxProduit"), p => ((Produit)p).Nom == produit);
            choisir(champ<ComboBox>(form, "comboBoxOperateur"), u => ((Utilisateur)u).Nom == "Durand");
            champ<TextBox>(form, "textBoxQuantite").Text = quantite;
            clic(form, "OnMiseAJour");
        }

        /// <summary>
        /// Clic droit sur le nœud dans l'arbre du module puis choix d'une entrée de son menu.
        /// </summary>
        private static void menu(draverex.DRAVEREXTreeNode noeud, string entree)
        {
            TreeView arbre = new TreeView();
            // A TreeNode can belong to only one tree, so each call needs a node that is not
            // already in a tree. The tests build a new node every time.
            arbre.Nodes.Add(noeud);
            // Sets the menu's private src_control to the tree, so that menu handlers see the tree
            // as the menu's source control, as after a right-click.
            typeof(ContextMenu).GetField("src_control", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(noeud.ContextMenu, arbre);
            // Menu entries are found by Name, not by caption. Single throws if the node's menu has
            // no entry with this name, or more than one.
            noeud.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Name == entree).PerformClick();
        }

        private static Evenement nouvelEvenementEnregistre(Animal animal, string libelle, string type, string produit)
        {
            using (EvenementForm form = nouvelEvenement(new List<Animal> { animal }))
            {
                saisirEvenement(form, libelle, type);
                if (produit != null)
                    saisirTraitement(form, produit, "10");
                // DialogResult.No answers the question raised on save. The critical-product test
                // shows this question offers validation on save, so events created through this
                // helper stay unvalidated.
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }
            // Single requires the animal to have exactly one event after the save, which is why
            // callers pass a freshly created animal.
            return evenements(animal).Single();
        }

        /// <summary>
        /// "23/12/2026" tapé d'un trait dans la date de fin, vide jusqu'à ce qu'on y entre : chaque caractère passe par
        /// le filtre que le programme installe sous Mono (FiltreSelecteursDate), puis, s'il le laisse, au sélecteur.
        /// </summary>
        [Fact]
        public void Date_de_fin_tapee_d_un_trait_dans_son_selecteur_vide_est_la_date_tapee()
        {
            // The suffix DateTime.Now.Ticks % 100000 falls between 0 and 99999. For example, ticks
            // ending in 12345 give "FR63T4112345", so successive runs usually create new animals.
            using (EvenementForm form = nouvelEvenement(new List<Animal> { animal(site("GEEDOC"), "FR63T41" + DateTime.Now.Ticks % 100000) }))
            {
                // The form is shown so that window handles exist and Focus can take effect, since
                // focus is given only to visible controls.
                form.Show();
                DateTimePicker dateFin = champ<DateTimePicker>(form, "dateFin");
                dateFin.Focus();
                // The filter is called directly rather than registered with
                // Application.AddMessageFilter. This reproduces the message-loop order: the filter
                // sees each character first, and the control sees it only if the filter does not
                // consume it.
                IMessageFilter filtre = new sime.FiltreSelecteursDate();
                foreach (char caractere in "23/12/2026")
                {
                    // 0x102 is the Win32 WM_CHAR message. Its wParam carries the typed character,
                    // one message per character of the string.
                    Message message = Message.Create(dateFin.Handle, 0x102, (IntPtr)caractere, IntPtr.Zero);
                    if (!filtre.PreFilterMessage(ref message))
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dateFin, new object[] { message });
                }
                // Only the date part is compared, so any time of day on the picker does not
                // matter.
                Assert.Equal(new DateTime(2026, 12, 23), dateFin.Value.Date);
            }
        }

        [Fact]
        public void Evenement_valide_devalide_puis_supprime_par_son_noeud()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T40" + DateTime.Now.Ticks % 100000);
            Evenement evenement = nouvelEvenementEnregistre(vache, "Boiterie", "OBS", null);

            // VALIDE is confirmed with Yes. The event is then re-read, because the node's entity
            // was loaded before the change.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = evenement }, "VALIDE"),
                SanitaireHopitalTests.message(DialogResult.Yes));
            evenement = evenements(vache).Single();
            Assert.Equal(1, evenement.Valide);

            // DEVALIDE opens HistoEventForm. The status is set to Modification with a reason, and
            // the expected results are Valide 0, Histo "O" and exactly one history row carrying
            // that reason.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = evenement }, "DEVALIDE"),
                SanitaireHopitalTests.fenetre<HistoEventForm>(f =>
                {
                    choisir(champ<ComboBox>(f, "statutComboBox"), s => (string)s == "Modification");
                    champ<TextBox>(f, "raisonTextBox").Text = "Erreur de saisie";
                    clic(f, "btnEnregistrer_Click");
                }));
            evenement = evenements(vache).Single();
            Assert.Equal(0, evenement.Valide);
            Assert.Equal("O", evenement.Histo);
            Assert.Equal("Erreur de saisie", new HistoEventDAO().getHistosByEvent(evenement).Single().Raison);

            // Un évènement passé par la dévalidation garde son historique : sa suppression est refusée.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = evenement }, "SUPPR"),
                SanitaireHopitalTests.message(DialogResult.OK));
            // The refusal is acknowledged with OK, and the event is still stored.
            Assert.Single(evenements(vache));

            // A second animal, whose Id is the first Id plus "B", has an event with no history, so
            // its deletion is confirmed with Yes and removes it.
            Evenement autre = nouvelEvenementEnregistre(animal(vache.Site, vache.Id + "B"), "Boiterie", "OBS", null);
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = autre }, "SUPPR"),
                SanitaireHopitalTests.message(DialogResult.Yes));
            Assert.Empty(evenements(autre.Animal));
        }

        [Fact]
        public void Lot_d_evenements_de_traitement_valide_par_son_noeud_valide_les_evenements_du_lot()
        {
            Site s = site("GEEDOC");
            long n = DateTime.Now.Ticks % 100000;
            // Both cows are saved in one form, so their events form one lot, each event with its
            // own treatment.
            List<Animal> vaches = new List<Animal> { animal(s, "FR63T70" + n), animal(s, "FR63T71" + n) };
            using (EvenementForm form = nouvelEvenement(vaches))
            {
                saisirEvenement(form, "Boiterie", "TRAIT");
                saisirTraitement(form, "Amoxicilline 15 %", "10");
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }
            Evenement evenement = evenements(vaches[0]).Single();
            TraitementDAO dao = new TraitementDAO();
            Traitement traitement = dao.getTraitementByEvenement(evenement).Single();
            // The product quantity is read after the save and before validation, so the finally
            // block can put it back.
            float? stock = traitement.Produit.Quantite;
            // Le second évènement du lot n'a plus de traitement.
            dao.delete(dao.getTraitementByEvenement(evenements(vaches[1]).Single()).Single());
            try
            {
                // Validation starts from the first cow's event only. The asserts check that it
                // reaches the second event too, even though that event no longer has a treatment.
                SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = evenement }, "VALIDE"),
                    SanitaireHopitalTests.message(DialogResult.Yes));
                Assert.All(vaches, v => Assert.Equal(1, evenements(v).Single().Valide));
                Assert.Equal(1, dao.getTraitementByEvenement(evenement).Single().Valide);
            }
            finally
            {
                // The session is cleared before the product is reloaded. The quantity read earlier
                // is written back, so any stock change made here does not carry over to other
                // tests that use this product. deleteAll then removes the events.
                dao.flushAndClear();
                Produit produit = dao.getTraitementByEvenement(evenement).Single().Produit;
                produit.Quantite = stock;
                new ProduitDAO().save(produit);
                new EvenementDAO().deleteAll(evenement);
            }
        }

        [Fact]
        public void Traitement_modifie_valide_repete_puis_supprime_par_son_noeud()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T50" + DateTime.Now.Ticks % 100000);
            Evenement evenement = nouvelEvenementEnregistre(vache, "Boiterie", "TRAIT", "Amoxicilline 15 %");
            TraitementDAO dao = new TraitementDAO();
            Traitement traitement = dao.getTraitementByEvenement(evenement).Single();

            // PROP opens the treatment form. The quantity is changed to 12 and saved, and a fresh
            // read must return 12.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = traitement }, "PROP"),
                SanitaireHopitalTests.fenetre<aldaren.form.TraitementForm>(f =>
                {
                    champ<TextBox>(f, "textBoxQuantite").Text = "12";
                    clic(f, "OnEnregistrer");
                }));
            dao.flushAndClear();
            traitement = dao.getTraitementByEvenement(evenement).Single();
            Assert.Equal(12f, traitement.Quantite);

            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = traitement }, "VALID"),
                SanitaireHopitalTests.message(DialogResult.Yes));
            dao.flushAndClear();
            traitement = dao.getTraitementByEvenement(evenement).Single();
            Assert.Equal(1, traitement.Valide);

            // REPEAT with 1JOUR and 3 repetitions gives three treatments, including the original,
            // at 0, 1 and 2 days after the event date. Deleting the last one leaves 2.
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = traitement }, "REPEAT"),
                SanitaireHopitalTests.fenetre<sime.sanitaire.TraitementRepeteForm>(f =>
                {
                    choisir(champ<ComboBox>(f, "comboBoxFrequence"), q => ((Frequence)q).Code == "1JOUR");
                    champ<TextBox>(f, "textBoxRepet").Text = "3";
                    clic(f, "btnGenerer_Click");
                    SanitaireHopitalTests.repondre(() => clic(f, "OnEnregistrer"), DialogResult.Yes);
                }));
            dao.flushAndClear();
            List<Traitement> serie = dao.getTraitementByEvenement(evenement).OrderBy(t => t.Date).ToList();
            Assert.Equal(new[] { 0, 1, 2 }, serie.Select(t => (t.Date.Date - evenement.Date.Date).Days));

            Traitement dernier = serie.Last();
            SanitaireHopitalTests.dialogues(() => menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = dernier }, "SUPPR"),
                SanitaireHopitalTests.message(DialogResult.Yes));
            dao.flushAndClear();
            Assert.Equal(2, dao.getTraitementByEvenement(evenement).Count);
        }

        [Fact]
        public void Traitement_copie_puis_colle_dans_un_autre_evenement()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T60" + DateTime.Now.Ticks % 100000);
            Evenement source = nouvelEvenementEnregistre(vache, "Boiterie", "TRAIT", "Amoxicilline 15 %");
            Animal autreVache = animal(vache.Site, vache.Id + "B");
            Evenement cible = nouvelEvenementEnregistre(autreVache, "Diarrhée", "TRAIT", "Amoxicilline 15 %");
            TraitementDAO dao = new TraitementDAO();

            // Copy on the source treatment, then paste on the target event. The target already has
            // its own treatment, so a count of 2 means exactly one was added. None is validated,
            // because both saves answered No.
            menu(new sime.sanitaire.TraitementTreeNode("SuiviSanitaireTvlv") { ObjetLie = dao.getTraitementByEvenement(source).Single() }, "COPY");
            menu(new sime.sanitaire.treeNode.EvenementTreeNode("SuiviSanitaireTvlv") { ObjetLie = cible }, "PASTE");

            dao.flushAndClear();
            List<Traitement> traitements = dao.getTraitementByEvenement(cible);
            Assert.Equal(2, traitements.Count);
            Assert.All(traitements, t => Assert.Equal(0, t.Valide));
        }

        [Fact]
        public void Evenement_valide_a_l_enregistrement_avec_un_produit_critique_refuse_reste_a_valider()
        {
            Animal vache = animal(site("GEEDOC"), "FR63T80" + DateTime.Now.Ticks % 100000);
            using (EvenementForm form = nouvelEvenement(new List<Animal> { vache }))
            {
                saisirEvenement(form, "Boiterie", "TRAIT");
                // Le Ceftiofur de la démonstration est critique, et périmé : son emploi est confirmé.
                SanitaireHopitalTests.repondre(() => saisirTraitement(form, "Ceftiofur injectable", "10"), DialogResult.Yes);
                // La validation proposée à l'enregistrement est acceptée, puis l'avertissement critique refusé.
                SanitaireHopitalTests.dialogues(() => clic(form, "btnEnregistrer_Click"),
                    SanitaireHopitalTests.message(DialogResult.Yes),
                    SanitaireHopitalTests.fenetre<MessageCritiqueForm>(f => clic(f, "btnNon_Click")),
                    SanitaireHopitalTests.message(DialogResult.OK));
            }
            Evenement evenement = evenements(vache).Single();
            Assert.Equal(0, evenement.Valide);
            Assert.Equal(0, new TraitementDAO().getTraitementByEvenement(evenement).Single().Valide);
        }

        private static List<Evenement> evenements(Animal animal)
        {
            EvenementDAO dao = new EvenementDAO();
            // Flushes and clears before querying, so the read returns rows written by the forms,
            // not entities cached in this DAO's session.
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
                // Choosing the mammitis event must bring its tab into the tab control.
                Assert.Contains(champ<TabPage>(form, "tabPageMammite"), champ<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
                champ<CheckBox>(form, "checkBoxEMChaude").Checked = true;
                // A predicate that always returns true picks the first stage in the list.
                choisir(champ<ComboBox>(form, "comboBoxStade"), s => true);
                DataGridView trayons = champ<DataGridView>(form, "dgvTrayons");
                // Fills the cell bound to TrayonCode in the grid's first row.
                trayons.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == "TrayonCode").Value = "AVG";
                SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
            }

            Evenement evenement = evenements(vache).Single();
            Assert.Equal("TRAIT", evenement.Type);
            // The expected Source is ALDAREN, whichever site saved the event.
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
            // The lot reference of both events is the first event's Id, so the first animal's
            // event is the lot head. getEvenmentsLieParLot then finds both events.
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
                // Saving with nothing chosen raises no dialog, so the handler is clicked directly.
                // The errors are read from the ErrorProvider for each combo.
                clic(form, "btnEnregistrer_Click");
                ErrorProvider erreurs = champ<ErrorProvider>(form, "errorProviderForm");
                Assert.Equal("La famille d'évènement est obligatoire", erreurs.GetError(champ<Control>(form, "comboBoxFamilleEvent")));
                Assert.Equal("L'évènement est obligatoire", erreurs.GetError(champ<Control>(form, "comboBoxEvent")));
            }
            Assert.Empty(evenements(vache));
        }

        /// <summary>Choisit dans l'arbre du suivi sanitaire l'animal de ce numéro, au site GEEDOC de l'UEA.</summary>
        private static sime.commun.treeNode.AnimalTreeNode choisirAnimal(TreeView arbre, string numero)
        {
            // Walks down the tree level by level, selecting each node in turn: UEA, then the
            // GEEDOC site, then the animal whose text ends with the number. Each Single throws if
            // the match is missing or ambiguous, and each Cast throws if a child node is of
            // another type.
            arbre.SelectedNode = arbre.Nodes.Cast<TreeNode>().Single(n => n.Text == "UEA");
            arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<sime.commun.treeNode.SiteTreeNode>().Single(n => n.Site.NomBD == "GEEDOC");
            arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<sime.commun.treeNode.AnimalTreeNode>().Single(n => n.Text.EndsWith(numero));
            return (sime.commun.treeNode.AnimalTreeNode)arbre.SelectedNode;
        }

        [Fact]
        public void Repetition_d_un_evenement_choisi_dans_l_arbre_liste_une_fois_le_nouvel_evenement_de_l_animal()
        {
            Gestionnaire.SetUtilisateur("admin");
            // GET_MODULE provides the module window for SuiviSanitaireTvlv, and its tree and list
            // are then found by control name across all nested children.
            draverex.DRAVEREXTvlv module = draverex.DraverexGestionnaire.GET_MODULE(typeof(SuiviSanitaireTvlv));
            Animal vache = null;
            List<Evenement> avant = null;
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                draverex.DRAVEREXObectListView liste = (draverex.DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                vache = choisirAnimal(arbre, "250001000000101").Animal;
                // This animal already exists with events, so they are recorded first. New events
                // are then told apart by Contains, which relies on Evenement.Equals.
                avant = evenements(vache);
                using (EvenementForm form = nouvelEvenement(new List<Animal> { vache }))
                {
                    saisirEvenement(form, "Boiterie", "OBS");
                    SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
                }
                Evenement tete = evenements(vache).Single(e => !avant.Contains(e));
                // The new event's node is selected under the animal node before the repetition, so
                // the list shows that animal's events.
                arbre.SelectedNode = arbre.SelectedNode.Nodes.Cast<TreeNode>().Single(n => tete.Equals(((draverex.DRAVEREXTreeNode)n).ObjetLie));

                // 1JOUR with 2 repetitions gives the head plus exactly one new event. The list
                // must show that new event once, not twice.
                repeter(tete, "1JOUR", "2");
                Evenement repete1 = evenements(vache).Single(e => !avant.Contains(e) && !e.Equals(tete));
                Assert.Equal(1, liste.Objects.Cast<object>().Count(o => o.Equals(repete1)));
            }
            finally
            {
                module.Close();
                // Only events absent from the starting list are deleted. If the test fails before
                // that list is read, nothing is deleted.
                if (avant != null)
                    foreach (Evenement evenement in evenements(vache).Where(e => !avant.Contains(e)))
                        new EvenementDAO().delete(evenement);
            }
        }

        [Fact]
        public void Premier_evenement_d_un_animal_qui_n_en_avait_pas_parait_dans_l_arbre_et_reste_dans_sa_liste()
        {
            Gestionnaire.SetUtilisateur("admin");
            draverex.DRAVEREXTvlv module = draverex.DraverexGestionnaire.GET_MODULE(typeof(SuiviSanitaireTvlv));
            Animal veau = null;
            try
            {
                module.Show();
                TreeView arbre = (TreeView)module.Controls.Find("treeViewDraverex", true).Single();
                draverex.DRAVEREXObectListView liste = (draverex.DRAVEREXObectListView)module.Controls.Find("draverexOlv", true).Single();
                sime.commun.treeNode.AnimalTreeNode noeudVeau = choisirAnimal(arbre, "250001000000140");
                veau = noeudVeau.Animal;
                using (EvenementForm form = nouvelEvenement(new List<Animal> { veau }))
                {
                    saisirEvenement(form, "Boiterie", "OBS");
                    SanitaireHopitalTests.repondre(() => clic(form, "btnEnregistrer_Click"), DialogResult.No);
                }
                // The animal had no events before, so its node must now have exactly one child.
                Assert.Single(noeudVeau.Nodes);
                arbre.SelectedNode = noeudVeau.Parent;
                // Selecting the parent and then the animal again reloads the list, which must then
                // match the stored events exactly and in the same order.
                arbre.SelectedNode = noeudVeau;
                Assert.Equal(evenements(veau).Cast<object>(), liste.Objects.Cast<object>());
            }
            finally
            {
                module.Close();
                if (veau != null)
                    foreach (Evenement evenement in evenements(veau))
                        new EvenementDAO().delete(evenement);
            }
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

            // 1SEME with 3 repetitions gives three events in total, including the head, dated 0, 7
            // and 14 days after it. Each event, the head included, carries the head as its
            // repetition reference.
            repeter(tete, "1SEME", "3");

            List<Evenement> serie = evenements(vache).OrderBy(e => e.Date).ToList();
            Assert.Equal(3, serie.Count);
            Assert.Equal(new[] { tete.Date, tete.Date.AddDays(7), tete.Date.AddDays(14) }, serie.Select(e => e.Date));
            Assert.All(serie, e => Assert.Equal(tete.Id, e.getEventRefRepet().Id));
        }
    }
}
