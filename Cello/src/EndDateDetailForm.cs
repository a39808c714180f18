/*
 * Dialog that collects a licence key, with a prompt chosen by whether the licence was found
 * invalid, and hands the key back trimmed through EncriptedEndDate.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Takes a licence key as typed by the user.
    /// </summary>
    public partial class EndDateDetailForm : StandardControls.FormControl
    {
        private const string MESSAGE_INVALID = "The licence for this application is not valid or has expired. Please enter a new licence key.";
        private const string MESSAGE_ENTERKEY = "Please enter the licence key from your supplier.";

        public EndDateDetailForm(bool licenceInvalid)
        {
            InitializeComponent();
            messageLabel.Text = licenceInvalid ? MESSAGE_INVALID : MESSAGE_ENTERKEY;
        }

        public string EncriptedEndDate
        {
            get { return keyControl.Text.Trim(); }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // A blank or all-space key sets None, so the dialog stays open until a key is typed or
            // Cancel is pressed.
            DialogResult = EncriptedEndDate == string.Empty ? DialogResult.None : DialogResult.OK;
        }
    }
}
