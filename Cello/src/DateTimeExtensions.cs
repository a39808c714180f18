/*
 * Formats a date as eight digits, year then month then day, with no separators.
 */
using System;

namespace Cello
{
    public static class DateTimeExtensions
    {
        public static string ToISOString(this DateTime Value)
        {
            return Value.ToString("yyyyMMdd");
        }
    }
}
