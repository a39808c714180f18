/*
 * Lists the pay rates of a contract that apply today, with removal as the grid's only action
 * because add and edit are hidden. Initialize builds the list from the contract's contractor ID,
 * its ID and today's date. Remove asks first, shows any errors the list reports and then reloads.
 */
using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The pay rates of a contract in force today.
    /// </summary>
    public class ContractPayRateListControl : UserControl
    {
        private CurrentContractPayRateList listOfPayRates;
        private GridControl payRateGridControl;

        public ContractPayRateListControl()
        {
            payRateGridControl = new GridControl();
            payRateGridControl.Dock = DockStyle.Fill;
            payRateGridControl.Name = "payRateGridControl";
            payRateGridControl.ShowAddItemContext = false;
            payRateGridControl.ShowEditItemContext = false;
            payRateGridControl.DeleteClick += (s, e) => Remove();
            Controls.Add(payRateGridControl);
        }

        public void Initialize(Contract contract)
        {
            listOfPayRates = new CurrentContractPayRateList(contract.GetFieldAsInt("ContractorID"), contract.ID, DateTime.Today);
            payRateGridControl.DataSource = listOfPayRates;
        }

        private void Remove()
        {
            int payRateID = payRateGridControl.SelectedID;
            if (payRateID == -1 || UI.ShowQueryDialog("Would you like to remove this pay rate?") != DialogResult.Yes) return;
            StringList errorList = new StringList();
            // Remove signals failure by returning false and filling errorList, whose text is shown
            // as a single dialog.
            if (!listOfPayRates.Remove(payRateID, ref errorList))
            {
                UI.ShowErrorDialog(errorList.Text);
            }
            // The list is reloaded after a failed removal as well.
            listOfPayRates.Refresh();
        }
    }
}
