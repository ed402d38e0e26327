using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fennevia;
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
        static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void NewProtocolEditIsWrittenByAutosave()
        {
            StartTests.Start();
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, 1);
            string plik = Path.Combine(Path.GetTempPath(), "autosave-test.dsf2");
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            Program.protokol.mainInformationData.TytulProtokolu = "Hala B";
            Timer timer = Pole<Timer>(Program.mainForm, "timer1");
            Assert.True(timer.Enabled);
            Assert.Equal(60000, timer.Interval);
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
            Application.RaiseIdle(EventArgs.Empty);
            // Closed unsaved: only what autosave wrote is in the file.
            Program.protokol.Close(false);
            Program.protokol = null;
            Assert.True(Program.mainForm.OtworzProtokol(plik));
            Assert.Equal("Hala B", Program.protokol.mainInformationData.TytulProtokolu);
            Program.mainForm.ZamknijProtokol();
            Program.bazaDanych.userProgramSetting.DeleteValue(userProgramSettingClass.settingElement.AutoSaveInterval);
            StartTests.End();
        }
    }
}
