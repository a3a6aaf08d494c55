/*
 * Data access shared across the application, built on NHibernate through Spring's
 * HibernateTemplate: saving and deleting objects, and HQL queries on units, sites, users, roles,
 * assignments and species. Most queries go through Usr rows, which link a user to a site and a
 * role and carry an end date. A row is active when its DateFin equals 1 January of year 1 or falls
 * after today. For users who are not super, site lists are narrowed by getSitesTravail to the
 * connected user's working site, which Gestionnaire provides. Data-access failures are rethrown as
 * a plain Exception whose message is a French prefix followed by the original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Data.NHibernate.Generic.Support;
using sime.commun.business;
using Spring.Transaction.Interceptor;
using sime.commun.helper;


namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de SimeCommunDAOSpringNHibernate
    /// </summary>
    class SimeCommunDAOSpringNHibernate: HibernateDaoSupport,ISimeCommunDAO
    {
        [Transaction(ReadOnly = true)]
        public void init() { }

        /// <summary>
        /// Closes the session factory held by the template, so this belongs at the end of the
        /// object's life. The null check lets the call pass when no factory was set.
        /// </summary>
        public void destroy()
        {
            if (this.HibernateTemplate.SessionFactory != null)
            {
                this.HibernateTemplate.SessionFactory.Close();
            }
        }

        /// <summary>
        /// SaveOrUpdate lets NHibernate choose between insert and update from the object's state.
        /// </summary>
        public void save(Object objet)
        {
            try
            {
                this.HibernateTemplate.SaveOrUpdate(objet);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
        }

        /// <summary>
        /// Returns true only when the object's hash code differs after SaveOrUpdate. The result
        /// therefore means "new" only if the entity's GetHashCode changes on its first save. For
        /// example, a hash of 17 before and 17 after gives false, and 17 before and 42 after gives
        /// true.
        /// </summary>
        public Boolean saveIsNew(Object objet)
        {
            Boolean retour = true;
            try
            {
                int h1 = objet.GetHashCode();
                this.HibernateTemplate.SaveOrUpdate(objet);
                int h2 = objet.GetHashCode();
                if (h1.Equals(h2)) retour = false;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return retour;
        }

        public void delete(Object objet)
        {
            try
            {
                this.HibernateTemplate.Delete(objet);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
        }

		/// <summary>Renvoie la session Hibernate courante</summary>
		public NHibernate.ISession GetSession()
        {
			try
			{
                // When SessionFactory is null, the calls below throw, and the catch turns that
                // into the prefixed Exception.
                if (HibernateTemplate.SessionFactory != null && HibernateTemplate.SessionFactory.GetCurrentSession().IsOpen)
                {
                    return HibernateTemplate.SessionFactory.GetCurrentSession();
                }

                // si la session n'est pas ouverte on l'initialise
                HibernateTemplate.SessionFactory.OpenSession();

                return HibernateTemplate.SessionFactory.GetCurrentSession();
            }
            catch (Exception e)
            {
				throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
        }

        /// <summary>
        /// A super user gets every unit. Other users get the distinct units of their active sites,
        /// after the working-site narrowing.
        /// </summary>
        public List<Unite> getUnites()
        {
            List<Unite> unites = new List<Unite>();
            try
            {
                List<Role> roles = getRolesByUser(Gestionnaire.UtilisateurConnecte);
                if (Gestionnaire.isSuper())
                {
                    unites = this.HibernateTemplate.Find<Unite>("select u from Unite u") as List<Unite>;
                }
                else
                {
                    List<Site> sites = getSitesByUser(Gestionnaire.UtilisateurConnecte);
                    sites = getSitesTravail(sites);
                    // The HashSet keeps a unit once when several sites share it, relying on
                    // Unite's Equals and GetHashCode. The resulting order follows the set, not the
                    // query.
                    HashSet<Unite> su = new HashSet<Unite>();
                    foreach (Site s in sites)
                    {
                        su.Add(s.Unite);
                    }
                    unites.AddRange(su);
                }
                

            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return unites;
        }

        /// <summary>
        /// Same query as the super-user branch of getUnites, with no user or working-site filter.
        /// </summary>
        public List<Unite> getToutestUnites()
        {
            List<Unite> unites = new List<Unite>();
            try
            {

                unites = this.HibernateTemplate.Find<Unite>("select u from Unite u") as List<Unite>;


            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return unites;
        }

        public List<Site> getSitesByUnite(Unite unite)
        {
            List<Site> sites = null;
            try
            {
                // Only sites with a NomBD are returned, the same condition
                // getTousLesSitesByUniteEtUser applies.
                sites = this.HibernateTemplate.Find<Site>("select s from Site s where s.Unite=? and s.NomBD != null", new object[] { unite }) as List<Site>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return sites;
        }

        /// <summary>
        /// If the connected user's working site is not multi-site, keeps only the sites equal to
        /// that site's GetSiteCommun() result; otherwise the list is returned as it is. For
        /// example, sites A, B and C with a single-site working site whose common site is B give
        /// [B]. It reads Gestionnaire.UtilisateurConnecteAlimentation on every call, so that must
        /// be set before any filtered site query runs.
        /// </summary>
        private List<Site> getSitesTravail(List<Site> sites)
        {
            if (!Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.IsMultiSites)
            {
                return sites.FindAll(s => s.Equals(Gestionnaire.UtilisateurConnecteAlimentation.SiteTravail.Site.GetSiteCommun()));
            }
            else return sites;
        }

        public List<Site> getSitesByUser(Utilisateur user)
        {
            List<Site> sites = null;
            try
            {
                // DateTime(1,1,1) matches rows whose DateFin holds that minimum value.
                // DateTime.Today has no time part, so a DateFin of today at midnight fails the
                // greater-than test and the row counts as expired.
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                sites = this.HibernateTemplate.Find<Site>("select distinct s.Site from Usr s where s.Utilisateur=? and (s.DateFin = ? or s.DateFin > ?)", new object[] { user, dmin, dNow }) as List<Site>;
                // Active sites of the user, then narrowed to the working site; getUnites applies
                // the same narrowing once more, which changes nothing.
                sites = getSitesTravail(sites);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
            return sites;
        }

        public List<Site> getSitesByUniteEtUser(Unite unite, Utilisateur user)
        {    
            // Narrows the unit's active sites for the user to the working site;
            // getTousLesSitesByUniteEtUser stops before this step.
            return getSitesTravail(getTousLesSitesByUniteEtUser(unite, user));
        }

        public List<Site> getTousLesSitesByUniteEtUser(Unite unite, Utilisateur user)
        {
            List<Site> sites = null;
            try
            {
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                // Active assignments of the user on sites that belong to the given unit and have a
                // NomBD.
                sites = this.HibernateTemplate.Find<Site>("select distinct s.Site from Usr s where s.Utilisateur=? and s.Site.Unite=? and (s.DateFin = ? or s.DateFin > ?) and s.Site.NomBD != null", new object[] { user, unite, dmin, dNow }) as List<Site>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
            return sites;
        }

        public List<string> getWsByUser(Utilisateur user)
        {
            List<String> sites = null;
            try
            {
                // Distinct NomBD values of every site assigned to the user, with no DateFin test,
                // so expired assignments still contribute.
                sites = this.HibernateTemplate.Find<string>("select distinct u.Site.NomBD from Usr u where u.Utilisateur=? and u.Site.NomBD != null", new object[] { user }) as List<string>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
            return sites;
        }

        public List<Role> getRolesByUser(Utilisateur user)
        {
            List<Role> roles = null;
            try
            {
                // All roles ever assigned, expired ones included; getRolesActifByUser adds the
                // DateFin condition.
                roles = this.HibernateTemplate.Find<Role>("select distinct s.Role from Usr s where s.Utilisateur=?", new object[] { user }) as List<Role>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
            return roles;
        }


        public List<Role> getRolesActifByUser(Utilisateur user)
        {
            List<Role> roles = null;
            try
            {
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                roles = this.HibernateTemplate.Find<Role>("select distinct s.Role from Usr s where s.Utilisateur=? and (s.DateFin = ? or s.DateFin > ?)", new object[] { user, dmin, dNow }) as List<Role>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
            return roles;
        }

        public List<Utilisateur> getUtilisateursBySite(Site site)
        {
            List<Utilisateur> utilisateurs = null;
            try
            {
                utilisateurs = this.HibernateTemplate.Find<Utilisateur>("select distinct s.Utilisateur from Usr s where s.Site=?", new object[] { site }) as List<Utilisateur>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return utilisateurs;
        }

        public List<Usr> getUsrByUtilisateurEtSite(Utilisateur user, Site site)
        {
            List<Usr> usrs = null;
            try
            {
                usrs = this.HibernateTemplate.Find<Usr>("select u from Usr u where u.Utilisateur=? and u.Site=?", new object[] { user, site }) as List<Usr>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return usrs;
        }

        public List<Role> getRoles()
        {
            List<Role> roles = null;
            try
            {
                // Every role except the one whose code is SUPER.
                roles = this.HibernateTemplate.Find<Role>("select r from Role r where r.Code != 'SUPER'") as List<Role>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return roles;
        }

        public Utilisateur getUtilisateurByLdap(String ldap)
        {
            List<Utilisateur> users = null;
            try
            {
                users = this.HibernateTemplate.Find<Utilisateur>("select u from Utilisateur u where u.Ldap=?", new object[] { ldap }) as List<Utilisateur>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            // Returns the user only when exactly one row has this Ldap value; zero or several
            // matches both give null.
            if (users.Count == 1) return users[0];
            return null;
        }

        public List<Utilisateur> getOperateursBySite(Site site)
        {
            List<Utilisateur> utilisateurs = null;
            try
            {
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                // Users with an active ANIMALIER or VETO assignment on the site; distinct keeps a
                // user who holds both roles only once.
                utilisateurs = this.HibernateTemplate.Find<Utilisateur>("select distinct s.Utilisateur from Usr s where s.Site=? and (s.Role.Code='ANIMALIER' or s.Role.Code='VETO') and (s.DateFin = ? or s.DateFin > ?)", new object[] { site, dmin, dNow }) as List<Utilisateur>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return utilisateurs;
        }

        public List<Utilisateur> getRespoPharmBySite(Site site)
        {
            List<Utilisateur> utilisateurs = null;
            try
            {
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                // Same pattern as getOperateursBySite, restricted to the single role code
                // GEST_PHARM.
                utilisateurs = this.HibernateTemplate.Find<Utilisateur>("select distinct s.Utilisateur from Usr s where s.Site=? and s.Role.Code='GEST_PHARM' and (s.DateFin = ? or s.DateFin > ?)", new object[] { site, dmin, dNow }) as List<Utilisateur>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return utilisateurs;
        }

        public List<Utilisateur> getOperateursHopitalBySite(Site site)
        {
            List<Utilisateur> utilisateurs = null;
            try
            {
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                // Active OP_HOPITAL assignments on the site only.
                utilisateurs = this.HibernateTemplate.Find<Utilisateur>("select distinct s.Utilisateur from Usr s where s.Site=? and s.Role.Code='OP_HOPITAL' and (s.DateFin = ? or s.DateFin > ?)", new object[] { site, dmin, dNow }) as List<Utilisateur>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return utilisateurs;
        }

        public List<Utilisateur> getScientifiquesBySite(Site site)
        {
            List<Utilisateur> utilisateurs = null;
            try
            {
                DateTime dmin = new DateTime(1, 1, 1);
                DateTime dNow = System.DateTime.Today;
                // Active SCIENTI assignments on the site only.
                utilisateurs = this.HibernateTemplate.Find<Utilisateur>("select distinct s.Utilisateur from Usr s where s.Site=? and s.Role.Code='SCIENTI' and (s.DateFin = ? or s.DateFin > ?)", new object[] { site, dmin, dNow }) as List<Utilisateur>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return utilisateurs;
        }

        public List<Espece> getEspeces()
        {
            List<Espece> liste = null;
            try
            {
                liste = this.HibernateTemplate.Find<Espece>("select e from Espece e") as List<Espece>;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }

            return liste;
        }

        public Espece getEspeceByCode(String code)
        {
            Espece espece = null;
            try
            {
                List<Espece> liste = this.HibernateTemplate.Find<Espece>("select e from Espece e where e.Code=?", new object[] { code }) as List<Espece>;
                // Returns null unless exactly one species has the code, so a duplicated code reads
                // as absent.
                if (liste != null && liste.Count == 1)
                    espece = liste[0];
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + e.Message));
            }
            return espece;
        }
    }
}
