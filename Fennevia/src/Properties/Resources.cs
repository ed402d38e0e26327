/*
 * Exposes named bitmaps from the assembly's Fennevia.Properties.Resources resource set through one
 * shared ResourceManager. Each property passes its own name to Obraz.
 */
using System.Drawing;
using System.Resources;

namespace Fennevia.Properties
{
    /// <summary>
    /// The program's images from Resources.resx. Their art is missing, so each is a blank
    /// placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name, or every lookup fails.
        /// </summary>
        private static ResourceManager manager = new ResourceManager("Fennevia.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap Obraz(string nazwa)
        {
            // GetObject returns null for a name that is not in the set, so the property then
            // returns null. A non-image stored under that name throws InvalidCastException on the
            // cast. Nothing is cached here, so each property read performs a new lookup.
            return (Bitmap)manager.GetObject(nazwa);
        }

        /// <summary>
        /// The string passed must equal the resource key exactly; a typo yields null rather than a
        /// compile error.
        /// </summary>
        internal static Bitmap add_16 { get { return Obraz("add_16"); } }
        internal static Bitmap add_32 { get { return Obraz("add_32"); } }
        internal static Bitmap Calc { get { return Obraz("Calc"); } }
        internal static Bitmap close_16 { get { return Obraz("close_16"); } }
        internal static Bitmap close_32 { get { return Obraz("close_32"); } }
        internal static Bitmap convert2 { get { return Obraz("convert2"); } }
        internal static Bitmap default_16 { get { return Obraz("default_16"); } }
        internal static Bitmap defaultLogo { get { return Obraz("defaultLogo"); } }
        internal static Bitmap delete_16 { get { return Obraz("delete_16"); } }
        internal static Bitmap delete_32 { get { return Obraz("delete_32"); } }
        internal static Bitmap edit_16 { get { return Obraz("edit_16"); } }
        internal static Bitmap edit_32 { get { return Obraz("edit_32"); } }
        internal static Bitmap i_16 { get { return Obraz("i_16"); } }
        internal static Bitmap Importer3 { get { return Obraz("Importer3"); } }
        internal static Bitmap ok_16 { get { return Obraz("ok_16"); } }
        internal static Bitmap ok_32 { get { return Obraz("ok_32"); } }
        internal static Bitmap options_16 { get { return Obraz("options_16"); } }
    }
}
