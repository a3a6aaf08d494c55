/*
 * Queries users: by directory login, by the sites they are assigned to through Affectation, and
 * their per-site entries of type Usr_Alimentation. Each method builds ConditionEgal filters on
 * property names and hands them to CommunDAO.
 */
using log4net;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;
using NHibernate.Criterion;
using Spring.Context.Support;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using sime.commun.helper;

namespace sime.commun_alimentation.dao.business
{
    public class UtilisateurDAO_ : ParentDAO<Utilisateur_Alimentation>, IUtilisateurDAO
    {
        /// <summary>
        /// Results are put into a HashSet so that repeats, for example from loaded relations, count
        /// once. A user is returned only when exactly one distinct match remains. Zero or several
        /// matches give null, so callers must handle null.
        /// </summary>
        public Utilisateur_Alimentation GetUtilisateurByLdap(string ldap, params Relation[] relations)
        {
            IList<ICondition> conditions = new List<ICondition>() { new ConditionEgal(Utilisateur_Alimentation.CHAMP_LDAP, ldap) };
            ISet<Utilisateur_Alimentation> utilisateurs =
                new HashSet<Utilisateur_Alimentation>(CommunDAO.GetObjects<Utilisateur_Alimentation>(conditions, relations, null));
            return utilisateurs.Count == 1 ? utilisateurs.First() : null;
        }

        /// <summary>
        /// The condition applies to Affectation's Site field, and Affectation's Utilisateur
        /// property names the users returned. A user with several assignments on the site may
        /// therefore be reached more than once, depending on CommunDAO.
        /// </summary>
        public IList<Utilisateur_Alimentation> GetUtilisateurs(Site_Alimentation site)
        {
            IList<ICondition> conditions = new List<ICondition>() { new ConditionEgal(Affectation.CHAMP_SITE, site) };
            return CommunDAO.GetObjects<Utilisateur_Alimentation, Affectation>(true, Affectation.CHAMP_UTILISATEUR,
                conditions, null);
        }

        /// <summary>
        /// Property names are derived on each call from lambdas on Usr_Alimentation rather than
        /// from static constants. Both conditions must hold: the given user on the given site.
        /// </summary>
        public IList<Usr_Alimentation> GetAffectations(Utilisateur_Alimentation utilisateur, Site_Alimentation site)
        {
            string UTILISATEUR = Utilitaire.GetPropertyName<Usr_Alimentation, Utilisateur_Alimentation>(u => u.Utilisateur);
            string SITE = Utilitaire.GetPropertyName<Usr_Alimentation, Site_Alimentation>(u => u.Site);
            IList<ICondition> conditions = new List<ICondition>() { new ConditionEgal(UTILISATEUR, utilisateur), new ConditionEgal(SITE, site) };
            return CommunDAO.GetObjects<Usr_Alimentation>(conditions, null);
        }
    }
}
