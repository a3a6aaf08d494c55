/*
 * Lets the user pick unit-of-measure conversions for one linked unit from a list, with the rate
 * shown in its own column. The view built from the linked unit supplies the candidates and holds
 * the selection. The columns defined here show a fixed "1 <short name> =" prefix, the rate and the
 * result unit's short name.
 */
using System;
using System.Collections.Generic;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace sime.alimentation.form.forms.caracteristique
{
	public class SelectionConversionsUnitesMesureForm : AbstractSelectionElementsMultiplesFromListeForm<UniteMesure, UniteMesure, ConversionUniteMesure>
	{
		public IEnumerable<ConversionUniteMesure> ConversionsSelectionnees
		{
			get { return vue.ElementsSelectionnes; }
		}

		public SelectionConversionsUnitesMesureForm(UniteMesure uniteMesureLiee)
			: base(new SelectionConversionsUnitesMesureVue(uniteMesureLiee), true)
		{
			Text = "Sélection de conversions d'unités de mesure";
		}

		protected override String GetLabelSelection()
		{
			// String.Format with no arguments and no placeholders returns the text as given.
			return String.Format("Cliquez sur le taux pour le modifier.");
		}

		protected override OLVColumn[] GetColonnesSelection()
		{
			// Only the rate column leaves IsEditable unset, so it is the one column not marked
			// read-only.
			return new[]
			           {
				           new OLVColumn
					           {
						           // The converter ignores the row's own value and reads the
						           // linked unit's short name from the view, so every row shows
						           // the same prefix, for example "1 kg =".
						           AspectToStringConverter = x => String.Format("1 {0} =", vue.ElementLie.NomCourt),
						           Text = "Unité à convertir",
						           IsEditable = false,
					           },
				           new OLVColumn
					           {
						           AspectName = ConversionUniteMesure.CHAMP_TAUX,
						           Text = "Taux",
					           },
				           new OLVColumn
					           {
						           AspectName = ConversionUniteMesure.CHAMP_UNITE_MESURE_RESULTAT + "." + UniteMesure.CHAMP_NOM_COURT,
						           Text = "Unité résultat",
						           IsEditable = false,
					           },
			           };
		}

		protected override String GetMessageErreurChoix()
		{
			return "Veuillez sélectionner une ou plusieurs unités de mesure à ajouter.";
		}

		protected override String GetMessageErreurSelection()
		{
			return "Veuillez sélectionner une ou plusieurs unités de mesure à supprimer.";
		}
	}
	
}
