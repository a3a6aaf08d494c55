/*
 * Provides a generic form for choosing animal lots, built on a multi-selection base that works
 * through the supplied view. The choice list holds lots, and the selection list holds items of the
 * caller's type. Both lists show a Name and a Type column and differ only in the property path
 * used for Type, which subclasses can override for the selection side.
 */
using BrightIdeasSoftware;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using sime.commun_alimentation.business.lot;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.business.selection;
using System.Collections.Generic;

namespace sime.commun_alimentation.form.selection
{
	public class SelectionLotsAnimauxSiteForm<TypeElementLie, TypeSelection>
		: AbstractSelectionElementsMultiplesFromListeForm<TypeElementLie, AbstractLotAnimaux, TypeSelection>
	{
		/// <summary>
		/// Read from the view on each access, so it reflects the selection at that moment.
		/// </summary>
		public IEnumerable<TypeSelection> LotsSelectionnes => vue.ElementsSelectionnes;

		public SelectionLotsAnimauxSiteForm(Site_Alimentation site, SelectionLotsAnimauxSiteVue<TypeElementLie, TypeSelection> vue)
			: base(vue, false)
		{
			Text = "Sélection de lots d'animaux";
		}

		/// <summary>
		/// aspectNameType is a property path, possibly dotted, read from each row object to fill
		/// the Type column.
		/// </summary>
		protected OLVColumn[] GetColonnes(string aspectNameType)
		{
			return new OLVColumn[]
			{
				new OLVColumn() { AspectName = "ToString", ImageAspectName = DRAVEREXBusiness.CHAMP_ICON, Text = "Nom" },
				new OLVColumn() { AspectName = aspectNameType, Text = "Type" }
			};
		}

		protected override OLVColumn[] GetColonnesChoix()
		{
			return GetColonnes(AbstractEntiteAnimal.CHAMP_TYPE_ENTITE);
		}

		protected override string GetMessageErreurChoix()
		{
			return "Veuillez sélectionner un ou plusieurs lots à ajouter.";
		}

		protected override string GetMessageErreurSelection()
		{
			return "Veuillez sélectionner un ou plusieurs lots à supprimer.";
		}
	}
}
