/*
 * Lists every window through an injected DAO, sorted by full name.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.services
{
    public class FenetreService : IFenetreService
    {
        /// <summary>
        /// Nothing in this class assigns it, so it must be set from outside before GetFenetres
        /// runs.
        /// </summary>
        private IFenetreDAO FenetreDAO { get; set; }

        public IList<Fenetre> GetFenetres()
        {
            Tri triFenetre = new Tri(Fenetre.CHAMP_FULL_NAME);
            IList<Tri> tris = new List<Tri>{triFenetre};
            return FenetreDAO.GetFenetres(tris);
        }
    }
}
