using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// The main window's start page: shortcuts that the main window answers through the events
    /// below, and the counts of AppStats.
    /// </summary>
    public class SummaryControl : UserControl
    {
        public delegate void OnFindDelegate(string searchText);
        public delegate void OnAddAgencyDelegate();
        public delegate void OnAddContractorDelegate();
        public delegate void OnAddTimesheetDelegate();
        public delegate void OnAddAgencyPaymentDelegate();
        public delegate void OnShowTimesheetListDelegate();
        public delegate void OnShowAgencyInvoiceListDelegate();
        public delegate void OnShowContractorPaymentListDelegate();
        public delegate void MainFormViewChanged(MainForm.ViewTypes View);

        public event OnFindDelegate OnFindEvent;
        public event OnAddAgencyDelegate OnAddAgencyEvent;
        public event OnAddContractorDelegate OnAddContractorEvent;
        public event OnAddTimesheetDelegate OnAddTimesheetEvent;
        public event OnAddAgencyPaymentDelegate OnAddAgencyPaymentEvent;
        public event OnShowTimesheetListDelegate OnShowTimesheetListEvent;
        public event OnShowAgencyInvoiceListDelegate OnShowAgencyInvoiceListEvent;
        public event OnShowContractorPaymentListDelegate OnShowContractorPaymentListEvent;
        public event MainFormViewChanged ViewChanged;

        private TextBox findTextBox;
        private FlowLayoutPanel linksPanel;
        private Label statsLabel;

        public SummaryControl()
        {
            findTextBox = new TextBox();
            linksPanel = new FlowLayoutPanel();
            SuspendLayout();
            linksPanel.Dock = DockStyle.Fill;
            linksPanel.FlowDirection = FlowDirection.TopDown;
            linksPanel.Padding = new Padding(20);
            linksPanel.Name = "linksPanel";
            findTextBox.Name = "findTextBox";
            findTextBox.Width = 250;
            findTextBox.KeyUp += (s, e) => { if (e.KeyCode == Keys.Enter) OnFindEvent?.Invoke(findTextBox.Text); };
            linksPanel.Controls.Add(findTextBox);
            AddLink("Find", () => OnFindEvent?.Invoke(findTextBox.Text));
            AddLink("Add " + Setting.Global.AgencyNameSingular, () => OnAddAgencyEvent?.Invoke());
            AddLink("Add " + Setting.Global.ContractorNameSingular, () => OnAddContractorEvent?.Invoke());
            AddLink("Add " + Setting.Global.TimesheetNameSingular, () => OnAddTimesheetEvent?.Invoke());
            AddLink("Add " + Setting.Global.AgencyNameSingular + " Payment", () => OnAddAgencyPaymentEvent?.Invoke());
            AddLink("Show " + Setting.Global.AgencyNamePlural, () => ViewChanged?.Invoke(MainForm.ViewTypes.Agency));
            AddLink("Show " + Setting.Global.ContractorNamePlural, () => ViewChanged?.Invoke(MainForm.ViewTypes.Contractor));
            AddLink("Show " + Setting.Global.TimesheetNamePlural, () => OnShowTimesheetListEvent?.Invoke());
            AddLink("Show " + Setting.Global.AgencyNameSingular + " Invoices", () => OnShowAgencyInvoiceListEvent?.Invoke());
            AddLink("Show " + Setting.Global.ContractorNameSingular + " Payments", () => OnShowContractorPaymentListEvent?.Invoke());
            statsLabel = new Label();
            statsLabel.AutoSize = true;
            statsLabel.Margin = new Padding(3, 20, 3, 3);
            statsLabel.Name = "statsLabel";
            linksPanel.Controls.Add(statsLabel);
            ShowStats();
            Controls.Add(linksPanel);
            Name = "SummaryControl";
            ResumeLayout(false);
        }

        private void ShowStats()
        {
            AppStats stats = new AppStats();
            stats.Open();
            statsLabel.Text = string.Join(Environment.NewLine, new string[] {
                Setting.Global.AgencyNamePlural + ": " + stats.CountOfAgencies + " (" + stats.CountOfAgenciesWithWarning + " with warnings, " + stats.CountOfAgenciesWithExpired + " expired)",
                Setting.Global.ContractorNamePlural + ": " + stats.CountOfActiveContractors + " active, " + stats.CountOfInactiveContractors + " inactive (" + stats.CountOfContractorsWithWarning + " with warnings, " + stats.CountOfContractorsWithExpired + " expired)",
                "Unprocessed " + Setting.Global.TimesheetNamePlural + ": " + stats.CountOfUnprocessedTimesheets,
                "Unprocessed " + Setting.Global.ContractorNameSingular + " Payments: " + stats.CountOfUnallocatedWeeklyAgencyPayments + " in the last week, " + stats.CountOfUnallocatedMonthlyAgencyPayments + " in the last month",
                "Unallocated " + Setting.Global.AgencyNameSingular + " Payments: " + stats.CountOfUnallocatedAgencyPayments,
                "Unallocated " + Setting.Global.AgencyNameSingular + " Invoices: " + stats.CountOfUnallocatedAgencyInvoices + ", unprocessed: " + stats.CountOfUnprocessedAgencyInvoices });
        }

        private void AddLink(string text, Action action)
        {
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Margin = new Padding(3, 8, 3, 3);
            link.Text = text;
            link.LinkClicked += (s, e) => action();
            linksPanel.Controls.Add(link);
        }
    }
}
