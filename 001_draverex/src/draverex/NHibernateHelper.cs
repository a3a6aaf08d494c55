/*
 * Fetches an entity of type T by id through a HibernateDaoSupport object looked up by the name
 * idDao in the Spring application context. getInstance reads from the factory's current session
 * and opens a new session when that one is closed. getObjet lets the HibernateTemplate do the
 * lookup instead.
 */
using NHibernate;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Data.NHibernate.Generic.Support;
using Configuration = NHibernate.Cfg.Configuration;

namespace draverex
{
    //Permet de créer un HibernateDaoSupport
    public class NHibernateHelper<T> : HibernateDaoSupport
    {
        //Permet de retourner une instance d'un objet NHibernate
        public T getInstance(int id, string idDao)
        {
            var spring = (HibernateDaoSupport)ContextRegistry.GetContext().GetObject(idDao);
            ISessionFactory nHfactory = spring.HibernateTemplate.SessionFactory;
            ISession session = nHfactory.GetCurrentSession();
            if (!session.IsOpen)
            {
                session = nHfactory.OpenSession();
            }
            return session.Get<T>(id);
        }

        //Permet de retourner un objet NHibernate
        public T getObjet(int id, string idDao)
        {
            var spring = (HibernateDaoSupport)ContextRegistry.GetContext().GetObject(idDao);
            return spring.HibernateTemplate.Get<T>(id);
        }

     
    }
}
