using System.Collections.Generic;
using System.Windows.Forms;
using sime.commun.business;

namespace sime.sanitaire.business.perso
{
    /// <summary>
    /// Préférences d'une liste d'un module : colonnes (ordre et visibilité), tri et filtres
    /// enregistrés. Une liste est repérée par la nature de ses lignes (Item, par exemple ANIMAUX)
    /// et par l'objet qui la porte (IdPere, l'Id du site pour la liste des animaux d'un site).
    /// </summary>
    public class PersoListe
    {
        /// <summary>
        /// Valeur de Item pour la liste des animaux d'un site.
        /// </summary>
        public const string ANIMAUX = "ANIMAUX";

        private string item;

        /// <summary>
        /// Nature des lignes de la liste (ANIMAUX).
        /// </summary>
        public string Item
        {
            get { return item; }
            set { item = value; }
        }

        private int idPere;

        /// <summary>
        /// Id de l'objet qui porte la liste (le site pour ANIMAUX).
        /// </summary>
        public int IdPere
        {
            get { return idPere; }
            set { idPere = value; }
        }

        private List<PersoColonne> colonnes = new List<PersoColonne>();

        /// <summary>
        /// Colonnes de la liste, repérées par leur AspectName (PersoColonne.Nom).
        /// </summary>
        public List<PersoColonne> Colonnes
        {
            get { return colonnes; }
            set { colonnes = value; }
        }

        private string sortedBy;

        /// <summary>
        /// AspectName de la colonne de tri ; aucune colonne de tri quand il ne correspond à aucune.
        /// </summary>
        public string SortedBy
        {
            get { return sortedBy; }
            set { sortedBy = value; }
        }

        private SortOrder order = SortOrder.None;

        /// <summary>
        /// Sens du tri de la colonne SortedBy.
        /// </summary>
        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }

        private List<Filtre> filtres = new List<Filtre>();

        /// <summary>
        /// Filtres enregistrés, appliqués à l'ouverture de la liste.
        /// </summary>
        public List<Filtre> Filtres
        {
            get { return filtres; }
            set { filtres = value; }
        }

        public PersoListe()
        {
        }
    }
}
