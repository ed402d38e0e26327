// Stand-in for the schematic editor's import library, which no registry serves. It does not
// render the diagram of an SS2 project (the editor's renderer): its preview is a card naming the
// project file, so the gallery and the printout show the attachment.
using System.Drawing;
using System.IO;

namespace Schematic2Import
{
    public class Import
    {
        private readonly string plik;

        public Import(string ss2File)
        {
            if (!File.Exists(ss2File))
                throw new FileNotFoundException(ss2File);
            plik = ss2File;
        }

        public Image DiagramPreview
        {
            get
            {
                Bitmap preview = new Bitmap(320, 240);
                using (Graphics g = Graphics.FromImage(preview))
                using (Font font = new Font(FontFamily.GenericSansSerif, 12f))
                {
                    g.Clear(Color.White);
                    g.DrawRectangle(Pens.Gray, 0, 0, preview.Width - 1, preview.Height - 1);
                    g.DrawString(Path.GetFileNameWithoutExtension(plik) + "\n" + new FileInfo(plik).Length + " B", font, Brushes.Black, new RectangleF(10, 10, 300, 220));
                }
                return preview;
            }
        }
    }
}
