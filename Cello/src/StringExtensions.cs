using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Cello
{
    /// <summary>
    /// Text helpers for bank files, messages and file names.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Keeps only the SWIFT character set (letters, digits, space, / - ? : ( ) . , ' + and line
        /// breaks) and, given a width, pads and cuts the text to it. Zeros pad on the left, as
        /// numbers do; any other pad character on the right.
        /// </summary>
        public static string SWIFT(this string Value, int Width = 0, char Pad = ' ')
        {
            string text = Regex.Replace(Value ?? string.Empty, @"[^A-Za-z0-9/\-?:().,'+ \r\n]", "");
            if (Width <= 0)
                return text;
            if (text.Length > Width)
                return text.Substring(0, Width);
            return Pad == '0' ? text.PadLeft(Width, Pad) : text.PadRight(Width, Pad);
        }

        public static string StringOrDefault(this string Value, string Default)
        {
            return string.IsNullOrWhiteSpace(Value) ? Default : Value;
        }

        /// <summary>
        /// Replaces each {Key} with its value.
        /// </summary>
        public static string ReplacePlaceholder(this string Value, Dictionary<string, string> Placeholders)
        {
            foreach (KeyValuePair<string, string> item in Placeholders)
            {
                Value = Value.Replace("{" + item.Key + "}", item.Value ?? string.Empty);
            }
            return Value;
        }

        /// <summary>
        /// Drops the characters that a file name cannot hold.
        /// </summary>
        public static string FileName(this string Value)
        {
            return new string(Value.Where(c => !Path.GetInvalidFileNameChars().Contains(c) && c != '\\' && c != '/').ToArray());
        }

        /// <summary>
        /// Cleans the file name part of a path, keeping its folder.
        /// </summary>
        public static string FilePath(this string Value)
        {
            int pos = Value.LastIndexOfAny(new char[] { '\\', '/' });
            return Value.Substring(0, pos + 1) + Value.Substring(pos + 1).FileName();
        }
    }
}
