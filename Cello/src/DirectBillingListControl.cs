using System;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    /// <summary>
    /// The direct billings of an agency; Add opens a new billing, a row its own.
    /// </summary>
    public class DirectBillingListControl : UserControl
    {
        private Agency agency;
        private DataObject listOfItems;
        private GridControl itemGridControl;
        private ButtonControl AddButton;

        public DirectBillingListControl()
        {
            itemGridControl = new GridControl();
            AddButton = new ButtonControl();
            Size = new System.Drawing.Size(400, 300);
            itemGridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            itemGridControl.Bounds = new System.Drawing.Rectangle(0, 0, 400, 265);
            itemGridControl.Name = "itemGridControl";
            itemGridControl.ShowDeleteItemContext = false;
            itemGridControl.AddClick += (s, e) => Open(-1);
            itemGridControl.EditClick += (s, e) => Open(itemGridControl.SelectedID);
            itemGridControl.RowDoubleClick += (s, e) => Open(itemGridControl.SelectedID);
            AddButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AddButton.Bounds = new System.Drawing.Rectangle(325, 272, 75, 25);
            AddButton.Name = "AddButton";
            AddButton.Text = "Add";
            AddButton.Click += (s, e) => Open(-1);
            Controls.Add(itemGridControl);
            Controls.Add(AddButton);
        }

        public void Initialize(ref Agency agency)
        {
            this.agency = agency;
            listOfItems = new DirectBillingList(agency.ID);
            itemGridControl.DataSource = listOfItems;
        }

        /// <summary>
        /// Opens the billing (-1: a new one) in its detail; the billing is saved when its invoice or
        /// credit note is made, before the invoice's totals are counted from its lines, and a new one
        /// closed without it is removed.
        /// </summary>
        private void Open(int directBillingID)
        {
            DirectBillingDetailControl detail = new DirectBillingDetailControl();
            using (FormControl form = new FormControl())
            {
                form.ClientSize = detail.Size;
                form.Text = "Direct Billing";
                detail.Dock = DockStyle.Fill;
                form.Controls.Add(detail);
                detail.Initialize(ref agency, directBillingID);
                detail.InvoiceProcessed += () => { detail.Save(); form.DialogResult = DialogResult.OK; };
                if (form.ShowDialog() != DialogResult.OK)
                {
                    detail.Cancel();
                }
            }
            listOfItems.Refresh();
        }
    }
}
