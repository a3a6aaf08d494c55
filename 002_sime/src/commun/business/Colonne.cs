/*
 * Describes one column of a list as a code paired with a display label; both are plain strings
 * with no validation and no default value.
 */
namespace sime.commun.business
{
    /// <summary>
    /// Class définissant une colonne d'une liste
    /// </summary>
    public class Colonne
    {
        private string code;

        public string Code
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
    }
}
