using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Renci.SshNet;

namespace cydaTix
{
    /// <summary>
    /// The file side of the SD3 agent: drive folders are downloaded into the local mirror folder and
    /// zipped, and archives are unpacked into the mirror and uploaded. Drive paths are relative to
    /// the service account's home folder.
    /// </summary>
    public class SD3FileAgent
    {
        public enum HostEnvironment
        {
            Windows
        }

        /// <summary>
        /// The drive folders of a full backup; a .ksa archive holds any of them as top-level folders.
        /// </summary>
        public static readonly string[] BackupFolders = { "UserProgram", "Interface", "Parameters", "Network", "Documentation" };
        public const string LogsFolder = "Logs";

        public HostEnvironment Host;
        public string MirrorDirectory;
        protected SftpClient sftpClient;

        public SD3FileAgent(HostEnvironment host, string mirrorDirectory)
        {
            Host = host;
            MirrorDirectory = mirrorDirectory;
        }

        public void DeleteMirrorDirectory()
        {
            if (Directory.Exists(MirrorDirectory))
            {
                Directory.Delete(MirrorDirectory, true);
            }
        }

        /// <summary>
        /// Every file under the drive folder, at any depth; a missing folder has none.
        /// </summary>
        protected List<string> ListFiles(string folder)
        {
            List<string> files = new List<string>();
            if (!sftpClient.Exists(folder))
            {
                return files;
            }
            foreach (var entry in sftpClient.ListDirectory(folder))
            {
                if (entry.IsDirectory && entry.Name != "." && entry.Name != "..")
                {
                    files.AddRange(ListFiles(folder + "/" + entry.Name));
                }
                else if (entry.IsRegularFile)
                {
                    files.Add(folder + "/" + entry.Name);
                }
            }
            return files;
        }

        /// <summary>
        /// Copies the drive folder into the mirror (an empty folder when the drive has none) and
        /// returns the number of files copied.
        /// </summary>
        protected int Download(string folder)
        {
            Directory.CreateDirectory(Path.Combine(MirrorDirectory, folder));
            List<string> files = ListFiles(folder);
            foreach (var file in files)
            {
                string localPath = Path.Combine(MirrorDirectory, file);
                Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                using (var stream = File.Create(localPath))
                {
                    sftpClient.DownloadFile(file, stream);
                }
            }
            return files.Count;
        }

        /// <summary>
        /// Replaces the drive folder with the mirror's folder of the same name and returns the number
        /// of files uploaded.
        /// </summary>
        protected int Upload(string folder)
        {
            if (sftpClient.Exists(folder))
            {
                DeleteDriveFolder(folder);
            }
            string localFolder = Path.Combine(MirrorDirectory, folder);
            sftpClient.CreateDirectory(folder);
            foreach (var directory in Directory.GetDirectories(localFolder, "*", SearchOption.AllDirectories))
            {
                sftpClient.CreateDirectory(DrivePath(directory));
            }
            string[] files = Directory.GetFiles(localFolder, "*", SearchOption.AllDirectories);
            foreach (var file in files)
            {
                using (var stream = File.OpenRead(file))
                {
                    sftpClient.UploadFile(stream, DrivePath(file));
                }
            }
            return files.Length;
        }

        private void DeleteDriveFolder(string folder)
        {
            foreach (var entry in sftpClient.ListDirectory(folder))
            {
                if (entry.IsDirectory && entry.Name != "." && entry.Name != "..")
                {
                    DeleteDriveFolder(entry.FullName);
                }
                else if (!entry.IsDirectory)
                {
                    sftpClient.DeleteFile(entry.FullName);
                }
            }
            sftpClient.DeleteDirectory(folder);
        }

        private string DrivePath(string mirrorPath)
        {
            return mirrorPath.Substring(MirrorDirectory.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>
        /// Zips the mirror's folders to the archive path, replacing an existing file.
        /// </summary>
        protected void ZipMirror(string archivePath)
        {
            File.Delete(archivePath);
            ZipFile.CreateFromDirectory(MirrorDirectory, archivePath);
        }

        /// <summary>
        /// The backup folders the archive holds at its top level, in BackupFolders order; with
        /// extractToMirror the archive is unpacked into an emptied mirror.
        /// </summary>
        protected List<string> ReadArchiveParts(string archivePath, bool extractToMirror)
        {
            using (var archive = ZipFile.OpenRead(archivePath))
            {
                var topLevelFolders = archive.Entries.Select(e => e.FullName.Split('/', '\\')).Where(p => p.Length > 1).Select(p => p[0]).ToList();
                if (extractToMirror)
                {
                    DeleteMirrorDirectory();
                    archive.ExtractToDirectory(MirrorDirectory);
                }
                return BackupFolders.Where(f => topLevelFolders.Contains(f)).ToList();
            }
        }
    }

    public class KSAInfo
    {
        public bool containsUserProgram;
        public bool containsInterface;
        public bool containsParameterValues;
        public bool containsNetworkConfiguration;
        public bool containsDocumentation;

        public bool isFullBackup { get { return containsUserProgram && containsInterface && containsParameterValues && containsNetworkConfiguration && containsDocumentation; } }

        public KSAInfo() { }

        /// <summary>
        /// From the archive's backup folders, named as in SD3FileAgent.BackupFolders.
        /// </summary>
        public KSAInfo(ICollection<string> parts)
        {
            containsUserProgram = parts.Contains("UserProgram");
            containsInterface = parts.Contains("Interface");
            containsParameterValues = parts.Contains("Parameters");
            containsNetworkConfiguration = parts.Contains("Network");
            containsDocumentation = parts.Contains("Documentation");
        }
    }
}
