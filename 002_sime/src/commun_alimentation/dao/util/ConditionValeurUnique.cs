using System.Collections.Generic;

namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// Condition comparant un champ à une valeur (paramètre "?"), ou sans valeur pour IS NULL.
    /// </summary>
    public class ConditionValeurUnique : AbstractConditionUnitaire
    {
        private readonly bool avecValeur;

        public object Valeur { get; private set; }

        public ConditionValeurUnique(string champ, OperateurRequeteValeurUnique operateur) : base(champ, operateur) { }

        public ConditionValeurUnique(string champ, OperateurRequeteValeurUnique operateur, object valeur) : base(champ, operateur)
        {
            Valeur = valeur;
            avecValeur = true;
        }

        protected override string GetPartieRequeteValeurs(out IList<object> parametres)
        {
            parametres = new List<object>();
            if (!avecValeur)
            {
                return "";
            }
            parametres.Add(Valeur);
            return "?";
        }
    }
}
