using System.Windows.Forms;

namespace Fennevia.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// One named line of a sum-up panel: its label and its value.
    /// </summary>
    public partial class SumUpEntityForm : UserControl
    {
        private string _controlName;

        public SumUpEntityForm()
        {
            InitializeComponent();
        }

        public SumUpEntityForm(string controlName, string label, bool showLabel) : this()
        {
            _controlName = controlName;
            labelName.Text = label;
            labelName.Visible = showLabel;
        }

        /// <summary>
        /// Key under which the value is calculated and stored (e.g. ROW_AverageE).
        /// </summary>
        public string ControlName
        {
            get { return _controlName; }
        }

        public string Value
        {
            get { return GetValue(); }
        }

        protected virtual string GetValue()
        {
            return labelName.Text;
        }
    }
}
