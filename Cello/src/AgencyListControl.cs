/*
 * Lists agencies in a grid under a header and opens the detail form to add or edit one. Nothing is
 * loaded until Initialize runs, and Refresh does nothing before that, so callers check
 * IsInitialized and call Initialize first. Editing holds a lock on the agency while its detail
 * form is open and removes it afterwards, even if the form throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The main window's list of agencies; a row opens its detail form.
    /// </summary>
    public class AgencyListControl : UserControl
    {
        /// <summary>
        /// Only these columns are laid out by Initialize.
        /// </summary>
        private static readonly IList<string> VISIBLE_COLUMNS = new List<string>() { "Name", "Reference", "Town", "Telephone", "Email" };

        private AgencyList listOfAgencies;
        private bool isInitialized;
        private Label headerLabel;
        private GridControl agencyGridControl;

        public AgencyListControl()
        {
            headerLabel = new Label();
            agencyGridControl = new GridControl();
            SuspendLayout();
            headerLabel.Dock = DockStyle.Top;
            headerLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            headerLabel.Height = 30;
            headerLabel.Name = "headerLabel";
            agencyGridControl.Dock = DockStyle.Fill;
            agencyGridControl.Name = "agencyGridControl";
            agencyGridControl.ShowDeleteItemContext = false;
            agencyGridControl.AddClick += (s, e) => New();
            agencyGridControl.EditClick += (s, e) => Edit();
            agencyGridControl.RowDoubleClick += (s, e) => Edit();
            Controls.Add(agencyGridControl);
            Controls.Add(headerLabel);
            Name = "AgencyListControl";
            ResumeLayout(false);
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        public void Initialize()
        {
            headerLabel.Text = "List of " + Setting.Global.AgencyNamePlural;
            listOfAgencies = new AgencyList();
            agencyGridControl.DataSource = listOfAgencies.DataSet;
            agencyGridControl.BuildLayoutFromList(VISIBLE_COLUMNS);
            isInitialized = true;
        }

        public override void Refresh()
        {
            base.Refresh();
            // Before Initialize there is no list to reload.
            if (listOfAgencies == null) return;
            try
            {
                // The finally clears the busy indicator even when the reload throws.
                UI.ShowBusy(true);
                listOfAgencies.Refresh();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        public void New()
        {
            if (!Security.CanEditAgencies)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }
            // -1 opens the form for a new agency; the list is reloaded whatever the dialog result.
            using (AgencyDetailForm form = new AgencyDetailForm(-1, false))
            {
                form.ShowDialog();
            }
            Refresh();
        }

        private void Edit()
        {
            int agencyID = agencyGridControl.SelectedID;
            // -1 means no row is selected.
            if (agencyID == -1) return;
            // Any existing lock on this agency blocks editing before a lock of our own is made.
            if (Lock.DoesLockExistForItem(Lock.LockTypes.Agency, agencyID))
            {
                UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
                return;
            }
            Lock _lock = null;
            try
            {
                // The lock holds the current user's ID, the agency and the time. It is made inside
                // try so the finally removes it however the dialog ends.
                _lock = new Lock(Lock.LockTypes.Agency, Security.User.GetFieldAsInt("ID"), agencyID, DateTime.Now);
                using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        Refresh();
                    }
                }
            }
            finally
            {
                // _lock stays null if the Lock constructor threw, so nothing is removed then.
                if (_lock != null)
                {
                    _lock.Remove();
                    _lock.Dispose();
                }
            }
            // Reselects the edited agency by ID after a possible reload.
            agencyGridControl.SelectRowByID(agencyID);
        }
    }
}
