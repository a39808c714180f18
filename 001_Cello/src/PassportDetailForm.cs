namespace Cello
{
    /// <summary>
    /// Edits the passport details of a contractor; they are saved with the contractor.
    /// </summary>
    public partial class PassportDetailForm : StandardControls.FormControl
    {
        public PassportDetailForm(ref Contractor contractor)
        {
            InitializeComponent();
            UI.BindObjectToControl(contractor, "PassportNumber", NumberText);
            UI.BindObjectToControl(contractor, "PassportIssueDate", IssueDate);
            UI.BindObjectToControl(contractor, "PassportExpiryDate", ExpiryDate);
            UI.BindObjectToControl(contractor, "PassportIssuingOffice", IssuingOfficeText);
            UI.BindObjectToControl(contractor, "PassportCountryOfIssue", CountryText);
        }
    }
}
