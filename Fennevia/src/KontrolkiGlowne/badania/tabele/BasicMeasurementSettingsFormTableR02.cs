/*
 * Adds one check box to the norm settings, stored alongside the other choices under its own key.
 */
using System;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Norm settings of the R02 tables, with the choice whether the norm applies to each point.
    /// </summary>
    public class BasicMeasurementSettingsFormTableR02 : BasicMeasurementSettingsForm
    {
        private CheckBox checkBoxApplyForEachPoints;

        public BasicMeasurementSettingsFormTableR02(ProtocolTableBase protocolTable) : base(protocolTable)
        {
            // Runs after the base constructor has loaded everything, and puts the box in a ninth
            // row under the shared grid.
            InitializeComponent();
            checkBoxApplyForEachPoints.Text = Program.interfaceLang.ReadString("BasicMeasurementSettingsForm", "checkBoxApplyForEachPoints", "checkBoxApplyForEachPoints");
            // Saved through Convert.ToString as "True" or "False", so only a stored "True" checks
            // it.
            checkBoxApplyForEachPoints.Checked = GetSetting(BasicSettingControls.BasicSettingApplyForEachPoints) == bool.TrueString;
            // Hooked after the stored state is set, so loading it is not reported as an edit; a
            // toggle reloads the required values like any other change.
            checkBoxApplyForEachPoints.CheckedChanged += delegate { OnAnyValueChanged(); };
        }

        public bool ApplyForEachPoints
        {
            get { return checkBoxApplyForEachPoints.Checked; }
        }

        public override void SaveBasicSettings()
        {
            base.SaveBasicSettings();
            SetSetting(BasicSettingControls.BasicSettingApplyForEachPoints, ApplyForEachPoints);
        }

        private void InitializeComponent()
        {
            this.checkBoxApplyForEachPoints = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            // 
            // checkBoxApplyForEachPoints
            // 
            this.checkBoxApplyForEachPoints.AutoSize = true;
            this.checkBoxApplyForEachPoints.Name = "checkBoxApplyForEachPoints";
            this.tableLayoutPanel1.Controls.Add(this.checkBoxApplyForEachPoints, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxApplyForEachPoints, 2);
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
        }
    }
}
