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

        private static void Wait(Answers answers)
        {
            for (int i = 0; i < 300 && answers.Left > 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void OpenedFileShowsItsMeterAndTheRowsOfTheFirstFunction()
        {
            Open(sample);
            Assert.Equal("Meter reader - read.val5", window.Text);
            Assert.Equal("MPI500", Find<TreeView>(window, "treeView").Nodes[0].Text);
            ListBox functions = Find<ListBox>(window, "listBoxFunctions");
            Assert.Equal(new[] { "RISO", "RISOCHAR", "ZS" }, functions.Items.Cast<string>().OrderBy(f => f));
            DataGridView grid = Find<DataGridView>(window, "dataGridView1");
            Assert.Equal(functions.SelectedItem.ToString() == "ZS" ? 1 : 1, grid.Rows.Count);

            functions.SelectedIndex = functions.Items.IndexOf("ZS");
            Assert.Equal("0.47 Ω", grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["MIE_Cell"].Value.ToString() == "2").Cells["MIE_ZS_Zs"].Value);
        }
    }
}
