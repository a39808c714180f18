/*
 * Shows the recipients of an envelope in a read-only grid. Initialize calls
 * Docusign().listRecipientsTest with the envelope id, copies each signer into a DataTable and
 * binds that table to workflowStatusGrid. The control hides itself and returns false when the call
 * returns null, Docusign.accountId is empty, or the recipient count is not above zero.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    public partial class DigitalSignatureWorkflowControl : UserControl
    {
        public bool completed = true;

        public DigitalSignatureWorkflowControl()
        {
            InitializeComponent();
        }

        public bool Initialize(string envelopeID)
        {
            dynamic result = new Docusign().listRecipientsTest(envelopeID);

            if (result == null)
            {
                this.Visible = false;
                return false;
            }

            int recipientCount = 0;
            // If RecipientCount cannot be parsed, TryParse leaves recipientCount at 0, so the
            // control is hidden and the method returns false.
            int.TryParse(result.RecipientCount, out recipientCount);

            if (Docusign.accountId != "" && recipientCount > 0)
            {
                DataTable table = new DataTable("Recipients");

                table.Columns.Add("Name", typeof(string));
                table.Columns.Add("Email", typeof(string));
                table.Columns.Add("RoleName", typeof(string));
                table.Columns.Add("Status", typeof(string));
                
                // Both date columns accept DBNull, so a signer with no delivery or signing time
                // gets an empty cell.
                table.Columns.Add("DeliveredDateTime", typeof(DateTime)).AllowDBNull = true;
                table.Columns.Add("SignedDateTime", typeof(DateTime)).AllowDBNull = true;

                // Rows come from Signers.Count, not from recipientCount, so only signers are
                // listed.
                for (int i = 0; i < result.Signers.Count; i++)
                {
                    DateTime? DeliveredDateTime = null;
                    DateTime? SignedDateTime = null;

                    // Times are parsed from their string form with DateTime.Parse, so a value that
                    // cannot be read throws.
                    if (result.Signers[i].DeliveredDateTime != null)
                        DeliveredDateTime = DateTime.Parse(result.Signers[i].DeliveredDateTime.ToString());

                    if (result.Signers[i].SignedDateTime != null)
                        SignedDateTime = DateTime.Parse(result.Signers[i].SignedDateTime.ToString());

                    // The values must follow the column order set above.
                    table.Rows.Add(result.Signers[i].Name,
                                   result.Signers[i].Email,
                                   result.Signers[i].RoleName, 
                                   result.Signers[i].Status, 
                                   DeliveredDateTime, 
                                   SignedDateTime);
                }

                workflowStatusGrid.SetDataBinding(table, "");

                workflowStatusGrid.ColumnAutoResize = false;
                workflowStatusGrid.ColumnAutoResize = true;

                this.Visible = true;

                return true;
            }
            else
            {
                this.Visible = false;
                return false;
            }
        }

    }

}
