/*
 * Declares a generic data-access contract in which the entity type is a method type argument and
 * queries are described by ICondition filters, Relation lists and Tri sort lists. ICondition
 * renders a query fragment for a given alias and returns the values that fragment needs through an
 * out list. GetSession exposes the underlying NHibernate ISession.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace sime.commun_alimentation.dao.util 
{
	/// <summary>
	/// Interface du DAO de la BD distante.
	/// </summary>
	public interface ICommunDAO
    {
        #region Methodes

        T GetObject<T>(int id);
        T GetObject<T>(int id, IList<Relation> relations);
        T GetObject<T>(params ICondition[] conditions);
        T GetObject<T>(IList<ICondition> conditions, IList<Relation> relations);
        IList<T> GetObjects<T>(IList<ICondition> conditions, IList<Tri> tris = null);
        IList<T> GetObjects<T>(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
        /// <summary>
        /// Two type arguments let the selected type differ from the queried entity type.
        /// </summary>
        IList<TypeSelect> GetObjects<TypeSelect, TypeFrom>(bool distinct, string champ, IList<ICondition> conditions, IList<Tri> tris = null);
        IList<TypeSelect> GetObjects<TypeSelect, TypeFrom>(bool distinct, string champ, IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null);
        IList<T> GetAll<T>(IList<Tri> tris = null);
		IList<T> GetAll<T>(IList<Relation> relations, IList<Tri> tris = null);
        bool SaveIsNew(object objet);
		void InsertBatch<T>(IList<T> objets, BackgroundWorker backgroundWorker = null);
        void Delete(object objet);
        NHibernate.ISession GetSession();
        #endregion//Methodes
    }

    /// <summary>
    /// Arguments pour l'appel d'une méthode de la classe ICommunDAO.
    /// </summary>
    public interface ICondition {

        #region Propriétés

        string Alias { get; set; }

        #endregion

        #region Méthodes

		string GetPartieRequete(string alias, out IList<object> parametres);

		#endregion
	}
}
