/*
 * Tests ApplicationSettingClass against a settings file in a new temp folder for each test. Each
 * test points the static FilePath at that folder and opens an instance, and leaving the using
 * block disposes it, so a second Open reads back what the first stored. The tests cover typed Get
 * and Set with defaults for missing or unreadable values, the device-type table and the capped,
 * most-recent-first dictionaries. They also cover round trips of the default test-parameter
 * objects and the conversions between numbers and the meter setting enums.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using PAT815.ApplicationData;
using ZenvoRia.CommunicationHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using Key = PAT815.ApplicationData.ApplicationSettingClass.settingKey;
using Dictionary = PAT815.ApplicationData.ApplicationSettingClass.DictionaryName;

namespace PAT815Tests
{
    /// <summary>
    /// ApplicationSettingClass on a settings file in a fresh folder, as the tester application uses it.
    /// </summary>
    [Collection("Logs through Logger")]
    public class ApplicationSettingClassTests : IDisposable
    {
        /// <summary>
        /// A unique folder under the temp path. xUnit builds a new instance for each test, so every
        /// test gets its own folder and so its own new settings file.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pat815-" + Guid.NewGuid().ToString("N"));

        public ApplicationSettingClassTests()
        {
            // Runs before each test, because xUnit calls the constructor once per test; it sets
            // Logger's path to the temp folder before any settings code runs.
            Logger.CHANGELOGPATH(Path.GetTempPath());
        }

        public void Dispose()
        {
            // Delete with true removes the folder together with the settings file inside it. The
            // check covers a test that never uses this folder, such as the one with an impossible
            // path.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        private ApplicationSettingClass Open()
        {
            // FilePath is static, so it must be set before each new instance; a test that sets it
            // elsewhere leaves it changed until the next call here.
            ApplicationSettingClass.FilePath = _folder;
            ApplicationSettingClass settings = new ApplicationSettingClass();
            // Open is expected to succeed here, because a failed Open returns false, as
            // OpenFailsWhereNoFileCanBeMade shows; a failure stops the test at this point.
            Assert.True(settings.Open());
            return settings;
        }

        [Fact]
        public void SettingsSurviveSaveAndReopen()
        {
            // Leaving this block disposes the instance, and the second block reopens the same
            // folder and must see every value set here, so Dispose must write them.
            using (ApplicationSettingClass settings = Open())
            {
                Assert.True(settings.SounMessage); // default of a new file
                settings.Set(Key.main_InterfaceLanguage, "PL");
                // 230.5 is exact in a float, so reading it back can be compared exactly.
                settings.Set(Key.main_UnNetwork, 230.5f);
                settings.Set(Key.main_PIN, 1234);
                settings.Set(Key.deviceEdit_defaultRetest, new DateTime(2027, 1, 31, 8, 15, 0));
                // SuspendMode is set as a property rather than through Set, yet the reopened file
                // still shows it.
                settings.SuspendMode = false;
            }
            using (ApplicationSettingClass settings = Open())
            {
                Assert.Equal("PL", settings.Get(Key.main_InterfaceLanguage));
                Assert.Equal(230.5f, settings.Get(Key.main_UnNetwork, 0f));
                Assert.Equal(1234, settings.Get(Key.main_PIN, 0));
                Assert.Equal(new DateTime(2027, 1, 31, 8, 15, 0), settings.Get(Key.deviceEdit_defaultRetest, DateTime.MinValue));
                Assert.False(settings.SuspendMode);
                // KeyboardScreenOn is never set, so this checks its default after a reopen.
                Assert.True(settings.KeyboardScreenOn);
            }
        }

        [Fact]
        public void MissingOrUnreadableValuesGiveTheDefault()
        {
            using (ApplicationSettingClass settings = Open())
            {
                // Text that is not a number is stored under a key that is read as a number; a
                // typed Get parses the stored text and falls back to its default when the parse
                // fails.
                settings.Set(Key.main_PIN, "12a");
                settings.Set(Key.main_LoggerOn, "true"); // only "True" reads as true
                Assert.Equal(7, settings.Get(Key.main_PIN, 7));
                // The same stored text read as a float fails too and gives 1.5.
                Assert.Equal(1.5f, settings.Get(Key.main_PIN, 1.5f));
                // The default true is not returned here: a value is stored, and anything but
                // "True" reads as false.
                Assert.False(settings.Get(Key.main_LoggerOn, true));
                // main_userLogin was never set in this new file, so the given default comes back.
                Assert.Equal("none", settings.Get(Key.main_userLogin, "none"));
            }
        }

        [Fact]
        public void OpenFailsWhereNoFileCanBeMade()
        {
            // /dev/null is a device file, so no folder can be made beneath it and Open must fail.
            ApplicationSettingClass.FilePath = "/dev/null/settings";
            ApplicationSettingClass settings = new ApplicationSettingClass();
            Assert.False(settings.Open());
            settings.Dispose(); // nothing to save, and no throw
        }

        [Fact]
        public void DeviceTypesAreAddedFoundUpdatedAndDeleted()
        {
            using (ApplicationSettingClass settings = Open())
            {
                // Add returns true for a key not yet in the table.
                Assert.True(settings.DeviceTyps_Add("KETTLE", "Kitchen", "Electric kettle"));
                Assert.True(settings.DeviceTyps_Add("DRILL", "Tools", "Hammer drill"));
                Assert.False(settings.DeviceTyps_Add("KETTLE", "Kitchen", "Another kettle")); // the key is unique

                // An empty filter matches both rows.
                Assert.Equal(2, settings.DeviceTyps_Get("").Rows.Count);
                // The filter finds the drill by part of its name written in another case, "hammer"
                // for "Hammer drill".
                Assert.Equal("DRILL", settings.DeviceTyps_Get("hammer").Rows[0]["DTY_Key"]);
                // The ID column holds a long, and that ID is what Update and Delete take.
                long id = (long)settings.DeviceTyps_Get("KETTLE").Rows[0]["DTYk_1_ID"];

                // Update rewrites the row of that ID, so the same key now reads the new name.
                Assert.True(settings.DeviceTyps_Update(id, "KETTLE", "Kitchen", "Glass kettle"));
                Assert.Equal("Glass kettle", settings.DeviceTyps_Get("KETTLE").Rows[0]["DTY_Name"]);
                Assert.True(settings.DeviceTyps_Delete(id));
                // After Delete the key finds no row.
                Assert.Equal(0, settings.DeviceTyps_Get("KETTLE").Rows.Count);
            }
        }

        [Fact]
        public void DictionariesKeepTheLast100EntriesMostRecentFirst()
        {
            using (ApplicationSettingClass settings = Open())
            {
                settings.DictionaryAdd(Dictionary.ClientName, "dropped"); // not loaded yet
                // This Get loads the still-empty dictionary, so the entry added before it is gone
                // and the list is empty; Adds made after the load are kept.
                Assert.Empty(settings.DictionaryGet(Dictionary.ClientName, null));
                // 105 adds against a cap of 100: client 0 to client 4 fall off, which leaves
                // client 104 down to client 5, newest first.
                for (int i = 0; i < 105; i++)
                    settings.DictionaryAdd(Dictionary.ClientName, "client " + i);
                // Adding an entry that is already present moves it to the front rather than adding
                // a copy, giving client 103, 104, 102 and so on down to client 5.
                settings.DictionaryAdd(Dictionary.ClientName, "client 103");
            }
            using (ApplicationSettingClass settings = Open())
            {
                // This instance reads what the first one saved when it was disposed.
                List<string> clients = settings.DictionaryGet(Dictionary.ClientName, null);
                Assert.Equal(100, clients.Count);
                Assert.Equal(new[] { "client 103", "client 104", "client 102" }, clients.GetRange(0, 3));
                Assert.Equal("client 5", clients[99]);
                // The filter matches case-insensitively as part of each entry and keeps the
                // recent-first order: CLIENT 10 matches 103, 104, 102, 101, 100 and 10.
                Assert.Equal(new[] { "client 103", "client 104", "client 102", "client 101", "client 100", "client 10" }, settings.DictionaryGet(Dictionary.ClientName, "CLIENT 10"));
                // ObiectName was never added to, so it is empty even after loading.
                Assert.Empty(settings.DictionaryGet(Dictionary.ObiectName, null));
            }
        }

        [Fact]
        public void DefaultTestParametersSerialiseAndDeserialise()
        {
            // For RAE, CreateSpecyficSetting gives an RCD parameter object filled with its
            // defaults.
            ApplicationSettingClass.defaultSettinTestParameterRCD rcd = (ApplicationSettingClass.defaultSettinTestParameterRCD)ApplicationSettingClass.CreateSpecyficSetting(CommunicationHandler.MeasurementType.RAE);
            rcd.Idn = 30;
            rcd.tax5 = false;
            // The object is serialised to text and then deserialised into a fresh object. Only Idn
            // and tax5 are changed, so tax2 checks that an untouched default also survives.
            ApplicationSettingClass.defaultSettinTestParameterRCD rcdBack = (ApplicationSettingClass.defaultSettinTestParameterRCD)ApplicationSettingClass.DeserializeDefaultSetting(
                ApplicationSettingClass.SerializeDefaulSettng(rcd), new ApplicationSettingClass.defaultSettinTestParameterRCD());
            Assert.Equal(30, rcdBack.Idn);
            Assert.False(rcdBack.tax5);
            Assert.True(rcdBack.tax2);

            ApplicationSettingClass.defaultSettinTestParameterVisualityTest visual = new ApplicationSettingClass.defaultSettinTestParameterVisualityTest { items = new[] { "cable", "", "plug" } };
            ApplicationSettingClass.defaultSettinTestParameterVisualityTest visualBack = (ApplicationSettingClass.defaultSettinTestParameterVisualityTest)ApplicationSettingClass.DeserializeDefaultSetting(
                ApplicationSettingClass.SerializeDefaulSettng(visual), new ApplicationSettingClass.defaultSettinTestParameterVisualityTest());
            // The round trip keeps three items but puts the empty string after the non-empty ones.
            Assert.Equal(new[] { "cable", "plug", "" }, visualBack.items);

            // Unknown has no parameter object, and serialising null gives null.
            Assert.Null(ApplicationSettingClass.CreateSpecyficSetting(CommunicationHandler.MeasurementType.Unknown));
            Assert.Null(ApplicationSettingClass.SerializeDefaulSettng(null));
        }

        [Fact]
        public void UnreadableParameterGetsTheFallbackOfItsParse()
        {
            // The text gives U as 2, limitI as x and time as 7, with control characters between
            // names and values. x is not a float, so limitI takes the fallback of its parse, 0.1,
            // while the readable values are still set.
            ApplicationSettingClass.defaultSettinTestParameterHV hv = (ApplicationSettingClass.defaultSettinTestParameterHV)ApplicationSettingClass.DeserializeDefaultSetting(
                "U\u00022\u0001limitI\u0002x\u0001time\u00027\u0001", new ApplicationSettingClass.defaultSettinTestParameterHV());
            Assert.Equal(2, hv.U);
            Assert.Equal(0.1f, hv.limitI);
            Assert.Equal(7f, hv.time);
        }

        [Fact]
        public void NumbersConvertToAndFromTheMeterEnums()
        {
            Assert.Equal(RPESettings.RPECurrent.I10A, ApplicationSettingClass.ConvertToRPECurrent(10f));
            // 12 A matches no member, so the conversion gives None rather than a nearby step.
            Assert.Equal(RPESettings.RPECurrent.None, ApplicationSettingClass.ConvertToRPECurrent(12f));
            // 200 mA comes back in amps, as 0.2.
            Assert.Equal(0.2f, ApplicationSettingClass.ConvertFromRPECurrent(RPESettings.RPECurrent.I200mA));
            Assert.Equal(RISOSettings.RISOVoltage.U500V, ApplicationSettingClass.ConvertToRISOVoltage(500f));
            Assert.Equal(250f, ApplicationSettingClass.ConvertFromRISOMode(RISOSettings.RISOVoltage.U250V));
            // None has no voltage, so the conversion gives NaN, which is checked with IsNaN.
            Assert.True(float.IsNaN(ApplicationSettingClass.ConvertFromRISOMode(RISOSettings.RISOVoltage.None)));
            Assert.Equal(HVTestSettings.HVMode.T3000V, ApplicationSettingClass.ConvertToHVMode(3000f));
            Assert.Equal(1500f, ApplicationSettingClass.ConvertFromHVMode(HVTestSettings.HVMode.T1500V));
            // The High range is given as text, with its two ends joined by a ÷ sign.
            Assert.Equal("0.1A ÷ 24.9A", ApplicationSettingClass.ConvertFromIClampRangeToString(ApplicationSettingClass.IClampRange.High));
        }
    }
}
