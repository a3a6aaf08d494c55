namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Base des objets de l'alimentation liés aux arbres et aux listes : c'est un
    /// <see cref="global::draverex.DRAVEREXBusiness"/> du framework, avec le nom de sa propriété icône.
    /// </summary>
    public abstract class DRAVEREXBusiness : global::draverex.DRAVEREXBusiness
    {
        public static string CHAMP_ICON = "Icon";
    }
}
