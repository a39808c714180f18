/*
 * Lists the saved rows of the BankFileCustom table by name and returns the chosen row's ID, name
 * and line. OK is refused until a row is selected, and selecting a row accepts the dialog straight
 * away.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Picks one of the saved custom bank file line formats.
    /// </summary>
    public partial class BankFileCustomFormatListForm : StandardControls.FormControl
    {
        DataObject list = new DataObject();

        public int SelectedID { get { return ItemsList.SelectedID; } }
        /// <summary>
        /// With no selection this and Line return an empty string, never null.
        /// </summary>
        public string SelectedName { get { return ItemsList.HasSelectedItem ? (string)ItemsList.SelectedItem.Name : string.Empty; } }
        public string Line { get { return ItemsList.HasSelectedItem ? (string)ItemsList.SelectedItem.Line : string.Empty; } }

        public BankFileCustomFormatListForm()
        {
            InitializeComponent();
            list.OpenTable("BankFileCustom", "Name");
            ItemsList.Bind(list, "Name");
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Setting None keeps the modal dialog open when nothing is selected, so OK cannot
            // close it without a row.
            if (!ItemsList.HasSelectedItem) DialogResult = DialogResult.None;
        }

        private void ItemsList_ItemSelected(object sender, EventArgs e)
        {
            // Setting OK on a modal form closes it, so selecting an item is enough to accept.
            DialogResult = DialogResult.OK;
        }
    }
}
