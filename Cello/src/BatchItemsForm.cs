/*
 * Shows the items of one batch with their total and lets the user approve or reject the whole
 * batch. The constructor loads the items and computes the total. The Load event rebinds the grid
 * and sets the button state. Each button asks for confirmation, calls the matching Batch operation
 * and then closes the form.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public partial class BatchItemsForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Created once in Initialise for the given batch and reloaded in place by
        /// RefreshListOfBatchItems.
        /// </summary>
        private BatchItems _BatchItems;

        public BatchItemsForm(int BatchId)
        {
            InitializeComponent();
            this.Initialise(BatchId);
        }

        public BatchItems batchitems
        {
            get
            {
                return _BatchItems;
            }
        }

        private void Initialise(int BatchId)
        {
        
            _BatchItems = new BatchItems(BatchId);
            this.Text = string.Format("Batch ID: {0}", BatchId.ToString());
            GetBatchTotal();
        }

        /// <summary>
        /// Sums Units × Cost over the rows; for example, rows 2×10.50 and 3×4.00 give 33.00. Each
        /// value is parsed from its string form, so an empty or non-numeric cell throws. With no
        /// items, the label keeps its designer text.
        /// </summary>
        private void GetBatchTotal()
        {
            decimal BatchTotal = 0.0M;
            if (this.batchitems != null && this.batchitems.Count > 0)
            {
                // Reads every row of the view's underlying table rather than the view's own rows,
                // so any filter on the view is not applied to the total.
                foreach (System.Data.DataRow dr in ((System.Data.DataView)this.batchitems.DataSet).Table.Rows)
                {
                    BatchTotal += decimal.Parse(dr["Units"].ToString()) * decimal.Parse(dr["Cost"].ToString());
                }

                BatchTotalLabel.Text = string.Format("Batch Total {0}", Helper.GetDecimalAsFormattedCurrencyString(BatchTotal));
            }
        }

        private void RefreshListOfBatchItems()
        {
            try
            {
                UI.ShowBusy(true);
                batchitems.Refresh();
                BatchItemsGrid.SetDataBinding(this._BatchItems.DataSet, string.Empty);
            }
            finally
            {
                UI.ShowBusy(false);
            }
            this.ToggleBatchItemControls();
        }

        private void ToggleBatchItemControls()
        {
            int listCount = 0;
            if (this.batchitems != null)
            {
                listCount = this.batchitems.Count;
                // Both buttons are enabled only when the batch has items; if the list is null they
                // keep their designer state.
                ApproveButton.Enabled = listCount > 0;
                Rejectbutton.Enabled = listCount > 0;
            }
        }
        
        private void ApproveButton_Click(object sender, System.EventArgs e)
        {
            if (UI.ShowQueryDialog("Are you sure that you want to approve this batch?") == DialogResult.Yes)
            {
                try
                {
                    Cello.Batch.Approve(this.batchitems.BatchId);

                    // OK is set only when the call succeeds; on an exception the error is logged
                    // and the form still closes with its result unchanged.
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
            this.Close();
        }

        private void Rejectbutton_Click(object sender, System.EventArgs e)
        {
            if (UI.ShowQueryDialog("Are you sure that you want to reject this batch, all batch items will be permanently deleted?") == DialogResult.Yes)
            {
                try
                {
                    Cello.Batch.Reject(this.batchitems.BatchId);
                    // As with approval, OK is returned only if Reject completes without throwing.
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }
            this.Close();
        }

        private void BatchItemsForm_Load(object sender, EventArgs e)
        {
            this.RefreshListOfBatchItems();
        }
    }
}
