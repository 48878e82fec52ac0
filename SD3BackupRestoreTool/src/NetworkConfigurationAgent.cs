using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using cydaTix;

namespace cyvilixNetworkConfigurationAgent
{
    /// <summary>
    /// Reads the local Ethernet interfaces and sets their IPv4 configuration with Windows' netsh,
    /// reporting through the same events as SD3Agent.
    /// </summary>
    public class NetworkConfigurationAgent
    {
        public event EventHandler<OperationsInitiatedArgs> OperationsInitiated;
        public event EventHandler<int> OperationsProgressUpdate;
        public event EventHandler<OperationsCompletedArgs> OperationsCompleted;
        public event EventHandler<OperationMessage> OperationMessageReady;

        public static NetworkInterface[] GetEthernetNetworkInterfaces()
        {
            // Only adapters typed Ethernet are returned; wireless, loopback and tunnel adapters
            // are left out, whatever their state.
            return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet).ToArray();
        }

        public static bool IsDHCPEnabled(NetworkInterface networkInterface)
        {
            // Missing IPv4 properties count as DHCP off.
            return networkInterface.GetIPProperties().GetIPv4Properties()?.IsDhcpEnabled ?? false;
        }

        /// <summary>
        /// The interface's first IPv4 address, or 0.0.0.0 when it has none.
        /// </summary>
        public static IPAddress GetIPAddress(NetworkInterface networkInterface)
        {
            return GetIPv4Address(networkInterface)?.Address ?? IPAddress.Any;
        }

        public static IPAddress GetSubnetMask(NetworkInterface networkInterface)
        {
            return GetIPv4Address(networkInterface)?.IPv4Mask ?? IPAddress.Any;
        }

        private static UnicastIPAddressInformation GetIPv4Address(NetworkInterface networkInterface)
        {
            // Takes the first InterNetwork address, so IPv6 addresses are skipped; null when there
            // is none, which both callers turn into 0.0.0.0.
            return networkInterface.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
        }

        public void SetStaticIP(NetworkInterface networkInterface, IPAddress ipAddress, IPAddress subnetMask)
        {
            RunNetsh($"interface ipv4 set address name=\"{networkInterface.Name}\" static {ipAddress} {subnetMask}");
        }

        public void SetDHCP(NetworkInterface networkInterface)
        {
            RunNetsh($"interface ipv4 set address name=\"{networkInterface.Name}\" source=dhcp");
        }

        private void RunNetsh(string arguments)
        {
            // One operation, so the single progress update of 1 below is the whole count.
            OperationsInitiated?.Invoke(this, new OperationsInitiatedArgs() { ClearOutputWindow = true, IncrementalProgress = true, OperationCount = 1 });
            OperationsCompletedArgs result;
            try
            {
                Message($"netsh {arguments}\n", OperationMessageType.Neutral);
                var startInfo = new ProcessStartInfo("netsh", arguments) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true };
                using (var process = Process.Start(startInfo))
                {
                    // Stderr is drained asynchronously while stdout is read to the end, so a child
                    // that fills either pipe cannot block; the combined text is stdout followed by
                    // stderr, trimmed.
                    var errorOutput = process.StandardError.ReadToEndAsync();
                    string output = (process.StandardOutput.ReadToEnd() + errorOutput.Result).Trim();
                    process.WaitForExit();
                    OperationsProgressUpdate?.Invoke(this, 1);
                    bool success = process.ExitCode == 0;
                    // Exit code 0 counts as success; when netsh prints nothing, the exit code is
                    // reported instead.
                    Message((output.Length > 0 ? output : $"netsh exited with code {process.ExitCode}.") + "\n", success ? OperationMessageType.Success : OperationMessageType.Error);
                    result = new OperationsCompletedArgs(success ? "Network Configuration Applied" : "Network Configuration Failed", success ? OperationMessageType.Success : OperationMessageType.Error);
                }
            }
            catch (Exception ex)
            {
                // Reached when netsh cannot start or its streams fail; no progress update is
                // raised here, but OperationsCompleted below still is.
                Message($"netsh failed: {ex.Message}\n", OperationMessageType.Error);
                result = new OperationsCompletedArgs("Network Configuration Failed", OperationMessageType.Error);
            }
            OperationsCompleted?.Invoke(this, result);
        }

        private void Message(string text, OperationMessageType type)
        {
            OperationMessageReady?.Invoke(this, new OperationMessage() { Message = text, MessageType = type });
        }
    }
}
