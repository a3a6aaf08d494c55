/*
 * Grid row that indexes an animal's offers, and the refusals attached to them, by the column key
 * of the matching session and sort types. Offer columns and refusal columns read their cell text
 * from it through GetValeur. A key with no entry shows as "-".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using sime.alimentation.business.distribution.session;
using sime.alimentation.business.distribution.offertRefus;
using sime.alimentation.enums.distribution;
using sime.commun_alimentation.business.animal;
using sime.alimentation.form.distribution.distributionsForm.colonnes;
using sime.commun.helper;
using sime.alimentation.vues.distribution.tri;

namespace sime.alimentation.form.distribution.distributionsForm.lignes
{
	public class LigneAffichageDistribution : AbstractLigneDistribution
	{

		public LigneAffichageDistribution(AbstractEntiteAnimal entite)
			: base(entite)
		{
		}

		public LigneAffichageDistribution(AbstractEntiteAnimal entite, IList<Offert> offerts, Type typeTri1, Type typeTri2, Type typeTri3)
			: base(entite)
		{
			// ToDictionary replaces the empty dictionary from the base constructor. It throws
			// ArgumentException if two offers give the same key.
			Offerts = offerts.ToDictionary(offert => ColonneAffichageSessionOfferts.GetCle(offert.SessionOfferts, typeTri1, typeTri2, typeTri3));
			foreach (Offert offert in offerts)
			{
				if (offert.Refus != null)
				{
					String cle = ColonneAffichageSessionRefus.GetCle(offert.Refus.SessionRefus, typeTri1, typeTri2, typeTri3);
					// Duplicate refusal keys are tolerated; the first refusal met keeps the slot.
					if (!Refus.ContainsKey(cle))
					{
						Refus.Add(cle, offert.Refus);
					}
				}
			}
		}

		public String GetValeur(String cleColonne, Boolean isOffert)
		{
			String valeur = "";
			if (isOffert)
			{
				valeur = GetValeurOffert(cleColonne);
			}
			else
			{
				valeur = GetValeurRefus(cleColonne);
			}
			return valeur;
		}

		private String GetValeurOffert(String cleColonne)
		{
			String valeur;
			Offert offert;
			if (Offerts.TryGetValue(cleColonne, out offert))
			{
				// A quantity of 2.5 with a unit enum value kg gives "2.5 kg". The conversion uses
				// the current culture, so the decimal separator may vary. Sessions flagged
				// NonSuivi show "non suivi" whatever the quantity.
				valeur = offert.SessionOfferts.NonSuivi ? "non suivi" : Convert.ToString(offert.Quantite) + " " + offert.SessionOfferts.Ration.Aliment.UniteMesure.ToString();
			}
			else
			{
				valeur = "-";
			}
			return valeur;
		}

		private String GetValeurRefus(String cleColonne)
		{
			String valeur;
			Refus refus;
			if (Refus.TryGetValue(cleColonne, out refus))
			{
				valeur = Convert.ToString(refus.Quantite) + " " + refus.SessionRefus.Ration.Aliment.UniteMesure.ToString();
			}
			else
			{
				valeur = "-";
			}
			return valeur;
		}
	}
}
