/*
 * Maintains the shared preset texts in one dialog. Selecting a list item copies its ID and text
 * into the editor, and Add clears both to start a new text. Save and Remove run the matching
 * stored procedure, then reload and rebind the list.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits the preset texts offered for direct billing lines.
    /// </summary>
    public partial class PresetTextEditor : StandardControls.FormControl
    {
        PresetTextList list = new PresetTextList();
        /// <summary>
        /// -1 means the text box holds a new text, so Save inserts rather than updates.
        /// </summary>
        int IDOfPresetText = -1;

        public PresetTextEditor()
        {
            InitializeComponent();
            ItemsList.Bind(list, "Description");
        }

        void Refill()
        {
            // Rebinding after Refresh is what makes the list show the changed rows.
            list.Refresh();
            ItemsList.Bind(list, "Description");
        }

        private void ItemsList_SelectedItemChanged(object sender, EventArgs e)
        {
            if (!ItemsList.HasSelectedItem) return;
            IDOfPresetText = ItemsList.SelectedID;
            DescriptionText.Text = ItemsList.SelectedItem.Description;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            IDOfPresetText = -1;
            DescriptionText.Text = string.Empty;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text is not saved.
            if (DescriptionText.Text.Trim() == string.Empty) return;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@Description", DescriptionText.Text);
                if (IDOfPresetText == -1)
                    data.Execute("PresetText_Add");
                else
                {
                    data.AddParameter("@ID", IDOfPresetText);
                    data.Execute("PresetText_UpdateByID");
                }
            }
            Refill();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // Nothing happens unless an item is selected and the user answers Yes.
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this text?") != DialogResult.Yes) return;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", ItemsList.SelectedID);
                data.Execute("PresetText_RemoveByID");
            }
            Refill();
        }
    }
}
