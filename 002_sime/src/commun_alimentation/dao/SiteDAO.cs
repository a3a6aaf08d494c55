/*
 * Forwards site lookups to simeCommunDao and adds one branch of its own, driven by the
 * Gestionnaire super flag.
 */
using System;
using System.Collections.Generic;
using sime.commun_alimentation.business;
using sime.commun.helper;

namespace sime.commun_alimentation.dao
{
    public class SiteDAO : SuperDao
    {
        public List<Site_Alimentation> getSitesByUnite(Unite_Alimentation unite) 
        {
            return simeCommunDao.getSitesByUnite(unite);
        }
        public List<String> getWsByUser(Utilisateur_Alimentation user)
        {
            return simeCommunDao.getWsByUser(user);
        }
        public List<Site_Alimentation> getSitesByUniteEtUser(Unite_Alimentation unite, Utilisateur_Alimentation user)
        {
            // Super users get every site of the unit that has a NomBD, and the user argument and
            // Usr end dates are ignored. Other users get only sites linked to them by an active
            // Usr row.
            if (Gestionnaire.IsSuper)
                return getSitesByUnite(unite);
            else
            return simeCommunDao.getSitesByUniteEtUser(unite, user);
        }
        public List<Site_Alimentation> getSitesByUser(Utilisateur_Alimentation user)
        {
            return simeCommunDao.getSitesByUser(user);
        }
    }
}
