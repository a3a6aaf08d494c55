using System.Collections.Generic;

namespace sime.sanitaire.business.perso
{
    /// <summary>
    /// Préférences d'un module (une vue, repérée par son nom, par exemple "SuiviSanitaireTvlv") :
    /// une entrée par liste personnalisée de ce module.
    /// </summary>
    public class PersoModule
    {
        private string nom;

        /// <summary>
        /// Nom du module, comparé exactement (casse comprise) par PersoDAO.getPersoListe.
        /// </summary>
        public string Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        private List<PersoListe> listes = new List<PersoListe>();

        /// <summary>
        /// Listes personnalisées du module ; liste vide, jamais null, quand le XML n'en contient
        /// aucune.
        /// </summary>
        public List<PersoListe> Listes
        {
            get { return listes; }
            set { listes = value; }
        }

        public PersoModule()
        {
        }
    }
}
