using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Asks for the user name and password. The database connection logs in with them, so the
    /// database checks the password; the user is then read by its login name.
    /// </summary>
    public partial class UserLoginForm : StandardControls.FormControl
    {
        private bool _Preview;
        private User _User;

        public UserLoginForm() : this(false)
        {
        }

        /// <summary>
        /// A preview only shows the window, as set in the settings, and logs nobody in.
        /// </summary>
        public UserLoginForm(bool preview)
        {
            InitializeComponent();
            _Preview = preview;
            userNameControl.Text = Setting.User.Username;
        }

        public string UserName
        {
            get { return userNameControl.Text.Trim(); }
        }

        public User User
        {
            get { return _User; }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (_Preview)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            AppConfig.UserName = UserName;
            AppConfig.Password = passwordControl.Text;

            UI.ShowBusy(true);
            try
            {
                // A refused connection has already been shown by the data layer.
                User user = new User(UserName);
                if (user.Count != 1)
                {
                    user.Dispose();
                    DialogResult = DialogResult.None;
                    return;
                }

                user.LogIn();
                _User = user;
                DialogResult = DialogResult.OK;
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
    }
}
