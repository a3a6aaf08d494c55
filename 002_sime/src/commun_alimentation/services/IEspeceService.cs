/*
 * Declares the species service: lookup by code or as a full list, loading a species with its
 * sites, validation with error and warning dictionaries, saving and deletion.
 */
using sime.commun_alimentation.business;
using System.Collections.Generic;

namespace sime.commun_alimentation.services {
    /// <summary>
    /// Interface des méthodes appellables pour le métier des espèces.
    /// </summary>
	public interface IEspeceService
    {
        #region Méthodes

        IList<Espece_Alimentation> GetEspeces();
        Espece_Alimentation GetEspece(string code);

        Espece_Alimentation LoadEspeceWithSites(Espece_Alimentation espece);
        bool IsEspeceOK(Espece_Alimentation espece, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
        bool SaveIsNew(Espece_Alimentation espece);
        /// <summary>
        /// The out message carries text back to the caller alongside the bool.
        /// </summary>
        bool IsSuppressionPossible(Espece_Alimentation espece, out string message);
        void Supprimer(Espece_Alimentation espece);

        #endregion
    }
}
