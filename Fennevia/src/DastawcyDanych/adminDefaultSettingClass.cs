using System;

namespace Fennevia.DastawcyDanych
{
    /// <summary>
    /// The settings XML shared by all users; Dispose writes it, so the next start is no first run.
    /// </summary>
    public class adminDefaultSettingClass : IDisposable
    {
        private Napisy _ustawienia;
        private string _katalog;

        public adminDefaultSettingClass(defaultSetting.Directory directory)
        {
            string plik = defaultSetting.fileLocalisation(directory);
            _katalog = plik.Remove(plik.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            System.IO.Directory.CreateDirectory(_katalog);
            _ustawienia = new Napisy(plik, "Settings", true);
        }

        /// <summary>
        /// Folder of the user data files, ending in a separator: the one chosen in the program
        /// options, else the folder of this settings file. A new one takes effect at the next start,
        /// so it is written at once: the restarted instance reads it before this one ends.
        /// </summary>
        public string DataLocation
        {
            get { return _ustawienia.ReadString("Admin", "DataLocation", _katalog, false); }
            set { _ustawienia.WriteString("Admin", "DataLocation", value); _ustawienia.Flush(); }
        }

        public void Dispose()
        {
            _ustawienia.Flush();
        }
    }
}
