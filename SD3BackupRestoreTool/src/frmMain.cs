/*
 * Main window logic that drives an SD3Agent for drive backup, restore, time sync, reboot and log
 * viewing. It also drives a NetworkConfigurationAgent whose operation events feed the same
 * handlers. Button handlers start agent calls on thread-pool tasks so the UI stays responsive. The
 * agents report back through events, and each handler marshals that work onto the UI thread with
 * Invoke. The CommandsActive flag is set when operations begin and cleared when they complete; it
 * decides which controls are enabled and whether closing asks for confirmation. Load creates Agent
 * and subscribes every event, so it must run before any other handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using cydaTix;
using cyvilixNetworkConfigurationAgent;
using System.IO;

namespace SD3BackupRestoreTool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Command-line arguments kept from the constructor; Load treats the first one as a
        /// possible archive path to restore.
        /// </summary>
        private string[] args;
        /// <summary>
        /// Created in Load, so every handler below assumes Load has already run.
        /// </summary>
        private SD3Agent Agent;
        private NetworkConfigurationAgent NetworkConfigAgent;
        /// <summary>
        /// True from OperationsInitiated until OperationsCompleted; it is written on whichever
        /// thread raises those events and read on the UI thread.
        /// </summary>
        private bool CommandsActive;
        /// <summary>
        /// Chosen per batch in HandleOperationsInitiated; selects whether a progress update steps
        /// the bar by one or sets it to a percentage.
        /// </summary>
        private bool IncrementalProgressBar;
        /// <summary>
        /// Fill colours shared by the connection indicator and the result banner.
        /// </summary>
        private Color blueFill = Color.FromArgb(0, 122, 204);
        private Color redFill = Color.FromArgb(205, 32, 31);
        private Color greenFill = Color.FromArgb(41, 157, 75);
        /// <summary>
        /// Substrings a remote log path must contain to be listed; matching is a case-sensitive
        /// substring test, so a path with extra text around this name also matches.
        /// </summary>
        private List<string> LogPathsToDisplayFilter = new List<string>()
        {
            @"KnightChangeLog.log",
        };

        public frmMain(string[] args)
        {
            // Stored for Load, which runs only once the form is first shown.
            this.args = args;
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The agent gets a Windows host environment and a local mirror folder; the address set
            // next is only a default that the text box can replace.
            Agent = new SD3Agent(SD3FileAgent.HostEnvironment.Windows, @"C:\SD3 Agent File Mirror");
            Agent.TargetAddress = "192.168.2.101";
            // Subscriptions must come before any command, because the UI learns of progress,
            // results, connection changes and log updates only through these events.
            Agent.OperationsInitiated += HandleOperationsInitiated;
            Agent.OperationsProgressUpdate += HandleOperationsProgressUpdate;
            Agent.OperationsCompleted += HandleOperationsCompleted;
            Agent.OperationMessageReady += HandleOperationMessageReady;
            Agent.ConnectionStatusChanged += HandleConnectionStatusChanged;
            Agent.LogPathsRefreshed += HandleLogPathsRefreshed;
            Agent.LogContentChanged += HandleLogContentChanged;

            // Only the four operation events are wired for this agent, so its work shows in the
            // same banner, progress bar and output pane as the SD3 agent's.
            NetworkConfigAgent = new NetworkConfigurationAgent();
            NetworkConfigAgent.OperationsInitiated += HandleOperationsInitiated;
            NetworkConfigAgent.OperationsProgressUpdate += HandleOperationsProgressUpdate;
            NetworkConfigAgent.OperationsCompleted += HandleOperationsCompleted;
            NetworkConfigAgent.OperationMessageReady += HandleOperationMessageReady;

            // Setting the text raises TextChanged, which writes the same value back to
            // Agent.TargetAddress.
            txtbxTargetAddress.Text = Agent.TargetAddress;
            // Called directly because Load already runs on the UI thread.
            UpdateConnectionStatusIndicators();

            // Starting the program with an archive path, for example a file name ending in .KSA,
            // jumps straight to the restore flow; ToLower makes the extension test
            // case-insensitive.
            if (args.Length > 0)
            {
                string ksaPath = args[0];
                if (Path.GetExtension(ksaPath).ToLower() == ".ksa")
                {
                    // The user confirms or edits the target address first; cancelling this prompt
                    // skips the restore and keeps the default address.
                    var frmTextEntry = new frmTextEntry(this, "Set Target Address", "IP Address: ", Agent.TargetAddress, false);
                    if (frmTextEntry.ShowDialog() == DialogResult.OK)
                    {
                        Agent.TargetAddress = frmTextEntry.EnteredText;
                        txtbxTargetAddress.Text = Agent.TargetAddress;
                        // RestoreBackup is async void, so Load returns at its first await while
                        // the restore dialogs continue.
                        RestoreBackup(ksaPath);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the pane and moves the caret to the end so later appends stay in view.
        /// </summary>
        private void ClearOutputWindow()
        {
            txtbxOutput.Text = string.Empty;
            txtbxOutput.SelectionStart = txtbxOutput.TextLength;
            txtbxOutput.ScrollToCaret();
        }

        /// <summary>
        /// One flag drives every command control, so no second operation can start while one runs;
        /// the Help menu and log list stay usable.
        /// </summary>
        private void UpdateControlEnableStates()
        {
            tsmFile.Enabled = !CommandsActive;
            tsmTools.Enabled = !CommandsActive;
            txtbxTargetAddress.Enabled = !CommandsActive;
            btnConnect.Enabled = !CommandsActive;
            btnCreateFullBackup.Enabled = !CommandsActive;
            btnCreateLogBackup.Enabled = !CommandsActive;
            btnRestoreBackup.Enabled = !CommandsActive;
            btnSynchronizeSystemTime.Enabled = !CommandsActive;
            btnRebootDrive.Enabled = !CommandsActive;
        }

        private void HandleOperationsInitiated(object sender, OperationsInitiatedArgs args)
        {
            // Set before the UI work so the flag is already true on the raising thread when Invoke
            // returns.
            CommandsActive = true;

            // Invoke blocks the raising thread until this UI work finishes, so the agent's next
            // event cannot overtake the creation of the progress bar.
            Invoke(new MethodInvoker(() =>
            {
                UpdateControlEnableStates();
                tcBottom.SelectedTab = tabOutput;
                if (args.ClearOutputWindow) { ClearOutputWindow(); }
                IncrementalProgressBar = args.IncrementalProgress;
                // The bar is added as the only child of the status label and sized to cover it;
                // the progress handler finds it there and the completion handler removes it by
                // clearing the label's controls.
                ProgressBar progressBar = new ProgressBar();
                progressBar.Width = lblOperationStatus.Width;
                progressBar.Height = lblOperationStatus.Height;
                progressBar.Location = new Point(0, 0);
                lblOperationStatus.Controls.Add(progressBar);
                // In incremental mode Maximum is the operation count, so with OperationCount 4
                // each of four updates adds one step until the bar is full; otherwise the bar
                // keeps its default 0 to 100 range for percentages.
                if (IncrementalProgressBar)
                {
                    progressBar.Step = 1;
                    progressBar.Minimum = 0;
                    progressBar.Value = 0;
                    progressBar.Maximum = args.OperationCount;
                }
            }));
        }

        private void HandleOperationsProgressUpdate(object sender, int currentPercentage)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Acts only when exactly one child sits in the status label, which is the bar
                // added at initiation; with no bar present the update is dropped.
                if (lblOperationStatus.Controls.Count == 1)
                {
                    ProgressBar progressBar = (ProgressBar)lblOperationStatus.Controls[0];
                    if (IncrementalProgressBar)
                    {
                        progressBar.PerformStep();
                    }
                    else
                    {
                        // The percentage comes straight from the event, so 40 draws the bar
                        // two-fifths full.
                        progressBar.Value = currentPercentage;
                    }
                }
            }));
        }

        /// <summary>
        /// Handles both agents' completion events, and the cancel paths below also call it directly
        /// on the UI thread with a null sender; Invoke then runs the body inline.
        /// </summary>
        private void HandleOperationsCompleted(object sender, OperationsCompletedArgs args)
        {
            CommandsActive = false;
            // Written inside the Invoke callback and read after it; Invoke is synchronous, so the
            // decision is final by the check below.
            bool reboot = false;

            Invoke(new MethodInvoker(() =>
            {
                UpdateControlEnableStates();
                string displayedMessage = string.Empty;
                // Spaces out the upper-cased result to match the initial banner style: a message
                // of Done becomes D O N E followed by a space.
                foreach (var c in args.ResultMessage)
                {
                    displayedMessage = displayedMessage + c.ToString().ToUpper() + " ";
                }
                // Removing the child controls discards the progress bar so the message text shows
                // again.
                lblOperationStatus.Controls.Clear();
                lblOperationStatus.Text = displayedMessage;
                switch (args.ResultType)
                {
                    case OperationMessageType.Neutral:
                        lblOperationStatus.BackColor = Color.LightGray;
                        lblOperationStatus.ForeColor = Color.Black;
                        break;
                    case OperationMessageType.Success:
                        lblOperationStatus.BackColor = greenFill;
                        lblOperationStatus.ForeColor = Color.Black;
                        break;
                    case OperationMessageType.Warning:
                        lblOperationStatus.BackColor = Color.Yellow;
                        lblOperationStatus.ForeColor = Color.Black;
                        break;
                    case OperationMessageType.NotSuccessful:
                        lblOperationStatus.BackColor = Color.LightGray;
                        lblOperationStatus.ForeColor = Color.Orange;
                        break;
                    case OperationMessageType.Error:
                        lblOperationStatus.BackColor = redFill;
                        lblOperationStatus.ForeColor = Color.Black;
                        break;
                }
                // OnUserConfirmation asks first and Immediate reboots without asking; any other
                // value leaves reboot false.
                if (args.TriggerReboot == TriggerReboot.OnUserConfirmation)
                {
                    if (MessageBox.Show($@"Drive reboot required for changes to take effect.

Reboot now?", "Drive Reboot Required", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        reboot = true;
                    }
                }
                else
                    if (args.TriggerReboot == TriggerReboot.Immediate)
                    {
                        reboot = true;
                    }

            }));

            // The reboot runs on a worker task so the UI thread, which may be the caller here, is
            // not held while the drive reboots; the result message is handed to RebootDrive.
            if (reboot)
            {
                Task.Run(() =>
                {
                    Agent.RebootDrive(true, args.ResultMessage);
                });
            }
        }

        private void HandleOperationMessageReady(object sender, OperationMessage operationMessage)
        {
            Invoke(new MethodInvoker(() =>
            {
                // A non-empty PopupHeader sends the message to a modal box instead of the output
                // pane; the header text itself is not shown, as the caption is empty. Because
                // Invoke waits, the agent thread stays blocked until the user closes the box.
                if (!string.IsNullOrEmpty(operationMessage.PopupHeader))
                {
                    MessageBoxIcon icon = MessageBoxIcon.Information;
                    switch (operationMessage.MessageType)
                    {
                        case OperationMessageType.Neutral:
                        case OperationMessageType.Success:
                            icon = MessageBoxIcon.Information;
                            break;
                        case OperationMessageType.Warning:
                        case OperationMessageType.NotSuccessful:
                            icon = MessageBoxIcon.Warning;
                            break;
                        case OperationMessageType.Error:
                            icon = MessageBoxIcon.Error;
                            break;
                    }
                    // Line feeds become CR LF so multi-line messages break correctly in Windows
                    // controls.
                    MessageBox.Show(operationMessage.Message.Replace("\n", "\r\n"), string.Empty, MessageBoxButtons.OK, icon);
                }
                else
                {
                    // Each message type gets its own colour through the colour-taking AppendText
                    // overload; Warning passes black and yellow together.
                    switch (operationMessage.MessageType)
                    {
                        case OperationMessageType.Neutral:
                            txtbxOutput.AppendText(operationMessage.Message.Replace("\n", "\r\n"), Color.Black);
                            break;
                        case OperationMessageType.Success:
                            txtbxOutput.AppendText(operationMessage.Message.Replace("\n", "\r\n"), Color.Green);
                            break;
                        case OperationMessageType.NotSuccessful:
                            txtbxOutput.AppendText(operationMessage.Message.Replace("\n", "\r\n"), Color.Orange);
                            break;
                        case OperationMessageType.Error:
                            txtbxOutput.AppendText(operationMessage.Message.Replace("\n", "\r\n"), Color.Red);
                            break;
                        case OperationMessageType.Warning:
                            txtbxOutput.AppendText(operationMessage.Message.Replace("\n", "\r\n"), Color.Black, Color.Yellow);
                            break;
                    }
                    // Moves the caret to the end and scrolls so the newest output stays visible.
                    txtbxOutput.SelectionStart = txtbxOutput.TextLength;
                    txtbxOutput.ScrollToCaret();
                }
            }));
        }

        private void HandleConnectionStatusChanged(object sender, SD3Agent agent)
        {
            // The agent argument is not used because the indicator reads the Agent field.
            Invoke(new MethodInvoker(() =>
            {
                UpdateConnectionStatusIndicators();
            }));
        }

        private void UpdateConnectionStatusIndicators()
        {
            // Connected takes precedence over connecting; when connected, ActiveSSHAddress goes on
            // a second line of the label.
            lblSSHConnectionStatus.Text = Agent.SSHClientConnected ? "CONNECTED\n" + Agent.ActiveSSHAddress : Agent.SSHClientConnecting ? "CONNECTING" : "DISCONNECTED";
            lblSSHConnectionStatus.BackColor = Agent.SSHClientConnected ? greenFill : Agent.SSHClientConnecting ? blueFill : redFill;
        }

        private void HandleLogPathsRefreshed(object sender, SD3Agent agent)
        {
            Invoke(new MethodInvoker(() =>
            {
                // The list is rebuilt from Agent.LogPaths on each refresh; clearing it fires
                // SelectedIndexChanged with index -1, which that handler ignores.
                lsbxLogSelector.Items.Clear();
                foreach (var path in Agent.LogPaths)
                {
                    // A path is kept if it contains any filter entry; a path ending in
                    // KnightChangeLog.log.1 still matches.
                    var matches = LogPathsToDisplayFilter.FindAll(p => path.Contains(p));
                    if (matches.Count > 0)
                    {
                        lsbxLogSelector.Items.Add(path);
                    }
                }
                // Reselects the log the agent is already displaying if it survived the refresh;
                // setting Text selects the matching item, which raises SelectedIndexChanged and
                // writes the same path back. Otherwise the agent's display path is cleared so it
                // no longer points at an unlisted log.
                if (lsbxLogSelector.Items.Contains(Agent.LogPathToDisplay))
                {
                    lsbxLogSelector.Text = Agent.LogPathToDisplay;
                }
                else
                {
                    Agent.LogPathToDisplay = string.Empty;
                }
            }));
        }

        private void HandleLogContentChanged(object sender, SD3Agent agent)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Reads the content from the agent passed in and scrolls to its end; any exception
                // while reading or assigning it blanks the display instead of escaping the Invoke
                // call.
                try
                {
                    txtbxLogDisplay.Text = agent.LogDisplayContent;
                    txtbxLogDisplay.SelectionStart = txtbxLogDisplay.TextLength;
                    txtbxLogDisplay.ScrollToCaret();
                }
                catch
                {
                    txtbxLogDisplay.Text = string.Empty;
                }
            }));
        }

        private void lsbxLogSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 comes from clearing the list; returning keeps that from overwriting
            // the agent's display path.
            if (lsbxLogSelector.SelectedIndex < 0) { return; }
            Agent.LogPathToDisplay = lsbxLogSelector.Items[lsbxLogSelector.SelectedIndex].ToString();
        }

        private void txtbxTargetAddress_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke updates the agent, so the next command targets whatever the box
            // holds at that moment, even a partly typed address.
            Agent.TargetAddress = txtbxTargetAddress.Text;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Connects on a worker thread; the outcome reaches the UI through
            // ConnectionStatusChanged.
            Task.Run(() =>
            {
                Agent.ConnectClients();
            });
        }

        /// <summary>
        /// async void so it can await the drive read and the backup while the UI thread keeps
        /// processing messages.
        /// </summary>
        private async void btnCreateFullBackup_Click(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                // RefreshName is set so the suggested file name uses the current drive name; if
                // CachedDriveInfo is still null afterwards, the method ends without a dialog.
                Agent.ReadDriveInfo(new DriveInfoArgs { RefreshName = true });
            });
            if (Agent.CachedDriveInfo != null)
            {
                var sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.DefaultExt = "ksa";
                sfd.OverwritePrompt = true;
                sfd.Filter = "Northwind Servo Archive Files|*.ksa";
                // The default name is the drive name, an underscore, the local time as
                // yyyyMMdd_HHmmss and the extension, so successive backups of one drive sort by
                // time.
                sfd.FileName = $@"{Agent.CachedDriveInfo.Name}_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".ksa";
                // The dialog opens on the current user's Desktop by expanding %USERPROFILE%.
                sfd.InitialDirectory = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%\Desktop\");
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    await Task.Run(() =>
                    {
                        Agent.CreateFullBackup(sfd.FileName, false);
                    });
                }
                else
                {
                    // A cancel never reaches the agent, so the handler is called directly to post
                    // a warning banner; it also clears CommandsActive and refreshes control
                    // states.
                    HandleOperationsCompleted(null, new OperationsCompletedArgs("Create Full Backup Cancelled", OperationMessageType.Warning));
                    MessageBox.Show("Create Full Backup operation is cancelled.", @"Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Follows the full-backup flow but saves a zip through CreateLogFileBackup.
        /// </summary>
        private async void btnCreateLogBackup_Click(object sender, EventArgs e)
        {
            await Task.Run(() =>
            {
                Agent.ReadDriveInfo(new DriveInfoArgs { RefreshName = true });
            });
            if (Agent.CachedDriveInfo != null)
            {
                var sfd = new SaveFileDialog();
                sfd.AddExtension = true;
                sfd.DefaultExt = "zip";
                sfd.OverwritePrompt = true;
                sfd.Filter = "Compressed (zipped) Folder|*.zip";
                sfd.FileName = $@"{Agent.CachedDriveInfo.Name}_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".zip";
                sfd.InitialDirectory = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%\Desktop\");
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    await Task.Run(() =>
                    {
                        Agent.CreateLogFileBackup(sfd.FileName);
                    });
                }
                else
                {
                    HandleOperationsCompleted(null, new OperationsCompletedArgs("Create Log Backup Cancelled", OperationMessageType.Warning));
                    MessageBox.Show("Create Log Backup operation is cancelled.", @"Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private async void btnRestoreBackup_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.AddExtension = true;
            ofd.DefaultExt = "ksa";
            ofd.Filter = "Northwind Servo Archive Files|*.ksa";
            ofd.InitialDirectory = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%\Desktop\");
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // RestoreBackup is not awaited, so this handler returns once that method reaches
                // its first await.
                RestoreBackup(ofd.FileName);
            }
            else
            {
                HandleOperationsCompleted(null, new OperationsCompletedArgs("Restore Backup Cancelled", OperationMessageType.Warning));
                MessageBox.Show("Restore Backup operation is cancelled.", @"Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the restore as a chain of prompts: an optional safety backup, a summary of the
        /// archive's contents, then a final yes before the drive is overwritten. A cancelled dialog
        /// or a failed safety backup ends it with a cancelled banner and a warning box.
        /// </summary>
        private async void RestoreBackup(string ksaPath)
        {
            var initialBackup = MessageBox.Show(@"Create an initial backup before proceeding?

This is recommended.", "Create Initial Backup", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (initialBackup == DialogResult.Yes)
            {
                await Task.Run(() =>
                {
                    Agent.ReadDriveInfo(new DriveInfoArgs { RefreshName = true });
                });
                // If drive info cannot be read, the safety backup is skipped without notice and
                // the flow continues to the content summary.
                if (Agent.CachedDriveInfo != null)
                {
                    var sfd = new SaveFileDialog();
                    sfd.AddExtension = true;
                    sfd.DefaultExt = "ksa";
                    sfd.OverwritePrompt = true;
                    sfd.Filter = "Northwind Servo Archive Files|*.ksa";
                    sfd.FileName = $@"{Agent.CachedDriveInfo.Name}_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".ksa";
                    sfd.InitialDirectory = Environment.ExpandEnvironmentVariables(@"%USERPROFILE%\Desktop\");
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Starts true and takes CreateFullBackup's result once the task finishes;
                        // false stops the restore before anything is written to the drive.
                        bool backupSuccess = true;
                        await Task.Run(() =>
                        {
                            backupSuccess = Agent.CreateFullBackup(sfd.FileName, false);
                        });
                        if (backupSuccess == false)
                        {
                            HandleOperationsCompleted(null, new OperationsCompletedArgs("Restore Backup Cancelled", OperationMessageType.Warning));
                            MessageBox.Show("Initial backup creation failed. Restore Backup operation is cancelled.", @"Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        HandleOperationsCompleted(null, new OperationsCompletedArgs("Restore Backup Cancelled", OperationMessageType.Warning));
                        MessageBox.Show("Initial backup creation has been cancelled. Restore Backup operation is cancelled.", @"Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            KSAInfo ksaInfo = new KSAInfo();
            await Task.Run(() =>
            {
                // The third argument is true only when the user answered No to the initial backup
                // prompt.
                ksaInfo = Agent.GetBackupContents(ksaPath, true, initialBackup != DialogResult.Yes);
            });
            string KSAContentSummary = string.Empty;
            // A full backup gets one line; otherwise each part present adds an indented line, and
            // an archive with no flags set shows only its name followed by contains:.
            if (ksaInfo.isFullBackup)
            {
                KSAContentSummary = $@"{Path.GetFileName(ksaPath)} is a full system backup.";
            }
            else
            {
                KSAContentSummary = $@"{KSAContentSummary}{Path.GetFileName(ksaPath)} contains:";
                if (ksaInfo.containsUserProgram)
                {
                    KSAContentSummary = $@"{KSAContentSummary}
 -User program";
                }
                if (ksaInfo.containsInterface)
                {
                    KSAContentSummary = $@"{KSAContentSummary}
 -Interface KSP";
                }
                if (ksaInfo.containsParameterValues)
                {
                    KSAContentSummary = $@"{KSAContentSummary}
 -Parameter values";
                }
                if (ksaInfo.containsNetworkConfiguration)
                {
                    KSAContentSummary = $@"{KSAContentSummary}
 -Network configuration";
                }
                if (ksaInfo.containsDocumentation)
                {
                    KSAContentSummary = $@"{KSAContentSummary}
 -Application documentation";
                }
            }

            // Only Yes calls Agent.RestoreBackup.
            if (MessageBox.Show($@"{KSAContentSummary}

CAUTION: The drive data will be cleared and replaced by the content of the backup.

Proceed?", "Restore Backup Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                await Task.Run(() =>
                {
                    Agent.RestoreBackup(ksaPath, false);
                });
            }
            else
            {
                // On refusal the agent's mirror directory is deleted on a worker thread, and only
                // after that finishes is the cancel banner posted.
                await Task.Run(() =>
                {
                    Agent.DeleteMirrorDirectory();
                });
                HandleOperationsCompleted(null, new OperationsCompletedArgs("Restore Backup Cancelled", OperationMessageType.Warning));
                MessageBox.Show("Restore Backup operation is cancelled.", @"Operation Cancelled", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void btnSynchronizeSystemTime_Click(object sender, EventArgs e)
        {
            // The task is not awaited, so this handler returns at once and any feedback must come
            // from the agent's events.
            Task.Run(() =>
            {
                Agent.SynchronizeSystemTime();
            });
        }

        private void btnRebootDrive_Click(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                // Same pattern; passes an empty message where the completion handler passes the
                // result message.
                Agent.RebootDrive(true, string.Empty);
            });
        }

        private async void tcBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Log paths are fetched only when the Logs tab opens with a live SSH connection.
            if (tcBottom.SelectedTab == tabLogs)
            {
                if (Agent.SSHClientConnected)
                {
                    await Task.Run(() =>
                    {
                        Agent.GetLogFilePaths();
                    });
                }
            }
            // Runs after the awaited fetch, so on the Logs tab refresh resumes only once the paths
            // are loaded; any other tab sets PauseLogRefresh true.
            Agent.PauseLogRefresh = tcBottom.SelectedTab != tabLogs;
        }

        private void tsmiLocalNetworkInterfaceConfiguration_Click(object sender, EventArgs e)
        {
            // The dialog gets the shared NetworkConfigurationAgent, whose operation events already
            // feed this form's handlers, plus the current target address.
            var frmLNIC = new frmLocalNetworkInterfaceConfiguration(this, NetworkConfigAgent, Agent.TargetAddress);
            frmLNIC.ShowDialog();
        }

        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            var frmAbout = new frmAbout(this);
            frmAbout.ShowDialog();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While commands run, only an explicit Yes lets the form close; No and Cancel both
            // keep it open.
            if (CommandsActive)
            {
                if (MessageBox.Show("Commands are executing", "Close anyway?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Reached on every close that is not cancelled, so the agent's clients are
            // disconnected before the form goes away.
            Agent.DisconnectClients(false);
        }
    }
}
