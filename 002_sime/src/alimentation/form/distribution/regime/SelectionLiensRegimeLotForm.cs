/*
 * Specialises the lot selection form for a regime. Lots are offered from the regime's site, and
 * the selected side lists regime–lot links rather than lots.
 */
using BrightIdeasSoftware;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.vues.business.selection;
using sime.alimentation.business.distribution.regime;
using sime.alimentation.vues.distribution.regime;

namespace sime.alimentation.form.distribution.regime
{
	public class SelectionLiensRegimeLotForm : SelectionLotsAnimauxSiteForm<Regime, LienRegimeLot>
	{
		public SelectionLiensRegimeLotForm(Regime regimeLie)
			: base(regimeLie.Site, new SelectionLiensRegimeLotVue(regimeLie))
		{

		}

		protected override OLVColumn[] GetColonnesSelection()
		{
			// Selected rows are links, so the Type column follows each link's entity to read its
			// type.
			return GetColonnes(AbstractElementAvecEntiteAnimal.CHAMP_ENTITE + "." + AbstractEntiteAnimal.CHAMP_TYPE_ENTITE);
		}
	}
}
