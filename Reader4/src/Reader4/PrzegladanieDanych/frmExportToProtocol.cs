/*
 * Collects the readings of one chosen client as rows of column name to text and hands them to the
 * host through callbackFunction. AddKlient fills a set of check buttons, each tagged with that
 * client's tree node. OK takes the checked button's node and walks its subtree with AddRows,
 * loading each element's table from the owner's data file. It then calls callbackFunction with the
 * client's model and closes with OK. callbackFunction must be set before OK is clicked, or the
 * click does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader4.DostawcaDanych;
using Reader5;

namespace Reader4.PrzegladanieDanych
{
    /// <summary>
    /// Lists the clients of the open file; OK hands the rows of every element under the chosen
    /// client to callbackFunction, which builds the protocol.
    /// </summary>
    internal partial class frmExportToProtocol : KryptonForm
    {
        private ReaderForm _owner;
        internal ReaderForm.OnDataFromMeterSendEventDelegate callbackFunction;

        public frmExportToProtocol()
        {
            InitializeComponent();
        }

        internal frmExportToProtocol(ReaderForm owner, KryptonManager manager, Lang lang)
            : this()
        {
            _owner = owner;
            // In the designer the form keeps its default colour and texts; at run time they come
            // from the palette and the language file.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                BackColor = manager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
                Text = lang.ReadString(this.Name, "title", "frmExportToProtocol");
            }
        }

        /// <summary>Adds a client to choose; node is its branch of the file's tree.</summary>
        internal void AddKlient(string name, string addrText, bool selected, TreeNode node)
        {
            KryptonCheckButton button = new KryptonCheckButton();
            button.AutoSize = true;
            button.Values.Text = name;
            button.Values.ExtraText = addrText;
            button.Tag = node;
            checkSetClients.CheckButtons.Add(button);
            clientPanel.Controls.Add(button);
            // The first client added is checked while none is, and a later one passed with
            // selected takes the check. For A (false), B (true), C (false): A is checked, then B,
            // and C stays unchecked.
            if (selected || checkSetClients.CheckedButton == null)
                button.Checked = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no client checked or no callback set, the dialog stays open and nothing is
            // sent.
            if (checkSetClients.CheckedButton == null || callbackFunction == null)
                return;
            TreeNode client = (TreeNode)checkSetClients.CheckedButton.Tag;
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            AddRows(client, rows);
            // The client node's Tag must be a TreeMeter, or this cast throws.
            callbackFunction(new EventArgDaneZmiernika(((DataMeterVAL5Class.TreeMeter)client.Tag).model.ToString(), rows, ""));
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Depth first: a child's own rows come before those of its children. The client node
        /// itself is never read. A node with another Tag or an empty dataTable adds no rows, but
        /// its children are still visited.
        /// </summary>
        private void AddRows(TreeNode node, List<Dictionary<string, string>> rows)
        {
            foreach (TreeNode child in node.Nodes)
            {
                DataMeterVAL5Class.TreeMeter element = child.Tag as DataMeterVAL5Class.TreeMeter;
                if (element != null && !string.IsNullOrEmpty(element.dataTable))
                {
                    DataTable data = _owner.plikDanych.GetData(element, _owner.plikDanych.getFunctionList(element.ID));
                    if (data != null)
                        foreach (DataRow row in data.Rows)
                        {
                            Dictionary<string, string> values = new Dictionary<string, string>();
                            foreach (DataColumn column in data.Columns)
                                values[column.ColumnName] = row[column].ToString();
                            rows.Add(values);
                        }
                }
                AddRows(child, rows);
            }
        }
    }
}
