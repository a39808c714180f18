namespace Cello {
    partial class CurrencyRateControl {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.RatePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.TopLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // RatePanel
            // 
            this.RatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RatePanel.AutoScroll = true;
            this.RatePanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.RatePanel.Location = new System.Drawing.Point(0, 28);
            this.RatePanel.Name = "RatePanel";
            this.RatePanel.Size = new System.Drawing.Size(307, 241);
            this.RatePanel.TabIndex = 0;
            // 
            // TopLabel
            // 
            this.TopLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TopLabel.Location = new System.Drawing.Point(3, 0);
            this.TopLabel.Name = "TopLabel";
            this.TopLabel.Size = new System.Drawing.Size(301, 25);
            this.TopLabel.TabIndex = 0;
            this.TopLabel.Text = "1 {0} = ";
            this.TopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CurrencyRateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(235)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.TopLabel);
            this.Controls.Add(this.RatePanel);
            this.Name = "CurrencyRateControl";
            this.Size = new System.Drawing.Size(307, 269);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel RatePanel;
        private System.Windows.Forms.Label TopLabel;
    }
}
