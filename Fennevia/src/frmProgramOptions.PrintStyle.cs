/*
 * Builds the user's print style from the print-style page of the options form and records whether
 * that page was edited. SavePrintStylePage reads the check and colour buttons for three header
 * levels and the measurement table into a ColorSchematClass and saves it as the user style, but
 * only when PrintStylePageModify is set. AddStylEditDetect walks the navigatorStyle pages
 * recursively, attaching or detaching handlers on check and colour buttons. Those handlers, and
 * the checkbox handler, raise that flag. The reset button clears the stored user style and reloads
 * the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;

namespace Fennevia {
    public partial class frmProgramOptions : ComponentFactory.Krypton.Toolkit.KryptonForm { 
        #region Wydruki.
        /// <summary>
        /// Does nothing unless an edit was detected, so opening and closing the page untouched
        /// writes no settings. Inside the branch the UseUserPrintStyle choice is saved first, then
        /// the whole schema from the current button states.
        /// </summary>
        private void SavePrintStylePage() {
            if (PrintStylePageModify) {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, checkBoxUseUserPaletteStyle.Checked);
                ColorSchematClass schemat = new ColorSchematClass(false, true);

                // The style is built by OR-ing flags. For example, Bold and Italic checked gives
                // Bold|Italic, and nothing checked leaves Regular.
                FontStyle temp = FontStyle.Regular;
                if (buttonHeader1Bold.Checked) temp |= FontStyle.Bold;
                if (buttonHeader1Underline.Checked) temp |= FontStyle.Underline;
                if (buttonHeader1Italic.Checked) temp |= FontStyle.Italic;
                // This Font constructor keeps the family and size of the schema's existing font
                // and replaces only its style.
                schemat.Header1.font = new Font(schemat.Header1.font, temp);
                // Center is tested before Right, so if both are checked Center wins. Far means
                // right-aligned, and Near (left) is the fallback when neither is checked.
                if (buttonHeader1Center.Checked) schemat.Header1.wyrownanie = StringAlignment.Center;
                else if (buttonHeader1Right.Checked) schemat.Header1.wyrownanie = StringAlignment.Far;
                else schemat.Header1.wyrownanie = StringAlignment.Near;
                schemat.Header1.fontColor = buttonHeader1TextColor.SelectedColor;
                schemat.Header1.backgroundColor = buttonHeader1BackgroundColor.SelectedColor;

                temp = FontStyle.Regular;
                if (buttonHeader2Bold.Checked) temp |= FontStyle.Bold;
                if (buttonHeader2Underline.Checked) temp |= FontStyle.Underline;
                if (buttonHeader2Italic.Checked) temp |= FontStyle.Italic;
                schemat.Header2.font = new Font(schemat.Header2.font, temp);
                if (buttonHeader2Center.Checked) schemat.Header2.wyrownanie = StringAlignment.Center;
                else if (buttonHeader2Right.Checked) schemat.Header2.wyrownanie = StringAlignment.Far;
                else schemat.Header2.wyrownanie = StringAlignment.Near;
                schemat.Header2.fontColor = buttonHeader2TextColor.SelectedColor;
                schemat.Header2.backgroundColor = buttonHeader2BackgroundColor.SelectedColor;

                temp = FontStyle.Regular;
                if (buttonHeader3Bold.Checked) temp |= FontStyle.Bold;
                if (buttonHeader3Underline.Checked) temp |= FontStyle.Underline;
                if (buttonHeader3Italic.Checked) temp |= FontStyle.Italic;
                schemat.Header3.font = new Font(schemat.Header3.font, temp);
                if (buttonHeader3Center.Checked) schemat.Header3.wyrownanie = StringAlignment.Center;
                else if (buttonHeader3Right.Checked) schemat.Header3.wyrownanie = StringAlignment.Far;
                else schemat.Header3.wyrownanie = StringAlignment.Near;
                schemat.Header3.fontColor = buttonHeader3TextColor.SelectedColor;
                schemat.Header3.backgroundColor = buttonHeader3BackgroundColor.SelectedColor;


                // The measurement table has its own font and colour fields for its header, title
                // row and measurement rows, filled in the same way as the headers.
                TableStylSetting styl = schemat.TabelaPomiarowa;
                temp = FontStyle.Regular;
                if (buttonHeaderTestTableFontBold.Checked) temp |= FontStyle.Bold;
                if (buttonHeaderTestTableFontUnderline.Checked) temp |= FontStyle.Underline;
                if (buttonHeaderTestTableFontItalic.Checked) temp |= FontStyle.Italic;
                styl.CzcionkaNaglowka = new Font(styl.CzcionkaNaglowka, temp);
                styl.KolorNaglowkaText = buttonHeaderTestTableTextColor.SelectedColor;
                styl.KolorNagowkaTlo = buttonHeaderTestTableBackgroundColor.SelectedColor;

                temp = FontStyle.Regular;
                if (buttonTitleRowFontBold.Checked) temp |= FontStyle.Bold;
                if (buttonTitleRowFontUnderline.Checked) temp |= FontStyle.Underline;
                if (buttonTitleRowFontItalic.Checked) temp |= FontStyle.Italic;
                styl.CzcionkaTytul = new Font(styl.CzcionkaTytul, temp);
                styl.KolorTitleText = buttonTitleRowTextColor.SelectedColor;
                styl.KolorTitleTlo = buttonTitleRowBackgroundColor.SelectedColor;

                temp = FontStyle.Regular;
                if (buttonTestRowOKFontBold.Checked) temp |= FontStyle.Bold;
                if (buttonTestRowOKFontUnderline.Checked) temp |= FontStyle.Underline;
                if (buttonTestRowOKFontItalic.Checked) temp |= FontStyle.Italic;
                // OK, NOK and warning rows share one font, CzcionkaPomiarow, and differ only in
                // text and background colours.
                styl.CzcionkaPomiarow = new Font(styl.CzcionkaPomiarow, temp);
                styl.KolorPomiarowTextOK = buttonTestRowOKTextColor.SelectedColor;
                styl.KolorPomiarowTloOK = buttonTestRowOKBackgroundColor.SelectedColor;
                styl.KolorPomiarowTextNOK = buttonTestRowNOKTextColor.SelectedColor;
                styl.KolorPomiarowTloNOK = buttonTestRowNOKBackgroundColor.SelectedColor;
                styl.KolorPomiarowTextWorning = buttonTestRowWorningTextColor.SelectedColor;
                styl.KolorPomiarowTloWorning = buttonTestRowWorningBackgroundColor.SelectedColor;


                // Nothing is persisted until this call. Every field must be assigned before it.
                schemat.SaveAsUserStyle();
                schemat = null;
            }
        }

        private void checkBoxUseUserPaletteStyle_CheckedChanged(object sender, EventArgs e) {
            // The chained assignment enables both the style navigator and the reset button exactly
            // when the custom style is turned on.
            navigatorStyle.Enabled = buttonResetUserStyl.Enabled = checkBoxUseUserPaletteStyle.Checked;
            PrintStylePageModify = true;
        }
        /// <summary>
        /// Clears the stored user style, then LoadStylSetting refreshes the page's controls from
        /// the settings.
        /// </summary>
        private void buttonResetUserStyl_Click(object sender, EventArgs e) {
            ColorSchematClass.ClearUserStylSetting();
            LoadStylSetting();
        }
        /// <summary>
        /// With on true this subscribes the change handlers on every page, and with false it
        /// removes them. Each true call adds one more subscription per button.
        /// </summary>
        private void AddStylEditDetect(bool on) {
            for (int i = 0; i < navigatorStyle.Pages.Count; i++)
                for (int c = 0; c < navigatorStyle.Pages[i].Controls.Count; c++)
                    ScanControls(navigatorStyle.Pages[i].Controls[c], on);
        }
        /// <summary>
        /// Only direct children are tested. A check or colour button's own children are not
        /// scanned, and other controls are descended into only when they have children.
        /// </summary>
        private void ScanControls(Control controlka, bool on) {     
            for (int i = 0; i < controlka.Controls.Count; i++) {
                // Unsubscribing with a new delegate works because delegates compare equal when
                // their target and method match.
                if (controlka.Controls[i] is KryptonCheckButton)
                    if (on) ((KryptonCheckButton)controlka.Controls[i]).CheckedChanged += new EventHandler(stylModifing);
                    else ((KryptonCheckButton)controlka.Controls[i]).CheckedChanged -= new EventHandler(stylModifing);
                else if (controlka.Controls[i] is KryptonColorButton)
                    if (on) ((KryptonColorButton)controlka.Controls[i]).SelectedColorChanged += new EventHandler<ColorEventArgs>(frmProgramOptions_SelectedColorChanged);
                    else ((KryptonColorButton)controlka.Controls[i]).SelectedColorChanged -= new EventHandler<ColorEventArgs>(frmProgramOptions_SelectedColorChanged);
                else if (controlka.Controls[i].Controls.Count > 0) ScanControls(controlka.Controls[i], on);
            }
        }
         
        /// <summary>
        /// Any colour change on the page marks it modified so SavePrintStylePage will write it.
        /// </summary>
        private void frmProgramOptions_SelectedColorChanged(object sender, ColorEventArgs e) { PrintStylePageModify = true; }
        /// <summary>
        /// Same role as the colour handler, for check buttons such as bold, underline, italic and
        /// alignment.
        /// </summary>
        private void stylModifing(object sender, EventArgs e) { PrintStylePageModify = true; }
        #endregion

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, not from a
        /// finalizer. The base form is disposed either way.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
