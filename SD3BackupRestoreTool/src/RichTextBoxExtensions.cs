/*
 * Appends colored text at the end of a RichTextBox, then resets the selection colors to the box's
 * own so that text added afterwards does not take them.
 */
namespace SD3BackupRestoreTool;

public static class RichTextBoxExtensions
{
    public static void AppendText(this RichTextBox box, string text, Color textColor)
    {
        // An empty selection at the end makes the colors apply only to the appended text.
        box.SelectionStart = box.TextLength;
        box.SelectionLength = 0;

        box.SelectionColor = textColor;
        box.AppendText(text);
        box.SelectionColor = box.ForeColor;
    }

    public static void AppendText(this RichTextBox box, string text, Color textColor, Color backColor)
    {
        box.SelectionStart = box.TextLength;
        box.SelectionLength = 0;

        box.SelectionColor = textColor ;
        box.SelectionBackColor = backColor ;
        box.AppendText (text);
        box.SelectionColor = box.ForeColor;
        box.SelectionBackColor = box.BackColor;
    }
}
