using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.aliment;
using sime.alimentation.business.analyses;
using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.dao.util;
using sime.alimentation.dao.distribution;
using System;
using System.Linq;
using System.Collections.Generic;
using sime.alimentation.business.distribution.ration;

namespace sime.alimentation.services.distribution
{
    public sealed class OffertRefusService : IOffertRefusService
    {
        private IRationService RationService { get; set; }
        private IPeriodeOffertsPrevisionnelsDAO PeriodeOffertsPrevisionnelsDAO { get; set; }
        private IOffertPrevisionnelDAO OffertPrevisionnelDAO { get; set; }
        private ISessionOffertsDAO SessionOffertsDAO { get; set; }
        private ISessionRefusDAO SessionRefusDAO { get; set; }
        private IOffertDAO OffertDAO { get; set; }
        private IRefusDAO RefusDAO { get; set; }

        public IEnumerable<PeriodeOffertsPrevisionnels> GetPeriodesOffertsPrevisionnelsRegimeAVolonte(Site_Alimentation site, ICollection<AbstractEntiteAnimal> entites, DateTime date)
        {
            var conditionSite = new ConditionEgal(PeriodeOffertsPrevisionnels.CHAMP_SITE, site);
            var conditionDateDebut = new ConditionValeurUnique(PeriodeOffertsPrevisionnels.CHAMP_DATE_DEBUT, OperateurRequeteValeurUnique.INF_EGAL, date);
            var conditionDateFin = new ConditionValeurUnique(PeriodeOffertsPrevisionnels.CHAMP_DATE_FIN, OperateurRequeteValeurUnique.SUP_EGAL, date);
            var conditionSaisieDate = new ConditionValeurUnique(PeriodeOffertsPrevisionnels.CHAMP_IS_SAISIE_DATE, OperateurRequeteValeurUnique.DIFFERENT, true);
            var conditionRegimeRationne = new ConditionValeurUnique(PeriodeOffertsPrevisionnels.CHAMP_IS_REGIME_RATIONNE, OperateurRequeteValeurUnique.DIFFERENT, true);
            IList<ICondition> conditions = new List<ICondition>() { conditionSite, conditionDateDebut, conditionDateFin, conditionSaisieDate, conditionRegimeRationne };

            var relationEntites = new Relation(PeriodeOffertsPrevisionnels.CHAMP_LIENS_PERIODE_OFFERTS_PREVISIONNELS_ENTITE, ServicesDistributionUtil.GetConditionsEntites(entites));
            var relationSessionsOffertsPrevisionnels = new Relation(PeriodeOffertsPrevisionnels.CHAMP_SESSIONS_OFFERTS_PREVISIONNELS);
            IList<Relation> relations = new List<Relation>() { relationEntites, relationSessionsOffertsPrevisionnels };

            return PeriodeOffertsPrevisionnelsDAO.GetPeriodesOffertsPrevisionnels(conditions, relations, null);
        }

        public PeriodeOffertsPrevisionnels LoadPeriodeOffertsPrevisionnelsForm(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels)
        {
            if (periodeOffertsPrevisionnels == null)
            {
                periodeOffertsPrevisionnels = new PeriodeOffertsPrevisionnels();
            }
            else if (periodeOffertsPrevisionnels.Id != 0)
            {
                var relationReglesRegimeAVolonte = new Relation(PeriodeOffertsPrevisionnels.CHAMP_REGLES_REGIME_A_VOLONTE);
                var relationSessionsOffertsPrevisionnels = new Relation(PeriodeOffertsPrevisionnels.CHAMP_SESSIONS_OFFERTS_PREVISIONNELS,
                    new Relation(SessionOffertsPrevisionnels.CHAMP_OFFERTS_PREVISIONNELS));

                periodeOffertsPrevisionnels = PeriodeOffertsPrevisionnelsDAO.GetObjet(periodeOffertsPrevisionnels.Id, relationReglesRegimeAVolonte, relationSessionsOffertsPrevisionnels);
            }
            return periodeOffertsPrevisionnels;
        }

