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
            return base.ProcessDialogKey(keyData);
        }
    }
}
