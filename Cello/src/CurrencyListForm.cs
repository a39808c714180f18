/*
 * Keeps the list of currencies shown in ItemsList and one Currency object whose Symbol and
 * Description are bound to the two text boxes. Selecting a row, or pressing Add, calls Edit, which
 * runs UI.ClearDataBindings and then binds a newly built Currency. Save and Remove each reload the
 * list and rebind ItemsList, so the list shows what is stored after every change.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Lists the currencies; the selected one is edited below the list.
    /// </summary>
    public partial class CurrencyListForm : StandardControls.FormControl
    {
        CurrencyList list = new CurrencyList();
        Currency currency;

        public CurrencyListForm()
        {
            InitializeComponent();
            ItemsList.Bind(list, "Description");
        }

        /// <summary>
        /// Called with the selected row's ID, or with -1 from Add. The old bindings are cleared
        /// before the new object is bound.
        /// </summary>
        void Edit(int ID)
        {
            UI.ClearDataBindings(this);
            currency = new Currency(ID);
            UI.BindObjectToControl(currency, "Symbol", SymbolText);
            UI.BindObjectToControl(currency, "Description", DescriptionText);
        }

        private void ItemsList_SelectedItemChanged(object sender, EventArgs e)
        {
            if (ItemsList.HasSelectedItem) Edit(ItemsList.SelectedID);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            Edit(-1);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Neither a row nor Add has been used yet, so there is no object to save.
            if (currency == null) return;
            StringList errors = new StringList();
            if (!currency.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                return;
            }
            // The list is reloaded and rebound, and then the saved currency is selected again by
            // its ID.
            list.Refresh();
            ItemsList.Bind(list, "Description");
            ItemsList.SelectedID = currency.ID;
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // Returns without asking when no row is selected, and without removing anything when
            // the answer is not Yes.
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this currency?") != System.Windows.Forms.DialogResult.Yes) return;
            if (!list.Remove(ItemsList.SelectedID, ref errors))
                UI.ShowErrorDialog(errors.Text);
            // The list is reloaded even when removal failed, once the error has been shown.
            list.Refresh();
            ItemsList.Bind(list, "Description");
        }
    }
}
