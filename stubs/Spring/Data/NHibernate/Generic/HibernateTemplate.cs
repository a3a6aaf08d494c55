// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Transform;

namespace Spring.Data.NHibernate.Generic
{
    /// <summary>
    /// Data access helper over the current session of one session factory
    /// (<c>SessionFactory.GetCurrentSession()</c>: one session per thread per factory, kept open,
    /// see <see cref="Spring.Data.NHibernate.ThreadBoundSessionContext"/>).
    /// Reads run on that session as is, except <see cref="Get{T}"/>. Each write runs in a transaction that is committed at once,
    /// so it reaches the database; when the caller already has a transaction open on that session,
    /// the write joins it and the caller commits. A failed write rolls back and clears the session
    /// (except on NonUniqueObjectException, raised before anything changed), so the failed change is
    /// not flushed again by later work; entities loaded before are then detached.
    /// </summary>
    public class HibernateTemplate
    {
        public HibernateTemplate()
        {
        }

        public HibernateTemplate(ISessionFactory sessionFactory)
        {
            SessionFactory = sessionFactory;
        }

        public ISessionFactory SessionFactory { get; set; }

        private ISession CurrentSession
        {
            get
            {
                if (SessionFactory == null)
                {
                    throw new InvalidOperationException("HibernateTemplate: no SessionFactory is set (inject the DAO's SessionFactory property).");
                }
                return SessionFactory.GetCurrentSession();
            }
        }

        /// <summary>
        /// The stored row with this id, or null when there is no such row. As Spring's template with
        /// no session of its own bound, it reads in a session opened for the call and closed after:
        /// the instance is detached and shows the row as stored, not the current session's changes.
        /// </summary>
        public T Get<T>(object id)
        {
            using (ISession session = SessionFactory.OpenSession())
            {
                return session.Get<T>(id);
            }
        }

        /// <summary>Every persistent instance of T (each root entity once).</summary>
        public IList<T> LoadAll<T>()
        {
            ICriteria criteria = CurrentSession.CreateCriteria(typeof(T));
            criteria.SetResultTransformer(Transformers.DistinctRootEntity);
            return AsList(criteria.List<T>());
        }

        /// <summary>Runs an HQL query; the result is a <see cref="List{T}"/>.</summary>
        public IList<T> Find<T>(string queryString)
        {
            return Find<T>(queryString, null);
        }

        /// <summary>
        /// Runs an HQL query with positional <c>?</c> parameters bound in array order (index 0 first);
        /// the result is a <see cref="List{T}"/>. A null value binds SQL NULL (so <c>x = ?</c> matches
        /// nothing, as in SQL).
        /// </summary>
        public IList<T> Find<T>(string queryString, object[] values)
        {
            IQuery query = CurrentSession.CreateQuery(queryString);
            if (values != null)
            {
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i] == null)
                    {
                        // NHibernate cannot guess a type from null; any one-column type binds SQL NULL.
                        query.SetParameter(i, null, NHibernateUtil.String);
                    }
                    else
                    {
                        query.SetParameter(i, values[i]);
                    }
                }
            }
            return AsList(query.List<T>());
        }

        /// <summary>Saves a new instance or updates a detached one, then commits: the id is assigned
        /// and the row written when this returns. As Spring's template with no session of its own
        /// bound, a detached instance whose row the current session holds as another instance
        /// (loaded again after a clear) is written all the same: its state is merged onto that one.</summary>
        public void SaveOrUpdate(object entity)
        {
            Write(session => SurInstanceDeLaSession(session, entity, session.SaveOrUpdate));
        }

        /// <summary>Deletes the instance's row and commits. As <see cref="SaveOrUpdate"/>, a detached
        /// instance whose row the current session holds as another instance is deleted all the same:
        /// through that one, which its state is merged onto.</summary>
        public void Delete(object entity)
        {
            Write(session => SurInstanceDeLaSession(session, entity, session.Delete));
        }

        /// <summary>Does the work on the instance or, when the session holds its row as another
        /// instance, on that one once the instance's state is merged onto it.</summary>
        private static void SurInstanceDeLaSession(ISession session, object entity, Action<object> work)
        {
            try
            {
                work(entity);
            }
            catch (NonUniqueObjectException)
            {
                work(session.Merge(entity));
            }
        }

        private void Write(Action<ISession> work)
        {
            ISession session = CurrentSession;
            ITransaction existing = session.Transaction;
            if (existing != null && existing.IsActive)
            {
                // The caller opened a transaction on this session: join it, the caller commits.
                work(session);
                return;
            }
            ITransaction transaction = session.BeginTransaction();
            try
            {
                work(session);
                transaction.Commit();
            }
            catch (Exception failure)
            {
                try
                {
                    if (!transaction.WasCommitted && !transaction.WasRolledBack)
                    {
                        transaction.Rollback();
                    }
                }
                catch (Exception)
                {
                    // The original failure is the one worth reporting.
                }
                if (!(failure is NonUniqueObjectException))
                {
                    // The failed change would stay pending in the session and fail again at the
                    // next flush. (NonUniqueObjectException is raised before anything changes.)
                    session.Clear();
                }
                throw;
            }
            finally
            {
                transaction.Dispose();
            }
        }

        private static IList<T> AsList<T>(IList<T> result)
        {
            return result as List<T> ?? new List<T>(result);
        }
    }
}
