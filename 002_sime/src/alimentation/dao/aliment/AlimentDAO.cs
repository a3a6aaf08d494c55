using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Gestionnaire d'accès aux données des aliments.
    /// </summary>
    public sealed class AlimentDAO : ParentDAO<Aliment>, IAlimentDAO
    {
    }
}
