using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Cello.Tests
{
    /// <summary>
    /// A dialog opened over the shown main window, as the program opens it. Under Mono, ShowDialog
    /// disables the main window, which must not reload (or fail in) the list views behind it.
    /// Needs the database and its stand-in (see README).
    /// </summary>
    public class MainWindowDialogTests
    {
        static int CountOfAgencies()
        {
            using (AgencyList list = new AgencyList())
                return list.Count;
        }

        [Fact]
        public void AddAgencyOpensItsDialogOverTheMainWindowAndCancelLeavesNoRow()
        {
            Database.SignIn();
            User user = new User("admin");
            user.LogIn();
            Security.Initialize(user);
            int agencies = CountOfAgencies();
            bool shown = false;

            using (Timer timer = new Timer { Interval = 100 })
            using (MainForm form = new MainForm())
            {
                // Cancel is clicked once the dialog shows.
                timer.Tick += (s, e) =>
                {
                    AgencyDetailForm dialog = Application.OpenForms.OfType<AgencyDetailForm>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = true;
                    ((StandardControls.ButtonControl)typeof(AgencyDetailForm).GetField("cancelButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).DialogButton.PerformClick();
                };
                form.Show();
                timer.Start();
                typeof(MainForm).GetMethod("AddAgency", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            }

            Assert.True(shown);
            Assert.Equal(agencies, CountOfAgencies());
        }
    }
}
