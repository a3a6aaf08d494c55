/*
 * Implements refusal entry. The user ticks one or more offered columns that have no refusal yet,
 * all sharing one feed, and validation opens a refusal dialog for those offered sessions. Ticked
 * columns live in the shared colonnesSelectionneesRefus set, which SelectionOffertSansRefus fills
 * from the header checkbox event. After the first tick, offered columns of another feed are
 * disabled until the last tick is removed. Once the dialog closes, whatever its result,
 * ReinitSaisieRefus empties the set and returns the form to pasDeSaisie.
 */
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.form.distribution.distributionsForm.colonnes;
using sime.alimentation.form.distribution.offertRefus;
using sime.commun.helper;

using BrightIdeasSoftware;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using sime.alimentation.enums.distribution;

namespace sime.alimentation.form.distribution.distributionsForm
{
    public partial class DistributionsForm
    {
        /// <summary>
        /// Permet ou non à l'utilisateur de saisir un refus.
        /// </summary>
        private void ClicSaisieRefus()
        {
            // Toggle: when any mode is already on, the click cancels it.
            if (typeSaisie == EnumTypeSaisie.pasDeSaisie)
            {
                SetTypeSaisieRefus();
            }
            else
            {
                ReinitSaisieRefus();
            }
        }
        #region Méthodes saisie refus

        /// <summary>
        /// Permet d'afficher les CheckBoxs nécessaires à la saisie du refus.
        /// Affiche les boutons de saisie/validation du refus.
        /// </summary>
        private void SetTypeSaisieRefus()
        {
            // Unlike the other two modes, the button width is not changed here.
            typeSaisie = EnumTypeSaisie.saisieRefus;

            boutonSaisirEchantillon.Visible = false;
            boutonModifierDonnees.Visible = false;

            boutonSaisirRefus.Text = "Masquer la saisie du refus";

            labelSaisie.Text = "Sélectionnez le(s) offert(s) correspondant au refus et cliquez sur Valider.";
            labelSaisie.Visible = true;
            boutonValiderSaisie.Visible = true;

            AfficherSaisieRefus();
        }

        /// <summary>
        /// Permet d'afficher les CheckBoxs nécessaires à la saisie du refus.
        /// </summary>
        private void AfficherSaisieRefus()
        {
            // On affiche des CheckBoxs uniquement pour les offerts sans refus.
            foreach (OLVColumn colonne in this.olvDistributions.AllColumns)
            {
                // Only offered columns without a refusal get a checkbox. Refused columns and
                // offered columns that already have one keep none, so they cannot be chosen.
                if (colonne is ColonneAffichageSessionOfferts)
                {
                    ColonneAffichageSessionOfferts colonneOffert = (ColonneAffichageSessionOfferts)colonne;
                    if (colonneOffert.IsOffertSansRefus)
                    {
                        colonneOffert.HeaderCheckBox = true;
                    }
                }
            }
            this.olvDistributions.ajusteColonnes(true);
        }

        /// <summary>
        /// Permet de sélectionner un offert sans refus va servir à associer le refus.
        /// La sélection sera possible s'il est du même aliment que les autres colonnes 
        /// déjà sélectionnées.
        /// </summary>
        /// <param name="colonneSessionOfferts"></param>
        /// <param name="isChecked"></param>
        private void SelectionOffertSansRefus(ColonneAffichageSessionOfferts colonneSessionOfferts, bool isChecked)
        {
            // A disabled header belongs to a column of another feed, so the change is ignored and
            // the set is left untouched.
            if (!colonneSessionOfferts.HeaderCheckBoxDisabled)
            {
                colonneSessionOfferts.SetHeaderFormatStyleSelection(isChecked);
                if (isChecked)
                {
                    colonnesSelectionneesRefus.Add(colonneSessionOfferts);
                }
                else
                {
                    colonnesSelectionneesRefus.Remove(colonneSessionOfferts);
                }

                // The feed filter is recomputed only at counts 0 and 1. Example: ticking A (feed
                // X) gives 1, so every offered column without refusal whose feed is not X is
                // disabled. Ticking B (also X) gives 2 and nothing changes. Unticking B gives 1
                // and reapplies X. Unticking A gives 0, which enables every checkbox again.
                int nbColonnesSelectionnees = colonnesSelectionneesRefus.Count;
                if (nbColonnesSelectionnees <= 1)
                {
                    AbstractRation ration = colonneSessionOfferts.TriSessionOfferts.SessionOfferts.Ration;

                    foreach (OLVColumn colonneCourante in this.olvDistributions.AllColumns)
                    {
                        if (colonneCourante is ColonneAffichageSessionOfferts)
                        {
                            var colonneOffertCourante = (ColonneAffichageSessionOfferts)colonneCourante;
                            if (colonneOffertCourante.IsOffertSansRefus)
                            {
                                // At count 0 the first operand makes the result false for all
                                // columns; otherwise only columns whose ration feed differs from
                                // the reference feed are disabled.
                                colonneOffertCourante.HeaderCheckBoxDisabled = nbColonnesSelectionnees != 0 && !colonneOffertCourante.Ration.Aliment.Equals(ration.Aliment);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Permet d'ouvrir la vue permettant de saisir le refus.
        /// </summary>
        private void ValiderSaisieRefus()
        {
            // With nothing ticked, an error is shown and the mode stays on so the user can still
            // tick.
            if (colonnesSelectionneesRefus.Count == 0)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner un ou plusieurs offerts.", this);
            }
            else
            {
                // A HashSet, so sessions that compare equal are passed to the dialog once.
                ISet<SessionOfferts> sessionsOfferts = new HashSet<SessionOfferts>();
                foreach (ColonneAffichageSessionOfferts colonne in colonnesSelectionneesRefus)
                {
                    sessionsOfferts.Add(colonne.TriSessionOfferts.SessionOfferts);
                }

                // The count check above keeps First from running on an empty set. The ration of
                // that first session is used for the refusal, although the selection rule only
                // guarantees that the ticked columns share a feed.
                SessionRefusForm SaisieRefusForm = new SessionRefusForm(sessionsOfferts.First().Ration, sessionsOfferts, vue.Entites);

                DialogResult resultat = FormHelper.OuvrirFenetreModale(this, SaisieRefusForm);
                if (resultat.Equals(DialogResult.OK))
                {
                    // A refusal dated after the end picker moves the end date to it, so the search
                    // below still includes it.
                    if (SaisieRefusForm.SessionRefus.Date > dateFin.Value)
                    {
                        dateFin.Value = SaisieRefusForm.SessionRefus.Date;
                    }
                    RechercherOffertsEtRefus();
                }

                // Réinitialiser la saisie.
                ReinitSaisieRefus();
            }
        }

        /// <summary>
        /// Permet de réinitialiser la saisie du refus.
        /// </summary>
        private void ReinitSaisieRefus()
        {
            // Every ticked header has its selection style cleared before the set is replaced by a
            // new empty one.
            foreach (ColonneAffichageSessionOfferts colonne in colonnesSelectionneesRefus)
            {
                colonne.SetHeaderFormatStyleSelection(false);
            }
            colonnesSelectionneesRefus = new HashSet<ColonneAffichageSessionOfferts>();

            ReinitTypeSaisie();
        }
        #endregion
    }
}
