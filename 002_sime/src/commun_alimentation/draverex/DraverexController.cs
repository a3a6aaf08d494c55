/*
 * Keeps one registry of links between business objects and the views that show them, and passes
 * change notifications on to those views. AJOUTE registers a view for a model, and SUPPR_VUE
 * removes views. The getTreeNode lookups find tree nodes bound to a model. refresh and
 * refreshDelete find linked views through getVues, but for new or deleted objects they notify the
 * views of the shared static ObjetPere, so that property must be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex
{
    public class DraverexController
    {
        /// <summary>
        /// Static, so links from every caller share one set; membership uses LienModelVue.Equals
        /// and GetHashCode.
        /// </summary>
        private static HashSet<LienModelVue> liens = new HashSet<LienModelVue>();

        /// <summary>
        /// Parent object whose views receive refreshNew and refreshDelete; while it is null those
        /// notifications are skipped.
        /// </summary>
        private static DRAVEREXBusiness _ObjetPere = null;

        public static DRAVEREXBusiness ObjetPere
        {
            get { return _ObjetPere; }
            set { _ObjetPere = value; }
        }

        public static void AJOUTE(LienModelVue lien)
        {
            // Matches the same model with the same concrete view type, so registering a view of
            // the same class for a model replaces the older link.
            var refs = from a in liens where a.Model.Equals(lien.Model) && a.Vue.GetType().Equals(lien.Vue.GetType()) select a;
            // The matches are copied into a list before removal, because removing from the set
            // while the query still enumerates it would throw InvalidOperationException.
            List<LienModelVue> refsList = new List<LienModelVue>();
            refsList.AddRange(refs);
            foreach (LienModelVue existingLink in refsList)
                liens.Remove(existingLink);

            liens.Add(lien);
        }

        public static void SUPPR_VUE(Object vue)
        {
            // A list view is removed together with every other list view hosted on the same form,
            // so all grids of that window are detached at once.
            if (vue is DRAVEREXObjectListView)
            {
                DRAVEREXObjectListView slv = (DRAVEREXObjectListView)vue;
                Form fenetre = slv.getForm();
                var recherche = from a in liens where a.Vue is DRAVEREXObjectListView && ((DRAVEREXObjectListView)a.Vue).getForm() != null && ((DRAVEREXObjectListView)a.Vue).getForm().Equals(fenetre) select a;
                List<LienModelVue> lstLiens = new List<LienModelVue>();
                lstLiens.AddRange(recherche);
                foreach (LienModelVue retireLien in lstLiens)
                {
                    LienModelVue lien = retireLien;
                    liens.Remove(lien);
                }
            }
            else
            {
                var recherche = from a in liens where a.Vue.Equals(vue) select a;
                List<LienModelVue> listeFinal = new List<LienModelVue>();
                listeFinal.AddRange(recherche);
                foreach (LienModelVue retireLien in listeFinal)
                {
                    LienModelVue lien = retireLien;
                    liens.Remove(lien);
                }
            }
        }

        private static List<IRafraichissable> getVues(DRAVEREXBusiness model)
        {
            List<IRafraichissable> vues = new List<IRafraichissable>();
            foreach (LienModelVue lien in liens)
                if (lien.Model.Equals(model))
                    vues.Add(lien.Vue);

            return vues;
        }

        /// <summary>
        /// Returns the first tree-node view linked to the model, or null; with several such nodes,
        /// which one is found depends on HashSet enumeration order.
        /// </summary>
        public static treeNode.AbstractDraverexTreeNode getTreeNode(DRAVEREXBusiness model)
        {
            treeNode.AbstractDraverexTreeNode TreeNode = null;
            foreach (LienModelVue lien in liens)
            {
                if (lien.Model.Equals(model) && lien.Vue is treeNode.AbstractDraverexTreeNode)
                {
                    TreeNode = (treeNode.AbstractDraverexTreeNode)lien.Vue;
                    break;
                }
            }

            return TreeNode;
        }

        public static treeNode.AbstractDraverexTreeNode getTreeNodeFils(DRAVEREXBusiness model, TreeNode treeNodeParent)
        {
            treeNode.AbstractDraverexTreeNode TreeNode = null;
            foreach (LienModelVue lien in liens)
            {
                // Object.Equals also matches when both the given parent and the node's Parent are
                // null, which selects a root node.
                if (lien.Model.Equals(model) && lien.Vue is treeNode.AbstractDraverexTreeNode && Object.Equals(treeNodeParent, ((treeNode.AbstractDraverexTreeNode)lien.Vue).Parent))
                {
                    TreeNode = (treeNode.AbstractDraverexTreeNode)lien.Vue;
                    break;
                }
            }

            return TreeNode;
        }

        //Vérifie que l'objet existe, que la méthode rafraichir soit être utilisée ligne Grid ou TreeView
        public static void refresh(Object objet, bool isNew)
        {
            DRAVEREXBusiness objetDraverex = objet as DRAVEREXBusiness;
            if (objetDraverex != null)
            {
                // For a new object the views of ObjetPere receive refreshNew with it; otherwise
                // the object's own linked views receive refresh.
                if (isNew == true)
                {
                    //Gestion depuis le treeView
                    if (ObjetPere != null)
                        foreach (IRafraichissable vue in getVues(ObjetPere))
                        {
                            IRafraichissable it = vue;
                            it.refreshNew(objetDraverex);
                        }
                }
                else
                {
                    foreach (IRafraichissable vue in getVues(objetDraverex))
                    {
                        IRafraichissable it = vue;
                        it.refresh(objetDraverex);
                    }
                }
            }
        }

        public static void refreshDelete(Object objet)
        {
            DRAVEREXBusiness objetDraverex = objet as DRAVEREXBusiness;
            if (objetDraverex != null)
            {
                //Gestion depuis le treeView
                if (ObjetPere != null)
                {
                    // Deletion goes to the views of ObjetPere, not to views linked to the deleted
                    // object; nothing happens while ObjetPere is null.
                    foreach (IRafraichissable vue in getVues(ObjetPere))
                    {
                        vue.refreshDelete(objetDraverex);
                    }
                }
            }
        }
    }

    public class LienModelVue
    {
        private DRAVEREXBusiness model;
        private IRafraichissable vue;

        public DRAVEREXBusiness Model
        {
            get { return model; }
            set { model = value; }
        }

        public IRafraichissable Vue
        {
            get { return vue; }
            set { vue = value; }
        }

        public LienModelVue(DRAVEREXBusiness model, IRafraichissable vue)
        {
            this.model = model;
            this.vue = vue;
        }

        /// <summary>
        /// Two links are equal when their summed hash codes are equal, so equality and set
        /// membership both rest on GetHashCode below.
        /// </summary>
        public override bool Equals(Object obj)
        {
            LienModelVue lien = obj as LienModelVue;
            if (lien == null)
                return false;
            else
                return this.GetHashCode().Equals(lien.GetHashCode());
        }

        public override Int32 GetHashCode()
        {
            // Sum of the model and view hash codes, which wraps on overflow in the default
            // unchecked context; a null model or view throws NullReferenceException.
            return model.GetHashCode() + vue.GetHashCode();
        }
    }
}
