/*
 * Teat position codes held as parallel CODES and LIBELLES arrays and split by index into species
 * lists. getListeBovins takes indices 0 to 3, the four front and rear positions.
 * getListeOvinsCaprins takes indices 4 and 5, right and left.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class TrayonCodeDAO
    {
        public static string[] CODES = { "AVD", "AVG", "ARD", "ARG", "DRO", "GAU" };
        public static string[] LIBELLES = { "Avant droit", "Avant gauche", "Arrière droit", "Arrière gauche", "Droit", "Gauche" };
		
        /// <summary>
        /// The bounds are fixed indexes, so reordering or inserting codes changes which entries
        /// each species list returns.
        /// </summary>
        public static List<TrayonCode> getListeBovins()
        {
            List<TrayonCode> list = new List<TrayonCode>();
            for (int i=0; i<=3; i++)
            {
                TrayonCode at = new TrayonCode();
                at.Code = CODES[i];
                at.Libelle = LIBELLES[i];
                list.Add(at);
            }
            return list;
        }

        public static List<TrayonCode> getListeOvinsCaprins()
        {
            List<TrayonCode> list = new List<TrayonCode>();
            for (int i = 4; i <= 5; i++)
            {
                TrayonCode at = new TrayonCode();
                at.Code = CODES[i];
                at.Libelle = LIBELLES[i];
                list.Add(at);
            }
            return list;
        }

        /// <summary>
        /// Searches all six codes regardless of species, returning a new TrayonCode on an exact
        /// match, or null for null or unknown codes.
        /// </summary>
        public static TrayonCode getTrayonCodeByCode(string code)
        {
            TrayonCode trayonCode = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                if (code != null && code.Equals(CODES[i]))
                {
                    trayonCode = new TrayonCode();
                    trayonCode.Code = CODES[i];
                    trayonCode.Libelle = LIBELLES[i];
                    break;
                }
            }
            return trayonCode;
        }
    }
}
