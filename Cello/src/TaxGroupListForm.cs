/*
 * Lists the tax groups by code and edits the chosen one in the fields below. Selecting an item or
 * pressing Add loads a TaxGroup into the shared taxGroup field and binds the fields to it. Save
 * and Remove write through, then refresh and rebind the list.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Lists the tax groups; the selected one is edited below the list.
    /// </summary>
    public partial class TaxGroupListForm : StandardControls.FormControl
    {
        TaxGroupList list = new TaxGroupList();
        TaxGroup taxGroup;

        public TaxGroupListForm()
        {
            InitializeComponent();
            ItemsList.Bind(list, "Code");
        }

        void Edit(int ID)
        {
            // Old bindings are cleared first, so the fields stop writing into the previously
            // edited group.
            UI.ClearDataBindings(this);
            taxGroup = new TaxGroup(ID);
            UI.BindObjectToControl(taxGroup, "Code", CodeText);
            UI.BindObjectToControl(taxGroup, "Desceiption", DescriptionText);
            UI.BindObjectToControl(taxGroup, "MatchSales", MatchSalesCheckBox);
            UI.BindObjectToControl(taxGroup, "MatchPurchase", MatchPurchaseCheckBox);
        }

        private void ItemsList_SelectedItemChanged(object sender, EventArgs e)
        {
            // A cleared selection is ignored, and the last loaded group stays in the fields.
            if (ItemsList.HasSelectedItem) Edit(ItemsList.SelectedID);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            Edit(-1);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (taxGroup == null) return;
            StringList errors = new StringList();
            // Save runs only when Validate passes; either one fills errors for the dialog.
            if (!taxGroup.Validate(ref errors) || !taxGroup.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                return;
            }
            list.Refresh();
            ItemsList.Bind(list, "Code");
            // Reselects by ID, so a newly added group is highlighted after the rebind.
            ItemsList.SelectedID = taxGroup.ID;
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this tax group?") != System.Windows.Forms.DialogResult.Yes) return;
            if (!TaxGroupList.Remove(ItemsList.SelectedID, ref errors))
                UI.ShowErrorDialog(errors.Text);
            // The list is reloaded even when the removal failed.
            list.Refresh();
            ItemsList.Bind(list, "Code");
        }
    }
}
