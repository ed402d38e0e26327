using System;

namespace Fennevia.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// A sum-up line whose value the table computes: RecalculateSumUp raises UpdateEventHandler
    /// and the table's handler writes Value.
    /// </summary>
    public partial class ValueSumUpEntityForm : SumUpEntityForm
    {
        public event EventHandler UpdateEventHandler;

        /// <summary>
        /// Raised when the user changes the value.
        /// </summary>
        public event EventHandler ValueChanged;

        public ValueSumUpEntityForm(string controlName, string label, bool showLabel) : base(controlName, label, showLabel)
        {
            InitializeComponent();
        }

        public new virtual string Value
        {
            get { return textBoxValue.Text; }
            set { textBoxValue.Text = value; }
        }

        protected override string GetValue()
        {
            return Value;
        }

        public void Recalculate()
        {
            if (UpdateEventHandler != null)
                UpdateEventHandler(this, EventArgs.Empty);
        }

        protected void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }
    }
}
