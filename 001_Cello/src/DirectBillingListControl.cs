using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The direct billings of an agency.
    /// </summary>
    public class DirectBillingListControl : UserControl
    {
        private DataObject listOfItems;
        private GridControl itemGridControl;

        public DirectBillingListControl()
        {
            itemGridControl = new GridControl();
            itemGridControl.Dock = DockStyle.Fill;
            itemGridControl.Name = "itemGridControl";
            itemGridControl.ShowAddItemContext = false;
            itemGridControl.ShowEditItemContext = false;
            itemGridControl.ShowDeleteItemContext = false;
            Controls.Add(itemGridControl);
        }

        public void Initialize(ref Agency agency)
        {
            listOfItems = new DirectBillingList(agency.ID);
            itemGridControl.DataSource = listOfItems;
        }
    }
}
