/*
 * A helper that answers dialogs for the tests, and the tests of the reader window opened on a
 * results file. An Answers instance marks the forms already open as done, then on each 100 ms tick
 * answers the newest visible unanswered form. A message box has its text recorded and is closed;
 * any other form is passed to the first pending step for its type name, and the step is removed
 * once it returns true. Field, Press and FileName reach controls through private fields by
 * reflection. Each ReaderWindowTests test starts from a results file that its constructor reads
 * from the sample MPI-500.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using Reader5;
using Telbetor;
using Tests.Reader;
using Xunit;

namespace Tests.GarveRia
{
    /// <summary>
    /// Answers the windows a job opens as a user would: each step is for a window of the named
    /// type, is called again while it returns false, and is done once it returns true; the steps
    /// are taken in turn. Message boxes are read and closed.
    /// </summary>
    internal class Answers : IDisposable
    {
        /// <summary>
        /// FindIndex takes the first pending step for a type, so steps for the same window type are
        /// used in the order given.
        /// </summary>
        private readonly List<(string type, Func<Form, bool> step)> steps;
        /// <summary>
        /// A form in this set is never offered to a step again.
        /// </summary>
        private readonly HashSet<Form> done = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal loop
        /// of ShowDialog.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 100 };
        internal readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The 60 seconds are counted from the construction of this instance, not from the first
        /// tick.
        /// </summary>
        private readonly DateTime deadline = DateTime.Now.AddSeconds(60);

        internal Answers(params (string type, Func<Form, bool> step)[] steps)
        {
            this.steps = steps.ToList();
            // Forms open before the job starts, such as the reader window itself, are never
            // answered.
            foreach (Form form in Application.OpenForms)
                done.Add(form);
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        internal int Left { get { return steps.Count; } }

        private void Answer()
        {
            if (DateTime.Now > deadline)
            {
                // A window no step answers is cancelled, so the test fails instead of waiting.
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    modal.DialogResult = DialogResult.Cancel;
                return;
            }
            // OpenForms lists forms in the order they were opened, so Reverse tries the latest,
            // the dialog on top, first.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).Reverse().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    done.Add(form);
                    // The message box's text and buttons are read from its private fields.
                    Messages.Add((string)Field(form, "msgbox_text"));
                    // A Yes/No question is answered Yes; any other box is answered OK.
                    form.DialogResult = (MessageBoxButtons)Field(form, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    // Only one window is answered per tick; the next is left for a later tick.
                    return;
                }
                int next = steps.FindIndex(s => s.type == form.GetType().Name);
                // A form with no step of its type, or whose step returns false, is left for a
                // later tick.
                if (next < 0 || !steps[next].step(form))
                    continue;
                done.Add(form);
                steps.RemoveAt(next);
                return;
            }
        }

        internal static object Field(object owner, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared in a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Clicks a ribbon button of a window.</summary>
        internal static void Press(object window, string button)
        {
            object item = Field(window, button);
            // The target is the field named by button, and its non-public PerformClick is invoked.
            item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
        }

        /// <summary>Types the file name into the file dialog and presses its Save/Open button.</summary>
        internal static Func<Form, bool> FileName(string path)
        {
            return form =>
            {
                // The file dialog object is reached through the window's owner field.
                object dialog = Field(form, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
                return true;
            };
        }

        internal static bool Ok(Form form)
        {
            form.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>
        /// Clicks the buttons of a wizard in turn, each once it is shown and enabled; a button is
        /// named by its Name, its text or its Tag.
        /// </summary>
        internal static Func<Form, bool> Clicks(params string[] buttons)
        {
            // Shared by every call of the returned step, so the clicks continue across ticks.
            int next = 0;
            return form =>
            {
                // A button matches by Name, Text or the string form of its Tag. If none is visible
                // and enabled yet, nothing is clicked on this tick.
                Control button = next == buttons.Length ? null : All(form).FirstOrDefault(c => (c is ButtonBase) && c.Visible && c.Enabled && (c.Name == buttons[next] || c.Text == buttons[next] || (c.Tag != null && c.Tag.ToString() == buttons[next])));
                if (button != null)
                {
                    // Posted, so a window the click opens is answered while it is shown.
                    form.BeginInvoke((Action)(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty })));
                    // Counted as soon as the click is posted, so at most one button is clicked per
                    // tick.
                    next++;
                }
                // With no buttons given, the step is done on its first call.
                return next == buttons.Length;
            };
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            // Depth-first: each control comes before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public void Dispose()
        {
            // Stops answering; any unused steps still count in Left.
            timer.Dispose();
        }
    }

    [Collection("meters")]
    public class ReaderWindowTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "garveria-" + Guid.NewGuid().ToString("N"));
        private readonly string sample;
        private ReaderForm window;

        /// <summary>
        /// The sample MPI-500 is read into a results file as the read page does; a copy is left
        /// beside the tests as the README's sample file.
        /// </summary>
        public ReaderWindowTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "meters"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarveRia", "MPI500-C5.xml"), Path.Combine(dir, "meters", "MPI500-C5.xml"));
            Environment.SetEnvironmentVariable("READER_METERS", Path.Combine(dir, "meters"));
            ClassManagerFietchera manager = new ClassManagerFietchera(ReaderForm.MeterTyp.PAT);
            // The sample meter is read into a results file in dir; the tests below expect it to be
            // named read.val5.
            sample = ReaderTests.ReadIntoVal5(manager, ReaderTests.FindMeter(manager), MemoryType.Bank, dir);
            File.Copy(sample, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarveRia-sample.val5"), true);
        }

        public void Dispose()
        {
            // The window and what Mono's printing leaves open go, so no later test finds them.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Environment.SetEnvironmentVariable("READER_METERS", null);
            try { Directory.Delete(dir, true); } catch (Exception) { }
        }

        private ReaderForm Open(string file)
        {
            window = new ReaderForm(null, new KryptonManager(), "en", null, new ReaderSettings(), file);
            window.Show();
            Application.DoEvents();
            return window;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws if the name matches none or more than
            // one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void OpenedFileListsTheFunctionsAndAChosenFunctionFillsTheGrid()
        {
            Open(sample);
            Assert.Equal("Meter reader - read.val5", window.Text);
            Assert.Equal("MPI500 (SN: C5)", Find<TreeView>(window, "treeView").Nodes[0].Text);
            ListBox functions = Find<ListBox>(window, "listBoxFunctions");
            Assert.Equal(new[] { "RISO", "RISOCHAR", "ZS" }, functions.Items.Cast<string>());
            DataGridView grid = Find<DataGridView>(window, "dataGridView1");
            // The new-row placeholder is skipped, so the one RISO result is the only row.
            Assert.Equal(new object[] { "310 MΩ" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["MIE_RISO_RISO"].Value));

            functions.ClearSelected();
            // Clearing first leaves ZS, index 2, as the only chosen function.
            functions.SelectedIndex = 2;
            Assert.Equal(new[] { "2 0.47 Ω" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["MIE_Cell"].Value + " " + r.Cells["MIE_ZS_Zs"].Value));
            Assert.Equal("ZS", window.dataView.GetSelectedRow().funkcje); // the chosen function's name goes with the rows sent
        }

        [Fact]
        public void TxtExportWritesTheShownColumnsTabSeparated()
        {
            Open(sample);
            string txt = Path.Combine(dir, "out.txt");
            using (Answers answers = new Answers(("DialogForm", Answers.FileName(txt))))
            {
                Answers.Press(window, "buttonExportTxt");
                // Exactly one message box, "Exported", is expected during the export.
                Assert.Equal(new[] { "Exported" }, answers.Messages);
            }
            string[] lines = File.ReadAllLines(txt);
            Assert.Equal("No.\tBank\tCell\tDate\tUiso\tRiso", lines[0]);
            // The first data row holds the number, bank, cell, date, voltage and resistance in the
            // order of the header.
            Assert.Equal("1\t1\t1\t2026-01-01 00:00:00\t500 V\t310 MΩ", lines[1]);
        }

        [Fact]
        public void PrintGoesThroughTheTitleAndThePreviewIntoAPdf()
        {
            Open(sample);
            string pdf = Path.Combine(dir, "out.pdf");
            using (Answers answers = new Answers(("frmPrintTitle", Answers.Ok), ("frmPrintPrewiew", form =>
            {
                // PDF is chosen once the preview shows the pages, as a user would.
                BraroRa.Wydruki.BraroRaPrintDocument document = (BraroRa.Wydruki.BraroRaPrintDocument)Answers.Field(form, "document");
                // Returning false keeps the step pending until the preview holds at least one
                // page.
                if (document == null || document.PageCount == 0)
                    return false;
                // The export opens its own file dialog, answered by the next step.
                form.BeginInvoke((Action)(() =>
                {
                    try { Answers.Press(form, "buttonPDF"); }
                    finally { Answers.Press(form, "buttonClose"); }
                }));
                return true;
            }), ("DialogForm", Answers.FileName(pdf))))
            {
                Answers.Press(window, "buttonPrint");
            }
            // ASCII decoding is enough to find the PDF header and the page-tree count; "/Count 1"
            // means one page.
            string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("/Count 1", text);
        }

        [Fact]
        public void PlotDrawsTheInsulationCharacteristicAgainstTimeEachCurveInItsAxisColour()
        {
            Open(sample);
            Find<ListBox>(window, "listBoxFunctions").ClearSelected();
            Find<ListBox>(window, "listBoxFunctions").SelectedIndex = 1;
            ZedGraph.GraphPane pane = null;
            using (Answers answers = new Answers(("frmChart", form =>
            {
                pane = ((ZedGraph.ZedGraphControl)Answers.Field(form, "zedGraphControl1")).GraphPane;
                form.Close();
                return true;
            })))
            {
                Answers.Press(window, "buttonPlot");
            }
            // The first curve's X values are the measurement times 15, 30, 45 and 60.
            Assert.Equal(new[] { 15.0, 30, 45, 60 }, ((ZedGraph.PointPairList)pane.CurveList[0].Points).Select(p => p.X));
            Assert.Equal(2, pane.CurveList.Count);
            foreach (ZedGraph.CurveItem curve in pane.CurveList)
                Assert.Equal(curve.Color, (curve.IsY2Axis ? (ZedGraph.Axis)pane.Y2AxisList[curve.YAxisIndex] : pane.YAxisList[curve.YAxisIndex]).Scale.FontSpec.FontColor);
        }

        [Fact]
        public void HidingTheFirstHarmonicLeavesTheOtherBars()
        {
            ZedGraph.GraphPane pane = null;
            using (new Answers(("frmChart", form =>
            {
                ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox)Answers.Field(form, "checkBoxShowFirstHarmonic")).Checked = false;
                pane = ((ZedGraph.ZedGraphControl)Answers.Field(form, "zedGraphControl1")).GraphPane;
                form.Close();
                return true;
            })))
                Reader4.PrzegladanieDanych.LOGGER.frmChart.ShowHarmonicBar(null, new List<Reader4.PrzegladanieDanych.LOGGER.frmChart.chartSeries> { new Reader4.PrzegladanieDanych.LOGGER.frmChart.chartSeries { name = "Harm_U", text = "U [V]", dataY = new double[] { 230, 4, 3, 2 } } }, new Lang((System.Xml.XmlDocument)null), "MRU-200-GPS", "");
            // With the first value, 230, hidden, the bars left are at X 2, 3 and 4.
            Assert.Equal(new[] { 2.0, 3, 4 }, ((ZedGraph.PointPairList)pane.CurveList[0].Points).Select(p => p.X));
        }

        [Fact]
        public void MissingDamagedOrForeignFilesAreToldAndLeaveTheWindowEmpty()
        {
            string damaged = Path.Combine(dir, "damaged.val5");
            File.WriteAllText(damaged, "not a database, just text that is long enough to be read as a header");
            string foreign = Path.Combine(dir, "meter.xml");
            File.WriteAllText(foreign, "<meter/>");
            Open("");
            // With no steps, this instance only records and closes the message boxes.
            using (Answers answers = new Answers())
            {
                foreach (string file in new[] { Path.Combine(dir, "none.val5"), damaged, foreign })
                    Assert.False(window.OpenFile(file));
                // Only the first line of each message is compared, one message for each file in
                // the order opened.
                Assert.Equal(new[] { "The file " + Path.Combine(dir, "none.val5") + " does not exist", "The file cannot be opened: damaged.val5", "meter.xml is not a results file (.val5 or .dpe)" },
                    answers.Messages.Select(m => m.Split('\n')[0]));
            }
            // After three failed opens, the window holds no data file and its title has no file
            // name.
            Assert.Null(window.plikDanych);
            Assert.Equal("Meter reader", window.Text);
        }
    }
}
