using System;
using System.Collections.Generic;

namespace draverex
{
    /// <summary>
    /// Static registry of record/view links that sends record changes to every linked view.
    /// </summary>
    public class DraverexController
    {
        public static HashSet<LienModelVue> LIENS = new HashSet<LienModelVue>();

        /// <summary>
        /// Must hold the parent record before refresh with isNew or refreshDelete. While it is
        /// null, those calls do nothing.
        /// </summary>
        public static DRAVEREXBusiness ObjetPere = null;

        public static void AJOUTE(LienModelVue lien)
        {
            //vider les lienx existants pour cette paire
            LIENS.RemoveWhere(a => a.Model.Equals(lien.Model) && a.Vue.getNomObjet().Equals(lien.Vue.getNomObjet()));
            // The line above keeps one link per record and view name.
            LIENS.Add(lien);
        }

        /// <summary>
        /// Quand on supprime une vue, il faut galement supprimer les liens entre elles et les model
        /// </summary>
        /// <param name="vue"></param>
        public static void SUPPR_VUE(Object vue)
        {
            if (vue is DRAVEREXObectListView)
            {
                DRAVEREXObectListView view = (DRAVEREXObectListView)vue;
                // liste view ==> onglet ==> form
                var fenetre = view.getForm();
                // Every link whose list view sits on the same form is dropped, not only this
                // view's links.
                LIENS.RemoveWhere(a => a.Vue is DRAVEREXObectListView && ((DRAVEREXObectListView)a.Vue).getForm().Equals(fenetre));
            }
            else
            {
                // For tree nodes, Equals compares records, so links of all nodes bound to an equal
                // record go.
                LIENS.RemoveWhere(a=>a.Vue.Equals(vue));
            }
        }

        static List<IRafraichissable> getVues(DRAVEREXBusiness model)
        { 
            List<IRafraichissable> resultat = new List<IRafraichissable>();
            // The links are copied into a list, because refresh on a tree node calls AJOUTE and
            // changes LIENS while callers loop.
            foreach(LienModelVue lien in LIENS)
            {
                if (lien.Model.Equals(model)) 
                { 
                    resultat.Add(lien.Vue);
                }
            }
            return resultat;
        }

        public static DRAVEREXTreeNode getTreeNode(DRAVEREXBusiness model)
        {
            DRAVEREXTreeNode resultat = null;
            foreach(LienModelVue lien in LIENS)
            {
                if (lien.Model.Equals(model) && lien.Vue is DRAVEREXTreeNode)
                { 
                    resultat = (DRAVEREXTreeNode)lien.Vue;
                    break;
                }
            }

            return resultat;
        }

        /// <summary>
        /// les vues associes au model
        /// sont rafraichies
        /// </summary>
        /// <param name="objet"></param>
        public static void refresh(Object objet, bool isNew)
        {
            DRAVEREXBusiness model = objet as DRAVEREXBusiness;
            if(model != null)
            {
                if(isNew)
                {
                    //la vue ne concerne pas le model mais peut etre un ObjetPere du model
                    if(ObjetPere!=null)
                    {
                        // A new record is announced to the views of its parent, not its own views.
                        foreach(IRafraichissable vue in getVues(ObjetPere))
                        {
                            vue.refreshNew(model);
                        }
                    }
                }
                else
                {
                    //la vue concerne aussi le model
                    foreach (IRafraichissable vue in getVues(model))
                    {
                        vue.refresh(model);
                    }
                }
               
            }
        }


        /// <summary>
        /// l'objet concern est supprim, il faut supprimer les vues qui en dpendent
        /// </summary>
        /// <param name="objet"></param>
        public static void refreshDelete(Object objet)
        {
            DRAVEREXBusiness model = objet as DRAVEREXBusiness;
            // Deletion is also sent only to the parent's views.
            if (model != null && ObjetPere != null)
            {
                foreach (IRafraichissable vue in getVues(ObjetPere))
                {
                    vue.refreshDelete(model);
                }
            }
        }




    }
}
