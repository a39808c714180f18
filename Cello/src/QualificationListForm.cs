/*
 * Shows a titled qualification grid for one contractor or agency. The code's ID is passed as the
 * grid's filter, or -1 when no code is given, and the buttons forward to the grid's Add, Edit and
 * Delete.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Lists the qualifications of one type held by a contractor or an agency.
    /// </summary>
    public partial class QualificationListForm : StandardControls.FormControl
    {
        public QualificationListForm(int ID, string type, Code code, bool isContractor)
        {
            InitializeComponent();
            // The window title is the type text passed in.
            Text = type;
            if (isContractor)
                Qualifications.InitializeForContractor(ID, code == null ? -1 : code.ID, false, false);
            else
                Qualifications.InitializeForAgency(ID, code == null ? -1 : code.ID, false, false);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            Qualifications.Add();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            Qualifications.Edit();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            Qualifications.Delete();
        }
    }
}
