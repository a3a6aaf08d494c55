/*
 * Exercises the views behind the feed and unit windows: mixes saved with their ingredient shares,
 * a characteristic list that must not double when the feed is edited again, unit conversions
 * created and then changed, and feeds added to a site's station setup. Tests go through
 * AlimentVue, the selection views, UniteMesureVue and ImportBioControlVue the way the windows do.
 * They then read the saved data back through a fresh view or a service. The feeds and units saved
 * here are not deleted, so names carry Suffixe to stay distinct from earlier runs. Cliquer and the
 * dialog test imitate mouse and keyboard input on Mono's list controls through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.imports;
using sime.alimentation.form.forms.caracteristique;
using sime.alimentation.services;
using sime.alimentation.vues.aliment.objet;
using sime.alimentation.vues.aliment.selection;
using sime.alimentation.vues.caracteristique;
using sime.alimentation.vues.imports;
using sime.commun.helper;
using sime.commun_alimentation.business;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Mélanges et caractéristiques de la fenêtre de l'aliment, conversions d'unités, aliments du
    /// paramétrage BioControl : par les vues que les fenêtres joignent, sur la base de démonstration.
    /// </summary>
    public class MelangesEtConversionsTests
    {
        /// <summary>
        /// Clock ticks taken once at class load, shared by every test here, so each run's names
        /// differ.
        /// </summary>
        private static readonly string Suffixe = DateTime.Now.Ticks.ToString();

        private static Site_Alimentation Bovins()
        {
            // The user is set first, because the site list depends on the connected user.
            Gestionnaire.SetUtilisateur("eleveur");
            return Gestionnaire.SitesGestionnaireAlimentation.Single(s => s.Code == "BOVL");
        }

        private static IList<LienSiteAliment> Concentres(Site_Alimentation site)
        {
            // First category named Concentrés for the connected user; First, unlike Single,
            // accepts several with that name.
            CategorieAliment concentres = ServicesAlimentation.GetCategorieAlimentService().GetCategoriesAliment(Gestionnaire.UtilisateurConnecteAlimentation, true).First(c => c.Nom == "Concentrés");
            return ServicesAlimentation.GetAlimentService().GetLiensSiteAliment(concentres, site);
        }

        private static void Enregistrer(AlimentVue vue)
        {
            IDictionary<string, string> erreurs, warnings;
            // AvantEnregistrement runs before the check. The assertion message joins the error
            // texts, and warnings are not looked at.
            vue.AvantEnregistrement();
            Assert.True(vue.IsDraverexBusinessBdOK(out erreurs, out warnings), string.Join(" ", erreurs.Values));
            vue.Enregistrer();
        }

        [Fact]
        public void Melange_de_deux_aliments_du_site_enregistre_avec_ses_parts_et_relu_comme_le_melange_de_demonstration()
        {
            Site_Alimentation bovins = Bovins();
            // The existing mix BOVL-2024-004 is split 40/60; the new mix below is checked the same
            // way once read back.
            Assert.Equal(new[] { 40m, 60m }, new AlimentVue(ServicesAlimentation.GetAlimentService().GetAliments(bovins).Single(a => a.Code == "BOVL-2024-004")).Aliment.Ingredients.Select(i => i.Pourcentage).OrderBy(p => p));

            // Type M with no category yields a feed in the Mélanges category.
            AlimentVue vue = new AlimentVue("M", null, bovins);
            Assert.Equal("Mélanges", vue.Aliment.Categorie.Nom);
            vue.Aliment.Nom = "Mélange " + Suffixe;
            SelectionIngredientsParSitesVue<Aliment> selection = new SelectionIngredientsParSitesVue<Aliment>(Gestionnaire.DateTravailDefaut, bovins, vue.Aliment, vue.Aliment.Ingredients);
            IList<LienSiteAliment> liens = Concentres(bovins).Where(l => l.Aliment.Code == "BOVL-2024-002" || l.Aliment.Code == "BOVL-2024-003").ToList();
            selection.ElementsSelectionnes = selection.GetElementsSelectionFromChoix(liens).ToList();
            // The first selected ingredient gets 70 % and the last 30 %. The read-back sorts the
            // shares ascending, so the check is 30 then 70 whatever the selection order.
            LienSiteIngredient<Aliment>.GetIngredients(selection.ElementsSelectionnes).First().Pourcentage = 70;
            LienSiteIngredient<Aliment>.GetIngredients(selection.ElementsSelectionnes).Last().Pourcentage = 30;
            string message;
            Assert.True(selection.IsListeElementsSelectionnesOK(out message), message);
            // Merge moves the selected ingredients into the feed's own list before the save.
            IngredientAliment.Merge(vue.Aliment.Ingredients, LienSiteIngredient<Aliment>.GetIngredients(selection.ElementsSelectionnes).ToList());
            Enregistrer(vue);

            Aliment relu = new AlimentVue(vue.Aliment).Aliment;
            Assert.True(relu.IsMelange);
            Assert.Equal(new[] { 30m, 70m }, relu.Ingredients.Select(i => i.Pourcentage).OrderBy(p => p));
        }

        [Fact]
        public void Modifier_apres_l_enregistrement_d_un_nouvel_aliment_montre_chaque_caracteristique_une_fois()
        {
            Site_Alimentation bovins = Bovins();
            CategorieAliment concentres = ServicesAlimentation.GetCategorieAlimentService().GetCategoriesAliment(Gestionnaire.UtilisateurConnecteAlimentation, true).First(c => c.Nom == "Concentrés");
            AlimentVue vue = new AlimentVue("S", concentres, bovins);
            vue.Aliment.Nom = "Maïs " + Suffixe;
            // Loads the category's characteristics onto the new feed; the count taken here is the
            // reference.
            vue.SetCaracteristiquesCategorieAliment();
            int nombre = vue.Aliment.ValeursCaracteristiques.Count;
            Assert.True(nombre > 0);
            Enregistrer(vue);

            vue.PasserEnModeVisualisation();
            // Switching to view mode and back to edit mode, then loading the category's
            // characteristics again, must leave the same count, with no characteristic added
            // twice.
            vue.PasserEnModeModification();
            vue.SetCaracteristiquesCategorieAliment();
            Assert.Equal(nombre, vue.Aliment.ValeursCaracteristiques.Count);
        }

        [Fact]
        public void Conversion_entre_deux_unites_creee_puis_son_taux_modifie()
        {
            Gestionnaire.SetUtilisateur("admin");
            IList<UniteMesure> unites = ServicesAlimentation.GetUniteMesureService().GetUnitesMesure();
            UniteMesure gramme = unites.Single(u => u.NomCourt == "g/kg");
            // The first pass sets the g/kg to % rate to 0.1 and the second to 0.2. Each pass reads
            // the rate back from another fresh view, so the second pass checks an update of the
            // stored conversion.
            foreach (decimal taux in new[] { 0.1m, 0.2m })
            {
                UniteMesureVue vue = new UniteMesureVue(gramme);
                SelectionConversionsUnitesMesureVue selection = new SelectionConversionsUnitesMesureVue(vue.UniteMesure);
                List<ConversionUniteMesure> conversions = selection.GetElementsSelectionFromChoix(unites.Where(u => u.NomCourt == "%")).ToList();
                conversions.Single().Taux = taux;
                // IntersectWith drops conversions that are not in the selection, then UnionWith
                // adds the selected ones, which leaves the single conversion asserted below.
                vue.UniteMesure.Conversions.IntersectWith(conversions);
                vue.UniteMesure.Conversions.UnionWith(conversions);
                vue.Enregistrer();
                Assert.Equal(taux, new UniteMesureVue(gramme).UniteMesure.Conversions.Single().Taux);
            }
        }

        /// <summary>Un clic de la souris comme Mono le reçoit : le pointeur sur le point, l'appui sur la zone des lignes de la liste.</summary>
        internal static void Cliquer(ListView liste, Point point)
        {
            // The pointer moves to the point in screen coordinates. The press goes to the list's
            // private item_control, with the point made relative to that control's position.
            Cursor.Position = liste.PointToScreen(point);
            Control lignes = (Control)typeof(ListView).GetField("item_control", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(liste);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lignes, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X - lignes.Left, point.Y - lignes.Top, 0) });
        }

        [Fact]
        public void Taux_saisi_dans_la_liste_des_conversions_et_termine_par_Entree_est_celui_que_Valider_controle()
        {
            Gestionnaire.SetUtilisateur("admin");
            UniteMesure kg = ServicesAlimentation.GetUniteMesureService().GetUnitesMesure().Single(u => u.NomCourt == "kg");
            // A new unit, never saved, with one conversion to kg whose rate is edited in the
            // dialog.
            UniteMesure litre = new UniteMesure { NomLong = "Litre " + Suffixe, NomCourt = "L" + Suffixe };
            litre.Conversions.Add(new ConversionUniteMesure(litre, kg));
            decimal? tauxAuValider = null;
            // The dialog stays undisposed, as the program leaves it: its list keeps its links in the framework.
            SelectionConversionsUnitesMesureForm form = new SelectionConversionsUnitesMesureForm(litre);
            {
                ListView liste = (ListView)form.Controls.Find("olvSelection", true).Single();
                // Entrée arrive au champ qui a le focus par la boucle de la fenêtre modale, comme une touche du clavier.
                MethodInfo poster = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.NonPublic | BindingFlags.Static)
                    .Single(m => m.Name == "PostMessage" && m.GetParameters().Length == 4 && m.GetParameters()[1].ParameterType.IsEnum);
                SanitaireHopitalTests.dialogues(() => form.ShowDialog(),
                    f => { Cliquer(liste, liste.Items[0].SubItems[1].Bounds.Location + new Size(5, 5)); return true; },
                    f =>
                    {
                        NumericUpDown taux = f.Controls.OfType<NumericUpDown>().Single();
                        taux.Value = 0.92m;
                        poster.Invoke(null, new object[] { taux.Controls.OfType<TextBox>().Single().Handle, Enum.ToObject(poster.GetParameters()[1].ParameterType, 0x100), (IntPtr)Keys.Enter, IntPtr.Zero });
                        return true;
                    },
                    f => { tauxAuValider = litre.Conversions.Single().Taux; f.AcceptButton.PerformClick(); return true; });
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(0.92m, tauxAuValider);
        }

        [Fact]
        public void Aliment_ajoute_au_parametrage_BioControl_du_site_avec_son_numero_et_oublie_s_il_n_est_pas_enregistre()
        {
            Site_Alimentation bovins = Bovins();
            ImportBioControlVue vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(bovins), Gestionnaire.DateTravailDefaut, null);
            SelectionAlimentsLienSiteTypeDistributionVue selection = new SelectionAlimentsLienSiteTypeDistributionVue(vue.DateTravail, vue.UtiliserDateTravail, vue.LienSiteTypeDistribution, vue.LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.ToList(), new List<LienSiteTypeDistributionAliment>());
            LienSiteAliment soja = Concentres(bovins).Single(l => l.Aliment.Code == "BOVL-2024-003");
            // The selection starts with the setup's existing feed links. Adding the feed in soja
            // makes Merge return only that new link, which gets a period numbered 99.
            ISet<LienSiteTypeDistributionAliment> ajouts = vue.LienSiteTypeDistribution.Merge(selection.ElementsSelectionnes.Concat(selection.GetElementsSelectionFromChoix(new[] { soja })).ToList(), new List<LienSiteTypeDistributionAliment>());
            ajouts.Single().AjouterPeriode(new DateTime(2030, 1, 7), "99");
            vue.IsModificationAliments = true;
            // With IsModificationAliments set, OublierModifications drops the unsaved link.
            vue.OublierModifications();
            Assert.DoesNotContain(vue.LienSiteTypeDistribution.LiensSiteTypeDistributionAliment, l => l.Aliment.Equals(soja.Aliment));

            // A fresh view repeats the addition and saves it this time. Reading the setup back by
            // its Id shows the period number 99.
            vue = new ImportBioControlVue(Gestionnaire.GetDonneesBioControl(bovins), Gestionnaire.DateTravailDefaut, null);
            vue.LienSiteTypeDistribution.Merge(vue.LienSiteTypeDistribution.LiensSiteTypeDistributionAliment.Concat(selection.GetElementsSelectionFromChoix(new[] { soja })).ToList(), new List<LienSiteTypeDistributionAliment>())
               .Single().AjouterPeriode(new DateTime(2030, 1, 7), "99");
            vue.Enregistrer();
            LienSiteTypeDistributionAliment relu = ServicesAlimentation.GetImportService().GetLienSiteTypeDistribution(vue.LienSiteTypeDistribution.Id).LiensSiteTypeDistributionAliment.Single(l => l.Aliment.Equals(soja.Aliment));
            Assert.Equal("99", relu.Periodes.Single().Numero);
        }
    }
}
