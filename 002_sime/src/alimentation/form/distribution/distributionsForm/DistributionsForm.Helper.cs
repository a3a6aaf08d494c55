/*
 * Builds the distribution columns of the grid from the view's nested sort tree. The tree has three
 * levels of sort attributes, ordered by the radio button the user chose, followed by the
 * distribution sessions under the third level. Each session leaf becomes one offered or refused
 * column. That column carries its three parent sorts and the current entry mode.
 */
using sime.alimentation.business.distribution.session;
using sime.alimentation.form.distribution.distributionsForm.colonnes;
using sime.alimentation.vues.distribution.tri;
using sime.commun.helper;
using System.Collections.Generic;
using System.Windows.Forms;
using sime.alimentation.enums.distribution;

namespace sime.alimentation.form.distribution.distributionsForm
{
    public partial class DistributionsForm
    {
        /// <summary>
        /// Permet de récupérer les colonnes de distribution (soit des offerts ou des refus).
        /// Ces colonnes sont triées.
        /// </summary>
        private IList<AbstractColonneAffichageDistribution> GetColonnesDistribution()
        {
            // Stays empty when the view has no sorts, and the caller then shows only the animal
            // column.
            IList<AbstractColonneAffichageDistribution> colonnes = new List<AbstractColonneAffichageDistribution>();

            ISet<AbstractTri> tris = vue.GetTrisDistributions();
            if (tris != null)
            {
                // 1ère variation du tri.
                foreach (AbstractTriAttributDistribution tri1 in UtilTri.GetOrderBy(tris))
                {
                    // 2ème variation du tri.
                    foreach (AbstractTriAttributDistribution tri2 in UtilTri.GetOrderBy(tri1.SousTris))
                    {
                        // 3ème variation du tri.
                        foreach (AbstractTriAttributDistribution tri3 in UtilTri.GetOrderBy(tri2.SousTris))
                        {
                            // Parcours des distributions.
                            foreach (AbstractTriSessionDistribution triSessionDistribution in UtilTri.GetOrderBy(tri3.SousTris))
                            {
                                // Ajout de la colonne d'offert ou la colonne de refus.
                                AbstractColonneAffichageDistribution colonne = null;

                                // Colonne offert.
                                if (triSessionDistribution is TriSessionOfferts)
                                {
                                    // Every level is walked through UtilTri.GetOrderBy, so columns
                                    // appear left to right in that nested order. For example, two
                                    // first-level sorts, each with one second-level and one
                                    // third-level sort and two sessions beneath, give four
                                    // columns.
                                    colonne = new ColonneAffichageSessionOfferts(tri1, tri2, tri3, triSessionDistribution, typeSaisie);
                                }
                                // Colonne refus.
                                else if (triSessionDistribution is TriSessionRefus)
                                {
                                    colonne = new ColonneAffichageSessionRefus(tri1, tri2, tri3, triSessionDistribution, typeSaisie);
                                }

                                // A session that is neither TriSessionOfferts nor TriSessionRefus
                                // yields no column and is skipped.
                                if (colonne != null)
                                {
                                    colonnes.Add(colonne);
                                }
                            }
                        }
                    }
                }
            }
            return colonnes;
        }
    }
}
