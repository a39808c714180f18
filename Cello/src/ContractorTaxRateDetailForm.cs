/*
 * Shows and edits a single contractor tax rate (year, tax code and N.I. table letter) in a fixed
 * dialog. One constructor prepares a new rate for a contractor; the other loads an existing rate
 * by ID. Both call InitializeComponent before Initialize, because Initialize binds the rate
 * object's Year, TaxCode and NITable properties to controls that must already exist. OK validates
 * and saves the bound object, and keeps the dialog open if either step fails. Cancel removes a
 * rate that was newly created.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cello;
using Cello.StandardControls;
using Janus.Windows.GridEX.EditControls;

namespace Cello
{
	/// <summary>
	/// Contractor tax rate detail form.
	/// </summary>
	public class ContractorTaxRateDetailForm : Cello.StandardControls.FormControl
	{
		#region Controls & Variables
        /// <summary>
        /// Rate object edited through data binding; it is created in a constructor and disposed in
        /// Dispose.
        /// </summary>
        private ContractorTaxRate contractorTaxRate;
		/// <summary>
		/// Only read and written through the ID property; the rate object itself is built from the
		/// constructor arguments.
		/// </summary>
		private int IDOfContractorTaxRate;
		
		private Cello.StandardControls.ButtonControl OKButton;
		private Cello.StandardControls.ButtonControl cancelButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label taxYearLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox YearEditBox;
		private System.Windows.Forms.Label taxCodelabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox taxCodeTextBox;
		private System.Windows.Forms.TextBox NITableTextBox;
		private System.ComponentModel.IContainer components = null;

        #endregion
        #region Properties
        public int ID
        {
            get { return this.IDOfContractorTaxRate; }
            set { this.IDOfContractorTaxRate = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// New constructor
        /// </summary>
        public ContractorTaxRateDetailForm(int ID, int contractorID)
		{
            // The rate object is built with -1 and the contractor ID, so the ID passed in here
            // reaches only the ID property.
            this.IDOfContractorTaxRate = ID;
            this.contractorTaxRate = new ContractorTaxRate(-1, contractorID);

			// Windows Form Designer support
			InitializeComponent();
			
			// Initialize
			this.Initialize();
		}


        /// <summary>
        /// ExistingID constructor
        /// </summary>
        public ContractorTaxRateDetailForm(int ID)
        { 
            this.IDOfContractorTaxRate = ID;
            // The rate is loaded using the ID passed in.
            this.contractorTaxRate = new ContractorTaxRate(this.IDOfContractorTaxRate);

			// Windows Form Designer support
			InitializeComponent();
			
			// Initialize
			this.Initialize();
		}
		#endregion

		#region Event handling
		/// <summary>
		/// Save changes and close.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			this.Save();
		}

		/// <summary>
		/// Cancel changes and close.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Cancel();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Initialise this form.
		/// </summary>
		private void Initialize()
		{
            // The title uses the configurable singular contractor name, for example "Contractor
            // Tax Rate".
            this.Text = Setting.Global.ContractorNameSingular + " Tax Rate";
            try
            {
                UI.BindObjectToControl(this.contractorTaxRate, "Year", this.YearEditBox);
                UI.BindObjectToControl(this.contractorTaxRate, "TaxCode", this.taxCodeTextBox);
                UI.BindObjectToControl(this.contractorTaxRate, "NITable", this.NITableTextBox);
            }
            finally
            {
                // Runs in finally so the busy indicator is cleared even if a binding throws.
                UI.ShowBusy(false);
            }
		}

		/// <summary>
		/// Save changes.
		/// </summary>
		private void Save()
		{
			// Validate changes
			StringList errors = new StringList();
			// Validation runs before Save, so a rate with errors is never passed to Save.
			if (this.contractorTaxRate.Validate(ref errors) == false)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// OKButton has DialogResult OK, so without this reset the modal dialog would close
				// even though nothing was saved.
				this.DialogResult = DialogResult.None;
				return;
			}

			// Save changes
			if (!this.contractorTaxRate.Save(ref errors))
			{
				// Errors from the save are collected in the same list and shown the same way as
				// validation errors.
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				this.DialogResult = DialogResult.None;
				return;
			}

			// Close
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Cancel changes.
		/// </summary>
		private void Cancel()
		{
			// Remove tax row if new.
			if (this.contractorTaxRate.NewlyCreated)
				this.contractorTaxRate.Remove();
		}
        #endregion

        #region Component Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Designer components are released only on an explicit Dispose, but the rate object
            // and bindings are released on either path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            // Dispose of controls & free object references
            if (this.contractorTaxRate != null)
                this.contractorTaxRate.Dispose();

            // Bindings are cleared before base.Dispose tears down the bound controls.
            UI.ClearDataBindings(this);

            base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractorTaxRateDetailForm));
			this.OKButton = new Cello.StandardControls.ButtonControl();
			this.cancelButton = new Cello.StandardControls.ButtonControl();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.taxYearLabel = new System.Windows.Forms.Label();
			this.YearEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.taxCodelabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.taxCodeTextBox = new System.Windows.Forms.TextBox();
			this.NITableTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(111, 170);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(194, 170);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(-46, 154);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(376, 8);
			this.divBox.TabIndex = 36;
			this.divBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(56, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(219, 32);
			this.headerLabel.TabIndex = 38;
			this.headerLabel.Text = "Enter the tax and N.I. details for the tax year.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 37;
			this.headerPictureBox.TabStop = false;
			// 
			// taxYearLabel
			// 
			this.taxYearLabel.AutoSize = true;
			this.taxYearLabel.Location = new System.Drawing.Point(56, 56);
			this.taxYearLabel.Name = "taxYearLabel";
			this.taxYearLabel.Size = new System.Drawing.Size(63, 13);
			this.taxYearLabel.TabIndex = 39;
			this.taxYearLabel.Text = "Tax Year:";
			// 
			// YearEditBox
			// 
			this.YearEditBox.AllowParentheses = Janus.Windows.GridEX.TriState.True;
			this.YearEditBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.YearEditBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.YearEditBox.FormatString = "0000";
			this.YearEditBox.Location = new System.Drawing.Point(60, 75);
			this.YearEditBox.Name = "YearEditBox";
			this.YearEditBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.EmptyString;
			this.YearEditBox.Size = new System.Drawing.Size(41, 21);
			this.YearEditBox.TabIndex = 0;
			this.YearEditBox.Text = "1992";
			this.YearEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.YearEditBox.Value = 1992;
			this.YearEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
			// 
			// taxCodelabel
			// 
			this.taxCodelabel.AutoSize = true;
			this.taxCodelabel.Location = new System.Drawing.Point(56, 104);
			this.taxCodelabel.Name = "taxCodelabel";
			this.taxCodelabel.Size = new System.Drawing.Size(67, 13);
			this.taxCodelabel.TabIndex = 41;
			this.taxCodelabel.Text = "Tax Code:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(147, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 13);
			this.label1.TabIndex = 43;
			this.label1.Text = "N.I. Table Letter:";
			// 
			// taxCodeTextBox
			// 
			this.taxCodeTextBox.Location = new System.Drawing.Point(60, 123);
			this.taxCodeTextBox.Name = "taxCodeTextBox";
			this.taxCodeTextBox.Size = new System.Drawing.Size(70, 21);
			this.taxCodeTextBox.TabIndex = 1;
			// 
			// NITableTextBox
			// 
			this.NITableTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.NITableTextBox.Location = new System.Drawing.Point(151, 123);
			this.NITableTextBox.MaxLength = 1;
			this.NITableTextBox.Name = "NITableTextBox";
			this.NITableTextBox.Size = new System.Drawing.Size(20, 21);
			this.NITableTextBox.TabIndex = 2;
			this.NITableTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ContractorTaxRateDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(285, 201);
			this.Controls.Add(this.NITableTextBox);
			this.Controls.Add(this.taxCodeTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.taxCodelabel);
			this.Controls.Add(this.YearEditBox);
			this.Controls.Add(this.taxYearLabel);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.divBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContractorTaxRateDetailForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ContractorTaxRateDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
