using System;
using sime.commun.dao;
using sime.commun.helper;

namespace sime.sanitaire.dao
{
    /// <summary>
    /// Base des DAO sanitaires : celle des DAO communs, plus le DAO aldaren (objet Spring "casamedao").
    /// </summary>
    public class SuperSanitaireDao : SuperDao
    {
        // DAO sanitaire utilisé par tous les fils
        protected IAldarenDAO aldarenDao;

        public SuperSanitaireDao()
        {
            aldarenDao = (IAldarenDAO)SpringHelper.GetObject("casamedao");
        }

        /// <summary>
        /// Enregistre comme save, sans rafraîchir les vues.
        /// </summary>
        public virtual void saveSansRefresh(Object objet)
        {
            simeCommunDao.saveIsNew(objet);
        }

        /// <summary>
        /// Supprime comme delete, sans rafraîchir les vues.
        /// </summary>
        public virtual void deleteSansRefresh(Object objet)
        {
            simeCommunDao.delete(objet);
        }

        public void flushAndClear()
        {
            aldarenDao.flushAndClearPublic();
        }
    }
}
