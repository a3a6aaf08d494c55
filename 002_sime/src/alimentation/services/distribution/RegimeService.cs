using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.dao.distribution;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.services;

namespace sime.alimentation.services.distribution
{
    /// <summary>
    /// Régimes
    /// </summary>
    public sealed class RegimeService : IRegimeService
    {
        #region IRegimeDAO

        /// <summary>
        /// <see cref="IRegimeDAO"/>
        /// </summary>
        private IRegimeDAO regimeDAO;

        /// <summary>
        /// <see cref="IRegimeDAO"/>
        /// </summary>
        private IRegimeDAO RegimeDAO
        {
            // The setter is never called in this class; the value comes from the container
            // configuration.
            get { return regimeDAO; }
            set { regimeDAO = value; }
        }

        #endregion IRegimeDAO

        #region IPeriodeRegimeDAO

        /// <summary>
        /// <see cref="IPeriodeRegimeDAO"/>
        /// </summary>
        private IPeriodeRegimeDAO periodeRegimeDAO;

        /// <summary>
        /// <see cref="IPeriodeRegimeDAO"/>
        /// </summary>
        private IPeriodeRegimeDAO PeriodeRegimeDAO
        {
            // Like RegimeDAO, this is only assigned from outside the code shown here.
            get { return periodeRegimeDAO; }
            set { periodeRegimeDAO = value; }
        }

        #endregion IPeriodeRegimeDAO

        #region IRegimeService Members

        /// <summary>
        /// Charge le régime.
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <returns>Régime</returns>
        public sime.alimentation.business.distribution.regime.Regime LoadRegimeForm(sime.alimentation.business.distribution.regime.Regime regime)
        {
            // Loads the regime's foods and its regime-lot links. For each link it also loads the
            // periods and each period's foods, so the form can show the whole tree without further
            // queries.
            return LoadRegime(regime
                              , new Relation(sime.alimentation.business.distribution.regime.Regime.CHAMP_ALIMENTS)
                              , new Relation(sime.alimentation.business.distribution.regime.Regime.CHAMP_LIENS_REGIME_LOT,
                                new Relation(LienRegimeLot.CHAMP_PERIODES_REGIME
											, new Relation(PeriodeRegime.CHAMP_ALIMENTS_PERIODE_REGIME))
                                ));
        }

        /// <summary>
        /// Retourne les périodes de régime liés au lot à la date données
        /// </summary>
        /// <param name="lot">Lot</param>
        /// <param name="date">Date</param>
        /// <returns>Liste des périodes de régime</returns>
        public IEnumerable<PeriodeRegime> GetPeriodesRegime(AbstractLotAnimaux lot, System.DateTime date)
        {
            // The lot is matched on three keys together: database name of the site, entity type
            // and id. A lot with the same id on another site or of another type is not returned.
            ICondition conditionEntite = new ConditionEgal(PeriodeRegime.CHAMP_LIEN_REGIME_LOT + "." + AbstractElementAvecEntiteAnimal.CHAMP_ENTITE_BD, lot.Site.NomBD);
            ICondition conditionEntiteType = new ConditionEgal(PeriodeRegime.CHAMP_LIEN_REGIME_LOT + "." + AbstractElementAvecEntiteAnimal.CHAMP_ENTITE_TYPE_ID, lot.TypeEntite.Id);
            ICondition conditionEntiteId = new ConditionEgal(PeriodeRegime.CHAMP_LIEN_REGIME_LOT + "." + AbstractElementAvecEntiteAnimal.CHAMP_ENTITE_ID, lot.Id);
            // Both bounds are inclusive. A period from 1 March to 31 March is returned for a date
            // of 1 March and for 31 March.
            ICondition conditionDateDebut = new ConditionValeurUnique(AbstractPeriode.CHAMP_DATE_DEBUT, OperateurRequeteValeurUnique.INF_EGAL, date);
            ICondition conditionDateFin = new ConditionValeurUnique(AbstractPeriode.CHAMP_DATE_FIN, OperateurRequeteValeurUnique.SUP_EGAL, date);
            // The conditions are combined into one query, so every one of them must hold for a
            // period to be returned.
            IList<ICondition> conditions = new List<ICondition> { conditionEntite, conditionEntiteType, conditionEntiteId, conditionDateDebut, conditionDateFin };

            // Loads the path from the period to the link, the regime and the regime's site, so
            // callers can read period.LienRegimeLot.Regime.Site without another query.
            Relation relationRegime = new Relation(PeriodeRegime.CHAMP_LIEN_REGIME_LOT, new Relation(LienRegimeLot.CHAMP_REGIME, new Relation(Regime.CHAMP_SITE)));
            // Loads each period food down to the food's ingredients and unit of measure.
            Relation relationAlimentsPeriode = new Relation(PeriodeRegime.CHAMP_ALIMENTS_PERIODE_REGIME
                                                            , new Relation(AlimentPeriodeRegime.CHAMP_ALIMENT_REGIME
                                                              , new Relation(AlimentRegime.CHAMP_ALIMENT
                                                                , new Relation(Aliment.CHAMP_INGREDIENTS)
                                                                , new Relation(Aliment.CHAMP_UNITE_MESURE)
                                                                ))
                                                            );
            // Both relation paths are loaded in the same call as the conditions above.
            IList<Relation> relations = new List<Relation> { relationRegime, relationAlimentsPeriode };
            return PeriodeRegimeDAO.GetPeriodesRegime(conditions, relations);
        }

