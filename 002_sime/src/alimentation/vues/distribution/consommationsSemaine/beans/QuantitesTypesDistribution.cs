using sime.alimentation.business.distribution.lignes;
using sime.alimentation.enums.distribution;
using System.Collections.Generic;

namespace sime.alimentation.vues.distribution.consommationsSemaine.beans
{
    /**
     * <summary>Quantités d'un type de quantité (brut, sec ou non suivi) pour chaque type de distribution :
     * offert, refus et consommation.</summary>
     */
    public class QuantitesTypesDistribution
    {
        private IDictionary<EnumTypeDistribution, decimal> quantites = new Dictionary<EnumTypeDistribution, decimal>();

        private bool isNonSuivi;

        /**
         * <summary>Ajoute une quantité au type de distribution. Un offert ajoute à la consommation, un refus
         * en retranche, quand la consommation est calculée.</summary>
         *
         * <param name="typeDistribution">Le type de distribution de la quantité.</param>
         * <param name="quantite">La quantité à ajouter.</param>
         * <param name="isNonSuivi">Quantités non suivies : seule leur présence compte.</param>
         * <param name="calculerConsommation">Reporter l'offert ou le refus dans la consommation.</param>
         */
        public void AjouterQuantite(EnumTypeDistribution typeDistribution, decimal quantite, bool isNonSuivi, bool calculerConsommation)
        {
            this.isNonSuivi = isNonSuivi;
            Ajouter(typeDistribution, quantite);

            if (calculerConsommation && !isNonSuivi)
            {
                if (typeDistribution == EnumTypeDistribution.offert)
                {
                    Ajouter(EnumTypeDistribution.consommation, quantite);
                }
                else if (typeDistribution == EnumTypeDistribution.refus)
                {
                    Ajouter(EnumTypeDistribution.consommation, -quantite);
                }
            }
        }

        /**
         * <summary>Indique si une quantité de ce type de distribution a été ajoutée.</summary>
         */
        public bool Contains(EnumTypeDistribution typeDistribution)
        {
            return quantites.ContainsKey(typeDistribution);
        }

        /**
         * <summary>Valeur de la cellule du type de distribution : vide si aucune quantité de ce type,
         * "NS" pour des quantités non suivies, la quantité sinon.</summary>
         */
        public ValeurCellule GetValeurQuantite(EnumTypeDistribution typeDistribution)
        {
            if (!quantites.ContainsKey(typeDistribution))
            {
                return new ValeurCellule("", false);
            }
            if (isNonSuivi)
            {
                return new ValeurCellule("NS", false);
            }
            return new ValeurCellule(quantites[typeDistribution].ToString("0.###"), true);
        }

        /**
         * <summary>Retourne les moyennes des quantités sur le nombre de jours passé en paramètre.</summary>
         */
        public QuantitesTypesDistribution GetMoyennes(int nbJours, bool isNonSuivi)
        {
            QuantitesTypesDistribution moyennes = new QuantitesTypesDistribution();
            moyennes.isNonSuivi = isNonSuivi;
            foreach (var kvp in quantites)
            {
                moyennes.quantites.Add(kvp.Key, nbJours > 0 ? kvp.Value / nbJours : kvp.Value);
            }
            return moyennes;
        }

        private void Ajouter(EnumTypeDistribution typeDistribution, decimal quantite)
        {
            decimal valeur;
            quantites.TryGetValue(typeDistribution, out valeur);
            quantites[typeDistribution] = valeur + quantite;
        }
    }
}
