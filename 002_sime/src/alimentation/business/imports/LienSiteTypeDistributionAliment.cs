/*
 * Links one feed (Aliment) to a site/distribution-type link and owns the distribution periods
 * recorded for that pair. Periods are created only through the AjouterPeriode overloads. Each
 * overload builds a PeriodeTypeDistributionAliment that points back at this link and adds it to
 * Periodes, so the back-reference and set membership stay in step. GetLabelNumeros reads those
 * periods back to label a given date. Identity is the pair of link and feed, which lets instances
 * sit in hash-based sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.aliment;
using sime.alimentation.business.distribution;
using sime.commun.helper;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.business.imports
{
  public class LienSiteTypeDistributionAliment : DRAVEREXBusinessBD
  {
    /// <summary>
    /// Property names are captured from expressions as strings, so they follow any rename of the
    /// property they point to.
    /// </summary>
    public static string CHAMP_LIEN_SITE_TYPE_DISTRIBUTION = Utilitaire.GetPropertyName<LienSiteTypeDistributionAliment, LienSiteTypeDistribution>(l => l.LienSiteTypeDistribution);
    public static string CHAMP_ALIMENT = Utilitaire.GetPropertyName<LienSiteTypeDistributionAliment, Aliment>(l => l.Aliment);
    public static string CHAMP_PERIODES = Utilitaire.GetPropertyName<LienSiteTypeDistributionAliment, ISet<PeriodeTypeDistributionAliment>>(l => l.Periodes);
        
    #region Proriétés

    /// <summary>
    /// Delegates to the feed, so Aliment must be set before Icon or ToString is used.
    /// </summary>
    public override int Icon { get { return Aliment.Icon; } }
    public virtual LienSiteTypeDistribution LienSiteTypeDistribution { get; set; }
    public virtual Aliment Aliment { get; set; }
    public virtual ISet<PeriodeTypeDistributionAliment> Periodes { get; set; }

    #endregion

    #region Public

    #region Constructeurs

    public LienSiteTypeDistributionAliment()
    {
      // The set is created here so that AjouterPeriode can add to an object built with the
      // parameterless constructor.
      Periodes = new HashSet<PeriodeTypeDistributionAliment>();
    }

    public LienSiteTypeDistributionAliment(LienSiteTypeDistribution lienSiteTypeDistribution, Aliment aliment)
      : this()
    {
      LienSiteTypeDistribution = lienSiteTypeDistribution;
      Aliment = aliment;
    }

    #endregion

    #region Méthodes

    public virtual PeriodeTypeDistributionAliment AjouterPeriode(DateTime dateDebut, DateTime dateFin, string numero, bool isTraitementParticulier = false)
    {
      PeriodeTypeDistributionAliment result = new PeriodeTypeDistributionAliment(this, dateDebut, dateFin, numero, isTraitementParticulier);
      // Periodes is an ISet keyed on period equality (link, start date, number). If an equal
      // period is already present, Add leaves the set unchanged, but the new object is still
      // returned.
      Periodes.Add(result);
      return result;
    }

    public virtual PeriodeTypeDistributionAliment AjouterPeriode(DateTime dateTravail, string numero = null)
    {
      PeriodeTypeDistributionAliment result = new PeriodeTypeDistributionAliment(this, dateTravail, numero);
      Periodes.Add(result);
      return result;
    }

    public virtual string GetLabelNumeros(DateTime date)
    {
      // Keeps the periods whose Contains accepts the date, orders their numbers, removes
      // duplicates and joins them with ", ". For example, numbers "2", "1", "2" give "1, 2". No
      // matching period gives an empty string.
      return string.Join(", ", Periodes.Where(p => p.Contains(date)).OrderBy(p => p.Numero).Select(p => p.Numero).Distinct());
    }

    #endregion

    #region Implémentation System.Object

    public override bool Equals(object obj)
    {
      LienSiteTypeDistributionAliment other = obj as LienSiteTypeDistributionAliment;
      // The periods are not compared; only the link and the feed decide equality.
      return !ReferenceEquals(null, other) && Equals(LienSiteTypeDistribution, other.LienSiteTypeDistribution) && Equals(Aliment, other.Aliment);
    }

    public override int GetHashCode()
    {
      int hash = Utilitaire.HASHING_BASE;
      // Mixes the two fields used by Equals with the multiplier 16777619, so equal objects hash
      // alike; a null field contributes 0.
      hash = (hash * 16777619) ^ (ReferenceEquals(null, LienSiteTypeDistribution) ? 0 : LienSiteTypeDistribution.GetHashCode());
      hash = (hash * 16777619) ^ (ReferenceEquals(null, Aliment) ? 0 : Aliment.GetHashCode());
      return hash;
    }

    public override string ToString()
    {
      return Aliment.ToString();
    }

    #endregion

    #endregion
  }
}
