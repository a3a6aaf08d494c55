/*
 * Groups the visits of one trough for one distribution day by animal and keeps a running total of
 * the quantity eaten. AjouterVisite is the only way in. It checks that the visit belongs to this
 * trough and feed, creates the animal's group on its first visit, forwards the visit to that group
 * and adds to SommeVisites. IsUnSeulAnimal reports whether exactly one animal has visited so far.
 */
using System;
using System.Collections.Generic;
using sime.commun.helper;

namespace sime.alimentation.business.imports.bioControl
{
  public class BioControlVisitesAuge
  {
    public BioControlJourDistribution JourDistribution { get; private set; }
    public BioControlNumeroAuge NumAuge { get; private set; }
    public BioControlNumeroAliment NumAliment { get; private set; }
    public IDictionary<BioControlNumeroAnimal, BioControlVisitesAnimalParAuge> VisitesAnimaux { get; private set; }
    public int SommeVisites { get; private set; }
    public bool IsUnSeulAnimal { get { return VisitesAnimaux.Count == 1; } }

    public BioControlVisitesAuge(BioControlJourDistribution jourDistribution, BioControlNumeroAuge numAuge, BioControlNumeroAliment numAliment)
    {
      JourDistribution = jourDistribution;
      NumAuge = numAuge;
      NumAliment = numAliment;
      VisitesAnimaux = new Dictionary<BioControlNumeroAnimal, BioControlVisitesAnimalParAuge>();
      SommeVisites = 0;
    }

    public void AjouterVisite(BioControlVisite visite)
    {
      // Both checks run before any change, so a rejected visit leaves the groups and the total
      // untouched. A trough may carry only one feed number.
      if (visite.NumAuge != NumAuge) throw new Exception("Erreur lors de la construction des imports.");
      if (visite.NumAliment != NumAliment) throw new Exception(string.Format("Erreur : plusieurs n° d'aliments dans l'auge n°{0}", NumAuge));
      // The animal's group is created with a back-reference to this trough.
      if (!VisitesAnimaux.ContainsKey(visite.NumAnimal)) VisitesAnimaux.Add(visite.NumAnimal, new BioControlVisitesAnimalParAuge(this, visite.NumAnimal));
      VisitesAnimaux[visite.NumAnimal].AjouterVisite(visite);
      // Summed in the unit of QuantiteConsommee, with no conversion to kg.
      SommeVisites += visite.QuantiteConsommee;
    }

    #region Implémentation System.Object

    public override bool Equals(object obj)
    {
      BioControlVisitesAuge other = obj as BioControlVisitesAuge;
      // Identity is the day plus the trough; the feed number and the visits are ignored.
      return !ReferenceEquals(null, other) && Equals(JourDistribution, other.JourDistribution) && Equals(NumAuge, other.NumAuge);
    }

    public override int GetHashCode()
    {
      int hash = Utilitaire.HASHING_BASE;
      hash = (hash * 16777619) ^ (ReferenceEquals(null, JourDistribution) ? 0 : JourDistribution.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, NumAuge) ? 0 : NumAuge.GetHashCode());
      return hash;
    }

    #endregion
  }
}
