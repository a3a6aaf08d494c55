/*
 * Base for query conditions that carry an alias and render themselves as a query fragment plus its
 * parameter values. The static helper joins several conditions' fragments with a separator,
 * appends their parameters in the same order, and can wrap the result in parentheses.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace sime.commun_alimentation.dao.util
{
	public abstract class AbstractCondition : ICondition
	{
		private string alias;

		public string Alias
		{
			get
			{
				return this.alias;
			}
			set
			{
				this.alias = value;
			}
		}

		public abstract string GetPartieRequete(string alias, out IList<object> parametres);

		public static string GetPartieRequete(IList<ICondition> conditions, string alias, string separateur, bool isParentheses, out IList<object> parametres)
		{
			// A null condition list gives an empty string and an empty parameter list.
			string text = "";
			parametres = new List<object>();
			if (conditions != null)
			{
				string text2 = "";
				
				foreach (ICondition condition in conditions)
				{
					if (condition != null)
					{
						IList<object> list = new List<object>();
						string partieRequete = condition.GetPartieRequete(alias, out list);
						if (!string.IsNullOrWhiteSpace(partieRequete))
						{
							string previousText = text;
							text = string.Concat(new string[]
							{
								previousText,
								" ",
								text2,
								" ",
								partieRequete
							});
							((List<object>)parametres).AddRange(list);
							// The separator is set only after the first non-blank fragment, so
							// fragments A and B with "AND" give "  A AND B", with two leading
							// spaces.
							text2 = separateur;
						}
					}
				}
				// Parentheses are added only when some fragment was produced, so an all-blank list
				// stays empty instead of becoming "()".
				if (isParentheses && !string.IsNullOrWhiteSpace(text))
				{
					text = "(" + text + ")";
				}
			}
			return text;
		}
	}
}
