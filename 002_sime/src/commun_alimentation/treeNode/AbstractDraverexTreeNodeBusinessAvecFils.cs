using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.treeNode
{
    /// <summary>
    /// Noeud de base généraliste pour les noeuds de l'arbre gérant un objet Business unique, et des noeuds fils
    /// </summary>
    public abstract class AbstractDraverexTreeNodeBusinessAvecFils<TypeObjet, TypeNoeudFils, TypeObjetFils>
        : AbstractDraverexTreeNodeBusiness<TypeObjet>,
        ITreeNodeAvecFils
        where TypeObjet : DRAVEREXBusiness
        where TypeNoeudFils : AbstractDraverexTreeNodeBusiness<TypeObjetFils>, new()
        where TypeObjetFils : DRAVEREXBusiness

    {
        #region Information sur l'arborescence

        /// <summary>
        /// Indique que l'arborescence des fils est construite
        /// </summary>
        public bool IsNoeudsFilsConstruits;

        #endregion

        #region Propriétés

        TreeNodeListeObjets<TypeObjetFils> listeObjetsNoeudsFils;

        /// <summary>
        /// Liste des objets représentés par les noeuds fils
        /// </summary>
        protected TreeNodeListeObjets<TypeObjetFils> ListeObjetsNoeudsFils
        {
            get { return listeObjetsNoeudsFils; }
            private set { listeObjetsNoeudsFils = value; }
        }

        /// <summary>
        /// Contenu du noeud
        /// </summary>
        public virtual IList<TypeObjetFils> Donnees
        {
            get { return listeObjetsNoeudsFils.Liste; }
            // Clearing the flag makes the next expansion rebuild the children from the new list.
            set
            {
                // Force la construction des noeuds fils
                IsNoeudsFilsConstruits = false;

                listeObjetsNoeudsFils.Liste = value;

                // Si le noeud est ouvert on en force la construction
                if (IsExpanded)
                {
                    // Collapse followed by Expand triggers the lazy rebuild at once for a node
                    // that is already open.
                    Collapse();
                    Expand();
                }
            }
        }

        #endregion

        #region Constructeurs

        protected AbstractDraverexTreeNodeBusinessAvecFils()
        {
            Init();
        }

        protected AbstractDraverexTreeNodeBusinessAvecFils(DRAVEREXTvlv draverexTvlv, TypeObjet objet)
            : base (draverexTvlv,objet)
        {
            Init();
        }

        #endregion

        #region Méthodes

        public override void Rafraichir()
        {
            Donnees = GetObjetsNoeudsFils();
        }

        public override void refreshNew(DRAVEREXBusiness objet)
        {
            if (objet is TypeObjetFils)
            {
                TypeObjetFils objetFils = (TypeObjetFils)objet;

                ListeObjetsNoeudsFils.AjouterObjet(objetFils);

                // A child node is added only when the children already exist and the object has no
                // node yet. Otherwise ConstruireNoeudsFils will create it later from the list.
                if (IsNoeudsFilsConstruits && DraverexController.getTreeNodeFils(objetFils, this) == null)
                {
                    Nodes.Add(GetNoeudFils(objetFils));
                }
                // The node is expanded so that the new child is shown.
                Expand();
            }
        }

        public override void refreshDelete(DRAVEREXBusiness objet)
        {
            if (objet is TypeObjetFils)
            {
                TypeObjetFils objetFils = (TypeObjetFils)objet;

                ListeObjetsNoeudsFils.SupprimerObjet(objetFils);

                if (IsNoeudsFilsConstruits)
                {
                    AbstractDraverexTreeNode noeudFils = DraverexController.getTreeNodeFils(objetFils, this);
                    if (noeudFils != null)
                    {
                        Nodes.Remove(noeudFils);
                    }
                }
            }
        }

        protected abstract IList<TypeObjetFils> GetObjetsNoeudsFils();

        /// <summary>
        /// Construction des noeuds fils
        /// </summary>
        public virtual void ConstruireNoeudsFils()
        {
            // Builds the children only once, until Donnees is assigned again.
            if (!IsNoeudsFilsConstruits)
            {
                // Also removes the empty placeholder node added by Init.
                Nodes.Clear();
                if (ListeObjetsNoeudsFils.Liste != null)
                {
                    foreach (TypeObjetFils objetFils in ListeObjetsNoeudsFils.Liste)
                    {
                        Nodes.Add(GetNoeudFils(objetFils));
                    }
                }
                IsNoeudsFilsConstruits = true;
            }
        }

        #endregion

        #region Méthodes privées

        private void Init()
        {
            // The empty child makes the tree show an expand sign before the real children are
            // built.
            Nodes.Add("");
            // The list is given the loader rather than its result, so GetObjetsNoeudsFils is not
            // called while the constructor runs.
            ListeObjetsNoeudsFils = new TreeNodeListeObjets<TypeObjetFils>(GetObjetsNoeudsFils);
        }

        private TypeNoeudFils GetNoeudFils(TypeObjetFils objetFils)
        {
            // TypeNoeudFils needs a parameterless constructor. Its data is set afterwards from
            // this node's view.
            TypeNoeudFils noeudFils = new TypeNoeudFils();
            noeudFils.SetData(this, objetFils);
            return noeudFils;
        }

        #endregion
    }

    /// <summary>
    /// Noeud qui a une liste d'objet soumise au filtre en plus des sous objets
    /// </summary>
    public abstract class AbstractDraverexTreeNodeBusinessAvecListeEtFilsTypeDifferent<TypeObjet, TypeListe, TypeNoeudFils, TypeObjetFils>
        : AbstractDraverexTreeNodeBusinessAvecFils<TypeObjet, TypeNoeudFils, TypeObjetFils>,
        ITreeNodeAvecListe, IConteneurFiltres<TypeListe>
        where TypeObjet : DRAVEREXBusiness
        where TypeListe : DRAVEREXBusiness
        where TypeNoeudFils : AbstractDraverexTreeNodeBusiness<TypeObjetFils>, new()
        where TypeObjetFils : DRAVEREXBusiness 
    {
        #region Propriétés

        /// <summary>
        /// Liste de la liste des noeuds, non filtrée
        /// </summary>
        TreeNodeListeObjets<TypeListe> listeObjets;

        /// <summary>
        /// Objets soumis au filtrage
        /// </summary>
        protected abstract IList<TypeListe> GetListeSousObjets();
       
        /// <summary>
        /// Liste des objets soumis au filtrage (y compris les objets non affichés à cause des filtres )
        /// </summary>
        public virtual IList<TypeListe> DonneesFiltrees
        {
            get
            {
                return listeObjets.Liste;
            }
            set
            {
                // Assigning the list also refreshes the list view attached to the tree.
                listeObjets.Liste = value;

                // notification pour l'affichage de la liste
                DraverexTvlv.AfficherListeObjets(this);
            }
        }

        #endregion

        #region Constructeurs

        protected AbstractDraverexTreeNodeBusinessAvecListeEtFilsTypeDifferent()
        {
            Init();
        }

        protected AbstractDraverexTreeNodeBusinessAvecListeEtFilsTypeDifferent(DRAVEREXTvlv draverexTvlv, TypeObjet objet)
            : base(draverexTvlv, objet)
        {
            Init();
        }

        #endregion

        #region Méthodes

        public override void Rafraichir()
        {
            // The children are reloaded before the filtered list.
            base.Rafraichir();
            DonneesFiltrees = GetListeSousObjets();
        }

        public override void refreshNew(DRAVEREXBusiness objet)
        {
            base.refreshNew(objet);

            // Si l'objet créé est du type de la liste il est ajouté à la liste
            if (objet is TypeListe)
            {
                TypeListe objetListe = (TypeListe)objet;

                listeObjets.AjouterObjet(objetListe);

                // si le noeud contient une listview il faut alimenter la listeview aussi
                if (ObjetLie.Equals(DraverexTvlv.CreateurListView))
                {
                    DraverexTvlv.AjouterObjetListView(objetListe);
                }
            }
        }

        public override void refreshDelete(DRAVEREXBusiness objet)
        {
            base.refreshDelete(objet);

            // Si l'objet supprimé est du type de la liste il est retiré de la liste
            if (objet is TypeListe)
            {
                TypeListe objetListe = (TypeListe)objet;

                listeObjets.SupprimerObjet(objetListe);

                // si le noeud contient une listview il faut la mettre à jour aussi
                if (ObjetLie.Equals(DraverexTvlv.CreateurListView))
                {
                    DraverexTvlv.SupprimerObjetListView(objetListe);
                }
            }
        }

        #region IConteneurFiltres

        public object GetObjetLie()
        {
            return ObjetLie;
        }

        public Type GetTypeListe()
        {
            return typeof(TypeListe);
        }

        public System.Collections.IEnumerable GetListe()
        {
            return listeObjets.Liste;
        } 

        #endregion

        #endregion

        #region Méthodes privées

        private void Init()
        {
            // Runs after the base Init, so a node holds two independent lazy lists: the children
            // and the filtered objects.
            listeObjets = new TreeNodeListeObjets<TypeListe>(GetListeSousObjets);
        } 

        #endregion
    }
}
