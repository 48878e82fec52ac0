namespace SD3BackupRestoreTool
{
    partial class frmAbout
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            tlpLayout = new TableLayoutPanel();
            picLogo = new PictureBox();
            lblProductName = new Label();
            lblVersion = new Label();
            btnOK = new Button();
            tlpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            SuspendLayout();
            // 
            // tlpLayout
            // 
            tlpLayout.ColumnCount = 1;
            tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpLayout.Controls.Add(picLogo, 0, 0);
            tlpLayout.Controls.Add(lblProductName, 0, 1);
            tlpLayout.Controls.Add(lblVersion, 0, 2);
            tlpLayout.Controls.Add(btnOK, 0, 3);
            tlpLayout.Dock = DockStyle.Fill;
            tlpLayout.Location = new Point(0, 0);
            tlpLayout.Name = "tlpLayout";
            tlpLayout.RowCount = 4;
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tlpLayout.Size = new Size(304, 181);
            tlpLayout.TabIndex = 0;
            // 
            // picLogo
            // 
            picLogo.Dock = DockStyle.Fill;
            picLogo.Image = Properties.Resources.soldario_logo;
            picLogo.Location = new Point(3, 3);
            picLogo.Name = "picLogo";
            picLogo.Size = new Size(298, 92);
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            picLogo.TabIndex = 0;
            picLogo.TabStop = false;
            // 
            // lblProductName
            // 
            lblProductName.Dock = DockStyle.Fill;
            lblProductName.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblProductName.Location = new Point(3, 98);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new Size(298, 24);
            lblProductName.TabIndex = 1;
            lblProductName.Text = "SD3 Backup and Restore Tool";
            lblProductName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            lblVersion.Dock = DockStyle.Fill;
            lblVersion.Location = new Point(3, 122);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(298, 24);
            lblVersion.TabIndex = 2;
            lblVersion.Text = "Version";
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.None;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(114, 150);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 26);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // frmAbout
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnOK;
            ClientSize = new Size(304, 181);
            Controls.Add(tlpLayout);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAbout";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
            tlpLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tlpLayout;
        private PictureBox picLogo;
        private Label lblProductName;
        private Label lblVersion;
        private Button btnOK;
    }
}
