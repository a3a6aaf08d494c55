using System.Collections.Generic;

namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// Condition comparant un champ à une valeur (paramètre "?"), ou sans valeur pour IS NULL.
    /// </summary>
    public class ConditionValeurUnique : AbstractConditionUnitaire
    {
        public object Valeur { get; private set; }

        public ConditionValeurUnique(string champ, OperateurRequeteValeurUnique operateur) : this(champ, operateur, null) { }

        public ConditionValeurUnique(string champ, OperateurRequeteValeurUnique operateur, object valeur) : base(champ, operateur)
        {
            Valeur = valeur;
        }

        protected override string GetPartieRequeteValeurs(out IList<object> parametres)
        {
            parametres = new List<object>();
            // IS NULL ne prend aucune valeur à sa droite.
            if (OperateurRequeteValeurUnique.IS_NULL.Equals(Operateur))
            {
                return "";
            }
            parametres.Add(Valeur);
            return "?";
        }
    }
}
