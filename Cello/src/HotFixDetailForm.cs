/*
 * Lets the user type an SQL script and either run it at once through a DataObject, or name it
 * through HotfixSaveForm and store it with the HotfixList_Add procedure. The two buttons are
 * independent, so a script can be run without being saved and saved without being run.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Runs a hot fix script against the database, and saves it to the hot fix list so it can be
    /// run again from the Tools menu.
    /// </summary>
    public partial class HotFixDetailForm : StandardControls.FormControl
    {
        public HotFixDetailForm()
        {
            InitializeComponent();
        }

        private void RunButton_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only script is ignored without a message. The untrimmed text
            // is what gets executed.
            if (ScriptTextBox.Text.Trim() == string.Empty) return;
            using (DataObject hotfix = new DataObject())
            {
                if (hotfix.ExecuteSQL(ScriptTextBox.Text))
                    UI.ShowMessageDialog("The hot fix has been applied.");
                else
                    UI.ShowErrorDialog("The hot fix could not be applied.");
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (ScriptTextBox.Text.Trim() == string.Empty) return;
            using (HotfixSaveForm form = new HotfixSaveForm())
            {
                // Saving needs both an OK from the name dialog and a non-blank name. The name is
                // stored trimmed, while the script is stored exactly as typed.
                if (form.ShowDialog() != DialogResult.OK || form.Value.Trim() == string.Empty) return;
                using (DataObject hotfix = new DataObject())
                {
                    hotfix.AddParameter("@Name", form.Value.Trim());
                    hotfix.AddParameter("@Script", ScriptTextBox.Text);
                    if (!hotfix.Execute("HotfixList_Add"))
                        UI.ShowErrorDialog("The hot fix could not be saved.");
                }
            }
        }
    }
}
