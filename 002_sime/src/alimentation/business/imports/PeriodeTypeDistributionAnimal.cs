/*
 * Represents a distribution period tied to one animal link. It is built either from explicit start
 * and end dates or from a working date together with the link's existing periods, which go to the
 * base class. Unlike the feed period, this variant passes true to the base class and has no
 * treatment flag. Equality rests on the link and the start date only, so Numero does not
 * distinguish periods.
 */
using System;
using sime.commun.helper;

namespace sime.alimentation.business.imports
{
  /// <summary>
  /// Représente la période de distribution d'un aliment spécifique à un animal.
  /// </summary>
  public class PeriodeTypeDistributionAnimal : AbstractPeriodeTypeDistribution
  {
    public static string CHAMP_LIEN_SITE_TYPE_DISTRIBUTION_ANIMAL = Utilitaire.GetPropertyName<PeriodeTypeDistributionAnimal, LienSiteTypeDistributionAnimal>(l => l.LienSiteTypeDistributionAnimal);
	
    #region Propriétés
    /// <summary>
    /// Needs the link and its Animal to be set.
    /// </summary>
    public override int Icon { get { return LienSiteTypeDistributionAnimal.Animal.Icon; } }
    public virtual LienSiteTypeDistributionAnimal LienSiteTypeDistributionAnimal { get; set; }
    #endregion

    #region Public

    #region Constructeurs

    public PeriodeTypeDistributionAnimal()
    {
    }

    public PeriodeTypeDistributionAnimal(LienSiteTypeDistributionAnimal lienSiteTypeDistributionAnimal, DateTime dateDebut, DateTime dateFin, string numero = null) 
      : base(dateDebut, dateFin)
    {
      LienSiteTypeDistributionAnimal = lienSiteTypeDistributionAnimal;
      Numero = numero;
    }

    /// <summary>
    /// Reads the link's Periodes before this period is added to it, so the link must not be null.
    /// </summary>
    public PeriodeTypeDistributionAnimal(LienSiteTypeDistributionAnimal lienSiteTypeDistributionAnimal, DateTime dateTravail, string numero = null)
      : base(true, lienSiteTypeDistributionAnimal.Periodes, dateTravail)
    {
      LienSiteTypeDistributionAnimal = lienSiteTypeDistributionAnimal;
      Numero = numero;
    }

    #endregion

    #region Implémentation System.Object

    public override bool Equals(object obj)
    {
      PeriodeTypeDistributionAnimal other = obj as PeriodeTypeDistributionAnimal;
      // Numero is left out, so two periods of one link starting on the same date count as one
      // element in the link's set, even with different numbers.
      return !ReferenceEquals(null, other) && Equals(LienSiteTypeDistributionAnimal, other.LienSiteTypeDistributionAnimal) && Equals(DateDebut, other.DateDebut);
    }

    public override int GetHashCode()
    {
      int hash = Utilitaire.HASHING_BASE;
      hash = (hash * 16777619) ^ (ReferenceEquals(null, LienSiteTypeDistributionAnimal) ? 0 : LienSiteTypeDistributionAnimal.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, DateDebut) ? 0 : DateDebut.GetHashCode());
      return hash;
    }

    public override string ToString()
    {
      // Gives the animal text and the short start date, without the number.
      return LienSiteTypeDistributionAnimal.Animal.ToString() + " - " + DateDebut.ToShortDateString();
    }

    #endregion

    #endregion
  }
}
