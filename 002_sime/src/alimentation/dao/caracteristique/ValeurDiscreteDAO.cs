using sime.alimentation.business.caracteristique;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.caracteristique
{
    /// <summary>
    /// Gestionnaire d'accès aux données des valeurs discrètes.
    /// </summary>
    public sealed class ValeurDiscreteDAO : ParentDAO<ValeurDiscrete>, IValeurDiscreteDAO
    {
    }
}
