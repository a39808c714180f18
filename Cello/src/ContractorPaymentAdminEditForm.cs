/*
 * Shows a contractor payment's stored values beside editable copies and saves the edits. The
 * constructor loads the payment by ID, builds the controls, then binds them. The admin-mode
 * snapshot goes to the disabled "Old" controls and the live ContractorPayment goes to the editable
 * "New" controls. The delete-document checkbox is shown only when the DocumentID field is
 * non-empty. Clicking Save asks for confirmation, then pushes the "New" values back, validates
 * them, optionally removes the qualification document, and updates the payment against the
 * snapshot.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
	public class ContractorPaymentAdminEditForm : Cello.StandardControls.FormControl
	{

		#region Fields

		/// <summary>
		/// Snapshot of the payment before editing, passed to the update call so it can compare old
		/// and new values; it stays null when the lookup finds nothing.
		/// </summary>
		private DataObject OldPaymentDetails;
		private ContractorPayment contractorPayment;
		private int paymentID;
		/// <summary>
		/// Mirrors the checkbox state; it is false by default, so no document is removed unless the
		/// user ticks the box.
		/// </summary>
		private bool deleteQualDoc;

		#endregion


		#region Constructor

		public ContractorPaymentAdminEditForm(int ContractorPaymentID)
		{
			paymentID = ContractorPaymentID;
			contractorPayment = new ContractorPayment(paymentID);
			// The controls must exist before Initialize binds data to them, so InitializeComponent
			// has to run first.
			InitializeComponent();
			Initialize();
		}

		#endregion


		// Private methods

		#region Initialize

		private void Initialize()
		{
			GetContractorPaymentDetails();
		}

		#endregion

		#region GetContractorPaymentDetails

		private void GetContractorPaymentDetails()
		{
			OldPaymentDetails = ContractorPayment.GetContractorPaymentAdminMode(paymentID);

			// When no row is found, the error is shown and the method returns before any binding,
			// so every text control stays empty.
			if (OldPaymentDetails == null)
			{
				UI.ShowErrorDialog("No object was found in the ContractorPayment table");
				return;
			}

			try 
			{
				// The try/finally clears the busy indicator even if a binding call throws.
				UI.ShowBusy(true);
				//Display old values
				UI.BindObjectToControl(OldPaymentDetails, "Gross", GrossOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "EmployeeNI", EmployeeNIOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "EmployerNI", EmployerNIOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "Net", NetOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "TotalSalary", TotalSalaryOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "NIValueInBase", NIValueInBaseOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "NIAdminInBase", NIAdminInBaseOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "NIInBase", NIInBaseOldTextControl);
				UI.BindObjectToControl(OldPaymentDetails, "GrossInBase", GrossInBaseOldTextControl);
				//Display new values
				UI.BindObjectToControl(contractorPayment, "Gross", GrossNewTextControl);
				UI.BindObjectToControl(contractorPayment, "EmployeeNI", EmployeeNINewTextControl);
				UI.BindObjectToControl(contractorPayment, "EmployerNI", EmployerNINewTextControl);
				UI.BindObjectToControl(contractorPayment, "Net", NetNewTextControl);
				UI.BindObjectToControl(contractorPayment, "TotalSalary", TotalSalaryNewTextControl);
				UI.BindObjectToControl(contractorPayment, "NIValueInBase", NIValueInBaseNewTextControl);
				UI.BindObjectToControl(contractorPayment, "NIAdminInBase", NIAdminInBaseNewTextControl);
				UI.BindObjectToControl(contractorPayment, "NIInBase", NIInBaseNewTextControl);
				UI.BindObjectToControl(contractorPayment, "GrossInBase", GrossInBaseNewTextControl);
				//Handle delete document visibility
				DeleteDocumentCheckBox.Visible = string.IsNullOrEmpty(contractorPayment.GetField("DocumentID").ToString()) ? false : true;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		#endregion

		#region Save

		private bool Save()
		{
			bool saved = false;

			try
			{
				UI.ShowBusy(true);
				// Copies typed values into contractorPayment first; without this, Validate would
				// check the loaded values instead of the user's edits.
				UpdateUI();

				StringList errors = new StringList();
				if (!contractorPayment.Validate(ref errors))
				{
					UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
					// The Save button carries DialogResult.OK, so resetting it to None keeps the
					// modal form open for the user to correct the errors.
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return saved;
				}

				//Try to remove the qualification document if user checked the box
				if (deleteQualDoc)
				{
					// The document is removed before the payment update runs, so it is already
					// gone even if that update then returns false.
					DataObject dataObject = new DataObject();
					dataObject.AddParameter("@ID", contractorPayment.GetField("DocumentID"));
					dataObject.Execute("QualificationDocument_RemoveByID");
				}

				// The method's result is exactly what the update returns; the errors list the
				// update fills is not displayed here.
				saved = contractorPayment.UpdateContractorPaymentAdminMode(ref errors, OldPaymentDetails, deleteQualDoc);

				return saved;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		#endregion

		#region UpdateUI

		/// <summary>
		/// Only the "New" controls are pushed back; the "Old" controls are disabled and are never
		/// written to either object.
		/// </summary>
		private void UpdateUI()
		{
            UI.UpdateDataBoundControl(this.GrossNewTextControl);
            UI.UpdateDataBoundControl(this.EmployeeNINewTextControl);
            UI.UpdateDataBoundControl(this.EmployerNINewTextControl);
            UI.UpdateDataBoundControl(this.NetNewTextControl);
            UI.UpdateDataBoundControl(this.TotalSalaryNewTextControl);
            UI.UpdateDataBoundControl(this.NIValueInBaseNewTextControl);
            UI.UpdateDataBoundControl(this.NIAdminInBaseNewTextControl);
            UI.UpdateDataBoundControl(this.NIInBaseNewTextControl);
            UI.UpdateDataBoundControl(this.GrossInBaseNewTextControl);
		}

		#endregion

		// Event handlers

		#region SaveChangesButtonControl_Click

		private void SaveChangesButtonControl_Click(object sender, EventArgs e)
		{
			// If the user declines or the save fails, DialogResult is set to None so the form
			// stays open. A successful save leaves OK in place, which closes the form.
			if (UI.ShowQueryDialog("Are you sure that you want to make these changes?") == DialogResult.Yes)
			{
				if (!Save())
				{
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}
			else
				this.DialogResult = System.Windows.Forms.DialogResult.None;
		}

		#endregion

		#region DeleteDocumentCheckBox_CheckedChanged

		private void DeleteDocumentCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Records the checkbox state for Save to read when it runs.
			deleteQualDoc = this.DeleteDocumentCheckBox.Checked;
		}

		#endregion


		#region IContainer

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			// Releases the designer components container only on explicit disposal, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out four columns: "Old" at x=12 and x=593, and "New" at x=274 and x=855. Every
		/// "Old" control is created with Enabled = false.
		/// </summary>
		private void InitializeComponent()
		{
			this.GrossOldTextControl = new Cello.StandardControls.TextControl();
			this.GrossNewTextControl = new Cello.StandardControls.TextControl();
			this.EmployeeNINewTextControl = new Cello.StandardControls.TextControl();
			this.EmployeeNIOldTextControl = new Cello.StandardControls.TextControl();
			this.NetNewTextControl = new Cello.StandardControls.TextControl();
			this.NetOldTextControl = new Cello.StandardControls.TextControl();
			this.EmployerNINewTextControl = new Cello.StandardControls.TextControl();
			this.EmployerNIOldTextControl = new Cello.StandardControls.TextControl();
			this.NIInBaseNewTextControl = new Cello.StandardControls.TextControl();
			this.NIInBaseOldTextControl = new Cello.StandardControls.TextControl();
			this.NIAdminInBaseNewTextControl = new Cello.StandardControls.TextControl();
			this.NIAdminInBaseOldTextControl = new Cello.StandardControls.TextControl();
			this.NIValueInBaseNewTextControl = new Cello.StandardControls.TextControl();
			this.NIValueInBaseOldTextControl = new Cello.StandardControls.TextControl();
			this.TotalSalaryNewTextControl = new Cello.StandardControls.TextControl();
			this.TotalSalaryOldTextControl = new Cello.StandardControls.TextControl();
			this.GrossInBaseNewTextControl = new Cello.StandardControls.TextControl();
			this.GrossInBaseOldTextControl = new Cello.StandardControls.TextControl();
			this.SaveChangesButtonControl = new Cello.StandardControls.ButtonControl();
			this.CancelButtonControl = new Cello.StandardControls.ButtonControl();
			this.DeleteDocumentCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			//
			// GrossOldTextControl
			//
			this.GrossOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.GrossOldTextControl.Binding = "";
			this.GrossOldTextControl.Enabled = false;
			this.GrossOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.GrossOldTextControl.Label = "Gross Old";
			this.GrossOldTextControl.Location = new System.Drawing.Point(12, 12);
			this.GrossOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.GrossOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.GrossOldTextControl.Name = "GrossOldTextControl";
			this.GrossOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.GrossOldTextControl.TabIndex = 0;
			//
			// GrossNewTextControl
			//
			this.GrossNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.GrossNewTextControl.Binding = "";
			this.GrossNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.GrossNewTextControl.Label = "Gross New";
			this.GrossNewTextControl.Location = new System.Drawing.Point(274, 12);
			this.GrossNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.GrossNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.GrossNewTextControl.Name = "GrossNewTextControl";
			this.GrossNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.GrossNewTextControl.TabIndex = 1;
			//
			// EmployeeNINewTextControl
			//
			this.EmployeeNINewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.EmployeeNINewTextControl.Binding = "";
			this.EmployeeNINewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.EmployeeNINewTextControl.Label = "EmployeeNI New";
			this.EmployeeNINewTextControl.Location = new System.Drawing.Point(274, 67);
			this.EmployeeNINewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.EmployeeNINewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.EmployeeNINewTextControl.Name = "EmployeeNINewTextControl";
			this.EmployeeNINewTextControl.Size = new System.Drawing.Size(256, 45);
			this.EmployeeNINewTextControl.TabIndex = 3;
			//
			// EmployeeNIOldTextControl
			//
			this.EmployeeNIOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.EmployeeNIOldTextControl.Binding = "";
			this.EmployeeNIOldTextControl.Enabled = false;
			this.EmployeeNIOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.EmployeeNIOldTextControl.Label = "EmployeeNI Old";
			this.EmployeeNIOldTextControl.Location = new System.Drawing.Point(12, 67);
			this.EmployeeNIOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.EmployeeNIOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.EmployeeNIOldTextControl.Name = "EmployeeNIOldTextControl";
			this.EmployeeNIOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.EmployeeNIOldTextControl.TabIndex = 2;
			//
			// NetNewTextControl
			//
			this.NetNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NetNewTextControl.Binding = "";
			this.NetNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NetNewTextControl.Label = "Net New";
			this.NetNewTextControl.Location = new System.Drawing.Point(274, 177);
			this.NetNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NetNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NetNewTextControl.Name = "NetNewTextControl";
			this.NetNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.NetNewTextControl.TabIndex = 7;
			//
			// NetOldTextControl
			//
			this.NetOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NetOldTextControl.Binding = "";
			this.NetOldTextControl.Enabled = false;
			this.NetOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NetOldTextControl.Label = "Net Old";
			this.NetOldTextControl.Location = new System.Drawing.Point(12, 177);
			this.NetOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NetOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NetOldTextControl.Name = "NetOldTextControl";
			this.NetOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.NetOldTextControl.TabIndex = 6;
			//
			// EmployerNINewTextControl
			//
			this.EmployerNINewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.EmployerNINewTextControl.Binding = "";
			this.EmployerNINewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.EmployerNINewTextControl.Label = "EmployerNI New";
			this.EmployerNINewTextControl.Location = new System.Drawing.Point(274, 122);
			this.EmployerNINewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.EmployerNINewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.EmployerNINewTextControl.Name = "EmployerNINewTextControl";
			this.EmployerNINewTextControl.Size = new System.Drawing.Size(256, 45);
			this.EmployerNINewTextControl.TabIndex = 5;
			//
			// EmployerNIOldTextControl
			//
			this.EmployerNIOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.EmployerNIOldTextControl.Binding = "";
			this.EmployerNIOldTextControl.Enabled = false;
			this.EmployerNIOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.EmployerNIOldTextControl.Label = "EmployerNI Old";
			this.EmployerNIOldTextControl.Location = new System.Drawing.Point(12, 122);
			this.EmployerNIOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.EmployerNIOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.EmployerNIOldTextControl.Name = "EmployerNIOldTextControl";
			this.EmployerNIOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.EmployerNIOldTextControl.TabIndex = 4;
			//
			// NIInBaseNewTextControl
			//
			this.NIInBaseNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NIInBaseNewTextControl.Binding = "";
			this.NIInBaseNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIInBaseNewTextControl.Label = "NIInBase New";
			this.NIInBaseNewTextControl.Location = new System.Drawing.Point(855, 122);
			this.NIInBaseNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NIInBaseNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIInBaseNewTextControl.Name = "NIInBaseNewTextControl";
			this.NIInBaseNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.NIInBaseNewTextControl.TabIndex = 15;
			//
			// NIInBaseOldTextControl
			//
			this.NIInBaseOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NIInBaseOldTextControl.Binding = "";
			this.NIInBaseOldTextControl.Enabled = false;
			this.NIInBaseOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIInBaseOldTextControl.Label = "NIInBase Old";
			this.NIInBaseOldTextControl.Location = new System.Drawing.Point(593, 122);
			this.NIInBaseOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NIInBaseOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIInBaseOldTextControl.Name = "NIInBaseOldTextControl";
			this.NIInBaseOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.NIInBaseOldTextControl.TabIndex = 14;
			//
			// NIAdminInBaseNewTextControl
			//
			this.NIAdminInBaseNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NIAdminInBaseNewTextControl.Binding = "";
			this.NIAdminInBaseNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIAdminInBaseNewTextControl.Label = "NIAdminInBase New";
			this.NIAdminInBaseNewTextControl.Location = new System.Drawing.Point(855, 67);
			this.NIAdminInBaseNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NIAdminInBaseNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIAdminInBaseNewTextControl.Name = "NIAdminInBaseNewTextControl";
			this.NIAdminInBaseNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.NIAdminInBaseNewTextControl.TabIndex = 13;
			//
			// NIAdminInBaseOldTextControl
			//
			this.NIAdminInBaseOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NIAdminInBaseOldTextControl.Binding = "";
			this.NIAdminInBaseOldTextControl.Enabled = false;
			this.NIAdminInBaseOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIAdminInBaseOldTextControl.Label = "NIAdminInBase Old";
			this.NIAdminInBaseOldTextControl.Location = new System.Drawing.Point(593, 67);
			this.NIAdminInBaseOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NIAdminInBaseOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIAdminInBaseOldTextControl.Name = "NIAdminInBaseOldTextControl";
			this.NIAdminInBaseOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.NIAdminInBaseOldTextControl.TabIndex = 12;
			//
			// NIValueInBaseNewTextControl
			//
			this.NIValueInBaseNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NIValueInBaseNewTextControl.Binding = "";
			this.NIValueInBaseNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIValueInBaseNewTextControl.Label = "NIValueInBase New";
			this.NIValueInBaseNewTextControl.Location = new System.Drawing.Point(855, 12);
			this.NIValueInBaseNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NIValueInBaseNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIValueInBaseNewTextControl.Name = "NIValueInBaseNewTextControl";
			this.NIValueInBaseNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.NIValueInBaseNewTextControl.TabIndex = 11;
			//
			// NIValueInBaseOldTextControl
			//
			this.NIValueInBaseOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.NIValueInBaseOldTextControl.Binding = "";
			this.NIValueInBaseOldTextControl.Enabled = false;
			this.NIValueInBaseOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.NIValueInBaseOldTextControl.Label = "NIValueInBase Old";
			this.NIValueInBaseOldTextControl.Location = new System.Drawing.Point(593, 12);
			this.NIValueInBaseOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.NIValueInBaseOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.NIValueInBaseOldTextControl.Name = "NIValueInBaseOldTextControl";
			this.NIValueInBaseOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.NIValueInBaseOldTextControl.TabIndex = 10;
			//
			// TotalSalaryNewTextControl
			//
			this.TotalSalaryNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.TotalSalaryNewTextControl.Binding = "";
			this.TotalSalaryNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.TotalSalaryNewTextControl.Label = "TotalSalary New";
			this.TotalSalaryNewTextControl.Location = new System.Drawing.Point(274, 232);
			this.TotalSalaryNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.TotalSalaryNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.TotalSalaryNewTextControl.Name = "TotalSalaryNewTextControl";
			this.TotalSalaryNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.TotalSalaryNewTextControl.TabIndex = 9;
			//
			// TotalSalaryOldTextControl
			//
			this.TotalSalaryOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.TotalSalaryOldTextControl.Binding = "";
			this.TotalSalaryOldTextControl.Enabled = false;
			this.TotalSalaryOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.TotalSalaryOldTextControl.Label = "TotalSalary Old";
			this.TotalSalaryOldTextControl.Location = new System.Drawing.Point(12, 232);
			this.TotalSalaryOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.TotalSalaryOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.TotalSalaryOldTextControl.Name = "TotalSalaryOldTextControl";
			this.TotalSalaryOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.TotalSalaryOldTextControl.TabIndex = 8;
			//
			// GrossInBaseNewTextControl
			//
			this.GrossInBaseNewTextControl.BackColor = System.Drawing.Color.Transparent;
			this.GrossInBaseNewTextControl.Binding = "";
			this.GrossInBaseNewTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.GrossInBaseNewTextControl.Label = "GrossInBase New";
			this.GrossInBaseNewTextControl.Location = new System.Drawing.Point(855, 177);
			this.GrossInBaseNewTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.GrossInBaseNewTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.GrossInBaseNewTextControl.Name = "GrossInBaseNewTextControl";
			this.GrossInBaseNewTextControl.Size = new System.Drawing.Size(256, 45);
			this.GrossInBaseNewTextControl.TabIndex = 17;
			//
			// GrossInBaseOldTextControl
			//
			this.GrossInBaseOldTextControl.BackColor = System.Drawing.Color.Transparent;
			this.GrossInBaseOldTextControl.Binding = "";
			this.GrossInBaseOldTextControl.Enabled = false;
			this.GrossInBaseOldTextControl.ErrorMessage = "Label Text Field cannot be blank.";
			this.GrossInBaseOldTextControl.Label = "GrossInBase Old";
			this.GrossInBaseOldTextControl.Location = new System.Drawing.Point(593, 177);
			this.GrossInBaseOldTextControl.MaximumSize = new System.Drawing.Size(0, 0);
			this.GrossInBaseOldTextControl.MinimumSize = new System.Drawing.Size(110, 31);
			this.GrossInBaseOldTextControl.Name = "GrossInBaseOldTextControl";
			this.GrossInBaseOldTextControl.Size = new System.Drawing.Size(256, 45);
			this.GrossInBaseOldTextControl.TabIndex = 16;
			//
			// SaveChangesButtonControl
			//
			this.SaveChangesButtonControl.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SaveChangesButtonControl.Location = new System.Drawing.Point(843, 294);
			this.SaveChangesButtonControl.Name = "SaveChangesButtonControl";
			this.SaveChangesButtonControl.Size = new System.Drawing.Size(131, 29);
			this.SaveChangesButtonControl.TabIndex = 19;
			this.SaveChangesButtonControl.Text = "Save Changes";
			this.SaveChangesButtonControl.Click += new System.EventHandler(this.SaveChangesButtonControl_Click);
			//
			// CancelButtonControl
			//
			this.CancelButtonControl.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButtonControl.Location = new System.Drawing.Point(980, 294);
			this.CancelButtonControl.Name = "CancelButtonControl";
			this.CancelButtonControl.Size = new System.Drawing.Size(131, 29);
			this.CancelButtonControl.TabIndex = 20;
			this.CancelButtonControl.Text = "Cancel";
			//
			// DeleteDocumentCheckBox
			//
			this.DeleteDocumentCheckBox.Location = new System.Drawing.Point(593, 234);
			this.DeleteDocumentCheckBox.Name = "DeleteDocumentCheckBox";
			this.DeleteDocumentCheckBox.Size = new System.Drawing.Size(256, 43);
			this.DeleteDocumentCheckBox.TabIndex = 18;
			this.DeleteDocumentCheckBox.Text = "Delete Qualification Document";
			this.DeleteDocumentCheckBox.UseVisualStyleBackColor = true;
			this.DeleteDocumentCheckBox.CheckedChanged += new System.EventHandler(this.DeleteDocumentCheckBox_CheckedChanged);
			//
			// ContractorPaymentAdminEditForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1119, 332);
			this.ControlBox = false;
			this.Controls.Add(this.DeleteDocumentCheckBox);
			this.Controls.Add(this.CancelButtonControl);
			this.Controls.Add(this.SaveChangesButtonControl);
			this.Controls.Add(this.GrossInBaseNewTextControl);
			this.Controls.Add(this.GrossInBaseOldTextControl);
			this.Controls.Add(this.NIInBaseNewTextControl);
			this.Controls.Add(this.NIInBaseOldTextControl);
			this.Controls.Add(this.NIAdminInBaseNewTextControl);
			this.Controls.Add(this.NIAdminInBaseOldTextControl);
			this.Controls.Add(this.NIValueInBaseNewTextControl);
			this.Controls.Add(this.NIValueInBaseOldTextControl);
			this.Controls.Add(this.TotalSalaryNewTextControl);
			this.Controls.Add(this.TotalSalaryOldTextControl);
			this.Controls.Add(this.NetNewTextControl);
			this.Controls.Add(this.NetOldTextControl);
			this.Controls.Add(this.EmployerNINewTextControl);
			this.Controls.Add(this.EmployerNIOldTextControl);
			this.Controls.Add(this.EmployeeNINewTextControl);
			this.Controls.Add(this.EmployeeNIOldTextControl);
			this.Controls.Add(this.GrossNewTextControl);
			this.Controls.Add(this.GrossOldTextControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ContractorPaymentAdminEditForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Edit Contractor Payment (Admin Mode)";
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Designer-created controls, paired Old/New per payment field, plus the buttons and the
		/// checkbox.
		/// </summary>
		private Cello.StandardControls.TextControl GrossOldTextControl;
		private Cello.StandardControls.TextControl GrossNewTextControl;
		private Cello.StandardControls.TextControl EmployeeNINewTextControl;
		private Cello.StandardControls.TextControl EmployeeNIOldTextControl;
		private Cello.StandardControls.TextControl NetNewTextControl;
		private Cello.StandardControls.TextControl NetOldTextControl;
		private Cello.StandardControls.TextControl EmployerNINewTextControl;
		private Cello.StandardControls.TextControl EmployerNIOldTextControl;
		private Cello.StandardControls.TextControl NIInBaseNewTextControl;
		private Cello.StandardControls.TextControl NIInBaseOldTextControl;
		private Cello.StandardControls.TextControl NIAdminInBaseNewTextControl;
		private Cello.StandardControls.TextControl NIAdminInBaseOldTextControl;
		private Cello.StandardControls.TextControl NIValueInBaseNewTextControl;
		private Cello.StandardControls.TextControl NIValueInBaseOldTextControl;
		private Cello.StandardControls.TextControl TotalSalaryNewTextControl;
		private Cello.StandardControls.TextControl TotalSalaryOldTextControl;
		private Cello.StandardControls.TextControl GrossInBaseNewTextControl;
		private Cello.StandardControls.TextControl GrossInBaseOldTextControl;
		private Cello.StandardControls.ButtonControl SaveChangesButtonControl;
		private Cello.StandardControls.ButtonControl CancelButtonControl;
		private System.Windows.Forms.CheckBox DeleteDocumentCheckBox;

		#endregion

	}
}
