/*
 * Serves the two civility choices from the parallel CODES and LIBELLES arrays, paired by index, so
 * LIBELLES must be at least as long as CODES; getListe builds a new ListeRef per pair, in array
 * order.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class CiviliteDAO
    {
        public static string[] CODES = { "MME", "M." };
        public static string[] LIBELLES = { "Madame", "Monsieur" };

        public static System.Collections.Generic.List<ListeRef> getListe()
        {
            System.Collections.Generic.List<ListeRef> liste = new System.Collections.Generic.List<ListeRef>();
            for (int i = 0; i < CODES.Length; i++)
            {
                ListeRef listeRef = new ListeRef();
                listeRef.Code = CODES[i];
                listeRef.Libelle = LIBELLES[i];
                liste.Add(listeRef);
            }
            return liste;
        }

        public static ListeRef getListeRefByCode(string code)
        {
            ListeRef liste = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                // A null code is tested before Equals, so it returns null instead of throwing;
                // matching is exact and case-sensitive, so "M." matches but "m." does not.
                if(code != null && code.Equals(CODES[i]))
                {
                    liste = new ListeRef();
                    liste.Code = CODES[i];
                    liste.Libelle = LIBELLES[i];
                    break;
                }
            }
            return liste;
        }

    }
}
