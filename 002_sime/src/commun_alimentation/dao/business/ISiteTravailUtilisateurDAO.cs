using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.dao.business{

    /// <summary>
    /// Interface du DAO de la BD distante associé aux sites de travail des utilisateurs.
    /// </summary>
    public interface ISiteTravailUtilisateurDAO : IParentDAO<SiteTravailUtilisateur>
    {
        #region Methodes

        /// <summary>
        /// Returns one work site link, so the conditions should match at most one row; the
        /// relations are loaded with it.
        /// </summary>
        SiteTravailUtilisateur GetSiteTravailUtilisateur(IList<ICondition> conditions, IList<Relation> relations);

        #endregion
    }
}
