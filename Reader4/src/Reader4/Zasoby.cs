/*
 * Each loader opens the named manifest resource stream of this assembly and gives null when there
 * is none. loadXML and LoadImage read the whole stream and close it. laodFile and
 * extractBinaryFile return readers that hold the open stream, so the caller has to dispose them.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Reader4
{
    /// <summary>
    /// Reads the resources embedded in this assembly under their full names ("Reader4.…").
    /// A missing resource gives null.
    /// </summary>
    internal static class Zasoby
    {
        private static Assembly assembly = typeof(Zasoby).Assembly;

        /// <summary>Names of the resources that start with the prefix.</summary>
        internal static string[] LoadElementList(string prefix)
        {
            return assembly.GetManifestResourceNames().Where(n => n.StartsWith(prefix)).ToArray();
        }

        internal static XmlDocument loadXML(string nazwa)
        {
            Stream str = assembly.GetManifestResourceStream(nazwa);
            if (str == null)
                return null;
            XmlDocument xml = new XmlDocument();
            using (str)
                xml.Load(str);
            return xml;
        }

        internal static Image LoadImage(string nazwa)
        {
            Stream str = assembly.GetManifestResourceStream(nazwa);
            if (str == null)
                return null;
            using (str)
                return new Bitmap(Image.FromStream(str));
        }

        internal static StreamReader laodFile(string nazwa)
        {
            Stream str = assembly.GetManifestResourceStream(nazwa);
            return str == null ? null : new StreamReader(str);
        }

        internal static BinaryReader extractBinaryFile(string nazwa)
        {
            Stream str = assembly.GetManifestResourceStream(nazwa);
            return str == null ? null : new BinaryReader(str);
        }
    }
}
