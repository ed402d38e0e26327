/*
 * Texts come from Data\<jezyk>\lang.xml under the program folder, read from the section named by
 * the form's Name ("frmRegistration"). If that file is missing, each text is simply its key. A
 * rejected key leaves the dialog open with a warning; only an accepted key sets DialogResult to
 * OK, and the Close button cancels.
 */
using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Shows the licensee, the edition and the product code, and takes a licence key; the key is
/// checked by Registration.KluczPoprawny.
/// </summary>
public partial class frmRegistration : Form
{
    private Napisy teksty;

    public frmRegistration(uint produkt, string jezyk)
    {
        InitializeComponent();
        string plik = Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, "Data"), jezyk), "lang.xml");
        if (File.Exists(plik)) teksty = new Napisy(plik, "Settings", true, false);
        Text = Tekst("Title");
        labelKey.Text = Tekst("labelKey");
        buttonRegister.Text = Tekst("buttonRegister");
        buttonClose.Text = Tekst("buttonClose");
        labelInfo.Text = Registration.GetFullInfo() + "\n" + Registration.Dopisek + "\n" + Tekst("labelProduct") + " " + produkt;
    }

    private string Tekst(string klucz)
    {
        // Each key is also its own default, so a missing entry shows the key itself (for example
        // "WrongKey") rather than an empty text.
        return teksty == null ? klucz : teksty.ReadString(Name, klucz, klucz);
    }

    private void buttonRegister_Click(object sender, EventArgs e)
    {
        if (!Registration.KluczPoprawny(textBoxKey.Text))
        {
            MessageBox.Show(this, Tekst("WrongKey"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        DialogResult = DialogResult.OK;
    }
}
