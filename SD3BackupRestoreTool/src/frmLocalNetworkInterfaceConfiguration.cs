using cyvilixNetworkConfigurationAgent;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Principal;

namespace SD3BackupRestoreTool
{
    public partial class frmLocalNetworkInterfaceConfiguration : Form
    {
        /// <summary>
        /// Supplied by the caller and used only to apply settings; the reads in
        /// UpdateNetworkInterfaceSearchResults go through static members of the same type instead.
        /// </summary>
        private NetworkConfigurationAgent NetworkConfigAgent;

        /// <summary>
        /// Snapshot of one interface taken by UpdateNetworkInterfaceSearchResults, plus the flags
        /// from comparing it with the target; the UI reads these fields rather than querying the
        /// interface again, so they reflect the last refresh.
        /// </summary>
        private class NetworkInterfaceSearchResult
        {
            public NetworkInterface Interface;
            public string InterfaceDescription = string.Empty;
            public string InterfaceOperationalStatus = string.Empty;
            public bool DHCPEnabled;
            public IPAddress IPAddress;
            public IPAddress SubnetMask;

            /// <summary>
            /// Comparison flags, left false unless the target address parsed; they are set
            /// independently, so several can be true at once.
            /// </summary>
            public bool NetworkAddressMismatch;
            public bool ClientAddressMatch;
            public bool SubnetMismatch;
            public bool SubnetMismatchButNetworkAddressMatch;

            public IPAddress TargetAddress;
            /// <summary>
            /// Set when the target string failed to parse; in that case none of the comparison
            /// flags above are set.
            /// </summary>
            public bool InvalidTargetAddress;

            /// <summary>
            /// InvalidTargetAddress is not part of this, so a result with an unparsable target
            /// reports neither an error nor a warning.
            /// </summary>
            public bool ConfigurationError => (NetworkAddressMismatch || ClientAddressMatch || SubnetMismatch);
            public bool ConfigurationWarning => (SubnetMismatchButNetworkAddressMatch);
        }

        /// <summary>
        /// Kept as text and parsed again for every interface on each refresh.
        /// </summary>
        private string TargetAddress;
        private List<NetworkInterfaceSearchResult> NetworkInterfaceSearchResults = new List<NetworkInterfaceSearchResult>();


        /// <summary>
        /// Backgrounds for the verdict label: red for errors, green when every check passes.
        /// </summary>
        private Color redFill = Color.FromArgb(205, 32, 31);
        private Color greenFill = Color.FromArgb(41, 157, 75);

