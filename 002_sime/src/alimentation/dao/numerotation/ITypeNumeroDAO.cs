using sime.alimentation.business.numerotation;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.numerotation
{
	/// <summary>
	/// Interface de la gestion des types de numéro
	/// </summary>
	public interface ITypeNumeroDAO : IParentDAO<TypeNumero>
	{
		/// <summary>
		/// Returns every number type, with no filter.
		/// </summary>
		IList<TypeNumero> GetTypesNumeros();
		/// <summary>
		/// Returns only the number types matching every condition passed.
		/// </summary>
		IList<TypeNumero> GetTypesNumeros(params ICondition[] conditions);
	}

}
