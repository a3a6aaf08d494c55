/*
 * Maps integer severity codes to their labels through the parallel CODES and LIBELLES arrays,
 * paired by index. getListe returns a new NoteGravite per pair, and getNoteGraviteByCode returns a
 * new one for the matching code, or null.
 */
using sime.sanitaire.business;
using System.Collections.Generic;

namespace sime.sanitaire.dao
{
    class NoteGraviteDAO
    {
        /// <summary>
        /// Codes are not positions: 2 is absent, so code 3 sits at index 2 and maps to Clinique,
        /// while code 2 returns null.
        /// </summary>
        public static int[] CODES = { 0, 1, 3, 4, 5, 6 };
        public static string[] LIBELLES = { "Indéterminée", "Subclinique", "Clinique", "Aigüe", "Gangréneuse", "Chronique" };

        public static System.Collections.Generic.List<NoteGravite> getListe()
        {
            System.Collections.Generic.List<NoteGravite> liste = new System.Collections.Generic.List<NoteGravite>();
            for (int i = 0; i < CODES.Length; i++)
            {
                NoteGravite noteGravite = new NoteGravite();
                noteGravite.Code = CODES[i];
                noteGravite.Libelle = LIBELLES[i];
                liste.Add(noteGravite);
            }
            return liste;
        }

        public static NoteGravite getNoteGraviteByCode(int code)
        {
            NoteGravite noteGravite = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                if (code.Equals(CODES[i]))
                {
                    noteGravite = new NoteGravite();
                    noteGravite.Code = CODES[i];
                    noteGravite.Libelle = LIBELLES[i];
                    break;
                }
            }
            return noteGravite;
        }

    }
}