        /// <summary>
        /// Builds both grids, takes a first snapshot, then picks a starting interface: results with
        /// neither error nor warning first, else those without an error, and among several the ones
        /// whose status is Up. For example, with two error-free interfaces where only the second is
        /// Up, the second ends up selected even though the first was preselected when the combo box
        /// was filled.
        /// </summary>
        public frmLocalNetworkInterfaceConfiguration(Form mainForm, NetworkConfigurationAgent networkConfigAgent, string targetAddress)
        {
            InitializeComponent();
            NetworkConfigAgent = networkConfigAgent;
            TargetAddress = targetAddress;

            //set up current config table
            dgvCurrentNetworkConfiguration.ColumnCount = 2;
            // Column 0 holds the fixed labels and column 1 the values; in the
            // current-configuration grid neither is editable or sortable.
            dgvCurrentNetworkConfiguration.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvCurrentNetworkConfiguration.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCurrentNetworkConfiguration.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvCurrentNetworkConfiguration.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvCurrentNetworkConfiguration.Columns[0].ReadOnly = true;
            dgvCurrentNetworkConfiguration.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
            dgvCurrentNetworkConfiguration.Columns[1].ReadOnly = true;
            dgvCurrentNetworkConfiguration.Columns[1].DefaultCellStyle.BackColor = Color.White;

            //set up new config table
            dgvNewNetworkConfiguration.ColumnCount = 2;
            dgvNewNetworkConfiguration.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgvNewNetworkConfiguration.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvNewNetworkConfiguration.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvNewNetworkConfiguration.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvNewNetworkConfiguration.Columns[0].ReadOnly = true;
            dgvNewNetworkConfiguration.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
            // Only the value column of the new-configuration grid accepts edits; rows 1 and 2 are
            // locked or unlocked per cell by UpdateUI_NewConfigurationTable.
            dgvNewNetworkConfiguration.Columns[1].ReadOnly = false;
            dgvNewNetworkConfiguration.Columns[1].DefaultCellStyle.BackColor = Color.White;
            DataGridViewComboBoxCell dgvComboBoxCell_DHCP = new DataGridViewComboBoxCell();
            dgvComboBoxCell_DHCP.FlatStyle = FlatStyle.Flat;
            dgvComboBoxCell_DHCP.Items.Add("Disabled");
            dgvComboBoxCell_DHCP.Items.Add("Enabled");
            // Row 0 is added empty and its value cell is swapped for the combo box cell, so the
            // DHCP choice is limited to the two items above.
            DataGridViewRow dataGridViewRow_DHCP = dgvNewNetworkConfiguration.Rows[dgvNewNetworkConfiguration.Rows.Add(new DataGridViewRow())];
            dataGridViewRow_DHCP.Cells[0].Value = "DHCP";
            dataGridViewRow_DHCP.Cells[1] = dgvComboBoxCell_DHCP;
            dgvNewNetworkConfiguration.Rows.Add(new String[] { "IP Address", "" });
            dgvNewNetworkConfiguration.Rows.Add(new String[] { "Subnet Mask", "" });
            // Setting this value raises CellValueChanged for row 0, column 1, whose handler fills
            // rows 1 and 2; that is why it comes after those rows are added.
            dataGridViewRow_DHCP.Cells[1].Value = "Disabled";

            // Update cmbxNetworkInterfaceSelector
            UpdateNetworkInterfaceSearchResults();
            // The snapshot has to exist before the combo box is filled, since the selection logic
            // below and the description both read NetworkInterfaceSearchResults.
            UpdateUI_NetworkInterfaceSelection();

            // Search for valid results
            List<NetworkInterfaceSearchResult> ValidNetworkInterfaceSearchResults = NetworkInterfaceSearchResults.FindAll(r => (!r.ConfigurationError && !r.ConfigurationWarning));
            if (ValidNetworkInterfaceSearchResults.Count == 0)
            {
                ValidNetworkInterfaceSearchResults = NetworkInterfaceSearchResults.FindAll(r => (!r.ConfigurationError));
            }

            // If more than one valid results, search for connected results
            if (ValidNetworkInterfaceSearchResults.Count > 1)
            {
                List<NetworkInterfaceSearchResult> ValidNetworkInterfaceSearchResults_Connected = ValidNetworkInterfaceSearchResults.FindAll(r => (r.Interface.OperationalStatus == OperationalStatus.Up));
                if(ValidNetworkInterfaceSearchResults_Connected.Count > 0)
                {
                    ValidNetworkInterfaceSearchResults = ValidNetworkInterfaceSearchResults_Connected;
                }
            }

            // If valid results, select the first result
            if (ValidNetworkInterfaceSearchResults.Count > 0)
            {
                // In a DropDownList combo box, assigning Text selects the item with that name;
                // when this changes the selection, SelectedIndexChanged refreshes the description.
                cmbxNetworkInterfaceSelector.Text = ValidNetworkInterfaceSearchResults[0].Interface.Name;
            }

            //Form startup position
            UIUtilities.SetFormStartPosition(this, mainForm);            
        }

        /// <summary>
        /// Rebuilds the snapshot and refills the combo box, keeping the previous interface selected
        /// when its name is still present.
        /// </summary>
        private void btnRefreshNetworkInterfaces_Click(object sender, EventArgs e)
        {
            UpdateNetworkInterfaceSearchResults();
            UpdateUI_NetworkInterfaceSelection();
        }

        private void cmbxNetworkInterfaceSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI_NetworkInterfaceDescription();
        }

