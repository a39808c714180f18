namespace Cello
{
    partial class WorkflowHistoryForm
    {
        private System.ComponentModel.IContainer components = null;
        private Cello.StandardControls.ButtonControl GetWorkFlowButton;
        private Cello.StandardControls.ButtonControl uploadDocumentsButton;
        private Cello.StandardControls.ButtonControl button1;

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
            this.GetWorkFlowButton = new Cello.StandardControls.ButtonControl();
            this.uploadDocumentsButton = new Cello.StandardControls.ButtonControl();
            this.button1 = new Cello.StandardControls.ButtonControl();
            this.SuspendLayout();
            // 
            // GetWorkFlowButton
            // 
            this.GetWorkFlowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GetWorkFlowButton.Location = new System.Drawing.Point(899, 567);
            this.GetWorkFlowButton.Name = "GetWorkFlowButton";
            this.GetWorkFlowButton.Size = new System.Drawing.Size(108, 23);
            this.GetWorkFlowButton.TabIndex = 339;
            this.GetWorkFlowButton.Text = "Get Workflow";
            this.GetWorkFlowButton.UseVisualStyleBackColor = true;
            this.GetWorkFlowButton.Visible = false;
            this.GetWorkFlowButton.Click += new System.EventHandler(this.GetWorkFlowButton_Click);
            // 
            // uploadDocumentsButton
            // 
            this.uploadDocumentsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadDocumentsButton.Location = new System.Drawing.Point(671, 567);
            this.uploadDocumentsButton.Name = "uploadDocumentsButton";
            this.uploadDocumentsButton.Size = new System.Drawing.Size(108, 23);
            this.uploadDocumentsButton.TabIndex = 340;
            this.uploadDocumentsButton.Text = "Upload";
            this.uploadDocumentsButton.UseVisualStyleBackColor = true;
            this.uploadDocumentsButton.Visible = false;
            this.uploadDocumentsButton.Click += new System.EventHandler(this.uploadDocumentsButton_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(785, 567);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 341;
            this.button1.Text = "Add Signature";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // WorkflowHistoryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1133, 602);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.uploadDocumentsButton);
            this.Controls.Add(this.GetWorkFlowButton);
            this.Name = "WorkflowHistoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WorkflowHistoryForm";
            this.ResumeLayout(false);
        }
    }
}
