/*
 * Gives a group of animals its feeding actions: diet entry, offered and refused feed, feed
 * history, planned offers and weekly consumption reports. Each public method passes a private
 * action to an execution helper inherited from the base class. The helper is handed the current
 * selection. Each action opens a modal form owned by FormExecution. The working date is read
 * through the GetDateTravail delegate only when a form that needs it opens.
 */
using sime.alimentation.form.distribution.distributionsForm;
using sime.alimentation.form.distribution.offertRefus;
using sime.alimentation.form.distribution.regime.saisieRegimeForm;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.form.actions;
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.alimentation.form.distribution;

namespace sime.alimentation.form.actions
{
    public class LotsAnimauxAlimentationActions : AbstractLotsAnimauxActions
    {
        /// <summary>
        /// Called at each form opening, so the form gets the working date current at the time of
        /// the click, not the one at construction.
        /// </summary>
        public Func<DateTime> GetDateTravail { get; private set; }

        /// <summary>
        /// getAnimauxSelectionnes is optional and defaults to null; among the actions here, only
        /// the diet entry for animals reads the animal selection.
        /// </summary>
        public LotsAnimauxAlimentationActions(IWin32Window fenetreExecution, IRafraichissable conteneurObjets,
            Func<IList<AbstractLotAnimaux>> getLotsAnimauxSelectionnes, Func<DateTime> getDateTravail,
            Func<IList<Animal>> getAnimauxSelectionnes = null)
            : base(fenetreExecution, conteneurObjets, getLotsAnimauxSelectionnes, getAnimauxSelectionnes)
        {
            GetDateTravail = getDateTravail;
        }
        public void SaisirRegimeLot()
        {
            ExecutionActionSurUnObjet(SaisirRegimeLotAction, false);
        }
        public void SaisirRegimeAnimaux()
        {
            ExecutionActionSurUnObjet(SaisirRegimeAnimauxAction, false);
        }
        public void SaisirOffertsRefus()
        {
            // Only this action goes through the list helper: the offered/refused session form
            // receives every selected group at once.
            ExecutionActionSurListeObjets(SaisirOffertsRefusAction);
        }

        public void AfficherHistoriqueOffertsRefus()
        {
            ExecutionActionSurUnObjet(AfficherHistoriqueOffertsRefusAction, false);
        }
        public void SaisirOffertsPrevisionnels()
        {
            ExecutionActionSurUnObjet(SaisirOffertsPrevisionnelsAction, false);
        }
        public void AfficherEditions()
        {
            ExecutionActionSurUnObjet(AfficherEditionsAction, false);
        }
        #region Les actions
        private void SaisirRegimeLotAction(AbstractLotAnimaux lotAnimaux)
        {
            // The null second argument opens diet entry for the whole group, where
            // SaisirRegimeAnimauxAction passes the selected animals instead.
            FormHelper.OuvrirFenetreModale(FormExecution, new SaisieRegimeForm(lotAnimaux, null), FormStartPosition.CenterParent);
        }
        private void SaisirRegimeAnimauxAction(AbstractLotAnimaux lotAnimaux)
        {
            FormHelper.OuvrirFenetreModale(FormExecution, new SaisieRegimeForm(lotAnimaux, GetAnimauxSelectionnes()), FormStartPosition.CenterParent);
        }
        private void SaisirOffertsRefusAction(IList<AbstractLotAnimaux> lotsAnimaux)
        {
            FormHelper.OuvrirFenetreModale(FormExecution, new SessionOffertsForm(lotsAnimaux), FormStartPosition.CenterParent);
        }

        private void AfficherHistoriqueOffertsRefusAction(AbstractLotAnimaux lotAnimaux)
        {
            // The history opens centred on the screen, while every other action here centres on
            // its parent window.
            FormHelper.OuvrirFenetreModale(FormExecution, new DistributionsForm(lotAnimaux, GetDateTravail()), FormStartPosition.CenterScreen);
        }
        private void SaisirOffertsPrevisionnelsAction(AbstractLotAnimaux lotAnimaux)
        {
            FormHelper.OuvrirFenetreModale(FormExecution, new OffertsPrevisionnelsForm(lotAnimaux, GetDateTravail()), FormStartPosition.CenterParent);
        }
        private void AfficherEditionsAction(AbstractLotAnimaux lotAnimaux)
        {
            FormHelper.OuvrirFenetreModale(FormExecution, new ConsommationsSemaineForm(lotAnimaux), FormStartPosition.CenterParent);
        }
        #endregion
    }
}
