using System.Collections.Generic;

namespace sime.sanitaire.business.perso
{
    /// <summary>
    /// Racine des préférences d'affichage d'un utilisateur, sérialisée en XML (XmlSerializer) dans
    /// Perso.Xml : une entrée par module (vue) personnalisé.
    /// </summary>
    public class Personnalisation
    {
        private List<PersoModule> modules = new List<PersoModule>();

        /// <summary>
        /// Modules personnalisés ; liste vide, jamais null, quand le XML n'en contient aucun.
        /// </summary>
        public List<PersoModule> Modules
        {
            get { return modules; }
            set { modules = value; }
        }

        public Personnalisation()
        {
        }
    }
}
