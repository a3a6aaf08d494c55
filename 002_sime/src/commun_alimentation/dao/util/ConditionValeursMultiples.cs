/*
 * Query condition that compares a field with a list of values, for example through IN, using one
 * positional parameter per value.
 */
using System.Collections;
using System.Collections.Generic;

namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// The field name and operator go to the base class, which asks this class only for the
    /// bracketed value part.
    /// </summary>
    public class ConditionValeursMultiples : AbstractConditionUnitaire
    {
        private IEnumerable valeurs;

        public IEnumerable Valeurs
        {
            get { return valeurs; }
            set { valeurs = value; }
        }

        public ConditionValeursMultiples(string champ, OperateurRequeteValeursMultiples operateur, IEnumerable valeurs) : base(champ, operateur)
        {
            this.Valeurs = valeurs;
        }

        /// <summary>
        /// Example: values {3, 7} give "(?, ?)" with parametres [3, 7], so the placeholders and the
        /// parameters stay in the same order. Valeurs is enumerated once and must not be null.
        /// </summary>
        protected override string GetPartieRequeteValeurs(out IList<object> parametres)
        {
            parametres = new List<object>();
            string partieRequete = "(";
            string separateur = "";
            foreach (object valeur in Valeurs)
            {
                string parametre = "?";
                partieRequete += separateur + parametre;
                separateur = ", ";
                parametres.Add(valeur);
            }
            // An empty enumeration yields "(NULL)", which matches no value: IN keeps no row.
            if (separateur.Length == 0)
            {
                partieRequete += "NULL";
            }
            partieRequete += ")";
            return partieRequete;
        }
    }
}
