/*
 * Reads parameter tables through CommunDAO: one table by its code, with the requested relations,
 * every table ordered by code, or a filtered list.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class ParametrageTableDAO : ParentDAO<ParametrageTable>, IParametrageTableDAO
    {
        public ParametrageTable GetTable(String code, params Relation[] relations)
        {
            // An exact match on the code field, and GetObject returns a single table.
            ICondition condition = new ConditionEgal(ParametrageTable.CHAMP_CODE, code);
            IList<ICondition> conditions = new List<ICondition>() { condition };

            return CommunDAO.GetObject<ParametrageTable>(conditions, relations);
        }

        public IList<ParametrageTable> GetTables()
        {
            // Unlike the filtered overload, which leaves the result unsorted when tris is null,
            // this overload always orders the tables by code.
            Tri tri = new Tri(ParametrageTable.CHAMP_CODE);
            IList<Tri> tris = new List<Tri>() { tri };
            
            return CommunDAO.GetAll<ParametrageTable>(tris);
        }

        public IList<ParametrageTable> GetTables(IList<ICondition> conditions, IList<Tri> tris = null)
        {
            return CommunDAO.GetObjects<ParametrageTable>(conditions, tris);
        }
    }
}
