using System.Drawing;

namespace Cello.Properties
{
    /// <summary>
    /// The images of the program. The image files are not part of the source, so each one is a
    /// blank placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        private static Image Blank(int size)
        {
            return new Bitmap(size, size);
        }

        internal static Image Add_Colour { get { return Blank(16); } }
        internal static Image Remove_Colour { get { return Blank(16); } }
        internal static Image Save_Colour { get { return Blank(16); } }
        internal static Image Edit_Colour { get { return Blank(16); } }
        internal static Image Up_Colour { get { return Blank(16); } }
        internal static Image Down_Colour { get { return Blank(16); } }
        internal static Image Info_Colour { get { return Blank(16); } }
        internal static Image cached_grey_48dp { get { return Blank(48); } }
        internal static Image customise { get { return Blank(16); } }
        internal static Image _28 { get { return Blank(25); } }
        internal static Image _29 { get { return Blank(25); } }
        internal static Image _30 { get { return Blank(25); } }
        internal static Image _31 { get { return Blank(25); } }
    }
}
