using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MetroFramework.Forms;
using sime.alimentation.business.aliment;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues;
using sime.alimentation.vues.aliment;
using sime.alimentation.vues.caracteristique;
using sime.commun.helper;
using sime.commun_alimentation.business;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;
using Icon = sime.commun_alimentation.draverex.DRAVEREXIconList.Icon;

namespace sime.alimentation.form.caracteristique
{
	/// <summary>
	/// Form de sélection de caractéristiques. Cette form affiche sous la forme de l'arborescence 
	/// (famille(s) de caractéristiques > caractéristique(s)). 
	/// </summary>
	public class SelectionCaracteristiquesForm<TypeElementLie> : AbstractSelectionElementsMultiplesFromArborescenceForm<TypeElementLie, CategorieCaracteristique, DRAVEREXBusiness, Caracteristique, Caracteristique>
		where TypeElementLie : class, ElementArborescence<DRAVEREXBusiness>
	{
		/// <summary>
		/// Caractéristiques currently in the selection list of the view, which includes any passed
		/// to the constructor as pre-selected and not removed by the user.
		/// </summary>
		public IEnumerable<Caracteristique> CaracteristiquesSelectionnees
		{
			get { return vue.ElementsSelectionnes; }
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="dateTravail">Date de travail.</param>
		/// <param name="elementLie">Elément lié à la sélection de carctéristiques. Dans le cas où l'élément est nul,
		/// cela signifie que la caractéristique n'est liée à aucun élément DRAVEREXBusiness. Elle peut cependant être liée
		/// à un aliment.</param>
		/// <param name="caracteristiques">Caractéristiques éventuellement déjà sélectionnées. Elles seront pré-sélectionnées.</param>
		public SelectionCaracteristiquesForm(DateTime dateTravail, TypeElementLie elementLie, IEnumerable<Caracteristique> caracteristiques = null)
			: base(new SelectionCaracteristiquesVue<TypeElementLie>(dateTravail, elementLie, caracteristiques), false, false)
		{
			// Overrides whatever title the base form sets, so this must run after the base
			// constructor.
			Text = "Sélection de caractéristiques";
		}

		/// <summary>
		/// Message shown when the add action is used without choosing any caractéristique in the
		/// tree.
		/// </summary>
		protected override String GetMessageErreurChoix()
		{
			return "Veuillez sélectionner une ou plusieurs caractéristiques à ajouter.";
		}

		/// <summary>
		/// Message shown when the remove action is used without choosing any caractéristique in the
		/// selection list.
		/// </summary>
		protected override String GetMessageErreurSelection()
		{
			return "Veuillez sélectionner une ou plusieurs caractéristiques à supprimer.";
		}
	}
}
