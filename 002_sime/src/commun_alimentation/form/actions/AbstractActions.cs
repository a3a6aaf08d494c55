/*
 * Base classes for actions run from a Windows Forms screen. Each action runs behind a wait cursor,
 * and any exception is shown as an error message owned by the executing window instead of
 * propagating. The generic subclass reads the current selection through a delegate at each call
 * and refuses an empty selection. Single-object actions also refuse a multiple selection, and both
 * refusals show a "Veuillez sélectionner …" message built from the subclass's label and
 * grammatical gender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.form.actions
{
    public abstract class AbstractActions
    {
        #region Attributs protégés

        /// <summary>
        /// la fênetre (écran ou popup) de l'IHM dans laquelle les actions sont exécutées
        /// </summary>
        protected IWin32Window FenetreExecution { get; private set; }
        /// <summary>
        /// Null when the executing window is not a Form.
        /// </summary>
        protected Form FormExecution { get { return FenetreExecution as Form; } }
        /// <summary>
        /// le conteneur des objets sur lesquels les actions sont exécutées
        /// </summary>
        protected IRafraichissable ConteneurObjets { get; private set; }

        #endregion

        #region Constructeur protégé

        protected AbstractActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets)
        {
            FenetreExecution = fenetreExecution;
            ConteneurObjets = conteneurObjets;
        }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Sets the wait cursor, runs the action, and turns any exception into an error box showing
        /// only its message; nothing is rethrown, so callers are not told of the failure.
        /// </summary>
        protected void ExecuterAction(Action action)
        {
            FormHelper.CurseurAttente();
            try
            {
                action();
            }
            catch (Exception e)
            {
                AfficherErreur(e.Message);
            }
        }

        protected void AfficherErreur(String message)
        {
            AfficheurMessage.Instance.AfficherMessageErreur(message, FenetreExecution);
        }

        /// <summary>
        /// Closes only Form windows; any other IWin32Window is left open without error.
        /// </summary>
        protected void FermerFenetreExecution()
        {
            Form ecran = FenetreExecution as Form;
            if (ecran != null)
            {
                ecran.Close();
            }
        }

        #endregion
    }

    ////////////////////////////////////////////////////////////////////////////

    public abstract class AbstractActionsSurObjets<TypeObjets>: AbstractActions
    {
        #region Propriétés protégées

        /// <summary>
        /// Label and gender of the object kind, used to word the selection error messages.
        /// </summary>
        protected abstract String LibelleObjet { get; }
        protected abstract bool IsLibelleObjetMasculin { get; }

        #endregion

        #region Attributs publics

        /// <summary>
        /// Méthode permettant de retourner les objets sélectionnés à traiter
        /// </summary>
        public Func<IList<TypeObjets>> GetObjetsSelectionnes { get; private set; }

        #endregion

        #region Constructeur protégé

        protected AbstractActionsSurObjets(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<TypeObjets>> getObjetsSelectionnes)
            : base(fenetreExecution, conteneurObjets)
        {
            GetObjetsSelectionnes = getObjetsSelectionnes;
        }

        #endregion

        #region Méthodes protégées

        /// <param name="executerSurPremierSelectionne">si false, exécute uniquement sur un élément sélectionné </param>
        protected void ExecutionActionSurUnObjet(Action<TypeObjets> action, bool executerSurPremierSelectionne = false)
        {
            // The selection is read at the moment the action runs, not at construction.
            IList<TypeObjets> objetsSelectionnes = GetObjetsSelectionnes();
            if (objetsSelectionnes == null || objetsSelectionnes.Count == 0)
            {
                // Null or empty selection: message without "seul".
                AfficherErreurActionSurUnObjet(false);
            }
            else if (!executerSurPremierSelectionne && objetsSelectionnes.Count > 1)
            {
                // Several objects selected in single-object mode give the "seul" wording; with
                // executerSurPremierSelectionne true, the first one is used instead.
                AfficherErreurActionSurUnObjet(true);
            }
            else {
                ExecuterAction(action, objetsSelectionnes[0]);
            }
        }

        /// <summary>
        /// Whole-selection variant: only a null or empty selection is refused, with the same
        /// non-single message.
        /// </summary>
        protected void ExecutionActionSurListeObjets(Action<IList<TypeObjets>> action)
        {
            IList<TypeObjets> objetsSelectionnes = GetObjetsSelectionnes();
            if (objetsSelectionnes == null || objetsSelectionnes.Count == 0)
            {
                AfficherErreurActionSurUnObjet(false);
            }
            else
            {
                ExecuterAction(action, objetsSelectionnes);
            }
        }

        #endregion

        #region Méthodes privées

        private void ExecuterAction(Action<TypeObjets> action, TypeObjets objet)
        {
            FormHelper.CurseurAttente();
            try
            {
                action(objet);
            }
            catch (Exception e)
            {
                AfficherErreur(e.Message);
            }
        }

        private void ExecuterAction(Action<IList<TypeObjets>> action, IList<TypeObjets> objets)
        {
            FormHelper.CurseurAttente();
            try
            {
                action(objets);
            }
            catch (Exception e)
            {
                AfficherErreur(e.Message);
            }
        }

        /// <summary>
        /// With the masculine label "lot", this gives "Veuillez sélectionner un lot." or, when
        /// isSeul is true, "Veuillez sélectionner un seul lot."; a feminine label gets "une" and
        /// "seule".
        /// </summary>
        private void AfficherErreurActionSurUnObjet(bool isSeul)
        {
            String libelle = "Veuillez sélectionner ";
            libelle += IsLibelleObjetMasculin ? "un " : "une ";
            libelle += isSeul ? (IsLibelleObjetMasculin ? "seul " : "seule ") : "";
            libelle += LibelleObjet;
            libelle += ".";
            AfficherErreur(libelle);
        }

        #endregion
    }
}
