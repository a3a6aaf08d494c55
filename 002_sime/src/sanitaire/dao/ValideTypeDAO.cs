/*
 * Labels for the integer Valide states, stored as strings: "0" not validated, "1" validated, "-1"
 * deleted. These are the same values TraitementDAO checks Valide against.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class ValideTypeDAO
    {
        public static string[] VALUES = { "0", "1", "-1" };
        public static string[] LIBELLES = { "Non validé", "Validé", "Supprimé" };

        public static List<ValideType> getListe()
        {
            List<ValideType> list = new List<ValideType>();
            for (int i=0; i<VALUES.Length; i++)
            {
                ValideType at = new ValideType();
                at.Value = VALUES[i];
                at.Libelle = LIBELLES[i];
                list.Add(at);
            }
            return list;
        }

        public static ValideType getEventTypeByValue(int value)
        {
            ValideType valide = null;
            for (int i = 0; i < VALUES.Length; i++)
            {
                // The int is turned into its string form and compared with each entry, so -1 finds
                // "Supprimé" and any value outside the three returns null.
                if (value.ToString().Equals(VALUES[i]))
                {
                    valide = new ValideType();
                    valide.Value = VALUES[i];
                    valide.Libelle = LIBELLES[i];
                    break;
                }
            }
            return valide;
        }
    }
}
