using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.treeNode
{
    /// <summary>
    /// Noeud qui a une liste d'objet soumise au filtre en plus des sous objets
    /// </summary>
    public abstract class AbstractDraverexTreeNodeBusinessAvecListeEtFils<TypeObjet, TypeNoeudFils, TypeObjetFils>
        : AbstractDraverexTreeNodeBusinessAvecFils<TypeObjet, TypeNoeudFils, TypeObjetFils>,
        ITreeNodeAvecListe, IConteneurFiltres<TypeObjetFils>
        where TypeObjet : DRAVEREXBusiness
        where TypeNoeudFils : AbstractDraverexTreeNodeBusiness<TypeObjetFils>, new()
        where TypeObjetFils : DRAVEREXBusiness
    {
        #region Propriétés

        /// <summary>
        /// Contenu du noeud
        /// </summary>
        public override IList<TypeObjetFils> Donnees
        {
            get { return base.Donnees; }
            set
            {
                // In this class the filtered list and the children are the same data, so every
                // assignment also refreshes the list view.
                base.Donnees = value;

                // notification pour l'affichage de la liste
                DraverexTvlv.AfficherListeObjets(this);
            }
        }

        /// <summary>
        /// Liste des objets soumis au filtrage (y compris les objets non affichés à cause des filtres )
        /// </summary>
        public virtual IList<TypeObjetFils> DonneesFiltrees
        {
            get
            {
                return Donnees;
            }
            set
            {
                Donnees = value;
            }
        }

        #endregion

        #region Constructeurs

        protected AbstractDraverexTreeNodeBusinessAvecListeEtFils()
        {
        }

        protected AbstractDraverexTreeNodeBusinessAvecListeEtFils(DRAVEREXTvlv draverexTvlv, TypeObjet objet)
            : base (draverexTvlv, objet)
        {
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// The base call already adds the object to the child list, so only the list view remains
        /// to update here.
        /// </summary>
        public override void refreshNew(DRAVEREXBusiness objet)
        {
            base.refreshNew(objet);

            // Si l'objet créé est du type de la liste il est ajouté à la liste
            if (objet is TypeObjetFils)
            {
                TypeObjetFils objetListe = (TypeObjetFils)objet;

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
            if (objet is TypeObjetFils)
            {
                TypeObjetFils objetListe = (TypeObjetFils)objet;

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
            return typeof(TypeObjetFils);
        }

        public System.Collections.IEnumerable GetListe()
        {
            // The filter works on the same list as the child nodes.
            return ListeObjetsNoeudsFils.Liste;
        }

        #endregion

        #endregion
    }
}
