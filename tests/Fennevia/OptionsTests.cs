/*
 * Exercises autosave, the auto-symbol option of the autofill menu and the options window's data
 * folder against the program's global state. Each test brackets its work with StartTests.Start and
 * StartTests.End. Private fields and handlers of the main window and the options window are
 * reached by reflection through Pole. Message boxes that open while OK is handled are answered
 * from a timer in Ok. The shared xUnit collection keeps these tests from running in parallel with
 * other classes that touch Program's statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Xunit;

namespace Tests.Fennevia
{
    /// <summary>
    /// Autosave and the program options, on the program started as StartTests starts it.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class OptionsTests
    {
        /// <summary>
        /// Reads a private instance field by name and casts it to T. A misspelt name makes GetField
        /// return null, so the call throws NullReferenceException. A wrong T throws
        /// InvalidCastException.
        /// </summary>
        static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void NewProtocolEditIsWrittenByAutosave()
        {
            StartTests.Start();
            // An interval of 1 is expected to show up below as a timer interval of 60000 ms, so
            // the setting is counted in minutes: 1 × 60000.
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, 1);
            string plik = Path.Combine(Path.GetTempPath(), "autosave-test.dsf2");
            // File.Delete does not throw for a missing file, so this clears a leftover from an
            // earlier run before CreateNew builds the file anew.
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            Program.protokol.mainInformationData.TytulProtokolu = "Hala B";
            Timer timer = Pole<Timer>(Program.mainForm, "timer1");
            Assert.True(timer.Enabled);
            Assert.Equal(60000, timer.Interval);
            // OnTick is protected, so reflection raises Tick at once instead of waiting the full
            // minute. Its handlers run synchronously on this thread.
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
            // No message loop runs in the test, so Idle is raised by hand to run its handlers as
            // the loop would between messages.
            Application.RaiseIdle(EventArgs.Empty);
            // Closed unsaved: only what autosave wrote is in the file.
            Program.protokol.Close(false);
            Program.protokol = null;
            // The protocol was closed without saving, so a title of "Hala B" after reopening can
            // only have come from the tick's write.
            Assert.True(Program.mainForm.OtworzProtokol(plik));
            Assert.Equal("Hala B", Program.protokol.mainInformationData.TytulProtokolu);
            Program.mainForm.ZamknijProtokol();
            // Deleting the value keeps the one-minute interval from carrying into later tests.
            Program.bazaDanych.userProgramSetting.DeleteValue(userProgramSettingClass.settingElement.AutoSaveInterval);
            StartTests.End();
        }

        [Fact]
        public void AutosaveGoesOnWhenClosingIsCancelled()
        {
            StartTests.Start();
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, 1);
            string plik = Path.Combine(Path.GetTempPath(), "autosave-cancel-test.dsf2");
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            Program.protokol.mainInformationData.TytulProtokolu = "Hala C";
            // The helper gets a delegate that sets a form's DialogResult to Cancel, with the main
            // window passed along. ZamknijProtokol must then return false because the close was
            // refused.
            Tests.FenneviaBazy.DatabaseWindowsTests.Odpowiedz<Form>(m => m.DialogResult = DialogResult.Cancel, Program.mainForm);
            Assert.False(Program.mainForm.ZamknijProtokol());
            // The protocol stays open after the cancelled close, so its autosave timer must still
            // be enabled.
            Assert.True(Pole<Timer>(Program.mainForm, "timer1").Enabled);
            Program.protokol.Close(false);
            Program.protokol = null;
            Program.bazaDanych.userProgramSetting.DeleteValue(userProgramSettingClass.settingElement.AutoSaveInterval);
            StartTests.End();
        }

        [Fact]
        public void AutoSymbolTickedInTheAutofillMenuIsStored()
        {
            StartTests.Start();
            Program.bazaDanych.userProgramSetting.AutoSymbol = false;
            KryptonContextMenuCheckBox pole = Pole<KryptonContextMenuCheckBox>(Program.mainForm, "autoSymbolCheckBox");
            // The menu ticks the box before it raises Click.
            pole.Checked = true;
            // The private handler is invoked with the box as sender only after Checked was set.
            // The stored AutoSymbol must then follow the box's ticked state.
            typeof(MainFormClass).GetMethod("autoSymbolCheckBox_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.mainForm, new object[] { pole, EventArgs.Empty });
            Assert.True(Program.bazaDanych.userProgramSetting.AutoSymbol);
            StartTests.End();
        }

        /// <summary>
        /// Ticks the manual data folder in the options, types katalog and presses OK; returns the
        /// messages shown and whether the options ask for a restart.
        /// </summary>
        static bool Ok(string katalog, List<string> komunikaty)
        {
            // Both the form and the timer are disposed on return, so the timer cannot fire into a
            // later test.
            using (frmProgramOptions okno = new frmProgramOptions())
            using (Timer t = new Timer { Interval = 100 })
            {
                okno.Show();
                Pole<KryptonCheckBox>(okno, "radioButtonManualPath").Checked = true;
                Pole<KryptonTextBox>(okno, "textBoxManualPath").Text = katalog;
                // PerformClick may open a modal box whose loop blocks this call. The timer's Tick
                // still runs from that loop every 100 ms, finds the modal MessageBoxForm by type
                // name, records its private msgbox_text and closes it with OK.
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f.GetType().Name == "MessageBoxForm")
                        {
                            komunikaty.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = DialogResult.OK;
                            // Only one box is handled per tick, and a further box waits for the
                            // next tick.
                            return;
                        }
                };
                t.Start();
                Pole<KryptonButton>(okno, "buttonOk").PerformClick();
                // mustRestart is read after OK's handler has returned. A refused folder leaves it
                // false, as the empty-folder test expects.
                return Pole<bool>(okno, "mustRestart");
            }
        }

        [Fact]
        public void EmptyManualDataFolderIsRefused()
        {
            StartTests.Start();
            string przed = Program.adminProgramSetting.DataLocation;
            List<string> komunikaty = new List<string>();
            Assert.False(Ok("", komunikaty));
            // Exactly one message is expected, equal to the text Program.interfaceLang gives for
            // frmProgramOptions / wrongDataPath.
            Assert.Equal(new[] { Program.interfaceLang.ReadString("frmProgramOptions", "wrongDataPath", "wrongDataPath") }, komunikaty);
            Assert.Equal(przed, Program.adminProgramSetting.DataLocation);
            StartTests.End();
        }

        [Fact]
        public void ChangedDataFolderIsUsedByTheNextStart()
        {
            StartTests.Start();
            adminDefaultSettingClass pierwszy = Program.adminProgramSetting;
            string przed = pierwszy.DataLocation;
            // A GUID in "N" form, 32 hex digits, gives a folder name that no earlier run created.
            string katalog = Path.Combine(Path.GetTempPath(), "fenneviaDane" + Guid.NewGuid().ToString("N"));
            List<string> komunikaty = new List<string>();
            // True means the options ask for a restart, and an accepted folder must show no
            // message.
            Assert.True(Ok(katalog, komunikaty));
            Assert.Empty(komunikaty);
            // The next start, while the first instance has not ended yet.
            MainFormClass okno = Program.mainForm;
            // The first start's window and database are held in locals so they can still be
            // disposed after the second Start has run.
            bazaDanychClass baza = Program.bazaDanych;
            StartTests.Start();
            // The database file appearing in the new folder shows that the second start used the
            // changed DataLocation.
            Assert.True(File.Exists(Path.Combine(katalog, "uniwersalData.db5")));
            okno.Dispose();
            baza.Dispose();
            // The earlier folder is put back on the setting object Program now holds, before End,
            // and the temporary folder is removed recursively only after End.
            Program.adminProgramSetting.DataLocation = przed;
            StartTests.End();
            Directory.Delete(katalog, true);
        }
    }
}
