/*
 * Dialog that edits a pay rate's Name through the binding to NameText. OK keeps the dialog open
 * when anything fails, and Cancel deletes a row that was created only for this dialog.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits a payroll pay rate.
    /// </summary>
    public partial class PayrollPayRateDetailForm : StandardControls.FormControl
    {
        PayrollPayRate payRate;

        public int ID { get { return payRate.ID; } }

        public PayrollPayRateDetailForm(int ID)
        {
            InitializeComponent();
            payRate = new PayrollPayRate(ID);
            UI.BindObjectToControl(payRate, "Name", NameText);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // The checks short-circuit, so form errors skip Validate and Save. Setting
            // DialogResult to None stops the OK button's result from closing the dialog.
            if (HasErrors || !payRate.Validate(ref errors) || !payRate.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Deletes the row added by PayrollPayRate(-1), so cancelling a new pay rate leaves
            // nothing behind.
            if (payRate.NewlyCreated) payRate.Remove();
        }
    }
}
