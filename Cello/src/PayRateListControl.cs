/*
 * Shows a grid of the pay rates loaded for a client and contract, with the grid's add, edit and
 * delete menu items hidden. Initialize stores the currency symbol, runs the list query with both
 * IDs and hands the result to the grid as its data source.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The pay rates of a client.
    /// </summary>
    public class PayRateListControl : UserControl
    {
        private DataObject listOfItems;
        private GridControl itemGridControl;

        public PayRateListControl()
        {
            itemGridControl = new GridControl();
            itemGridControl.Dock = DockStyle.Fill;
            itemGridControl.Name = "itemGridControl";
            itemGridControl.ShowAddItemContext = false;
            itemGridControl.ShowEditItemContext = false;
            itemGridControl.ShowDeleteItemContext = false;
            Controls.Add(itemGridControl);
        }

        public void Initialize(int clientID, int contractID, string currencySymbol)
        {
            CurrencySymbol = currencySymbol;
            // Each call builds a fresh query object, so calling again reloads the grid with the
            // new IDs.
            listOfItems = new DataObject();
            listOfItems.AddParameter("@ClientID", clientID);
            listOfItems.AddParameter("@ContractID", contractID);
            listOfItems.Open("PayRate_ListByClient");
            itemGridControl.DataSource = listOfItems;
        }

        public string CurrencySymbol { get; set; }
    }
}
