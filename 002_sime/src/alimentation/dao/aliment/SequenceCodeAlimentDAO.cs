using System.Collections.Generic;

using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.aliment
{
    /// <summary>
    /// Gestionnaire d'accès aux données des séquences de codes des aliments.
    /// </summary>
    public class SequenceCodeAlimentDAO : ParentDAO<SequenceCodeAliment>, ISequenceCodeAlimentDAO
    {
        /// <summary>
        /// Récupère la séquence de code détentant les conditions spécifiées.
        /// </summary>
        /// <param name="conditions">Les conditions à appliquer pour filtrer les résultats.</param>
        /// <returns>La séquence de code.</returns>
        public SequenceCodeAliment GetSequenceCodeAliment(params ICondition[] conditions)
        {
            // The site is always loaded with the sequence.
            IList<Relation> relations = new List<Relation> { new Relation(SequenceCodeAliment.CHAMP_SITE) };
            // This returns a single object, so the conditions are expected to match at most one
            // sequence.
            return CommunDAO.GetObject<SequenceCodeAliment>(conditions, relations);
        }
    }
}
