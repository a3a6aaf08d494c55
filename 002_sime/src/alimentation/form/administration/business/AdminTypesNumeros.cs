/*
 * Lists number types from ListeTypesNumerosVue at the default working date, showing each type's
 * name, its regular expression, and its comment.
 */
using sime.alimentation.business.numerotation;
using sime.alimentation.form.administration.util;
using sime.alimentation.form.numerotation;
using sime.alimentation.vues.numerotation;
using sime.commun.helper;
using BrightIdeasSoftware;

namespace sime.alimentation.form.administration.business {
    public class AdminTypesNumeros : AdminControlDraverexObjectListView<TypeNumero> {

        public AdminTypesNumeros()
            : base(new ListeTypesNumerosVue(Gestionnaire.DateTravailDefaut, true)) {
        }

        /// <summary>
        /// Called once by the base constructor while the list is built. Each AspectName selects the
        /// TypeNumero property shown in that column.
        /// </summary>
        protected override OLVColumn[] GetColonnes() {
            return new OLVColumn[] { 
                new OLVColumn { AspectName = TypeNumero.CHAMP_NOM, Text = "Nom" },
                new OLVColumn { AspectName = TypeNumero.CHAMP_EXPRESSION_REGULIERE, Text = "Expression régulière" },
                new OLVColumn { AspectName = TypeNumero.CHAMP_COMMENTAIRE, Text = "Commentaire" }
            };
        }
    }
}
