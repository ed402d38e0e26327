using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Norm settings of a table with areas (task area and its surroundings): each required value
    /// has one limit per area, shown over the area sum-up panels that the table places here.
    /// </summary>
    public class BasicMeasurementSettingsFormTableR03 : BasicMeasurementSettingsForm
    {
        private TableLayoutPanel requPanel;
        private readonly Label[] areaRequirements = new Label[3];

        public BasicMeasurementSettingsFormTableR03(ProtocolTableBase protocolTable) : base(protocolTable)
        {
            InitializeComponent();
            UpdateRequiredValueLayoutPanel(double.NaN);
        }

        protected override RequiredValueCondition NewCondition()
        {
            return new RequiredTripleValueCondition();
        }

        public List<RequiredTripleValueCondition> _requiredValuesCollection
        {
            get { return requiredValues.OfType<RequiredTripleValueCondition>().ToList(); }
        }

        /// <summary>
        /// Recomputes the limits of the surrounding areas from the task area's average and shows
        /// the limits of each area. NaN takes each condition's own task value.
        /// </summary>
        public void UpdateRequiredValueLayoutPanel(double firstAreaAverage)
        {
            if (requPanel == null)
                return;
            string[] texts = { "", "", "" };
            foreach (RequiredTripleValueCondition condition in _requiredValuesCollection)
            {
                condition.RecalculateAreaValues(double.IsNaN(firstAreaAverage) ? condition.ConditionValue : firstAreaAverage);
                double[] limits = { condition.ConditionValue, condition.Area2Value, condition.Area3Value };
                for (int area = 0; area < 3; area++)
                    texts[area] += Program.interfaceLang.ReadString("BasicMeasurementSettingsForm", condition.TagName, condition.TagName) + " " + condition.ConditionString + " " + limits[area] + "\n";
            }
            for (int area = 0; area < 3; area++)
                areaRequirements[area].Text = texts[area].TrimEnd('\n');
        }

        public void addtoRequPanel(SumUpForm form, int col, int span)
        {
            requPanel.Controls.Add(form, col, 1);
            requPanel.SetColumnSpan(form, span);
        }

        public void addTest(SumUpForm form)
        {
            requPanel.Controls.Add(form, 0, 2);
            requPanel.SetColumnSpan(form, 4);
        }

        /// <summary>
        /// The required values stand over the area panels, so the plain list goes.
        /// </summary>
        public void hideLabel()
        {
            labelRequirements.Visible = false;
            flowRequirements.Visible = false;
        }

        private void InitializeComponent()
        {
            this.requPanel = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.requPanel.SuspendLayout();
            // 
            // requPanel: row 0 the limits per area, row 1 the area panels, row 2 the verdict
            // 
            this.requPanel.AutoSize = true;
            this.requPanel.ColumnCount = 4;
            this.requPanel.RowCount = 3;
            this.requPanel.Dock = DockStyle.Fill;
            this.requPanel.Name = "requPanel";
            for (int area = 0; area < 3; area++)
            {
                this.areaRequirements[area] = new Label();
                this.areaRequirements[area].AutoSize = true;
                this.requPanel.Controls.Add(this.areaRequirements[area], area == 0 ? 0 : area + 1, 0);
            }
            this.requPanel.SetColumnSpan(this.areaRequirements[0], 2);
            this.tableLayoutPanel1.Controls.Add(this.requPanel, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.requPanel, 2);
            this.tableLayoutPanel1.RowCount = 9;
            this.requPanel.ResumeLayout(false);
            this.requPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
        }
    }
}