        public bool IsPeriodeOffertsPrevisionnelsOK(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            var ok = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (periodeOffertsPrevisionnels.Aliment == null)
            {
                ok = false;
                erreurs[PeriodeOffertsPrevisionnels.CHAMP_ALIMENT] = "Un aliment est obligatoire.";
            }

            if (!periodeOffertsPrevisionnels.IsSaisieDate && periodeOffertsPrevisionnels.DateFin <= periodeOffertsPrevisionnels.DateDebut)
            {
                ok = false;
                erreurs[PeriodeOffertsPrevisionnels.CHAMP_DATE_FIN] = "La date de fin de période doit être supérieure à la date de début.";
            }

            if (!periodeOffertsPrevisionnels.IsSaisieDate)
            {
                if (periodeOffertsPrevisionnels.IsFrequenceNbJours)
                {
                    if (!(periodeOffertsPrevisionnels.FrequenceNbJours > 0))
                    {
                        ok = false;
                        erreurs[PeriodeOffertsPrevisionnels.CHAMP_IS_FREQUENCE_NB_JOURS] = "Le nombre de jours de distribution doit être supérieur à zéro.";
                    }
                }
                else
                {
                    if (!periodeOffertsPrevisionnels.FrequenceLundi && !periodeOffertsPrevisionnels.FrequenceMardi && !periodeOffertsPrevisionnels.FrequenceMercredi && !periodeOffertsPrevisionnels.FrequenceJeudi
                        && !periodeOffertsPrevisionnels.FrequenceVendredi && !periodeOffertsPrevisionnels.FrequenceSamedi && !periodeOffertsPrevisionnels.FrequenceDimanche)
                    {
                        ok = false;
                        erreurs[PeriodeOffertsPrevisionnels.CHAMP_FREQUENCE_LUNDI] = "Vous devez sélectionner au moins un jour de distribution.";
                    }
                    else if (periodeOffertsPrevisionnels.FrequenceLundi && periodeOffertsPrevisionnels.FrequenceMardi && periodeOffertsPrevisionnels.FrequenceMercredi && periodeOffertsPrevisionnels.FrequenceJeudi
                        && periodeOffertsPrevisionnels.FrequenceVendredi && periodeOffertsPrevisionnels.FrequenceSamedi && periodeOffertsPrevisionnels.FrequenceDimanche)
                    {
                        ok = false;
                        erreurs[PeriodeOffertsPrevisionnels.CHAMP_FREQUENCE_LUNDI] = "Vous ne pouvez pas sélectionner tous les jours de la semaine. Veuillez choisir \"Distribution tous les [1] jours\".";
                    }
                }
            }

            if (periodeOffertsPrevisionnels.SessionsOffertsPrevisionnels == null || periodeOffertsPrevisionnels.SessionsOffertsPrevisionnels.Count == 0)
            {
                ok = false;
                erreurs[PeriodeOffertsPrevisionnels.CHAMP_SESSIONS_OFFERTS_PREVISIONNELS] = "Veuillez ajouter une session d'offerts prévisionnels.";
            }
            else
            {
                foreach (var sessionOffertsPrevisionnels in periodeOffertsPrevisionnels.SessionsOffertsPrevisionnels)
                {
                    if (!sessionOffertsPrevisionnels.Aliment.Equals(periodeOffertsPrevisionnels.Aliment))
                    {
                        ok = false;
                        erreurs[PeriodeOffertsPrevisionnels.CHAMP_SESSIONS_OFFERTS_PREVISIONNELS] = "L'aliment des sessions doit être identique à la période.";
                    }
                    if (sessionOffertsPrevisionnels.OffertsPrevisionnels == null || sessionOffertsPrevisionnels.OffertsPrevisionnels.Count == 0)
                    {
                        ok = false;
                        erreurs[PeriodeOffertsPrevisionnels.CHAMP_SESSIONS_OFFERTS_PREVISIONNELS] = "Veuillez ajouter un offert prévisionnel pour la session du " + sessionOffertsPrevisionnels.Date.ToShortDateString() + ".";
                    }
                    else
                    {
                        foreach (var offertPrevisionnel in sessionOffertsPrevisionnels.OffertsPrevisionnels)
                        {
                            if (!offertPrevisionnel.Aliment.Equals(periodeOffertsPrevisionnels.Aliment))
                            {
                                ok = false;
                                erreurs[PeriodeOffertsPrevisionnels.CHAMP_SESSIONS_OFFERTS_PREVISIONNELS] = "L'aliment des offerts doit être identique à la période.";
                            }
                        }
                    }
                }
            }

            if (!periodeOffertsPrevisionnels.IsSaisieDate && !periodeOffertsPrevisionnels.IsRegimeRationne && (periodeOffertsPrevisionnels.ReglesRegimeAVolonte == null || periodeOffertsPrevisionnels.ReglesRegimeAVolonte.Count == 0))
            {
                ok = false;
                erreurs[PeriodeOffertsPrevisionnels.CHAMP_REGLES_REGIME_A_VOLONTE] = "Veuillez ajouter au moins une règle pour le régime à volonté.";
            }

            return ok;
        }

