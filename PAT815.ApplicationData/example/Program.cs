/*
 * Writes settings into the settings file in the folder given as the only argument, then reopens
 * that file and prints what was stored. The first block opens the file, changes buffered values,
 * stores an RPE default as one string, adds a device type and remembers two client names. Buffered
 * settings and dictionary entries are written when that block's Dispose runs. The second block
 * reads them back through typed Get overloads with fallback defaults.
 */
using System;
using System.Data;
using PAT815.ApplicationData;
using ZenvoRia.CommunicationHandlers;
using Key = PAT815.ApplicationData.ApplicationSettingClass.settingKey;

namespace PAT815Example
{
    /// <summary>
    /// Opens (or creates) settings.sqlite in the folder given on the command line, sets values, adds a
    /// device type and dictionary entries, saves, reopens and prints what it reads back.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: PAT815Example.exe FOLDER");
                return;
            }
            // The setter appends the file name, so a folder must be passed, never a file path.
            ApplicationSettingClass.FilePath = args[0];

            using (ApplicationSettingClass settings = new ApplicationSettingClass())
            {
                // Set needs the buffer that Open creates, so nothing may be set after a failed
                // open.
                if (!settings.Open()) { Console.WriteLine("could not open the settings file"); return; }
                settings.Set(Key.main_InterfaceLanguage, "EN");
                settings.Set(Key.main_UnNetwork, 230.5f);
                settings.Set(Key.deviceEdit_defaultRetest, new DateTime(2027, 1, 31));
                // The property setter also writes the value into the buffer, so the change is
                // saved on Dispose.
                settings.SounMessage = false;
                ApplicationSettingClass.defaultSettinTestParameterRPE rpe = (ApplicationSettingClass.defaultSettinTestParameterRPE)ApplicationSettingClass.CreateSpecyficSetting(CommunicationHandler.MeasurementType.RPE);
                rpe.I = 2;
                rpe.limitR = 0.3f;
                // The four RPE fields travel as one delimited string under a single key, and time
                // keeps its default of 5.
                settings.Set(Key.testDefaultSetting_RPE, ApplicationSettingClass.SerializeDefaulSettng(rpe));
                Console.WriteLine("device type added: " + settings.DeviceTyps_Add("KETTLE", "Kitchen", "Electric kettle") + " (false when the key is already there)");
                // This call loads the ClientName list, which DictionaryAdd needs or it drops the
                // value.
                settings.DictionaryGet(ApplicationSettingClass.DictionaryName.ClientName, null);
                settings.DictionaryAdd(ApplicationSettingClass.DictionaryName.ClientName, "Northwind Ltd");
                // Each add goes to the front, so Contoso ends up ahead of Northwind Ltd.
                settings.DictionaryAdd(ApplicationSettingClass.DictionaryName.ClientName, "Contoso");
            } // Dispose saves the settings and the dictionaries and closes the file

            using (ApplicationSettingClass settings = new ApplicationSettingClass())
            {
                settings.Open();
                Console.WriteLine("language: " + settings.Get(Key.main_InterfaceLanguage));
                // The float was stored with the invariant culture, so 230.5 reads back unchanged
                // on any locale.
                Console.WriteLine("mains voltage: " + settings.Get(Key.main_UnNetwork, 0f));
                Console.WriteLine("default retest: " + settings.Get(Key.deviceEdit_defaultRetest, DateTime.MinValue).ToString(ApplicationSettingClass.dataFormat));
                Console.WriteLine("sound messages: " + settings.SounMessage);
                ApplicationSettingClass.defaultSettinTestParameterRPE rpe = (ApplicationSettingClass.defaultSettinTestParameterRPE)ApplicationSettingClass.DeserializeDefaultSetting(
                    settings.Get(Key.testDefaultSetting_RPE), new ApplicationSettingClass.defaultSettinTestParameterRPE());
                Console.WriteLine("RPE default: current " + rpe.I + " (" + ApplicationSettingClass.ConvertFromRPECurrent((ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent)rpe.I) + " A), limit " + rpe.limitR + " Ohm, " + rpe.time + " s");
                // An empty filter returns every device type row.
                foreach (DataRow row in settings.DeviceTyps_Get("").Rows)
                    Console.WriteLine("device type: " + row["DTY_Key"] + " / " + row["DTY_Group"] + " / " + row["DTY_Name"]);
                Console.WriteLine("clients, most recent first: " + string.Join(", ", settings.DictionaryGet(ApplicationSettingClass.DictionaryName.ClientName, null)));
            }
        }
    }
}
