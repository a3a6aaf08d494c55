using sime.alimentation.business.aliment;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.form.aliment.selection
{
    /// <summary>
    /// Formulaire de sélection d'un aliment dans une arborescence.
    /// </summary>
    /// <typeparam name="TypeRacine">Le type des racines de l'arborescence.</typeparam>
    /// <typeparam name="TypeSelection">Le type de l'élément sélectionné (l'aliment ou un lien vers l'aliment).</typeparam>
    public abstract class AbstractSelectionAlimentForm<TypeRacine, TypeSelection> : AbstractSelectionElementUniqueFromArborescenceForm<TypeRacine, DRAVEREXBusiness, TypeSelection>
        where TypeRacine : DRAVEREXBusiness
        where TypeSelection : DRAVEREXBusiness
    {
        /// <summary>
        /// L'aliment retenu, lu à partir de l'élément sélectionné.
        /// </summary>
        public abstract Aliment AlimentSelectionne { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="vue">La vue de sélection de l'aliment.</param>
        public AbstractSelectionAlimentForm(AbstractSelectionElementUniqueFromArborescenceVue<TypeRacine, DRAVEREXBusiness, TypeSelection> vue)
            : base(vue)
        {
            Text = "Sélection d'un aliment";
        }
    }
}
