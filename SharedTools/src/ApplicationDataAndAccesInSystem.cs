using System;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;

public class ApplicationDataAndAccesInSystem
{   
    public static void SetFileAttributes(string plik)
    {
        try
        {
            if (!File.Exists(plik)) { return; }
            // Major version 6 and above of Windows is where the added rule is applied; older
            // systems and platforms without file ACLs get no change.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) { return; }

            string UserIdentity = Environment.UserDomainName + "\\" + Environment.UserName;
            FileSecurity fileSecurity = File.GetAccessControl(plik);
            // AddAccessRule merges this allow rule into the rules already read, so existing
            // entries are kept.
            fileSecurity.AddAccessRule(new FileSystemAccessRule(UserIdentity, FileSystemRights.FullControl, AccessControlType.Allow));
            File.SetAccessControl(plik, fileSecurity);
        }
        catch (Exception ex)
        {

            // Any failure is logged and swallowed; the caller goes on with the file's permissions
            // unchanged.
            Logger.WriteError("ApplicationDataAndAccesInSystem SetFileAttributes");
            Logger.WriteError(ex);
        }
    }

    public static void SetDirectoryAttributes(string directory)
    {
        try
        {
            if (!Directory.Exists(directory)) { return; }
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || Environment.OSVersion.Version.Major < 6) { return; }

            DirectorySecurity dSecurity = Directory.GetAccessControl(directory);
            string UserIdentity = Environment.UserDomainName + "\\" + Environment.UserName;
            dSecurity.AddAccessRule(new FileSystemAccessRule(UserIdentity, FileSystemRights.FullControl, AccessControlType.Allow));
            Directory.SetAccessControl(directory, dSecurity);
        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem SetDirectoryAttributes");
            Logger.WriteError(ex);
        }
    }

    /// <summary>
    /// Application.CommonAppDataPath; on Linux that is /usr/share, which only root may write, so
    /// there each user's own data folder stands for it.
    /// </summary>
    internal static string CommonAppDataPath
    {
        get { return Environment.OSVersion.Platform == PlatformID.Unix ? Application.LocalUserAppDataPath : Application.CommonAppDataPath; }
    }

    public static string CurrentPublicDataDirectory
    {
        get
        {
            string CommonApplicationDataFolder = "";

            // Application.CommonAppDataPath ends in a version folder, so "\..\" climbs to its
            // parent; GetFullPath folds the "..", giving a root shared by every version of the
            // program.
            CommonApplicationDataFolder = Path.GetFullPath(CommonAppDataPath + @"\..\");
            // Callers append names straight onto this string with "+", so it must end in a
            // backslash or the name would merge into the last folder name.
            if (!CommonApplicationDataFolder.EndsWith(@"\")) { CommonApplicationDataFolder = CommonApplicationDataFolder + @"\"; }

            return CommonApplicationDataFolder;
        }
    }

    public static string CreatePublicDirectory(string DirectoryName)
    {
        string CurrentApplicationDataDirectory = null;

        if (!System.IO.Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            System.IO.Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            CurrentApplicationDataDirectory = CurrentPublicDataDirectory + DirectoryName;
        }
        else
        {
            CurrentApplicationDataDirectory = CurrentPublicDataDirectory + DirectoryName;
        }

        return CurrentApplicationDataDirectory;
    }

    /// <summary>
    /// Copy a folder's contents and all subfolder contents to another folder.
    /// </summary>
    /// <param name="sourceFolder">The source folder</param>
    /// <param name="destFolder">The destination folder</param>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        // CreateDirectory also makes missing parent folders, so each recursion level only needs
        // its own folder.
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);

        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string name = Path.GetFileName(file);
            string dest = Path.Combine(destFolder, name);
            // File.Copy without overwrite throws if the target exists, so copying into a folder
            // that already holds the files stops at the first clash.
            File.Copy(file, dest);
        }
        string[] folders = Directory.GetDirectories(sourceFolder);

        foreach (string folder in folders)
        {
            string name = Path.GetFileName(folder);
            string dest = Path.Combine(destFolder, name);
            CopyFolderRecursively(folder, dest);
        }
    }

    public static string CreatePublicDataFile(string sourceFile, string destinationFile)
    {
        string CurrentPublicDataDir = CurrentPublicDataDirectory;

        //jezeli plik docelowy nie istnieje a plik zrodlowyt istnieje, to kopiuj
        if (!System.IO.File.Exists(CurrentPublicDataDir + destinationFile) && System.IO.File.Exists(sourceFile))
        {
            if (!System.IO.Directory.Exists(Path.GetDirectoryName(CurrentPublicDataDir + destinationFile)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(CurrentPublicDataDir + destinationFile));
                // Only a folder created here gets the extra rule; an existing folder is left as it
                // is.
                SetDirectoryAttributes(Path.GetDirectoryName(CurrentPublicDataDir + destinationFile));
            }

            System.IO.File.Copy(sourceFile, CurrentPublicDataDir + destinationFile);
            SetFileAttributes(CurrentPublicDataDir + destinationFile);
        }

        // The returned value is the shared data root, not the path of the copied file.
        return CurrentPublicDataDir;
    }

    public static string CurrentUserDataDirectory
    {
        get
        {
            string LocalUserAppDataFolder = "";

            // As with the shared folder, "\..\" drops the version folder so per-user data is found
            // again after the version changes.
            LocalUserAppDataFolder = Path.GetFullPath(Application.LocalUserAppDataPath + @"\..\");
            if (!LocalUserAppDataFolder.EndsWith(@"\")) { LocalUserAppDataFolder = LocalUserAppDataFolder + @"\"; }

            return LocalUserAppDataFolder;
        }
    }

    public static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        string CurrentUserDataDir = CurrentUserDataDirectory;

        //jezeli plik docelowy nie istnieje a plik zrodlowyt istnieje, to kopiuj
        if (!System.IO.File.Exists(CurrentUserDataDir + destinationFile) && System.IO.File.Exists(sourceFile))
        {
            // Unlike the shared version, no folder is created, so destinationFile must sit in a
            // folder that already exists.
            System.IO.File.Copy(sourceFile, CurrentUserDataDir + destinationFile);
            SetFileAttributes(CurrentUserDataDir + destinationFile);
        }

        return CurrentUserDataDir;
    }

    /// <summary>
    /// Czy projektu uzytkownika mozemy zapisac w tym katalogu
    /// </summary>
    /// <param name="userDirectory">Katalog na dysku wybrany przez uzytkownika</param>
    public static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {
        if (string.IsNullOrEmpty(userDirectory)) { return false; }

        string systemDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
        // StartsWith compares by character and culture without regard to case differences in drive
        // letters or slashes, so only paths written in the same form as the system path are
        // refused. A system folder the platform lacks ("" under Mono on Linux) refuses nothing.
        if (systemDirectory.Length > 0 && userDirectory.StartsWith(systemDirectory)) { return false; }

        systemDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
        if (systemDirectory.Length > 0 && userDirectory.StartsWith(systemDirectory)) { return false; }

        return true;
    }

}
