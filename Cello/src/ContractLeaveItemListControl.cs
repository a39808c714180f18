/*
 * Shows a contract's leave and flight items in a grid filled by the ContractLeaveItem_List
 * procedure for the contract's ID. The grid's add, edit, double-click and delete actions go to
 * New, Edit and Remove. Initialize must run before any of these, because they read the contract
 * and the loaded list. Every path that can change data reloads the list afterwards, so the grid
 * matches the stored rows.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The leave and flight items booked against a contract.
    /// </summary>
    public class ContractLeaveItemListControl : UserControl
    {
        private Contract contract;
        private DataObject listOfItems;
        private GridControl itemGridControl;

        public ContractLeaveItemListControl()
        {
            itemGridControl = new GridControl();
            itemGridControl.Dock = DockStyle.Fill;
            itemGridControl.Name = "itemGridControl";
            itemGridControl.AddClick += (s, e) => New();
            itemGridControl.EditClick += (s, e) => Edit();
            itemGridControl.RowDoubleClick += (s, e) => Edit();
            itemGridControl.DeleteClick += (s, e) => Remove();
            Controls.Add(itemGridControl);
        }

        public void Initialize(Contract contract)
        {
            this.contract = contract;
            listOfItems = new DataObject();
            listOfItems.AddParameter("@ContractID", contract.ID);
            listOfItems.Open("ContractLeaveItem_List");
            itemGridControl.DataSource = listOfItems;
        }

        public void New()
        {
            // A new item is prefilled with the contract's contractor and agency, and starts and
            // ends today; it passes -1 as the ID, where Edit passes the selected row's ID.
            OpenItem(new AppointmentEditForm(-1, contract.GetFieldAsInt("ContractorID"), contract.GetFieldAsInt("AgencyID"), DateTime.Today, DateTime.Today, false));
        }

        public void Edit()
        {
            // SelectedID is -1 when no row is chosen, so nothing opens then.
            if (itemGridControl.SelectedID != -1) OpenItem(new AppointmentEditForm(itemGridControl.SelectedID, false));
        }

        public void Remove()
        {
            int itemID = itemGridControl.SelectedID;
            if (itemID == -1 || UI.ShowQueryDialog("Would you like to remove this item?") != DialogResult.Yes) return;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", itemID);
                data.Execute("ContractLeaveItem_Remove");
            }
            // Re-reads the list so the removed row leaves the grid.
            listOfItems.Refresh();
        }

        public void ExportToExcel()
        {
            itemGridControl.ExportToExcel();
        }

        private void OpenItem(AppointmentEditForm form)
        {
            // The form is disposed as soon as its modal dialog closes, and the list is reloaded
            // whatever the dialog returned, since the result is not checked.
            using (form)
            {
                form.ShowDialog();
            }
            listOfItems.Refresh();
        }
    }
}
