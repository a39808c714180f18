/*
 * Collects the old password and a new one typed twice, and closes with OK only when both new
 * entries match exactly; the caller then reads OldPassword and Password.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Asks for the old password and the new one twice.
    /// </summary>
    public partial class UserResetPasswordForm : StandardControls.FormControl
    {
        private const string ERROR_NOMATCH = "Passwords don't match";

        public UserResetPasswordForm()
        {
            InitializeComponent();
        }

        public string OldPassword
        {
            get { return oldPasswordControl.Text; }
        }

        public string Password
        {
            get { return passwordControl.Text; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (passwordControl.Text != confirmPasswordControl.Text)
            {
                UI.ShowErrorDialog(ERROR_NOMATCH);
                // None keeps the dialog open after the error, so the user can retype without
                // losing what was entered.
                DialogResult = DialogResult.None;
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
