/*
 * Loads one stored entity of type T by integer id: the Spring bean named idDao supplies the
 * NHibernate session factory, and its current session runs Get, which returns null when nothing
 * has that id.
 */
using System;
using Spring.Data.NHibernate.Generic.Support;
using sime.commun.helper;
using NHibernate;
using Spring.Data.NHibernate;

namespace sime.commun_alimentation.draverex
{
    public class NHibernateHelper<T> : HibernateDaoSupport
    {
        public T getInstance(int id, String idDao)
        {   
            HibernateDaoSupport hibernateDaoSupport = (HibernateDaoSupport)SpringHelper.GetObject(idDao);
            ISessionFactory sessionFactory = hibernateDaoSupport.HibernateTemplate.SessionFactory;
            ISession session = sessionFactory.GetCurrentSession();
            return
                session.Get<T>(id);
        }
    }
}
