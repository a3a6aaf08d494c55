using log4net;
using log4net.Config;
using NHibernate;
using NHibernate.Mapping;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution.consommation;
using sime.alimentation.business.distribution.session;
using sime.alimentation.dao.aliment;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Regroupe les visites (imports) par jour et animal pour l'alimentation.
    /// </summary>
    public class BioControlJourDistribution
    {

        #region Propriétés

        public DateTime Jour { get; private set; }

        public DateTime DateHeureOffert { get; set; }

        public DateTime DateHeureRefus { get; set; }

        /// <summary>
        /// Both timestamps must be set; a null date in either one makes the day's times unusable.
        /// </summary>
        public bool IsDatesHeuresOK
        {
            get
            {
                return !Utilitaire.IsDateNull(DateHeureOffert) && !Utilitaire.IsDateNull(DateHeureRefus);
            }
        }

        public IDictionary<BioControlNumeroAnimal, Animal> AnimauxParNumero { get; private set; }

        public IDictionary<BioControlNumeroAliment, Aliment> AlimentsParNumero { get; private set; }

        public ISet<BioControlNumeroAliment> AlimentsSommeVisites { get; private set; }

        public IDictionary<BioControlNumeroAuge, BioControlVisitesAuge> VisitesAuges { get; private set; }

        public IDictionary<Animal, IDictionary<Aliment, BioControlVisitesAnimalAliment>> VisitesAnimauxAliments { get; private set; }

        #endregion //Propriétés

        #region Ajout

        /// <summary>
        /// Groups visits by trough and creates each trough's bucket on its first visit, recording
        /// the feed number carried by that first visit.
        /// </summary>
        public void AjouterVisitesPourOffertsRefus(IEnumerable<BioControlVisite> visites, bool isModeVisualisationErreursParametrage)
        {
            foreach (var visite in visites)
            {
                if (!VisitesAuges.ContainsKey(visite.NumAuge))
                {
                    VisitesAuges.Add(visite.NumAuge, new BioControlVisitesAuge(this, visite.NumAuge, visite.NumAliment));
                }

                VisitesAuges[visite.NumAuge].AjouterVisite(visite);
            }

            // Saveability is only ever raised, never cleared, so a later empty batch or a later
            // call in error-viewing mode cannot undo an earlier positive result.
            if (!IsEnregistrable)
            {
                IsEnregistrable = visites.Any() && !isModeVisualisationErreursParametrage;
            }
        }

        /// <summary>
        /// Ajoute la liste des visites dans les Visites par Animal-aliment
        /// </summary>
        /// <param name="visites">Liste des visites (imports) à insérer</param>
        /// <param name="isModeVisualisationErreursParametrage">Flag qui permet de savoir si on est en mode visualisation erreurs paramétrage</param>
        /// <param name="isSauvegardeJPlus2">Le mode imputation J+2</param>
        public void AjouterVisitesPourConsommations(IEnumerable<BioControlVisite> visites, bool isModeVisualisationErreursParametrage, DateTime dateDebutImport, Boolean isSauvegardeJPlus2)
        {
            // Both lookups throw KeyNotFoundException if an animal or feed number from a visit has
            // not been registered in the lookup dictionaries first.
            Animal animal;
            Aliment aliment;

            // Each visit is added to a two-level grouping by animal and then by feed, and the
            // inner entries are created on demand.
            foreach (var visite in visites)
            {
                animal = AnimauxParNumero[visite.NumAnimal];
                aliment = AlimentsParNumero[visite.NumAliment];

                if (!VisitesAnimauxAliments.ContainsKey(animal))
                {
                    VisitesAnimauxAliments.Add(animal, new Dictionary<Aliment, BioControlVisitesAnimalAliment>());
                }

                if (!VisitesAnimauxAliments[animal].ContainsKey(aliment))
                {
                    VisitesAnimauxAliments[animal].Add(aliment, new BioControlVisitesAnimalAliment(this, animal, aliment));
                }

                VisitesAnimauxAliments[animal][aliment].AjouterVisite(visite);
            }

            // A day becomes saveable only once: it is not before the import start, its refusal
            // time is already past, in the two-day mode the following day has fully ended, at
            // least one visit was given, and error-viewing mode is off. For example, in the
            // two-day mode, day 10 is saveable only from day 12 onward.
            if (!IsEnregistrable)
            {
                IsEnregistrable = Jour >= dateDebutImport && this.DateHeureRefus < DateTime.Now  &&( !isSauvegardeJPlus2 || this.Jour.AddDays(1) < DateTime.Now.Date) && visites.Any() && !isModeVisualisationErreursParametrage;
            }
        }

        /// <summary>
        /// Records the offered and refused weights of one trough for the animal, creating that
        /// animal's entry on its first use.
        /// </summary>
        public void AjouterOffetRefusAuge(BioControlVisitesAnimalParAuge visitesAnimal, BioControlNumeroAliment numAliment, BioControlNumeroAuge numAuge
            , int poidsOffert, int poidsRefus, bool isJour2)
        {
            Animal animal = AnimauxParNumero[visitesAnimal.NumAnimal];
            Aliment aliment = AlimentsParNumero[numAliment];

            if (!OffertsRefusAnimaux.ContainsKey(animal))
            {
                OffertsRefusAnimaux.Add(animal, new BioControlOffertRefusAnimal(this, animal));
            }

            OffertsRefusAnimaux[animal].AjouterOffetRefusAuge(aliment, numAuge, poidsOffert, poidsRefus, visitesAnimal.Visites, isJour2);

            // If this day holds the second day of a two-day distribution and a one-day record also
            // arrives, the day is flagged as having daily distribution too.
            if (IsJour2DistributionSur2Jours && !isJour2)
            {
                IsDistributionJournaliere = true;
            }
        }

        /// <summary>
        /// The animal must already have an entry in OffertsRefusAnimaux, which
        /// AjouterOffetRefusAuge creates; otherwise the indexer throws KeyNotFoundException.
        /// </summary>
        public void SetJour1Distribution2jours(BioControlVisitesAnimalParAuge visitesAnimal)
        {
            Animal animal = AnimauxParNumero[visitesAnimal.NumAnimal];
            Aliment aliment = AlimentsParNumero[visitesAnimal.VisitesAuge.NumAliment];
            BioControlNumeroAuge numAuge = visitesAnimal.VisitesAuge.NumAuge;

            OffertsRefusAnimaux[animal].SetJour1Distribution2jours(aliment, numAuge);
        }

        #endregion //Ajout

        public bool IsDistributionJournaliere { get; set; }

        public bool IsJour1DistributionSur2Jours { get; set; }

        public bool IsJour2DistributionSur2Jours { get; set; }

        public IDictionary<Aliment, ISet<SessionOfferts>> SessionsOffertsDejaSaisies { get; private set; }

        public IDictionary<Animal, IDictionary<Aliment, IList<Consommation>>> ConsommationsDejaSaisies { get; private set; }

        public IDictionary<AbstractEntiteAnimal, BioControlOffertRefusAnimal> OffertsRefusAnimaux { get; private set; }

        public bool IsEnregistrable { get; private set; }

        /// <summary>
        /// A day counts as saved as soon as any offered session or any consumption has already been
        /// entered for it.
        /// </summary>
        public bool IsEnregistre
        {
            get
            {
                return SessionsOffertsDejaSaisies.Count > 0 || ConsommationsDejaSaisies.Count > 0;
            }
        }

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="jour">Jour de distribution</param>
        public BioControlJourDistribution(DateTime jour)
        {
            Jour = jour;

            AnimauxParNumero = new Dictionary<BioControlNumeroAnimal, Animal>();
            AlimentsParNumero = new Dictionary<BioControlNumeroAliment, Aliment>();
            AlimentsSommeVisites = new HashSet<BioControlNumeroAliment>();
            VisitesAuges = new Dictionary<BioControlNumeroAuge, BioControlVisitesAuge>();
            VisitesAnimauxAliments = new Dictionary<Animal, IDictionary<Aliment, BioControlVisitesAnimalAliment>>();
            SessionsOffertsDejaSaisies = new Dictionary<Aliment, ISet<SessionOfferts>>();
            ConsommationsDejaSaisies = new Dictionary<Animal, IDictionary<Aliment, IList<Consommation>>>();
            OffertsRefusAnimaux = new Dictionary<AbstractEntiteAnimal, BioControlOffertRefusAnimal>();
        }
        #endregion //Constructeur

        #region Methodes de surcharge

        /// <summary>
        /// Two days are equal when their dates are equal, which keeps them usable as dictionary
        /// keys independent of what they contain.
        /// </summary>
        public override bool Equals(Object obj)
        {
            BioControlJourDistribution parametre = obj as BioControlJourDistribution;
            return !ReferenceEquals(null, parametre) && Equals(Jour, parametre.Jour);
        }

        public override int GetHashCode()
        {
            int hashing = Utilitaire.HASHING_BASE;
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, Jour) ? 0 : Jour.GetHashCode());

            return hashing;
        }

        #endregion //Methodes de surcharge
    }
}
