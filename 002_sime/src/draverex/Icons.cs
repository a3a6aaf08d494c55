namespace draverex
{
    /// <summary>
    /// Indices des icônes des objets communs dans les listes d'images des modules (l'arbre des modules
    /// sanitaires porte le dossier, l'unité et le site aux indices 0 à 2).
    /// </summary>
    public enum Icons
    {
        BULLET_BLANC = 1,
        USER2 = 3,
        USER2_DIS = 4,
        VCARD = 5
    }
}
