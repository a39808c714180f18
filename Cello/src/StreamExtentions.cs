using System.IO;
using System.Text;

namespace Cello
{
    public static class StreamExtentions
    {
        /// <summary>
        /// Reads the file name of a dropped file's group descriptor: the text that starts at byte
        /// 76 and ends at the first null character.
        /// </summary>
        public static string BuildString(this Stream Value)
        {
            StringBuilder text = new StringBuilder();
            Value.Seek(76, SeekOrigin.Begin);
            int c;
            while ((c = Value.ReadByte()) > 0)
            {
                text.Append((char)c);
            }
            return text.ToString();
        }
    }
}
