/*
 * Lets the user pick, add, rename and remove nationalities. Selecting an item or pressing Add
 * loads a Nationality and binds its Name to the text box. Save writes it, then reloads the list
 * and selects the saved ID again.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Lists the nationalities; the selected one is renamed below the list.
    /// </summary>
    public partial class NationalityListForm : StandardControls.FormControl
    {
        NationalityList list = new NationalityList();
        /// <summary>
        /// Null until an item is selected or Add is pressed; Save does nothing before then.
        /// </summary>
        Nationality nationality;

        public NationalityListForm(int nationalityID)
        {
            InitializeComponent();
            ItemsList.Bind(list, "Name");
            ItemsList.SelectedID = nationalityID;
        }

        void Edit(int ID)
        {
            UI.ClearDataBindings(this);
            nationality = new Nationality(ID);
            UI.BindObjectToControl(nationality, "Name", NameText);
        }

        private void ItemsList_SelectedItemChanged(object sender, EventArgs e)
        {
            if (ItemsList.HasSelectedItem) Edit(ItemsList.SelectedID);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // Passing -1 inserts a new row at once, before Save is pressed.
            Edit(-1);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (nationality == null) return;
            StringList errors = new StringList();
            if (!nationality.Validate(ref errors) || !nationality.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                return;
            }
            list.Refresh();
            ItemsList.Bind(list, "Name");
            // Rebinding picks up the new or renamed name; the saved ID is then selected again.
            ItemsList.SelectedID = nationality.ID;
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this nationality?") != System.Windows.Forms.DialogResult.Yes) return;
            if (!list.Remove(ItemsList.SelectedID))
                UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
            // The list is reloaded whether or not the removal succeeded.
            list.Refresh();
            ItemsList.Bind(list, "Name");
        }
    }
}
