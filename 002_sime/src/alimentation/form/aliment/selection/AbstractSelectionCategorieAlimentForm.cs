using sime.alimentation.business.aliment;
using sime.commun_alimentation.form.selection;
using sime.commun_alimentation.draverex;
using sime.commun_alimentation.vues.util.classes;

namespace sime.alimentation.form.aliment.selection
{
    /// <summary>
    /// Formulaire de sélection d'une famille d'aliments dans une arborescence.
    /// </summary>
    /// <typeparam name="TypeRacine">Le type des racines de l'arborescence.</typeparam>
    /// <typeparam name="TypeSelection">Le type de l'élément sélectionné (la famille ou un lien vers la famille).</typeparam>
    public abstract class AbstractSelectionCategorieAlimentForm<TypeRacine, TypeSelection> : AbstractSelectionElementUniqueFromArborescenceForm<TypeRacine, DRAVEREXBusiness, TypeSelection>
        where TypeRacine : DRAVEREXBusiness
        where TypeSelection : DRAVEREXBusiness
    {
        /// <summary>
        /// La famille d'aliments retenue, lue à partir de l'élément sélectionné.
        /// </summary>
        public abstract CategorieAliment CategorieAlimentSelectionnee { get; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="vue">La vue de sélection de la famille d'aliments.</param>
        public AbstractSelectionCategorieAlimentForm(AbstractSelectionElementUniqueFromArborescenceVue<TypeRacine, DRAVEREXBusiness, TypeSelection> vue)
            : base(vue)
        {
            Text = "Sélection d'une famille d'aliments";
        }
    }
}
