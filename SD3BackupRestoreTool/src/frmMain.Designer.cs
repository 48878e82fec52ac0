namespace SD3BackupRestoreTool
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menustripMain = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLocalNetworkInterfaceConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblOperationStatus = new System.Windows.Forms.Label();
            this.tlpCommands = new System.Windows.Forms.TableLayoutPanel();
            this.grpbxBackup = new System.Windows.Forms.GroupBox();
            this.tlpBackupCommands = new System.Windows.Forms.TableLayoutPanel();
            this.btnCreateFullBackup = new System.Windows.Forms.Button();
            this.btnCreateLogBackup = new System.Windows.Forms.Button();
            this.grpbxRestore = new System.Windows.Forms.GroupBox();
            this.tlpRestoreCommands = new System.Windows.Forms.TableLayoutPanel();
            this.btnRestoreBackup = new System.Windows.Forms.Button();
            this.grpbxOtherCommands = new System.Windows.Forms.GroupBox();
            this.tlpOtherCommands = new System.Windows.Forms.TableLayoutPanel();
            this.btnSynchronizeSystemTime = new System.Windows.Forms.Button();
            this.btnRebootDrive = new System.Windows.Forms.Button();
            this.lblContactInfo = new System.Windows.Forms.Label();
            this.tlpNetworkConnectionDock = new System.Windows.Forms.TableLayoutPanel();
            this.grpbxTargetAddress = new System.Windows.Forms.GroupBox();
            this.txtbxTargetAddress = new System.Windows.Forms.TextBox();
            this.lblSSHConnectionStatus = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tcBottom = new System.Windows.Forms.TabControl();
            this.tabOutput = new System.Windows.Forms.TabPage();
            this.txtbxOutput = new System.Windows.Forms.RichTextBox();
            this.tabLogs = new System.Windows.Forms.TabPage();
            this.tlpLogs = new System.Windows.Forms.TableLayoutPanel();
            this.lsbxLogSelector = new System.Windows.Forms.ListBox();
            this.txtbxLogDisplay = new System.Windows.Forms.RichTextBox();
            this.menustripMain.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpCommands.SuspendLayout();
            this.grpbxBackup.SuspendLayout();
            this.tlpBackupCommands.SuspendLayout();
            this.grpbxRestore.SuspendLayout();
            this.tlpRestoreCommands.SuspendLayout();
            this.grpbxOtherCommands.SuspendLayout();
            this.tlpOtherCommands.SuspendLayout();
            this.tlpNetworkConnectionDock.SuspendLayout();
            this.grpbxTargetAddress.SuspendLayout();
            this.tcBottom.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.tabLogs.SuspendLayout();
            this.tlpLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // menustripMain
            // 
            this.menustripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmTools,
            this.tsmHelp});
            this.menustripMain.Location = new System.Drawing.Point(0, 0);
            this.menustripMain.Name = "menustripMain";
            this.menustripMain.Size = new System.Drawing.Size(784, 24);
            this.menustripMain.TabIndex = 0;
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExit});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Size = new System.Drawing.Size(37, 20);
            this.tsmFile.Text = "File";
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.tsmiExit.Size = new System.Drawing.Size(134, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmTools
            // 
            this.tsmTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLocalNetworkInterfaceConfiguration});
            this.tsmTools.Name = "tsmTools";
            this.tsmTools.Size = new System.Drawing.Size(47, 20);
            this.tsmTools.Text = "Tools";
            // 
            // tsmiLocalNetworkInterfaceConfiguration
            // 
            this.tsmiLocalNetworkInterfaceConfiguration.Name = "tsmiLocalNetworkInterfaceConfiguration";
            this.tsmiLocalNetworkInterfaceConfiguration.Size = new System.Drawing.Size(276, 22);
            this.tsmiLocalNetworkInterfaceConfiguration.Text = "Local Network Interface Configuration";
            this.tsmiLocalNetworkInterfaceConfiguration.Click += new System.EventHandler(this.tsmiLocalNetworkInterfaceConfiguration_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAbout});
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(44, 20);
            this.tsmHelp.Text = "Help";
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(107, 22);
            this.tsmiAbout.Text = "About";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblOperationStatus, 0, 3);
            this.tlpMain.Controls.Add(this.tlpCommands, 0, 1);
            this.tlpMain.Controls.Add(this.lblContactInfo, 0, 4);
            this.tlpMain.Controls.Add(this.tlpNetworkConnectionDock, 0, 0);
            this.tlpMain.Controls.Add(this.tcBottom, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 24);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(784, 737);
            this.tlpMain.TabIndex = 1;
            // 
            // lblOperationStatus
            // 
            this.lblOperationStatus.AutoSize = true;
            this.lblOperationStatus.BackColor = System.Drawing.Color.White;
            this.lblOperationStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOperationStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOperationStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperationStatus.Location = new System.Drawing.Point(3, 660);
            this.lblOperationStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblOperationStatus.Name = "lblOperationStatus";
            this.lblOperationStatus.Size = new System.Drawing.Size(778, 24);
            this.lblOperationStatus.TabIndex = 1;
            this.lblOperationStatus.Text = "R E A D Y";
            this.lblOperationStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpCommands
            // 
            this.tlpCommands.ColumnCount = 3;
            this.tlpCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCommands.Controls.Add(this.grpbxBackup, 0, 0);
            this.tlpCommands.Controls.Add(this.grpbxRestore, 1, 0);
            this.tlpCommands.Controls.Add(this.grpbxOtherCommands, 2, 0);
            this.tlpCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCommands.Location = new System.Drawing.Point(3, 56);
            this.tlpCommands.Name = "tlpCommands";
            this.tlpCommands.RowCount = 1;
            this.tlpCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCommands.Size = new System.Drawing.Size(778, 79);
            this.tlpCommands.TabIndex = 2;
            // 
            // grpbxBackup
            // 
            this.grpbxBackup.Controls.Add(this.tlpBackupCommands);
            this.grpbxBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxBackup.Location = new System.Drawing.Point(3, 0);
            this.grpbxBackup.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpbxBackup.Name = "grpbxBackup";
            this.grpbxBackup.Size = new System.Drawing.Size(253, 79);
            this.grpbxBackup.TabIndex = 0;
            this.grpbxBackup.TabStop = false;
            this.grpbxBackup.Text = "Backup";
            // 
            // tlpBackupCommands
            // 
            this.tlpBackupCommands.ColumnCount = 1;
            this.tlpBackupCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackupCommands.Controls.Add(this.btnCreateFullBackup, 0, 0);
            this.tlpBackupCommands.Controls.Add(this.btnCreateLogBackup, 0, 1);
            this.tlpBackupCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackupCommands.Location = new System.Drawing.Point(3, 19);
            this.tlpBackupCommands.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBackupCommands.Name = "tlpBackupCommands";
            this.tlpBackupCommands.RowCount = 3;
            this.tlpBackupCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpBackupCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpBackupCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBackupCommands.Size = new System.Drawing.Size(247, 57);
            this.tlpBackupCommands.TabIndex = 0;
            // 
            // btnCreateFullBackup
            // 
            this.btnCreateFullBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreateFullBackup.Location = new System.Drawing.Point(3, 0);
            this.btnCreateFullBackup.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnCreateFullBackup.Name = "btnCreateFullBackup";
            this.btnCreateFullBackup.Size = new System.Drawing.Size(241, 24);
            this.btnCreateFullBackup.TabIndex = 0;
            this.btnCreateFullBackup.Text = "Create Full Backup";
            this.btnCreateFullBackup.UseVisualStyleBackColor = true;
            this.btnCreateFullBackup.Click += new System.EventHandler(this.btnCreateFullBackup_Click);
            // 
            // btnCreateLogBackup
            // 
            this.btnCreateLogBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCreateLogBackup.Location = new System.Drawing.Point(3, 27);
            this.btnCreateLogBackup.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnCreateLogBackup.Name = "btnCreateLogBackup";
            this.btnCreateLogBackup.Size = new System.Drawing.Size(241, 24);
            this.btnCreateLogBackup.TabIndex = 1;
            this.btnCreateLogBackup.Text = "Create Log Backup";
            this.btnCreateLogBackup.UseVisualStyleBackColor = true;
            this.btnCreateLogBackup.Click += new System.EventHandler(this.btnCreateLogBackup_Click);
            // 
            // grpbxRestore
            // 
            this.grpbxRestore.Controls.Add(this.tlpRestoreCommands);
            this.grpbxRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxRestore.Location = new System.Drawing.Point(262, 0);
            this.grpbxRestore.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpbxRestore.Name = "grpbxRestore";
            this.grpbxRestore.Size = new System.Drawing.Size(253, 79);
            this.grpbxRestore.TabIndex = 1;
            this.grpbxRestore.TabStop = false;
            this.grpbxRestore.Text = "Restore";
            // 
            // tlpRestoreCommands
            // 
            this.tlpRestoreCommands.ColumnCount = 1;
            this.tlpRestoreCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRestoreCommands.Controls.Add(this.btnRestoreBackup, 0, 0);
            this.tlpRestoreCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRestoreCommands.Location = new System.Drawing.Point(3, 19);
            this.tlpRestoreCommands.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRestoreCommands.Name = "tlpRestoreCommands";
            this.tlpRestoreCommands.RowCount = 2;
            this.tlpRestoreCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpRestoreCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRestoreCommands.Size = new System.Drawing.Size(247, 57);
            this.tlpRestoreCommands.TabIndex = 0;
            // 
            // btnRestoreBackup
            // 
            this.btnRestoreBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestoreBackup.Location = new System.Drawing.Point(3, 0);
            this.btnRestoreBackup.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnRestoreBackup.Name = "btnRestoreBackup";
            this.btnRestoreBackup.Size = new System.Drawing.Size(241, 24);
            this.btnRestoreBackup.TabIndex = 0;
            this.btnRestoreBackup.Text = "Restore Backup";
            this.btnRestoreBackup.UseVisualStyleBackColor = true;
            this.btnRestoreBackup.Click += new System.EventHandler(this.btnRestoreBackup_Click);
            // 
            // grpbxOtherCommands
            // 
            this.grpbxOtherCommands.Controls.Add(this.tlpOtherCommands);
            this.grpbxOtherCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxOtherCommands.Location = new System.Drawing.Point(521, 0);
            this.grpbxOtherCommands.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.grpbxOtherCommands.Name = "grpbxOtherCommands";
            this.grpbxOtherCommands.Size = new System.Drawing.Size(254, 79);
            this.grpbxOtherCommands.TabIndex = 2;
            this.grpbxOtherCommands.TabStop = false;
            this.grpbxOtherCommands.Text = "Commands";
            // 
            // tlpOtherCommands
            // 
            this.tlpOtherCommands.ColumnCount = 1;
            this.tlpOtherCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOtherCommands.Controls.Add(this.btnSynchronizeSystemTime, 0, 0);
            this.tlpOtherCommands.Controls.Add(this.btnRebootDrive, 0, 1);
            this.tlpOtherCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOtherCommands.Location = new System.Drawing.Point(3, 19);
            this.tlpOtherCommands.Margin = new System.Windows.Forms.Padding(0);
            this.tlpOtherCommands.Name = "tlpOtherCommands";
            this.tlpOtherCommands.RowCount = 3;
            this.tlpOtherCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpOtherCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpOtherCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOtherCommands.Size = new System.Drawing.Size(248, 57);
            this.tlpOtherCommands.TabIndex = 0;
            // 
            // btnSynchronizeSystemTime
            // 
            this.btnSynchronizeSystemTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSynchronizeSystemTime.Location = new System.Drawing.Point(3, 0);
            this.btnSynchronizeSystemTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnSynchronizeSystemTime.Name = "btnSynchronizeSystemTime";
            this.btnSynchronizeSystemTime.Size = new System.Drawing.Size(242, 24);
            this.btnSynchronizeSystemTime.TabIndex = 0;
            this.btnSynchronizeSystemTime.Text = "Synchronize System Time";
            this.btnSynchronizeSystemTime.UseVisualStyleBackColor = true;
            this.btnSynchronizeSystemTime.Click += new System.EventHandler(this.btnSynchronizeSystemTime_Click);
            // 
            // btnRebootDrive
            // 
            this.btnRebootDrive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRebootDrive.Location = new System.Drawing.Point(3, 27);
            this.btnRebootDrive.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnRebootDrive.Name = "btnRebootDrive";
            this.btnRebootDrive.Size = new System.Drawing.Size(242, 24);
            this.btnRebootDrive.TabIndex = 1;
            this.btnRebootDrive.Text = "Reboot Drive";
            this.btnRebootDrive.UseVisualStyleBackColor = true;
            this.btnRebootDrive.Click += new System.EventHandler(this.btnRebootDrive_Click);
            // 
            // lblContactInfo
            // 
            this.lblContactInfo.AutoSize = true;
            this.lblContactInfo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblContactInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblContactInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblContactInfo.Font = new System.Drawing.Font("Segoe UI", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactInfo.Location = new System.Drawing.Point(3, 687);
            this.lblContactInfo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblContactInfo.Name = "lblContactInfo";
            this.lblContactInfo.Size = new System.Drawing.Size(778, 47);
            this.lblContactInfo.TabIndex = 4;
            this.lblContactInfo.Text = "NORTHWIND GLOBAL SERVICE HELP DESK: (555) 010-0100, EXTENSION 246\r\nNORTHWIND GLOBAL SERV" +
    "ICE EMERGENCY HOTLINE: (555) 010-0100, EXTENSION 162";
            this.lblContactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpNetworkConnectionDock
            // 
            this.tlpNetworkConnectionDock.ColumnCount = 3;
            this.tlpNetworkConnectionDock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpNetworkConnectionDock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpNetworkConnectionDock.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNetworkConnectionDock.Controls.Add(this.grpbxTargetAddress, 0, 0);
            this.tlpNetworkConnectionDock.Controls.Add(this.lblSSHConnectionStatus, 2, 0);
            this.tlpNetworkConnectionDock.Controls.Add(this.btnConnect, 1, 0);
            this.tlpNetworkConnectionDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNetworkConnectionDock.Location = new System.Drawing.Point(0, 0);
            this.tlpNetworkConnectionDock.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNetworkConnectionDock.Name = "tlpNetworkConnectionDock";
            this.tlpNetworkConnectionDock.RowCount = 1;
            this.tlpNetworkConnectionDock.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNetworkConnectionDock.Size = new System.Drawing.Size(784, 53);
            this.tlpNetworkConnectionDock.TabIndex = 5;
            // 
            // grpbxTargetAddress
            // 
            this.grpbxTargetAddress.Controls.Add(this.txtbxTargetAddress);
            this.grpbxTargetAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxTargetAddress.Location = new System.Drawing.Point(3, 3);
            this.grpbxTargetAddress.Name = "grpbxTargetAddress";
            this.grpbxTargetAddress.Size = new System.Drawing.Size(144, 47);
            this.grpbxTargetAddress.TabIndex = 3;
            this.grpbxTargetAddress.TabStop = false;
            this.grpbxTargetAddress.Text = "Target Address";
            // 
            // txtbxTargetAddress
            // 
            this.txtbxTargetAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbxTargetAddress.Location = new System.Drawing.Point(3, 19);
            this.txtbxTargetAddress.Name = "txtbxTargetAddress";
            this.txtbxTargetAddress.Size = new System.Drawing.Size(138, 23);
            this.txtbxTargetAddress.TabIndex = 0;
            this.txtbxTargetAddress.TextChanged += new System.EventHandler(this.txtbxTargetAddress_TextChanged);
            // 
            // lblSSHConnectionStatus
            // 
            this.lblSSHConnectionStatus.AutoSize = true;
            this.lblSSHConnectionStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSSHConnectionStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSSHConnectionStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSSHConnectionStatus.Location = new System.Drawing.Point(303, 3);
            this.lblSSHConnectionStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblSSHConnectionStatus.Name = "lblSSHConnectionStatus";
            this.lblSSHConnectionStatus.Size = new System.Drawing.Size(478, 47);
            this.lblSSHConnectionStatus.TabIndex = 26;
            this.lblSSHConnectionStatus.Text = "SSH";
            this.lblSSHConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnConnect
            // 
            this.btnConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConnect.Location = new System.Drawing.Point(153, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(144, 47);
            this.btnConnect.TabIndex = 27;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tcBottom
            // 
            this.tcBottom.Controls.Add(this.tabOutput);
            this.tcBottom.Controls.Add(this.tabLogs);
            this.tcBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBottom.Location = new System.Drawing.Point(3, 138);
            this.tcBottom.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tcBottom.Name = "tcBottom";
            this.tcBottom.SelectedIndex = 0;
            this.tcBottom.Size = new System.Drawing.Size(778, 522);
            this.tcBottom.TabIndex = 6;
            this.tcBottom.SelectedIndexChanged += new System.EventHandler(this.tcBottom_SelectedIndexChanged);
            // 
            // tabOutput
            // 
            this.tabOutput.Controls.Add(this.txtbxOutput);
            this.tabOutput.Location = new System.Drawing.Point(4, 24);
            this.tabOutput.Name = "tabOutput";
            this.tabOutput.Padding = new System.Windows.Forms.Padding(3);
            this.tabOutput.Size = new System.Drawing.Size(770, 494);
            this.tabOutput.TabIndex = 0;
            this.tabOutput.Text = "Output";
            this.tabOutput.UseVisualStyleBackColor = true;
            // 
            // txtbxOutput
            // 
            this.txtbxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbxOutput.Location = new System.Drawing.Point(3, 3);
            this.txtbxOutput.Name = "txtbxOutput";
            this.txtbxOutput.ReadOnly = true;
            this.txtbxOutput.Size = new System.Drawing.Size(764, 488);
            this.txtbxOutput.TabIndex = 0;
            this.txtbxOutput.Text = "";
            // 
            // tabLogs
            // 
            this.tabLogs.Controls.Add(this.tlpLogs);
            this.tabLogs.Location = new System.Drawing.Point(4, 24);
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogs.Size = new System.Drawing.Size(770, 494);
            this.tabLogs.TabIndex = 1;
            this.tabLogs.Text = "Logs";
            this.tabLogs.UseVisualStyleBackColor = true;
            // 
            // tlpLogs
            // 
            this.tlpLogs.ColumnCount = 2;
            this.tlpLogs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpLogs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLogs.Controls.Add(this.lsbxLogSelector, 0, 0);
            this.tlpLogs.Controls.Add(this.txtbxLogDisplay, 1, 0);
            this.tlpLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLogs.Location = new System.Drawing.Point(3, 3);
            this.tlpLogs.Name = "tlpLogs";
            this.tlpLogs.RowCount = 1;
            this.tlpLogs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLogs.Size = new System.Drawing.Size(764, 488);
            this.tlpLogs.TabIndex = 0;
            // 
            // lsbxLogSelector
            // 
            this.lsbxLogSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsbxLogSelector.FormattingEnabled = true;
            this.lsbxLogSelector.ItemHeight = 15;
            this.lsbxLogSelector.Location = new System.Drawing.Point(0, 3);
            this.lsbxLogSelector.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lsbxLogSelector.Name = "lsbxLogSelector";
            this.lsbxLogSelector.Size = new System.Drawing.Size(250, 485);
            this.lsbxLogSelector.TabIndex = 0;
            this.lsbxLogSelector.SelectedIndexChanged += new System.EventHandler(this.lsbxLogSelector_SelectedIndexChanged);
            // 
            // txtbxLogDisplay
            // 
            this.txtbxLogDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbxLogDisplay.Location = new System.Drawing.Point(253, 3);
            this.txtbxLogDisplay.Name = "txtbxLogDisplay";
            this.txtbxLogDisplay.ReadOnly = true;
            this.txtbxLogDisplay.Size = new System.Drawing.Size(508, 482);
            this.txtbxLogDisplay.TabIndex = 1;
            this.txtbxLogDisplay.Text = "";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 761);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.menustripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menustripMain;
            this.Name = "frmMain";
            this.Text = "SD3 Backup and Restore Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menustripMain.ResumeLayout(false);
            this.menustripMain.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpCommands.ResumeLayout(false);
            this.grpbxBackup.ResumeLayout(false);
            this.tlpBackupCommands.ResumeLayout(false);
            this.grpbxRestore.ResumeLayout(false);
            this.tlpRestoreCommands.ResumeLayout(false);
            this.grpbxOtherCommands.ResumeLayout(false);
            this.tlpOtherCommands.ResumeLayout(false);
            this.tlpNetworkConnectionDock.ResumeLayout(false);
            this.tlpNetworkConnectionDock.PerformLayout();
            this.grpbxTargetAddress.ResumeLayout(false);
            this.grpbxTargetAddress.PerformLayout();
            this.tcBottom.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabLogs.ResumeLayout(false);
            this.tlpLogs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menustripMain;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmiAbout;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.RichTextBox txtbxOutput;
        private System.Windows.Forms.Label lblOperationStatus;
        private System.Windows.Forms.TableLayoutPanel tlpCommands;
        private System.Windows.Forms.GroupBox grpbxBackup;
        private System.Windows.Forms.GroupBox grpbxRestore;
        private System.Windows.Forms.GroupBox grpbxOtherCommands;
        private System.Windows.Forms.GroupBox grpbxTargetAddress;
        private System.Windows.Forms.TextBox txtbxTargetAddress;
        private System.Windows.Forms.TableLayoutPanel tlpBackupCommands;
        private System.Windows.Forms.Button btnCreateFullBackup;
        private System.Windows.Forms.Button btnCreateLogBackup;
        private System.Windows.Forms.TableLayoutPanel tlpRestoreCommands;
        private System.Windows.Forms.Button btnRestoreBackup;
        private System.Windows.Forms.TableLayoutPanel tlpOtherCommands;
        private System.Windows.Forms.Button btnSynchronizeSystemTime;
        private System.Windows.Forms.Button btnRebootDrive;
        private System.Windows.Forms.Label lblContactInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmTools;
        private System.Windows.Forms.ToolStripMenuItem tsmiLocalNetworkInterfaceConfiguration;
        private System.Windows.Forms.TableLayoutPanel tlpNetworkConnectionDock;
        private System.Windows.Forms.Label lblSSHConnectionStatus;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TabControl tcBottom;
        private System.Windows.Forms.TabPage tabOutput;
        private System.Windows.Forms.TabPage tabLogs;
        private System.Windows.Forms.TableLayoutPanel tlpLogs;
        private System.Windows.Forms.ListBox lsbxLogSelector;
        private System.Windows.Forms.RichTextBox txtbxLogDisplay;
    }
}
