// Stand-in for a third-party popup control no registry serves: a drop-down that hosts any
// control, shown with Show(Point) and closed by a click elsewhere.
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            Padding = Padding.Empty;
            Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
        }
    }
}
