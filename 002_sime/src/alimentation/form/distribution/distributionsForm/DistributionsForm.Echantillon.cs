/*
 * Handles the sample-entry mode of the distributions form. A click on the sample button starts the
 * mode or cancels it, depending on the shared typeSaisie field. When exactly one distribution
 * column exists, it becomes the selection and validation runs at once. Otherwise header checkboxes
 * appear, and SelectionColonne stores the ticked column in colonneSelectionneeEchantillon until
 * ValiderSaisieEchantillon opens the sample dialog. Every path ends in ReinitSaisieEchantillon,
 * which clears the column and returns the form to pasDeSaisie.
 */
using sime.alimentation.form.analyses;
using sime.alimentation.form.distribution.distributionsForm.colonnes;
using sime.commun.helper;
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;
using sime.alimentation.enums.distribution;

namespace sime.alimentation.form.distribution.distributionsForm
{
    public partial class DistributionsForm
    {
        private void ClicSaisieEchantillon()
        {
            // The same button toggles the mode. Any state other than pasDeSaisie means the mode is
            // on, so a second click cancels it.
            if (typeSaisie == EnumTypeSaisie.pasDeSaisie)
            {
                // With a single distribution column there is nothing to choose, so the checkbox
                // step is skipped and the dialog opens directly.
                if (IsUneSeuleColonneDistributionAffichee(out AbstractColonneAffichageDistribution colonneDistribution))
                {
                    colonneSelectionneeEchantillon = colonneDistribution;
                    ValiderSaisieEchantillon();
                }
                else
                {
                    SetTypeSaisieEchantillon();
                }
            }
            else
            {
                ReinitSaisieEchantillon();
            }
        }

        /// <summary>
        /// Walks every column of the grid and counts those that are distribution columns. It
        /// returns true only for a count of exactly one. The out parameter holds the last
        /// distribution column met, or null when there is none.
        /// </summary>
        private Boolean IsUneSeuleColonneDistributionAffichee(out AbstractColonneAffichageDistribution colonneDistribution)
        {
            int nbColonnesAffichees = 0;

            colonneDistribution = null;
            foreach (OLVColumn colonne in this.olvDistributions.AllColumns)
            {
                if (colonne is AbstractColonneAffichageDistribution)
                {
                    nbColonnesAffichees++;
                    colonneDistribution = (AbstractColonneAffichageDistribution)colonne;
                }
            }

            return nbColonnesAffichees == 1;
        }

        #region Méthodes saisie échantillon

        /// <summary>
        /// Permet d'afficher les CheckBoxs nécessaires à la saisie de l'échantillon.
        /// Affiche les boutons de saisie/validation de l'échantillon.
        /// </summary>
        private void SetTypeSaisieEchantillon()
        {
            typeSaisie = EnumTypeSaisie.saisieEchantillon;

            boutonSaisirRefus.Visible = false;
            boutonModifierDonnees.Visible = false;

            // The wider button fits the longer hide text; ReinitTypeSaisie sets the width back to
            // 150.
            boutonSaisirEchantillon.Width = 190;
            boutonSaisirEchantillon.Text = "Masquer la saisie de l'échantillon";

            labelSaisie.Text = "Sélectionnez la distribution correspondant à l'échantillon et cliquez sur Valider.";
            labelSaisie.Visible = true;
            boutonValiderSaisie.Visible = true;

            AfficherSaisieEchantillon();
        }

        /// <summary>
        /// Permet d'afficher les CheckBoxs nécessaires à la saisie de l'échantillon.
        /// </summary>
        private void AfficherSaisieEchantillon()
        {
            AfficherCheckboxColonnesDistribution();
        }

        private void ValiderSaisieEchantillon()
        {
            if (colonneSelectionneeEchantillon == null)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner une colonne.", this);
            }
            else
            {
                // The dialog receives the distribution session of the chosen column and the form's
                // animals. Only an OK result triggers a new search, so the grid shows the saved
                // sample.
                DialogResult resultat = FormHelper.OuvrirFenetreModale(this, new SaisieEchantillonsForm(colonneSelectionneeEchantillon.TriTypeDistribution.SessionDistribution, vue.Entites));
                if (resultat.Equals(DialogResult.OK))
                {
                    RechercherOffertsEtRefus();
                }

                // Réinitialiser la saisie.
                ReinitSaisieEchantillon();
            }
        }

        /// <summary>
        /// Permet de réinitialiser la saisie de l'échantillon.
        /// </summary>
        private void ReinitSaisieEchantillon()
        {
            // Null when nothing was ticked, for example when the mode is cancelled straight away.
            if (colonneSelectionneeEchantillon != null)
            {
                colonneSelectionneeEchantillon.SetHeaderFormatStyleSelection(false);
                colonneSelectionneeEchantillon = null;
            }

            ReinitTypeSaisie();
        }
        #endregion
    }
}
