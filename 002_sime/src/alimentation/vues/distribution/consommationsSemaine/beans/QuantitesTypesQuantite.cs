using sime.alimentation.business.distribution.lignes;
using sime.alimentation.enums.distribution;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.distribution.consommationsSemaine.beans
{
    /**
     * <summary>Classe contenant les quantités d'une situation (des global deals, des CCPOSS...) 
     * pour chaque type de distribution, non suivi compris</summary>
     */
    public class QuantitesTypesQuantite
    {
        /// <summary>
        /// One entry per quantity type, created on first add, so a missing key means no quantity of
        /// that type was ever added.
        /// </summary>
        private IDictionary<EnumTypeQuantite, QuantitesTypesDistribution> quantites = new Dictionary<EnumTypeQuantite, QuantitesTypesDistribution>();

        /**
         * <summary>Ajoute une quantité aux quantités de type de distributions existantes.</summary>
         * 
         * <param name="typeDistribution">Le type de distribution de la quantité.</param>
         * <param name="quantite">La quantité à ajouter.</param>
         */
        public void AjouterQuantite(EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, decimal quantite)
        {
            if(!quantites.ContainsKey(typeQuantite))
            {
                quantites.Add(typeQuantite, new QuantitesTypesDistribution());
            }

            // The third argument is true only for untracked quantities, so they are kept apart
            // inside the distribution totals.
            quantites[typeQuantite].AjouterQuantite(typeDistribution, quantite,
                typeQuantite == EnumTypeQuantite.nonSuivi,
                true);
        }

        /** 
         * <summary>Retourne la chaine de caractères que doit afficher la cellule qui contient la valeur d'une quantité de
         * produit pour un type de quantité et un type de distribution entré en paramètre</summary>.
         * 
         * <param name="typeQuantite">Type de quantité demandé.</param>
         * <param name="typeDistribution">Type de distribution demandé.</param>
         * <param name="afficherNonSuivi">Afficher les quantités non suivi.</param>
         */
        public ValeurCellule GetValeurQuantite(EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            // Starts as an empty cell, so a type never added, or untracked while hidden, shows
            // blank.
            var valeurQuantite = new ValeurCellule("", false);

            if (quantites.ContainsKey(typeQuantite) && 
                (typeQuantite != EnumTypeQuantite.nonSuivi || afficherNonSuivi))
            {
                valeurQuantite = quantites[typeQuantite].GetValeurQuantite(typeDistribution);
            }

            // Tracked cells get a suffix only when untracked amounts exist and are being shown;
            // untracked cells never get a suffix themselves.
            if (afficherNonSuivi && 
                typeQuantite != EnumTypeQuantite.nonSuivi &&
                quantites.ContainsKey(EnumTypeQuantite.nonSuivi))
            {
                AjouterSuffixeNonSuivi(valeurQuantite, typeDistribution);
            }

            return valeurQuantite;
        }

        /**
         * <summary>Retourne les moyennes des quantités sur le nombre de jours passé en paramètre.</summary>
         * 
         * <param name="nbJours">Nombre de jours dans la semaine du sélectionné.</param> 
         */
        public QuantitesTypesQuantite GetMoyennes(int nbJours)
        {
            // Makes a new object and leaves the weekly totals unchanged; a weekly 14 with nbJours
            // 7 averages to 2.
            QuantitesTypesQuantite moyennes = new QuantitesTypesQuantite();

            foreach (var kvp in quantites)
            {
                var typeQuantite = kvp.Key;
                var quantitesTypesDistribution = kvp.Value;
                // Untracked quantities are flagged again here, so their averages can be handled
                // apart from tracked ones.
                moyennes.quantites.Add(typeQuantite, quantitesTypesDistribution.GetMoyennes(nbJours, 
                    typeQuantite == EnumTypeQuantite.nonSuivi));
            }

            return moyennes;
        }

        /**
         * <summary>Ajout du suffixe non suivi correspondant à la cellule passé en paramètre
         * Les cas sont les suivants :
         *      1) Pour la consommation : 
         *          - s'il y a des quantités non suivies offertes ET refusées. Suffixe ~
         *          - s'il y a des quantités non suivies offertes sans refus. Suffixe +
         *          - s'il n'y a pas de quantités non suivies offertes. Suffixe -
         *          
         *      2) Pour les autres types de distribution, s'il y a des quantités non suivies de ce type :
         *          - si la cellule est vide. Suffixe NS
         *          - sinon. Suffixe +
         * </summary>
         * 
         * <param name="valeurQuantite">Valeur de la quantité.</param>
         * <param name="typeDistribution">Type de distribution.</param>
         */
        private void AjouterSuffixeNonSuivi(ValeurCellule valeurQuantite, EnumTypeDistribution typeDistribution)
        {
            string suffixeNS = "";
            if (typeDistribution == EnumTypeDistribution.consommation)
            {
                // For consumption, the suffix depends on untracked offered and refused amounts,
                // not on untracked consumption: both give "~", offered alone "+", neither "-".
                var existeOffert = quantites[EnumTypeQuantite.nonSuivi].Contains(EnumTypeDistribution.offert);
                var existeRefus = quantites[EnumTypeQuantite.nonSuivi].Contains(EnumTypeDistribution.refus);
                suffixeNS = existeOffert && existeRefus ? "~" : (existeOffert ? "+" : "-");
            }
            else if (quantites[EnumTypeQuantite.nonSuivi].Contains(typeDistribution))
            {
                // An untracked amount in an empty cell shows "NS"; next to a tracked value it
                // shows "+".
                suffixeNS = string.IsNullOrWhiteSpace(valeurQuantite.Valeur) ? "NS" : "+";
            }

            // No suffix is added when none applies, which only happens outside consumption.
            if (!string.IsNullOrWhiteSpace(suffixeNS))
            {
                valeurQuantite.AjouterSuffixe(suffixeNS);
            }
        }
    }
}
