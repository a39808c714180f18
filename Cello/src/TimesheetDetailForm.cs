/*
 * Edits one timesheet in a modal form. The constructor loads or seeds the timesheet and binds its
 * fields, then fills the contract combo, the pay rate combo and the item grid in that order,
 * because each list is filtered by the field chosen before it. Items are written to the store one
 * by one through AddItem while the form is open. Save only checks that at least one item is stored
 * before it saves the timesheet itself. Changing the contractor or the contract rebinds the lists
 * below it, and Cancel removes a timesheet this form created.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Adds or edits a contractor's timesheet and its items (units at a contract pay rate).
    /// Items are stored as they are added; a new timesheet is removed again on Cancel.
    /// </summary>
    public partial class TimesheetDetailForm : StandardControls.FormControl
    {
        Timesheet timesheet;
        TimesheetItemList items;

        // -1 once a new timesheet is removed on Cancel, so that a caller has nothing left to remove.
        public int TimesheetID { get { return removed ? -1 : timesheet.ID; } }
        bool removed;

        public TimesheetDetailForm(int timesheetID) : this(timesheetID, -1)
        {
        }

        public TimesheetDetailForm(int timesheetID, int contractorID)
        {
            InitializeComponent();
            timesheet = new Timesheet(timesheetID);
            // Defaults are set before the bindings below so the controls show them at once; an
            // existing timesheet keeps its stored values.
            if (timesheet.NewlyCreated)
            {
                timesheet.SetFieldValue("ContractorID", contractorID);
                timesheet.SetFieldValue("Reference", Timesheet.GenerateReference(contractorID));
                timesheet.SetFieldValue("PayDate", DateTime.Today);
                timesheet.SetFieldValue("TaxYear", Setting.Global.GetFieldAsInt("CurrentTaxYear"));
                timesheet.SetFieldValue("Status", (int)Timesheet.StatusViewTypes.Unprocessed);
            }
            UI.BindObjectToControl(timesheet, "Reference", ReferenceText);
            UI.BindObjectToControl(timesheet, "PayDate", PayDate);
            // Opened from the timesheet list or the main window, the contractor is picked here.
            ContractorCombo.Enabled = timesheet.NewlyCreated && contractorID == -1;
            UI.BindObjectToControl(new ContractorList("Active"), "Reference", "ID", timesheet, "ContractorID", ContractorCombo);
            // Contracts are bound before pay rates because ShowPayRates filters by the timesheet's
            // ContractID as well as its ContractorID.
            ShowContracts();
            items = new TimesheetItemList(timesheet.ID);
            ItemsGrid.SetDataBinding(items.DataSet, items.QueryName);
            ItemsGrid.RetrieveStructure();
            ShowPayRates();
            // Only an unprocessed timesheet can be changed; with any other status the form stays
            // viewable but OK, Add and Remove are disabled.
            if (Timesheet.GetStatusTypeFromOrdinal(timesheet.GetFieldAsInt("Status")) != Timesheet.StatusViewTypes.Unprocessed)
                OKButton.Enabled = AddItemButton.Enabled = RemoveItemButton.Enabled = false;
        }

        void ShowContracts()
        {
            // Rebinds the contract combo to the contracts of the timesheet's current contractor,
            // so it must run after ContractorID is written.
            UI.BindObjectToControl(new ContractList(timesheet.GetFieldAsInt("ContractorID"), true, false), "Reference", "ID", timesheet, "ContractID", ContractCombo);
        }

        void ShowPayRates()
        {
            // Rebuilds the pay rate list for the current contractor and contract, so it has to run
            // again after either of them changes.
            PayRateCombo.ManualBind(new ContractPayRateList(timesheet.GetFieldAsInt("ContractorID"), timesheet.GetFieldAsInt("ContractID")), -1);
        }

        /// <summary>
        /// Stores an item of units at a rate; its cost is units times rate, a deduction counting
        /// against the contractor.
        /// </summary>
        public bool AddItem(int contractPayRateID, string name, decimal units, decimal rate, bool isDeduction, ref StringList errors)
        {
            bool saved;
            // The constructor with -1 creates the item row in the store, and Save updates it, so
            // the item is stored as soon as this returns true.
            using (TimesheetItem item = new TimesheetItem(-1))
            {
                item.SetFieldValue("TimesheetID", timesheet.ID);
                item.SetFieldValue("ContractPayRateID", contractPayRateID);
                item.SetFieldValue("Name", name);
                item.SetFieldValue("Units", units);
                item.SetFieldValue("PayRateValue", rate);
                // Cost is units times rate, signed by GetPayRateValue: 7.5 units at 200 gives
                // 1500, or -1500 for a deduction.
                item.SetFieldValue("Cost", TimesheetItem.GetPayRateValue(isDeduction, units * rate));
                item.SetFieldValue("VAT", 0m);
                saved = item.Save(ref errors);
            }
            // The grid is refreshed even when the save failed, so it shows whatever the store
            // holds.
            items.Refresh();
            return saved;
        }

        public bool Save(ref StringList errors)
        {
            // Items are counted in the store rather than in the grid, which works because AddItem
            // writes each item at once; with no items the save fails with ERROR_TIMESHEETEMPTY
            // before any validation.
            if (Timesheet.GetCountOfItemsForTimesheet(timesheet.ID) < 1)
            {
                errors.Add(Timesheet.ERROR_TIMESHEETEMPTY);
                return false;
            }
            if (!timesheet.Validate(ref errors) || !timesheet.Save(ref errors)) return false;
            // The reference took the contractor's next seed number, so the seed moves on.
            if (timesheet.NewlyCreated) Contractor.IncrementTimesheetReference(timesheet.GetFieldAsInt("ContractorID"));
            return true;
        }

        private void ContractorCombo_SelectionChanged(object sender, EventArgs e)
        {
            // Returns when the combo is disabled, that is for an existing timesheet or for a
            // contractor passed in, and when the choice already matches the field.
            if (!ContractorCombo.Enabled || ContractorCombo.SelectedItem.Value == timesheet.GetFieldAsInt("ContractorID")) return;
            // The choice is written to ContractorID first, because the new reference and both
            // lists below are built from that field.
            UI.UpdateDataBoundControl(ContractorCombo);
            timesheet.SetFieldValue("Reference", Timesheet.GenerateReference(ContractorCombo.SelectedItem.Value));
            // The reference was set on the data and not through the text box, so the binding is
            // read again to show the new value.
            ReferenceText.DataBindings[0].ReadValue();
            ShowContracts();
            ShowPayRates();
        }

        private void ContractCombo_SelectionChanged(object sender, EventArgs e)
        {
            // Writes the new contract only when it differs from the field, but refreshes the pay
            // rates either way.
            if (ContractCombo.SelectedItem.Value != timesheet.GetFieldAsInt("ContractID")) UI.UpdateDataBoundControl(ContractCombo);
            ShowPayRates();
        }

        private void AddItemButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // With no pay rate chosen the click does nothing.
            if (!PayRateCombo.HasSelectedItem) return;
            using (ContractPayRate payRate = new ContractPayRate(PayRateCombo.SelectedItem.Value))
            {
                // The rate's name, amount and deduction flag are copied onto the item, with the
                // units taken from UnitsNumber.
                if (!AddItem(payRate.ID, payRate.GetFieldAsString("Name"), UnitsNumber.Value, payRate.GetFieldAsDecimal("Amount"), payRate.GetFieldAsBool("IsDeduction"), ref errors))
                    UI.ShowErrorDialog(errors.Text);
            }
        }

        private void RemoveItemButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            int ID = UI.GetIDColumnForBoundList(ItemsGrid);
            // -1 means no record row is selected.
            if (ID == -1) return;
            if (!items.Remove(ID, ref errors)) UI.ShowErrorDialog(errors.Text);
            // Refreshed even after a failed removal so that the grid matches the store.
            items.Refresh();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // HasErrors is checked first, so no save is tried while the form reports errors.
            if (HasErrors || !Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                // Resetting DialogResult to None keeps the modal form open so the user can correct
                // the errors.
                DialogResult = DialogResult.None;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // Only a timesheet this form created is removed, and items added to an existing
            // timesheet stay stored. removed takes the result, so a failed removal leaves
            // TimesheetID at the real ID.
            if (timesheet.NewlyCreated) removed = timesheet.Remove(ref errors);
        }
    }
}
