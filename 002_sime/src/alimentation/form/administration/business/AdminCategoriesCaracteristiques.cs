/*
 * Administers the tree of characteristic categories, built from a
 * ListeCategoriesCaracteristiquesVue at the default working date. Each category has a
 * CategorieParente and is administered as its own tree node, with buttons for new root families
 * and sub-families.
 */
using sime.alimentation.business.caracteristique;
using sime.alimentation.form.administration.util;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.administration.business {
    public class AdminCategoriesCaracteristiques : AdminControlArborescence<CategorieCaracteristique, DRAVEREXBusiness> {

        public AdminCategoriesCaracteristiques()
            : base(new ListeCategoriesCaracteristiquesVue(Gestionnaire.DateTravailDefaut), "Nouvelle famille racine", "Nouvelle sous-famille") {
        }

        protected override void SetParent(CategorieCaracteristique categorieCaracteristique) {
            categorieCaracteristique.CategorieParente = GetElementParentSelectionne();
        }

        protected override CategorieCaracteristique GetParent(CategorieCaracteristique categorieCaracteristique) {
            return categorieCaracteristique.CategorieParente;
        }

        /// <summary>
        /// Expands ancestors from the top down so that the category can be seen. The recursion
        /// stops at a category with a null parent or at an ancestor already expanded. For A &gt; B
        /// &gt; C with A expanded, calling it on C expands B and then C.
        /// </summary>
        protected override void ExpandHierarchie(CategorieCaracteristique categorie) {
            CategorieCaracteristique parent = categorie.CategorieParente;
            if (parent != null && !TreeListView.IsExpanded(parent)) {
                ExpandHierarchie(parent);
            }

            TreeListView.Expand(categorie);
        }
    }
}
