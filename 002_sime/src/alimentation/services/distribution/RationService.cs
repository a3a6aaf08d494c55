/*
 * Finds, loads, creates, saves and deletes rations for a site by building condition and relation
 * lists and handing them to IRationDAO. A simple ration is matched on site and aliment, and a
 * mixed one (RationMelangee) also on its fabrication date. GetRation and LoadRation choose the
 * simple or mixed path from Aliment.IsMelange. The getters return a new unsaved ration when
 * nothing matches and nouvelleSiInexistante is true, and null otherwise. Both private properties
 * are used without a null check, so they must be set before any method runs.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.ration;
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.dao.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using sime.alimentation.services.aliment;
using NHibernate;

namespace sime.alimentation.services.distribution
{
    /// <summary>
    /// Service d'accès aux données et de traitement de ration
    /// </summary>
    public sealed class RationService : IRationService
    {
        /// <summary>
        /// Used only on the mixed path, to supply the ingredient relation and to reload an aliment
        /// with its ingredients.
        /// </summary>
        private IAlimentService AlimentService
        {
            get;
            set;
        }

        /// <summary>
        /// Runs every query, save and delete in this service.
        /// </summary>
        private IRationDAO RationDAO
        {
            get;
            set;
        }

        /// <summary>
        /// Charge la ration
        /// </summary>
        /// <param name="ration"></param>
        /// <returns></returns>
        public AbstractRation LoadRation(AbstractRation ration)
        {
            // A null ration skips both branches and is returned as null.
            if (ration != null)
            {
                // An Id of 0 means the ration is not stored yet. The code looks for a stored
                // ration with the same key and passes false, so no new object is built. If none is
                // found, the argument is returned as it is. When IsMelange is true, the cast
                // requires the ration to be a RationMelangee.
                if (ration.Id == 0)
                {
                    AbstractRation rationDB;
                    if (ration.Aliment.IsMelange)
                    {
                        rationDB = GetRationMelangee(ration.Site, ration.Aliment, ((RationMelangee)ration).DateFabrication, false);
                    }
                    else
                    {
                        rationDB = GetRationSimple(ration.Site, ration.Aliment, false);
                    }

                    if (rationDB != null)
                    {
                        ration = rationDB;
                    }
                }
                else
                {
                    /// Chargement de la liste des relations
                    ISet<Relation> listeRelation = new HashSet<Relation>();
                    
                    /// Ajout des relations d'aliment
                    if (ration is RationSimple)
                    {
                        // A simple ration is fetched with its aliment, and that aliment's category
                        // and unit of measure.
                        Relation relationAlimentRation = new Relation(AbstractRation.CHAMP_ALIMENT, new Relation(Aliment.CHAMP_CATEGORIE), new Relation(Aliment.CHAMP_UNITE_MESURE));
                        listeRelation.Add(relationAlimentRation);
                    }
                    else if (ration is RationMelangee)
                    {
                        // A mixed ration is fetched with its aliment, the aliment's ingredients
                        // and unit, and the ration's own ingredient collection.
                        Relation relationAlimentRationMelangee = new Relation(AbstractRation.CHAMP_ALIMENT, AlimentService.RelationIngredients, new Relation(Aliment.CHAMP_UNITE_MESURE));
                        listeRelation.Add(relationAlimentRationMelangee);

                        listeRelation.Add(new Relation(RationMelangee.CHAMP_INGREDIENTS));
                    }

                    /// Ajout de la relation de la ration
                    listeRelation.Add(new Relation(AbstractRation.CHAMP_SITE));

                    /// Recherche de l'objet en fonction de l'identifiant et des relations
                    ration = RationDAO.GetObjet(ration.Id, listeRelation.ToArray());
                }
            }

            return ration;
        }

        /// <summary>
        /// Dispatches on the aliment type. For a mixed aliment the date is the fabrication date,
        /// and for a simple one it is ignored. The aliment must not be null.
        /// </summary>
        public AbstractRation GetRation(Site_Alimentation site, Aliment aliment, DateTime date, bool nouvelleSiInexistante = true)
        {
            AbstractRation ration;
            if (aliment.IsMelange)
            {
                /// Lazy loading pour les aliments récupérés depuis l'API WCF
                if (!NHibernateUtil.IsInitialized(aliment.Ingredients))
                {
                    aliment = AlimentService.LoadAlimentAvecIngredients(aliment);
                }

                ration = GetRationMelangee(site, aliment, date, nouvelleSiInexistante);
            }
            else
            {
                ration = GetRationSimple(site, aliment, nouvelleSiInexistante);
            }
            return ration;
        }

        public RationSimple GetRationSimple(Site_Alimentation site, Aliment aliment, bool nouvelleSiInexistante = true)
        {
            RationSimple ration = null;
            // Only the first match is used. If several rations share the site and aliment, which
            // one is returned depends on the order the DAO gives.
            IList<RationSimple> rations = GetRationsSimples(site, aliment);
            if (rations.Count > 0)
            {
                ration = rations.ElementAt(0);
            }
            else if (nouvelleSiInexistante)
            {
                ration = new RationSimple(site, aliment);
            }
            return ration;
        }

        public RationMelangee GetRationMelangee(Site_Alimentation site, Aliment aliment, DateTime date, bool nouvelleSiInexistante = true)
        {
            ICondition conditionSite =new ConditionEgal(AbstractRation.CHAMP_SITE, site);
            ICondition conditionAliment = new ConditionEgal(AbstractRation.CHAMP_ALIMENT, aliment);
            // The date must equal the fabrication date exactly, time part included, so a date with
            // a different time finds nothing.
            ICondition conditionDate = new ConditionEgal(RationMelangee.CHAMP_DATE_FABRICATION, date);
            IList<ICondition> criteres = new List<ICondition>() { conditionSite, conditionAliment, conditionDate };

            Relation relationSite = new Relation(AbstractRation.CHAMP_SITE);
            Relation relationAliment = new Relation(AbstractRation.CHAMP_ALIMENT);
            IList<Relation> relations = new List<Relation>() { relationSite, relationAliment };

            RationMelangee ration = RationDAO.GetRationMelangee(criteres, relations);

            if (ration == null && nouvelleSiInexistante)
            {
                ration = new RationMelangee(site, aliment, date);
            }

            return ration;
        }

        public IList<AbstractRation> GetRations(Site_Alimentation site, DateTime dateDebut, DateTime dateFin)
        {
            ICondition conditionSite = new ConditionEgal(AbstractRation.CHAMP_SITE, site);
            // Both bounds are inclusive. For example, a range from the 1st at 00:00 to the 31st at
            // 00:00 keeps a ration made on the 31st at 00:00 but drops one made later that day.
            ICondition conditionDateDebut = new ConditionValeurUnique(RationMelangee.CHAMP_DATE_FABRICATION, OperateurRequeteValeurUnique.SUP_EGAL, dateDebut);
            ICondition conditionDateFin = new ConditionValeurUnique(RationMelangee.CHAMP_DATE_FABRICATION, OperateurRequeteValeurUnique.INF_EGAL, dateFin);

            return RationDAO.GetRations(conditionSite, conditionDateDebut, conditionDateFin);
        }

        public IList<RationSimple> GetRationsSimples(Site_Alimentation site, Aliment aliment)
        {
            // A null aliment gives an empty list without any query. The site is not checked.
            if (aliment != null)
            {
                ICondition conditionSite = new ConditionEgal(AbstractRation.CHAMP_SITE, site);
                ICondition conditionAliment = new ConditionEgal(AbstractRation.CHAMP_ALIMENT, aliment);
                IList<ICondition> criteres = new List<ICondition>() { conditionSite, conditionAliment };

                Relation relationAliment = new Relation(AbstractRation.CHAMP_ALIMENT);
                Relation relationSite = new Relation(AbstractRation.CHAMP_SITE);

                IList<Relation> relations = new List<Relation>() { relationAliment, relationSite };

                return RationDAO.GetRationsSimples(criteres, relations);
            }
            else
            {
                return new List<RationSimple>() { };
            }
        }

        public IList<RationMelangee> GetRationsMelangees(Site_Alimentation site, Aliment aliment, DateTime date, int nbJoursRecherche = 10)
        {
            if (aliment != null)
            {
                ICondition conditionSite = new ConditionEgal(AbstractRation.CHAMP_SITE, site);
                ICondition conditionAliment = new ConditionEgal(AbstractRation.CHAMP_ALIMENT, aliment);

                ICondition conditionDateFin = new ConditionValeurUnique(RationMelangee.CHAMP_DATE_FABRICATION, OperateurRequeteValeurUnique.INF_EGAL, date);
                // The window runs from date minus nbJoursRecherche days up to date, both ends
                // included. For example, date = the 15th at 08:00 with the default 10 gives the
                // 5th at 08:00 through the 15th at 08:00.
                ICondition conditionDateDebut = new ConditionValeurUnique(RationMelangee.CHAMP_DATE_FABRICATION, OperateurRequeteValeurUnique.SUP_EGAL, date.AddDays(-nbJoursRecherche));

                IList<ICondition> criteres = new List<ICondition>() { conditionSite, conditionAliment, conditionDateFin, conditionDateDebut };

                Relation relationSite = new Relation(AbstractRation.CHAMP_SITE);
                Relation relationAliment = new Relation(AbstractRation.CHAMP_ALIMENT);

                IList<Relation> relations = new List<Relation>() { relationSite, relationAliment };

                return RationDAO.GetRationsMelangees(criteres, relations);
            }
            else
            {
                return new List<RationMelangee>() { };
            }
        }

        /// <summary>
        /// Returns whatever bool the DAO's SaveIsNew reports for this ration.
        /// </summary>
        public bool SaveIsNew(AbstractRation ration)
        {
            return RationDAO.SaveIsNew(ration);
        }

        public bool IsSuppressionPossible(AbstractRation ration, out String message)
        {
            bool result = true;
            message = "";

            return result;
        }

        public void Supprimer(AbstractRation ration)
        {
            // Deletes through the DAO directly. IsSuppressionPossible is not called here, so
            // callers must check it first if they need it.
            RationDAO.Delete(ration);
        }
    }
}
