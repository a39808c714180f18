using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
namespace Cello {
	/// <summary>Allows user to edit and save new/existing contact details.</summary>
	public partial class ContactDetailForm : Cello.StandardControls.FormControl {
		#region Class Global Variables
		Cello.Contact contact;
		Cello.AddressList addressList; 
		private int AgencyID;
		private int IDOfContact;
		private Cello.CodeList listOfRoles;
		#endregion
		bool NotRunningInDesignMode = true;
		#region ValueMethods
		//-------------------------------------------------------------------------------------------------------
		// ValueMethods
		//-------------------------------------------------------------------------------------------------------       
		/// <summary>Get/Set the ID of the Contact</summary>
		public int ID {
			get { return IDOfContact; }
			set { IDOfContact = value; }
		}
		#endregion
		#region Constructor
		//-------------------------------------------------------------------------------------------------------
		// Constructor
		//-------------------------------------------------------------------------------------------------------       
		/// <summary>The default constructor of the <see cref="ContactDetailForm"/> class.</summary>
		/// <param name="ID">ID of Contact to present for editing</param>
		/// <param name="AgencyIDIn">ID of the agency</param>
		public ContactDetailForm(int ID, int AgencyIDIn) {
			IDOfContact = ID;
			// The contact is created from the ID before InitializeComponent, because Initialize
			// binds the controls to it.
			contact = new Contact(IDOfContact);
			AgencyID = AgencyIDIn;
			InitializeComponent();

			// The header and company label use the configured singular names instead of the fixed
			// designer text.
			if (NotRunningInDesignMode) {
				headerLabel.Text = "Enter the details of this " + Setting.Global.AgencyNameSingular + " contact into the fields below.";
				this.companyText.Label = Setting.Global.CompanyNameSingular + ":";
			}
			Initialize();
		}
		#endregion
		#region Event Handlers
		//-------------------------------------------------------------------------------------------------------
		// Event Handlers
		//-------------------------------------------------------------------------------------------------------
		/// <summary>Handles the Edit List Of Roles button click</summary>
		private void roleButton_Click(object sender, System.EventArgs e) {
			EditListOfRoles();
		}
		/// <summary>Handles the Role Select Control key up event</summary>
		private void roleComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {
				RemoveRole();
			}
		}
		/// <summary>Handles the OK button click</summary>
		private void OKButton_Click(object sender, System.EventArgs e) {
			// The check runs before Save, so a taken limited role leaves the dialog open with
			// nothing written and DialogResult unchanged.
			if (CheckIfRoleUnique()) {
				Save();
			}			
		} //OKButton_Click
		private bool CheckIfRoleUnique() {
			bool Result = false;
			Cello.DataObject dataObjectToCheckUniqueness = new Cello.DataObject();
			try {
				// Convert.ToInt32 turns a null SelectedValue into 0, so a contact with no role is
				// still checked, with role 0.
				int roleID = Convert.ToInt32(this.roleCodeSelect.SelectedValue);
				dataObjectToCheckUniqueness.AddParameter("@AgencyID", AgencyID);
				dataObjectToCheckUniqueness.AddParameter("@RoleID", roleID);
				dataObjectToCheckUniqueness.AddParameter("@ContactID", this.ID);
				// The stored procedure gets this contact's own ID, so the contact can keep a role
				// it already holds; a failed Open counts as not unique.
				if (dataObjectToCheckUniqueness.Open("Contact_CheckLimitedRole")) {
					Result = dataObjectToCheckUniqueness.GetFieldAsBool("Result");
				} else {
					Result = false;
				}
			} catch (System.Exception ex)  {
				Cello.Log.AddException(ex);
			} finally {
				dataObjectToCheckUniqueness.Dispose();
			}

			if (!Result) {
				System.Windows.Forms.MessageBox.Show("A contact with this role already exists.", "", System.Windows.Forms.MessageBoxButtons.OK);
			}
			return Result;
		}
		/// <summary>Handles the Cancel button click</summary>
		private void cancelButton_Click(object sender, System.EventArgs e) {
			Cancel();
		} //cancelButton_Click
		#endregion
		#region Base Class Methods
		//-------------------------------------------------------------------------------------------------------
		// Base Class Methods
		//-------------------------------------------------------------------------------------------------------
		/// <summary>Releases the resources used by the <see cref="Cello.ContactDetailForm"/>.</summary>
		protected override void Dispose(bool disposing) {
			// The contact and role list are disposed whether or not disposing is true, and
			// bindings are cleared before the base class releases the controls.
			if(disposing && components != null) {
				components.Dispose();
			}
			if(contact != null) {
				contact.Dispose();		
			}
			if(listOfRoles != null) {
				listOfRoles.Dispose();
			}
			Cello.UI.ClearDataBindings(this);
			base.Dispose(disposing);
		}
		#endregion
		#region Class Methods

