using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business
{
	/// <summary>
	/// Interface du DAO de la BD distante associé aux paramétrages.
	/// </summary>
	public interface IParametrageValeurDAO : IParentDAO<ParametrageValeur>
	{
		#region Methodes

		/// <summary>
		/// A value is addressed by the code of its table plus its key within that table.
		/// </summary>
		ParametrageValeur GetValeur(string codeTable, string cle);

		#endregion
	}
}
