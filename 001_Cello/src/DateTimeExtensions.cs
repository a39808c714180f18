using System;

namespace Cello
{
    public static class DateTimeExtensions
    {
        public static string ToISOString(this DateTime Value)
        {
            return Value.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
