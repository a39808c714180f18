using Janus.Windows.GridEX;
using System.Windows.Forms;
namespace Cello {
    partial class BatchItemsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout BatchItemsGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchItemsForm));
            this.BatchItemsGrid = new Janus.Windows.GridEX.GridEX();
            this.ApproveButton = new Cello.StandardControls.ButtonControl();
            this.Rejectbutton = new Cello.StandardControls.ButtonControl();
            this.timesheetsPictureBox = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BatchTotalLabel = new System.Windows.Forms.Label();
            this.gridExPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.BatchItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetsPictureBox)).BeginInit();
            this.gridExPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BatchItemsGrid
            // 
            this.BatchItemsGrid.AlternatingColors = true;
            this.BatchItemsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            BatchItemsGrid_DesignTimeLayout.LayoutString = resources.GetString("BatchItemsGrid_DesignTimeLayout.LayoutString");
            this.BatchItemsGrid.DesignTimeLayout = BatchItemsGrid_DesignTimeLayout;
            this.BatchItemsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.BatchItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.BatchItemsGrid.Name = "BatchItemsGrid";
            this.BatchItemsGrid.Size = new System.Drawing.Size(733, 301);
            this.BatchItemsGrid.TabIndex = 0;
            // 
            // ApproveButton
            // 
            this.ApproveButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ApproveButton.Location = new System.Drawing.Point(14, 41);
            this.ApproveButton.Name = "ApproveButton";
            this.ApproveButton.Size = new System.Drawing.Size(75, 23);
            this.ApproveButton.TabIndex = 1;
            this.ApproveButton.Text = "Approve";
            this.ApproveButton.UseVisualStyleBackColor = true;
            this.ApproveButton.Click += new System.EventHandler(this.ApproveButton_Click);
            // 
            // Rejectbutton
            // 
            this.Rejectbutton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Rejectbutton.Location = new System.Drawing.Point(95, 41);
            this.Rejectbutton.Name = "Rejectbutton";
            this.Rejectbutton.Size = new System.Drawing.Size(75, 23);
            this.Rejectbutton.TabIndex = 2;
            this.Rejectbutton.Text = "Reject";
            this.Rejectbutton.UseVisualStyleBackColor = true;
            this.Rejectbutton.Click += new System.EventHandler(this.Rejectbutton_Click);
            // 
            // timesheetsPictureBox
            // 
            this.timesheetsPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.timesheetsPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.timesheetsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("timesheetsPictureBox.Image")));
            this.timesheetsPictureBox.Location = new System.Drawing.Point(12, 2);
            this.timesheetsPictureBox.Name = "timesheetsPictureBox";
            this.timesheetsPictureBox.Size = new System.Drawing.Size(48, 48);
            this.timesheetsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.timesheetsPictureBox.TabIndex = 7;
            this.timesheetsPictureBox.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(75, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(273, 35);
            this.label5.TabIndex = 8;
            this.label5.Text = "List of batch items associated with this batch.";
            // 
            // BatchTotalLabel
            // 
            this.BatchTotalLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BatchTotalLabel.AutoSize = true;
            this.BatchTotalLabel.Location = new System.Drawing.Point(11, 15);
            this.BatchTotalLabel.Name = "BatchTotalLabel";
            this.BatchTotalLabel.Size = new System.Drawing.Size(65, 13);
            this.BatchTotalLabel.TabIndex = 9;
            this.BatchTotalLabel.Text = "Batch Total:";
            // 
            // gridExPanel
            // 
            this.gridExPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridExPanel.AutoSize = true;
            this.gridExPanel.Controls.Add(this.BatchItemsGrid);
            this.gridExPanel.Location = new System.Drawing.Point(12, 56);
            this.gridExPanel.Name = "gridExPanel";
            this.gridExPanel.Size = new System.Drawing.Size(736, 304);
            this.gridExPanel.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.ApproveButton);
            this.panel1.Controls.Add(this.BatchTotalLabel);
            this.panel1.Controls.Add(this.Rejectbutton);
            this.panel1.Location = new System.Drawing.Point(561, 381);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(173, 78);
            this.panel1.TabIndex = 11;
            // 
            // BatchItemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 471);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridExPanel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.timesheetsPictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchItemsForm";
            this.ShowIcon = false;
            this.Text = "Batch ID: ";
            this.Load += new System.EventHandler(this.BatchItemsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BatchItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timesheetsPictureBox)).EndInit();
            this.gridExPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Janus.Windows.GridEX.GridEX BatchItemsGrid;
        private Cello.StandardControls.ButtonControl ApproveButton;
        private Cello.StandardControls.ButtonControl Rejectbutton;
        private System.Windows.Forms.PictureBox timesheetsPictureBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label BatchTotalLabel;
        private System.Windows.Forms.Panel gridExPanel;
        private System.Windows.Forms.Panel panel1;
    }
}
