/*
 * Binds the global PayslipMailMessage setting to the message box. OK saves the settings, and
 * Cancel refreshes Setting.Global so edits already pushed through the binding are dropped.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Edits the message sent with emailed payslips.
    /// </summary>
    public partial class PayslipSettingsForm : StandardControls.FormControl
    {
        public PayslipSettingsForm()
        {
            InitializeComponent();
            UI.BindObjectToControl((DataObject)Setting.Global, "PayslipMailMessage", MessageText);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Setting.Save();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Setting.Global.Refresh();
        }
    }
}
