/*
 * Selects the quantity a consumption display shows: offered, refused or consumed.
 */
namespace sime.alimentation.enums.distribution
{
    public enum EnumTypeAffichageConsommation
    {
        offert,
        refus,
        consomme
    }
}
