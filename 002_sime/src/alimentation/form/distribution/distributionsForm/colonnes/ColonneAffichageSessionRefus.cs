/*
 * Specialises the distribution column for refusal sessions. The header checkbox is enabled only in
 * sample entry mode. Selection swaps between the two red header styles. The static GetCle builds
 * from a SessionRefus the same key a refusal column computes, so rows can file their Refus objects
 * by column.
 */
using System;
using BrightIdeasSoftware;
using sime.alimentation.form.distribution.distributionsForm.lignes;
using sime.alimentation.business.distribution.session;
using sime.alimentation.enums.distribution;
using sime.commun.helper;
using sime.alimentation.vues.distribution.tri;

namespace sime.alimentation.form.distribution.distributionsForm.colonnes
{
	public class ColonneAffichageSessionRefus : AbstractColonneAffichageDistribution
	{

		public ColonneAffichageSessionRefus(AbstractTriAttributDistribution tri1, AbstractTriAttributDistribution tri2, AbstractTriAttributDistribution tri3, AbstractTriSessionDistribution triTypeDistribution, EnumTypeSaisie typeSaisie)
			: base(tri1, tri2, tri3, triTypeDistribution)
		{
			// Unlike offer columns, refusal entry mode alone never enables the checkbox here.
			HeaderCheckBox = typeSaisie == EnumTypeSaisie.saisieEchantillon;
		}

		public override void SetHeaderFormatStyleSelection(Boolean selectionne)
		{
			HeaderFormatStyle = selectionne ? GetHeaderFormatStyleRefusSelectionne() : GetHeaderFormatStyleRefus();
		}

		/// <summary>
		/// Key shape matches the offer version but ends with a TriSessionRefus identifier. The
		/// types need parameterless constructors, and each is initialised before being read.
		/// </summary>
		public static String GetCle(SessionRefus sessionRefus, Type typeTri1, Type typeTri2, Type typeTri3)
		{
			AbstractTriAttributDistribution tri1 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri1);
			tri1.Init(sessionRefus);
			AbstractTriAttributDistribution tri2 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri2);
			tri2.Init(sessionRefus);
			AbstractTriAttributDistribution tri3 = (AbstractTriAttributDistribution)Activator.CreateInstance(typeTri3);
			tri3.Init(sessionRefus);
			TriSessionRefus triType = new TriSessionRefus(sessionRefus);
			return AbstractColonneAffichageDistribution.GetCle(tri1, tri2, tri3, triType);
		}
	}
}
