/*
 * Reads stored characteristic values for a food. It returns either the single direct value for a
 * food and characteristic, or values measured on samples, gathered from several kinds of sample
 * origin. Each origin method only supplies three things: the field path from the sample to its
 * food, the field path to the date used for filtering, and the related records to load. It hands
 * these to the private GetValeursCaracteristiques, which builds the equality and date conditions
 * and queries the sample-value DAO. The combined methods concatenate the results of several
 * origins in a fixed order.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.dao.analyses;
using sime.alimentation.dao.caracteristique;
using sime.alimentation.business.caracteristique;
using sime.alimentation.business.aliment;
using sime.commun_alimentation.dao.util;
using sime.alimentation.business.analyses;
using sime.alimentation.business.distribution;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.approvisionnement;

namespace sime.alimentation.services.analyses
{
	public class ValeurCaracteristiqueService : IValeurCaracteristiqueService
	{
		/// <summary>
		/// Used only by GetValeurCaracteristiqueAliment and not assigned in this class, so it must
		/// be set before that method is called with two non-null arguments.
		/// </summary>
		private IValeurCaracteristiqueAlimentDAO ValeurCaracteristiqueAlimentDAO { get; set; }
		/// <summary>
		/// Used only by GetValeursCaracteristiques and not assigned in this class, so it must be
		/// set before any sample lookup runs with non-null food and characteristic.
		/// </summary>
		private IValeurCaracteristiqueEchantillonDAO ValeurCaracteristiqueEchantillonDAO { get; set; }
		
		public ValeurCaracteristiqueAliment GetValeurCaracteristiqueAliment(Aliment aliment, Caracteristique caracteristique)
		{
			ValeurCaracteristiqueAliment result = null;
			// Both arguments are required; if either is null the DAO is skipped and the method
			// returns null rather than an empty result.
			if (aliment != null && caracteristique != null) {
				IList<ICondition> conditions = new List<ICondition>();
				conditions.Add(new ConditionEgal(ValeurCaracteristiqueAliment.CHAMP_CARACTERISTIQUE, caracteristique));
				conditions.Add(new ConditionEgal(ValeurCaracteristiqueAliment.CHAMP_ALIMENT, aliment));
				// Loads the food and the characteristic together with its category, so callers can
				// read the category from the result.
				IList<Relation> sousRelations = new List<Relation>();
				sousRelations.Add(new Relation(ValeurCaracteristiqueAliment.CHAMP_ALIMENT));
				sousRelations.Add(new Relation(ValeurCaracteristiqueAliment.CHAMP_CARACTERISTIQUE, 
				                              new Relation(Caracteristique.CHAMP_CATEGORIE)));
				result = ValeurCaracteristiqueAlimentDAO.GetValeurCaracteristiqueAliment(conditions, sousRelations);
			}
			return result;
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesEchantillon(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// Concatenates all seven origins in this order: supplies, offered sessions, refused
			// sessions, offered records, refused records, refused ingredients, ration
			// consumptions. Lists are appended as returned, with no merging or sorting, and each
			// origin applies the date bounds to its own date field.
			List<ValeurCaracteristiqueEchantillon> liste = new List<ValeurCaracteristiqueEchantillon>();
			
			liste.AddRange(GetValeursCaracteristiquesApprovisionnement(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesSessionsOfferts(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesSessionsRefus(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesOffert(aliment, caracteristique, 
			                                                 dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesRefus(aliment, caracteristique, 
			                                                dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesRefusIngredient(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			                                                           
			liste.AddRange(GetValeursCaracteristiquesRationsConsommations(aliment, caracteristique, 
			                                                                   dateDebut, dateFin));
			                                                                   
			return liste;
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesOffertsTout(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// Offered subset of the full lookup: offered sessions first, then offered records
			// reached through their session.
			List<ValeurCaracteristiqueEchantillon> liste = new List<ValeurCaracteristiqueEchantillon>();
			
			liste.AddRange(GetValeursCaracteristiquesSessionsOfferts(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesOffert(aliment, caracteristique, 
			                                                 dateDebut, dateFin));
			                                                           
			return liste;
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRefusTout(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// Refused subset of the full lookup: refused sessions, then refused records, then
			// refused ingredients, in that order.
			List<ValeurCaracteristiqueEchantillon> liste = new List<ValeurCaracteristiqueEchantillon>();
			
			liste.AddRange(GetValeursCaracteristiquesSessionsRefus(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesRefus(aliment, caracteristique, 
			                                                dateDebut, dateFin));
			
			liste.AddRange(GetValeursCaracteristiquesRefusIngredient(aliment, caracteristique, 
			                                                          dateDebut, dateFin));
			                                                           
			return liste;
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesApprovisionnement(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// The food is matched through the sample's supply, and the date filter uses the
			// supply's manufacturing date rather than a date on the sample.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_APPROVISIONNEMENT + "." + Approvisionnement.CHAMP_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_APPROVISIONNEMENT), 
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_APPROVISIONNEMENT + "." + Approvisionnement.CHAMP_DATE_FABRICATION);
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesSessionsOfferts(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// The food is reached through session, then ration, then food; the session and its
			// site are loaded, and the session date drives the filter.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_SESSION_OFFERTS + "." 
			                                  	+ AbstractSessionDistributionReelle.CHAMP_RATION + "." 
			                                  	+ AbstractRation.CHAMP_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_SESSION_OFFERTS, 
			                                              new Relation(SessionOfferts.CHAMP_SITE)), 
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_SESSION_OFFERTS + "." + SessionOfferts.CHAMP_DATE);
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesSessionsRefus(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// Same path shape as the offered-session lookup, but through the refused session, and
			// only the session is loaded, not a site.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_SESSION_REFUS + "." 
			                                  	+ AbstractSessionDistributionReelle.CHAMP_RATION + "." 
			                                  	+ AbstractRation.CHAMP_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_SESSION_REFUS), 
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_SESSION_REFUS + "." + SessionRefus.CHAMP_DATE);
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesOffert(Aliment aliment, 
		                                                                                 Caracteristique caracteristique, 
		                                                                                 DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// One level deeper than the session path: sample, offered record, its offered session,
			// ration, food. All three levels are loaded, including the session's site, and the
			// session date is used for filtering.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_OFFERT + "." + Offert.CHAMP_SESSION_OFFERTS + "." 
			                                  	+ AbstractSessionDistributionReelle.CHAMP_RATION + "." 
			                                  	+ AbstractRation.CHAMP_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_OFFERT, 
			                                  				new Relation(Offert.CHAMP_SESSION_OFFERTS, 
			                                              						new Relation(SessionOfferts.CHAMP_SITE))), 
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_OFFERT + "." + Offert.CHAMP_SESSION_OFFERTS + "." + SessionOfferts.CHAMP_DATE);
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRefus(Aliment aliment, 
		                                                                                 Caracteristique caracteristique, 
		                                                                                 DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// Mirrors the offered-record lookup for refused records: sample, refused record,
			// refused session, ration, food. The record and its session are loaded, but no site.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_REFUS + "." + Refus.CHAMP_SESSION_REFUS + "." 
			                                  	+ AbstractSessionDistributionReelle.CHAMP_RATION + "." 
			                                  	+ AbstractRation.CHAMP_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_REFUS, 
			                                  				new Relation(Refus.CHAMP_SESSION_REFUS)), 
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_REFUS + "." + Refus.CHAMP_SESSION_REFUS + "." + SessionRefus.CHAMP_DATE);
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRefusIngredient(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// The food comes straight from the refused ingredient, but the date is taken through
			// ingredient, refused record, refused session. Only the refused ingredient is listed
			// for loading, not the record or session used for the date.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_REFUS_INGREDIENT + "." + RefusIngredient.CHAMP_INGREDIENT_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_REFUS_INGREDIENT),
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_REFUS_INGREDIENT + "." + RefusIngredient.CHAMP_REFUS + "." + Refus.CHAMP_SESSION_REFUS 
			                                  	+ "." + SessionRefus.CHAMP_DATE);
		}
		
		public IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiquesRationsConsommations(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         DateTime? dateDebut = null, DateTime? dateFin = null)
		{
			// Unlike the other origins, the date filter uses the sample's own date field instead
			// of a date on the linked record.
			return GetValeursCaracteristiques(aliment, caracteristique, 
			                                  Echantillon.CHAMP_RATION_CONSOMMATIONS + "." + AbstractRation.CHAMP_ALIMENT,
			                                  new Relation(Echantillon.CHAMP_RATION_CONSOMMATIONS),
			                                  dateDebut, dateFin, 
			                                  Echantillon.CHAMP_DATE);
		}
		
		/// <summary>
		/// Both path parameters are relative to the sample; each is prefixed here with the sample
		/// field so that the conditions start from the characteristic value. For example,
		/// champDateEchantillon = Echantillon.CHAMP_DATE becomes CHAMP_ECHANTILLON + "." +
		/// Echantillon.CHAMP_DATE.
		/// </summary>
		private IList<ValeurCaracteristiqueEchantillon> GetValeursCaracteristiques(Aliment aliment, 
		                                                                                         Caracteristique caracteristique, 
		                                                                                         string champEchantillonAliment,
		                                                                                         Relation sousRelationEchantillon,
		                                                                                         DateTime? dateDebut, DateTime? dateFin,
		                                                                                         string champDateEchantillon)
		{
			// Starts as an empty list, so that null arguments give an empty result, which the
			// combined methods pass to AddRange; AddRange would throw on null.
			IList<ValeurCaracteristiqueEchantillon> result = new List<ValeurCaracteristiqueEchantillon>();
			if (aliment != null && caracteristique != null) {
				IList<ICondition> conditions = new List<ICondition>();
				conditions.Add(new ConditionEgal(ValeurCaracteristiqueEchantillon.CHAMP_CARACTERISTIQUE, caracteristique));
				conditions.Add(new ConditionEgal(ValeurCaracteristiqueEchantillon.CHAMP_ECHANTILLON + "." + champEchantillonAliment, aliment));
				// Bounds are inclusive and independent. With only dateDebut set, a single >=
				// condition is added and the range is open above. With neither set, only the
				// characteristic and the food are filtered.
				if (dateDebut.HasValue) {
					conditions.Add(new ConditionValeurUnique(ValeurCaracteristiqueEchantillon.CHAMP_ECHANTILLON + "." + champDateEchantillon, 
					                                         OperateurRequeteValeurUnique.SUP_EGAL, dateDebut));
				}
				if (dateFin.HasValue) {
					conditions.Add(new ConditionValeurUnique(ValeurCaracteristiqueEchantillon.CHAMP_ECHANTILLON + "." + champDateEchantillon, 
					                                         OperateurRequeteValeurUnique.INF_EGAL, dateFin));
				}
				// The characteristic with its category is always loaded, and the sample is loaded
				// with the origin-specific nested relation passed in by the caller.
				IList<Relation> sousRelations = new List<Relation>();
				sousRelations.Add(new Relation(ValeurCaracteristiqueEchantillon.CHAMP_CARACTERISTIQUE, 
				                              new Relation(Caracteristique.CHAMP_CATEGORIE)));
				sousRelations.Add(new Relation(ValeurCaracteristiqueEchantillon.CHAMP_ECHANTILLON, 
				                              sousRelationEchantillon));
				result = ValeurCaracteristiqueEchantillonDAO.GetValeursCaracteristiquesEchantillon(conditions, sousRelations);
			}
			return result;
		}
	}
}
