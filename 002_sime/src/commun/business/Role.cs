/*
 * Describes a role by Id, Code and label, with constants for the known role codes. Unlike Critere
 * and Operateur, equality and hashing use the Id only, so Code is ignored when roles are compared.
 */
using System;
using System.Windows.Forms;

namespace sime.commun.business
{
    public class Role
    {
        public const string RESP_ELE = "RESP_ELE";
        public const string ANIMALIER = "ANIMALIER";
        public const string GEST_PHARM = "GEST_PHARM";
        public const string GEST_ALIM = "GEST_ALIM";
        public const string PERS_COMP = "PERS_COMP";
        public const string VETO = "VETO";
        public const string SCIENTI = "SCIENTI";
        public const string SUPER = "SUPER";
        /// <summary>
        /// The value is OP_HOPITAL, so stored codes carry that string rather than the constant's
        /// name.
        /// </summary>
        public const string HOPITAL = "OP_HOPITAL";

        private int id;
        private string code;
        private string libelle;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }
        public virtual Role Self
        {
            get { return this; }
        }

        public override string ToString()
        {
            return Libelle;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Role;
            if (other == null) return false;
            // Two roles not yet given an Id both have 0 and count as equal whatever their codes.
            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {

            // Consistent with Equals: the same Id gives the same hash.
            return Id.GetHashCode();
        }
    }
}
