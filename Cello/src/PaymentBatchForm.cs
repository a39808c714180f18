using System;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Batches the chosen contractor payments and writes them to a bank file in the format of the
    /// settings; once the user confirms the file exported correctly, the payments are marked as
    /// exported.
    /// </summary>
    public partial class PaymentBatchForm : StandardControls.FormControl
    {
        int[] IDsOfContractorPayments;

        public PaymentBatchForm(int[] contractorPaymentIDs)
        {
            InitializeComponent();
            IDsOfContractorPayments = contractorPaymentIDs;
            CountLabel.Text = contractorPaymentIDs.Length + " payment(s) will be batched.";
            TransactionDate.Value = DateTime.Today;
            PaymentDate.Value = DateTime.Today;
            FolderText.Text = Setting.User.ExportFilePath;
            foreach (object type in Enum.GetValues(typeof(BankPaymentExport.ExportTypes)))
                ExportTypeCombo.Items.Add(type);
            ExportTypeCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// BACS, CHAPS or line specified: the export of the settings' bank file format to write.
        /// </summary>
        public BankPaymentExport.ExportTypes ExportType
        {
            get { return (BankPaymentExport.ExportTypes)ExportTypeCombo.SelectedItem; }
            set { ExportTypeCombo.SelectedItem = value; }
        }

        /// <summary>
        /// Batches the payments into a new payment batch and writes its bank file into the folder.
        /// </summary>
        public PaymentBatchList CreateBankFile(string folder, DateTime transactionDate, DateTime paymentDate, ref StringList errors)
        {
            int batchID = -1;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", -1, ParameterDirection.Output);
                data.Open("PaymentBatch_Add", ref batchID);
            }
            foreach (int ID in IDsOfContractorPayments)
            {
                using (ContractorPayment payment = new ContractorPayment(ID))
                    payment.Batch();
                using (DataObject data = new DataObject())
                {
                    data.AddParameter("@PaymentBatchID", batchID);
                    data.AddParameter("@ContractorPaymentID", ID);
                    data.Execute("PaymentBatch_AddContractorPayment");
                }
            }
            PaymentBatchList batch = new PaymentBatchList(batchID);
            BankPaymentExport export = BankPaymentExportFactory.GetClass(ExportType);
            if (export.CreateFile(folder, batch, transactionDate, paymentDate, ref errors))
                return batch;
            batch.Dispose();
            return null;
        }

        /// <summary>
        /// Records on each payment that its bank payment has been exported.
        /// </summary>
        public void SetAsExported(ref StringList errors)
        {
            foreach (int ID in IDsOfContractorPayments)
            {
                using (ContractorPayment payment = new ContractorPayment(ID))
                {
                    payment.SetFieldValue("HasExportedBankPayment", true);
                    payment.UpdateTasksStatus(ref errors);
                }
            }
        }

        /// <summary>
        /// Sends the batch's payments through the Ebury API and shows what became of each line.
        /// </summary>
        public void SendToEbury(PaymentBatchList batch)
        {
            FxAPI.LinkEbury link = new FxAPI.LinkEbury();
            link.ExportValues.AddRange(batch.GetExportValues());
            if (!link.MakeTrade())
                UI.ShowWarningDialog("Not every payment was taken by Ebury: see the log.");
            using (EburyResultsForm results = new EburyResultsForm())
            {
                results.Initialise(link.PaymentIDs);
                results.ShowDialog();
            }
        }

        private void FolderText_ButtonClicked(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = FolderText.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK) FolderText.Text = dialog.SelectedPath;
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            PaymentBatchList batch;
            UI.ShowBusy(true);
            try
            {
                batch = CreateBankFile(FolderText.Text, TransactionDate.Value, PaymentDate.Value, ref errors);
            }
            finally
            {
                UI.ShowBusy(false);
            }
            if (batch == null)
            {
                UI.ShowErrorDialog(EQBankPaymentExport.ERROR_FAILEDTOEXPORT + "\r\r" + errors.Text);
                DialogResult = DialogResult.None;
                return;
            }
            if (BankFileFormat.GetInstance().FormatType == BankFileFormat.FileFormatType.Ebury && BankFileFormat.GetInstance().PaymentProcessingAPIType == BankFileFormat.APIType.Ebury)
                SendToEbury(batch);
            using (batch)
            using (BankExportConfirmationForm confirm = new BankExportConfirmationForm(batch))
            {
                if (confirm.ShowDialog() == DialogResult.Yes)
                    SetAsExported(ref errors);
            }
        }
    }
}
