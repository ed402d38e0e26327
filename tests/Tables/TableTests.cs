using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;
using Xunit;

namespace Tests.Tables
{
    /// <summary>
    /// The measurement tables on a new protocol, started as Program.Main starts the program.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class TableTests
    {
        private static readonly Type program = typeof(MainFormClass).Assembly.GetType("Fennevia.Program");
        private static int room;

        private static void Set(string name, object value)
        {
            program.GetField(name, BindingFlags.Static | BindingFlags.Public).SetValue(null, value);
        }

        private static classProtokol NewProtocol()
        {
            classProtokol protokol = (classProtokol)program.GetField("protokol").GetValue(null);
            if (protokol != null)
                return protokol;
            Set("katalogEXE", Path.GetDirectoryName(typeof(MainFormClass).Assembly.Location) + "\\");
            Set("adminProgramSetting", new adminDefaultSettingClass(defaultSetting.Directory.AllUser));
            bazaDanychClass baza = new bazaDanychClass();
            Set("bazaDanych", baza);
            myLang3 lang = new myLang3(langSource.PathToLangXML(baza.userProgramSetting.interfaceLang));
            Set("interfaceLang", lang);
            baza.LoadDataForLang(lang.WczytajJezyk());
            MainFormClass main = new MainFormClass();
            Set("mainForm", main);
            Set("kryptonManager", main.kryptonManager);
            string plik = Path.Combine(Path.GetTempPath(), "tables-test.dsf2");
            File.Delete(plik);
            Assert.True(main.CreateNew(plik, true));
            protokol = (classProtokol)program.GetField("protokol").GetValue(null);
            room = protokol.ObiectTree.AddChild(0, "Room", 0, TreeElements.Room, "");
            return protokol;
        }

        private static tableR01Form TableWithReadings(params decimal[] readings)
        {
            NewProtocol();
            tableR01Form tabela = new tableR01Form(room);
            tabela.protocolTable.DeleteAllRows(null);
            tabela.LoadData();
            tabela.AddNewDataRowInEndTable(readings.Length);
            for (int i = 0; i < readings.Length; i++)
                tabela.valuePush(i, "TAB_Em", readings[i]);
            return tabela;
        }

        private static string Reading(tableR01Form tabela, int row)
        {
            return tabela.protocolTable.ValueNeed(row, "TAB_Em").ToString();
        }

        [Fact]
        public void ReadingsGiveTheAverageAndUniformityAndClosingStoresThem()
        {
            tableR01Form tabela = TableWithReadings(300m, 200m, 400m);
            tabela.RecalculateSumUpForms(-1, new Dictionary<string, object>());
            SumUpForm wyniki = (SumUpForm)typeof(tableR01Form).GetField("_sumUpFormBottom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
            Assert.Equal(300.0.ToString("F"), wyniki.SumUpEntitiesCollection[0].Value);
            Assert.Equal((200.0 / 300).ToString("F"), wyniki.SumUpEntitiesCollection[1].Value);
            tabela.Zamknij();
            Assert.Equal(300.0.ToString(), NewProtocol().ustawienia.GetCustomControlValue(room, TableAndElements.TableR01, "ROW_AverageE"));
        }

        [Fact]
        public void RowsAreInsertedDeletedAndMovedInPlace()
        {
            tableR01Form tabela = TableWithReadings(300m, 200m, 400m);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Em"];
            tabela.AddNewDataRowBeforeCurrentRow(1);
            Assert.Equal(4, tabela.dataGridView.Rows.Count);
            Assert.Equal("200", Reading(tabela, 2));

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Em"];
            tabela.DeleteRows();
            Assert.Equal(3, tabela.protocolTable.ReLoadRow());

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[2].Cells["TAB_Em"];
            tabela.UpRow();
            Assert.Equal("400", Reading(tabela, 1));
            Assert.Equal("200", Reading(tabela, 2));
        }

        [Fact]
        public void EveryTableOpensWithItsColumnsAndTakesRows()
        {
            NewProtocol();
            foreach (parentTableForm tabela in new parentTableForm[] { new tableR02Form(room), new tableR03Form(room), new tableR04Form(room), new tableR05Form(room) })
            {
                int rows = tabela.dataGridView.Rows.Count;
                tabela.AddNewDataRowInEndTable(2);
                Assert.True(tabela.dataGridView.Rows.Count > rows);
                Assert.Equal(tabela.dataGridView.Rows.Count, tabela.protocolTable.ReLoadRow());
                tabela.Zamknij();
            }
        }

        [Fact]
        public void NormConditionsCompareAsTheirSignSays()
        {
            RequiredValueCondition atLeast = new RequiredValueCondition { Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 500 };
            RequiredValueCondition below = new RequiredValueCondition { Condition = RequiredValueCondition.ConditionType.Lesser, ConditionValue = 19 };
            Assert.True(atLeast.IsCorrect(500));
            Assert.False(atLeast.IsCorrect(499.9));
            Assert.False(below.IsCorrect(19));
            Assert.Equal("≥", atLeast.ConditionString);
        }

        [Fact]
        public void VerdictAgainstTheNormIsStoredAndTellsPassFromFail()
        {
            string[] oceny = new string[2];
            for (int i = 0; i < 2; i++)
            {
                tableR01Form tabela = TableWithReadings(300m, 280m, i == 0 ? 290m : 20m);
                object norma = typeof(tableR01Form).GetField("_basicSettingsForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                List<RequiredValueCondition> wymagania = (List<RequiredValueCondition>)typeof(BasicMeasurementSettingsForm).GetField("requiredValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(norma);
                wymagania.Clear();
                wymagania.Add(new RequiredValueCondition { TagName = "ROW_AverageE", Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 200 });
                wymagania.Add(new RequiredValueCondition { TagName = "ROW_Uy", Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 0.6 });
                tabela.RecalculateSumUpForms(-1, new Dictionary<string, object>());
                tabela.Zamknij();
                oceny[i] = NewProtocol().ustawienia.GetCustomControlValue(room, TableAndElements.TableR01, "ROW_Evaluate");
                Assert.False(string.IsNullOrEmpty(oceny[i]));
            }
            Assert.NotEqual(oceny[0], oceny[1]);
        }
    }
}
