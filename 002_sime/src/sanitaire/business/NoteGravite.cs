/*
 * A severity grade built from a numeric Code and a display label. Named constants give the known
 * codes. Equality and hashing use Code alone.
 */
using System;

namespace sime.sanitaire.business
{
    public class NoteGravite
    {
        /// <summary>
        /// The defined codes are 0, 1 and 3 to 6. No constant is defined for 2.
        /// </summary>
        public const int INDETERMINE = 0;
        public const int SUBCLINIQUE = 1;
        public const int CLINIQUE = 3;
        public const int AIGUE = 4;
        public const int GANGRENEUSE = 5;
        public const int CHRONIQUE = 6;

        private int code;

        public int Code
        {
            get { return code; }
            set { code = value; }
        }
        private string libelle;

        public string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }
        public override string ToString()
        {
            return Libelle;
        }

        public override bool Equals(object obj)
        {
            // Libelle is ignored here. Two grades with the same Code but different labels are
            // equal.
            NoteGravite arg = obj as NoteGravite;
            if (arg == null)
                return false;
            else
                return this.Code.Equals(arg.Code);
        }
        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }
    }
}