        public bool SaveIsNew(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels)
        {
            BeforeSave(periodeOffertsPrevisionnels);
            return PeriodeOffertsPrevisionnelsDAO.SaveIsNew(periodeOffertsPrevisionnels);
        }

        public IList<OffertPrevisionnel> GetOffertsPrevisionnels(IEnumerable<AbstractEntiteAnimal> entites, DateTime date, Aliment aliment)
        {
            IList<OffertPrevisionnel> offertsPrevisionnels;
            if (entites.Any())
            {
                var listeConditions = new List<ICondition>(ServicesDistributionUtil.GetConditionsEntites(entites));
                listeConditions.Add(new ConditionEgal(OffertPrevisionnel.CHAMP_DATE_DISTRIBUTION, date));
                listeConditions.Add(new ConditionEgal(OffertPrevisionnel.CHAMP_ALIMENT, aliment));
                offertsPrevisionnels = OffertPrevisionnelDAO.GetOffertsPrevisionnels(listeConditions.ToArray());
            }
            else
            {
                offertsPrevisionnels = new List<OffertPrevisionnel>();
            }
            return offertsPrevisionnels;
        }

        public IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateHeure, IEnumerable<AbstractEntiteAnimal> entites, Aliment aliment)
        {
            return GetSessionsOfferts(site, dateHeure, dateHeure.AddMinutes(1), true, entites, aliment, false, null);
        }

