/*
 * Holds one rule tied to a PeriodeOffertsPrevisionnels: a refused percentage, an offered
 * percentage and an IsRegleAutre flag. The CHAMP_ strings give property names to code that refers
 * to these properties by name. Equals and GetHashCode compare rules by value rather than by
 * reference. Equality uses all four properties, while the hash uses three of them.
 */
using System;
using sime.alimentation.business.distribution.regime;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.helper;

namespace sime.alimentation.business.distribution.offertRefus
{
    public class RegleRegimeAVolonte : DRAVEREXBusinessBD{

        /// <summary>
        /// Each CHAMP_ value is computed once, when the type is first used, by
        /// Utilitaire.GetPropertyName from a lambda that selects the property, rather than being
        /// written as a literal.
        /// </summary>
        public static string CHAMP_PERIODE_OFFERTS_PREVISIONNELS = Utilitaire.GetPropertyName<RegleRegimeAVolonte, PeriodeOffertsPrevisionnels>(r => r.PeriodeOffertsPrevisionnels);
        public static string CHAMP_IS_REGLE_AUTRE = Utilitaire.GetPropertyName<RegleRegimeAVolonte, bool>(r => r.IsRegleAutre);
        public static string CHAMP_POURCENTAGE_REFUS = Utilitaire.GetPropertyName<RegleRegimeAVolonte, int>(r => r.PourcentageRefus);
        public static string CHAMP_POURCENTAGE_OFFERT = Utilitaire.GetPropertyName<RegleRegimeAVolonte, int>(r => r.PourcentageOffert);

        public RegleRegimeAVolonte() { }

        /// <summary>
        /// isRegleAutre is optional and defaults to false, so a three-argument call builds a rule
        /// with the flag off.
        /// </summary>
        public RegleRegimeAVolonte(PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels, int pourcentageRefus, int pourcentageOffert, bool isRegleAutre = false)
        {
            PeriodeOffertsPrevisionnels = periodeOffertsPrevisionnels;
            PourcentageRefus = pourcentageRefus;
            PourcentageOffert = pourcentageOffert;
            IsRegleAutre = isRegleAutre;
        }

        /// <summary>
        /// default(IconsNames) is the enum's zero value, so Icon is always 0 for this type.
        /// </summary>
        public override int Icon { get { return (int)default(IconsNames); } }

        #region Proprietes persistantes

        private PeriodeOffertsPrevisionnels periodeOffertsPrevisionnels;
        /// <summary>
        /// Période offerts prévisionnels pour laquelle s'applique cette règle
        /// </summary>
        public virtual PeriodeOffertsPrevisionnels PeriodeOffertsPrevisionnels
        {
            get { return periodeOffertsPrevisionnels; }
            set { periodeOffertsPrevisionnels = value; }
        }

        private bool isRegleAutre;

        /// <summary>
        /// Règle pour une quantité autre ?
        /// </summary>
        public virtual bool IsRegleAutre
        {
            get { return isRegleAutre; }
            set { isRegleAutre = value; }
        }

        private int pourcentageRefus;
        /// <summary>
        /// Pourcentage autorisé du reliquat d'une offerteBloc
        /// </summary>
        public virtual int PourcentageRefus
        {
            get { return pourcentageRefus; }
            set { pourcentageRefus = value; }
        }

        private int pourcentageOffert;
        /// <summary>
        /// Pourcentage autorisé du reliquat d'une offerteBloc
        /// </summary>
        public virtual int PourcentageOffert
        {
            get { return pourcentageOffert; }
            set { pourcentageOffert = value; }
        }

        #endregion

        #region Implémentation de Object

        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for an object of another type,
            // so either case returns false.
            RegleRegimeAVolonte regle = obj as RegleRegimeAVolonte;
            // PourcentageOffert is part of equality: two rules differing only by offered
            // percentage compare unequal.
            return !ReferenceEquals(null, regle) &&
                Object.Equals(PeriodeOffertsPrevisionnels, regle.PeriodeOffertsPrevisionnels) && 
                Object.Equals(IsRegleAutre, regle.IsRegleAutre) && 
                Object.Equals(PourcentageRefus, regle.PourcentageRefus) &&
                Object.Equals(PourcentageOffert, regle.PourcentageOffert);
        }

        public override int GetHashCode()
        {
            // Each step multiplies the running value by 16777619 and XORs in the next field's
            // hash, and a null period contributes 0. PourcentageOffert is left out, so two rules
            // differing only in that percentage share a hash yet stay unequal. This is allowed,
            // because rules that are equal still always hash alike.
            int hash = Utilitaire.HASHING_BASE;
            hash = (hash * 16777619) ^
                   (ReferenceEquals(null, PeriodeOffertsPrevisionnels)
                        ? 0
                        : PeriodeOffertsPrevisionnels.GetHashCode());
			hash = (hash*16777619) ^ (ReferenceEquals(null, IsRegleAutre) ? 0 : IsRegleAutre.GetHashCode());
            hash = (hash*16777619) ^ (ReferenceEquals(null, PourcentageRefus) ? 0 : PourcentageRefus.GetHashCode());
            return hash;
        }

        #endregion Implémentation de Object
    }
}
