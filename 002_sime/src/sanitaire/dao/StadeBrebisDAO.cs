/*
 * Fixed list of ewe stages held as the parallel arrays CODES and LIBELLES, where index i pairs a
 * code with its label. getListe turns every pair into a new ListeRef, in array order.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    public class StadeBrebisDAO
    {
        public static string[] CODES = { "AN", "BL", "SM", "BT" };
        public static string[] LIBELLES = { "Agnelle", "Brebis en lactation", "Suite mise bas", "Brebis tarie" };
		

        public static List<ListeRef> getListe()
        {
            List<ListeRef> list = new List<ListeRef>();
            for (int i=0; i<CODES.Length; i++)
            {
                ListeRef at = new ListeRef();
                at.Code = CODES[i];
                at.Libelle = LIBELLES[i];
                list.Add(at);
            }
            return list;
        }

        /// <summary>
        /// Exact, case-sensitive match on the code; a null or unknown code gives null. Only this
        /// class's arrays are searched, even though "SM" also appears among the goat stages.
        /// </summary>
        public static ListeRef getListeRefByCode(string code)
        {
            ListeRef listeRef = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                if (code != null && code.Equals(CODES[i]))
                {
                    listeRef = new ListeRef();
                    listeRef.Code = CODES[i];
                    listeRef.Libelle = LIBELLES[i];
                    break;
                }
            }
            return listeRef;
        }
    }
}
