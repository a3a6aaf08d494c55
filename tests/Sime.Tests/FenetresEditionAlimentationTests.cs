/*
 * Creates and edits feeding reference data through view objects rather than forms, then reads it
 * back through the services to check what was stored. The data covered is feeds, characteristics,
 * distribution types, raw materials, parameter tables, sub-families and window rights. Every view
 * is checked with Controler, which runs AvantEnregistrement and then IsDraverexBusinessBdOK, and
 * saved with Enregistrer, which asserts the check passed and puts the error messages in the
 * failure text. Created names carry a per-run suffix, so repeated runs on the same database do not
 * collide on names. Two tests also look at the family tree and the family lists seen by a user
 * working on several sites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution;
using sime.alimentation.business.numerotation;
using sime.alimentation.form.administration.business;
using sime.alimentation.services;
using sime.alimentation.vues.aliment.objet;
using sime.alimentation.vues.caracteristique;
using sime.alimentation.vues.distribution;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.services;
using sime.commun_alimentation.vues.business.objet;
using sime.commun_alimentation.vues.util.classes;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Les fenêtres d'édition de l'alimentation, par leurs vues, sur la base de démonstration.
    /// </summary>
    public class FenetresEditionAlimentationTests
    {
        /// <summary>
        /// Read once when the class loads, so all tests of one run share the value and each new run
        /// gets a different one.
        /// </summary>
        private static readonly string Suffixe = DateTime.Now.Ticks.ToString();

        /// <summary>
        /// AvantEnregistrement runs first, so the check sees the view as it will be saved. Warnings
        /// are discarded; on failure erreurs is keyed by the failing field names.
        /// </summary>
        private static bool Controler(AbstractDraverexBusinessBdVue vue, out IDictionary<string, string> erreurs)
        {
            IDictionary<string, string> warnings;
            vue.AvantEnregistrement();
            return vue.IsDraverexBusinessBdOK(out erreurs, out warnings);
        }

        /// <summary>
        /// The error messages are joined with spaces into the assertion text, so a failed save
        /// names its fields. Enregistrer runs only after a passing check.
        /// </summary>
        private static void Enregistrer(AbstractDraverexBusinessBdVue vue)
        {
            IDictionary<string, string> erreurs;
            Assert.True(Controler(vue, out erreurs), string.Join(" ", erreurs.Values));
            vue.Enregistrer();
        }

        [Fact]
        public void Aliment_cree_dans_une_famille_sur_un_site_avec_caracteristiques_et_numero_puis_duplique_et_modifie()
        {
            Gestionnaire.SetUtilisateur("eleveur");
            // The Concentrés family is taken from the families this breeder can see, and the dairy
            // site from the user's sites.
            CategorieAliment concentres = ServicesAlimentation.GetCategorieAlimentService().GetCategoriesAliment(Gestionnaire.UtilisateurConnecteAlimentation, true).First(c => c.Nom == "Concentrés");
            Site_Alimentation bovins = Gestionnaire.SitesGestionnaireAlimentation.Single(s => s.Code == "BOVL");

            // The view is built for that family and that site; its Aliment is edited in place
            // below.
            AlimentVue vue = new AlimentVue("S", concentres, bovins);
            Aliment aliment = vue.Aliment;
            aliment.Nom = "Blé " + Suffixe;
            aliment.NomAbrege = "Blé" + Suffixe;
            // The feed's characteristic values are filled from its family. The test needs at least
            // two of them and sets the first two to 12.
            vue.SetCaracteristiquesCategorieAliment();
            Assert.True(aliment.ValeursCaracteristiques.Count >= 2);
            foreach (ValeurCaracteristiqueAliment valeur in aliment.ValeursCaracteristiques.Take(2))
            {
                valeur.Valeur = "12";
            }
            // The number type is taken from those the view still marks as unused, and the number
            // gets the value 42.
            aliment.Numeros.Add(new NumeroAliment { Aliment = aliment, TypeNumero = vue.TypesNumeroNonUtilises.First(), Valeur = "42" });
            Assert.NotNull(aliment.UniteMesure);
            Enregistrer(vue);
            // A nonzero Id shows the feed was written, and the view made the given site the feed's
            // main site.
            Assert.NotEqual(0, aliment.Id);
            Assert.Equal(bovins, aliment.SitePrincipal);

            // With true the view builds a copy with Id 0, a new row. Its names are changed so it
            // can be told apart when read back by name.
            AlimentVue copie = new AlimentVue(aliment, true);
            Assert.Equal(0, copie.Aliment.Id);
            copie.Aliment.Nom = "Blé copie " + Suffixe;
            copie.Aliment.NomAbrege = "BléC" + Suffixe;
            Enregistrer(copie);

            AlimentVue modification = new AlimentVue(copie.Aliment);
            // The view is switched to modification mode before the comment is edited and saved.
            modification.PasserEnModeModification();
            modification.Aliment.Commentaire = "modifié";
            Enregistrer(modification);

            // Reads the family's feeds for the site again. The original must have two values of 12
            // and one number 42, and the copy must carry the new comment.
            IList<Aliment> aliments = ServicesAlimentation.GetAlimentService().GetAliments(concentres, bovins).ToList();
            Aliment relu = aliments.Single(a => a.Nom == "Blé " + Suffixe);
            Assert.Equal(2, relu.ValeursCaracteristiques.Count(v => v.Valeur == "12"));
            Assert.Equal("42", relu.Numeros.Single().Valeur);
            Assert.Equal("modifié", aliments.Single(a => a.Nom == "Blé copie " + Suffixe).Commentaire);
        }

        [Fact]
        public void Aliment_sans_nom_ni_site_est_refuse_avec_les_deux_messages()
        {
            Gestionnaire.SetUtilisateur("admin");
            // The view gets a family but no site, and the feed has no name.
            AlimentVue vue = new AlimentVue("S", ServicesAlimentation.GetCategorieAlimentService().GetCategorieAliment(2));
            IDictionary<string, string> erreurs;
            // A single check reports both faults, keyed by CHAMP_NOM and CHAMP_LIENS_SITE_ALIMENT.
            Assert.False(Controler(vue, out erreurs));
            Assert.Contains(Aliment.CHAMP_NOM, erreurs.Keys);
            Assert.Contains(Aliment.CHAMP_LIENS_SITE_ALIMENT, erreurs.Keys);
        }

        [Fact]
        public void Caracteristique_liste_creee_avec_ses_valeurs_puis_modifiee()
        {
            Gestionnaire.SetUtilisateur("admin");
            CaracteristiqueVue vue = new CaracteristiqueVue(new Caracteristique(), DateTime.Today);
            Caracteristique caracteristique = vue.Caracteristique;
            caracteristique.Categorie = vue.CategoriesCaracteristiques.First();
            caracteristique.Nom = "Présentation " + Suffixe;
            caracteristique.NomAdmin = "PRES" + Suffixe;
            // With type 'L' and no discrete values, the check fails on CHAMP_VALEURS_DISCRETES.
            // The two values added next make it pass.
            caracteristique.Type = 'L';
            IDictionary<string, string> erreurs;
            Assert.False(Controler(vue, out erreurs));
            Assert.Contains(Caracteristique.CHAMP_VALEURS_DISCRETES, erreurs.Keys);

            vue.ValeursDiscretes.Add(new ValeurDiscrete { Caracteristique = caracteristique, Valeur = "Farine" });
            vue.ValeursDiscretes.Add(new ValeurDiscrete { Caracteristique = caracteristique, Valeur = "Granulé" });
            Enregistrer(vue);
            // After the save, the characteristic is listed among the characteristics of its
            // category.
            Assert.Contains(caracteristique, ServicesAlimentation.GetCategorieCaracteristiqueService().GetCategorieCaracteristiqueAvecCaracteristiques(caracteristique.Categorie.Id).Caracteristiques);

            CaracteristiqueVue modification = new CaracteristiqueVue(caracteristique, DateTime.Today);
            // The reopened view's Objects hold the two saved values. They are sorted before
            // comparing, since the test does not rely on their order.
            Assert.Equal(new[] { "Farine", "Granulé" }, modification.Objets.Select(v => v.Valeur).OrderBy(v => v));
            modification.Caracteristique.Nom = "Présentation modifiée " + Suffixe;
            Enregistrer(modification);
            // The new name is read back through LoadCaracteristiqueForm from the saved
            // characteristic.
            Assert.Equal("Présentation modifiée " + Suffixe, ServicesAlimentation.GetCaracteristiqueService().LoadCaracteristiqueForm(caracteristique).Nom);
        }

        [Fact]
        public void Type_de_distribution_matiere_premiere_et_table_de_parametrage_crees_puis_modifies()
        {
            Gestionnaire.SetUtilisateur("admin");
            // Saved once new, then the comment is changed and saved again through a second view on
            // the same object.
            TypeDistributionVue typeDistribution = new TypeDistributionVue(new TypeDistribution { Nom = "Seau " + Suffixe });
            Enregistrer(typeDistribution);
            typeDistribution.TypeDistribution.Commentaire = "à la main";
            Enregistrer(new TypeDistributionVue(typeDistribution.TypeDistribution));

            MatierePremiereVue matierePremiere = new MatierePremiereVue(new MatierePremiere { Nom = "Avoine " + Suffixe }, DateTime.Today);
            IDictionary<string, string> erreurs;
            // A raw material without a category fails the check on CHAMP_CATEGORIE; the first
            // category offered by the view then lets it save.
            Assert.False(Controler(matierePremiere, out erreurs));
            Assert.Contains(MatierePremiere.CHAMP_CATEGORIE, erreurs.Keys);
            matierePremiere.MatierePremiere.Categorie = matierePremiere.CategoriesAliments.First();
            Enregistrer(matierePremiere);
            Assert.Contains(matierePremiere.MatierePremiere, ServicesAlimentation.GetCategorieAlimentService().GetCategorieAlimentAvecMatieresPremieres(matierePremiere.MatierePremiere.Categorie.Id).MatieresPremieres);

            // A table with one row, key A value 1. A second row with key A fails on CHAMP_VALEURS,
            // and renaming its key to B lets the save pass, so GetValeur for B reads 2.
            ParametrageTableVue table = new ParametrageTableVue(new ParametrageTable { Code = "Essai " + Suffixe });
            table.Table.Valeurs.Add(new ParametrageValeur { Table = table.Table, Cle = "A", Valeur = "1" });
            Enregistrer(table);
            ParametrageTableVue modification = new ParametrageTableVue(table.Table);
            modification.Table.Valeurs.Add(new ParametrageValeur { Table = modification.Table, Cle = "A", Valeur = "2" });
            Assert.False(Controler(modification, out erreurs));
            Assert.Contains(ParametrageTable.CHAMP_VALEURS, erreurs.Keys);
            modification.Table.Valeurs.Last().Cle = "B";
            Enregistrer(modification);
            Assert.Equal("2", ServicesCommun.GetParametrageService().GetValeur("Essai " + Suffixe, "B"));
        }

        [Fact]
        public void Matiere_premiere_d_une_famille_depliee_choisie_d_un_clic_a_Modifier_actif()
        {
            Gestionnaire.SetUtilisateur("admin");
            // L'arbre ne lit ses familles que dans le programme en marche ; la fenêtre reste non libérée, comme celle des droits.
            typeof(sime.Program).GetProperty("IsRunning").SetValue(null, true);
            // The window is kept undisposed, as the comment above explains.
            Form fenetre = new Form();
            AdminMatieresPremieres table = new AdminMatieresPremieres { Dock = DockStyle.Fill };
            fenetre.Controls.Add(table);
            table.Init();
            fenetre.Show();
            TreeListView arbre = table.TreeListView;
            // Expanding the Concentrés root brings its raw materials in as rows. The first row
            // holding a MatierePremiere is the one clicked.
            arbre.Expand(arbre.Roots.Cast<CategorieAliment>().Single(c => c.Nom == "Concentrés"));
            OLVListItem ligne = arbre.Items.Cast<OLVListItem>().First(i => i.RowObject is MatierePremiere);
            // au milieu de la première colonne, que Windows prend pour la ligne
            MelangesEtConversionsTests.Cliquer(arbre, new Point(arbre.Columns[0].Width / 2, ligne.Bounds.Y + ligne.Bounds.Height / 2));
            // The click alone must make the clicked row's object the tree's selected object.
            Assert.Same(ligne.RowObject, arbre.SelectedObject);
            // The selection also enables boutonModifier.
            Assert.True(table.Controls.Find("boutonModifier", true).Single().Enabled);
            fenetre.Hide();
            typeof(sime.Program).GetProperty("IsRunning").SetValue(null, false);
        }

        [Fact]
        public void Droits_d_un_role_sur_une_fenetre_modifies()
        {
            Gestionnaire.SetUtilisateur("admin");
            // Takes the first right of the ANIMALIER role on a window whose full name ends with
            // .AlimentForm.
            DroitsFenetre droits = ServicesCommun.GetDroitsFenetreService().GetDroitsFenetres()
                .First(d => d.Fenetre.FullName.EndsWith(".AlimentForm") && d.Role.Code == "ANIMALIER");
            DroitsFenetreVue vue = new DroitsFenetreVue(droits);
            vue.DroitsFenetre.DroitModification = true;
            Enregistrer(vue);

            // After the save, the rights are read back as the animal keeper would get them for
            // AlimentForm.
            Gestionnaire.SetUtilisateur("animalier");
            bool affichage, modification;
            ServicesCommun.GetDroitsFenetreService().GetDroitsFenetre(typeof(sime.alimentation.form.aliment.objet.AlimentForm), Gestionnaire.UtilisateurConnecteAlimentation, out affichage, out modification);
            // The modification right is set back and saved before the assertion, so the demo data
            // is restored whatever the outcome.
            vue.DroitsFenetre.DroitModification = false;
            Enregistrer(vue);
            Assert.True(affichage && modification);
        }

        [Fact]
        public void Sous_famille_enregistree_compte_aussitot_parmi_les_sous_familles_de_sa_famille()
        {
            Gestionnaire.SetUtilisateur("admin");
            var service = ServicesAlimentation.GetCategorieAlimentService();
            CategorieAliment concentres = service.GetCategorieAliment(2);
            // The same service object is queried before and after the save. The new sub-family
            // must be absent first, then listed at once under family 2.
            Assert.DoesNotContain(service.GetSousCategoriesAliment(concentres, Gestionnaire.UtilisateurConnecteAlimentation), c => c.Nom == "Orges " + Suffixe);

            CategorieAlimentVue vue = new CategorieAlimentVue(new CategorieAliment { Nom = "Orges " + Suffixe, CategorieParente = concentres }, DateTime.Today);
            Enregistrer(vue);

            Assert.Contains(service.GetSousCategoriesAliment(concentres, Gestionnaire.UtilisateurConnecteAlimentation), c => c.Nom == "Orges " + Suffixe);
        }
        [Fact]
        public void Famille_liee_aux_especes_de_deux_sites_listee_une_seule_fois()
        {
            // BOVL (bovins) et OVIN (ovins), sans site de travail enregistré : tous ses sites
            Gestionnaire.SetUtilisateur("eleveur");
            var service = ServicesAlimentation.GetCategorieAlimentService();
            Utilisateur_Alimentation eleveur = Gestionnaire.UtilisateurConnecteAlimentation;
            // The breeder has no saved work site, so the work site covers all of the user's sites.
            Assert.True(eleveur.SiteTravail.IsMultiSites);
            IList<CategorieAliment> familles = service.GetCategoriesAliment(eleveur, true).ToList();
            // A family linked to the species of both sites must appear once, and the whole list
            // must hold no duplicates.
            Assert.Single(familles, c => c.Nom == "Concentrés");
            Assert.Equal(familles.Count, familles.Distinct().Count());

            // The Fourrages root must list Foins exactly once among its sub-families.
            CategorieAliment fourrages = service.GetCategoriesAlimentRacines(eleveur).Single(c => c.Nom == "Fourrages");
            Assert.Single(service.GetSousCategoriesAliment(fourrages, eleveur), c => c.Nom == "Foins");
        }
    }
}
