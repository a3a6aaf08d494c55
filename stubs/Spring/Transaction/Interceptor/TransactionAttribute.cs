// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using System;

namespace Spring.Transaction.Interceptor
{
    /// <summary>
    /// Marks a method as transactional. Here it is a plain marker with no effect: the DAO support
    /// (<see cref="Spring.Data.NHibernate.Generic.HibernateTemplate"/>) runs each write in its own
    /// committed transaction, and reads use the thread's current session, which always exists.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Interface, Inherited = true, AllowMultiple = false)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute()
        {
        }

        public bool ReadOnly { get; set; }
    }
}
