/*
 * Declares a persistence contract for the shared feeding-side data: base operations on untyped
 * objects, then lookups of units, sites, users, user records and roles. GetSession exposes the
 * NHibernate ISession, so callers can work on that session directly alongside the typed queries.
 */
using System.Collections.Generic;
using sime.commun_alimentation.business;
using NHibernate;

namespace sime.commun_alimentation.dao
{
    public interface ISimeCommunDAO
    {
        // Fonctions de la classe de base

        void save(object objet);
        bool saveIsNew(object objet);
        void delete(object objet);
        ISession GetSession();

        // Unite

        List<Unite_Alimentation> getUnites();

        // Site

        List<Site_Alimentation> getSitesByUnite(Unite_Alimentation unite);
        List<Site_Alimentation> getSitesByUser(Utilisateur_Alimentation user);
        /// <summary>
        /// Returns plain strings for a user, unlike the neighbouring site lookups, which return
        /// Site_Alimentation objects.
        /// </summary>
        List<string> getWsByUser(Utilisateur_Alimentation user);
        /// <summary>
        /// Takes a unit and a user together, where getSitesByUnite and getSitesByUser each take
        /// only one of them.
        /// </summary>
        List<Site_Alimentation> getSitesByUniteEtUser(Unite_Alimentation unite, Utilisateur_Alimentation user); 

        // Utilisateur

        List<Utilisateur_Alimentation> getUtilisateursBySite(Site_Alimentation site);
        List<Utilisateur_Alimentation> getOperateursBySite(Site_Alimentation site);
        List<Utilisateur_Alimentation> getRespoPharmBySite(Site_Alimentation site);
        Utilisateur_Alimentation getUtilisateurByLdap(string ldap);

        // Usr

        List<Usr_Alimentation> getUsrByUtilisateurEtSite(Utilisateur_Alimentation user, Site_Alimentation site);

        // Role

        List<Role_Alimentation> getRoles();
        List<Role_Alimentation> getRolesByUser(Utilisateur_Alimentation user);
        List<Role_Alimentation> getRolesActifByUser(Utilisateur_Alimentation user);
    }
}
