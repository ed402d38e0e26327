using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Fennevia.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// The schedule: tasks with a date (a protocol's next test, with its firm, object and file)
    /// in harmonogram.db5 of the data folder.
    /// </summary>
    public class classHarmonogram : IDisposable
    {
        /// <summary>
        /// Tasks due within this many days count as coming.
        /// </summary>
        public const int dniPrzypomnienia = 7;

        private SQLiteConnection _connection;

        public classHarmonogram(string katalogDanych)
        {
            _connection = new SQLiteConnection("Data Source=" + katalogDanych + "harmonogram.db5;Version=3;");
            _connection.Open();
            new SQLiteCommand("CREATE TABLE IF NOT EXISTS `HARMONOGRAM` (HARk_1_ID INTEGER PRIMARY KEY,HAR_Date DATETIME,HAR_Firma TEXT,HAR_Obiekt TEXT,HAR_Title TEXT,HAR_Opis TEXT,HAR_File TEXT,HAR_Done BOOLEAN DEFAULT 0);", _connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Calls back with the number of open tasks past their date and of those due in the next
        /// dniPrzypomnienia days.
        /// </summary>
        public void RuncheckNotification(Action<long, long> wynik)
        {
            DateTime teraz = DateTime.Now;
            wynik(Policz(DateTime.MinValue, teraz), Policz(teraz, teraz.AddDays(dniPrzypomnienia)));
        }

        private long Policz(DateTime od, DateTime doDaty)
        {
            SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM `HARMONOGRAM` WHERE `HAR_Done`=0 AND `HAR_Date`>=@od AND `HAR_Date`<@do", _connection);
            cmd.Parameters.Add("@od", DbType.DateTime).Value = od;
            cmd.Parameters.Add("@do", DbType.DateTime).Value = doDaty;
            return Convert.ToInt64(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Every task, earliest first.
        /// </summary>
        public DataTable PobierzZadania()
        {
            DataTable tabela = new DataTable();
            new SQLiteDataAdapter("SELECT * FROM `HARMONOGRAM` ORDER BY `HAR_Date`", _connection).Fill(tabela);
            return tabela;
        }

        /// <summary>
        /// Saves the task under id, or as a new task when id is -1.
        /// </summary>
        public void ZapiszZadanie(long id, DateTime data, string firma, string obiekt, string tytul, string opis, string plik, bool wykonane)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT OR REPLACE INTO `HARMONOGRAM` (HARk_1_ID,HAR_Date,HAR_Firma,HAR_Obiekt,HAR_Title,HAR_Opis,HAR_File,HAR_Done) VALUES (@id,@data,@firma,@obiekt,@tytul,@opis,@plik,@wykonane)", _connection);
            cmd.Parameters.AddWithValue("@id", id < 0 ? (object)DBNull.Value : id);
            cmd.Parameters.Add("@data", DbType.DateTime).Value = data;
            cmd.Parameters.AddWithValue("@firma", firma);
            cmd.Parameters.AddWithValue("@obiekt", obiekt);
            cmd.Parameters.AddWithValue("@tytul", tytul);
            cmd.Parameters.AddWithValue("@opis", opis);
            cmd.Parameters.AddWithValue("@plik", plik);
            cmd.Parameters.AddWithValue("@wykonane", wykonane);
            cmd.ExecuteNonQuery();
        }

        public void UsunZadanie(long id)
        {
            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `HARMONOGRAM` WHERE `HARk_1_ID`=@id", _connection);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
        }

        public void UstawWykonane(long id, bool wykonane)
        {
            SQLiteCommand cmd = new SQLiteCommand("UPDATE `HARMONOGRAM` SET `HAR_Done`=@wykonane WHERE `HARk_1_ID`=@id", _connection);
            cmd.Parameters.AddWithValue("@wykonane", wykonane);
            cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            if (_connection == null) return;
            _connection.Close();
            _connection.Dispose();
            _connection = null;
        }
    }
}
