// Stand-in for Explorer, the Windows shell that Fennevia's legal-acts menu starts on the acts' RTF
// file ("open in text editor") and with "/select,<file>" ("show file"); these machines lack it.
// A file opens in the program for its type (.rtf: WordPad.exe, the WordPad stand-in); with
// "/select," (or for another type) a window lists the file's folder with the file chosen.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Explorer
{
    static class ExplorerStandIn
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Explorer reads its whole command line as one path.
            string plik = string.Join(" ", args);
            bool wybierz = plik.StartsWith("/select,", StringComparison.OrdinalIgnoreCase);
            if (wybierz) plik = plik.Substring("/select,".Length);
            if (!wybierz && Path.GetExtension(plik).ToLowerInvariant() == ".rtf")
            {
                Process.Start("WordPad.exe", "\"" + plik + "\"");
                return;
            }
            string folder = Directory.Exists(plik) && !wybierz ? plik : Path.GetDirectoryName(Path.GetFullPath(plik));
            ListView lista = new ListView { Dock = DockStyle.Fill, View = View.List, HideSelection = false };
            foreach (string wpis in Directory.GetFileSystemEntries(folder))
            {
                ListViewItem pozycja = lista.Items.Add(Path.GetFileName(wpis));
                pozycja.Selected = pozycja.Focused = wpis == Path.GetFullPath(plik);
            }
            Form okno = new Form { Text = folder + " - Explorer", Width = 600, Height = 400 };
            okno.Controls.Add(lista);
            Application.Run(okno);
        }
    }
}
