/*
 * Gives the user six drop-downs for default status filters. Each has a fixed list of options, a
 * label built from the global naming settings, and a starting value read from Security. On OK the
 * form validates, then hands the six chosen texts to Security.SetDefaults. Cancel closes the
 * dialog without saving. The designer code must run before Initialize, because Initialize works on
 * the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{
    public partial class UserDefaultsForm : StandardControls.FormControl
	{
        /// <summary>
        /// Fixed option lists, one per combo box; the agency payment list alone has no "All" entry.
        /// </summary>
        List<string> agencyStatusFilterList = new List<string>() { "All", "Active", "Inactive", "Closed" };
        List<string> contractorStatusFilterList = new List<string>() { "All", "Active", "Inactive", "Closed" };
        List<string> timesheetStatusFilterList = new List<string>() { "All", "Processed", "Unprocessed" };
        List<string> agencyPaymentStatusFilterList = new List<string>() { "Unallocated", "Allocated" };
        List<string> agencyInvoiceStatusFilterList = new List<string>() { "All", "Invoiced", "Allocated", "Processed", "Unprocessed", "CreditNote" };
        List<string> contractorPaymentStatusFilterList = new List<string>() { "All_Payments", "Processed", "Unprocessed", "Retained", "Unbatched" };

		public UserDefaultsForm()
		{
			InitializeComponent();
            // Must follow InitializeComponent: every combo box it touches is null until the
            // designer code has created it.
            Initialize();
		}

        private void Initialize()
        {
            // Replaces the designer's fixed captions, so if AgencyNameSingular is "Client" the
            // first label reads "Client Status Filter".
            agencyStatusFilterCustomComboBox.Label = Setting.Global.AgencyNameSingular + " Status Filter";
            contractorStatusFilterCustomComboBox.Label = Setting.Global.ContractorNameSingular + " Status Filter";
            timesheetStatusFilterCustomComboBox.Label = Setting.Global.TimesheetNameSingular + " Status Filter";
            agencyPaymentStatusFilterCustomComboBox.Label = Setting.Global.AgencyNameSingular + " Payment Status Filter";
            agencyInvoiceStatusFilterCustomComboBox.Label = Setting.Global.AgencyNameSingular + " Invoice Status Filter";
            contractorPaymentStatusFilterCustomComboBox.Label = Setting.Global.ContractorNameSingular + " Payment Status Filter";

            // Options are bound before Text is set below, so each stored default is applied to a
            // box that already holds its choices.
            agencyStatusFilterCustomComboBox.ManualBind(agencyStatusFilterList);
            contractorStatusFilterCustomComboBox.ManualBind(contractorStatusFilterList);
            timesheetStatusFilterCustomComboBox.ManualBind(timesheetStatusFilterList);
            agencyPaymentStatusFilterCustomComboBox.ManualBind(agencyPaymentStatusFilterList);
            agencyInvoiceStatusFilterCustomComboBox.ManualBind(agencyInvoiceStatusFilterList);
            contractorPaymentStatusFilterCustomComboBox.ManualBind(contractorPaymentStatusFilterList);


            // Each default from Security is turned into a string and shown through Text.
            agencyStatusFilterCustomComboBox.Text = Security.GetAgencyFilterDefault.ToString();
            contractorStatusFilterCustomComboBox.Text = Security.GetContractorFilterDefault.ToString();
            timesheetStatusFilterCustomComboBox.Text = Security.GetTimesheetFilterDefault.ToString();
            agencyPaymentStatusFilterCustomComboBox.Text = Security.GetAgencyPaymentFilterDefault.ToString();
            agencyInvoiceStatusFilterCustomComboBox.Text = Security.GetAgencyInvoiceFilterDefault.ToString();
            contractorPaymentStatusFilterCustomComboBox.Text = Security.GetContractorPaymentFilterDefault.ToString();
        }

        private void Save()
        {
            // Validation comes first; on errors nothing is stored and OkButton_Click leaves the
            // dialog open.
            ShowValidateMessagesIfAny();
            if (HasErrors) return;
            // Argument order must match the SetDefaults parameters: agency, contractor, timesheet,
            // agency payment, agency invoice, contractor payment.
            Security.SetDefaults(agencyStatusFilterCustomComboBox.Text, contractorStatusFilterCustomComboBox.Text, timesheetStatusFilterCustomComboBox.Text, agencyPaymentStatusFilterCustomComboBox.Text, agencyInvoiceStatusFilterCustomComboBox.Text, contractorPaymentStatusFilterCustomComboBox.Text);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Save();
            if (HasErrors) return;
            // DialogResult is set only when Save did not return early on validation errors. Setting it
            // is what closes the dialog as confirmed.
            DialogResult = DialogResult.OK;
        }
	}
}