        public IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, IEnumerable<AbstractEntiteAnimal> entites, Aliment aliment = null, TypeDistribution typeDistribution = null)
        {
            return GetSessionsOfferts(site, dateDebutDistributionInclusive, dateFinDistributionExclusive, true, entites, aliment, false, typeDistribution);
        }

        public IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, TypeDistribution typeDistribution)
        {
            return GetSessionsOfferts(site, dateDebutDistributionInclusive, dateFinDistributionExclusive, false, null, null, false, typeDistribution);
        }

        public IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, Caracteristique caracteristique)
        {
            return GetSessionsOfferts(site, dateDebutDistributionInclusive, dateFinDistributionExclusive, false, null, null, true, null);
        }

        public SessionOfferts LoadSessionOffertsForm(SessionOfferts sessionOfferts)
        {
            if (sessionOfferts == null)
            {
                sessionOfferts = new SessionOfferts();
            }
            return sessionOfferts;
        }

        public bool IsSessionOffertsOK(SessionOfferts sessionOfferts, out IDictionary<string,string> erreurs, out IDictionary<string, string> warnings)
        {
            var ok = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (sessionOfferts.Ration == null)
            {
                ok = false;
                erreurs[AbstractSessionDistributionReelle.CHAMP_RATION] = "La ration est obligatoire.";
            }
            else if(sessionOfferts.Ration.Aliment == null)
            {
                ok = false;
                erreurs[AbstractSessionDistributionReelle.CHAMP_RATION + "." + AbstractRation.CHAMP_ALIMENT] = "L'aliment est obligatoire.";
            }
            else
            {
                var sessionsOffertsExistantes = GetSessionsOfferts(sessionOfferts.Site, sessionOfferts.Date, sessionOfferts.Entites, sessionOfferts.Ration.Aliment);
                if (sessionsOffertsExistantes.Any(s => s.Id != sessionOfferts.Id))
                {
                    ok = false;
                    erreurs[SessionOfferts.CHAMP_DATE] = "Il existe déjà des offerts pour ces animaux et cet aliment à cette date.";
                }
            }

            return ok;
        }

        public bool SaveIsNew(SessionOfferts sessionOfferts)
        {
            SaveRation(sessionOfferts);
            return SessionOffertsDAO.SaveIsNew(sessionOfferts);
        }

        public SessionRefus LoadSessionRefusForm(SessionRefus sessionRefus)
        {
            if (sessionRefus == null)
            {
                sessionRefus = new SessionRefus();
            }
            return sessionRefus;
        }

        public bool IsSessionRefusOK(SessionRefus sessionRefus, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            var ok = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();

            if (sessionRefus.Ration == null)
            {
                ok = false;
                erreurs[AbstractSessionDistributionReelle.CHAMP_RATION] = "La ration est obligatoire.";
            }
            else if (sessionRefus.Ration.Aliment == null)
            {
                ok = false;
                erreurs[AbstractSessionDistributionReelle.CHAMP_RATION + "." + AbstractRation.CHAMP_ALIMENT] = "L'aliment est obligatoire.";
            }

            if (sessionRefus.Date <= sessionRefus.DernierOffert)
            {
                ok = false;
                erreurs[SessionRefus.CHAMP_DATE] = "La date de refus doit être supérieure à la date " + (sessionRefus.PremierOffert.Equals(sessionRefus.DernierOffert) ? "de l'offert." : "du dernier offert.");
            }

            foreach (var refus in sessionRefus.Refus)
            {
                if (refus.Quantite > refus.QuantiteOfferte)
                {
                    ok = false;
                    erreurs[SessionRefus.CHAMP_REFUS] = "Les refus ne peuvent pas être supérieurs aux offerts.";
                    break;
                }
            }

            return ok;
        }

        public bool SaveIsNew(SessionRefus sessionRefus)
        {
            var resultat = SessionRefusDAO.SaveIsNew(sessionRefus);
            AfterSave(sessionRefus);
            return resultat;
        }

        private IEnumerable<SessionOfferts> GetSessionsOfferts(Site_Alimentation site, DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive, bool filtrerEntites, IEnumerable<AbstractEntiteAnimal> entites, Aliment aliment, bool recupererEchantillons, TypeDistribution typeDistribution)
        {
            IList<ICondition> listeConditions = new List<ICondition>();
            listeConditions.Add(new ConditionEgal(SessionOfferts.CHAMP_SITE, site));
            listeConditions.Add(new ConditionValeurUnique(SessionOfferts.CHAMP_DATE, OperateurRequeteValeurUnique.SUP_EGAL, dateDebutDistributionInclusive));
            listeConditions.Add(new ConditionValeurUnique(SessionOfferts.CHAMP_DATE, OperateurRequeteValeurUnique.INF, dateFinDistributionExclusive));
            if (aliment != null)
            {
                listeConditions.Add(new ConditionEgal(AbstractSessionDistributionReelle.CHAMP_RATION + "." + AbstractRation.CHAMP_ALIMENT, aliment));
            }
            if (typeDistribution != null)
            {
                listeConditions.Add(new ConditionEgal(SessionOfferts.CHAMP_TYPE_DISTRIBUTION, typeDistribution));
            }

            IList<Relation> listeRelations = new List<Relation>();
            var relationSite = new Relation(SessionOfferts.CHAMP_SITE);
            listeRelations.Add(relationSite);
            var relationRation = new Relation(AbstractSessionDistributionReelle.CHAMP_RATION, new Relation(AbstractRation.CHAMP_ALIMENT, new Relation(Aliment.CHAMP_UNITE_MESURE)));
            listeRelations.Add(relationRation);
            if (!filtrerEntites || (entites != null && entites.Any()))
            {
                var relationEntites = new Relation(Offert.CHAMP_LIEUX_CONSOMMATION, new Relation(LieuConsommation.CHAMP_TYPE_DISTRIBUTION));
                var relationOfferts = new Relation(SessionOfferts.CHAMP_OFFERTS, filtrerEntites ? ServicesDistributionUtil.GetConditionsEntites(entites) : null, relationEntites);
                listeRelations.Add(relationOfferts);
            }
            var relationSessionRefus = new Relation(SessionOfferts.CHAMP_SESSION_REFUS, new Relation(AbstractSessionDistributionReelle.CHAMP_RATION), new Relation(SessionRefus.CHAMP_SESSIONS_OFFERTS, new Relation(SessionOfferts.CHAMP_LIEUX_CONSOMMATION)));
            listeRelations.Add(relationSessionRefus);
            var relationTypeDistribution = new Relation(SessionOfferts.CHAMP_TYPE_DISTRIBUTION);
            listeRelations.Add(relationTypeDistribution);
            var relationLieuConsommation = new Relation(SessionOfferts.CHAMP_LIEUX_CONSOMMATION, new Relation(LieuConsommation.CHAMP_TYPE_DISTRIBUTION));
            listeRelations.Add(relationLieuConsommation);
            if (recupererEchantillons)
            {
                var relationEchantillons = new Relation(AbstractSessionDistributionReelle.CHAMP_ECHANTILLONS, new Relation(Echantillon.CHAMP_VALEURS_CARACTERISTIQUES));
                listeRelations.Add(relationEchantillons);
                var ssesionsRelations = relationSessionRefus.SousRelations.ToList();
                ssesionsRelations.Add(relationEchantillons);
                relationSessionRefus.SousRelations = ssesionsRelations.ToArray();
            }

            var triSession = new Tri(SessionOfferts.CHAMP_DATE);
            var triRation = new Tri(AbstractSessionDistributionReelle.CHAMP_RATION + "." + AbstractRation.CHAMP_ALIMENT);
            IList<Tri> tris = new List<Tri>() { triSession, triRation };

            return SessionOffertsDAO.GetSessionsOfferts(listeConditions, listeRelations, tris);
        }

        private void AfterSave(SessionRefus sessionRefus)
        {
            //prédiction
            IDictionary<AbstractEntiteAnimal, decimal[]> refus = new Dictionary<AbstractEntiteAnimal, decimal[]>();
            foreach (var refusEntite in sessionRefus.Refus)
            {
                refus.Add(refusEntite.Entite, new decimal[2]);
                refus[refusEntite.Entite][0] = refusEntite.QuantiteOfferte;
                refus[refusEntite.Entite][1] = refusEntite.Quantite;
            }
            var site = sessionRefus.Site;
            var date = sessionRefus.Date;
            var aliment = sessionRefus.Ration.Aliment;

            var periodesOffertsPrevisionnels = GetPeriodesOffertsPrevisionnelsRegimeAVolonte(site, refus.Keys, date);

            if (periodesOffertsPrevisionnels != null && periodesOffertsPrevisionnels.Any())
            {
                var offertsPrevisionnels = new HashSet<OffertPrevisionnel>();

                foreach (var periodeOffertsPrevisionnels in periodesOffertsPrevisionnels)
                {
                    if (aliment.Equals(periodeOffertsPrevisionnels.Aliment))
                    {
                        DateTime datePrecedente;
                        if (periodeOffertsPrevisionnels.TryGetProchaineDate(date, out datePrecedente, false))
                        {
                            var nbJoursDernierOffert = Math.Max(1, (int)(date - sessionRefus.PremierOffert).TotalDays);
                            DateTime dateProchaine;
                            var frequence = periodeOffertsPrevisionnels.TryGetProchaineDate(datePrecedente, out dateProchaine, true) ? (int)(dateProchaine - datePrecedente).TotalDays : 1;
                            foreach (var kvp in refus)
                            {
                                var entite = kvp.Key;
                                decimal quantiteOfferte = kvp.Value[0];
                                decimal quantiteRefus = kvp.Value[1];
                                if (periodeOffertsPrevisionnels.Contains(entite) && quantiteOfferte > 0)
                                {
                                    var pourcentageRefus = quantiteRefus * 100 / quantiteOfferte;
                                    RegleRegimeAVolonte regle = null;
                                    RegleRegimeAVolonte regleAutre = null;
                                    foreach (var r in periodeOffertsPrevisionnels.ReglesRegimeAVolonte)
                                    {
                                        if (r.IsRegleAutre)
                                        {
                                            regleAutre = r;
                                        }
                                        else if (pourcentageRefus < r.PourcentageRefus && (regle == null || r.PourcentageRefus < regle.PourcentageRefus))
                                        {
                                            regle = r;
                                        }
                                    }
                                    if (regle == null)
                                    {
                                        regle = regleAutre;
                                    }
                                    if (regle != null)
                                    {
                                        var quantiteConsomme = quantiteOfferte / nbJoursDernierOffert; //moyenne quotidienne
                                        var quantiteConsommePeriode = quantiteConsomme * frequence;
                                        var quantiteOffertePrevisionnel = quantiteConsommePeriode * regle.PourcentageOffert / 100;
                                        offertsPrevisionnels.Add(new OffertPrevisionnel(entite, datePrecedente, aliment, quantiteOffertePrevisionnel));
                                    }
                                }
                            }
                        }
                    }
                }

                OffertPrevisionnelDAO.Enregistrer(offertsPrevisionnels);
            }
        }

        private void BeforeSave(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels)
        {
            if (periodeOffertsPrevisionnels.IsSaisieDate)
            {
                periodeOffertsPrevisionnels.DateFin = periodeOffertsPrevisionnels.DateDebut;
                periodeOffertsPrevisionnels.IsFrequenceNbJours = true;
                periodeOffertsPrevisionnels.FrequenceNbJours = 1;
                periodeOffertsPrevisionnels.IsRegimeRationne = true;
            }
            if (periodeOffertsPrevisionnels.IsFrequenceNbJours)
            {
                periodeOffertsPrevisionnels.FrequenceLundi = false;
                periodeOffertsPrevisionnels.FrequenceMardi = false;
                periodeOffertsPrevisionnels.FrequenceMercredi = false;
                periodeOffertsPrevisionnels.FrequenceJeudi = false;
                periodeOffertsPrevisionnels.FrequenceVendredi = false;
                periodeOffertsPrevisionnels.FrequenceSamedi = false;
                periodeOffertsPrevisionnels.FrequenceDimanche = false;
            }
            else
            {
                periodeOffertsPrevisionnels.FrequenceNbJours = 0;
            }
            if (periodeOffertsPrevisionnels.IsRegimeRationne)
            {
                periodeOffertsPrevisionnels.ReglesRegimeAVolonte.Clear();
            }
        }

        private void SaveRation(SessionOfferts sessionOfferts)
        {
            sessionOfferts.Ration = RationService.LoadRation(sessionOfferts.Ration);
            if (sessionOfferts.Ration.Id == 0)
            {
                RationService.SaveIsNew(sessionOfferts.Ration);
            }

            foreach (var sessionRefus in sessionOfferts.SessionsRefus)
            {
                sessionRefus.Ration = sessionOfferts.Ration;
            }
        }
    }
}
