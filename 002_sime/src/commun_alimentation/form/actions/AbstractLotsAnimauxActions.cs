/*
 * Specialises selection-based actions for animal lots. The masculine label "lot" makes empty or
 * multiple selections show "Veuillez sélectionner un lot." or "un seul lot.", and an optional
 * delegate lets subclasses read the selected animals as well.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.helper;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;

namespace sime.commun_alimentation.form.actions
{
    public abstract class AbstractLotsAnimauxActions: AbstractActionsSurObjets<AbstractLotAnimaux>
    {
        #region Propriétés protégées

        protected override String LibelleObjet { get { return "lot"; } }
        protected override bool IsLibelleObjetMasculin { get { return true; }}

        #endregion

        #region Attributs protégés

        /// <summary>
        /// Méthode permettant de retourner les animaux sélectionnés
        /// </summary>
        protected Func<IList<Animal>> GetAnimauxSelectionnes { get; private set; }

        #endregion

        #region Constructeur protégé

        protected AbstractLotsAnimauxActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets, Func<IList<AbstractLotAnimaux>> getLotsAnimauxSelectionnes, Func<IList<Animal>> getAnimauxSelectionnes = null)
            : base(fenetreExecution, conteneurObjets, getLotsAnimauxSelectionnes)
        {
            // Null when the caller omits it, since the parameter defaults to null, so subclasses
            // need to check it before invoking it.
            GetAnimauxSelectionnes = getAnimauxSelectionnes;
        }

        #endregion
    }
}
