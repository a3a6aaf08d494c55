/*
 * Data access for the health module, built on NHibernate through Spring.NET's HibernateDaoSupport.
 * It saves and deletes entities and runs HQL queries over treatments, products, pharmacies,
 * events, mastitis records, labs, lists, samples, histories and surgical interventions. Every
 * operation gets its session from GetSession, which returns the factory's current session when it
 * is open and otherwise opens a new one. Calls to save and saveIsNew share the instance counter i,
 * and that counter decides when pending changes are flushed and the session cleared. Query methods
 * bind positional parameters in order and wrap any failure in a plain Exception that keeps only
 * the original message behind a fixed prefix.
 */
using System;
using System.IO;
using Spring.Transaction.Interceptor;
using Spring.Data.NHibernate.Generic.Support;
using sime.commun.business;
using sime.sanitaire.business;

using NHibernate;
using NHibernate.SqlCommand;
using ClosedXML.Excel;
using System.Windows.Forms;
using System.Collections.Generic;
using NHibernate.Transform;
using System.Linq;

using Spring.Transaction;
using System.Drawing;
using Path = System.IO.Path;
using Point = System.Drawing.Point;


namespace sime.sanitaire.dao
{
	/// <summary>
	/// Gets its HibernateTemplate from the base class and implements IAldarenDAO. The save counter
	/// below lives on the instance, so flush timing depends on the sequence of saves made through
	/// one object.
	/// </summary>
	class AldarenDAOSpringNHibernate : HibernateDaoSupport, IAldarenDAO
	{	
		/// <summary>
		/// Nothing is prepared here; every method reaches the database through the
		/// HibernateTemplate inherited from the base class.
		/// </summary>
		public AldarenDAOSpringNHibernate() {}

		/// <summary>
		/// Number of saves between two flushes. The field is static, so every instance of this
		/// class uses the same interval.
		/// </summary>
		private static int BATCH_SIZE = 20;
		/// <summary>
		/// Count of successful save/saveIsNew calls on this instance. It starts at 0, so the very
		/// first save already flushes because 0 % 20 == 0.
		/// </summary>
		private int i=0;
		
		#region Common
		
		/// <summary>
		/// Méthode exécutée au démarrage de l'application. 
		/// </summary>
		[Transaction(ReadOnly = true)]							
		public void init()
		{
		}

		/// <summary>
		/// Fermeture de la connection à la BD
		/// </summary>
		public void destroy()
		{
			// Only a non-null factory is closed. GetSession uses the same factory, so this call
			// belongs at the end of the DAO's use.
			if(this.HibernateTemplate.SessionFactory != null)
			{
				this.HibernateTemplate.SessionFactory.Close();
			}
		}

		/// <summary>
		/// Cette méthode permet de gérer le batch insertion (BATCH_SIZE) 
		/// </summary>
		private void flushAndClear()
		{
			// The check runs before the increment, so flushes happen on the 1st, 21st, 41st call
			// and so on. Objects saved in between stay pending in the session until the next
			// multiple is reached or flushAndClearPublic is called directly.
			if ( i % BATCH_SIZE == 0 )
			{
				flushAndClearPublic();
			}
			// Moving the increment above the check would shift flushes to the 20th, 40th call and
			// leave the first save unflushed.
			i++;
		}

		/// <summary>
		/// Writes every pending change to the database, then detaches all objects from the session.
		/// Entities loaded earlier are no longer tracked afterwards, so later changes to them need
		/// another save.
		/// </summary>
		public void flushAndClearPublic()
		{
			ISession session = GetSession();
			// Flush must come before Clear. Clearing first would discard the pending inserts and
			// updates without writing them.
			session.Flush();
			GetSession().Clear();
		}

		/// <summary>
		/// Enregistrement ou mise à jour d'un MétierMedical en base
		/// </summary>
		/// <param name="objet"> objet à enregistrer ou mettre à jour </param>
		public void save(object objet)
		{			
			// Inserts a new object or updates an existing one, then advances the batch counter.
			// The two catch paths below decide what happens when the session already holds a
			// different instance with the same identifier.
			try
			{				
				// When the session already tracks this object, it is merged, and the instance
				// returned by Merge is the one passed to SaveOrUpdate.
				if (GetSession().Contains(objet))
				{
					objet = GetSession().Merge(objet);	

				}
				GetSession().SaveOrUpdate(objet);
				// Only reached when SaveOrUpdate succeeds here. Saves that go through the
				// NonUniqueObjectException path below do not advance the counter.
				flushAndClear();
			}
			catch (NonUniqueObjectException)
			{
				// Another instance with the same identifier is already in the session. Merge
				// copies this object's state onto that instance, and the merged instance is saved
				// instead.
				objet = GetSession().Merge(objet);
				GetSession().SaveOrUpdate(objet);
			}
			catch (Exception e)
			{
				// The original exception type and stack are not kept; callers only see the message
				// after the fixed prefix.
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}			
		}

