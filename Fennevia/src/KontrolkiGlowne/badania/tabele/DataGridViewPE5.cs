using System.Windows.Forms;

namespace Fennevia
{
    /// <summary>
    /// The tables' grid. Enter ends the edit in place and sets endEditOnPressEnter, which tells
    /// the table to move on to the next cell to fill (the flag is cleared once it has moved).
    /// </summary>
    public class DataGridViewPE5 : DataGridView
    {
        public bool endEditOnPressEnter;

        public DataGridViewPE5()
        {
            DoubleBuffered = true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && IsCurrentCellInEditMode)
            {
                endEditOnPressEnter = true;
                EndEdit();
                return true;
            }
            if (keyData == Keys.Escape && IsCurrentCellInEditMode)
            {
                // Mono cancels the edit by disposing the editor that held the focus, which then
                // goes to no control: the grid keeps the keyboard, as after Enter.
                bool handled = base.ProcessDialogKey(keyData);
                Focus();
                return handled;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
