namespace DebugAnalyzer
{
    partial class SettingsDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDlg));
            this.ExitButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.LoadButton = new System.Windows.Forms.Button();
            this.showUndecodedCheckBox = new System.Windows.Forms.CheckBox();
            this.showMidCheckBox = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.maxDisplayTextBox = new System.Windows.Forms.TextBox();
            this.maxFileSizeTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.parseHciCmdEvtCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox_ARMTracePath = new System.Windows.Forms.GroupBox();
            this.armUpperstackTraceButton = new System.Windows.Forms.Button();
            this.armUpperstackTraceTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.armPlatformTraceButton = new System.Windows.Forms.Button();
            this.armPlatformTraceTextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.patchIndexBtn = new System.Windows.Forms.Button();
            this.patchIndexTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ROMIndexBtn = new System.Windows.Forms.Button();
            this.ROMIndexTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ARMPatchTraceExtensionButton = new System.Windows.Forms.Button();
            this.ARMPatchTraceExtensionTextBox = new System.Windows.Forms.TextBox();
            this.PatchTraceFileExtension = new System.Windows.Forms.Label();
            this.ARMPatchTraceButton = new System.Windows.Forms.Button();
            this.ARMAppTraceButton = new System.Windows.Forms.Button();
            this.ARMPatchTraceTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ARMROMTraceButton = new System.Windows.Forms.Button();
            this.ARMAppTraceTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ARMROMTraceTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox_DSPTracePath = new System.Windows.Forms.GroupBox();
            this.DSPPatchButton = new System.Windows.Forms.Button();
            this.DSPPatchTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.DSPVoiceTraceButton = new System.Windows.Forms.Button();
            this.DSPAudioTraceButton = new System.Windows.Forms.Button();
            this.DSPVoiceTraceTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.DSPAudioTraceTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.DSPAppTraceButton = new System.Windows.Forms.Button();
            this.DSPAppTraceTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox_Setting = new System.Windows.Forms.PictureBox();
            this.groupOutputPath = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.maxSnoopFileSizeTextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.enableMaxSnoopCheckBox = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.outputPathButton = new System.Windows.Forms.Button();
            this.outputPathTextBox = new System.Windows.Forms.TextBox();
            this.labelOutputPath = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.flcComboBox = new System.Windows.Forms.ComboBox();
            this.stopComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.parityComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.baudRateTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.portComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.traceSwiftLoadButton = new System.Windows.Forms.Button();
            this.traceFolderLabel = new System.Windows.Forms.Label();
            this.traceFolderTextBox = new System.Windows.Forms.TextBox();
            this.groupBox_ARMTracePath.SuspendLayout();
            this.groupBox_DSPTracePath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Setting)).BeginInit();
            this.groupOutputPath.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.BackColor = System.Drawing.SystemColors.Control;
            this.ExitButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.ExitButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.ExitButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ExitButton.Location = new System.Drawing.Point(601, 689);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(87, 26);
            this.ExitButton.TabIndex = 0;
            this.ExitButton.Text = "Confirm";
            this.ExitButton.UseVisualStyleBackColor = false;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.SaveButton.Location = new System.Drawing.Point(11, 688);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(87, 26);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // LoadButton
            // 
            this.LoadButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.LoadButton.Location = new System.Drawing.Point(109, 688);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(87, 26);
            this.LoadButton.TabIndex = 9;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // showUndecodedCheckBox
            // 
            this.showUndecodedCheckBox.AutoSize = true;
            this.showUndecodedCheckBox.Location = new System.Drawing.Point(380, 631);
            this.showUndecodedCheckBox.Name = "showUndecodedCheckBox";
            this.showUndecodedCheckBox.Size = new System.Drawing.Size(140, 18);
            this.showUndecodedCheckBox.TabIndex = 18;
            this.showUndecodedCheckBox.Text = "show undecoded data";
            this.showUndecodedCheckBox.UseVisualStyleBackColor = true;
            this.showUndecodedCheckBox.CheckedChanged += new System.EventHandler(this.ShowUndecodedData_CheckedChanged);
            // 
            // showMidCheckBox
            // 
            this.showMidCheckBox.AutoSize = true;
            this.showMidCheckBox.Enabled = false;
            this.showMidCheckBox.Location = new System.Drawing.Point(237, 631);
            this.showMidCheckBox.Name = "showMidCheckBox";
            this.showMidCheckBox.Size = new System.Drawing.Size(106, 18);
            this.showMidCheckBox.TabIndex = 19;
            this.showMidCheckBox.Text = "show ModuleId";
            this.showMidCheckBox.UseVisualStyleBackColor = true;
            this.showMidCheckBox.CheckedChanged += new System.EventHandler(this.ShowModuleId_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(15, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 14);
            this.label7.TabIndex = 21;
            this.label7.Text = "Max Display Rows";
            // 
            // maxDisplayTextBox
            // 
            this.maxDisplayTextBox.Location = new System.Drawing.Point(152, 16);
            this.maxDisplayTextBox.MaxLength = 7;
            this.maxDisplayTextBox.Name = "maxDisplayTextBox";
            this.maxDisplayTextBox.Size = new System.Drawing.Size(147, 22);
            this.maxDisplayTextBox.TabIndex = 22;
            this.maxDisplayTextBox.Text = "10000";
            this.maxDisplayTextBox.TextChanged += new System.EventHandler(this.MaxDisplayRows_TextChanged);
            this.maxDisplayTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxListBoxLinesTextBox_KeyPress);
            this.maxDisplayTextBox.LostFocus += new System.EventHandler(this.MaxDisplayTextBox_LostFocus);
            // 
            // maxFileSizeTextBox
            // 
            this.maxFileSizeTextBox.Location = new System.Drawing.Point(152, 44);
            this.maxFileSizeTextBox.MaxLength = 4;
            this.maxFileSizeTextBox.Name = "maxFileSizeTextBox";
            this.maxFileSizeTextBox.Size = new System.Drawing.Size(147, 22);
            this.maxFileSizeTextBox.TabIndex = 34;
            this.maxFileSizeTextBox.Text = "10";
            this.maxFileSizeTextBox.TextChanged += new System.EventHandler(this.MaxLogFileSize_TextChanged);
            this.maxFileSizeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxFileSize_KeyPress);
            this.maxFileSizeTextBox.LostFocus += new System.EventHandler(this.MaxFileSizeTextBox_LostFocus);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(14, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "Max .bin File Size(M)";
            // 
            // parseHciCmdEvtCheckBox
            // 
            this.parseHciCmdEvtCheckBox.AutoSize = true;
            this.parseHciCmdEvtCheckBox.Checked = true;
            this.parseHciCmdEvtCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.parseHciCmdEvtCheckBox.Location = new System.Drawing.Point(12, 631);
            this.parseHciCmdEvtCheckBox.Name = "parseHciCmdEvtCheckBox";
            this.parseHciCmdEvtCheckBox.Size = new System.Drawing.Size(189, 18);
            this.parseHciCmdEvtCheckBox.TabIndex = 35;
            this.parseHciCmdEvtCheckBox.Text = "Parse HCI Command and Event";
            this.parseHciCmdEvtCheckBox.UseVisualStyleBackColor = true;
            this.parseHciCmdEvtCheckBox.CheckedChanged += new System.EventHandler(this.HCICmdEvtParse_CheckedChanged);
            // 
            // groupBox_ARMTracePath
            // 
            this.groupBox_ARMTracePath.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox_ARMTracePath.Controls.Add(this.armUpperstackTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.armUpperstackTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label22);
            this.groupBox_ARMTracePath.Controls.Add(this.armPlatformTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.armPlatformTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label21);
            this.groupBox_ARMTracePath.Controls.Add(this.patchIndexBtn);
            this.groupBox_ARMTracePath.Controls.Add(this.patchIndexTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label8);
            this.groupBox_ARMTracePath.Controls.Add(this.ROMIndexBtn);
            this.groupBox_ARMTracePath.Controls.Add(this.ROMIndexTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label6);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceExtensionButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceExtensionTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.PatchTraceFileExtension);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMAppTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label13);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMROMTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMAppTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label12);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMROMTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label11);
            this.groupBox_ARMTracePath.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_ARMTracePath.Location = new System.Drawing.Point(12, 170);
            this.groupBox_ARMTracePath.Name = "groupBox_ARMTracePath";
            this.groupBox_ARMTracePath.Size = new System.Drawing.Size(689, 287);
            this.groupBox_ARMTracePath.TabIndex = 36;
            this.groupBox_ARMTracePath.TabStop = false;
            this.groupBox_ARMTracePath.Text = "ARM Trace File Path";
            this.groupBox_ARMTracePath.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseDown_Click);
            // 
            // armUpperstackTraceButton
            // 
            this.armUpperstackTraceButton.Location = new System.Drawing.Point(639, 116);
            this.armUpperstackTraceButton.Name = "armUpperstackTraceButton";
            this.armUpperstackTraceButton.Size = new System.Drawing.Size(41, 24);
            this.armUpperstackTraceButton.TabIndex = 53;
            this.armUpperstackTraceButton.Text = ". . .";
            this.armUpperstackTraceButton.UseVisualStyleBackColor = true;
            this.armUpperstackTraceButton.Click += new System.EventHandler(this.upperstackTraceButton_Click);
            // 
            // armUpperstackTraceTextBox
            // 
            this.armUpperstackTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.armUpperstackTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.armUpperstackTraceTextBox.Location = new System.Drawing.Point(135, 117);
            this.armUpperstackTraceTextBox.Name = "armUpperstackTraceTextBox";
            this.armUpperstackTraceTextBox.Size = new System.Drawing.Size(490, 22);
            this.armUpperstackTraceTextBox.TabIndex = 51;
            this.armUpperstackTraceTextBox.Text = "Upperstack.trace";
            this.armUpperstackTraceTextBox.TextChanged += new System.EventHandler(this.armUpperstackTraceTextBox_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 120);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(119, 14);
            this.label22.TabIndex = 52;
            this.label22.Text = "Upperstack Trace File";
            // 
            // armPlatformTraceButton
            // 
            this.armPlatformTraceButton.Location = new System.Drawing.Point(639, 83);
            this.armPlatformTraceButton.Name = "armPlatformTraceButton";
            this.armPlatformTraceButton.Size = new System.Drawing.Size(41, 24);
            this.armPlatformTraceButton.TabIndex = 50;
            this.armPlatformTraceButton.Text = ". . .";
            this.armPlatformTraceButton.UseVisualStyleBackColor = true;
            this.armPlatformTraceButton.Click += new System.EventHandler(this.armPlatformTraceButton_Click);
            // 
            // armPlatformTraceTextBox
            // 
            this.armPlatformTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.armPlatformTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.armPlatformTraceTextBox.Location = new System.Drawing.Point(135, 84);
            this.armPlatformTraceTextBox.Name = "armPlatformTraceTextBox";
            this.armPlatformTraceTextBox.Size = new System.Drawing.Size(490, 22);
            this.armPlatformTraceTextBox.TabIndex = 48;
            this.armPlatformTraceTextBox.Text = "Platform.trace";
            this.armPlatformTraceTextBox.TextChanged += new System.EventHandler(this.armPlatformTraceTextBox_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 87);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(108, 14);
            this.label21.TabIndex = 49;
            this.label21.Text = "Platform Trace File ";
            // 
            // patchIndexBtn
            // 
            this.patchIndexBtn.Location = new System.Drawing.Point(639, 216);
            this.patchIndexBtn.Name = "patchIndexBtn";
            this.patchIndexBtn.Size = new System.Drawing.Size(41, 24);
            this.patchIndexBtn.TabIndex = 47;
            this.patchIndexBtn.Text = ". . .";
            this.patchIndexBtn.UseVisualStyleBackColor = true;
            this.patchIndexBtn.Click += new System.EventHandler(this.patchIndexBtn_Click);
            // 
            // patchIndexTextBox
            // 
            this.patchIndexTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.patchIndexTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.patchIndexTextBox.Location = new System.Drawing.Point(135, 217);
            this.patchIndexTextBox.Name = "patchIndexTextBox";
            this.patchIndexTextBox.Size = new System.Drawing.Size(490, 22);
            this.patchIndexTextBox.TabIndex = 45;
            this.patchIndexTextBox.Text = "Patch.h";
            this.patchIndexTextBox.TextChanged += new System.EventHandler(this.APatchIndex_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 220);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 14);
            this.label8.TabIndex = 46;
            this.label8.Text = "Patch Index File ";
            // 
            // ROMIndexBtn
            // 
            this.ROMIndexBtn.Location = new System.Drawing.Point(639, 50);
            this.ROMIndexBtn.Name = "ROMIndexBtn";
            this.ROMIndexBtn.Size = new System.Drawing.Size(41, 24);
            this.ROMIndexBtn.TabIndex = 44;
            this.ROMIndexBtn.Text = ". . .";
            this.ROMIndexBtn.UseVisualStyleBackColor = true;
            this.ROMIndexBtn.Click += new System.EventHandler(this.ROMIndexBtn_Click);
            // 
            // ROMIndexTextBox
            // 
            this.ROMIndexTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ROMIndexTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ROMIndexTextBox.Location = new System.Drawing.Point(135, 51);
            this.ROMIndexTextBox.Name = "ROMIndexTextBox";
            this.ROMIndexTextBox.Size = new System.Drawing.Size(490, 22);
            this.ROMIndexTextBox.TabIndex = 42;
            this.ROMIndexTextBox.Text = "ROM.h";
            this.ROMIndexTextBox.TextChanged += new System.EventHandler(this.AROMIndex_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 14);
            this.label6.TabIndex = 43;
            this.label6.Text = "ROM Index File ";
            // 
            // ARMPatchTraceExtensionButton
            // 
            this.ARMPatchTraceExtensionButton.Location = new System.Drawing.Point(639, 250);
            this.ARMPatchTraceExtensionButton.Name = "ARMPatchTraceExtensionButton";
            this.ARMPatchTraceExtensionButton.Size = new System.Drawing.Size(41, 24);
            this.ARMPatchTraceExtensionButton.TabIndex = 41;
            this.ARMPatchTraceExtensionButton.Text = ". . .";
            this.ARMPatchTraceExtensionButton.UseVisualStyleBackColor = true;
            this.ARMPatchTraceExtensionButton.Click += new System.EventHandler(this.PatchTraceExtenalButton_Click);
            // 
            // ARMPatchTraceExtensionTextBox
            // 
            this.ARMPatchTraceExtensionTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ARMPatchTraceExtensionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ARMPatchTraceExtensionTextBox.Location = new System.Drawing.Point(186, 251);
            this.ARMPatchTraceExtensionTextBox.Name = "ARMPatchTraceExtensionTextBox";
            this.ARMPatchTraceExtensionTextBox.Size = new System.Drawing.Size(439, 22);
            this.ARMPatchTraceExtensionTextBox.TabIndex = 37;
            this.ARMPatchTraceExtensionTextBox.Text = "Patch_extension.trace";
            this.ARMPatchTraceExtensionTextBox.TextChanged += new System.EventHandler(this.APatchExtensionTrace_TextChanged);
            // 
            // PatchTraceFileExtension
            // 
            this.PatchTraceFileExtension.AutoSize = true;
            this.PatchTraceFileExtension.Location = new System.Drawing.Point(11, 254);
            this.PatchTraceFileExtension.Name = "PatchTraceFileExtension";
            this.PatchTraceFileExtension.Size = new System.Drawing.Size(143, 14);
            this.PatchTraceFileExtension.TabIndex = 40;
            this.PatchTraceFileExtension.Text = "Patch_extension Trace File";
            // 
            // ARMPatchTraceButton
            // 
            this.ARMPatchTraceButton.Location = new System.Drawing.Point(639, 182);
            this.ARMPatchTraceButton.Name = "ARMPatchTraceButton";
            this.ARMPatchTraceButton.Size = new System.Drawing.Size(41, 24);
            this.ARMPatchTraceButton.TabIndex = 39;
            this.ARMPatchTraceButton.Text = ". . .";
            this.ARMPatchTraceButton.UseVisualStyleBackColor = true;
            this.ARMPatchTraceButton.Click += new System.EventHandler(this.PatchTraceButton_Click);
            // 
            // ARMAppTraceButton
            // 
            this.ARMAppTraceButton.Location = new System.Drawing.Point(639, 149);
            this.ARMAppTraceButton.Name = "ARMAppTraceButton";
            this.ARMAppTraceButton.Size = new System.Drawing.Size(41, 24);
            this.ARMAppTraceButton.TabIndex = 34;
            this.ARMAppTraceButton.Text = ". . .";
            this.ARMAppTraceButton.UseVisualStyleBackColor = true;
            this.ARMAppTraceButton.Click += new System.EventHandler(this.AppTraceButton_Click);
            // 
            // ARMPatchTraceTextBox
            // 
            this.ARMPatchTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ARMPatchTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ARMPatchTraceTextBox.Location = new System.Drawing.Point(135, 183);
            this.ARMPatchTraceTextBox.Name = "ARMPatchTraceTextBox";
            this.ARMPatchTraceTextBox.Size = new System.Drawing.Size(490, 22);
            this.ARMPatchTraceTextBox.TabIndex = 37;
            this.ARMPatchTraceTextBox.Text = "Patch.trace";
            this.ARMPatchTraceTextBox.TextChanged += new System.EventHandler(this.APatchTrace_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 185);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(92, 14);
            this.label13.TabIndex = 38;
            this.label13.Text = "Patch Trace File ";
            // 
            // ARMROMTraceButton
            // 
            this.ARMROMTraceButton.Location = new System.Drawing.Point(639, 18);
            this.ARMROMTraceButton.Name = "ARMROMTraceButton";
            this.ARMROMTraceButton.Size = new System.Drawing.Size(41, 24);
            this.ARMROMTraceButton.TabIndex = 31;
            this.ARMROMTraceButton.Text = ". . .";
            this.ARMROMTraceButton.UseVisualStyleBackColor = true;
            this.ARMROMTraceButton.Click += new System.EventHandler(this.ROMTraceButton_Click);
            // 
            // ARMAppTraceTextBox
            // 
            this.ARMAppTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ARMAppTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ARMAppTraceTextBox.Location = new System.Drawing.Point(135, 150);
            this.ARMAppTraceTextBox.Name = "ARMAppTraceTextBox";
            this.ARMAppTraceTextBox.Size = new System.Drawing.Size(490, 22);
            this.ARMAppTraceTextBox.TabIndex = 32;
            this.ARMAppTraceTextBox.Text = "App.trace";
            this.ARMAppTraceTextBox.TextChanged += new System.EventHandler(this.AAppTrace_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 33;
            this.label12.Text = "App Trace File ";
            // 
            // ARMROMTraceTextBox
            // 
            this.ARMROMTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ARMROMTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ARMROMTraceTextBox.Location = new System.Drawing.Point(135, 19);
            this.ARMROMTraceTextBox.Name = "ARMROMTraceTextBox";
            this.ARMROMTraceTextBox.Size = new System.Drawing.Size(490, 22);
            this.ARMROMTraceTextBox.TabIndex = 16;
            this.ARMROMTraceTextBox.Text = "ROM.trace";
            this.ARMROMTraceTextBox.TextChanged += new System.EventHandler(this.AROMTrace_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 14);
            this.label11.TabIndex = 17;
            this.label11.Text = "ROM Trace File ";
            // 
            // groupBox_DSPTracePath
            // 
            this.groupBox_DSPTracePath.Controls.Add(this.DSPPatchButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPPatchTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label10);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPVoiceTraceButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAudioTraceButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPVoiceTraceTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label14);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAudioTraceTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label15);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAppTraceButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAppTraceTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label16);
            this.groupBox_DSPTracePath.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_DSPTracePath.Location = new System.Drawing.Point(12, 467);
            this.groupBox_DSPTracePath.Name = "groupBox_DSPTracePath";
            this.groupBox_DSPTracePath.Size = new System.Drawing.Size(689, 153);
            this.groupBox_DSPTracePath.TabIndex = 37;
            this.groupBox_DSPTracePath.TabStop = false;
            this.groupBox_DSPTracePath.Text = "DSP Trace File Path";
            this.groupBox_DSPTracePath.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseDown_Click);
            // 
            // DSPPatchButton
            // 
            this.DSPPatchButton.Location = new System.Drawing.Point(639, 120);
            this.DSPPatchButton.Name = "DSPPatchButton";
            this.DSPPatchButton.Size = new System.Drawing.Size(41, 24);
            this.DSPPatchButton.TabIndex = 41;
            this.DSPPatchButton.Text = ". . .";
            this.DSPPatchButton.UseVisualStyleBackColor = true;
            this.DSPPatchButton.Click += new System.EventHandler(this.DSPPatchTraceButton_Click);
            // 
            // DSPPatchTextBox
            // 
            this.DSPPatchTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DSPPatchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DSPPatchTextBox.Location = new System.Drawing.Point(131, 120);
            this.DSPPatchTextBox.Name = "DSPPatchTextBox";
            this.DSPPatchTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPPatchTextBox.TabIndex = 37;
            this.DSPPatchTextBox.Text = "Patch.trace";
            this.DSPPatchTextBox.TextChanged += new System.EventHandler(this.DPatchTrace_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 14);
            this.label10.TabIndex = 40;
            this.label10.Text = "Patch Trace File";
            // 
            // DSPVoiceTraceButton
            // 
            this.DSPVoiceTraceButton.Location = new System.Drawing.Point(639, 87);
            this.DSPVoiceTraceButton.Name = "DSPVoiceTraceButton";
            this.DSPVoiceTraceButton.Size = new System.Drawing.Size(41, 24);
            this.DSPVoiceTraceButton.TabIndex = 39;
            this.DSPVoiceTraceButton.Text = ". . .";
            this.DSPVoiceTraceButton.UseVisualStyleBackColor = true;
            this.DSPVoiceTraceButton.Click += new System.EventHandler(this.DSPVoiceTraceButton_Click);
            // 
            // DSPAudioTraceButton
            // 
            this.DSPAudioTraceButton.Location = new System.Drawing.Point(639, 54);
            this.DSPAudioTraceButton.Name = "DSPAudioTraceButton";
            this.DSPAudioTraceButton.Size = new System.Drawing.Size(41, 24);
            this.DSPAudioTraceButton.TabIndex = 34;
            this.DSPAudioTraceButton.Text = ". . .";
            this.DSPAudioTraceButton.UseVisualStyleBackColor = true;
            this.DSPAudioTraceButton.Click += new System.EventHandler(this.DSPAudioTraceButton_Click);
            // 
            // DSPVoiceTraceTextBox
            // 
            this.DSPVoiceTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DSPVoiceTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DSPVoiceTraceTextBox.Location = new System.Drawing.Point(131, 87);
            this.DSPVoiceTraceTextBox.Name = "DSPVoiceTraceTextBox";
            this.DSPVoiceTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPVoiceTraceTextBox.TabIndex = 37;
            this.DSPVoiceTraceTextBox.Text = "Voice.trace";
            this.DSPVoiceTraceTextBox.TextChanged += new System.EventHandler(this.DVoiceTrace_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 14);
            this.label14.TabIndex = 38;
            this.label14.Text = "Voice Trace File ";
            // 
            // DSPAudioTraceTextBox
            // 
            this.DSPAudioTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DSPAudioTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DSPAudioTraceTextBox.Location = new System.Drawing.Point(131, 53);
            this.DSPAudioTraceTextBox.Name = "DSPAudioTraceTextBox";
            this.DSPAudioTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPAudioTraceTextBox.TabIndex = 32;
            this.DSPAudioTraceTextBox.Text = "Audio.trace";
            this.DSPAudioTraceTextBox.TextChanged += new System.EventHandler(this.DAudioTrace_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 58);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 14);
            this.label15.TabIndex = 33;
            this.label15.Text = "Audio Trace File";
            // 
            // DSPAppTraceButton
            // 
            this.DSPAppTraceButton.Location = new System.Drawing.Point(639, 19);
            this.DSPAppTraceButton.Name = "DSPAppTraceButton";
            this.DSPAppTraceButton.Size = new System.Drawing.Size(41, 24);
            this.DSPAppTraceButton.TabIndex = 31;
            this.DSPAppTraceButton.Text = ". . .";
            this.DSPAppTraceButton.UseVisualStyleBackColor = true;
            this.DSPAppTraceButton.Click += new System.EventHandler(this.DSPAppTraceButton_Click);
            // 
            // DSPAppTraceTextBox
            // 
            this.DSPAppTraceTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DSPAppTraceTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DSPAppTraceTextBox.Location = new System.Drawing.Point(131, 19);
            this.DSPAppTraceTextBox.Name = "DSPAppTraceTextBox";
            this.DSPAppTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPAppTraceTextBox.TabIndex = 16;
            this.DSPAppTraceTextBox.Text = "App.trace";
            this.DSPAppTraceTextBox.TextChanged += new System.EventHandler(this.DAppTrace_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 14);
            this.label16.TabIndex = 17;
            this.label16.Text = "App trace File ";
            // 
            // pictureBox_Setting
            // 
            this.pictureBox_Setting.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Setting.Image")));
            this.pictureBox_Setting.Location = new System.Drawing.Point(605, 18);
            this.pictureBox_Setting.Name = "pictureBox_Setting";
            this.pictureBox_Setting.Size = new System.Drawing.Size(97, 99);
            this.pictureBox_Setting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Setting.TabIndex = 38;
            this.pictureBox_Setting.TabStop = false;
            // 
            // groupOutputPath
            // 
            this.groupOutputPath.Controls.Add(this.label20);
            this.groupOutputPath.Controls.Add(this.maxSnoopFileSizeTextBox);
            this.groupOutputPath.Controls.Add(this.label19);
            this.groupOutputPath.Controls.Add(this.enableMaxSnoopCheckBox);
            this.groupOutputPath.Controls.Add(this.label18);
            this.groupOutputPath.Controls.Add(this.label17);
            this.groupOutputPath.Controls.Add(this.outputPathButton);
            this.groupOutputPath.Controls.Add(this.outputPathTextBox);
            this.groupOutputPath.Controls.Add(this.labelOutputPath);
            this.groupOutputPath.Controls.Add(this.maxDisplayTextBox);
            this.groupOutputPath.Controls.Add(this.label7);
            this.groupOutputPath.Controls.Add(this.label9);
            this.groupOutputPath.Controls.Add(this.maxFileSizeTextBox);
            this.groupOutputPath.Location = new System.Drawing.Point(221, 7);
            this.groupOutputPath.Name = "groupOutputPath";
            this.groupOutputPath.Size = new System.Drawing.Size(480, 157);
            this.groupOutputPath.TabIndex = 40;
            this.groupOutputPath.TabStop = false;
            this.groupOutputPath.Text = "Decoder Output";
            this.groupOutputPath.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseDown_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(305, 99);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(63, 14);
            this.label20.TabIndex = 48;
            this.label20.Text = "(1-10000)";
            // 
            // maxSnoopFileSizeTextBox
            // 
            this.maxSnoopFileSizeTextBox.Enabled = false;
            this.maxSnoopFileSizeTextBox.Location = new System.Drawing.Point(152, 96);
            this.maxSnoopFileSizeTextBox.MaxLength = 5;
            this.maxSnoopFileSizeTextBox.Name = "maxSnoopFileSizeTextBox";
            this.maxSnoopFileSizeTextBox.Size = new System.Drawing.Size(147, 22);
            this.maxSnoopFileSizeTextBox.TabIndex = 47;
            this.maxSnoopFileSizeTextBox.Text = "100";
            this.maxSnoopFileSizeTextBox.TextChanged += new System.EventHandler(this.MaxSnoopFileSizeTextBox_TextChanged);
            this.maxSnoopFileSizeTextBox.LostFocus += new System.EventHandler(this.MaxSnoopFileTextBox_LotstFocus);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 99);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(108, 14);
            this.label19.TabIndex = 46;
            this.label19.Text = "Max Snoop File Size";
            // 
            // enableMaxSnoopCheckBox
            // 
            this.enableMaxSnoopCheckBox.AutoSize = true;
            this.enableMaxSnoopCheckBox.Location = new System.Drawing.Point(17, 74);
            this.enableMaxSnoopCheckBox.Name = "enableMaxSnoopCheckBox";
            this.enableMaxSnoopCheckBox.Size = new System.Drawing.Size(144, 18);
            this.enableMaxSnoopCheckBox.TabIndex = 45;
            this.enableMaxSnoopCheckBox.Text = "Enable Snoop File Split";
            this.enableMaxSnoopCheckBox.UseVisualStyleBackColor = true;
            this.enableMaxSnoopCheckBox.CheckedChanged += new System.EventHandler(this.enableMaxSnoopCheckBox_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(303, 47);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 14);
            this.label18.TabIndex = 44;
            this.label18.Text = "(1-1000)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(303, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 14);
            this.label17.TabIndex = 43;
            this.label17.Text = "(1-1000000)";
            // 
            // outputPathButton
            // 
            this.outputPathButton.Location = new System.Drawing.Point(430, 125);
            this.outputPathButton.Name = "outputPathButton";
            this.outputPathButton.Size = new System.Drawing.Size(41, 24);
            this.outputPathButton.TabIndex = 42;
            this.outputPathButton.Text = ". . .";
            this.outputPathButton.UseVisualStyleBackColor = true;
            this.outputPathButton.Click += new System.EventHandler(this.OutputPathButton_Click);
            // 
            // outputPathTextBox
            // 
            this.outputPathTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.outputPathTextBox.Location = new System.Drawing.Point(116, 126);
            this.outputPathTextBox.Name = "outputPathTextBox";
            this.outputPathTextBox.Size = new System.Drawing.Size(302, 22);
            this.outputPathTextBox.TabIndex = 1;
            this.outputPathTextBox.TextChanged += new System.EventHandler(this.OutputDir_TextChanged);
            // 
            // labelOutputPath
            // 
            this.labelOutputPath.AutoSize = true;
            this.labelOutputPath.Location = new System.Drawing.Point(13, 130);
            this.labelOutputPath.Name = "labelOutputPath";
            this.labelOutputPath.Size = new System.Drawing.Size(95, 14);
            this.labelOutputPath.TabIndex = 0;
            this.labelOutputPath.Text = "Output Directory";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(14, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 14);
            this.label5.TabIndex = 15;
            this.label5.Text = "Flow Control";
            // 
            // flcComboBox
            // 
            this.flcComboBox.FormattingEnabled = true;
            this.flcComboBox.Location = new System.Drawing.Point(94, 126);
            this.flcComboBox.Name = "flcComboBox";
            this.flcComboBox.Size = new System.Drawing.Size(93, 22);
            this.flcComboBox.TabIndex = 8;
            this.flcComboBox.SelectedIndexChanged += new System.EventHandler(this.FlowControlComoboBox_SelectedIndexChanged);
            // 
            // stopComboBox
            // 
            this.stopComboBox.FormattingEnabled = true;
            this.stopComboBox.Location = new System.Drawing.Point(94, 99);
            this.stopComboBox.Name = "stopComboBox";
            this.stopComboBox.Size = new System.Drawing.Size(93, 22);
            this.stopComboBox.TabIndex = 7;
            this.stopComboBox.SelectedIndexChanged += new System.EventHandler(this.StopBitsComoboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(14, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "Stop Bits";
            // 
            // parityComboBox
            // 
            this.parityComboBox.FormattingEnabled = true;
            this.parityComboBox.Location = new System.Drawing.Point(94, 72);
            this.parityComboBox.Name = "parityComboBox";
            this.parityComboBox.Size = new System.Drawing.Size(93, 22);
            this.parityComboBox.TabIndex = 6;
            this.parityComboBox.SelectedIndexChanged += new System.EventHandler(this.ParityComoboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "Parity";
            // 
            // baudRateTextBox
            // 
            this.baudRateTextBox.Location = new System.Drawing.Point(94, 44);
            this.baudRateTextBox.Name = "baudRateTextBox";
            this.baudRateTextBox.Size = new System.Drawing.Size(93, 22);
            this.baudRateTextBox.TabIndex = 10;
            this.baudRateTextBox.Text = "2000000";
            this.baudRateTextBox.TextChanged += new System.EventHandler(this.BaudRateTextBox_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "Baud rate";
            // 
            // portComboBox
            // 
            this.portComboBox.FormattingEnabled = true;
            this.portComboBox.Location = new System.Drawing.Point(94, 17);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(93, 22);
            this.portComboBox.TabIndex = 2;
            this.portComboBox.DropDown += new System.EventHandler(this.PortComboBox_DropDown);
            this.portComboBox.SelectedIndexChanged += new System.EventHandler(this.PortComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "Serial Port";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.portComboBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.baudRateTextBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.parityComboBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.stopComboBox);
            this.groupBox2.Controls.Add(this.flcComboBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 157);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Serial Setting";
            this.groupBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseDown_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.cancelButton.Location = new System.Drawing.Point(504, 689);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(87, 26);
            this.cancelButton.TabIndex = 41;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.CancelSettingsButton_Click);
            // 
            // traceSwiftLoadButton
            // 
            this.traceSwiftLoadButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.traceSwiftLoadButton.Location = new System.Drawing.Point(560, 654);
            this.traceSwiftLoadButton.Name = "traceSwiftLoadButton";
            this.traceSwiftLoadButton.Size = new System.Drawing.Size(128, 26);
            this.traceSwiftLoadButton.TabIndex = 42;
            this.traceSwiftLoadButton.Text = "Swift Load .trace";
            this.traceSwiftLoadButton.UseVisualStyleBackColor = true;
            this.traceSwiftLoadButton.Click += new System.EventHandler(this.traceSwiftLoadButton_Click);
            // 
            // traceFolderLabel
            // 
            this.traceFolderLabel.AutoSize = true;
            this.traceFolderLabel.Location = new System.Drawing.Point(13, 659);
            this.traceFolderLabel.Name = "traceFolderLabel";
            this.traceFolderLabel.Size = new System.Drawing.Size(91, 14);
            this.traceFolderLabel.TabIndex = 43;
            this.traceFolderLabel.Text = ".trace Files Path:";
            // 
            // traceFolderTextBox
            // 
            this.traceFolderTextBox.Location = new System.Drawing.Point(117, 656);
            this.traceFolderTextBox.Name = "traceFolderTextBox";
            this.traceFolderTextBox.Size = new System.Drawing.Size(437, 22);
            this.traceFolderTextBox.TabIndex = 44;
            // 
            // SettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(713, 647);
            this.ControlBox = false;
            this.Controls.Add(this.traceFolderTextBox);
            this.Controls.Add(this.traceFolderLabel);
            this.Controls.Add(this.traceSwiftLoadButton);
            this.Controls.Add(this.pictureBox_Setting);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupOutputPath);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox_DSPTracePath);
            this.Controls.Add(this.groupBox_ARMTracePath);
            this.Controls.Add(this.parseHciCmdEvtCheckBox);
            this.Controls.Add(this.showMidCheckBox);
            this.Controls.Add(this.showUndecodedCheckBox);
            this.Controls.Add(this.ExitButton);
            this.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detail Settings";
            this.Load += new System.EventHandler(this.SettingsDlg_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseDown_Click);
            this.groupBox_ARMTracePath.ResumeLayout(false);
            this.groupBox_ARMTracePath.PerformLayout();
            this.groupBox_DSPTracePath.ResumeLayout(false);
            this.groupBox_DSPTracePath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Setting)).EndInit();
            this.groupOutputPath.ResumeLayout(false);
            this.groupOutputPath.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.CheckBox showUndecodedCheckBox;
        private System.Windows.Forms.CheckBox showMidCheckBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox maxDisplayTextBox;
        private System.Windows.Forms.TextBox maxFileSizeTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox parseHciCmdEvtCheckBox;
        private System.Windows.Forms.GroupBox groupBox_ARMTracePath;
        private System.Windows.Forms.Button ARMPatchTraceButton;
        private System.Windows.Forms.Button ARMAppTraceButton;
        private System.Windows.Forms.TextBox ARMPatchTraceTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox ARMAppTraceTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button ARMROMTraceButton;
        private System.Windows.Forms.TextBox ARMROMTraceTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label PatchTraceFileExtension;
        private System.Windows.Forms.Button ARMPatchTraceExtensionButton;
        private System.Windows.Forms.TextBox ARMPatchTraceExtensionTextBox;
        private System.Windows.Forms.GroupBox groupBox_DSPTracePath;
        private System.Windows.Forms.Button DSPPatchButton;
        private System.Windows.Forms.TextBox DSPPatchTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button DSPVoiceTraceButton;
        private System.Windows.Forms.Button DSPAudioTraceButton;
        private System.Windows.Forms.TextBox DSPVoiceTraceTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox DSPAudioTraceTextBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button DSPAppTraceButton;
        private System.Windows.Forms.TextBox DSPAppTraceTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.PictureBox pictureBox_Setting;
        private System.Windows.Forms.GroupBox groupOutputPath;
        private System.Windows.Forms.Button outputPathButton;
        private System.Windows.Forms.Label labelOutputPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox flcComboBox;
        private System.Windows.Forms.ComboBox stopComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox parityComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox baudRateTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TextBox outputPathTextBox;
        private System.Windows.Forms.Button patchIndexBtn;
        private System.Windows.Forms.TextBox patchIndexTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button ROMIndexBtn;
        private System.Windows.Forms.TextBox ROMIndexTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox enableMaxSnoopCheckBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox maxSnoopFileSizeTextBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button traceSwiftLoadButton;
        private System.Windows.Forms.Label traceFolderLabel;
        private System.Windows.Forms.TextBox traceFolderTextBox;
        private System.Windows.Forms.Button armUpperstackTraceButton;
        private System.Windows.Forms.TextBox armUpperstackTraceTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button armPlatformTraceButton;
        private System.Windows.Forms.TextBox armPlatformTraceTextBox;
        private System.Windows.Forms.Label label21;
    }
}
