/*
 * Holds the prompt text asking to reset the names to this industry's defaults.
 */
using System.Windows.Forms;
using Cello.StandardControls;

namespace Cello
{
    public partial class SettingsCustomNamesControl :UserControl
    {
        private static string SETTOINDUSTRYDEFAULTS = "Would you like to reset the names to defaults for this industry?";
    }
}
