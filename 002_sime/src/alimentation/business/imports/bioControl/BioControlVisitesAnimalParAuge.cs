using sime.commun.helper;
using System;
using System.Collections.Generic;


namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Visits of one animal at one trough, with a running total of the quantity consumed.
    /// </summary>
    public class BioControlVisitesAnimalParAuge
    {

        #region Propriétés

        public BioControlVisitesAuge VisitesAuge { get; private set; }

        public BioControlNumeroAnimal NumAnimal { get; private set; }

        public ISet<BioControlVisite> Visites { get; private set; }

        public int SommeVisites { get; private set; }

        #endregion //Propriétés

        public BioControlVisitesAnimalParAuge(BioControlVisitesAuge visitesAuge, BioControlNumeroAnimal numAnimal)
        {
            VisitesAuge = visitesAuge;
            NumAnimal = numAnimal;
            Visites = new HashSet<BioControlVisite>();
            SommeVisites = 0;
        }

        /// <summary>
        /// Ajoute une visite à la sommes des visites d'un jour donné pour un animal
        /// </summary>
        /// <param name="visite">Visite à ajouter</param>
        public void AjouterVisite(BioControlVisite visite)
        {
            // Every visit in this group must belong to the group's animal, and a mismatch aborts
            // the import build.
            if (visite.NumAnimal != NumAnimal)
            {
                throw new Exception("Erreur lors de la construction des imports.");
            }

            // As with the other groups, a visit that is already in the set still adds its quantity
            // to the sum again.
            Visites.Add(visite);
            SommeVisites += visite.QuantiteConsommee;
        }

        public override bool Equals(Object obj)
        {
            BioControlVisitesAnimalParAuge parametre = obj as BioControlVisitesAnimalParAuge;
            return !ReferenceEquals(null, parametre) && Equals(VisitesAuge, parametre.VisitesAuge)
                && Equals(NumAnimal, parametre.NumAnimal);
        }

        public override int GetHashCode()
        {
            int hashing = Utilitaire.HASHING_BASE;
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, VisitesAuge) ? 0 : VisitesAuge.GetHashCode());
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, NumAnimal) ? 0 : NumAnimal.GetHashCode());

            return hashing;
        }
    }
}
