namespace SD3BackupRestoreTool
{
    partial class frmLocalNetworkInterfaceConfiguration
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpbxLocalNetworkInterface;
        private System.Windows.Forms.TableLayoutPanel tlpLocalNetworkInterface;
        private System.Windows.Forms.TableLayoutPanel tlpNetworkConfiguration;
        private System.Windows.Forms.GroupBox grpbxCurrentNetworkConfiguration;
        private System.Windows.Forms.TableLayoutPanel tlpCurrentNetworkConfiguration;
        private System.Windows.Forms.DataGridView dgvCurrentNetworkConfiguration;
        private System.Windows.Forms.Button btnRefreshNetworkInterfaces;
        private System.Windows.Forms.GroupBox grpbxNewNetworkConfiguration;
        private System.Windows.Forms.TableLayoutPanel tlpNewNetworkConfiguration;
        private System.Windows.Forms.DataGridView dgvNewNetworkConfiguration;
        private System.Windows.Forms.Button btnApplyNetworkConfiguration;
        private System.Windows.Forms.ComboBox cmbxNetworkInterfaceSelector;
        private System.Windows.Forms.Label lblNetworkInterfaceConfigurationMessage;
        private System.Windows.Forms.RichTextBox txtbxNetworkInterfaceDescription;
        private System.Windows.Forms.Button btnOpenNetworkAndSharingCenter;
        private System.Windows.Forms.Button btnOpenNetworkConnections;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox grpbxSystemMenuShortcuts;
        private System.Windows.Forms.TableLayoutPanel tlpSystemMenuShortcuts;


        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpbxLocalNetworkInterface = new System.Windows.Forms.GroupBox();
            this.tlpLocalNetworkInterface = new System.Windows.Forms.TableLayoutPanel();
            this.tlpNetworkConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.grpbxCurrentNetworkConfiguration = new System.Windows.Forms.GroupBox();
            this.tlpCurrentNetworkConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.dgvCurrentNetworkConfiguration = new System.Windows.Forms.DataGridView();
            this.btnRefreshNetworkInterfaces = new System.Windows.Forms.Button();
            this.grpbxNewNetworkConfiguration = new System.Windows.Forms.GroupBox();
            this.tlpNewNetworkConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.dgvNewNetworkConfiguration = new System.Windows.Forms.DataGridView();
            this.btnApplyNetworkConfiguration = new System.Windows.Forms.Button();
            this.cmbxNetworkInterfaceSelector = new System.Windows.Forms.ComboBox();
            this.lblNetworkInterfaceConfigurationMessage = new System.Windows.Forms.Label();
            this.txtbxNetworkInterfaceDescription = new System.Windows.Forms.RichTextBox();
            this.btnOpenNetworkAndSharingCenter = new System.Windows.Forms.Button();
            this.btnOpenNetworkConnections = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.grpbxSystemMenuShortcuts = new System.Windows.Forms.GroupBox();
            this.tlpSystemMenuShortcuts = new System.Windows.Forms.TableLayoutPanel();
            this.grpbxLocalNetworkInterface.SuspendLayout();
            this.tlpLocalNetworkInterface.SuspendLayout();
            this.tlpNetworkConfiguration.SuspendLayout();
            this.grpbxCurrentNetworkConfiguration.SuspendLayout();
            this.tlpCurrentNetworkConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentNetworkConfiguration)).BeginInit();
            this.grpbxNewNetworkConfiguration.SuspendLayout();
            this.tlpNewNetworkConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewNetworkConfiguration)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.grpbxSystemMenuShortcuts.SuspendLayout();
            this.tlpSystemMenuShortcuts.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbxLocalNetworkInterface
            // 
            this.grpbxLocalNetworkInterface.Controls.Add(this.tlpLocalNetworkInterface);
            this.grpbxLocalNetworkInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxLocalNetworkInterface.Location = new System.Drawing.Point(3, 3);
            this.grpbxLocalNetworkInterface.Name = "grpbxLocalNetworkInterface";
            this.grpbxLocalNetworkInterface.Size = new System.Drawing.Size(678, 236);
            this.grpbxLocalNetworkInterface.TabIndex = 6;
            this.grpbxLocalNetworkInterface.TabStop = false;
            this.grpbxLocalNetworkInterface.Text = "Local Network Interface";
            // 
            // tlpLocalNetworkInterface
            // 
            this.tlpLocalNetworkInterface.ColumnCount = 1;
            this.tlpLocalNetworkInterface.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLocalNetworkInterface.Controls.Add(this.tlpNetworkConfiguration, 0, 2);
            this.tlpLocalNetworkInterface.Controls.Add(this.cmbxNetworkInterfaceSelector, 0, 0);
            this.tlpLocalNetworkInterface.Controls.Add(this.lblNetworkInterfaceConfigurationMessage, 0, 3);
            this.tlpLocalNetworkInterface.Controls.Add(this.txtbxNetworkInterfaceDescription, 0, 1);
            this.tlpLocalNetworkInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLocalNetworkInterface.Location = new System.Drawing.Point(3, 19);
            this.tlpLocalNetworkInterface.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLocalNetworkInterface.Name = "tlpLocalNetworkInterface";
            this.tlpLocalNetworkInterface.RowCount = 4;
            this.tlpLocalNetworkInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLocalNetworkInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpLocalNetworkInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpLocalNetworkInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLocalNetworkInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLocalNetworkInterface.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLocalNetworkInterface.Size = new System.Drawing.Size(672, 214);
            this.tlpLocalNetworkInterface.TabIndex = 2;
            // 
            // tlpNetworkConfiguration
            // 
            this.tlpNetworkConfiguration.ColumnCount = 2;
            this.tlpNetworkConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpNetworkConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpNetworkConfiguration.Controls.Add(this.grpbxCurrentNetworkConfiguration, 0, 0);
            this.tlpNetworkConfiguration.Controls.Add(this.grpbxNewNetworkConfiguration, 1, 0);
            this.tlpNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNetworkConfiguration.Location = new System.Drawing.Point(0, 54);
            this.tlpNetworkConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNetworkConfiguration.Name = "tlpNetworkConfiguration";
            this.tlpNetworkConfiguration.RowCount = 1;
            this.tlpNetworkConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNetworkConfiguration.Size = new System.Drawing.Size(672, 136);
            this.tlpNetworkConfiguration.TabIndex = 0;
            // 
            // grpbxCurrentNetworkConfiguration
            // 
            this.grpbxCurrentNetworkConfiguration.Controls.Add(this.tlpCurrentNetworkConfiguration);
            this.grpbxCurrentNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxCurrentNetworkConfiguration.Location = new System.Drawing.Point(3, 3);
            this.grpbxCurrentNetworkConfiguration.Name = "grpbxCurrentNetworkConfiguration";
            this.grpbxCurrentNetworkConfiguration.Size = new System.Drawing.Size(330, 130);
            this.grpbxCurrentNetworkConfiguration.TabIndex = 1;
            this.grpbxCurrentNetworkConfiguration.TabStop = false;
            this.grpbxCurrentNetworkConfiguration.Text = "Current Configuration";
            // 
            // tlpCurrentNetworkConfiguration
            // 
            this.tlpCurrentNetworkConfiguration.ColumnCount = 1;
            this.tlpCurrentNetworkConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCurrentNetworkConfiguration.Controls.Add(this.dgvCurrentNetworkConfiguration, 0, 0);
            this.tlpCurrentNetworkConfiguration.Controls.Add(this.btnRefreshNetworkInterfaces, 0, 1);
            this.tlpCurrentNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCurrentNetworkConfiguration.Location = new System.Drawing.Point(3, 19);
            this.tlpCurrentNetworkConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCurrentNetworkConfiguration.Name = "tlpCurrentNetworkConfiguration";
            this.tlpCurrentNetworkConfiguration.RowCount = 2;
            this.tlpCurrentNetworkConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCurrentNetworkConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpCurrentNetworkConfiguration.Size = new System.Drawing.Size(324, 108);
            this.tlpCurrentNetworkConfiguration.TabIndex = 0;
            // 
            // dgvCurrentNetworkConfiguration
            // 
            this.dgvCurrentNetworkConfiguration.AllowUserToAddRows = false;
            this.dgvCurrentNetworkConfiguration.AllowUserToDeleteRows = false;
            this.dgvCurrentNetworkConfiguration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurrentNetworkConfiguration.ColumnHeadersVisible = false;
            this.dgvCurrentNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurrentNetworkConfiguration.Location = new System.Drawing.Point(3, 3);
            this.dgvCurrentNetworkConfiguration.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.dgvCurrentNetworkConfiguration.Name = "dgvCurrentNetworkConfiguration";
            this.dgvCurrentNetworkConfiguration.ReadOnly = true;
            this.dgvCurrentNetworkConfiguration.RowHeadersVisible = false;
            this.dgvCurrentNetworkConfiguration.Size = new System.Drawing.Size(318, 78);
            this.dgvCurrentNetworkConfiguration.TabIndex = 0;
            // 
            // btnRefreshNetworkInterfaces
            // 
            this.btnRefreshNetworkInterfaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefreshNetworkInterfaces.Location = new System.Drawing.Point(0, 84);
            this.btnRefreshNetworkInterfaces.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btnRefreshNetworkInterfaces.Name = "btnRefreshNetworkInterfaces";
            this.btnRefreshNetworkInterfaces.Size = new System.Drawing.Size(324, 24);
            this.btnRefreshNetworkInterfaces.TabIndex = 6;
            this.btnRefreshNetworkInterfaces.Text = "Refresh";
            this.btnRefreshNetworkInterfaces.UseVisualStyleBackColor = true;
            this.btnRefreshNetworkInterfaces.Click += new System.EventHandler(this.btnRefreshNetworkInterfaces_Click);
            // 
            // grpbxNewNetworkConfiguration
            // 
            this.grpbxNewNetworkConfiguration.Controls.Add(this.tlpNewNetworkConfiguration);
            this.grpbxNewNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxNewNetworkConfiguration.Location = new System.Drawing.Point(339, 3);
            this.grpbxNewNetworkConfiguration.Name = "grpbxNewNetworkConfiguration";
            this.grpbxNewNetworkConfiguration.Size = new System.Drawing.Size(330, 130);
            this.grpbxNewNetworkConfiguration.TabIndex = 2;
            this.grpbxNewNetworkConfiguration.TabStop = false;
            this.grpbxNewNetworkConfiguration.Text = "New Configuration";
            // 
            // tlpNewNetworkConfiguration
            // 
            this.tlpNewNetworkConfiguration.ColumnCount = 1;
            this.tlpNewNetworkConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNewNetworkConfiguration.Controls.Add(this.dgvNewNetworkConfiguration, 0, 0);
            this.tlpNewNetworkConfiguration.Controls.Add(this.btnApplyNetworkConfiguration, 0, 1);
            this.tlpNewNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpNewNetworkConfiguration.Location = new System.Drawing.Point(3, 19);
            this.tlpNewNetworkConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.tlpNewNetworkConfiguration.Name = "tlpNewNetworkConfiguration";
            this.tlpNewNetworkConfiguration.RowCount = 2;
            this.tlpNewNetworkConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpNewNetworkConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpNewNetworkConfiguration.Size = new System.Drawing.Size(324, 108);
            this.tlpNewNetworkConfiguration.TabIndex = 0;
            // 
            // dgvNewNetworkConfiguration
            // 
            this.dgvNewNetworkConfiguration.AllowUserToAddRows = false;
            this.dgvNewNetworkConfiguration.AllowUserToDeleteRows = false;
            this.dgvNewNetworkConfiguration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNewNetworkConfiguration.ColumnHeadersVisible = false;
            this.dgvNewNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNewNetworkConfiguration.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvNewNetworkConfiguration.Location = new System.Drawing.Point(3, 3);
            this.dgvNewNetworkConfiguration.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.dgvNewNetworkConfiguration.Name = "dgvNewNetworkConfiguration";
            this.dgvNewNetworkConfiguration.RowHeadersVisible = false;
            this.dgvNewNetworkConfiguration.Size = new System.Drawing.Size(318, 78);
            this.dgvNewNetworkConfiguration.TabIndex = 0;
            this.dgvNewNetworkConfiguration.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNewNetworkConfiguration_CellValueChanged);
            this.dgvNewNetworkConfiguration.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvNewNetworkConfiguration_CurrentCellDirtyStateChanged);
            // 
            // btnApplyNetworkConfiguration
            // 
            this.btnApplyNetworkConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnApplyNetworkConfiguration.Location = new System.Drawing.Point(0, 84);
            this.btnApplyNetworkConfiguration.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.btnApplyNetworkConfiguration.Name = "btnApplyNetworkConfiguration";
            this.btnApplyNetworkConfiguration.Size = new System.Drawing.Size(324, 24);
            this.btnApplyNetworkConfiguration.TabIndex = 5;
            this.btnApplyNetworkConfiguration.Text = "Apply";
            this.btnApplyNetworkConfiguration.UseVisualStyleBackColor = true;
            this.btnApplyNetworkConfiguration.Click += new System.EventHandler(this.btnApplyNetworkConfiguration_Click);
            // 
            // cmbxNetworkInterfaceSelector
            // 
            this.cmbxNetworkInterfaceSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbxNetworkInterfaceSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxNetworkInterfaceSelector.FormattingEnabled = true;
            this.cmbxNetworkInterfaceSelector.Location = new System.Drawing.Point(3, 3);
            this.cmbxNetworkInterfaceSelector.Name = "cmbxNetworkInterfaceSelector";
            this.cmbxNetworkInterfaceSelector.Size = new System.Drawing.Size(666, 23);
            this.cmbxNetworkInterfaceSelector.TabIndex = 4;
            this.cmbxNetworkInterfaceSelector.SelectedIndexChanged += new System.EventHandler(this.cmbxNetworkInterfaceSelector_SelectedIndexChanged);
            // 
            // lblNetworkInterfaceConfigurationMessage
            // 
            this.lblNetworkInterfaceConfigurationMessage.AutoSize = true;
            this.lblNetworkInterfaceConfigurationMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNetworkInterfaceConfigurationMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetworkInterfaceConfigurationMessage.Location = new System.Drawing.Point(3, 190);
            this.lblNetworkInterfaceConfigurationMessage.Name = "lblNetworkInterfaceConfigurationMessage";
            this.lblNetworkInterfaceConfigurationMessage.Size = new System.Drawing.Size(666, 24);
            this.lblNetworkInterfaceConfigurationMessage.TabIndex = 5;
            this.lblNetworkInterfaceConfigurationMessage.Text = "Configuration message";
            this.lblNetworkInterfaceConfigurationMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtbxNetworkInterfaceDescription
            // 
            this.txtbxNetworkInterfaceDescription.BackColor = System.Drawing.Color.White;
            this.txtbxNetworkInterfaceDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtbxNetworkInterfaceDescription.Location = new System.Drawing.Point(3, 30);
            this.txtbxNetworkInterfaceDescription.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtbxNetworkInterfaceDescription.Name = "txtbxNetworkInterfaceDescription";
            this.txtbxNetworkInterfaceDescription.ReadOnly = true;
            this.txtbxNetworkInterfaceDescription.Size = new System.Drawing.Size(666, 24);
            this.txtbxNetworkInterfaceDescription.TabIndex = 6;
            this.txtbxNetworkInterfaceDescription.Text = "";
            // 
            // btnOpenNetworkAndSharingCenter
            // 
            this.btnOpenNetworkAndSharingCenter.Location = new System.Drawing.Point(3, 3);
            this.btnOpenNetworkAndSharingCenter.Name = "btnOpenNetworkAndSharingCenter";
            this.btnOpenNetworkAndSharingCenter.Size = new System.Drawing.Size(330, 24);
            this.btnOpenNetworkAndSharingCenter.TabIndex = 7;
            this.btnOpenNetworkAndSharingCenter.Text = "Open Network and Sharing Center";
            this.btnOpenNetworkAndSharingCenter.UseVisualStyleBackColor = true;
            this.btnOpenNetworkAndSharingCenter.Click += new System.EventHandler(this.btnOpenNetworkAndSharingCenter_Click);
            // 
            // btnOpenNetworkConnections
            // 
            this.btnOpenNetworkConnections.Location = new System.Drawing.Point(339, 3);
            this.btnOpenNetworkConnections.Name = "btnOpenNetworkConnections";
            this.btnOpenNetworkConnections.Size = new System.Drawing.Size(330, 24);
            this.btnOpenNetworkConnections.TabIndex = 8;
            this.btnOpenNetworkConnections.Text = "Open Network Connections";
            this.btnOpenNetworkConnections.UseVisualStyleBackColor = true;
            this.btnOpenNetworkConnections.Click += new System.EventHandler(this.btnOpenNetworkConnections_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.grpbxLocalNetworkInterface, 0, 0);
            this.tlpMain.Controls.Add(this.grpbxSystemMenuShortcuts, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlpMain.Size = new System.Drawing.Size(684, 300);
            this.tlpMain.TabIndex = 7;
            // 
            // grpbxSystemMenuShortcuts
            // 
            this.grpbxSystemMenuShortcuts.Controls.Add(this.tlpSystemMenuShortcuts);
            this.grpbxSystemMenuShortcuts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpbxSystemMenuShortcuts.Location = new System.Drawing.Point(3, 245);
            this.grpbxSystemMenuShortcuts.Name = "grpbxSystemMenuShortcuts";
            this.grpbxSystemMenuShortcuts.Size = new System.Drawing.Size(678, 52);
            this.grpbxSystemMenuShortcuts.TabIndex = 7;
            this.grpbxSystemMenuShortcuts.TabStop = false;
            this.grpbxSystemMenuShortcuts.Text = "System Menu Shortcuts";
            // 
            // tlpSystemMenuShortcuts
            // 
            this.tlpSystemMenuShortcuts.ColumnCount = 2;
            this.tlpSystemMenuShortcuts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSystemMenuShortcuts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSystemMenuShortcuts.Controls.Add(this.btnOpenNetworkAndSharingCenter, 0, 0);
            this.tlpSystemMenuShortcuts.Controls.Add(this.btnOpenNetworkConnections, 1, 0);
            this.tlpSystemMenuShortcuts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSystemMenuShortcuts.Location = new System.Drawing.Point(3, 19);
            this.tlpSystemMenuShortcuts.Name = "tlpSystemMenuShortcuts";
            this.tlpSystemMenuShortcuts.RowCount = 1;
            this.tlpSystemMenuShortcuts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSystemMenuShortcuts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSystemMenuShortcuts.Size = new System.Drawing.Size(672, 30);
            this.tlpSystemMenuShortcuts.TabIndex = 0;
            // 
            // frmLocalNetworkInterfaceConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 300);
            this.Controls.Add(this.tlpMain);
            this.Name = "frmLocalNetworkInterfaceConfiguration";
            this.Text = "Local Interface Configuration";
            this.grpbxLocalNetworkInterface.ResumeLayout(false);
            this.tlpLocalNetworkInterface.ResumeLayout(false);
            this.tlpLocalNetworkInterface.PerformLayout();
            this.tlpNetworkConfiguration.ResumeLayout(false);
            this.grpbxCurrentNetworkConfiguration.ResumeLayout(false);
            this.tlpCurrentNetworkConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrentNetworkConfiguration)).EndInit();
            this.grpbxNewNetworkConfiguration.ResumeLayout(false);
            this.tlpNewNetworkConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNewNetworkConfiguration)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.grpbxSystemMenuShortcuts.ResumeLayout(false);
            this.tlpSystemMenuShortcuts.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
