// Stand-in for a third-party rich tool-tip control no registry serves: a panel that shows a
// help text, and the help texts it is given.
using System.Drawing;
using System.Windows.Forms;

namespace Reader4Helper
{
    public class SuperToolTip : UserControl
    {
        public SuperToolTip(string text)
        {
            Label label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Padding = new Padding(8) };
            Controls.Add(label);
            BackColor = SystemColors.Info;
            Size = label.GetPreferredSize(new Size(400, 0));
        }
    }

    public static class Helper
    {
        public const string ChartNavigationHelp =
            "Mouse wheel: zoom in and out\n" +
            "Left button drag: zoom to the selected area\n" +
            "Middle button drag (or Shift + left): pan\n" +
            "Right button: menu (copy, save image, print, undo zoom)\n" +
            "Double click on a point: show its value";
    }
}
