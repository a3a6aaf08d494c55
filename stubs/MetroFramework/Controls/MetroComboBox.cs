// Stand-in for MetroFramework.Controls.MetroComboBox, as the Sime program uses it: an ordinary
// WinForms ComboBox, open to subclassing (DraverexComboBox overrides its key and focus handlers).
// The Metro settings are kept as set. Choosing an item raises TextChanged when the shown text
// changes, as on Windows (Mono's drop-down lists do not), since the program's bindings listen to it.
// A binding writes null back when nothing is chosen, as on Windows: Mono writes DBNull, which the
// entity's typed property refuses, so the combo's validation failed and it kept the focus for good
// (e.g. an empty list opened in the sample window).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        private string dernierTexte;

        public bool UseSelectable { get; set; }
        public MetroComboBoxSize FontSize { get; set; }
        public MetroComboBoxWeight FontWeight { get; set; }

        public MetroComboBox()
        {
            DataBindings.CollectionChanged += (sender, e) =>
            {
                if (e.Action == CollectionChangeAction.Add)
                {
                    ((Binding)e.Element).DataSourceNullValue = null;
                }
            };
        }

        protected override void OnTextChanged(EventArgs e)
        {
            dernierTexte = Text;
            base.OnTextChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Text != dernierTexte)
            {
                OnTextChanged(EventArgs.Empty);
            }
        }
    }
}
