// Stand-in for the Krypton control suite (a third-party suite that no registry serves): message box and task
// dialog, shown with the standard WinForms MessageBox and a plain Form.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>A command of a task dialog: clicking it in the dialog closes the dialog with its DialogResult.</summary>
    public class KryptonTaskDialogCommand : Component
    {
        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public DialogResult DialogResult { get; set; }

        public event EventHandler Execute;

        public void PerformExecute()
        {
            if (Execute != null) Execute(this, EventArgs.Empty);
        }
    }

    /// <summary>A dialog with an instruction, a text, command buttons and the common buttons.</summary>
    public class KryptonTaskDialog : Component
    {
        public KryptonTaskDialog() { CommandButtons = new KryptonCollection<KryptonTaskDialogCommand>(); }

        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// The stub's ShowDialog never reads Icon, so its dialog shows no icon, unlike Krypton's
        /// task dialog, which displays the icon set here.
        /// </summary>
        public MessageBoxIcon Icon { get; set; }
        public TaskDialogButtons CommonButtons { get; set; }
        public KryptonCollection<KryptonTaskDialogCommand> CommandButtons { get; private set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (Form f = new Form())
            {
                f.Text = WindowTitle;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                f.AutoSize = true;
                f.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FlowLayoutPanel body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10), WrapContents = false };
                Label instruction = new Label { Text = MainInstruction, AutoSize = true, MaximumSize = new Size(420, 0) };
                instruction.Font = new Font(instruction.Font.FontFamily, instruction.Font.Size + 2, FontStyle.Bold);
                body.Controls.Add(instruction);
                body.Controls.Add(new Label { Text = Content, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 6, 3, 10) });
                foreach (KryptonTaskDialogCommand c in CommandButtons)
                {
                    Button b = new Button { Text = c.Text + (string.IsNullOrEmpty(c.ExtraText) ? "" : "\n" + c.ExtraText), Image = c.Image, DialogResult = c.DialogResult };
                    b.TextImageRelation = TextImageRelation.ImageBeforeText;
                    b.TextAlign = ContentAlignment.MiddleLeft;
                    b.Size = new Size(420, 44);
                    body.Controls.Add(b);
                }
                // Only Yes and Cancel get buttons here, since this stub's TaskDialogButtons has
                // only those two flags; Krypton's own enum also offers OK, No, Retry and Close.
                if ((CommonButtons & TaskDialogButtons.Yes) != 0)
                    body.Controls.Add(new Button { Text = "Yes", DialogResult = DialogResult.Yes, Anchor = AnchorStyles.Right });
                if ((CommonButtons & TaskDialogButtons.Cancel) != 0)
                    body.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right });
                f.Controls.Add(body);
                return f.ShowDialog(owner);
            }
        }
    }

    /// <summary>Only its nested MessageButton is used by the program.</summary>
    public class VisualTaskDialog : Form
    {
        public class MessageButton : KryptonButton
        {
            public bool IgnoreAltF4 { get; set; }
        }
    }
}
