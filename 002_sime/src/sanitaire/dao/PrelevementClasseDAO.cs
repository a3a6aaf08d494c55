/*
 * Serves five codes and labels from the parallel CODES and LIBELLES arrays, paired by index, as
 * ListeRef objects, as CiviliteDAO does. getListe builds one new ListeRef per pair, in order.
 * getListeRefByCode returns a new ListeRef for the first exact code match, or null.
 */
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class PrelevementClasseDAO
    {
        public static string[] CODES = { "SUITE_OBS", "REGL_OBLIG", "SUITE_PROT", "AUTO_CONT", "CONT_VACC" };
        public static string[] LIBELLES = { "Suite à observation d'élevage", "Réglementation obligatoire", "Suivant protocole expérimental", "Auto contrôle", "Contrôle vaccinal" };
        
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
                // Null is tested inside the loop, so a null code never matches and null is
                // returned after the loop instead of an exception being thrown.
                if (code != null && code.Equals(CODES[i]))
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
