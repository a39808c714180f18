/*
 * Builds one row for a timesheet. The constructor that takes an ID loads the contractor's name and
 * the timesheet items, sums their Cost into totalValue and lists each item, while the
 * parameterless constructor only lays out empty controls. The tick box decides whether TimesheetID
 * reports the stored ID or -1, and ResizeControl shows or hides the item list and sets the height
 * to match. CSVString reuses the loaded items to write export lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// One contractor's timesheet on an agency invoice: a tick box, the name and total, and the
    /// timesheet items shown when expanded. TimesheetID is -1 while the box is not ticked.
    /// </summary>
    public class AgencyInvoiceContractorControl : UserControl
    {
        /// <summary>
        /// Height of the row showing only the tick box and the total; the item list is placed just
        /// below it.
        /// </summary>
        private const int COLLAPSED_HEIGHT = 35;
        private int timesheetID = -1;
        private TimesheetItemList items;
        private CheckBox selectCheckBox;
        private Label totalLabel;
        private ListBox itemsListBox;

        public AgencyInvoiceContractorControl()
        {
            selectCheckBox = new CheckBox { Location = new Point(5, 8), AutoSize = true, Name = "selectCheckBox" };
            totalLabel = new Label { Location = new Point(400, 8), Size = new Size(150, 20), TextAlign = ContentAlignment.MiddleRight, Name = "totalLabel" };
            itemsListBox = new ListBox { Location = new Point(25, COLLAPSED_HEIGHT), Size = new Size(600, 100), Visible = false, Name = "itemsListBox" };
            Controls.Add(selectCheckBox);
            Controls.Add(totalLabel);
            Controls.Add(itemsListBox);
            Height = COLLAPSED_HEIGHT;
        }

        public AgencyInvoiceContractorControl(int timesheetID, int index) : this()
        {
            this.timesheetID = timesheetID;
            // Only the two names are needed from the timesheet, so it is disposed as soon as they
            // are read.
            using (Timesheet timesheet = new Timesheet(timesheetID))
            {
                ContractorForename = timesheet.GetFieldAsString("ContractorForenames");
                ContractorSurname = timesheet.GetFieldAsString("ContractorSurname");
            }
            items = new TimesheetItemList(timesheetID);
            for (int row = 0; row < items.Count; row++)
            {
                // For example, two items costing 100.00 and 25.50 give a totalValue of 125.50.
                totalValue += items.GetFieldAsDecimal(row, "Cost");
                itemsListBox.Items.Add(items.GetFieldAsString(row, "Name") + "  " + items.GetFieldAsDecimal(row, "Units").ToString("N2") + "  " + items.GetFieldAsDecimal(row, "Cost").ToString("N2"));
            }
            selectCheckBox.Text = ContractorForename + " " + ContractorSurname;
            totalLabel.Text = totalValue.ToString("N2");
        }

        public string ContractorForename { get; private set; } = "";
        public string ContractorSurname { get; private set; } = "";
        public decimal totalValue { get; private set; }

        public int TimesheetID
        {
            get { return selectCheckBox.Checked ? timesheetID : -1; }
        }

        public void SelectBox(bool isChecked)
        {
            selectCheckBox.Checked = isChecked;
        }

        public void ResizeControl(bool expand)
        {
            itemsListBox.Visible = expand;
            // With the list's size of 100, the expanded height is 35 + 100 + 5 = 140.
            Height = expand ? COLLAPSED_HEIGHT + itemsListBox.Height + 5 : COLLAPSED_HEIGHT;
        }

        /// <summary>
        /// One line per timesheet item, numbered from count: number, contractor, item, units, cost.
        /// </summary>
        public string CSVString(int count)
        {
            string output = "";
            // items is null after the parameterless constructor, and then the result is an empty
            // string.
            for (int row = 0; items != null && row < items.Count; row++)
            {
                // Numbering continues from count, so count 3 with two items gives lines numbered 3
                // and 4. Units and Cost are written without the N2 formatting used on screen.
                output += (count + row) + "," + ContractorForename + " " + ContractorSurname + "," + items.GetFieldAsString(row, "Name") + ","
                    + items.GetFieldAsDecimal(row, "Units") + "," + items.GetFieldAsDecimal(row, "Cost") + "\n";
            }
            return output;
        }
    }
}
