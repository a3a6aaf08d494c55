/*
 * Runs the feeding module's database reads and writes through Spring's HibernateTemplate, using
 * HQL over the Usr, Site, Unite, Role and Utilisateur entities. Most lookups start from Usr rows,
 * which link a user to a site and a role and carry an end date. The "active" queries keep a row
 * when its DateFin equals default(DateTime), meaning open-ended, or falls after today. Every
 * method catches any exception and throws a plain System.Exception carrying the French
 * database-access prefix and the original message, so callers lose the original type. getUnites
 * reads the connected user and the super flag from Gestionnaire instead of taking parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Data.NHibernate.Generic.Support;
using Spring.Transaction.Interceptor;
using NHibernate.Linq;
using NHibernate;
using NHibernate.SqlCommand;
using sime.commun_alimentation.business;
using sime.commun.helper;

namespace sime.commun_alimentation.dao
{
    /// <summary>
    /// Internal, so code outside this assembly reaches these queries only through the
    /// ISimeCommunDAO interface.
    /// </summary>
    internal class SimeCommunDAOSpringNHibernate : HibernateDaoSupport, ISimeCommunDAO
    {
        /// <summary>
        /// The body is empty; only the read-only Transaction attribute is attached, so a call does
        /// nothing beyond what a transaction interceptor wraps around it.
        /// </summary>
        [Transaction(ReadOnly = true)]
        public void init()
        {
        }
        /// <summary>
        /// Closes the shared session factory if one is set. A null factory is left untouched.
        /// </summary>
        public void destroy()
        {
            if (this.SessionFactory != null)
                this.SessionFactory.Close();
        }

        /// <summary>
        /// SaveOrUpdate inserts a transient object or updates one NHibernate already knows. A
        /// failure surfaces only as the generic wrapped exception.
        /// </summary>
        public void save(Object objet)
        {
            try
            {

                HibernateTemplate.SaveOrUpdate(objet);

            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
        }
        /// <summary>
        /// Reports whether the save changed the object's hash code. It takes GetHashCode before and
        /// after SaveOrUpdate, returns false when the two match and true otherwise. For example, an
        /// entity whose hash depends on a generated id changes hash on its first save and yields
        /// true, while a stored entity keeps its hash and yields false.
        /// </summary>
        public Boolean saveIsNew(Object objet)
        {
            Boolean result = true;
            try
            {
                int hash= objet.GetHashCode();
                HibernateTemplate.SaveOrUpdate(objet);
                int hash2 = objet.GetHashCode();
                if (hash.Equals(hash2))
                    result = false;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Deletes through the template, with the same exception wrapping as save.
        /// </summary>
        public void delete(Object objet)
        {
            try
            {

                HibernateTemplate.Delete(objet);
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
        }
		/// <summary>
		/// Returns the factory's current session when that session is open. Otherwise it calls
		/// OpenSession, does not keep the session that call returns, and returns whatever
		/// GetCurrentSession gives afterwards.
		/// </summary>
		public ISession GetSession()
		{
			try
			{
				// When SessionFactory is null, the && makes the test false and the else branch
				// dereferences the null factory, so the NullReferenceException comes out as the
				// generic database error.
				if (this.SessionFactory != null && this.SessionFactory.GetCurrentSession().IsOpen) 
				{
					return SessionFactory.GetCurrentSession();
				}
				else
				{
					this.SessionFactory.OpenSession();
					return SessionFactory.GetCurrentSession();
				}
			}
			catch (System.Exception ex)
			{
				String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
			}
		}

        /// <summary>
        /// Super users get every Unite row. Other users get the units of the sites linked to them
        /// through Usr, with no end-date or NomBD filter. The result starts as an empty list, so a
        /// non-super user with no sites gets an empty list, not null.
        /// </summary>
        public List<Unite_Alimentation> getUnites()
        {
            List<Unite_Alimentation> result = new List<Unite_Alimentation>();
            try
            {
                List<Role_Alimentation> listeRole = getRolesByUser(Gestionnaire.UtilisateurConnecteAlimentation);
                if (Gestionnaire.IsSuper)
                {
                    result = HibernateTemplate.Find<Unite_Alimentation>("select u from Unite u") as List<Unite_Alimentation>;
                }
                else
                {
                    List<Site_Alimentation> sites = getSitesByUser(Gestionnaire.UtilisateurConnecteAlimentation);
                    // The HashSet folds units shared by several sites according to
                    // Unite_Alimentation's own equality, so three sites spread over two units give
                    // two entries. The order follows the set's enumeration, not the order of the
                    // sites.
                    HashSet<Unite_Alimentation> list = new HashSet<Unite_Alimentation>();
                    foreach (Site_Alimentation site in sites) 
                    {
                        list.Add(site.Unite);
                    }
                    result.AddRange(list);
				}
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Keeps only sites of the unit whose NomBD is set.
        /// </summary>
        public List<Site_Alimentation> getSitesByUnite(Unite_Alimentation unite)
        {
            List<Site_Alimentation> result = null;
            try
            {
                // The unit is bound as the positional parameter, so the comparison is on the
                // Site's Unite association.
                result = HibernateTemplate.Find<Site_Alimentation>("select s from Site s where s.Unite=? " +
                                                "and s.NomBD != null", new object[] { unite }) as List<Site_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Ignores end dates and NomBD, so any Usr row ever linking the user to a site counts. The
        /// distinct keyword stops a site from repeating when the user holds several roles on it.
        /// </summary>
        public List<Site_Alimentation> getSitesByUser(Utilisateur_Alimentation user)
        {
            List<Site_Alimentation> result = null;
            try {
                result = HibernateTemplate.Find<Site_Alimentation>("select distinct s.Site from Usr s where s.Utilisateur=?", new object[] { user }) as List<Site_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
		}
        /// <summary>
        /// Applies three conditions together: the site belongs to the unit, the site's NomBD is
        /// set, and the Usr row is active.
        /// </summary>
        public List<Site_Alimentation> getSitesByUniteEtUser(Unite_Alimentation unite, Utilisateur_Alimentation user)
        {
            List<Site_Alimentation> result = null;
            try
            {
                // new DateTime(1,1,1) equals default(DateTime), the value taken as "no end date".
                // A DateFin equal to today is dropped because the test is strictly greater,
                // tomorrow's date is kept, and the default value is kept.
                DateTime dateDefaut = new DateTime(1, 1, 1);
                DateTime today = DateTime.Today;
                result = HibernateTemplate.Find<Site_Alimentation>("select distinct s.Site from Usr s where s.Utilisateur=? " +
                                                "and s.Site.Unite=? and (s.DateFin = ? or s.DateFin > ?) " +
                                                "and s.Site.NomBD != null", new object[] { user, unite, dateDefaut, today }) as List<Site_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Returns the distinct non-null NomBD strings of the user's sites. Expired links count as
        /// well, since no end-date condition is applied.
        /// </summary>
        public List<String> getWsByUser(Utilisateur_Alimentation user)
        {
            List<String> result = null;
            try
            {
                result = HibernateTemplate.Find<String>("select distinct u.Site.NomBD from Usr u where u.Utilisateur=? " +
                                                "and u.Site.NomBD != null", new object[] { user }) as List<String>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Returns every role the user has had on any site, expired or not. The distinct keyword
        /// collapses the same role held on several sites.
        /// </summary>
        public List<Role_Alimentation> getRolesByUser(Utilisateur_Alimentation user)
        {
            List<Role_Alimentation> result = null;
            try
            {
                result = HibernateTemplate.Find<Role_Alimentation>("select distinct s.Role from Usr s where s.Utilisateur=?", new object[] { user }) as List<Role_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Same role query as getRolesByUser, restricted to Usr rows that are open-ended or end
        /// after today.
        /// </summary>
        public List<Role_Alimentation> getRolesActifByUser(Utilisateur_Alimentation user)
        {
            List<Role_Alimentation> result = null;
            try
            {
                DateTime dateDefaut = new DateTime(1, 1, 1);
                DateTime today = DateTime.Today;
                result = HibernateTemplate.Find<Role_Alimentation>("select distinct s.Role from Usr s where s.Utilisateur=? and (s.DateFin = ? or s.DateFin > ?)",
                                                 new object[] { user, dateDefaut, today }) as List<Role_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Returns every user ever linked to the site, for any role and any end date.
        /// </summary>
        public List<Utilisateur_Alimentation> getUtilisateursBySite(Site_Alimentation site)
        {
            List<Utilisateur_Alimentation> result = null;
            try
            {
                result = HibernateTemplate.Find<Utilisateur_Alimentation>("select distinct s.Utilisateur from Usr s where s.Site=?", new object[] { site }) as List<Utilisateur_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Returns the Usr link rows themselves, one for each row matching both user and site.
        /// There can be several when the user has more than one role there.
        /// </summary>
        public List<Usr_Alimentation> getUsrByUtilisateurEtSite(Utilisateur_Alimentation user, Site_Alimentation site)
        {
            List<Usr_Alimentation> result = null;
            try
            {
                result = HibernateTemplate.Find<Usr_Alimentation>("select u from Usr u where u.Utilisateur=? and u.Site=?",
                                                 new object[] { user, site }) as List<Usr_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Returns every role except the one whose Code is SUPER.
        /// </summary>
        public List<Role_Alimentation> getRoles()
        {
            List<Role_Alimentation> result = null;
            try
            {
                result = HibernateTemplate.Find<Role_Alimentation>("select r from Role r where r.Code != 'SUPER'") as List<Role_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Returns the user only when exactly one row has this Ldap value. Zero or several matches
        /// both give null.
        /// </summary>
        public Utilisateur_Alimentation getUtilisateurByLdap(String ldap)
        {
            List<Utilisateur_Alimentation> result = null;
            try
            {
                result = HibernateTemplate.Find<Utilisateur_Alimentation>("select u from Utilisateur u where u.Ldap=?", new object[] { ldap }) as List<Utilisateur_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            if (result.Count == 1)
            {
                return result[0];
            }
            else
                return null;
        }
        /// <summary>
        /// Returns the active users holding the ANIMALIER role code on the site, using the same
        /// open-ended or after-today end-date rule.
        /// </summary>
        public List<Utilisateur_Alimentation> getOperateursBySite(Site_Alimentation site)
        {
            List<Utilisateur_Alimentation> result = null;
            try
            {
                DateTime dateDefaut = new DateTime(1, 1, 1);
                DateTime today = DateTime.Today;
                result = HibernateTemplate.Find<Utilisateur_Alimentation>("select distinct s.Utilisateur from Usr s where s.Site=? "+
                                                "and s.Role.Code='ANIMALIER' and (s.DateFin = ? or s.DateFin > ?)",
                                                new object[] { site,dateDefaut,today }) as List<Utilisateur_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
        /// <summary>
        /// Same as getOperateursBySite, but for the GEST_PHARM role code.
        /// </summary>
        public List<Utilisateur_Alimentation> getRespoPharmBySite(Site_Alimentation site)
        {
            List<Utilisateur_Alimentation> result = null;
            try
            {
                DateTime dateDefaut = new DateTime(1, 1, 1);
                DateTime today = DateTime.Today;
                result = HibernateTemplate.Find<Utilisateur_Alimentation>("select distinct s.Utilisateur from Usr s where s.Site=? " +
                                                "and s.Role.Code='GEST_PHARM' and (s.DateFin = ? or s.DateFin > ?)",
                                                new object[] { site, dateDefaut, today }) as List<Utilisateur_Alimentation>;
            }
            catch (System.Exception ex)
            {
                String msg = "Erreur d'accès à la BD " + ex.Message;
                throw new System.Exception(String.Format(msg));
            }
            return result;
        }
    }
}
