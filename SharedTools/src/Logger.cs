/*
 * Appends timestamped text lines to one log file, found from the path set through CHANGELOGPATH or
 * else from the parent folder of the common application data path. Every text entry goes through
 * WriteLog, which starts a new thread for each call and returns at once. That thread and
 * LogBinaryData take the same lock, so their file writes never overlap. The LogAndDisplay methods
 * log the exception and then show a message box, and a failed write is shown in a message box
 * instead of being logged. CleanupLog empties the file once it passes a size limit.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text;

public static class Logger
{
    /// <summary>
    /// Used exactly as given, with the file name appended directly, so it needs a trailing
    /// separator. A null or empty value falls back to the default folder.
    /// </summary>
    private static String _path;
    public static void CHANGELOGPATH(String path)
    {
        _path = path;
    }
    private static object SafeThread = new object();
    private static String logFilename = "program.log";

    private static String pathToErrorCatalog
    {
        get
        {
            // GetFullPath resolves the trailing "\..\" to the parent of CommonAppDataPath and
            // keeps a trailing separator, so logFilename joins correctly.
            if (!string.IsNullOrEmpty(_path)) return _path;
            else return Path.GetFullPath(ApplicationDataAndAccesInSystem.CommonAppDataPath + @"\..\");
        }
    }

    private static String pathToErrorLog
    {
        get
        {
            return pathToErrorCatalog + logFilename;
        }
    }

    /// <summary>
    /// Returns the folder, not the full file path.
    /// </summary>
    public static String PathToLogFile
    {
        get
        {
            return pathToErrorCatalog;
        }
    }

    public static void BreakInDebugMode()
    {
    }

    /// <summary>
    /// The message goes in as an ERROR line and the stack trace as a separate INFO line, each
    /// written by its own thread.
    /// </summary>
    public static void LogError(Exception e)
    {
        WriteError(e.Message);
        if (e.StackTrace != null) LogInfo(e.StackTrace.ToString());
    }

    public static void LogError(String errorText)
    {
        WriteError(errorText);
    }

    public static void LogAndDisplayError(Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ex.Message);
    }

    public static void LogAndDisplayExErrorMessage(Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ex.Message);
    }

    public static void LogAndDisplayError(String ErrorMessageName, Exception ex)
    {
        WriteError(ex);
        MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
    }

    public static void ShowErrorWindow(string ErrorMessageName)
    {
        if (String.IsNullOrEmpty(ErrorMessageName)) ErrorMessageName = "Error";
        MessageBox.Show(ErrorMessageName);
    }

    public static void CleanupLog(int maxSizeInMegabytes)
    {
        try
        {
            if (File.Exists(pathToErrorLog))
            {
                FileInfo fileInfo = new FileInfo(pathToErrorLog);
                // The limit uses 1048576 bytes per megabyte, so a limit of 5 empties the file only
                // once it exceeds 5,242,880 bytes.
                if (fileInfo.Length > (maxSizeInMegabytes * 1048576))
                {
                    // FileMode.Create truncates the existing file to zero length, and the writer
                    // adds nothing.
                    FileStream fs = new FileStream(pathToErrorLog, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Close();
                    fs.Close();
                }
            }
        }
        catch (Exception ex)
        {
            WriteError(ex);
        }
    }

    public static void StartLogSession(String ProgramName, String ProgramVersion)
    {
        WriteLog("\n\n\n=============================================================");
        WriteLog("Application: " + ProgramName);
        WriteLog("Version: " + ProgramVersion);
    }

    public static void LogInfo(String MessageText)
    {
        WriteLog("INFO: " + MessageText);
    }

    public static void WriteError(Exception ex)
    {
        WriteLog("ERROR: " + ex.Message);
        WriteLog("\r\nDetails: " + ex.StackTrace);
    }
    public static void WriteError(String text)
    {
        WriteLog("ERROR: " + text);
    }

    public static bool silentMode = false;
    private static void WriteLog(String text)
    {
        // The caller never waits on file I/O. Entries from separate calls land in the order their
        // threads take the lock.
        System.Threading.ThreadStart job = new System.Threading.ThreadStart(() =>
        {
            // Pins en-US on the writer thread so the DateTime.Now timestamp format stays the same
            // whatever the user's regional settings. It is set from the thread itself: Mono applies
            // Thread.CurrentCulture set on a thread not yet started to the calling thread instead.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            if (pathToErrorLog != null)
            {
                lock (SafeThread)
                {
                    try
                    {
                        // Append mode, and the file is closed after each entry, so no handle stays
                        // open between writes.
                        StreamWriter stream = new StreamWriter(pathToErrorLog, true);
                        stream.WriteLine(DateTime.Now.ToString() + ": " + text);
                        stream.Close();
                        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown instead of logged, since logging them would go back
                        // through this same file.
                        MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    }
                }
            }
        });
        Thread t = new Thread(job);
        t.Start();
    }

    public static void LogBinaryData(string prefix, String data)
    {
        // Uses the same lock as the writer threads, so these bytes are not interleaved with a text
        // entry.
        lock (SafeThread)
        {
            FileStream fileStream = null;
            LogInfo(prefix);
            if (pathToErrorLog != null)
            {
                try
                {
                    fileStream = new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write);
                    BinaryWriter writer = new BinaryWriter(fileStream);
                    // OpenOrCreate starts at position 0, so without this seek the data would
                    // overwrite the start of the file.
                    writer.Seek(0, SeekOrigin.End);
                    // Writes the bytes of Encoding.Default, not the UTF-8 that the StreamWriter in
                    // WriteLog uses by default.
                    writer.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                    writer.Close();
                    fileStream.Close();
                    fileStream.Dispose();
                    ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    if (fileStream != null) fileStream.Dispose();
                }
            }
        }
        LogInfo("End of binary data");
    }
}
