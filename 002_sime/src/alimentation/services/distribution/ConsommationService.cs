/*
 * Retrieves and saves food consumption records (Consommation) for a feeding site. It passes query
 * conditions and eager-load relations to the consumption DAO. The three public getters differ only
 * in what they hand to one shared private query: a distribution type filter, a set of animal
 * entities, or loading the ration samples. Saving loads the consumption's ration and inserts it if
 * it is new, before the consumption itself is inserted. A batch save either does this item by item
 * or passes the whole list to the DAO's batch insert with no ration handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.dao.distribution;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.analyses;
using sime.commun_alimentation.business;
using sime.alimentation.business.distribution;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.services;
using System.ComponentModel;

namespace sime.alimentation.services.distribution
{
    public class ConsommationService : IConsommationService
    {
        private IParametrageService ParametrageService { get; set; }
        private IRationService RationService { get; set; }
        private IConsommationDAO ConsommationDAO { get; set; }


        public IEnumerable<Consommation> GetConsommationsTypeDistribution(Site_Alimentation site,
            DateTime dateDebutInclusive, DateTime dateFinExclusive,
            TypeDistribution typeDistribution, bool rechercherParJour = true)
        {
            return GetConsommations(site, dateDebutInclusive, dateFinExclusive, rechercherParJour, null, typeDistribution, false);
        }


        public IEnumerable<Consommation> GetConsommationsSiteAvecEchantillons(Site_Alimentation site,
            DateTime dateDebutInclusive, DateTime dateFinExclusive, bool rechercherParJour = true)
        {
            return GetConsommations(site, dateDebutInclusive, dateFinExclusive, rechercherParJour, null, null, true);
        }


        public IEnumerable<Consommation> GetConsommationsAnimaux(Site_Alimentation site, 
            DateTime dateDebutInclusive, DateTime dateFinExclusive,
            IEnumerable<AbstractEntiteAnimal> animaux, bool rechercherParJour = true)
        {
            return GetConsommations(site, dateDebutInclusive, dateFinExclusive, rechercherParJour, animaux, null, false);
        }



        /// <summary>
        /// Loads the full ration through the ration service and inserts it first when its Id is 0,
        /// since the consumption refers to it. It then inserts the consumption and returns the
        /// DAO's result.
        /// </summary>
        public bool SaveIsNew(Consommation consommation)
        {
            consommation.Ration = RationService.LoadRation(consommation.Ration);

            if (consommation.Ration.Id == 0)
            {
                RationService.SaveIsNew(consommation.Ration);
            }

            return ConsommationDAO.SaveIsNew(consommation);
        }


        /// <summary>
        /// Enregistre une liste de consommations.<br />
        /// Les rations sont aussi enregistrées ici ou non selon la valeur du deuxième paramètre.
        /// </summary>
        /// <param name="consommations">La liste des consommations à enregistrer.</param>
        /// <param name="backgroundWorker">Le BackgroundWorker utilisé pour notifier de la progression de l'enregistrement.</param>
        /// <param name="enregistrerRations">
        /// VRAI pour enregistrer les rations avant les consommations, FAUX pour ne pas le faire ici.
        /// </param>
        public void Save(IList<Consommation> consommations, 
            BackgroundWorker backgroundWorker, bool enregistrerRations = true)
        {
            if (enregistrerRations)
            {
                SaveAvecEnregistrementRations(consommations, backgroundWorker);
            }
            else
            {
                SaveSansEnregistrementRations(consommations, backgroundWorker);
            }
        }


        #region Méthodes privées

        /// <summary>
        /// Builds the filter list and the relation tree for every consumption query. The animaux
        /// and typeDistribution arguments add a filter only when they are non-null.
        /// rechercherEchantillons adds the sample branch to what is loaded with the ration.
        /// </summary>
        private IEnumerable<Consommation> GetConsommations(Site_Alimentation site,
            DateTime dateDebutInclusive, DateTime dateFinExclusive, bool rechercherParJour,
            IEnumerable<AbstractEntiteAnimal> animaux, TypeDistribution typeDistribution, bool rechercherEchantillons)
        {
            List<ICondition> listConditions = new List<ICondition>();
            // The site filter goes through the ration, so consumptions are matched by the site of
            // the ration they use.
            listConditions.Add(new ConditionEgal(Consommation.CHAMP_RATION + "." + AbstractRation.CHAMP_SITE, site));
            // Searching by day compares the JOUR field with dates cut to midnight. Otherwise the
            // end-date field is compared with the exact timestamps.
            string nomChampDate = rechercherParJour
                ? Consommation.CHAMP_JOUR
                : Consommation.CHAMP_DATE_FIN;
            DateTime debut = rechercherParJour ? dateDebutInclusive.Date : dateDebutInclusive;
            // Truncating keeps both bounds at day level. A start of 14:30 on day S becomes
            // midnight of S, so all of S is included. An end of 10:00 on day D becomes midnight of
            // D, so day D is excluded.
            DateTime fin = rechercherParJour ? dateFinExclusive.Date : dateFinExclusive;
            listConditions.Add(new ConditionValeurUnique(nomChampDate, OperateurRequeteValeurUnique.SUP_EGAL, debut));
            listConditions.Add(new ConditionValeurUnique(nomChampDate, OperateurRequeteValeurUnique.INF, fin));

            if (animaux != null)
            {
                listConditions.AddRange(ServicesDistributionUtil.GetConditionsEntites(animaux));
            }

            if (typeDistribution != null)
            {
                listConditions.Add(new ConditionEgal(Consommation.CHAMP_LIEU_CONSOMMATION + "." +
                    LieuConsommation.CHAMP_TYPE_DISTRIBUTION, typeDistribution));
            }


            IList<Relation> relations = new List<Relation>();
            IList<Relation> relationsRation = new List<Relation>();

            relationsRation.Add(new Relation(AbstractRation.CHAMP_ALIMENT));
            relationsRation.Add(new Relation(AbstractRation.CHAMP_SITE));

            if (rechercherEchantillons)
            {
                // Loads the ration's samples down to each value's characteristic in the same
                // query: ration, then samples, then characteristic values, then characteristic.
                Relation relationEchantillons = new Relation(AbstractRation.CHAMP_ECHANTILLONS_CONSOMMATIONS,
                    new Relation(Echantillon.CHAMP_VALEURS_CARACTERISTIQUES,
                        new Relation(ValeurCaracteristiqueEchantillon.CHAMP_CARACTERISTIQUE)));
                relationsRation.Add(relationEchantillons);
            }

            // The aliment, the site and the optional samples hang under the ration. The
            // distribution type hangs under the place of consumption, so callers can read all of
            // these without further loads.
            Relation relationRation = new Relation(Consommation.CHAMP_RATION, relationsRation.ToArray());
            relations.Add(relationRation);

            Relation relationLieuConsommation =
                new Relation(Consommation.CHAMP_LIEU_CONSOMMATION,
                    new Relation(LieuConsommation.CHAMP_TYPE_DISTRIBUTION));
            relations.Add(relationLieuConsommation);


            return ConsommationDAO.GetConsommations(listConditions, relations, null);
        }


        /// <summary>
        /// Saves consumptions one by one. Each distinct ration is loaded, and inserted if new, only
        /// once per call, so consumptions holding equal rations end up sharing one stored instance.
        /// </summary>
        private void SaveAvecEnregistrementRations(IList<Consommation> consommations, 
            BackgroundWorker backgroundWorker)
        {
            ISet<AbstractRation> rationsEnregistrees = new HashSet<AbstractRation>();
            int index = 0;

            foreach (Consommation consommation in consommations)
            {
                // Equality here follows AbstractRation's Equals and GetHashCode. On a hit, the
                // already loaded and saved instance replaces the consumption's own object, so the
                // ration is not loaded or inserted again.
                if (rationsEnregistrees.Contains(consommation.Ration))
                {
                    consommation.Ration = rationsEnregistrees.First(r => r.Equals(consommation.Ration));
                }
                else
                {
                    AbstractRation rationCompleteForm = RationService.LoadRation(consommation.Ration);

                    if (rationCompleteForm.Id == 0)
                    {
                        RationService.SaveIsNew(rationCompleteForm);
                    }

                    rationsEnregistrees.Add(rationCompleteForm);
                    consommation.Ration = rationCompleteForm;
                }

                ConsommationDAO.SaveIsNew(consommation);

                if (backgroundWorker != null)
                {   // Reporter la progression
                    // Progress is the count of consumptions saved so far, starting at 1, not a
                    // percentage: after the third consumption it reports 3.
                    backgroundWorker.ReportProgress(++index);
                }
            }
        }


        private void SaveSansEnregistrementRations(IList<Consommation> consommations, 
            BackgroundWorker backgroundWorker)
        {
            // Hands the whole list, with the worker for progress, to the DAO batch insert. Rations
            // are neither loaded nor saved on this path.
            ConsommationDAO.InsertBatch(consommations, backgroundWorker);
        }

        #endregion
    }
}
