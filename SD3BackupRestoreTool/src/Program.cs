namespace SD3BackupRestoreTool
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // To customize application configuration such as set high DPI settings or default font settings,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            // Run blocks until frmMain closes, and that ends the application.
            Application.Run(new frmMain(args));
        }
    }
}
