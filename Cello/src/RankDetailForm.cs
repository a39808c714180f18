/*
 * Edits one rank, and creates it first when the caller passes -1. The constructor inserts a row
 * through Rank_Add, loads the rank into a bound DataObject, and binds the name and the department
 * to the controls. OK writes the bound values back with Rank_UpdateByID. Cancel deletes the row
 * the constructor added, so a new rank the user abandons is not kept.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Edits a rank (crew position) and its department.
    /// </summary>
    public partial class RankDetailForm : StandardControls.FormControl
    {
        DataObject rank = new DataObject();
        /// <summary>
        /// True only when the constructor added the rank itself; the cancel handler uses it to undo
        /// that insert.
        /// </summary>
        bool NewlyCreated;

        public int ID { get; private set; }

        public RankDetailForm(int ID, int agencyID)
        {
            InitializeComponent();
            NewlyCreated = ID == -1;
            if (NewlyCreated)
            {
                using (DataObject data = new DataObject())
                {
                    data.AddParameter("@AgencyID", agencyID);
                    data.AddParameter("@ID", -1, ParameterDirection.Output);
                    // ID is passed by reference so the output @ID can replace the -1; the lines
                    // below use whatever value ID then holds.
                    data.Open("Rank_Add", ref ID);
                }
            }
            this.ID = ID;
            rank.AddParameter("@ID", ID);
            rank.Open("Rank_GetByID");
            UI.BindObjectToControl(rank, "Name", NameText);
            UI.BindObjectToControl(new DepartmentList(), "Name", "ID", rank, "DepartmentID", DepartmentCombo);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (HasErrors)
            {
                ShowValidateMessagesIfAny();
                // None keeps the dialog open after OK was pressed, so the user can correct the
                // fields.
                DialogResult = DialogResult.None;
                return;
            }
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", ID);
                data.AddParameter("@Name", rank.GetFieldAsString("Name"));
                data.AddParameter("@DepartmentID", rank.GetFieldAsInt("DepartmentID"));
                data.Execute("Rank_UpdateByID");
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!NewlyCreated) return;
            StringList errors = new StringList();
            new RankList().Remove(ID, ref errors);
        }
    }
}
