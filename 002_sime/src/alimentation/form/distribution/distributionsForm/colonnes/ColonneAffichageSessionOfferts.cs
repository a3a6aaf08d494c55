/*
 * Specialises the distribution column for offer sessions. It records whether the session type is
 * offert-sans-refus and, from the entry mode, whether the header shows a checkbox. The Ration is
 * reached through the session criterion cast to TriSessionOfferts. Its static GetCle rebuilds the
 * key a column would compute, starting from a SessionOfferts and three sort types. Rows use it to
 * file their Offert objects under the matching column.
 */
using System;
using BrightIdeasSoftware;
using sime.alimentation.form.distribution.distributionsForm.lignes;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.alimentation.business.distribution.ration;
using sime.alimentation.vues.distribution.tri;
using sime.commun.helper;

namespace sime.alimentation.form.distribution.distributionsForm.colonnes
{
	public class ColonneAffichageSessionOfferts : AbstractColonneAffichageDistribution
	{

		private Boolean isOffertSansRefus;
		public Boolean IsOffertSansRefus
		{
			get
			{
				return isOffertSansRefus;
			}
		}

		/// <summary>
		/// The cast succeeds only when the column was built with a TriSessionOfferts; any other
		/// session criterion throws InvalidCastException here and in Ration.
		/// </summary>
		public TriSessionOfferts TriSessionOfferts
		{
			get
			{
				return (TriSessionOfferts)triTypeDistribution;
			}
		}

		public AbstractRation Ration
		{
			get
			{
				return TriSessionOfferts.SessionOfferts.Ration;
			}
		}

		public ColonneAffichageSessionOfferts(AbstractTriAttributDistribution tri1, AbstractTriAttributDistribution tri2, AbstractTriAttributDistribution tri3, AbstractTriSessionDistribution triTypeDistribution, EnumTypeSaisie typeSaisie)
			: base(tri1, tri2, tri3, triTypeDistribution)
		{
			isOffertSansRefus = triTypeDistribution.TypeDistribution == EnumTypeDistribution.offertSansRefus;
			// A checkbox appears in sample entry mode, or in refusal entry mode when the session
			// is offert-sans-refus. Refusal entry on any other offer session gives no checkbox.
			HeaderCheckBox = (typeSaisie == EnumTypeSaisie.saisieRefus && isOffertSansRefus) || typeSaisie == EnumTypeSaisie.saisieEchantillon;
		}

		public override void SetHeaderFormatStyleSelection(Boolean selectionne)
		{
			HeaderFormatStyle = selectionne ? GetHeaderFormatStyleOffertSelectionne() : GetHeaderFormatStyleOffert();
		}

		/// <summary>
		/// Each type must derive from AbstractTriAttributDistribution and have a parameterless
		/// constructor for Activator.CreateInstance. Init runs before the identifier is read,
		/// giving the same key as a column built from this session.
		/// </summary>
		public static String GetCle(SessionOfferts sessionOfferts, Type typeTri1, Type typeTri2, Type typeTri3)
		{
			AbstractTriAttributDistribution tri1 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri1);
			tri1.Init(sessionOfferts);
			AbstractTriAttributDistribution tri2 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri2);
			tri2.Init(sessionOfferts);
			AbstractTriAttributDistribution tri3 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri3);
			tri3.Init(sessionOfferts);
			TriSessionOfferts triType = new TriSessionOfferts(sessionOfferts);
			return AbstractColonneAffichageDistribution.GetCle(tri1, tri2, tri3, triType);
		}
	}
}
