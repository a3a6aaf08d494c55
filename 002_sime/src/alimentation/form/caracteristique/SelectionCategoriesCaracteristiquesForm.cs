using System;
using System.Collections.Generic;
using BrightIdeasSoftware;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.caracteristique;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.caracteristique
{
	/// <summary>
	/// Form de sélection de caractéristiques. Cette form affiche sous la forme de la liste des catégories. 
	/// </summary>
	public class SelectionCategoriesCaracteristiquesForm<TypeElementLie> : AbstractSelectionElementsMultiplesFromArborescenceForm<TypeElementLie, CategorieCaracteristique, DRAVEREXBusiness, CategorieCaracteristique, CategorieCaracteristique>
		where TypeElementLie : class, ElementArborescence<DRAVEREXBusiness>
	{
		/// <summary>
		/// Familles currently in the selection list of the view, including any passed as
		/// pre-selected and not removed by the user.
		/// </summary>
		public IEnumerable<CategorieCaracteristique> CategoriesCaracteristiquesSelectionnees
		{
			get { return vue.ElementsSelectionnes; }
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="dateTravail">Date de travail.</param>
		/// <param name="elementLie">Elément lié à la sélection de catégories de caractéristiques. Dans le cas où l'élément est nul,
		/// cela signifie que la caractéristique n'est liée à aucun élément DRAVEREXBusiness. Elle peut cependant être liée
		/// à un aliment.</param>
		/// <param name="categoriesCaracteristiques">Categories éventuellement déjà sélectionnées. Elles seront pré-sélectionnées.</param>
		public SelectionCategoriesCaracteristiquesForm(DateTime dateTravail, TypeElementLie elementLie, IEnumerable<CategorieCaracteristique> categoriesCaracteristiques = null)
			: base(new SelectionCategoriesCaracteristiquesVue<TypeElementLie>(dateTravail, elementLie, categoriesCaracteristiques), false, false)
		{
			// Set after the base constructor has run, so this title replaces any title set there.
			Text = "Sélection de familles de caractéristiques";
		}

		/// <summary>
		/// The selection list shows one column only, bound by name to the Nom field of the famille;
		/// renaming that field without updating CHAMP_NOM leaves the column empty.
		/// </summary>
		protected override OLVColumn[] GetColonnesSelection()
		{
			return new[]
			                {
				                new OLVColumn
						        {
					                AspectName = CategorieCaracteristique.CHAMP_NOM,
					                Text = "Famille",
				                },
			                };
		}

		/// <summary>
		/// Message shown when the add action is used without choosing any famille.
		/// </summary>
		protected override String GetMessageErreurChoix()
		{
			return "Veuillez sélectionner une ou plusieurs familles à ajouter.";
		}

		/// <summary>
		/// Message shown when the remove action is used without choosing any famille in the
		/// selection list.
		/// </summary>
		protected override String GetMessageErreurSelection()
		{
			return "Veuillez sélectionner une ou plusieurs familles à supprimer.";
		}
	}
}