        /// <summary>
        /// Retourne les régimes du site passé en paramètre
        /// </summary>
        /// <param name="site">Site</param>
        /// <returns>Liste des régimes</returns>
        public IList<Regime> GetRegimes(Site_Alimentation site)
        {
            // Filters on the site entity itself, not on its database name as GetPeriodesRegime
            // does.
            ICondition condition = new ConditionEgal(Regime.CHAMP_SITE, site);
            IList<ICondition> conditions = new List<ICondition> { condition };
            Relation relation = new Relation(Regime.CHAMP_SITE);
            IList<Relation> relations = new List<Relation> { relation };
            // Null is passed as the third argument, so no sort order is requested from here.
            return RegimeDAO.GetRegimes(conditions, relations, null);
        }

        /// <summary>
        /// Retourne la liste des aliments – régime à partir de la liste des liens – site – aliment
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <param name="liensSiteAliment">Liste des liens site - aliment</param>
        /// <returns>Liste aliments - régime</returns>
        public IEnumerable<AlimentRegime> GetAlimentsRegimeFromLiensSiteAliment(Regime regime, IEnumerable<LienSiteAliment> liensSiteAliment)
        {
            // A null list gives an empty list, never null. Otherwise the result is lazy: the
            // AlimentRegime objects are built each time it is enumerated, so two enumerations give
            // distinct instances.
            return liensSiteAliment == null ? new List<AlimentRegime>() : liensSiteAliment.Select(lien => new AlimentRegime(regime, lien.Aliment));
        }

        /// <summary>
        /// Retourne la liste des liens site - aliment à partir de la liste des aliments – régime
        /// </summary>
        /// <param name="alimentsRegime">Liste des aliments - régime</param>
        /// <param name="dateDebutUtilisation">Date de début d'utilisation</param>
        /// <returns>Liste des liens site - aliment</returns>
        public IEnumerable<LienSiteAliment> GetLiensSiteAlimentFromAlimentsRegime(IEnumerable<AlimentRegime> alimentsRegime, System.DateTime dateDebutUtilisation)
        {
            // Each link takes its site from alimentRegime.Regime.Site, so every item needs a
            // regime with a site. All links share the same start date. A null input gives an empty
            // list; the result is lazy, as above.
            return alimentsRegime == null ? new List<LienSiteAliment>() : alimentsRegime.Select(alimentRegime => new LienSiteAliment(alimentRegime.Regime.Site, alimentRegime.Aliment, dateDebutUtilisation));
        }

