/*
 * Describes a period tied to a Site_Alimentation and an Aliment: the animal entities it covers,
 * how its dates are chosen, and the sessions and à-volonté rules built from those dates. Dates
 * come from one of three modes: a single entered start date, a start-to-end range stepped every N
 * days, or a range filtered by ticked weekdays. InitSessions turns these settings into sessions,
 * and TryGetProchaineDate finds the next session date from the same settings without reading the
 * session set. ReinitSessions rebuilds the sessions after a schedule change and can carry earlier
 * quantities over. Switching IsRegimeRationne off seeds default rules and limits InitSessions to a
 * single session.
 */
using sime.alimentation.business.distribution.session;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace sime.alimentation.business.distribution.offertRefus {
	public class PeriodeOffertsPrevisionnels : DRAVEREXBusinessBD {
		public override int Icon { get { return 0; } }

		public static string CHAMP_SITE;
		private Site_Alimentation Site_Alimentation;
		public virtual Site_Alimentation Site { get { return Site_Alimentation; } set { Site_Alimentation = value; } }

		public static string CHAMP_ALIMENT;
		private sime.alimentation.business.aliment.Aliment aliment;
		/// <summary>
		/// Setting the Aliment also pushes it onto every session already in
		/// SessionsOffertsPrevisionnels; sessions added afterwards are not updated by this setter.
		/// </summary>
		public virtual sime.alimentation.business.aliment.Aliment Aliment {
			get { return aliment; }
			set {
				this.aliment = value;
				foreach (SessionOffertsPrevisionnels s in SessionsOffertsPrevisionnels) {
					s.Aliment = value;
				}
			}
		}

		public static string CHAMP_IS_SAISIE_DATE;
		/// <summary>
		/// True selects single-date mode: InitSessions creates one session on DateDebut, and
		/// TryGetProchaineDate can only ever return DateDebut.
		/// </summary>
		private bool isSaisieDate = true;
		public virtual bool IsSaisieDate { get { return isSaisieDate; } set { isSaisieDate = value; } }

		public static string CHAMP_DATE_DEBUT;
		/// <summary>
		/// The defaults are tomorrow and the day after, taken from DateTime.Today when the instance
		/// is built, so a fresh period covers two days.
		/// </summary>
		private DateTime dateDebut = DateTime.Today.AddDays(1);
		public virtual DateTime DateDebut { get { return dateDebut; } set { dateDebut = value; } }

		public static string CHAMP_DATE_FIN;
		private DateTime dateFin = DateTime.Today.AddDays(2);
		public virtual DateTime DateFin { get { return dateFin; } set { dateFin = value; } }

		public static string CHAMP_IS_FREQUENCE_NB_JOURS;
		/// <summary>
		/// When IsSaisieDate is false, true means a session every FrequenceNbJours days from
		/// DateDebut. False means a session on each day whose weekday flag below is set.
		/// </summary>
		private bool isFrequenceNbJours = true;
		public virtual bool IsFrequenceNbJours { get { return isFrequenceNbJours; } set { isFrequenceNbJours = value; } }

		public static string CHAMP_FREQUENCE_NB_JOURS;
		/// <summary>
		/// This is the step in days for the N-day mode and must be positive, because InitSessions
		/// uses it as its loop step and TryGetProchaineDate takes a modulo by it.
		/// </summary>
		private int frequenceNbJours = 1;
		public virtual int FrequenceNbJours { get { return frequenceNbJours; } set { frequenceNbJours = value; } }

		public static string CHAMP_FREQUENCE_LUNDI;
		private bool frequenceLundi;
		public virtual bool FrequenceLundi { get { return frequenceLundi; } set { frequenceLundi = value; } }

		public static string CHAMP_FREQUENCE_MARDI;
		private bool frequenceMardi;
		public virtual bool FrequenceMardi { get { return frequenceMardi; } set { frequenceMardi = value; } }

		public static string CHAMP_FREQUENCE_MERCREDI;
		private bool frequenceMercredi;
		public virtual bool FrequenceMercredi { get { return frequenceMercredi; } set { frequenceMercredi = value; } }
		
		public static string CHAMP_FREQUENCE_JEUDI;
		private bool frequenceJeudi;
		public virtual bool FrequenceJeudi { get { return frequenceJeudi; } set { frequenceJeudi = value; } }
		
		public static string CHAMP_FREQUENCE_VENDREDI;
		private bool frequenceVendredi;
		public virtual bool FrequenceVendredi { get { return frequenceVendredi; } set { frequenceVendredi = value; } }
		
		public static string CHAMP_FREQUENCE_SAMEDI;
		private bool frequenceSamedi;
		public virtual bool FrequenceSamedi { get { return frequenceSamedi; } set { frequenceSamedi = value; } }

		public static string CHAMP_FREQUENCE_DIMANCHE;
		private bool frequenceDimanche;
		public virtual bool FrequenceDimanche { get { return frequenceDimanche; } set { frequenceDimanche = value; } }

		public static string CHAMP_IS_REGIME_RATIONNE;
		private bool isRegimeRationne = true;
		/// <summary>
		/// Rules are seeded only when the flag is set to false and no rules exist yet. Existing
		/// rules are kept, and setting the flag back to true removes nothing.
		/// </summary>
		public virtual bool IsRegimeRationne { get { return isRegimeRationne; } set { isRegimeRationne = value; if (!isRegimeRationne && ReglesRegimeAVolonte.Count == 0) { InitReglesRegimeAVolonteParDefaut(); } } }

		public static string CHAMP_LIENS_PERIODE_OFFERTS_PREVISIONNELS_ENTITE;
		private ISet<LienPeriodeOffertsPrevisionnelsEntite> liensPeriodeOffertPrevisionnelEntite;
		public virtual ISet<LienPeriodeOffertsPrevisionnelsEntite> LiensPeriodeOffertsPrevisionnelsEntite { get { return liensPeriodeOffertPrevisionnelEntite; } set { liensPeriodeOffertPrevisionnelEntite = value; } }

		public static string CHAMP_SESSIONS_OFFERTS_PREVISIONNELS;
		private ISet<SessionOffertsPrevisionnels> sessionsOffertsPrevisionnels;
		public virtual ISet<SessionOffertsPrevisionnels> SessionsOffertsPrevisionnels { get { return sessionsOffertsPrevisionnels; } set { sessionsOffertsPrevisionnels = value; } }
		
		public static string CHAMP_REGLES_REGIME_A_VOLONTE;
		private ISet<RegleRegimeAVolonte> reglesRegimeAVolonte;
		public virtual ISet<RegleRegimeAVolonte> ReglesRegimeAVolonte { get { return reglesRegimeAVolonte; } set { reglesRegimeAVolonte = value; } }


		/// <summary>
		/// Site and Aliment start null, but all three collections are created here, which the
		/// Aliment and IsRegimeRationne setters depend on.
		/// </summary>
		public PeriodeOffertsPrevisionnels()
			: base() {
			LiensPeriodeOffertsPrevisionnelsEntite = new HashSet<LienPeriodeOffertsPrevisionnelsEntite>();
			SessionsOffertsPrevisionnels = new HashSet<SessionOffertsPrevisionnels>();
			ReglesRegimeAVolonte = new HashSet<RegleRegimeAVolonte>();
		}

		/// <summary>
		/// Adds one link per entity. If the link type compares by content, a repeated entity
		/// collapses into one link. A null entites throws in the foreach.
		/// </summary>
		public PeriodeOffertsPrevisionnels(Site_Alimentation site, IEnumerable<AbstractEntiteAnimal> entites)
			: this() {
			Site = site;
			foreach (AbstractEntiteAnimal entite in entites) {
				LiensPeriodeOffertsPrevisionnelsEntite.Add(new LienPeriodeOffertsPrevisionnelsEntite(this, entite));
			}
		}

		/// <summary>
		/// The new link serves only as a lookup key. It matches a stored link only through the link
		/// type's own equality, not by reference.
		/// </summary>
		public virtual bool Contains(AbstractEntiteAnimal entite) {
			LienPeriodeOffertsPrevisionnelsEntite lien = new LienPeriodeOffertsPrevisionnelsEntite(this, entite);
			return LiensPeriodeOffertsPrevisionnelsEntite.Contains(lien);
		}

		/// <summary>
		/// Rebuilds the sessions from the current schedule. With conserverValeurs, the old sessions
		/// are captured first, because InitSessions clears the set. Their quantities then go into
		/// the new sessions either by position (decalerValeurs) or by identical date.
		/// </summary>
		public virtual void ReinitSessions(bool conserverValeurs, bool decalerValeurs) {
			IDictionary<DateTime, SessionOffertsPrevisionnels> sessions = null;
			if (conserverValeurs) {
				// ToDictionary throws an ArgumentException if two sessions share the same Date.
				sessions = SessionsOffertsPrevisionnels.ToDictionary(s => s.Date);
			}
			InitSessions();
			if (conserverValeurs) {
				if (decalerValeurs) {
					// Sessions are paired by position: the i-th old session, in dictionary order,
					// feeds the i-th new session, in set order. Extra new sessions keep their
					// fresh values, and extra old ones are dropped.
					SessionOffertsPrevisionnels[] anciennesSessions = sessions.Values.ToArray();
					int nb = anciennesSessions.Length;
					int i = 0;
					foreach (SessionOffertsPrevisionnels s in SessionsOffertsPrevisionnels) {
						if (i >= nb) { break; }
						s.FusionnerQuantites(anciennesSessions[i]);
						i++;
					}
				} else {
					// Sessions are paired by date. With old sessions on days 10, 11 and 12 and new
					// ones on 11, 12 and 13, only days 11 and 12 get their quantities back.
					foreach (SessionOffertsPrevisionnels s in SessionsOffertsPrevisionnels) {
						if (sessions.ContainsKey(s.Date)) {
							s.FusionnerQuantites(sessions[s.Date]);
						}
					}
				}
			}
		}

		/// <summary>
		/// There is no check for an existing session on that date, so whether a duplicate is kept
		/// depends on the session type's equality.
		/// </summary>
		public virtual void AddSession(DateTime date) {
			SessionsOffertsPrevisionnels.Add(new SessionOffertsPrevisionnels(this, date));
		}

		public virtual void RemoveSession(DateTime date) {
			SessionOffertsPrevisionnels session = GetSession(date);
			if (session != null) {
				SessionsOffertsPrevisionnels.Remove(session);
			}
		}

		/// <summary>
		/// A linear scan that returns null when no session has exactly this Date, time of day
		/// included.
		/// </summary>
		private SessionOffertsPrevisionnels GetSession(DateTime date) {
			return SessionsOffertsPrevisionnels.FirstOrDefault(s => s.Date.Equals(date));
		}

		/// <summary>
		/// Returns the first session date on or after date, or strictly after it when dateExclue is
		/// true, as long as that date does not pass DateFin. Otherwise it returns false and sets
		/// prochaineDate to default(DateTime).
		/// </summary>
		public virtual bool TryGetProchaineDate(DateTime date, out DateTime prochaineDate, bool dateExclue=false) {
			DateTime? result = null;
			// In single-date and N-day modes, any date up to DateDebut maps straight to DateDebut.
			// In single-date mode, a later date leaves result null, so there is no next date.
			if ((isSaisieDate || isFrequenceNbJours) && (date < dateDebut || (date == dateDebut && !dateExclue))) {
				result = dateDebut;
			} else if (!isSaisieDate) {
				if (isFrequenceNbJours) {
					// The TotalDays cast truncates toward zero. reste is how far date lies past
					// the last session day on the N-day grid.
					int nbJoursDepuisDateDebut = (int)(date - dateDebut).TotalDays;
					int reste = nbJoursDepuisDateDebut % frequenceNbJours;
					// ajout equals the step only when reste is 0 and date is not excluded; it
					// cancels the jump so that date itself is returned. Example with DateDebut on
					// day 1 and a step of 3: day 5 gives reste 1, so result is day 7. Day 7 gives
					// day 7, or day 10 when excluded.
					int ajout = !(dateExclue || frequenceNbJours - reste < frequenceNbJours) ? frequenceNbJours : 0;
					result = date.AddDays(frequenceNbJours - reste - ajout);
				} else {
					// Weekday mode starts from the later of date and DateDebut and walks forward
					// one day at a time. It skips unticked weekdays and the excluded date itself.
					// If no weekday is ticked, the walk ends one day past DateFin and is discarded
					// below.
					DateTime date_ = date < dateDebut ? dateDebut : date;
					while (date_ <= dateFin && (!IsSessionJourDistribution(date_) || (dateExclue && date_ == date))) {
						date_ = date_.AddDays(1);
					}
					result = date_;
				}
			}
			// This is a lifted comparison: a null result stays null, and any date after DateFin
			// becomes null, so the method reports no next date.
			if (result > dateFin) { result = null; }
			prochaineDate = result ?? default(DateTime);
			return result != null;
		}

		/// <summary>
		/// Clears every existing session before rebuilding, which is why ReinitSessions captures
		/// them first.
		/// </summary>
		private void InitSessions() {
			SessionsOffertsPrevisionnels.Clear();
			if (IsSaisieDate) {
				// Single-date mode ignores DateFin and all the frequency settings.
				AddSession(this.DateDebut);
			} else {
				// Example: with DateDebut on day 1, DateFin on day 10 and a step of 3, sessions
				// fall on days 1, 4, 7 and 10. In weekday mode the step is 1 and each day is
				// tested against its weekday flag.
				int incrementation = IsFrequenceNbJours ? FrequenceNbJours : 1;
				for (DateTime date = this.DateDebut; date <= this.DateFin; date = date.AddDays(incrementation)) {
					if (IsFrequenceNbJours || IsSessionJourDistribution(date)) {
						AddSession(date);
						if (!IsRegimeRationne) {
							break; // une seule session si l'aliment est à volonté
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps the weekday of date to the matching Frequence flag; time of day plays no part.
		/// </summary>
		private bool IsSessionJourDistribution(DateTime date) {
			bool result = false;
			switch (date.DayOfWeek) {
				case System.DayOfWeek.Monday:
					result = FrequenceLundi;
					break;
				case System.DayOfWeek.Tuesday:
					result = FrequenceMardi;
					break;
				case System.DayOfWeek.Wednesday:
					result = FrequenceMercredi;
					break;
				case System.DayOfWeek.Thursday:
					result = FrequenceJeudi;
					break;
				case System.DayOfWeek.Friday:
					result = FrequenceVendredi;
					break;
				case System.DayOfWeek.Saturday:
					result = FrequenceSamedi;
					break;
				case System.DayOfWeek.Sunday:
					result = FrequenceDimanche;
					break;
			}
			return result;
		}

		/// <summary>
		/// Called only from the IsRegimeRationne setter when the rule set is empty. It adds three
		/// fixed rules, and only the last one has its flag set to true.
		/// </summary>
		private void InitReglesRegimeAVolonteParDefaut() {
			ReglesRegimeAVolonte.Add(new RegleRegimeAVolonte(this, 10, 110, false));
			ReglesRegimeAVolonte.Add(new RegleRegimeAVolonte(this, 15, 100, false));
			ReglesRegimeAVolonte.Add(new RegleRegimeAVolonte(this, 0, 95, true));
		}

		/// <summary>
		/// Equality covers Site, Aliment and every schedule setting, but none of the three
		/// collections. Two periods with different entities, sessions or rules therefore compare
		/// equal.
		/// </summary>
		public override bool Equals(object obj) {
			PeriodeOffertsPrevisionnels other = obj as PeriodeOffertsPrevisionnels;
			if (object.ReferenceEquals(null, other)) { return false; }
			return Object.Equals(Site, other.Site)
				  && Object.Equals(aliment, other.aliment)
				  && Object.Equals(isSaisieDate, other.isSaisieDate)
				  && Object.Equals(dateDebut, other.dateDebut)
				  && Object.Equals(dateFin, other.dateFin)
				  && Object.Equals(isFrequenceNbJours, other.isFrequenceNbJours)
				  && Object.Equals(frequenceNbJours, other.frequenceNbJours)
			      && Object.Equals(FrequenceLundi, other.FrequenceLundi)
				  && Object.Equals(FrequenceMardi, other.FrequenceMardi)
				  && Object.Equals(FrequenceMercredi, other.FrequenceMercredi)
				  && Object.Equals(FrequenceJeudi, other.FrequenceJeudi)
				  && Object.Equals(FrequenceVendredi, other.FrequenceVendredi)
				  && Object.Equals(FrequenceSamedi, other.FrequenceSamedi)
				  && Object.Equals(FrequenceDimanche, other.FrequenceDimanche)
				  && Object.Equals(isRegimeRationne, other.isRegimeRationne);
		}

		/// <summary>
		/// Folds the same fields as Equals into a multiply-by-16777619-then-xor chain, so equal
		/// periods get equal hashes. All of these fields are mutable, so changing one while the
		/// period sits in a hash-based set leaves it filed under its old hash.
		/// </summary>
		public override int GetHashCode() {
			int result = Utilitaire.HASHING_BASE;
			result = (result * 16777619) ^ (object.ReferenceEquals(null, Site) ? 0 : Site.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, aliment) ? 0 : aliment.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, isSaisieDate) ? 0 : isSaisieDate.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, dateDebut) ? 0 : dateDebut.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, dateFin) ? 0 : dateFin.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, isFrequenceNbJours) ? 0 : isFrequenceNbJours.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, frequenceNbJours) ? 0 : frequenceNbJours.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceLundi) ? 0 : FrequenceLundi.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceMardi) ? 0 : FrequenceMardi.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceMercredi) ? 0 : FrequenceMercredi.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceJeudi) ? 0 : FrequenceJeudi.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceVendredi) ? 0 : FrequenceVendredi.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceSamedi) ? 0 : FrequenceSamedi.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, FrequenceDimanche) ? 0 : FrequenceDimanche.GetHashCode());
			result = (result * 16777619) ^ (object.ReferenceEquals(null, isRegimeRationne) ? 0 : isRegimeRationne.GetHashCode());
			return result;
		}

		/// <summary>
		/// Runs once, before the type is first used. It fills each CHAMP_ field with what
		/// Utilitaire.GetPropertyName returns for the matching property selector, so these values
		/// follow the property declarations.
		/// </summary>
		static PeriodeOffertsPrevisionnels() {
			CHAMP_SITE = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, Site_Alimentation>(p => p.Site);
			CHAMP_ALIMENT = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, sime.alimentation.business.aliment.Aliment>(p => p.Aliment);
			CHAMP_IS_SAISIE_DATE = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.IsSaisieDate);
			CHAMP_DATE_DEBUT = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, DateTime>(p => p.DateDebut);
			CHAMP_DATE_FIN = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, DateTime>(p => p.DateFin);
			CHAMP_IS_FREQUENCE_NB_JOURS = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.IsFrequenceNbJours);
			CHAMP_FREQUENCE_NB_JOURS = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, int>(p => p.FrequenceNbJours);
			CHAMP_FREQUENCE_LUNDI = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceLundi);
			CHAMP_FREQUENCE_MARDI = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceMardi);
			CHAMP_FREQUENCE_MERCREDI = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceMercredi);
			CHAMP_FREQUENCE_JEUDI = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceJeudi);
			CHAMP_FREQUENCE_VENDREDI = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceVendredi);
			CHAMP_FREQUENCE_SAMEDI = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceSamedi);
			CHAMP_FREQUENCE_DIMANCHE = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.FrequenceDimanche);
			CHAMP_IS_REGIME_RATIONNE = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, bool>(p => p.IsRegimeRationne);
			CHAMP_LIENS_PERIODE_OFFERTS_PREVISIONNELS_ENTITE = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, ISet<LienPeriodeOffertsPrevisionnelsEntite>>(p => p.LiensPeriodeOffertsPrevisionnelsEntite);
			CHAMP_REGLES_REGIME_A_VOLONTE = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, ISet<RegleRegimeAVolonte>>(p => p.ReglesRegimeAVolonte);
			CHAMP_SESSIONS_OFFERTS_PREVISIONNELS = Utilitaire.GetPropertyName<PeriodeOffertsPrevisionnels, ISet<SessionOffertsPrevisionnels>>(p => p.SessionsOffertsPrevisionnels);
		}
	}
}
