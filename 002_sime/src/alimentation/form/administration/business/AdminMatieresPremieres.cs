/*
 * Administers raw materials inside the food category tree. Categories are the tree nodes and
 * parents, while MatierePremiere is the administered item, attached to a category through its
 * Categorie property.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.form.administration.util;
using sime.alimentation.vues.aliment.arborescence;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.administration.business {
    public class AdminMatieresPremieres : AdminControlTreeListView<CategorieAliment, DRAVEREXBusiness, MatierePremiere, CategorieAliment> {

        public AdminMatieresPremieres()
            : base(new ListeMatieresPremieresVue(Gestionnaire.DateTravailDefaut), "Nouvelle matière première") {
        }

        /// <summary>
        /// A raw material's parent is always a category, never another raw material.
        /// </summary>
        protected override void SetParent(MatierePremiere matierePremiere) {
            matierePremiere.Categorie = GetElementParentSelectionne();
        }

        protected override CategorieAliment GetParent(MatierePremiere matierePremiere) {
            return matierePremiere.Categorie;
        }

        /// <summary>
        /// Takes a category, not a raw material, and opens any collapsed ancestors before expanding
        /// the category itself.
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
