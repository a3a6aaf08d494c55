/*
 * Groups several conditions into one query fragment joined by OR. AbstractCondition builds the
 * text and the parameter list.
 */
using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.util
{
    public class ConditionsOu : AbstractCondition
    {
        
        private ICondition[] conditions;

        public ConditionsOu(params ICondition[] conditions)
        {
            this.conditions = conditions;
        }

        override public string GetPartieRequete(String alias, out IList<Object> parametres)
        {
            // When this group has its own Alias, that alias replaces the caller's alias for every
            // grouped condition.
            String vAlias = string.IsNullOrWhiteSpace(this.Alias) ? alias : this.Alias;
            return AbstractCondition.GetPartieRequete(this.conditions, vAlias, "OR", true, out parametres);
        }
    }
}
