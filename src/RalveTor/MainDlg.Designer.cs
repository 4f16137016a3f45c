namespace RalveTor
{
    partial class MainDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDlg));
            this.ExitButton = new System.Windows.Forms.Button();
            this.SettingsButton = new System.Windows.Forms.Button();
            this.decodeFromSerialRadioButton = new System.Windows.Forms.RadioButton();
            this.decodeFromFileRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox_DecoderInput = new System.Windows.Forms.GroupBox();
            this.decodeFromUsbRadioButton = new System.Windows.Forms.RadioButton();
            this.StartButton = new System.Windows.Forms.Button();
            this.SaveTraceButton = new System.Windows.Forms.Button();
            this.ClearTraceButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.VersionTextBox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.realtimeDecodeCheckBox = new System.Windows.Forms.CheckBox();
            this.LoadLogButton = new System.Windows.Forms.Button();
            this.autoScrollCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtBox_Filter_Keyword = new System.Windows.Forms.TextBox();
            this.button_Filter = new System.Windows.Forms.Button();
            this.ListBoxsplitContainer = new System.Windows.Forms.SplitContainer();
            this.ARMOutputListBox = new System.Windows.Forms.ListBox();
            this.DSPOutputListBox = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_LArrow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_MidArrow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_RArrow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_RightLeft = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_UpDown = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Text1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ReadSpeed = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Text2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_DecodeSpeed = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Split7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Text3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_DataToBeDecoded = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.IxtanexLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.showErrorsCheckBox = new System.Windows.Forms.CheckBox();
            this.decodedFileCheckBox = new System.Windows.Forms.CheckBox();
            this.showLogsCheckBox = new System.Windows.Forms.CheckBox();
            this.timeStampCheckBox = new System.Windows.Forms.CheckBox();
            this.rawFilecheckBox = new System.Windows.Forms.CheckBox();
            this.lineNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox_DecoderOutput = new System.Windows.Forms.GroupBox();
            this.ellisysInjectionCheckBox = new System.Windows.Forms.CheckBox();
            this.snoopCheckBox = new System.Windows.Forms.CheckBox();
            this.internalTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.seqNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MPortComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox_DecoderInput.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListBoxsplitContainer)).BeginInit();
            this.ListBoxsplitContainer.Panel1.SuspendLayout();
            this.ListBoxsplitContainer.Panel2.SuspendLayout();
            this.ListBoxsplitContainer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxtanexLogoPictureBox)).BeginInit();
            this.groupBox_DecoderOutput.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.AllowDrop = true;
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ExitButton.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExitButton.Location = new System.Drawing.Point(887, 155);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(80, 28);
            this.ExitButton.TabIndex = 2;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // SettingsButton
            // 
            this.SettingsButton.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettingsButton.Location = new System.Drawing.Point(789, 155);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new System.Drawing.Size(80, 28);
            this.SettingsButton.TabIndex = 5;
            this.SettingsButton.Text = "Settings";
            this.SettingsButton.UseVisualStyleBackColor = true;
            this.SettingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
            // 
            // decodeFromSerialRadioButton
            // 
            this.decodeFromSerialRadioButton.AutoSize = true;
            this.decodeFromSerialRadioButton.Location = new System.Drawing.Point(5, 16);
            this.decodeFromSerialRadioButton.Name = "decodeFromSerialRadioButton";
            this.decodeFromSerialRadioButton.Size = new System.Drawing.Size(125, 18);
            this.decodeFromSerialRadioButton.TabIndex = 7;
            this.decodeFromSerialRadioButton.TabStop = true;
            this.decodeFromSerialRadioButton.Text = "Decode From Serial";
            this.decodeFromSerialRadioButton.UseVisualStyleBackColor = true;
            // 
            // decodeFromFileRadioButton
            // 
            this.decodeFromFileRadioButton.AutoSize = true;
            this.decodeFromFileRadioButton.Location = new System.Drawing.Point(5, 55);
            this.decodeFromFileRadioButton.Name = "decodeFromFileRadioButton";
            this.decodeFromFileRadioButton.Size = new System.Drawing.Size(114, 18);
            this.decodeFromFileRadioButton.TabIndex = 8;
            this.decodeFromFileRadioButton.TabStop = true;
            this.decodeFromFileRadioButton.Text = "Decode From File";
            this.decodeFromFileRadioButton.UseVisualStyleBackColor = true;
            this.decodeFromFileRadioButton.CheckedChanged += new System.EventHandler(this.decodeFromFileRadioButton_CheckedChanged);
            // 
            // groupBox_DecoderInput
            // 
            this.groupBox_DecoderInput.Controls.Add(this.decodeFromUsbRadioButton);
            this.groupBox_DecoderInput.Controls.Add(this.decodeFromFileRadioButton);
            this.groupBox_DecoderInput.Controls.Add(this.decodeFromSerialRadioButton);
            this.groupBox_DecoderInput.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_DecoderInput.Location = new System.Drawing.Point(99, 55);
            this.groupBox_DecoderInput.Name = "groupBox_DecoderInput";
            this.groupBox_DecoderInput.Size = new System.Drawing.Size(132, 76);
            this.groupBox_DecoderInput.TabIndex = 9;
            this.groupBox_DecoderInput.TabStop = false;
            this.groupBox_DecoderInput.Text = "Decoder Input";
            // 
            // decodeFromUsbRadioButton
            // 
            this.decodeFromUsbRadioButton.AutoSize = true;
            this.decodeFromUsbRadioButton.Location = new System.Drawing.Point(5, 35);
            this.decodeFromUsbRadioButton.Name = "decodeFromUsbRadioButton";
            this.decodeFromUsbRadioButton.Size = new System.Drawing.Size(117, 18);
            this.decodeFromUsbRadioButton.TabIndex = 9;
            this.decodeFromUsbRadioButton.TabStop = true;
            this.decodeFromUsbRadioButton.Text = "Decode From USB";
            this.decodeFromUsbRadioButton.UseVisualStyleBackColor = true;
            // 
            // StartButton
            // 
            this.StartButton.Font = new System.Drawing.Font("Cambria", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartButton.Location = new System.Drawing.Point(13, 103);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(80, 25);
            this.StartButton.TabIndex = 12;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // SaveTraceButton
            // 
            this.SaveTraceButton.Location = new System.Drawing.Point(3, 45);
            this.SaveTraceButton.Name = "SaveTraceButton";
            this.SaveTraceButton.Size = new System.Drawing.Size(51, 24);
            this.SaveTraceButton.TabIndex = 14;
            this.SaveTraceButton.Text = "Save";
            this.SaveTraceButton.UseVisualStyleBackColor = true;
            this.SaveTraceButton.Click += new System.EventHandler(this.SaveTraceButton_Click);
            // 
            // ClearTraceButton
            // 
            this.ClearTraceButton.Location = new System.Drawing.Point(109, 45);
            this.ClearTraceButton.Name = "ClearTraceButton";
            this.ClearTraceButton.Size = new System.Drawing.Size(51, 24);
            this.ClearTraceButton.TabIndex = 15;
            this.ClearTraceButton.Text = "Clear";
            this.ClearTraceButton.UseVisualStyleBackColor = true;
            this.ClearTraceButton.Click += new System.EventHandler(this.ClearTraceButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.VersionTextBox);
            this.groupBox1.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(13, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(959, 44);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Version Control";
            // 
            // VersionTextBox
            // 
            this.VersionTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.VersionTextBox.Location = new System.Drawing.Point(7, 16);
            this.VersionTextBox.Name = "VersionTextBox";
            this.VersionTextBox.ReadOnly = true;
            this.VersionTextBox.ShortcutsEnabled = false;
            this.VersionTextBox.Size = new System.Drawing.Size(947, 22);
            this.VersionTextBox.TabIndex = 0;
            this.VersionTextBox.TabStop = false;
            this.VersionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.realtimeDecodeCheckBox);
            this.groupBox4.Controls.Add(this.LoadLogButton);
            this.groupBox4.Controls.Add(this.autoScrollCheckBox);
            this.groupBox4.Controls.Add(this.ClearTraceButton);
            this.groupBox4.Controls.Add(this.SaveTraceButton);
            this.groupBox4.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(807, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(164, 75);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Log";
            // 
            // realtimeDecodeCheckBox
            // 
            this.realtimeDecodeCheckBox.AutoSize = true;
            this.realtimeDecodeCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.realtimeDecodeCheckBox.Location = new System.Drawing.Point(81, 21);
            this.realtimeDecodeCheckBox.Name = "realtimeDecodeCheckBox";
            this.realtimeDecodeCheckBox.Size = new System.Drawing.Size(81, 18);
            this.realtimeDecodeCheckBox.TabIndex = 17;
            this.realtimeDecodeCheckBox.Text = "RT Decode";
            this.realtimeDecodeCheckBox.UseVisualStyleBackColor = true;
            this.realtimeDecodeCheckBox.CheckedChanged += new System.EventHandler(this.RealtimeDecodeCheckBox_CheckedChanged);
            // 
            // LoadLogButton
            // 
            this.LoadLogButton.Enabled = false;
            this.LoadLogButton.Location = new System.Drawing.Point(56, 45);
            this.LoadLogButton.Name = "LoadLogButton";
            this.LoadLogButton.Size = new System.Drawing.Size(51, 24);
            this.LoadLogButton.TabIndex = 16;
            this.LoadLogButton.Text = "Load";
            this.LoadLogButton.UseVisualStyleBackColor = true;
            // 
            // autoScrollCheckBox
            // 
            this.autoScrollCheckBox.AutoSize = true;
            this.autoScrollCheckBox.Location = new System.Drawing.Point(4, 21);
            this.autoScrollCheckBox.Name = "autoScrollCheckBox";
            this.autoScrollCheckBox.Size = new System.Drawing.Size(81, 18);
            this.autoScrollCheckBox.TabIndex = 0;
            this.autoScrollCheckBox.Text = "Auto Scroll";
            this.autoScrollCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtBox_Filter_Keyword);
            this.groupBox6.Controls.Add(this.button_Filter);
            this.groupBox6.Location = new System.Drawing.Point(9, 141);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(774, 47);
            this.groupBox6.TabIndex = 19;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Log Filter";
            // 
            // txtBox_Filter_Keyword
            // 
            this.txtBox_Filter_Keyword.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txtBox_Filter_Keyword.Font = new System.Drawing.Font("Cambria", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBox_Filter_Keyword.Location = new System.Drawing.Point(96, 16);
            this.txtBox_Filter_Keyword.Name = "txtBox_Filter_Keyword";
            this.txtBox_Filter_Keyword.Size = new System.Drawing.Size(672, 24);
            this.txtBox_Filter_Keyword.TabIndex = 15;
            this.txtBox_Filter_Keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_Filter_Keyword_KeyDown);
            // 
            // button_Filter
            // 
            this.button_Filter.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Filter.Location = new System.Drawing.Point(4, 16);
            this.button_Filter.Name = "button_Filter";
            this.button_Filter.Size = new System.Drawing.Size(80, 24);
            this.button_Filter.TabIndex = 14;
            this.button_Filter.Text = "Filter";
            this.button_Filter.UseVisualStyleBackColor = true;
            this.button_Filter.Click += new System.EventHandler(this.btn_Filter_keyword_Click);
            // 
            // ListBoxsplitContainer
            // 
            this.ListBoxsplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ListBoxsplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.ListBoxsplitContainer.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListBoxsplitContainer.Location = new System.Drawing.Point(9, 199);
            this.ListBoxsplitContainer.Name = "ListBoxsplitContainer";
            // 
            // ListBoxsplitContainer.Panel1
            // 
            this.ListBoxsplitContainer.Panel1.Controls.Add(this.ARMOutputListBox);
            this.ListBoxsplitContainer.Panel1MinSize = 0;
            // 
            // ListBoxsplitContainer.Panel2
            // 
            this.ListBoxsplitContainer.Panel2.Controls.Add(this.DSPOutputListBox);
            this.ListBoxsplitContainer.Panel2MinSize = 0;
            this.ListBoxsplitContainer.Size = new System.Drawing.Size(1114, 408);
            this.ListBoxsplitContainer.SplitterDistance = 547;
            this.ListBoxsplitContainer.SplitterIncrement = 4;
            this.ListBoxsplitContainer.SplitterWidth = 5;
            this.ListBoxsplitContainer.TabIndex = 23;
            this.ListBoxsplitContainer.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.ListBoxsplitContainer_SplitterMoving);
            // 
            // ARMOutputListBox
            // 
            this.ARMOutputListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ARMOutputListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            this.ARMOutputListBox.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ARMOutputListBox.HorizontalExtent = 4500;
            this.ARMOutputListBox.HorizontalScrollbar = true;
            this.ARMOutputListBox.ItemHeight = 18;
            this.ARMOutputListBox.Location = new System.Drawing.Point(0, 0);
            this.ARMOutputListBox.MaximumSize = new System.Drawing.Size(2692, 1615);
            this.ARMOutputListBox.Name = "ARMOutputListBox";
            this.ARMOutputListBox.ScrollAlwaysVisible = true;
            this.ARMOutputListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ARMOutputListBox.Size = new System.Drawing.Size(547, 400);
            this.ARMOutputListBox.TabIndex = 4;
            this.ARMOutputListBox.TabStop = false;
            this.ARMOutputListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ARMOutputListBox_DrawItem);
            this.ARMOutputListBox.SelectedIndexChanged += new System.EventHandler(this.ARMOutputListBox_SelectedIndexChanged);
            this.ARMOutputListBox.DoubleClick += new System.EventHandler(this.ARMOutputListBox_DoubleClick);
            this.ARMOutputListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ARMOutputListBox_KeyDown);
            // 
            // DSPOutputListBox
            // 
            this.DSPOutputListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DSPOutputListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            this.DSPOutputListBox.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DSPOutputListBox.HorizontalExtent = 4500;
            this.DSPOutputListBox.HorizontalScrollbar = true;
            this.DSPOutputListBox.ItemHeight = 18;
            this.DSPOutputListBox.Location = new System.Drawing.Point(0, 0);
            this.DSPOutputListBox.MaximumSize = new System.Drawing.Size(2692, 1615);
            this.DSPOutputListBox.Name = "DSPOutputListBox";
            this.DSPOutputListBox.ScrollAlwaysVisible = true;
            this.DSPOutputListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.DSPOutputListBox.Size = new System.Drawing.Size(521, 400);
            this.DSPOutputListBox.TabIndex = 4;
            this.DSPOutputListBox.TabStop = false;
            this.DSPOutputListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DSPOutputListBox_DrawItem);
            this.DSPOutputListBox.DoubleClick += new System.EventHandler(this.DSPOutputListBox_DoubleClick);
            this.DSPOutputListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DSPOutputListBox_KeyDown);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AllowMerge = false;
            this.statusStrip1.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_LArrow,
            this.toolStripStatusLabel_Split,
            this.toolStripStatusLabel_MidArrow,
            this.toolStripStatusLabel_Split2,
            this.toolStripStatusLabel_RArrow,
            this.toolStripStatusLabel_Split3,
            this.toolStripStatusLabel_RightLeft,
            this.toolStripStatusLabel_Split4,
            this.toolStripStatusLabel_UpDown,
            this.toolStripStatusLabel_status,
            this.toolStripStatusLabel_Split5,
            this.toolStripStatusLabel_Text1,
            this.toolStripStatusLabel_ReadSpeed,
            this.toolStripStatusLabel_Split6,
            this.toolStripStatusLabel_Text2,
            this.toolStripStatusLabel_DecodeSpeed,
            this.toolStripStatusLabel_Split7,
            this.toolStripStatusLabel_Text3,
            this.toolStripStatusLabel_DataToBeDecoded});
            this.statusStrip1.Location = new System.Drawing.Point(0, 610);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 15, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1134, 22);
            this.statusStrip1.TabIndex = 24;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_LArrow
            // 
            this.toolStripStatusLabel_LArrow.AutoToolTip = true;
            this.toolStripStatusLabel_LArrow.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_LArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_LArrow.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel_LArrow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel_LArrow.Image")));
            this.toolStripStatusLabel_LArrow.Margin = new System.Windows.Forms.Padding(9, 3, 0, 2);
            this.toolStripStatusLabel_LArrow.Name = "toolStripStatusLabel_LArrow";
            this.toolStripStatusLabel_LArrow.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel_LArrow.ToolTipText = "Fold to left";
            this.toolStripStatusLabel_LArrow.Click += new System.EventHandler(this.toolStripStatusLabel_LArrow_Click);
            this.toolStripStatusLabel_LArrow.MouseEnter += new System.EventHandler(this.toolStripStatusLabel_LArrow_MouseEnter);
            this.toolStripStatusLabel_LArrow.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_LArrow_MouseLeave);
            // 
            // toolStripStatusLabel_Split
            // 
            this.toolStripStatusLabel_Split.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel_Split.Name = "toolStripStatusLabel_Split";
            this.toolStripStatusLabel_Split.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_MidArrow
            // 
            this.toolStripStatusLabel_MidArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_MidArrow.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel_MidArrow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel_MidArrow.Image")));
            this.toolStripStatusLabel_MidArrow.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel_MidArrow.Name = "toolStripStatusLabel_MidArrow";
            this.toolStripStatusLabel_MidArrow.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel_MidArrow.ToolTipText = "No flod";
            this.toolStripStatusLabel_MidArrow.Click += new System.EventHandler(this.toolStripStatusLabel_MidArrow_Click);
            this.toolStripStatusLabel_MidArrow.MouseEnter += new System.EventHandler(this.toolStripStatusLabel_MidArrow_MouseEnter);
            this.toolStripStatusLabel_MidArrow.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_MidArrow_MouseLeave);
            // 
            // toolStripStatusLabel_Split2
            // 
            this.toolStripStatusLabel_Split2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split2.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel_Split2.Name = "toolStripStatusLabel_Split2";
            this.toolStripStatusLabel_Split2.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_RArrow
            // 
            this.toolStripStatusLabel_RArrow.AutoToolTip = true;
            this.toolStripStatusLabel_RArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_RArrow.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel_RArrow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel_RArrow.Image")));
            this.toolStripStatusLabel_RArrow.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel_RArrow.Name = "toolStripStatusLabel_RArrow";
            this.toolStripStatusLabel_RArrow.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel_RArrow.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel_RArrow.ToolTipText = "Fold to right";
            this.toolStripStatusLabel_RArrow.Click += new System.EventHandler(this.toolStripStatusLabel_RArrow_Click);
            this.toolStripStatusLabel_RArrow.MouseEnter += new System.EventHandler(this.toolStripStatusLabel_RArrow_MouseEnter);
            this.toolStripStatusLabel_RArrow.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_RArrow_MouseLeave);
            // 
            // toolStripStatusLabel_Split3
            // 
            this.toolStripStatusLabel_Split3.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split3.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabel_Split3.Name = "toolStripStatusLabel_Split3";
            this.toolStripStatusLabel_Split3.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_RightLeft
            // 
            this.toolStripStatusLabel_RightLeft.AutoToolTip = true;
            this.toolStripStatusLabel_RightLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_RightLeft.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel_RightLeft.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel_RightLeft.Image")));
            this.toolStripStatusLabel_RightLeft.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabel_RightLeft.Name = "toolStripStatusLabel_RightLeft";
            this.toolStripStatusLabel_RightLeft.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel_RightLeft.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel_RightLeft.ToolTipText = "Right-Left split";
            this.toolStripStatusLabel_RightLeft.Click += new System.EventHandler(this.toolStripStatusLabel_RightLeft_Click);
            this.toolStripStatusLabel_RightLeft.MouseEnter += new System.EventHandler(this.toolStripStatusLabel_RightLeft_MouseEnter);
            this.toolStripStatusLabel_RightLeft.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_RightLeft_MouseLeave);
            // 
            // toolStripStatusLabel_Split4
            // 
            this.toolStripStatusLabel_Split4.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split4.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel_Split4.Name = "toolStripStatusLabel_Split4";
            this.toolStripStatusLabel_Split4.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_UpDown
            // 
            this.toolStripStatusLabel_UpDown.AutoToolTip = true;
            this.toolStripStatusLabel_UpDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel_UpDown.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel_UpDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel_UpDown.Image")));
            this.toolStripStatusLabel_UpDown.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.toolStripStatusLabel_UpDown.Name = "toolStripStatusLabel_UpDown";
            this.toolStripStatusLabel_UpDown.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel_UpDown.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel_UpDown.ToolTipText = "Up-Down split";
            this.toolStripStatusLabel_UpDown.Click += new System.EventHandler(this.toolStripStatusLabel_UpDown_Click);
            this.toolStripStatusLabel_UpDown.MouseEnter += new System.EventHandler(this.toolStripStatusLabel_UpDown_MouseEnter);
            this.toolStripStatusLabel_UpDown.MouseLeave += new System.EventHandler(this.toolStripStatusLabel_UpDown_MouseLeave);
            // 
            // toolStripStatusLabel_status
            // 
            this.toolStripStatusLabel_status.AutoSize = false;
            this.toolStripStatusLabel_status.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel_status.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabel_status.Name = "toolStripStatusLabel_status";
            this.toolStripStatusLabel_status.Size = new System.Drawing.Size(104, 17);
            this.toolStripStatusLabel_status.Text = "ARM and DSP";
            // 
            // toolStripStatusLabel_Split5
            // 
            this.toolStripStatusLabel_Split5.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split5.Name = "toolStripStatusLabel_Split5";
            this.toolStripStatusLabel_Split5.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_Text1
            // 
            this.toolStripStatusLabel_Text1.Name = "toolStripStatusLabel_Text1";
            this.toolStripStatusLabel_Text1.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatusLabel_Text1.Text = "Read Speed:";
            // 
            // toolStripStatusLabel_ReadSpeed
            // 
            this.toolStripStatusLabel_ReadSpeed.Name = "toolStripStatusLabel_ReadSpeed";
            this.toolStripStatusLabel_ReadSpeed.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabel_ReadSpeed.Text = "0 KB/s";
            // 
            // toolStripStatusLabel_Split6
            // 
            this.toolStripStatusLabel_Split6.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split6.Name = "toolStripStatusLabel_Split6";
            this.toolStripStatusLabel_Split6.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_Text2
            // 
            this.toolStripStatusLabel_Text2.Name = "toolStripStatusLabel_Text2";
            this.toolStripStatusLabel_Text2.Size = new System.Drawing.Size(83, 17);
            this.toolStripStatusLabel_Text2.Text = "Decode Speed:";
            // 
            // toolStripStatusLabel_DecodeSpeed
            // 
            this.toolStripStatusLabel_DecodeSpeed.Name = "toolStripStatusLabel_DecodeSpeed";
            this.toolStripStatusLabel_DecodeSpeed.Size = new System.Drawing.Size(43, 17);
            this.toolStripStatusLabel_DecodeSpeed.Text = "0 KB/s";
            // 
            // toolStripStatusLabel_Split7
            // 
            this.toolStripStatusLabel_Split7.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel_Split7.Name = "toolStripStatusLabel_Split7";
            this.toolStripStatusLabel_Split7.Size = new System.Drawing.Size(4, 17);
            // 
            // toolStripStatusLabel_Text3
            // 
            this.toolStripStatusLabel_Text3.Name = "toolStripStatusLabel_Text3";
            this.toolStripStatusLabel_Text3.Size = new System.Drawing.Size(110, 17);
            this.toolStripStatusLabel_Text3.Text = "Data to be decoded:";
            // 
            // toolStripStatusLabel_DataToBeDecoded
            // 
            this.toolStripStatusLabel_DataToBeDecoded.Name = "toolStripStatusLabel_DataToBeDecoded";
            this.toolStripStatusLabel_DataToBeDecoded.Size = new System.Drawing.Size(32, 17);
            this.toolStripStatusLabel_DataToBeDecoded.Text = "0 KB";
            // 
            // IxtanexLogoPictureBox
            // 
            this.IxtanexLogoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("IxtanexLogoPictureBox.Image")));
            this.IxtanexLogoPictureBox.Location = new System.Drawing.Point(976, 9);
            this.IxtanexLogoPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.IxtanexLogoPictureBox.Name = "IxtanexLogoPictureBox";
            this.IxtanexLogoPictureBox.Size = new System.Drawing.Size(158, 158);
            this.IxtanexLogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.IxtanexLogoPictureBox.TabIndex = 18;
            this.IxtanexLogoPictureBox.TabStop = false;
            this.IxtanexLogoPictureBox.Click += new System.EventHandler(this.IxtanexLogoPictureBox_Click);
            // 
            // showErrorsCheckBox
            // 
            this.showErrorsCheckBox.AutoSize = true;
            this.showErrorsCheckBox.Location = new System.Drawing.Point(448, 21);
            this.showErrorsCheckBox.Name = "showErrorsCheckBox";
            this.showErrorsCheckBox.Size = new System.Drawing.Size(90, 18);
            this.showErrorsCheckBox.TabIndex = 0;
            this.showErrorsCheckBox.Text = "Show Errors";
            this.showErrorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // decodedFileCheckBox
            // 
            this.decodedFileCheckBox.AutoSize = true;
            this.decodedFileCheckBox.Location = new System.Drawing.Point(6, 21);
            this.decodedFileCheckBox.Name = "decodedFileCheckBox";
            this.decodedFileCheckBox.Size = new System.Drawing.Size(119, 18);
            this.decodedFileCheckBox.TabIndex = 1;
            this.decodedFileCheckBox.Text = "Save Decoded File";
            this.decodedFileCheckBox.UseVisualStyleBackColor = true;
            // 
            // showLogsCheckBox
            // 
            this.showLogsCheckBox.AutoSize = true;
            this.showLogsCheckBox.Location = new System.Drawing.Point(448, 45);
            this.showLogsCheckBox.Name = "showLogsCheckBox";
            this.showLogsCheckBox.Size = new System.Drawing.Size(120, 18);
            this.showLogsCheckBox.TabIndex = 2;
            this.showLogsCheckBox.Text = "Show Output Logs";
            this.showLogsCheckBox.UseVisualStyleBackColor = true;
            // 
            // timeStampCheckBox
            // 
            this.timeStampCheckBox.AutoSize = true;
            this.timeStampCheckBox.Location = new System.Drawing.Point(246, 21);
            this.timeStampCheckBox.Name = "timeStampCheckBox";
            this.timeStampCheckBox.Size = new System.Drawing.Size(84, 18);
            this.timeStampCheckBox.TabIndex = 3;
            this.timeStampCheckBox.Text = "Timestamp";
            this.timeStampCheckBox.UseVisualStyleBackColor = true;
            // 
            // rawFilecheckBox
            // 
            this.rawFilecheckBox.AutoSize = true;
            this.rawFilecheckBox.BackColor = System.Drawing.Color.Transparent;
            this.rawFilecheckBox.Checked = true;
            this.rawFilecheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rawFilecheckBox.Location = new System.Drawing.Point(6, 45);
            this.rawFilecheckBox.Name = "rawFilecheckBox";
            this.rawFilecheckBox.Size = new System.Drawing.Size(96, 18);
            this.rawFilecheckBox.TabIndex = 4;
            this.rawFilecheckBox.Text = "Save Raw File";
            this.rawFilecheckBox.UseVisualStyleBackColor = true;
            // 
            // lineNumberCheckBox
            // 
            this.lineNumberCheckBox.AutoSize = true;
            this.lineNumberCheckBox.Location = new System.Drawing.Point(124, 21);
            this.lineNumberCheckBox.Name = "lineNumberCheckBox";
            this.lineNumberCheckBox.Size = new System.Drawing.Size(94, 18);
            this.lineNumberCheckBox.TabIndex = 5;
            this.lineNumberCheckBox.Text = "Line Number";
            this.lineNumberCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox_DecoderOutput
            // 
            this.groupBox_DecoderOutput.Controls.Add(this.showErrorsCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.ellisysInjectionCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.snoopCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.internalTimeCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.seqNumberCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.lineNumberCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.rawFilecheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.timeStampCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.showLogsCheckBox);
            this.groupBox_DecoderOutput.Controls.Add(this.decodedFileCheckBox);
            this.groupBox_DecoderOutput.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_DecoderOutput.Location = new System.Drawing.Point(234, 56);
            this.groupBox_DecoderOutput.Name = "groupBox_DecoderOutput";
            this.groupBox_DecoderOutput.Size = new System.Drawing.Size(570, 75);
            this.groupBox_DecoderOutput.TabIndex = 11;
            this.groupBox_DecoderOutput.TabStop = false;
            this.groupBox_DecoderOutput.Text = "Decoder Output";
            // 
            // ellisysInjectionCheckBox
            // 
            this.ellisysInjectionCheckBox.AutoSize = true;
            this.ellisysInjectionCheckBox.Location = new System.Drawing.Point(343, 45);
            this.ellisysInjectionCheckBox.Name = "ellisysInjectionCheckBox";
            this.ellisysInjectionCheckBox.Size = new System.Drawing.Size(90, 18);
            this.ellisysInjectionCheckBox.TabIndex = 8;
            this.ellisysInjectionCheckBox.Text = "Ellisys Inject";
            this.ellisysInjectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // snoopCheckBox
            // 
            this.snoopCheckBox.AutoSize = true;
            this.snoopCheckBox.Location = new System.Drawing.Point(343, 21);
            this.snoopCheckBox.Name = "snoopCheckBox";
            this.snoopCheckBox.Size = new System.Drawing.Size(106, 18);
            this.snoopCheckBox.TabIndex = 8;
            this.snoopCheckBox.Text = "Save Snoop File";
            this.snoopCheckBox.UseVisualStyleBackColor = true;
            // 
            // internalTimeCheckBox
            // 
            this.internalTimeCheckBox.AutoSize = true;
            this.internalTimeCheckBox.Location = new System.Drawing.Point(246, 45);
            this.internalTimeCheckBox.Name = "internalTimeCheckBox";
            this.internalTimeCheckBox.Size = new System.Drawing.Size(97, 18);
            this.internalTimeCheckBox.TabIndex = 7;
            this.internalTimeCheckBox.Text = "Internal Time";
            this.internalTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // seqNumberCheckBox
            // 
            this.seqNumberCheckBox.AutoSize = true;
            this.seqNumberCheckBox.Location = new System.Drawing.Point(124, 45);
            this.seqNumberCheckBox.Name = "seqNumberCheckBox";
            this.seqNumberCheckBox.Size = new System.Drawing.Size(122, 18);
            this.seqNumberCheckBox.TabIndex = 6;
            this.seqNumberCheckBox.Text = "Sequence Number";
            this.seqNumberCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MPortComboBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(84, 48);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Serial Port";
            // 
            // MPortComboBox
            // 
            this.MPortComboBox.FormattingEnabled = true;
            this.MPortComboBox.Location = new System.Drawing.Point(5, 18);
            this.MPortComboBox.Name = "MPortComboBox";
            this.MPortComboBox.Size = new System.Drawing.Size(74, 22);
            this.MPortComboBox.TabIndex = 0;
            this.MPortComboBox.DropDown += new System.EventHandler(this.MPortComboBox_DropDown);
            this.MPortComboBox.SelectedIndexChanged += new System.EventHandler(this.MPortComboBox_SelectedIndexChanged);
            // 
            // MainDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 632);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.IxtanexLogoPictureBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SettingsButton);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.groupBox_DecoderOutput);
            this.Controls.Add(this.groupBox_DecoderInput);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.ListBoxsplitContainer);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Idle - Bee Debug Analyzer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainDlg_FormClosing);
            this.Load += new System.EventHandler(this.MainDlg_Load);
            this.ResizeEnd += new System.EventHandler(this.MainDlg_ResizeEnd);
            this.groupBox_DecoderInput.ResumeLayout(false);
            this.groupBox_DecoderInput.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ListBoxsplitContainer.Panel1.ResumeLayout(false);
            this.ListBoxsplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListBoxsplitContainer)).EndInit();
            this.ListBoxsplitContainer.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxtanexLogoPictureBox)).EndInit();
            this.groupBox_DecoderOutput.ResumeLayout(false);
            this.groupBox_DecoderOutput.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button SettingsButton;
        private System.Windows.Forms.GroupBox groupBox_DecoderInput;
        private System.Windows.Forms.Button SaveTraceButton;
        private System.Windows.Forms.Button ClearTraceButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox VersionTextBox;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox autoScrollCheckBox;
        private System.Windows.Forms.PictureBox IxtanexLogoPictureBox;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtBox_Filter_Keyword;
        private System.Windows.Forms.Button button_Filter;
        public System.Windows.Forms.SplitContainer ListBoxsplitContainer;
        private System.Windows.Forms.ListBox ARMOutputListBox;
        private System.Windows.Forms.ListBox DSPOutputListBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_LArrow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_MidArrow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_RArrow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_RightLeft;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_UpDown;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_status;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button LoadLogButton;
        public System.Windows.Forms.CheckBox showErrorsCheckBox;
        public System.Windows.Forms.CheckBox decodedFileCheckBox;
        public System.Windows.Forms.CheckBox showLogsCheckBox;
        public System.Windows.Forms.CheckBox timeStampCheckBox;
        public System.Windows.Forms.CheckBox rawFilecheckBox;
        public System.Windows.Forms.CheckBox lineNumberCheckBox;
        private System.Windows.Forms.GroupBox groupBox_DecoderOutput;
        public System.Windows.Forms.CheckBox seqNumberCheckBox;
        public System.Windows.Forms.CheckBox internalTimeCheckBox;
        public System.Windows.Forms.CheckBox realtimeDecodeCheckBox;
        public System.Windows.Forms.CheckBox ellisysInjectionCheckBox;
        public System.Windows.Forms.CheckBox snoopCheckBox;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Text1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ReadSpeed;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Text2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DecodeSpeed;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Split7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Text3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DataToBeDecoded;
        public System.Windows.Forms.Button StartButton;
        public System.Windows.Forms.RadioButton decodeFromSerialRadioButton;
        public System.Windows.Forms.RadioButton decodeFromFileRadioButton;
        public System.Windows.Forms.RadioButton decodeFromUsbRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox MPortComboBox;
    }
}
