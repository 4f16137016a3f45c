namespace DebugAnalyzer
{
partial class LogFilterForm
{
/// <summary>
/// 必需的设计器变量。
/// </summary>
private System.ComponentModel.IContainer components = null;

/// <summary>
/// 清理所有正在使用的资源。
/// </summary>
/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}

#region Windows 窗体设计器生成的代码

/// <summary>
/// 设计器支持所需的方法 - 不要修改
/// 使用代码编辑器修改此方法的内容。
/// </summary>
private void InitializeComponent()
{
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogFilterForm));
this.excelFilePathTextBox = new System.Windows.Forms.TextBox();
this.label1 = new System.Windows.Forms.Label();
this.selectExcelFileButton = new System.Windows.Forms.Button();
this.label2 = new System.Windows.Forms.Label();
this.logFolderTextBox = new System.Windows.Forms.TextBox();
this.selectLogFolderPathButton = new System.Windows.Forms.Button();
this.filterErrLogButton = new System.Windows.Forms.Button();
this.selectOutDirButton = new System.Windows.Forms.Button();
this.outputDirTextBox = new System.Windows.Forms.TextBox();
this.label3 = new System.Windows.Forms.Label();
this.autoFilterCheckBox = new System.Windows.Forms.CheckBox();
this.filterLogLabel = new System.Windows.Forms.Label();
this.SuspendLayout();
//
// excelFilePathTextBox
//
this.excelFilePathTextBox.Location = new System.Drawing.Point(12, 40);
this.excelFilePathTextBox.Name = "excelFilePathTextBox";
this.excelFilePathTextBox.Size = new System.Drawing.Size(423, 21);
this.excelFilePathTextBox.TabIndex = 0;
//
// label1
//
this.label1.AutoSize = true;
this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.label1.Location = new System.Drawing.Point(13, 17);
this.label1.Name = "label1";
this.label1.Size = new System.Drawing.Size(89, 12);
this.label1.TabIndex = 1;
this.label1.Text = "Key Word File:";
//
// selectExcelFileButton
//
this.selectExcelFileButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.selectExcelFileButton.Location = new System.Drawing.Point(455, 39);
this.selectExcelFileButton.Name = "selectExcelFileButton";
this.selectExcelFileButton.Size = new System.Drawing.Size(75, 23);
this.selectExcelFileButton.TabIndex = 2;
this.selectExcelFileButton.Text = "Select";
this.selectExcelFileButton.UseVisualStyleBackColor = true;
this.selectExcelFileButton.Click += new System.EventHandler(this.selectExcelFileButton_Click);
//
// label2
//
this.label2.AutoSize = true;
this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.label2.Location = new System.Drawing.Point(11, 75);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(101, 12);
this.label2.TabIndex = 3;
this.label2.Text = "Log File Folder:";
//
// logFolderTextBox
//
this.logFolderTextBox.Location = new System.Drawing.Point(12, 99);
this.logFolderTextBox.Name = "logFolderTextBox";
this.logFolderTextBox.Size = new System.Drawing.Size(423, 21);
this.logFolderTextBox.TabIndex = 4;
//
// selectLogFolderPathButton
//
this.selectLogFolderPathButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.selectLogFolderPathButton.Location = new System.Drawing.Point(455, 98);
this.selectLogFolderPathButton.Name = "selectLogFolderPathButton";
this.selectLogFolderPathButton.Size = new System.Drawing.Size(75, 23);
this.selectLogFolderPathButton.TabIndex = 5;
this.selectLogFolderPathButton.Text = "Select";
this.selectLogFolderPathButton.UseVisualStyleBackColor = true;
this.selectLogFolderPathButton.Click += new System.EventHandler(this.selectLogFolderPathButton_Click);
//
// filterErrLogButton
//
this.filterErrLogButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.filterErrLogButton.Location = new System.Drawing.Point(12, 206);
this.filterErrLogButton.Name = "filterErrLogButton";
this.filterErrLogButton.Size = new System.Drawing.Size(75, 23);
this.filterErrLogButton.TabIndex = 6;
this.filterErrLogButton.Text = "Filter";
this.filterErrLogButton.UseVisualStyleBackColor = true;
this.filterErrLogButton.Click += new System.EventHandler(this.filterErrLogButton_Click);
//
// selectOutDirButton
//
this.selectOutDirButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.selectOutDirButton.Location = new System.Drawing.Point(455, 158);
this.selectOutDirButton.Name = "selectOutDirButton";
this.selectOutDirButton.Size = new System.Drawing.Size(75, 23);
this.selectOutDirButton.TabIndex = 9;
this.selectOutDirButton.Text = "Select";
this.selectOutDirButton.UseVisualStyleBackColor = true;
this.selectOutDirButton.Click += new System.EventHandler(this.selectOutDirButton_Click);
//
// outputDirTextBox
//
this.outputDirTextBox.Location = new System.Drawing.Point(12, 159);
this.outputDirTextBox.Name = "outputDirTextBox";
this.outputDirTextBox.Size = new System.Drawing.Size(423, 21);
this.outputDirTextBox.TabIndex = 8;
//
// label3
//
this.label3.AutoSize = true;
this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.label3.Location = new System.Drawing.Point(11, 135);
this.label3.Name = "label3";
this.label3.Size = new System.Drawing.Size(89, 12);
this.label3.TabIndex = 7;
this.label3.Text = "Output Folder:";
//
// autoFilterCheckBox
//
this.autoFilterCheckBox.AutoSize = true;
this.autoFilterCheckBox.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.autoFilterCheckBox.Location = new System.Drawing.Point(439, 213);
this.autoFilterCheckBox.Name = "autoFilterCheckBox";
this.autoFilterCheckBox.Size = new System.Drawing.Size(90, 16);
this.autoFilterCheckBox.TabIndex = 10;
this.autoFilterCheckBox.Text = "Auto Filter";
this.autoFilterCheckBox.UseVisualStyleBackColor = true;
this.autoFilterCheckBox.CheckedChanged += new System.EventHandler(this.autoFilterCheckBox_CheckedChanged);
//
// filterLogLabel
//
this.filterLogLabel.AutoSize = true;
this.filterLogLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
this.filterLogLabel.Location = new System.Drawing.Point(112, 212);
this.filterLogLabel.Name = "filterLogLabel";
this.filterLogLabel.Size = new System.Drawing.Size(0, 12);
this.filterLogLabel.TabIndex = 11;
//
// LogFilterForm
//
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize = new System.Drawing.Size(541, 251);
this.Controls.Add(this.filterLogLabel);
this.Controls.Add(this.autoFilterCheckBox);
this.Controls.Add(this.selectOutDirButton);
this.Controls.Add(this.outputDirTextBox);
this.Controls.Add(this.label3);
this.Controls.Add(this.filterErrLogButton);
this.Controls.Add(this.selectLogFolderPathButton);
this.Controls.Add(this.logFolderTextBox);
this.Controls.Add(this.label2);
this.Controls.Add(this.selectExcelFileButton);
this.Controls.Add(this.label1);
this.Controls.Add(this.excelFilePathTextBox);
this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "LogFilterForm";
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "LogFilterForm";
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogFilterForm_Closing);
this.ResumeLayout(false);
this.PerformLayout();

}

#endregion
private System.Windows.Forms.TextBox excelFilePathTextBox;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Button selectExcelFileButton;
private System.Windows.Forms.Label label2;
private System.Windows.Forms.TextBox logFolderTextBox;
private System.Windows.Forms.Button selectLogFolderPathButton;
private System.Windows.Forms.Button filterErrLogButton;
private System.Windows.Forms.Button selectOutDirButton;
private System.Windows.Forms.TextBox outputDirTextBox;
private System.Windows.Forms.Label label3;
private System.Windows.Forms.CheckBox autoFilterCheckBox;
private System.Windows.Forms.Label filterLogLabel;
}
}
