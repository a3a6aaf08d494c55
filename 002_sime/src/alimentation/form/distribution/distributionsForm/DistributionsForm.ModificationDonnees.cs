/*
 * Drives the data-modification mode. The modify button toggles the mode through typeSaisie and
 * shows header checkboxes on every distribution column. SelectionColonne stores the single ticked
 * column in colonneSelectionneeModificationDonnees, and the shared Valider button then routes to
 * ValiderModificationDonnees. Only an offered column opens an edit dialog; a refused column gets a
 * warning and the mode stays active.
 */
using sime.alimentation.form.distribution.distributionsForm.colonnes;
using sime.alimentation.form.distribution.offertRefus;
using sime.commun.helper;
using BrightIdeasSoftware;
using System;
using System.Windows.Forms;
using sime.alimentation.enums.distribution;

namespace sime.alimentation.form.distribution.distributionsForm
{
    public partial class DistributionsForm
    {
        /// <summary>
        /// Permet ou non à l'utilisateur de modifier les données.
        /// </summary>
        private void ClicModifierDonnees()
        {
            // A second click, while any mode is on, cancels instead of starting.
            if (typeSaisie == EnumTypeSaisie.pasDeSaisie)
            {
                SetTypeModificationDonnees();
            }
            else
            {
                ReinitModificationDonnees();
            }
        }

        #region Méthodes modification de données

        /// <summary>
        /// Permet d'afficher les CheckBoxs nécessaires à la modification de données.
        /// Affiche les boutons de modification/validation des données.
        /// </summary>
        private void SetTypeModificationDonnees()
        {
            typeSaisie = EnumTypeSaisie.modificationDonnees;

            boutonSaisirRefus.Visible = false;
            boutonSaisirEchantillon.Visible = false;

            // The wider button fits the longer hide text; ReinitTypeSaisie sets the width back to
            // 150.
            boutonModifierDonnees.Width = 210;
            boutonModifierDonnees.Text = "Masquer la modification des données";

            labelSaisie.Text = "Sélectionnez la distribution à modifier et cliquez sur Valider.";
            labelSaisie.Visible = true;
            boutonValiderSaisie.Visible = true;

            AfficherModificationDonnees();
        }

        /// <summary>
        /// Permet d'afficher les CheckBoxs nécessaires à la modification de données.
        /// </summary>
        private void AfficherModificationDonnees()
        {
            AfficherCheckboxColonnesDistribution();
        }

        private void ValiderModificationDonnees()
        {
            // Null until a header is ticked, and again after the ticked header is unticked,
            // because SelectionDistribution returns null on untick.
            if (colonneSelectionneeModificationDonnees == null)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Veuillez sélectionner une colonne.", this);
            }
            else
            {
                // A refused column falls to the warning below. The mode and the ticked header are
                // then left as they are.
                if (colonneSelectionneeModificationDonnees is ColonneAffichageSessionOfferts)
                {
                    var colonneSessionOfferts = colonneSelectionneeModificationDonnees as ColonneAffichageSessionOfferts;

                    // The dialog edits the offered session held by the column's sort. An OK result
                    // reruns the search so the grid shows the change.
                    DialogResult resultat = FormHelper.OuvrirFenetreModale(this, new SessionOffertsForm(colonneSessionOfferts.TriSessionOfferts.SessionOfferts));
                    if (resultat.Equals(DialogResult.OK))
                    {
                        RechercherOffertsEtRefus();
                    }

                    // Réinitialiser la saisie.
                    ReinitModificationDonnees();
                }
                else
                {
                    AfficheurMessage.Instance.AfficherMessageAvertissement("Désolé, seuls les offerts sont modifiables pour l'instant.", this);
                }
            }
        }

        /// <summary>
        /// Permet de réinitialiser la modification de données.
        /// </summary>
        private void ReinitModificationDonnees()
        {
            // Skipped when no column was ticked; the header style is cleared before the reference
            // is dropped.
            if (colonneSelectionneeModificationDonnees != null)
            {
                colonneSelectionneeModificationDonnees.SetHeaderFormatStyleSelection(false);
                colonneSelectionneeModificationDonnees = null;
            }

            ReinitTypeSaisie();
        }
        #endregion
    }
}
