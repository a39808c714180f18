/*
 * Builds the start page as a padded, top-down panel holding a search box and a column of links.
 * Each link only raises an event or a view change for the main window to act on. Link captions
 * take their singular and plural names from Setting.Global once, when the control is built. Every
 * event is raised through a null-conditional call, so a link with no subscriber does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// The main window's start page: shortcuts that the main window answers through the events
    /// below.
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
        /// <summary>
        /// Carries the view to switch to; the Agency and Contractor "Show" links use it instead of
        /// having their own events.
        /// </summary>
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

        public SummaryControl()
        {
            findTextBox = new TextBox();
            // The panel must exist before any AddLink call, since every link is added to it.
            linksPanel = new FlowLayoutPanel();
            SuspendLayout();
            linksPanel.Dock = DockStyle.Fill;
            linksPanel.FlowDirection = FlowDirection.TopDown;
            linksPanel.Padding = new Padding(20);
            linksPanel.Name = "linksPanel";
            findTextBox.Name = "findTextBox";
            findTextBox.Width = 250;
            // Enter raises the same search as the Find link, passing the box's text at that
            // moment, which may be empty.
            findTextBox.KeyUp += (s, e) => { if (e.KeyCode == Keys.Enter) OnFindEvent?.Invoke(findTextBox.Text); };
            // Children join the panel in call order, so the box sits first and the links follow
            // top to bottom in the order below.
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
            Controls.Add(linksPanel);
            Name = "SummaryControl";
            ResumeLayout(false);
        }

        /// <summary>
        /// The action is a lambda that reads the event field at click time, so handlers subscribed
        /// after construction are still reached.
        /// </summary>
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
