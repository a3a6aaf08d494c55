/*
 * Sort key for distribution sessions by ration. Init stores both the session and its ration, and
 * the label is the food's short name. Equality and the identifier come from the session, while
 * Compare orders the labels without regard to case.
 */
#region Using

using System;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.business.distribution.session;
using sime.commun.helper;

#endregion

namespace sime.alimentation.vues.distribution.tri
{
	public class TriRation : AbstractTriAttributDistribution
	{
		#region Champs d'instance
		
		private AbstractSessionDistributionReelle sessionDistribution;

		#endregion

		#region Accesseurs

		public AbstractRation Ration { get { return (AbstractRation) objet; } set { objet = value; } }

		#endregion

		#region Implémentation abstraite

		public override string GetLabel()
		{
			return Ration.Aliment.NomAbrege;
		}

		#endregion

		public override string GetIdentifiant()
		{
			// Keyed on the session Id, so two sessions with the same ration still get distinct
			// identifiers.
			return Convert.ToString(sessionDistribution.Id);
		}

		public override void Init(AbstractSessionDistributionReelle sessionDistribution)
		{
			this.sessionDistribution = sessionDistribution;
			Ration = sessionDistribution.Ration;
		}

		public static int Compare(TriRation tri1, TriRation tri2)
		{
			// Two keys whose foods share a short name compare as 0 here, while Equals can still
			// tell them apart by session.
			return string.Compare(tri1.GetLabel(), tri2.GetLabel(), true);
		}

		#region Redéfinitions d'objet

		public override bool Equals(object obj)
		{
			TriRation tri = obj as TriRation;

			return
				!ReferenceEquals(null, tri)
				&&
				Equals(sessionDistribution, tri.sessionDistribution);
		}

		public override int GetHashCode()
		{
			int hash = Utilitaire.HASHING_BASE;
			hash = hash * 16777619 ^ (ReferenceEquals(null, sessionDistribution) ? 0 : sessionDistribution.GetHashCode());
			return hash;
		}
		
		#endregion
	}
}
