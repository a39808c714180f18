using System;
using System.IO;

namespace Cello
{
    /// <summary>
    /// Asks for the name of the file a template is saved as.
    /// </summary>
    public partial class FileSavePromptForm : StandardControls.FormControl
    {
        public string FileName { get { return FileNameText.Text.Trim(); } }

        public FileSavePromptForm()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (FileName == string.Empty || FileName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                UI.ShowErrorDialog("Please enter a valid file name.");
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
    }
}
