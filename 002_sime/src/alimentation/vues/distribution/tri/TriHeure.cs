/*
 * Sort key for distribution sessions by time of day. Init copies the session's time, GetLabel
 * shows it as hours with optional minutes, GetIdentifiant uses total seconds, and Compare orders
 * the keys by time.
 */
#region Using

using System;
using sime.alimentation.business.distribution.session;

#endregion

namespace sime.alimentation.vues.distribution.tri
{
	public class TriHeure : AbstractTriAttributDistribution
	{
		#region Accesseurs

		private TimeSpan Heure { get { return (TimeSpan) objet; } set { objet = value; } }

		#endregion

		#region Implémentation abstraite

		public override string GetLabel()
		{
			// 8:05 gives "8h05", 14:30 gives "14h30" and 9:00 just "9h"; seconds are dropped.
			string texte = Heure.Hours + "h";
			if (Heure.Minutes > 0)
			{
				texte += Heure.Minutes < 10 ? "0" : "";
				texte += Heure.Minutes;
			}
			return texte;
		}

		#endregion

		public override string GetIdentifiant()
		{
			return Convert.ToString(Heure.TotalSeconds);
		}

		public override void Init(AbstractSessionDistributionReelle sessionDistribution)
		{
			Heure = sessionDistribution.Date.TimeOfDay;
		}

		public static int Compare(TriHeure tri1, TriHeure tri2)
		{
			return TimeSpan.Compare(tri1.Heure, tri2.Heure);
		}
	}
}
