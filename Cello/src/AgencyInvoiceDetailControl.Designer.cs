namespace Cello
{
    partial class AgencyInvoiceDetailControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ResizeButton = new Cello.StandardControls.ButtonControl();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.SelectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.agencyInvoiceContractorControl1 = new Cello.AgencyInvoiceContractorControl();
            this.SuspendLayout();
            // 
            // ResizeButton
            // 
            this.ResizeButton.Location = new System.Drawing.Point(730, 13);
            this.ResizeButton.Name = "ResizeButton";
            this.ResizeButton.Size = new System.Drawing.Size(75, 23);
            this.ResizeButton.TabIndex = 3;
            this.ResizeButton.Text = "Expand";
            this.ResizeButton.UseVisualStyleBackColor = true;
            this.ResizeButton.Visible = false;
            this.ResizeButton.Click += new System.EventHandler(this.ResizeButton_Click);
            // 
            // div1Box
            // 
            this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.div1Box.Location = new System.Drawing.Point(3, 79);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(904, 2);
            this.div1Box.TabIndex = 37;
            this.div1Box.TabStop = false;
            this.div1Box.Visible = false;
            // 
            // SelectAllCheckBox
            // 
            this.SelectAllCheckBox.AutoSize = true;
            this.SelectAllCheckBox.Location = new System.Drawing.Point(9, 13);
            this.SelectAllCheckBox.Name = "SelectAllCheckBox";
            this.SelectAllCheckBox.Size = new System.Drawing.Size(70, 17);
            this.SelectAllCheckBox.TabIndex = 38;
            this.SelectAllCheckBox.Text = "Select All";
            this.SelectAllCheckBox.UseVisualStyleBackColor = true;
            this.SelectAllCheckBox.CheckedChanged += new System.EventHandler(this.SelectAllCheckBox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(2, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(910, 2);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // agencyInvoiceContractorControl1
            // 
            this.agencyInvoiceContractorControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agencyInvoiceContractorControl1.Location = new System.Drawing.Point(3, 35);
            this.agencyInvoiceContractorControl1.Name = "agencyInvoiceContractorControl1";
            this.agencyInvoiceContractorControl1.Size = new System.Drawing.Size(904, 35);
            this.agencyInvoiceContractorControl1.TabIndex = 0;
            this.agencyInvoiceContractorControl1.Visible = false;
            // 
            // AgencyInvoiceDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SelectAllCheckBox);
            this.Controls.Add(this.ResizeButton);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.agencyInvoiceContractorControl1);
            this.Name = "AgencyInvoiceDetailControl";
            this.Size = new System.Drawing.Size(967, 496);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AgencyInvoiceContractorControl agencyInvoiceContractorControl1;
        private StandardControls.ButtonControl ResizeButton;
        private System.Windows.Forms.GroupBox div1Box;
        private System.Windows.Forms.CheckBox SelectAllCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
