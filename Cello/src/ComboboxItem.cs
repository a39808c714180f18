/*
 * Pairs display text with a value, and ToString returns Text for list controls.
 */
using System.Windows.Forms;

namespace Cello
{
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
