using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Drop-down list under a cell: shows the table's Value column and returns the Key of the chosen row.
    /// </summary>
    public partial class comboBoxForm : KryptonForm
    {
        /// <summary>
        /// Returns the Key of the chosen row, or null when cancelled (Esc, a click outside the list).
        /// An empty rectangle centres the list on the owner.
        /// </summary>
        public static string ShowComboBoxForm(IWin32Window owner, Rectangle rect, DataTable table, string current)
        {
            using (comboBoxForm okno = new comboBoxForm())
            {
                if (!rect.IsEmpty)
                {
                    okno.StartPosition = FormStartPosition.Manual;
                    okno.Location = new Point(rect.Left, rect.Bottom);
                    okno.Width = Math.Max(okno.Width, rect.Width);
                }
                okno.listBoxWartosci.DisplayMember = "Value";
                okno.listBoxWartosci.DataSource = table;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i]["Key"].ToString() == current)
                    {
                        okno.listBoxWartosci.SelectedIndex = i;
                    }
                }
                if (okno.ShowDialog(owner) == DialogResult.OK && okno.listBoxWartosci.SelectedIndex >= 0)
                {
                    return table.Rows[okno.listBoxWartosci.SelectedIndex]["Key"].ToString();
                }
            }
            return null;
        }

        public comboBoxForm()
        {
            InitializeComponent();
        }

        private void listBoxWartosci_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void listBoxWartosci_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void comboBoxForm_Deactivate(object sender, EventArgs e)
        {
            if (this.DialogResult == DialogResult.None)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
