using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edits a title row: its title, its symbol and, where the table has them, the general
    /// conditions that the title hands on to its rows.
    /// </summary>
    public partial class frmEditTitleRow : KryptonForm
    {
        private warunkiOgolne warunki;

        public frmEditTitleRow()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Returns the title row's fields, or null when cancelled.
        /// </summary>
        public static Dictionary<string, object> EditTitle(string title, string symbol, ProtocolTableBase protocolTable, warunkiOgolne warunkiOgolne)
        {
            using (frmEditTitleRow form = new frmEditTitleRow())
            {
                form.Text = protocolTable.ProtocolTitle;
                form.textBoxTitle.Text = title;
                form.textBoxSymbol.Text = symbol;
                if (warunkiOgolne != null)
                {
                    form.warunki = (warunkiOgolne)warunkiOgolne.Clone();
                    form.warunki.Dock = DockStyle.Fill;
                    form.panelWarunki.Controls.Add(form.warunki);
                }
                if (form.ShowDialog(Program.mainForm) != DialogResult.OK)
                    return null;
                Dictionary<string, object> warunkiValue = form.warunki == null ? null : form.warunki.GetValue();
                Dictionary<string, object> result = warunkiValue == null ? new Dictionary<string, object>() : new Dictionary<string, object>(warunkiValue);
                result[protocolTable.SpecyficzneKolumny.ColumnTitleText] = form.textBoxTitle.Text;
                result[protocolTable.SpecyficzneKolumny.ColumnSymbol] = form.textBoxSymbol.Text;
                return result;
            }
        }
    }
}
