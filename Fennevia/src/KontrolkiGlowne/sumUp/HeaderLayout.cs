using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// Column headings over the area sum-up panels of a table with areas: one heading per area
    /// panel that is set, read from the language section of the table.
    /// </summary>
    public partial class HeaderLayout : UserControl
    {
        private readonly ProtocolTableBase protocolTable;

        public HeaderLayout(ProtocolTableBase protocolTable)
        {
            InitializeComponent();
            this.protocolTable = protocolTable;
        }

        public SumUpForm Area1SumUpForm { set { SetArea(labelArea1, value); } }
        public SumUpForm Area2SumUpForm { set { SetArea(labelArea2, value); } }
        public SumUpForm Area3SumUpForm { set { SetArea(labelArea3, value); } }

        private void SetArea(Label label, SumUpForm form)
        {
            label.Text = Program.interfaceLang.ReadString(protocolTable.TypProtokolu.ToString() + "Form", form.getSettingsTag(), form.getSettingsTag());
            label.Visible = true;
        }
    }
}
