// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using NHibernate;
using Spring.Data.NHibernate.Generic;

namespace Spring.Data.NHibernate.Generic.Support
{
    /// <summary>
    /// Base class of the DAOs. Setting <see cref="SessionFactory"/> (usually injected from the object
    /// definitions) creates the <see cref="HibernateTemplate"/> over that factory, so both always
    /// name the same factory.
    /// </summary>
    public abstract class HibernateDaoSupport
    {
        private HibernateTemplate hibernateTemplate;

        public ISessionFactory SessionFactory
        {
            get { return hibernateTemplate == null ? null : hibernateTemplate.SessionFactory; }
            set
            {
                if (value == null)
                {
                    hibernateTemplate = null;
                }
                else if (hibernateTemplate == null || hibernateTemplate.SessionFactory != value)
                {
                    hibernateTemplate = new HibernateTemplate(value);
                }
            }
        }

        public HibernateTemplate HibernateTemplate
        {
            get { return hibernateTemplate; }
            set { hibernateTemplate = value; }
        }
    }
}
