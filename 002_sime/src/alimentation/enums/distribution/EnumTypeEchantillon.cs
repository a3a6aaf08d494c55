/*
 * Sample types, covering supply, offer and refusal sessions, single offers, refusals, refused
 * ingredients and ration consumption.
 */
namespace sime.alimentation.enums.distribution
{
    /// <summary>
    /// Type d'échantillon
    /// </summary>
    public enum EnumTypeEchantillon
    {
        approvisionnement,
        sessionOfferts,
        sessionRefus,
        offert,
        refus,
        refusIngredient,
        rationConsommations
    }
}
