/*
 * Saves sets of Refus records by passing each one to CommunDAO.SaveIsNew.
 */
using NHibernate;
using sime.alimentation.business.distribution.offertRefus;
using sime.commun_alimentation.dao.util;
using System.Collections.Generic;

namespace sime.alimentation.dao.distribution
{
    public sealed class RefusDAO : ParentDAO<Refus>, IRefusDAO
    {

        #region Methods
        //K7_6037 21/10/2015 Ajout de la méthode d'enregistrement des refus
        public void Enregistrer(ISet<Refus> refus)
        {
            // Records are saved one at a time in the set's enumeration order, and an empty set
            // saves nothing.
            foreach (Refus r in refus)
            {
                    CommunDAO.SaveIsNew(r);
            }

        }
        #endregion
    }
}
