/*
 * Shows a grid of an agency's pay rate templates, with the grid's add, edit and delete menu items
 * hidden. Initialize runs the list query for the given agency ID and sets the result as the grid's
 * data source.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The pay rate templates of an agency.
    /// </summary>
    public class PayRateTemplateListControl : UserControl
    {
        private DataObject listOfItems;
        private GridControl itemGridControl;

        public PayRateTemplateListControl()
        {
            itemGridControl = new GridControl();
            itemGridControl.Dock = DockStyle.Fill;
            itemGridControl.Name = "itemGridControl";
            itemGridControl.ShowAddItemContext = false;
            itemGridControl.ShowEditItemContext = false;
            itemGridControl.ShowDeleteItemContext = false;
            Controls.Add(itemGridControl);
        }

        public void Initialize(int agencyID)
        {
            // Each call builds a new query object, so calling again reloads the grid for another
            // agency.
            listOfItems = new DataObject();
            listOfItems.AddParameter("@AgencyID", agencyID);
            listOfItems.Open("PayRateTemplate_List");
            itemGridControl.DataSource = listOfItems;
        }
    }
}
