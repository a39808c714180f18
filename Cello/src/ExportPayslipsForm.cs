/*
 * Dialog that saves the payslips for one contractor's payments within a date range into a chosen
 * folder. The contractor constructor sets the title from the contractor's names and proposes the
 * agency's payslip folder, or the Desktop when that folder is missing. Export checks the folder,
 * widens blank dates into an open range and locks the inputs. It then saves each payment's payslip
 * in turn while advancing the progress bar, and shows all collected errors together at the end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    public class ExportPayslipsForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// -1 when the parameterless constructor is used; otherwise the contractor whose payments
        /// are exported.
        /// </summary>
        private readonly int IDOfContractor = -1;

        #region "Windows Form Designer generated code"
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ExportButton;
        private System.Windows.Forms.Button CancelExportButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        public ExportPayslipsForm()
        {
            InitializeComponent();
        }

        public ExportPayslipsForm(int contractorID)
        {
            InitializeComponent();
            IDOfContractor = contractorID;

            using (Contractor Contractor = new Contractor(contractorID))
            {
                Text = string.Concat("Export payslips for ", Contractor.GetFieldAsString("Forenames"), " ", Contractor.GetFieldAsString("Surname"));
                SaveToText.Text = Contractor.GetAgency().GetFieldAsString("PayslipFolder");
            }

            // If the agency's folder is blank or cannot be reached, the Desktop is offered
            // instead.
            if (!Helper.DoesFolderExist(SaveToText.Text))
                SaveToText.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }
        #endregion

        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (!Helper.DoesFolderExist(SaveToText.Text))
            {
                UI.ShowErrorDialog("Folder path does not exist, or can not be accessed.");
                return;
            }

            // Blank dates become 100 years before or after today, so an empty From or To leaves
            // that end of the range open.
            if (string.IsNullOrWhiteSpace(StartDate.Text))
            {
                StartDate.Value = DateTime.Today.AddYears(-100);
            }

            if (string.IsNullOrWhiteSpace(EndDate.Text))
            {
                EndDate.Value = DateTime.Today.AddYears(100);
            }

            // The inputs stay disabled for the rest of the run; the form then closes through
            // DialogResult, so they are never re-enabled.
            StartDate.Enabled = false;
            EndDate.Enabled = false;
            SaveToText.Enabled = false;
            ExportButton.Enabled = false;
            CancelExportButton.Enabled = false;
            ItemSaveProgress.Visible = true;

            StringList ExportErrorList = new StringList();
            using (ContractorPaymentList Payments = new ContractorPaymentList(IDOfContractor, StartDate.Value, EndDate.Value))
            {
                // IDs are copied into a list first, and each payment is then reloaded by its ID
                // for its own save.
                var itemIDs = Payments.Items.Select(i => (int)i.ID).ToList();

                // The bar's Step is 1, so each payment moves it one place and the last payment
                // fills it.
                ItemSaveProgress.Maximum = Payments.Count;

                foreach (int ContractorPaymentID in itemIDs)
                {
                    using (ContractorPayment ContractorPayment = new ContractorPayment(ContractorPaymentID))
                    {
                        // Errors that SavePayslip records go into ExportErrorList, which is shown
                        // once after the loop.
                        ContractorPayment.SavePayslip(SaveToText.Text, ref ExportErrorList);
                    }

                    ItemSaveProgress.PerformStep();
                }
            }

            if (ExportErrorList.Count > 0)
                UI.ShowErrorDialog(ExportErrorList.Text);

            // Setting DialogResult on the modal form closes it, including after errors were shown.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void SaveToText_ButtonClicked(object sender, EventArgs e)
        {
            // The text changes only when the user confirms a folder that also exists.
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK && Helper.DoesFolderExist(folderBrowserDialog.SelectedPath) == true)
                SaveToText.Text = folderBrowserDialog.SelectedPath;
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose
        private Cello.StandardControls.DateControl StartDate;
        private Cello.StandardControls.DateControl EndDate;
        private Cello.StandardControls.TextControl SaveToText;
        private System.Windows.Forms.ProgressBar ItemSaveProgress;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportPayslipsForm));
            ExportButton = new System.Windows.Forms.Button();
            CancelExportButton = new System.Windows.Forms.Button();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            StartDate = new Cello.StandardControls.DateControl();
            EndDate = new Cello.StandardControls.DateControl();
            SaveToText = new Cello.StandardControls.TextControl();
            ItemSaveProgress = new System.Windows.Forms.ProgressBar();
            SuspendLayout();
            // 
            // ExportButton
            // 
            ExportButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ExportButton.Location = new System.Drawing.Point(320, 179);
            ExportButton.Name = "ExportButton";
            ExportButton.Size = new System.Drawing.Size(75, 23);
            ExportButton.TabIndex = 16;
            ExportButton.Text = "Export";
            ExportButton.UseVisualStyleBackColor = true;
            ExportButton.Click += new System.EventHandler(ExportButton_Click);
            // 
            // CancelExportButton
            // 
            CancelExportButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CancelExportButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelExportButton.Location = new System.Drawing.Point(401, 179);
            CancelExportButton.Name = "CancelExportButton";
            CancelExportButton.Size = new System.Drawing.Size(75, 23);
            CancelExportButton.TabIndex = 17;
            CancelExportButton.Text = "Cancel";
            CancelExportButton.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog
            // 
            folderBrowserDialog.Description = "Select the folder to save payslips to.";
            // 
            // StartDate
            // 
            StartDate.BackColor = System.Drawing.Color.Transparent;
            StartDate.Binding = resources.GetObject("StartDate.Binding");
            StartDate.DateFormat = "dd MMMM yyyy";
            StartDate.ErrorMessage = "Label Text Field cannot be blank.";
            StartDate.HasTime = false;
            StartDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            StartDate.Inline = true;
            StartDate.IsNullDate = true;
            StartDate.Label = "From:";
            StartDate.Location = new System.Drawing.Point(12, 12);
            StartDate.MinimumSize = new System.Drawing.Size(110, 31);
            StartDate.Name = "StartDate";
            StartDate.Size = new System.Drawing.Size(446, 31);
            StartDate.TabIndex = 21;
            StartDate.TimeFormat = "dd MMMM yyyy HH:mm";
            StartDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // EndDate
            // 
            EndDate.BackColor = System.Drawing.Color.Transparent;
            EndDate.Binding = resources.GetObject("EndDate.Binding");
            EndDate.DateFormat = "dd MMMM yyyy";
            EndDate.ErrorMessage = "Label Text Field cannot be blank.";
            EndDate.HasTime = false;
            EndDate.InitialValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            EndDate.Inline = true;
            EndDate.IsNullDate = true;
            EndDate.Label = "To:";
            EndDate.Location = new System.Drawing.Point(12, 49);
            EndDate.MinimumSize = new System.Drawing.Size(110, 31);
            EndDate.Name = "EndDate";
            EndDate.Size = new System.Drawing.Size(446, 31);
            EndDate.TabIndex = 22;
            EndDate.TimeFormat = "dd MMMM yyyy HH:mm";
            EndDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // SaveToText
            // 
            SaveToText.BackColor = System.Drawing.Color.Transparent;
            SaveToText.Binding = "";
            SaveToText.ErrorMessage = "Label Text Field cannot be blank.";
            SaveToText.Inline = true;
            SaveToText.Label = "Save to:";
            SaveToText.Location = new System.Drawing.Point(12, 86);
            SaveToText.MinimumSize = new System.Drawing.Size(110, 31);
            SaveToText.Name = "SaveToText";
            SaveToText.ShowButton = true;
            SaveToText.Size = new System.Drawing.Size(446, 31);
            SaveToText.TabIndex = 23;
            SaveToText.ButtonClicked += new System.EventHandler(SaveToText_ButtonClicked);
            // 
            // ItemSaveProgress
            // 
            ItemSaveProgress.Location = new System.Drawing.Point(12, 143);
            ItemSaveProgress.Name = "ItemSaveProgress";
            ItemSaveProgress.Size = new System.Drawing.Size(464, 23);
            ItemSaveProgress.Step = 1;
            ItemSaveProgress.TabIndex = 24;
            ItemSaveProgress.Visible = false;
            // 
            // ExportPayslipsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(488, 214);
            ControlBox = false;
            Controls.Add(ItemSaveProgress);
            Controls.Add(SaveToText);
            Controls.Add(EndDate);
            Controls.Add(StartDate);
            Controls.Add(CancelExportButton);
            Controls.Add(ExportButton);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportPayslipsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Export Payslips";
            ResumeLayout(false);

        }
    }

}
