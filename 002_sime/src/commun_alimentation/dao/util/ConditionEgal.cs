namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// Condition d'égalité d'un champ à une valeur.
    /// </summary>
    public class ConditionEgal : ConditionValeurUnique
    {
        public ConditionEgal(string champ, object valeur) : base(champ, OperateurRequeteValeurUnique.EGAL, valeur) { }
    }
}
