using System.Data.SQLite;

namespace Fennevia.DastawcyDanych.BazaDanych.NormsData
{
    public static class SQLiteCommandExtension
    {
        /// <summary>
        /// Runs the command's INSERT and returns the id of the row it added.
        /// </summary>
        public static long InsertValues(this SQLiteCommand cmd)
        {
            cmd.ExecuteNonQuery();
            return (long)new SQLiteCommand("SELECT last_insert_rowid();", cmd.Connection).ExecuteScalar();
        }
    }
}
