/*
 * Passes user lookups to the shared simeCommunDao: by site, by Ldap identifier, and by site for
 * holders of a given active role (animal care or veterinary, pharmacy manager, hospital operator,
 * scientist).
 */
using System;
using System.Collections.Generic;
using sime.commun.business;


namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de UtilisateurDAO
    /// </summary>
    public class UtilisateurDAO:SuperDao
    {
     
        public List<Utilisateur> getUtilisateursBySite(Site site)
        {
            return simeCommunDao.getUtilisateursBySite(site);
        }

        public Utilisateur getUtilisateurByLdap(String ldap)
        {
            // Returns null when no user, or more than one user, has this Ldap value.
            return simeCommunDao.getUtilisateurByLdap(ldap);
        }

        public List<Utilisateur> getOperateursBySite(Site site)
        {
            return simeCommunDao.getOperateursBySite(site);
        }

        public List<Utilisateur> getRespoPharmBySite(Site site)
        {
            return simeCommunDao.getRespoPharmBySite(site);
        }

        public List<Utilisateur> getOperateursHopitalBySite(Site site)
        {
            return simeCommunDao.getOperateursHopitalBySite(site);
        }

        public List<Utilisateur> getScientifiquesBySite(Site site)
        {
            return simeCommunDao.getScientifiquesBySite(site);
        }

    }
}
