/*
 * Binds the address list to the list control by its Reference field and binds it again after every
 * change, so the control shows the refreshed rows. Add and Edit both go through Edit, which opens
 * the detail dialog with -1 for a new address or the selected ID. Only when that dialog returns OK
 * does Edit refresh, rebind and reselect the saved row by the dialog's ID.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Lists the addresses (tax offices) so one can be picked, added or edited.
    /// </summary>
    public partial class AddressListForm : StandardControls.FormControl
    {
        AddressList list = new AddressList();

        public bool CloseOnDoubleClick { get; set; }
        public int SelectedRowID { get { return ItemsList.SelectedID; } }

        public AddressListForm()
        {
            InitializeComponent();
            ItemsList.Bind(list, "Reference");
        }

        void Edit(int ID)
        {
            using (AddressDetailForm form = new AddressDetailForm(ID))
            {
                if (form.ShowDialog() != DialogResult.OK) return;
                list.Refresh();
                ItemsList.Bind(list, "Reference");
                ItemsList.SelectedID = form.ID;
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            Edit(-1);
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (ItemsList.HasSelectedItem) Edit(ItemsList.SelectedID);
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // Removal needs both a selected row and a Yes answer. A failed removal shows the
            // collected errors, but the list is still refreshed afterwards.
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this address?") != DialogResult.Yes) return;
            if (!list.Remove(ItemsList.SelectedID, ref errors))
                UI.ShowErrorDialog(errors.Text);
            list.Refresh();
            ItemsList.Bind(list, "Reference");
        }

        private void ItemsList_ItemSelected(object sender, EventArgs e)
        {
            // With CloseOnDoubleClick set, picking an item closes the dialog with OK, and the
            // caller then reads SelectedRowID.
            if (CloseOnDoubleClick) DialogResult = DialogResult.OK;
        }
    }
}
