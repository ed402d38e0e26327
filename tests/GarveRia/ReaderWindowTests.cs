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
    /// Answers the windows a job opens, in turn, as a user would: each step gets the next window
    /// and returns false while that window is not ready yet. Message boxes are read and closed.
    /// </summary>
    internal class Answers : IDisposable
    {
        private readonly Queue<Func<Form, bool>> steps;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 100 };
        internal readonly List<string> Messages = new List<string>();
        private readonly DateTime deadline = DateTime.Now.AddSeconds(30);

        internal Answers(params Func<Form, bool>[] steps)
        {
            this.steps = new Queue<Func<Form, bool>>(steps);
            foreach (Form form in Application.OpenForms)
                seen.Add(form);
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
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
            if (form == null)
                return;
            if (form.GetType().Name == "MessageBoxForm")
            {
                seen.Add(form);
                Messages.Add((string)Field(form, "msgbox_text"));
                form.DialogResult = DialogResult.OK;
                return;
            }
            if (steps.Count == 0 || !steps.Peek()(form))
                return;
            seen.Add(form);
            steps.Dequeue();
        }

        internal static object Field(object owner, string name)
        {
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
            item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
        }

        /// <summary>Types the file name into the file dialog and presses its Save/Open button.</summary>
        internal static Func<Form, bool> FileName(string path)
        {
            return form =>
            {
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

        public void Dispose()
        {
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
            sample = ReaderTests.ReadIntoVal5(manager, ReaderTests.FindMeter(manager), MemoryType.Bank, dir);
            File.Copy(sample, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarveRia-sample.val5"), true);
        }

        public void Dispose()
        {
            if (window != null)
                window.Dispose();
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
            Assert.Equal(new object[] { "310 MΩ" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["MIE_RISO_RISO"].Value));

            functions.ClearSelected();
            functions.SelectedIndex = 2;
            Assert.Equal(new[] { "2 0.47 Ω" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["MIE_Cell"].Value + " " + r.Cells["MIE_ZS_Zs"].Value));
        }

        [Fact]
        public void TxtExportWritesTheShownColumnsTabSeparated()
        {
            Open(sample);
            string txt = Path.Combine(dir, "out.txt");
            using (Answers answers = new Answers(Answers.FileName(txt)))
            {
                Answers.Press(window, "buttonExportTxt");
                Assert.Equal(new[] { "Exported" }, answers.Messages);
            }
            string[] lines = File.ReadAllLines(txt);
            Assert.Equal("MIE_Lp\tMIE_Bank\tMIE_Cell\tDate\tUiso\tRiso", lines[0]);
            Assert.Equal("1\t1\t1\t2026-01-01 00:00:00\t500 V\t310 MΩ", lines[1]);
        }

        [Fact]
        public void PrintGoesThroughTheTitleAndThePreviewIntoAPdf()
        {
            Open(sample);
            string pdf = Path.Combine(dir, "out.pdf");
            using (Answers answers = new Answers(Answers.Ok, form =>
            {
                // PDF is chosen once the preview shows the pages, as a user would.
                BraroRa.Wydruki.BraroRaPrintDocument document = (BraroRa.Wydruki.BraroRaPrintDocument)Answers.Field(form, "document");
                if (document == null || document.PageCount == 0)
                    return false;
                // The export opens its own file dialog, answered by the next step.
                form.BeginInvoke((Action)(() =>
                {
                    try { Answers.Press(form, "buttonPDF"); }
                    finally { Answers.Press(form, "buttonClose"); }
                }));
                return true;
            }, Answers.FileName(pdf)))
            {
                Answers.Press(window, "buttonPrint");
            }
            string text = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("/Count 1", text);
        }

        [Fact]
        public void PlotDrawsTheInsulationCharacteristicAgainstTime()
        {
            Open(sample);
            Find<ListBox>(window, "listBoxFunctions").ClearSelected();
            Find<ListBox>(window, "listBoxFunctions").SelectedIndex = 1;
            ZedGraph.CurveList curves = null;
            using (Answers answers = new Answers(form =>
            {
                curves = ((ZedGraph.ZedGraphControl)Answers.Field(form, "zedGraphControl1")).GraphPane.CurveList;
                form.Close();
                return true;
            }))
            {
                Answers.Press(window, "buttonPlot");
            }
            Assert.Equal(new[] { 15.0, 30, 45, 60 }, ((ZedGraph.PointPairList)curves[0].Points).Select(p => p.X));
            Assert.Equal(2, curves.Count);
        }

        [Fact]
        public void MissingDamagedOrForeignFilesAreToldAndLeaveTheWindowEmpty()
        {
            string damaged = Path.Combine(dir, "damaged.val5");
            File.WriteAllText(damaged, "not a database, just text that is long enough to be read as a header");
            string foreign = Path.Combine(dir, "meter.xml");
            File.WriteAllText(foreign, "<meter/>");
            Open("");
            using (Answers answers = new Answers())
            {
                foreach (string file in new[] { Path.Combine(dir, "none.val5"), damaged, foreign })
                    Assert.False(window.OpenFile(file));
                Assert.Equal(new[] { "The file " + Path.Combine(dir, "none.val5") + " does not exist", "The file cannot be opened: damaged.val5", "meter.xml is not a results file (.val5 or .dpe)" },
                    answers.Messages.Select(m => m.Split('\n')[0]));
            }
            Assert.Null(window.plikDanych);
            Assert.Equal("Meter reader", window.Text);
        }
    }
}
