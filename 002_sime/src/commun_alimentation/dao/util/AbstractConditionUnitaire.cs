/*
 * Builds the query text for a single field: the alias, the field, the operator's text, then any
 * values text and parameters the subclass supplies.
 */
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// Condition sur un seul champ : "alias.champ opérateur valeurs".
    /// </summary>
    public abstract class AbstractConditionUnitaire : AbstractCondition
    {
        public string Champ { get; private set; }

        public AbstractOperateurRequete Operateur { get; private set; }

        protected AbstractConditionUnitaire(string champ, AbstractOperateurRequete operateur)
        {
            Champ = champ;
            Operateur = operateur;
        }

        public override string GetPartieRequete(string alias, out IList<object> parametres)
        {
            // A non-blank Alias set on the condition overrides the caller's alias.
            string vAlias = string.IsNullOrWhiteSpace(this.Alias) ? alias : this.Alias;
            string valeurs = GetPartieRequeteValeurs(out parametres);
            // With alias "u", Champ "nom" and empty values text, the result is "u.nom " plus the
            // operator text, with no trailing space.
            return vAlias + "." + Champ + " " + Operateur.Valeur + (string.IsNullOrEmpty(valeurs) ? "" : " " + valeurs);
        }

        protected abstract string GetPartieRequeteValeurs(out IList<object> parametres);
    }
}
