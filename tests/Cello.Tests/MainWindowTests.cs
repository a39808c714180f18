/*
 * Checks that the main window brings a list view to the front only when the signed-in user's
 * rights allow it. Each test saves a fresh user with chosen permission values and hands it to
 * Security.Initialize. It then reads the form's private view fields and calls its private methods
 * through reflection. "Shown" is judged by z-order among the view's siblings.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Cello.Tests
{
    /// <summary>
    /// The main window's view switch against the logged-in user's rights. Needs the database
    /// and its stand-in (see README); Security and User are internal, so they are reached by
    /// reflection.
    /// </summary>
    public class MainWindowTests
    {
        const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        /// <summary>
        /// Permission values stored on the user: 0 gives view rights, -2 disables the area.
        /// </summary>
        const int VIEW = 0, DISABLED = -2;

        static readonly Assembly Cello = typeof(MainForm).Assembly;

        /// <summary>
        /// Invokes the first method, in GetMethods order, whose name and parameter count match;
        /// argument types are not compared.
        /// </summary>
        static object Call(Type type, object target, string name, params object[] args)
        {
            foreach (MethodInfo method in type.GetMethods(ANY))
            {
                if (method.Name == name && method.GetParameters().Length == args.Length)
                    return method.Invoke(target, args);
            }
            throw new MissingMethodException(type.Name, name);
        }

        static void LogIn(int agencyRights, int contractorRights)
        {
            Database.SignIn();
            User user = new User(-1);
            user.SetFieldValue("Name", "MainWindowTests");
            // A random six-character suffix keeps each saved login distinct across runs.
            user.SetFieldValue("Login", "mainwindowtests" + Guid.NewGuid().ToString("N").Substring(0, 6));
            user.SetFieldValue("LoggedIn", true);
            user.SetFieldValue("PermissionValueForAgencies", agencyRights);
            user.SetFieldValue("PermissionValueForContractors", contractorRights);
            // Timesheet rights stay at view; only agency and contractor rights vary between the
            // tests.
            user.SetFieldValue("PermissionValueForTimesheets", VIEW);
            StringList errors = new StringList();
            Assert.True(user.Save(ref errors), errors.Text);
            Security.Initialize(user);
        }

        static Control View(MainForm form, string field)
        {
            return (Control)typeof(MainForm).GetField(field, ANY).GetValue(form);
        }

        static bool IsInFront(Control view)
        {
            // Index 0 in the parent's control collection is the top of the z-order, the control
            // drawn in front.
            return view.Parent.Controls.GetChildIndex(view) == 0;
        }

        [Fact]
        public void ShowView_ShowsAllowedListAndRefusesForbiddenOne()
        {
            LogIn(VIEW, DISABLED);
            using (MainForm form = new MainForm())
            {
                Control agencies = View(form, "agencyListControl");
                Control timesheets = View(form, "timesheetListControl");

                Call(typeof(MainForm), form, "ShowView", MainForm.ViewTypes.Timesheet);
                Assert.True(IsInFront(timesheets));

                Call(typeof(MainForm), form, "ShowView", MainForm.ViewTypes.Agency);
                Assert.True(IsInFront(agencies));

                // Contractors are disabled, so the switch is refused and the agency list stays in
                // front.
                Call(typeof(MainForm), form, "ShowView", MainForm.ViewTypes.Contractor);
                Assert.True(IsInFront(agencies));
                Assert.False(IsInFront(View(form, "contractorListControl")));
            }
        }

        [Fact]
        public void ViewChartersInTheMenuShowsTheCharterList()
        {
            LogIn(VIEW, VIEW);
            using (MainForm form = new MainForm())
            {
                form.Show();
                ToolStripMenuItem view = ((MenuStrip)View(form, "uiCommandBar1")).Items.OfType<ToolStripMenuItem>().First(i => i.Text == "View");
                view.ShowDropDown();
                view.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Charters").PerformClick();
                Assert.True(IsInFront(View(form, "charterListControl")));
            }
        }
    }
}