        /// <summary>
        /// Commits a pending edit at once, so choosing a DHCP item fires CellValueChanged
        /// immediately instead of only when the cell loses focus.
        /// </summary>
        private void dgvNewNetworkConfiguration_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvNewNetworkConfiguration.IsCurrentCellDirty)
            {
                dgvNewNetworkConfiguration.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvNewNetworkConfiguration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the DHCP cell drives the rest of the grid; edits to the address and mask cells
            // are left as typed.
            if (e.RowIndex == 0 && e.ColumnIndex == 1)
            {
                UpdateUI_NewConfigurationTable();
            }
        }

        /// <summary>
        /// Item names come from Interface.Name, the same key used later to find a result again.
        /// Clear drops the selection, so the assignment below raises SelectedIndexChanged and the
        /// description is redrawn. With an empty list no item is selected, so no redraw is
        /// triggered.
        /// </summary>
        private void UpdateUI_NetworkInterfaceSelection()
        {
            string oldSelection = cmbxNetworkInterfaceSelector.Text;

            cmbxNetworkInterfaceSelector.Items.Clear();
            foreach (var result in NetworkInterfaceSearchResults)
            {
                cmbxNetworkInterfaceSelector.Items.Add(result.Interface.Name);
            }

            if (cmbxNetworkInterfaceSelector.Items.Contains(oldSelection))
            {
                cmbxNetworkInterfaceSelector.Text = oldSelection;
            }
            else
            {
                if (cmbxNetworkInterfaceSelector.Items.Count > 0)
                {
                    cmbxNetworkInterfaceSelector.Text = cmbxNetworkInterfaceSelector.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// Any value other than Disabled counts as DHCP on: the address and mask cells then show
        /// N/A and are locked grey. Otherwise they are unlocked and reset to the default static
        /// values. Either way, each switch overwrites whatever the user had typed in those cells.
        /// </summary>
        private void UpdateUI_NewConfigurationTable()
        {
            bool dhcpEnabled = dgvNewNetworkConfiguration.Rows[0].Cells[1].Value.ToString() != "Disabled";

            dgvNewNetworkConfiguration.Rows[1].Cells[1].Value = dhcpEnabled ? ("N/A") : ("192.168.2.50");
            dgvNewNetworkConfiguration.Rows[1].Cells[1].ReadOnly = dhcpEnabled;
            dgvNewNetworkConfiguration.Rows[1].Cells[1].Style.BackColor = dhcpEnabled ? (Color.LightGray) : (Color.White);

            dgvNewNetworkConfiguration.Rows[2].Cells[1].Value = dhcpEnabled ? ("N/A") : ("255.255.0.0");
            dgvNewNetworkConfiguration.Rows[2].Cells[1].ReadOnly = dhcpEnabled;
            dgvNewNetworkConfiguration.Rows[2].Cells[1].Style.BackColor = dhcpEnabled ? (Color.LightGray) : (Color.White);

            //Deselect all cells
            UIUtilities.DeselectAllCells(dgvNewNetworkConfiguration);
        }

        /// <summary>
        /// Finds the selected name in the snapshot, then fills the description box, the three-row
        /// current-configuration grid and the verdict label from the stored fields. An unparsable
        /// target is reported alone. Otherwise errors take priority over warnings, and only the
        /// first matching mismatch in each group is named, followed by a DHCP note. Example: a
        /// NetworkAddressMismatch with DHCP on gives two error sentences joined by a space on a red
        /// label.
        /// </summary>
        private void UpdateUI_NetworkInterfaceDescription()
        {
            // Cleared before the lookup, so a name with no matching result leaves the grid empty
            // while the description box and label keep their earlier text.
            dgvCurrentNetworkConfiguration.Rows.Clear();

            NetworkInterfaceSearchResult result = NetworkInterfaceSearchResults.Find(r => r.Interface.Name == cmbxNetworkInterfaceSelector.Text);
            if (result != null)
            {
                //Update description
                txtbxNetworkInterfaceDescription.Text = string.Empty;
                txtbxNetworkInterfaceDescription.AppendText("Status: ", Color.Black);
                txtbxNetworkInterfaceDescription.AppendText(result.Interface.OperationalStatus.ToString().ToUpper(), result.Interface.OperationalStatus == OperationalStatus.Up ? (Color.Green) : (Color.Red));
                txtbxNetworkInterfaceDescription.AppendText(", Description: " + result.Interface.Description, Color.Black);

                // Update current network configuration table
                dgvCurrentNetworkConfiguration.Rows.Add(new String[] { "DHCP", result.DHCPEnabled ? ("Enabled") : ("Disabled") });
                dgvCurrentNetworkConfiguration.Rows.Add(new String[] { "IP Address", result.IPAddress.ToString() });
                dgvCurrentNetworkConfiguration.Rows.Add(new String[] { "Subnet Mask", result.SubnetMask.ToString() });

                //Update configuration message
                lblNetworkInterfaceConfigurationMessage.Text = string.Empty;
                if (result.InvalidTargetAddress)
                {
                    // Each sentence gets a leading space only when the label already holds text,
                    // so several messages read as one line.
                    lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "Invalid target address.";
                    lblNetworkInterfaceConfigurationMessage.BackColor = redFill;
                }
                else if (result.ConfigurationError)
                {
                    if (result.NetworkAddressMismatch)
                    {
                        lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "Local interface network must match target network.";
                        lblNetworkInterfaceConfigurationMessage.BackColor = redFill;
                    }
                    else if (result.ClientAddressMatch)
                    {
                        lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "Local interface address must be different than target address.";
                        lblNetworkInterfaceConfigurationMessage.BackColor = redFill;
                    }
                    else if (result.SubnetMismatch)
                    {
                        lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "Local interface subnet mask must match target subnet mask (255.255.0.0).";
                        lblNetworkInterfaceConfigurationMessage.BackColor = redFill;
                    }
                    if (result.DHCPEnabled)
                    {
                        lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "DHCP must be disabled.";
                        lblNetworkInterfaceConfigurationMessage.BackColor = redFill;
                    }
                }
                else if (result.ConfigurationWarning)
                {
                    if (result.SubnetMismatchButNetworkAddressMatch)
                    {
                        lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "Local interface subnet mask should match target subnet mask (255.255.0.0), but may function since network addesses match.";
                        lblNetworkInterfaceConfigurationMessage.BackColor = Color.Yellow;
                    }
                    // This note comes after the subnet note and sets the colour last, so when both
                    // apply it decides the label's background.
                    if (result.DHCPEnabled)
                    {
                        lblNetworkInterfaceConfigurationMessage.Text += (string.IsNullOrEmpty(lblNetworkInterfaceConfigurationMessage.Text) ? ("") : (" ")) + "DHCP may need to be disabled.";
                        lblNetworkInterfaceConfigurationMessage.BackColor = redFill;
                    }
                }
                else
                {
                    // Reached only when the target parsed and no flag is set; it replaces the text
                    // rather than appending to it.
                    lblNetworkInterfaceConfigurationMessage.Text = "Local interface network configuraiton is valid.";
                    lblNetworkInterfaceConfigurationMessage.BackColor = greenFill;
                }

                UIUtilities.DeselectAllCells(dgvCurrentNetworkConfiguration);
            }
        }

        /// <summary>
        /// Rebuilds the shared list from scratch on each call, with one result per Ethernet
        /// interface the agent returns, in that order. Because the target is parsed inside the
        /// loop, an unparsable target marks every result with InvalidTargetAddress and skips all
        /// comparisons. The comparisons read IPv4 byte positions 0 to 3 directly.
        /// </summary>
        private void UpdateNetworkInterfaceSearchResults()
        {
            NetworkInterfaceSearchResults.Clear();

            NetworkInterface[] networkInterfaces = NetworkConfigurationAgent.GetEthernetNetworkInterfaces();
            foreach (var networkInterface in networkInterfaces)
            {
                NetworkInterfaceSearchResult result = new NetworkInterfaceSearchResult();
                result.Interface = networkInterface;
                result.InterfaceDescription = networkInterface.Description;
                try { result.TargetAddress = IPAddress.Parse(TargetAddress); } catch { result.TargetAddress = null; }
                IPAddress targetSubnetMask = IPAddress.Parse("255.255.0.0");
                result.DHCPEnabled = NetworkConfigurationAgent.IsDHCPEnabled(networkInterface);
                result.IPAddress = NetworkConfigurationAgent.GetIPAddress(networkInterface);
                result.SubnetMask = NetworkConfigurationAgent.GetSubnetMask(networkInterface);
                if (result.TargetAddress != null) //only if we have a valid target address
                {
                    byte[] targetAddressBytes = result.TargetAddress.GetAddressBytes();
                    byte[] targetSubnetMaskBytes = targetSubnetMask.GetAddressBytes();
                    byte[] interfaceAddressBytes = result.IPAddress.GetAddressBytes();
                    byte[] interfaceSubnetMaskBytes = result.SubnetMask.GetAddressBytes();
                    if ((interfaceAddressBytes[0] != targetAddressBytes[0]) || (interfaceAddressBytes[1] != targetAddressBytes[1]))
                    {
                        result.NetworkAddressMismatch = true; //this MUST match
                    }
                    if ((interfaceAddressBytes[2] == targetAddressBytes[2]) && (interfaceAddressBytes[3] == targetAddressBytes[3]))
                    {
                        result.ClientAddressMatch = true; //this MUST NOT match because it means theres a conflict
                    }
                    if ((interfaceSubnetMaskBytes[0] != targetSubnetMaskBytes[0]) || (interfaceSubnetMaskBytes[1] != targetSubnetMaskBytes[1]) || (interfaceSubnetMaskBytes[2] != targetSubnetMaskBytes[2]) || (interfaceSubnetMaskBytes[3] != targetSubnetMaskBytes[3]))
                    {
                        if((interfaceSubnetMaskBytes[2] == 255) && (interfaceAddressBytes[2] == targetAddressBytes[2]))
                        {
                            result.SubnetMismatchButNetworkAddressMatch = true; //this is technically a mismatch, but we allow it only in this condition
                        }
                        else
                        {
                            result.SubnetMismatch = true; //this MUST match
                        }
                    }
                }
                else
                {
                    result.InvalidTargetAddress = true;
                }
                NetworkInterfaceSearchResults.Add(result);
            }
        }

        /// <summary>
        /// Checks for the administrator role before reading anything and stops with a message
        /// without it. The interface is the one whose name is in the combo box; if no result has
        /// that name, nothing happens. Any DHCP value other than Enabled takes the static path,
        /// where both texts are parsed before the agent is called, so neither value is sent if
        /// either fails to parse.
        /// </summary>
        private void btnApplyNetworkConfiguration_Click(object sender, EventArgs e)
        {
            if (!(new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator)))
            {
                MessageBox.Show("Administrator privilege is required to configure network interface.\nRestart the application with \"Run as administrator\" to gain this function, or configure the network interface via Windows system menus.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            NetworkInterfaceSearchResult result = NetworkInterfaceSearchResults.Find(r => r.Interface.Name == cmbxNetworkInterfaceSelector.Text);
            if (result == null)
            {
                return;
            }
            if (dgvNewNetworkConfiguration.Rows[0].Cells[1].Value.ToString() != "Enabled")
            {
                IPAddress newIPAddress;
                try { newIPAddress = IPAddress.Parse(dgvNewNetworkConfiguration.Rows[1].Cells[1].Value.ToString()); } catch { MessageBox.Show("New IP address is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                IPAddress newSubnetMask;
                try { newSubnetMask = IPAddress.Parse(dgvNewNetworkConfiguration.Rows[2].Cells[1].Value.ToString()); } catch { MessageBox.Show("New subnet mask is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                NetworkConfigAgent.SetStaticIP(result.Interface, newIPAddress, newSubnetMask);
            }
            else
            {
                NetworkConfigAgent.SetDHCP(result.Interface);
            }
        }

        private void btnOpenNetworkAndSharingCenter_Click(object sender, EventArgs e)
        {
            // Opens the Control Panel page through the shell; any failure to start is caught, and
            // the user is told to use the system menus instead.
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = "control.exe",
                    Arguments = "/name Microsoft.NetworkAndSharingCenter",
                    WorkingDirectory = "C:\\Windows\\System32",
                    UseShellExecute = true,
                });
            }
            catch
            {
                MessageBox.Show("Failed to open Network and Sharing Center via shortcut. Navigate via system menus.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOpenNetworkConnections_Click(object sender, EventArgs e)
        {
            try
            {
                // A .cpl file is not an executable, so UseShellExecute lets the shell open it with
                // its registered handler.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = "ncpa.cpl",
                    UseShellExecute = true,
                });
            }
            catch
            {
                MessageBox.Show("Failed to open Network Connections via shortcut. Navigate via system menus.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
