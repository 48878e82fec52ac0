namespace SD3BackupRestoreTool
{
    partial class frmTextEntry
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
            lblPrompt = new Label();
            txtbxEntry = new TextBox();
            btnSubmit = new Button();
            btnCancel = new Button();
            tlpLayout = new TableLayoutPanel();
            flpField = new FlowLayoutPanel();
            flpButtons = new FlowLayoutPanel();
            tlpLayout.SuspendLayout();
            flpField.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblPrompt
            // 
            lblPrompt.Anchor = AnchorStyles.Left;
            lblPrompt.AutoSize = true;
            lblPrompt.Location = new Point(2, 10);
            lblPrompt.Margin = new Padding(2, 3, 2, 0);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new Size(47, 13);
            lblPrompt.TabIndex = 0;
            lblPrompt.Text = "Prompt:";
            // 
            // txtbxEntry
            // 
            txtbxEntry.Location = new Point(53, 6);
            txtbxEntry.Margin = new Padding(2, 6, 2, 3);
            txtbxEntry.Name = "txtbxEntry";
            txtbxEntry.Size = new Size(142, 22);
            txtbxEntry.TabIndex = 1;
            // 
            // btnSubmit
            // 
            btnSubmit.DialogResult = DialogResult.OK;
            btnSubmit.Location = new Point(73, 3);
            btnSubmit.Margin = new Padding(2, 3, 2, 3);
            btnSubmit.Name = "btnSubmit";
            btnSubmit.Size = new Size(75, 23);
            btnSubmit.TabIndex = 2;
            btnSubmit.Text = "Submit";
            btnSubmit.UseVisualStyleBackColor = true;
            btnSubmit.Click += btnSubmit_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(152, 3);
            btnCancel.Margin = new Padding(2, 3, 2, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // tlpLayout
            // 
            tlpLayout.ColumnCount = 1;
            tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpLayout.Controls.Add(flpField, 0, 0);
            tlpLayout.Controls.Add(flpButtons, 0, 1);
            tlpLayout.Dock = DockStyle.Fill;
            tlpLayout.Location = new Point(0, 0);
            tlpLayout.Margin = new Padding(2, 3, 2, 3);
            tlpLayout.Name = "tlpLayout";
            tlpLayout.RowCount = 2;
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tlpLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpLayout.Size = new Size(229, 61);
            tlpLayout.TabIndex = 4;
            // 
            // flpField
            // 
            flpField.AutoScroll = true;
            flpField.Controls.Add(lblPrompt);
            flpField.Controls.Add(txtbxEntry);
            flpField.Dock = DockStyle.Fill;
            flpField.Location = new Point(0, 0);
            flpField.Margin = new Padding(0);
            flpField.Name = "flpField";
            flpField.Size = new Size(229, 32);
            flpField.TabIndex = 0;
            // 
            // flpButtons
            // 
            flpButtons.AutoScroll = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnSubmit);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.Location = new Point(0, 32);
            flpButtons.Margin = new Padding(0);
            flpButtons.Name = "flpButtons";
            flpButtons.RightToLeft = RightToLeft.Yes;
            flpButtons.Size = new Size(229, 29);
            flpButtons.TabIndex = 1;
            // 
            // frmTextEntry
            // 
            AcceptButton = btnSubmit;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(229, 61);
            ControlBox = false;
            Controls.Add(tlpLayout);
            Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            Margin = new Padding(2, 3, 2, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTextEntry";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Text Entry";
            tlpLayout.ResumeLayout(false);
            flpField.ResumeLayout(false);
            flpField.PerformLayout();
            flpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Label lblPrompt;
        private TextBox txtbxEntry;
        private Button btnSubmit;
        private Button btnCancel;
        private TableLayoutPanel tlpLayout;
        private FlowLayoutPanel flpField;
        private FlowLayoutPanel flpButtons;
    }
}
