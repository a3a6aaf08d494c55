using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.analyses;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.alimentation.services.analyses;
using sime.alimentation.services.caracteristique;
using sime.alimentation.services.distribution;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.alimentation.services;
using sime.commun_alimentation.services;

namespace sime.alimentation.vues.analyses
{
    /// <summary>
    /// Vue associée au formulaire de saisie des valeurs des échantillons des sessions offertes et refusées ainsi que des consommations des rations.
    /// </summary>
    public class SaisieValeursEchantillonsSessionsVue
    {
        #region Services + Champs + Props

            private IUniteSiteService uniteSiteService = ServicesCommun.GetUniteSiteService();
            private IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();
            private IConsommationService consommationService = ServicesAlimentation.GetConsommationService();
            private ICaracteristiqueService caracteristiqueService = ServicesAlimentation.GetCaracteristiqueService();
            private IEchantillonService echantillonService = ServicesAlimentation.GetEchantillonService();

            /// <summary>
            /// Indique si les derniers résultats de recherche ont de manière hebdo(visualisation d'une semaine entière) ou non(visualisation d'un seul jour).
            /// </summary>
            public bool IsRechercheEnCoursParSemaine { get; private set; }

            /// <summary>
            /// Le lundi de la semaine de recherche des derniers résultats (valable si isRechercheParSemaine = true).
            /// </summary>
            public DateTime LundiRechercheEnCours { get; private set; }

            /// <summary>
            /// Le jour des derniers résultats (valable si isRechercheParSemaine = false).
            /// </summary>
            public DateTime JourRechercheEnCours { get; private set; }

            /// <summary>
            /// Liste des sites du producteur.
            /// </summary>
            /// <value>Sites du producteur.</value>
            public IEnumerable<Site_Alimentation> Sites { get { return uniteSiteService.GetSites(Gestionnaire.UtilisateurConnecteAlimentation, (Unite_Alimentation)null, true); } }
            
            /// <summary>
            /// Obtient le site courant.
            /// </summary>
            /// <value>Site courant</value>
            public Site_Alimentation Site { get; private set; }

            /// <summary>
            /// Obtient la caractéristique d'analyse courante.
            /// </summary>
            /// <value>Caractéristique actuelle</value>
            public Caracteristique Caracteristique { get; private set; }

            /// <summary>
            /// Indique si les derniers résultats de recherche retournés comportent des offerts(et leurs refusés associés).
            /// </summary>
            public bool IsOfferts { get; private set; }

            /// <summary>
            /// Indique si les derniers résultats de recherche retournés comportent des consommations.
            /// </summary>
            public bool IsConsommations { get; private set; }

            /// <summary>
            /// Liste des aliments des sessions (offerts ou refusées) des derniers résultats de recherche retournés.
            /// </summary>
            public ISet<Aliment> AlimentsAffiches { get; private set; }

            /// <summary>
            /// Si l'aliment est sélectionné(oui par défaut) ou non(si non on ne fera pas la saisie dessus).
            /// </summary>
            public IDictionary<Aliment, bool> SelectionAliments { get; private set; }

            /// <summary>
            /// Map des offerts et refusées (clé) par aliment (première clé).
            /// </summary>
            public IDictionary<Aliment, IDictionary<SessionOfferts, ISet<SessionRefus>>> MapSessionsParAliments { get; private set; }

            /// <summary>
            /// Liste des sessions (offerts ou refusées) des derniers résultats de recherche retournés.
            /// </summary>
            public ISet<AbstractSessionDistributionReelle> Sessions { get; private set; }

            /// <summary>
            /// Map des rations de consommations (par jour pour les TypeDistribution) des derniers résultats de recherche retournés.
            /// </summary>
            public IDictionary<DateTime, IDictionary<TypeDistribution, ISet<AbstractRation>>> MapRationsConsommationsParTypeDistribution { get; private set; }

            /// <summary>
            /// Map des rations de consommations (par jour situé au site mais pas aux animaux) des derniers résultats de recherche retournés.
            /// </summary>
            public IDictionary<DateTime, ISet<AbstractRation>> MapRationsConsommationsSansTypeDistribution { get; private set; }

