using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.Wydruk
{
    /// <summary>
    /// Prints the attachments of the standard (A to E) of one object, or with id -1 of the whole
    /// protocol: each with its title, its table of entries and its remarks. The state is static and
    /// carries a table that runs over several pages.
    /// </summary>
    class printZalacznikiZNormy
    {
        static List<ZalcznikiType> doDruku = null;
        /// <summary>
        /// 0 before the title; then the first table row still to print; past the rows, the remarks.
        /// </summary>
        static int nextRow = 0;

        public static void Reset()
        {
            doDruku = null;
            nextRow = 0;
        }

        /// <summary>
        /// Prints what fits on this page; returns true once every attachment of the object is printed.
        /// </summary>
        public static bool PrintAllZalaczniki(long id)
        {
            if (doDruku == null)
                doDruku = new List<ZalcznikiType>(Array.FindAll(ProtocolZalaczniki.GetOnlyWorkAttachmet(), typ => Program.protokol.Zalaczniki.CzyDodanoZalacznik(typ, id)));
            while (doDruku.Count > 0)
            {
                if (!PrintZalacznik(doDruku[0], id)) return false;
                doDruku.RemoveAt(0);
                nextRow = 0;
                // The next attachment starts on this page only when 100 units remain.
                if (doDruku.Count > 0 && CursorY > obszarZadruku.Bottom - 100) return false;
                CursorY += 10;
            }
            doDruku = null;
            return true;
        }

        static bool PrintZalacznik(ZalcznikiType typ, long id)
        {
            Styl styl = ((Foton2ParametryDrukuClass)parametry).style.Header3;
            if (nextRow == 0)
            {
                PrintTextParameter tytul = new PrintTextParameter();
                tytul.text = ProtocolZalaczniki.ZalacznikLabel(typ);
                tytul.czcionka = styl.font;
                tytul.kolor = styl.fontColor;
                tytul.format.Alignment = styl.wyrownanie;
                CursorY = PrintText(obszarZadruku.X, CursorY, tytul, BorderTyp.Normal, styl.backgroundColor) + 10;
            }
            List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
            DataTable tabela = LoadTable(typ, id, kolumny);
            if (tabela != null && nextRow < tabela.Rows.Count)
            {
                int lastRow;
                CursorY = PrintStaticTableMultiPage(kolumny, tabela, null, obszarZadruku.X, CursorY, obszarZadruku.Width, 0, nextRow, out lastRow) + 10;
                if (lastRow + 1 < tabela.Rows.Count)
                {
                    nextRow = lastRow + 1;
                    return false;
                }
            }
            nextRow = int.MaxValue;
            string uwagi;
            if (Program.protokol.Zalaczniki.LoadAttachmentDictionary(typ, id).TryGetValue("Uwagi", out uwagi) && !string.IsNullOrEmpty(uwagi))
            {
                PrintTextParameter label = new PrintTextParameter();
                label.text = Program.interfaceLang.ReadString("ControlZalacznik" + (int)typ, "groupUwagi", "groupUwagi");
                label.czcionka = new Font(label.czcionka, FontStyle.Bold);
                label.width_pix = PercentObszarZadrukuWidth(20);
                PrintTextParameter text = new PrintTextParameter();
                text.text = uwagi;
                if (CursorY + PrintTextHeight(obszarZadruku.X, text, BorderTyp.Empty) > obszarZadruku.Bottom) return false;
                CursorY = PrintLabelAndText(obszarZadruku.X, CursorY, label, text, obszarZadruku.Width, BorderTyp.Empty);
            }
            return true;
        }

        /// <summary>
        /// The entries of attachments A to C are kept in the settings, those of E in the ZalacznikE
        /// table; D has none. Fills the printed columns, headed as in the attachment's window.
        /// </summary>
        static DataTable LoadTable(ZalcznikiType typ, long id, List<DataGridViewColumn> kolumny)
        {
            DataTable tabela;
            List<string> nazwy = new List<string>();
            if (typ == ZalcznikiType.Zalacznik5)
            {
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(TableAndElements.ZalacznikE, id);
                DastawcyDanych.Protocol.Table.SpecificColumnNameClass kolumnyE = new DastawcyDanych.Protocol.Table.SpecificColumnNameClass(TableAndElements.ZalacznikE);
                nazwy.AddRange(new string[] { kolumnyE.ColumnTitleText, "TAB_Description", kolumnyE.ColumnOcena, kolumnyE.ColumnUwagi });
            }
            else if (typ == ZalcznikiType.Zalacznik4)
                return null;
            else
            {
                tabela = Program.protokol.Zalaczniki.LoadAttachmentDataTable(typ, id, "Table_" + (char)('A' + typ - ZalcznikiType.Ogledziny));
                if (tabela == null) return null;
                foreach (DataColumn kolumna in tabela.Columns)
                    if (!kolumna.ColumnName.EndsWith("k_1_ID")) nazwy.Add(kolumna.ColumnName);
            }
            foreach (string nazwa in nazwy)
            {
                DataGridViewColumn kolumna = new DataGridViewTextBoxColumn();
                kolumna.Name = nazwa;
                kolumna.HeaderText = Program.interfaceLang.ReadString("ControlZalacznik" + (int)typ, nazwa, nazwa);
                kolumny.Add(kolumna);
            }
            return tabela;
        }
    }
}
