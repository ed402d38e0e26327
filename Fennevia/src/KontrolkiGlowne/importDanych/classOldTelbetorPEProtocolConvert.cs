/*
 * Converts measurement protocols stored in the older .dsl4 and .dsl formats into a new .pe5
 * protocol. Any other file path is handed back untouched. Convert asks the user to confirm, offers
 * to reuse a .pe5 that already sits beside the source, and then shows the modal frmImportFromPEX
 * dialog, whose Start event is wired to StartPE4 or StartPE3. Those handlers open the old file,
 * create the new protocol, and copy header data, meters, persons and measurement tables into it.
 * They then close both files and set the dialog result, which ends ShowDialog. The file names,
 * both protocols, the dialog and the tree element id live in static fields shared by every step,
 * so conversions have to run one at a time.
 */
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using SharedTools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Static converter that is never instantiated. Convert is its only entry point, and all
    /// working state sits in the static fields declared at the end of the class.
    /// </summary>
    class classOldTelbetorPEProtocolConvert
    {

        /// <summary>
        /// Returns null when the user declines or cancels, and the existing .pe5 path when the user
        /// chooses to reuse it. After a conversion it returns newFile, which the Start handler
        /// leaves null if opening or creating fails. Any other extension returns plik unchanged.
        /// The extension test is a plain case-sensitive string equality, so a file ending in
        /// ".DSL4" is passed through as is.
        /// </summary>
        public static string Convert( string plik)
        {
            if (Path.GetExtension(plik) == pe4Extension)
            {
                // TelbetorPE4
                if (ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm,
                    Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "detectPExProtocol", "detectPExProtocol").Replace("%1%", "TelbetorPE4"),
                    ".dsl4 -> " + Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return null;
                }
                // oldFile has to be set before the dialog starts, because StartPE4 reads it
                // instead of receiving the path as an argument.
                oldFile = plik;
                // The sibling .pe5 has the same folder and base name, for example C:\a\x.dsl4
                // beside C:\a\x.pe5. Yes reuses that file and Cancel aborts. No falls through and
                // converts, and the new protocol is created at that same path.
                if (File.Exists(Path.GetDirectoryName(plik) + "\\" + Path.GetFileNameWithoutExtension(plik) + pe5Extension))
                {
                    DialogResult res = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm,
                        Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "detectPE5convertedProtocol", "detectPE5convertedProtocol"),
                        ".dsl4 -> " + Application.ProductName,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (res == DialogResult.Yes)
                    {
                        return Path.GetDirectoryName(plik) + "\\" + Path.GetFileNameWithoutExtension(plik) + pe5Extension;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        return null;
                    }
                }

                // The dialog raises Start to run the conversion. StartPE4 ends it by setting
                // DialogResult, and because the form is modal, ShowDialog then returns.
                oknoPostepu = new frmImportFromPEX(frmImportFromPEX.TelbetorPEWersion.TelbetorPE4);
                oknoPostepu.Start += new frmImportFromPEX.StartEvent(fromPE4.StartPE4);
                oknoPostepu.ShowDialog(Program.mainForm);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly here.
                oknoPostepu.Dispose();
            }
            else if (Path.GetExtension(plik) == pe3Extension)
            {
                // TelbetorPE3
                if (ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm,
                    Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "detectPExProtocol", "detectPExProtocol").Replace("%1%", "TelbetorPE3"),
                    ".dsl -> " + Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return null;
                }
                if (File.Exists(Path.GetDirectoryName(plik) + "\\" + Path.GetFileNameWithoutExtension(plik) + pe5Extension))
                {
                    DialogResult res = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm,
                        Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "detectPE5convertedProtocol", "detectPE5convertedProtocol"),
                        ".dsl4 -> " + Application.ProductName,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (res == DialogResult.Yes)
                    {
                        return Path.GetDirectoryName(plik) + "\\" + Path.GetFileNameWithoutExtension(plik) + pe5Extension;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        return null;
                    }
                }
                // For the PE3 branch oldFile is assigned only after the existing-file check. Both
                // early returns above do not need it.
                oldFile = plik;
                oknoPostepu = new frmImportFromPEX(frmImportFromPEX.TelbetorPEWersion.TelbetorPE3);
                oknoPostepu.Start += new frmImportFromPEX.StartEvent(fromPE3.StartPE3);
                oknoPostepu.ShowDialog(Program.mainForm);
                oknoPostepu.Dispose();
            }
            else
            {
                // Files that are neither .dsl4 nor .dsl need no conversion and are opened directly
                // by the caller.
                return plik;
            }
            // This is the path StartPE4 or StartPE3 produced, or null when their failure paths
            // cleared it.
            return newFile;
        }

        /// <summary>
        /// Holds the conversion steps specific to the .dsl4 source, which read from protokolPE4.
        /// Its helper names match the outer PE3 helpers, but calls made inside this class resolve
        /// to these versions.
        /// </summary>
        class fromPE4
        {
            /// <summary>
            /// This field hides the outer TREk_1_ID, so the PE4 path and the PE3 path each keep
            /// their own copy of the target tree element id.
            /// </summary>
            static long TREk_1_ID;
            public static void StartPE4()
            {
                // The AutoSymbol user setting is turned off for the whole import. The saved value
                // in b is restored on each of the three exits below.
                bool b = Program.bazaDanych.userProgramSetting.AutoSymbol;
                Program.bazaDanych.userProgramSetting.AutoSymbol=false;

                oknoPostepu.SetText(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "prepare", "prepare"));

                // Path.ChangeExtension keeps folder and base name, so C:\a\x.dsl4 becomes
                // C:\a\x.pe5, the file Convert returns on success.
                newFile = Path.ChangeExtension(oldFile, pe5Extension);
                protokolPE4 = new Importer.telbetorPE4Protocol(oldFile);
                // The old file is opened and tested before the new protocol is created. A failure
                // here therefore has only the PE4 reader to dispose.
                if (!protokolPE4.TestBase())
                {
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm, ".dsl4 -> " + Application.ProductName,
                        Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "errorOpenOldProtocol", "errorOpenOldProtocol"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    protokolPE4.Dispose();
                    protokolPE4 = null;
                    newFile = null;
                    Program.bazaDanych.userProgramSetting.AutoSymbol = b;
                    // Setting DialogResult closes the modal dialog. Since newFile was just
                    // cleared, Convert returns null to its caller.
                    oknoPostepu.DialogResult = DialogResult.Cancel;
                    return;
                }
                //tworzenie protokolu rozszeżenia peX
                protokolPE5 = new classProtokol(newFile);
                // If the new protocol cannot be created, the already opened PE4 source is disposed
                // too. The half-made protocol is closed with false, unlike the true used on
                // success.
                if (!protokolPE5.CreateNew(true, true))
                {
                    System.Windows.Forms.MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                    protokolPE5.Close(false);
                    protokolPE5 = null;
                    newFile = null;
                    protokolPE4.Dispose();
                    protokolPE4 = null;
                    Program.bazaDanych.userProgramSetting.AutoSymbol = b;
                    oknoPostepu.DialogResult = DialogResult.Cancel;
                    return;
                }
                // The new protocol is published as the application's current protocol for the time
                // of the import, and it is cleared again after closing.
                Program.protokol = protokolPE5;

                oknoPostepu.SetText(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "mainData", "mainData"));
                // Header fields are copied one to one, including title and the global remarks,
                // which the PE3 path does not copy.
                protokolPE5.mainInformationData.manualProtocolNumber = protokolPE4.getNumerProtokolu();
                protokolPE5.mainInformationData.TytulProtokolu = protokolPE4.getTytul();
                protokolPE5.mainInformationData.Pogoda = protokolPE4.getPogoda();
                protokolPE5.mainInformationData.PrzyczynaPomiarow = protokolPE4.getPrzyczynaPomiarow();
                protokolPE5.mainInformationData.Wlasciciel = protokolPE4.getWlasiciel();
                protokolPE5.mainInformationData.Obiekt = protokolPE4.getObiekt();
                protokolPE5.mainInformationData.Orzeczenie = protokolPE4.getOrzeczenie();
                protokolPE5.mainInformationData.UwagiDoOrzeczenia = protokolPE4.getUwagiGlobalne();


                // Meters and persons are written into the header data before the measurement
                // tables are imported.
                ConvertMierniki();
                ConvertOsoby();

                ImportTables();


                oknoPostepu.SetLabel(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "labelText1","labelText1"));
                oknoPostepu.SetText(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "ending", "ending"));
                //zamykanie procesu
                protokolPE5.Close(true);
                protokolPE5 = null;
                protokolPE4.Dispose();
                protokolPE4 = null;
                Program.protokol = null;
                oknoPostepu.DialogResult = DialogResult.OK;

                // A full collection is forced once both protocol objects have been released.
                GC.Collect();

                Program.bazaDanych.userProgramSetting.AutoSymbol = b;
            }

            /// <summary>
            /// Adds one meter to the new protocol for each row of the old meter table, copying
            /// producer, name and serial number and passing null for the remaining two arguments.
            /// </summary>
            static void ConvertMierniki()
            {
                DataTable tabelaDane = protokolPE4.GetFromMierniki();
                for (int lp = 0; lp < tabelaDane.Rows.Count; lp++)
                {
                    string producent = tabelaDane.Rows[lp]["MIE_Producent"].ToString();
                    string nazwa = tabelaDane.Rows[lp]["MIE_Nazwa"].ToString();
                    string sn = tabelaDane.Rows[lp]["MIE_SN"].ToString();
                    protokolPE5.mainInformationData.MiernikiAdd(producent, nazwa, sn, null, null);
                }
            }
            /// <summary>
            /// Encodes a blank 8x8 bitmap as PNG into a memory stream and returns the stream's
            /// underlying array from GetBuffer.
            /// </summary>
            static byte[] zapiszDoStrimuPustaBitmape()
            {
                Bitmap bm = new Bitmap(8, 8);
                System.IO.MemoryStream str = new System.IO.MemoryStream();
                bm.Save(str, ImageFormat.Png);
                bm.Dispose();
                return str.GetBuffer();
            }
            /// <summary>
            /// Adds one installer for each row of the old persons table, copying first name,
            /// surname, licence number and position.
            /// </summary>
            static void ConvertOsoby()
            {
                DataTable tabelaDane = protokolPE4.GetFromOsoby();
                for (int lp = 0; lp < tabelaDane.Rows.Count; lp++)
                {
                    string imie = tabelaDane.Rows[lp]["OSO_Imie"].ToString();
                    string nazwisko = tabelaDane.Rows[lp]["OSO_Nazwisko"].ToString();
                    string gr = "";
                    string nr = tabelaDane.Rows[lp]["OSO_NrUprawnien"].ToString();
                    string st = tabelaDane.Rows[lp]["OSO_Stanowisko"].ToString();
                    object os1 = tabelaDane.Rows[lp]["OSO_Podpis"];
                    byte[] os = null;
                    byte[] pic = null;
                    // The group is passed as an empty string, and the two byte arrays, signature
                    // and picture, are passed as null.
                    protokolPE5.mainInformationData.InstalatorzyAdd(imie, nazwisko, gr, nr, st, os, pic, null);
                }

            }
            #region 6 Import Tables
            /// <summary>
            /// Walks every measurement table name reported by the PE4 source and converts each
            /// supported one into the first object of the new protocol's tree.
            /// </summary>
            static void ImportTables()
            {
                List<string> ListaTabel = protokolPE4.GetTabelePomiarowe();
                // All imported rows go under the element whose Tag is the first child of tree node
                // 0. A freshly created protocol is therefore expected to have at least one such
                // child.
                TREk_1_ID = ((ProtocolClassTree.TreeObject)protokolPE5.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
                oknoPostepu.visibleProgres(true);
                for (int index = 0; index < ListaTabel.Count; index++)
                {
                    // The OGLEDZINY table is never converted. It still counts in the index, so the
                    // progress label numbering keeps its gaps.
                    if (ListaTabel[index] == "OGLEDZINY")
                    {
                        continue;
                    }
                    // Placeholders %1% and %2% take the one-based table number and the total. The
                    // third of five tables shows 3 and 5.
                    oknoPostepu.SetLabel(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "labelText2", "labelText2")
                        .Replace("%1%", (index + 1).ToString()).Replace("%2%", ListaTabel.Count.ToString()));
                    AnaliseTable(protokolPE4.GetTable(ListaTabel[index]), ListaTabel[index]);
                }
                oknoPostepu.visibleProgres(false);
            }
            /// <summary>
            /// Converts one old table row by row into the new protocol. Only the table name decides
            /// which target table class is used.
            /// </summary>
            static void AnaliseTable(DataTable tabela, string tableName)
            {
                ProtocolTableBase ProtocolTableBase = null;
                // R01 is the only supported name. Every other table returns here before any
                // progress change.
                if (tableName == "R01") { ProtocolTableBase = new ProtocolTableR01(TREk_1_ID); }
                else
                {
                    return;
                }

                oknoPostepu.SetMaxValue(tabela.Rows.Count);
                oknoPostepu.SetText(protokolPE5.TableAndProtocolElements.TableAndObjectElements_Title(ProtocolTableBase.TypProtokolu));
                if (ProtocolTableBase == null) { return; }
                // The target table is reloaded before the first row so that end-of-table row
                // generation starts from its current content.
                ProtocolTableBase.ReLoadRow();
                List<ColumnSetup> OpcjeKolumn = protokolPE5.TableAndProtocolElements.LoadColumnsOptions(ProtocolTableBase.TypProtokolu);
                // The mapping goes from new column names (keys) to old column names (values).
                // Entries with an empty value are skipped later.
                Dictionary<string, string> powiazaniaKolumnLWidokuAKolumnTabeli = protokolPE4.GetPowiazania(ProtocolTableBase.TypProtokolu.ToString());
                for (int lp = 0; lp < tabela.Rows.Count; lp++)
                {
                    try
                    {
                        // Each row gets its own undo point. A failing row can then be rolled back
                        // alone without undoing the rows already imported.
                        protokolPE5.UNDOSetNewPoint(ProtocolTableBase.TypProtokolu.ToString());
                        string typ = tabela.Rows[lp]["R00_RowType"].ToString();
                        // Rows whose R00_RowType starts with T become title rows and those
                        // starting with P become test rows. Any other type adds nothing but still
                        // saves the undo point and advances progress.
                        if (typ.StartsWith("T"))
                        {
                            Dictionary<string, object> data = GetTitleRow(tabela.Rows[lp], powiazaniaKolumnLWidokuAKolumnTabeli, OpcjeKolumn, ProtocolTableBase.SpecyficzneKolumny, ProtocolTableBase.TypProtokolu.ToString());
                            data = ProtocolTableBase.DictionaryForTitleRowOnEnd(data);
                            ProtocolTableBase.AddDataRowToEnd(data, null);
                            if (data.ContainsKey("TAB_TypSieci"))
                            {
                                string temp = data["TAB_TypSieci"].ToString();
                            }
                        }
                        else if (typ.StartsWith("P"))
                        {

                            Dictionary<string, object> data = GetTestRow(tabela.Rows[lp], powiazaniaKolumnLWidokuAKolumnTabeli, OpcjeKolumn, ProtocolTableBase.TypProtokolu.ToString());
                            // One default row is generated at the end of the table with the
                            // converted values merged in, then added under the same tree element
                            // and table type.
                            List<Dictionary<string, object>> lista = ProtocolTableBase.GenerateDefaultDataToNewRowOnEnd(1, data);
                            protokolPE5.TableAndProtocolElements.AddRow(ProtocolTableBase.TREk_1_ID, ProtocolTableBase.TypProtokolu, lista, null);
                            // The table is reloaded after each added test row so that the next
                            // generated row sees it.
                            ProtocolTableBase.ReLoadRow();
                        }
                        protokolPE5.UNDOSaveAllPoint();
                        oknoPostepu.SetValue(lp);
                    }
                    catch (Exception ex) { protokolPE5.UNDORollbackLast(); Logger.WriteError("classOldTelbetorPEProtocolConvert.AnaliseTable:" + ex.Message); }
                }
                // A final save after the loop records whatever the last iteration left pending.
                protokolPE5.UNDOSaveAllPoint();
            }
            /// <summary>
            /// Builds the values for a title row. Symbol and title text come first from R00_Const
            /// and R00_Warnings under the table's own column names, then the network type, then the
            /// mapped columns. Keys added earlier are never overwritten by mapped values.
            /// </summary>
            static Dictionary<string, object> GetTitleRow(DataRow wiersz, Dictionary<string, string> powiazania, List<ColumnSetup> opcjeKolumn, SpecificColumnNameClass specificColumnName, string tableName)
            {
                Dictionary<string, object> retList = new Dictionary<string, object>()
                {
                    { specificColumnName.ColumnSymbol, wiersz["R00_Const"] },
                    { specificColumnName.ColumnTitleText, wiersz["R00_Warnings"] },
                };

                // The network type is derived only when the target table maps TAB_TypSieci at all.
                // It is read from the end of the trimmed R00_Const text.
                if (powiazania.ContainsKey("TAB_TypSieci"))
                {
                    string temp = wiersz["R00_Const"].ToString().Trim();
                    // "Circuit TN-C-S" does not end with TN-S or TN-C, so it falls to the third
                    // test and yields TN-C-S. Text with none of the three endings adds no key.
                    if (temp.EndsWith("TN-S")) { temp = "TN-S"; }
                    else if (temp.EndsWith("TN-C")) { temp = "TN-C"; }
                    else if (temp.EndsWith("TN-C-S")) { temp = "TN-C-S"; }
                    else { temp = null; }
                    if (!string.IsNullOrEmpty(temp)) { retList.Add("TAB_TypSieci", temp); }

                }
                // Each mapped old column is read, passed through unit conversion with the column's
                // rounding, and stored as a decimal when it parses, otherwise as the converted
                // text.
                foreach (KeyValuePair<string, string> powiazanie in powiazania)
                {
                    if (!string.IsNullOrEmpty(powiazanie.Value))
                    {
                        if (!retList.ContainsKey(powiazanie.Key))
                        {
                            // The DataRow indexer throws when the mapped column is absent from the
                            // old table. The exception ends the whole row in AnaliseTable's catch.
                            object val = wiersz[powiazanie.Value];
                            // DBNull turns into an empty string, so null and empty cells both
                            // leave the key out of the result.
                            if (val != null && val.ToString().Length > 0)
                            {
                                ColumnSetup opcja = protokolPE5.ustawienia.GetColumnSetup(tableName, powiazanie.Key, 0);
                                // The original text is passed as the last argument and
                                // ConvertString's result replaces val. The TryParse below works on
                                // that result, not on the raw cell.
                                val = LocalBraroraUnit.ConvertString(val.ToString(), SharedTools.EnumPrefix.NaN, opcja.round, val.ToString());
                                decimal valF; EnumUnit unit; EnumPrefix pefix;
                                // A successful parse stores only the decimal number. The unit and
                                // prefix it reports are discarded.
                                if (LocalBraroraUnit.TryParse(val.ToString(), out valF, out unit, out pefix))
                                {
                                    retList.Add(powiazanie.Key, valF);
                                }
                                else
                                {
                                    retList.Add(powiazanie.Key, val);
                                }
                            }
                        }
                    }
                }
                // usuniepcie kolumny uwagi
                if (retList.ContainsKey(specificColumnName.ColumnUwagi))
                {
                    // The notes column is removed whatever its source, so a title row never
                    // carries a notes value.
                    retList.Remove(specificColumnName.ColumnUwagi);
                }
                return retList;
            }
            /// <summary>
            /// Builds the values for a test row from the mapping alone, with the same read, convert
            /// and parse steps as GetTitleRow, then recodes two status columns to numbers.
            /// </summary>
            static Dictionary<string, object> GetTestRow(DataRow wiersz, Dictionary<string, string> powiazania, List<ColumnSetup> opcjeKolumn, string tableName)
            {
                Dictionary<string, object> retList = new Dictionary<string, object>();
                foreach (KeyValuePair<string, string> powiazanie in powiazania)
                {
                    if (!string.IsNullOrEmpty(powiazanie.Value))
                    {
                        if (!retList.ContainsKey(powiazanie.Key))
                        {
                            object val = wiersz[powiazanie.Value];
                            if (val != null && val.ToString().Length > 0)
                            {
                                ColumnSetup opcja = protokolPE5.ustawienia.GetColumnSetup(tableName, powiazanie.Key, 0);
                                val = LocalBraroraUnit.ConvertString(val.ToString(), SharedTools.EnumPrefix.NaN, opcja.round, val.ToString());
                                decimal valF; EnumUnit unit; EnumPrefix pefix;
                                if (LocalBraroraUnit.TryParse(val.ToString(), out valF, out unit, out pefix))
                                {
                                    retList.Add(powiazanie.Key, valF);
                                }
                                else
                                {
                                    retList.Add(powiazanie.Key, val);
                                }
                            }
                        }
                    }
                }
                // The old fuse flag becomes a number: empty to 0, "0" to 2, "1" to 1. Any other
                // value, for example a decimal that prints as "1.0", is left as it was.
                if (retList.ContainsKey("TAB_FuseSetup"))
                {
                    string temp = retList["TAB_FuseSetup"].ToString();
                    if (string.IsNullOrEmpty(temp))
                    {
                        retList["TAB_FuseSetup"] = 0;
                    }
                    else if (temp == "0")
                    {
                        retList["TAB_FuseSetup"] = 2;
                    }
                    else if (temp == "1")
                    {
                        retList["TAB_FuseSetup"] = 1;
                    }
                }
                // Old evaluation codes are recoded: -1 to 2, 1 to 1, 2 to 3, and empty to 0. Other
                // values stay unchanged.
                if (retList.ContainsKey("TAB_Evaluate"))
                {
                    string temp = retList["TAB_Evaluate"].ToString();
                    if (string.IsNullOrEmpty(temp))
                    {
                        retList["TAB_Evaluate"] = 0;
                    }
                    else if (temp == "-1")
                    {
                        retList["TAB_Evaluate"] = 2;
                    }
                    else if (temp == "1")
                    {
                        retList["TAB_Evaluate"] = 1;
                    }
                    else if (temp == "2")
                    {
                        retList["TAB_Evaluate"] = 3;
                    }
                }
                return retList;
            }
            #endregion
        }

        /// <summary>
        /// Holds only the entry handler for the .dsl source. The helpers it calls are not defined
        /// here, so the names resolve to the outer class's static methods, which read protokolPE3.
        /// </summary>
        class fromPE3
        {
            public static void StartPE3()
            {
                // As in StartPE4, AutoSymbol is switched off for the import and restored on each
                // exit.
                bool b = Program.bazaDanych.userProgramSetting.AutoSymbol;
                Program.bazaDanych.userProgramSetting.AutoSymbol = false;

                oknoPostepu.SetText(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "prepare", "prepare"));

                //tworzenie protokolu rozszeżenia peX
                newFile = Path.ChangeExtension(oldFile, pe5Extension);
                // Here the new protocol is created before the old file is opened. A failure to
                // open the old file therefore also has to close the new one.
                protokolPE5 = new classProtokol(newFile);
                if (!protokolPE5.CreateNew(true, true))
                {
                    System.Windows.Forms.MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                    protokolPE5.Close(false);
                    protokolPE5 = null;
                    newFile = null;
                    Program.bazaDanych.userProgramSetting.AutoSymbol = b;
                    oknoPostepu.DialogResult = DialogResult.Cancel;
                    return;
                }

                //otwarcie starego
                protokolPE3 = new Importer.telbetorPE3Protocol(oldFile);
                // On a failed test both objects are released. The new protocol is closed with
                // false, and newFile is cleared so Convert returns null.
                if (!protokolPE3.TestBase())
                {
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm, ".dsl4 -> " + Application.ProductName,
                        Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "errorOpenOldProtocol", "errorOpenOldProtocol"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    protokolPE3.Dispose();
                    protokolPE3 = null;
                    protokolPE5.Close(false);
                    protokolPE5 = null;
                    newFile = null;
                    Program.bazaDanych.userProgramSetting.AutoSymbol = b;
                    oknoPostepu.DialogResult = DialogResult.Cancel;
                    return;
                }
                Program.protokol = protokolPE5;

                oknoPostepu.SetText(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "mainData", "mainData"));
                // The PE3 header supplies fewer fields than PE4: no title and no remarks are
                // copied.
                protokolPE5.mainInformationData.manualProtocolNumber = protokolPE3.getNumerProtokolu();
                protokolPE5.mainInformationData.Pogoda = protokolPE3.getPogoda();
                protokolPE5.mainInformationData.PrzyczynaPomiarow = protokolPE3.getPrzyczynaPomiarow();
                protokolPE5.mainInformationData.Wlasciciel = protokolPE3.getWlasiciel();
                protokolPE5.mainInformationData.Obiekt = protokolPE3.getObiekt();
                protokolPE5.mainInformationData.Orzeczenie = protokolPE3.getOrzeczenie();

                // These calls go to the outer-class helpers below, because fromPE3 has no members
                // of these names.
                ConvertMierniki();
                ConvertOsoby();
                ImportTables();

                oknoPostepu.SetLabel(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "labelText1", "labelText1"));
                oknoPostepu.SetText(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "ending", "ending"));
                //zamykanie procesu
                protokolPE5.Close(true);
                protokolPE5 = null;
                protokolPE3.Dispose();
                protokolPE3 = null;
                Program.protokol = null;
                oknoPostepu.DialogResult = DialogResult.OK;

                GC.Collect();

                Program.bazaDanych.userProgramSetting.AutoSymbol = b;
            }
        }
        /// <summary>
        /// Meter import for the PE3 path, with the same column names and arguments as the PE4
        /// version but reading from protokolPE3.
        /// </summary>
        static void ConvertMierniki()
        {
            DataTable tabelaDane = protokolPE3.GetFromMierniki();
            for (int lp = 0; lp < tabelaDane.Rows.Count; lp++)
            {
                string producent = tabelaDane.Rows[lp]["MIE_Producent"].ToString();
                string nazwa = tabelaDane.Rows[lp]["MIE_Nazwa"].ToString();
                string sn = tabelaDane.Rows[lp]["MIE_SN"].ToString();
                protokolPE5.mainInformationData.MiernikiAdd(producent, nazwa, sn, null, null);
            }
        }
        /// <summary>
        /// Same blank 8x8 PNG encoder as the PE4 copy, in the outer class.
        /// </summary>
        static byte[] zapiszDoStrimuPustaBitmape()
        {
            Bitmap bm = new Bitmap(8, 8);
            System.IO.MemoryStream str = new System.IO.MemoryStream();
            bm.Save(str, ImageFormat.Png);
            bm.Dispose();
            return str.GetBuffer();
        }
        /// <summary>
        /// The PE3 person import copies no position: both group and position are empty strings.
        /// </summary>
        static void ConvertOsoby()
        {
            DataTable tabelaDane = protokolPE3.GetFromOsoby();
            for (int lp = 0; lp < tabelaDane.Rows.Count; lp++)
            {
                string imie = tabelaDane.Rows[lp]["OSO_Imie"].ToString();
                string nazwisko = tabelaDane.Rows[lp]["OSO_Nazwisko"].ToString();
                string gr = "";
                string nr = tabelaDane.Rows[lp]["OSO_NrUprawnien"].ToString();
                string st = "";
                byte[] os = null;
                byte[] pic = null;
                protokolPE5.mainInformationData.InstalatorzyAdd(imie, nazwisko, gr, nr, st, os, pic, null);
            }

        }
        #region 6 Import Tables
        /// <summary>
        /// Unlike the PE4 path, every table name is passed on. Only Tbx10 is converted in
        /// AnaliseTable, and the rest return at once.
        /// </summary>
        static void ImportTables()
        {
            List<string> ListaTabel = protokolPE3.GetTabelePomiarowe();
            // Uses the outer TREk_1_ID, taken from the same first child of tree node 0.
            TREk_1_ID = ((ProtocolClassTree.TreeObject)protokolPE5.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
            oknoPostepu.visibleProgres(true);
            for (int index = 0; index < ListaTabel.Count; index++)
            {
                oknoPostepu.SetLabel(Program.interfaceLang.ReadString("classOldTelbetorPEProtocolConvert", "labelText2", "labelText2")
                    .Replace("%1%", (index + 1).ToString()).Replace("%2%", ListaTabel.Count.ToString()));
                AnaliseTable(protokolPE3.GetTable(ListaTabel[index]), ListaTabel[index]);
            }
            oknoPostepu.visibleProgres(false);
        }
        /// <summary>
        /// Converts the PE3 table Tbx10 into a ProtocolTableR01, with the same per-row undo and
        /// error handling as the PE4 version.
        /// </summary>
        static void AnaliseTable(DataTable tabela, string tableName)
        {
            ProtocolTableBase ProtocolTableBase = null;
            // Tbx10 is the PE3 counterpart that feeds the same R01 target table.
            if (tableName == "Tbx10") { ProtocolTableBase = new ProtocolTableR01(TREk_1_ID); }
            else
            {
                return;
            }

            oknoPostepu.SetMaxValue(tabela.Rows.Count);
            oknoPostepu.SetText(protokolPE5.TableAndProtocolElements.TableAndObjectElements_Title(ProtocolTableBase.TypProtokolu));
            if (ProtocolTableBase == null) { return; }
            ProtocolTableBase.ReLoadRow();
            List<ColumnSetup> OpcjeKolumn = protokolPE5.TableAndProtocolElements.LoadColumnsOptions(ProtocolTableBase.TypProtokolu);
            Dictionary<string, string> powiazaniaKolumnLWidokuAKolumnTabeli = protokolPE3.GetPowiazania(ProtocolTableBase.TypProtokolu.ToString());
            for (int lp = 0; lp < tabela.Rows.Count; lp++)
            {
                try
                {
                    protokolPE5.UNDOSetNewPoint(ProtocolTableBase.TypProtokolu.ToString());
                    // Here the row kind comes from the Status column. Anything not starting with
                    // T, including an empty status, becomes a test row.
                    if (tabela.Rows[lp]["Status"].ToString().StartsWith("T"))
                    {
                        Dictionary<string, object> data = GetTitleRow(tabela.Rows[lp], powiazaniaKolumnLWidokuAKolumnTabeli, OpcjeKolumn, ProtocolTableBase.TypProtokolu.ToString());
                        data = ProtocolTableBase.DictionaryForTitleRowOnEnd(data);
                        ProtocolTableBase.AddDataRowToEnd(data, null);
                        if (data.ContainsKey("TAB_TypSieci"))
                        {
                            string temp = data["TAB_TypSieci"].ToString();
                        }
                    }
                    else
                    {

                        Dictionary<string, object> data = GetTestRow(tabela.Rows[lp], powiazaniaKolumnLWidokuAKolumnTabeli, OpcjeKolumn, ProtocolTableBase.TypProtokolu.ToString());
                        List<Dictionary<string, object>> lista = ProtocolTableBase.GenerateDefaultDataToNewRowOnEnd(1, data);
                        protokolPE5.TableAndProtocolElements.AddRow(ProtocolTableBase.TREk_1_ID, ProtocolTableBase.TypProtokolu, lista, null);
                        ProtocolTableBase.ReLoadRow();
                    }
                    protokolPE5.UNDOSaveAllPoint();
                    oknoPostepu.SetValue(lp);
                }
                catch (Exception ex) { protokolPE5.UNDORollbackLast(); Logger.WriteError("classOldTelbetorPEProtocolConvert.AnaliseTable:" + ex.Message); }
            }
            protokolPE5.UNDOSaveAllPoint();
        }
        /// <summary>
        /// A PE3 title row ignores the mapping and copies only Symbol and Name into TAB_Symbol and
        /// TAB_Name. Either column missing makes the indexer throw.
        /// </summary>
        static Dictionary<string, object> GetTitleRow(DataRow wiersz, Dictionary<string, string> powiazania, List<ColumnSetup> opcjeKolumn, string tableName)
        {
            return new Dictionary<string, object>()
                {
                    { "TAB_Symbol", wiersz["Symbol"] },
                    { "TAB_Name", wiersz["Name"] },
                };
        }
        /// <summary>
        /// Like the PE4 version, but a mapped column missing from the old table is skipped instead
        /// of throwing. It then recodes several text status columns into the same numeric codes.
        /// </summary>
        static Dictionary<string, object> GetTestRow(DataRow wiersz, Dictionary<string, string> powiazania, List<ColumnSetup> opcjeKolumn, string tableName)
        {
            Dictionary<string, object> retList = new Dictionary<string, object>();
            foreach (KeyValuePair<string, string> powiazanie in powiazania)
            {
                // All three conditions must hold: a non-empty old column name, a key not yet
                // filled, and the column existing in the old row's table.
                if (!string.IsNullOrEmpty(powiazanie.Value) && !retList.ContainsKey(powiazanie.Key) && wiersz.Table.Columns.Contains(powiazanie.Value))
                {
                    object val = wiersz[powiazanie.Value];
                    if (val != null && val.ToString().Length > 0)
                    {
                        ColumnSetup opcja = protokolPE5.ustawienia.GetColumnSetup(tableName, powiazanie.Key, 0);
                        val = LocalBraroraUnit.ConvertString(val.ToString(), SharedTools.EnumPrefix.NaN, opcja.round, val.ToString());
                        decimal valF; EnumUnit unit; EnumPrefix pefix;
                        if (LocalBraroraUnit.TryParse(val.ToString(), out valF, out unit, out pefix))
                        {
                            retList.Add(powiazanie.Key, valF);
                        }
                        else
                        {
                            retList.Add(powiazanie.Key, val);
                        }
                    }
                }
            }
            // TAB_FuseSetup is derived from TAB_FuseType and overwrites any mapped TAB_FuseSetup
            // value. Empty gives 0, text containing "[" gives 1, and any other text gives 2.
            if (retList.ContainsKey("TAB_FuseType"))
            {
                string temp = retList["TAB_FuseType"].ToString();
                if (string.IsNullOrEmpty(temp))
                {
                    retList["TAB_FuseSetup"] = 0;
                }
                else if (temp.Contains("["))
                {
                    retList["TAB_FuseSetup"] = 1;
                }
                else
                {
                    retList["TAB_FuseSetup"] = 2;
                }
            }
            // The Polish evaluation words map to 2, 1 and 3, the same codes the PE4 path gives to
            // -1, 1 and 2. Unknown text becomes 0 instead of staying as it was.
            if (retList.ContainsKey("TAB_Evaluate"))
            {
                string temp = retList["TAB_Evaluate"].ToString();
                if (string.IsNullOrEmpty(temp))
                {
                    retList["TAB_Evaluate"] = 0;
                }
                else if (temp=="Negatywna")
                {
                    retList["TAB_Evaluate"] = 2;
                }
                else if (temp == "Pozytywna")
                {
                    retList["TAB_Evaluate"] = 1;
                }
                else if (temp == "Uwaga")
                {
                    retList["TAB_Evaluate"] = 3;
                }
                else
                {
                    retList["TAB_Evaluate"] = 0;
                }
            }
            // Only two words are recognised here, mapped to 2 and 1. Everything else, including
            // Uwaga, becomes 0.
            if (retList.ContainsKey("TAB_ContinueTest"))
            {
                string temp = retList["TAB_ContinueTest"].ToString();
                if (string.IsNullOrEmpty(temp))
                {
                    retList["TAB_ContinueTest"] = 0;
                }
                else if (temp == "Negatywna")
                {
                    retList["TAB_ContinueTest"] = 2;
                }
                else if (temp == "Pozytywna")
                {
                    retList["TAB_ContinueTest"] = 1;
                }
                else 
                {
                    retList["TAB_ContinueTest"] = 0;
                }
            }
            // Same two-word recoding as TAB_ContinueTest, with anything unrecognised set to 0.
            if (retList.ContainsKey("TAB_Ocena1"))
            {
                string temp = retList["TAB_Ocena1"].ToString();
                if (string.IsNullOrEmpty(temp))
                {
                    retList["TAB_Ocena1"] = 0;
                }
                else if (temp == "Negatywna")
                {
                    retList["TAB_Ocena1"] = 2;
                }
                else if (temp == "Pozytywna")
                {
                    retList["TAB_Ocena1"] = 1;
                }
                else
                {
                    retList["TAB_Ocena1"] = 0;
                }
            }
            // Roman numerals I, II and III become 1, 2 and 3. Anything else, for example "IV" or a
            // parsed decimal, becomes 0.
            if (retList.ContainsKey("TAB_Class"))
            {
                string temp = retList["TAB_Class"].ToString();
                if (string.IsNullOrEmpty(temp))
                {
                    retList["TAB_Class"] = 0;
                }
                else if (temp == "I")
                {
                    retList["TAB_Class"] = 1;
                }
                else if (temp == "II")
                {
                    retList["TAB_Class"] = 2;
                }
                else if (temp == "III")
                {
                    retList["TAB_Class"] = 3;
                }
                else
                {
                    retList["TAB_Class"] = 0;
                }
            }
            return retList;
        }
        #endregion
        /// <summary>
        /// Source and target extensions are compared with exact string equality in Convert.
        /// </summary>
        const string pe4Extension = ".dsl4";
        const string pe3Extension = ".dsl";
        const string pe5Extension = ".pe5";
        /// <summary>
        /// Set by the Start handlers to the target path, or to null on failure, and returned by
        /// Convert after the dialog closes.
        /// </summary>
        static string newFile;
        /// <summary>
        /// Source path handed from Convert to the Start handlers.
        /// </summary>
        static string oldFile;

        /// <summary>
        /// The protocol being written. It is non-null only while a Start handler runs.
        /// </summary>
        static classProtokol protokolPE5;
        /// <summary>
        /// Only one of the two source readers is open at a time, depending on the branch taken in
        /// Convert.
        /// </summary>
        static Importer.telbetorPE4Protocol protokolPE4;
        static Importer.telbetorPE3Protocol protokolPE3;

        /// <summary>
        /// The progress dialog is shared so the Start handlers can update its texts and bar and end
        /// it by setting DialogResult.
        /// </summary>
        static frmImportFromPEX oknoPostepu;
        /// <summary>
        /// Target tree element id for the PE3 path. The PE4 path uses the field of the same name
        /// inside fromPE4.
        /// </summary>
        static long TREk_1_ID;
    }
}
