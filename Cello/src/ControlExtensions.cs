/*
 * Flattens a Windows Forms control tree into one list: the public Children extension hands off to
 * a private walk that recurses into every nested Controls collection.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{
    public static class ControlExtensions
    {
        public static List<Control> Children(this Control _control)
        {
            return GetChildren(_control);
        }

        private static List<Control> GetChildren(this Control _control)
        {
            List<Control> children = new List<Control>();

            // Depth-first pre-order: each child is added before its own descendants, and the
            // starting control itself is never in the list.
            foreach (Control child in _control.Controls)
            {
                children.Add(child);

                // Recursively get children
                if (child.HasChildren)
                {
                    children.AddRange(GetChildren(child));
                }
            }

            return children;
        }
    }
}
