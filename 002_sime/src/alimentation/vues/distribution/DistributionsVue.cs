/*
 * Collects the offered and refused distributions of a site's entities over a date range and turns
 * them into a tree of sort nodes for display. RechercherOffertsEtRefus must run before
 * GetTrisDistributions. The search fills the offer and refusal sessions, the lists per entity, and
 * the displayed types and feeds, and it adds new keys to the selection dictionaries, ticked by
 * default. GetTrisDistributions then builds, for each ticked session whose ration feed is ticked,
 * a branch of three attribute sorts plus a session leaf, and merges every branch into one set. The
 * selection dictionaries survive later searches, so a caller's unticked choices are kept.
 */
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.alimentation.services;
using sime.alimentation.services.distribution;
using sime.alimentation.vues.distribution.tri;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.alimentation.vues.distribution
{
    public class DistributionsVue
    {
        /// <summary>
        /// The types used to create the three sort levels through Activator.CreateInstance. Each
        /// must be a concrete AbstractTriAttributDistribution with a parameterless constructor, or
        /// building the tree throws.
        /// </summary>
        public Type TypeTri1 { get { return typeTri1; } }
        public Type TypeTri2 { get { return typeTri2; } }
        public Type TypeTri3 { get { return typeTri3; } }
        public Site_Alimentation Site { get { return site; } }
        public IEnumerable<AbstractEntiteAnimal> Entites { get; private set; }
        /// <summary>
        /// Null until a search has run; after it, holds one list per entity in Entites, including
        /// entities with no offer.
        /// </summary>
        public IDictionary<AbstractEntiteAnimal, List<Offert>> OffertsParEntites { get; private set; }
        public IDictionary<AbstractEntiteAnimal, List<Refus>> RefusParEntites { get; private set; }
        /// <summary>
        /// True only after a search that returned at least one offer session.
        /// </summary>
        public bool IsOfferts { get { return sessionsOfferts != null && sessionsOfferts.Any(); } }
        public ISet<EnumTypeDistribution> TypesDistributionAffiches { get { return typesDistributionAffiches; } }
        /// <summary>
        /// Tick state per distribution type and per feed. A key is added as true the first time a
        /// search shows it and is never removed; GetTrisDistributions reads these to filter the
        /// tree.
        /// </summary>
        public IDictionary<sime.alimentation.enums.distribution.EnumTypeDistribution, bool> SelectionTypesDistribution { get { return selectionTypesDistribution; } }
        public ISet<Aliment> AlimentsAffiches { get { return alimentsAffiches; } }
        public IDictionary<sime.alimentation.business.aliment.Aliment, bool> SelectionAliments { get { return selectionAliments; } }

        private Site_Alimentation site;

        /// <summary>
        /// Results of the last search. sessionsRefus gathers the refusal sessions reached through
        /// the offer sessions, and the set drops repeats.
        /// </summary>
        private IEnumerable<SessionOfferts> sessionsOfferts;
        private ISet<SessionRefus> sessionsRefus;
        private ISet<EnumTypeDistribution> typesDistributionAffiches;
        private ISet<Aliment> alimentsAffiches;

        private IDictionary<EnumTypeDistribution, bool> selectionTypesDistribution = new Dictionary<EnumTypeDistribution, bool>();
        private IDictionary<Aliment, bool> selectionAliments = new Dictionary<Aliment, bool>();

        private IOffertRefusService offertRefusService = ServicesAlimentation.GetOffertRefusService();

        private Type typeTri1, typeTri2, typeTri3;

        /// <summary>
        /// Stores the sort types only; nothing is loaded until RechercherOffertsEtRefus is called.
        /// </summary>
        public DistributionsVue(Site_Alimentation site, IEnumerable<AbstractEntiteAnimal> entites, Type typeTri1, Type typeTri2, Type typeTri3)
        {
            this.site = site;
            Entites = entites;
            SetTris(typeTri1, typeTri2, typeTri3);
        }

        /// <summary>
        /// New sort types take effect on the next GetTrisDistributions call, and the search results
        /// are kept.
        /// </summary>
        public void SetTris(Type typeTri1, Type typeTri2, Type typeTri3)
        {
            this.typeTri1 = typeTri1;
            this.typeTri2 = typeTri2;
            this.typeTri3 = typeTri3;
        }

        /// <summary>
        /// Rebuilds all search state on each call, except the selection dictionaries, which only
        /// gain keys.
        /// </summary>
        public void RechercherOffertsEtRefus(DateTime dateDebutDistributionInclusive, DateTime dateFinDistributionExclusive)
        {
            sessionsOfferts = offertRefusService.GetSessionsOfferts(site, dateDebutDistributionInclusive, dateFinDistributionExclusive, Entites, null, null);

            OffertsParEntites = new Dictionary<AbstractEntiteAnimal, List<Offert>>();
            RefusParEntites = new Dictionary<AbstractEntiteAnimal, List<Refus>>();

            // Every entity gets empty lists up front, so later lookups can index the dictionaries
            // directly. Entites must not hold two equal entities, or Add throws.
            foreach (AbstractEntiteAnimal entite in Entites)
            {
                AbstractEntiteAnimal entiteRetenue = entite;

                OffertsParEntites.Add(entiteRetenue, new List<Offert>());
                RefusParEntites.Add(entiteRetenue, new List<Refus>());
            }

            sessionsRefus = new HashSet<SessionRefus>();
            typesDistributionAffiches = new HashSet<EnumTypeDistribution>();
            alimentsAffiches = new HashSet<Aliment>();

            // With no offer session, the displayed sets stay empty and no refusal is read, because
            // refusals are only reached through their offer sessions.
            if (IsOfferts)
            {
                typesDistributionAffiches.Add(EnumTypeDistribution.offert);
                if (!selectionTypesDistribution.ContainsKey(EnumTypeDistribution.offert))
                    selectionTypesDistribution.Add(EnumTypeDistribution.offert, true);

                foreach (SessionOfferts sessionOfferts in sessionsOfferts)
                {
                    Aliment aliment = sessionOfferts.Ration.Aliment;
                    // A session whose ration has no feed still contributes its offers and
                    // refusals, but adds no feed to the filter list.
                    if (aliment != null)
                    {
                        alimentsAffiches.Add(aliment);
                        if (!selectionAliments.ContainsKey(aliment))
                            selectionAliments.Add(aliment, true);
                    }

                    foreach (Offert offert in sessionOfferts.Offerts)
                    {
                        // Offers are matched to entities with Equals, and the instance from
                        // Entites is used as the key. Offers for entities outside Entites are
                        // dropped.
                        AbstractEntiteAnimal entiteRetenue = Entites.FirstOrDefault(e => e.Equals(offert.Entite));

                        if (entiteRetenue != null)
                        {
                            OffertsParEntites[entiteRetenue].Add(offert);
                        }
                    }

                    // The refusal type becomes displayed as soon as one offer session carries a
                    // refusal session.
                    if (sessionOfferts.SessionsRefus != null && sessionOfferts.SessionsRefus.Count > 0)
                    {
                        typesDistributionAffiches.Add(EnumTypeDistribution.refus);
                        if (!selectionTypesDistribution.ContainsKey(EnumTypeDistribution.refus))
                            selectionTypesDistribution.Add(EnumTypeDistribution.refus, true);

                        foreach (SessionRefus sessionRefus in sessionOfferts.SessionsRefus)
                        {
                            sessionsRefus.Add(sessionRefus);

                            foreach (Refus refus in sessionRefus.Refus)
                            {
                                AbstractEntiteAnimal entiteRetenue = Entites.FirstOrDefault(e => e.Equals(refus.Entite));

                                if (entiteRetenue != null)
                                    RefusParEntites[entiteRetenue].Add(refus);
                            }
                        }
                    }
                }

                alimentsAffiches.OrderBy(a => a.Nom);
            }
        }

        /// <summary>
        /// Returns an empty set before any search, or when the offer type is unticked and no
        /// refusal session is left.
        /// </summary>
        public ISet<AbstractTri> GetTrisDistributions()
        {
            ISet<AbstractTri> trisDistributions = new HashSet<AbstractTri>();

            // The offer key exists whenever IsOfferts is true, because the same search that filled
            // sessionsOfferts added it.
            if (IsOfferts && selectionTypesDistribution[EnumTypeDistribution.offert])
            {
                foreach (SessionOfferts sessionOfferts in sessionsOfferts)
                {
                    AddToTrisDistributions(trisDistributions, sessionOfferts);
                }
            }

            // A non-empty sessionsRefus means that search also added the refus key, so the indexer
            // finds it.
            if (sessionsRefus != null && sessionsRefus.Count > 0 && selectionTypesDistribution[EnumTypeDistribution.refus])
            {
                foreach (SessionRefus sessionRefus in sessionsRefus)
                {
                    AddToTrisDistributions(trisDistributions, sessionRefus);
                }
            }

            return trisDistributions;
        }

        /// <summary>
        /// Creates fresh nodes for each session, so each branch owns its own nodes until it is
        /// merged.
        /// </summary>
        private void AddToTrisDistributions(ISet<AbstractTri> trisDistributions, SessionOfferts sessionOfferts)
        {
            AbstractTriAttributDistribution tri1 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri1);
            tri1.Init(sessionOfferts);

            AbstractTriAttributDistribution tri2 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri2);
            tri2.Init(sessionOfferts);

            AbstractTriAttributDistribution tri3 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri3);
            tri3.Init(sessionOfferts);

            // The leaf sits under the three attribute levels and stands for the session itself.
            AbstractTriSessionDistribution triTypeDistribution = new TriSessionOfferts(sessionOfferts);

            AddToTrisDistributions(trisDistributions, tri1, tri2, tri3, triTypeDistribution);
        }

        /// <summary>
        /// Same as the offer overload, with a refusal leaf at the bottom.
        /// </summary>
        private void AddToTrisDistributions(ISet<AbstractTri> trisDistributions, SessionRefus sessionRefus)
        {
            AbstractTriAttributDistribution tri1 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri1);
            tri1.Init(sessionRefus);

            AbstractTriAttributDistribution tri2 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri2);
            tri2.Init(sessionRefus);

            AbstractTriAttributDistribution tri3 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri3);
            tri3.Init(sessionRefus);

            AbstractTriSessionDistribution triTypeDistribution = new TriSessionRefus(sessionRefus);

            AddToTrisDistributions(trisDistributions, tri1, tri2, tri3, triTypeDistribution);
        }

        /// <summary>
        /// The feed filter needs one of the three levels to be a TriRation, and the first such
        /// level supplies the ration. If no level is one, ration stays null and the session is left
        /// out of the tree.
        /// </summary>
        private void AddToTrisDistributions(ISet<AbstractTri> trisDistributions, AbstractTriAttributDistribution tri1, AbstractTriAttributDistribution tri2, AbstractTriAttributDistribution tri3, AbstractTriSessionDistribution triTypeDistribution)
        {
            sime.alimentation.business.distribution.ration.AbstractRation ration = null;

            if (tri1 is TriRation)
                ration = ((TriRation)tri1).Ration;
            else if (tri2 is TriRation)
                ration = ((TriRation)tri2).Ration;
            else if (tri3 is TriRation)
                ration = ((TriRation)tri3).Ration;

            // selectionAliments holds only the feeds added by the search, so a ration whose feed
            // was null or never added is treated as not ticked.
            bool alimentSelectionne = false;
            if (ration != null && ration.Aliment != null && selectionAliments.TryGetValue(ration.Aliment, out alimentSelectionne) && alimentSelectionne)
            {
                // Links the four nodes into one branch, tri1 over tri2 over tri3 over the leaf,
                // before merging.
                tri1.SousTris.Add(tri2);
                tri2.SousTris.Add(tri3);
                tri3.SousTris.Add(triTypeDistribution);

                // Only the head node is passed to Merge; the rest of the branch travels with it
                // through SousTris.
                tri1.Merge(trisDistributions);
            }
        }
    }
}
