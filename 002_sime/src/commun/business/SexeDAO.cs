/*
 * Supplies the fixed set of sex codes, and on each call builds a new list that pairs each code
 * with its French display label.
 */
using System.Collections.Generic;

namespace sime.commun.business
{
    public static class SexeDAO
    {

        public static readonly string[] CODES = {"F","M","N/A"};

        public static List<Sexe> SEXES()
        {
            return new List<Sexe> {
                new Sexe("F", "Femelle"),
                new Sexe("M", "Mâle"),
                new Sexe("N/A", "Non sexé"),
            };
        }
    }

}
