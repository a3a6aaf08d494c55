using sime.commun;
using sime.commun.helper;
using sime.commun_alimentation.business;
using System;
using System.Collections.Generic;

namespace sime.alimentation.business.imports
{
    /// <summary>
    /// Distribution period that carries an identifying number on top of the start and end dates of
    /// the base period.
    /// </summary>
    public abstract class AbstractPeriodeTypeDistribution : AbstractPeriode
    {
        #region Constantes
        /// <summary>
        /// The property name is taken from an expression so that renaming Numero also updates this
        /// constant.
        /// </summary>
        public static String CHAMP_NUMERO = Utilitaire.GetPropertyName((AbstractPeriodeTypeDistribution l) => l.Numero);
        #endregion

        public virtual string Numero { get; set; }

        #region constructeurs

        public AbstractPeriodeTypeDistribution()
        {
        }

        public AbstractPeriodeTypeDistribution(DateTime dateDebut, DateTime dateFin)
            : base(dateDebut, dateFin)
        {
        }

        /// <summary>
        /// The fourth argument to the base constructor is passed as default(DateTime).
        /// </summary>
        public AbstractPeriodeTypeDistribution(bool initDates, IEnumerable<AbstractPeriodeTypeDistribution> periodes, DateTime dateTravail)
            : base(initDates, periodes, dateTravail, default(DateTime))
        {
        }
        #endregion
    }
}
