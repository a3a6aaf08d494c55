/*
 * Base for tree nodes that, besides their own linked object, own a list of child objects of
 * TypeListe displayed by the tvlv. The list holder is built with GetListeSousObjets as its source;
 * Rafraichir reloads it and pushes it to the view, while refreshNew and refreshDelete patch it one
 * object at a time. The untyped ITreeNodeAvecListe members expose the same list.
 */
using sime.commun_alimentation.filter;
using sime.commun_alimentation.draverex;
using System;
using System.Collections;
using System.Collections.Generic;

namespace sime.commun_alimentation.treeNode
{
    public abstract class AbstractDraverexTreeNodeBusinessAvecListe<TypeObjet, TypeListe> : AbstractDraverexTreeNodeBusiness<TypeObjet>, ITreeNodeAvecListe, IConteneurFiltres<TypeListe>
        where TypeObjet : DRAVEREXBusiness
        where TypeListe : DRAVEREXBusiness
    {
        private TreeNodeListeObjets<TypeListe> listeObjets;

        #region Methodes à surcharger

        /// <summary>
        /// Récupère la liste des sous objets par défaut
        /// </summary>
        protected abstract IList<TypeListe> GetListeSousObjets();

        #endregion

        #region Propriétés

        public virtual IList<TypeListe> DonneesFiltrees
        {
            set
            {
                // Setting the list always redraws: the tvlv is asked to show this node's list
                // right after the new list is stored.
                this.listeObjets.Liste = value;
                DraverexTvlv.AfficherListeObjets(this);
            }
            get
            {
                return this.listeObjets.Liste;
            }
        }

        #endregion

        #region Constructeurs

        protected AbstractDraverexTreeNodeBusinessAvecListe() : base()
        {
            Init();
        }

        protected AbstractDraverexTreeNodeBusinessAvecListe(DRAVEREXTvlv draverexTvlv, TypeObjet objet) : base(draverexTvlv, objet)
        {
            Init();
        }
        #endregion

        #region Methodes

        public override void Rafraichir()
        {
            // Goes through DonneesFiltrees so a reload replaces the list and redraws it in one
            // step.
            DonneesFiltrees = GetListeSousObjets();
        }

        public override void refreshNew(DRAVEREXBusiness objet)
        {
            if (objet is TypeListe) 
            {
                TypeListe objetFils = (TypeListe)objet;

                listeObjets.AjouterObjet(objetFils);
                // Objects of other types are ignored; the list is always updated, but the list
                // view only when this node's object equals the tvlv's CreateurListView, so other
                // nodes keep their list in step without changing the displayed view.
                if (ObjetLie.Equals(DraverexTvlv.CreateurListView))
                {
                    DraverexTvlv.AjouterObjetListView(objetFils);
                }
            }
        }

        public override void refreshDelete(DRAVEREXBusiness objet)
        {
            if (objet is TypeListe) 
            {
                TypeListe objetFils = (TypeListe)objet;

                listeObjets.SupprimerObjet(objetFils);
                if (ObjetLie.Equals(DraverexTvlv.CreateurListView) )
                {
                    DraverexTvlv.SupprimerObjetListView(objetFils);
                }
            }
        }
        #endregion

        #region ITreeNodeAvecListe Membres

        public object GetObjetLie()
        {
            return ObjetLie;
        }

        public Type GetTypeListe()
        {
            return typeof(TypeListe);
        }

        public IEnumerable GetListe()
        {
            return listeObjets.Liste;
        }
        #endregion

        #region Methodes Privees
        private void Init()
        {
            // The abstract method is handed over as a delegate, so the subclass's override
            // supplies the list.
            this.listeObjets = new TreeNodeListeObjets<TypeListe>(GetListeSousObjets);
        }
        #endregion
    }
}
