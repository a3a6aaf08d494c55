namespace draverex
{
    /// <summary>
    /// Indices des icônes des familles d'objets dans les listes d'images des modules.
    /// </summary>
    public enum FamilleObjet
    {
        FAMILLE_SITE = 2
    }
}
