/*
 * Manages the life cycle of the single protocol document kept in Program.protokol: creating,
 * opening, saving and closing it. It also swaps the child view when the protocol tree selection
 * changes, drives the undo drop-down, reloads the interface language, and handles a few ribbon
 * buttons. CreateNew and OtworzProtokol both call ZamknijProtokol first, and build a classProtokol
 * only when that call succeeds and leaves Program.protokol null. On success they add the file to
 * the recent list, subscribe to the tree's ChangeCurrentTREk_1_ID event and start auto-save.
 * RibbonControlVisible switches between the start screen with a minimized ribbon and the working
 * layout.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.badania;
using Fennevia.KontrolkiGlowne.Harmonogram;
using Fennevia.KontrolkiGlowne.importDanych;
using Fennevia.Pomocnicze;
using fennevia.resource;
using Fennevia.Wydruk;
using Importer;
using BraroRa.Controls;
using ComponentFactory.Krypton.Ribbon;
using File = System.IO.File;
using Path = System.IO.Path;

namespace Fennevia
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Fills captions from the interface language file, using the form's Name as the section.
        /// For the items read through Tag, the Tag string is both the key and the fallback, so
        /// those items need a non-null Tag or ToString throws. For the others, a literal key is
        /// used and the key itself is shown when the translation is missing.
        /// </summary>
        private void LoadSpecificText()
        {
            doubleRow.Text = Program.interfaceLang.ReadString(Name, doubleRow.Tag.ToString(), doubleRow.Tag.ToString());
            doubleMany.Text = Program.interfaceLang.ReadString(Name, doubleMany.Tag.ToString(), doubleMany.Tag.ToString());
            contexDoubleRowAsNewRow.Text = Program.interfaceLang.ReadString(Name, contexDoubleRowAsNewRow.Tag.ToString(), contexDoubleRowAsNewRow.Tag.ToString());
            contextDoubleRowOnlyEmptyCell.Text = Program.interfaceLang.ReadString(Name, contextDoubleRowOnlyEmptyCell.Tag.ToString(), contextDoubleRowOnlyEmptyCell.Tag.ToString());
            doubleManyOnEnd.Text = Program.interfaceLang.ReadString(Name, doubleManyOnEnd.Tag.ToString(), doubleManyOnEnd.Tag.ToString());
            doubleToEnd.Text = Program.interfaceLang.ReadString(Name, doubleToEnd.Tag.ToString(), doubleToEnd.Tag.ToString());

            autoFingerHeading.Text = Program.interfaceLang.ReadString(Name, "autoFingerHeading", "autoFingerHeading");
            contextMenuCheckButtonAutoFinger.Text = Program.interfaceLang.ReadString(Name, "contextMenuCheckButtonAutoFinger", "contextMenuCheckButtonAutoFinger");
            contextMenuAutofingerOnlyEmpty.Text = Program.interfaceLang.ReadString(Name, "contextMenuAutofingerOnlyEmpty", "contextMenuAutofingerOnlyEmpty");
            contextMenuAutoFingerAutoEdit.Text = Program.interfaceLang.ReadString(Name, "contextMenuAutoFingerAutoEdit", "contextMenuAutoFingerAutoEdit");
            autoSymbolHeading.Text = Program.interfaceLang.ReadString(Name, "autoSymbolHeading", "autoSymbolHeading");
            // autoSymbolCheckBox reads the key named after itemCheckButtonAutoSymbolEnable, so
            // both controls show the same caption.
            autoSymbolCheckBox.Text = Program.interfaceLang.ReadString(Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");

            statystykiProtocol.Text = Program.interfaceLang.ReadString(Name, "statystykiProtocol", "statystykiProtocol");
            statystykiFaktura.Text = Program.interfaceLang.ReadString(Name, "statystykiFaktura", "statystykiFaktura");

            itemAktyPrawneDefault.Text = Program.interfaceLang.ReadString(Name, itemAktyPrawneDefault.Tag.ToString(), itemAktyPrawneDefault.Tag.ToString());
            itemAktyPrawneOpenInWord.Text = Program.interfaceLang.ReadString(Name, itemAktyPrawneOpenInWord.Tag.ToString(), itemAktyPrawneOpenInWord.Tag.ToString());
            itemAktyPrawneSelectFile.Text = Program.interfaceLang.ReadString(Name, itemAktyPrawneSelectFile.Tag.ToString(), itemAktyPrawneSelectFile.Tag.ToString());
            itemAktyPrawneShowFile.Text = Program.interfaceLang.ReadString(Name, itemAktyPrawneShowFile.Tag.ToString(), itemAktyPrawneShowFile.Tag.ToString());

            itemCheckButtonAutoSymbolEnable.Text = Program.interfaceLang.ReadString(Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");

            contextMenuNewEmptyFile.Text = Program.interfaceLang.ReadString(Name, "contextMenuNewEmptyFile", "contextMenuNewEmptyFile");
            contextMenuNewFromMeter.Text = Program.interfaceLang.ReadString(Name, "contextMenuNewFromMeter", "contextMenuNewFromMeter");

        }

        /// <summary>
        /// Switches the interface language. The clicked item's Text is the language name: it
        /// locates the XML file, is stored in the user settings and selects the data loaded by
        /// LoadDataForLang. Senders of any other type are ignored.
        /// </summary>
        private void LangItem_Click(object sender, EventArgs e)
        {
            if (sender is KryptonContextMenuItem)
            {
                // The error text is read before the switch, so it comes from the language that was
                // active before the click.
                string message = Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction");
                try
                {
                    // The form is disabled and painting and layout are suspended while every
                    // caption is rebuilt, so the user sees no half-translated interface.
                    Cursor = Cursors.WaitCursor;
                    Enabled = false;
                    Refresh();
                    Cursor = Cursors.WaitCursor;
                    SuspendLayout();
                    SuspendPaint();

                    string lang = (sender as KryptonContextMenuItem).Text;

                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(lang));
                    Program.bazaDanych.userProgramSetting.interfaceLang = lang;
                    Program.bazaDanych.LoadDataForLang(lang);

                    LoadAndSetLangInterface();

                    Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));
                    Cursor = Cursors.WaitCursor;
                }
                catch (Exception ex)
                {
                    Logger.WriteError(Name + ".LangItem_Click:" + ex.Message);
                    // On failure, interfaceLang is rebuilt from the language path named in the
                    // user setting, so the program keeps a usable language object.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
                    MessageBox.Show(message + Logger.PathToLogFile);
                }
                // This cleanup runs after both the success and the error path and reverses the
                // disabling and suspension done at the start of try.
                Enabled = true;
                ResumeLayout();
                ResumePaint();
                Refresh();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Convenience overload that always asks for the default tree structure.
        /// </summary>
        public bool CreateNew(string plik)
        {
            return CreateNew(plik, true);
        }

        /// <summary>
        /// Registers a file type under HKEY_CLASSES_ROOT. The Extension key's default value names
        /// KeyName. The KeyName key holds the description, the icon and matching edit and open
        /// commands.
        /// </summary>
        public static void SetAssociation(string Extension, string KeyName, string OpenWith, string FileDescription, string icoPath)
        {
            Microsoft.Win32.RegistryKey BaseKey;
            Microsoft.Win32.RegistryKey OpenMethod;
            Microsoft.Win32.RegistryKey Shell;
            Microsoft.Win32.RegistryKey CurrentUser;

            BaseKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(Extension);
            BaseKey.SetValue("", KeyName);

            OpenMethod = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(KeyName);
            OpenMethod.SetValue("", FileDescription);
            // The icon value is the quoted path followed by icon index 0. For example, icoPath
            // x.ico becomes "x.ico",0.
            OpenMethod.CreateSubKey("DefaultIcon").SetValue("", "\"" + icoPath + "\",0");
            Shell = OpenMethod.CreateSubKey("Shell");
            // Both verbs run the same command line. For example, OpenWith app.exe gives "app.exe"
            // "%1", and Windows puts the opened file's path in place of %1.
            Shell.CreateSubKey("edit").CreateSubKey("command").SetValue("", "\"" + OpenWith + "\" \"%1\"");
            Shell.CreateSubKey("open").CreateSubKey("command").SetValue("", "\"" + OpenWith + "\" \"%1\"");
            BaseKey.Close();
            OpenMethod.Close();
            Shell.Close();
            // The per-user Explorer key cleared here is always the .dsf2 one, whatever Extension
            // holds. Removing UserChoice drops a per-user program choice that would otherwise take
            // precedence over the class registered above.
            CurrentUser = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.dsf2",
            true);
            if (CurrentUser != null)
            {
                // Passing false means no exception is thrown when UserChoice does not exist.
                CurrentUser.DeleteSubKey("UserChoice", false);
                CurrentUser.Close();
            }

            // Sends a shell change notification after the registry writes, so Explorer can refresh
            // file associations.
            SHChangeNotify(0x08000000, 0x0000, IntPtr.Zero, IntPtr.Zero);
        }


        /// <summary>
        /// Returns true only when a new protocol file was created and became Program.protokol. An
        /// empty plik opens a save dialog. If that dialog is cancelled, plik stays empty and the
        /// method returns false without touching the open protocol.
        /// </summary>
        public bool CreateNew(string plik, bool createDefaultTreeStructure)
        {
            bool result = false;
            if (String.IsNullOrEmpty(plik))
            {
                SaveFileDialog saveAs = new SaveFileDialog();
                saveAs.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
                // The filter comes from the language file. The literal is used only when the key
                // is missing.
                saveAs.Filter = Program.interfaceLang.ReadString("Other", "filterPE5fileSave", "Protocol Foton (*.dsf2)|*.dsf2");
                if (saveAs.ShowDialog(this) == DialogResult.OK)
                {
                    plik = saveAs.FileName;
                }
                saveAs.Dispose();
            }
            if (!String.IsNullOrEmpty(plik))
            {
                Cursor = Cursors.WaitCursor;
                SuspendPaint();

                // The directory is remembered before closing the old protocol, so it stays stored
                // even if the user then cancels.
                Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);

                // ZamknijProtokol returns false only when the user cancels its save prompt. In
                // that case the old protocol stays open and this method backs out.
                if (!ZamknijProtokol())
                {
                    ResumePaint();
                    Cursor = Cursors.Default;
                    return false;
                }

                // After a successful ZamknijProtokol, Program.protokol is null, so this branch is
                // the normal path.
                if (Program.protokol == null)
                {
                    Program.protokol = new classProtokol(plik);
                    if (!Program.protokol.CreateNew(false, createDefaultTreeStructure))
                    {
                        MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                        // A failed creation is closed and cleared, so the form is left with no
                        // protocol rather than a half-built one.
                        Program.protokol.Close(false);
                        Program.protokol = null;
                        result = false;
                    }
                    else
                    {
                        // Hides the start screen and shows the working tabs and navigation bar.
                        RibbonControlVisible(true);
                        result = true;
                    }
                }
            }
            if (result)
            {
                Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                // The handler swaps the child view whenever the tree selection changes. It is
                // attached only here and in OtworzProtokol, after the protocol exists.
                Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += ObiectTree_ChangeCurrentTREk_1_ID;
                InitialiseAutoSave();
            }
            ResumePaint();
            Cursor = Cursors.Default;
            return result;
        }

        /// <summary>
        /// Opens a protocol file and returns true when it became Program.protokol. openDialogResult
        /// keeps the value Ignore when a path is passed in, so only a cancelled dialog yields
        /// Cancel, which the failure branch checks later.
        /// </summary>
        public bool OtworzProtokol(string plik)
        {
            bool result = false;

            DialogResult openDialogResult = DialogResult.Ignore;
            if (String.IsNullOrEmpty(plik))
            {
                OpenFileDialog openD = new OpenFileDialog();
                openD.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
                // Unlike CreateNew, this filter text is fixed and is not taken from the language
                // file.
                openD.Filter = "Pliki protokołów FOTON |*.dsf2";
                openDialogResult = openD.ShowDialog(this);
                if (openDialogResult == DialogResult.OK)
                {
                    plik = openD.FileName;
                }
                openD.Dispose();
            }

            try
            {
                if (!String.IsNullOrEmpty(plik))
                {
                    Cursor = Cursors.WaitCursor;
                    // "%1%" in the status text is replaced by the file name only. For example, a
                    // full path ending in a.dsf2 gives a.dsf2.
                    ShowStatusBarText(Program.interfaceLang.ReadString(Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", Path.GetFileName(plik)));

                    SuspendPaint();

                    // Czy zapisywać poprzedni protokół.
                    if (!ZamknijProtokol())
                    {
                        ResumePaint();
                        Cursor = Cursors.Default;
                        ShowStatusBarText("");
                        return false;
                    }
                    Cursor = Cursors.WaitCursor;

                    if (Program.protokol == null)
                    {
                        Cursor = Cursors.WaitCursor;

                        Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);

                        // The path returned by the converter replaces plik and is what gets opened
                        // and added to the recent list. A null return counts as a failure.
                        plik = classOldTelbetorPEProtocolConvert.Convert(plik);

                        if (plik != null)
                        {
                            Program.protokol = new classProtokol(plik);
                            bool showComunitateOnOpen = false;
                            if (!Program.protokol.Open(showComunitateOnOpen, false, false))
                            {
                                KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol",
                                    "ErrorInOpenNewProtocol"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                                result = false;
                            }
                            else
                            {
                                result = true;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }

                Cursor = Cursors.WaitCursor;
                // Jeżeli można było otworzyć protokół.
                if (result)
                {
                    Cursor = Cursors.WaitCursor;

                    Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);

                    // Disposes every leftover top-level control except the ribbon, the status
                    // strip and obszarRoboczy, and this includes the start screen. The loop runs
                    // backwards because a disposed control leaves the Controls collection, which
                    // shifts the later indexes.
                    kontrolkaChild.ZamknijOknoDziecka();

                    for (int i = Controls.Count - 1; i >= 0; i--)
                    {
                        if (!(Controls[i] is KryptonRibbon) && !(Controls[i] is StatusStrip) && Controls[i].Name != "obszarRoboczy")
                        {
                            Controls[i].Hide();
                            Controls[i].Dispose();
                        }
                    }

                    RibbonControlVisible(true);

                    Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += ObiectTree_ChangeCurrentTREk_1_ID;
                    InitialiseAutoSave();
                    Cursor = Cursors.WaitCursor;
                }
                else
                {
                    // When the open dialog was cancelled, ZamknijProtokol never ran and
                    // Program.protokol is still the previous protocol, so it is kept. Any other
                    // failure closes and clears the protocol object.
                    if (Program.protokol != null && openDialogResult != DialogResult.Cancel)
                    {
                        Program.protokol.Close(false);
                        Program.protokol = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception closes whatever Program.protokol holds at that moment and leaves
                // the form with no protocol.
                Logger.WriteError(Name + ".OtworzProtokol:" + ex.Message);
                MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), Application.ProductName);
                result = false;
                if (Program.protokol != null)
                {
                    Program.protokol.Close(false);
                }
                Program.protokol = null;
            }

            // Common exit that undoes the cursor, paint suspension and status text for every path
            // that reaches the end.
            ResumePaint();
            Cursor = Cursors.Default;
            ShowStatusBarText("");
            return result;
        }

        /// <summary>
        /// Chooses the child view for the selected tree node. A null node closes the child window.
        /// TREk_1_ID of -1 opens the protocol definitions. Any other id shows the research view,
        /// reusing an existing mainObiectBadania through ReloadMainObjectBadania instead of
        /// creating a new one.
        /// </summary>
        private void ObiectTree_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObject)
        {
            Cursor = Cursors.WaitCursor;
            SuspendPaint();
            SuspendLayout();

            if (currentObject == null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
            }
            else
            {
                if (currentObject.TREk_1_ID == -1)
                {
                    OpenDefinicionOfProtocol();
                    // On the definitions node, the MPI530 group is shown only when both the user
                    // setting and Program.ShowMPI530 are true. On object nodes it is always shown.
                    groupMPI530.Visible = (Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 && Program.ShowMPI530);
                }
                else
                {
                    if (kontrolkaChild.GetTypOknoDziecka == typeof(mainObiectBadania))
                    {
                        (kontrolkaChild.oknoDziecka as mainObiectBadania).ReloadMainObjectBadania(currentObject);
                    }
                    else
                    {
                        kontrolkaChild.oknoDziecka = new mainObiectBadania(currentObject, galleryTableInProtocol);
                    }
                    groupMPI530.Visible = true;
                }
            }
            ResumeLayout();
            ResumePaint();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Replaces the child view only when it is not already controlDefinicje. A repeated call
        /// while the definitions are shown therefore changes neither the view nor the tree
        /// selection.
        /// </summary>
        public void OpenDefinicionOfProtocol()
        {
            Cursor = Cursors.WaitCursor;
            SuspendPaint();
            SuspendLayout();

            if (kontrolkaChild.GetTypOknoDziecka != typeof(controlDefinicje))
            {
                kontrolkaChild.oknoDziecka = new controlDefinicje();
                // The tree's current id is set after the view is created, so the selection
                // reflects the definitions now displayed.
                Program.protokol.ObiectTree.CurrentTREk_1_ID = TableAndElements.DEFINITION.ToString();
            }
            ResumeLayout();
            ResumePaint();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Selects the first ribbon tab whose Tag string equals tabName and does nothing when none
        /// match. Every tab checked before a match needs a non-null Tag.
        /// </summary>
        public void SetCurrentTab(string tabName)
        {
            for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
            {
                if (kryptonRibbon.RibbonTabs[i].Tag.ToString() == tabName)
                {
                    kryptonRibbon.SelectedTab = kryptonRibbon.RibbonTabs[i];
                    return;
                }
            }
        }

        /// <summary>
        /// With false, the ribbon is minimized, every tab is hidden and the navigation bar is
        /// disposed. With true, the start screen is disposed if present, three tabs are shown and
        /// tabProtocolElements is selected. Other tabs keep their visibility when showing.
        /// obszarRoboczy always follows the flag.
        /// </summary>
        public void RibbonControlVisible(bool show)
        {
            kryptonRibbon.MinimizedMode = !show;
            kryptonRibbon.ShowMinimizeButton = show;
            if (!show)
            {
                for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
                {
                    kryptonRibbon.RibbonTabs[i].Visible = false;
                }
                DisposeNavigationBar();
            }
            else
            {
                if (Controls.ContainsKey("startControlClass"))
                {
                    Controls["startControlClass"].Hide();
                    Controls["startControlClass"].Dispose();
                }
                tabMain.Visible = true;
                tabDane.Visible = true;
                tabProtocolElements.Visible = true;
                kryptonRibbon.SelectedTab = tabProtocolElements;
                ShowNavigationBar();
            }
            obszarRoboczy.Visible = show;
        }

        /// <summary>
        /// Replaces the working layout with the start screen. The ribbon is hidden first so its
        /// tabs and navigation bar are gone before the start control appears.
        /// </summary>
        public void ShowStartControlChild()
        {
            kontrolkaChild.ZamknijOknoDziecka();
            RibbonControlVisible(false);
            Refresh();
            SuspendPaint();
            startControlClass startControl = new startControlClass();
            startControl.Dock = DockStyle.Fill;
            Controls.Add(startControl);
            // Index 0 puts the control at the top of the z-order. As it is docked last, it fills
            // only the space left by the other docked controls.
            Controls.SetChildIndex(startControl, 0);
            // Pending window messages are processed before painting resumes, and ReloadInterface
            // runs only after the control has been shown.
            Application.DoEvents();
            ResumePaint();
            Refresh();
            startControl.ReloadInterface();
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Pushes edits from the current child view into the protocol before printing or saving.
        /// Definitions are saved through ZapiszDane. The research view closes its table and reloads
        /// its controls. Any other child type is left as it is.
        /// </summary>
        public void AcceptChangeInChildrenControl()
        {
            if (kontrolkaChild.GetTypOknoDziecka == typeof(controlDefinicje))
            {
                (kontrolkaChild.oknoDziecka as controlDefinicje).ZapiszDane();
            }
            else if (kontrolkaChild.GetTypOknoDziecka == typeof(mainObiectBadania))
            {
                (kontrolkaChild.oknoDziecka as mainObiectBadania).ZamknijTabele();
                (kontrolkaChild.oknoDziecka as mainObiectBadania).LoadBadaniaControl();
            }
        }

        private void buttonNewFile_Click(object sender, EventArgs e)
        {
            CreateNew(null);
        }

        private void bittonOpenProtokol_Click(object sender, EventArgs e)
        {
            OtworzProtokol(null);
        }

        private void buttonCloseProtocol_Click(object sender, EventArgs e)
        {
            // The start screen is shown only when closing was not cancelled.
            if (ZamknijProtokol())
                ShowStartControlChild();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            // The open tables store their evaluation, which the printout reads.
            if (print != null) print(this, EventArgs.Empty);
            frmPrintOptions.ShowPrintDialog();
        }

        /// <summary>
        /// Static, so handlers are shared by all instances and stay referenced until they
        /// unsubscribe.
        /// </summary>
        public static event EventHandler print;

        /// <summary>
        /// Closes the current protocol. It returns false only when the user cancels the save prompt
        /// and true in every other case, including when no protocol is open. Here result means
        /// "save before closing". It becomes true only on Yes, so No closes without saving and an
        /// unmodified protocol closes without a prompt.
        /// </summary>
        public bool ZamknijProtokol()
        {
            bool result = false;

            // Auto-save is switched off before anything is closed. If the user later cancels,
            // auto-save is switched back on for the protocol that stays open.
            OffAutoSave();

            if (Program.protokol != null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
                if (Program.protokol.isModified)
                {
                    DialogResult questionSaveChange =
                        KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%",
                                Program.protokol.FileName), Application.ProductName, MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);

                    if (questionSaveChange == DialogResult.Yes)
                    {
                        result = true;
                    }
                    if (questionSaveChange == DialogResult.Cancel)
                    {
                        InitialiseAutoSave();
                        return false;
                    }
                }
            }

            kontrolkaChild.ZamknijOknoDziecka();
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                // Unlike OtworzProtokol, this loop also keeps startControlClass.
                // RibbonControlVisible(true) disposes that control later.
                if (!(Controls[i] is KryptonRibbon) && !(Controls[i] is StatusStrip) && Controls[i].Name != "obszarRoboczy" && Controls[i].Name != "startControlClass")
                {
                    Controls[i].Hide();
                    Controls[i].Dispose();
                }
            }

            RibbonControlVisible(false);

            if (Program.protokol != null)
            {
                if (result)
                {
                    // Saving happens only after the interface is torn down, and Close always
                    // follows, whether the protocol was saved or not.
                    Program.protokol.Save();
                }
                Program.protokol.Close(false);
                Program.protokol = null;
            }

            return true;
        }

        /// <summary>
        /// Saves only when the protocol is modified and the user confirms. Otherwise nothing is
        /// written. Child edits are accepted first, so they count toward isModified.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            if (Program.protokol.isModified)
            {
                DialogResult zapytanie = KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Program.protokol.FileName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                if (zapytanie == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    SuspendLayout();
                    SuspendPaint();
                    Program.protokol.Save();
                    ResumePaint();
                    ResumeLayout();
                    Cursor = Cursors.Default;
                }
            }
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            SaveFileDialog saveAs = new SaveFileDialog();
            saveAs.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
            // Uses the same language key as CreateNew. Only the fallback text differs, and it is
            // shown only when the key is missing.
            saveAs.Filter = Program.interfaceLang.ReadString("Other", "filterPE5fileSave", "Protocol TelbetorPE5 (*.pe5)|*.pe5");
            if (saveAs.ShowDialog(this) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                SuspendLayout();
                SuspendPaint();
                // The protocol is marked modified before SaveAs, so it counts as changed even when
                // nothing was edited.
                Program.protokol.isModified = true;
                Program.protokol.SaveAs(saveAs.FileName);
                ResumePaint();
                ResumeLayout();
                Cursor = Cursors.Default;
            }
            saveAs.Dispose();
        }

        /// <summary>
        /// The schedule dialog is modal. The notification is refreshed after it closes, so it
        /// reflects whatever was changed in the dialog.
        /// </summary>
        public void buttonHarmonogram_Click(object sender, EventArgs e)
        {
            frmHarmonogram dodajPozycjaHrmonogramuWindow = new frmHarmonogram();
            dodajPozycjaHrmonogramuWindow.ShowDialog();
            dodajPozycjaHrmonogramuWindow.Dispose();
            UpdateHarmonogramNotification();
        }

        #region UNDO

        /// <summary>
        /// Rebuilds the drop-down on every opening, newest entry first, and cancels opening when
        /// the list is empty. Each item's Tag is its index in UNDOList. For example, ["a","b","c"]
        /// gives c (tag 2), b (tag 1) and a (tag 0).
        /// </summary>
        private void undoListMenu_Opening(object sender, CancelEventArgs e)
        {
            System.Collections.Generic.List<string> undoList = Program.protokol.UNDOList;
            if (undoList.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            undoListMenu.Items.Clear();

            for (int i = undoList.Count - 1; i > -1; i--)
            {
                ToolStripMenuItem dropDownMenu = new ToolStripMenuItem(undoList[i], null, UndoClick);
                dropDownMenu.Tag = i;
                dropDownMenu.MouseEnter += new EventHandler(UndoMenu_MouseEnter);
                undoListMenu.Items.Add(dropDownMenu);
            }
        }

        /// <summary>
        /// Checks every item from the top down to and including the hovered one, showing all the
        /// steps that clicking it will undo. For example, hovering the second item checks the first
        /// two.
        /// </summary>
        private void UndoMenu_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                bool check = true;
                for (int i = 0; i < undoListMenu.Items.Count; i++)
                {
                    (undoListMenu.Items[i] as ToolStripMenuItem).Checked = check;
                    if (undoListMenu.Items[i] == menuItem)
                        check = false;
                }
            }
        }

        /// <summary>
        /// Rolls back to the index in the item's Tag. The navigation bar is refreshed only when
        /// UNDORollbackTo reports success.
        /// </summary>
        private void UndoClick(object sender, EventArgs arg)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)sender;
                if (menu.Tag != null && menu.Tag is int && Program.protokol.UNDORollbackTo((int)menu.Tag))
                {
                    RefreshAfrerUndo();
                }
            }
        }

        /// <summary>
        /// Keeps the undo button enabled only while the undo list has entries.
        /// </summary>
        public void UndoListchange(int listCout)
        {
            buttonUndo.Enabled = listCout > 0;
        }

        public void RefreshAfrerUndo()
        {
            NavigationBarUndoRefresch();
        }

        /// <summary>
        /// Undoes only the most recent entry, the last index, which is the same as clicking the top
        /// item of the drop-down.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> undoList = Program.protokol.UNDOList;
            if (undoList.Count == 0)
                return;

            Program.protokol.UNDORollbackTo(undoList.Count - 1);
            RefreshAfrerUndo();
        }

        /// <summary>
        /// Mirrors the state of buttonUndo onto the Krypton button, which is enabled only when
        /// buttonUndo is enabled and visible and a protocol is open.
        /// </summary>
        private void buttonUndo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (buttonUndo.Enabled && buttonUndo.Visible && Program.protokol != null)
            {
                buttonUndo2.Enabled = ButtonEnabled.True;
            }
            else
            {
                buttonUndo2.Enabled = ButtonEnabled.False;
            }
        }

        private void buttonUndo2_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Opens the meter window only when the button becomes checked. Unchecking does nothing
        /// here.
        /// </summary>
        private void buttonDataMeter_Click(object sender, EventArgs e)
        {
            if (buttonDataMeter.Checked)
            {
                frmMiernikiWyb.showWindow();
            }
        }

        /// <summary>
        /// Shows or hides oknoDanychSS to match the button's checked state.
        /// </summary>
        private void buttonSchematic_Click(object sender, EventArgs e)
        {
            if (buttonSchematic.Checked)
            {
                Program.bazaDanych.oknoDanychSS.Show();
            }
            else
            {
                Program.bazaDanych.oknoDanychSS.Hide();
            }
        }

        private void buttonPomiarowcy_Click(object sender, EventArgs e)
        {
            // Focus returns to the main form after the window is opened.
            frmPomiarowcy.OtworzOknoPomiarowcow();
            Focus();
        }
    }
}
