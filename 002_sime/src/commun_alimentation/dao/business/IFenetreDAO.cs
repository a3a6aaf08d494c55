/*
 * Adds to IParentDAO a single window listing, whose sort list may be left out and then defaults to
 * null.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business{

    public interface IFenetreDAO : IParentDAO<Fenetre>
    {
        #region Methodes

        IList<Fenetre> GetFenetres(IList<Tri> tris = null);

        #endregion
    }


}
