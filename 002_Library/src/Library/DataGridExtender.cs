/*
 * Extension that places the text caret at a given character offset inside the grid's current cell,
 * first putting the cell into edit mode if it is not already being edited.
 */
using System.Windows.Forms;

namespace Library
{
    public static class DataGridExtender
    {
        public static bool SetCursorPosition(this DataGridView grid, int position)
        {
            DataGridViewTextBoxCell cell = grid.CurrentCell as DataGridViewTextBoxCell;
            if (cell != null)
            {
                if (cell.IsInEditMode == false)
                {
                    grid.CurrentCell = cell;
                    grid.BeginEdit(false);
                }

                TextBox editor = grid.EditingControl as TextBox;
                // Returns false when the current cell is not a text cell or when no TextBox editor
                // is present after BeginEdit.
                if (editor == null)
                    return false;
                editor.SelectionStart = position;
                // A zero length leaves a bare caret with no text selected.
                editor.SelectionLength = 0;
                return true;
            }
            return false;
        }
    }
}