        /// <summary>
        /// Teste si le régime est OK pour le sauvegarder en base.
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <param name="erreurs">Liste des messages d'erreur</param>
        /// <param name="warnings">Liste des messages d'avertissement</param>
        /// <returns>Retourne vrai si l'enregistrement est OK sinon retourne faux.</returns>
        public bool IsRegimeOK(sime.alimentation.business.distribution.regime.Regime regime, out IDictionary<string, string> erreurs
                               , out IDictionary<string, string> warnings)
        {
            // Every check runs, even after one fails, so the caller gets all errors at once. Each
            // error is keyed by the field it concerns.
            bool ok = true;

            // Both dictionaries are always created, even when the regime is valid. The warnings
            // dictionary is never filled here.
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (regime.Site == null)
            {
                ok = false;
                erreurs[sime.alimentation.business.distribution.regime.Regime.CHAMP_SITE] = "Le site est obligatoire.";
            }

            if (string.IsNullOrWhiteSpace(regime.Nom))
            {
                ok = false;
                erreurs[sime.alimentation.business.distribution.regime.Regime.CHAMP_NOM] = "Le nom du régime est obligatoire.";
            }

            // Equal dates are rejected here. A regime from 1 January to 1 January fails, while a
            // period with equal dates passes IsPeriodeRegimeOK.
            if (regime.DateFin <= regime.DateDebut)
            {
                ok = false;
                erreurs[sime.alimentation.business.distribution.regime.Regime.CHAMP_DATE_FIN] = "La date de fin doit être supérieure à la date de début.";
            }

            // A null list and an empty list are both rejected.
            if (regime.Aliments == null || regime.Aliments.Count == 0)
            {
                ok = false;
                erreurs[sime.alimentation.business.distribution.regime.Regime.CHAMP_ALIMENTS] = "La liste des aliments ne doit pas être vide.";
            }

            return ok;
        }

        /// <summary>
        /// Teste si la suppression est possible
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <param name="message">Message</param>
        /// <returns>Possible</returns>
        public bool IsSuppressionPossible(sime.alimentation.business.distribution.regime.Regime regime, out string message)
        {
            bool ok = false;
            message = "";
            return ok;
        }