        #endregion

        #region Constructeurs

            public SaisieValeursEchantillonsSessionsVue(Site_Alimentation site, string codeParametrageCaracteristique)
            {
                Site = site;
                // The characteristic is resolved once from its configuration code, and every value
                // lookup in this view filters on it.
                Caracteristique = caracteristiqueService.GetCaracteristique(codeParametrageCaracteristique);
                SelectionAliments = new Dictionary<Aliment, bool>();
            }
        #endregion

        #region Actions

            /// <summary>
            /// Teste si le site est différent de sonactuel, le change si c'est le cas et retourne le résultat du test.
            /// </summary>
            /// <param name="site">Site en paramètre.</param>
            /// <returns>Si le site est différent que le site actuel.</returns>
            public bool ChangementSite(Site_Alimentation site)
            {
                // The static Equals returns true when both sites are null, and never throws on a
                // null current site.
                bool isChgt = !Equals(Site, site);
                Site = site;
                return isChgt;
            }

            /// <summary>
            /// Recherche les valeurs à saisir les valeurs des échantillons des sessions offertes et refusées ainsi que des consommations des rations à mettre à jour.
            /// Les résultats sont alors stockés dans les attributs associés.
            /// </summary>
            /// <param name="isRechercheSemaine">Si la recherche est hebdomadaire ou non (journée).</param>
            /// <param name="jourRecherche">Jour recherché (si hebdomadaire on prend la semaine du lundi au dimanche situées à ce jour, sinon on prend seulement le jour).</param>
            /// <param name="forcerRafraichissement">Indique si on doit forcer la recherche même si les critères de recherche sont identiques aux derniers critères soumis.</param>
            /// <returns>Indique si une recherche a été effectuée ou non.</returns>
            public bool RechercherDonnees(bool isRechercheSemaine, DateTime jourRecherche, bool forcerRafraichissement)
            {
                bool isRechercheEffectuee = false;
                DateTime lundiRecherche = Utilitaire.GetLundi(jourRecherche);

                // A forced refresh runs even when no site is selected. Otherwise a search needs a
                // site and runs only when the mode changes, the Monday changes in weekly mode, or
                // the exact day changes in daily mode. Changing the day within the same week in
                // weekly mode reuses the last results.
                if (forcerRafraichissement || Site != null && (isRechercheSemaine != IsRechercheEnCoursParSemaine || isRechercheSemaine && lundiRecherche != LundiRechercheEnCours || !isRechercheSemaine && jourRecherche != JourRechercheEnCours))
                {
                    isRechercheEffectuee = true;

                    // The current criteria are stored before searching, so the next call compares
                    // against them even if the search finds nothing.
                    IsRechercheEnCoursParSemaine = isRechercheSemaine;
                    LundiRechercheEnCours = lundiRecherche;
                    // This is the following Monday, used as an exclusive bound, so the week covers
                    // Monday through Sunday. For example, Monday the 3rd gives an end of the 10th,
                    // so distributions from the 3rd to the 9th are included.
                    DateTime dimancheRecherche = lundiRecherche.AddDays(7);
                    JourRechercheEnCours = jourRecherche;
                    DateTime jourSuivauntRecherche = jourRecherche.AddDays(1);

                    // All result collections are rebuilt on each search. SelectionAliments is not
                    // rebuilt, because it is created only once in the constructor.
                    AlimentsAffiches = new HashSet<Aliment>();
                    MapSessionsParAliments = new Dictionary<Aliment, IDictionary<SessionOfferts, ISet<SessionRefus>>>();
                    Sessions = new HashSet<AbstractSessionDistributionReelle>();
                    MapRationsConsommationsParTypeDistribution = new Dictionary<DateTime, IDictionary<TypeDistribution, ISet<AbstractRation>>>();
                    MapRationsConsommationsSansTypeDistribution = new Dictionary<DateTime, ISet<AbstractRation>>();

                    // The period is a half-open interval [start, end). For a single day that is
                    // [day, day + 1).
                    DateTime dateDebutDistributionInclusive = isRechercheSemaine ? lundiRecherche : jourRecherche;
                    DateTime dateFinDistributionExclusive = isRechercheSemaine ? dimancheRecherche : jourSuivauntRecherche;

                    // Offered sessions are searched before consumptions, and both fill the same
                    // AlimentsAffiches set, so a feed seen in either source appears once.
                    RechercherOffertsRefus(dateDebutDistributionInclusive, dateFinDistributionExclusive);
                    RechercherConsommations(dateDebutDistributionInclusive, dateFinDistributionExclusive);

                    AlimentsAffiches.OrderBy(a => a.ToString());
                }

                return isRechercheEffectuee;
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon associée à la session offert ou refusée en paramètre.
            /// </summary>
            /// <param name="session">Session offert ou refusée.</param>
            /// <returns>La value de l'objet de valeur recherché.</returns>
            public ValeurCaracteristiqueEchantillon GetValeurCaracteristiqueEchantillon(AbstractSessionDistributionReelle session)
            {
                return GetValeurCaracteristiqueEchantillon(session.Echantillons);
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon associée à la session offert ou refusée en paramètre.
            /// Si le l'objet recherché est null une chaine vide est retournée.
            /// </summary>
            /// <param name="session">Session offert ou refusée.</param>
            /// <returns>La value de l'objet de valeur recherché.</returns>
            public string GetValeurCaracteristiqueEchantillonStr(AbstractSessionDistributionReelle session)
            {
                return GetValeurCaracteristiqueEchantillonStr(GetValeurCaracteristiqueEchantillon(session));
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon associée à la ration et le jour en paramètre.
            /// </summary>
            /// <param name="ration">Ration recherchée.</param>
            /// <param name="jour">Jour de la ration recherchée.</param>
            /// <returns>La value de l'objet de valeur recherché.</returns>
            public ValeurCaracteristiqueEchantillon GetValeurCaracteristiqueEchantillon(AbstractRation ration, DateTime jour)
            {
                return GetValeurCaracteristiqueEchantillon(ration.EchantillonsConsommations, jour);
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon associée à la ration et le jour en paramètre.
            /// Si le l'objet recherché est null une chaine vide est retournée.
            /// </summary>
            /// <param name="ration">Ration recherchée.</param>
            /// <param name="jour">Jour de la ration recherchée.</param>
            /// <returns>La value de l'objet de valeur recherché.</returns>
            public string GetValeurCaracteristiqueEchantillonStr(AbstractRation ration, DateTime jour)
            {
                return GetValeurCaracteristiqueEchantillonStr(GetValeurCaracteristiqueEchantillon(ration, jour));
            }

            /// <summary>
            /// Enregistre les échantillons affichés au niveau des sessions et des consommations.
            /// </summary>
            /// <param name="echantillons">Tous les échantillons (ou null) que l'on doit éventuellement enregistrer.</param>
            public void EnregistrerEchantillons(ISet<Echantillon> echantillons)
            {
                // Null means there is nothing to save. Each sample is passed to SaveIsNew one at a
                // time, in set order.
                if (echantillons != null)
                {
                    foreach (Echantillon echantillon in echantillons)
                    {
                        echantillonService.SaveIsNew(echantillon);
                    }
                }
            }
            
        #endregion

        #region Méthodes privées
            /// <summary>
            /// Rechercher les offerts (et les refusés associés) dans l'intervalle spécifié.
            /// Les résultats sont alors stockés dans les attributs associés.
            /// </summary>
            /// <param name="dateDebutDistributionInclusive">Date des offerts et refusés minimum (inclus) pour la période donnée.</param>
            /// <param name="dateFinDistributionExclusive">Date des offerts et refusés minimum (exclus) pour la période donnée.</param>
            private void RechercherOffertsRefus(DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive)
            {
                IEnumerable<SessionOfferts> sessionsOfferts = offertRefusService.GetSessionsOfferts(Site, dateDebutDistributionInclusive, dateFinDistributionExclusive, Caracteristique);
                // A null or empty result leaves the maps empty and IsOfferts false.
                IsOfferts = sessionsOfferts != null && sessionsOfferts.Any();

                if (IsOfferts)
                {
                    // A refused session can be linked to several offered sessions. This map keeps
                    // one offered session per refused session, so each refused session is listed
                    // only once.
                    IDictionary<SessionRefus, SessionOfferts> mapRefusOfferts = new Dictionary<SessionRefus, SessionOfferts>();
                    Aliment aliment;

                    foreach (SessionOfferts sessionOfferts in sessionsOfferts)
                    {
                        Sessions.Add(sessionOfferts);
                        
                        aliment = sessionOfferts.Ration.Aliment;

                        if (aliment != null)
                        {
                            AlimentsAffiches.Add(aliment);

                            // An existing selection entry is kept, so a feed the user unchecked
                            // stays unchecked across searches. New feeds start as selected.
                            if (!SelectionAliments.ContainsKey(aliment))
                            {
                                SelectionAliments.Add(aliment, true);    
                            }

                            if (!MapSessionsParAliments.ContainsKey(aliment))
                            {
                                MapSessionsParAliments.Add(aliment, new Dictionary<SessionOfferts, ISet<SessionRefus>>());
                            }

                            // Each offered session gets its own set of refused sessions, which is
                            // filled once all sessions have been read.
                            MapSessionsParAliments[aliment].Add(sessionOfferts, new HashSet<SessionRefus>());
                        }

                        if (sessionOfferts.SessionsRefus != null && sessionOfferts.SessionsRefus.Count > 0)
                        {
                            foreach (SessionRefus sessionRefus in sessionOfferts.SessionsRefus)
                            {
                                Sessions.Add(sessionRefus);

                                if (!mapRefusOfferts.ContainsKey(sessionRefus))
                                {
                                    mapRefusOfferts.Add(sessionRefus, sessionOfferts);
                                }
                                else if (mapRefusOfferts[sessionRefus].Date < sessionOfferts.Date)
                                {
                                    mapRefusOfferts[sessionRefus] = sessionOfferts;
                                }
                            }
                        }
                    }

                    // This step relies on the linked offered session having a non-null feed,
                    // because only those sessions were given an entry in MapSessionsParAliments
                    // above.
                    foreach (KeyValuePair<SessionRefus, SessionOfferts> entryMapRefusOfferts in mapRefusOfferts)
                    {
                        MapSessionsParAliments[entryMapRefusOfferts.Value.Ration.Aliment][entryMapRefusOfferts.Value].Add(entryMapRefusOfferts.Key);
                    }

                    Sessions.OrderBy(s => s.Date);
                }
            }

            /// <summary>
            /// Rechercher les consommations dans l'intervalle spécifié à partir du site courant.
            /// Les résultats sont alors stockés dans les attributs associés.
            /// </summary>
            /// <param name="dateDebutDistributionInclusive">Date des consommations minimum (inclus) pour la période donnée.</param>
            /// <param name="dateFinDistributionExclusive">Date des consommations minimum (exclus) pour la période donnée.</param>
            private void RechercherConsommations(DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive)
            {
                IEnumerable<Consommation> consommations = consommationService.GetConsommationsSiteAvecEchantillons(Site, dateDebutDistributionInclusive, dateFinDistributionExclusive, true);
                IsConsommations = consommations != null && consommations.Any();

                if (IsConsommations)
                {
                    Aliment aliment;

                    foreach (Consommation consommation in consommations)
                    {
                        // A consumption with no location, or a location with no distribution type,
                        // is grouped by day alone. All others are grouped by day and then by
                        // distribution type.
                        if (consommation.LieuConsommation == null || consommation.LieuConsommation.TypeDistribution == null)
                        {
                            if (!MapRationsConsommationsSansTypeDistribution.ContainsKey(consommation.Jour))
                            {
                                MapRationsConsommationsSansTypeDistribution.Add(consommation.Jour, new HashSet<AbstractRation>());
                            }

                            // The sets are keyed on the consumption's Jour value as it is, so the
                            // same day with different times would produce separate keys.
                            MapRationsConsommationsSansTypeDistribution[consommation.Jour].Add(consommation.Ration);
                        }
                        else
                        {
                            
                            if (!MapRationsConsommationsParTypeDistribution.ContainsKey(consommation.Jour))
                            {
                                MapRationsConsommationsParTypeDistribution.Add(consommation.Jour, new Dictionary<TypeDistribution, ISet<AbstractRation>>());
                            }

                            if (!MapRationsConsommationsParTypeDistribution[consommation.Jour].ContainsKey(consommation.LieuConsommation.TypeDistribution))
                            {
                                MapRationsConsommationsParTypeDistribution[consommation.Jour].Add(consommation.LieuConsommation.TypeDistribution, new HashSet<AbstractRation>());
                            }

                            MapRationsConsommationsParTypeDistribution[consommation.Jour][consommation.LieuConsommation.TypeDistribution].Add(consommation.Ration);
                        }

                        // Feeds from consumptions are added to the displayed and selected lists
                        // but not to MapSessionsParAliments, which holds only sessions.
                        aliment = consommation.Ration.Aliment;

                        if (aliment != null)
                        {
                            AlimentsAffiches.Add(aliment);

                            if (!SelectionAliments.ContainsKey(aliment))
                            {
                                SelectionAliments.Add(aliment, true);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon au sein des échantillons en paramètre.
            /// </summary>
            /// <param name="echantillons">Ensemble des échantillons à analyser.</param>
            /// <returns>La value de l'objet de valeur recherché.</returns>
            private ValeurCaracteristiqueEchantillon GetValeurCaracteristiqueEchantillon(ISet<Echantillon> echantillons)
            {
                // This returns the value from the first sample, in set enumeration order, that
                // holds the current characteristic. It returns null when no sample holds it.
                Echantillon echantillon = echantillons.FirstOrDefault(e => e.ValeursCaracteristiques.Any(v => v.Caracteristique.Equals(Caracteristique)));
                return echantillon == null ? null : echantillon.ValeursCaracteristiques.First(v => v.Caracteristique.Equals(Caracteristique));
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon d'un échantillon situé à une date spécifié parmi les échantillons en paramètre.
            /// </summary>
            /// <param name="echantillons">Ensemble des échantillons à analyser.</param>
            /// <param name="jour">Jour de la ration recherchée.</param>
            /// <returns>La value de l'objet de valeur recherché.</returns>
            private ValeurCaracteristiqueEchantillon GetValeurCaracteristiqueEchantillon(ISet<Echantillon> echantillons, DateTime jour)
            {
                // Only the date parts are compared, so the time of the sample and the time of the
                // day passed in are ignored.
                Echantillon echantillon = echantillons.FirstOrDefault(e => e.Date.Date == jour.Date && e.ValeursCaracteristiques.Any(v => v.Caracteristique.Equals(Caracteristique)));
                return echantillon == null ? null : echantillon.ValeursCaracteristiques.First(v => v.Caracteristique.Equals(Caracteristique));
            }

            /// <summary>
            /// Retourne la value de l'objet valeurCaracteristiqueEchantillon en paramètre.
            /// Si le l'objet est null une chaine vide est retournée.
            /// </summary>
            /// <param name="valeurCaracteristiqueEchantillon">Objet d'une valeur d'échantillon</param>
            /// <returns>Si l'objet est null une chaine vide est retournée, sinon la value de l'objet en paramètre.</returns>
            private string GetValeurCaracteristiqueEchantillonStr(ValeurCaracteristiqueEchantillon valeurCaracteristiqueEchantillon)
            {
                // A missing value is shown as an empty string rather than null, so display code
                // can bind it directly.
                return valeurCaracteristiqueEchantillon == null ? string.Empty : valeurCaracteristiqueEchantillon.Valeur;
            }
        #endregion
    }
}
