using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{

	/// <summary>
	/// Interface du DAO de la BD distante associé aux paramétrages.
	/// </summary>
	public interface IParametrageTableDAO : IParentDAO<ParametrageTable>
    {
        #region Methodes

        /// <summary>
        /// Looks a table up by its code; the listed relations are loaded along with it.
        /// </summary>
        ParametrageTable GetTable(string code, params Relation[] relations);
        IList<ParametrageTable> GetTables();
		/// <summary>
		/// The conditions filter the tables and the sort list is optional.
		/// </summary>
		IList<ParametrageTable> GetTables(IList<ICondition> conditions, IList<Tri> tris = null);
		#endregion
	}
}
