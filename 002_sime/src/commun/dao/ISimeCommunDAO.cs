using System;
using System.Collections.Generic;
using sime.commun.business;
using System.Windows;
using sime.commun.helper;
using Spring.Context.Support;
using Spring.Context;
using sime.commun_alimentation.dao.util;

namespace sime.commun.dao
{
    public interface ISimeCommunDAO
    {
        /// <summary>
        /// Untyped persistence helpers working on any mapped entity.
        /// </summary>
        void save(Object objet);
        /// <summary>
        /// Returns whether the object was newly inserted rather than updated.
        /// </summary>
        bool saveIsNew(Object objet);
        void delete(Object objet);

        /// <summary>
        /// Exposes the underlying NHibernate session so callers can run their own queries.
        /// </summary>
        NHibernate.ISession GetSession();

        //
        //  RECUPERER LES UNITES
        //
        List<Unite> getUnites();

        /// <summary>
        /// The list of all units, as opposed to getUnites above.
        /// </summary>
        List<Unite> getToutestUnites();

        //
        // RECUPERER LES SITES
        //
        List<Site> getSitesByUnite(Unite unite);

        //
        // RECUPERER LES SITES D'UN UTILISATEUR
        //
        List<Site> getSitesByUser(Utilisateur user);

        //
        //  RECUPERER LES WS D'UN UTILISATEUR
        //
        List<String> getWsByUser(Utilisateur user);

        //
        //  RECUPERER LES SITES EN FONCTION DE L'UNITE ET DE L'UTILISATEUR
        //
        List<Site> getSitesByUniteEtUser(Unite unite, Utilisateur user);

        //
        //  RECUPERER TOUS LES SITES EN FONCTION DE L'UNITE ET DE L'UTILISATEUR
        //
        List<Site> getTousLesSitesByUniteEtUser(Unite unite, Utilisateur user);

        //
        //  RECUPERER LES UTILISATEURS ACTIFS PAR SITES
        //
        List<Utilisateur> getUtilisateursBySite(Site site);

        //
        //  RECUPERER LES UTILISATEURS ACTIFS PAR SITES D'UN PROFIL OPERATEUR
        //
        List<Utilisateur> getOperateursBySite(Site site);

        //
        //  RECUPERER LES UTILISATEURS ACTIFS PAR SITES D'UN PROFIL RESPO_PHARMACIE
        //
        List<Utilisateur> getRespoPharmBySite(Site site);

        //
        //  RECUPERER LES UTILISATEURS ACTIFS PAR SITES D'UN PROFIL OPERATEUR_HOPITAL
        //
        List<Utilisateur> getOperateursHopitalBySite(Site site);

        //
        //  RECUPERER LES UTILISATEURS ACTIFS PAR SITES ET PROFIL SCIENTIFIQUE
        //
        List<Utilisateur> getScientifiquesBySite(Site site);

        //
        //  RECUPERER UN UTILISATEUR A PARTIR DE SONT LDAP
        //
        Utilisateur getUtilisateurByLdap(string ldap);

        //
        // RECUPERER UN USR A PARTIR D'UN UTILISATEUR ET UN SITE
        //
        List<Usr> getUsrByUtilisateurEtSite(Utilisateur user, Site site);

        //
        //  RECUPERER LES ROLES
        //
        List<Role> getRoles();

        //
        //  RECUPERER LES ROLES POUR UN UTILISATEUR
        //
        List<Role> getRolesByUser(Utilisateur user);

        //
        //  RECUPERER LES ROLES ACTIFS POUR UN UTILISATEUR
        //
        List<Role> getRolesActifByUser(Utilisateur user);

        //
        //  RECUPERER LES ESPECES
        //
        List<Espece> getEspeces();

        //
        //  RECUPERER L'ESPECE A PARTIR DE SON CODE
        //
        Espece getEspeceByCode(string code);
    }
}
