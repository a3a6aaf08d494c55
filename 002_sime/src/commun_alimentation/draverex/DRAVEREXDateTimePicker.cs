using System;
using System.Drawing;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex {
    public class DRAVEREXDateTimePicker : DateTimePicker {
        /// <summary>
        /// Raised with ValueChanged: a binding of Date (DataSourceUpdateMode.OnPropertyChanged)
        /// follows each date typed or picked.
        /// </summary>
        public event EventHandler DateChanged;

        public DRAVEREXDateTimePicker() {
            // Mono's drop-down calendar draws no day grid in the default font (the cells are too
            // small for its line height); a monospaced one fits them.
            if (Type.GetType("Mono.Runtime") != null) {
                CalendarFont = new Font(FontFamily.GenericMonospace, 9f);
            }
        }

        /// <summary>
        /// Drops the time part on both get and set, so callers always see midnight.
        /// </summary>
        public DateTime Date {
            get {
                return Value.Date;
            }
            set {
                Value = value.Date;
            }
        }

        protected override void OnValueChanged(EventArgs eventargs) {
            base.OnValueChanged(eventargs);
            if (DateChanged != null) {
                DateChanged(this, eventargs);
            }
        }
    }
}
