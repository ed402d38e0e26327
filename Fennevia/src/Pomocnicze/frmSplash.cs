using System.Windows.Forms;

namespace Fennevia.Pomocnicze
{
    /// <summary>
    /// Shown from its construction while the program starts; Program.Main closes it.
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            labelProgram.Text = Application.ProductName + " " + Application.ProductVersion;
            Show();
            Refresh();
        }
    }
}
