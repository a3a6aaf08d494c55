using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.alimentation.business.aliment;
using sime.alimentation.enums.distribution;
using sime.alimentation.business.distribution.lignes;

namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// A week row from the trough import: entity, food with its code, trough label, then 7 days of
    /// quantities. Offered/refused columns replace the consumption column.
    /// </summary>
    public class BioControlLigneImportSemaine : AbstractLigneConsommation
    {
        /// <summary>
        /// Accès : R
        /// Description :
        /// Retourne, pour chaque jour, l'ensemble des numéros d'auges.
        /// </summary>
        public IDictionary<int, ISet<BioControlNumeroAuge>> NumerosAugesParJours
        {
            get { return numerosAugesParJours; }
        }

        public BioControlLigneImportSemaine(Animal animal, bool isPaire, bool isOffertsRefus)
            : this(animal, null, null, isPaire, isOffertsRefus)
        {
        }

        private ISet<BioControlNumeroAuge> numerosAuges = new HashSet<BioControlNumeroAuge>();
        private IDictionary<int, ISet<BioControlNumeroAuge>> numerosAugesParJours = new Dictionary<int, ISet<BioControlNumeroAuge>>();

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isPaire">
        /// Indique si il s'agit d'une ligne pair ou impair dans un tableau thème/zebre
        /// </param>
        /// <param name="isOffertsRefus">
        /// Indique si une période d'offert a été définie ou non sur la session.<br></br>
        /// => Si oui, il y aura 2 colonnes :<br></br>
        ///     - 1 pour les offerts<br></br>
        ///     - 1 pour les refus<br></br>
        /// => Si non, il y a une seule colonne :<br></br>
        ///     - 1 pour la consommation
        /// </param>
        public BioControlLigneImportSemaine(Animal animal, Aliment aliment, IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> quantites, 
            bool isPaire, bool isOffertsRefus, int nbChiffresAuges = 1)
            : base(animal, aliment, true, isPaire, 7, isOffertsRefus, !isOffertsRefus)
        {
            // Column order is fixed: entity, food, trough number, then the day quantities.
            this.AjouterValeurEntite(true);
            this.AjouterValeurAliment();

            string numeroAuge = "";
            if (quantites != null)
            {
                // Trough numbers are gathered from both offered and consumption arrays, so the
                // label covers troughs seen in either one.
                SetNumerosAugesParJours(quantites, EnumTypeDistribution.offert);
                SetNumerosAugesParJours(quantites, EnumTypeDistribution.consommation);
                numeroAuge = BioControlNumeroAuge.GetLibelle(numerosAuges, nbChiffresAuges);
            }

            this.AjouterValeur(new ValeurCellule(numeroAuge, false));
            // A blank offered cell shows the consumption for that day.
            this.AjouterValeursQuantites(quantites == null ? null : quantites.ToDictionary(q => q.Key, q => q.Value.Select(v => v.ValeurCellule).ToArray()),
                true);
        }

        private void SetNumerosAugesParJours(IDictionary<EnumTypeDistribution, BioControlValeurCellule[]> quantites, EnumTypeDistribution typeDistribution)
        {
            if (quantites.ContainsKey(typeDistribution))
            {
                // Day index i is the array position, so the arrays must be aligned on the same
                // week days.
                for (int i = 0; i < quantites[typeDistribution].Length; i++)
                {
                    if (!NumerosAugesParJours.ContainsKey(i))
                    {
                        NumerosAugesParJours.Add(i, new HashSet<BioControlNumeroAuge>());
                    }

                    IEnumerable<BioControlNumeroAuge> speudos = quantites[typeDistribution][i].NumerosAuges;
                    if (speudos != null)
                    {
                        // The sets remove duplicate trough numbers across days and types.
                        NumerosAugesParJours[i].UnionWith(speudos);
                        numerosAuges.UnionWith(speudos);
                    }
                }
            }
        }
    }
}
