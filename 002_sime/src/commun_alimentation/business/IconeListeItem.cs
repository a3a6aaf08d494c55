namespace sime.commun_alimentation.business
{
    /// <summary>
    /// Indices, dans la liste d'images de l'alimentation (DRAVEREXIconList), des icônes des éléments
    /// de liste qui n'ont pas d'image propre.
    /// </summary>
    public static class IconeListeItem
    {
        public const int Utilisateur = 13;
        public const int UtilisateurInactif = 14;
        public const int Fenetre = 18;
    }
}
