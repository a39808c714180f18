namespace Cello
{
    partial class ContractorNotePadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NotePadTextBox = new System.Windows.Forms.TextBox();
            this.NotepadFindTextBox = new System.Windows.Forms.TextBox();
            this.NotpadFindLabel = new System.Windows.Forms.Label();
            this.NotAuditedLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NotePadTextBox
            // 
            this.NotePadTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NotePadTextBox.Location = new System.Drawing.Point(12, 38);
            this.NotePadTextBox.MaxLength = 99999;
            this.NotePadTextBox.Multiline = true;
            this.NotePadTextBox.Name = "NotePadTextBox";
            this.NotePadTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NotePadTextBox.Size = new System.Drawing.Size(776, 400);
            this.NotePadTextBox.TabIndex = 2;
            this.NotePadTextBox.Enter += new System.EventHandler(this.NotePadTextBox_Enter);
            // 
            // NotepadFindTextBox
            // 
            this.NotepadFindTextBox.Location = new System.Drawing.Point(661, 12);
            this.NotepadFindTextBox.MaxLength = 199;
            this.NotepadFindTextBox.Name = "NotepadFindTextBox";
            this.NotepadFindTextBox.Size = new System.Drawing.Size(127, 20);
            this.NotepadFindTextBox.TabIndex = 6;
            this.NotepadFindTextBox.TextChanged += new System.EventHandler(this.NotepadFindTextBox_TextChanged);
            // 
            // NotpadFindLabel
            // 
            this.NotpadFindLabel.AutoSize = true;
            this.NotpadFindLabel.Location = new System.Drawing.Point(620, 15);
            this.NotpadFindLabel.Name = "NotpadFindLabel";
            this.NotpadFindLabel.Size = new System.Drawing.Size(30, 13);
            this.NotpadFindLabel.TabIndex = 8;
            this.NotpadFindLabel.Text = "Find:";
            // 
            // NotAuditedLabel
            // 
            this.NotAuditedLabel.AutoSize = true;
            this.NotAuditedLabel.Location = new System.Drawing.Point(12, 12);
            this.NotAuditedLabel.Name = "NotAuditedLabel";
            this.NotAuditedLabel.Size = new System.Drawing.Size(439, 13);
            this.NotAuditedLabel.TabIndex = 7;
            this.NotAuditedLabel.Text = "Please not this is not audited. It is intended for extra notes too large to fit in the Audit system.";
            // 
            // ContractorNotePadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.NotepadFindTextBox);
            this.Controls.Add(this.NotpadFindLabel);
            this.Controls.Add(this.NotAuditedLabel);
            this.Controls.Add(this.NotePadTextBox);
            this.Name = "ContractorNotePadForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Note Pad";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox NotePadTextBox;
        private System.Windows.Forms.TextBox NotepadFindTextBox;
        private System.Windows.Forms.Label NotpadFindLabel;
        private System.Windows.Forms.Label NotAuditedLabel;
    }
}
