/*
 * Links one animal to a site/distribution-type link and owns that pair's distribution periods,
 * keyed on the animal identifier. The AjouterPeriode overloads create a
 * PeriodeTypeDistributionAnimal that refers back to this link and add it to Periodes. AnimalID is
 * the settable face of Animal: reading it returns the animal's Id, and writing it rebuilds the
 * Animal from the link's site. Equality and hashing go through AnimalID rather than the Animal
 * object.
 */
using System.Collections.Generic;
using sime.alimentation.business.distribution;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.imports
{
  /// <summary>
  /// Représente un lien entre un type de distribution et un animal.
  /// </summary>
  public class LienSiteTypeDistributionAnimal : DRAVEREXBusinessBD
  {
    public static string CHAMP_LIEN_SITE_TYPE_DISTRIBUTION = Utilitaire.GetPropertyName<LienSiteTypeDistributionAnimal, LienSiteTypeDistribution>(l => l.LienSiteTypeDistribution);
    public static string CHAMP_ANIMAL_ID = Utilitaire.GetPropertyName<LienSiteTypeDistributionAnimal, string>(l => l.AnimalID);
    public static string CHAMP_PERIODES = Utilitaire.GetPropertyName<LienSiteTypeDistributionAnimal, ISet<PeriodeTypeDistributionAnimal>>(l => l.Periodes);

    #region Proriétés

    public override int Icon { get { return Animal.Icon; } }
    public virtual LienSiteTypeDistribution LienSiteTypeDistribution { get; set; }
    public virtual Animal Animal { get; set; }
    /// <summary>
    /// The getter needs Animal to be non-null. The setter reads LienSiteTypeDistribution.Site, so
    /// LienSiteTypeDistribution must be assigned before AnimalID.
    /// </summary>
    public virtual string AnimalID
    {
      get { return Animal.Id; }
      set { Animal = new Animal(LienSiteTypeDistribution.Site, value); }
    }
    public virtual ISet<PeriodeTypeDistributionAnimal> Periodes { get; set; }

    #endregion

    #region Public

    #region Constructeurs

    public LienSiteTypeDistributionAnimal()
    {
      // Created here so AjouterPeriode works on an object built with the parameterless
      // constructor.
      Periodes = new HashSet<PeriodeTypeDistributionAnimal>();
    }

    public LienSiteTypeDistributionAnimal(LienSiteTypeDistribution lienSiteTypeDistribution, Animal animal)
      : this()
    {
      LienSiteTypeDistribution = lienSiteTypeDistribution;
      Animal = animal;
    }

    #endregion

    #region Méthodes

    public virtual PeriodeTypeDistributionAnimal AjouterPeriode(System.DateTime dateDebut, System.DateTime dateFin, string numero = null)
    {
      PeriodeTypeDistributionAnimal result = new PeriodeTypeDistributionAnimal(this, dateDebut, dateFin, numero);
      // Period equality uses only the link and the start date. A second period with the same start
      // date therefore leaves the ISet unchanged, although the new object is still returned.
      Periodes.Add(result);
      return result;
    }

    public virtual PeriodeTypeDistributionAnimal AjouterPeriode(System.DateTime dateTravail, string numero = null)
    {
      PeriodeTypeDistributionAnimal result = new PeriodeTypeDistributionAnimal(this, dateTravail, numero);
      Periodes.Add(result);
      return result;
    }

    #endregion

    #region Implémentation System.Object

    public override bool Equals(object obj)
    {
      LienSiteTypeDistributionAnimal other = obj as LienSiteTypeDistributionAnimal;
      // Compares by identifier, so two links on the same LienSiteTypeDistribution holding distinct
      // Animal instances with the same Id are equal.
      return !ReferenceEquals(null, other) && Equals(LienSiteTypeDistribution, other.LienSiteTypeDistribution) && Equals(AnimalID, other.AnimalID);
    }

    public override int GetHashCode()
    {
      int hash = Utilitaire.HASHING_BASE;
      // Hashes the same two values Equals compares; a null value contributes 0.
      hash = (hash * 16777619) ^ (ReferenceEquals(null, LienSiteTypeDistribution) ? 0 : LienSiteTypeDistribution.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, AnimalID) ? 0 : AnimalID.GetHashCode());
      return hash;
    }

    public override string ToString()
    {
      return Animal.ToString();
    }

    #endregion

    #endregion
  }
}
