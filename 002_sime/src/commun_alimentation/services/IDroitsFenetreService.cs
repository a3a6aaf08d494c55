/*
 * Declares the window-rights service: loading a rights record for a form, checking, saving and
 * deleting it, and asking whether a user may display or modify a given window type, either through
 * two out flags at once or through one call per right.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.services{

    /// <summary>
    /// Interface des méthodes appellables pour le métier des droits sur les fenêtres de l'application.
    /// </summary>
    public interface IDroitsFenetreService
    {
        #region Méthodes

        DroitsFenetre LoadDroitsFenetreForm(DroitsFenetre droitsFenetre);
        /// <summary>
        /// Reports problems through two out dictionaries keyed by string, one for errors and one
        /// for warnings.
        /// </summary>
        bool IsDroitsFenetreOK(DroitsFenetre droitsFenetre, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
        bool SaveIsNew(DroitsFenetre droitsFenetre);
        bool IsSuppressionPossible(DroitsFenetre droitsFenetre, out string message);
        void Supprimer(DroitsFenetre droitsFenetre);
        IList<DroitsFenetre> GetDroitsFenetres();
        void GetDroitsFenetre(Type typeFenetre, Utilisateur_Alimentation utilisateur, out Boolean isDroitAffichage, out Boolean idDroitModification);
		bool IsDroitAffichage(Type typeFenetre, Utilisateur_Alimentation utilisateur);
		bool IsDroitModification(Type typeFenetre, Utilisateur_Alimentation utilisateur);
		#endregion
	}
}
