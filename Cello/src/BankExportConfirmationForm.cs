/*
 * Asks whether the bank file exported correctly: Yes closes the dialog with DialogResult.Yes and
 * No closes it with Cancel, while View opens a modal details form over the payment batch list
 * passed in.
 */
using System;

namespace Cello
{
    public class BankExportConfirmationForm : Cello.StandardControls.FormControl
    {
        private System.ComponentModel.IContainer components;
        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl NoButton;
        private Cello.StandardControls.ButtonControl ViewButton;
        private System.Windows.Forms.Label MessageLabel;

        /// <summary>
        /// Left null by the parameterless constructor, in which case View passes null to the
        /// details form.
        /// </summary>
        PaymentBatchList batchList;

        public BankExportConfirmationForm()
        {
            InitializeComponent();

            // Set after InitializeComponent, which would otherwise keep the fixed font it assigns.
            MessageLabel.Font = System.Drawing.SystemFonts.MessageBoxFont;
        }
        public BankExportConfirmationForm(PaymentBatchList paymentBatchList)
        {
            InitializeComponent();

            MessageLabel.Font = System.Drawing.SystemFonts.MessageBoxFont;

            batchList = paymentBatchList;
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the details form once its modal loop ends.
            using (BankExportViewDetailsForm viewDetails = new BankExportViewDetailsForm(batchList))
            {
                viewDetails.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.NoButton = new Cello.StandardControls.ButtonControl();
            this.ViewButton = new Cello.StandardControls.ButtonControl();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.OKButton.Location = new System.Drawing.Point(12, 42);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "Yes";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NoButton.Location = new System.Drawing.Point(93, 42);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(75, 23);
            this.NoButton.TabIndex = 1;
            this.NoButton.Text = "No";
            this.NoButton.UseVisualStyleBackColor = true;
            // 
            // ViewButton
            // 
            this.ViewButton.Location = new System.Drawing.Point(174, 42);
            this.ViewButton.Name = "ViewButton";
            this.ViewButton.Size = new System.Drawing.Size(75, 23);
            this.ViewButton.TabIndex = 2;
            this.ViewButton.Text = "View";
            this.ViewButton.UseVisualStyleBackColor = true;
            this.ViewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // MessageLabel
            // 
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessageLabel.Location = new System.Drawing.Point(28, 13);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(207, 16);
            this.MessageLabel.TabIndex = 3;
            this.MessageLabel.Text = "Did the bank file export correctly? ";
            // 
            // BankExportConfirmationForm
            // 
            this.AcceptButton = this.OKButton.DialogButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(263, 72);
            this.ControlBox = false;
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.ViewButton);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankExportConfirmationForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cello";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
