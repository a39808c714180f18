namespace Cello
{
	partial class BeneficiarySyncForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ResultsTextBox = new System.Windows.Forms.TextBox();
			this.UserAccessTimer = new System.Windows.Forms.Timer(this.components);
			this.ItemsProgressBar = new System.Windows.Forms.ProgressBar();
			this.OpenApiLogButton = new Cello.StandardControls.ButtonControl();
			this.ResultLabel = new System.Windows.Forms.Label();
			this.ResultsButton = new Cello.StandardControls.ButtonControl();
			this.SuspendLayout();
			// 
			// ResultsTextBox
			// 
			this.ResultsTextBox.AcceptsReturn = true;
			this.ResultsTextBox.AcceptsTab = true;
			this.ResultsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ResultsTextBox.Location = new System.Drawing.Point(0, 0);
			this.ResultsTextBox.Multiline = true;
			this.ResultsTextBox.Name = "ResultsTextBox";
			this.ResultsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ResultsTextBox.Size = new System.Drawing.Size(800, 406);
			this.ResultsTextBox.TabIndex = 0;
			// 
			// UserAccessTimer
			// 
			this.UserAccessTimer.Interval = 1000;
			this.UserAccessTimer.Tick += new System.EventHandler(this.UserAccessTimer_Tick);
			// 
			// ItemsProgressBar
			// 
			this.ItemsProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ItemsProgressBar.Location = new System.Drawing.Point(0, 407);
			this.ItemsProgressBar.Name = "ItemsProgressBar";
			this.ItemsProgressBar.Size = new System.Drawing.Size(800, 43);
			this.ItemsProgressBar.Step = 1;
			this.ItemsProgressBar.TabIndex = 1;
			// 
			// OpenApiLogButton
			// 
			this.OpenApiLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OpenApiLogButton.Location = new System.Drawing.Point(699, 412);
			this.OpenApiLogButton.Name = "OpenApiLogButton";
			this.OpenApiLogButton.Size = new System.Drawing.Size(89, 26);
			this.OpenApiLogButton.TabIndex = 2;
			this.OpenApiLogButton.Text = "API Log";
			this.OpenApiLogButton.UseVisualStyleBackColor = true;
			this.OpenApiLogButton.Visible = false;
			this.OpenApiLogButton.Click += new System.EventHandler(this.OpenApiLogButton_Click);
			// 
			// ResultLabel
			// 
			this.ResultLabel.AutoSize = true;
			this.ResultLabel.Location = new System.Drawing.Point(12, 419);
			this.ResultLabel.Name = "ResultLabel";
			this.ResultLabel.Size = new System.Drawing.Size(178, 13);
			this.ResultLabel.TabIndex = 3;
			this.ResultLabel.Text = "Finished {0} Beneficiaries processed";
			this.ResultLabel.Visible = false;
			// 
			// ResultsButton
			// 
			this.ResultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ResultsButton.Location = new System.Drawing.Point(604, 412);
			this.ResultsButton.Name = "ResultsButton";
			this.ResultsButton.Size = new System.Drawing.Size(89, 26);
			this.ResultsButton.TabIndex = 4;
			this.ResultsButton.Text = "Results";
			this.ResultsButton.UseVisualStyleBackColor = true;
			this.ResultsButton.Visible = false;
			this.ResultsButton.Click += new System.EventHandler(this.ResultsButton_Click);
			// 
			// BeneficiarySyncForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.ResultsButton);
			this.Controls.Add(this.ResultLabel);
			this.Controls.Add(this.OpenApiLogButton);
			this.Controls.Add(this.ItemsProgressBar);
			this.Controls.Add(this.ResultsTextBox);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "BeneficiarySyncForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BeneficiarySyncForm";
			this.Activated += new System.EventHandler(this.BeneficiarySyncForm_Activated);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox ResultsTextBox;
		private System.Windows.Forms.Timer UserAccessTimer;
		private System.Windows.Forms.ProgressBar ItemsProgressBar;
		private Cello.StandardControls.ButtonControl OpenApiLogButton;
		private System.Windows.Forms.Label ResultLabel;
		private Cello.StandardControls.ButtonControl ResultsButton;
	}
}
