using System;
using PdfSharp.Pdf;
using System.Windows.Forms;

/// <summary>
/// Static holder for licensee details and edition flags; every field is process-wide, so any change
/// is seen by every reader.
/// </summary>
public class Registration
{
    public static string UserName = Application.CompanyName;
    public static string Address = "";
    internal static string PhoneNumber = "";
    internal static string Fax = "";
    internal static string Mail = "";
    public static bool Beta = false;
    /// <summary>
    /// Trimmed on every read, so padding in the backing field never reaches the caption.
    /// </summary>
    internal static string Dopisek { get { return dopisek.Trim(); } }
    static string dopisek = "FREE VERSION";
    static bool isDemo = false;

    /// <summary>
    /// Read-only; the backing field is never written here, so this always returns false.
    /// </summary>
    public static bool IsDemo
    {
        get { return isDemo; }
    }

    static uint produkt;
    static string jezyk = "PL";

    /// <summary>
    /// produkt is the code a licence key is issued for; jezyk picks the texts of the
    /// registration window (Data\jezyk\lang.xml beside the program).
    /// </summary>
    public static void Initialise(uint produkt, bool beta, string jezyk)
    {
        Registration.produkt = produkt;
        Beta = beta;
        Registration.jezyk = jezyk;
    }

    /// <summary>
    /// No key format ships with this program and no key is made for it: every key is refused,
    /// and the licensee and edition stay as shipped.
    /// </summary>
    internal static bool KluczPoprawny(string klucz)
    {
        return false;
    }

    /// <summary>
    /// Puts the licensee and the edition into the main window's caption, after its texts were
    /// loaded: "Product - [registerForText] [UserName] ([Dopisek])".
    /// </summary>
    public static void CheckRegisterData(string registerForText)
    {
        if (Application.OpenForms.Count > 0)
            Application.OpenForms[0].Text = Application.ProductName + " - " + registerForText + " " + UserName + " (" + Dopisek + ")";
    }

    public static void ShowRegistrationForm()
    {
        using (frmRegistration okno = new frmRegistration(produkt, jezyk))
        {
            okno.ShowDialog();
        }
    }

    /// <summary>
    /// The licensee's name, address, phone, fax and mail, one a line, empty ones left out.
    /// </summary>
    public static string GetFullInfo()
    {
        string info = "";
        foreach (string s in new string[] { UserName, Address, PhoneNumber, Fax, Mail })
            if (!string.IsNullOrEmpty(s)) info += s + "\n";
        return info.TrimEnd('\n');
    }

}
