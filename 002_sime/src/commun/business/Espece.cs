/*
 * Represents a species by database Id, string Code and Nom, with constants for the known codes.
 * isVolaille and isLait group codes into two sets, and getEspece builds an unsaved instance
 * carrying only a code. Equals compares Ids when both sides have one and otherwise falls back to
 * Code, which lets such a code-only instance match a loaded one.
 */
using System;

namespace sime.commun.business
{
    public class Espece
    {
        public const string CAPRIN = "1";
        public const string OVIN = "2";
        public const string BOVIN = "3";
        public const string LAPIN = "4";
        public const string PORCIN = "5";
        public const string CANARD = "6";
        public const string OIE = "7";
        public const string POULE = "8";
        public const string CAILLE = "9";
        public const string DINDE = "10";
        public const string PINTADE = "11";
        public const string FAISAN = "12";
        public const string RAT = "13";
        public const string SOURIS = "14";
        public const string SALMONIDES = "15";
        public const string EQUIN = "25";
        public const string PETIT_CARNIVORE = "26";
        public const string CHEVREUIL = "27";
        

        private int id;
        private String code;
        private String nom;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual String Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual String Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        /// <summary>
        /// True for codes 6 to 12. A null Code throws NullReferenceException here and in isLait.
        /// </summary>
        public virtual bool isVolaille()
        {
            return Code.Equals(CANARD) || Code.Equals(OIE) || Code.Equals(POULE) || Code.Equals(CAILLE) || Code.Equals(DINDE) || Code.Equals(PINTADE) || Code.Equals(FAISAN);
        }

        /// <summary>
        /// True only for codes 1, 2 and 3; for example, "25" gives false.
        /// </summary>
        public virtual bool isLait()
        {
            return Code.Equals(CAPRIN) || Code.Equals(OVIN) || Code.Equals(BOVIN);
        }

        public static Espece getEspece(String code)
        {
            return new Espece { Code = code };
        }
        public override bool Equals(Object obj)
        {
            Espece other = obj as Espece;
            if (other == null) return false;
            // Id 0 marks an instance not yet stored. With Id 7 on one side and 0 on the other,
            // this test fails and the Codes decide.
            if (Id != 0 && other.Id != 0)
            {
                return Id.Equals(other.Id);
            }
            return Code.Equals(other.Code);//Si pas inséré en BD on compare les code
        }

        public override int GetHashCode()
        {
            // The constant hash keeps equal instances on the same hash whichever of Id or Code
            // Equals used, but puts every Espece in one hash bucket.
            return "ESPECE".GetHashCode();
        }

        public override string ToString()
        {
            // Returns null when Nom was never set.
            return Nom;
        }
    }
}
