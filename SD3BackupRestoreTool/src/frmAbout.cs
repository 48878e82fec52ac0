/*
 * Shows the About dialog with its own assembly's version as major.minor.build, placed relative to
 * the main form.
 */
namespace SD3BackupRestoreTool;

public partial class frmAbout : Form
{
    public frmAbout(Form mainForm)
    {
        InitializeComponent();
        lblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version.ToString(3);

        UIUtilities.SetFormStartPosition(this, mainForm);
    }
}
