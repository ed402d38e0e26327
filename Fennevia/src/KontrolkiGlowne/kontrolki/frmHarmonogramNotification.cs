using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.kontrolki
{
    /// <summary>
    /// Small window in the lower right corner of the screen that tells how many schedule tasks
    /// are overdue and how many are due soon.
    /// </summary>
    public partial class frmHarmonogramNotification : KryptonForm
    {
        public frmHarmonogramNotification()
        {
            InitializeComponent();
            Rectangle obszar = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(obszar.Right - Width, obszar.Bottom - Height);
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Text with the placeholders %1% (overdue tasks) and %2% (tasks due soon).
        /// </summary>
        public string InfoText { get; set; }

        public void SetTexst(long offTime, long inTime)
        {
            labelInfo.Text = InfoText.Replace("%1%", offTime.ToString()).Replace("%2%", inTime.ToString());
        }
    }
}
