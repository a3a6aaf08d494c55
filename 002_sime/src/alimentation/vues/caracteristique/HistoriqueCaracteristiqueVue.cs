using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.services;
using sime.alimentation.services.analyses;
using sime.alimentation.services.caracteristique;

namespace sime.alimentation.vues.caracteristique
{
    /// <summary>
    /// Classe représentant la vue associée à l'historique d'une valeur de caractéristique
    /// </summary>
    public class HistoriqueCaracteristiqueVue
    {

        #region Services + Champs + Props

        private IValeurCaracteristiqueService valeurCaracteristiqueService = ServicesAlimentation.GetValeurCaracteristiqueService();

        private Aliment aliment;
        private Caracteristique caracteristique;

        /// <summary>
        /// Aliment auquel la caractéristique d'analyse est associée.
        /// </summary>
        public Aliment Aliment { get { return aliment; } }

        /// <summary>
        /// Caractéristique pour laquelle on montre l'historique.
        /// </summary>
        public Caracteristique Caracteristique { get { return caracteristique; } }

        #endregion

        #region Constructeurs

        public HistoriqueCaracteristiqueVue(Aliment aliment, Caracteristique caracteristique)
        {
            this.aliment = aliment;
            this.caracteristique = caracteristique;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Retourne tous les valeurs de la caractéristique de l'aliment et des valeurs de la caractéristique pour les échantillons des rations.
        /// </summary>
        /// <returns>Tous les valeurs de la caractéristique de l'aliment et des valeurs de la caractéristique pour les échantillons des rations.</returns>
        public List<IValeurCaracteristique> GetValeursCaracteristiques()
        {
            List<IValeurCaracteristique> valeurCaracteristiques = new List<IValeurCaracteristique>();
            // The feed's own values come first, and blank or whitespace values are dropped. Only
            // values for this characteristic are kept.
            valeurCaracteristiques.AddRange(Aliment.ValeursCaracteristiques.Where(v => v.Caracteristique.Equals(Caracteristique) && !string.IsNullOrWhiteSpace(v.Valeur)));
            // Sample values for the same feed and characteristic are added after the feed's own
            // values, without the blank filter applied above.
            valeurCaracteristiques.AddRange(valeurCaracteristiqueService.GetValeursCaracteristiquesEchantillon(Aliment, Caracteristique, null, null));
            return valeurCaracteristiques;
        }

        #endregion
    }
}
