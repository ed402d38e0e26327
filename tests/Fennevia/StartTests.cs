using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.FirstStart;
using Fennevia.Pomocnicze;
using Xunit;

namespace Tests.Fennevia
{
    /// <summary>
    /// The tests that set Program's fields run one after another, on a data folder of their own
    /// (XDG_DATA_HOME, under which Mono keeps the program's settings), so the user's is left alone.
    /// </summary>
    [CollectionDefinition("Fennevia.Program")]
    public class FenneviaProgramCollection : ICollectionFixture<FenneviaProgramCollection.OwnDataFolder>
    {
        public class OwnDataFolder
        {
            public OwnDataFolder()
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "fennevia-tests-" + Guid.NewGuid().ToString("N")));
            }
        }
    }

    /// <summary>
    /// The program started as Program.Main starts it, in the settings folder of the test host.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class StartTests
    {
        static string Settings { get { return defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser); } }

        /// <summary>
        /// Program.Main's steps up to Application.Run: the first-run wizard, when it shows, is
        /// answered OK. Returns whether it showed.
        /// </summary>
        internal static bool Start()
        {
            // A start has no protocol open (other tests in this process may leave theirs).
            Program.protokol = null;
            Program.katalogEXE = Path.GetDirectoryName(typeof(Program).Assembly.Location) + "\\";
            bool first = !File.Exists(Settings);
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            Assert.Equal(0, Program.bazaDanych.errorCode);
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            Registration.Initialise(262144u, false, Program.Lang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            Program.mainForm.startArguments = new string[0];
            Program.kryptonManager = Program.mainForm.kryptonManager;
            if (first)
            {
                using (frmFirstStart kreator = new frmFirstStart())
                {
                    kreator.Shown += (s, e) => ((IButtonControl)kreator.Controls.Find("buttonOk", true)[0]).PerformClick();
                    Assert.Equal(DialogResult.OK, kreator.ShowDialog());
                }
            }
            return first;
        }

        /// <summary>
        /// What Program.Main does once the main window has closed.
        /// </summary>
        internal static void End()
        {
            Program.mainForm.Dispose();
            Program.adminProgramSetting.Dispose();
            Program.bazaDanych.Dispose();
        }

        [Fact]
        public void FirstStartCreatesTheSettingsAndDatabases()
        {
            string katalog = Settings.Remove(Settings.Length - "setting.xml".Length);
            foreach (string plik in new[] { "setting.xml", "setting.db", "uniwersalData.db5", "Faktury.db5", "Fuses.db5", "point.db5", "norms.db5" })
                File.Delete(katalog + plik);
            Assert.True(Start());
            foreach (string plik in new[] { "setting.db", "uniwersalData.db5", "Faktury.db5", "Fuses.db5", "point.db5", "norms.db5" })
                Assert.True(File.Exists(katalog + plik), plik);
            End();
            Assert.True(File.Exists(Settings));
            Assert.False(Start());
            End();
        }

        [Fact]
        public void MainWindowOpensOnTheStartPageWithTheLanguagesUnderData()
        {
            Start();
            Program.mainForm.Show();
            for (int i = 0; i < 100 && !Program.mainForm.Controls.ContainsKey("startControlClass"); i++)
                Application.DoEvents();
            Assert.True(Program.mainForm.Controls["startControlClass"].Visible);
            KryptonContextMenuItems jezyki = (KryptonContextMenuItems)typeof(MainFormClass).GetField("ItemsLangMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.mainForm);
            Assert.Equal("PL", ((KryptonContextMenuItem)jezyki.Items[0]).Text);
            End();
        }

        [Fact]
        public void NewProtocolIsSavedClosedAndOpenedAgain()
        {
            Start();
            string plik = Path.Combine(Path.GetTempPath(), "start-test.dsf2");
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            Program.protokol.mainInformationData.TytulProtokolu = "Hala A";
            Program.protokol.Save();
            Assert.True(Program.mainForm.ZamknijProtokol());
            Assert.Null(Program.protokol);
            Assert.Equal(plik, Program.bazaDanych.ListaOstatnioOtwartychGet[0].path);
            Assert.True(Program.mainForm.OtworzProtokol(plik));
            Assert.Equal("Hala A", Program.protokol.mainInformationData.TytulProtokolu);
            Program.mainForm.ZamknijProtokol();
            End();
        }
    }
}
