/*
 * Opens a Documents control for one contractor and hands the Add and Edit button clicks to it.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Shows a contractor's documents to a restricted user.
    /// </summary>
    public partial class ContractorDocumentsForm : StandardControls.FormControl
    {
        public ContractorDocumentsForm(int contractorID)
        {
            InitializeComponent();
            // InitializeComponent creates the Documents control, so this call has to come after
            // it.
            Documents.InitializeForContractor(contractorID, -1, false, true);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            Documents.Add();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            Documents.Edit();
        }
    }
}
