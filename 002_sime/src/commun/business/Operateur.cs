/*
 * Describes an operator by Code and label, with constant codes for the supported comparisons.
 * Equality and hashing both rest on Code, so instances from different lists match when their codes
 * do. ToString gives the label.
 */
using System;
using sime.commun.helper;

namespace sime.commun.business
{
    public class Operateur
    {
        public const String EGAL = "EGAL";
        public const string DIFFERENT = "DIFFERENT";
        public const string COMMENCE = "COMMENCE";
        public const string CONTIENT = "CONTIENT";
        public const string TERMINE = "TERMINE";
        public const string SUPERIEUR = "SUPERIEUR";
        public const string INFERIEUR = "INFERIEUR";
        /// <summary>
        /// Stored codes for this operator hold EST_DANS, not the constant's name.
        /// </summary>
        public const string INTO = "EST_DANS";

        private string code;
        private string libelle;

        public virtual Operateur Self { get { return this;} }
        public override bool Equals(object obj)
        {
            var other = obj as Operateur;
            if (other == null) return false;
            // A null Code on this instance throws NullReferenceException, while a null Code on the
            // other side just gives false.
            return this.Code.Equals(other.Code);
        }

        /// <summary>
        /// The label, as the filter grids' combo lists show it (Mono's drop-down lists the items'
        /// text, not their DisplayMember).
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }

        public override int GetHashCode()
        {
            // Matches Equals by hashing Code, and throws when Code is null.
            return Code.GetHashCode();
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }
    }
}
