using System;

namespace Cello
{
    /// <summary>
    /// Edits one text setting used for payslips, such as the email subject or the payslip file
    /// name.
    /// </summary>
    public partial class PayslipSubjectForm : StandardControls.FormControl
    {
        public PayslipSubjectForm(string settingName)
        {
            InitializeComponent();
            ValueText.Label = settingName == "PayslipName" ? "Payslip name:" : "Email subject:";
            UI.BindObjectToControl((DataObject)Setting.Global, settingName, ValueText);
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
