/*
 * Shows an agency's QuickTimesheet_List rows in a grid and writes them back on Save; Initialize
 * must run before Save has anything to store.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The contracts of an agency that quick timesheets are made for, with the units each gets.
    /// </summary>
    public class QuickTimesheetListControl : UserControl
    {
        private DataObject listOfItems;
        private GridControl itemGridControl;

        public QuickTimesheetListControl()
        {
            itemGridControl = new GridControl();
            itemGridControl.Dock = DockStyle.Fill;
            itemGridControl.Name = "itemGridControl";
            itemGridControl.ShowAddItemContext = false;
            itemGridControl.ShowEditItemContext = false;
            itemGridControl.ShowDeleteItemContext = false;
            Controls.Add(itemGridControl);
        }

        public void Initialize(Agency agency)
        {
            // Each call makes a fresh DataObject, which becomes the grid's data source and is what
            // Save writes.
            listOfItems = new DataObject();
            listOfItems.AddParameter("@AgencyID", agency.ID);
            listOfItems.Open("QuickTimesheet_List");
            itemGridControl.DataSource = listOfItems;
        }

        public void Save()
        {
            // Before Initialize there is no list to save, so the call does nothing.
            if (listOfItems == null) return;
            listOfItems.Save();
        }
    }
}
