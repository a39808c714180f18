/*
 * Starts the application: sets the date culture, stops if the config file check fails, logs
 * startup, shows a busy form and asks the user to log in. After login it sets up security and
 * settings from the login result, applies the stored style, then runs the main form. Cancel or a
 * failed start-up exits before the main form opens.
 */
using Cello.Theme;
using System;
using System.Windows.Forms;

namespace Cello
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Culture.SetDateCulture();

            if (!Helper.CheckForConfigFile())
            {
                Application.Exit();
                return;
            }

            Log.AddMessage("Cello Startup " + DateTime.Now.ToString("dd/MM/yyyy - hh:mm"), false);

            StringList Errors = new StringList();

            BusyForm.ShowForm("Connecting to the database...");

            UserLoginForm login = new UserLoginForm();

            if (login.ShowDialog() == DialogResult.Cancel)
            {
                Application.Exit();
                return;
            }

            Setting.User.Username = login.UserName;

            Security.Initialize(login.User);

            if (!Setting.StartUp(ref Errors))
            {
                // A failed start-up with an empty error list exits without any dialog.
                if (Errors.Count > 0)
                {
                    Log.AddMessage(Errors.Text, false);
                    BusyForm.HideForm();
                    UI.ShowErrorDialog(Errors.Text);
                }

                Application.Exit();
                return;
            }

            Style.SetFromDatabase();

            BusyForm.HideForm();

            // Processes queued window messages, such as hiding the busy form, before the main form
            // is built.
            Application.DoEvents();

            try
            {
                Application.Run(new MainForm());
            }
            catch (Exception ex)
            {
                // Exceptions escaping the message loop are only logged, and Main then returns
                // normally.
                Log.AddException(ex);
            }
            finally
            {
                // This runs even when MainForm throws, so the busy form never outlives the app.
                BusyForm.HideForm();
            }
        }
    }
}
