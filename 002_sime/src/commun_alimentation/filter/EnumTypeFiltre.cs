using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.dao.util;
using sime.commun_alimentation.services;

namespace sime.commun_alimentation.filter
{
    /// <summary>
    /// Types des filtres sur les animaux.
    /// </summary>
    public enum EnumTypeFiltre { animal, evenementSanitaire };
}
