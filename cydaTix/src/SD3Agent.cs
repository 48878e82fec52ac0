/*
 * Drives an SD3 unit over SSH and SFTP. Each public operation except GetLogFilePaths goes through
 * Run, which raises OperationsInitiated, connects first when needed, runs the body, turns any
 * exception into an Error message and raises one OperationsCompleted. Connect rebuilds both
 * clients from TargetAddress and starts a background task, RefreshLog, that keeps
 * LogDisplayContent in step with the file named by LogPathToDisplay until the next Connect or
 * DisconnectClients cancels it. Backups and restores pass through the local mirror folder of
 * SD3FileAgent. Every event goes through Raise, so DisconnectClients(false) silences the agent
 * until ConnectClients.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace cydaTix
{
    /// <summary>
    /// Reaches an SD3 drive over SSH at TargetAddress: commands through an SshClient, files through
    /// the SftpClient of SD3FileAgent. Each operation raises OperationsInitiated, a progress update
    /// and a message per step and exactly one OperationsCompleted, and never throws to its caller.
    /// </summary>
    public class SD3Agent : SD3FileAgent
    {
        private const int SSHPort = 22;
        private const string ServiceUserName = "sd3service";
        private const string ServicePassword = "sd3service";
        /// <summary>
        /// Applied to both the SSH and the SFTP client on every connect.
        /// </summary>
        private static readonly TimeSpan ConnectionTimeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Upper bound on RebootDrive's reconnect loop, which tries every
        /// RebootReconnectIntervalMilliseconds.
        /// </summary>
        private static readonly TimeSpan RebootReconnectTimeout = TimeSpan.FromMinutes(2);
        private const int RebootReconnectIntervalMilliseconds = 5000;
        private const int LogRefreshIntervalMilliseconds = 3000;

        public event EventHandler<OperationsInitiatedArgs> OperationsInitiated;
        public event EventHandler<int> OperationsProgressUpdate;
        public event EventHandler<OperationsCompletedArgs> OperationsCompleted;
        public event EventHandler<OperationMessage> OperationMessageReady;
        public event EventHandler<SD3Agent> ConnectionStatusChanged;
        public event EventHandler<SD3Agent> LogPathsRefreshed;
        public event EventHandler<SD3Agent> LogContentChanged;

        public string TargetAddress = string.Empty;
        /// <summary>
        /// Set only after both clients connect, so it can differ from TargetAddress after a failed
        /// attempt.
        /// </summary>
        public string ActiveSSHAddress = string.Empty;
        public bool SSHClientConnecting { get; private set; }
        public SD3DriveInfo CachedDriveInfo { get; private set; }
        public List<string> LogPaths = new List<string>();
        public string LogDisplayContent { get; private set; } = string.Empty;

        private SshClient sshClient;
        /// <summary>
        /// Gate checked by Raise; false after DisconnectClients(false), true again from
        /// ConnectClients.
        /// </summary>
        private bool raiseEvents = true;
        /// <summary>
        /// Progress counter of the current Run; Step increments it before raising, so updates read
        /// 1, 2, 3 and so on.
        /// </summary>
        private int progressSteps;
        /// <summary>
        /// Belongs to the refresh task started by the latest successful Connect; cancelling it ends
        /// that task's loop.
        /// </summary>
        private CancellationTokenSource logRefreshCancellation;
        /// <summary>
        /// Set by the two log properties to cut RefreshLog's wait short; being auto-reset, each Set
        /// releases one wait.
        /// </summary>
        private readonly AutoResetEvent logRefreshWake = new AutoResetEvent(false);
        private string logPathToDisplay = string.Empty;
        private bool pauseLogRefresh;

        public SD3Agent(HostEnvironment host, string mirrorDirectory) : base(host, mirrorDirectory) { }

        public bool SSHClientConnected
        {
            get
            {
                // The fields are copied once so the null checks and IsConnected calls see the same
                // objects even while Connect on another thread replaces or nulls them.
                var ssh = sshClient;
                var sftp = sftpClient;
                return ssh != null && sftp != null && ssh.IsConnected && sftp.IsConnected;
            }
        }

        /// <summary>
        /// The drive file shown in the log view; a new path is read at once.
        /// </summary>
        public string LogPathToDisplay
        {
            get { return logPathToDisplay; }
            // Null becomes an empty path, which RefreshLog shows as empty content.
            set { logPathToDisplay = value ?? string.Empty; logRefreshWake.Set(); }
        }

        public bool PauseLogRefresh
        {
            get { return pauseLogRefresh; }
            set { pauseLogRefresh = value; logRefreshWake.Set(); }
        }

        public void ConnectClients()
        {
            raiseEvents = true;
            // needsDrive is false because the body connects by itself; Connect(true) reports a
            // failure as a popup message.
            Run("Connect", true, 1, false, () => Connect(true)
                ? new OperationsCompletedArgs("Connected", OperationMessageType.Success)
                : new OperationsCompletedArgs("Connection Failed", OperationMessageType.Error));
        }

        /// <summary>
        /// With raiseEvent false nothing is raised from now on (the window is closing) until
        /// ConnectClients is called again.
        /// </summary>
        public void DisconnectClients(bool raiseEvent)
        {
            // raiseEvents is cleared before the Raise below, so with raiseEvent false no
            // ConnectionStatusChanged is raised either.
            if (!raiseEvent)
            {
                raiseEvents = false;
            }
            // Stops the background log reader first; a read already under way fails quietly inside
            // RefreshLog.
            logRefreshCancellation?.Cancel();
            sshClient?.Disconnect();
            sftpClient?.Disconnect();
            Raise(ConnectionStatusChanged, this);
        }

        /// <summary>
        /// CachedDriveInfo stays null when the read fails.
        /// </summary>
        public void ReadDriveInfo(DriveInfoArgs args)
        {
            // The previous info object is reused so its Name survives when RefreshName is false;
            // CachedDriveInfo is null while the read runs.
            SD3DriveInfo driveInfo = CachedDriveInfo ?? new SD3DriveInfo();
            CachedDriveInfo = null;
            Run("Read Drive Info", true, 1, true, () =>
            {
                if (args.RefreshName)
                {
                    // The hostname output is trimmed of its newline; a non-zero exit throws from
                    // Command and the operation fails.
                    driveInfo.Name = Command("hostname").Trim();
                    Message($"Drive name: {driveInfo.Name}\n");
                }
                Step();
                // Assigned only after the body succeeds, so a failed read leaves CachedDriveInfo
                // null.
                CachedDriveInfo = driveInfo;
                return new OperationsCompletedArgs("Drive Info Read", OperationMessageType.Success);
            });
        }

        public bool CreateFullBackup(string ksaPath, bool clearOutputWindow)
        {
            return Backup("Create Full Backup", clearOutputWindow, ksaPath, BackupFolders);
        }

        public void CreateLogFileBackup(string zipPath)
        {
            Backup("Create Log Backup", false, zipPath, LogsFolder);
        }

        private bool Backup(string operation, bool clearOutputWindow, string archivePath, params string[] folders)
        {
            // One step per folder plus one for the archive: a full backup of the five
            // BackupFolders reports 6 steps, a log backup 2.
            return Run(operation, clearOutputWindow, folders.Length + 1, true, () =>
            {
                // The mirror is emptied first so files from an earlier run cannot enter this
                // archive, and emptied again after zipping.
                DeleteMirrorDirectory();
                foreach (var folder in folders)
                {
                    Message($"{folder}: {Download(folder)} files downloaded\n");
                    Step();
                }
                ZipMirror(archivePath);
                DeleteMirrorDirectory();
                Message($"Saved to {archivePath}\n", OperationMessageType.Success);
                Step();
                return new OperationsCompletedArgs(operation + " Complete", OperationMessageType.Success);
            });
        }

        /// <summary>
        /// A file that is not a readable archive gives an Error and a KSAInfo with every flag false.
        /// </summary>
        public KSAInfo GetBackupContents(string ksaPath, bool extractToMirror, bool clearOutputWindow)
        {
            KSAInfo ksaInfo = new KSAInfo();
            // needsDrive is false because the archive is read locally. If the read throws, ksaInfo
            // keeps the default with every flag false.
            Run("Read Backup Contents", clearOutputWindow, 1, false, () =>
            {
                List<string> parts = ReadArchiveParts(ksaPath, extractToMirror);
                ksaInfo = new KSAInfo(parts);
                Message($"{Path.GetFileName(ksaPath)} holds: {string.Join(", ", parts)}\n");
                Step();
                return new OperationsCompletedArgs("Backup Contents Read", OperationMessageType.Success);
            });
            return ksaInfo;
        }

        /// <summary>
        /// Each part the archive holds replaces the drive's folder of that part; the other folders
        /// stay as they are.
        /// </summary>
        public void RestoreBackup(string ksaPath, bool clearOutputWindow)
        {
            // Steps raised: one after the archive is read and one for each part it holds; a full
            // archive gives all 6.
            Run("Restore Backup", clearOutputWindow, BackupFolders.Length + 1, true, () =>
            {
                // Unpacks the archive into an emptied mirror before any upload.
                List<string> parts = ReadArchiveParts(ksaPath, true);
                Step();
                foreach (var folder in parts)
                {
                    Message($"{folder}: {Upload(folder)} files restored\n");
                    Step();
                }
                DeleteMirrorDirectory();
                Message("Backup restored.\n", OperationMessageType.Success);
                // Requests a reboot once the user confirms.
                return new OperationsCompletedArgs("Restore Backup Complete", OperationMessageType.Success) { TriggerReboot = TriggerReboot.OnUserConfirmation };
            });
        }

        public void SynchronizeSystemTime()
        {
            Run("Synchronize System Time", true, 1, true, () =>
            {
                // The host's clock as Unix seconds N; date -u -s @N sets the drive from that count
                // and prints the new time, which goes into the message.
                long unixSeconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                Message($"Drive time set to {Command($"date -u -s @{unixSeconds}").Trim()}\n", OperationMessageType.Success);
                Step();
                return new OperationsCompletedArgs("System Time Synchronized", OperationMessageType.Success);
            });
        }

        /// <summary>
        /// With waitForReconnect the agent reconnects, retrying until RebootReconnectTimeout; the
        /// result message continues previousResultMessage when one is given.
        /// </summary>
        public void RebootDrive(bool waitForReconnect, string previousResultMessage)
        {
            bool continuesPrevious = !string.IsNullOrEmpty(previousResultMessage);
            // With a previous result "Restore Backup Complete" the final message reads "Restore
            // Backup Complete, Drive Rebooted", and the output window is not cleared.
            string resultPrefix = continuesPrevious ? previousResultMessage + ", " : string.Empty;
            // Two steps: the reboot being sent, then the reconnect.
            Run("Reboot Drive", !continuesPrevious, 2, true, () =>
            {
                try
                {
                    // A reboot that exits non-zero still throws InvalidOperationException, which
                    // Run reports.
                    Command("reboot");
                }
                catch (SshConnectionException)
                {
                    // The drive may drop the connection before it answers.
                }
                // Events stay on; the clients are dropped so later connects start from fresh ones.
                DisconnectClients(true);
                Message("Reboot sent.\n");
                Step();
                if (!waitForReconnect)
                {
                    return new OperationsCompletedArgs(resultPrefix + "Drive Rebooting", OperationMessageType.Success);
                }
                Message("Waiting for the drive to reconnect...\n");
                DateTime deadline = DateTime.UtcNow + RebootReconnectTimeout;
                do
                {
                    // Sleeps before each attempt so the drive has time to go down, and the
                    // do-while makes at least one attempt. A 5-second interval against a 2-minute
                    // deadline allows at most about 24 tries, fewer when attempts wait out the
                    // connection timeout.
                    Thread.Sleep(RebootReconnectIntervalMilliseconds);
                    // Connect(false) raises no failure popup for a missed attempt, though it still
                    // posts its Connecting message.
                    if (Connect(false))
                    {
                        Step();
                        return new OperationsCompletedArgs(resultPrefix + "Drive Rebooted", OperationMessageType.Success);
                    }
                }
                while (DateTime.UtcNow < deadline);
                Message($"The drive did not reconnect within {RebootReconnectTimeout.TotalMinutes} minutes.\n", OperationMessageType.Error);
                return new OperationsCompletedArgs(resultPrefix + "Reconnect Failed", OperationMessageType.Error);
            });
        }

        /// <summary>
        /// Sets LogPaths to every file under the drive's Logs folder, then raises LogPathsRefreshed.
        /// </summary>
        public void GetLogFilePaths()
        {
            try
            {
                // Runs outside Run, so no OperationsInitiated or OperationsCompleted is raised; a
                // failed connection gives an empty list.
                LogPaths = EnsureConnected() ? ListFiles(LogsFolder) : new List<string>();
            }
            catch (Exception ex)
            {
                LogPaths = new List<string>();
                Message($"Reading log paths failed: {ex.Message}\n", OperationMessageType.Error);
            }
            // Raised on every path, with an empty list after a failure.
            Raise(LogPathsRefreshed, this);
        }

        private bool EnsureConnected()
        {
            // Reconnects only when either client is missing or disconnected, reporting a failure
            // to the user.
            return SSHClientConnected || Connect(true);
        }

        private bool Connect(bool reportFailure)
        {
            // The flag and event bracket the attempt; the finally block clears the flag and raises
            // again on every outcome.
            SSHClientConnecting = true;
            Raise(ConnectionStatusChanged, this);
            try
            {
                // The old log task is cancelled before the clients it reads through are disposed.
                logRefreshCancellation?.Cancel();
                sshClient?.Dispose();
                sftpClient?.Dispose();
                sshClient = null;
                sftpClient = null;
                Message($"Connecting to {TargetAddress}...\n");
                sshClient = new SshClient(TargetAddress, SSHPort, ServiceUserName, ServicePassword);
                sftpClient = new SftpClient(TargetAddress, SSHPort, ServiceUserName, ServicePassword);
                sshClient.ConnectionInfo.Timeout = ConnectionTimeout;
                sftpClient.ConnectionInfo.Timeout = ConnectionTimeout;
                sshClient.Connect();
                sftpClient.Connect();
                // Reached only when both clients connected; a new log task starts for the new
                // clients.
                ActiveSSHAddress = TargetAddress;
                Message($"Connected to {ActiveSSHAddress}.\n", OperationMessageType.Success);
                StartLogRefresh();
                return true;
            }
            catch (Exception ex)
            {
                sshClient?.Disconnect();
                if (reportFailure)
                {
                    // The popup header makes this a message the user must acknowledge; the quiet
                    // retries of RebootDrive skip it.
                    Message($"Connection to {TargetAddress} failed: {ex.Message}\n", OperationMessageType.Error, "Connection Failed");
                }
                return false;
            }
            finally
            {
                SSHClientConnecting = false;
                Raise(ConnectionStatusChanged, this);
            }
        }

        private string Command(string commandText)
        {
            using (var command = sshClient.RunCommand(commandText))
            {
                // A non-zero exit becomes an exception carrying stderr, which Run turns into an
                // Error result; otherwise stdout is returned.
                if (command.ExitStatus != 0)
                {
                    throw new InvalidOperationException($"'{commandText}' failed: {command.Error}");
                }
                return command.Result;
            }
        }

        /// <summary>
        /// Runs one operation between OperationsInitiated and one OperationsCompleted, connecting
        /// first when it needs the drive; an exception becomes an Error message and result.
        /// </summary>
        private bool Run(string operation, bool clearOutputWindow, int stepCount, bool needsDrive, Func<OperationsCompletedArgs> body)
        {
            progressSteps = 0;
            Raise(OperationsInitiated, new OperationsInitiatedArgs() { ClearOutputWindow = clearOutputWindow, IncrementalProgress = true, OperationCount = stepCount });
            OperationsCompletedArgs result;
            try
            {
                // When the drive is needed and cannot be reached, the body is skipped;
                // EnsureConnected has already posted the failure.
                result = needsDrive && !EnsureConnected() ? new OperationsCompletedArgs(operation + " Failed", OperationMessageType.Error) : body();
            }
            catch (Exception ex)
            {
                Message($"{operation} failed: {ex.Message}\n", OperationMessageType.Error);
                result = new OperationsCompletedArgs(operation + " Failed", OperationMessageType.Error);
            }
            Raise(OperationsCompleted, result);
            // True only for a Success result; CreateFullBackup returns this value.
            return result.ResultType == OperationMessageType.Success;
        }

        private void Step()
        {
            // Pre-increment, so the first Step of a Run raises 1.
            Raise(OperationsProgressUpdate, ++progressSteps);
        }

        private void Message(string text, OperationMessageType type = OperationMessageType.Neutral, string popupHeader = null)
        {
            Raise(OperationMessageReady, new OperationMessage() { Message = text, MessageType = type, PopupHeader = popupHeader });
        }

        private void Raise<T>(EventHandler<T> handler, T args)
        {
            if (raiseEvents)
            {
                // Handlers run on the calling thread, which for LogContentChanged is the refresh
                // task's thread.
                handler?.Invoke(this, args);
            }
        }

        private void StartLogRefresh()
        {
            // A local source is captured so this task keeps its own token even after a later
            // Connect replaces the field.
            var cancellation = new CancellationTokenSource();
            logRefreshCancellation = cancellation;
            Task.Run(() => RefreshLog(cancellation.Token));
        }

        /// <summary>
        /// While connected and not paused, re-reads LogPathToDisplay every few seconds, or at once
        /// when the path or the pause changes, and raises LogContentChanged when the text or the path
        /// changed.
        /// </summary>
        private void RefreshLog(CancellationToken cancellation)
        {
            // Starts null so the first pass always raises LogContentChanged, even for an empty
            // path.
            string shownPath = null;
            while (!cancellation.IsCancellationRequested)
            {
                try
                {
                    string path = LogPathToDisplay;
                    // While paused or disconnected nothing is read and the shown text stays as it
                    // is.
                    if (!PauseLogRefresh && SSHClientConnected)
                    {
                        // Reads the whole file on each pass; an empty path means no file.
                        string content = path.Length == 0 ? string.Empty : sftpClient.ReadAllText(path);
                        if (path != shownPath || content != LogDisplayContent)
                        {
                            shownPath = path;
                            LogDisplayContent = content;
                            Raise(LogContentChanged, this);
                        }
                    }
                }
                catch (Exception)
                {
                    // A log that cannot be read now is read again on the next pass.
                }
                // Waits up to 3 seconds, returning early on cancellation or when a log property
                // sets the wake event.
                WaitHandle.WaitAny(new[] { cancellation.WaitHandle, logRefreshWake }, LogRefreshIntervalMilliseconds);
            }
        }
    }

    public class DriveInfoArgs
    {
        public bool RefreshName;
    }

    public class SD3DriveInfo
    {
        public string Name = string.Empty;
    }
}
