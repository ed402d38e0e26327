using System;
using System.Collections.Generic;

namespace Fennevia.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// A sum-up line the user answers by choosing one text. Key "2" is the negative answer, key
    /// "3" the answer that does not apply.
    /// </summary>
    public partial class ComboBoxSumUpEntityForm : ValueSumUpEntityForm
    {
        private readonly List<string> keys = new List<string>();

        public ComboBoxSumUpEntityForm(string controlName, string label, bool showLabel, string[] choiceKeys, string[] choiceTexts)
            : base(controlName, label, showLabel)
        {
            InitializeComponent();
            keys.AddRange(choiceKeys);
            comboBoxChoice.Items.AddRange(choiceTexts);
        }

        public override string Value
        {
            get { return comboBoxChoice.Text; }
            set { comboBoxChoice.SelectedIndex = comboBoxChoice.Items.IndexOf(value ?? ""); }
        }

        /// <summary>
        /// Selects the choice with this key, or with this text (stored values are texts).
        /// </summary>
        public void SetChoiceByKey(string key)
        {
            int index = keys.IndexOf(key ?? "");
            comboBoxChoice.SelectedIndex = index >= 0 ? index : comboBoxChoice.Items.IndexOf(key ?? "");
        }

        public bool IsTrueOrUnknown
        {
            get { return comboBoxChoice.SelectedIndex < 0 || (keys[comboBoxChoice.SelectedIndex] != "2" && keys[comboBoxChoice.SelectedIndex] != "0"); }
        }

        private void comboBoxChoice_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnValueChanged();
        }
    }
}
