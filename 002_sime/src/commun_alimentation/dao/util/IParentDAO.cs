/*
 * Declares the typed base operations inherited by each entity DAO here: fetching by id, optionally
 * with relations, or by conditions, plus save, batch insert with an optional BackgroundWorker, and
 * delete.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace sime.commun_alimentation.dao.util{

    /// <summary>
    /// Interface du parent des DAO de la BD distante.
    /// </summary>
    public interface IParentDAO<TypeObjet> {

        #region Methodes

        TypeObjet GetObjet(int id);
        TypeObjet GetObjet(int id, params Relation[] relations);
        TypeObjet GetObjet(params ICondition[] conditions);
        bool SaveIsNew(TypeObjet objet);
        void InsertBatch(IList<TypeObjet> objets, BackgroundWorker backgroundWorker = null);
        void Delete(TypeObjet objet);

        #endregion
    }
}
