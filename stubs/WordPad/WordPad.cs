// Stand-in for WordPad, the host program that Fennevia starts on the legal-acts RTF file
// (Process.Start("WordPad.exe", file), from the main window and the legal-acts window); these
// machines lack it. It opens the RTF file named by its argument in a rich-text box and writes it
// back when the user saves it (File > Save, Ctrl+S) or closes the window after a change.
using System;
using System.IO;
using System.Windows.Forms;

namespace WordPad
{
    public class WordPadForm : Form
    {
        private readonly string plik;
        private readonly RichTextBox tekst = new RichTextBox { Dock = DockStyle.Fill };

        public WordPadForm(string plik)
        {
            this.plik = plik;
            Text = Path.GetFileName(plik) + " - WordPad";
            Width = 700;
            Height = 500;
            ToolStripMenuItem menu = new ToolStripMenuItem("&File");
            menu.DropDownItems.Add(new ToolStripMenuItem("&Save", null, (s, e) => Zapisz()) { ShortcutKeyDisplayString = "Ctrl+S" });
            menu.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()) { ShortcutKeyDisplayString = "Alt+F4" });
            MenuStrip pasek = new MenuStrip();
            pasek.Items.Add(menu);
            Controls.Add(tekst);
            Controls.Add(pasek);
            MainMenuStrip = pasek;
            // An empty file is an empty document (LoadFile refuses it).
            if (File.Exists(plik) && new FileInfo(plik).Length > 0)
                tekst.LoadFile(plik);
            tekst.Modified = false;
        }

        private void Zapisz()
        {
            tekst.SaveFile(plik);
            tekst.Modified = false;
        }

        // The menu's keys, taken here: under Mono the rich-text box passes them to no menu item.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.S))
                Zapisz();
            else if (keyData == (Keys.Alt | Keys.F4))
                Close();
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (tekst.Modified)
                Zapisz();
            base.OnFormClosing(e);
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // A path with spaces passed unquoted arrives in parts.
            Application.Run(new WordPadForm(string.Join(" ", args)));
        }
    }
}
