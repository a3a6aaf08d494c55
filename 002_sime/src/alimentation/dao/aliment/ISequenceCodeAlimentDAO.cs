using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Interface de la gestion de la sequence de code Aliment
    /// </summary>
    public interface ISequenceCodeAlimentDAO : IParentDAO<SequenceCodeAliment>
    {
        /// <summary>
        /// Retourne une sequence de code Aliment par les conditions
        /// </summary>
        /// <param name="conditions">Conditions</param>
        SequenceCodeAliment GetSequenceCodeAliment(params ICondition[] conditions);
    }
}
