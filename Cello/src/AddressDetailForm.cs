/*
 * Edits one address record in a modal dialog. The constructor stores the requested id, builds the
 * controls, then Initialize loads an Address for that id and binds its properties to the matching
 * controls, so edits go straight into AddressData. OK runs Save, which validates and then saves.
 * Cancel runs Cancel, which deletes the record only if it was newly created. Dispose releases
 * AddressData and clears the bindings.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    public partial class AddressDetailForm : StandardControls.FormControl
    {
        Address AddressData;

        public int ID { get; set; }

        public AddressDetailForm(int AddressID)
        {
            ID = AddressID;

            InitializeComponent();
            Initialize();
        }

        void Initialize()
        {
            try
            {
                UI.ShowBusy(true);

                AddressData = new Address(ID);
                // ID is read back from the loaded Address, so callers see the id the object uses
                // rather than the constructor argument.
                ID = AddressData.ID;

                // The combo lists the address types, shows "Description", uses "ID" as the value,
                // and ties the selection to AddressData.TypeID.
                UI.BindObjectToControl(AddressData.ListOfAddressTypes, "Description", "ID", AddressData, "TypeID", AddressTypeCombo);
                UI.BindObjectToControl(AddressData, "Reference", ReferenceText);
                UI.BindObjectToControl(AddressData, "Details", AddressText);
                UI.BindObjectToControl(AddressData, "Town", TownText);
                UI.BindObjectToControl(AddressData, "County", CountyText);
                UI.BindObjectToControl(AddressData, "Postcode", PostcodeText);
                UI.BindObjectToControl(AddressData, "Country", CountryText);
                UI.BindObjectToControl(AddressData, "Email", EmailText);
                UI.BindObjectToControl(AddressData, "CC1Email", CCEmail1Text);
                UI.BindObjectToControl(AddressData, "CC2Email", CCEmail2Text);
                UI.BindObjectToControl(AddressData, "Telephone", PhoneText);
                UI.BindObjectToControl(AddressData, "Fax", FaxText);
            }
            finally
            {
                // Runs in finally, so the busy indicator is cleared even when loading or binding
                // throws.
                UI.ShowBusy(false);
            }
        }
        void Save()
        {
            StringList slMessages = new StringList();

            if (AddressData.Validate(ref slMessages) == false)
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + slMessages.Text);
                return;
            }
            if (AddressData.Save(ref slMessages) == false)
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + slMessages.Text);
                // Setting None cancels the close that the OK button's DialogResult would trigger,
                // so the user can correct the fields and retry.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // The id is taken from the saved field, so a caller reading ID after OK gets the
            // stored record's id.
            ID = AddressData.GetFieldAsInt("ID");
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        void Cancel()
        {
            StringList slMessages = new StringList();
            // Messages from Remove are collected but never shown.
            if (AddressData.NewlyCreated) AddressData.Remove(ref slMessages);
        }

        #region Events
        private void OKButton_Click(object sender, EventArgs e)
        {
            Save();
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Cancel();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // AddressData is disposed whatever the value of disposing, and bindings are cleared
            // before the base class disposes the controls.
            if (AddressData != null)
            {
                AddressData.Dispose();
            }

            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }

        private void PostcodeText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Uppercases the postcode when focus leaves the field; e.Cancel is never set, so this
            // never blocks the focus change.
            PostcodeText.Text = PostcodeText.Text.ToUpper();
        }

        private void EmailText_ButtonClicked(object sender, EventArgs e)
        {
            // An empty field still sends just "mailto:".
            Helper.SentEmail("mailto:" + EmailText.Text);
        }

        private void CCEmail1Text_ButtonClicked(object sender, EventArgs e)
        {
            Helper.SentEmail("mailto:" + CCEmail1Text.Text);
        }

        private void CCEmail2Text_ButtonClicked(object sender, EventArgs e)
        {
            Helper.SentEmail("mailto:" + CCEmail2Text.Text);
        }
    }
}
