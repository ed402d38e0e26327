/*
 * Holds one SQLite connection used as a string key/value store. Construction only builds the
 * connection. Load opens it and creates the table on first use, which lets subclasses seed values
 * through the overridable FillDefaultSetting. Typed getters parse what GetValue returns. Writes go
 * through AddValue, with or without replace. Both log and swallow database errors.
 * TransactionStart and TransactionStop batch writes, and Dispose commits any open transaction
 * before closing.
 */
using System;
using System.Data;
using System.Data.SQLite;

/// <summary>
/// Key/value settings kept in the `Settings` table of one SQLite file. A file without the table gets it
/// and FillDefaultSetting; a getter returns its default when the key or the table is missing.
/// </summary>
public class defaultSettingSQLite : IDisposable
{
    /// <summary>
    /// Load checks for this name, but polecenieStruktury creates `Settings` literally, so the two
    /// must stay the same.
    /// </summary>
    public static string tableName = "Settings";
    /// <summary>
    /// SET_Key is UNIQUE, and AddValue's OR REPLACE and OR IGNORE depend on that constraint.
    /// </summary>
    public static string polecenieStruktury = "CREATE TABLE `Settings`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT);";

    protected SQLiteConnection _connection;
    /// <summary>
    /// Tracks whether BEGIN was issued, so a repeated start is ignored and a stop commits only when
    /// needed.
    /// </summary>
    private bool transactionIsOn = false;

    public defaultSettingSQLite(bool readOnly, string plik) : this(readOnly, plik, false)
    {
        // Loads at once; the deferred constructor it chains to does not open the connection.
        Load();
    }

    /// <summary>
    /// With deferLoad the caller sets up its own fields and then calls Load.
    /// </summary>
    public defaultSettingSQLite(bool readOnly, string plik, bool deferLoad)
    {
        // Nothing opens here, so Load must run before any get or set; readOnly adds Read
        // Only=True.
        _connection = new SQLiteConnection("Data Source=" + plik + ";Version=3;" + (readOnly ? "Read Only=True;" : ""));
    }

    public void Load()
    {
        _connection.Open();
        // A count of zero means the file has no table yet, for example a new file.
        SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM `sqlite_master` WHERE `type`='table' AND `name`=@name", _connection);
        cmd.Parameters.Add("@name", DbType.String).Value = tableName;
        if (Convert.ToInt64(cmd.ExecuteScalar()) == 0)
        {
            new SQLiteCommand(polecenieStruktury, _connection).ExecuteNonQuery();
            // Defaults are written only right after the table is created, so an existing file
            // keeps its values.
            FillDefaultSetting();
        }
    }

    public virtual void FillDefaultSetting()
    {
    }

    public void TransactionStart()
    {
        if (!transactionIsOn) new SQLiteCommand("BEGIN TRANSACTION", _connection).ExecuteNonQuery();
        transactionIsOn = true;
    }

    public void TransactionStop()
    {
        if (transactionIsOn) new SQLiteCommand("COMMIT TRANSACTION", _connection).ExecuteNonQuery();
        transactionIsOn = false;
    }

    public string GetValue(string key, string defaultValue)
    {
        try
        {
            // A missing key returns null and a NULL value returns DBNull; both fall through to
            // defaultValue.
            SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Value` FROM `" + tableName + "` WHERE `SET_Key`=@SET_Key", _connection);
            cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
            object odp = cmd.ExecuteScalar();
            if (odp != null && odp != DBNull.Value) return odp.ToString();
        }
        catch (Exception ex)
        {
            // Any failure, such as a missing table, is logged and answered with the default.
            Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message);
        }
        return defaultValue;
    }

    public int GetIntValue(string key, int defaultValue)
    {
        int value;
        // A null default makes TryParse fail for a missing key, so a missing key and unparsable
        // text such as "abc" both give defaultValue.
        return int.TryParse(GetValue(key, null), out value) ? value : defaultValue;
    }

    public bool GetBoolValue(string key, bool defaultValue)
    {
        bool value;
        // bool.TryParse accepts True or false in any case; "1" fails and gives the default.
        return bool.TryParse(GetValue(key, null), out value) ? value : defaultValue;
    }

    public decimal GetDecimalValue(string key, decimal defaultValue)
    {
        decimal value;
        // Parsing uses the current culture, so "1.5" can fail where the comma is the decimal
        // separator.
        return decimal.TryParse(GetValue(key, null), out value) ? value : defaultValue;
    }

    public float GetFloatValue(string key, float defaultValue)
    {
        float value;
        return float.TryParse(GetValue(key, null), out value) ? value : defaultValue;
    }

    public void SetValue(string key, string value)
    {
        AddValue(key, value, true);
    }

    public void AddValue(string key, string value)
    {
        AddValue(key, value, false);
    }

    /// <summary>
    /// Without replace an existing key keeps its value.
    /// </summary>
    public void AddValue(string key, string value, bool replace)
    {
        try
        {
            // When the key exists, REPLACE deletes the old row and inserts a new one with a new
            // SETk_1_ID, while IGNORE leaves the old value.
            SQLiteCommand cmd = new SQLiteCommand("INSERT OR " + (replace ? "REPLACE" : "IGNORE") + " INTO `" + tableName + "` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)", _connection);
            cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
            cmd.Parameters.Add("@SET_Value", DbType.String).Value = value;
            cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            // Write errors are logged only; the caller is not told.
            Logger.WriteError("defaultSettingSQLite.AddValue(" + key + "):" + ex.Message);
        }
    }

    public void DeleteValue(string key)
    {
        try
        {
            SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `" + tableName + "` WHERE `SET_Key`=@SET_Key", _connection);
            cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
            cmd.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            Logger.WriteError("defaultSettingSQLite.DeleteValue(" + key + "):" + ex.Message);
        }
    }

    public void Dispose()
    {
        if (_connection == null) return;
        // An open transaction is committed first, so batched writes are kept when the store
        // closes.
        TransactionStop();
        _connection.Close();
        _connection.Dispose();
        _connection = null;
    }
}
