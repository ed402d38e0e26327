/*
 * Starts the program and holds the objects the rest of it reaches through static fields. Main
 * builds, in order, the shared settings, the database object, the interface language and the main
 * form. On a first start it shows the first-start dialog in place of the splash. It then runs the
 * main form until it closes and disposes the settings and database. Any exception escaping Main is
 * logged with its stack trace and shown in a message box.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using BraroRa;
using Fennevia.Pomocnicze;
using SharedTools;
using Fennevia.KontrolkiGlowne.importDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.FirstStart;
using System.Diagnostics;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace Fennevia
{
    static class Program
    {
        /// <summary>
        /// Global objects filled in by Main in the order it builds them; code that runs before a
        /// given step sees null.
        /// </summary>
        public static MainFormClass mainForm = null;
        public static myLang3 interfaceLang = null;
        public static string katalogEXE = null;
        public static adminDefaultSettingClass adminProgramSetting = null;
        public static bazaDanychClass bazaDanych = null;
        public static classProtokol protokol = null;
        public static Boolean ShowMPI530 = true;
        public static KryptonManager kryptonManager = null;
        public static frmSplash splash = null;

        /// <summary>
        /// Only SetInstanceType changes this property. That method is internal and reachable from
        /// the Tests assembly through InternalsVisibleTo; until it is called, the value is Normal,
        /// the enum default.
        /// </summary>
        public static ProgramInstances ProgramInstance { get; private set; }
        internal static void SetInstanceType(ProgramInstances Type)
        {
            ProgramInstance = Type;
        }
        public enum ProgramInstances
        {
            Normal,
            RoadLighting
        }

        /// <summary>
        /// Returns the same object as interfaceLang, so it is null until Main has loaded the
        /// language.
        /// </summary>
        public static myLang3 Lang
        {
            get
            {
                return interfaceLang;
            }
        }

        /// <summary>
        /// Makes a Krypton form recalculate and redraw its non-client frame, then repaint the whole
        /// form at once.
        /// </summary>
        public static void FixDisplay(KryptonForm form)
        {
            form.PerformNeedPaint(true);
            form.RecalcNonClient(); 
            form.RedrawNonClient();
            form.Refresh();
            form.Update();
        }

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                bool zalogujUzytkownika = false;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                splash = new frmSplash();
                
                //ustalanie katalogu dla programu
                katalogEXE = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
                // Under Mono a program started by name (WordPad.exe) is looked for only in the working
                // folder and on the PATH: the program's folder, where the build puts the stand-ins of
                // such host programs, goes on the PATH.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(Application.ExecutablePath) + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));


                // True when the all-users settings file is missing at launch. It is checked before
                // that settings object is built, and it decides whether the first-start dialog
                // runs.
                zalogujUzytkownika = !File.Exists(defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser));
                adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
                bazaDanych = new bazaDanychClass();
                // A non-zero error code ends Main quietly, with no message and no main form.
                if (bazaDanych.errorCode != 0)
                {
                    return;
                }
                // The language file path comes from a setting held by the database object, so the
                // database must be opened first.
                interfaceLang = new myLang3(langSource.PathToLangXML(bazaDanych.userProgramSetting.interfaceLang));
                bazaDanych.LoadDataForLang(interfaceLang.WczytajJezyk());
                Registration.Initialise(262144u, false, Lang.WczytajJezyk());
                Registration.Beta = false;
                mainForm = new MainFormClass();
                mainForm.startArguments = args;
                kryptonManager = mainForm.kryptonManager;

                // Form chrome is switched off on OS versions below 6, when ReleaseId reads 1809,
                // and when reading it throws. Registry.GetValue returns null for an absent key, so
                // the ToString call then throws and lands in the catch.
                if (Environment.OSVersion.Version.Major < 6)
                {
                    kryptonManager.GlobalAllowFormChrome = false;
                }
                else
                {
                    try
                    {
                        string s = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ReleaseId", "").ToString();

                        if (s == "1809")
                        {
                            kryptonManager.GlobalAllowFormChrome = false;
                        }
                    }
                    catch (Exception)
                    {
                        kryptonManager.GlobalAllowFormChrome = false;
                    }
                }

                // The splash is closed before the dialog appears; cancelling the dialog ends the
                // program without running the main form.
                if (zalogujUzytkownika)
                {
                    frmFirstStart frmStart = new frmFirstStart();

                    splash.Close();

                    if (frmStart.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    else
                    {
                        if (frmStart.importFromPE4)
                        {
                            frmImportDataFromPE4.importDataFromPE4();
                        }
                    }

                    frmStart.Dispose();
                }
                // The same attributes go on the settings file and on the file of the same name
                // ending in .db.
                var file = defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser);
                ApplicationDataAndAccesInSystem.SetFileAttributes(file);
                ApplicationDataAndAccesInSystem.SetFileAttributes(file.Replace(".xml", ".db"));

                splash.Dispose();

                // Blocks until the main form closes; the disposal below runs only after that.
                Application.Run(mainForm);

                Logger.LogInfo("mainForm.close");
                if (adminProgramSetting!=null) adminProgramSetting.Dispose();
                Logger.LogInfo("adminSetting.close");
                if (bazaDanych != null) bazaDanych.Dispose();
                Logger.LogInfo("bazaDanych.close");

                Application.DoEvents();
                GC.Collect();
            }
            catch (Exception ex)
            {
                // Covers every step above, so a failure at any point is logged with its source,
                // stack trace and inner exception before its message is shown.
                Logger.WriteError("Program.Main - unknown error:" + ex.Message + "\n-----------" + ex.Source + "\n-------------\n" + ex.StackTrace + "\n--------------\n" + ex.TargetSite + "\n-----------\n" + ex.InnerException + "\n-----------\n");
                MessageBox.Show(ex.Message);
            }
        }
    }
}
