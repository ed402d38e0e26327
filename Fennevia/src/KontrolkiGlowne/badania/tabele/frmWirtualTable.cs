using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Shows one editable row, laid out like the table it belongs to, whose values fill the
    /// measurement points about to be added.
    /// </summary>
    public partial class frmWirtualTable : KryptonForm
    {
        public frmWirtualTable(DataGridView wzorzec, int count, Dictionary<string, object> pierwszyWiersz, ProtocolTableBase rodzic)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            labelCount.Values.Text = labelCount.Values.Text.Replace("%1%", count.ToString());
            Text = rodzic.ProtocolTitle;
            tabela.setWzorzec(wzorzec, pierwszyWiersz, rodzic);
        }

        /// <summary>
        /// The row as edited.
        /// </summary>
        public Dictionary<string, object> Wynik
        {
            get { return tabela.PierwszyWiersz; }
        }
    }
}
