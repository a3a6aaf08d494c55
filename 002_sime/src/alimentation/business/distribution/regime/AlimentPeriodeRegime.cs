using System;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System.Linq.Expressions;

namespace sime.alimentation.business.distribution.regime
{
    /// <summary>
    /// Classe <c>AlimentPeriodeRegime</c> :
    /// Permet de gérer la plage d'utilisation d'un aliment dans un régime
    /// </summary>
    public class AlimentPeriodeRegime : DRAVEREXBusinessBD
    {
        /// <summary>
        /// Nom du champs <see cref="PeriodeRegime"/>
        /// </summary>
        public static string CHAMP_PERIODE_REGIME;

        /// <summary>
        /// Nom du champs <see cref="AlimentRegime"/>
        /// </summary>
        public static string CHAMP_ALIMENT_REGIME;

        /// <summary>
        /// Nom du champs <see cref="QuantiteOffertPrevisionnel"/>
        /// </summary>
        public static string CHAMP_QUANTITE_OFFERT_PREVISIONNEL;

        /// <summary>
        /// Nom du champs <see cref="ParticipeAuRefus"/>
        /// </summary>
        public static string CHAMP_PARTICIPE_AU_REFUS;

        /// <summary>
        /// Nom du champs <see cref="Ordre"/>
        /// </summary>
        public static string CHAMP_ORDRE;

        /// <summary>
        /// Accès : R
        /// Description :
        /// Retourne l'icône de type d'élément à associer à l'élément.
        /// <seealso cref="sime.ihm.UIConstants.ICONS_SET_TYPES_ELEMENTS"/>
        /// <seealso cref="AlimentRegime.Icon"/>
        /// </summary>
        public override int Icon
        {
            // Throws when AlimentRegime is null.
            get { return this.AlimentRegime.Icon; }
        }

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description : 
        /// Période d'utilisation
        /// </summary>
        public virtual PeriodeRegime PeriodeRegime { get; set; }

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description : 
        /// Aliment utilisé sur la période donnée
        /// </summary>
        public virtual AlimentRegime AlimentRegime { get; set; }

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description : 
        /// Quantité offerte prévisionnelle
        /// </summary>
        public virtual decimal QuantiteOffertPrevisionnel { get; set; }

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description : 
        /// Indique si l'aliment participe au refus
        /// </summary>
        public virtual bool ParticipeAuRefus { get; set; }

        /// <summary>
        /// Accès : Lecture/Écriture
        /// Description : 
        /// Ordre de l'aliment, qui correspond à l'ordre de préférence dans l'affichage des aliments
        /// </summary>
        public virtual int Ordre { get; set; }

        public AlimentPeriodeRegime()
        {
        }

        /// <summary>
        /// An ordre of zero or less means "append": the new entry gets the current highest Ordre in
        /// the period plus one. With orders 1, 3 and 2 already present, it gets 4; with no entries,
        /// 1.
        /// </summary>
        public AlimentPeriodeRegime(PeriodeRegime periodeRegime, AlimentRegime alimentRegime, int ordre = 0, bool participeAuRefus = true)
        {
            this.PeriodeRegime = periodeRegime;
            this.AlimentRegime = alimentRegime;
            this.ParticipeAuRefus = participeAuRefus;
            if (ordre > 0)
            {
                this.Ordre = ordre;
            }
            else
            {
                int maxOrdre = 0;
                // periodeRegime must not be null when ordre is not positive. This object is not
                // added to the collection here, so two entries built in a row before either is
                // added both get the same order.
                foreach (AlimentPeriodeRegime appr in periodeRegime.AlimentsPeriodeRegime)
                {
                    if (appr.Ordre > maxOrdre)
                    {
                        maxOrdre = appr.Ordre;
                    }
                }
                this.Ordre = ++maxOrdre;
            }
        }

        public override bool Equals(object obj)
        {
            AlimentPeriodeRegime other = obj as AlimentPeriodeRegime;
            // Equality uses only the food, not the period, so within a set the same food appears
            // once whatever its period.
            return !ReferenceEquals(null, other) && Object.Equals(this.AlimentRegime, other.AlimentRegime);
        }

        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            hash = hash * 16777619 ^
                (ReferenceEquals(null, this.AlimentRegime) ? 0 : this.AlimentRegime.GetHashCode());
            return hash;
        }

        public override string ToString()
        {
            // Throws when AlimentRegime is null.
            return this.AlimentRegime.ToString();
        }

        static AlimentPeriodeRegime()
        {
            CHAMP_PERIODE_REGIME = Utilitaire.GetPropertyName<AlimentPeriodeRegime, PeriodeRegime>((a) => a.PeriodeRegime);
            CHAMP_ALIMENT_REGIME = Utilitaire.GetPropertyName<AlimentPeriodeRegime, AlimentRegime>((a) => a.AlimentRegime);
            CHAMP_QUANTITE_OFFERT_PREVISIONNEL = Utilitaire.GetPropertyName<AlimentPeriodeRegime, decimal>((a) => a.QuantiteOffertPrevisionnel);
            CHAMP_PARTICIPE_AU_REFUS = Utilitaire.GetPropertyName<AlimentPeriodeRegime, bool>((a) => a.ParticipeAuRefus);
            CHAMP_ORDRE = Utilitaire.GetPropertyName<AlimentPeriodeRegime, int>((a) => a.Ordre);
        }
    }
}
