/*
 * Pairs a sex Code with its label. Equality and hashing rest on Code alone, and ToString shows the
 * label.
 */
using System;

namespace sime.commun.business
{
    public class Sexe
    {
        private string code;
        private string libelle;

        public Sexe() { }
        public Sexe(string code, string libelle)
        {
            this.code = code;
            this.libelle = libelle;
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
        public override string ToString()
        {
            return Libelle;
        }
        public override bool Equals(object obj)
        {
            var other = obj as Sexe;
            if (other == null) return false;
            // A null Code here throws NullReferenceException, while a null Code on the other side
            // gives false.
            return this.Code.Equals(other.Code);
        }
        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }
        public static Sexe getSexe(String code)
        {
            // Libelle stays null. Since only Code counts for equality, the result can still find
            // the labelled instance in a list.
            return new Sexe { Code = code};
        }
    }
}
