using sime.commun.helper;

namespace sime.commun_alimentation.dao.util
{
    /// <summary>
    /// Opérateur d'une condition de requête (texte HQL placé entre le champ et les valeurs).
    /// </summary>
    public abstract class AbstractOperateurRequete : EnumString
    {
        protected AbstractOperateurRequete(string valeur) : base(valeur) { }
    }
}
