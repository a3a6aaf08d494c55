/*
 * Display modes: creation, modification, duplication, use and viewing.
 */
namespace sime.alimentation.enums
{
    public enum EnumModeAffichage {
        creation,
        modification,
        duplication,
        utilisation,
        visualisation
    }
}