		//-------------------------------------------------------------------------------------------------------
		// Class Methods
		//-------------------------------------------------------------------------------------------------------
		/// <summary>
		/// Calls all methods needed to initialize the form.
		/// </summary>
		private void Initialize() {
			this.Text = "Contact Details";
			try {
				Cello.UI.ShowBusy(true);

				// The role list must exist before BindRole fills the role control.
				listOfRoles = new Cello.CodeList(Cello.Code.CodeTypes.Role);
				BindRole();


				Cello.UI.BindObjectToControl(contact, "LastName", lastNameText);
				Cello.UI.BindObjectToControl(contact, "FirstName", firstNameText);
				Cello.UI.BindObjectToControl(contact, "Telephone", telephoneText);
				Cello.UI.BindObjectToControl(contact, "Mobile", mobileText);
				Cello.UI.BindObjectToControl(contact, "Fax", faxText);
				Cello.UI.BindObjectToControl(contact, "Email", emailText);
				Cello.UI.BindObjectToControl(contact, "Branch", branchText);
				Cello.UI.BindObjectToControl(contact, "Company", companyText);

				// The address list is loaded for the agency, so the address choice is limited to
				// that agency's addresses and stored as the contact's AddressID.
				addressList = new Cello.AddressList(AgencyID);
				Cello.UI.BindObjectToControl(addressList, "Details", "ID", contact, "AddressID", this.addressSelect);
			} finally {
				Cello.UI.ShowBusy(false);
			}
		} //Initialize
		/// <summary>
		/// Saves the details of the Contact and associated Address. 
		/// Also sets the Dialog Result to enable the parent form to refresh itself.
		/// </summary>
		private void Save() {
			try {
				Cello.UI.ShowBusy(true);
				// Each bound control is pushed into the contact before Validate, so the check sees
				// what is on screen rather than the values loaded at open.
				UpdateRole();
				Cello.UI.UpdateDataBoundControl(this.lastNameText);
				Cello.UI.UpdateDataBoundControl(this.firstNameText);
				Cello.UI.UpdateDataBoundControl(this.telephoneText);
				Cello.UI.UpdateDataBoundControl(this.mobileText);
				Cello.UI.UpdateDataBoundControl(this.faxText);
				Cello.UI.UpdateDataBoundControl(this.emailText);
				Cello.UI.UpdateDataBoundControl(this.branchText);
				Cello.UI.UpdateDataBoundControl(companyText);

				StringList errors = new StringList(); 
				if( !contact.Validate( ref errors) )    {
					UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text );
					// None keeps the form open after the error dialog, so the user can correct the
					// fields.
					this.DialogResult = DialogResult.None;
					return;
				}
				if (!contact.Save(ref errors)) {
					UI.ShowErrorDialog("Changes could not be saved.\r\r" + errors.Text);
					this.DialogResult = DialogResult.None;
					return;
				}
				// The ID is read back after Save so a new contact exposes its stored ID through
				// the ID property.
				IDOfContact = contact.GetFieldAsInt("ID");
				this.DialogResult = DialogResult.OK; 
			} finally {
				Cello.UI.ShowBusy(false);
			}
		} //Save
		/// <summary>
		/// Removes a newly created Contact if the user clicks Cancel.
		/// </summary>
		/// <remarks>This is a major short-coming of base classes. If we are going to remove objects from teh database
		/// we need to use tansactions.</remarks>
		private void Cancel() {
			// Only a contact flagged as newly created is removed; an existing contact keeps its
			// stored data, and edits not saved are simply not written.
			if (contact.NewlyCreated) {
				contact.Remove();
			}
		} //Cancel
		/// <summary>
		/// Populates the Role select control.
		/// </summary>
		private void BindRole() {
			this.roleCodeSelect.CodeType = Code.CodeTypes.Role;
			this.roleCodeSelect.Bind(this.contact, "RoleID");
		}
		/// <summary>
		/// Updates the underlying DataObject with the data that is bound to the Role select control.
		/// </summary>
		private void UpdateRole() {
			Cello.UI.UpdateDataBoundControl(this.roleCodeSelect);
		}
		/// <summary>
		/// Removes the current role from the current Contact.
		/// </summary>
		private void RemoveRole() {
			// RoleID is cleared on the contact first, then UpdateRole pushes the control's value
			// back into it.
			this.contact.SetFieldValueToNull("RoleID");
			this.contact.SetFieldValueToNull("RoleID");
			UpdateRole();
		}
		/// <summary>
		/// Displays a form that allows the user to add, edit or remove the items from the Role list.
		/// </summary>
		private void EditListOfRoles() {
			// The current role is passed in so the list form can open on it; after OK the list is
			// reloaded and the row chosen there is selected.
			int selectedRoleID = System.Convert.ToInt32(this.roleCodeSelect.SelectedValue);
			using (CodeListForm codeListForm = new CodeListForm(Cello.Code.CodeTypes.Role, selectedRoleID)) {
				if (codeListForm.ShowDialog() == DialogResult.OK) {
					this.roleCodeSelect.RefreshList();
					this.roleCodeSelect.SelectRowID(codeListForm.SelectedRowID);
				}
			}
		}
		#endregion

		private void EmailText_ButtonClicked(object sender, System.EventArgs e) {
			// The address is sent as a mailto link to open the mail program with the typed e-mail.
			Helper.SentEmail("mailto:" + emailText.Text);
		}
	} //ClassEnd - public partial class ContactDetailForm
} //NameSpaceEnd - Cello
