/*
 * Describes a criterion as a Code and a display label, with paired constant codes and French
 * labels for four criteria. Instances are compared by Code alone, so a Critere rebuilt from a
 * stored code matches the one in a list whatever its label.
 */
using System;
using sime.commun.helper;

namespace sime.commun.business
{
    public  class Critere
    {
        public const String NUM_ANIMAL = "NUM_ANIMAL";
        public const String DATE_NAIS = "DATE_NAIS";
        public const String SEXE = "SEXE";
        public const String DATE_PRESENCE = "DATE_PRESENCE";

        public const String NUM_ANIMAL_LIB = "Numéro Animal";
        public const String DATE_NAIS_LIB = "Date de naissance";
        public const String SEXE_LIB = "Sexe";
        public const String DATE_PRESENCE_LIB = "Date de présence";
        private string code;
        private string libelle;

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
        public virtual Critere Self { get { return this; } }

        public Critere() { }
        public Critere(string code, string libelle)
        {
            Code = code;
            Libelle = libelle; 
        }

        /// <summary>
        /// The label, as the filter grids' combo lists show it (Mono's drop-down lists the items'
        /// text, not their DisplayMember).
        /// </summary>
        public override string ToString()
        {
            return Libelle;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Critere;
            // Object.Equals accepts null Codes, so two criteria with a null Code are equal and no
            // exception is thrown.
            return other != null && Object.Equals(Code, other.Code);
        }
        public override int GetHashCode()
        {
            int hash = Utilitaire.HASHING_BASE;
            // A null Code adds 0. The product wraps on overflow in the default unchecked context.
            // Equal Codes always yield equal hashes, as Equals requires.
            hash = (hash * 0x01000193) ^ (Object.ReferenceEquals(null, Code) ? 0 : Code.GetHashCode());
            return hash;
        }
    }
}
