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
            UI.BindObjectToControl(contractor, "PassPortNumber", NumberText);
            UI.BindObjectToControl(contractor, "PassPortIssueDate", IssueDate);
            UI.BindObjectToControl(contractor, "PassPortExpiryDate", ExpiryDate);
            UI.BindObjectToControl(contractor, "PassPortIssuingOffice", IssuingOfficeText);
            UI.BindObjectToControl(contractor, "PassPortCountryOfIssue", CountryText);
        }
    }
}
