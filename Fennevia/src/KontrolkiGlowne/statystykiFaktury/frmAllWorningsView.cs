using System.Data;

namespace Fennevia.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Every warning in the open protocol's tables, under the object and the table it belongs to.
    /// </summary>
    public class frmAllWorningsView : frmStatystyki
    {
        public frmAllWorningsView()
        {
            Name = "frmAllWorningsView";
            kolumny = new string[] { "UWA_Symbol", "UWA_Name", "UWA_Comments" };
        }

        protected override DataTable Dane()
        {
            return Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);
        }

        /// <summary>
        /// Object rows carry number -1 and table rows number 0.
        /// </summary>
        protected override bool Naglowek(DataRow wiersz)
        {
            return wiersz["UWA_No"].ToString() == "-1" || wiersz["UWA_No"].ToString() == "0";
        }
    }
}
