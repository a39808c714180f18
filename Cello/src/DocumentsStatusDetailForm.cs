/*
 * Builds a check list of a contractor's document statuses at run time and saves it when OK is
 * pressed. The constructor loads a DocumentsStatus for the contractor, then walks the Documents
 * names in order. For each name it adds a bound check box and, where the loaded table has a
 * matching date column, a bound date control. The OK handler saves that same status object, and if
 * saving fails it shows the error list and keeps the dialog open.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Ticks off the documents received from a contractor (trust, partnership, anti money
    /// laundering, identification, tax and address documents), each with its date.
    /// </summary>
    public partial class DocumentsStatusDetailForm : StandardControls.FormControl
    {
        /// <summary>
        /// Each name is both a member bound on DocumentsStatus and, once spaced out, the check box
        /// caption; the order here is the order the controls appear on the panel.
        /// </summary>
        static readonly string[] Documents = { "ReceivedTrustDoc", "SignedTrustDoc", "WitnessedTrustDoc", "OriginalReturnedTrustDoc",
            "OriginalPlacedTrustDoc", "RequiredPartnershipDoc", "SignedByAgency", "SignedByContractor",
            "OriginalReturnedPartnership", "OriginalPlacedPartnership", "ReceivedAntiMoneyLaundering",
            "SignedAntiMoneyLaundering", "WitnessedAntiMoneyLaundering", "DatedAntiMoneyLaundering",
            "ReceivedTrustDeed", "SignedTrustDeed", "WitnessedTrustDeed", "OriginalReturnedTrustDeed",
            "OriginalPlacedTrustDeed", "ReceivedIdentifDoc", "SignedIdentifDoc", "InDateIdentifDoc",
            "CertifiedIdentifDoc", "CertificationSigned", "CertificationDated", "MatchSignature",
            "ReceivedTaxDoc", "SignedTaxDoc", "DatedTaxDoc", "DeliveredTaxDoc", "CopyPlacedTaxDoc",
            "RevenueTaxDoc", "OriginalAddressVerif1", "CopyAddressVerif1", "SignedAddressVerif1",
            "DatedAddressVerif1", "OriginalAddressVerif2", "CopyAddressVerif2", "SignedAddressVerif2",
            "DatedAddressVerif2", "InDateAddressVerif", "MatchedAddressVerif", "ComplementValidation", "CV",
            "PersonalDetails", "TaxOfficeDetails" };
        DocumentsStatus status;

        public DocumentsStatusDetailForm(int contractorID)
        {
            InitializeComponent();
            status = new DocumentsStatus(contractorID);
            foreach (string document in Documents)
            {
                // Puts a space before each capital that is not at the start of a word, so
                // "SignedByAgency" is shown as "Signed By Agency" while the first letter gets no
                // space.
                CheckBox check = new CheckBox { Text = Regex.Replace(document, "(\\B[A-Z])", " $1"), Width = 260 };
                UI.BindObjectToControl(status, document, check);
                DocumentsPanel.Controls.Add(check);
                // Only names whose table has a column called the name plus "Date" get a date
                // control under their check box; the rest get the check box alone.
                if (!status.DataTable.Columns.Contains(document + "Date")) continue;
                StandardControls.DateControl date = new StandardControls.DateControl { Label = "Date:", Inline = true, Width = 260 };
                UI.BindObjectToControl(status, document + "Date", date);
                DocumentsPanel.Controls.Add(date);
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            StringList errors = new StringList();
            if (!status.Save(ref errors))
            {
                UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
                DialogResult = DialogResult.None;
            }
        }
    }
}
