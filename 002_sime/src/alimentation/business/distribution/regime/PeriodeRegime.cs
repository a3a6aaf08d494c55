using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using sime.commun.helper;
using sime.commun_alimentation.business;

namespace sime.alimentation.business.distribution.regime
{
    /// <summary>
    /// Classe <c>PeriodeRegime</c> :
    /// Période pendant laquelle un lot suit un régime, avec les aliments distribués sur la période
    /// (<see cref="AlimentPeriodeRegime"/>). Les deux dates sont incluses et doivent rester dans celles
    /// du régime (voir RegimeService.IsPeriodeRegimeOK).
    /// </summary>
    public class PeriodeRegime : AbstractPeriode
    {
        #region Champs statiques

        /// <summary>
        /// Nom de la propriété <see cref="LienRegimeLot"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_LIEN_REGIME_LOT = Utilitaire.GetPropertyName<PeriodeRegime, LienRegimeLot>(p => p.LienRegimeLot);

        /// <summary>
        /// Nom de la propriété <see cref="AlimentsPeriodeRegime"/>, utilisé pour les requêtes.
        /// </summary>
        public static string CHAMP_ALIMENTS_PERIODE_REGIME = Utilitaire.GetPropertyName<PeriodeRegime, ISet<AlimentPeriodeRegime>>(p => p.AlimentsPeriodeRegime);

        /// <summary>
        /// Dernier numéro temporaire donné (voir <see cref="NumeroTemp"/>).
        /// </summary>
        private static int dernierNumeroTemp;

        #endregion

        #region Proprietes persistantes

        private LienRegimeLot lienRegimeLot;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Lien régime - lot auquel appartient la période
        /// (inverse de <see cref="regime.LienRegimeLot.PeriodesRegime"/>).
        /// </summary>
        public virtual LienRegimeLot LienRegimeLot
        {
            get { return lienRegimeLot; }
            set { lienRegimeLot = value; }
        }

        private ISet<AlimentPeriodeRegime> alimentsPeriodeRegime;

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description :
        /// Aliments distribués sur la période (inverse de <see cref="AlimentPeriodeRegime.PeriodeRegime"/>).
        /// </summary>
        public virtual ISet<AlimentPeriodeRegime> AlimentsPeriodeRegime
        {
            get { return alimentsPeriodeRegime; }
            set { alimentsPeriodeRegime = value; }
        }

        #endregion Proprietes persistantes

        #region Proprietes non persistantes

        private readonly int numeroTemp;

        /// <summary>
        /// Accès : R
        /// Description :
        /// Numéro propre à chaque objet période créé pendant l'exécution du programme (non enregistré) :
        /// il distingue deux périodes pas encore enregistrées, qui ont toutes deux l'identifiant 0
        /// (voir RegimeService.IsPeriodeRegimeOK).
        /// </summary>
        public virtual int NumeroTemp
        {
            get { return numeroTemp; }
        }

        /// <summary>
        /// Accès : R
        /// Description :
        /// Icône d'une période de régime.
        /// </summary>
        public override int Icon
        {
            get { return 0; }
        }

        #endregion Proprietes non persistantes

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut (NHibernate, TransfertAladin) : sans lien, dates nulles, sans aliment.
        /// </summary>
        public PeriodeRegime()
        {
            numeroTemp = Interlocked.Increment(ref dernierNumeroTemp);
            AlimentsPeriodeRegime = new HashSet<AlimentPeriodeRegime>();
        }

        /// <summary>
        /// Nouvelle période du lien, sans aliment, qui va jusqu'à la fin du régime et commence au début
        /// du régime, ou au lendemain de la dernière période du lien si celle-ci finit avant la fin du
        /// régime. Exemple : pour un régime du 1er au 30 juin dont le lien a une période du 1er au
        /// 10 juin, la nouvelle période va du 11 au 30 juin. Sans régime, la période est du jour.
        /// La période n'est pas ajoutée au lien : c'est à l'appelant de le faire.
        /// </summary>
        /// <param name="lienRegimeLot">Lien régime - lot</param>
        public PeriodeRegime(LienRegimeLot lienRegimeLot)
            : base(GetDateDebutNouvellePeriode(lienRegimeLot), GetDateFinNouvellePeriode(lienRegimeLot))
        {
            numeroTemp = Interlocked.Increment(ref dernierNumeroTemp);
            AlimentsPeriodeRegime = new HashSet<AlimentPeriodeRegime>();
            LienRegimeLot = lienRegimeLot;
        }

        /// <summary>
        /// Début d'une nouvelle période du lien (voir le constructeur).
        /// </summary>
        private static DateTime GetDateDebutNouvellePeriode(LienRegimeLot lienRegimeLot)
        {
            if (lienRegimeLot == null || lienRegimeLot.Regime == null)
            {
                return DateTime.Today;
            }
            Regime regime = lienRegimeLot.Regime;
            DateTime debut = regime.DateDebut;
            if (lienRegimeLot.PeriodesRegime != null)
            {
                IList<PeriodeRegime> periodesDatees = lienRegimeLot.PeriodesRegime.Where(p => !Utilitaire.IsDateNull(p.DateFin)).ToList();
                if (periodesDatees.Count > 0)
                {
                    DateTime lendemainDerniereFin = periodesDatees.Max(p => p.DateFin).Date.AddDays(1);
                    if (lendemainDerniereFin > debut && lendemainDerniereFin <= regime.DateFin)
                    {
                        debut = lendemainDerniereFin;
                    }
                }
            }
            return debut;
        }

        /// <summary>
        /// Fin d'une nouvelle période du lien : la fin du régime, ou aujourd'hui sans régime.
        /// </summary>
        private static DateTime GetDateFinNouvellePeriode(LienRegimeLot lienRegimeLot)
        {
            return lienRegimeLot == null || lienRegimeLot.Regime == null ? DateTime.Today : lienRegimeLot.Regime.DateFin;
        }

        #endregion Constructeurs

        #region Implémentation de Object

        /// <summary>
        /// Égales pour le même lien et les mêmes dates : un lien ne peut pas avoir deux périodes aux
        /// mêmes dates (voir RegimeService.IsPeriodeRegimeOK).
        /// </summary>
        public override bool Equals(object obj)
        {
            PeriodeRegime autre = obj as PeriodeRegime;
            return !ReferenceEquals(null, autre)
                && Object.Equals(LienRegimeLot, autre.LienRegimeLot)
                && Object.Equals(DateDebut, autre.DateDebut)
                && Object.Equals(DateFin, autre.DateFin);
        }

        /// <summary>
        /// Calculé sur le lien seul (des périodes égales ont le même lien) : les dates peuvent être
        /// modifiées pendant la saisie sans déplacer la période dans
        /// <see cref="regime.LienRegimeLot.PeriodesRegime"/>.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^ (ReferenceEquals(null, LienRegimeLot) ? 0 : LienRegimeLot.GetHashCode());
            return hash;
        }

        #endregion Implémentation de Object
    }
}
