/*
 * Tests for the shared helpers. They check that Lang reads translations and language codes from an
 * XML settings file that Napisy writes or the test writes directly, and that it applies them to
 * WinForms and Krypton controls by Name or by Tag. They also check unit parsing and prefix
 * conversion, the Roman numeral and pixel helpers, and that Logger writes to a redirected folder.
 * TempDir gives each file-based test its own folder. The Logger test is placed in a named
 * collection, so xUnit never runs it in parallel with other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SharedTools;
using Xunit;

namespace Tests.SharedToolsTests
{
    /// <summary>
    /// Creates a unique folder under the system temp path, named "fv-" plus the 32 hex digits of a
    /// new GUID. Dispose deletes the folder recursively and ignores any exception, so a file still
    /// held open leaves the folder behind but cannot fail the test.
    /// </summary>
    public class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fv-" + Guid.NewGuid().ToString("N"));
        public TempDir() { Directory.CreateDirectory(Path); }
        public void Dispose() { try { Directory.Delete(Path, true); } catch (Exception) { } }
    }

    public class LangTests
    {
        /// <summary>
        /// A marker type. TestLang reports it as translating itself, so WczytajAutoDlaKontenera
        /// must leave its text alone.
        /// </summary>
        private class SelfTranslating : Label { }
        private class TestLang : Lang
        {
            public TestLang(string file) : base(file, "Settings") { }
            /// <summary>
            /// Returning true for a control is what makes the container pass skip it; the test
            /// expects c to keep "c".
            /// </summary>
            public override bool CzyPominacBoWczytaSieSama(Control kontrolka) { return kontrolka is SelfTranslating; }
        }

        [Fact]
        public void SettingsWrittenThroughNapisyAreReadBackThroughLang()
        {
            using (TempDir dir = new TempDir())
            {
                // The file sits in a folder named EN. The test expects WczytajJezyk to give EN for
                // a file written only through Napisy.
                string plik = Path.Combine(Path.Combine(dir.Path, "EN"), "lang.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(plik));
                Napisy napisy = new Napisy(plik, "Settings", true);
                // The C# literal holds a backslash followed by n as two characters.
                // Lang.ReadString is expected to return a real newline in its place.
                napisy.WriteString("frmTest", "buttonOk", "OK\\nnow");
                napisy.WriteExString("frmTest", "buttonOk", "Tip", "Confirms");
                // Flush must run before Lang opens the same file, or the entries may not be on
                // disk yet.
                napisy.Flush();

                Lang lang = new Lang(plik, "Settings");
                Assert.Equal("OK\nnow", lang.ReadString("frmTest", "buttonOk", "x"));
                // WriteExString stores an extra attribute named Tip on the same key, and
                // ReadStringFromValue reads that attribute back.
                Assert.Equal("Confirms", lang.ReadStringFromValue("frmTest", "buttonOk", "Tip", ""));
                Assert.Equal("missing", lang.ReadString("frmTest", "nothing", "missing"));
                Assert.Equal("EN", lang.WczytajJezyk());
            }
        }

        [Fact]
        public void ContainerIsTranslatedByNameSkippingExcludedAndSelfTranslatingControls()
        {
            using (TempDir dir = new TempDir())
            {
                string plik = Path.Combine(dir.Path, "lang.xml");
                // The explicit Code element gives the language DE. The frm section has entries for
                // a, b, c and inner, but none for d.
                File.WriteAllText(plik, "<Settings><Lang><Code value=\"DE\"/></Lang><frm><a value=\"A1\"/><b value=\"B1\"/><c value=\"C1\"/><inner value=\"I1\"/></frm></Settings>");
                TestLang lang = new TestLang(plik);
                Panel panel = new Panel { Name = "a" };
                Label inner = new Label { Name = "inner", Text = "i" };
                panel.Controls.Add(inner);
                Label b = new Label { Name = "b", Text = "b" };
                SelfTranslating c = new SelfTranslating { Name = "c", Text = "c" };
                Label d = new Label { Name = "d", Text = "keep" };
                Form form = new Form();
                form.Controls.AddRange(new Control[] { panel, b, c, d });

                // With false, the nested label inner keeps "i". b is skipped by the exclusion
                // list, c is skipped as self-translating, and d has no entry, so it keeps "keep".
                // Only the panel a gets A1.
                lang.WczytajAutoDlaKontenera(form.Controls, false, "frm", new List<string> { "b" });
                Assert.Equal(new[] { "A1", "i", "b", "c", "keep" }, new[] { panel.Text, inner.Text, b.Text, c.Text, d.Text });
                // The second pass, with true and no exclusion list, reaches the nested label (I1)
                // and now translates b (B1).
                lang.WczytajAutoDlaKontenera(form.Controls, true, "frm");
                Assert.Equal(new[] { "I1", "B1" }, new[] { inner.Text, b.Text });
                Assert.Equal("DE", lang.WczytajJezyk());
            }
        }

        [Fact]
        public void RibbonAndContextMenuAreTranslatedByTag()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Settings><Ribbon><tabMain value=\"Main\"/><buttonNew value=\"New\"/><menuOpen value=\"Open\"/></Ribbon><menuHeader><itemAll value=\"All\"/></menuHeader></Settings>");
            Lang lang = new Lang(doc);
            KryptonRibbon ribbon = new KryptonRibbon();
            // Ribbon tabs, ribbon buttons and app-menu items carry their key in Tag, not in Name.
            KryptonRibbonTab tab = new KryptonRibbonTab { Tag = "tabMain" };
            KryptonRibbonGroup group = new KryptonRibbonGroup();
            KryptonRibbonGroupTriple triple = new KryptonRibbonGroupTriple();
            KryptonRibbonGroupButton button = new KryptonRibbonGroupButton { Tag = "buttonNew", TextLine1 = "x" };
            triple.Items.Add(button); group.Items.Add(triple); tab.Groups.Add(group); ribbon.RibbonTabs.Add(tab);
            KryptonContextMenuItem open = new KryptonContextMenuItem { Tag = "menuOpen" };
            ribbon.RibbonAppButton.AppButtonMenuItems.Add(open);
            Form form = new Form();
            form.Controls.Add(ribbon);
            // The assertion follows both the container pass and LoadGlobalString on the Ribbon
            // section, so it checks the two calls together.
            lang.WczytajAutoDlaKontenera(form.Controls, true, "frm");
            lang.LoadGlobalString(new KryptonManager(), "Ribbon");
            Assert.Equal(new[] { "Main", "New", "Open" }, new[] { tab.Text, button.TextLine1, open.Text });

            // A context menu's Tag names its section in the XML, and each item's Tag names a key
            // inside that section.
            KryptonContextMenu menu = new KryptonContextMenu { Tag = "menuHeader" };
            KryptonContextMenuItem all = new KryptonContextMenuItem { Tag = "itemAll", Text = "a" };
            menu.Items.Add(all);
            lang.ReadKryptonContextMenu(menu);
            Assert.Equal("All", all.Text);
        }

        [Fact]
        public void MissingLanguageFileThrowsAndMissingDocumentGivesDefaults()
        {
            // A path to a file that does not exist must make the constructor throw.
            Assert.ThrowsAny<Exception>(() => new Lang(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"), "Settings"));
            // A Lang built on a null document still answers: readers return the caller's default,
            // and the language code falls back to PL.
            Lang empty = new Lang((System.Xml.XmlDocument)null);
            Assert.Equal("def", empty.ReadStringFromValue("s", "k", "Text", "def"));
            Assert.Equal("PL", empty.WczytajJezyk());
        }
    }

    public class UnitTests
    {
        [Fact]
        public void ValuesAreParsedAndConvertedToBaseUnits()
        {
            // The culture is set to invariant, yet "2,5 kV" below must still parse as 2.5.
            // TryParse therefore takes the comma as a decimal separator here.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            decimal value; EnumUnit unit; EnumPrefix prefix;
            Assert.True(LocalBraroraUnit.TryParse("2,5 kV", out value, out unit, out prefix));
            Assert.Equal(new object[] { 2.5m, EnumUnit.Volt, EnumPrefix.Kilo }, new object[] { value, unit, prefix });
            // Values are scaled to the base unit: 150 mA gives 0.15, 2 kVA gives 2000. A bare
            // number with no unit is accepted as it is.
            Assert.True(BraroraUnit.ParseToDefaultUnit("150 mA", out value));
            Assert.Equal(0.15m, value);
            Assert.True(BraroraUnit.ParseToDefaultUnit("2 kVA", out value));
            Assert.Equal(2000m, value);
            Assert.True(BraroraUnit.ParseToDefaultUnit("12", out value));
            Assert.Equal(12m, value);
            // 1500 Ω rescaled to the Kilo prefix gives 1.5 followed by the prefixed unit. The last
            // argument is the text returned when the input cannot be converted.
            Assert.Equal("1.5 kΩ", LocalBraroraUnit.ConvertString("1500 Ω", EnumPrefix.Kilo, null, "-"));
            Assert.Equal(EnumUnit.CandelaPerSquareMetre, BraroraUnit.ParseUnitFromValue("20 cd/m²"));
            // With rounding to 0 decimals, 2.5 must give 3, so the midpoint rounds away from zero
            // rather than to the even number 2.
            Assert.Equal(3m, LocalBraroraUnit.ConvertFromTo(2.5m, EnumPrefix.NaN, EnumPrefix.NaN, 0));
        }

        [Fact]
        public void UnparsableValuesAreRejected()
        {
            decimal value; EnumUnit unit; EnumPrefix prefix;
            // Unlike ParseToDefaultUnit, TryParse rejects a value that has no unit.
            Assert.False(LocalBraroraUnit.TryParse("12", out value, out unit, out prefix));
            Assert.False(LocalBraroraUnit.TryParse("abc V", out value, out unit, out prefix));
            Assert.Equal("-", LocalBraroraUnit.ConvertString("", EnumPrefix.Kilo, null, "-"));
            // Unknown unit text and unknown prefix text map to the NaN members, not to an
            // exception.
            Assert.Equal(new object[] { EnumUnit.NaN, EnumPrefix.NaN }, new object[] { LocalBraroraUnit.ParseUnit("°C"), LocalBraroraUnit.ParsePrefix("x") });
            double d;
            // The double overload reports failure and also sets the output to NaN.
            Assert.False(BraroraUnit.ParseToDefaultUnit("x V", out d));
            Assert.True(double.IsNaN(d));
        }

        [Fact]
        public void ToolsWorkWithoutUser32()
        {
            // 1994 gives MCMXCIV. 3001 lies outside the supported range and gives an empty string.
            Assert.Equal("MCMXCIV", BraroRaTools.ToRomaValueString(1994));
            Assert.Equal("", BraroRaTools.ToRomaValueString(3001));
            // Converting 10 mm to pixels and back must give exactly 10.
            Assert.Equal(10, BraroRaTools.ConvertPixelXToMM(BraroRaTools.ConvertToPixelX(10)));
        }
    }

    [Collection("Logs through Logger")]
    public class LoggerTests
    {
        [Fact]
        public void LogLineIsWrittenAndTheWriteEnds()
        {
            using (TempDir dir = new TempDir())
            {
                // Log output is redirected to the temp folder. The trailing separator is part of
                // the path given to CHANGELOGPATH, and the redirect is reset with null at the end.
                Logger.CHANGELOGPATH(dir.Path + Path.DirectorySeparatorChar);
                string log = Path.Combine(dir.Path, "program.log");
                System.Globalization.CultureInfo before = Thread.CurrentThread.CurrentCulture;
                // LogInfo runs under pl-PL, whose decimal separator is a comma and whose date
                // format differs from the M/d/yyyy stamp checked below.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                Logger.LogInfo("first line");
                // The caller keeps its own culture (a decimal comma still reads as one); the log line is stamped in en-US.
                double typed = double.Parse("71,5");
                Thread.CurrentThread.CurrentCulture = before;
                Assert.Equal(71.5, typed);
                // The line may appear after LogInfo returns, so the test polls up to 100 times at
                // 50 ms (about 5 s) until the file holds it.
                for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("INFO: first line")); i++) Thread.Sleep(50);
                // The stamp must be today's date in M/d/yyyy form followed by a space, whatever
                // culture the caller had.
                Assert.Contains(DateTime.Now.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " ", File.ReadAllText(log));
                Assert.Contains("INFO: first line", File.ReadAllText(log));
                // After a further 300 ms, no later entry mentioning SetFileAttributes may appear,
                // which shows the write finished without that error.
                Thread.Sleep(300);
                Assert.DoesNotContain("SetFileAttributes", File.ReadAllText(log));
                Logger.CHANGELOGPATH(null);
            }
        }
    }
}
