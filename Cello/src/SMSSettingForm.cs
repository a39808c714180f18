/*
 * Lets the user edit the SMS account details and the payment notification text stored in
 * Setting.Global. The constructor builds the controls, then Initialize binds each text control to
 * one Setting.Global field. OK runs Save, which checks the controls, copies their values into
 * Setting.Global, validates them there and calls Update, while Cancel calls CancelChanges. Save
 * sets DialogResult to None on each failure so the dialog stays open, and values that fail the
 * Setting.Global check remain in it as edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;
namespace Cello
{
	/// <summary>
	/// Save relies on ShowValidateMessagesIfAny and HasErrors from this FormControl base.
	/// </summary>
	public class SMSSettingForm : global::Cello.StandardControls.FormControl
	{
		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.TabControl tabControl;

		private global::System.Windows.Forms.TabPage settingsTabPage;

		private global::System.Windows.Forms.TabPage textTabPage;

		private global::Cello.StandardControls.ButtonControl OKButton;

		private global::Cello.StandardControls.ButtonControl cancelButton;

		private global::System.Windows.Forms.PictureBox headerPictureBox;

		private global::System.Windows.Forms.Label paymentsHeaderLabel;

		private global::System.Windows.Forms.Label label2;

		private global::System.Windows.Forms.Label label6;

		private global::System.Windows.Forms.Label messageHeader2Label;

		private global::System.Windows.Forms.Label WildCardLabel;

		private global::Cello.StandardControls.TextControl usernameControl;

		private global::Cello.StandardControls.TextControl gatewayControl;

		private global::Cello.StandardControls.TextControl portControl;

		private global::Cello.StandardControls.TextControl originatorControl;

		private global::Cello.StandardControls.TextControl passwordControl;

		/// <summary>
		/// Bound to SMSPaymentText; InitializeComponent makes it multi-line and caps it at 160
		/// characters.
		/// </summary>
		private global::Cello.StandardControls.TextControl SMSMessageControl;

		public SMSSettingForm()
		{
			this.InitializeComponent();
			// Initialize must follow InitializeComponent: it uses the controls created there and
			// overwrites the designer's title and message label.
			this.Initialize();
		}

		private void OKButton_Click(object sender, global::System.EventArgs e)
		{
			this.Save();
		}

		private void cancelButton_Click(object sender, global::System.EventArgs e)
		{
			this.Cancel();
		}

		private void Initialize()
		{
			this.Text = "SMS Settings";
			// Replaces the designer label so it uses the configured plural contractor name.
			this.SMSMessageControl.Label = "Enter the text to be used when notifying " + global::Cello.Setting.Global.ContractorNamePlural + " of their payments.";
			
			try
			{
				// ShowBusy(false) sits in finally so the busy state is cleared even if binding
				// throws.
				global::Cello.UI.ShowBusy(true);
				
				// For TEXTANYWHERE the gateway and port cannot be edited here; they are still
				// bound so their stored values show.
				if(global::Cello.Setting.Global.GetFieldAsString("SMSProviderCode") == "TEXTANYWHERE")
				{
					this.gatewayControl.Enabled = false;
					this.portControl.Enabled = false;
				}
				
				// Each call ties a control to the Setting.Global field named by the string, and
				// Save pushes the control's value back through UpdateDataBoundControl.
				global::Cello.UI.BindObjectToControl(global::Cello.Setting.Global, "SMSGateway", this.gatewayControl);
				
				global::Cello.UI.BindObjectToControl(global::Cello.Setting.Global, "SMSPort", this.portControl);
				
				global::Cello.UI.BindObjectToControl(global::Cello.Setting.Global, "SMSUsername", this.usernameControl);

				global::Cello.UI.BindObjectToControl(global::Cello.Setting.Global, "SMSPassword", this.passwordControl);

				global::Cello.UI.BindObjectToControl(global::Cello.Setting.Global, "SMSOriginator", this.originatorControl);
				
				global::Cello.UI.BindObjectToControl(global::Cello.Setting.Global, "SMSPaymentText", this.SMSMessageControl);
			}
			finally
			{
				global::Cello.UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			// Control-level errors stop the save before any value reaches Setting.Global, so
			// nothing half-edited is written.
			this.ShowValidateMessagesIfAny();

			if (this.HasErrors)
			{
				// As in the settings check below, None keeps the form open so the flagged controls
				// can be corrected.
				this.DialogResult = global::System.Windows.Forms.DialogResult.None;

				return;
			}

			// Validation runs against Setting.Global, so each control's edited value must be
			// pushed into it first, or the check would see the old values.
			global::Cello.UI.UpdateDataBoundControl(this.gatewayControl);
			global::Cello.UI.UpdateDataBoundControl(this.portControl);
			global::Cello.UI.UpdateDataBoundControl(this.usernameControl);
			global::Cello.UI.UpdateDataBoundControl(this.passwordControl);
			global::Cello.UI.UpdateDataBoundControl(this.originatorControl);
			global::Cello.UI.UpdateDataBoundControl(this.SMSMessageControl);
			
			// ValidateSMSSettings fills this list through ref, and its Text is shown under the
			// error heading after two carriage returns.
			global::Cello.StringList validateMessage = new global::Cello.StringList();
			
			if (!global::Cello.Setting.Global.ValidateSMSSettings(ref validateMessage))
			{
				global::Cello.UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + validateMessage.Text);

				// Setting None keeps the dialog open: OKButton's DialogResult is OK, so without
				// this the form would close after the error.
				this.DialogResult = global::System.Windows.Forms.DialogResult.None;

				return;
			}

			global::Cello.Setting.Global.Update();
			
			// Closes the dialog only after Update has succeeded; every failed check above returns
			// with the dialog still open.
			this.DialogResult = global::System.Windows.Forms.DialogResult.OK;
		}

		private void Cancel()
		{
			// Discards edits held in Setting.Global so a cancelled dialog leaves the settings as
			// they were.
			global::Cello.Setting.Global.CancelChanges();

			this.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		}
		
		/// <summary>
		/// InitializeComponent never assigns components, so it stays null and the null check skips
		/// its disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The Settings tab holds the five account fields, and the Text tab holds the message box
		/// and a hint label listing the *net*, *first*, *last*, *code* and *title* wild cards.
		/// Binding is left empty here because Initialize sets it. OK carries DialogResult OK, which
		/// Save must reset to None to keep the dialog open. label6 is created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Cello.SMSSettingForm));
			this.tabControl = new global::System.Windows.Forms.TabControl();
			this.settingsTabPage = new global::System.Windows.Forms.TabPage();
			this.passwordControl = new global::Cello.StandardControls.TextControl();
			this.originatorControl = new global::Cello.StandardControls.TextControl();
			this.portControl = new global::Cello.StandardControls.TextControl();
			this.gatewayControl = new global::Cello.StandardControls.TextControl();
			this.usernameControl = new global::Cello.StandardControls.TextControl();
			this.label6 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.paymentsHeaderLabel = new global::System.Windows.Forms.Label();
			this.headerPictureBox = new global::System.Windows.Forms.PictureBox();
			this.textTabPage = new global::System.Windows.Forms.TabPage();
			this.SMSMessageControl = new global::Cello.StandardControls.TextControl();
			this.WildCardLabel = new global::System.Windows.Forms.Label();
			this.messageHeader2Label = new global::System.Windows.Forms.Label();
			this.OKButton = new global::Cello.StandardControls.ButtonControl();
			this.cancelButton = new global::Cello.StandardControls.ButtonControl();
			this.tabControl.SuspendLayout();
			this.settingsTabPage.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.textTabPage.SuspendLayout();
			this.SuspendLayout();
			this.tabControl.Controls.Add(this.settingsTabPage);
			this.tabControl.Controls.Add(this.textTabPage);
			this.tabControl.Location = new global::System.Drawing.Point(16, 16);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new global::System.Drawing.Size(313, 371);
			this.tabControl.TabIndex = 0;
			this.settingsTabPage.Controls.Add(this.passwordControl);
			this.settingsTabPage.Controls.Add(this.originatorControl);
			this.settingsTabPage.Controls.Add(this.portControl);
			this.settingsTabPage.Controls.Add(this.gatewayControl);
			this.settingsTabPage.Controls.Add(this.usernameControl);
			this.settingsTabPage.Controls.Add(this.label6);
			this.settingsTabPage.Controls.Add(this.label2);
			this.settingsTabPage.Controls.Add(this.paymentsHeaderLabel);
			this.settingsTabPage.Controls.Add(this.headerPictureBox);
			this.settingsTabPage.Location = new global::System.Drawing.Point(4, 22);
			this.settingsTabPage.Name = "settingsTabPage";
			this.settingsTabPage.Padding = new global::System.Windows.Forms.Padding(3);
			this.settingsTabPage.Size = new global::System.Drawing.Size(305, 345);
			this.settingsTabPage.TabIndex = 0;
			this.settingsTabPage.Text = "Settings";
			this.settingsTabPage.UseVisualStyleBackColor = true;
			this.passwordControl.BackColor = global::System.Drawing.Color.Transparent;
			this.passwordControl.Binding = "";
			this.passwordControl.IsPassword = true;
			this.passwordControl.Label = "Password:";
			this.passwordControl.Location = new global::System.Drawing.Point(158, 69);
			this.passwordControl.MaximumSize = new global::System.Drawing.Size(0, 0);
			this.passwordControl.MaxLength = 200;
			this.passwordControl.MinimumSize = new global::System.Drawing.Size(110, 31);
			this.passwordControl.Name = "passwordControl";
			this.passwordControl.Size = new global::System.Drawing.Size(110, 40);
			this.passwordControl.TabIndex = 2;
			this.originatorControl.BackColor = global::System.Drawing.Color.Transparent;
			this.originatorControl.Binding = "";
			this.originatorControl.Label = "Originator:";
			this.originatorControl.Location = new global::System.Drawing.Point(40, 137);
			this.originatorControl.MaximumSize = new global::System.Drawing.Size(0, 0);
			this.originatorControl.MaxLength = 200;
			this.originatorControl.MinimumSize = new global::System.Drawing.Size(110, 31);
			this.originatorControl.Name = "originatorControl";
			this.originatorControl.Size = new global::System.Drawing.Size(228, 40);
			this.originatorControl.TabIndex = 4;
			this.portControl.BackColor = global::System.Drawing.Color.Transparent;
			this.portControl.Binding = "";
			this.portControl.Label = "Port:";
			this.portControl.Location = new global::System.Drawing.Point(40, 251);
			this.portControl.MaximumSize = new global::System.Drawing.Size(0, 0);
			this.portControl.MinimumSize = new global::System.Drawing.Size(110, 31);
			this.portControl.Name = "portControl";
			this.portControl.Size = new global::System.Drawing.Size(110, 40);
			this.portControl.TabIndex = 7;
			this.gatewayControl.BackColor = global::System.Drawing.Color.Transparent;
			this.gatewayControl.Binding = "";
			this.gatewayControl.Label = "Gateway:";
			this.gatewayControl.Location = new global::System.Drawing.Point(40, 205);
			this.gatewayControl.MaximumSize = new global::System.Drawing.Size(0, 0);
			this.gatewayControl.MinimumSize = new global::System.Drawing.Size(110, 31);
			this.gatewayControl.Name = "gatewayControl";
			this.gatewayControl.Size = new global::System.Drawing.Size(228, 40);
			this.gatewayControl.TabIndex = 6;
			this.usernameControl.BackColor = global::System.Drawing.Color.Transparent;
			this.usernameControl.Binding = "";
			this.usernameControl.Label = "Username:";
			this.usernameControl.Location = new global::System.Drawing.Point(40, 69);
			this.usernameControl.MaximumSize = new global::System.Drawing.Size(0, 0);
			this.usernameControl.MaxLength = 200;
			this.usernameControl.MinimumSize = new global::System.Drawing.Size(110, 31);
			this.usernameControl.Name = "usernameControl";
			this.usernameControl.Size = new global::System.Drawing.Size(110, 40);
			this.usernameControl.TabIndex = 1;
			this.label6.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.label6.Location = new global::System.Drawing.Point(52, 188);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(201, 2);
			this.label6.TabIndex = 5;
			this.label6.Visible = false;
			this.label2.AutoSize = true;
			this.label2.Font = new global::System.Drawing.Font("Verdana", 6.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label2.Location = new global::System.Drawing.Point(42, 122);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(225, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "(Identifier appearing on recipient's handset)";
			this.paymentsHeaderLabel.Location = new global::System.Drawing.Point(57, 13);
			this.paymentsHeaderLabel.Name = "paymentsHeaderLabel";
			this.paymentsHeaderLabel.Size = new global::System.Drawing.Size(242, 43);
			this.paymentsHeaderLabel.TabIndex = 0;
			this.paymentsHeaderLabel.Text = "Use these field to specify the SMS account details.";
			this.headerPictureBox.Image = (global::System.Drawing.Image)resources.GetObject("headerPictureBox.Image");
			this.headerPictureBox.Location = new global::System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new global::System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 1;
			this.headerPictureBox.TabStop = false;
			this.textTabPage.Controls.Add(this.SMSMessageControl);
			this.textTabPage.Controls.Add(this.WildCardLabel);
			this.textTabPage.Controls.Add(this.messageHeader2Label);
			this.textTabPage.Location = new global::System.Drawing.Point(4, 22);
			this.textTabPage.Name = "textTabPage";
			this.textTabPage.Padding = new global::System.Windows.Forms.Padding(3);
			this.textTabPage.Size = new global::System.Drawing.Size(305, 345);
			this.textTabPage.TabIndex = 1;
			this.textTabPage.Text = "Text";
			this.textTabPage.UseVisualStyleBackColor = true;
			this.SMSMessageControl.BackColor = global::System.Drawing.Color.Transparent;
			this.SMSMessageControl.Binding = "";
			this.SMSMessageControl.Label = "Enter the text to be used when notifying Contractor's of their payments.";
			this.SMSMessageControl.LabelHeight = 40;
			this.SMSMessageControl.Location = new global::System.Drawing.Point(17, 6);
			this.SMSMessageControl.MaximumSize = new global::System.Drawing.Size(0, 0);
			this.SMSMessageControl.MaxLength = 160;
			this.SMSMessageControl.MinimumSize = new global::System.Drawing.Size(110, 31);
			this.SMSMessageControl.MultiLine = true;
			this.SMSMessageControl.Name = "SMSMessageControl";
			this.SMSMessageControl.Size = new global::System.Drawing.Size(271, 179);
			this.SMSMessageControl.TabIndex = 0;
			this.WildCardLabel.Font = new global::System.Drawing.Font("Verdana", 6.75f);
			this.WildCardLabel.Location = new global::System.Drawing.Point(15, 208);
			this.WildCardLabel.Name = "WildCardLabel";
			this.WildCardLabel.Size = new global::System.Drawing.Size(252, 134);
			this.WildCardLabel.TabIndex = 2;
			this.WildCardLabel.Text = "To insert information from Cello into the message you can use the following wild card words. \r\n\r\n*net*  (Net payment)\r\n*first*  (First name)\r\n*last*  (Surname)\r\n*" +
	"code*  (Reference)\r\n*title*  (Title)\r\n";
			this.messageHeader2Label.Font = new global::System.Drawing.Font("Verdana", 6.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.messageHeader2Label.Location = new global::System.Drawing.Point(15, 188);
			this.messageHeader2Label.Name = "messageHeader2Label";
			this.messageHeader2Label.Size = new global::System.Drawing.Size(242, 12);
			this.messageHeader2Label.TabIndex = 1;
			this.messageHeader2Label.Text = "(maximum length 160 characters)";
			this.OKButton.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new global::System.Drawing.Point(171, 393);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new global::System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new global::System.EventHandler(this.OKButton_Click);
			this.cancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new global::System.Drawing.Point(254, 393);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new global::System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new global::System.EventHandler(this.cancelButton_Click);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(345, 428);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.tabControl);
			this.Font = new global::System.Drawing.Font("Verdana", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SMSSettingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SMSSettingForm";
			this.tabControl.ResumeLayout(false);
			this.settingsTabPage.ResumeLayout(false);
			this.settingsTabPage.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.textTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
