/*
 * Builds one row of a weekly consumption table by appending cells in a fixed order: the entity
 * cell, then the feed cell (labelled "TOTAL" on a total row), then optional dry-matter rate cells,
 * then the quantity cells. The base constructor receives 9 when isFormate is set and 7 otherwise.
 * Which rate cells exist depends on isSec, isOffertsRefus and isConsomme, so the column positions
 * shift with those flags.
 */
using sime.alimentation.business.aliment;
using sime.commun_alimentation.business.animal;
using System.Collections.Generic;

namespace sime.alimentation.business.distribution.lignes
{
    public class LigneConsommationsSemaine : AbstractLigneConsommation
    {
        public bool IsPremiereLigneEntite { get; private set; }
        public bool IsTotal { get; private set; }

        /// <summary>
        /// Short form for a row with no feed, rates or quantities. It is flagged as the entity's
        /// first row and not as a total, and because the feed is null any dry-matter cells it adds
        /// are blank.
        /// </summary>
        public LigneConsommationsSemaine(AbstractEntiteAnimal entite, bool isSec, bool isPaire, bool isOffertsRefus, bool isConsomme, bool isFormate) :
            this(entite, null, false, isSec, "", "", "", null, isPaire, isOffertsRefus, isConsomme, true, false, isFormate)
        { }

        public LigneConsommationsSemaine(AbstractEntiteAnimal entite, Aliment aliment, bool afficherCodeAliment, bool isSec, string tauxMatiereSecheOffert,
            string tauxMatiereSecheRefus, string tauxMatiereSecheConsomme, IDictionary<sime.alimentation.enums.distribution.EnumTypeDistribution, ValeurCellule[]> quantites, bool isPaire, 
            bool isOffertsRefus, bool isConsomme, bool isPremiereLigneEntite, bool isTotal, bool isFormate) : base(entite, aliment, afficherCodeAliment, isPaire, isFormate ? 9 : 7, isOffertsRefus, isConsomme)
        { 
            IsPremiereLigneEntite = isPremiereLigneEntite;
            IsTotal = isTotal;
        
            AjouterValeurEntite(isPremiereLigneEntite);
            AjouterValeurAliment(isTotal ? "TOTAL" : "");

            // Rate cells are added only for dry-matter rows. On a total row, or a row with no
            // feed, each one is still added but left blank, so the columns line up with the feed
            // rows above.
            if (isSec)
            {
                if (isOffertsRefus)
                {
                    AjouterValeur((!isTotal && aliment != null) ? new ValeurCellule(tauxMatiereSecheOffert, true) : new ValeurCellule("", false));
                    AjouterValeur((!isTotal && aliment != null) ? new ValeurCellule(tauxMatiereSecheRefus, true) : new ValeurCellule("", false));
                }
                if (isConsomme)
                {
                    AjouterValeur((!isTotal && aliment != null) ? new ValeurCellule(tauxMatiereSecheConsomme, true) : new ValeurCellule("", false));
                }
            }

            // Quantity cells always come after the rate cells; the short constructor passes null
            // quantities here.
            AjouterValeursQuantites(quantites, false);
        }
    }
}
