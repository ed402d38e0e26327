/*
 * Tests that drive the reader window and the structure wizard through whole meter jobs. Each test
 * gets its own temporary directory of meter XML files, which READER_METERS points to, so adding,
 * editing or deleting a file changes which meters the jobs find. A test presses a ribbon button or
 * shows a wizard while an Answers instance answers each window as it appears. The outcome is
 * checked in the window's title, lists and grids, or by loading the meter's XML file again with
 * Meter to see what the job wrote. Dispose closes every open form, clears the variable and removes
 * the directory; the "meters" collection and the assembly attribute make the tests run one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Pomocnicze;
using FenneviaProgram = Fennevia.Program;
using MainFormClass = Fennevia.MainFormClass;
using Reader4.SendStructure;
using Reader5;
using Reader5.SendStructure;
using Xunit;

// Windows shown by tests on several threads at once stall Mono's modal dialogs and can crash its
// text drawing, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.GarveRia
{
    /// <summary>
    /// The meter jobs of the reader window, on the simulated meters: the sample MPI-500 (here
    /// with a PIN) and the sample MPI-530 with a client tree, a logger and name lists.
    /// </summary>
    [Collection("meters")]
    public class MeterJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own directory; the "N"
        /// format leaves the dashes out of the Guid.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "garveria-" + Guid.NewGuid().ToString("N"));
        private readonly string meters;
        /// <summary>
        /// Not readonly: some tests replace the window with one built with a PIN callback or
        /// another language.
        /// </summary>
        private ReaderForm window;

        public MeterJobsTests()
        {
            meters = Path.Combine(dir, "meters");
            Directory.CreateDirectory(meters);
            // The MPI-500 sample gets a pin attribute after its soft attribute, so reading it asks
            // for PIN 1234. If the sample has no soft="3.00", Replace changes nothing and the
            // meter has no PIN.
            File.WriteAllText(Path.Combine(meters, "MPI500-C5.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarveRia", "MPI500-C5.xml")).Replace("soft=\"3.00\"", "soft=\"3.00\" pin=\"1234\""));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meters", "MPI530-A100.xml"), Path.Combine(meters, "MPI530-A100.xml"));
            // The variable is process-wide, which is one reason it is cleared in Dispose and the
            // tests run serially.
            Environment.SetEnvironmentVariable("READER_METERS", meters);
            // The window's thread is the UI thread of a program, as Application.Run makes it.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The fourth argument is the PIN callback (see the MPI-525 test); with null here, a
            // PIN is asked through the frmPinCode dialog. The empty file name opens the window
            // with no results file.
            window = new ReaderForm(null, new KryptonManager(), "en", null, new ReaderSettings(), "");
            window.Show();
            // Lets the messages queued by Show be handled before a test presses a button.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The window and what Mono's printing leaves open go, so no later test finds them.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Environment.SetEnvironmentVariable("READER_METERS", null);
            // A directory still in use is left behind rather than failing the test.
            try { Directory.Delete(dir, true); } catch (Exception) { }
        }

        /// <summary>
        /// Loads the file again on each call, so a check sees what the last job wrote to that
        /// meter.
        /// </summary>
        private XmlDocument Meter(string file)
        {
            XmlDocument memory = new XmlDocument();
            memory.Load(Path.Combine(meters, file));
            return memory;
        }

        /// <summary>
        /// The step assumes the PIN dialog has exactly one TextBox; Single throws otherwise. An
        /// empty pin is used for runs where no PIN dialog should appear at all.
        /// </summary>
        private static Func<Form, bool> Pin(string pin)
        {
            return form =>
            {
                Answers.All(form).OfType<TextBox>().Single().Text = pin;
                return Answers.Ok(form);
            };
        }

        [Fact]
        public void ReadingAMeterAsksItsPinAndTheSavedFileOpensInTheWindow()
        {
            string saved = Path.Combine(dir, "read.val5");
            // Three steps in order: the read wizard searches and picks MPI500, the PIN dialog gets
            // 1234, and the file dialog saves to saved. Left is 0 only when all three windows
            // appeared and were answered.
            using (Answers answers = new Answers(("frmReadFromMeter", Answers.Clicks("buttonStartSearch", "MPI500")), ("frmPinCode", Pin("1234")), ("DialogForm", Answers.FileName(saved))))
            {
                Answers.Press(window, "buttonReadFromMeter");
                Assert.Equal(0, answers.Left);
            }
            Assert.Equal("Meter reader - read.val5", window.Text);
            Assert.Equal(new[] { "RISO", "RISOCHAR", "ZS" }, Answers.All(window).OfType<ListBox>().Single().Items.Cast<string>());
        }

        [Fact]
        public void ConfiguringAnMpi530SendsTheEditedNameListsToIt()
        {
            // With the MPI-500 file gone, the MPI-530 is the only meter the search can find.
            File.Delete(Path.Combine(meters, "MPI500-C5.xml"));
            // Each Clicks call keeps its own count of buttons clicked, so search and send need
            // separate closures.
            Func<Form, bool> search = Answers.Clicks("buttonStartSearch", "MPI_530"), send = Answers.Clicks("buttonSend");
            using (Answers answers = new Answers(("frmKonfiguracja", form =>
            {
                // The object-name grid exists only once the MPI-530 settings are loaded; before
                // that, the other branch picks the kind and starts the search.
                DataGridView objects = Answers.All(form).OfType<DataGridView>().FirstOrDefault(g => g.Name == "dataGridViewObiects");
                if (objects == null)
                {
                    // The PQM kind: the PAT kinds hold no MPI-530.
                    Answers.All(form).OfType<ComboBox>().Single().SelectedIndex = 3;
                    // `&& false` keeps this step pending whatever search returns, so it is called
                    // again on later ticks until the grid appears and the other branch runs.
                    return search(form) && false;
                }
                // The step is called on every tick until send has clicked, so the name is written
                // only once. The write goes through the cell whose column is bound to "Text".
                if (objects.Rows[1].Cells[0].Value.ToString() != "Garage")
                    objects.Rows[1].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "Text").Value = "Garage";
                return send(form);
            })))
            {
                Answers.Press(window, "buttonConfiguration");
                Assert.Equal(0, answers.Left);
            }
            // local-name() matches elements in any namespace. The texts of the
            // MeasurementObjectNames setting set must read Kitchen (row 0, untouched) and then
            // Garage (row 1, edited).
            Assert.Equal(new[] { "Kitchen", "Garage" }, Meter("MPI530-A100.xml").SelectNodes("//*[local-name()='settingSet'][*[local-name()='name']='MeasurementObjectNames']//*[local-name()='text']").Cast<XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void DeletingTheLastNameOfAListLeavesItOneShorterWithTheNameBeforeChosen()
        {
            File.Delete(Path.Combine(meters, "MPI500-C5.xml"));
            Func<Form, bool> search = Answers.Clicks("buttonStartSearch", "MPI_530");
            // Filled inside the step so the asserts that follow in the step can use it.
            DataGridView objects = null;
            using (Answers answers = new Answers(("frmKonfiguracja", form =>
            {
                if ((objects = Answers.All(form).OfType<DataGridView>().FirstOrDefault(g => g.Name == "dataGridViewObiects")) == null)
                {
                    Answers.All(form).OfType<ComboBox>().Single().SelectedIndex = 3;
                    return search(form) && false;
                }
                // Row 1 is the last of the two names and becomes current before the delete.
                objects.CurrentCell = objects.Rows[1].Cells[0];
                Answers.All(form).OfType<Button>().Single(b => b.Name == "buttonDeleteObuectName").PerformClick();
                // These asserts run inside the timer tick. Two names become one, the current row
                // moves from 1 to 0, and the editor stays open. Cancel then closes it without
                // sending.
                Assert.Equal(new[] { "Kitchen" }, objects.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(0, objects.CurrentCell.RowIndex);
                Assert.True(form.Visible);
                form.DialogResult = DialogResult.Cancel;
                return true;
            })))
            {
                Answers.Press(window, "buttonConfiguration");
                Assert.Equal(0, answers.Left);
            }
        }

        [Fact]
        public void TheMpi525SampleIsConfiguredWithThePinTheCallbackGives()
        {
            // Adds an MPI-525 whose serial, B7, is the one the callback answers.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meters", "MPI525-B7.xml"), Path.Combine(meters, "MPI525-B7.xml"));
            window.Dispose();
            // The callback gives 1234 for serial B7 and null for any other serial.
            window = new ReaderForm(null, new KryptonManager(), "en", serial => serial == "B7" ? "1234" : null, new ReaderSettings(), "");
            window.Show();
            // No PIN dialog is answered: the settings editor opens only with the callback's PIN.
            Func<Form, bool> search = Answers.Clicks("buttonStartSearch", "MPI_525");
            // Waits until the search has picked MPI_525 and a controlConfigurationPAT80X is in the
            // editor, then cancels. The assignment expression yields Cancel, so the comparison is
            // always true and the chain completes the step.
            using (Answers answers = new Answers(("frmKonfiguracja", form => search(form) && Answers.All(form).Any(c => c is Reader4.Konfiguracja.controlConfigurationPAT80X) && (form.DialogResult = DialogResult.Cancel) == DialogResult.Cancel)))
            {
                Answers.Press(window, "buttonConfiguration");
                // No frmPinCode step is registered, so a PIN dialog would stay unanswered until
                // the deadline cancels it, and Left would not reach 0.
                Assert.Equal(0, answers.Left);
            }
        }

        [Fact]
        public void AClientStructureSentToASlotIsWhatTheMeterHoldsThere()
        {
            // One client with a single element, key "f", named "Floor 1".
            Klient klient = new Klient("", "Office", "2", "", "High St 2", "City");
            StructureElement floor = new StructureElement(null, "f", "Floor 1");
            klient.elementy.Add(floor);
            // After the search and the MPI_530 pick, the button named, labelled or tagged "1" is
            // clicked; the client numbered 1 in the meter file is checked afterwards.
            Func<Form, bool> send = Answers.Clicks("buttonStartSearch", "MPI_530", "1");
            // The window is closed once the meter holds the new client.
            using (Answers answers = new Answers(("SenderForm", form => send(form) && Meter("MPI530-A100.xml").OuterXml.Contains("Office") && Answers.Ok(form))))
            using (SenderForm sender = new SenderForm(new KryptonManager(), "en", klient, key => new List<string> { "Socket " + key }, new ReaderSettings()))
            {
                sender.ShowDialog();
            }
            XmlNode client = Meter("MPI530-A100.xml").SelectSingleNode("//*[local-name()='client'][@number='1']");
            Assert.Equal("Office", client.Attributes["name"].Value);
            Assert.Equal("Socket f", client.SelectSingleNode(".//*[local-name()='measurementObject'][@name='Floor 1']/*[local-name()='measurementPoint']/@name").Value);
        }

        [Fact]
        public void TheCutQuestionOfATooDeepStructureIsAskedOverTheWizard()
        {
            Klient klient = new Klient("", "Office", "2", "", "High St 2", "City");
            List<StructureElement> into = klient.elementy;
            StructureElement parent = null;
            // Builds a chain five levels deep, Level 0 through Level 4; after each add, into moves
            // to the new element's children.
            for (int level = 0; level < 5; level++, into = parent.children)
                into.Add(parent = new StructureElement(parent, "k" + level, "Level " + level));
            Func<Form, bool> send = Answers.Clicks("buttonStartSearch", "MPI_530", "1");
            List<Form> owners = new List<Form>();
            // A separate timer rather than Answers, because the owner of each question has to be
            // recorded before it is answered.
            using (SenderForm sender = new SenderForm(new KryptonManager(), "en", klient, key => new List<string>(), new ReaderSettings()))
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The question is answered Yes; the window is closed once the meter holds the client.
                timer.Tick += (s, e) =>
                {
                    // The message box is found by its type name; only a visible one counts.
                    Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (question != null)
                    {
                        // The owner is taken before DialogResult closes the box.
                        owners.Add(question.Owner);
                        question.DialogResult = DialogResult.Yes;
                    }
                    else if (send(sender) && Meter("MPI530-A100.xml").OuterXml.Contains("Office"))
                        sender.DialogResult = DialogResult.OK;
                };
                timer.Start();
                sender.ShowDialog();
                // Distinct owners must be exactly the wizard. The check also fails if no question
                // was asked, since owners would then be empty.
                Assert.Equal(new Form[] { sender }, owners.Distinct());
            }
        }

        /// <summary>The visible texts of a window that are still the name of one of its controls, columns or ribbon items.</summary>
        private static IEnumerable<string> Raw(Form form)
        {
            // The form itself is included with its visible controls; tab controls are left out.
            List<Control> shown = new Control[] { form }.Concat(Answers.All(form)).Where(c => c.Visible && !(c is TabControl)).ToList();
            List<DataGridViewColumn> columns = shown.OfType<DataGridView>().SelectMany(g => g.Columns.Cast<DataGridViewColumn>()).Where(c => c.Visible).ToList();
            // Names are control names, visible column names and the non-public instance field
            // names of the reader assembly's control types. A text equal to a designer field name
            // is caught even where it differs from the control's Name.
            HashSet<string> names = new HashSet<string>(shown.Select(c => c.Name).Concat(columns.Select(c => c.Name))
                .Concat(shown.Where(c => c.GetType().Assembly == typeof(ReaderForm).Assembly).SelectMany(c => c.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(f => f.Name))));
            // Control texts, tool-strip item texts and column headers are compared. Empty texts
            // are skipped, and each hit is prefixed with the window's name so a failure shows
            // where it is.
            return shown.Select(c => c.Text).Concat(shown.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>().Select(i => i.Text))).Concat(columns.Select(c => c.HeaderText))
                .Where(t => t != "" && names.Contains(t)).Select(t => form.Name + ": " + t);
        }

        [Theory, InlineData("pl"), InlineData("en")]
        public void TheReaderWindowsShowTextsInsteadOfTheirControlNames(string language)
        {
            List<string> raw = new List<string>(), windows = new List<string>();
            // Wraps a step so that each call first records the window's name and its raw texts,
            // then runs the step.
            Func<Func<Form, bool>, Func<Form, bool>> seen = step => form => { windows.Add(form.Name); raw.AddRange(Raw(form)); return step(form); };
            window.Dispose();
            window = new ReaderForm(null, new KryptonManager(), language, null, new ReaderSettings(), "");
            window.Show();
            // The read wizard is watched through all its pages until the file is saved.
            Func<Form, bool> read = Answers.Clicks("buttonStartSearch", "MPI500"), configure = Answers.Clicks("buttonStartSearch", "MPI_530"), send = Answers.Clicks("buttonStartSearch", "MPI_530");
            // `&& false` keeps the read step pending, so seen checks every page the wizard shows,
            // not just the first.
            using (new Answers(("frmReadFromMeter", seen(f => read(f) && false)), ("frmPinCode", seen(Pin("1234"))), ("DialogForm", Answers.FileName(Path.Combine(dir, "read.val5")))))
                Answers.Press(window, "buttonReadFromMeter");
            raw.AddRange(Raw(window));
            // Clearing first leaves index 1, RISOCHAR in the list order checked earlier, as the
            // only chosen function for the plot.
            Answers.All(window).OfType<ListBox>().Single().ClearSelected();
            Answers.All(window).OfType<ListBox>().Single().SelectedIndex = 1;
            using (new Answers(("frmChart", seen(f => { f.Close(); return true; }))))
                Answers.Press(window, "buttonPlot");
            // The preview step waits until its document has pages. Until then it returns false
            // without recording anything, so the texts are taken once the preview is filled.
            using (new Answers(("frmPrintTitle", seen(Answers.Ok)), ("frmPrintPrewiew", f => Answers.Field(f, "document") is BraroRa.Wydruki.BraroRaPrintDocument d && d.PageCount > 0 && seen(p => { Answers.Press(p, "buttonClose"); return true; })(f))))
                Answers.Press(window, "buttonPrint");
            using (new Answers(("frmKonfiguracja", seen(f => configure(f) && Answers.All(f).Any(c => c.Name == "dataGridViewObiects") && (f.DialogResult = DialogResult.Cancel) == DialogResult.Cancel))))
                Answers.Press(window, "buttonConfiguration");
            // The sender step waits for labelToDo to be visible before confirming.
            using (new Answers(("SenderForm", seen(f => send(f) && Answers.All(f).Any(c => c.Name == "labelToDo" && c.Visible) && Answers.Ok(f)))))
            using (SenderForm sender = new SenderForm(new KryptonManager(), language, new Klient("", "Office", "2", "", "High St 2", "City"), key => new List<string>(), new ReaderSettings()))
                sender.ShowDialog();
            // Steps match on type names, but Name is what gets recorded, so SenderForm appears
            // here as frmSender.
            Assert.Equal(new[] { "frmReadFromMeter", "frmPinCode", "frmChart", "frmPrintTitle", "frmPrintPrewiew", "frmKonfiguracja", "frmSender" }, windows.Distinct());
            Assert.Equal(new string[0], raw.Distinct());
        }

        [Fact]
        public void TheStructureWizardOfASingleMeterSearchFindsOnlyTheMpi530()
        {
            ReaderSettings single = new ReaderSettings { SearchType = ReaderSettings.DetectionType.GroupSearch };
            single.SearchGroup.Add(ReaderSettings.MeterGroup.Single);
            string[] found = null;
            Func<Form, bool> search = Answers.Clicks("buttonStartSearch");
            // found is set inside the step; Length > 0 waits until the search has shown at least
            // one meter button.
            using (new Answers(("SenderForm", form => search(form) && (found = Answers.All(form).OfType<KryptonCheckButton>().Select(b => b.Text).ToArray()).Length > 0 && Answers.Ok(form))))
            using (SenderForm sender = new SenderForm(new KryptonManager(), "en", new Klient("", "", "", "", "", ""), null, single))
                sender.ShowDialog();
            // Of the MPI-500 and MPI-530 in the directory, only the MPI-530 is offered.
            Assert.Equal(new[] { "MPI_530" }, found);
        }

        [Fact]
        public void TheStructureWizardReportsAWrongPinAndAMeterGoneAfterTheSearch()
        {
            // Returns true so it can sit inside the step's && chain.
            bool Gone() { File.Delete(Path.Combine(meters, "MPI530-A100.xml")); return true; }
            // The MPI500 carries a PIN and the wizard gets no PIN source. The MPI_530 file is
            // deleted once its button is shown, so that meter is gone after the search. Both runs
            // must end at a "No connection" label.
            foreach (string meter in new[] { "MPI500", "MPI_530" })
            {
                Func<Form, bool> search = Answers.Clicks("buttonStartSearch"), test = CancelOn("No connection", meter);
                // Short-circuiting runs Gone only for MPI_530, and only after its button is shown.
                // A second call does no harm, because File.Delete does not throw for a missing
                // file.
                using (Answers answers = new Answers(("SenderForm", form => search(form) && Answers.All(form).Any(c => c.Text == meter) && (meter == "MPI500" || Gone()) && test(form))))
                using (SenderForm sender = new SenderForm(new KryptonManager(), "en", new Klient("", "", "", "", "", ""), null, new ReaderSettings()))
                {
                    sender.ShowDialog();
                    Assert.Equal(0, answers.Left);
                }
            }
        }

        [Fact]
        public void TheProtocolsObjectLinesAreSentAsTheClientsNameAddressCityAndZipCode()
        {
            // Sets up the program's static state, on which the protocol's client structure draws.
            FenneviaProgram.katalogEXE = Path.GetDirectoryName(typeof(FenneviaProgram).Assembly.Location) + "\\";
            FenneviaProgram.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            FenneviaProgram.bazaDanych = new bazaDanychClass();
            FenneviaProgram.interfaceLang = new myLang3(langSource.PathToLangXML(FenneviaProgram.bazaDanych.userProgramSetting.interfaceLang));
            FenneviaProgram.bazaDanych.LoadDataForLang(FenneviaProgram.interfaceLang.WczytajJezyk());
            FenneviaProgram.mainForm = new MainFormClass();
            // The new protocol file lives in the test directory and is also set as the program's
            // current protocol.
            classProtokol protocol = FenneviaProgram.protokol = new classProtokol(Path.Combine(dir, "p.dsf2"));
            Assert.True(protocol.CreateNew(false, true));
            protocol.mainInformationData.Obiekt = "Office\r\nNorth branch\r\nHigh St 2\r\n00-950 City";
            Func<Form, bool> send = Answers.Clicks("buttonStartSearch", "MPI_530", "1");
            using (new Answers(("SenderForm", form => send(form) && Meter("MPI530-A100.xml").OuterXml.Contains("Office") && Answers.Ok(form))))
            using (SenderForm sender = new SenderForm(new KryptonManager(), "en", protocol.GetklientStructure(), key => new List<string>(), new ReaderSettings()))
                sender.ShowDialog();
            // The protocol and main form are released and the static protocol is cleared, so later
            // tests find neither.
            protocol.Close(false);
            FenneviaProgram.protokol = null;
            FenneviaProgram.mainForm.Dispose();
            XmlAttributeCollection client = Meter("MPI530-A100.xml").SelectSingleNode("//*[local-name()='client'][@number='1']").Attributes;
            Assert.Equal(new[] { "Office", "North branch", "High St 2", "City", "00-950" }, new[] { "name", "description", "address", "city", "zipcode" }.Select(a => client[a].Value));
        }

        [Fact]
        public void AnMpi530LoggerReadPlotsItsVoltageAndCurrentAgainstTime()
        {
            File.Delete(Path.Combine(meters, "MPI500-C5.xml"));
            XmlDocument memory = Meter("MPI530-A100.xml");
            // Every top-level area except registration is removed, so the read does not stop on
            // the area page where the two-area meter stays in the cancelled-read test.
            foreach (XmlNode area in memory.DocumentElement.SelectNodes("*[local-name()!='registration']"))
                memory.DocumentElement.RemoveChild(area);
            memory.Save(Path.Combine(meters, "MPI530-A100.xml"));
            using (new Answers(("frmReadFromMeter", Answers.Clicks("buttonStartSearch", "MPI_530")), ("DialogForm", Answers.FileName(Path.Combine(dir, "logger.val5")))))
                Answers.Press(window, "buttonReadFromMeter");
            TreeView tree = Answers.All(window).OfType<TreeView>().Single();
            // Follows the first child down to a leaf, the node the plot is asked for.
            TreeNode logger = tree.Nodes[0];
            while (logger.Nodes.Count > 0)
                logger = logger.Nodes[0];
            tree.SelectedNode = logger;
            ZedGraph.CurveList curves = null;
            using (Answers answers = new Answers(("frmChart", form => (curves = ((ZedGraph.ZedGraphControl)Answers.Field(form, "zedGraphControl1")).GraphPane.CurveList) != null && Answers.Ok(form))))
            {
                Answers.Press(window, "buttonPlot");
                // Any message box shown while plotting would land in Messages and fail the test.
                Assert.Empty(answers.Messages);
            }
            Assert.Equal(new[] { "U", "I" }, curves.Select(c => c.Label.Text.Split(' ')[0]));
            Assert.Equal(3, curves[0].Points.Count);
        }

        /// <summary>Clicks through the wizard until a label tells the text, then closes it.</summary>
        private static Func<Form, bool> CancelOn(string text, params string[] buttons)
        {
            // Ok returns true and the assignment yields Cancel, so the chain holds once the text
            // is shown; the wizard ends with Cancel.
            Func<Form, bool> clicks = Answers.Clicks(buttons);
            return form => clicks(form) && Answers.All(form).Any(c => c.Visible && c.Text.Contains(text)) && Answers.Ok(form) && (form.DialogResult = DialogResult.Cancel) == DialogResult.Cancel;
        }

        [Fact]
        public void AWrongPinNoMeterOrACancelledReadLeaveTheWindowWithoutAFile()
        {
            // Each run gives the meter file it needs, the PIN to type, the label text that ends
            // the run and the buttons to click before it.
            foreach ((string meter, string pin, string text, string[] buttons) run in new[]
            // A wrong PIN fails the connection test, a meter with two areas is left on the area
            // page, and with no meter connected the search finds none.
            {
                ("MPI500-C5.xml", "9999", "No connection", new[] { "buttonStartSearch", "MPI500" }),
                ("MPI530-A100.xml", "", "Read", new[] { "buttonStartSearch", "MPI_530" }),
                ("*", "", "Not found", new[] { "buttonStartSearch" }),
            })
            {
                // "*" removes every meter file, so the search finds nothing.
                if (run.meter == "*")
                    foreach (string file in Directory.GetFiles(meters))
                        File.Delete(file);
                // The PIN step is registered for every run, but a dialog appears only for the
                // MPI-500. For example, pin "9999" is typed and the step is used, leaving 0; the
                // runs with pin "" leave it unused, so Left is 1.
                using (Answers answers = new Answers(("frmReadFromMeter", CancelOn(run.text, run.buttons)), ("frmPinCode", Pin(run.pin))))
                {
                    Answers.Press(window, "buttonReadFromMeter");
                    Assert.Equal(run.pin == "" ? 1 : 0, answers.Left);
                    Assert.Empty(answers.Messages);
                }
                // The title keeps no file name, so no results file was opened.
                Assert.Equal("Meter reader", window.Text);
            }
            // No run may have saved a results file anywhere in the test directory.
            Assert.Empty(Directory.GetFiles(dir, "*.val5"));
        }
    }
}
