#region Références

using sime.alimentation.business.numerotation;
using sime.commun_alimentation.dao.util;

#endregion Références

namespace sime.alimentation.dao.numerotation
{
    /// <summary>
    /// Gère les accès aux données des numéros d'aliments.
    /// </summary>
    public sealed class NumeroAlimentDAO : ParentDAO<NumeroAliment>, INumeroAlimentDAO
    {
    }
}
