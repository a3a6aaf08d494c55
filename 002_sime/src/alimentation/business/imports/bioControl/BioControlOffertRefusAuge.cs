using sime.alimentation.business.distribution.session;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using System;
using System.Collections.Generic;


namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Offered and refused weights of one trough for one feed, along with the visits and the
    /// quantity they consumed.
    /// </summary>
    public class BioControlOffertRefusAuge
    {

        #region Propriétés

        public BioControlOffertRefusAliment OffertRefusAliment { get; private set; }

        public BioControlNumeroAuge NumAuge { get; private set; }

        public int PoidsOffert { get; private set; }

        public int PoidsRefus { get; private set; }

        public ISet<BioControlVisite> Visites { get; private set; }

        public int SommeVisites { get; private set; }

        public bool IsDistributionJournaliere { get; set; }

        public bool IsJour1DistributionSur2Jours { get; private set; }

        public bool IsJour2DistributionSur2Jours { get; private set; }

        #endregion //Propriétés

        /// <summary>
        /// The visit sum is computed once here; adding to the set later does not update
        /// SommeVisites.
        /// </summary>
        public BioControlOffertRefusAuge(BioControlOffertRefusAliment offertRefusAliment, BioControlNumeroAuge numAuge
            , int poidsOffert, int poidsRefus, ISet<BioControlVisite> visites, bool isJour2)
        {
            OffertRefusAliment = offertRefusAliment;
            NumAuge = numAuge;
            PoidsOffert = poidsOffert;
            PoidsRefus = poidsRefus;
            Visites = visites;
            SommeVisites = 0;
            foreach (var visite in visites)
            {
                SommeVisites += visite.QuantiteConsommee;
            }

            // A new record is either a daily distribution or the second day of a two-day
            // distribution, never both.
            IsDistributionJournaliere = !isJour2;
            IsJour2DistributionSur2Jours = isJour2;
        }

        /// <summary>
        /// Switches the record from daily to the first day of a two-day distribution; the
        /// second-day flag stays as it is.
        /// </summary>
        public void SetJour1Distribution2jours()
        {
            IsDistributionJournaliere = false;
            IsJour1DistributionSur2Jours = true;
        }

        /// <summary>
        /// Identity is the feed record plus the trough number; weights and visits are not compared.
        /// </summary>
        public override bool Equals(Object obj)
        {
            BioControlOffertRefusAuge parametre = obj as BioControlOffertRefusAuge;
            return !ReferenceEquals(null, parametre) && Equals(OffertRefusAliment, parametre.OffertRefusAliment)
                && Equals(NumAuge, parametre.NumAuge);
        }

        public override int GetHashCode()
        {
            int hashing = Utilitaire.HASHING_BASE;
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, OffertRefusAliment) ? 0 : OffertRefusAliment.GetHashCode());
            hashing = (hashing * 16777619) ^ (ReferenceEquals(null, NumAuge) ? 0 : NumAuge.GetHashCode());

            return hashing;
        }
    }
}
