namespace Cello
{
    /// <summary>
    /// Asks for the password of an outside service account.
    /// </summary>
    public partial class GRPPasswordForm : StandardControls.FormControl
    {
        public string QueryText { set { QueryLabel.Text = value; } }
        public string PasswordText { get { return PasswordControl.Text; } }

        public GRPPasswordForm()
        {
            InitializeComponent();
        }
    }
}
