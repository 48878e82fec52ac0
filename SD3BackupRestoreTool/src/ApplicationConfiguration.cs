namespace SD3BackupRestoreTool;

static class ApplicationConfiguration
{
    /// <summary>
    /// Must run before the first form is created.
    /// </summary>
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
#if NET
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
#endif
    }
}
