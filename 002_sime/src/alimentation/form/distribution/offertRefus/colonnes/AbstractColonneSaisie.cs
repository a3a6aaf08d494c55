/*
 * Base for grid text columns that keep a distribution session. The session is handed to the
 * constructor and only subclasses can read it. Each column can start hidden.
 */
using sime.alimentation.business.distribution.session;
using System.Windows.Forms;

namespace sime.alimentation.form.distribution.offertRefus.colonnes
{
    public abstract class AbstractColonneSaisie : DataGridViewTextBoxColumn
    {
        private AbstractSessionDistribution sessionDistribution;

        protected AbstractSessionDistribution SessionDistribution {
            get
            {
                return this.sessionDistribution;
            }
        }

        /// <summary>
        /// The session is stored as given, with no null check. isVisible defaults to true, so a
        /// column shows unless the caller passes false.
        /// </summary>
        public AbstractColonneSaisie(AbstractSessionDistribution sessionDistribution, bool isVisible = true) {
            this.sessionDistribution = sessionDistribution;
            this.Visible = isVisible;
        }
    }
}
