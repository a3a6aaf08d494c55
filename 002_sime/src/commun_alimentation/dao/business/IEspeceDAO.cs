using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business {
    /// <summary>
    /// Interface du DAO de la BD distante associé à la classe Espece.
    /// </summary>
	public interface IEspeceDAO : IParentDAO<Espece_Alimentation>
    {
        #region Methodes

        /// <summary>
        /// Returns a single species, so the conditions are meant to identify at most one row.
        /// </summary>
        Espece_Alimentation GetEspece(params ICondition[] conditions);
        IList<Espece_Alimentation> GetEspeces();
        /// <summary>
        /// The relations are loaded eagerly together with each species.
        /// </summary>
        IList<Espece_Alimentation> GetEspeces(params Relation[] relations);
        /// <summary>
        /// With a null sort list the order is left to the query.
        /// </summary>
        IList<Espece_Alimentation> GetEspeces(IList<ICondition> conditions, IList<Tri> tris = null);

        #endregion
    }
}
