/*
 * Represents a dated, numbered distribution period that belongs to one feed link and carries a
 * flag for special treatments. One constructor takes explicit start and end dates. The other
 * passes a working date and the link's existing periods to the base class, which sets the period
 * from them. Icon and ToString reach the feed through the back-reference to the link. Equality
 * combines link, start date and number, so one start date can carry several numbers.
 */
using System;
using sime.commun.helper;

namespace sime.alimentation.business.imports
{
  /// <summary>
  /// Représente une période de distribution pour un aliment de ration.
  /// Un numéro doit être attribué à la période et un flag doit indiquer si les traitements sont particuliers : distribués
  /// hors des horaires, hors du mode séquentiel,...
  /// </summary>
  public class PeriodeTypeDistributionAliment : AbstractPeriodeTypeDistribution
  {
    public static string CHAMP_LIEN_SITE_TYPE_DISTRIBUTION_ALIMENT = Utilitaire.GetPropertyName<PeriodeTypeDistributionAliment, LienSiteTypeDistributionAliment>(l => l.LienSiteTypeDistributionAliment);
    public static string CHAMP_IS_TRAITEMENT_PARTICULIER = Utilitaire.GetPropertyName<PeriodeTypeDistributionAliment, bool>(l => l.IsTraitementParticulier);

    #region Propriétés

    /// <summary>
    /// Needs both the link and its Aliment to be set.
    /// </summary>
    public override int Icon { get { return LienSiteTypeDistributionAliment.Aliment.Icon; } }

    public virtual LienSiteTypeDistributionAliment LienSiteTypeDistributionAliment { get; set; }
    public virtual bool IsTraitementParticulier { get; set; }

    #endregion

    #region Public

    #region Constructeurs

    public PeriodeTypeDistributionAliment()
    {
    }

    /// <summary>
    /// Used by the AjouterPeriode overload that takes explicit dates and a treatment flag.
    /// </summary>
    public PeriodeTypeDistributionAliment(LienSiteTypeDistributionAliment lienSiteTypeDistributionAliment, DateTime dateDebut, DateTime dateFin, string numero, bool isTraitementParticulier)
      : base(dateDebut, dateFin)
    {
      LienSiteTypeDistributionAliment = lienSiteTypeDistributionAliment;
      Numero = numero;
      IsTraitementParticulier = isTraitementParticulier;
    }

    /// <summary>
    /// Reads lienSiteTypeDistributionAliment.Periodes in the base call, so the link must not be
    /// null. This period is not yet in that set, because AjouterPeriode adds it only after
    /// construction. IsTraitementParticulier stays false.
    /// </summary>
    public PeriodeTypeDistributionAliment(LienSiteTypeDistributionAliment lienSiteTypeDistributionAliment, DateTime dateTravail, string numero = null)
      : base(false, lienSiteTypeDistributionAliment.Periodes, dateTravail)
    {
      LienSiteTypeDistributionAliment = lienSiteTypeDistributionAliment;
      Numero = numero;
    }
    #endregion

    #region Implémentation System.Object

    public override bool Equals(object obj)
    {
      PeriodeTypeDistributionAliment other = obj as PeriodeTypeDistributionAliment;
      // IsTraitementParticulier and the end date are not compared.
      return !ReferenceEquals(null, other) && Equals(LienSiteTypeDistributionAliment, other.LienSiteTypeDistributionAliment) && Equals(DateDebut, other.DateDebut) && Equals(Numero, other.Numero);
    }

    public override int GetHashCode()
    {
      int hash = Utilitaire.HASHING_BASE;
      hash = (hash * 16777619) ^ (ReferenceEquals(null, LienSiteTypeDistributionAliment) ? 0 : LienSiteTypeDistributionAliment.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, DateDebut) ? 0 : DateDebut.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, Numero) ? 0 : Numero.GetHashCode());
      return hash;
    }

    public override string ToString()
    {
      // Gives the feed text, the start date in the current culture's short format and the number,
      // separated by " - ".
      return LienSiteTypeDistributionAliment.Aliment.ToString() + " - " + DateDebut.ToShortDateString() + " - " + Numero;
    }

    #endregion

    #endregion
  }
}
