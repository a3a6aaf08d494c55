using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.filter
{
    /// <summary>
    /// Interface des composants contenant un ou plusieurs filtres.
    /// </summary>
    /// <typeparam name="T">Type des données des composants.</typeparam>
    public interface IConteneurFiltres<T>
    {
        /// <summary>
        /// The reference date against which the filters are evaluated.
        /// </summary>
        DateTime DateTravail { get; }
        /// <summary>
        /// Settable so the filter can replace the displayed data with its own result.
        /// </summary>
        IList<T> DonneesFiltrees { get; set; }
    }
}
