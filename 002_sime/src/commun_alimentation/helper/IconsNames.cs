namespace sime.commun_alimentation.helper
{
    /// <summary>
    /// Noms des icônes des objets de l'alimentation, convertis en indice de
    /// <see cref="sime.commun_alimentation.draverex.DRAVEREXIconList.ImageList"/> par un cast en int
    /// (propriété Icon des objets : <c>(int) IconsNames.LABEL</c>).
    /// Placé dans ce namespace car tous ses utilisateurs l'importent (IngredientRation n'importe pas
    /// sime.commun_alimentation.draverex).
    /// </summary>
    public enum IconsNames
    {
        /// <summary>
        /// Icône par défaut, celle de default(IconsNames) : indice 0.
        /// </summary>
        DEFAUT = 0,

        /// <summary>
        /// Étiquette (régimes) : indice 6.
        /// </summary>
        LABEL = 6
    }
}
