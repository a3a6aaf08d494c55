using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.draverex;
using System;

namespace sime.commun_alimentation.dao
{
    /// <summary>
    /// Base for DAOs that must notify DraverexController after each write.
    /// </summary>
    public class SuperDao
    {

        protected ISimeCommunDAO simeCommunDao;

        public SuperDao()
        {
            // The data access object is resolved from the Spring container under the name
            // "simecommundaoalimentation" each time a DAO is built.
            this.simeCommunDao = (ISimeCommunDAO)SpringHelper.GetObject("simecommundaoalimentation");
        }

        public virtual void save(Object objet)
        {
            // SaveIsNew reports whether the object was inserted, and refresh needs that to tell a
            // creation from an update.
            bool isNew = this.simeCommunDao.saveIsNew(objet);
            DraverexController.refresh(objet, isNew);
        }

        public virtual void delete(Object objet)
        {
            this.simeCommunDao.delete(objet);
            // The notification comes after the delete, so it is not sent if the delete throws.
            DraverexController.refreshDelete(objet);
        }

        public NHibernate.ISession GetSession()
        {
            return simeCommunDao.GetSession();
        }
    }
}
