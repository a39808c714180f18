/*
 * Shows the users from the User_List query, sorted by name, and opens a detail dialog to add a
 * user or edit the selected one. When that dialog closes with OK, the list is reopened and rebound
 * so it shows the saved change, while Cancel leaves it as it was.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Lists the users of the program to add or edit.
    /// </summary>
    public partial class UserListForm : StandardControls.FormControl
    {
        DataObject list = new DataObject();

        public UserListForm(int userID)
        {
            InitializeComponent();
            Initialize();
            ItemsList.SelectedID = userID;
        }

        void Initialize()
        {
            list.Open("User_List", "Name");
            ItemsList.Bind(list, "Name");
        }

        void Edit(int ID)
        {
            using (UserDetailForm form = new UserDetailForm(ID))
            {
                if (form.ShowDialog() == DialogResult.OK) Initialize();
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

        private void ItemsList_ItemSelected(object sender, EventArgs e)
        {
            // Picking an item takes the same path as the Edit button, including its check that an
            // item is selected.
            EditButton_Click(sender, e);
        }
    }
}
