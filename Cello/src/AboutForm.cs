namespace Cello
{
    /// <summary>
    /// Shows the version of the program and its licence.
    /// </summary>
    public partial class AboutForm : StandardControls.FormControl
    {
        public AboutForm()
        {
            InitializeComponent();
            ExitButton.Visible = false;
            versionLabel.Text = "Version " + Helper.GetApplicationVersionString();
            licenceLabel.Text = Licence.GetLicenceFromDB().LicenceText;
        }
    }
}
