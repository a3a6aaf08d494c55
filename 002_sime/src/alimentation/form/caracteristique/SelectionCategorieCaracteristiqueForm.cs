/*
 * Offers a single choice of a characteristic family from a tree for a given working date. The date
 * goes only to the view that supplies the tree, and the chosen family is the inherited
 * ElementSelectionne, exposed under a typed name.
 */
using System;
using sime.alimentation.business.caracteristique;
using sime.alimentation.vues.aliment.selection;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;

namespace sime.alimentation.form.caracteristique
{
	/// <summary>
	/// Form de sélection de catégorie de caractéristiques. 
	/// </summary>
	public class SelectionCategorieCaracteristiqueForm : AbstractSelectionElementUniqueFromArborescenceForm<CategorieCaracteristique, DRAVEREXBusiness, CategorieCaracteristique>
	{
		public CategorieCaracteristique CategorieCaracteristiqueSelectionnee
		{
			get { return ElementSelectionne; }
		}

		public SelectionCategorieCaracteristiqueForm(DateTime dateTravail)
			: base(new SelectionCategorieCaracteristiqueVue(dateTravail))
		{
			Text = "Sélection d'une famille de caractéristiques";
		}
	}
}
