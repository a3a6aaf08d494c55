using System.Collections.Generic;

using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;

namespace sime.alimentation.dao.distribution
{
    /// <summary>
    /// Gestionnaire d'accès aux données des offerts prévisionnels.
    /// </summary>
    public sealed class OffertPrevisionnelDAO : ParentDAO<OffertPrevisionnel>, IOffertPrevisionnelDAO
    {
        /// <summary>
        /// Récupère la liste des offerts prévisionnels qui correspondent aux vérificateurs donnés.
        /// </summary>
        /// <param name="conditions">Les vérificateurs.</param>
        /// <returns>La liste des offerts prévisionnels.</returns>
        public IList<OffertPrevisionnel> GetOffertsPrevisionnels(params ICondition[] conditions)
        {
            // No relations and no order are applied. With no conditions, the array is empty.
            return CommunDAO.GetObjects<OffertPrevisionnel>(conditions, null);
        }

        /// <summary>
        /// Enregistre la liste des offerts prévisionnels.
        /// </summary>
        /// <param name="offertsPrevisionnels">Une liste d'offerts prévisionnels à enregistrer.</param>
        public void Enregistrer(ISet<OffertPrevisionnel> offertsPrevisionnels)
        {
            // Each offer is saved on its own in the set's enumeration order. A failure partway
            // leaves the earlier ones already handed to the session.
            foreach (OffertPrevisionnel offertPrevisionnel in offertsPrevisionnels)
            {
                // Saving is delegated to the base class for each element, one at a time.
                SaveIsNew(offertPrevisionnel);
            }
        }
    }
}
