using System;

namespace Fennevia.DastawcyDanych
{
    /// <summary>
    /// Where the program's settings XML lies. Its absence at start means a first run; the user
    /// settings database is the file beside it with the extension .db.
    /// </summary>
    public static class defaultSetting
    {
        public enum Directory
        {
            AllUser,
            CurrentUser
        }

        public static string fileLocalisation(Directory directory)
        {
            return (directory == Directory.AllUser ? ApplicationDataAndAccesInSystem.CurrentPublicDataDirectory : ApplicationDataAndAccesInSystem.CurrentUserDataDirectory) + "setting.xml";
        }
    }
}
