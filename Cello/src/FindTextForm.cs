/*
 * Dialog that asks for search text, with a label and notes set by the caller.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Asks for the text a list should search for.
    /// </summary>
    public partial class FindTextForm : StandardControls.FormControl
    {
        public string SearchLabel { set { FindText.Label = value; } }
        public string SearchNotesLabel { set { NotesLabel.Text = value; } }
        public string TextToFind { get { return FindText.Text; } }

        public FindTextForm()
        {
            InitializeComponent();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Blank or all-space text sets None so the dialog stays open; TextToFind itself is
            // still returned untrimmed.
            if (TextToFind.Trim() == string.Empty)
                DialogResult = System.Windows.Forms.DialogResult.None;
        }
    }
}
