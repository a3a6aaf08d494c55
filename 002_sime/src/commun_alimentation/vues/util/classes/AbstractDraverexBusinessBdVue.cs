using sime.alimentation.enums;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.vues.util.classes
{
    /// <summary>
    /// Vue présentant un état.
    /// </summary>
    public abstract class AbstractDraverexBusinessBdVue
    {
        public DRAVEREXBusinessBD DraverexBusinessBD { get; private set; }

        /// <summary>
        /// La vue a un mode de visualisation (pas seulement en lecture seule).
        /// </summary>
        public bool HasModeVisualisation { get; private set; }

        /// <summary>
        /// Mode d'édition.
        /// </summary>
        public EnumModeAffichage ModeAffichage { get; private set; }

        public AbstractDraverexBusinessBdVue(DRAVEREXBusinessBD draverexBusinessBD, bool hasModeVisualisation = false, EnumModeAffichage modeAffichage = EnumModeAffichage.visualisation)
        {
            // The object must be loaded before the mode is computed, since the mode depends on the
            // loaded object's Id.
            ChargerObjet(draverexBusinessBD);

            HasModeVisualisation = hasModeVisualisation;
            // Duplication always wins. A missing object or an Id of 0 means creation. Otherwise
            // visualisation is kept only if the view supports it and it was asked for; everything
            // else becomes modification.
            ModeAffichage = modeAffichage == EnumModeAffichage.duplication ? EnumModeAffichage.duplication :
                (DraverexBusinessBD != null && DraverexBusinessBD.Id != 0)
                ? hasModeVisualisation && modeAffichage == EnumModeAffichage.visualisation ? EnumModeAffichage.visualisation : EnumModeAffichage.modification
                : EnumModeAffichage.creation;
        }

        /// <summary>
        /// Prépare la validation de la vue avant enregistrement.
        /// Ne pas surcharger pour faire le contrôle de l'objet métier.
        /// </summary>
        public virtual void AvantEnregistrement()
        {
        }

        /// <summary>
        /// Vérifier que l'objet présenté dans la vue respecte bien les conditions métier.
        /// </summary>
        /// <param name="erreurs">Les erreurs bloquantes pour la mise en BD</param>
        /// <param name="warnings">Les erreurs non bloquantes pour la mise en BD</param>
        /// <returns>Indique si l'objet est OK pour la mise en BD</returns>
        public abstract bool IsDraverexBusinessBdOK(out IDictionary<String, String> erreurs, out IDictionary<String, String> warnings);

        /// <summary>
        /// Passe en mode modification.
        /// </summary>
        public void PasserEnModeModification()
        {
            ModeAffichage = EnumModeAffichage.modification;
        }

        /// <summary>
        /// Passe en mode utilisation.
        /// </summary>
        public void PasserEnModeUtilisation()
        {
            ModeAffichage = EnumModeAffichage.utilisation;
        }

        /// <summary>
        /// Passe en mode visualisation.
        /// </summary>
        public void PasserEnModeVisualisation()
        {
            if (HasModeVisualisation)
            {
                // Reloads the object through GetObjetCharge so that visualisation shows the loaded
                // state rather than pending edits. Without HasModeVisualisation this call does
                // nothing and the mode is unchanged.
                ChargerObjet();
                ModeAffichage = EnumModeAffichage.visualisation;
            }
        }

        /// <summary>
        /// Enregistre l'objet.
        /// </summary>
        /// <returns>En cas de succès</returns>
        public abstract bool Enregistrer();

        /// <summary>
        /// Sets the object first so that GetObjetCharge can base its result on it.
        /// </summary>
        protected void ChargerObjet(DRAVEREXBusinessBD objet)
        {
            DraverexBusinessBD = objet;
            ChargerObjet();
        }

        private void ChargerObjet()
        {
            // Subclasses decide the final object. It may be the same instance or a reloaded one.
            DraverexBusinessBD = GetObjetCharge();
        }

        /// <summary>
        /// Modifier pour changer l'objet chargé.
        /// </summary>
        /// <returns>L'objet chargé dans la vue</returns>
        protected abstract DRAVEREXBusinessBD GetObjetCharge();
    }
}
