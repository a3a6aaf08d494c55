using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Liste déroulante saisissable qui propose, pendant la frappe, les libellés de ses éléments et
    /// sélectionne l'élément dont le libellé est saisi en entier.
    /// </summary>
    public class SuggestComboBox : ComboBox
    {
        private Expression<Func<ObjectCollection, IEnumerable<string>>> propertySelector;

        /// <summary>
        /// Donne les libellés proposés à partir des éléments (par défaut, le texte affiché de chacun).
        /// </summary>
        public Expression<Func<ObjectCollection, IEnumerable<string>>> PropertySelector
        {
            get { return propertySelector; }
            set
            {
                propertySelector = value;
                MettreAJourSuggestions();
            }
        }

        public SuggestComboBox()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        private IEnumerable<string> GetLibelles()
        {
            return propertySelector == null
                ? Items.Cast<object>().Select(GetItemText)
                : propertySelector.Compile()(Items);
        }

        private void MettreAJourSuggestions()
        {
            AutoCompleteCustomSource.Clear();
            AutoCompleteCustomSource.AddRange(GetLibelles().Where(l => !string.IsNullOrEmpty(l)).ToArray());
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Un libellé saisi en entier sélectionne l'élément correspondant.
            if (DropDownStyle != ComboBoxStyle.DropDownList)
            {
                int indice = GetLibelles().ToList().FindIndex(l => string.Equals(l, Text, StringComparison.CurrentCultureIgnoreCase));
                if (indice >= 0 && indice != SelectedIndex)
                {
                    SelectedIndex = indice;
                }
            }
            base.OnTextChanged(e);
        }
    }
}
