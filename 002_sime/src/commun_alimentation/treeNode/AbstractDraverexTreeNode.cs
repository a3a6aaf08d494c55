using System;
using System.Windows.Forms;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.treeNode
{
    /// <summary>
    /// Noeud de base pour les noeuds de l'arbre.
    /// Ce noeud est un conteneur de noeuds de l'arbre et de controle des vues.
    /// </summary>
    public abstract class AbstractDraverexTreeNode : TreeNode, IRafraichissable
    {
        #region Propriétés

        public DRAVEREXTvlv DraverexTvlv { get; private set; }

        public DateTime DateTravail
        {
            get
            {
                return DraverexTvlv.DateTravail;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// By default a refresh reloads the whole node. refreshNew and refreshDelete do nothing
        /// unless they are overridden.
        /// </summary>
        public virtual void refresh(DRAVEREXBusiness objet)
        {
            Rafraichir();
        }

        public virtual void refreshNew(DRAVEREXBusiness objet)
        {
        }
        public virtual void refreshDelete(DRAVEREXBusiness objet)
        {
        }

        public abstract void Rafraichir();

        /// <summary>
        /// DraverexTvlv has to be set before GetContextMenu runs, because overrides may read it when
        /// they build the menu.
        /// </summary>
        protected void SetData(DRAVEREXTvlv draverexTvlv)
        {
            DraverexTvlv = draverexTvlv;
            ContextMenu = GetContextMenu();
        }

        protected virtual ContextMenu GetContextMenu()
        {
            return null;
        }

        protected virtual DateTime GetDateTravail()
        {
            return DateTravail;
        }

        #endregion
    }
}
