using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cello
{	
	partial class AccountsDatabaseLinkListForm
	{
			#region Field Members
				private System.ComponentModel.IContainer components;
				private Cello.StandardControls.ButtonControl doneButton;
				private System.Windows.Forms.GroupBox divBox;
				private AccountsDatabaseLinkListControl accountsDatabaseLinkListControl;
			#endregion

			#region Windows Form Designer
				private void InitializeComponent()
				{
					this.doneButton = new Cello.StandardControls.ButtonControl();
					this.divBox = new System.Windows.Forms.GroupBox();
					this.accountsDatabaseLinkListControl = new Cello.AccountsDatabaseLinkListControl();
					this.SuspendLayout();
					// 
					// doneButton
					// 
					this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
					this.doneButton.Location = new System.Drawing.Point(267, 189);
					this.doneButton.Name = "doneButton";
					this.doneButton.Size = new System.Drawing.Size(75, 23);
					this.doneButton.TabIndex = 18;
					this.doneButton.Text = "Close";
					this.doneButton.Click += new System.EventHandler(this.donelButton_Click);
					// 
					// divBox
					// 
					this.divBox.Location = new System.Drawing.Point(-5, 173);
					this.divBox.Name = "divBox";
					this.divBox.Size = new System.Drawing.Size(376, 8);
					this.divBox.TabIndex = 19;
					this.divBox.TabStop = false;
					// 
					// accountsDatabaseLinkListControl
					// 
					this.accountsDatabaseLinkListControl.BackColor = System.Drawing.Color.Transparent;
					this.accountsDatabaseLinkListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.accountsDatabaseLinkListControl.Location = new System.Drawing.Point(14, 14);
					this.accountsDatabaseLinkListControl.Name = "accountsDatabaseLinkListControl";
					this.accountsDatabaseLinkListControl.Size = new System.Drawing.Size(325, 151);
					this.accountsDatabaseLinkListControl.TabIndex = 20;
					// 
					// AccountsDatabaseLinkListForm
					// 
					this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
					this.CancelButton = this.doneButton.DialogButton;
					this.ClientSize = new System.Drawing.Size(353, 220);
					this.Controls.Add(this.accountsDatabaseLinkListControl);
					this.Controls.Add(this.doneButton);
					this.Controls.Add(this.divBox);
					this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
					this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
					this.MaximizeBox = false;
					this.MinimizeBox = false;
					this.Name = "AccountsDatabaseLinkListForm";
					this.ShowInTaskbar = false;
					this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
					this.Text = "List of Linked Account Databases";
					this.ResumeLayout(false);

				}
			#endregion		
		}
}
