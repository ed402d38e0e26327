/*
 * Ribbon and context-menu handlers for the main form. Many handlers open a window or an external
 * program and then return focus to the form. The Akty Prawne items read and store the legal-acts
 * file path through defaultProtocolSetting, and the remaining handlers keep ribbon controls in
 * step with Program.bazaDanych.userProgramSetting. generateGalery rebuilds the protocol-table
 * gallery, and Suspend/ResumeGalleryTableInProtocol detach and reattach its selection handler
 * around the swap. The edit-table tab and the autofinger menu load their check states from
 * settings while blocking their own change handlers, either by removing them or through the menu's
 * Enabled flag, so that loading does not write the values back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using fennevia.resource;
using Fennevia.KontrolkiGlowne;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Faktury;

namespace Fennevia
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Calling Focus() after the window call gives keyboard focus back to the main form;
        /// several window-opening handlers below end the same way.
        /// </summary>
        private void buttonFirmy_Click(object sender, EventArgs e)
        {
            frmFirmy.ShowFormFirmy();
            Focus();
        }

        private void buttonMierniki_Click(object sender, EventArgs e)
        {
            frmMierniki.OtworzOknoMierniki();
            Focus();
        }

        public void buttonPunktyPomiarowe_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowToEditDataBase();
            Focus();
        }

        public void buttonFusesBase_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.Bezpieczniki.Fuse_ShowFuseList();
            Focus();
        }
        /// <summary>
        /// The form is created on each click, shown modally and disposed once ShowDialog returns,
        /// because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        public void buttonFaktury_Click(object sender, EventArgs e)
        {
            frmBazaFaktur zm = new frmBazaFaktur();
            zm.ShowDialog(this);
            zm.Dispose();
            Focus();
        }
         
        /// <summary>
        /// The full path is wrapped in quotes so that a path containing spaces reaches WordPad as a
        /// single argument.
        /// </summary>
        public void buttonAktyPrawne_Click(object sender, EventArgs e)
        {
            String filename = System.IO.Path.GetFullPath(Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath());
            Process.Start(new ProcessStartInfo("WordPad.exe", "\"" + filename + "\""));
        }

        private void contextMenuAktyPrawne_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void itemAktyPrawneDefault_Click(object sender, EventArgs e)
        {
            // Button2, the No answer, is the default, so pressing Enter declines the restore.
            if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("Other", "confirmRestoreDefaultAktyPrawne", "confirmRestoreDefaultAktyPrawne"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                try
                {
                    // backUpDefaultAktyPrawne receives the AktyPrawne.rtf path in the language
                    // data folder and returns either the path to store or null. A null result and
                    // any exception both fall through to the error message at the end.
                    String filename = Program.bazaDanych.katalogDanychLang + "AktyPrawne.rtf";
                    filename = Zasoby.backUpDefaultAktyPrawne(filename);
                    if (filename != null)
                    {
                        Program.bazaDanych.defaultProtocolSetting.SetValue(Fennevia.DastawcyDanych.BazaDanych.LangData.userLangProgramSettingClass.settingElement.AktyPrawnePath, filename);
                        KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("Other", "restoreDefaultAktyPrawneOK", "restoreDefaultAktyPrawneOK"));
                        // Returning here skips the error message that follows the try block.
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Restore default akty prawne:" + ex.Message);
                }
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("Other", "restoreDefaultAktyPrawneError", "restoreDefaultAktyPrawneError"));
            }
        }

        private void itemAktyPrawneOpenInWord_Click(object sender, EventArgs e)
        {
            // A full, quoted path, as WordPad gets it above: outside Windows the arguments lose a '\'.
            Process.Start(new ProcessStartInfo("Explorer.exe", "\"" + System.IO.Path.GetFullPath(Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath()) + "\""));
        }

        private void itemAktyPrawneSelectFile_Click(object sender, EventArgs e)
        {
            // The filter text comes from the interface language, with "*.rtf|*.rtf" as the
            // fallback, and the dialog starts in the folder of the currently stored file.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Program.interfaceLang.ReadString("Other", "aktyPrawneFileFilter", "*.rtf|*.rtf");
            ofd.FileName = Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath();
            ofd.InitialDirectory = System.IO.Path.GetDirectoryName(ofd.FileName);
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                // The setting changes only when the user confirms with OK; Cancel leaves the
                // stored path as it was.
                Program.bazaDanych.defaultProtocolSetting.SetValue(Fennevia.DastawcyDanych.BazaDanych.LangData.userLangProgramSettingClass.settingElement.AktyPrawnePath, ofd.FileName);
            }
        }

        private void itemAktyPrawneShowFile_Click(object sender, EventArgs e)
        {
            // The "/select," prefix makes Explorer open the containing folder with the file
            // highlighted. Named and given its path as in "open in text editor": outside Windows names are case-sensitive.
            System.Diagnostics.Process.Start("Explorer.exe", "/select,\"" + System.IO.Path.GetFullPath(Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath()) + "\"");
        }



        private void buttonShowTableNavigationBar_Click(object sender, EventArgs e)
        {
            // The check state is stored in the user settings before ShowNavigationBar runs, so
            // that call sees the new value.
            Program.bazaDanych.userProgramSetting.treeViewShow = buttonShowTableNavigationBar.Checked;
            ShowNavigationBar();
        }

        private void buttonDefinicje_Click(object sender, EventArgs e)
        {
            // The button works as a toggle. If the definitions control is already the open child,
            // it is closed and CurrentTREk_1_ID is cleared; otherwise the definitions are opened.
            if (kontrolkaChild.GetTypOknoDziecka == typeof(Fennevia.KontrolkiGlowne.controlDefinicje))
            {
                kontrolkaChild.ZamknijOknoDziecka();
                Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
            }
            else
            {
                OpenDefinicionOfProtocol();
            }
        }

        private void buttonPageAktyPrawnie_Click(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.definitinControl.frmAktyPrawnePreview.ShowAktyPrawnePreview(this);
        }

        private void buttonStatystyki_Click(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.statystykiFaktury.frmStatystyki zm = new Fennevia.KontrolkiGlowne.statystykiFaktury.frmStatystyki();
            zm.ShowDialog(this);
            zm.Dispose();
        }

        /// <summary>
        /// Opens the same statistics window, in the same modal way, as buttonStatystyki_Click.
        /// </summary>
        private void buttonStatystyki_Click_1(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.statystykiFaktury.frmStatystyki zm = new Fennevia.KontrolkiGlowne.statystykiFaktury.frmStatystyki();
            zm.ShowDialog(this);
            zm.Dispose();
        }


        public void buttonKontrolki_Click(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.kontrolki.frmSetKontrolki formSet = new Fennevia.KontrolkiGlowne.kontrolki.frmSetKontrolki();
            formSet.ShowDialog(this);
            formSet.Dispose();
        }

        private void buttonAddToHarmonogram_Click(object sender, System.EventArgs e)
        {
            // The owner, the object and the protocol number become the fields of the schedule task
            // created for the next measurement date.
            String firmName = Program.protokol.mainInformationData.Wlasciciel;
            String obiektName = Program.protokol.mainInformationData.Obiekt;
            String protocolno = Program.protokol.mainInformationData.manualProtocolNumber;
            // A manually entered protocol number takes priority; the generated NumerProtokoluValue
            // is used only when the manual one is null or empty.
            if (String.IsNullOrEmpty(protocolno))
            {
                protocolno = Program.protokol.mainInformationData.NumerProtokoluValue;
            }
            String title = Program.interfaceLang.ReadString("frmHarmonogram", "tastTitle_NextProtocolDate", "tastTitle_NextProtocolDate") + protocolno;
            String fname = Program.protokol.FileName;
            DateTime beginTime;


            // If the next-measurement text does not parse as a whole, only the part before " - "
            // is tried. For example, "<date A> - <date B>" is cut to "<date A>". When " - " is
            // absent, IndexOf returns -1, the text stays whole, and a second failure falls back to
            // DateTime.Now.
            if (!DateTime.TryParse(Program.protokol.mainInformationData.DataKolejnychPomiarow, out beginTime))
            {
                String tmp = Program.protokol.mainInformationData.DataKolejnychPomiarow;
                int index = tmp.IndexOf(" - ");
                if (index > -1 && index < tmp.Length)
                {
                    tmp = tmp.Substring(0, index);
                }
                if (!DateTime.TryParse(tmp, out beginTime))
                {
                    beginTime = DateTime.Now;
                }
            }

            // AcceptChangeInChildrenControl is called before the task dialog opens, after the
            // protocol values above have been read.
            AcceptChangeInChildrenControl();

            // The harmonogram notification is refreshed only when AddNewTaskProtocolTest reports
            // that a task was added.
            if (Fennevia.KontrolkiGlowne.Harmonogram.frmEditTask.AddNewTaskProtocolTest(this, beginTime, firmName, obiektName, title, "", fname))
                UpdateHarmonogramNotification();
        }

        private void buttonGaleria_Click(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.frmImageGallery.OpenGalleryForItem(this, -1L);
            Focus();
        }

        private void buttonWorning_Click(object sender, EventArgs e)
        {
            Fennevia.KontrolkiGlowne.statystykiFaktury.frmAllWorningsView zm = new Fennevia.KontrolkiGlowne.statystykiFaktury.frmAllWorningsView();
            // The warnings window is made 100 pixels shorter and narrower than the main form,
            // measured from the form's current size.
            zm.Height = this.Height - 100;
            zm.Width = this.Width - 100;
            zm.ShowDialog(this);
            zm.Dispose();
            Focus();
        }

        private void contextMenuStatystyki_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void statystykiProtocol_Click(object sender, System.EventArgs e)
        {
            Fennevia.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol zm = new Fennevia.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol();
            zm.ShowDialog(this);
            zm.Dispose();
        }


        private void buttonNormSelection_Click(object sender, System.EventArgs e)
        {
            Fennevia.KontrolkiGlowne.NormEditor.NormSelectionForm zm = new Fennevia.KontrolkiGlowne.NormEditor.NormSelectionForm();
            zm.ShowDialog(this);
            zm.Dispose();
        }

        public void ShowOrHideNormEditor(bool show)
        {
            btnNormy.Visible = show;
        }

        /// <summary>
        /// Any change to the gallery's image list hides the whole groupProtocolInObject group.
        /// </summary>
        private void galleryTableInProtocol_ImageListChanged(object sender, EventArgs e)
        {
            groupProtocolInObject.Visible = false;
        }

        /// <summary>
        /// This removes one subscription of the selection handler and ResumeGalleryTableInProtocol
        /// adds one. Calls must stay paired, because an extra Resume makes the handler run twice
        /// per change and an extra Suspend leaves it detached.
        /// </summary>
        public void SuspendGalleryTableInProtocol()
        {
            galleryTableInProtocol.SelectedIndexChanged -= new EventHandler(galleryTableInProtocol_SelectedIndexChanged);
        }
        public void ResumeGalleryTableInProtocol()
        {
            galleryTableInProtocol.SelectedIndexChanged += new EventHandler(galleryTableInProtocol_SelectedIndexChanged);
        }

        private void galleryTableInProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections are acted on only while the child window is mainObiectBadania; otherwise
            // the gallery selection is ignored.
            if (kontrolkaChild.GetTypOknoDziecka == typeof(Fennevia.KontrolkiGlowne.badania.mainObiectBadania))
            {
                // SelectedIndex -1 means nothing is selected, so there is no element to open.
                if (galleryTableInProtocol.SelectedIndex == -1)
                {
                    return;
                }
                // If the element cannot be opened, the selection is cleared. If that reset raises
                // the event again, the -1 check above ends the repeated call.
                if (!(kontrolkaChild.oknoDziecka as Fennevia.KontrolkiGlowne.badania.mainObiectBadania).TryOpenElement(galleryTableInProtocol.SelectedIndex))
                {
                    galleryTableInProtocol.SelectedIndex = -1;
                }
            }
        }


        /// <summary>
        /// The gallery is replaced rather than updated: the old one is removed from the group and
        /// disposed, and a new one takes over the galleryTableInProtocol field.
        /// </summary>
        public KryptonRibbonGroupGallery generateGalery(ImageList obrazki)
        {
            SuspendLayout();
            
            // The selection handler must be detached before the field is reassigned, because
            // SuspendGalleryTableInProtocol works on whichever gallery the field holds.
            SuspendGalleryTableInProtocol();
            groupProtocolInObject.Items.Remove(galleryTableInProtocol);
            galleryTableInProtocol.Dispose();

            galleryTableInProtocol = new KryptonRibbonGroupGallery();
            // The new gallery shows four items in its large layout and one in its medium layout.
            galleryTableInProtocol.LargeItemCount = 4;
            galleryTableInProtocol.MediumItemCount = 1;
            // ImageListChanged is hooked before the image list is assigned, so that assignment can
            // reach the handler that hides groupProtocolInObject.
            galleryTableInProtocol.ImageListChanged += new EventHandler(galleryTableInProtocol_ImageListChanged);
            groupProtocolInObject.Items.Add(galleryTableInProtocol);
            galleryTableInProtocol.Gallery.ImageList = obrazki;
            
            ResumeLayout();
            
            
            // The selection handler is reattached only after the field points to the new gallery,
            // so it subscribes to the new gallery and not the disposed one.
            ResumeGalleryTableInProtocol();

            return galleryTableInProtocol;
        }

        /// <summary>
        /// Nothing happens unless the current child window is mainObiectBadania.
        /// </summary>
        private void buttonShowMainObiectBadania_Click(object sender, EventArgs e)
        {
            if (kontrolkaChild.GetTypOknoDziecka == typeof(Fennevia.KontrolkiGlowne.badania.mainObiectBadania))
            {
                (kontrolkaChild.oknoDziecka as Fennevia.KontrolkiGlowne.badania.mainObiectBadania).LoadBadaniaControl();
            }
        }

        /// <summary>
        /// This stores the table form for the tab's commands, shows and selects the edit tab, and
        /// loads the toggle buttons from the user settings.
        /// </summary>
        public void ShowZakladkaEditProtocolTable(Fennevia.KontrolkiGlowne.badania.tabele.parentTableForm _formaZTabela)
        {
            formaZTabela = _formaZTabela;
            if (!tabTableProtocolEdit.Visible)
            {
                tabTableProtocolEdit.Visible = true;
            }
            kryptonRibbon.SelectedTab = tabTableProtocolEdit;

            autoFingerButton.Checked = Program.bazaDanych.userProgramSetting.autoFinger.enable;
            buttonRowInfo.Checked = Program.bazaDanych.userProgramSetting.showInfoRowEnable;

            // The two CheckedChanged handlers are removed while the saved values are loaded, so
            // loading does not write those values straight back to the settings; both values
            // default to true.
            contexDoubleRowAsNewRow.CheckedChanged -= new System.EventHandler(this.contexDoubleRowAsNewRow_CheckedChanged);
            contextDoubleRowOnlyEmptyCell.CheckedChanged -= new System.EventHandler(this.contextDoubleRowOnlyEmptyCell_CheckedChanged);

            contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
            contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);
            // "Only empty cells" can be changed only while "double row as new row" is off.
            contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;

            contexDoubleRowAsNewRow.CheckedChanged += new System.EventHandler(this.contexDoubleRowAsNewRow_CheckedChanged);
            contextDoubleRowOnlyEmptyCell.CheckedChanged += new System.EventHandler(this.contextDoubleRowOnlyEmptyCell_CheckedChanged);

        }
        /// <summary>
        /// This hides the edit tab and clears formaZTabela, the form that
        /// ShowZakladkaEditProtocolTable stored.
        /// </summary>
        public void CloseZakladkaEditionProtocolTable()
        {
            if (tabTableProtocolEdit.Visible)
            {
                tabTableProtocolEdit.Visible = false;
            }
            formaZTabela = null;
        }

        private void autoFingerButton_Click(object sender, System.EventArgs e)
        {
            // The autofinger setting is read, one field is changed, and the whole value is
            // assigned back. If autoFinger is a value type, this assignment is what stores the
            // change.
            var autoFingervalue = Program.bazaDanych.userProgramSetting.autoFinger;
            autoFingervalue.enable = autoFingerButton.Checked;
            Program.bazaDanych.userProgramSetting.autoFinger = autoFingervalue;
        }


        /// <summary>
        /// Opens the autofinger context menu at the group's dialog launcher.
        /// </summary>
        private void kryptonRibbonGroup2_DialogBoxLauncherClick(object sender, EventArgs e)
        {
            autoFingerContextMenu.Show(sender);
        }
        private void autoFingerContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Enabled is false while the menu items are set from the settings. The CheckedChanged
            // and Click handlers below check Enabled, so this loading is not written back to the
            // settings.
            autoFingerContextMenu.Enabled = false;
            contextMenuCheckButtonAutoFinger.Checked = Program.bazaDanych.userProgramSetting.autoFinger.enable;
            contextMenuAutofingerOnlyEmpty.Checked = Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty;
            contextMenuAutoFingerAutoEdit.Checked = Program.bazaDanych.userProgramSetting.autoFinger.autoEdit;
            autoFingerContextMenu.Enabled = true;
            // This checkbox is set after Enabled is restored; its handler is a Click handler and
            // does not check Enabled.
            autoSymbolCheckBox.Checked = Program.bazaDanych.userProgramSetting.AutoSymbol;
        }

        /// <summary>
        /// The checkbox in the autofinger menu copies its state to itemCheckButtonAutoSymbolEnable
        /// and then reuses the AutoSymbol handler, which reads that item.
        /// </summary>
        private void autoSymbolCheckBox_Click(object sender, EventArgs e)
        {
            itemCheckButtonAutoSymbolEnable.Checked = autoSymbolCheckBox.Checked;
            itemCheckButtonAutoSymbolEnable_Click(null,null);
        }

        private void itemCheckButtonAutoSymbolEnable_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.AutoSymbol = itemCheckButtonAutoSymbolEnable.Checked;
        }
        private void contextMenuCheckButtonAutoFinger_Click(object sender, System.EventArgs e)
        {
            // The ribbon button is updated first because autoFingerButton_Click reads its Checked
            // state, not the menu item's.
            if (autoFingerContextMenu.Enabled)
            {
                autoFingerButton.Checked = contextMenuCheckButtonAutoFinger.Checked;
                autoFingerButton_Click(null, null);
            }
        }
        private void contextMenuAutoFingerAutoEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only changes made while the menu is enabled, meaning by the user and not during
            // loading in Opening, are saved.
            if (autoFingerContextMenu.Enabled)
            {
                var autoFingerValue = Program.bazaDanych.userProgramSetting.autoFinger;
                autoFingerValue.autoEdit = contextMenuAutoFingerAutoEdit.Checked;
                Program.bazaDanych.userProgramSetting.autoFinger = autoFingerValue;
            }
        }
        private void contextMenuAutofingerOnlyEmpty_CheckedChanged(object sender, System.EventArgs e)
        {
            if (autoFingerContextMenu.Enabled)
            {
                var autoFingerValue = Program.bazaDanych.userProgramSetting.autoFinger;
                autoFingerValue.goToOnlyEmpty = contextMenuAutofingerOnlyEmpty.Checked;
                Program.bazaDanych.userProgramSetting.autoFinger = autoFingerValue;
            }
        }

        private void autoSymbolMenu_Opening(object sender, CancelEventArgs e)
        {
            // The menu item is refreshed from the setting each time the menu opens, so it also
            // reflects changes made through the autofinger menu's checkbox.
            itemCheckButtonAutoSymbolEnable.Checked = Program.bazaDanych.userProgramSetting.AutoSymbol;
        }

    }
}
