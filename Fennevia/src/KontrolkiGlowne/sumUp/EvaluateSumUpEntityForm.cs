namespace Fennevia.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// The table's verdict: key "1" passed, key "0" failed. The table sets it, not the user.
    /// </summary>
    public class EvaluateSumUpEntityForm : ComboBoxSumUpEntityForm
    {
        public EvaluateSumUpEntityForm(string controlName, string label, bool showLabel)
            : base(controlName, label, showLabel, new string[] { "1", "0" },
                  new string[] { Program.interfaceLang.ReadString("Evaluate", "Index1", ""), Program.interfaceLang.ReadString("Evaluate", "Index2", "") })
        {
            comboBoxChoice.Enabled = false;
        }
    }
}
