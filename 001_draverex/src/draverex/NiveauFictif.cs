/*
 * Holds a code, a label and an icon number. Icon is read-only, so the icon can only be set through
 * the three-argument constructor and stays 0 otherwise.
 */
using draverex;

namespace draverex
{
    public class NiveauFictif
    {        
        private string code;
        private string libelle;
        private int icone;

        /// <summary>
        /// Leaves all fields at their defaults: null code and label, icon 0.
        /// </summary>
        public NiveauFictif()
        {
        }

        public NiveauFictif(string pCode, string pLibelle)
        {
            this.code = pCode;
            this.libelle = pLibelle;
        }

        public NiveauFictif(string pCode, string pLibelle, int icone)
        {
            this.code = pCode;
            this.libelle = pLibelle;
            this.icone = icone;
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

        public int Icon
        {
            get { return this.icone; }
        }
    }  
}
