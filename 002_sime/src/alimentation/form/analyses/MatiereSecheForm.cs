/*
 * Specializes SaisieValeursEchantillonsSessionsForm by passing the site, the code "TMS" and a
 * fixed title to its constructor.
 */
using System.Windows.Forms;
using sime.commun_alimentation.business;

namespace sime.alimentation.form.analyses
{
    public class MatiereSecheForm : SaisieValeursEchantillonsSessionsForm
    {
        /// <summary>
        /// This form adds no members, so every behaviour comes from the base class.
        /// </summary>
        public MatiereSecheForm(Site_Alimentation site) : base(site, "TMS", "Matières sèches des offerts et refus")
        {
        }

    }
}
