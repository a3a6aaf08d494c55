/*
 * Column that shows each row's animal entity label with its icon. It uses aspect paths built from
 * expression-derived property names rather than an AspectGetter.
 */
using System;
using BrightIdeasSoftware;
using sime.commun_alimentation.business.animal;
using sime.commun.helper;
using sime.alimentation.form.distribution.distributionsForm.lignes;

namespace sime.alimentation.form.distribution.distributionsForm.colonnes
{
	public class ColonneEntiteAnimal : OLVColumn
	{

		public ColonneEntiteAnimal(String texteEntete)
		{
			// Deriving names from lambdas keeps "Entite.Label" and "Entite.Icon" in step if the
			// properties are renamed.
			String nomEntite = Utilitaire.GetPropertyName<AbstractLigneDistribution, AbstractEntiteAnimal>(l => l.Entite);
			String nomLabel = Utilitaire.GetPropertyName<AbstractEntiteAnimal, String>(e => e.Label);
			String nomIcon = Utilitaire.GetPropertyName<AbstractEntiteAnimal, int>(e => e.Icon);
			AspectName = nomEntite + "." + nomLabel;
			ImageAspectName = nomEntite + "." + nomIcon;
			IsEditable = false;
			Text = texteEntete;
		}
	}
}
