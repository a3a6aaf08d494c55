/*
 * Checks rules that need no database or window: the lazy loading of a tree node's object list, the
 * sort order of health status rows, the defaults of the Excel export base class, and how query
 * conditions turn into HQL text and an ordered parameter list. Each test builds its objects
 * directly and asserts on what they return.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using sime.alimentation.exports.excel;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.treeNode;
using sime.sanitaire.report;
using Xunit;

namespace Sime.Tests
{
    /// <summary>
    /// Rules that the tree nodes, the health reports and the Excel exports rest on.
    /// </summary>
    public class RapportsEtListesTests
    {
        /// <summary>
        /// Adds no sheet and no content, so only the base class's behaviour is tested;
        /// "consommations" is the name it passes to the base constructor.
        /// </summary>
        private class ExcelVide : AbstractExcel
        {
            public ExcelVide() : base("consommations") { }
        }

        [Fact]
        public void TreeNodeListeObjets_charge_une_fois_et_ne_suit_les_ajouts_qu_apres_chargement()
        {
            int chargements = 0;
            // The loader counts its calls, so the test can show that however the list is used
            // afterwards, it is filled only once.
            var liste = new TreeNodeListeObjets<string>(() => { chargements++; return new List<string> { "a" }; });

            // This object is added before the list has loaded and is not kept: after loading, the
            // list holds only the loader's "a".
            liste.AjouterObjet("avant");
            Assert.False(liste.IsListeChargee);
            // Reading Liste runs the loader; from then on, additions and removals change the
            // loaded list.
            Assert.Equal(new[] { "a" }, liste.Liste);
            liste.AjouterObjet("b");
            // Adding "b" a second time does not add a second copy, so after removing "a" the list
            // is exactly { "b" }.
            liste.AjouterObjet("b");
            liste.SupprimerObjet("a");
            Assert.Equal(new[] { "b" }, liste.Liste);
            Assert.Equal(1, chargements);
        }

        [Fact]
        public void StatutSanitaireData_trie_par_unite_puis_elevage_puis_recherche()
        {
            var lignes = new List<StatutSanitaireData>
            {
                new StatutSanitaireData { Unite = "B", Elevage = "E1", Recherche = "R1" },
                new StatutSanitaireData { Unite = "A", Elevage = "E2", Recherche = "R1" },
                new StatutSanitaireData { Unite = "A", Elevage = "E1", Recherche = "R2" },
                new StatutSanitaireData { Unite = "A", Elevage = "E1", Recherche = "R1" },
            };
            // Sort uses the rows' own comparison: first by Unite, then Elevage, then Recherche.
            // The two A/E1 rows are ordered R1 before R2, and every A row comes before the B row.
            lignes.Sort();
            Assert.Equal(new[] { "AE1R1", "AE1R2", "AE2R1", "BE1R1" },
                lignes.ConvertAll(l => l.Unite + l.Elevage + l.Recherche));
        }

        [Fact]
        public void Export_excel_sans_feuille_refuse_d_enregistrer_et_prend_le_format_d_impression()
        {
            var excel = new ExcelVide();
            // The file name is the constructor's name with ".xlsx" added.
            Assert.Equal("consommations.xlsx", excel.NomFichier);
            Assert.Equal(ClosedXML.Excel.XLPageOrientation.Landscape, excel.PageOptions.PageOrientation);
            Assert.Equal(1, excel.PageOptions.PagesWide);
            // With no sheet, saving throws. Assert.Throws<Exception> passes only for exactly
            // Exception, not for a subtype.
            Assert.Throws<Exception>(() => excel.Enregistrer());
        }

        [Fact]
        public void Conditions_de_requete_donnent_le_hql_et_les_parametres_dans_l_ordre()
        {
            IList<object> parametres;
            // The null entry is skipped. Each property gets the "T." prefix, and each value
            // becomes a "?" whose value is added to parametres in the same order. IS NULL adds no
            // parameter, NOT IN adds one per element, and the OR group is wrapped in parentheses.
            string requete = AbstractCondition.GetPartieRequete(new ICondition[]
            {
                new ConditionEgal("Espece", 3),
                null,
                new ConditionValeurUnique("CategorieAliment.CategorieParente", OperateurRequeteValeurUnique.IS_NULL, null),
                new ConditionValeursMultiples("Id", OperateurRequeteValeursMultiples.NOT_IN, new[] { 1, 2 }),
                new ConditionsOu(new ConditionEgal("Nom", "a"), new ConditionValeurUnique("Date", OperateurRequeteValeurUnique.SUP_EGAL, "b"))
            }, "T", CommunDAO.OPERATEUR_ET, false, out parametres);

            // Runs of whitespace are collapsed, so only the order of the tokens is checked, not
            // the exact spacing the builder emits.
            Assert.Equal("T.Espece = ? AND T.CategorieAliment.CategorieParente IS NULL AND T.Id NOT IN (?, ?) AND ( T.Nom = ? OR T.Date >= ?)",
                Regex.Replace(requete.Trim(), @"\s+", " "));
            // Parameters follow the placeholders from left to right: 3, then 1 and 2 for NOT IN,
            // then "a" and "b" for the OR group.
            Assert.Equal(new object[] { 3, 1, 2, "a", "b" }, parametres);
        }
    }
}
