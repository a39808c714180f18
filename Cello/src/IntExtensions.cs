using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// -1 is the blank value for integer IDs in this program.
    /// </summary>
    public static class IntExtensions
    {
        public static bool IsValueBlank(this int Value)
        {
            return Value == -1;

        }

        public static bool NotValueBlank(this int Value)
        {
            return !Value.IsValueBlank();

        }
    }
}
