/*
 * Thin pass-through to simeCommunDao for user lookups: by site, by Ldap value, and by active role
 * on a site (ANIMALIER or GEST_PHARM). getUtilisateurByLdap yields null unless exactly one user
 * matches.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;

namespace sime.commun_alimentation.dao
{
    public class UtilisateurDAO : SuperDao
    {
        public List<Utilisateur_Alimentation> getUtilisateursBySite(Site_Alimentation site)
        {
            return simeCommunDao.getUtilisateursBySite(site);
        }
        public Utilisateur_Alimentation getUtilisateurByLdap(String ldap)
        {
            return simeCommunDao.getUtilisateurByLdap(ldap);
        }
        public List<Utilisateur_Alimentation> getOperateursBySite(Site_Alimentation site)
        {

            return simeCommunDao.getOperateursBySite(site);
        }
        public List<Utilisateur_Alimentation> getRespoPharmBySite(Site_Alimentation site)
        {

            return simeCommunDao.getRespoPharmBySite(site);
        }
    }
}
