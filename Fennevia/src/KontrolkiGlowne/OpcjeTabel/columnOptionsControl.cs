/*
 * Shows one ColumnSetup in a grid of inputs and writes the edits back into that same object. The
 * constructor copies each option into its input, converting or clamping where the ranges differ,
 * and only then hooks the change handlers. After that, any edit sets modify and calls the owner's
 * callback. Nothing is written back until GetOpcje is called.
 */
using System;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;
using SharedTools;

namespace Fennevia.KontrolkiGlowne.OpcjeTabel
{
    /// <summary>
    /// Edits the options of one table column: caption, hint, width, visibility, printing, the
    /// prefix of its unit and the decimals shown.
    /// </summary>
    public partial class columnOptionsControl : UserControl
    {
        /// <summary>
        /// Callback type through which the owner hears of an edit; Changed always passes true.
        /// </summary>
        public delegate void delefatChangeModify(bool modify);

        /// <summary>
        /// True once the user changed anything.
        /// </summary>
        public bool modify;

        /// <summary>
        /// The instance passed in; GetOpcje overwrites its fields and returns it, so the caller's
        /// object is changed too.
        /// </summary>
        private readonly ColumnSetup opcje;
        private readonly delefatChangeModify onModify;

        public columnOptionsControl(ColumnSetup opcje, delefatChangeModify onModify)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.opcje = opcje;
            textBoxText.Text = opcje.text;
            textBoxHint.Text = opcje.hint;
            // Assigning a value outside Minimum..Maximum throws, so the stored width is clamped
            // first: 2500 becomes 2000, and a negative width becomes 0.
            numericWidth.Value = Math.Max(numericWidth.Minimum, Math.Min(numericWidth.Maximum, opcje.width));
            checkBoxVisible.Checked = opcje.visible;
            checkBoxPrint.Checked = opcje.print;
            checkBoxPrintLegend.Checked = opcje.printLegend;
            comboBoxPrefix.DataSource = Enum.GetValues(typeof(EnumPrefix));
            comboBoxPrefix.SelectedItem = opcje.prefix;
            comboBoxPrefix.Enabled = opcje.unit != EnumUnit.NaN;
            // Decimals are counted after the last dot of the round pattern: "0.00" has length 4
            // and its dot at 1, so 4 - 1 - 1 = 2; "0" or null gives 0.
            int kropka = opcje.round == null ? -1 : opcje.round.LastIndexOf('.');
            numericDecimals.Value = kropka < 0 ? 0 : opcje.round.Length - kropka - 1;
            numericDecimals.Enabled = opcje.typ == ColumnSetup.EnumTypKolumny.Value || opcje.typ == ColumnSetup.EnumTypKolumny.OnlyValue;
            // Handlers go on after loading, so only the user's changes count.
            foreach (Control control in new Control[] { textBoxText, textBoxHint, numericWidth, checkBoxVisible, checkBoxPrint, checkBoxPrintLegend, comboBoxPrefix, numericDecimals })
                control.TextChanged += Changed;
            checkBoxVisible.CheckedChanged += Changed;
            checkBoxPrint.CheckedChanged += Changed;
            checkBoxPrintLegend.CheckedChanged += Changed;
            comboBoxPrefix.SelectedIndexChanged += Changed;
            this.onModify = onModify;
        }

        private void Changed(object sender, EventArgs e)
        {
            // The flag is never reset here, so it stays true for the life of the control.
            modify = true;
            onModify(true);
        }

        /// <summary>
        /// The column's options with the edits applied.
        /// </summary>
        public ColumnSetup GetOpcje()
        {
            opcje.text = textBoxText.Text;
            opcje.hint = textBoxHint.Text;
            opcje.width = (int)numericWidth.Value;
            opcje.visible = checkBoxVisible.Checked;
            opcje.print = checkBoxPrint.Checked;
            opcje.printLegend = checkBoxPrintLegend.Checked;
            opcje.prefix = (EnumPrefix)comboBoxPrefix.SelectedItem;
            if (numericDecimals.Enabled)
                opcje.round = numericDecimals.Value == 0 ? "0" : "0." + new string('0', (int)numericDecimals.Value);
            return opcje;
        }
    }
}
