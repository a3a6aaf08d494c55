/*
 * Grid entry column tied to an offer session. Its header shows the word Offert and, on a second
 * line, the text of that session's ration food item.
 */
using sime.alimentation.business.distribution.session;
using System;
using System.Windows.Forms;

namespace sime.alimentation.form.distribution.offertRefus.colonnes
{
    public class ColonneSaisieOffert : AbstractColonneSaisie
    {
        public const string OFFERT = "Offert";
        public SessionOfferts SessionOfferts
        {
            get
            {
                // The cast holds because the only constructor takes a SessionOfferts and passes it
                // to the base, which alone sets the field.
                return (SessionOfferts)this.SessionDistribution;
            }
        }
        public ColonneSaisieOffert(SessionOfferts sessionOfferts, bool isVisible = true) : base(sessionOfferts, isVisible)
        {
            this.HeaderText = OFFERT + Environment.NewLine + sessionOfferts.Ration.Aliment.ToString();
        }
    }
}
