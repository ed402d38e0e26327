using System.Drawing;

namespace Reader4.Properties
{
    /// <summary>
    /// Button images of the name-list editor; the art is missing, so they are blank.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap add_16 { get { return new Bitmap(16, 16); } }
        internal static Bitmap edit_16 { get { return new Bitmap(16, 16); } }
        internal static Bitmap delete_16 { get { return new Bitmap(16, 16); } }
    }
}
