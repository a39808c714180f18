using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cello.Theme;

namespace Cello.StandardControls
{
    /// <summary>
    /// A themed form that collects validation errors from all BaseControls it contains.
    /// </summary>
    public class FormControl : Form
    {
        public List<string> ErrorMessageList
        {
            get
            {
                // Built afresh from the live control tree on each read, so the result reflects the
                // controls' current states.
                return GetControlErrors(this, new List<string>());
            }
        }

        public bool HasErrors
        {
            get
            {
                return ErrorMessageList.Count() != 0;
            }
        }

        public FormControl()
        {
            BackColor = Style.MainColor;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ControlAdded += FormControl_ControlAdded;
            this.BackColorChanged += FormControl_BackColorChanged;
        }

        /// <summary>
        /// Mono shrinks the client area when a title bar appears after the size is set; the
        /// client size is kept.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            Size client = ClientSize;
            base.OnTextChanged(e);
            ClientSize = client;
        }

        /// <summary>
        /// Mono's ShowDialog disables the open forms through Enabled, and Mono then calls Refresh()
        /// on each of their controls, which the list views override to reload their lists. Windows
        /// disables the window alone, and so does this: the modal dialog holds off the input, and
        /// the controls are only repainted.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            Repaint(this);
        }

        private static void Repaint(Control control)
        {
            control.Invalidate();
            foreach (Control child in control.Controls)
            {
                Repaint(child);
            }
        }

        #region ErrorChecking

        //Cycles through the controls and their children and collects the error messages
        private List<string> GetControlErrors(Control Item, List<string> ErrorList)
        {
            // Recursion stops at a BaseControl, so controls nested inside one are not checked.
            if (Item is BaseControl)
            {
                if (!((BaseControl)Item).Validated)
                {
                    ErrorList.Add(((BaseControl)Item).ErrorMessage);
                }
                return ErrorList;
            }
            else if (Item.Controls != null)
            {
                foreach (Control i in Item.Controls)
                {
                    ErrorList.AddRange(GetControlErrors(i, new List<string>()));
                }
                return ErrorList;
            }
            return new List<string>();
        }

        //If there is an errors report on it
        public void ShowValidateMessagesIfAny()
        {
            if (!HasErrors)
            {
                return;
            }

            string msg = "There is an issue with some of the values on this form:\n\n";

            // ErrorMessageList is read again here, walking the control tree a second time.
            foreach (string e in ErrorMessageList)
            {
                msg += e + "\n";
            }

            UI.ShowErrorDialog(msg);
        }

        #endregion ErrorChecking

        #region Events

        //Ensures colour changes
        private void FormControl_BackColorChanged(object sender, EventArgs e)
        {
            if (Helper.IsInDesignMode())
            {
                return;
            }
            // Replaces the default window colour with the theme colour at run time, while leaving
            // the designer unchanged.
            if (BackColor == SystemColors.Window)
            {
                BackColor = Style.MainColor;
            }
        }

        //Automatically gets controls to update their colour scheme when added
        private void FormControl_ControlAdded(object sender, ControlEventArgs e)
        {
            if (Helper.IsInDesignMode())
            {
                return;
            }
            // Every direct child is themed again whenever any control is added, not only the new
            // one.
            foreach (object i in Controls)
            {
                Cello.Theme.Style.ApplyTheme((Control)i);
            }
        }

        #endregion Events
    }
}
