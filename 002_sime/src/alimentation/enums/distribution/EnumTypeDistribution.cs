namespace sime.alimentation.enums.distribution
{
    /// <summary>
    /// Enumération des différents types de distribution
    /// </summary>
    public enum EnumTypeDistribution
    {
        /// <summary>
        /// Offers are split by whether refusals follow; refusals by whether ingredients are
        /// recorded.
        /// </summary>
        offert,
        offertAvecRefus,
        offertSansRefus,
        refus,
        refusSansIngredients,
        refusAvecIngredients,
        consommation
    }
}
