/*
 * Generic NHibernate data access built on Spring's HibernateDaoSupport: it reads entities by id,
 * by condition lists or all at once, saves, deletes and bulk-inserts them. Reads with conditions,
 * relations or sorts are turned into an HQL string by GetRequeteSelect, rooted at alias T, which
 * appends LEFT JOIN FETCH clauses, a WHERE part and an ORDER BY part, then run through
 * HibernateTemplate.Find with positional parameters. Relations are processed first because they
 * add their own sorts and conditions, under new aliases, to the lists the later parts read. Errors
 * from save, delete and session access are rethrown as a plain Exception carrying the original
 * message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using NHibernate;
using Spring.Data.NHibernate.Generic;
using Spring.Data.NHibernate.Generic.Support;
using Spring.Transaction.Interceptor;
using sime.commun_alimentation.draverex;
namespace sime.commun_alimentation.dao.util
{
    public class CommunDAO : HibernateDaoSupport, ICommunDAO
    {
        #region Constructeurs
        [Transaction(ReadOnly = true)]
        public void Init()
        {

        }

        public void Destroy()
        {
            // Closes the shared session factory when one exists; after that no session can be
            // opened from it.
            if (base.HibernateTemplate.SessionFactory != null)
            {
                base.HibernateTemplate.SessionFactory.Close();
            }
        }
        #endregion

        #region Objet type() Get
        public T GetObject<T>(int id)
        {
            // Direct lookup by primary key through HibernateTemplate.Get, without building a
            // query.
            return base.HibernateTemplate.Get<T>(id);
        }
        #endregion

        #region Objet type(relations) Get
        public T GetObject<T>(int id, IList<Relation> relations)
        {
            // The id becomes an equality condition on Id so the relations can be fetched in the
            // same query.
            IList<ICondition> conditions = new List<ICondition>() {
                new ConditionEgal("Id", id)
            };
            // Expects at least one row and returns the first; fetch joins can repeat the root row,
            // and only the first of them is returned.
            return GetObjects<T>(conditions, relations)[0];
        }
        #endregion

        #region Objet type(conditions) Get
        public T GetObject<T>(params ICondition[] conditions)
        {
            // Distinct relies on Equals, which for the entities here compares Id, to fold repeated
            // rows into one; zero or several distinct results both give default(T), so a caller
            // cannot tell none from ambiguous.
            IEnumerable<T> objets = GetObjects<T>(conditions).Distinct();
            return objets.Count() == 1 ? objets.First() : default(T);
        }
        #endregion

        #region Objet type(conditions, relations) Get
        public T GetObject<T>(IList<ICondition> conditions, IList<Relation> relations)
        {
            // Same single-result rule as above, with the relations fetched in the query.
            IEnumerable<T> objets = GetObjects<T>(conditions, relations).Distinct();
            return objets.Count() == 1 ? objets.First() : default(T);
        }
        #endregion

        #region Liste type(conditions) Get
        public IList<T> GetObjects<T>(IList<ICondition> conditions, IList<Tri> tris = null)
        {
            // Passes null relations, so no joins are added.
            return GetObjects<T>(conditions, null, tris);
        }
        #endregion

        #region Liste type(conditions, relations) Get
        public IList<T> GetObjects<T>(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            IList<object> parametres;
            string requete = GetRequeteSelect<T>(conditions, relations, tris, out parametres);
            return GetObjects<T>(requete, parametres);
        }

        public IList<TypeSelect> GetObjects<TypeSelect, TypeFrom>(bool distinct, string champ, IList<ICondition> conditions, IList<Tri> tris = null)
        {
            return GetObjects<TypeSelect, TypeFrom>(distinct, champ, conditions, null, tris);
        }

        public IList<TypeSelect> GetObjects<TypeSelect, TypeFrom>(bool distinct, string champ, IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris = null)
        {
            string requete = "";
            if (!string.IsNullOrWhiteSpace(champ))
            {
                // Prefixes a projection on the root alias; example: distinct true and champ Nom
                // give 'select distinct T.Nom FROM TypeFrom T ...'. A blank champ leaves a plain
                // FROM query, so whole TypeFrom rows come back and TypeSelect must match them.
                requete += "select " + (distinct ? "distinct " : "") + ALIAS_FROM + "." + champ + " ";
            }
            IList<object> parametres;
            requete += GetRequeteSelect<TypeFrom>(conditions, relations, tris, out parametres);
            return GetObjects<TypeSelect>(requete, parametres);
        }
        #endregion

        #region Liste type() Get
        public IList<T> GetAll<T>(IList<Tri> tris = null)
        {
            // Without sorts all rows come from LoadAll; with sorts the call goes through the
            // relations overload with null relations so an ORDER BY can be built.
            return tris == null ? base.HibernateTemplate.LoadAll<T>() : GetAll<T>(null, tris);
        }
        #endregion

        #region Liste type(relations) Get
        public IList<T> GetAll<T>(IList<Relation> relations, IList<Tri> tris = null)
        {
            return GetObjects<T>(GetRequeteSelect<T>(relations, tris));
        }
        #endregion

        public bool SaveIsNew(Object objet)
        {
            /**
             * Après un Save or Update on teste l'identifiant
             * Si le save or update est un save (sa veut dire une création de la part de l'utilisateur)
             * le hashcode est égale à l'identifiant avant l'enregistrement (car les autres champs peuvent être null)
             * Après l'enregistrement, l'identifiant prend une nouvelle valeur -> donc pas égale à l'ancien
             * Dans le cas d'un update, l'identifiant est le même lorsqu'il n'a pas changé
             * Et donc, il est égale au hashcode
             * On peut se reposer sur cette logique
             */
            Boolean resultat = true;
            try
            {
                // Objects that are not DRAVEREXBusinessBD fall back to their hash code as the
                // identity compared before and after the save.
                long identifiant = (objet is DRAVEREXBusinessBD) ? ((DRAVEREXBusinessBD)objet).Id : objet.GetHashCode();
                base.HibernateTemplate.SaveOrUpdate(objet);
                long identifiantAfterSave = (objet is DRAVEREXBusinessBD) ? ((DRAVEREXBusinessBD)objet).Id : objet.GetHashCode();
                // Example: a new entity has Id 0 before and, say, 12 after SaveOrUpdate, giving
                // true; an existing entity with Id 12 keeps 12, giving false.
                resultat = !(identifiant == identifiantAfterSave);
            }
            catch (Exception exception)
            {
                // Any failure is rewrapped, so callers lose the original exception type and see
                // only its message.
                throw new Exception(string.Format("Erreur d'accès à la BD " + exception.Message));
            }
            return resultat;
        }
        #region DAO insert Batch
        public void InsertBatch<T>(IList<T> objets, BackgroundWorker backgroundWorker = null)
        {
            // A stateless session inserts each object without a first-level cache, inside one
            // transaction for the whole list.
            using (var statefulSession = base.HibernateTemplate.SessionFactory.OpenStatelessSession())
            {
                using (var transaction = statefulSession.BeginTransaction())
                {
                    Timer timer = null;
                    Boolean rollback = false;
                    try
                    {
                        ReportProgressParameters parameters = new ReportProgressParameters(backgroundWorker);
                        // The timer starts at once and fires every 15 milliseconds on a
                        // thread-pool thread, pushing the current count to the worker while the
                        // loop runs.
                        timer = new Timer(ReportProgress, parameters, 0, 15);
                        foreach (T objet in objets)
                        {
                            // Cancellation stops the loop and marks the whole batch for rollback,
                            // so nothing from this call is kept.
                            if (backgroundWorker != null && backgroundWorker.CancellationPending)
                            {
                                rollback = true;
                                break;
                            }
                            else
                            {
                                statefulSession.Insert(objet);
                                // ProgressPercentage counts inserted objects, one per insert,
                                // rather than a share of the list size.
                                parameters.ProgressPercentage += 1;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Marks rollback before rethrowing so the finally block undoes every
                        // insert made so far.
                        rollback = true;
                        throw exception;
                    }
                    finally
                    {
                        // The timer is stopped first, then the transaction is ended once: rolled
                        // back on cancellation or error, committed otherwise.
                        if (timer != null)
                        {
                            timer.Dispose();
                        }
                        if (rollback)
                        {
                            transaction.Rollback();
                        }
                        else
                        {
                            transaction.Commit();
                        }
                    }
                }
            }
        }
        #endregion

        public void Delete(Object objet)
        {
            try
            {
                // Deletes through the template and rewraps any error the same way as SaveIsNew.
                base.HibernateTemplate.Delete(objet);
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format("Erreur d'accès à la BD " + exception.Message));
            }
        }
        #region Getteurs & Setteurs

        public ISession GetSession()
        {
            try
            {
                // Reuses the current session when it is open; otherwise opens and returns a new
                // session.
                if (base.HibernateTemplate.SessionFactory != null && base.HibernateTemplate.SessionFactory.GetCurrentSession().IsOpen)
                {
                    return base.HibernateTemplate.SessionFactory.GetCurrentSession();
                }
                else
                {
                    return base.HibernateTemplate.SessionFactory.OpenSession();
                }
            }
            catch (Exception exception)
            {
                // Failures in either branch, including from GetCurrentSession, are rewrapped with
                // the message only.
                throw new Exception(string.Format("Erreur d'accès à la BD " + exception.Message));
            }
        }
        #endregion
        #region Méthodes auxiliaires
        #region Permet d'obtenir une requête SELECT
        /// <summary>
        /// Root alias of every generated query; the projection in GetObjects and sorts without an
        /// alias refer to it.
        /// </summary>
        private const string ALIAS_FROM = "T";

        /// <summary>
        /// Operators for joining conditions; the WHERE part passes AND for the top-level list.
        /// </summary>
        public const string OPERATEUR_ET = "AND";
        public const string OPERATEUR_OU = "OR";

        private string GetRequeteSelect<TypeFrom>(IList<Relation> relations, IList<Tri> tris)
        {
            IList<object> parametres;
            return GetRequeteSelect<TypeFrom>(null, relations, tris, out parametres);
        }

        private string GetRequeteSelect<TypeFrom>(IList<ICondition> conditions, IList<Tri> tris, out IList<object> parametres)
        {
            return GetRequeteSelect<TypeFrom>(conditions, null, tris, out parametres);
        }

        private string GetRequeteSelect<TypeFrom>(IList<ICondition> conditions, IList<Relation> relations, IList<Tri> tris, out IList<object> parametres)
        {
            string alias = ALIAS_FROM;
            // Null lists become empty ones so relations can append their sorts and conditions to
            // them.
            if (conditions == null)
            {
                conditions = new List<ICondition>();
            }
            if (tris == null)
            {
                tris = new List<Tri>();
            }
            // Example: for TypeNumero with one relation Especes, the text starts 'FROM TypeNumero
            // T LEFT JOIN FETCH T.Especes T_1'.
            string requete = "FROM " + typeof(TypeFrom).Name + " " + alias;
            requete += GetPartieRequeteRelations(relations, alias, ref tris, ref conditions);
            requete += GetPartieRequeteConditions(conditions, alias, out parametres);
            requete += GetPartieRequeteTris(tris, alias);
            return requete;
        }

        private string GetPartieRequeteRelations(IList<Relation> relations, string alias, ref IList<Tri> tris, ref IList<ICondition> conditions)
        {
            string requeteRelations = "";
            if (relations != null && relations.Count > 0)
            {
                int indice = 0;
                foreach (Relation relation in relations)
                {
                    if (relation != null)
                    {
                        string nouvelAlias;
                        // Each relation gets an alias built from its parent's alias plus a counter
                        // that restarts at each level: relations A (with sub-relation B) and C get
                        // T_1, T_1_1 and T_2.
                        requeteRelations += " LEFT JOIN FETCH " + alias + "." + relation.Nom + " " + (nouvelAlias = alias + "_" + (++indice));
                        if (relation.Tri != null)
                        {
                            // The relation's sort is retargeted to the join alias and added to the
                            // shared list, which also changes the caller's list and the Tri object
                            // itself.
                            relation.Tri.Alias = nouvelAlias;
                            tris.Add(relation.Tri);
                        }
                        if (relation.SousRelations != null && relation.SousRelations.Length > 0)
                        {
                            requeteRelations += GetPartieRequeteRelations(relation.SousRelations, nouvelAlias, ref tris, ref conditions);
                        }
                        if (relation.Conditions != null && relation.Conditions.Length > 0)
                        {
                            foreach (ICondition condition in relation.Conditions)
                            {
                                if (condition != null)
                                {
                                    // Relation conditions are rebound to the join alias and added
                                    // to the top-level list, so they are joined with AND to the
                                    // others.
                                    condition.Alias = nouvelAlias;
                                    conditions.Add(condition);
                                }
                            }
                        }
                    }
                }
            }
            return requeteRelations;
        }

        private string GetPartieRequeteConditions(IList<ICondition> conditions, string alias, out IList<object> parametres)
        {
            string requeteConditions = AbstractCondition.GetPartieRequete(conditions, alias, OPERATEUR_ET, false, out parametres);
            if (!string.IsNullOrWhiteSpace(requeteConditions))
            {
                // WHERE is added only when the condition text is not blank.
                requeteConditions = " WHERE " + requeteConditions;
            }
            return requeteConditions;
        }

        private string GetPartieRequeteTris(IList<Tri> tris, string alias)
        {
            string requeteTris = "";
            if (tris != null && tris.Count > 0)
            {
                string debut = " ORDER BY ";
                foreach (Tri tri in tris)
                {
                    if (tri != null)
                    {
                        // A sort with no alias applies to the root alias; the first sort opens
                        // ORDER BY and later ones are separated by commas, e.g. ' ORDER BY T.Nom,
                        // T_1.Nom'.
                        string aliasTri = String.IsNullOrWhiteSpace(tri.Alias) ? alias : tri.Alias;
                        requeteTris += debut + aliasTri + "." + tri.Champ;
                        if (tri.Ordre != null)
                        {
                            // Ordre.Valeur is appended as written; a null Ordre leaves the
                            // direction unspecified.
                            requeteTris += " " + tri.Ordre.Valeur;
                        }
                        debut = ", ";
                    }
                }
            }
            return requeteTris;
        }
        #endregion
        #region Permet d'obtenir une liste
        private IList<T> GetObjects<T>(string query)
        {
            return base.HibernateTemplate.Find<T>(query);
        }
        private IList<T> GetObjects<T>(string query, IList<object> parameters)
        {
            // Parameters are passed positionally in list order.
            return base.HibernateTemplate.Find<T>(query, parameters.ToArray());
        }
        #endregion
        #region Permet d'afficher le progress du Batch
        /// <summary>
        /// State shared between the insert loop and the timer callback: the loop writes the count,
        /// the callback reads it.
        /// </summary>
        private class ReportProgressParameters
        {
            public BackgroundWorker BackgroundWorker
            {
                get;
                private set;
            }

            public int ProgressPercentage
            {
                get;
                set;
            }

            public ReportProgressParameters(BackgroundWorker backgroundWorker)
            {
                BackgroundWorker = backgroundWorker;
                ProgressPercentage = 0;
            }
        }
        private void ReportProgress(Object parameters)
        {
            ReportProgressParameters reportProgressParameters = parameters as ReportProgressParameters;
            // Reports only while the worker is busy; with no worker the timer still runs but does
            // nothing.
            if (reportProgressParameters != null && reportProgressParameters.BackgroundWorker != null && reportProgressParameters.BackgroundWorker.IsBusy)
            {
                reportProgressParameters.BackgroundWorker.ReportProgress(reportProgressParameters.ProgressPercentage);
            }
        }
        #endregion
        #endregion
    }
}
