/*
 * Lets the user pick a norm, type and subtype from the protocol's norm lists, shows that subtype's
 * required values, and keeps remarks and a maintenance coefficient, all read from and written to
 * the table's custom settings. The lists cascade: the norm decides the types bound, the type
 * decides the subtypes offered, and the subtype decides the required values loaded. While the
 * constructor fills the inputs, the loading flag makes the change handlers stop early; afterwards
 * each change reloads the required values and raises AnyValueChanged. SaveBasicSettings must be
 * called to store the choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.Pomocnicze;
using Fennevia.Wydruk.WzorceTabel;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// The norm a table is judged by: norm, type and subtype from the protocol's norms, the
    /// required values of that subtype, remarks and the maintenance coefficient. The choice is
    /// stored with the table (BasicSettingControls keys).
    /// </summary>
    public partial class BasicMeasurementSettingsForm : UserControl
    {
        protected ProtocolTableBase _protocolTable;
        /// <summary>
        /// Rebuilt on each reload; RequiredValuesCollection hands out this same list.
        /// </summary>
        protected List<RequiredValueCondition> requiredValues = new List<RequiredValueCondition>();
        /// <summary>
        /// Subtype rows of the chosen type, or null when no type is chosen; the picker button reads
        /// them.
        /// </summary>
        private DataTable subtypes;
        /// <summary>
        /// Id of the chosen subtype as text, the form in which it is stored and compared.
        /// </summary>
        private string subtypeId;
        /// <summary>
        /// True only while the constructor fills the inputs, so the events those assignments raise
        /// are not taken as edits.
        /// </summary>
        private bool loading;

        public event EventHandler AnyValueChanged;

        public BasicMeasurementSettingsForm()
        {
            InitializeComponent();
        }

        public BasicMeasurementSettingsForm(ProtocolTableBase protocolTable) : this()
        {
            _protocolTable = protocolTable;
            // Its own binding context lets the lists bind before the panel is placed on a form.
            BindingContext = new BindingContext();
            foreach (Control label in new Control[] { labelNorm, labelType, labelSubtype, btnDataPicker, checkBoxMaintenance, labelWarnings, labelRequirements })
                label.Text = Program.interfaceLang.ReadString("BasicMeasurementSettingsForm", label.Name, label.Name);
            loading = true;
            // The stored id is kept apart because PopulateSubtypes, and the comboBox5 handler that
            // loading does not stop, can overwrite subtypeId before comboBox5 gets selected.
            string storedSubtype = subtypeId = GetSetting(BasicSettingControls.BasicSettingSubtypeId);
            comboBox1.DataSource = Program.protokol.norms.NormsData_GetNormsList();
            SelectValue(comboBox1, GetSetting(BasicSettingControls.BasicSettingNormId));
            // Order matters: each list is bound from the item selected in the one before it.
            PopulateTypes();
            SelectValue(comboBox2, GetSetting(BasicSettingControls.BasicSettingTypeId));
            PopulateSubtypes();
            SelectValue(comboBox5, storedSubtype);
            textBoxWarnings.Text = GetSetting(BasicSettingControls.BasicSettingWarnings);
            decimal coefficient;
            // Setting Checked raises maintenance_Changed, which enables the number input; loading
            // keeps that from counting as an edit.
            checkBoxMaintenance.Checked = decimal.TryParse(GetSetting(BasicSettingControls.BasicSettingMaintenanceCoefficient), out coefficient);
            if (checkBoxMaintenance.Checked)
                numericMaintenance.Value = Math.Max(numericMaintenance.Minimum, Math.Min(numericMaintenance.Maximum, coefficient));
            loading = false;
            // Called directly because OnAnyValueChanged was held back for every change made while
            // loading.
            LoadRequiredValues();
        }

        protected string GetSetting(BasicSettingControls key)
        {
            // A setting is keyed by the table's id, the protocol type and the key's enum name.
            return Program.protokol.ustawienia.GetCustomControlValue(_protocolTable.TREk_1_ID, _protocolTable.TypProtokolu, key.ToString());
        }

        protected void SetSetting(BasicSettingControls key, object value)
        {
            Program.protokol.ustawienia.SetCustomControlValue(_protocolTable.TREk_1_ID, _protocolTable.TypProtokolu, key.ToString(), Convert.ToString(value));
        }

        /// <summary>
        /// Selects the stored value, else the first item. The ids are Int64 while the stored value
        /// is text, so the item is found by its id's text.
        /// </summary>
        private static void SelectValue(ComboBox comboBox, string value)
        {
            // No break, so the last matching item wins; a null or empty value skips the search.
            if (!string.IsNullOrEmpty(value) && comboBox.DataSource != null)
                for (int i = 0; i < comboBox.Items.Count; i++)
                    if (((DataRowView)comboBox.Items[i])[comboBox.ValueMember].ToString() == value)
                        comboBox.SelectedIndex = i;
            // Covers an unknown or empty value, such as a null SelectedValue that Convert.ToString
            // saved as an empty string.
            if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
                comboBox.SelectedIndex = 0;
        }

        public virtual void PopulateTypes()
        {
            // Without a chosen norm the type list keeps its old source.
            if (comboBox1.SelectedValue != null)
                comboBox2.DataSource = Program.protokol.norms.NormsData_GetTypesForNorm(comboBox1.SelectedValue.ToString());
        }

        /// <summary>
        /// Loads the subtypes of the chosen type for the picker and keeps the chosen subtype when
        /// the type still has it, else takes the first.
        /// </summary>
        public virtual void PopulateSubtypes()
        {
            subtypes = comboBox2.SelectedValue == null ? null : Program.protokol.norms.NormsData_GetSubtypesForType(comboBox2.SelectedValue.ToString());
            lblchoice.Text = "";
            // With no subtypes the label stays empty and subtypeId keeps its old value.
            if (subtypes == null || subtypes.Rows.Count == 0)
                return;
            foreach (DataRow row in subtypes.Rows)
                if (row["SUBk_1_ID"].ToString() == subtypeId)
                    lblchoice.Text = row["SUB_Name"].ToString();
            // The stored id is not among this type's subtypes: with rows 3 and 4 and a stored 7,
            // subtypeId becomes 3.
            if (lblchoice.Text.Length == 0)
            {
                subtypeId = subtypes.Rows[0]["SUBk_1_ID"].ToString();
                lblchoice.Text = subtypes.Rows[0]["SUB_Name"].ToString();
            }
        }

        /// <summary>
        /// Factory so subclasses can fill the list with their own condition type.
        /// </summary>
        protected virtual RequiredValueCondition NewCondition()
        {
            return new RequiredValueCondition();
        }

        /// <summary>
        /// Reads the required values of the chosen subtype (REQ_Sign is an EnumSign, turned into the
        /// ConditionType of the same name).
        /// </summary>
        protected virtual void LoadRequiredValues()
        {
            requiredValues.Clear();
            flowRequirements.Controls.Clear();
            // No chosen subtype leaves both the list and the panel empty.
            DataTable table = string.IsNullOrEmpty(subtypeId) ? null : Program.protokol.norms.NormsData_GetRequiredValuesForSubtype(subtypeId);
            if (table == null)
                return;
            foreach (DataRow row in table.Rows)
            {
                RequiredValueCondition condition = NewCondition();
                condition.TagName = row["REQ_TagName"].ToString();
                int sign;
                int.TryParse(row["REQ_Sign"].ToString(), out sign);
                // The sign's position in this array becomes the ConditionType value: Less sits at
                // index 2, so the condition gets the value 2. An unparsable sign reads as 0.
                condition.Condition = (RequiredValueCondition.ConditionType)Array.IndexOf(new[] { EnumSign.More, EnumSign.MoreOrEqual, EnumSign.Less, EnumSign.LessOrEqual }, (EnumSign)sign);
                double value;
                // A comma is turned into a dot and parsed with the invariant culture, so "1,5" and
                // "1.5" both give 1.5; an unreadable value stays 0.
                double.TryParse(row["REQ_Value"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out value);
                condition.ConditionValue = value;
                requiredValues.Add(condition);
                flowRequirements.Controls.Add(new Label { AutoSize = true, Text = row["REQ_Description"] + " " + condition.ConditionString + " " + value });
            }
        }

        public IEnumerable RequiredValuesCollection
        {
            get { return requiredValues; }
        }

        /// <summary>
        /// The chosen norm's name.
        /// </summary>
        public string getNorm()
        {
            // The text shown for the item (its NOR_Name), or an empty string when nothing is
            // selected.
            return comboBox1.SelectedItem == null ? "" : comboBox1.GetItemText(comboBox1.SelectedItem);
        }

        public bool isMaintenanceCoefficient
        {
            get { return checkBoxMaintenance.Checked; }
        }

        public double maintenanceCoefficienValue
        {
            // Returns the input's value even when the box is unchecked; isMaintenanceCoefficient
            // says whether it applies.
            get { return (double)numericMaintenance.Value; }
        }

        public virtual void SaveBasicSettings()
        {
            // The Int64 ids are stored through Convert.ToString, the text SelectValue matches on
            // the next load.
            SetSetting(BasicSettingControls.BasicSettingNormId, comboBox1.SelectedValue);
            SetSetting(BasicSettingControls.BasicSettingTypeId, comboBox2.SelectedValue);
            SetSetting(BasicSettingControls.BasicSettingSubtypeId, subtypeId);
            SetSetting(BasicSettingControls.BasicSettingWarnings, textBoxWarnings.Text);
            // An empty string marks the coefficient as off; on the next load TryParse fails on it
            // and the box stays unchecked.
            SetSetting(BasicSettingControls.BasicSettingMaintenanceCoefficient, checkBoxMaintenance.Checked ? numericMaintenance.Value.ToString() : "");
        }

        protected void OnAnyValueChanged()
        {
            if (loading)
                return;
            // Every accepted edit reloads the required values before listeners are told, so they
            // read the new list.
            LoadRequiredValues();
            if (AnyValueChanged != null)
                AnyValueChanged(this, EventArgs.Empty);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            PopulateTypes();
            // A new norm rebinds the types; passing null only makes sure one type is selected.
            SelectValue(comboBox2, null);
            OnAnyValueChanged();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loading)
                return;
            PopulateSubtypes();
            SelectValue(comboBox5, null);
            OnAnyValueChanged();
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler ignores loading, so binding comboBox5 can change subtypeId; a
            // DataRowView value is not an id and is skipped.
            if (comboBox5.SelectedValue != null && !(comboBox5.SelectedValue is DataRowView))
                subtypeId = comboBox5.SelectedValue.ToString();
            OnAnyValueChanged();
        }

        private void btnDataPicker_Click(object sender, EventArgs e)
        {
            if (subtypes == null)
                return;
            // A copy is renamed to the Key and Value columns the picker takes, so the subtypes
            // table keeps the names PopulateSubtypes reads.
            DataTable list = subtypes.Copy();
            list.Columns["SUBk_1_ID"].ColumnName = "Key";
            list.Columns["SUB_Name"].ColumnName = "Value";
            string chosen = comboBoxForm.ShowComboBoxForm(FindForm(), btnDataPicker.RectangleToScreen(btnDataPicker.ClientRectangle), list, subtypeId);
            // A null result leaves the choice as it was.
            if (chosen == null)
                return;
            subtypeId = chosen;
            // Refreshes the label with the new subtype's name.
            PopulateSubtypes();
            OnAnyValueChanged();
        }

        private void maintenance_Changed(object sender, EventArgs e)
        {
            // Shared by the check box and the number input; the number can only be edited while
            // the box is checked.
            numericMaintenance.Enabled = checkBoxMaintenance.Checked;
            OnAnyValueChanged();
        }
    }
}
