using System.Drawing;
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello.Theme
{
    /// <summary>
    /// Colours and fonts of the program. The main colour can be changed in the settings.
    /// </summary>
    public static class Style
    {
        public static Color MainColor { get; private set; } = Color.White;
        public static Color MainForeColor { get; private set; } = Color.Black;
        public static Color HighLightColor { get; private set; } = Color.FromArgb(0, 114, 198);
        public static Color ActiveColour { get; private set; } = Color.FromArgb(255, 255, 225);
        public static Color InActiveColour { get; private set; } = Color.White;
        public static Color HighlightInActiveColour { get; private set; } = Color.FromArgb(232, 242, 252);
        public static Color WarningColour { get; private set; } = Color.FromArgb(255, 221, 221);
        public static Color ReadOnlyColour { get; private set; } = Color.FromArgb(240, 240, 240);
        // Mono draws a button caption only when the line fits 8 pixels inside the button, so the
        // 23 pixel buttons take 9 point there.
        public static Font MainFont { get; private set; } = new Font("Segoe UI", System.Type.GetType("Mono.Runtime") == null ? 9.75F : 9F);
        public static Font MainFontSmall { get; private set; } = new Font("Segoe UI", 8.25F);

        /// <summary>
        /// Takes the main colour from the "DefaultColour" setting when one is set.
        /// </summary>
        public static void SetFromDatabase()
        {
            Color colour = Setting.Global.GetFieldAsColor("DefaultColour", MainColor);
            if (!colour.IsEmpty && colour.A != 0)
                MainColor = colour;
        }

        /// <summary>
        /// Buttons follow the theme's font and colours.
        /// </summary>
        public static void ApplyTheme(Control control)
        {
            if (control is ButtonControl)
            {
                control.Font = MainFont;
                control.ForeColor = MainForeColor;
                control.BackColor = MainColor;
            }
        }
    }
}
