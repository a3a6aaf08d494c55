/*
 * Unite holds a unit's names, place and two department codes as plain properties. Its icon is
 * fixed, getFlag maps DepTalbezo to a flag icon name, and both equality and hashing depend on Id
 * alone.
 */
using draverex;
using System;
using sime.commun.helper;
using Spring.Transaction.Interceptor;
using Spring.Context.Support;

namespace sime.commun.business
{
    public class Unite : DRAVEREXBusiness
    {
        private int id;
        private string nom;
        private string nomlong;
        private string lieu;
        private string depGeo;
        private string depTalbezo;

        public virtual int Id { get => id; set => id = value; }
        public virtual string Nom { get => nom; set => nom = value; }
        public virtual string NomLong { get => nomlong; set => nomlong = value; }
        public virtual string Lieu { get => lieu; set => lieu = value; }
        public virtual string DepGeo { get => depGeo; set => depGeo = value; }
        public virtual string DepTalbezo { get => depTalbezo; set => depTalbezo = value; }

        public override int Icon {
            get { 
                return (int)Icons.BULLET_BLANC;
            }
        }


        /// <summary>
        /// Unknown codes, including a null DepTalbezo, get "flag_blue", the same icon as "SA".
        /// </summary>
        public virtual string getFlag()
        {
            // Matching is exact and case-sensitive, so "ga" falls through to the default branch.
            switch (this.DepTalbezo)
            {
                case "GA":
                    return "flag";
                case "PHASE":
                    return "flag_red";
                case "EFPA":
                    return "flag_pink";
                case "SA":
                    return "flag_blue";
                default:
                    return "flag_blue";
            }
        }
        public override bool Equals(object obj)
        {

            Unite p = obj as Unite;

            if (p == null)
                return false;

            // Any two Unite objects with the same Id are equal, including two unsaved ones whose
            // Id is still 0.
            return Id.Equals(p.Id);
        }

        public override int GetHashCode()
        {

            // The type name's hash is added to Id, so equal Ids always produce equal hashes, as
            // Equals requires.
            int result = "UNITE".GetHashCode() + this.Id;

            return result;
        }
    }
}
