/*
 * Maps the eight frequency codes to their labels through the parallel CODES and LIBELLES arrays,
 * paired by index. getListe builds a new Frequence per pair, in array order. getFrequenceByCode
 * returns a new Frequence for an exact, case-sensitive match, or null.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class FrequenceDAO
    {
        /// <summary>
        /// Entry i of CODES goes with entry i of LIBELLES; for example, index 3 pairs 1JSU2 with "1
        /// jour sur 2", so a new code needs its label at the same index.
        /// </summary>
        public static string[] CODES = { "1MOIS", "2MOIS", "1SEME", "1JSU2", "1JSU3", "1JOUR", "2JOUR", "3JOUR" };
        public static string[] LIBELLES = { "1 fois par mois", "2 fois par mois", "1 fois par semaine", "1 jour sur 2", "1 jour sur 3", "1 fois par jour", "2 fois par jour", "3 fois par jour" };

        public static System.Collections.Generic.List<Frequence> getListe()
        {
            System.Collections.Generic.List<Frequence> liste = new System.Collections.Generic.List<Frequence>();
            for (int i = 0; i < CODES.Length; i++)
            {
                Frequence frequence = new Frequence();
                frequence.Code = CODES[i];
                frequence.Libelle = LIBELLES[i];
                liste.Add(frequence);
            }
            return liste;
        }

        public static Frequence getFrequenceByCode(string code)
        {
            Frequence frequence = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                // A null code throws at Equals.
                if (code.Equals(CODES[i]))
                {
                    frequence = new Frequence();
                    frequence.Code = CODES[i];
                    frequence.Libelle = LIBELLES[i];
                    break;
                }
            }
            return frequence;
        }

    }
}
