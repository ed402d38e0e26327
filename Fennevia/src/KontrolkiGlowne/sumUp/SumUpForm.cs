/*
 * Builds a column of sum-up lines from a short definition string picked by the settings tag, and
 * reports a change in any line as one AnyValueChanged event. Each entry between ';' is a kind
 * letter, a colon and a key, and the letter picks the control class. The table reads and writes
 * the lines through SumUpEntitiesCollection, and RecalculateSumUp asks each line to recompute.
 */
using System;
using System.Collections.Generic;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// A table's sum-up panel: one line per entity of its settings tag
    /// ("&lt;table&gt;SumUpTop|SumUpBottom|Area1SumUp|Area2SumUp|Area3SumUp"). The labels and choice texts
    /// come from the language section named after the tag.
    /// </summary>
    public partial class SumUpForm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Entities of each tag: V value, C choice, E verdict. Tags not listed take the default of
        /// their kind (the last entries).
        /// </summary>
        private static readonly Dictionary<string, string> definicje = new Dictionary<string, string>
        {
            { "TableR02SumUpBottom", "V:ROW_IntensityMiddle;V:ROW_IntensityCenter;V:ROW_MinimalMiddle;V:ROW_MinimalCenter;V:ROW_EMaxOverMinMiddle;V:ROW_EMaxOverMinCenter;E:ROW_Evaluate" },
            { "TableR02bSumUpBottom", "V:ROW_Minimum;V:ROW_EMaxOverMinMiddle;E:ROW_Evaluate" },
            { "TableR02eSumUpBottom", "V:ROW_AverageE;E:ROW_Evaluate" },
            { "TableR04SumUpBottom", "E:ROW_Evaluate;V:ROW_AverageE;V:ROW_Uy" },
            { "TableR05SumUpBottom", "V:ROW_UiOne;V:ROW_UiTwo;V:ROW_UiThree;V:ROW_Uimin;V:ROW_Uo;V:ROW_Lsr;E:ROW_Evaluate" },
            { "TableR05cSumUpBottom", "V:ROW_AverageE;V:ROW_EMin;E:ROW_Evaluate" },
            { "TableR05dSumUpBottom", "V:ROW_AverageE;V:ROW_EMin;E:ROW_Evaluate" },
            { "TableR05eSumUpBottom", "V:ROW_AverageE;V:ROW_EMin;E:ROW_Evaluate" },
            { "TableR05gSumUpBottom", "V:ROW_EMin;E:ROW_Evaluate" },
            { "TableR05hSumUpBottom", "V:ROW_EMin;E:ROW_Evaluate" },
            { "SumUpBottom", "V:ROW_AverageE;V:ROW_Uy;E:ROW_Evaluate" },
            { "R05SumUpTop", "C:ROW_fTIincrease" },
            { "SumUpTop", "C:ROW_UGR;C:ROW_Ra;C:ROW_LumOpr" },
            { "SumUp", "V:ROW_AverageE;V:ROW_Uy;C:ROW_UGR;C:ROW_Ra;C:ROW_LumOpr;E:ROW_Evaluate" },
        };

        /// <summary>
        /// Also the language section for the labels and choice texts, and the heading key
        /// HeaderLayout reads.
        /// </summary>
        private readonly string settingsTag;
        private readonly List<ValueSumUpEntityForm> entities = new List<ValueSumUpEntityForm>();

        /// <summary>
        /// Raised with this panel as sender whenever any line reports ValueChanged, so one
        /// subscription covers the whole panel.
        /// </summary>
        public event EventHandler AnyValueChanged;

        /// <param name="hideLabels">true for a panel that stands beside another showing the labels</param>
        public SumUpForm(ProtocolTableBase protocolTable, string settingsTag, bool hideLabels)
        {
            InitializeComponent();
            this.settingsTag = settingsTag;
            string definicja;
            if (!definicje.TryGetValue(settingsTag, out definicja))
            {
                // A tag with no entry of its own falls back by suffix, checked in this order:
                // TableR05 tags ending in SumUpTop take R05SumUpTop, other SumUpTop tags take
                // SumUpTop, SumUpBottom tags take SumUpBottom, and anything else takes SumUp. For
                // example, TableR07SumUpBottom gets ROW_AverageE, ROW_Uy and ROW_Evaluate.
                string kind = settingsTag.EndsWith("SumUpTop") && settingsTag.StartsWith("TableR05") ? "R05SumUpTop" : settingsTag.EndsWith("SumUpTop") ? "SumUpTop" : settingsTag.EndsWith("SumUpBottom") ? "SumUpBottom" : "SumUp";
                definicja = definicje[kind];
            }
            tableLayoutPanel.SuspendLayout();
            foreach (string wpis in definicja.Split(';'))
            {
                // Substring(2) drops the letter and the colon, so "V:ROW_Uy" gives ROW_Uy. The key
                // is both the line's name and its label key, and it is shown as it stands when the
                // language section lacks it.
                string name = wpis.Substring(2);
                string label = Program.interfaceLang.ReadString(settingsTag, name, name);
                ValueSumUpEntityForm entity;
                // Any letter other than E or C makes a plain value line. Choice lines pair keys 1,
                // 2 and 3 with three texts.
                if (wpis[0] == 'E')
                    entity = new EvaluateSumUpEntityForm(name, label, !hideLabels);
                else if (wpis[0] == 'C')
                    entity = new ComboBoxSumUpEntityForm(name, label, !hideLabels, new string[] { "1", "2", "3" },
                        new string[] { ChoiceText(1), ChoiceText(2), ChoiceText(3) });
                else
                    entity = new ValueSumUpEntityForm(name, label, !hideLabels);
                entity.Dock = System.Windows.Forms.DockStyle.Fill;
                entity.ValueChanged += delegate { if (AnyValueChanged != null) AnyValueChanged(this, EventArgs.Empty); };
                entities.Add(entity);
                // Each line adds a row with an auto-size style, so every line gets its own row, in
                // definition order.
                tableLayoutPanel.RowCount = entities.Count;
                tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
                tableLayoutPanel.Controls.Add(entity, 0, entities.Count - 1);
            }
            tableLayoutPanel.ResumeLayout();
        }

        private string ChoiceText(int number)
        {
            string key = "ComboBoxDescription_" + number;
            // The panel's own section comes first, then the TableR01SumUpTop section, then an
            // empty string, so panels without texts of their own share one set.
            return Program.interfaceLang.ReadString(settingsTag, key, Program.interfaceLang.ReadString("TableR01SumUpTop", key, ""));
        }

        public List<ValueSumUpEntityForm> SumUpEntitiesCollection
        {
            // Returns the panel's own list, not a copy.
            get { return entities; }
        }

        public string getSettingsTag()
        {
            return settingsTag;
        }

        /// <summary>
        /// Lets the table write every computed value (through each entity's UpdateEventHandler).
        /// </summary>
        public void RecalculateSumUp()
        {
            // Lines recompute in display order.
            foreach (ValueSumUpEntityForm entity in entities)
                entity.Recalculate();
        }
    }
}
