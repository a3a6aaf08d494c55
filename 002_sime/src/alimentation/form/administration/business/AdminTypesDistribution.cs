/*
 * Lists distribution types from ListeTypesDistributionVue at the default working date, showing
 * their name, whether they are displayed first, and a comment.
 */
using sime.alimentation.business.distribution;
using sime.alimentation.form.administration.util;
using sime.alimentation.form.distribution;
using sime.alimentation.vues.distribution;
using sime.commun.helper;
using BrightIdeasSoftware;

namespace sime.alimentation.form.administration.business {
    public class AdminTypesDistribution : AdminControlDraverexObjectListView<TypeDistribution> {

        public AdminTypesDistribution()
            : base(new ListeTypesDistributionVue(Gestionnaire.DateTravailDefaut, true)) {
        }

        /// <summary>
        /// The "Affichage en premier" flag appears as a checkbox that cannot be edited in the list.
        /// Runs from the base constructor, so it must not use instance fields.
        /// </summary>
        protected override OLVColumn[] GetColonnes() {
            return new OLVColumn[] { 
                new OLVColumn { AspectName = TypeDistribution.CHAMP_NOM, Text = "Nom" },
                new OLVColumn { AspectName = TypeDistribution.CHAMP_IS_AFFICHAGE_EN_PREMIER, Text = "Affichage en premier", CheckBoxes=true, IsEditable=false },
                new OLVColumn { AspectName = TypeDistribution.CHAMP_COMMENTAIRE, Text = "Commentaire" }
            };
        }
    }
}
