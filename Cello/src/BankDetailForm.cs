/*
 * Edits one Bank record in a modal dialog. The constructor loads the Bank by ID, builds the
 * controls, then binds most text fields directly to the Bank's fields. Country and export file
 * format are copied by hand instead: country is written back on each selection change, and format
 * only when saving. OK runs Save, which asks for confirmation when the bank is in use, validates,
 * stores the format and saves, keeping the dialog open by resetting DialogResult on any refusal or
 * error. Cancel removes a bank flagged as newly created, and the form disposes the Bank when it is
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{
    public partial class BankDetailForm : Cello.StandardControls.FormControl
    {
        /// <summary>
        /// Owned by this form and disposed in its Dispose method.
        /// </summary>
        private Bank bank;

        private const string WARNING_THISWILLCHANGEACCOUNTS = "This will affect all the bank accounts that are using this Bank are you sure you wish to continue?";
        /// <summary>
        /// Backs the ID property; refreshed from the Bank after loading and after a successful
        /// save.
        /// </summary>
        int IDOfBank;


        /// <summary>
        /// The ID of the Bank this Bank Control Screen is showing, int type property.
        /// </summary>
        public int ID
        {
            get { return IDOfBank; }
            // Setting ID only changes the stored number; the loaded Bank is not reloaded.
            set
            {
                IDOfBank = value;
            }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public BankDetailForm(int ID)
        {
            IDOfBank = ID;
            //Load the Bank using its ID.
            bank = new Bank(IDOfBank);
            // Replaces the requested ID with the one the loaded Bank reports, so ID follows the
            // object rather than the argument.
            IDOfBank = bank.ID;

            // 
            // This call is required by the Windows Form Designer.
            // 
            InitializeComponent();

            //Initialises form, and bind all our fields (textbox/comboboxes etc) in the BankDetailForm control
            //to the bank object.
            Initialize();
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            Save();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Cancel();
        }

        private void Initialize()
        {
            this.Text = "Bank Details";

            // The busy indicator is switched off in finally, so a failing binding does not leave
            // it on.
            try
            {
                UI.ShowBusy(true);

                UI.BindObjectToControl(bank, "Name", nameTextBox);
                UI.BindObjectToControl(bank, "Branch", branchTextBox);
                UI.BindObjectToControl(bank, "SortCode", sortCodeTextBox);
                UI.BindObjectToControl(bank, "BACS", BACSTextBox);
                UI.BindObjectToControl(bank, "Reference", referenceTextBox);
                UI.BindObjectToControl(bank, "RoutingNo", routingNoTextBox);
                UI.BindObjectToControl(bank, "SWIFT", SWIFTTextBox);
                UI.BindObjectToControl(bank, "Address", addressTextBox);
                countryComboBox.Text = bank.GetFieldAsString("Country");
                // The stored integer is shown as its enum name; an integer with no named member
                // shows as its digits.
                bankFormatComboBox.Text = ((BankFileFormat.FileFormatType)bank.GetFieldAsInt("FileFormatType")).ToString();

                Setting.Global.ChangeColours(this);

                var countryList = new CountryList();

                foreach (dynamic name in countryList.Items)
                    countryComboBox.Items.Add(name.CountryName);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        void Save()
        {
            // Answering anything but Yes sets DialogResult to None, which keeps the dialog open
            // even though the OK button closes it by default.
            if (bank.isUsed())
            {
                DialogResult result = UI.ShowQueryDialog(WARNING_THISWILLCHANGEACCOUNTS);
                if (result != DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            StringList errors = new StringList();

            if (!bank.Validate(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                this.DialogResult = DialogResult.None;
                return;
            }
            #region set file type
            // The combo text is matched against enum names; text that matches none leaves the
            // stored format unchanged.
            if (bankFormatComboBox.Text == BankFileFormat.FileFormatType.Barclays.ToString())
                bank.SetFieldValue("FileFormatType", (int)BankFileFormat.FileFormatType.Barclays);

            else if (bankFormatComboBox.Text == BankFileFormat.FileFormatType.EQ.ToString())
                bank.SetFieldValue("FileFormatType", (int)BankFileFormat.FileFormatType.EQ);

            else if (bankFormatComboBox.Text == BankFileFormat.FileFormatType.JalraRia.ToString())
                bank.SetFieldValue("FileFormatType", (int)BankFileFormat.FileFormatType.JalraRia);

            else if (bankFormatComboBox.Text == BankFileFormat.FileFormatType.CSV.ToString())
                bank.SetFieldValue("FileFormatType", (int)BankFileFormat.FileFormatType.CSV);
            #endregion

            if (!bank.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Copies the ID after saving, so callers reading ID see the saved bank's value.
            IDOfBank = bank.ID;
            this.DialogResult = DialogResult.OK;
        }
        private void Cancel()
        {
            // Only a bank flagged as newly created is removed on cancel.
            if (bank.NewlyCreated)
            {
                bank.Remove();
            }
        }

        private void countryComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Country is not data-bound, so each selection change is written into the Bank here.
            bank.SetFieldValue("Country", countryComboBox.Text);
        }
    }
}
