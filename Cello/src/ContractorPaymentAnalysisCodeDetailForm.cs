/*
 * Loads one accounts analysis code record and binds its payment value, code text and negative flag
 * to the controls. OK saves the record. If validation or saving fails, the errors are shown and
 * DialogResult is set to None, so the dialog stays open. Cancel removes a record that was newly
 * created for this form.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits the accounts analysis code posted for a contractor payment value.
    /// </summary>
    public partial class ContractorPaymentAnalysisCodeDetailForm : StandardControls.FormControl
    {
        ContractorPaymentAccountsAnalysisCode analysisCode;

        public int ID { get { return analysisCode.ID; } }

        public ContractorPaymentAnalysisCodeDetailForm(int ID)
        {
            InitializeComponent();
            analysisCode = new ContractorPaymentAccountsAnalysisCode(ID);
            UI.BindObjectToControl(new CodeList(Code.CodeTypes.PaymentValue), "Description", "ID", analysisCode, "PaymentValueID", PaymentValueCombo);
            UI.BindObjectToControl(analysisCode, "AnalysisCode", AnalysisCodeText);
            UI.BindObjectToControl(analysisCode, "IsNegative", IsNegativeCheckBox);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // Save is attempted only when Validate passes, because the || stops at the first true
            // operand.
            if (!analysisCode.Validate(ref errors) || !analysisCode.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (analysisCode.NewlyCreated) analysisCode.Remove();
        }
    }
}
