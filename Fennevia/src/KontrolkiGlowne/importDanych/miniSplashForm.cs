using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// A small "please wait" window over its owner while a long job runs on the same thread.
    /// </summary>
    public partial class miniSplashForm : KryptonForm
    {
        private static miniSplashForm okno;

        public miniSplashForm()
        {
            InitializeComponent();
        }

        public static void ShowSplasch(string tekst, IWin32Window owner)
        {
            HideSplasch();
            okno = new miniSplashForm();
            okno.labelText.Values.Text = tekst;
            okno.Show(owner);
            okno.Refresh();
        }

        public static void HideSplasch()
        {
            if (okno == null) return;
            okno.Close();
            okno = null;
        }
    }
}
