/*
 * Exercises the drive agent end to end against the folder the drive side serves, covering backups,
 * restores, drive info, log viewing, time sync and reboot. The constructor refills the drive
 * folder with a fixed tree and builds an agent whose mirror sits in a per-test work folder.
 * Dispose disconnects the agent and deletes that folder. Tests observe the agent through the
 * messages and completions its events record, so assertions on the count and order of completions
 * rely on both lists starting empty in each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using cydaTix;
using Xunit;

namespace SD3BackupRestoreTool.Tests
{
    /// <summary>
    /// Runs the agent against the stand-in drive, started as the README says:
    /// stubs/sd3-drive/start /tmp/sd3-drive SD3-TEST
    /// </summary>
    [Collection("Drive")]
    public class DriveAgentTests : IDisposable
    {
        /// <summary>
        /// Files written here are what the agent finds on the drive at its target address; the
        /// folder must already exist, since FillDrive enumerates it before writing anything.
        /// </summary>
        public const string DriveFolder = "/tmp/sd3-drive";
        /// <summary>
        /// Name the drive reports, compared with the agent's cached drive info.
        /// </summary>
        public const string DriveName = "SD3-TEST";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own fresh work folder
        /// under the temp path.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "sd3-agent-tests-" + Guid.NewGuid().ToString("N"));
        private readonly SD3Agent agent;
        /// <summary>
        /// Filled from the agent's events; tests check either the last entry or the whole sequence.
        /// </summary>
        private readonly List<OperationMessage> messages = new List<OperationMessage>();
        private readonly List<OperationsCompletedArgs> completions = new List<OperationsCompletedArgs>();

        public DriveAgentTests()
        {
            // Every test starts from this tree, whatever an earlier test left on the drive; the
            // two files under Logs are the ones the log tests expect to find.
            FillDrive(new Dictionary<string, string>
            {
                ["UserProgram/main.prg"] = "program",
                ["Interface/panel.ksp"] = "panel",
                ["Parameters/values.txt"] = "old values",
                ["Network/eth0.conf"] = "address",
                ["Documentation/manual/readme.txt"] = "manual",
                ["Logs/KnightChangeLog.log"] = "first change\n",
                ["Logs/2026/12/Daily.log"] = "daily",
            });
            Directory.CreateDirectory(work);
            // The mirror folder lies inside work, so deleting work in Dispose also clears anything
            // a test leaves in the mirror.
            agent = new SD3Agent(SD3FileAgent.HostEnvironment.Windows, Path.Combine(work, "mirror")) { TargetAddress = "127.0.0.1" };
            agent.OperationMessageReady += (s, m) => messages.Add(m);
            agent.OperationsCompleted += (s, c) => completions.Add(c);
        }

        public void Dispose()
        {
            // Drops the agent's connections before the work folder holding its mirror is removed.
            agent.DisconnectClients(false);
            Directory.Delete(work, true);
        }

        /// <summary>
        /// Empties the drive folder and recreates it from the relative paths and contents given;
        /// the form tests call it too.
        /// </summary>
        internal static void FillDrive(Dictionary<string, string> files)
        {
            // Directories go recursively and plain files one by one, leaving the top folder itself
            // in place.
            foreach (var entry in new DirectoryInfo(DriveFolder).GetFileSystemInfos())
            {
                if (entry is DirectoryInfo directory) { directory.Delete(true); } else { entry.Delete(); }
            }
            foreach (var file in files)
            {
                string path = Path.Combine(DriveFolder, file.Key);
                // Creates any missing parent folders, so a key such as
                // Documentation/manual/readme.txt needs no separate directory entries.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, file.Value);
            }
            // Hands the whole tree to the sd3service account and waits for chown to exit, so the
            // new ownership is in place before the test goes on.
            Process.Start("chown", "-R sd3service " + DriveFolder).WaitForExit();
        }

        /// <summary>
        /// Returns entry names exactly as stored, so a directory entry would appear with its
        /// trailing slash.
        /// </summary>
        private static List<string> Entries(string archivePath)
        {
            using (var archive = ZipFile.OpenRead(archivePath))
            {
                return archive.Entries.Select(e => e.FullName).ToList();
            }
        }

        [Fact]
        public void FullBackupHoldsTheFiveParts()
        {
            // Adds a folder with nothing in it to the Network part; the backup must still succeed
            // with it present.
            Directory.CreateDirectory(Path.Combine(DriveFolder, "Network/empty"));
            string ksaPath = Path.Combine(work, "full.ksa");
            // A file already at the target path must not stop the backup from writing there.
            File.WriteAllText(ksaPath, "replaced");

            Assert.True(agent.CreateFullBackup(ksaPath, false));

            var entries = Entries(ksaPath);
            Assert.Contains("UserProgram/main.prg", entries);
            Assert.Contains("Documentation/manual/readme.txt", entries);
            // A full backup leaves the Logs tree out even though the drive holds it.
            Assert.DoesNotContain(entries, e => e.StartsWith("Logs"));
            Assert.True(agent.GetBackupContents(ksaPath, false, false).isFullBackup);
            // After these calls the mirror folder is gone, unlike the call with both flags true in
            // the partial archive test.
            Assert.False(Directory.Exists(agent.MirrorDirectory));
            // One success completion from creating the backup and one from reading its contents.
            Assert.Equal(new[] { OperationMessageType.Success, OperationMessageType.Success }, completions.Select(c => c.ResultType).ToArray());
        }

        [Fact]
        public void LogBackupHoldsTheLogsTree()
        {
            string zipPath = Path.Combine(work, "logs.zip");

            agent.CreateLogFileBackup(zipPath);

            // Sorted ordinally so the check does not depend on archive order; exactly two names
            // means no directory entries are stored.
            Assert.Equal(new[] { "Logs/2026/12/Daily.log", "Logs/KnightChangeLog.log" }, Entries(zipPath).OrderBy(e => e, StringComparer.Ordinal));
        }

        [Fact]
        public void BackupContentsOfPartialAndUnreadableArchives()
        {
            string ksaPath = Path.Combine(work, "partial.ksa");
            // Entries are empty: Documentation/ is a bare directory entry, and Interface.txt is a
            // root file whose name only begins with a part name.
            using (var archive = ZipFile.Open(ksaPath, ZipArchiveMode.Create))
            {
                archive.CreateEntry("Parameters/values.txt");
                archive.CreateEntry("Documentation/");
                archive.CreateEntry("Interface.txt");
            }

            KSAInfo info = agent.GetBackupContents(ksaPath, true, true);

            Assert.True(info.containsParameterValues && info.containsDocumentation);
            // Only entries under a part's folder count for that part, so the root file
            // Interface.txt does not mark the Interface part as present.
            Assert.False(info.containsUserProgram || info.containsInterface || info.containsNetworkConfiguration || info.isFullBackup);
            // With both flags true the extracted file is left in the mirror folder.
            Assert.True(File.Exists(Path.Combine(agent.MirrorDirectory, "Parameters", "values.txt")));

            string notAnArchive = Path.Combine(work, "text.ksa");
            File.WriteAllText(notAnArchive, "not a zip");
            // A file that is not a zip archive yields all-false contents and reports an error
            // through both events, without throwing to the caller.
            info = agent.GetBackupContents(notAnArchive, false, false);

            Assert.False(info.containsParameterValues || info.containsDocumentation);
            Assert.Equal(OperationMessageType.Error, completions.Last().ResultType);
            Assert.Equal(OperationMessageType.Error, messages.Last().MessageType);
        }

        [Fact]
        public void RestoreReplacesOnlyTheArchivedParts()
        {
            // The archive holds only Parameters/set/new.txt, zipped from a local src folder.
            string ksaPath = Path.Combine(work, "restore.ksa");
            Directory.CreateDirectory(Path.Combine(work, "src/Parameters/set"));
            File.WriteAllText(Path.Combine(work, "src/Parameters/set/new.txt"), "new values");
            ZipFile.CreateFromDirectory(Path.Combine(work, "src"), ksaPath);

            agent.RestoreBackup(ksaPath, false);

            // Restoring requests a reboot but leaves the decision to the user.
            Assert.Equal(TriggerReboot.OnUserConfirmation, completions.Single().TriggerReboot);
            Assert.Equal(OperationMessageType.Success, completions.Single().ResultType);
            Assert.Equal("new values", File.ReadAllText(Path.Combine(DriveFolder, "Parameters/set/new.txt")));
            // The archived Parameters part replaces the drive's whole Parameters folder, so
            // values.txt, absent from the archive, is gone, while UserProgram, not in the archive,
            // keeps its file.
            Assert.False(File.Exists(Path.Combine(DriveFolder, "Parameters/values.txt")));
            Assert.Equal("program", File.ReadAllText(Path.Combine(DriveFolder, "UserProgram/main.prg")));
            Assert.False(Directory.Exists(agent.MirrorDirectory));
        }

        [Fact]
        public void DriveInfoIsReadOrLeftNull()
        {
            // The first read reaches the drive and caches its name.
            agent.ReadDriveInfo(new DriveInfoArgs() { RefreshName = true });
            Assert.Equal(DriveName, agent.CachedDriveInfo.Name);

            agent.DisconnectClients(true);
            // After disconnecting, the agent is pointed at another loopback address where the
            // connection fails.
            agent.TargetAddress = "127.0.0.2";
            agent.ReadDriveInfo(new DriveInfoArgs() { RefreshName = true });

            // A failed read clears the cached info instead of keeping the earlier value, and
            // leaves no SSH connection.
            Assert.Null(agent.CachedDriveInfo);
            Assert.False(agent.SSHClientConnected);
            Assert.Contains(messages, m => m.MessageType == OperationMessageType.Error && !string.IsNullOrEmpty(m.PopupHeader));
            Assert.Equal(new[] { OperationMessageType.Success, OperationMessageType.Error }, completions.Select(c => c.ResultType).ToArray());
        }

        [Fact]
        public void LogPathsAndContent()
        {
            // Content events may be raised on another thread, so they go into a blocking
            // collection that the test waits on with timeouts.
            var contents = new System.Collections.Concurrent.BlockingCollection<string>();
            agent.LogContentChanged += (s, a) => contents.Add(a.LogDisplayContent);
            bool refreshed = false;
            agent.LogPathsRefreshed += (s, a) => refreshed = true;

            // Path refresh completes within the call: the event has fired before GetLogFilePaths
            // returns.
            agent.GetLogFilePaths();
            Assert.True(refreshed);
            Assert.Equal(new[] { "Logs/2026/12/Daily.log", "Logs/KnightChangeLog.log" }, agent.LogPaths.OrderBy(p => p, StringComparer.Ordinal));

            // Before any log is chosen, the first content event carries an empty string.
            Assert.True(contents.TryTake(out string content, 5000));
            Assert.Equal(string.Empty, content);
            agent.LogPathToDisplay = "Logs/KnightChangeLog.log";
            Assert.True(contents.TryTake(out content, 5000));
            Assert.Equal("first change\n", content);
            // Appending on the drive side produces a new event with the whole file, not just the
            // added line, within five seconds and without any further call.
            File.AppendAllText(Path.Combine(DriveFolder, "Logs/KnightChangeLog.log"), "second change\n");
            Assert.True(contents.TryTake(out content, 5000));
            Assert.Equal("first change\nsecond change\n", content);

            agent.PauseLogRefresh = true;
            File.AppendAllText(Path.Combine(DriveFolder, "Logs/KnightChangeLog.log"), "third change\n");
            // While paused, no content event arrives within four seconds even though the file
            // grew.
            Assert.False(contents.TryTake(out content, 4000));
        }

        [Fact]
        public void TimeSyncAndRebootReachTheDrive()
        {
            // Taken before the call, so the seconds the drive is asked to set must fall between
            // this value and five seconds later.
            long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            agent.SynchronizeSystemTime();
            string dateRequest = File.ReadAllText(Path.Combine(DriveFolder, "date-requests")).Trim();
            Assert.StartsWith("-u -s @", dateRequest);
            // Substring(7) skips the seven characters of "-u -s @", leaving just the seconds value
            // to parse.
            Assert.InRange(long.Parse(dateRequest.Substring(7)), before, before + 5);

            agent.RebootDrive(true, "Restore Backup Complete");

            Assert.True(File.Exists(Path.Combine(DriveFolder, "reboot-requests")));
            // The agent stays connected after asking the drive to reboot.
            Assert.True(agent.SSHClientConnected);
            // The given message gets ", Drive Rebooted" appended in the completion.
            Assert.Equal("Restore Backup Complete, Drive Rebooted", completions.Last().ResultMessage);
            // One completion for the time sync and one for the reboot.
            Assert.Equal(2, completions.Count);
        }
    }
}
