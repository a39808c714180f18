/*
 * Keeps one MLCTemplateList bound by name to the list control and opens MLCTemplateDetailForm to
 * add, edit or copy a template. After each accepted dialog or removal, the list is reloaded and
 * rebound so the control shows the current names.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Lists the MLC templates to add, edit, copy or remove.
    /// </summary>
    public partial class MLCTemplateListForm : StandardControls.FormControl
    {
        MLCTemplateList list = new MLCTemplateList();

        public MLCTemplateListForm()
        {
            InitializeComponent();
            ItemsList.Bind(list, "Name");
        }

        /// <summary>
        /// Takes ownership of the form and disposes it. The list is reloaded only when the dialog
        /// returns OK, so a cancelled dialog leaves it as it was.
        /// </summary>
        void Show(MLCTemplateDetailForm form)
        {
            using (form)
            {
                if (form.ShowDialog() != DialogResult.OK) return;
                list.Refresh();
                ItemsList.Bind(list, "Name");
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // An ID of -1 asks the detail form for a new template.
            Show(new MLCTemplateDetailForm(-1));
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            if (ItemsList.HasSelectedItem) Show(new MLCTemplateDetailForm(ItemsList.SelectedID));
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // A copy is a new template (-1) that is given the selected template's ID as its
            // source.
            if (ItemsList.HasSelectedItem) Show(new MLCTemplateDetailForm(-1, ItemsList.SelectedID));
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this template?") != DialogResult.Yes) return;
            // A failed removal shows the collected errors, but the list is reloaded and rebound
            // either way.
            if (!list.Remove(ItemsList.SelectedID, ref errors))
                UI.ShowErrorDialog(errors.Text);
            list.Refresh();
            ItemsList.Bind(list, "Name");
        }

        private void ItemsList_ItemSelected(object sender, EventArgs e)
        {
            // Selecting an item opens it for editing, just as the Edit button would.
            EditButton_Click(sender, e);
        }
    }
}
