namespace DebugAnalyzer
{
    partial class MainCliForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainCliForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sendCmdButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdSuffixComboBox = new System.Windows.Forms.ComboBox();
            this.txCmdTextBox = new System.Windows.Forms.TextBox();
            this.txCmdContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txClearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mainCliMaxLineTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.autoOpenCheckBox = new System.Windows.Forms.CheckBox();
            this.seperateSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.rxListBox = new System.Windows.Forms.ListBox();
            this.rxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rxCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rxClearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cliLineNoCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.txCmdContextMenuStrip.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.rxContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.txCmdTextBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.rxListBox);
            this.splitContainer1.Size = new System.Drawing.Size(877, 488);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.sendCmdButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmdSuffixComboBox);
            this.groupBox1.Location = new System.Drawing.Point(687, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(185, 98);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tx Settings";
            // 
            // sendCmdButton
            // 
            this.sendCmdButton.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sendCmdButton.Location = new System.Drawing.Point(10, 53);
            this.sendCmdButton.Name = "sendCmdButton";
            this.sendCmdButton.Size = new System.Drawing.Size(163, 34);
            this.sendCmdButton.TabIndex = 3;
            this.sendCmdButton.Text = "Send";
            this.sendCmdButton.UseVisualStyleBackColor = true;
            this.sendCmdButton.Click += new System.EventHandler(this.sendCmdButton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Suffix";
            // 
            // cmdSuffixComboBox
            // 
            this.cmdSuffixComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSuffixComboBox.FormattingEnabled = true;
            this.cmdSuffixComboBox.Items.AddRange(new object[] {
            "CR LF",
            "CR",
            "LF",
            "None"});
            this.cmdSuffixComboBox.Location = new System.Drawing.Point(63, 22);
            this.cmdSuffixComboBox.Name = "cmdSuffixComboBox";
            this.cmdSuffixComboBox.Size = new System.Drawing.Size(109, 20);
            this.cmdSuffixComboBox.TabIndex = 1;
            this.cmdSuffixComboBox.SelectedIndexChanged += new System.EventHandler(this.cmdSuffixComboBox_SelectedIndexChanged);
            // 
            // txCmdTextBox
            // 
            this.txCmdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txCmdTextBox.ContextMenuStrip = this.txCmdContextMenuStrip;
            this.txCmdTextBox.Enabled = false;
            this.txCmdTextBox.Font = new System.Drawing.Font("宋体", 10F);
            this.txCmdTextBox.Location = new System.Drawing.Point(3, 8);
            this.txCmdTextBox.Multiline = true;
            this.txCmdTextBox.Name = "txCmdTextBox";
            this.txCmdTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txCmdTextBox.Size = new System.Drawing.Size(678, 90);
            this.txCmdTextBox.TabIndex = 0;
            this.txCmdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxCmdTextBox_KeyDown);
            this.txCmdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxCmdTextBox_KeyPress);
            // 
            // txCmdContextMenuStrip
            // 
            this.txCmdContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txCopyToolStripMenuItem,
            this.txPasteToolStripMenuItem,
            this.txClearAllToolStripMenuItem});
            this.txCmdContextMenuStrip.Name = "txCmdContextMenuStrip";
            this.txCmdContextMenuStrip.Size = new System.Drawing.Size(119, 70);
            this.txCmdContextMenuStrip.Opened += new System.EventHandler(this.TxTextBox_Opened);
            // 
            // txCopyToolStripMenuItem
            // 
            this.txCopyToolStripMenuItem.Name = "txCopyToolStripMenuItem";
            this.txCopyToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.txCopyToolStripMenuItem.Text = "Copy";
            this.txCopyToolStripMenuItem.Click += new System.EventHandler(this.TxCopyToolStripMenuItem_Click);
            // 
            // txPasteToolStripMenuItem
            // 
            this.txPasteToolStripMenuItem.Name = "txPasteToolStripMenuItem";
            this.txPasteToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.txPasteToolStripMenuItem.Text = "Paste";
            this.txPasteToolStripMenuItem.Click += new System.EventHandler(this.TxPasteToolStripMenuItem_Click);
            // 
            // txClearAllToolStripMenuItem
            // 
            this.txClearAllToolStripMenuItem.Name = "txClearAllToolStripMenuItem";
            this.txClearAllToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.txClearAllToolStripMenuItem.Text = "Clear All";
            this.txClearAllToolStripMenuItem.Click += new System.EventHandler(this.TxClearAllToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cliLineNoCheckBox);
            this.groupBox2.Controls.Add(this.mainCliMaxLineTextBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.autoOpenCheckBox);
            this.groupBox2.Controls.Add(this.seperateSaveCheckBox);
            this.groupBox2.Location = new System.Drawing.Point(687, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 370);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rx Settings";
            // 
            // mainCliMaxLineTextBox
            // 
            this.mainCliMaxLineTextBox.Location = new System.Drawing.Point(4, 331);
            this.mainCliMaxLineTextBox.MaxLength = 7;
            this.mainCliMaxLineTextBox.Name = "mainCliMaxLineTextBox";
            this.mainCliMaxLineTextBox.Size = new System.Drawing.Size(168, 21);
            this.mainCliMaxLineTextBox.TabIndex = 4;
            this.mainCliMaxLineTextBox.Text = "10000";
            this.mainCliMaxLineTextBox.TextChanged += new System.EventHandler(this.mainCliTextBox_TextChanged);
            this.mainCliMaxLineTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainCLIMaxLineTextBox_KeyPress);
            this.mainCliMaxLineTextBox.LostFocus += new System.EventHandler(this.MainCLIMaxLineTextBox_LostFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 306);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(173, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "Max Display Rows(1-1000000):";
            // 
            // autoOpenCheckBox
            // 
            this.autoOpenCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoOpenCheckBox.AutoSize = true;
            this.autoOpenCheckBox.Location = new System.Drawing.Point(15, 28);
            this.autoOpenCheckBox.Name = "autoOpenCheckBox";
            this.autoOpenCheckBox.Size = new System.Drawing.Size(162, 16);
            this.autoOpenCheckBox.TabIndex = 1;
            this.autoOpenCheckBox.Text = "Auto Open Cmd Line Form";
            this.autoOpenCheckBox.UseVisualStyleBackColor = true;
            this.autoOpenCheckBox.CheckedChanged += new System.EventHandler(this.autoOpenCheckBox_CheckedChanged);
            // 
            // seperateSaveCheckBox
            // 
            this.seperateSaveCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.seperateSaveCheckBox.AutoSize = true;
            this.seperateSaveCheckBox.Location = new System.Drawing.Point(15, 59);
            this.seperateSaveCheckBox.Name = "seperateSaveCheckBox";
            this.seperateSaveCheckBox.Size = new System.Drawing.Size(162, 16);
            this.seperateSaveCheckBox.TabIndex = 2;
            this.seperateSaveCheckBox.Text = "Log Save as _extra .log";
            this.seperateSaveCheckBox.UseVisualStyleBackColor = true;
            this.seperateSaveCheckBox.CheckedChanged += new System.EventHandler(this.seperateSaveCheckBox_CheckedChanged);
            // 
            // rxListBox
            // 
            this.rxListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rxListBox.ContextMenuStrip = this.rxContextMenuStrip;
            this.rxListBox.Font = new System.Drawing.Font("宋体", 10F);
            this.rxListBox.FormattingEnabled = true;
            this.rxListBox.HorizontalScrollbar = true;
            this.rxListBox.Location = new System.Drawing.Point(0, 5);
            this.rxListBox.Name = "rxListBox";
            this.rxListBox.ScrollAlwaysVisible = true;
            this.rxListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.rxListBox.Size = new System.Drawing.Size(681, 368);
            this.rxListBox.TabIndex = 0;
            this.rxListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RxListBox_KeyDown);
            // 
            // rxContextMenuStrip
            // 
            this.rxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rxCopyToolStripMenuItem,
            this.rxClearAllToolStripMenuItem});
            this.rxContextMenuStrip.Name = "rxContextMenuStrip";
            this.rxContextMenuStrip.Size = new System.Drawing.Size(119, 48);
            this.rxContextMenuStrip.Opened += new System.EventHandler(this.RxListBox_Opened);
            // 
            // rxCopyToolStripMenuItem
            // 
            this.rxCopyToolStripMenuItem.Name = "rxCopyToolStripMenuItem";
            this.rxCopyToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.rxCopyToolStripMenuItem.Text = "Copy";
            this.rxCopyToolStripMenuItem.Click += new System.EventHandler(this.RxCopyToolStripMenuItem_Click);
            // 
            // rxClearAllToolStripMenuItem
            // 
            this.rxClearAllToolStripMenuItem.Name = "rxClearAllToolStripMenuItem";
            this.rxClearAllToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.rxClearAllToolStripMenuItem.Text = "Clear All";
            this.rxClearAllToolStripMenuItem.Click += new System.EventHandler(this.RxClearAllToolStripMenuItem_Click);
            // 
            // cliLineNoCheckBox
            // 
            this.cliLineNoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cliLineNoCheckBox.AutoSize = true;
            this.cliLineNoCheckBox.Location = new System.Drawing.Point(15, 90);
            this.cliLineNoCheckBox.Name = "cliLineNoCheckBox";
            this.cliLineNoCheckBox.Size = new System.Drawing.Size(90, 16);
            this.cliLineNoCheckBox.TabIndex = 5;
            this.cliLineNoCheckBox.Text = "Line Number";
            this.cliLineNoCheckBox.UseVisualStyleBackColor = true;
            this.cliLineNoCheckBox.CheckedChanged += new System.EventHandler(this.cliLineNoCheckBox_CheckedChanged);
            // 
            // MainCliForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 488);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainCliForm";
            this.Text = "Command Line";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainCLIForm_Closing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.txCmdContextMenuStrip.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.rxContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txCmdTextBox;
        private System.Windows.Forms.ListBox rxListBox;
        private System.Windows.Forms.ContextMenuStrip txCmdContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem txCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem txPasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem txClearAllToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip rxContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem rxCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rxClearAllToolStripMenuItem;
        private System.Windows.Forms.CheckBox autoOpenCheckBox;
        private System.Windows.Forms.CheckBox seperateSaveCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmdSuffixComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button sendCmdButton;
        private System.Windows.Forms.TextBox mainCliMaxLineTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cliLineNoCheckBox;
    }
}