		/// <summary>
		/// Saves like save but also reports whether the object counts as new. The answer rests
		/// entirely on the entity's GetHashCode before and after SaveOrUpdate.
		/// </summary>
		public bool saveIsNew(object objet)
		{
			// The default is true, so the result stays true whenever SaveOrUpdate changes the hash
			// code.
			bool isNew = true;
			try
			{				
				int oldHashCode = objet.GetHashCode();
				GetSession().SaveOrUpdate(objet);
				int newHashCode = objet.GetHashCode();
				// An unchanged hash code is read as an update of an existing row. If an entity's
				// hash depended on an identifier assigned during the save, its value would change
				// and the object would be reported as new.
				if(oldHashCode.Equals(newHashCode))
					isNew = false;
				flushAndClear();
			}
			catch (NonUniqueObjectException)
			{
				objet = GetSession().Merge(objet);
				GetSession().SaveOrUpdate(objet);	
				// A clash with an instance already in the session means the row exists, so the
				// object is reported as not new. The counter is not advanced on this path.
				isNew = false;			
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return isNew;
		}

		/// <summary>
		/// Suppression d'un objet de la BD
		/// </summary>
		/// <param name="objet"> objet à supprimer </param>
		public void delete(object objet)
		{	
			// Unlike save, delete runs inside its own explicit transaction on the session returned
			// by GetSession.
			ITransaction tx = GetSession().BeginTransaction();	
			try
			{
				GetSession().Delete(objet);
			}
			catch (NonUniqueObjectException)
			{
				// The session holds another instance with this identifier, so the merged,
				// session-owned instance is the one deleted.
				objet = GetSession().Merge(objet);
				GetSession().Delete(objet);
			}
			catch (Exception e)
			{
				// Rolls back only a transaction that is still active, so the finally block below
				// sees WasRolledBack and skips the commit.
				if (tx.IsActive)
					tx.Rollback();
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			finally
			{
				// The finally block runs on every path, including after the wrapped exception is
				// thrown. The commit is skipped when the delete failed and was rolled back.
				if (!tx.WasCommitted && !tx.WasRolledBack)
					tx.Commit();
			}
		}

		/// <summary>
		/// Shared by every method to get its session. Any failure here, including a missing factory
		/// or no current session, reaches the caller as the wrapped Exception.
		/// </summary>
		public ISession GetSession()
		{
			try
			{
				// The current session is reused only while it is open. A closed current session
				// sends control to the else branch.
				if (this.HibernateTemplate.SessionFactory != null && this.HibernateTemplate.SessionFactory.GetCurrentSession().IsOpen)
				{
					return this.HibernateTemplate.SessionFactory.GetCurrentSession();
				}
				else
				{
					// A session opened here is returned to the caller and is not closed by this
					// method. In this case every further GetSession call opens yet another
					// session.
					ISession session = this.HibernateTemplate.SessionFactory.OpenSession();
					return session;
				}
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
		}
		#endregion

		/// <summary>
		/// Permet récupèrer tous les Traitements d'un Evenement donné en paramètre
		/// </summary>
		/// <param name="evenement"> l'événement dont on veut connaître les traitements</param>
		/// <returns></returns>
		[Transaction(ReadOnly = true)]	
		public List<Traitement> getTraitementByEvenement(Evenement evenement)
		{
			List<Traitement> liste = null;	
			try
			{
				IQuery queryObject;
				// Positional HQL parameter: index 0 binds to the single '?'. Comparing t.Evenement
				// with an entity matches on that event's identifier.
				queryObject = GetSession().CreateQuery("select t from Traitement t where t.Evenement=?");
				queryObject.SetParameter(0, evenement);
				// The 'as' cast gives null rather than throwing when the returned list is not a
				// List<Traitement>.
				liste = queryObject.List<Traitement>() as List<Traitement>;		
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		/// <summary>
		/// Permet récupèrer tous les Traitements pour un produit donné en paramètre
		/// </summary>
		/// <param name="produit"> le produit dont on veut connaître les traitements</param>
		/// <returns></returns>
		[Transaction(ReadOnly = true)]
		public List<Traitement> getTraitementsByProduit(Produit produit)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				// Same pattern as getTraitementByEvenement, matching on the product association
				// instead of the event.
				queryObject = GetSession().CreateQuery("select t from Traitement t where t.Produit=?");
				queryObject.SetParameter(0, produit);
				liste = queryObject.List<Traitement>() as List<Traitement>;		
				
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		/// <summary>
		/// Returns every treatment created in the same batch as traitementRef, including
		/// traitementRef itself once it is saved.
		/// </summary>
		[Transaction(ReadOnly = true)]
		public List<Traitement> getTraitementsLieParLot(Traitement traitementRef)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				// With no LotTraitId, no query runs and the method returns null, not an empty
				// list, so callers must check for null.
				if (traitementRef.LotTraitId.HasValue)
				{
					// Sorted by ascending Id, so the batch comes back in identifier order.
					queryObject = GetSession().CreateQuery("select t from Traitement t where t.LotTraitId=? order by t.Id");
					queryObject.SetParameter(0, traitementRef.LotTraitId);
					liste = queryObject.List<Traitement>() as List<Traitement>;
				}
				
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		/// <summary>
		/// Counterpart of getTraitementsLieParLot for repeated treatments. It returns null when
		/// RepetTraitId has no value, and the result has no guaranteed order.
		/// </summary>
		[Transaction(ReadOnly = true)]
		public List<Traitement> getTraitementsLiesParRepet(Traitement traitement)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				if (traitement.RepetTraitId.HasValue)
				{
					queryObject = GetSession().CreateQuery("select t from Traitement t where t.RepetTraitId=? ");
					queryObject.SetParameter(0, traitement.RepetTraitId);
					liste = queryObject.List<Traitement>() as List<Traitement>;
				}

			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		/// <summary>
		/// Returns the single treatment with this Id.
		/// </summary>
		public Traitement getTraitementById(int id)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				queryObject = GetSession().CreateQuery("select t from Traitement t where t.Id=? ");
				queryObject.SetParameter(0, id);
				liste = queryObject.List<Traitement>() as List<Traitement>;	
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			
			// First() throws InvalidOperationException when no treatment has this Id; nothing here
			// catches it.
			return liste.First();
		}
			
			[Transaction(ReadOnly = true)]
		public List<LocTrait> getLocTraits()
		{
			List<LocTrait> liste = null;
			try
			{
				IQuery queryObject;
				// Loads every LocTrait row with no filter and no ordering.
				queryObject = GetSession().CreateQuery("select lt from LocTrait lt");
				liste = queryObject.List<LocTrait>() as List<LocTrait>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		[Transaction(ReadOnly = true)]
		public List<Traitement> getTraitementsBySite(Site site)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				// The path t.Evenement.SiteCrea is an implicit inner join, so treatments without
				// an event never match.
				queryObject = GetSession().CreateQuery("select t from Traitement t where t.Evenement.SiteCrea=? ");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<Traitement>() as List<Traitement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		[Transaction(ReadOnly = true)]
		public List<Traitement> getTraitementsValidesBySite(Site site, DateTime dateDebut, DateTime dateFin)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				// Both date bounds are inclusive and compare the full date and time. A dateFin at
				// midnight therefore leaves out treatments later that same day. Only validated
				// treatments (Valide=1) are returned.
				queryObject = GetSession().CreateQuery("select t from Traitement t where t.Evenement.SiteCrea=? and t.Date >= ? and t.Date <= ? and t.Valide=1");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, dateDebut);
				queryObject.SetParameter(2, dateFin);
				liste = queryObject.List<Traitement>() as List<Traitement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		[Transaction(ReadOnly = true)]
		public List<Traitement> getTraitementsNonValidesBySite(Site site)
		{
			List<Traitement> liste = null;
			try
			{
				IQuery queryObject;
				// Covers the last seven days, today included. Each bound is compared on the date
				// part only. For example, if today is the 10th, the range runs from the 3rd
				// through the 10th. Only unvalidated treatments whose event Source is 'ALDAREN' are
				// returned.
				queryObject = GetSession().CreateQuery("select t from Traitement t where t.Evenement.Source='ALDAREN' and t.Evenement.SiteCrea=? and t.Date.Date >= ? and t.Date.Date <= ? and t.Valide=0");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, DateTime.Today.Date.AddDays(-7));
				queryObject.SetParameter(2, DateTime.Today.Date);
				liste = queryObject.List<Traitement>() as List<Traitement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		/// <summary>
		/// Bulk-deletes every treatment of the batch given by traitRefLot. The id is concatenated
		/// into the HQL text instead of being bound as a parameter.
		/// </summary>
		public void deleteAll(Traitement traitRefLot)
		{
			ITransaction tx = GetSession().BeginTransaction();			
			// ISession.Delete with a query string loads each matching Traitement and deletes it,
			// so cascades mapped on Traitement apply. A null LotTraitId concatenates as an empty
			// string, leaving the condition without a value, and the call throws.
			GetSession().Delete("from Traitement t where t.LotTraitId=" + traitRefLot.LotTraitId);
			// There is no catch block here, so a failure reaches the caller as the raw NHibernate
			// exception rather than the wrapped one used elsewhere.
			if (!tx.WasCommitted)
					tx.Commit();
		}


		#region Pharmacie

		public List<Pharmacie> getPharmacieBySite(Site site)
		{
			List<Pharmacie> liste = null;
			try
			{
				// Matches pharmacies on the Site association; a site with several pharmacies
				// yields several rows.
				IQuery queryObject = GetSession().CreateQuery("select p from Pharmacie p where p.Site=?");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<Pharmacie>() as List<Pharmacie>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Pharmacie> getPharmaciesByUnite(Unite unite)
		{
			List<Pharmacie> liste = null;
			try
			{
				// Goes one level further through p.Site.Unite, returning the pharmacies of every
				// site belonging to the unit.
				IQuery queryObject = GetSession().CreateQuery("select p from Pharmacie p where p.Site.Unite=?");
				queryObject.SetParameter(0, unite);
				liste = queryObject.List<Pharmacie>() as List<Pharmacie>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Produit> getProduitsByPharmacie(Pharmacie pharmacie)
		{
			List<Produit> liste = null;
			try
			{
				// Returns every product of the pharmacy whatever its CodeSortie, including
				// products already taken out of stock.
				IQuery queryObject = GetSession().CreateQuery("select p from Produit p where p.Pharmacie=?");
				queryObject.SetParameter(0, pharmacie);
				liste = queryObject.List<Produit>() as List<Produit>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Produit> getProduitsBySite(Site site)
		{
			List<Produit> liste = null;
			try
			{
				// Products of the site's pharmacies that are still in stock: CodeSortie either
				// empty (null) or equal to EN_STOCK.
				IQuery queryObject = GetSession().CreateQuery("select p from Produit p where p.Pharmacie.Site=? and (p.CodeSortie=null or p.CodeSortie=?)");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, "EN_STOCK");
				liste = queryObject.List<Produit>() as List<Produit>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Produit> getProduitsByPharmacieEtRefInterne(Pharmacie pharmacie, String refInterne, String nomProduit)
		{
			List<Produit> liste = null;
			try
			{
				// Exact match on pharmacy, internal reference and name. Unlike getProduitsBySite,
				// a product with a null CodeSortie does not match here, only EN_STOCK does.
				IQuery queryObject = GetSession().CreateQuery("select p from Produit p where p.Pharmacie=? and p.RefInterne=? and p.Nom=? and p.CodeSortie=?");
				queryObject.SetParameter(0, pharmacie);
				queryObject.SetParameter(1, refInterne);
				queryObject.SetParameter(2, nomProduit);
				queryObject.SetParameter(3, "EN_STOCK");
				liste = queryObject.List<Produit>() as List<Produit>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Produit> getProduitsJetesBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin)
		{
			List<Produit> liste = null;
			try
			{
				// The complement of the in-stock filter: products with a CodeSortie other than
				// EN_STOCK whose DateSortie lies within the inclusive bounds. A null DateSortie
				// never satisfies the comparisons, so such products are left out.
				IQuery queryObject = GetSession().CreateQuery("select p from Produit p where p.Pharmacie.Site=? and p.CodeSortie!=null and p.CodeSortie!=? and p.DateSortie >= ? and p.DateSortie <= ?");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, "EN_STOCK");
				queryObject.SetParameter(2, dateDebut);
				queryObject.SetParameter(3, dateFin);
				liste = queryObject.List<Produit>() as List<Produit>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Produit> getProduitsByProdRef(ProduitRef pr)
		{
			List<Produit> liste = null;
			try
			{
				IQuery queryObject;
				// All products built from this ProduitRef, across every pharmacy and stock state.
				queryObject = GetSession().CreateQuery("select p from Produit p where p.ProduitRef=?");
				queryObject.SetParameter(0, pr);
				liste = queryObject.List<Produit>() as List<Produit>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<FamilleProd> getFamillesProd()
		{
			List<FamilleProd> liste = null;
			try
			{
				IQuery queryObject;
				// The whole FamilleProd table, sorted by Libelle.
				queryObject = GetSession().CreateQuery("select f from FamilleProd f order by f.Libelle");
				liste = queryObject.List<FamilleProd>() as List<FamilleProd>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<VoieAdm> getVoiesAdm()
		{
			List<VoieAdm> liste = null;
			try
			{
				IQuery queryObject;
				// The whole VoieAdm table, sorted by Libelle.
				queryObject = GetSession().CreateQuery("select v from VoieAdm v order by v.Libelle");
				liste = queryObject.List<VoieAdm>() as List<VoieAdm>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<UniteProd> getUnitesProd()
		{
			List<UniteProd> liste = null;
			try
			{
				IQuery queryObject;
				// The whole UniteProd table, sorted by Libelle.
				queryObject = GetSession().CreateQuery("select u from UniteProd u order by u.Libelle");
				liste = queryObject.List<UniteProd>() as List<UniteProd>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<RefProduit> getRefProduits()
		{
			List<RefProduit> liste = null;
			try
			{
				IQuery queryObject;
				// All RefProduit rows, unsorted. RefProduit is queried here, which is a separate
				// entity from the ProduitRef used by getProduitRefBySite.
				queryObject = GetSession().CreateQuery("select p from RefProduit p");
				liste = queryObject.List<RefProduit>() as List<RefProduit>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<ProduitRef> getProduitRefBySite(Site site)
		{
			List<ProduitRef> liste = null;
			try
			{
				IQuery queryObject;
				// The ProduitRef rows attached to one site.
				queryObject = GetSession().CreateQuery("select p from ProduitRef p where p.Site=?");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<ProduitRef>() as List<ProduitRef>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Substance> getSubstanceByProdRef(ProduitRef pr)
		{
			List<Substance> liste = null;
			try
			{
				IQuery queryObject;
				// The substances linked to one ProduitRef.
				queryObject = GetSession().CreateQuery("select s from Substance s where s.ProduitRef=?");
				queryObject.SetParameter(0, pr);
				liste = queryObject.List<Substance>() as List<Substance>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		#endregion

		#region FamilleEvent
		public List<FamilleEvent> getFamilleEventByCodeEspece(string espece)
		{
			List<FamilleEvent> liste = null;
			try
			{
				IQuery queryObject;
				// The parameter is a species code string, compared through the family's Espece
				// association, not a species entity.
				queryObject = GetSession().CreateQuery("select f from FamilleEvent f where f.Espece.Code=?");
				queryObject.SetParameter(0, espece);
				liste = queryObject.List<FamilleEvent>() as List<FamilleEvent>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		/// <summary>
		/// Looks up one event family by its code.
		/// </summary>
		public FamilleEvent getFamilleEventByCodeFamille(string codeFamille)
		{
			FamilleEvent f = null;
			try
			{
				IQuery queryObject;
				queryObject = GetSession().CreateQuery("select f from FamilleEvent f where f.Code=?");
				queryObject.SetParameter(0, codeFamille);
				List<FamilleEvent> liste = queryObject.List<FamilleEvent>() as List<FamilleEvent>;
				// A family is returned only when exactly one row matches; zero or several matches
				// give null.
				if (liste != null && liste.Count()==1)
					f = liste[0];
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return f;
		}
		#endregion

		#region EventRef

		public List<EventRef> getEventRefByFamilleEvent(FamilleEvent famille)
		{
			List<EventRef> liste = null;
			try
			{
				// A null famille skips the query and the method returns null.
				if (famille!=null)
				{
					IQuery queryObject;
					queryObject = GetSession().CreateQuery("select e from EventRef e where e.FamilleEvent=?");
					queryObject.SetParameter(0, famille);
					liste = queryObject.List<EventRef>() as List<EventRef>;
				}
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}
		#endregion

		#region Evenement

		public List<Evenement> getEvenementByAnimal(Animal animal)
		{
			List<Evenement> liste = null;
			try
			{
				// Events reference animals by two scalar columns, the animal's site database name
				// and the animal id, and both must match. animal.Site must be set, or the
				// resulting NullReferenceException is wrapped like a database error. Results are
				// sorted by ascending Date.
				IQuery queryObject = GetSession().CreateQuery("select e from Evenement e where e.AnimalBD=? and e.AnimalID=? order by e.Date");
				queryObject.SetParameter(0, animal.Site.NomBD);
				queryObject.SetParameter(1, animal.Id);
				liste = queryObject.List<Evenement>() as List<Evenement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Evenement> getEvenmentLieParLot(Evenement evenementRef)
		{
			List<Evenement> liste = null;
			try
			{
				IQuery queryObject;	
				// Without an EventRefLot, no query runs and the method returns null.
				if (evenementRef.getEventRefLot() != null)
				{
					// Matches every event sharing the same EventRefLot entity, the reference event
					// included.
					queryObject = GetSession().CreateQuery("select e from Evenement e where e.EventRefLot=? ");
					queryObject.SetParameter(0, evenementRef.getEventRefLot());
					liste = queryObject.List<Evenement>() as List<Evenement>;
				}

			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Evenement> getEvevementLieParRepet(Evenement evenementRef)
		{
			List<Evenement> liste = null;
			try
			{
				IQuery queryObject;
				// Same rule for repeated events: null is returned when EventRefRepet is missing.
				if (evenementRef.getEventRefRepet() != null)
				{
					queryObject = GetSession().CreateQuery("select e from Evenement e where e.EventRefRepet=? ");					
					queryObject.SetParameter(0, evenementRef.getEventRefRepet());
					liste = queryObject.List<Evenement>() as List<Evenement>;
				}

			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Evenement> getEvenementsByUser(Utilisateur user)
		{
			List<Evenement> liste = null;
			try
			{
				// All events recorded by the user, on every site.
				IQuery queryObject = GetSession().CreateQuery("select e from Evenement e where e.Utilisateur=? ");
				queryObject.SetParameter(0, user);
				liste = queryObject.List<Evenement>() as List<Evenement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Evenement> getEvenementsBySite(Site site)
		{
			List<Evenement> liste = null;
			try
			{
				IQuery queryObject;
				// All events created on the site, valid or not, unlike
				// getEvenementsBySiteAndDates.
				queryObject = GetSession().CreateQuery("select e from Evenement e where e.SiteCrea=?");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<Evenement>() as List<Evenement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Evenement> getEvenementsBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin)
		{
			List<Evenement> liste = null;
			try
			{
				IQuery queryObject;
				// Both bounds are inclusive on the full date-time, and only validated events
				// (Valide=1) are returned.
				queryObject = GetSession().CreateQuery("select e from Evenement e where e.SiteCrea=? and e.Date >= ? and e.Date <= ? and e.Valide=1");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, dateDebut);
				queryObject.SetParameter(2, dateFin);
				liste = queryObject.List<Evenement>() as List<Evenement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;

		}

		public List<Evenement> getEvenementsByUserEtSite(Utilisateur user, Site site)
		{
			List<Evenement> liste = null;
			try
			{
				IQuery queryObject;
				// Narrows getEvenementsByUser to one creating site.
				queryObject = GetSession().CreateQuery("select e from Evenement e where e.Utilisateur=? and e.SiteCrea=?");
				queryObject.SetParameter(0, user);
				queryObject.SetParameter(1, site);
				liste = queryObject.List<Evenement>() as List<Evenement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Evenement> getEvenementsByBD(string bd)
		{
			List<Evenement> liste = null;
			try
			{
				// Every event recorded against animals of one database name, whatever the animal
				// id.
				IQuery queryObject = GetSession().CreateQuery("select e from Evenement e where e.AnimalBD=? ");
				queryObject.SetParameter(0, bd);
				liste = queryObject.List<Evenement>() as List<Evenement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}	

		/// <summary>
		/// Deletes a whole batch of events together with their dependent rows in one transaction,
		/// identified by the event's EventRefLot id.
		/// </summary>
		public void deleteAll(Evenement evenement)
		{
			ITransaction tx = null;
			try
			{
				tx = GetSession().BeginTransaction();
				// The order is child-first: treatments, then teats (through Mammite), then
				// mastitis records, then the events they all point to. Deleting the events first
				// would leave these rows referring to removed events. getEventRefLot() must not be
				// null; otherwise the exception is caught below and the transaction is rolled
				// back.
				GetSession().Delete("from Traitement t where t.Evenement.EventRefLot.Id=" + evenement.getEventRefLot().Id);
				GetSession().Delete("from Trayon t where t.Mammite.Evenement.EventRefLot.Id=" + evenement.getEventRefLot().Id);
				GetSession().Delete("from Mammite m where m.Evenement.EventRefLot.Id=" + evenement.getEventRefLot().Id);
				GetSession().Delete("from Evenement e where e.EventRefLot.Id=" + evenement.getEventRefLot().Id);

				// Reached only when all four deletes succeed, so the batch is removed entirely or
				// not at all.
				if (!tx.WasCommitted)
						tx.Commit();
			}
			catch (Exception e)
			{
				// tx is null when BeginTransaction itself failed, so there is nothing to roll back
				// in that case.
				if (tx != null && tx.IsActive)
					tx.Rollback();
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
		}

		/// <summary>
		/// Returns the mastitis record of an event, or null when there is none.
		/// </summary>
		public Mammite getMammiteByEvenement(Evenement evenement)
		{
			List<Mammite> mammLst = null;
			Mammite mamite = null;
			try
			{
				IQuery queryObject;
				queryObject = GetSession().CreateQuery("select m from Mammite m where m.Evenement=? ");
				queryObject.SetParameter(0, evenement);
				mammLst = queryObject.List<Mammite>() as List<Mammite>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			// When several records match, the first one returned by the query is used, with no
			// ordering applied.
			if (mammLst.Count > 0)
				mamite = mammLst[0];
			return mamite;
		}

		public List<Trayon> getTrayonsByMammite(Mammite mammite)
		{
			List<Trayon> liste = null;
			try
			{
				// All teat rows attached to one mastitis record.
				IQuery queryObject = GetSession().CreateQuery("select t from Trayon t where t.Mammite=? ");
				queryObject.SetParameter(0, mammite);
				liste = queryObject.List<Trayon>() as List<Trayon>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}


		public List<Mammite> getMammitesBySiteAndDates(Site site, DateTime dateDebut, DateTime dateFin)
		{
			List<Mammite> liste = null;
			try
			{
				IQuery queryObject;
				// Filters through the parent event: its creating site, an inclusive date range on
				// the event's date, and validated events only.
				queryObject = GetSession().CreateQuery("select m from Mammite m where m.Evenement.SiteCrea=? and m.Evenement.Date >= ? and m.Evenement.Date <= ? and m.Evenement.Valide=1");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, dateDebut);
				queryObject.SetParameter(2, dateFin);
				liste = queryObject.List<Mammite>() as List<Mammite>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		#endregion

		#region Labo

		public List<Labo> getLaboByUnite(Unite unite)
		{
			List<Labo> liste = null;
			try
			{
				// Labs linked to one unit.
				IQuery queryObject = GetSession().CreateQuery("select l from Labo l where l.Unite=?");
				queryObject.SetParameter(0, unite);
				liste = queryObject.List<Labo>() as List<Labo>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		#endregion

		#region Liste

		public List<CategListe> getCategListes()
		{
			List<CategListe> liste = null;
			try
			{
				// All list categories, unsorted.
				IQuery queryObject = GetSession().CreateQuery("select c from CategListe c");
				liste = queryObject.List<CategListe>() as List<CategListe>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Liste> getListesByCateg(CategListe cl)
		{
			List<Liste> liste = null;
			try
			{
				// The lists that belong to one category.
				IQuery queryObject = GetSession().CreateQuery("select t from Liste t where t.CategListe=?");
				queryObject.SetParameter(0, cl);
				liste = queryObject.List<Liste>() as List<Liste>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Element> getElementsByListe(Liste tl)
		{
			List<Element> liste = null;
			try
			{
				// The elements of one list.
				IQuery queryObject = GetSession().CreateQuery("select e from Element e where e.Liste=?");
				queryObject.SetParameter(0, tl);
				liste = queryObject.List<Element>() as List<Element>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public Liste getListeByCode(String code)
		{
			List<Liste> liste = null;
			try
			{
				// Returns the first list with this code, across all species.
				IQuery queryObject = GetSession().CreateQuery("select l from Liste l where l.Code=?");
				queryObject.SetParameter(0, code);
				liste = queryObject.List<Liste>() as List<Liste>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			// First() throws InvalidOperationException when no list has this code.
			return liste.First();
		}

		public Liste getListeByCodeEtEspece(String code, Espece espece)
		{
			List<Liste> liste = null;
			try
			{
				// Same lookup restricted to one species.
				IQuery queryObject = GetSession().CreateQuery("select l from Liste l where l.Code=? and l.Espece=?");
				queryObject.SetParameter(0, code);
				queryObject.SetParameter(1, espece);
				liste = queryObject.List<Liste>() as List<Liste>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			// Only a unique match is returned; zero or several matches give null instead of
			// throwing.
			if (liste.Count == 1)
			{
				return liste.First();
			}
			else
				return null;
		}

		#endregion

		#region Prelevement

		public List<Prelevement> getPrelevementsLiesParLot(Prelevement prelement)
		{
			List<Prelevement> liste = null;
			try
			{
				// All samples sharing the Lot value of the given sample, itself included once it
				// is saved.
				IQuery queryObject = GetSession().CreateQuery("select p from Prelevement p where p.Lot=?");
				queryObject.SetParameter(0, prelement.Lot);
				liste = queryObject.List<Prelevement>() as List<Prelevement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Prelevement> getPrelevementsBySite(Site site, DateTime dateDebut, DateTime dateFin)
		{
			List<Prelevement> liste = null;
			// Always returns a new, non-null list, even when the query yields nothing, unlike the
			// other getters, which may return null.
			List<Prelevement> sortie = new List<Prelevement>();
			try
			{
				// Both bounds are inclusive on the full date-time; the results have no ordering.
				IQuery queryObject = GetSession().CreateQuery("select p from Prelevement p where p.Site=? and p.Date >= ? and p.Date <= ?");
				queryObject.SetParameter(0, site);
				queryObject.SetParameter(1, dateDebut);
				queryObject.SetParameter(2, dateFin);
				liste = queryObject.List<Prelevement>() as List<Prelevement>;
				if (liste != null && liste.Count() > 0)
					sortie.AddRange(liste);
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return sortie;
		}

		public List<Prelevement> getPrelevementsBySite(Site site)
		{
			List<Prelevement> liste = null;
			try
			{
				IQuery queryObject;
				// Overload without dates: every sample of the site, sorted by ascending Date.
				queryObject = GetSession().CreateQuery("select p from Prelevement p where p.Site=? order by p.Date");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<Prelevement>() as List<Prelevement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Prelevement> getPrelevementByAnimal(Animal animal)
		{
			List<Prelevement> liste = null;
			try
			{
				IQuery queryObject;
				// Same two-column animal match as getEvenementByAnimal: site database name plus
				// animal id, sorted by Date.
				queryObject = GetSession().CreateQuery("select p from Prelevement p where p.AnimalBD=? and p.AnimalID=? order by p.Date");
				queryObject.SetParameter(0, animal.Site.NomBD);
				queryObject.SetParameter(1, animal.Id);
				liste = queryObject.List<Prelevement>() as List<Prelevement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Prelevement> getPrelevementByBonLiv(BonLivraison bonLiv)
		{
			List<Prelevement> liste = null;
			try
			{
				IQuery queryObject;
				// Samples attached to one delivery note, oldest first.
				queryObject = GetSession().CreateQuery("select p from Prelevement p where p.BonLivraison=? order by p.Date");
				queryObject.SetParameter(0, bonLiv);
				liste = queryObject.List<Prelevement>() as List<Prelevement>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<BonLivraison> getBonLivraisonBySite(Site site)
		{
			List<BonLivraison> liste = null;
			try
			{
				IQuery queryObject;
				// Delivery notes of the site, newest first.
				queryObject = GetSession().CreateQuery("select b from BonLivraison b where b.Site=? order by b.Date desc");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<BonLivraison>() as List<BonLivraison>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}
		#endregion

		#region HistoEvent

		public List<HistoEvent> getHistosByEvent(Evenement evenement)
		{
			List<HistoEvent> liste = null;

			try
			{
				IQuery queryObject;
				// History entries of one event, newest first.
				queryObject = GetSession().CreateQuery("select h from HistoEvent h where h.Evenement=? order by h.Date desc");
				queryObject.SetParameter(0, evenement);
				liste = queryObject.List<HistoEvent>() as List<HistoEvent>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}

			return liste;
		}
		#endregion
		
		#region Perso

		public Perso getPersoByUser(Utilisateur user)
		{
			List<Perso> liste = null;
			try
			{
				// Settings row of one user.
				IQuery queryObject = GetSession().CreateQuery("select p from Perso p where p.Utilisateur=?");
				queryObject.SetParameter(0, user);
				liste = queryObject.List<Perso>() as List<Perso>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			Perso perso = null;
			// Only the first row is kept when several exist; null is returned when the user has
			// none.
			if (liste != null && liste.Count > 0)
				perso = liste.First();
			return perso;
		}

		#endregion

		#region ElevageAssocie

		public List<ElevageAssocie> getElevagesAssociesByHopital(Site hopital)
		{
			List<ElevageAssocie> liste = null;
			try
			{
				// Returns the link rows themselves, one per hospital–farm association.
				IQuery queryObject = GetSession().CreateQuery("select ea from ElevageAssocie ea where ea.Hopital=?");
				queryObject.SetParameter(0, hopital);
				liste = queryObject.List<ElevageAssocie>() as List<ElevageAssocie>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<Site> getElevagesByHopital(Site hopital)
		{
			List<Site> liste = null;
			try
			{
				// Projects ea.Elevage, so the result is the linked farm sites rather than the link
				// rows. There is no distinct, so a farm linked twice appears twice.
				IQuery queryObject = GetSession().CreateQuery("select ea.Elevage from ElevageAssocie ea where ea.Hopital=?");
				queryObject.SetParameter(0, hopital);
				liste = queryObject.List<Site>() as List<Site>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		#endregion


		#region Intervention Chirurgicale

		public List<InterventionChirurgicale> getInterventionsBySite(Site site)
		{
			List<InterventionChirurgicale> liste = null;
			try
			{
				IQuery queryObject;
				// All surgical interventions created on the site, unsorted.
				queryObject = GetSession().CreateQuery("select ic from InterventionChirurgicale ic where ic.SiteCrea=?");
				queryObject.SetParameter(0, site);
				liste = queryObject.List<InterventionChirurgicale>() as List<InterventionChirurgicale>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<InterventionChirurgicale> getInterventionsChirByAnimal(Animal animal)
		{
			List<InterventionChirurgicale> liste = null;
			try
			{
				// Uses the same site-database-name and animal-id pair as the other per-animal
				// queries, sorted by Date.
				IQuery queryObject = GetSession().CreateQuery("select ic from InterventionChirurgicale ic where ic.AnimalBD=? and ic.AnimalID=? order by ic.Date");
				queryObject.SetParameter(0, animal.Site.NomBD);
				queryObject.SetParameter(1, animal.Id);
				liste = queryObject.List<InterventionChirurgicale>() as List<InterventionChirurgicale>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		public List<TraitementOp> getTraitementOpByInterv(InterventionChirurgicale interv)
		{
			List<TraitementOp> liste = null;
			try
			{
				// Operative treatments of one intervention, oldest first.
				IQuery queryObject = GetSession().CreateQuery("select t from TraitementOp t where t.InterventionChirurgicale=? order by t.Date");
				queryObject.SetParameter(0, interv);
				liste = queryObject.List<TraitementOp>() as List<TraitementOp>;
			}
			catch (Exception e)
			{
				throw new Exception(String.Format("Erreur d'accès à la BD " + e.Message));
			}
			return liste;
		}

		#endregion

	}
}
