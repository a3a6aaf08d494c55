/*
 * Sort key for distribution sessions by calendar day. Init keeps the session date without its
 * time, so all sessions on one day share a label and an identifier, and Compare orders the keys by
 * date.
 */
#region Using

using System;
using sime.alimentation.business.distribution.session;

#endregion

namespace sime.alimentation.vues.distribution.tri
{
	public class TriJour : AbstractTriAttributDistribution
	{
		#region Accesseurs

		private DateTime Jour { get { return (DateTime) objet; } set { objet = value; } }

		#endregion

		#region Implémentation abstraite

		public override string GetLabel()
		{
			// Uses the current culture's short date pattern.
			return Jour.ToShortDateString();
		}

		#endregion

		public override string GetIdentifiant()
		{
			return Jour.ToShortDateString();
		}

		public override void Init(AbstractSessionDistributionReelle sessionDistribution)
		{
			Jour = sessionDistribution.Date.Date;
		}

		public static int Compare(TriJour tri1, TriJour tri2)
		{
			return DateTime.Compare(tri1.Jour, tri2.Jour);
		}
	}
}
