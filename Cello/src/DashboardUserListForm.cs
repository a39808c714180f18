/*
 * Edits the dashboard users of one agency. The list is loaded for the agency ID, and each user
 * being edited is built with that ID. Selecting a row, or pressing Add, calls Edit, which clears
 * the bindings and binds the user's fields to the four text boxes and the two combos. Save
 * validates and then saves, Remove asks first, and both reload and rebind the list. Close calls
 * CancelAdd on the current user, if there is one.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Lists an agency's dashboard users; the selected one is edited below the list.
    /// </summary>
    public partial class DashboardUserListForm : StandardControls.FormControl
    {
        /// <summary>
        /// These are kept from the constructor because every Edit call needs the agency ID, and a
        /// new user needs the reference.
        /// </summary>
        int IDOfAgency;
        string AgencyReference;
        DashboardUserList list;
        DashboardUser user;

        public DashboardUserListForm(int agencyID, string agencyReference)
        {
            IDOfAgency = agencyID;
            AgencyReference = agencyReference;
            InitializeComponent();
            list = new DashboardUserList(agencyID);
            ItemsList.Bind(list, "UserName");
        }

        void Edit(int ID)
        {
            UI.ClearDataBindings(this);
            user = new DashboardUser(ID, IDOfAgency);
            // Only a newly created user is given the agency reference. Existing users keep the
            // value they already have.
            if (user.NewlyCreated) user.SetFieldValue("Reference", AgencyReference);
            UI.BindObjectToControl(user, "UserName", UserNameText);
            UI.BindObjectToControl(user, "Password", PasswordText);
            UI.BindObjectToControl(user, "DaysBack", DaysBackText);
            UI.BindObjectToControl(user, "RangeLength", RangeLengthText);
            UI.BindObjectToControl(DashboardUser.DepartmentList(), "Name", "ID", user, "DepartmentID", DepartmentCombo);
            // The rank choices come from the DepartmentID the user holds at the moment Edit runs.
            UI.BindObjectToControl(DashboardUser.RankList(user.GetFieldAsInt("DepartmentID")), "Name", "ID", user, "RankID", RankCombo);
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
            if (user == null) return;
            StringList errors = new StringList();
            // Because || stops at the first false, Save is not tried when Validate fails. Both
            // calls write into the same errors list.
            if (!user.Validate(ref errors) || !user.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                return;
            }
            // The flag is cleared only after a successful save, so the user is no longer marked as
            // new when Close calls CancelAdd.
            user.NewlyCreated = false;
            list.Refresh();
            ItemsList.Bind(list, "UserName");
            ItemsList.SelectedID = user.ID;
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // Returns without asking when no row is selected, and without removing anything unless
            // the answer is Yes.
            if (!ItemsList.HasSelectedItem || UI.ShowQueryDialog("Would you like to remove this user?") != DialogResult.Yes) return;
            if (!list.Remove(ItemsList.SelectedID, ref errors))
                UI.ShowErrorDialog(errors.Text);
            list.Refresh();
            ItemsList.Bind(list, "UserName");
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            // Runs only if Edit has been called at least once. Errors from CancelAdd are collected
            // but not shown.
            if (user != null) user.CancelAdd(ref errors);
        }
    }
}
