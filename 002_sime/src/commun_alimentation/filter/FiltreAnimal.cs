/*
 * Tests one animal against a list of filters. Only filters whose criterion code is NUM_ANIMAL are
 * evaluated, each comparing the animal's Numero with the filter value.
 */
using sime.commun.business;
using sime.commun_alimentation.business;
using sime.commun_alimentation.business.animal;
using Animal = sime.commun_alimentation.business.animal.Animal;
using sime.commun_alimentation.dao;
using System;
using System.Collections.Generic;
using System.Linq;

namespace sime.commun_alimentation.filter
{
    public class FiltreAnimal
    {

        public List<Filtre> Filtres { get; private set; }
        public Animal Animal { get; private set; }
        public FiltreAnimal(List<Filtre> filtres, Animal animal)
        {
            Filtres = filtres;
            Animal = animal;
		}
		/// <summary>
		/// Each NUM_ANIMAL filter overwrites repond instead of combining with it, so the result is
		/// that of the last such filter. Other criteria and unknown operator codes leave it as it
		/// was, and an empty list returns false. For example, on Numero "A12", COMMENCE "A" then
		/// TERMINE "9" gives false; in the reverse order it gives true.
		/// </summary>
		public bool IsRepondAuFiltre()
		{
			bool repond = false;
			foreach (Filtre filtre in Filtres)
			{
                if ("NUM_ANIMAL".Equals(filtre.Critere.Code))
                {
                    switch (filtre.Operateur.Code)
                    {
                        case "EGAL":
                            // All five comparisons are case-sensitive, so "a12" does not match
                            // "A12". A null Numero makes these calls throw.
                            repond = Animal.Numero.Equals(filtre.Valeur);
                            break;
                        case "DIFFERENT":
                            repond = !Animal.Numero.Equals(filtre.Valeur);
                            break;
                        case "COMMENCE":
                            repond = Animal.Numero.StartsWith(filtre.Valeur);
                            break;
                        case "TERMINE":
                            repond = Animal.Numero.EndsWith(filtre.Valeur);
                            break;
                        case "CONTIENT":
                            repond = Animal.Numero.Contains(filtre.Valeur);
                            break;
                    }
                }
			}
			return repond;
		}
    }
}
