using System.Collections.Generic;

using sime.commun.business;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.filter {
    /// <summary>
    /// Interface de la méthode AppliquerFiltres en fonction de chaque type de filtre.
    /// </summary>
    /// <typeparam name="T">Le type d'objets filtrés.</typeparam>
    public interface IFiltres<T>
    {
		/// <summary>
		/// Provides the form used to edit the filters of this component.
		/// </summary>
		FiltresForm<T> GetFiltresForm();
		/// <summary>
		/// Tells whether filters of the given type exist.
		/// </summary>
		bool IsFiltres(EnumTypeFiltre typeFiltre);
		IList<Filtre> GetFiltres(EnumTypeFiltre typeFiltre);
        /// <summary>
        /// Filters are grouped by type; reinitDonnees asks for the data to be reloaded before the
        /// filters are applied.
        /// </summary>
        void AppliquerFiltres(IDictionary<EnumTypeFiltre, IList<Filtre>> listeFiltresParType, bool reinitDonnees);
		/// <summary>
		/// Cancelling filters restores the unfiltered data.
		/// </summary>
		void AnnulerFiltres();
    }
}
