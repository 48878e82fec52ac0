/*
 * Drives the program's windows through their private controls, found by reflection, and pumps the
 * message loop until the expected state shows. A static constructor puts the stubs folder at the
 * front of PATH once for all tests, and each test gets a fresh veth pair that Dispose removes. The
 * network dialog tests give that interface addresses with ip and read back what the dialog reports
 * or applies. The main window tests fill the drive folder and watch the connection, log and
 * restore status shown on the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using cydaTix;
using cyvilixNetworkConfigurationAgent;
using Xunit;

namespace SD3BackupRestoreTool.Tests
{
    /// <summary>
    /// The program's forms under an X display, with stubs/ (netsh's stand-in) first on PATH and the
    /// stand-in drive started as the README says. The network tests add a veth pair of their own.
    /// </summary>
    [Collection("Drive")]
    public class FormTests : IDisposable
    {
        private const string Interface = "sd3t0";
        private readonly Form mainForm = new Form();

        static FormTests()
        {
            // Climbs from the test binaries' folder toward the root until a folder containing
            // stubs is found.
            var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            {
                folder = folder.Parent;
            }
            // Prepended with a colon separator, so processes started later resolve commands in
            // stubs before the system folders.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(folder.FullName, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public FormTests()
        {
            // Created before every test; the tests use only the sd3t0 end.
            Run("ip", "link add " + Interface + " type veth peer name sd3t1");
        }

        public void Dispose()
        {
            // Deleting one end of a veth pair removes both; Run does not check the exit code, so
            // this does not fail when a test already deleted the link.
            Run("ip", "link del " + Interface);
            mainForm.Dispose();
        }

        /// <summary>
        /// Runs a command without a shell and returns its standard output once it exits; standard
        /// error is not captured and the exit code is not checked.
        /// </summary>
        private static string Run(string command, string arguments)
        {
            var startInfo = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Reads a private instance field by its declared name; an unknown name makes GetField
        /// return null, and the call then throws.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Processes pending window messages every 20 ms until the condition holds or 20 seconds
        /// pass, then asserts it, so a timeout fails the test.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!done() && stopwatch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private frmLocalNetworkInterfaceConfiguration NetworkDialog(NetworkConfigurationAgent agent, string targetAddress)
        {
            var dialog = new frmLocalNetworkInterfaceConfiguration(mainForm, agent, targetAddress);
            // Setting the selector's text picks the test interface.
            Get<ComboBox>(dialog, "cmbxNetworkInterfaceSelector").Text = Interface;
            return dialog;
        }

        /// <summary>
        /// Opens a dialog with a new agent only to read the message it shows on creation, then
        /// disposes it.
        /// </summary>
        private string ValidityMessage(string targetAddress)
        {
            using (var dialog = NetworkDialog(new NetworkConfigurationAgent(), targetAddress))
            {
                return Get<Label>(dialog, "lblNetworkInterfaceConfigurationMessage").Text;
            }
        }

        [Fact]
        public void NetworkDialogChecksTheInterfaceAgainstTheTarget()
        {
            Run("ip", "addr add 10.77.0.2/16 dev " + Interface);

            // A different host in the same /16 network is valid; the interface's own address, a
            // different second octet and a non-address string each give their own message.
            Assert.Equal("Local interface network configuraiton is valid.", ValidityMessage("10.77.0.1"));
            Assert.Equal("Local interface address must be different than target address.", ValidityMessage("10.77.0.2"));
            Assert.Equal("Local interface network must match target network.", ValidityMessage("10.78.0.1"));
            Assert.Equal("Invalid target address.", ValidityMessage("drive"));

            Run("ip", "-4 addr flush dev " + Interface);
            // With a /24 prefix, a target differing only in the last octet gets the softer "should
            // match" message, while one differing in the third octet, still inside the old /16,
            // gets "must match".
            Run("ip", "addr add 10.77.5.2/24 dev " + Interface);
            Assert.StartsWith("Local interface subnet mask should match", ValidityMessage("10.77.5.1"));
            Assert.StartsWith("Local interface subnet mask must match", ValidityMessage("10.77.6.1"));
        }

        [Fact]
        public void NetworkDialogAppliesThroughNetsh()
        {
            var agent = new NetworkConfigurationAgent();
            var results = new List<OperationsCompletedArgs>();
            agent.OperationsCompleted += (s, r) => results.Add(r);
            using (var dialog = NetworkDialog(agent, "10.77.0.1"))
            {
                dialog.Show();
                var newConfiguration = Get<DataGridView>(dialog, "dgvNewNetworkConfiguration");
                var apply = Get<Button>(dialog, "btnApplyNetworkConfiguration");

                // Row 1 holds the address; the trailing space in the expected ip output pins the
                // applied prefix to exactly /16.
                newConfiguration.Rows[1].Cells[1].Value = "10.77.0.9";
                apply.PerformClick();
                Assert.Contains("inet 10.77.0.9/16 ", Run("ip", "-4 addr show dev " + Interface));

                // Switching row 0 to Enabled turns the address cell to N/A at once, and applying
                // then removes every IPv4 address from the interface.
                newConfiguration.Rows[0].Cells[1].Value = "Enabled";
                Assert.Equal("N/A", newConfiguration.Rows[1].Cells[1].Value);
                apply.PerformClick();
                Assert.DoesNotContain("inet ", Run("ip", "-4 addr show dev " + Interface));
            }
            // Each apply reports one success.
            Assert.Equal(new[] { OperationMessageType.Success, OperationMessageType.Success }, results.Select(r => r.ResultType).ToArray());

            // Keeps the interface object, then deletes the link so that setting DHCP on it has to
            // report an error.
            var removed = NetworkConfigurationAgent.GetEthernetNetworkInterfaces().First(n => n.Name == Interface);
            Run("ip", "link del " + Interface);
            agent.SetDHCP(removed);
            Assert.Equal(OperationMessageType.Error, results.Last().ResultType);
        }

        [Fact]
        public void MainWindowConnectsAndShowsTheLogs()
        {
            // A log directly in Logs and one in a subfolder are expected in the list, while
            // system.log, also in Logs, is not.
            DriveAgentTests.FillDrive(new Dictionary<string, string>
            {
                ["Logs/KnightChangeLog.log"] = "axis homed\n",
                ["Logs/2026/KnightChangeLog.log"] = "older\n",
                ["Logs/system.log"] = "not listed",
            });
            using (var form = new frmMain(new string[0]))
            {
                form.Show();
                var sshStatus = Get<Label>(form, "lblSSHConnectionStatus");
                var operationStatus = Get<Label>(form, "lblOperationStatus");
                Assert.Equal("DISCONNECTED", sshStatus.Text);

                Get<TextBox>(form, "txtbxTargetAddress").Text = "127.0.0.1";
                Get<Button>(form, "btnConnect").PerformClick();
                // The status label spells words with a space after every letter, the last one
                // included.
                Pump(() => operationStatus.Text == "C O N N E C T E D ");
                // The SSH label shows the state and the address on two lines.
                Assert.Equal("CONNECTED\n127.0.0.1", sshStatus.Text);
                Assert.Equal(Color.FromArgb(41, 157, 75), operationStatus.BackColor);

                var tabs = Get<TabControl>(form, "tcBottom");
                var logSelector = Get<ListBox>(form, "lsbxLogSelector");
                // The log list fills asynchronously after the Logs tab is chosen, hence the pump.
                tabs.SelectedTab = Get<TabPage>(form, "tabLogs");
                Pump(() => logSelector.Items.Count > 0);
                Assert.Equal(new[] { "Logs/2026/KnightChangeLog.log", "Logs/KnightChangeLog.log" }, logSelector.Items.Cast<string>().OrderBy(p => p, StringComparer.Ordinal));

                logSelector.SelectedItem = "Logs/KnightChangeLog.log";
                var logDisplay = Get<RichTextBox>(form, "txtbxLogDisplay");
                Pump(() => logDisplay.Text.StartsWith("axis homed"));
                form.Close();
            }
        }

        [Fact]
        public void ArchiveOnTheCommandLineIsRestoredToTheEnteredAddress()
        {
            DriveAgentTests.FillDrive(new Dictionary<string, string> { ["Parameters/values.txt"] = "old values" });
            // A fixed name in the temp folder, deleted first so ZipArchiveMode.Create starts
            // without an existing file; File.Delete does nothing if it is missing.
            string ksaPath = Path.Combine(Path.GetTempPath(), "sd3-command-line.ksa");
            File.Delete(ksaPath);
            using (var archive = ZipFile.Open(ksaPath, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("Parameters/new.txt").Open()))
            {
                writer.Write("new values");
            }
            // Answers the modal dialogs as a user does: the address prompt, no initial backup, proceed, no reboot.
            var answers = new Dictionary<string, DialogResult> { ["Create Initial Backup"] = DialogResult.No, ["Restore Backup Confirmation"] = DialogResult.Yes, ["Drive Reboot Required"] = DialogResult.No };
            // Ticks every 100 ms; WinForms timers also fire inside a modal dialog's message loop,
            // which lets it answer prompts opened during Show.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            using (var form = new frmMain(new[] { ksaPath }))
            {
                timer.Tick += (s, e) =>
                {
                    // Copied to a list because answering closes dialogs and would change OpenForms
                    // while it is enumerated.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (dialog is frmTextEntry)
                        {
                            Get<TextBox>(dialog, "txtbxEntry").Text = "127.0.0.1";
                            Get<Button>(dialog, "btnSubmit").PerformClick();
                        }
                        else if (answers.TryGetValue(dialog.Text, out DialogResult answer))
                        {
                            // Setting DialogResult on a modal dialog closes it with that answer;
                            // dialogs with other captions stay open.
                            dialog.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                form.Show();
                // The address prompt has already been answered by the time Show returns, so the
                // entered address is in the target field.
                Assert.Equal("127.0.0.1", Get<TextBox>(form, "txtbxTargetAddress").Text);

                var operationStatus = Get<Label>(form, "lblOperationStatus");
                // Waits for the spaced completion text that the status label shows once the
                // restore ends.
                Pump(() => operationStatus.Text == "R E S T O R E   B A C K U P   C O M P L E T E ");
                Assert.Equal("new values", File.ReadAllText(Path.Combine(DriveAgentTests.DriveFolder, "Parameters/new.txt")));
                Assert.False(File.Exists(Path.Combine(DriveAgentTests.DriveFolder, "Parameters/values.txt")));
                form.Close();
            }
        }

        [Fact]
        public void AboutShowsTheLogoCenteredOnTheMainWindow()
        {
            // The main window's centre is (500, 400): left 100 plus half of 800, top 100 plus half
            // of 600.
            mainForm.SetBounds(100, 100, 800, 600);
            using (var about = new frmAbout(mainForm))
            {
                Assert.NotNull(Get<PictureBox>(about, "picLogo").Image);
                // The about box is centred there, its location being that centre minus half its
                // own width and height.
                Assert.Equal(new Point(100 + 400 - about.Width / 2, 100 + 300 - about.Height / 2), about.Location);
                // Manual start position means the form opens at the Location it was given.
                Assert.Equal(FormStartPosition.Manual, about.StartPosition);
            }
        }
    }
}
