/*
 * Typed base for entity DAOs that forwards each call to the shared ICommunDAO held in CommunDAO,
 * which must be set before use. After a save or delete it notifies DraverexController with the
 * object, and for saves also whether it was new.
 */
using sime.commun_alimentation.draverex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace sime.commun_alimentation.dao.util
{
    public abstract class ParentDAO<TypeObjet> : IParentDAO<TypeObjet>
    {
        protected ICommunDAO CommunDAO
        {
            get;
            set;
        }
        public virtual TypeObjet GetObjet(int id)
        {
            return CommunDAO.GetObject<TypeObjet>(id);
        }

        public virtual TypeObjet GetObjet(int id, params Relation[] relations)
        {
            // The params array serves as the relation list, so one id loads that row and fetches
            // the listed relations.
            return CommunDAO.GetObject<TypeObjet>(id, relations);
        }

        public virtual TypeObjet GetObjet(params ICondition[] conditions)
        {
            // With no conditions, a table with exactly one row returns it and any other row count
            // returns default.
            return CommunDAO.GetObject<TypeObjet>(conditions);
        }

        public virtual Boolean SaveIsNew(TypeObjet objet)
        {
            Boolean resultat = CommunDAO.SaveIsNew(objet);
            DraverexController.refresh(objet, resultat);
            return resultat;
        }

        public void InsertBatch(IList<TypeObjet> objets, BackgroundWorker backgroundWorker = null)
        {
            CommunDAO.InsertBatch<TypeObjet>(objets, backgroundWorker);
        }

        public virtual void Delete(TypeObjet objet)
        {
            CommunDAO.Delete(objet);
            DraverexController.refreshDelete(objet);
        }

        #region Permet d'obtenir la session
        public NHibernate.ISession GetSession()
        {
            return CommunDAO.GetSession();
        }
        #endregion
    }
}
