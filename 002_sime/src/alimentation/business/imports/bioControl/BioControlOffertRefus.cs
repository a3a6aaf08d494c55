using System.Collections.Generic;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Classe métier représentant un ensemble d'offert refus par aliment pour un animal d'un jour
    /// </summary>
    public class BioControlOffertRefusAliment
    {
        #region Propriétés

        /// <summary>
        /// L'offert refus de l'animal concernant cet objet
        /// </summary>
        public BioControlOffertRefusAnimal OffertRefusAnimal { get; private set; }

        /// <summary>
        /// L'aliment concernant cet objet
        /// </summary>
        public aliment.Aliment Aliment { get; private set; }

        /// <summary>
        /// La somme des poids offerts
        /// </summary>
        public int PoidsOffert { get; private set; }

        /// <summary>
        /// La somme des poids refusés
        /// </summary>
        public int PoidsRefus { get; private set; }

        /// <summary>
        /// L'ensemble des offerts refus par auge
        /// </summary>
        public IDictionary<BioControlNumeroAuge, BioControlOffertRefusAuge> OffertsRefusAuges { get; private set; }

        /// <summary>
        /// Nombre de visites pour les offerts refus
        /// </summary>
        public int SommeVisites { get; private set; }

        /// <summary>
        /// Dit si la distribution est journalière (peut changer pendant l'instanciation)
        /// </summary>
        public bool IsDistributionJournaliere { get; set; }

        /// <summary>
        /// Dit si la distribution est Jour1 d'une distribution sur 2 jours (1 jour sur 2)
        /// </summary>
        public bool IsJour1DistributionSur2Jours { get; private set; }

        /// <summary>
        /// Dit si la distribution est Jour2 d'une distribution sur 2 jours (1 jour sur 2)
        /// </summary>
        public bool IsJour2DistributionSur2Jours { get; private set; }

        #endregion


        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="offertRefusAnimal">L'offert refus de l'animal</param>
        /// <param name="aliment">L'aliment</param>
        public BioControlOffertRefusAliment(BioControlOffertRefusAnimal offertRefusAnimal, aliment.Aliment aliment)
        {
            // The parent animal and the feed are the identity used by Equals and GetHashCode; they
            // are set only here.
            OffertRefusAnimal = offertRefusAnimal;
            Aliment = aliment;

            // Weights and visits start at zero and only grow through AjouterOffetRefusAuge.
            PoidsOffert = 0;
            PoidsRefus = 0;

            // One entry per trough number.
            OffertsRefusAuges = new Dictionary<BioControlNumeroAuge, BioControlOffertRefusAuge>();
            SommeVisites = 0;
        }

        #endregion

        #region Fonctions

        /// <summary>
        /// Ajouter un offert/refus auge à l'objet
        /// </summary>
        /// <param name="numAuge">Le numéro d'auge du lieu</param>
        /// <param name="poidsOffert">Le poids offert</param>
        /// <param name="poidsRefus">Le poids refusé</param>
        /// <param name="visites">Les visites</param>
        /// <param name="isJour2">Dit si le jour2 de la distribution sur 2 jours</param>
        public void AjouterOffetRefusAuge(BioControlNumeroAuge numAuge, int poidsOffert, int poidsRefus, ISet<BioControlVisite> visites, bool isJour2)
        {
            BioControlOffertRefusAuge offertRefusAuge = new BioControlOffertRefusAuge(this, numAuge, poidsOffert, poidsRefus, visites, isJour2);
            // Dictionary.Add throws if the same trough number is added twice for this feed.
            OffertsRefusAuges.Add(numAuge, offertRefusAuge);

            // The totals are the sums over all the troughs added so far.
            SommeVisites += offertRefusAuge.SommeVisites;

            //Mise à jour des statistiques
            PoidsOffert += poidsOffert;
            PoidsRefus += poidsRefus;

            //Dit que la distribution est journalière (peut être changé dans le build avec l'étape 2)
            IsDistributionJournaliere = !isJour2;
            // The flags follow the last trough added. A later day-2 trough turns
            // IsDistributionJournaliere back off, and IsJour1DistributionSur2Jours is never reset
            // here.
            IsJour2DistributionSur2Jours = isJour2;
        }

        /// <summary>
        /// Met la distribution comme étant jour1 d'une distribution sur 2 jours pour le numérus d'auge souhaité
        /// </summary>
        /// <param name="numAuge">Le numéro d'auge</param>
        public void SetJour1Distribution2jours(BioControlNumeroAuge numAuge)
        {
            // Marks this feed as day 1 of a two-day distribution. The trough must already be
            // present, or the indexer throws KeyNotFoundException.
            IsDistributionJournaliere = false;
            IsJour1DistributionSur2Jours = true;
            OffertsRefusAuges[numAuge].SetJour1Distribution2jours();
        }

        #endregion

        /// <summary>
        /// Redéfinition de l'opérateur égal
        /// </summary>
        /// <param name="obj">L'objet à comparer avec cet objet</param>
        /// <returns>True si l'objet est égal à cet objet</returns>
        public override bool Equals(object obj)
        {
            BioControlOffertRefusAliment o = obj as BioControlOffertRefusAliment;
            // Identity is the animal record plus the feed; the weights and troughs are not
            // compared.
            return !ReferenceEquals(null, o) && Equals(OffertRefusAnimal, o.OffertRefusAnimal) && Equals(Aliment, o.Aliment);
        }

        /// <summary>
        /// Redéfinition du hash code
        /// </summary>
        public override int GetHashCode()
        {
            int hashing = Utilitaire.HASHING_BASE;
            // 16777619 is the FNV prime, used to mix the two hashes of the fields Equals compares.
            // A null field counts as 0.
            hashing = hashing * 16777619 ^ (ReferenceEquals(null, OffertRefusAnimal) ? 0 : OffertRefusAnimal.GetHashCode());
            hashing = hashing * 16777619 ^ (ReferenceEquals(null, Aliment) ? 0 : Aliment.GetHashCode());
            return hashing;
        }
    }

    /// <summary>
    /// Classe métier représentant un ensemble d'offert refus d'un animal d'un jour
    /// </summary>
    public class BioControlOffertRefusAnimal
    {
        #region Propriétés

        /// <summary>
        /// Le jour de distribution concernant cet objet
        /// </summary>
        public BioControlJourDistribution JourDistribution { get; private set; }

        /// <summary>
        /// L'animal concernant cet objet
        /// </summary>
        public Animal Animal { get; private set; }

        /// <summary>
        /// L'ensemble des offerts refus par aliment
        /// </summary>
        public IDictionary<aliment.Aliment, BioControlOffertRefusAliment> OffertsRefusAliments
        { get; private set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="jourDistribution">Le jour de l'offert refus</param>
        /// <param name="animal">L'animal</param>
        public BioControlOffertRefusAnimal(BioControlJourDistribution jourDistribution, Animal animal)
        {
            JourDistribution = jourDistribution;
            Animal = animal;

            OffertsRefusAliments = new Dictionary<aliment.Aliment, BioControlOffertRefusAliment>();
        }

        #endregion

        #region Fonctions

        /// <summary>
        /// Ajouter un offert/refus auge à l'objet
        /// </summary>
        /// <param name="aliment">L'aliment du lieu</param>
        /// <param name="numAuge">Le numéro d'auge du lieu</param>
        /// <param name="poidsOffert">Le poids offert</param>
        /// <param name="poidsRefus">Le poids refusé</param>
        /// <param name="visites">Les visites</param>
        /// <param name="isJour2">Dit si le jour2 de la distribution sur 2 jours</param>
        public void AjouterOffetRefusAuge(aliment.Aliment aliment, BioControlNumeroAuge numAuge, int poidsOffert, int poidsRefus, ISet<BioControlVisite> visites, bool isJour2)
        {
            //Si l'aliment n'a pas encore d'offert refus
            if (!OffertsRefusAliments.ContainsKey(aliment))
            {
                //Ajout
                OffertsRefusAliments.Add(aliment, new BioControlOffertRefusAliment(this, aliment));
            }
            // The per-feed entry is created the first time its feed is seen, so this call always
            // finds it.
            OffertsRefusAliments[aliment].AjouterOffetRefusAuge(numAuge, poidsOffert, poidsRefus, visites, isJour2);
        }

        /// <summary>
        /// Met la distribution comme étant jour1 d'une distribution sur 2 jours pour l'aliment et le numérus d'auge souhaité
        /// </summary>
        /// <param name="aliment">L'aliment</param>
        /// <param name="numAuge">Le numéro d'auge</param>
        public void SetJour1Distribution2jours(aliment.Aliment aliment, BioControlNumeroAuge numAuge)
        {
            // An unknown feed is ignored here; an unknown trough for a known feed still throws.
            if (OffertsRefusAliments.ContainsKey(aliment))
            {
                OffertsRefusAliments[aliment].SetJour1Distribution2jours(numAuge);
            }
        }

        #endregion


        /// <summary>
        /// Redéfinition de l'opérateur égal
        /// </summary>
        /// <param name="obj">L'objet à comparer avec cet objet</param>
        /// <returns>True si l'objet est égal à cet objet</returns>
        public override bool Equals(object obj)
        {
            BioControlOffertRefusAnimal o = obj as BioControlOffertRefusAnimal;
            // Identity is the day plus the animal; the per-feed contents are not compared.
            return !ReferenceEquals(null, o) && Equals(JourDistribution, o.JourDistribution) && Equals(Animal, o.Animal);
        }

        /// <summary>
        /// Redéfinition du hash code
        /// </summary>
        public override int GetHashCode()
        {
            int hashing = Utilitaire.HASHING_BASE;
            // Same FNV-style mixing over the two fields Equals compares. A null field counts as 0.
            hashing = hashing * 16777619 ^ (ReferenceEquals(null, JourDistribution) ? 0 : JourDistribution.GetHashCode());
            hashing = hashing * 16777619 ^ (ReferenceEquals(null, Animal) ? 0 : Animal.GetHashCode());
            return hashing;
        }

    }
}
