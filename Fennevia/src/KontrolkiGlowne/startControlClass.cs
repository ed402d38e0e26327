/*
 * Builds the start screen: a left navigator with one page per recently opened file, a centre
 * column of button sections, and a right-hand web browser panel. The constructor translates and
 * styles the controls. ReloadInterface rebuilds the recent-file pages and then loads the browser
 * page, and ReloadLang retranslates everything and refits the sections. Most buttons only forward
 * to Program.mainForm or to static form openers. Each recent-file panel gets a light load when its
 * page is created and a full load only when its page becomes selected, which keeps the rebuild
 * cheap for long lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using Fennevia.Pomocnicze;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using Fennevia.KontrolkiGlowne.NormEditor;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Properties;
using ZedGraph;
namespace Fennevia.KontrolkiGlowne
{
    public partial class startControlClass : childUserControl
    {
        private System.Windows.Forms.WebBrowser webBrowser1;

        public startControlClass()
        {
            this.InitializeComponent();

            // The browser is left out of automatic translation, so it keeps whatever page it has
            // loaded.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, this.Name, new List<string>(new string[] { this.webBrowser1.Name }));

            // Removes the two placeholder pages added in InitializeComponent, so the navigator
            // stays empty until LoadOstatniePliki fills it.
            this.navigatorPliki.Pages.Clear();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormCustom1, PaletteState.Normal);
            this.tableLayoutPanel1.BackColor = this.BackColor;

            // In a registered copy the registration button is disposed, which also removes it from
            // its flow panel, so the remaining producer buttons close the gap.
            if (!Registration.IsDemo)
            {
                this.buttonRegister.Dispose();
            }
            // Each group's background is set to its inner flow panel's colour, so the panel's
            // edges do not show against the group.
            this.kryptonGroup3.StateCommon.Back.Color1 = this.flowLayoutPanel1.BackColor;
            this.kryptonGroup4.StateCommon.Back.Color1 = this.flowLayoutPanel2.BackColor;
            this.kryptonGroup5.StateCommon.Back.Color1 = this.flowLayoutPanel3.BackColor;
        }

        private void LoadReklama()
        {
            // Any failure in setting the URL is ignored, and the browser keeps its previous
            // content.
            try
            {
                webBrowser1.Url = new Uri("http://www.brirodor.example/reklama.php");
            }
            catch
            {

            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // If the loaded page's title differs from the expected one, for example an error page,
            // the whole browser control is hidden.
            if (webBrowser1.DocumentTitle != "BRIRODOR Systems")
            {
                webBrowser1.Visible = false;
            }
        }



        private void buttonNew_Click(object sender, EventArgs e)
        {
            Program.mainForm.CreateNew(null);
        }

        private void buttonPomiarowcy_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcow();
            Program.mainForm.Focus();
        }

        private void buttonObiekty_Click(object sender, EventArgs e)
        {
            frmFirmy.ShowFormFirmy();
            Program.mainForm.Focus();
        }

        private void buttonMierniki_Click(object sender, EventArgs e)
        {
            frmMierniki.OtworzOknoMierniki();
            Program.mainForm.Focus();

        }

        private void buttonOpenProtocol_Click(object sender, EventArgs e)
        {
            Program.mainForm.OtworzProtokol(null);
        }

        private void buttonBRIRODOR_Click(object sender, EventArgs e)
        {
            Process.Start("www.brirodor.example");
        }

        private void buttonTelbetor_Click(object sender, EventArgs e)
        {
            Process.Start("www.telbetor.example");
        }

        private void LoadOstatniePliki()
        {
            // Layout is suspended while pages are cleared and re-added, so the navigator redraws
            // once. The early return below resumes it as well, leaving an empty navigator when no
            // database is loaded.
            this.navigatorPliki.SuspendLayout();
            this.navigatorPliki.Pages.Clear();
            if (Program.bazaDanych == null)
            {
                this.navigatorPliki.ResumeLayout();
                return;
            }
            for (int i = 0; i < Program.bazaDanych.ListaOstatnioOtwartychGet.Count; i++)
            {
                KryptonPage page = new KryptonPage();
                page.Text = Path.GetFileName(Program.bazaDanych.ListaOstatnioOtwartychGet[i].path);
                this.navigatorPliki.Pages.Add(page);
                // The panel gets only the light WstepneLadowanieDanych load here. FullLoadDane
                // runs later, and only for the page that is selected.
                LastOpenFileInfo uc = new LastOpenFileInfo(this);
                uc.plik = Program.bazaDanych.ListaOstatnioOtwartychGet[i];
                uc.WstepneLadowanieDanych();
                page.Controls.Add(uc);
            }
            this.navigatorPliki.ResumeLayout();
            if (navigatorPliki.Pages.Count > 0)
            {
                // Adding pages may not raise SelectedPageChanged for the page that ends up
                // selected, so this call makes sure it gets its full load.
                navigatorPliki_SelectedPageChanged(null, null);
            }

        }

        public void RefreshLastLoadFile()
        {
            this.LoadOstatniePliki();
        }

        private void navigatorPliki_SelectedPageChanged(object sender, EventArgs e)
        {
            if (this.navigatorPliki.SelectedPage == null)
                return;
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            // The lookup key matches a child control's Name. A page with no such child is skipped
            // without loading anything.
            if (this.navigatorPliki.SelectedPage.Controls.ContainsKey("LastOpenFileInfo"))
            {
                Control obj;
                obj = this.navigatorPliki.SelectedPage.Controls["LastOpenFileInfo"];
                if (obj != null)
                    if (obj is LastOpenFileInfo)
                        ((LastOpenFileInfo)obj).FullLoadDane();
            }
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }



        private void startControlClass_Load(object sender, EventArgs e)
        {
            Program.mainForm.UpdateHarmonogramNotification();
        }

        public void ReloadInterface()
        {
            this.SuspendLayout();
            LoadOstatniePliki();
            // Pending messages are processed so the rebuilt file pages paint before the browser
            // starts loading.
            Application.DoEvents();
            LoadReklama();
            this.ResumeLayout();
        }

        private void ResizeButtonsBlock()
        {
            // The top group's client height follows its auto-sized flow panel plus 5 pixels. For
            // example, a panel height of 234 gives a client height of 239.
            this.kryptonGroup3.ClientSize = new System.Drawing.Size(this.kryptonGroup3.ClientSize.Width, flowLayoutPanel1.Size.Height + 5);
            // Below 200 pixels of centre-column width, only the protocol section stays visible.
            // For example, a width of 180 hides the database and producer sections and skips
            // resizing them.
            if (this.tableLayoutPanel2.Width < 200)
            {
                this.labelBazaDanych.Visible = false;
                this.kryptonGroup4.Visible = false;
                this.labelProducent.Visible = false;
                this.kryptonGroup5.Visible = false;
                return;
            }
            else
            {
                this.labelBazaDanych.Visible = true;
                this.kryptonGroup4.Visible = true;
                this.labelProducent.Visible = true;
                this.kryptonGroup5.Visible = true;
            }
            this.kryptonGroup4.ClientSize = new System.Drawing.Size(this.kryptonGroup4.ClientSize.Width, flowLayoutPanel2.Size.Height + 5);
            this.kryptonGroup5.ClientSize = new System.Drawing.Size(flowLayoutPanel3.Size.Width, flowLayoutPanel3.Size.Height);
        }

        private void LoadLangInLasOpenFile()
        {
            for (int i = 0; i < this.navigatorPliki.Pages.Count; i++)
            {
                // Every page is expected to hold the panel that LoadOstatniePliki puts there.
                LastOpenFileInfo ctr = (LastOpenFileInfo)(this.navigatorPliki.Pages[i].Controls["LastOpenFileInfo"]);
                ctr.LoadLang();

            }
        }

        public override void ReloadLang()
        {
            // navigatorPliki is excluded from automatic translation so the page texts keep their
            // file names; the file panels are translated by the next call. The browser takes no text.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name, new List<string>(new string[] { this.navigatorPliki.Name, this.webBrowser1.Name }));
            LoadLangInLasOpenFile();
            // Help is offered only when a help.pdf file sits in the same folder as the current
            // interface language's XML file.
            String langPath = langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang);
            langPath = Path.GetDirectoryName(langPath);
            this.buttonHelp.Enabled = System.IO.File.Exists(langPath + "\\help.pdf");
            this.Update();
            // The buttons auto-size to their text, so a new language can change the flow panel
            // heights that this method reads.
            ResizeButtonsBlock();
        }

        private void buttonAktyPrawne_Click(object sender, EventArgs e)
        {
            // Forwards to the main form's handler of the same name, passing null for both
            // arguments, so all behaviour lives there.
            Program.mainForm.buttonAktyPrawne_Click(null, null);
        }

        private void buttonPunktyPomiarowe_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonPunktyPomiarowe_Click(null, null);
        }

        private void buttonFusesBase_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonFusesBase_Click(null, null);
            // Focus returns to this control after the main form's action.
            this.Focus();
        }

        private void buttonFaktury_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonFaktury_Click(null, null);
        }

        private void buttonKontrolki_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonKontrolki_Click(null, null);
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            Registration.ShowRegistrationForm();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // This opens the same help.pdf path that ReloadLang checks, using the system's
                // default handler for the file.
                Process.Start(new ProcessStartInfo(Path.GetDirectoryName(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang)) + "\\help.pdf"));
                // The wait cursor stays for three seconds while the viewer starts. Any failure to
                // launch is ignored and the cursor is still reset.
                Thread.Sleep(3000);
            }
            catch
            {

            }
            this.Cursor = Cursors.Default;
        }

        private void buttonHarmonogram_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonHarmonogram_Click(null, null);
        }

        private void startControlClass_SizeChanged(object sender, EventArgs e)
        {
            this.ResizeButtonsBlock();
        }

        private void buttonReadFromMeter_Click(object sender, EventArgs e)
        {
            frmMiernikiWyb.showWindow();
        }

        private void buttonNorms_Click(object sender, EventArgs e)
        {
            PreviewNormForm pnf = new PreviewNormForm();
            // The dialog is modal and owned by this control, so the start screen is blocked until
            // the dialog closes.
            pnf.ShowDialog(this);
        }


    }
}
