// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using System.Threading;
using NHibernate;
using NHibernate.Context;
using NHibernate.Engine;

namespace Spring.Data.NHibernate
{
    /// <summary>
    /// NHibernate current-session context (setting <c>current_session_context_class</c>, which
    /// <see cref="LocalSessionFactoryObject"/> sets by default): NHibernate makes one per session
    /// factory, and it opens a session on the first <c>GetCurrentSession()</c> of each thread and keeps
    /// it bound to that thread for the program's life. A bound session found closed is replaced by a
    /// new one, so <c>GetCurrentSession()</c> always gives an open session. Nothing is shared between
    /// factories.
    /// </summary>
    public class ThreadBoundSessionContext : ICurrentSessionContext
    {
        private readonly ISessionFactoryImplementor factory;
        private readonly ThreadLocal<ISession> session = new ThreadLocal<ISession>();

        public ThreadBoundSessionContext(ISessionFactoryImplementor factory)
        {
            this.factory = factory;
        }

        public ISession CurrentSession()
        {
            ISession current = session.Value;
            if (current == null || !current.IsOpen)
            {
                current = factory.OpenSession();
                session.Value = current;
            }
            return current;
        }
    }
}
