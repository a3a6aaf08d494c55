/*
 * Administers the tree of food categories, shown through an ArborescenceCategoriesAlimentsVue at
 * the default working date. Each category is its own tree node and is linked to the selected
 * parent through CategorieParente.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.form.administration.util;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.administration.business {
    public class AdminCategoriesAliments : AdminControlArborescence<CategorieAliment, DRAVEREXBusiness> {

        public AdminCategoriesAliments()
            : base(new ArborescenceCategoriesAlimentsVue(Gestionnaire.DateTravailDefaut, true), "Nouvelle famille racine", "Nouvelle sous-famille") {
        }

        protected override void SetParent(CategorieAliment categorieAliment) {
            categorieAliment.CategorieParente = GetElementParentSelectionne();
        }

        protected override CategorieAliment GetParent(CategorieAliment categorieAliment) {
            return categorieAliment.CategorieParente;
        }

        /// <summary>
        /// Opens every collapsed ancestor before the category itself, so that the category becomes
        /// visible. The recursion climbs until it reaches a root (null parent) or an ancestor that
        /// is already expanded. For example, with A &gt; B &gt; C and only A expanded, calling this
        /// on C expands B and then C.
        /// </summary>
        protected override void ExpandHierarchie(CategorieAliment categorie) {
            CategorieAliment parent = categorie.CategorieParente;
            if (parent != null && !TreeListView.IsExpanded(parent)) {
                ExpandHierarchie(parent);
            }

            TreeListView.Expand(categorie);
        }
    }
}
