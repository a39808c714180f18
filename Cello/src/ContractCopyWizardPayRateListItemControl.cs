/*
 * Displays one existing pay rate as a row in a contract copy wizard and copies it to another
 * contract on demand. The constructor stores the IDs and dates, loads the pay rate record to fill
 * the name, amount and date fields, and then binds a pay scale list limited to the given rank. The
 * caller reads the edited dates through the getters and calls SaveValues to create the copy.
 */
using Cello.StandardControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{
    public partial class ContractCopyWizardPayRateListItemControl : UserControl
    {
        #region Class Level Variables

        private int contractPayRateID;
        private DateTime contractStartDate;
        private DateTime contractEndDate;
        private ContractPayRate contractPayRate;
        private CodeList listOfPayScales;
        private int rankID;


        #endregion

        public ContractCopyWizardPayRateListItemControl(int ContractPayRateID, 
            DateTime ContractStartDate, DateTime ContractEndDate, int RankID)
        {
            InitializeComponent();

            contractPayRateID = ContractPayRateID;
            contractStartDate = ContractStartDate;
            contractEndDate = ContractEndDate;
            rankID = RankID;

            // Initialize must run before RefreshListOfPayScales, because the binding there uses
            // the contractPayRate record that Initialize loads.
            Initialize();
            RefreshListOfPayScales();
        }

        #region Methods

        private void Initialize()
        {
            contractPayRate = new ContractPayRate(contractPayRateID);
            NameLabelControl.Text = contractPayRate.GetFieldAsString("Name");
            AmountNumberControl.Value = contractPayRate.GetFieldAsDecimal("Amount");
            StartDateControl.Value = contractStartDate;
            EndDateControl.Value = contractEndDate;

            // When the combo is hidden, SaveValues still reads its SelectedValue.
            PayScaleComboControl.Visible = contractPayRate.GetFieldAsBool("IsSalary");
        }

        public void SaveValues(int contractID)
        {
            // Convert.ToInt32 turns a null selection into 0, which the next lines store as no pay
            // scale.
            int selectedPayScaleID = Convert.ToInt32(PayScaleComboControl.SelectedValue);
            decimal amount = AmountNumberControl.Value;
            DateTime startDate = StartDateControl.Value;
            DateTime endDate = EndDateControl.Value;

            int? payScaleID = null;
            // For example, a selected value of 12 gives 12, and 0 gives null.
            payScaleID = selectedPayScaleID == 0 ? null : new int?(selectedPayScaleID);

            // The amount and dates come from the row's controls, so edits made in the wizard
            // replace those of the original pay rate.
            ContractPayRate.Copy(contractPayRateID, contractID, amount, startDate, endDate, payScaleID);
        }

        public DateTime GetStartDate()
        {
            return StartDateControl.Value;
        }

        public DateTime GetEndDate()
        {
            return EndDateControl.Value;
        }

        #endregion

        void RefreshListOfPayScales()
        {
            int selectedRankID = Convert.ToInt32(rankID);
            listOfPayScales = new CodeList(Code.CodeTypes.PayScale, 0, selectedRankID);
            // The list's Description column is shown, and its ID column is linked to the
            // PayScaleID field of the loaded pay rate.
            UI.BindObjectToControl(listOfPayScales, "Description", "ID", contractPayRate, "PayScaleID", PayScaleComboControl);
        }

        private void PayScaleComboControl_ButtonClicked(object sender, EventArgs e)
        {
            int selectedPayScaleID = Convert.ToInt32(PayScaleComboControl.SelectedValue);

            using (CodeListForm payScaleCodelistForm = new CodeListForm(Code.CodeTypes.PayScale, selectedPayScaleID, rankID))
            {
                payScaleCodelistForm.ShowDialog(this);
                // The list is rebuilt before SetValue so that the row chosen in the dialog can be
                // selected.
                RefreshListOfPayScales();
                PayScaleComboControl.SetValue(payScaleCodelistForm.SelectedRowID);
            }
        }
    }
}
