namespace Cello
{
    /// <summary>
    /// Money formats for screens and bank files.
    /// </summary>
    public static class DecimalExtensions
    {
        public static string ToCurrency(this decimal Value)
        {
            return Value.ToString("#,##0.00");
        }

        public static string ToFormatString(this decimal Value)
        {
            return Value.ToString("#,##0.00");
        }

        /// <summary>
        /// Formats and right-aligns the value in a field of the given width, padded with zeros
        /// when ZeroPad is set.
        /// </summary>
        public static string ToFormatString(this decimal Value, string Format, int Width, bool ZeroPad = false)
        {
            return Value.ToString(Format).PadLeft(Width, ZeroPad ? '0' : ' ');
        }
    }
}
