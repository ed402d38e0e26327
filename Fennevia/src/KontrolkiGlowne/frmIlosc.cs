using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// Asks how many rows a table command should add or duplicate.
    /// </summary>
    public partial class frmIlosc : KryptonForm
    {
        public frmIlosc()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
        }

        /// <summary>
        /// ilosc is the count offered first and, after OK, the count chosen. With showOptions the
        /// stored options "as new row" and "fill only empty cells" are offered too and saved on
        /// OK. Returns true only when the user confirms.
        /// </summary>
        public static bool SetIlosc(ref int ilosc, string opis, bool showOptions)
        {
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
            using (frmIlosc okno = new frmIlosc())
            {
                okno.labelOpis.Text = opis;
                okno.numericIlosc.Value = Math.Max(okno.numericIlosc.Minimum, Math.Min(okno.numericIlosc.Maximum, ilosc));
                okno.checkBoxAsNewRow.Visible = okno.checkBoxOnlyEmptyCell.Visible = showOptions;
                okno.checkBoxAsNewRow.Checked = ustawienia.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
                okno.checkBoxOnlyEmptyCell.Checked = ustawienia.GetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);
                if (okno.ShowDialog(Program.mainForm) != DialogResult.OK) return false;
                ilosc = Convert.ToInt32(okno.numericIlosc.Value);
                if (showOptions)
                {
                    ustawienia.SetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, okno.checkBoxAsNewRow.Checked);
                    ustawienia.SetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, okno.checkBoxOnlyEmptyCell.Checked);
                }
                return true;
            }
        }

        private void checkBoxAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // Filling only empty cells applies only when the rows are not added as new rows.
            checkBoxOnlyEmptyCell.Enabled = !checkBoxAsNewRow.Checked;
        }
    }
}
