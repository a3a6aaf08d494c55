/*
 * Declares read access to parameter tables and their key-value entries by table code, plus the
 * edit cycle of a table: loading it for a form, validating, saving, checking deletion and
 * deleting.
 */
using sime.commun_alimentation.business;
using System.Collections.Generic;

namespace sime.commun_alimentation.services
{
	/// <summary>
	/// Interface des méthodes appellables pour les paramétrages.
	/// </summary>
	public interface IParametrageService
    {
        #region Méthodes

        IDictionary<string, string> GetClesValeurs(string codeTable);
        IEnumerable<string> GetCles(string codeTable);
        ISet<ParametrageValeur> GetValeurs(string codeTable);

        string GetValeur(string codeTable, string cle);
		/// <summary>
		/// Offers an out-parameter alternative to GetValeur for the same table code and key.
		/// </summary>
		bool TryGetValeur(string codeTable, string cle, out string valeur);

		IList<ParametrageTable> GetTables();
		ParametrageTable LoadParametrageTableForm(ParametrageTable table);
		bool IsParametrageTableOK(ParametrageTable table, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings);
		bool SaveIsNew(ParametrageTable table);
		bool IsSuppressionPossible(ParametrageTable table, out string message);
		void Supprimer(ParametrageTable table);
		#endregion
	}
}
