/*
 * Loads, edits and saves several option tabs of the options form: protocol numbering, the data
 * folder with a factory reset, label sheet dimensions, interface switches and the print style.
 * Each tab follows one pattern: a loader fills the controls from the stored settings and then
 * clears that tab's modified flag, change handlers return while isSuspend is set and otherwise
 * raise the flag and call isModified, and a saver writes back only when its flag is set. The data
 * folder change and the factory reset set mustRestart. The settings object behind
 * Program.bazaDanych.userProgramSetting is shared by all tabs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;

namespace Fennevia {
    public partial class frmProgramOptions : KryptonForm {
        /// <summary>
        /// Raised by adminChanged and cleared by LoadAdminTab; SaveAdminTab re-reads the folder
        /// choice only while it is true.
        /// </summary>
        private Boolean _AdminPageModify;
        private Boolean _EtykietyPageModify;
        /// <summary>
        /// Set only after the user confirms in buttonRestoreFabricalSetting_Click; SaveAdminTab
        /// acts on it whatever _AdminPageModify holds.
        /// </summary>
        private Boolean restoreFabricalSetting;

        /// <summary>
        /// Unlike the plain flags, every assignment calls isModified, including the false written
        /// at the end of LoadPrintStylePage.
        /// </summary>
        private Boolean PrintStylePageModify {
            get { return _PrintStylePageModify; }
            set {
                _PrintStylePageModify = value;
                isModified();
            }
        }

        #region Protocol numeration
        /// <summary>
        /// The mask in the order the three groups stand on screen, e.g. "%%%2%%% - %%%1%%% - %%%3%%%".
        /// </summary>
        private String GetNumberStructure() {
            // One entry per child of the panel, in child-index order, which the arrow and default
            // buttons change through SetChildIndex; any child that is neither Group1 nor Group2
            // yields the third-group token.
            String[] czesci = new String[NumberLayoutPanel.Controls.Count];
            for (Int32 i = 0; i < czesci.Length; i++) {
                Control grupa = NumberLayoutPanel.Controls[i];
                czesci[i] = grupa == Group1 ? "%%%1%%%" : grupa == Group2 ? "%%%2%%%" : "%%%3%%%";
            }
            return String.Join(" - ", czesci);
        }

        /// <summary>
        /// Shows the number the next protocol gets with the settings on screen.
        /// </summary>
        private void GenerateExample() {
            // classProtokol builds the number from the mask, the prefix box text and the counter's
            // value passed as a string.
            labelNumberExample.Text = classProtokol.GenerujNowyNumerProtokolu(GetNumberStructure(), textBoxPrzedrostek.Text, numericNumber.Value.ToString());
        }

        private void numerationChanged(Object sender, EventArgs e) {
            // While isSuspend is set, values written by code are not counted as user edits.
            if (isSuspend) return;
            protocolNumberIsModify = true;
            GenerateExample();
        }

        /// <summary>
        /// Moves the group of the clicked arrow one place to the left (Up) or right (Down).
        /// </summary>
        private void buttonUpDown_Click(Object sender, EventArgs e) {
            // Arrows 1 and 2 pick their own group; any other sender falls through to Group3. The
            // cast lets both branches of the conditional share the Control type.
            Control grupa = (sender == buttonUp1 || sender == buttonDown1) ? Group1 : (sender == buttonUp2 || sender == buttonDown2) ? (Control)Group2 : Group3;
            // Up means one place left (-1) and Down one place right (+1). Example: with Group3 at
            // index 2, its Up arrow gives 1; SetChildIndex puts it there and the group that held
            // index 1 moves to 2.
            Int32 index = NumberLayoutPanel.Controls.GetChildIndex(grupa) + ((sender == buttonUp1 || sender == buttonUp2 || sender == buttonUp3) ? -1 : 1);
            // At either end the click is ignored and no change is reported.
            if (index < 0 || index >= NumberLayoutPanel.Controls.Count) return;
            NumberLayoutPanel.Controls.SetChildIndex(grupa, index);
            numerationChanged(sender, e);
        }

        private void buttonDefaultStructure_Click(Object sender, EventArgs e) {
            // Setting indexes 0, 1, 2 in this order gives Group1, Group2, Group3 from any starting
            // arrangement of the three groups.
            NumberLayoutPanel.Controls.SetChildIndex(Group1, 0);
            NumberLayoutPanel.Controls.SetChildIndex(Group2, 1);
            NumberLayoutPanel.Controls.SetChildIndex(Group3, 2);
            numerationChanged(sender, e);
        }

        private void autoSaveChanged(Object sender, EventArgs e) {
            // The interval box follows the checkbox before the suspend check, so it is right even
            // while the tab is being filled.
            numericUpDownAutoSaveInterval.Enabled = checkBoxUseAutoSave1.Checked;
            if (isSuspend) return;
            _useAutoSaveModify = true;
            isModified();
        }
        #endregion

        #region Administration
        /// <summary>
        /// The data folder is the private (current user) one, the public one or, with the manual
        /// box checked, the folder typed in.
        /// </summary>
        private void LoadAdminTab() {
            String katalog = Program.adminProgramSetting.DataLocation;
            // Private is chosen only on an exact string match with the current user's folder.
            radioButtonPrivateData.Checked = katalog == ApplicationDataAndAccesInSystem.CurrentUserDataDirectory;
            radioButtonPublicData.Checked = !radioButtonPrivateData.Checked;
            // Manual is checked last, and only when the folder matches neither the user folder nor
            // the public folder.
            radioButtonManualPath.Checked = !radioButtonPrivateData.Checked && katalog != ApplicationDataAndAccesInSystem.CurrentPublicDataDirectory;
            textBoxManualPath.Text = radioButtonManualPath.Checked ? katalog : "";
            textBoxManualPath.Enabled = radioButtonManualPath.Checked;
            // Cleared after the assignments above, which may fire adminChanged.
            _AdminPageModify = false;
        }

        /// <summary>
        /// A new data folder, or the factory settings, take effect after a restart.
        /// </summary>
        private void SaveAdminTab() {
            if (_AdminPageModify) {
                // Starting value: the user folder when that radio is checked, otherwise the public
                // folder.
                String katalog = radioButtonPrivateData.Checked ? ApplicationDataAndAccesInSystem.CurrentUserDataDirectory : ApplicationDataAndAccesInSystem.CurrentPublicDataDirectory;
                if (radioButtonManualPath.Checked) {
                    // Checked before the separator is appended, so an empty box is refused.
                    katalog = textBoxManualPath.Text.TrimEnd('\\');
                    // A refused folder brings an error and falls back to the stored folder, so the
                    // comparison below finds no change and no restart is asked for.
                    if (!ApplicationDataAndAccesInSystem.CanUseThisDirectoryToSaveUserProjectFile(katalog)) {
                        KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "wrongDataPath", "wrongDataPath"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        katalog = Program.adminProgramSetting.DataLocation;
                    } else {
                        // Trimming first keeps a single trailing separator: "D:\Pomiary\" becomes
                        // "D:\Pomiary" for the check and "D:\Pomiary\" when stored.
                        katalog += "\\";
                    }
                }
                // Only a folder that actually differs is stored and needs a restart.
                if (katalog != Program.adminProgramSetting.DataLocation) {
                    Program.adminProgramSetting.DataLocation = katalog;
                    mustRestart = true;
                }
            }
            if (restoreFabricalSetting) {
                // Removes the stored value of each member of the settingElement enumeration.
                foreach (userProgramSettingClass.settingElement element in Enum.GetValues(typeof(userProgramSettingClass.settingElement)))
                    Program.bazaDanych.userProgramSetting.DeleteValue(element);
                ColorSchematClass.ClearUserStylSetting();
                // The label sheet goes back to layout 1, the same layout the first pattern item
                // gives, and is saved at once.
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.RestoreDefault(1);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.Save();
                mustRestart = true;
            }
        }

        private void adminChanged(Object sender, EventArgs e) {
            // Kept before the suspend check so the path box follows the manual radio during
            // loading too.
            textBoxManualPath.Enabled = radioButtonManualPath.Checked;
            if (isSuspend) return;
            _AdminPageModify = true;
            isModified();
        }

        private void buttonSetManualPath_Click(Object sender, EventArgs e) {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                // The path is not checked here; SaveAdminTab validates it when the options are
                // stored.
                textBoxManualPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonOpenDataFile_Click(Object sender, EventArgs e) {
            // Opens the folder stored in the settings, not a path typed on the tab.
            Process.Start(Program.adminProgramSetting.DataLocation);
        }

        /// <summary>
        /// Deletes the inspectors, meters and owners (with their measuring places) of the program
        /// database at once, after a confirmation.
        /// </summary>
        private void buttonClearProgramData_Click(Object sender, EventArgs e) {
            // Button2 (No) is the default, so Enter does not delete. The deletion runs at once and
            // is not held back until OK.
            if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "confirmClearProgramData", "confirmClearProgramData"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            Program.bazaDanych.Zasoby.UsunOsoby();
            Program.bazaDanych.Zasoby.UsunMierniki();
            Program.bazaDanych.Zasoby.UsunWlasiciele();
            Program.bazaDanych.Zasoby.Defragmentacja();
        }

        private void buttonRestoreFabricalSetting_Click(Object sender, EventArgs e) {
            if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "confirmRestoreFabricalSetting", "confirmRestoreFabricalSetting"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // Only marks the request; the reset itself runs in SaveAdminTab.
            restoreFabricalSetting = true;
            isModified();
        }
        #endregion

        #region Labels
        /// <summary>
        /// Label sheet dimensions in millimetres.
        /// </summary>
        private void LoadPageUstawieniaEtykiety() {
            BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass wymiary = Program.bazaDanych.userProgramSetting.ustawieniaEtykiet;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored value outside
            // the box's Minimum..Maximum.
            numericMarginLeft.Value = (Decimal)wymiary.marginesLeft;
            numericMarginTop.Value = (Decimal)wymiary.marginesHeight;
            numericWidth.Value = (Decimal)wymiary.widthEtykieta;
            numericHeight.Value = (Decimal)wymiary.heightEtykieta;
            numericOffset.Value = (Decimal)wymiary.offset;
            numericPadding.Value = (Decimal)wymiary.padding;
            // Cleared after filling, since setting Value may fire etykietyChanged.
            _EtykietyPageModify = false;
        }

        private void SavePageUStawieniaEtykie() {
            // Nothing is written when the tab was not edited. Otherwise the stored layout object
            // is updated in place and saved.
            if (!_EtykietyPageModify) return;
            BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass wymiary = Program.bazaDanych.userProgramSetting.ustawieniaEtykiet;
            wymiary.marginesLeft = (Single)numericMarginLeft.Value;
            wymiary.marginesHeight = (Single)numericMarginTop.Value;
            wymiary.widthEtykieta = (Single)numericWidth.Value;
            wymiary.heightEtykieta = (Single)numericHeight.Value;
            wymiary.offset = (Single)numericOffset.Value;
            wymiary.padding = (Single)numericPadding.Value;
            wymiary.Save();
        }

        private void etykietyChanged(Object sender, EventArgs e) {
            if (isSuspend) return;
            _EtykietyPageModify = true;
            isModified();
        }

        /// <summary>
        /// Fills the boxes with label layout 1 or 2; they are stored on OK.
        /// </summary>
        private void itemWzor_Click(Object sender, EventArgs e) {
            // A fresh object takes the defaults, so the stored layout stays as it is until
            // SavePageUStawieniaEtykie runs. Any sender other than itemWzor2 gives layout 1.
            BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass wymiary = new BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass(Program.bazaDanych.userProgramSetting);
            wymiary.RestoreDefault(sender == itemWzor2 ? 2 : 1);
            numericMarginLeft.Value = (Decimal)wymiary.marginesLeft;
            numericMarginTop.Value = (Decimal)wymiary.marginesHeight;
            numericWidth.Value = (Decimal)wymiary.widthEtykieta;
            numericHeight.Value = (Decimal)wymiary.heightEtykieta;
            numericOffset.Value = (Decimal)wymiary.offset;
            numericPadding.Value = (Decimal)wymiary.padding;
        }
        #endregion

        #region Interface
        private void LoadInterfaceTab() {
            // The cascading context menu is off when no value is stored.
            checkBoxBadaniaObiekuContextMenuKaskadowe.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, false);
            // Kept as text under the key "autoUpdate". A missing value counts as "True", and the
            // save below writes Checked.ToString(), which yields the same "True"/"False" forms.
            checkBoxAutoUpdate.Checked = Program.bazaDanych.userProgramSetting.GetValue("autoUpdate", bool.TrueString) == bool.TrueString;
            checkBoxCompatibleWithMPI530.Checked = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530;
            // Cleared after the checkboxes are set, since doing so may fire interfaceChanged.
            _InterfacePageModify = false;
        }

        private void SaveInterfaceTab() {
            // Nothing is written unless interfaceChanged raised the flag since loading.
            if (!_InterfacePageModify) return;
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, checkBoxBadaniaObiekuContextMenuKaskadowe.Checked);
            Program.bazaDanych.userProgramSetting.SetValue("autoUpdate", checkBoxAutoUpdate.Checked.ToString());
            Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = checkBoxCompatibleWithMPI530.Checked;
        }

        private void interfaceChanged(Object sender, EventArgs e) {
            if (isSuspend) return;
            _InterfacePageModify = true;
            isModified();
        }
        #endregion

        #region Print style
        private void LoadPrintStylePage() {
            checkBoxUseUserPaletteStyle.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false);
            // The style pages and the reset button can be used only while the user style is
            // selected.
            navigatorStyle.Enabled = buttonResetUserStyl.Enabled = checkBoxUseUserPaletteStyle.Checked;
            LoadStylSetting();
            AddStylEditDetect(true);
            // Set last, after the pages are filled and AddStylEditDetect has run, so the tab
            // starts unmodified.
            PrintStylePageModify = false;
        }

        /// <summary>
        /// Sets the style pages from the user style, or from the defaults where none is stored.
        /// </summary>
        private void LoadStylSetting() {
            ColorSchematClass schemat = new ColorSchematClass(false, true);
            LoadStyl(schemat.Header1, buttonHeader1Bold, buttonHeader1Italic, buttonHeader1Underline, buttonHeader1TextColor, buttonHeader1BackgroundColor);
            // Exactly one of the three alignment buttons is checked: Near is left, Center is
            // center, Far is right.
            buttonHeader1Left.Checked = schemat.Header1.wyrownanie == StringAlignment.Near;
            buttonHeader1Center.Checked = schemat.Header1.wyrownanie == StringAlignment.Center;
            buttonHeader1Right.Checked = schemat.Header1.wyrownanie == StringAlignment.Far;
            LoadStyl(schemat.Header2, buttonHeader2Bold, buttonHeader2Italic, buttonHeader2Underline, buttonHeader2TextColor, buttonHeader2BackgroundColor);
            buttonHeader2Left.Checked = schemat.Header2.wyrownanie == StringAlignment.Near;
            buttonHeader2Center.Checked = schemat.Header2.wyrownanie == StringAlignment.Center;
            buttonHeader2Right.Checked = schemat.Header2.wyrownanie == StringAlignment.Far;
            LoadStyl(schemat.Header3, buttonHeader3Bold, buttonHeader3Italic, buttonHeader3Underline, buttonHeader3TextColor, buttonHeader3BackgroundColor);
            buttonHeader3Left.Checked = schemat.Header3.wyrownanie == StringAlignment.Near;
            buttonHeader3Center.Checked = schemat.Header3.wyrownanie == StringAlignment.Center;
            buttonHeader3Right.Checked = schemat.Header3.wyrownanie == StringAlignment.Far;
            TableStylSetting styl = schemat.TabelaPomiarowa;
            // The table keeps its fonts and colours as separate fields, so each row is wrapped in
            // a temporary Styl to reuse LoadStyl.
            LoadStyl(new Styl() { font = styl.CzcionkaNaglowka, fontColor = styl.KolorNaglowkaText, backgroundColor = styl.KolorNagowkaTlo }, buttonHeaderTestTableFontBold, buttonHeaderTestTableFontItalic, buttonHeaderTestTableFontUnderline, buttonHeaderTestTableTextColor, buttonHeaderTestTableBackgroundColor);
            LoadStyl(new Styl() { font = styl.CzcionkaTytul, fontColor = styl.KolorTitleText, backgroundColor = styl.KolorTitleTlo }, buttonTitleRowFontBold, buttonTitleRowFontItalic, buttonTitleRowFontUnderline, buttonTitleRowTextColor, buttonTitleRowBackgroundColor);
            LoadStyl(new Styl() { font = styl.CzcionkaPomiarow, fontColor = styl.KolorPomiarowTextOK, backgroundColor = styl.KolorPomiarowTloOK }, buttonTestRowOKFontBold, buttonTestRowOKFontItalic, buttonTestRowOKFontUnderline, buttonTestRowOKTextColor, buttonTestRowOKBackgroundColor);
            // For the NOK and warning rows only the text and background colours are set; no font
            // buttons are filled for them.
            buttonTestRowNOKTextColor.SelectedColor = styl.KolorPomiarowTextNOK;
            buttonTestRowNOKBackgroundColor.SelectedColor = styl.KolorPomiarowTloNOK;
            buttonTestRowWorningTextColor.SelectedColor = styl.KolorPomiarowTextWorning;
            buttonTestRowWorningBackgroundColor.SelectedColor = styl.KolorPomiarowTloWorning;
        }

        /// <summary>
        /// Copies the bold, italic and underline flags of the font and its two colours; the font's
        /// family and size are not shown on these buttons.
        /// </summary>
        private static void LoadStyl(Styl styl, KryptonCheckButton bold, KryptonCheckButton italic, KryptonCheckButton underline, KryptonColorButton text, KryptonColorButton tlo) {
            bold.Checked = styl.font.Bold;
            italic.Checked = styl.font.Italic;
            underline.Checked = styl.font.Underline;
            text.SelectedColor = styl.fontColor;
            tlo.SelectedColor = styl.backgroundColor;
        }
        #endregion
    }
}
