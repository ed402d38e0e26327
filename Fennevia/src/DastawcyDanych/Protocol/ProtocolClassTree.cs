/*
 * Keeps a hierarchy of elements in an SQLite table named Tree and turns its rows into WinForms
 * TreeNode objects, sending every command through the owning classProtokol. Each row stores its
 * parent id (0 for top level), a position among its siblings (TRE_No), the TreeElements member
 * name, a name, a description and an optional next test date. Construction makes sure the table
 * exists and can seed a HOME root. Reads build nodes one parent at a time and renumber siblings as
 * they go. Edits, moves and deletes pass undo text to the owner and set owner.isModified. Setting
 * CurrentTREk_1_ID loads the matching object and raises ChangeCurrentTREk_1_ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using System.Data.SQLite;

namespace Fennevia.DastawcyDanych.Protocol
{
    public class ProtocolClassTree
    {
        /// <summary>
        /// Every query and change in this class goes through this object, so the constructor
        /// rejects null before doing anything else.
        /// </summary>
        private classProtokol owner;
        #region Constructor
        /// <summary>
        /// The order matters: owner must be checked before CreateTable uses it, and the count can
        /// only be read once the table exists. HOME is added only when the table is empty and the
        /// caller asks for it, at parent 0 and index 0, with its localized name and an empty
        /// description.
        /// </summary>
        public ProtocolClassTree(classProtokol _owner, bool createDefaultStructure)
        {
            owner = _owner;
            if (owner==null) { throw new Exception("ProtocolClassTree:Owner is null!"); }
            if (!CreateTable()) { throw new Exception("ProtocolClassTree:Error in create table : Tree"); }
            if (GetElementsCount() == 0 && createDefaultStructure)
            {
                // tworzymy pierwszy obiekt drzewa HOME z rodzicem 0
                this.AddChild(0, InterfaceElementTyp(TreeElements.HOME), 0, TreeElements.HOME, "");
            }
        }

        /// <summary>
        /// Looks up localized text in section EnumTreeElements, keyed by the enum member name and
        /// using that name as the default. For example, HOME is looked up under key "HOME" and
        /// falls back to "HOME".
        /// </summary>
        public string InterfaceElementTyp(TreeElements element)
        {
            return Program.interfaceLang.ReadString("EnumTreeElements", System.Enum.GetName(typeof(TreeElements), element), System.Enum.GetName(typeof(TreeElements), element));
        }
        /// <summary>
        /// Same lookup as InterfaceElementTyp, but reads the "description" value of the member's
        /// entry, and also falls back to the member name.
        /// </summary>
        public string InterfaceElementDescription(TreeElements element)
        {
            return Program.interfaceLang.ReadStringFromValue("EnumTreeElements", System.Enum.GetName(typeof(TreeElements), element), "description", System.Enum.GetName(typeof(TreeElements), element));
        }
        #endregion
        #region Obliatory method
        /// <summary>
        /// IF NOT EXISTS lets this run on every construction without harm. TREk_1_ID INTEGER
        /// PRIMARY KEY is SQLite's rowid alias, which is why AddChild can read the new id back with
        /// last_insert_rowid.
        /// </summary>
        private bool CreateTable()
        {
            SQLiteCommand SQLcommand = new SQLiteCommand();
            SQLcommand.CommandText = "CREATE TABLE IF NOT EXISTS `Tree`(TREk_1_ID INTEGER PRIMARY KEY,"
                                    + "TRE_Parent INTEGER,"                 // id rodzica
                                    + "TRE_No INTEGER,"                     // index w grupie
                                    + "TRE_Typ TEXT,"                       // Jaki to obiekt z enume
                                    + "TRE_Name TEXT,"                      // Nazwa obiektu w drzewie
                                    + "TRE_Description TEXT,"               // Opis obiektu
                                    + "TRE_NextTestDate TEXT);";            // Data kolejnego testu dla obiektu
            return owner.CreateTable(SQLcommand, "PROGRAM");
        }

        /// <summary>
        /// Only version 1 adds the TRE_NextTestDate column; every other version returns true and
        /// changes nothing. The ALTER expects a table created before that column existed, because
        /// CreateTable already includes it in new tables.
        /// </summary>
        public bool UpdateStructure(int currentVersion)
        {
            if (currentVersion == 1)
            {
                SQLiteCommand SQLcommand = new SQLiteCommand();
                SQLcommand.CommandText = "ALTER TABLE `Tree` ADD COLUMN `TRE_NextTestDate` TEXT;";
                return owner.ExecuteNonQuery(SQLcommand);
            }
            return true;
        }
        #endregion
        #region [ Odczyty ]
        /// <summary>
        /// Returns the children of parentID ordered by TRE_No. When a transaction can be started,
        /// it also rewrites their TRE_No to 0, 1, 2 in read order, which closes gaps and
        /// duplicates. For example, stored indexes 0, 2, 5 become 0, 1, 2. Rows with equal TRE_No
        /// keep whatever order SQLite returns them in.
        /// </summary>
        public TreeNode[] GetNodsChildFor(int parentID)
        {

            List<TreeNode> toreturn = new List<TreeNode>();

            SQLiteCommand SQLcommand = new SQLiteCommand();
            SQLcommand.CommandText = "SELECT * FROM `Tree` WHERE `TRE_Parent`=" + parentID + " ORDER BY `TRE_No`"; // sortujemy po indeksie

            SQLiteDataReader SQLreader = owner.ExecuteDataReader(SQLcommand);
            int i = 0;
            if (SQLreader != null)
            {
                try
                {
                    // sortuj stays false if BEGIN throws, as SQLite does when a transaction is
                    // already open. In that case the rows are still returned, but nothing is
                    // renumbered.
                    bool sortuj = false;
                    // korzystamy z tranzakcji jeżeli zajdzie taka potrzeba
                    try
                    {
                        System.Data.Common.DbCommand cmdTr = owner.Conneciton.CreateCommand();
                        cmdTr.CommandText = "BEGIN TRANSACTION";
                        cmdTr.ExecuteNonQuery();
                        sortuj = true;
                    }
                    catch (Exception)
                    {
                        sortuj = false;
                    }

                    while ((SQLreader != null) && (SQLreader.Read()))
                    {
                        // dodajemy obiekt
                        TreeObject obj = new TreeObject();
                        // Each row becomes a TreeObject. Its No keeps the value read before
                        // renumbering, so it can differ from what is stored afterwards, for
                        // example 5 read back while 2 is written.
                        obj.TREk_1_ID = int.Parse(SQLreader["TREk_1_ID"].ToString());
                        obj.name = SQLreader["TRE_Name"].ToString();
                        // Enum.Parse throws on type text that is not a TreeElements member.
                        // Control then goes to the catch, and only the nodes built so far are
                        // returned.
                        obj.Typ = (TreeElements)Enum.Parse(typeof(TreeElements), SQLreader["TRE_Typ"].ToString());
                        obj.description = SQLreader["TRE_Description"].ToString();
                        obj.No = int.Parse(SQLreader["TRE_No"].ToString());
                        obj.nextDataTest = SQLreader["TRE_NextTestDate"].ToString();
                        obj.OwnerID = int.Parse(SQLreader["TRE_Parent"].ToString());
                        // sprawdzamy sortowanie i jesteśm ykorygujemy
                        if (sortuj)
                        {
                            System.Data.Common.DbCommand cmdSortuj = owner.Conneciton.CreateCommand();
                            // The UPDATE runs on the owner's connection while the reader is still
                            // open, and it writes the row's position in the result.
                            cmdSortuj.CommandText = "UPDATE `TREE` SET `TRE_No` = " + i.ToString() + " WHERE `TREk_1_ID` = " + obj.TREk_1_ID.ToString();
                            cmdSortuj.ExecuteNonQuery();
                        }
                        // i counts every row, so the index written equals the node's position in
                        // the returned array. That keeps TreeNode.Index in line with TRE_No, which
                        // moveTo depends on.
                        i++;

                        TreeNode Newnode = new TreeNode();
                        Newnode.Tag = obj;
                        // Name holds the row id as text. moveUp, moveDown, moveTo and the
                        // Parent.Name lookups put it straight into SQL.
                        Newnode.Name = obj.TREk_1_ID.ToString();
                        Newnode.Text = obj.name;
                        // The image keys are the enum member name, so the tree's image list has to
                        // use those names as keys.
                        Newnode.ImageKey = obj.Typ.ToString();
                        Newnode.SelectedImageKey = obj.Typ.ToString();
                        Newnode.ToolTipText = obj.description;

                        toreturn.Add(Newnode);
                    }
                    if (sortuj)
                    {
                        // korzystamy z tranzakcji jeżeli zajdzie taka potrzeba
                        SQLiteCommand cmdTrc = owner.Conneciton.CreateCommand();
                        cmdTrc.CommandText = "COMMIT";
                        cmdTrc.ExecuteNonQuery();
                        cmdTrc.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // korzystamy z tranzakcji jeżeli zajdzie taka potrzeba
                    SQLiteCommand cmdTr = owner.Conneciton.CreateCommand();
                    // On any failure the transaction is rolled back and the message is logged, so
                    // any renumbering already done in this call is discarded.
                    cmdTr.CommandText = "ROLLBACK";
                    cmdTr.ExecuteNonQuery();
                    cmdTr.Dispose();

                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
                // The reader is closed only after COMMIT or ROLLBACK has run.
                SQLreader.Close();
                SQLreader.Dispose();
                SQLreader = null;
            }
            // Returns an empty array when the reader is null or the parent has no children.
            return toreturn.ToArray();
        }

        /// <summary>
        /// Builds a single node with the same Tag, Name, Text, image keys and tooltip as
        /// GetNodsChildFor. Returns null when GetObjectFromTree finds no row.
        /// </summary>
        public TreeNode GetNode(int nodeID)
        {
            TreeNode toreturn = null;
            TreeObject tmpTree = GetObjectFromTree(nodeID);
            if (tmpTree != null)
            {
                try
                {
                    //dodajemy obiekt
                    toreturn = new TreeNode();
                    toreturn.Tag = tmpTree;
                    toreturn.Name = tmpTree.TREk_1_ID.ToString();
                    toreturn.Text = tmpTree.name;
                    toreturn.ImageKey = tmpTree.Typ.ToString();
                    toreturn.SelectedImageKey = tmpTree.Typ.ToString();
                    toreturn.ToolTipText = tmpTree.description;

                }
                catch (Exception ex)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
            }
            return toreturn;
        }

        /// <summary>
        /// Reads one row by primary key, so the loop runs at most once. Returns null when there is
        /// no row or no reader.
        /// </summary>
        public TreeObject GetObjectFromTree(int TREk_1_ID)
        {
            TreeObject toreturn = null;
            try
            {
                SQLiteCommand SQLcommand = new SQLiteCommand();
                SQLcommand.CommandText = "SELECT * FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID;

                SQLiteDataReader SQLreader = owner.ExecuteDataReader(SQLcommand);
                if (SQLreader != null)
                {
                    try
                    {
                        while ((SQLreader != null) && (SQLreader.Read()))
                        {
                            TreeObject tmpTree = new TreeObject();
                            // toreturn is set before the fields are parsed. If parsing throws, the
                            // caller gets an object filled only up to the failing field, for
                            // example with id and name set but Typ left at its default.
                            toreturn = tmpTree;
                            tmpTree.TREk_1_ID = int.Parse(SQLreader["TREk_1_ID"].ToString());
                            tmpTree.name = SQLreader["TRE_Name"].ToString();
                            tmpTree.Typ = (TreeElements)Enum.Parse(typeof(TreeElements), (SQLreader["TRE_Typ"].ToString()));
                            tmpTree.description = SQLreader["TRE_Description"].ToString();
                            tmpTree.No = int.Parse(SQLreader["TRE_No"].ToString());
                            tmpTree.nextDataTest = SQLreader["TRE_NextTestDate"].ToString();
                            tmpTree.OwnerID = int.Parse(SQLreader["TRE_Parent"].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                    }
                    SQLreader.Close();
                    SQLreader.Dispose();
                    SQLreader = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolClassTree.GetObjectFromTree: " + ex.Message);
            }

            return toreturn;
        }

        /// <summary>
        /// Returns the stored next test date as text. It returns null when the owner's scalar is
        /// null or when the query throws.
        /// </summary>
        public string GetNextDataTestFromTree(long TREk_1_ID)
        {
            try
            {
                SQLiteCommand SQLcommand = new SQLiteCommand();
                SQLcommand.CommandText = "SELECT `TRE_NextTestDate` FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID.ToString();

                object obj = owner.ExecuteScalar(SQLcommand);
                if (obj != null)
                {
                    return obj.ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolClassTree.GetNextDataTestFromTree: " + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Collects the ids of direct children in no particular order. Only the delete recursion
        /// uses it, and there the order does not matter.
        /// </summary>
        private int[] GetChildListID(int ownerID)
        {
            List<int> toreturn = new List<int>();

            SQLiteCommand SQLcommand = new SQLiteCommand();
            SQLcommand.CommandText = "SELECT `TREk_1_ID` FROM `Tree` WHERE `TRE_Parent`=" + ownerID;

            SQLiteDataReader SQLreader = owner.ExecuteDataReader(SQLcommand);
            if (SQLreader != null)
            {
                try
                {
                    while ((SQLreader != null) && (SQLreader.Read()))
                    {
                        toreturn.Add(SQLreader.GetInt32(0));
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
                SQLreader.Close();
                SQLreader.Dispose();
                SQLreader = null;
            }
            return toreturn.ToArray();
        }
        /// <summary>
        /// Walks up from the given id through OwnerID, inserting each row at the front, until it
        /// reaches parent 0 or an id with no row. For example, with B(9, parent 4), A(4, parent 1)
        /// and HOME(1, parent 0), starting at 9 gives [B], then [A, B], then [HOME, A, B]. Parent
        /// links must end at 0 or at a missing id, because the loop has no other exit.
        /// </summary>
        public List<TreeObject> GetFullPathTo(long TREk_1_ID)
        {
            List<TreeObject> toReturn = new List<TreeObject>();
            // One command object is reused; only its text changes on each step.
            SQLiteCommand SQLcommand = new SQLiteCommand();

            while (TREk_1_ID > 0)
            {
                SQLcommand.CommandText = "SELECT * FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID;
                SQLiteDataReader SQLreader = owner.ExecuteDataReader(SQLcommand);
                bool found = false;
                if ((SQLreader != null) && (SQLreader.Read()))
                {
                    TreeObject tmpTreeObj = new TreeObject();
                    // The fields are read by column position 0 to 5, which follows the column
                    // order in CreateTable. nextDataTest is not read here.
                    tmpTreeObj.TREk_1_ID = SQLreader.GetInt32(0);
                    tmpTreeObj.OwnerID = SQLreader.GetInt32(1);
                    tmpTreeObj.No = SQLreader.GetInt32(2);
                    tmpTreeObj.Typ = (TreeElements)Enum.Parse(typeof(TreeElements), SQLreader.GetString(3));
                    tmpTreeObj.name = SQLreader.GetString(4);
                    tmpTreeObj.description = SQLreader.GetString(5);
                    toReturn.Insert(0, tmpTreeObj);

                    TREk_1_ID = tmpTreeObj.OwnerID;
                    found = true;
                }
                if (SQLreader != null)
                {
                    SQLreader.Close();
                    SQLreader.Dispose();
                    SQLreader = null;
                }
                if (!found) { break; }
            }
            return toReturn;
        }

        /// <summary>
        /// Uses the same upward walk as GetFullPathTo, but builds names joined by backslashes from
        /// the root down. For the example above it gives "HOME\A\B". An unknown id gives an empty
        /// string.
        /// </summary>
        public string GetFullStringPathTo(long TREk_1_ID)
        {
            string _pom = "";
            SQLiteCommand SQLcommand = new SQLiteCommand();
            while (TREk_1_ID > 0)
            {
                SQLcommand.CommandText = "SELECT `TRE_Parent`,`TRE_Name` FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID;
                SQLiteDataReader SQLreader = owner.ExecuteDataReader(SQLcommand);
                bool found = false;
                if ((SQLreader != null) && (SQLreader.Read()))
                {
                    TREk_1_ID = SQLreader.GetInt32(0);
                    // The separator is added only after the first name, so the result has no
                    // leading or trailing backslash.
                    if (_pom.Length > 0) { _pom = @"\" + _pom; }
                    _pom = SQLreader.GetString(1) + _pom;
                    found = true;
                }
                if (SQLreader != null)
                {
                    SQLreader.Close();
                    SQLreader.Dispose();
                    SQLreader = null;
                }
                if (!found) { break; }
            }
            return _pom;
        }
        #endregion
        #region [ Statystyki ]
        /// <summary>
        /// SQLite returns COUNT(*) as a long. Any other result, including null from the owner,
        /// counts as 0, and the constructor then treats the tree as empty.
        /// </summary>
        public long GetElementsCount()
        {
            SQLiteCommand SQLcommand = new SQLiteCommand();
            SQLcommand.CommandText = "SELECT COUNT(*) FROM `Tree`;";

            object obj = owner.ExecuteScalar(SQLcommand);

            if (obj is long)
            {
                return (long)obj;
            }
            return 0;
        }

        /// <summary>
        /// Counts only rows whose date is neither NULL nor an empty string. EditMainPropertyChild
        /// stores NULL when given an empty date, so such rows are not counted.
        /// </summary>
        public bool AnyElementsHasIndywidualDataNextTest()
        {
            SQLiteCommand SQLcommand = new SQLiteCommand();
            SQLcommand.CommandText = "SELECT COUNT(*) FROM `Tree` WHERE `TRE_NextTestDate` IS NOT NULL AND `TRE_NextTestDate`<>'';";

            object obj = owner.ExecuteScalar(SQLcommand);

            if ((obj is long) && ((long)obj > 0))
            {
                return true;
            }
            return false;
        }
        #endregion
        #region [ Zmiany ]
        /// <summary>
        /// Adds the child with no next test date.
        /// </summary>
        public int AddChild(long parentID, string name, int index, TreeElements typ, string description)
        {
            return AddChild(parentID, name, index, typ, description, null);
        }
        /// <summary>
        /// The undo text is the localized "AddObjectInTree" prefix followed by the new name.
        /// </summary>
        public int AddChild(long parentID, string name, int index, TreeElements typ, string description, string nextTestDate)
        {
            return AddChild(parentID, name, index, typ, description, nextTestDate, Program.interfaceLang.ReadString("Undo", "AddObjectInTree", "") + name);
        }
        /// <summary>
        /// Inserts a row and returns its new id, or -1 if the owner reports failure or the id
        /// cannot be read. The enum member name is written into the SQL text, while the other
        /// values are passed as parameters.
        /// </summary>
        public int AddChild(long parentID, string name, int index, TreeElements typ, string description, string nextTestDate, string undoString)
        {
            int _TREid = -1;
            SQLiteCommand SQLcommand = new SQLiteCommand();
            //create command
            SQLcommand.CommandText = "INSERT INTO `Tree` (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`,`TRE_NextTestDate`)"
                                    + " VALUES (@TRE_Parent,@TRE_No,'" + typ.ToString() + "',@TRE_Name,@TRE_Description,@TRE_NextTestDate)";
            SQLcommand.Parameters.Add("@TRE_Parent", System.Data.DbType.Int32);
            SQLcommand.Parameters["@TRE_Parent"].Value = parentID;
            SQLcommand.Parameters.Add("@TRE_No", System.Data.DbType.Int32);
            SQLcommand.Parameters["@TRE_No"].Value = index;
            SQLcommand.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            SQLcommand.Parameters["@TRE_Name"].Value = name;
            SQLcommand.Parameters.Add("@TRE_Description", System.Data.DbType.String, 255);
            SQLcommand.Parameters["@TRE_Description"].Value = description;
            SQLcommand.Parameters.Add("@TRE_NextTestDate", System.Data.DbType.String);
            SQLcommand.Parameters["@TRE_NextTestDate"].Value = nextTestDate;
            // IsNullable is set for a null or empty date. The value itself stays as given, so an
            // empty string is passed through unchanged.
            if (string.IsNullOrEmpty(nextTestDate))
            {
                SQLcommand.Parameters["@TRE_NextTestDate"].IsNullable = true;
            }

            //execute command ( czyli zapisz w bazie naszą zmiane i dodaj punkt )
            if (owner.WykonajPolecenie(SQLcommand, undoString))
            {
                owner.isModified = true;
                SQLcommand.Parameters.Clear();
                SQLcommand.CommandText = "SELECT last_insert_rowid();";
                // last_insert_rowid is tracked per connection, so this depends on the same command
                // object still being bound to the connection that ran the insert.
                object tmpID = SQLcommand.ExecuteScalar();
                if (tmpID != null)
                {
                    // A result that does not parse as an int gives -1, the same value as failure.
                    if (!int.TryParse(tmpID.ToString(), out _TREid))
                    {
                        _TREid = -1;
                    }
                }
            }
            return _TREid;
        }

        /// <summary>
        /// Renames one row and returns true only when the owner reports success. The undo text is
        /// the prefix followed by "old -&gt; new", or just the new name when oldName is empty. For
        /// example, "Pump" renamed to "Pump 2" gives prefix + "Pump -&gt; Pump 2".
        /// </summary>
        public bool EditNameChild(int id, string newName, string oldName)
        {
            bool toreturn = false;
            SQLiteCommand SQLcommand = new SQLiteCommand();

            SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_Name`=@TRE_Name WHERE `TREk_1_ID`=" + id.ToString();
            SQLcommand.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            SQLcommand.Parameters["@TRE_Name"].Value = newName;

            string UndoString = Program.interfaceLang.ReadString("Undo", "EditObjectInTree", "");
            if (!string.IsNullOrEmpty(oldName))
            {
                UndoString += oldName + " -> ";
            }
            UndoString += newName;

            if (owner.WykonajPolecenie(SQLcommand, UndoString))
            {
                owner.isModified = true;
                toreturn = true;
            }

            return toreturn;
        }

        /// <summary>
        /// Rewrites name, description, type and next test date in one UPDATE. The type goes into
        /// the SQL text as the enum member name.
        /// </summary>
        public bool EditMainPropertyChild(int id, string newName, string description, string nextTestData, TreeElements typ)
        {
            bool toreturn = false;
            SQLiteCommand SQLcommand = new SQLiteCommand();

            SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_Name`=@TRE_Name,`TRE_Description`=@TRE_Description,"
                                    + "`TRE_Typ`='" + typ.ToString() + "',`TRE_NextTestDate`=@TRE_NextTestDate "
                                    + "WHERE `TREk_1_ID`=" + id.ToString();

            SQLcommand.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            SQLcommand.Parameters["@TRE_Name"].Value = newName;
            SQLcommand.Parameters.Add("@TRE_Description", System.Data.DbType.String, 255);
            SQLcommand.Parameters["@TRE_Description"].Value = description;
            SQLcommand.Parameters.Add("@TRE_NextTestDate", System.Data.DbType.String, 255);
            // An empty or null date is stored as NULL, which clears the element's own next test
            // date.
            if (string.IsNullOrEmpty(nextTestData))
            {
                SQLcommand.Parameters["@TRE_NextTestDate"].IsNullable = true;
                SQLcommand.Parameters["@TRE_NextTestDate"].Value = null;
            }
            else
            {
                SQLcommand.Parameters["@TRE_NextTestDate"].Value = nextTestData;
            }

            if (owner.WykonajPolecenie(SQLcommand, Program.interfaceLang.ReadString("Undo", "EditObjectInTree", "") + newName))
            {
                owner.isModified = true;
                toreturn = true;
            }

            return toreturn;
        }

        /// <summary>
        /// Zamienia miejsce 2kó elementów podawnych jako drzewka ich mastkami Tag musza być instacjami ProtocolClassTree.TreeObject
        /// </summary>
        /// <param name="currentNode"></param>
        /// <param name="previusNode"></param>
        public void moveUp(TreeNode currentNode, TreeNode previusNode)
        {
            // Swaps the TRE_No values taken from the two Tags. For example, current No 3 and
            // previous No 2 become 2 and 3. Nothing happens unless both Tags are TreeObject. The
            // Tag objects themselves are not updated here.
            if ((previusNode.Tag is ProtocolClassTree.TreeObject) && (currentNode.Tag is ProtocolClassTree.TreeObject))
            {// jeżeli są 2 obiektami tego rodzaju korzystamy z nich :)
                // One undo point covers both updates, and each Execute is given empty undo text.
                // %1% in the localized text is replaced with the moved node's text.
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveUpTreeElement", "moveUpTreeElement").Replace("%1%", currentNode.Text));

                SQLiteCommand SQLcommand = new SQLiteCommand();
                //update current
                SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)previusNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + currentNode.Name;
                owner.Execute(SQLcommand, string.Empty);
                //update another
                SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)currentNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + previusNode.Name;
                owner.Execute(SQLcommand, string.Empty);

                SQLcommand.Dispose();
                SQLcommand = null;

                owner.isModified = true;
            }
        }

        /// <summary>
        /// Zamienia miejsce 2kó elementów podawnych jako drzewka ich mastkami Tag musza być instacjami ProtocolClassTree.TreeObject
        /// </summary>
        /// <param name="currentNode"></param>
        /// <param name="nextNode"></param>
        public void moveDown(TreeNode currentNode, TreeNode nextNode)
        {
            // Same swap as moveUp, but with the following sibling. For example, current No 1 and
            // next No 2 become 2 and 1.
            if ((nextNode.Tag is ProtocolClassTree.TreeObject) && (currentNode.Tag is ProtocolClassTree.TreeObject))
            {// jeżeli są 2 obiektami tego rodzaju korzystamy z nich :)
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveDownTreeElement", "moveDownTreeElement").Replace("%1%", currentNode.Text));

                SQLiteCommand SQLcommand = new SQLiteCommand();
                //update current
                SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)nextNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + currentNode.Name;
                owner.Execute(SQLcommand, string.Empty);
                //update another
                SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)currentNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + nextNode.Name;
                owner.Execute(SQLcommand, string.Empty);

                SQLcommand.Dispose();
                SQLcommand = null;

                owner.isModified = true;
            }
        }
        /// <summary>
        /// Przenosi zgodnie ze wskazanymi parametrami wskazany TreeNode .Tag=ProtocolClassTree.TreeObject
        /// </summary>
        /// <param name="currentNode">TreeNode zawierająycy element z propertny .Tag=ProtocolClassTree.TreeObject</param>
        /// <param name="parentNode">Nowy rodzic wyrażony w postaci TreeNode zawierający element z propertny .Tag=ProtocolClassTree.TreeObject</param>
        /// <param name="index">Nowy indwsk wyrażony w postaci int</param>
        public void moveTo(TreeNode currentNode, TreeNode parentNode, int index)
        {
            // Moves a node to another parent and position in four ordered UPDATEs, all under a
            // single undo point. For example, moving index 1 under parent 4 to index 0 under
            // parent 7: park the row at -1/-1, shift parent 4's rows above index 1 down by one,
            // shift parent 7's rows at index 0 and above up by one, then write 0 and 7 into the
            // row.
            if (currentNode.Tag is ProtocolClassTree.TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveTreeElementTo", "moveTreeElementTo").Replace("%1%", currentNode.Text));
                try
                {
                    SQLiteCommand SQLcommand = new SQLiteCommand();
                    string oldParentID;
                    // A node with no TreeView parent is top level, stored with parent 0.
                    if (currentNode.Parent == null) { oldParentID = "0"; }
                    else { oldParentID = currentNode.Parent.Name; }
                    string newParentID;
                    // When the target is top level, the parent becomes 0 and the index is lowered
                    // by one before use, so 3 becomes 2.
                    if (parentNode == null) { newParentID = "0"; index--; }
                    else { newParentID = parentNode.Name; }

                    //1. Ustaw No na -1 i parent=-1
                    SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=-1, `TRE_Parent`=-1 WHERE `TREk_1_ID`=" + currentNode.Name;
                    owner.Execute(SQLcommand, string.Empty);
                    //2. Zmniejsz wartość indeksu o 1 na wszystkich poprzednikach
                    SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=`TRE_No`-1 WHERE `TRE_Parent`=" + oldParentID + " AND `TRE_No`>" + currentNode.Index.ToString();
                    owner.Execute(SQLcommand, string.Empty);
                    //3. ZMiana polaru indeksów dzieci na wszystkich następnikach
                    SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=`TRE_No`+1 WHERE `TRE_Parent`=" + newParentID + " AND `TRE_No`>=" + index.ToString();
                    owner.Execute(SQLcommand, string.Empty);
                    //4. Ustaw perpisany TreeObject z pierwszy zgodnie z zadeklarowanymi parametrami
                    SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=" + index + ", `TRE_Parent`=" + newParentID + " WHERE `TREk_1_ID`=" + currentNode.Name;
                    owner.Execute(SQLcommand, string.Empty);
                }
                catch (Exception ex)
                {
                    // On failure the last undo point is rolled back and the user is shown a
                    // localized message. isModified is still set afterwards.
                    owner.UNDORollbackLast();
                    Logger.WriteError("ProtocolClassTree.moveTo: " + ex.Message);
                    KryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction"));
                }
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Sets TRE_NextTestDate to NULL on every row in one command, with a single undo text.
        /// </summary>
        public void ClearIndywidualNextTestData()
        {
            string Undo = Program.interfaceLang.ReadString("Undo", "clearIndywidualNextTestData", "");
            SQLiteCommand SQLcommand = new SQLiteCommand();
            SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_NextTestDate` = NULL;";
            owner.WykonajPolecenie(SQLcommand, Undo);
            owner.isModified = true;
        }

        #endregion
        #region [ Kasowanie ]
        /// <summary>
        /// Deletes a node together with its whole subtree. An undo point is created only when
        /// labelNode is not null. Children are removed depth-first through DeleteChild, then the
        /// node's related rows, then the node itself. Finally the following siblings move up by
        /// one; for example, deleting index 1 among 0 to 3 turns 2 and 3 into 1 and 2. It returns
        /// false only when an exception escapes.
        /// </summary>
        public bool DeleteObiect(int id, int index, int parentID, string labelNode)
        {
            try
            {
                if (labelNode != null)
                {
                    owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "DeleteObjectInTree", "DeleteObjectInTree") + labelNode);
                }

                int[] childs = GetChildListID(id);

                for (int i = 0; i < childs.Length; i++)
                {
                    DeleteChild(childs[i]); // dajemy tą funkcję żeby niepotrzebni nie mnogić ilości punktów kasowania
                }

                SQLiteCommand SQLcommand = new SQLiteCommand();

                this.PosprzatajPoObiekcie(id);

                SQLcommand.CommandText = "DELETE FROM `Tree` WHERE `TREk_1_ID`=" + id;
                owner.WykonajPolecenie(SQLcommand, null); // kasujemy element drzewa w bazie

                SQLcommand.CommandText = "UPDATE `Tree` SET `TRE_No`=`TRE_No`-1 WHERE `TRE_No`>" + index + " AND `TRE_Parent`=" + parentID; // ustawiamy indexy dzieci na wszystkich następnikach
                owner.WykonajPolecenie(SQLcommand, null);

                owner.isModified = true;
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolClassTree.DeleteObiect:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Recursively deletes descendants before the node itself. No sibling indexes are adjusted,
        /// because every sibling at this level is being deleted too.
        /// </summary>
        private void DeleteChild(int id)
        {
            int[] childs = GetChildListID(id);

            for (int i = 0; i < childs.Length; i++)
            {
                DeleteChild(childs[i]); // to co poniżej jest tym o kasowaniem :)
            }

            SQLiteCommand SQLcommand = new SQLiteCommand();

            this.PosprzatajPoObiekcie(id);

            SQLcommand.CommandText = "DELETE FROM `Tree` WHERE `TREk_1_ID`=" + id;
            owner.WykonajPolecenie(SQLcommand, null); // kasujemy element drzewa w bazie
        }

        /// <summary>
        /// For each TableAndElements member except the six listed, if a table with that member's
        /// name exists, deletes its rows whose TAB_TreID equals the given id. It then calls
        /// owner.Zasoby.ZalacznikDeleteAll with the same id.
        /// </summary>
        private void PosprzatajPoObiekcie(long TREk_1_ID)
        {
            SQLiteCommand SQLcommand = new SQLiteCommand();

            foreach (TableAndElements item in Enum.GetValues(typeof(TableAndElements)))
            {
                if (item != TableAndElements.DEFINITION
                    && item != TableAndElements.MainInfo
                    && item != TableAndElements.NoTableTyp
                    && item != TableAndElements.ZalacznikA
                    && item != TableAndElements.ZalacznikB
                    && item != TableAndElements.ZalacznikC)
                {
                    if (owner.TableExist(item.ToString()))
                    {
                        SQLcommand.CommandText = "DELETE FROM `" + item.ToString() + "` WHERE `TAB_TreID`=" + TREk_1_ID;
                        owner.WykonajPolecenie(SQLcommand, null);
                    }
                }
            }

            owner.Zasoby.ZalacznikDeleteAll(TREk_1_ID);
        }
        #endregion
        #region PROPERTY
        /// <summary>
        /// Kept as a string because it holds either a numeric row id or the DEFINITION member name.
        /// </summary>
        private string _CurrentTREk_1_ID;

        public string CurrentTREk_1_ID
        {
            get { return _CurrentTREk_1_ID; }
            set
            {
                // Setting the same value again returns early, so no event is raised.
                if (_CurrentTREk_1_ID == value) { return; }
                _CurrentTREk_1_ID = value;

                // CurrentObject is refreshed only when ChangeCurrentTREk_1_ID has subscribers. For
                // example, "12" loads row 12, "DEFINITION" gives a new TreeObject with id -1, and
                // any other text gives null.
                if (ChangeCurrentTREk_1_ID != null)
                {
                    TreeObject tmpCurrentObject = null;
                    int tmpID = -1;
                    if (!int.TryParse(_CurrentTREk_1_ID, out tmpID))
                    {
                        tmpID = -1;
                    }
                    if (tmpID > -1)
                    {
                        tmpCurrentObject = GetObjectFromTree(tmpID);
                    }
                    if (_CurrentTREk_1_ID == TableAndElements.DEFINITION.ToString())
                    {
                        tmpCurrentObject = new TreeObject();
                        tmpCurrentObject.TREk_1_ID = -1; // stajemy się definicją
                    }
                    this._CurrentObject = tmpCurrentObject;
                    ChangeCurrentTREk_1_ID(tmpCurrentObject);
                }
            }
        }

        /// <summary>
        /// Set only by the CurrentTREk_1_ID setter, and only while that event has subscribers.
        /// </summary>
        private TreeObject _CurrentObject;
        public TreeObject CurrentObject
        {
            get { return _CurrentObject; }
        }
        #endregion
        #region [ Events handlers ]
        /// <summary>
        /// Handlers receive the loaded object, which may be null.
        /// </summary>
        public delegate void TreeChangeCurrentEventHandler(TreeObject currentObjekt);
        public event TreeChangeCurrentEventHandler ChangeCurrentTREk_1_ID;
        public event EventHandler TreeOnClick;
        /// <summary>
        /// The int index is passed as the sender argument with empty event args, so handlers have
        /// to cast sender back to int.
        /// </summary>
        public void RaiseTreeOnClick(int Index)
        {
            TreeOnClick(Index, EventArgs.Empty);
        }
        #endregion
        #region [ tree element ]
        /// <summary>
        /// Holds one Tree row. Ids, parent and index start at -1 to mark them as not yet loaded.
        /// </summary>
        [Serializable]
        public class TreeObject : ICloneable
        {
            public TreeElements Typ;
            public string name;
            public string description;
            public string nextDataTest;
            public int TREk_1_ID = -1;
            public int OwnerID = -1;
            public int No = -1;

            public TreeObject()
            {
            }

            /// <summary>
            /// A shallow copy is enough here: every field is an int, an enum or an immutable
            /// string, so the copy does not share anything that can change.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone(); // robiona jest zawsze kopia płytka
            }
        }
        #endregion
    }
}
