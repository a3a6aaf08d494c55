using sime.alimentation.business.aliment;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using System;
using System.Collections.Generic;


namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Visits of one animal for one feed on a given day, with a running total of the quantity
    /// consumed.
    /// </summary>
    public class BioControlVisitesAnimalAliment
    {
        public BioControlJourDistribution JourDistribution { get; private set; }

        public Animal Animal { get; private set; }

        public Aliment Aliment { get; private set; }

        public ISet<BioControlVisite> Visites { get; private set; }

        public int SommeVisites { get; private set; }

        public BioControlVisitesAnimalAliment(BioControlJourDistribution jourDistribution, Animal animal, Aliment aliment)
        {
            JourDistribution = jourDistribution;
            Animal = animal;
            Aliment = aliment;
            Visites = new HashSet<BioControlVisite>();
            SommeVisites = 0;
        }

        /// <summary>
        /// Ajoute une visite à la sommes des visites d'un jour donné pour un animal
        /// </summary>
        /// <param name="visite">Visite à ajouter</param>
        public void AjouterVisite(BioControlVisite visite)
        {
            Visites.Add(visite);
            SommeVisites += visite.QuantiteConsommee;
        }

        /// <summary>
        /// Identity is the day, animal and feed; the visits and the sum are not compared.
        /// </summary>
        public override bool Equals(Object obj)
        {
            BioControlVisitesAnimalAliment parametre = obj as BioControlVisitesAnimalAliment;
            return !ReferenceEquals(null, parametre) && Equals(JourDistribution, parametre.JourDistribution)
                && Equals(Animal, parametre.Animal) && Equals(Aliment, parametre.Aliment);
        }

        public override int GetHashCode()
        {
            int hashing = Utilitaire.HASHING_BASE;
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, JourDistribution) ? 0 : JourDistribution.GetHashCode());
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, Animal) ? 0 : Animal.GetHashCode());
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, Aliment) ? 0 : Aliment.GetHashCode());

            return hashing;
        }
    }
}
