/*
 * Aggregates food quantities for one animal entity. The constructor feeds offers, refusals and
 * consumptions, each row recorded as a raw and a dry-matter amount or as a zero not-tracked
 * marker, into one QuantitesAliments per day and into a running total, then derives the averages
 * from that total. QuantitesAliments keeps one QuantitesTypesQuantite per aliment plus a total
 * over all aliments, so every amount is counted per aliment and overall, both for its day and for
 * the entity. Getters return an empty, false cell for days or aliments never recorded.
 */
using sime.alimentation.business;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.lignes;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.enums.distribution;
using sime.commun_alimentation.business.animal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.distribution.consommationsSemaine.beans
{
    /// <summary>
    /// Quantities for a set of aliments, with a total kept alongside so it never has to be
    /// recomputed from the per-aliment entries.
    /// </summary>
    public class QuantitesAliments
    {
        public void AjouterQuantite(Aliment aliment, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, decimal quantite)
        {
            // The first amount for an aliment creates its entry; later ones accumulate into it.
            if (!quantites.ContainsKey(aliment))
            {
                quantites.Add(aliment, new QuantitesTypesQuantite());
            }

            quantites[aliment].AjouterQuantite(typeQuantite, typeDistribution, quantite);
            // Every amount also goes into the overall total, so total stays the sum of the
            // per-aliment entries.
            total.AjouterQuantite(typeQuantite, typeDistribution, quantite);
        }

        public ValeurCellule GetValeurQuantite(Aliment aliment, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            // Aliments never recorded give an empty text cell with a false flag instead of
            // failing.
            ValeurCellule valeurQuantite = new ValeurCellule("", false);

            if (quantites.ContainsKey(aliment))
            {
                valeurQuantite = quantites[aliment].GetValeurQuantite(typeQuantite, typeDistribution, afficherNonSuivi);
            }

            return valeurQuantite;
        }

        public ValeurCellule GetValeurTotal(EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            return total.GetValeurQuantite(typeQuantite, typeDistribution, afficherNonSuivi);
        }

        /// <summary>
        /// Builds a new object whose per-aliment entries and total are each averaged over nbJours
        /// by QuantitesTypesQuantite; the averages are written straight into the new object's
        /// fields, bypassing AjouterQuantite.
        /// </summary>
        public QuantitesAliments GetMoyennes(int nbJours)
        {
            QuantitesAliments moyennes = new QuantitesAliments();

            foreach (var kvp in quantites)
            {
                Aliment aliment = kvp.Key;
                QuantitesTypesQuantite quantiteAliment = kvp.Value;

                moyennes.quantites.Add(aliment, quantiteAliment.GetMoyennes(nbJours));
            }

            moyennes.total = total.GetMoyennes(nbJours);
            
            return moyennes;
        }

        #region Attributs

        /// <summary>
        /// Keys use Aliment equality, so the same aliment coming from different rows shares one
        /// entry.
        /// </summary>
        private IDictionary<Aliment, QuantitesTypesQuantite> quantites = new Dictionary<Aliment, QuantitesTypesQuantite>();
        private QuantitesTypesQuantite total = new QuantitesTypesQuantite();
        #endregion
    }

    /// <summary>
    /// Quantities of one animal entity per day, plus the totals and averages over all its days.
    /// </summary>
    public class QuantitesEntiteAnimal
    {
        /// <summary>
        /// Only aliments in this list are counted; rows for other aliments are skipped.
        /// </summary>
        private IList<Aliment> aliments;

        private QuantitesAliments total;
        private QuantitesAliments moyenne;

        #region Propriétés

        public AbstractEntiteAnimal Entite { get; private set; }
        
        #endregion

        #region Attributs
        /// <summary>
        /// One bucket per day key; offers and refusals use midnight dates, so lookups by day must
        /// pass a date without time.
        /// </summary>
        private IDictionary<DateTime, QuantitesAliments> quantites = new Dictionary<DateTime, QuantitesAliments>();
        #endregion

        #region Constructeurs

        public QuantitesEntiteAnimal(AbstractEntiteAnimal entite,
            IList<Aliment> aliments,
            IList<Offert> listeOfferts,
            IDictionary<DateTime, IList<Refus>> listeRefusParJour,
            IList<Consommation> listeConsommations,
            IDictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>> listeTauxMatiereSeche)
        {
            this.Entite = entite;
            this.aliments = aliments;
            this.total = new QuantitesAliments();
            this.moyenne = new QuantitesAliments();

            // Offers, refusals and consumptions must all be added before CalculerMoyennes, since
            // the averages are taken from the finished total and the final count of days.
            AjouterOfferts(listeOfferts, listeTauxMatiereSeche);
            AjouterRefus(listeRefusParJour, listeTauxMatiereSeche);
            AjouterConsommations(listeConsommations, listeTauxMatiereSeche);

            CalculerMoyennes();
        }
        #endregion

        #region Methodes Publiques

        public ValeurCellule GetValeurQuantite(DateTime jour, Aliment aliment, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            ValeurCellule valeurQuantite = new ValeurCellule("", false);

            // Days without any recorded row give an empty, false cell.
            if (quantites.ContainsKey(jour))
            {
                valeurQuantite = quantites[jour].GetValeurQuantite(aliment, typeQuantite, typeDistribution, afficherNonSuivi);
            }

            return valeurQuantite;
        }

        /// <summary>
        /// The total overloads differ by scope: this one is a day across all aliments, the next an
        /// aliment over all days, then everything over all days.
        /// </summary>
        public ValeurCellule GetValeurTotal(DateTime jour, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            ValeurCellule valeurQuantite = new ValeurCellule("", false);

            if (quantites.ContainsKey(jour))
            {
                valeurQuantite = quantites[jour].GetValeurTotal(typeQuantite, typeDistribution, afficherNonSuivi);
            }

            return valeurQuantite;
        }

        public ValeurCellule GetValeurTotal(Aliment aliment, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            return total.GetValeurQuantite(aliment, typeQuantite, typeDistribution, afficherNonSuivi);
        }

        public ValeurCellule GetValeurTotal(EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            return total.GetValeurTotal(typeQuantite, typeDistribution, afficherNonSuivi);
        }

        /// <summary>
        /// Averages come from the moyenne built once in the constructor, so they reflect only the
        /// rows given there.
        /// </summary>
        public ValeurCellule GetValeurMoyenne(Aliment aliment, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            return moyenne.GetValeurQuantite(aliment, typeQuantite, typeDistribution, afficherNonSuivi);
        }

        public ValeurCellule GetValeurMoyenne(EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, bool afficherNonSuivi)
        {
            return moyenne.GetValeurTotal(typeQuantite, typeDistribution, afficherNonSuivi);
        }
        #endregion

        #region Methodes Privees
        #region Méthodes liées aux offerts

        private void AjouterOfferts(IList<Offert> listeOfferts, IDictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>> listeTauxMatiereSeche)
        {
            foreach (Offert offert in listeOfferts)
            {
                Aliment aliment = offert.SessionOfferts.Ration.Aliment;

                if (aliments.Contains(aliment))
                {
                    // A default rate of 100 percent makes the dry quantity equal the raw one when
                    // no rate is known for this aliment and the offer type.
                    decimal tauxMatiereSeche = 100;

                    if (listeTauxMatiereSeche.ContainsKey(aliment) && listeTauxMatiereSeche[aliment].ContainsKey(EnumTypeDistribution.offert))
                    {
                        tauxMatiereSeche = listeTauxMatiereSeche[aliment][EnumTypeDistribution.offert];
                    }

                    AjouterOffert(offert, tauxMatiereSeche);
                }
            }
        }

        private void AjouterOffert(Offert offert, decimal tauxMatiereSeche)
        {
            // The session date is cut to midnight so all offers of one day share one bucket.
            AjouterElementDistribution(offert.SessionOfferts.Date.Date, offert, EnumTypeDistribution.offert, tauxMatiereSeche);
        }
        #endregion

        #region Méthodes liées aux refus

        private void AjouterRefus(IDictionary<DateTime, IList<Refus>> listeRefusParJour, IDictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>> listeTauxMatiereSeche)
        {
            foreach (var refusParJour in listeRefusParJour)
            {
                // The refusal day comes from the dictionary key, also cut to midnight, not from
                // the refusal itself.
                DateTime jour = refusParJour.Key.Date;

                foreach (Refus refus in refusParJour.Value)
                {
                    Aliment aliment = refus.SessionRefus.Ration.Aliment;

                    if (aliments.Contains(aliment))
                    {
                        decimal tauxMatiereSeche = 100;

                        if (listeTauxMatiereSeche.ContainsKey(aliment) && listeTauxMatiereSeche[aliment].ContainsKey(EnumTypeDistribution.refus))
                        {
                            tauxMatiereSeche = listeTauxMatiereSeche[aliment][EnumTypeDistribution.refus];
                        }

                        AjouterRefus(refus, jour, tauxMatiereSeche);
                    }
                }
            }
        }

        private void AjouterRefus(Refus refus, DateTime jour, decimal tauxMatiereSeche)
        {
            AjouterElementDistribution(jour, refus, EnumTypeDistribution.refus, tauxMatiereSeche);
        }
        #endregion

        #region Méthodes liées aux consommations

        private void AjouterConsommations(IList<Consommation> listeConsommations, IDictionary<Aliment, IDictionary<EnumTypeDistribution, decimal>> listeTauxMatiereSeche)
        {
            foreach (Consommation consommation in listeConsommations)
            {
                Aliment aliment = consommation.Ration.Aliment;

                if (aliments.Contains(aliment))
                {
                    decimal tauxMatiereSeche = 100;
                    
                    if (listeTauxMatiereSeche.ContainsKey(aliment) && listeTauxMatiereSeche[aliment].ContainsKey(EnumTypeDistribution.consommation))
                    {
                        tauxMatiereSeche = listeTauxMatiereSeche[aliment][EnumTypeDistribution.consommation];
                    }

                    AjouterConsommation(consommation, tauxMatiereSeche);
                }
            }
        }

        private void AjouterConsommation(Consommation consommation, decimal tauxMatiereSeche)
        {
            // Consumptions skip the not-tracked check and are always recorded as raw and dry;
            // consommation.Jour is used as given, so it lands in the same day bucket as offers
            // only if it has no time part.
            AjouterQuantitesBrutSec(consommation.Jour, consommation.Ration.Aliment, EnumTypeDistribution.consommation, consommation.Quantite, tauxMatiereSeche);
        }
        #endregion

        #region Méthodes communes

        private void AjouterElementDistribution(DateTime jour, AbstractElementDistributionReel elementDistribution, EnumTypeDistribution typeDistribution, decimal tauxMatiereSeche)
        {
            var session = elementDistribution.SessionDistribution;
            Aliment aliment = session.Ration.Aliment;

            // For a not-tracked session only a zero nonSuivi amount is recorded, so the day and
            // aliment get an entry but no raw or dry quantity.
            if (session.NonSuivi)
            {
                AjouterQuantite(jour, aliment, EnumTypeQuantite.nonSuivi, typeDistribution, 0);
            }
            else
            {
                AjouterQuantitesBrutSec(jour, aliment, typeDistribution, elementDistribution.Quantite, tauxMatiereSeche);
            }
        }

        /// <summary>
        /// Records the same amount twice: raw as given and dry scaled by the percentage rate, e.g.
        /// 20 raw at a rate of 85 gives 17 dry.
        /// </summary>
        private void AjouterQuantitesBrutSec(DateTime jour, Aliment aliment, EnumTypeDistribution typeDistribution, decimal quantite, decimal tauxMatiereSeche)
        {
            // Brut
            AjouterQuantite(jour, aliment, EnumTypeQuantite.brut, typeDistribution, quantite);

            // Sec
            AjouterQuantite(jour, aliment, EnumTypeQuantite.sec, typeDistribution, quantite * tauxMatiereSeche / 100);
        }

        private void AjouterQuantite(DateTime jour, Aliment aliment, EnumTypeQuantite typeQuantite, EnumTypeDistribution typeDistribution, decimal quantite)
        {
            // A day's bucket is created on its first amount, so only days with at least one row
            // exist as keys.
            if (!quantites.ContainsKey(jour))
            {
                quantites.Add(jour, new QuantitesAliments());
            }

            quantites[jour].AjouterQuantite(aliment, typeQuantite, typeDistribution, quantite);
            // Each amount also goes into the entity total, which later feeds the averages.
            total.AjouterQuantite(aliment, typeQuantite, typeDistribution, quantite);
        }

        #endregion

        /// <summary>
        /// A utiliser une seule fois lors de la construction
        /// </summary>
        private void CalculerMoyennes()
        {
            // nbJours counts distinct day keys holding data, not calendar days: rows on 3 of 7
            // days give 3.
            int nbJours = quantites.Count;

            moyenne = total.GetMoyennes(nbJours);
        }
        #endregion
    }
}
