using System.Windows.Forms;

namespace Cello {
	partial class CharterDetailForm
    {



		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Disposes of any non-component bound objects. 
        /// </summary>
        /// <param name="disposing">true to release both 
        /// managed and unmanaged resources; false to  
        /// only release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }

        #region Designer Generated Code

        private Cello.StandardControls.ButtonControl OKButton;
        private Cello.StandardControls.ButtonControl cancelButton;
        private System.Windows.Forms.TabControl agencyTabControl;
        private System.Windows.Forms.TabPage guestTabPage;
        private System.Windows.Forms.TabPage financeTabPage;
        private GuestControl guestControl1;
        private StandardControls.ButtonControl AddButton;
        private TextBox ChartererTextBox;
        private Label ChartererLabel;
        private Label YachtLabel;
        private Label EndLabel;
        private Label StartLabel;
        private FastDateControl StartFastDate;
        private FastDateControl EndFastDate;
        private ComboBox AgencyComboBox;

        /// <summary>
        /// The Windows Forms Designer requires this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharterDetailForm));
            this.OKButton = new Cello.StandardControls.ButtonControl();
            this.cancelButton = new Cello.StandardControls.ButtonControl();
            this.ChartererTextBox = new System.Windows.Forms.TextBox();
            this.ChartererLabel = new System.Windows.Forms.Label();
            this.YachtLabel = new System.Windows.Forms.Label();
            this.EndLabel = new System.Windows.Forms.Label();
            this.StartLabel = new System.Windows.Forms.Label();
            this.AgencyComboBox = new System.Windows.Forms.ComboBox();
            this.agencyTabControl = new System.Windows.Forms.TabControl();
            this.guestTabPage = new System.Windows.Forms.TabPage();
            this.guestPanel = new System.Windows.Forms.Panel();
            this.AddButton = new Cello.StandardControls.ButtonControl();
            this.guestControl1 = new Cello.GuestControl();
            this.financeTabPage = new System.Windows.Forms.TabPage();
            this.EndFastDate = new Cello.FastDateControl();
            this.StartFastDate = new Cello.FastDateControl();
            this.button1 = new Cello.StandardControls.ButtonControl();
            this.agencyTabControl.SuspendLayout();
            this.guestTabPage.SuspendLayout();
            this.guestPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Location = new System.Drawing.Point(854, 537);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Location = new System.Drawing.Point(935, 537);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            // 
            // ChartererTextBox
            // 
            this.ChartererTextBox.Location = new System.Drawing.Point(87, 6);
            this.ChartererTextBox.Name = "ChartererTextBox";
            this.ChartererTextBox.Size = new System.Drawing.Size(200, 21);
            this.ChartererTextBox.TabIndex = 0;
            // 
            // ChartererLabel
            // 
            this.ChartererLabel.AutoSize = true;
            this.ChartererLabel.Location = new System.Drawing.Point(13, 9);
            this.ChartererLabel.Name = "ChartererLabel";
            this.ChartererLabel.Size = new System.Drawing.Size(68, 13);
            this.ChartererLabel.TabIndex = 6;
            this.ChartererLabel.Text = "Charterer:";
            // 
            // YachtLabel
            // 
            this.YachtLabel.AutoSize = true;
            this.YachtLabel.Location = new System.Drawing.Point(293, 9);
            this.YachtLabel.Name = "YachtLabel";
            this.YachtLabel.Size = new System.Drawing.Size(42, 13);
            this.YachtLabel.TabIndex = 2;
            this.YachtLabel.Text = "Yacht:";
            // 
            // EndLabel
            // 
            this.EndLabel.AutoSize = true;
            this.EndLabel.Location = new System.Drawing.Point(798, 9);
            this.EndLabel.Name = "EndLabel";
            this.EndLabel.Size = new System.Drawing.Size(64, 13);
            this.EndLabel.TabIndex = 1;
            this.EndLabel.Text = "End Date:";
            // 
            // StartLabel
            // 
            this.StartLabel.AutoSize = true;
            this.StartLabel.Location = new System.Drawing.Point(576, 9);
            this.StartLabel.Name = "StartLabel";
            this.StartLabel.Size = new System.Drawing.Size(71, 13);
            this.StartLabel.TabIndex = 0;
            this.StartLabel.Text = "Start Date:";
            // 
            // AgencyComboBox
            // 
            this.AgencyComboBox.FormattingEnabled = true;
            this.AgencyComboBox.Location = new System.Drawing.Point(341, 6);
            this.AgencyComboBox.Name = "AgencyComboBox";
            this.AgencyComboBox.Size = new System.Drawing.Size(229, 21);
            this.AgencyComboBox.TabIndex = 1;
            this.AgencyComboBox.SelectedIndexChanged += new System.EventHandler(this.AgencyComboBox_SelectedIndexChanged);
            // 
            // agencyTabControl
            // 
            this.agencyTabControl.Controls.Add(this.guestTabPage);
            this.agencyTabControl.Controls.Add(this.financeTabPage);
            this.agencyTabControl.Location = new System.Drawing.Point(12, 46);
            this.agencyTabControl.Name = "agencyTabControl";
            this.agencyTabControl.SelectedIndex = 0;
            this.agencyTabControl.Size = new System.Drawing.Size(998, 485);
            this.agencyTabControl.TabIndex = 4;
            // 
            // guestTabPage
            // 
            this.guestTabPage.AutoScroll = true;
            this.guestTabPage.Controls.Add(this.guestPanel);
            this.guestTabPage.Location = new System.Drawing.Point(4, 22);
            this.guestTabPage.Name = "guestTabPage";
            this.guestTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.guestTabPage.Size = new System.Drawing.Size(990, 459);
            this.guestTabPage.TabIndex = 1;
            this.guestTabPage.Text = "Guests";
            this.guestTabPage.UseVisualStyleBackColor = true;
            // 
            // guestPanel
            // 
            this.guestPanel.AutoScroll = true;
            this.guestPanel.Controls.Add(this.AddButton);
            this.guestPanel.Controls.Add(this.guestControl1);
            this.guestPanel.Location = new System.Drawing.Point(3, 0);
            this.guestPanel.Name = "guestPanel";
            this.guestPanel.Size = new System.Drawing.Size(984, 456);
            this.guestPanel.TabIndex = 2;
            // 
            // AddButton
            // 
            this.AddButton.Location = new System.Drawing.Point(51, 6);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(75, 23);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Add";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // guestControl1
            // 
            this.guestControl1.Location = new System.Drawing.Point(0, 6);
            this.guestControl1.Name = "guestControl1";
            this.guestControl1.Size = new System.Drawing.Size(945, 36);
            this.guestControl1.TabIndex = 0;
            this.guestControl1.Visible = false;
            // 
            // financeTabPage
            // 
            this.financeTabPage.Location = new System.Drawing.Point(4, 22);
            this.financeTabPage.Name = "financeTabPage";
            this.financeTabPage.Size = new System.Drawing.Size(990, 459);
            this.financeTabPage.TabIndex = 2;
            this.financeTabPage.Text = "Finance";
            this.financeTabPage.UseVisualStyleBackColor = true;
            this.financeTabPage.Visible = false;
            // 
            // EndFastDate
            // 
            this.EndFastDate.Binding = ((object)(resources.GetObject("EndFastDate.Binding")));
            this.EndFastDate.IsNullDate = true;
            this.EndFastDate.Location = new System.Drawing.Point(868, 6);
            this.EndFastDate.Name = "EndFastDate";
            this.EndFastDate.Size = new System.Drawing.Size(138, 21);
            this.EndFastDate.TabIndex = 3;
            this.EndFastDate.Value = new System.DateTime(0L);
            // 
            // StartFastDate
            // 
            this.StartFastDate.Binding = ((object)(resources.GetObject("StartFastDate.Binding")));
            this.StartFastDate.IsNullDate = true;
            this.StartFastDate.Location = new System.Drawing.Point(653, 6);
            this.StartFastDate.Name = "StartFastDate";
            this.StartFastDate.Size = new System.Drawing.Size(139, 21);
            this.StartFastDate.TabIndex = 2;
            this.StartFastDate.Value = new System.DateTime(0L);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(868, 33);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // CharterDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 572);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ChartererTextBox);
            this.Controls.Add(this.EndFastDate);
            this.Controls.Add(this.ChartererLabel);
            this.Controls.Add(this.StartFastDate);
            this.Controls.Add(this.AgencyComboBox);
            this.Controls.Add(this.YachtLabel);
            this.Controls.Add(this.agencyTabControl);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.EndLabel);
            this.Controls.Add(this.StartLabel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharterDetailForm";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Charter Details";
            this.agencyTabControl.ResumeLayout(false);
            this.guestTabPage.ResumeLayout(false);
            this.guestPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel guestPanel;
        private StandardControls.ButtonControl button1;
    }
}
