using System;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex {
    public class DRAVEREXDateTimePicker : DateTimePicker {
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
    }
}
