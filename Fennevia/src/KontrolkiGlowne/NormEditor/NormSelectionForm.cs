/*
 * Shows two norm lists side by side, the program's norm database on the left and the open
 * protocol's norms on the right, and lets the user edit, add, delete and copy norms between them.
 * Both lists bind to DataTables fetched from the shared stores Program.bazaDanych.normsDatabase
 * and Program.protokol.norms. Each list shows NOR_Name and gives NORk_1_ID as the selected value.
 * Every handler reads that id, calls the matching store, then rebinds the affected list from a
 * fresh fetch, so the form keeps no norm data of its own. Copying first asks CheckIfExist whether
 * a norm with the same name is already on the other side, and program-side edits and deletes, like
 * protocol-side deletes, must pass a NormsData_IsLock check.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Properties;
namespace Fennevia.KontrolkiGlowne.NormEditor
{
    public class NormSelectionForm : KryptonForm
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private KryptonLabel programNormLabel;
        private KryptonLabel protocolNormLabel;
        private KryptonListBox programNormsListBox;
        private KryptonListBox protocolNormsListBox;
        private KryptonButton addProgramNormButton;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonButton deleteProgramNormButton;
        private KryptonButton editProgramNormButton;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonButton editProtocolNormButton;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonButton kryptonButton3;
        private KryptonButton kryptonButton4;
        private TableLayoutPanel tableLayoutPanel4;
        private KryptonButton copyToProtocolNormsButton;
        private KryptonButton copyToProgramNormsButton;
        private KryptonButton deleteProtocolNormButton;

        public NormSelectionForm()
        {
            // InitializeComponent must run first, because every control field used below, such as
            // mainTableLayoutPanel and both list boxes, is null until it creates them.
            InitializeComponent();
            // The form background and the main panel take their colours from the global palette in
            // the Normal state. They are read once here, so a palette change after construction
            // does not reach these two BackColor values. The form uses the style value 57 as it
            // stands, and the panel uses ControlClient.
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1((PaletteBackStyle)57, PaletteState.Normal);
            mainTableLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            // Loads the localized control texts for this form's controls, keyed by the form name.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, "NormSelectionForm");
            Text = Program.interfaceLang.ReadString("NormSelectionForm", "Title", Text);

            // ValueMember and DisplayMember are set before any DataSource is bound. SelectedValue
            // then yields the NORk_1_ID used by the handlers, while the list shows NOR_Name.
            programNormsListBox.ValueMember = "NORk_1_ID";
            programNormsListBox.DisplayMember = "NOR_Name";

            protocolNormsListBox.ValueMember = "NORk_1_ID";
            protocolNormsListBox.DisplayMember = "NOR_Name";

            // Both lists are filled only after the member names and localized texts are set.
            ReloadLists();
        }

        /// <summary>
        /// Looks for a list entry whose displayed name equals val by stepping SelectedIndex forward
        /// from the first item and reading the shown text. Names are compared, not ids. On a
        /// match the original selection is put back before returning true.
        /// </summary>
        private bool CheckIfExist(string val, KryptonListBox l)
        {
            // Holds the selection to put back on both exits. It is -1 when nothing is selected,
            // and setting SelectedIndex back to -1 clears the selection again.
            var filterTable = l.SelectedIndex;
            for (var i = 0; i < l.Items.Count; i++)
            {
                l.SelectedIndex = i;
                // The Text of the inner list control is the display text of the selected item,
                // here NOR_Name. String == is ordinal and case-sensitive, so "Norm A" and "norm a"
                // count as different names.
                if (l.ContainedControl.Text == val)
                {
                    l.SelectedIndex = filterTable;
                    return true;
                }
                // Stops once the last item is selected, so the loop never pushes SelectedIndex
                // past the end of the list.
                if (l.SelectedIndex == l.Items.Count - 1)
                    break;
                // Whatever this sets is replaced by SelectedIndex = i at the top of the next pass,
                // so each index is still checked exactly once. With three items the checks run at
                // 0, 1 and 2, and the break at index 2 ends the loop. With no items the body never
                // runs, and the saved index is restored.
                l.SelectedIndex++;
            }
            l.SelectedIndex = filterTable;
            return false;
        }
        /// <summary>
        /// When nothing is selected on the left, neither branch runs, so the click does nothing and
        /// shows no message. The &amp;&amp; short-circuits, so CheckIfExist walks the protocol list
        /// only when a program norm is selected.
        /// </summary>
        private void OnCopyToProtocolNormsButtonClick(object sender, System.EventArgs e)
        {
            // A program norm is copied only when one is selected and no protocol norm has the same
            // name. Otherwise the NorExist message is shown, so a norm is overwritten only by
            // deleting it and copying it again.
            if (programNormsListBox.SelectedValue != null && !CheckIfExist(programNormsListBox.ContainedControl.Text, protocolNormsListBox))
            {
                var normID = programNormsListBox.SelectedValue.ToString();
                // The copy is taken from the program database by id and then handed to the
                // protocol's AddNorm. The program-side norm itself is not removed.
                var normData = Program.bazaDanych.normsDatabase.NormsData_GetCopyOfNorm(normID);
                Program.protokol.norms.AddNorm(normData);
                // The list is rebound after adding so it reflects the protocol's current norms
                // list.
                protocolNormsListBox.DataSource = Program.protokol.norms.NormsData_GetNormsList();
            }
            else if (programNormsListBox.SelectedValue != null)
            {
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("RaportLang", "NorExist", "Norm allready exist\nDelete it and copy it again to ovveride"));
            }
        }
        private void OnCopyToProgramNormsClick(object sender, System.EventArgs e)
        {
            // This is the reverse of the copy to the protocol, with the same rule: one selected
            // norm, and no program norm of the same name.
            if (protocolNormsListBox.SelectedValue != null && !CheckIfExist(protocolNormsListBox.ContainedControl.Text, programNormsListBox))
            {
                var normID = protocolNormsListBox.SelectedValue.ToString();
                // Here the copy comes from the protocol store and goes into the program database,
                // and the left list is the one rebound.
                var normData = Program.protokol.norms.NormsData_GetCopyOfNorm(normID);
                Program.bazaDanych.normsDatabase.AddNorm(normData);
                programNormsListBox.DataSource = Program.bazaDanych.normsDatabase.NormsData_GetNormsList();
            }
            else if (protocolNormsListBox.SelectedValue != null)
            {
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("RaportLang", "NorExist", "Norm allready exist\nDelete it and copy it again to ovveride"));
            }
        }

        private void OnEditProgramNormButtonClick(object sender, System.EventArgs e)
        {
            if (programNormsListBox.SelectedValue != null)
            {
                var normID = programNormsListBox.SelectedValue.ToString();
                // The editor opens only when NormsData_IsLock returns true for this id. Otherwise
                // the NorIsLocked message is shown and nothing changes.
                if (Program.bazaDanych.normsDatabase.NormsData_IsLock(normID))
                {
                    var editNormForm = new EditNormForm(normID, EditNormForm.NormSource.Program);
                    editNormForm.ShowDialog();
                    // The list is rebound after the modal editor closes, so changes made in it
                    // appear.
                    programNormsListBox.DataSource = Program.bazaDanych.normsDatabase.NormsData_GetNormsList();
                }
                else
                {
                    KryptonMessageBox.Show(Program.interfaceLang.ReadString("RaportLang", "NorIsLocked", "This norm is locked"));
                }
                
            }
        }

        private void OnDeleteProgramNormButtonClick(object sender, System.EventArgs e)
        {
            if (programNormsListBox.SelectedValue != null)
            {
                var normID = programNormsListBox.SelectedValue.ToString();
                // The same NormsData_IsLock gate as editing decides whether the removal runs.
                if (Program.bazaDanych.normsDatabase.NormsData_IsLock(normID))
                {
                    // Once the lock check passes, the norm is removed with no confirmation prompt.
                    // The list is rebound straight after, so the removed entry disappears.
                    Program.bazaDanych.normsDatabase.RemoveNorm(normID);
                    programNormsListBox.DataSource = Program.bazaDanych.normsDatabase.NormsData_GetNormsList();
                }
                else
                {
                    KryptonMessageBox.Show(Program.interfaceLang.ReadString("RaportLang", "NorIsLocked", "This norm is locked"));
                }
                
            }
        }

        private void OnDeleteProtocolNormButtonClick(object sender, System.EventArgs e)
        {
            if (protocolNormsListBox.SelectedValue != null)
            {
                var normID = protocolNormsListBox.SelectedValue.ToString();
                // Protocol deletions ask the protocol store's own NormsData_IsLock, not the
                // program database, so each side has its own check.
                if (Program.protokol.norms.NormsData_IsLock(normID))
                {
                    Program.protokol.norms.RemoveNorm(normID);
                    protocolNormsListBox.DataSource = Program.protokol.norms.NormsData_GetNormsList();
                }
                else
                {
                    KryptonMessageBox.Show(Program.interfaceLang.ReadString("RaportLang", "NorIsLocked", "This norm is locked"));
                }
            }
        }

        private void OnAddProgramNormButtonClick(object sender, System.EventArgs e)
        {
            //tworzy wlasną tabele dla comboboxForm-a
            string SQLcommand = "SELECT * FROM TYP_TEMPLATE;";
            // The returned table must have at least two columns, or the Columns[1] rename below
            // throws.
            var table = Program.bazaDanych.normsDatabase.NormsData_ExecuteCommand(SQLcommand);
            // The first two columns of TYP_TEMPLATE are renamed to Key and Value before the table
            // is handed to the combo box form.
            table.Columns[0].ColumnName = "Key";
            table.Columns[1].ColumnName = "Value";

            // The choice comes back as a string, which is compared with "3" and "4" below, or as
            // null. The empty Rectangle and the "1" argument are passed as they stand.
            var typID = Fennevia.KontrolkiGlowne.badania.tabele.comboBoxForm.ShowComboBoxForm(this, new Rectangle(), table, "1");
            // A null result means no type was chosen, and no norm is inserted.
            if (typID != null)
            {
                // Type ids 3 and 4 swap places before the insert; for example, choosing 4 stores
                // type 3. Every other id passes through unchanged.
                if (typID == "4")
                    typID = "3";
                else if (typID == "3")
                    typID = "4";
                // The new norm is created first under the localized emptyNormString name, and the
                // editor then opens on its id.
                var id = Program.bazaDanych.normsDatabase.NormsData_InsertIntoNorms(Program.interfaceLang.ReadString("EditNormForm", "emptyNormString", "!!!"), typID, true);
                // The editor opens on the id returned by the insert. Because ShowDialog blocks,
                // the list rebind below runs only after the editor closes.
                var editNormForm = new EditNormForm(id, EditNormForm.NormSource.Program);
                editNormForm.ShowDialog();
            }
            // The list is rebound whether or not a norm was added.
            programNormsListBox.DataSource = Program.bazaDanych.normsDatabase.NormsData_GetNormsList();
        }

        /// <summary>
        /// Protocol norms open in the editor without a lock check.
        /// </summary>
        private void OnEditProtocolNormButton(object sender, System.EventArgs e)
        {
            if (protocolNormsListBox.SelectedValue != null)
            {
                var normID = protocolNormsListBox.SelectedValue.ToString();
                // The id is paired with NormSource.Protocol, where the program-side handlers pass
                // NormSource.Program.
                var editNormForm = new EditNormForm(normID, EditNormForm.NormSource.Protocol);
                editNormForm.ShowDialog();
                protocolNormsListBox.DataSource = Program.protokol.norms.NormsData_GetNormsList();
            }
        }

        /// <summary>
        /// Called once, from the constructor. The button handlers rebind single lists themselves
        /// instead of calling it.
        /// </summary>
        private void ReloadLists()
        {
            // Both tables are fetched and filtered before either is bound, so the lists never show
            // type 5 rows, even briefly.
            var ds = Program.bazaDanych.normsDatabase.NormsData_GetNormsList();
            var protocolDs = Program.protokol.norms.NormsData_GetNormsList();

            // Rows of type 5 are dropped from both tables before binding, so they never appear in
            // either list.
            RemoveNewNormFromEditor(ds);
            RemoveNewNormFromEditor(protocolDs);

            programNormsListBox.DataSource = ds;
            protocolNormsListBox.DataSource = protocolDs;            
        }

        /// <summary>
        /// Select gathers the matching rows into an array first, so removing them from source.Rows
        /// afterwards never changes a collection that is being looped over. The filter needs a
        /// NOR_Type column, and Select throws without one. For example, a table with rows of types
        /// 1, 5, 2 and 5 ends with only the rows of types 1 and 2.
        /// </summary>
        private void RemoveNewNormFromEditor(System.Data.DataTable source)
        {
            // DataTable.Select returns an empty array when nothing matches, so the loop body
            // simply does not run then.
            var rows = source.Select("NOR_Type=5");
            if (rows != null && rows.Length != 0)
            {
                // Only the in-memory tables just fetched are changed here.
                foreach (var r in rows)
                    source.Rows.Remove(r);                
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true, which is the explicit Dispose
            // path. base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.protocolNormsListBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.programNormLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.protocolNormLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.programNormsListBox = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.deleteProgramNormButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.editProgramNormButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addProgramNormButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.deleteProtocolNormButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.editProtocolNormButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.copyToProgramNormsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.copyToProtocolNormsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.ColumnCount = 3;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.mainTableLayoutPanel.Controls.Add(this.protocolNormsListBox, 2, 2);
            this.mainTableLayoutPanel.Controls.Add(this.programNormLabel, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.protocolNormLabel, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.programNormsListBox, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanel3, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 4;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(527, 459);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // protocolNormsListBox
            // 
            this.protocolNormsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protocolNormsListBox.Location = new System.Drawing.Point(292, 78);
            this.protocolNormsListBox.Name = "protocolNormsListBox";
            this.protocolNormsListBox.Size = new System.Drawing.Size(232, 300);
            this.protocolNormsListBox.TabIndex = 3;
            // 
            // programNormLabel
            // 
            this.programNormLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programNormLabel.Location = new System.Drawing.Point(3, 3);
            this.programNormLabel.Name = "programNormLabel";
            this.programNormLabel.Size = new System.Drawing.Size(231, 19);
            this.programNormLabel.TabIndex = 1;
            this.programNormLabel.Tag = "programNormLabel";
            this.programNormLabel.Values.Text = "programNormLabel";
            // 
            // protocolNormLabel
            // 
            this.protocolNormLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protocolNormLabel.Location = new System.Drawing.Point(292, 3);
            this.protocolNormLabel.Name = "protocolNormLabel";
            this.protocolNormLabel.Size = new System.Drawing.Size(232, 19);
            this.protocolNormLabel.TabIndex = 0;
            this.protocolNormLabel.Tag = "protocolNormLabel";
            this.protocolNormLabel.Values.Text = "protocolNormLabel";
            // 
            // programNormsListBox
            // 
            this.programNormsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programNormsListBox.Location = new System.Drawing.Point(3, 78);
            this.programNormsListBox.Name = "programNormsListBox";
            this.programNormsListBox.Size = new System.Drawing.Size(231, 300);
            this.programNormsListBox.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.deleteProgramNormButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.editProgramNormButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.addProgramNormButton, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(52, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(132, 44);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // deleteProgramNormButton
            // 
            this.deleteProgramNormButton.AutoSize = true;
            this.deleteProgramNormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteProgramNormButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteProgramNormButton.Location = new System.Drawing.Point(91, 3);
            this.deleteProgramNormButton.Name = "deleteProgramNormButton";
            this.deleteProgramNormButton.Size = new System.Drawing.Size(38, 38);
            this.deleteProgramNormButton.TabIndex = 6;
            this.deleteProgramNormButton.Tag = "";
            this.deleteProgramNormButton.Values.Image = Fennevia.Properties.Resources.delete_32;
            this.deleteProgramNormButton.Values.Text = "";
            this.deleteProgramNormButton.Click += new System.EventHandler(this.OnDeleteProgramNormButtonClick);
            // 
            // editProgramNormButton
            // 
            this.editProgramNormButton.AutoSize = true;
            this.editProgramNormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editProgramNormButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editProgramNormButton.Location = new System.Drawing.Point(3, 3);
            this.editProgramNormButton.Name = "editProgramNormButton";
            this.editProgramNormButton.Size = new System.Drawing.Size(38, 38);
            this.editProgramNormButton.TabIndex = 5;
            this.editProgramNormButton.Tag = "";
            this.editProgramNormButton.Values.Image = Fennevia.Properties.Resources.edit_32;
            this.editProgramNormButton.Values.Text = "";
            this.editProgramNormButton.Click += new System.EventHandler(this.OnEditProgramNormButtonClick);
            // 
            // addProgramNormButton
            // 
            this.addProgramNormButton.AutoSize = true;
            this.addProgramNormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addProgramNormButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addProgramNormButton.Location = new System.Drawing.Point(47, 3);
            this.addProgramNormButton.Name = "addProgramNormButton";
            this.addProgramNormButton.Size = new System.Drawing.Size(38, 38);
            this.addProgramNormButton.TabIndex = 4;
            this.addProgramNormButton.Tag = "";
            this.addProgramNormButton.Values.Image = Fennevia.Properties.Resources.add_32;
            this.addProgramNormButton.Values.Text = "";
            this.addProgramNormButton.Click += new System.EventHandler(this.OnAddProgramNormButtonClick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.deleteProtocolNormButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.editProtocolNormButton, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(364, 28);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(88, 44);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // deleteProtocolNormButton
            // 
            this.deleteProtocolNormButton.AutoSize = true;
            this.deleteProtocolNormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deleteProtocolNormButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteProtocolNormButton.Location = new System.Drawing.Point(47, 3);
            this.deleteProtocolNormButton.Name = "deleteProtocolNormButton";
            this.deleteProtocolNormButton.Size = new System.Drawing.Size(38, 38);
            this.deleteProtocolNormButton.TabIndex = 5;
            this.deleteProtocolNormButton.Tag = "";
            this.deleteProtocolNormButton.Values.Image = Fennevia.Properties.Resources.delete_32;
            this.deleteProtocolNormButton.Values.Text = "";
            this.deleteProtocolNormButton.Click += new System.EventHandler(this.OnDeleteProtocolNormButtonClick);
            // 
            // editProtocolNormButton
            // 
            this.editProtocolNormButton.AutoSize = true;
            this.editProtocolNormButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editProtocolNormButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editProtocolNormButton.Location = new System.Drawing.Point(3, 3);
            this.editProtocolNormButton.Name = "editProtocolNormButton";
            this.editProtocolNormButton.Size = new System.Drawing.Size(38, 38);
            this.editProtocolNormButton.TabIndex = 4;
            this.editProtocolNormButton.Tag = "";
            this.editProtocolNormButton.Values.Image = Fennevia.Properties.Resources.edit_32;
            this.editProtocolNormButton.Values.Text = "";
            this.editProtocolNormButton.Click += new System.EventHandler(this.OnEditProtocolNormButton);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.copyToProgramNormsButton, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.copyToProtocolNormsButton, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(240, 199);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(46, 58);
            this.tableLayoutPanel4.TabIndex = 8;
            // 
            // copyToProgramNormsButton
            // 
            this.copyToProgramNormsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.copyToProgramNormsButton.AutoSize = true;
            this.copyToProgramNormsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.copyToProgramNormsButton.Location = new System.Drawing.Point(14, 32);
            this.copyToProgramNormsButton.Name = "copyToProgramNormsButton";
            this.copyToProgramNormsButton.Size = new System.Drawing.Size(18, 23);
            this.copyToProgramNormsButton.TabIndex = 5;
            this.copyToProgramNormsButton.Tag = "";
            this.copyToProgramNormsButton.Values.Text = "<";
            this.copyToProgramNormsButton.Click += new System.EventHandler(this.OnCopyToProgramNormsClick);
            // 
            // copyToProtocolNormsButton
            // 
            this.copyToProtocolNormsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.copyToProtocolNormsButton.AutoSize = true;
            this.copyToProtocolNormsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.copyToProtocolNormsButton.Location = new System.Drawing.Point(14, 3);
            this.copyToProtocolNormsButton.Name = "copyToProtocolNormsButton";
            this.copyToProtocolNormsButton.Size = new System.Drawing.Size(18, 23);
            this.copyToProtocolNormsButton.TabIndex = 4;
            this.copyToProtocolNormsButton.Tag = "";
            this.copyToProtocolNormsButton.Values.Text = ">";
            this.copyToProtocolNormsButton.Click += new System.EventHandler(this.OnCopyToProtocolNormsButtonClick);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.kryptonButton3, 2, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.AutoSize = true;
            this.kryptonButton3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kryptonButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonButton3.Location = new System.Drawing.Point(3, 3);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(194, 94);
            this.kryptonButton3.TabIndex = 6;
            this.kryptonButton3.Tag = "editProgramNormButton";
            this.kryptonButton3.Values.Image = Fennevia.Properties.Resources.edit_32;
            this.kryptonButton3.Values.Text = "";
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.AutoSize = true;
            this.kryptonButton4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kryptonButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonButton4.Location = new System.Drawing.Point(3, 3);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new System.Drawing.Size(38, 38);
            this.kryptonButton4.TabIndex = 5;
            this.kryptonButton4.Tag = "editProgramNormButton";
            this.kryptonButton4.Values.Image = Fennevia.Properties.Resources.edit_32;
            this.kryptonButton4.Values.Text = "";
            // 
            // NormSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(527, 459);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.MaximizeBox = false;
            this.Name = "NormSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "normSelectionForm";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
