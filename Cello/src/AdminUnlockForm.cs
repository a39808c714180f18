using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Unlocks the data admin options once the user's own password is given again.
    /// </summary>
    public partial class AdminUnlockForm : StandardControls.FormControl
    {
        public AdminUnlockForm(string message)
        {
            InitializeComponent();
            MessageLabel.Text = message;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (PasswordText.Text != AppConfig.Password)
            {
                UI.ShowErrorDialog("The password is not correct.");
                DialogResult = DialogResult.None;
            }
        }
    }
}
