using sime.commun.business;
using sime.commun.helper;
using NHibernate;
using NHibernate.Cfg;
using System;
using draverex;

namespace sime.commun.dao
{
    /// <summary>
    /// Base for DAOs. Persistence goes through the Spring-provided ISimeCommunDAO, and each change
    /// is followed by a refresh notification to DraverexController.
    /// </summary>
    public class SuperDao
    {
        // DAO utilisé par tous les autres
        protected ISimeCommunDAO simeCommunDao;

        // Constructeur utilisé dans les fils
        public SuperDao()
        {
            // The Spring context must define an object named "simecommundao" that implements
            // ISimeCommunDAO. Otherwise the cast fails here, in every subclass constructor.
            simeCommunDao = (ISimeCommunDAO)SpringHelper.GetObject("simecommundao");
        }
        
        #region Methodes
        /// <summary>
        /// Méthode pour mettre à jour un objet (Opération save ou update)
        /// </summary>
        /// <param name="objet">L'objet de la base de données</param>
        public virtual void save(Object objet)
        {
            // The save must happen first: it reports whether the object was new, and refresh needs
            // that flag.
            Boolean newObjet = simeCommunDao.saveIsNew(objet);
            DraverexController.refresh(objet, newObjet);
        }

        /// <summary>
        /// Méthode pour détruire un objet (Opération delete)
        /// </summary>
        /// <param name="objet">L'objet de la base de données</param>
        public virtual void delete(Object objet)
        {
            // The refresh follows the delete, so it only runs if the delete did not throw.
            simeCommunDao.delete(objet);
            DraverexController.refreshDelete(objet);
        }

        public ISession GetSession()
        {
            return simeCommunDao.GetSession();
        }
        #endregion Methodes
    }
}
