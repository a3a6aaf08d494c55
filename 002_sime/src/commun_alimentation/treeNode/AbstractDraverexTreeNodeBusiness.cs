/*
 * Base class for tree nodes bound to a single business object. Assigning ObjetLie refreshes the
 * node's text and icons and registers the object-node pair with DraverexController, which is how
 * later refresh calls can find this node. The constructor and SetData both set the tree view first
 * and the object second.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.treeNode
{
     /// <summary>
    /// Noeud de base généraliste pour les noeuds de l'arbre gérant un objet Business unique
    /// </summary>
    public abstract class AbstractDraverexTreeNodeBusiness<TypeObjet> : AbstractDraverexTreeNode
        where TypeObjet : DRAVEREXBusiness
    {
        #region Propriétés

        TypeObjet objetLie;
        public TypeObjet ObjetLie
        {
            get { return objetLie; }
            private set
            {
                objetLie = value;

                // The label is read after the field is assigned, so an override of Label sees the
                // new object; a null object gives an empty text.
                Text = Label;

                // With a null object the previous icons stay in place and nothing is registered.
                if (objetLie != null)
                {
                    // icone dans l'arbre
                    ImageIndex = objetLie.Icon;
                    SelectedImageIndex = objetLie.Icon;

                    //ajout de cette association occurence d'objet/occurence de noeud
                    DraverexController.AJOUTE(new LienModelVue(objetLie, this));
                }
            }
        }

        protected virtual string Label
        {
            get
            {
                return objetLie == null ? "" : objetLie.ToString();
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Used by parent nodes through the new() constraint; the view and the object are supplied
        /// afterwards by SetData(noeudParent, objet).
        /// </summary>
        protected AbstractDraverexTreeNodeBusiness()
        {
        }

        protected AbstractDraverexTreeNodeBusiness(DRAVEREXTvlv draverexTvlv, TypeObjet objet)
        {
            SetData(draverexTvlv);

            ObjetLie = objet;

        }

        #endregion

        #region Méthodes

        /// <summary>
        /// A child node takes its tree view from its parent before its object is assigned.
        /// </summary>
        public virtual void SetData(AbstractDraverexTreeNode noeudParent, TypeObjet objet)
        {
            SetData(noeudParent.DraverexTvlv);
            ObjetLie = objet;
        }

        public override void refresh(DRAVEREXBusiness objet)
        {
            // An object of another type makes the as cast yield null, which clears ObjetLie and
            // empties the text.
            ObjetLie = objet as TypeObjet;
            base.refresh(objet);
        }

        protected IList<TypeObjet> GetObjetsSelectionnes()
        {
            // Wraps the bound object in a one-item list for actions that expect a selection; the
            // item is null when no object is bound.
            return new List<TypeObjet>() { ObjetLie };
        }

        #endregion
    }
}
