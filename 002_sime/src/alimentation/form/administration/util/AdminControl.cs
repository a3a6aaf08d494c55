/*
 * A UserControl subclass that adds no members or behaviour of its own.
 */
using System.Windows.Forms;

namespace sime.alimentation.form.administration.util
{
    public class AdminControl : UserControl
    {
        public AdminControl()
        {
        }
    }
}
