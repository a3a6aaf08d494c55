namespace sime.alimentation.enums.distribution
{

    /// <summary>
    /// Enumération des types de saisie possibles
    /// </summary>
    public enum EnumTypeSaisie
    {
        /// <summary>
        /// Tells which entry a screen allows, from none to full data editing.
        /// </summary>
        pasDeSaisie,
        saisieRefus,
        saisieEchantillon,
        modificationDonnees
    }
}
