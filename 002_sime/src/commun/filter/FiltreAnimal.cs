/*
 * Checks one animal against a list of filter criteria. Only the animal-number criterion is
 * evaluated, with the equal, different, starts-with, ends-with and contains operators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun.business;

namespace sime.commun.filter
{
    public class FiltreAnimal
    {
        private List<Filtre> filtres;
        private Animal animal;

        public List<Filtre> Filtres
        {
            get { return filtres; }
            set { filtres = value; }
        }

        public Animal Animal
        {
            get { return animal; }
            set { animal = value; }
        }

        public FiltreAnimal(List<Filtre> filtres, Animal animal)
        {
            this.filtres = filtres;
            this.animal = animal;
        }

        /// <summary>
        /// Each evaluated filter overwrites repond, so the result comes from the last NUM_ANIMAL
        /// filter with a known operator rather than from combining all filters. Other criteria and
        /// operators leave the previous value. Example: filters EGAL 12 then COMMENCE 9 on animal
        /// 12 give true, then false, and the result is false. An empty list gives false.
        /// </summary>
        public Boolean isRepondAuFiltre()
        {
            Boolean repond = false;
            foreach (Filtre filtre in filtres)
            {
                switch (filtre.Critere.Code)
                {
                    case "NUM_ANIMAL":
                        switch (filtre.Operateur.Code)
                        {
                            case "EGAL":
                                // String Equals is exact and case-sensitive, so "a12" does not
                                // equal "A12".
                                repond = animal.Numero.Equals(filtre.Valeur);
                                break;
                            case "DIFFERENT":
                                repond = !animal.Numero.Equals(filtre.Valeur);
                                break;
                            case "COMMENCE":
                                repond = animal.Numero.StartsWith(filtre.Valeur);
                                break;
                            case "TERMINE":
                                repond = animal.Numero.EndsWith(filtre.Valeur);
                                break;
                            case "CONTIENT":
                                repond = animal.Numero.Contains(filtre.Valeur);
                                break;
                        }
                        break;
                }
            }

            return repond;
        }
    }
}
