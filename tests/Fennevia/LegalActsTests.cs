using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fennevia;
using Fennevia.KontrolkiGlowne.definitinControl;
using Xunit;

namespace Tests.Fennevia
{
    /// <summary>
    /// The legal-acts window's change button, through the WordPad stand-in (stubs/WordPad) that
    /// the program starts by name; a user's keys come from xdotool.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class LegalActsTests
    {
        static string Tekst(frmAktyPrawnePreview okno)
        {
            return ((Control)typeof(frmAktyPrawnePreview).GetField("kryptonRichTextBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno)).Text;
        }

        [Fact]
        public void LegalActsChangedInWordPadShowAgain()
        {
            StartTests.Start();
            // As Program.Main does: the program's folder, with the stand-in, on the PATH.
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(typeof(Program).Assembly.Location) + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string plik = Path.Combine(Path.GetTempPath(), "akty-test.dsf2");
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            // xdotool ends on an X error when a window closes while it searches: the user tries again,
            // and closes the stand-in when every try fails, so the change button's wait ends.
            using (Process uzytkownik = Process.Start("sh", "-c \"for i in $(seq 20); do xdotool search --sync --name ' - WordPad$' windowfocus --sync type --args 1 'Ustawa testowa' key alt+F4 && exit 0; sleep 0.5; done; pkill -f WordPadStandIn.exe; exit 1\""))
            using (frmAktyPrawnePreview okno = new frmAktyPrawnePreview())
            {
                okno.Show();
                typeof(frmAktyPrawnePreview).GetMethod("buttonChange_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { null, EventArgs.Empty });
                Assert.True(uzytkownik.WaitForExit(5000));
                Assert.Contains("Ustawa testowa", Tekst(okno));
                typeof(frmAktyPrawnePreview).GetMethod("buttonClose_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { null, EventArgs.Empty });
            }
            using (frmAktyPrawnePreview okno = new frmAktyPrawnePreview())
                Assert.Contains("Ustawa testowa", Tekst(okno));
            Program.protokol.Close(false);
            Program.protokol = null;
            StartTests.End();
        }
    }
}
