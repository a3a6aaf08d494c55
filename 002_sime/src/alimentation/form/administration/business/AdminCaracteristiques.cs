/*
 * Administers characteristics inside a tree of categories. The generic tree control receives the
 * characteristics view built for the default working date and the label for its create commands.
 * The overrides link each characteristic to its category, and they open the category path.
 */
using sime.alimentation.business.caracteristique;
using sime.alimentation.form.administration.util;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.administration.business
{
    public class AdminCaracteristiques : AdminControlTreeListView<CategorieCaracteristique, DRAVEREXBusiness, Caracteristique, CategorieCaracteristique>
    {
        public AdminCaracteristiques() : base(new ListeCaracteristiquesVue(Gestionnaire.DateTravailDefaut),
                                              "Nouvelle caractéristique")
        {
        }

        protected override void SetParent(Caracteristique caracteristique)
        {
            // A new characteristic is filed under the category selected in the tree.
            caracteristique.Categorie = GetElementParentSelectionne();
        }

        protected override CategorieCaracteristique GetParent(Caracteristique caracteristique)
        {
            return caracteristique.Categorie;
        }

        /// <summary>
        /// Ancestors open before the category itself, up to the first one already expanded. For A
        /// &gt; B &gt; C with nothing open, the order is A, then B, then C.
        /// </summary>
        protected override void ExpandHierarchie(CategorieCaracteristique categorie)
        {
            CategorieCaracteristique parent = categorie.CategorieParente;
            if (parent != null && !TreeListView.IsExpanded(parent))
            {
                ExpandHierarchie(parent);
            }
            TreeListView.Expand(categorie);
        }
    }
}
