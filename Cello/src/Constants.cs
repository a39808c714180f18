/*
 * Shared ARGB colours for list rows and a format string for messages. The static readonly colours
 * are built once when the class is first used.
 */
using System.Drawing;

namespace Cello
{
    /// <summary>
    /// Row colours of the lists and shared messages.
    /// </summary>
    public static class Constants
    {
        public static readonly Color ActiveColour = Color.FromArgb(221, 255, 221);
        public static readonly Color WarningColour = Color.FromArgb(255, 235, 156);
        public static readonly Color ExpiredColour = Color.FromArgb(255, 199, 206);
        public static readonly Color ExpiredTextColour = Color.FromArgb(156, 0, 6);
        public static readonly Color RequiredColour = Color.FromArgb(255, 221, 221);
        public static readonly Color NotActiveColour = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// {0} is filled through string.Format, so the text must keep exactly that one placeholder.
        /// </summary>
        public const string ERROR_NO_EMAIL = "{0}: An e-mail address is needed.";
    }
}
