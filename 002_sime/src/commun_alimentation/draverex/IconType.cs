namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Types d'icônes de fenêtre fournies par <see cref="DRAVEREXIconList.GetIcon(IconType)"/>.
    /// </summary>
    public enum IconType
    {
        /// <summary>
        /// Fenêtre de liste (ex. : liste des régimes).
        /// </summary>
        LIST
    }
}
