/*
 * Provides the per-machine and per-user data folders of the application, copies seed files into
 * them once, and grants the current Windows user full control over what it creates.
 * CreatePublicDataFile chains the helpers together: it resolves the public folder, creates a
 * missing parent folder, copies the file, and then calls SetDirectoryAttributes and
 * SetFileAttributes on the results. The permission helpers log every error and swallow it. The
 * folder and copy helpers let file-system exceptions reach the caller.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

class ApplicationDataAndAccesInSystem
{
    #region Zapisywanie

    /// <summary>
    /// Nadaje pełny dostęp do pliku
    /// </summary>
    /// <param name="plik"></param>
    internal static void SetFileAttributes(string plik)
    {
        // Any failure while reading or writing the access list, such as lacking the right to
        // change permissions, is logged and not rethrown, so callers cannot tell whether the rule
        // was added.
        try
        {
            if (!File.Exists(plik))
                return;
            //Sprawdzenie bież.wersji WListy Windows Vista --> 6.0
            Version winVersion = System.Environment.OSVersion.Version;
            // Major version 6 is the threshold named in the comment above; on older systems the
            // file's permissions are left unchanged.
            if (winVersion.Major < 6)
                return;
            //Bierzący użytkownik
            string userDomainName = System.Environment.UserDomainName;
            string userName = System.Environment.UserName;
            string userName2 = userDomainName + @"\" + userName;
            //Bieżące zabezpieczenia pliku
            FileSecurity fsecurity = File.GetAccessControl(plik);
            //Do zabezp pliku dodano nową regułę - użytkownik - pełny dostęp
            fsecurity.AddAccessRule(new FileSystemAccessRule(userName2,
                                    FileSystemRights.FullControl,
                                    AccessControlType.Allow));
            //Do pliku ustawiono zabezpieczenia
            File.SetAccessControl(plik, fsecurity);
        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem SetFileAttributes");
            Logger.WriteError(ex);
        }
    }

    /// <summary>
    /// Directory counterpart of SetFileAttributes, with the same early exits and error logging. The
    /// rule is built without inheritance flags, so it covers the directory itself and not the files
    /// later created in it.
    /// </summary>
    internal static void SetDirectoryAttributes(string directory)
    {
        try
        {
            if (!Directory.Exists(directory))
                return;
            //Sprawdzenie bież.wersji WListy Windows Vista --> 6.0
            Version winVersion = System.Environment.OSVersion.Version;
            if (winVersion.Major < 6)
                return;
            //Bieżące zabezpieczenia pliku
            DirectorySecurity fsecurity = Directory.GetAccessControl(directory);
            //Bierzący użytkownik
            string userDomainName = System.Environment.UserDomainName;
            string userName = System.Environment.UserName;
            string userName2 = userDomainName + @"\" + userName;
            //Do zabezp pliku dodano nową regułę - użytkownik - pełny dostęp
            fsecurity.AddAccessRule(new FileSystemAccessRule(userName2,
                        FileSystemRights.FullControl,
                        AccessControlType.Allow));

            //Do pliku ustawiono zabezpieczenia
            Directory.SetAccessControl(directory, fsecurity);
        }
        catch (Exception ex)
        {
            Logger.WriteError("ApplicationDataAndAccesInSystem SetDirectoryAttributes");
            Logger.WriteError(ex);
        }
    }

    internal static string CurrentPublicDataDirectory
    {
        get
        {
            // Application.CommonAppDataPath ends with a product version folder. Appending "..\"
            // and normalising with GetFullPath yields its parent, so the result does not change
            // when the version changes.
            string current_directory = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
            // A trailing backslash is guaranteed so that callers can append a relative name by
            // plain concatenation, as the methods below do.
            if (!current_directory.EndsWith(@"\"))
                current_directory += @"\";
            return current_directory;
        }
    }

    /// <summary>
    /// Returns the full path of the named folder under the public data folder, creating the folder
    /// first if needed. Both branches return the same path, and no permissions are changed here.
    /// </summary>
    internal static string CreatePublicDirectory(string DirectoryName)
    {
        string current_directory = null;
        if (!Directory.Exists(CurrentPublicDataDirectory + DirectoryName))
        {
            Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
            current_directory = CurrentPublicDataDirectory + DirectoryName;
        }
        else
        {
            current_directory = CurrentPublicDataDirectory + DirectoryName;
        }
        return current_directory;
    }

    /// <summary>
    /// Copies the whole tree depth-first. File.Copy is called without overwrite, so a file of the
    /// same name already in the destination raises an IOException; that stops the copy partway and
    /// leaves the files already copied in place.
    /// </summary>
    public static void CopyFolderRecursively(string sourceFolder, string destFolder)
    {
        // Create destination folder if it doesn't exist
        if (!Directory.Exists(destFolder))
            Directory.CreateDirectory(destFolder);

        // Copy all files from source folder to destination folder
        string[] files = Directory.GetFiles(sourceFolder);
        foreach (string file in files)
        {
            string fileName = Path.GetFileName(file);
            string destFilePath = Path.Combine(destFolder, fileName);
            File.Copy(file, destFilePath);
        }

        // Copy all subfolders recursively
        string[] subFolders = Directory.GetDirectories(sourceFolder);
        foreach (string subFolder in subFolders)
        {
            string subFolderName = Path.GetFileName(subFolder);
            string destSubFolderPath = Path.Combine(destFolder, subFolderName);

            // Each subfolder keeps its own name under the destination; for example, source\a\b is
            // copied to dest\a\b.
            CopyFolderRecursively(subFolder, destSubFolderPath);
        }
    }

    /// <summary>
    /// destinationFile is a path relative to the public data folder, for example "Templates\x.mdb".
    /// Nothing is copied when that target already exists or the source file is missing. The return
    /// value is the base folder, not the file path.
    /// </summary>
    internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
    {
        string current_directory = CurrentPublicDataDirectory;
        if (!File.Exists(current_directory + destinationFile) && File.Exists(sourceFile))
        {
            if (!Directory.Exists(Path.GetDirectoryName(current_directory + destinationFile)))
            {
                // A parent folder created here gets the user's full-control rule before the file
                // is copied into it; a folder that already existed is left as it was.
                Directory.CreateDirectory(Path.GetDirectoryName(current_directory + destinationFile));
                SetDirectoryAttributes(Path.GetDirectoryName(current_directory + destinationFile));
            }
            File.Copy(sourceFile, current_directory + destinationFile);
            // The copied file is given its own full-control rule for the current user.
            SetFileAttributes(current_directory + destinationFile);
        }
        return current_directory;
    }

    internal static string CurrentUserDataDirectory
    {
        get
        {
            // Uses the same parent-folder step as CurrentPublicDataDirectory, applied to the
            // per-user local application data path.
            string current_directory = Path.GetFullPath(System.Windows.Forms.Application.LocalUserAppDataPath + @"\..\");
            if (!current_directory.EndsWith(@"\"))
                current_directory += @"\";
            return current_directory;
        }
    }

    /// <summary>
    /// Per-user variant of CreatePublicDataFile. The destination folder must already exist, because
    /// none is created here; only the file receives a permission rule, and copy failures propagate
    /// to the caller.
    /// </summary>
    internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
    {
        string current_directory = CurrentUserDataDirectory;
        if (!File.Exists(current_directory + destinationFile) && File.Exists(sourceFile))
        {
            File.Copy(sourceFile, current_directory + destinationFile);
            SetFileAttributes(current_directory + destinationFile);
        }
        return current_directory;
    }

    /// <summary>
    /// Accepts any non-empty path that does not start with the Program Files or System folder path.
    /// The test is a case-sensitive prefix match, so a path under "C:\Program Files (x86)" is also
    /// rejected when Program Files is "C:\Program Files".
    /// </summary>
    internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
    {
        if (string.IsNullOrEmpty(userDirectory))
            return false;

        string ft = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        if (userDirectory.StartsWith(ft))
            return false;

        ft = Environment.GetFolderPath(Environment.SpecialFolder.System);
        if (userDirectory.StartsWith(ft))
            return false;

        return true;
    }

    #endregion
}
