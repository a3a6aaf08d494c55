using System;
using System.Windows.Forms;

namespace sime
{
    /// <summary>
    /// Colonne de DataGridView dont les cellules contiennent une date, saisie avec un calendrier
    /// (DateTimePicker) pendant l'édition et affichée au format date courte en dehors.
    /// Une cellule vide (null) reste vide tant qu'aucune date n'a été choisie.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        /// <summary>
        /// Constructeur : les cellules de la colonne sont des cellules calendrier.
        /// </summary>
        public CalendarColumn()
            : base(new CalendarCell())
        {
        }

        /// <summary>
        /// Le modèle de cellule ne peut être qu'une cellule calendrier.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !value.GetType().IsAssignableFrom(typeof(CalendarCell)))
                {
                    throw new InvalidCastException("Le modèle de cellule doit être une cellule calendrier.");
                }
                base.CellTemplate = value;
            }
        }

        #region Cellule

        /// <summary>
        /// Cellule contenant une date, éditée avec un calendrier.
        /// </summary>
        private class CalendarCell : DataGridViewTextBoxCell
        {
            public CalendarCell()
                : base()
            {
                // Format date courte
                this.Style.Format = "d";
            }

            /// <summary>
            /// Sous Mono, la cellule texte de base remplace le contrôle d'édition du tableau par sa
            /// propre zone de texte : elle n'est donc appelée que sous .NET (où elle place le
            /// calendrier dans le tableau ; Mono le fait avant cet appel).
            /// </summary>
            private static readonly bool IS_MONO = Type.GetType("Mono.Runtime") != null;

            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                if (!IS_MONO)
                {
                    base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                }

                CalendarEditingControl controle = DataGridView.EditingControl as CalendarEditingControl;
                if (controle != null)
                {
                    // Une cellule vide, illisible ou hors des dates du calendrier ouvre le
                    // calendrier sur la date du jour.
                    DateTime? date = GetDate(GetValue(rowIndex));
                    controle.Value = date.HasValue && date.Value >= controle.MinDate && date.Value <= controle.MaxDate ?
                        date.Value : (DateTime)DefaultNewRowValue;
                }
            }

            public override Type EditType
            {
                get { return typeof(CalendarEditingControl); }
            }

            public override Type ValueType
            {
                get { return typeof(DateTime); }
            }

            public override object DefaultNewRowValue
            {
                get { return DateTime.Now; }
            }

            /// <summary>
            /// Lit la date d'une valeur de cellule (date ou texte de date) ; null si la valeur est
            /// vide ou n'est pas une date.
            /// </summary>
            private static DateTime? GetDate(object valeur)
            {
                if (valeur is DateTime)
                {
                    return (DateTime)valeur;
                }

                DateTime date;
                string texte = valeur as string;
                if (!string.IsNullOrWhiteSpace(texte) && DateTime.TryParse(texte, out date))
                {
                    return date;
                }

                return null;
            }
        }

        #endregion

        #region Contrôle d'édition

        /// <summary>
        /// Calendrier affiché dans la cellule en cours d'édition.
        /// </summary>
        private class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
        {
            private DataGridView dataGridView;
            private bool valueChanged = false;
            private int rowIndex;

            public CalendarEditingControl()
            {
                this.Format = DateTimePickerFormat.Short;
            }

            public object EditingControlFormattedValue
            {
                get { return this.Value.ToShortDateString(); }
                set
                {
                    DateTime date;
                    string texte = value as string;
                    if (!string.IsNullOrWhiteSpace(texte) && DateTime.TryParse(texte, out date))
                    {
                        this.Value = date;
                    }
                }
            }

            public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
            {
                return EditingControlFormattedValue;
            }

            public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
            {
                this.Font = dataGridViewCellStyle.Font;
                this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
                this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
            }

            public int EditingControlRowIndex
            {
                get { return rowIndex; }
                set { rowIndex = value; }
            }

            public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
            {
                // Les touches de déplacement dans la date restent au calendrier.
                switch (key & Keys.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Right:
                    case Keys.Home:
                    case Keys.End:
                    case Keys.PageDown:
                    case Keys.PageUp:
                        return true;
                    default:
                        return !dataGridViewWantsInputKey;
                }
            }

            public void PrepareEditingControlForEdit(bool selectAll)
            {
                // Rien à préparer.
            }

            public bool RepositionEditingControlOnValueChange
            {
                get { return false; }
            }

            public DataGridView EditingControlDataGridView
            {
                get { return dataGridView; }
                set { dataGridView = value; }
            }

            public bool EditingControlValueChanged
            {
                get { return valueChanged; }
                set { valueChanged = value; }
            }

            public Cursor EditingPanelCursor
            {
                get { return base.Cursor; }
            }

            protected override void OnValueChanged(EventArgs eventargs)
            {
                // Signale au tableau que la cellule a changé, pour que la date choisie soit
                // enregistrée dans la cellule.
                valueChanged = true;
                if (this.EditingControlDataGridView != null)
                {
                    this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
                }
                base.OnValueChanged(eventargs);
            }
        }

        #endregion
    }
}
