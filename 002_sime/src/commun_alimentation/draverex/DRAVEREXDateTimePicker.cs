using System;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex {
    public class DRAVEREXDateTimePicker : DateTimePicker {
        /// <summary>
        /// Raised with ValueChanged: a binding of Date (DataSourceUpdateMode.OnPropertyChanged)
        /// follows each date typed or picked.
        /// </summary>
        public event EventHandler DateChanged;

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
