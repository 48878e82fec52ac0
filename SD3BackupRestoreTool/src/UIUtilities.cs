/*
 * Centers one form over another and clears every cell, row and column selection in a DataGridView.
 */
namespace SD3BackupRestoreTool;

public static class UIUtilities
{
    public static void SetFormStartPosition(Form formToMove, Form mainForm) 
    {
        formToMove.StartPosition = FormStartPosition.Manual;
        var location = mainForm.Location;
        // The offset is half the size difference: with a 600-wide main form and a 200-wide form to
        // move, X grows by 300 - 100 = 200, and a wider form gets a negative offset.
        location.X += mainForm.Width / 2 - formToMove.Width / 2;
        location.Y += mainForm.Height / 2 - formToMove.Height / 2;

        formToMove.Location = location;
    }

    public static void DeselectAllCells(DataGridView table)
    {
        foreach (DataGridViewCell? cell in table.SelectedCells)
        {
            cell.Selected = false;
        }
        
        foreach (DataGridViewRow? row in table.SelectedRows)
        {
            row.Selected = false;
        }
        
        foreach (DataGridViewColumn? col in table.SelectedColumns)
        {
            col.Selected = false;
        }
    }
}
