using System.Windows.Forms;
using System;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.actions;
using sime.commun.helper;
using System.Collections.Generic;

namespace sime.commun_alimentation.form.menus
{

    /// <summary>
    /// Menu contextuel (click droit) pour les affectations Usr_<XXX> 
    /// </summary>
    public class AffectationsContextMenu : AbstractDraverexContextMenuSurObjets<Usr_Alimentation>
    {
        /// <summary>
        /// Retourne les actions associées au menu contextuel
        /// </summary>
        private AffectationsActions Actions
        {
            get { return base.Actions as AffectationsActions; }
        }

        /// <summary>
        /// Constructeur pour les menus contextuels.
        /// </summary>
        /// <param name="fenetreExecution">Fenêtre d'exécution de cette action</param>
        /// <param name="conteneurObjets">Conteneur des objets sur lesquels s'appliquent les actions</param>
        /// <param name="getAffectationsSelectionnees">Fonction retournant les utilisateurs sélectionnés</param>
        public AffectationsContextMenu(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<Usr_Alimentation>> getAffectationsSelectionnees)
            : base(new AffectationsActions(fenetreExecution, conteneurObjets, getAffectationsSelectionnees))
       {
       }


       /// <summary>
        /// Création du menu contextuel sur les objets sélectionnés, pour les Usr_<XXX>
        /// </summary>
        protected override void InitMenuItems()
        {
                    MenuItem itemOpen = new MenuItem();
                    itemOpen.Text = "Propriétés";
                    itemOpen.Click += new EventHandler(OuvrirAffectation);
                    this.MenuItems.Add(itemOpen);

                    // Rights are judged from the first selected row's site only; the items added
                    // below then act on the whole selection even if other rows belong to other
                    // sites.
                    if (Gestionnaire.IsResponsableElevage(Actions.GetObjetsSelectionnes()[0].Site))
                    {
                        // Anyone may open properties, but deleting and copying are offered only to
                        // the manager of the site.
                        this.MenuItems.Add("-");

                        MenuItem itemDelete = new MenuItem();
                        itemDelete.Text = "Supprimer Rôle";
                        itemDelete.Click += new EventHandler(SupprimerAffectations);
                        this.MenuItems.Add(itemDelete);
                        this.MenuItems.Add("-");

                        MenuItem itemCopy = new MenuItem();
                        itemCopy.Text = "Copier";
                        itemCopy.Click += new EventHandler(CopierAffectations);
                        this.MenuItems.Add(itemCopy);
                    }
        }

        #region events

        /// <summary> Event handler pour l'event OuvrirUtilisateur </summary>
        private void OuvrirAffectation(Object sender, EventArgs e)
        {
             Actions.OuvrirAffectation();
        }

        /// <summary> Event handler pour l'event SupprimerUtilisateurs </summary>
        private void SupprimerAffectations(Object sender, EventArgs e)
        {
            Actions.SupprimerAffectations();
        }

        /// <summary> Event handler pour l'event CopierUtilisateurs </summary>
        private void CopierAffectations(Object sender, EventArgs e)
        {
            Actions.CopierAffectations();
        }

        #endregion events
    }
}
