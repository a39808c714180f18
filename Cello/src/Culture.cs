using System.Globalization;
using System.Threading;

namespace Cello
{
    public static class Culture
    {
        /// <summary>
        /// Dates are read and shown day first (dd/MM/yyyy) whatever the machine's settings.
        /// </summary>
        public static void SetDateCulture()
        {
            CultureInfo culture = new CultureInfo("en-GB");
            Thread.CurrentThread.CurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }
    }
}
