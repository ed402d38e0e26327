/*
 * Keeps a stack of named SQLite savepoints on one connection so that edits can be undone step by
 * step. CreateNewUndoPoint issues SAVEPOINT and pushes a labelled entry. Undo rolls back to a
 * chosen entry and drops it along with every newer one. CommitAll issues COMMIT and empties the
 * stack. The in-memory list changes only after its SQL statement succeeds, each such change raises
 * ChangeUndoList with the new entry count, and failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace Fennevia.DastawcyDanych.Protocol
{
    public class UndoEngine
    {
        /// <summary>
        /// Oldest savepoint sits at index 0 and the newest at the end. These are the positions Undo
        /// takes and GetUndoList reports.
        /// </summary>
        private List<UndoPoint> savePoints;
        public delegate void ChangeUndoListDelegate(int itemsCount);
        public event ChangeUndoListDelegate ChangeUndoList;

        /// <summary>
        /// Static, so names such as undo0 and undo1 stay distinct across all instances in the
        /// process. It is never reset, even after a commit.
        /// </summary>
        private static ulong undoPointID = 0;
        private SQLiteConnection _connection;
        public UndoEngine(SQLiteConnection connection)
        {
            savePoints = new List<UndoPoint>();
            this._connection = connection;
        }

        public void Close(bool commit)
        {
            if (commit)
            {
                this.CommitAll();
                return;
            }
            // Rolls back to the oldest step, so every step is undone, then ends the transaction
            // that step opened (ROLLBACK TO keeps it open), so no lock stays; with no steps this
            // does nothing.
            if (Undo(0))
            {
                CommitAll();
            }
        }

        public bool CreateNewUndoPoint(string label)
        {
            bool result = false;
            UndoPoint tmp = new UndoPoint();
            // The name goes straight into SQL text, so it is built only from the fixed prefix and
            // the counter, never from the label.
            tmp.name = "undo" + undoPointID.ToString();
            undoPointID++;
            tmp.label = label;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "SAVEPOINT " + tmp.name;
                cmd.Connection = this._connection;
                // Outside a transaction, SQLite's SAVEPOINT also begins one, so the first point
                // opens the transaction that CommitAll later ends.
                cmd.ExecuteNonQuery();
                // Pushed only after the statement succeeds, so a failed SAVEPOINT leaves the list
                // and its listeners untouched.
                this.savePoints.Add(tmp);
                result = true;

                if (this.ChangeUndoList != null)
                {
                    this.ChangeUndoList(this.savePoints.Count);
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.CreateNewUndoPoint:" + e.Message);
                result = false;
            }
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
            return result;
        }

        public  bool CommitAll()
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "COMMIT";
                cmd.Connection = this._connection;
                cmd.ExecuteNonQuery();
                // COMMIT releases every savepoint, so the list is emptied to match.
                this.savePoints.Clear();
                if (this.ChangeUndoList != null)
                {
                    this.ChangeUndoList(this.savePoints.Count);
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.CommitAll:" + e.Message);
                
            }
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
            return true;
        }

        //cofnie do punktu >index< wlacznie
        public bool Undo(int index)
        {
            // Also covers an empty list: UndoLast passes -1 then and lands here.
            if (index < 0 || index >= this.savePoints.Count)
            {
                return false;
            }
            bool returnedVal = false;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this._connection;
                cmd.CommandText = "ROLLBACK TO SAVEPOINT " + this.savePoints[index].name;
                cmd.ExecuteNonQuery();
                // Removes the entry at index and each newer one. With entries undo3, undo4 and
                // undo5 and index 1, the rollback targets undo4, and two removals leave only
                // undo3.
                while (this.savePoints.Count>index)
                {
                    this.savePoints.RemoveAt(index);
                }
                returnedVal = true;
                if (this.ChangeUndoList != null)
                {
                    this.ChangeUndoList(this.savePoints.Count);
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.Undo:"+e.Message);
                returnedVal = false;
            }
            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
            return returnedVal;
        }

        //wykona undo na pierwszym punkcie - po sensie wykona wszystko do pierwszego undo perwotnego
        public bool UndoAll()
        {
            return Undo(0);
        }

        public bool UndoLast()
        {
            return Undo(savePoints.Count -1);
        }

        /// <summary>
        /// Builds a fresh list of labels, oldest first, so each position matches the index Undo
        /// expects.
        /// </summary>
        public List<string> GetUndoList()
        {
            List<string> tmp = new List<string>();
            for (int i = 0; i < savePoints.Count; i++)
            {
                tmp.Add(savePoints[i].label);
            }
            return tmp;
        }


        public bool CompareLastUndoText(string newString)
        {
            // False on an empty stack; otherwise compares the newest entry's label with string
            // equality.
            if (this.savePoints.Count <= 0)
            {
                return false;
            }            
            return (this.savePoints[this.savePoints.Count - 1].label == newString);
        }


    }
}
