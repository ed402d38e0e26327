/*
 * Runs the same checks over twelve single-reading table forms. Each form gets a fresh protocol and
 * room through TableTests' private NewProtocol and room, is emptied, and is given one row per
 * TAB_Em reading. One test omits a row and compares the shown average and minimum with expected
 * values. The other raises MainFormClass's private static print event for a closed table and
 * checks that a value stored after closing survives. Forms are closed and disposed after use, and
 * the shared collection keeps these tests from running in parallel with others using Program's
 * statics.
 */
using System;
using System.Linq;
using System.Reflection;
using Fennevia;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.KontrolkiGlowne.sumUp;
using Xunit;

namespace Tests.Tables
{
    /// <summary>
    /// The single-reading tables (R03a..R05h): readings of rows left out of the results, and the
    /// print event that stores the open tables.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class TableReadingsTests
    {
        private static readonly Type[] tables = { typeof(tableR03aForm), typeof(tableR03bForm), typeof(tableR03cForm), typeof(tableR04aForm), typeof(tableR04bForm), typeof(tableR05bForm), typeof(tableR05cForm), typeof(tableR05dForm), typeof(tableR05eForm), typeof(tableR05fForm), typeof(tableR05gForm), typeof(tableR05hForm) };

        private static long Room()
        {
            // NewProtocol must run before the static room field is read, since the field is read
            // only after it. The int it yields is widened to long.
            typeof(TableTests).GetMethod("NewProtocol", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return (int)typeof(TableTests).GetField("room", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        private static parentTableForm TableWithReadings(Type typ, params decimal[] readings)
        {
            parentTableForm tabela = (parentTableForm)Activator.CreateInstance(typ, Room());
            // Clearing and reloading leaves no rows, so row index i below holds readings[i].
            tabela.protocolTable.DeleteAllRows(null);
            tabela.LoadData();
            tabela.AddNewDataRowInEndTable(readings.Length);
            for (int i = 0; i < readings.Length; i++)
                tabela.valuePush(i, "TAB_Em", readings[i]);
            return tabela;
        }

        /// <summary>
        /// The average and the minimum that the table shows (R05g and R05h show only the minimum),
        /// or with average and minimum given, what it should show.
        /// </summary>
        private static string Results(parentTableForm tabela, double average = 0, double minimum = 0)
        {
            // With average left at 0 the shown values are returned. Otherwise the expected numbers
            // are formatted with "F" in the same entry order, so 450 gives "450.00" or "450,00" by
            // culture, matching the shown strings entry by entry. R05g and R05h carry only the
            // minimum entry.
            SumUpForm wyniki = (SumUpForm)tabela.GetType().GetField("_sumUpFormBottom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
            return tabela.GetType().Name + ": " + string.Join(" ", wyniki.SumUpEntitiesCollection.Where(w => w.ControlName == "ROW_AverageE" || w.ControlName == "ROW_EMin")
                .Select(w => average == 0 ? w.Value : (w.ControlName == "ROW_AverageE" ? average : minimum).ToString("F")));
        }

        [Fact]
        public void AReadingEditedBesideAnOmittedRowReplacesItsOwnValue()
        {
            foreach (Type typ in tables)
            {
                parentTableForm tabela = TableWithReadings(typ, 300m, 200m, 400m);
                // Row 0 (300) is marked with warning 3 and left out. After row 1 becomes 500, the
                // results cover 500 and 400: average 450, minimum 400.
                tabela.protocolTable.SetWorningToRow(0, "", 3);
                tabela.valuePush(1, "TAB_Em", 500m);
                Assert.Equal(Results(tabela, 450, 400), Results(tabela));
                // Editing the left-out row to 100 must not enter the results, which stay at 450
                // and 400.
                tabela.valuePush(0, "TAB_Em", 100m);
                Assert.Equal(Results(tabela, 450, 400), Results(tabela));
                tabela.Zamknij();
                tabela.Dispose();
            }
        }

        [Fact]
        public void PrintingAfterATableWasClosedLeavesWhatWasStoredSince()
        {
            // The private static event's field holds the combined delegate of all subscribers, or
            // null when there are none.
            FieldInfo druk = typeof(MainFormClass).GetField("print", BindingFlags.Static | BindingFlags.NonPublic);
            foreach (Type typ in tables)
            {
                parentTableForm tabela = TableWithReadings(typ, 300m);
                tabela.Zamknij();
                tabela.Dispose();
                // What the table's next session stores, or a table of another protocol with this id.
                Program.protokol.ustawienia.SetCustomControlValue(tabela.protocolTable.TREk_1_ID, tabela.protocolTable.TypProtokolu, "ROW_Evaluate", "later");
                Delegate drukuj = (Delegate)druk.GetValue(null);
                // Only subscribers whose target is the closed table are invoked, with the main
                // window as sender.
                foreach (Delegate odbiorca in drukuj == null ? new Delegate[0] : drukuj.GetInvocationList().Where(d => d.Target == tabela))
                    odbiorca.DynamicInvoke(Program.mainForm, EventArgs.Empty);
                // Prefixing the type name makes a failed comparison name the table form.
                Assert.Equal(typ.Name + " later", typ.Name + " " + Program.protokol.ustawienia.GetCustomControlValue(tabela.protocolTable.TREk_1_ID, tabela.protocolTable.TypProtokolu, "ROW_Evaluate"));
            }
        }
    }
}
