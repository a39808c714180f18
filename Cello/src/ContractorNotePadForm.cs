/*
 * Edits a notes string passed to the constructor and returned by Notes. Typing in the find box
 * records where the search text first appears, ignoring case. Entering the notes box then selects
 * that match.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    public partial class ContractorNotePadForm : Form
    {
        private int NotepadSelStart;

        public string Notes
        {
            get
            {
                return NotePadTextBox.Text;
            }
        }

        public ContractorNotePadForm(string notes)
        {
            InitializeComponent();

            NotePadTextBox.Text = notes;
        }

        private void NotepadFindTextBox_TextChanged(object sender, EventArgs e)
        {
            // This is -1 when there is no match and 0 when the search text is empty. For example,
            // "Call Bob" with "bob" gives 5.
            NotepadSelStart = NotePadTextBox.Text.ToLower().IndexOf(NotepadFindTextBox.Text.ToLower());
        }

        private void NotePadTextBox_Enter(object sender, EventArgs e)
        {
            // Both checks are needed: -1 means no match, and an empty search would select nothing
            // at 0.
            if (NotepadSelStart >= 0 && NotepadFindTextBox.Text.Length > 0)
            {
                NotePadTextBox.Select(NotepadSelStart, NotepadFindTextBox.Text.Length);
            }
        }
    }
}
