/*
 * Builds a header label and a contractor grid in code, and sends the grid's add, edit and
 * double-click events to New and Edit. The grid stays empty until Initialize loads the list, and
 * Refresh does nothing before Initialize has run. Edit holds a Lock on the contractor while its
 * detail form is open and removes that lock afterwards, so other users see the row as locked. New
 * always refreshes after its dialog closes, but Edit refreshes only when the form returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The main window's list of contractors; a row opens its detail form.
    /// </summary>
    public class ContractorListControl : UserControl
    {
        /// <summary>
        /// These are the column names that Initialize passes to BuildLayoutFromList.
        /// </summary>
        private static readonly IList<string> VISIBLE_COLUMNS = new List<string>() { "Reference", "Surname", "Forenames", "Mobile", "Email" };

        private ContractorList listOfContractors;
        private bool isInitialized;
        private Label headerLabel;
        private GridControl contractorGridControl;

        public ContractorListControl()
        {
            headerLabel = new Label();
            contractorGridControl = new GridControl();
            SuspendLayout();
            headerLabel.Dock = DockStyle.Top;
            headerLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            headerLabel.Height = 30;
            headerLabel.Name = "headerLabel";
            contractorGridControl.Dock = DockStyle.Fill;
            contractorGridControl.Name = "contractorGridControl";
            contractorGridControl.ShowDeleteItemContext = false;
            contractorGridControl.AddClick += (s, e) => New();
            contractorGridControl.EditClick += (s, e) => Edit();
            contractorGridControl.RowDoubleClick += (s, e) => Edit();
            // The header is added after the grid, so it is docked first and takes the top strip.
            // The fill-docked grid then takes the space that is left.
            Controls.Add(contractorGridControl);
            Controls.Add(headerLabel);
            Name = "ContractorListControl";
            ResumeLayout(false);
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        public void Initialize()
        {
            headerLabel.Text = "List of " + Setting.Global.ContractorNamePlural;
            listOfContractors = new ContractorList(Security.GetContractorFilterDefault.ToString());
            contractorGridControl.DataSource = listOfContractors.DataSet;
            contractorGridControl.BuildLayoutFromList(VISIBLE_COLUMNS);
            isInitialized = true;
        }

        public override void Refresh()
        {
            base.Refresh();
            // Before Initialize there is no list to reload.
            if (listOfContractors == null) return;
            try
            {
                // The finally block turns the busy indicator off even if the reload throws.
                UI.ShowBusy(true);
                listOfContractors.Refresh();
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        public void New()
        {
            if (!Security.CanEditContractors)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return;
            }
            // FindForm is cast to MainForm to reach CISMessages, so the control has to be hosted
            // on a MainForm.
            using (ContractorAddForm form = new ContractorAddForm(((MainForm)FindForm()).CISMessages))
            {
                form.ShowDialog();
            }
            Refresh();
        }

        private void Edit()
        {
            int contractorID = contractorGridControl.SelectedID;
            // The grid gives -1 when no row is selected.
            if (contractorID == -1) return;
            // A lock held by another user stops the edit before this user's own lock is taken.
            if (Lock.DoesLockExistForItem(Lock.LockTypes.Contractor, contractorID))
            {
                UI.ShowErrorDialog("This items cannot be edited because it is locked by another user.");
                return;
            }
            Lock _lock = null;
            try
            {
                // The lock records the current user's ID, the contractor and the time. The finally
                // block removes and disposes it, whether the dialog succeeds or throws.
                _lock = new Lock(Lock.LockTypes.Contractor, Security.User.GetFieldAsInt("ID"), contractorID, DateTime.Now);
                using (ContractorDetailForm form = new ContractorDetailForm(contractorID, ((MainForm)FindForm()).CISMessages, false))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        Refresh();
                    }
                }
            }
            finally
            {
                if (_lock != null)
                {
                    _lock.Remove();
                    _lock.Dispose();
                }
            }
            // Selects the edited contractor's row again once the dialog and any refresh are done.
            contractorGridControl.SelectRowByID(contractorID);
        }
    }
}
