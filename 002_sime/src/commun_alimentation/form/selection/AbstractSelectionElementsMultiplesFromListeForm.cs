/*
 * Multiple-selection dialog whose candidates come from a plain object list kept by the view. The
 * base form's choice table is redirected to TableauChoixListe, which is filled from
 * vueListe.Objets with the columns from GetColonnesChoix.
 */
using sime.commun.helper;
using sime.commun_alimentation.vues.util.classes;
using System.Windows.Forms;

namespace sime.commun_alimentation.form.selection
{
    public abstract class AbstractSelectionElementsMultiplesFromListeForm<TypeElementLie, TypeChoix, TypeSelection> : AbstractSelectionElementsMultiplesForm<TypeElementLie, TypeChoix, TypeSelection>
    {
        /// <summary>
        /// Holds the same view under its list-specific type so that InitTableauChoix can reach
        /// Objets.
        /// </summary>
        private AbstractSelectionElementsMultiplesFromListeVue<TypeElementLie, TypeChoix, TypeSelection> vueListe;


        protected override BrightIdeasSoftware.ObjectListView TableauChoix
        {
            get
            {
                return TableauChoixListe;
            }
        }


        public AbstractSelectionElementsMultiplesFromListeForm(AbstractSelectionElementsMultiplesFromListeVue<TypeElementLie, TypeChoix, TypeSelection> vue, bool selectionEditable) : base(vue, selectionEditable)
        {
            vueListe = vue;
        }

        protected override void InitTableauChoix()
        {
            FormHelper.InitObjectListView(TableauChoixListe, vueListe.Objets, GetColonnesChoix());
        }

        /// <summary>
        /// The default single "Nom" column shows each object's ToString text with the icon from
        /// DRAVEREXBusiness.CHAMP_ICON; subclasses can override it to add columns.
        /// </summary>
        protected virtual BrightIdeasSoftware.OLVColumn[] GetColonnesChoix()
        {
            return new BrightIdeasSoftware.OLVColumn[]
            {
                new BrightIdeasSoftware.OLVColumn()
                {
                    AspectName = "ToString",
                    ImageAspectName = sime.commun_alimentation.draverex.DRAVEREXBusiness.CHAMP_ICON,
                    Text = "Nom"
                }
            };
        }
    }
}
