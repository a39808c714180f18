using System;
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
        const int VIEW = 0, DISABLED = -2;

        static readonly Assembly Cello = typeof(MainForm).Assembly;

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
            object[] startArgs = { new StringList() };
            Call(Cello.GetType("Cello.Setting"), null, "StartUp", startArgs);
            Type userType = Cello.GetType("Cello.User");
            object user = Activator.CreateInstance(userType);
            Call(userType, user, "SetFieldValue", "Name", "MainWindowTests");
            Call(userType, user, "SetFieldValue", "LoggedIn", true);
            Call(userType, user, "SetFieldValue", "PermissionValueForAgencies", agencyRights);
            Call(userType, user, "SetFieldValue", "PermissionValueForContractors", contractorRights);
            Call(userType, user, "SetFieldValue", "PermissionValueForTimesheets", VIEW);
            object[] saveArgs = { new StringList() };
            Assert.True((bool)Call(userType, user, "Save", saveArgs), ((StringList)saveArgs[0]).Text);
            Call(Cello.GetType("Cello.Security"), null, "Initialize", user);
        }

        static Control View(MainForm form, string field)
        {
            return (Control)typeof(MainForm).GetField(field, ANY).GetValue(form);
        }

        static bool IsInFront(Control view)
        {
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

                Call(typeof(MainForm), form, "ShowView", MainForm.ViewTypes.Contractor);
                Assert.True(IsInFront(agencies));
                Assert.False(IsInFront(View(form, "contractorListControl")));
            }
        }
    }
}
