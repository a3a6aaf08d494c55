/*
 * Looks up one parameter value by the code of its table and by its key, through CommunDAO.
 */
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.business
{
    public class ParametrageValeurDAO : ParentDAO<ParametrageValeur>, IParametrageValeurDAO
    {
        public ParametrageValeur GetValeur(String codeTable, String cle)
        {
            // The dotted path filters on the linked table's code. The key is therefore matched
            // only among the values of the table whose code is codeTable.
            ICondition conditionTable = new ConditionEgal(ParametrageValeur.CHAMP_TABLE + "." + ParametrageTable.CHAMP_CODE, codeTable);
            ICondition conditionCle = new ConditionEgal(ParametrageValeur.CHAMP_CLE, cle);
            IList<ICondition> conditions = new List<ICondition>() { conditionTable, conditionCle };

            // The table relation is included in the query, and the dotted condition path refers to
            // it.
            Relation relationTable = new Relation(ParametrageValeur.CHAMP_TABLE);
            IList<Relation> relations = new List<Relation>() { relationTable };

            return CommunDAO.GetObject<ParametrageValeur>(conditions, relations);
        }
    }
}
