/*
 * Reads rations of the base type AbstractRation and of its variants RationSimple and
 * RationMelangee. Each method hands its conditions and relations straight to CommunDAO, typed to
 * the variant wanted, so callers pick the variant by the method they call rather than by a filter.
 */
using System.Collections.Generic;
using NHibernate;
using sime.commun_alimentation.dao.util;
using sime.alimentation.business.distribution.ration;
using NHibernate.Criterion;
using sime.commun_alimentation.business;

namespace sime.alimentation.dao.distribution
{
    public sealed class RationDAO : ParentDAO<AbstractRation>, IRationDAO
    {   
        #region Methods

        public RationSimple GetRationSimple(IList<ICondition> conditions, IList<Relation> relations)
        {
            return CommunDAO.GetObject<RationSimple>(conditions, relations);
        }

        public RationMelangee GetRationMelangee(IList<ICondition> conditions, IList<Relation> relations)
        {
            return CommunDAO.GetObject<RationMelangee>(conditions, relations);
        }

        public IList<AbstractRation> GetRations(params ICondition[] conditions)
        {
            // Casting null to IList<Tri> selects the CommunDAO overload that takes a sort list,
            // and no sort is passed. Called with no arguments, conditions is an empty array.
            return CommunDAO.GetObjects<AbstractRation>(conditions, (IList<Tri>)null);
        }

        public IList<RationSimple> GetRationsSimples(IList<ICondition> conditions, IList<Relation> relations)
        {
            return CommunDAO.GetObjects<RationSimple>(conditions, relations);
        }

        public IList<RationMelangee> GetRationsMelangees(IList<ICondition> conditions, IList<Relation> relations)
        {
            return CommunDAO.GetObjects<RationMelangee>(conditions, relations);
        }
        #endregion
    }
}
