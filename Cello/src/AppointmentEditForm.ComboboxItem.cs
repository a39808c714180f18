/*
 * Pairs display text with an arbitrary value, so a list control shows Text through ToString while
 * code reads Value back from the selected item.
 */
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using Cello.Data;
using Cello.StandardControls;
using Janus.Windows.EditControls;

namespace Cello {
    public partial class AppointmentEditForm : FormControl {
        private class ComboboxItem {
            public string Text { get; set; }
            public object Value { get; set; }
            public override string ToString() {
                return Text;
            }
        }
    }
}
