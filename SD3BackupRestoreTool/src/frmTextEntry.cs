/*
 * Text prompt dialog placed over a given form, with optional masked input; only Submit copies the
 * typed text into EnteredText, so after Cancel it keeps its empty initial value.
 */
namespace SD3BackupRestoreTool;

public partial class frmTextEntry : Form
{
    public string EnteredText = "";

    public frmTextEntry(Form mainForm, string text, string prompt, string initialEntry, bool maskInput)
    {
        InitializeComponent();
        this.Text = text;
        lblPrompt.Text = prompt;
        txtbxEntry.Text = initialEntry;

        if (maskInput)
        {
            txtbxEntry.PasswordChar = '*';
        }

        UIUtilities.SetFormStartPosition(this, mainForm);
    }

    private void btnSubmit_Click(object sender, EventArgs e)
    {
        this.EnteredText = txtbxEntry.Text;
    }
}
