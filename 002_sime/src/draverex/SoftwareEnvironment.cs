namespace draverex
{
    /// <summary>
    /// Environnements d'exécution du logiciel (objet Spring "env").
    /// </summary>
    public enum SoftwareEnvironment
    {
        LOCAL,
        DEV,
        TEST,
        STAGE,
        PROD,
        INTE,
        MKP_QUALIF,
        MKP_PROD
    }
}
