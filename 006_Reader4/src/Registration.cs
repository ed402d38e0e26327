using System;
using PdfSharp.Pdf;
using System.Windows.Forms;

/// <summary>
/// Static holder for licensee details and edition flags; every field is process-wide, so any change
/// is seen by every reader.
/// </summary>
class Registration
{
    internal static string UserName = Application.CompanyName;
    internal static string Address = "";
    internal static string PhoneNumber = "";
    internal static string Fax = "";
    internal static string Mail = "";
    internal static bool Beta = false;
    /// <summary>
    /// Trimmed on every read, so padding in the backing field never reaches the caption.
    /// </summary>
    internal static string Dopisek { get { return dopisek.Trim(); } }
    static string dopisek = "FREE VERSION";
    static bool isDemo = false;

    /// <summary>
    /// Read-only; the backing field is never written here, so this always returns false.
    /// </summary>
    internal static bool IsDemo
    {
        get { return isDemo; }
    }

}
