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
            new SQLiteCommand("CREATE TABLE IF NOT EXISTS `HARMONOGRAM` (HARk_1_ID INTEGER PRIMARY KEY,HAR_Date DATETIME,HAR_Firma TEXT,HAR_Obiekt TEXT,HAR_Title TEXT,HAR_Opis TEXT,HAR_File TEXT,HAR_Done INTEGER DEFAULT 0);", _connection).ExecuteNonQuery();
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

        public void Dispose()
        {
            if (_connection == null) return;
            _connection.Close();
            _connection.Dispose();
            _connection = null;
        }
    }
}
