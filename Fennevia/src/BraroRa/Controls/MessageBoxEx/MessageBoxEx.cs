using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace BraroRa.Controls.MessageBoxEx
{
    /// <summary>
    /// Message box in the program's palette, owned by the given window.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return KryptonMessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
