using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Pomocnicze;

namespace Fennevia.About
{
    /// <summary>
    /// The about box (program, version, registration data) and the update entry points. No update
    /// server is reachable from this program, so the installed version counts as the newest.
    /// </summary>
    public partial class About : KryptonForm
    {
        public enum Programs
        {
            PomiaryCzasu,
            Fennevia
        }

        private Napisy teksty;

        public About(string lang, Programs program, string version, string info)
        {
            InitializeComponent();
            teksty = new Napisy(langSource.PathToLangXML(lang), "Settings", true, false);
            Text = Tekst("Title");
            buttonOk.Values.Text = Tekst("buttonOk");
            labelInfo.Text = Application.ProductName + " " + version + "\n\n" + info;
        }

        private string Tekst(string klucz)
        {
            return teksty.ReadString(Name, klucz, klucz);
        }

        public static void RunFrmAbout(string lang, Programs program, string version, string info)
        {
            using (About okno = new About(lang, program, version, info))
            {
                okno.ShowDialog();
            }
        }

        /// <summary>
        /// Calls newVersionFound only when a newer version is known; none is.
        /// </summary>
        public static void CheckExistsNewWersion(Programs program, string version, string lang, Action newVersionFound)
        {
        }

        /// <summary>
        /// Says that the installed version is current; true would mean an update is being
        /// installed and the program must close.
        /// </summary>
        public static bool RunFrmUpdate(string lang, Programs program, string version)
        {
            Napisy teksty = new Napisy(langSource.PathToLangXML(lang), "Settings", true, false);
            KryptonMessageBox.Show(teksty.ReadString("About", "VersionIsCurrent", "VersionIsCurrent") + " " + version, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }
    }
}