        /// <summary>
        /// Teste si la période de régime est OK pour le sauvegarder en base.
        /// </summary>
        /// <param name="periodeRegime">Période de régime</param>
        /// <param name="erreurs">Liste des messages d'erreur</param>
        /// <param name="warnings">Liste des messages d'avertissement</param>
        /// <returns>Retourne vrai si l'enregistrement est OK sinon retourne faux.</returns>
        public bool IsPeriodeRegimeOK(PeriodeRegime periodeRegime, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            // Errors are keyed by field. A later message for the same field replaces an earlier
            // one.
            bool ok = true;

            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            // Without a link, only the date checks below run; the bounds against the regime are
            // skipped.
            if (periodeRegime.LienRegimeLot == null)
            {
                ok = false;
                erreurs[PeriodeRegime.CHAMP_LIEN_REGIME_LOT] = "Le lien régime - lot est obligatoire.";
            }
            bool dateDebutNull;
            // The assignment inside the condition keeps the result for the combined check below.
            if (dateDebutNull = sime.commun.helper.Utilitaire.IsDateNull(periodeRegime.DateDebut))
            {
                ok = false;
                erreurs[AbstractPeriode.CHAMP_DATE_DEBUT] = "La date de début est obligatoire.";
            }
            bool dateFinNull;
            if (dateFinNull = sime.commun.helper.Utilitaire.IsDateNull(periodeRegime.DateFin))
            {
                ok = false;
                erreurs[AbstractPeriode.CHAMP_DATE_FIN] = "La date de fin est obligatoire.";
            }

            // Comparisons are made only when both dates are set, so a missing date reports only
            // "obligatoire".
            if (!dateDebutNull && !dateFinNull)
            {
                // Equal start and end dates are allowed here. A period from 5 March to 5 March is
                // valid.
                if (periodeRegime.DateFin < periodeRegime.DateDebut)
                {
                    ok = false;
                    erreurs[AbstractPeriode.CHAMP_DATE_FIN] = "La date de fin doit être supérieure ou égale à la date de début.";
                }
                else if (periodeRegime.LienRegimeLot != null)
                {
                    // The checks form a chain. A later check runs only if the earlier one passed,
                    // so at most one date-range error is reported. This reads
                    // LienRegimeLot.Regime, so the link must carry its regime.
                    if (periodeRegime.DateDebut < periodeRegime.LienRegimeLot.Regime.DateDebut)
                    {
                        ok = false;
                        erreurs[AbstractPeriode.CHAMP_DATE_DEBUT] = "La date de début de la période doit être supérieure ou égale à la date de début du régime.";
                    }
                    else
                    {
                        // The bounds are inclusive. For a regime ending 30 June, a period ending
                        // 30 June passes and one ending 1 July fails.
                        if (periodeRegime.DateFin > periodeRegime.LienRegimeLot.Regime.DateFin)
                        {
                            ok = false;
                            erreurs[AbstractPeriode.CHAMP_DATE_FIN] = "La date de fin de la période doit être inférieure ou égale à la date de fin du régime.";
                        }
                        else
                        {
                            // Only an exact duplicate of both dates is rejected. Overlapping
                            // periods with different dates are not checked here.
                            foreach (PeriodeRegime p in periodeRegime.LienRegimeLot.PeriodesRegime)
                            {
                                // A period counts as "other" if its Id or its NumeroTemp differs.
                                // Unsaved periods can share the same Id, so NumeroTemp tells them
                                // apart. The period being checked is normally in this list itself
                                // and must not match.
                                if ((p.Id != periodeRegime.Id || p.NumeroTemp != periodeRegime.NumeroTemp) // Si période différente de celle en cours de sauvegarde
                                     && p.DateDebut == periodeRegime.DateDebut && p.DateFin == periodeRegime.DateFin) // Si les dates sont identiques
                                {
                                    ok = false;
                                    erreurs[AbstractPeriode.CHAMP_DATE_DEBUT] = "Il existe déjà une période pour ces dates.";
                                    // One duplicate is enough to fail, so the loop stops.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The warnings dictionary stays empty here too.
            return ok;
        }

        /// <summary>
        /// Teste si la suppression est possible
        /// </summary>
        /// <param name="periodeRegime">Période de régime</param>
        /// <param name="message">Message</param>
        /// <returns>Possible</returns>
        public bool IsSuppressionPossible(PeriodeRegime periodeRegime, out string message)
        {
            bool ok = true;
            message = "";
            return ok;
        }

        /// <summary>
        /// Indique si le régime sera enregistré pour la première fois (insertion) ou non (modification)
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <returns>true : insertion, false : modification</returns>
        public bool SaveIsNew(sime.alimentation.business.distribution.regime.Regime regime)
        {
            // The DAO decides between insert and update.
            return RegimeDAO.SaveIsNew(regime);
        }

        /// <summary>
        /// Supprime le régime
        /// </summary>
        /// <param name="regime">Régime à supprimer</param>
        public void Supprimer(sime.alimentation.business.distribution.regime.Regime regime)
        {
            RegimeDAO.Delete(regime);
        }

        /// <summary>
        /// Indique si la période régime sera enregistrée pour la première fois (insertion) ou non (modification)
        /// </summary>
        /// <param name="periodeRegime">Période régime</param>
        /// <returns>true : insertion, false : modification</returns>
        public bool SaveIsNew(PeriodeRegime periodeRegime)
        {
            return PeriodeRegimeDAO.SaveIsNew(periodeRegime);
        }

        #endregion IRegimeService Members

        #region methodes privees

        /// <summary>
        /// Charge le régime avec les relations en paramètre et les relations sur les lots et les aliments
        /// </summary>
        /// <param name="regime">Régime</param>
        /// <param name="relations">Relations</param>
        /// <returns>Régime</returns>
        private sime.alimentation.business.distribution.regime.Regime LoadRegime(sime.alimentation.business.distribution.regime.Regime regime, params Relation[] relations)
        {
            // A null regime or an Id of 0 is returned unchanged, because there is nothing to
            // reload from the database. Otherwise the passed object is replaced by the loaded one.
            if (regime != null && regime.Id != 0)
            {
                regime = RegimeDAO.GetObjet(regime.Id, relations);
            }
            return regime;
        }

        #endregion methodes privees
    }
}
