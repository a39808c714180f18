/*
 * Edits one batch code record in a dialog. The constructor stores the record ID and builds the
 * controls. Initialize then loads the BatchCode, binds its Code, AnalysisCode and Description to
 * text controls, and fills the batch type combo from a fixed list of names. Picking a batch type
 * writes a numeric BatchTypeID back to the record. OK runs control validation, then the
 * analysis-code check against linked accounts databases and currencies, then the record's own
 * Validate, and only then saves. Cancel removes a record that was newly created for the dialog.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Cello.StandardControls;



namespace Cello
{
	public class BatchCodeDetailForm : Cello.StandardControls.FormControl
	{
		private int IDOfBatchCode;
		/// <summary>
		/// Filled from the record's IsSystem field in Initialize and exposed through the IsSystem
		/// property.
		/// </summary>
		private bool ItemIsSystem;
		public int ID { get { return IDOfBatchCode; } set { IDOfBatchCode = value; } }
		public bool IsSystem { get { return ItemIsSystem; } set { ItemIsSystem = value; } }

		private BatchCode batchCode;
		private CodeList listOfPaymentTypes;
		/// <summary>
		/// These strings must match the BatchCode.BatchTypes names exactly, because the combo text
		/// is set from the enum name and selections are compared with ToString().
		/// </summary>
		private List<string> batchTypeFilterList = new List<string>()
		{
			"Revenue",
			"Remuneration",
			"Banks",
			"MaltaSSer",
			"MaltaSSee",
            "AdminFee"

		};

		#region Windows Generated Items

		private System.Windows.Forms.PictureBox analysisCodesPictureBox;
		private System.Windows.Forms.Label headerLabel;
		private Cello.StandardControls.ButtonControl OKButton;
		private Cello.StandardControls.ButtonControl cancelButton;
		private System.Windows.Forms.GroupBox divBox;
		private Cello.StandardControls.ButtonControl checkAnalysisButton;
		private Cello.StandardControls.TextControl descriptionControl;
		private Cello.StandardControls.TextControl batchCodeControl;
		private Cello.StandardControls.TextControl analysisCodeControl;
		private Cello.StandardControls.ComboControl batchTypeCustomComboBox;

		private IContainer components = null;

		#endregion

		#region Constructor And Windows Form Designer generated code

		public BatchCodeDetailForm(int ID)
		{
			// The ID is stored before Initialize runs, because Initialize loads the BatchCode by
			// this ID.
			IDOfBatchCode = ID;
			InitializeComponent();
			
			// This has to follow InitializeComponent, because it writes into controls that only
			// exist once the designer code has created them.
			Initialize();
		}

		/// <summary>
		/// Save the changes to the form and close.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		#endregion

		#region Routines

		private void Initialize()
		{
			try
			{
				// The finally block turns the busy indicator off even if loading the record or
				// binding the controls throws.
				UI.ShowBusy(true);

				this.Text = "Batch Code";
				batchCode = new BatchCode(IDOfBatchCode);
				listOfPaymentTypes = new CodeList(Code.CodeTypes.PaymentValue);
				
				UI.BindObjectToControl(batchCode, "Code", batchCodeControl);
				UI.BindObjectToControl(batchCode, "AnalysisCode", analysisCodeControl);
				UI.BindObjectToControl(batchCode, "Description", descriptionControl);


				ItemIsSystem = batchCode.GetFieldAsBool("IsSystem");

				batchTypeCustomComboBox.ManualBind(batchTypeFilterList);

				// The stored BatchTypeID is cast to the enum and shown by name, so it is only
				// selected if that name is in the filter list.
				batchTypeCustomComboBox.Text = ((BatchCode.BatchTypes)batchCode.GetFieldAsInt("BatchTypeID")).ToString();

				// The analysis check is only offered when the accounts application code is
				// "ACCESS".
				checkAnalysisButton.Enabled = Setting.Global.GetFieldAsString("AccountsAppCode") == "ACCESS";
				// Without an accounts link the analysis code cannot be edited, and Validate skips
				// its database check, so it returns true.
				if (!AccountsDatabaseLinkListFactory.HasAccountsLink)
				{
					this.analysisCodeControl.Enabled = false;
				}

			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			// OKButton has no DialogResult of its own, so the dialog stays open on every path
			// unless Save sets OK.
			ShowValidateMessagesIfAny();
			// Control-level validation errors stop the save before any database check runs.
			if (HasErrors)
			{
				return;
			}
			if (!Validate())
			{
				this.DialogResult = DialogResult.None;
				return;
			}
			
			StringList messages = new StringList();
			if (batchCode.Validate(ref messages) == true)
			{
				batchCode.Save(ref messages);
				// Setting OK here closes the dialog; it only happens after the record has been
				// saved.
				this.DialogResult = DialogResult.OK;
				return;
			}

			// The two "\r" separators put a blank line between the heading and the collected
			// validation messages.
			UI.ShowErrorDialog("Changes cannot be saved due to errors on this form." + "\r" + "\r" + messages.Text);
			// None keeps the dialog open so the user can correct the errors.
			this.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// cancelButton has DialogResult Cancel set in the designer, so the dialog closes after
		/// this handler whatever it does.
		/// </summary>
		private void Cancel()
		{
			// A record created for this dialog is removed on cancel, so an abandoned new entry is
			// not left behind.
			if (batchCode.NewlyCreated)
			{
				batchCode.Remove(); 
			}
		}

		/// <summary>
		/// Checks the analysis code against every linked accounts database and every currency. It
		/// collects all misses into one warning and returns false if any code is missing.
		/// </summary>
		private bool Validate()
		{
			// Example: code "A100", type Remuneration, and one database with currency extensions
			// "-1" and "-2". This checks "A100-1" and "A100-2" and adds one line for each code
			// that is missing. For any other type it checks "A100" twice.
			string errormessage = string.Empty;

			if (AccountsDatabaseLinkListFactory.HasAccountsLink)
			{
				AccessAccountsDatabaseLinkList accesslist = new AccessAccountsDatabaseLinkList();
				for (int acdblindex = 0; acdblindex < accesslist.Count; acdblindex++)
				{
					// Each row of the link list gives one database link, looked up by its ID.
					AccountsDatabaseLink accdatabaselink = AccountsDatabaseLinkFactory.GetClass(accesslist.GetFieldAsInt(acdblindex, "ID"));
					// The currency list is rebuilt for every database link, so each database is
					// checked against the full set of currencies.
					CurrencyList currencylist = new CurrencyList();
					for (int currencyindex = 0; currencyindex < currencylist.Count; currencyindex++)
					{
						string analysiscode = this.analysisCodeControl.Text;
						// Only Remuneration appends each currency's AnalysisCodeExtension. For
						// other types the same bare code is checked once per currency, so a
						// missing code can be reported several times for one database.
						if (batchTypeCustomComboBox.SelectedItem.Text == BatchCode.BatchTypes.Remuneration.ToString())
						{
							analysiscode += currencylist.GetFieldAsString(currencyindex, "AnalysisCodeExtension");
						}

						if (!accdatabaselink.IsSalesLedgerNominalCodeValid(analysiscode))
						{
							errormessage += (string.Format("{0} is missing from {1}\r\n", analysiscode, accesslist.GetFieldAsString(acdblindex, "DatabaseName")));
						}


					}
				}

			}


			// An empty message means every code was found, no link had any currencies, or there is
			// no accounts link at all; in each case the check passes.
			if (errormessage != string.Empty)
			{
				UI.ShowWarningDialog(errormessage);
				return false;
			}

			return true;
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchCodeDetailForm));
			this.analysisCodesPictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.OKButton = new Cello.StandardControls.ButtonControl();
			this.cancelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.checkAnalysisButton = new Cello.StandardControls.ButtonControl();
			this.descriptionControl = new Cello.StandardControls.TextControl();
			this.batchCodeControl = new Cello.StandardControls.TextControl();
			this.analysisCodeControl = new Cello.StandardControls.TextControl();
			this.batchTypeCustomComboBox = new Cello.StandardControls.ComboControl();
			((System.ComponentModel.ISupportInitialize)(this.analysisCodesPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// analysisCodesPictureBox
			// 
			this.analysisCodesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("analysisCodesPictureBox.Image")));
			this.analysisCodesPictureBox.InitialImage = null;
			this.analysisCodesPictureBox.Location = new System.Drawing.Point(16, 16);
			this.analysisCodesPictureBox.Name = "analysisCodesPictureBox";
			this.analysisCodesPictureBox.Size = new System.Drawing.Size(32, 32);
			this.analysisCodesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.analysisCodesPictureBox.TabIndex = 12;
			this.analysisCodesPictureBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(60, 13);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(213, 42);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = "Enter the details of the payment analysis code.";
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(126, 233);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(209, 233);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// divBox
			// 
			this.divBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.divBox.Location = new System.Drawing.Point(-31, 217);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(376, 8);
			this.divBox.TabIndex = 47;
			this.divBox.TabStop = false;
			// 
			// checkAnalysisButton
			// 
			this.checkAnalysisButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkAnalysisButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkAnalysisButton.Location = new System.Drawing.Point(152, 187);
			this.checkAnalysisButton.Name = "checkAnalysisButton";
			this.checkAnalysisButton.Size = new System.Drawing.Size(122, 23);
			this.checkAnalysisButton.TabIndex = 5;
			this.checkAnalysisButton.Text = "Check Analysis";
			this.checkAnalysisButton.Click += new System.EventHandler(this.checkAnalysisButton_Click);
			// 
			// descriptionControl
			// 
			this.descriptionControl.BackColor = System.Drawing.Color.Transparent;
			this.descriptionControl.Binding = "";
			this.descriptionControl.Label = "Description:";
			this.descriptionControl.Location = new System.Drawing.Point(16, 63);
			this.descriptionControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.descriptionControl.MaxLength = 200;
			this.descriptionControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.descriptionControl.Name = "descriptionControl";
			this.descriptionControl.Size = new System.Drawing.Size(258, 45);
			this.descriptionControl.TabIndex = 1;
			// 
			// batchCodeControl
			// 
			this.batchCodeControl.BackColor = System.Drawing.Color.Transparent;
			this.batchCodeControl.Binding = "";
			this.batchCodeControl.Label = "Batch Code:";
			this.batchCodeControl.Location = new System.Drawing.Point(16, 114);
			this.batchCodeControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.batchCodeControl.MaxLength = 50;
			this.batchCodeControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.batchCodeControl.Name = "batchCodeControl";
			this.batchCodeControl.Size = new System.Drawing.Size(124, 45);
			this.batchCodeControl.TabIndex = 2;
			// 
			// analysisCodeControl
			// 
			this.analysisCodeControl.BackColor = System.Drawing.Color.Transparent;
			this.analysisCodeControl.Binding = "";
			this.analysisCodeControl.Label = "Analysis Code:";
			this.analysisCodeControl.Location = new System.Drawing.Point(150, 114);
			this.analysisCodeControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.analysisCodeControl.MaxLength = 50;
			this.analysisCodeControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.analysisCodeControl.Name = "analysisCodeControl";
			this.analysisCodeControl.Size = new System.Drawing.Size(124, 45);
			this.analysisCodeControl.TabIndex = 3;
			// 
			// batchTypeCustomComboBox
			// 
			this.batchTypeCustomComboBox.BackColor = System.Drawing.Color.Transparent;
			this.batchTypeCustomComboBox.Binding = "";
			this.batchTypeCustomComboBox.Label = "Batch Type:";
			this.batchTypeCustomComboBox.Location = new System.Drawing.Point(16, 165);
			this.batchTypeCustomComboBox.MaximumSize = new System.Drawing.Size(0, 0);
			this.batchTypeCustomComboBox.MinimumSize = new System.Drawing.Size(110, 31);
			this.batchTypeCustomComboBox.Name = "batchTypeCustomComboBox";
			this.batchTypeCustomComboBox.SelectedValue = null;
			this.batchTypeCustomComboBox.Size = new System.Drawing.Size(123, 45);
			this.batchTypeCustomComboBox.TabIndex = 4;
			this.batchTypeCustomComboBox.SelectionChanged += new System.EventHandler(this.batchTypeCustomComboBox_SelectedIndexChanged);
			// 
			// BatchCodeDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 264);
			this.Controls.Add(this.batchTypeCustomComboBox);
			this.Controls.Add(this.analysisCodeControl);
			this.Controls.Add(this.batchCodeControl);
			this.Controls.Add(this.descriptionControl);
			this.Controls.Add(this.checkAnalysisButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.analysisCodesPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BatchCodeDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BatchCodeDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.analysisCodesPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private void batchTypeCustomComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The names are distinct, so at most one of the tests below matches and sets the ID.
			string batchType = batchTypeCustomComboBox.SelectedItem.Text;
			// Stays -1 when the selected text matches none of the known batch type names.
			int batchTypeID = -1;
			if (batchType == BatchCode.BatchTypes.Banks.ToString())
			{
				batchTypeID = 3;
			}
			if (batchType == BatchCode.BatchTypes.Remuneration.ToString())
			{
				batchTypeID = 2;
			}
			if (batchType == BatchCode.BatchTypes.Revenue.ToString())
			{
				batchTypeID = 1;
			}
			if (batchType == BatchCode.BatchTypes.MaltaSSer.ToString())
			{
				batchTypeID = 4;
			}
			if (batchType == BatchCode.BatchTypes.MaltaSSee.ToString())
			{
				batchTypeID = 5;
			}
            if (batchType == BatchCode.BatchTypes.AdminFee.ToString())
            {
                batchTypeID = 6;
            }
			// Writes the ID chosen above, which maps names to IDs: Revenue 1, Remuneration 2,
			// Banks 3, MaltaSSer 4, MaltaSSee 5, AdminFee 6.
			batchCode.SetFieldValue("BatchTypeID", batchTypeID);

		}

		#region Dispose

		/// <summary>
		/// components is released only when disposing is true. The bindings, the record and the
		/// payment type list are cleaned up on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Bindings are cleared before the bound batchCode is disposed, so no control still
			// refers to it.
			UI.ClearDataBindings(this);
			if (batchCode != null)
			{
				batchCode.Dispose();
			}
			if (listOfPaymentTypes != null)
			{
				listOfPaymentTypes.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// This runs the same check that Save uses, but saves nothing. Missing codes are already
		/// reported by Validate's warning, so only success needs a message here.
		/// </summary>
		private void checkAnalysisButton_Click(object sender, EventArgs e)
		{
			if (Validate())
			{
				UI.ShowMessageDialog("The analysis code exists");
			}

		}

	}
}
