using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// A small window that tells the user to wait, with a progress bar when the steps are known.
    /// The static methods keep one shared window for long tasks.
    /// </summary>
    public partial class BusyForm : StandardControls.FormControl
    {
        private static BusyForm sharedForm;

        public BusyForm()
        {
            InitializeComponent();
        }

        public string Message
        {
            set
            {
                messageLabel.Text = value;
                messageLabel.Refresh();
            }
        }

        public static void ShowForm(string message)
        {
            ShowForm(message, 0);
        }

        /// <summary>
        /// Shows the shared window; with steps above 0 the progress bar counts them.
        /// </summary>
        public static void ShowForm(string message, int steps)
        {
            if (sharedForm == null || sharedForm.IsDisposed)
                sharedForm = new BusyForm();

            sharedForm.progressBar.Visible = steps > 0;
            sharedForm.progressBar.Maximum = Math.Max(steps, 1);
            sharedForm.progressBar.Value = 0;
            sharedForm.Message = message;
            sharedForm.Show();
            sharedForm.Refresh();
        }

        public static void ProgressStep(int step)
        {
            if (sharedForm == null || sharedForm.IsDisposed)
                return;

            sharedForm.progressBar.Value = Math.Min(sharedForm.progressBar.Maximum, sharedForm.progressBar.Value + step);
            sharedForm.Refresh();
        }

        public static void HideForm()
        {
            if (sharedForm != null && !sharedForm.IsDisposed)
                sharedForm.Hide();
        }
    }
}
