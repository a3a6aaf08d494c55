using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business {

    /// <summary>
    /// Interface du DAO de la BD distante associé à la classe Unite.
    /// </summary>
    public interface IUniteDAO : IParentDAO<Unite_Alimentation>
    {
        #region Methodes

        /// <summary>
        /// The overload without relations returns a list, while the one below returns a lazy
        /// sequence.
        /// </summary>
        IList<Unite_Alimentation> GetUnites();
        /// <summary>
        /// The relations are fetched together with each unit.
        /// </summary>
        IEnumerable<Unite_Alimentation> GetUnites(params Relation[] relations);

        #endregion
    }
}
