using DebugAnalyzer.Common;
using DebugAnalyzer.UIOperation;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text;

namespace DebugAnalyzer
{
public partial class LogFilterForm : Form
{
private bool m_bFiltering = false;

//auto filter at startup.
private bool m_bAutoFilter = false;
internal bool BAutoFilter { get { return this.m_bAutoFilter; } }

public LogFilterForm()
{
InitializeComponent();
InitializeUI();
}

//Event Def
/*  Message UI for update */
private class UpdateUIEventArgs : EventArgs
{
public bool BStartOrEnd { get; set; }
// What the filter tool or the run reported when it failed; empty when it succeeded.
public string ErrorText { get; set; }

public UpdateUIEventArgs(bool status, string errorText = "")
{
this.BStartOrEnd = status;
this.ErrorText = errorText;
}
}
private event EventHandler<UpdateUIEventArgs> UpdateUIEvent;

private void InitializeUI()
{
// One buffer is reused for every read, capped at 1024 chars for paths and 16 for the flag.
StringBuilder sb = new StringBuilder(1024);

//recover filter params params: 
//excel file path

IniFileManager.ReadIniItem("LogFilterParams", "ExcelFilePath", "", sb, 1024, Program.defaultIniFilePath);
this.excelFilePathTextBox.Text = sb.ToString();

IniFileManager.ReadIniItem("LogFilterParams", "LogFolderPath", "", sb, 1024, Program.defaultIniFilePath);
this.logFolderTextBox.Text = sb.ToString();

IniFileManager.ReadIniItem("LogFilterParams", "FilterDirPath", "", sb, 1024, Program.defaultIniFilePath);
this.outputDirTextBox.Text = sb.ToString();

IniFileManager.ReadIniItem("LogFilterParams", "AutoFilter", "0", sb, 16, Program.defaultIniFilePath);
// Any stored value other than "0" turns auto filter on.
this.m_bAutoFilter = (sb.ToString() == "0" ? false : true);
this.autoFilterCheckBox.Checked = this.m_bAutoFilter;

this.UpdateUIEvent += new EventHandler<UpdateUIEventArgs>(this.LogFilterForm_UpdateUIEvent);
}

private void LogFilterForm_UpdateUIEvent(object sender, UpdateUIEventArgs e)
{
//update UI
Func<bool, bool> SetUI = (bStartOrEnd) =>
{
if (e.BStartOrEnd)
{
filterLogLabel.Text = "Filtering... Please do not close this form...";
}
else if (e.ErrorText.Length == 0)
{
filterLogLabel.Text = "Filter Complete";
}
else
{
filterLogLabel.Text = "Filter Failed: " + e.ErrorText;
}

// Disables the Filter button while a run is active so a second run cannot start.
filterErrLogButton.Enabled = !e.BStartOrEnd;

return true;
};

// DoFilter raises this event from a Task.Run thread, so control updates are posted to the UI
// thread with BeginInvoke.
if (this.InvokeRequired)
{
Action del = () =>
{
SetUI(e.BStartOrEnd);
};

this.BeginInvoke(del);
}
else
{
SetUI(e.BStartOrEnd);
}
}

private void selectExcelFileButton_Click(object sender, EventArgs e)
{
List<string> files = FileOperationDialog.SelectInputFile("xls file (*.xls, *.xlsx)|*.xlsx;*.xls", false);
if (files.Count() > 0)
{
this.excelFilePathTextBox.Text = files[0];
}
}

private void selectLogFolderPathButton_Click(object sender, EventArgs e)
{
string dir = string.Empty;

FileOperationDialog.SelectFolder(ref dir);
if (dir.Length > 0)
{
this.logFolderTextBox.Text = dir;
}
}

private void filterErrLogButton_Click(object sender, EventArgs e)
{
if (false == this.CheckFileOrFolderExist())
{
MessageBox.Show(this, "Invalid excel file or log folder!", "Warning", MessageBoxButtons.OK);
return;
}

// The list holds the log folder itself, not the files in it.
List<string> logFiles = new List<string>
{
this.logFolderTextBox.Text
};

//获取文件列表后进行过滤，建议后台过滤（合理），过滤完后，update
Task.Run(() =>
{
DoFilter(logFiles);
});
}

//-o 单目录绝对路径 -f 日志文件绝对路径集 -i 输入excel绝对路径
internal void DoFilter(List<string> logFiles)
{
//param: 输入Log文件列表
string logFilesPath = ConstructParamPath(logFiles);
Trace.TraceInformation("{0}: Log files to be filtered: {1}.", DateTime.Now.ToLocalTime().ToString(), logFilesPath);
string excelFilePath = Program.ExecutePath + "\\log_filter.exe";
if (false == File.Exists(excelFilePath))
{
Trace.TraceError("{0}: log_filter.exe is not exist, path: {1}.", DateTime.Now.ToLocalTime().ToString(), excelFilePath);
return;
}

// Raised from the worker thread; the handler marshals it to the UI thread itself.
UpdateUIEvent?.Invoke(this, new UpdateUIEventArgs(true));
m_bFiltering = true;
string errorText = string.Empty;
try
{
// The text boxes belong to the UI thread, so they are read and written there.
string[] boxTexts = (string[])this.Invoke(new Func<string[]>(() => new string[] { outputDirTextBox.Text, logFolderTextBox.Text, excelFilePathTextBox.Text }));

//param: 输出文件夹路径
string filterLogDirPath = boxTexts[0];
// Falls back to the log folder when the output folder is empty or missing, and saves that choice
// to the ini file at once.
if (filterLogDirPath.Length == 0 || false == Directory.Exists(filterLogDirPath))
{
filterLogDirPath = boxTexts[1];
this.BeginInvoke(new Action(() => outputDirTextBox.Text = filterLogDirPath));
IniFileManager.WriteIniItem("LogFilterParams", "FilterDirPath", filterLogDirPath, Program.defaultIniFilePath);
Trace.TraceInformation("{0}: Output directory: {1}.", DateTime.Now.ToLocalTime().ToString(), filterLogDirPath);
}

//filter
ProcessStartInfo info = new ProcessStartInfo(excelFilePath)
{
RedirectStandardOutput = true, //重定向
RedirectStandardError = true,//重定向
UseShellExecute = false,//不启用
CreateNoWindow = true,
Arguments = string.Format("-i {0} -f {1} -o {2}", QuoteArgument(boxTexts[2]),
logFilesPath,
QuoteArgument(filterLogDirPath))
};

//异步会丢失返回信息，建议同步执行
using (Process proc = Process.Start(info))
{
// Reads stderr to the end, which blocks this background thread until the tool closes that stream.
// stdout is drained on its own task meanwhile, so a tool that fills that pipe cannot block.
Task<string> output = proc.StandardOutput.ReadToEndAsync();
string error = proc.StandardError.ReadToEnd();
proc.WaitForExit();
output.Wait();
if (proc.ExitCode != 0 || error.Trim().Length > 0)
{
errorText = string.Format("exit code {0}. {1}", proc.ExitCode, error.Trim());
}
}
}
catch (Exception ex)
{
// A failed start or control access ends the run here, so the flag and the button are reset below.
errorText = ex.Message;
}
if (errorText.Length > 0)
{
Trace.TraceError("{0}: log_filter.exe failed: {1}.", DateTime.Now.ToLocalTime().ToString(), errorText);
}

// Runs after the tool's stderr has closed, so the label and the Filter button reflect completion
// only then.
UpdateUIEvent?.Invoke(this, new UpdateUIEventArgs(false, errorText));
m_bFiltering = false;
}

internal bool CheckFileOrFolderExist()
{
//1、excel file not exist
if (excelFilePathTextBox.Text.Length == 0)
{
Trace.TraceError("{0}: No key word .xls/.xlsx file path.", DateTime.Now.ToLocalTime().ToString());
return false;
}
//2、log folder not exist
if (logFolderTextBox.Text.Length == 0)
{
Trace.TraceError("{0}: No log folder.", DateTime.Now.ToLocalTime().ToString());
return false;
}

//3、invalid excel file path.
if (false == File.Exists(excelFilePathTextBox.Text))
{
Trace.TraceError("{0}: Key word .xls/.xlsx file is not exist, path: {1}.", DateTime.Now.ToLocalTime().ToString(), excelFilePathTextBox.Text);
return false;
}
//4、nvalid log folder path.
if (false == Directory.Exists(logFolderTextBox.Text))
{
Trace.TraceError("{0}: Log folder is not exist, path: {1}.", DateTime.Now.ToLocalTime().ToString(), logFolderTextBox.Text);
return false;
}

//5、output file folder
if (outputDirTextBox.Text.Length == 0 || false == Directory.Exists(outputDirTextBox.Text))
{
outputDirTextBox.Text = logFolderTextBox.Text;
outputDirTextBox.Refresh();
Trace.TraceInformation("{0}: Output directory: {1}.", DateTime.Now.ToLocalTime().ToString(), outputDirTextBox.Text);
}

return true;
}

private void LogFilterForm_Closing(object sender, FormClosingEventArgs e)
{
//filtering，cancel close form event.
if (m_bFiltering)
{
MessageBox.Show(this, "Filtering, please do not close this form.", "Warning", MessageBoxButtons.OK);
e.Cancel = true;
}

//save filter params 
IniFileManager.WriteIniItem("LogFilterParams", "ExcelFilePath", excelFilePathTextBox.Text, Program.defaultIniFilePath);
//filter log path
IniFileManager.WriteIniItem("LogFilterParams", "LogFolderPath", logFolderTextBox.Text, Program.defaultIniFilePath);
//filter output path
IniFileManager.WriteIniItem("LogFilterParams", "FilterDirPath", outputDirTextBox.Text, Program.defaultIniFilePath);
//auto filter
IniFileManager.WriteIniItem("LogFilterParams", "AutoFilter", (autoFilterCheckBox.Checked == true ? "1" : "0"), Program.defaultIniFilePath);

}

private void selectOutDirButton_Click(object sender, EventArgs e)
{
string dir = string.Empty;

FileOperationDialog.SelectFolder(ref dir);
if (dir != "")
{
this.outputDirTextBox.Text = dir;
}
}

private void autoFilterCheckBox_CheckedChanged(object sender, EventArgs e)
{
this.m_bAutoFilter = this.autoFilterCheckBox.Checked;
}

/// <summary>
/// Builds the -f value: each path is quoted and followed by one space, so the result keeps a
/// trailing space. An empty list gives an empty string.
/// </summary>
private string ConstructParamPath(List<string> pathList)
{
string pathString = string.Empty;
//reconstruct string.
foreach (string path in pathList)
{
pathString += (QuoteArgument(path) + " ");
}

return pathString;
}

//quote a command line argument, escaping backslashes before quotes.
private static string QuoteArgument(string arg)
{
StringBuilder sb = new StringBuilder("\"");
int backslashes = 0;
foreach (char c in arg ?? string.Empty)
{
if (c == '\\')
{
backslashes++;
continue;
}
if (c == '"')
{
// Doubles the pending backslashes and adds one more, so the run stays literal and the quote is
// escaped rather than ending the argument.
sb.Append('\\', backslashes * 2 + 1);
sb.Append('"');
}
else
{
// Backslashes not followed by a quote are literal, so they are copied unchanged.
sb.Append('\\', backslashes);
sb.Append(c);
}
backslashes = 0;
}
// Trailing backslashes are doubled so they cannot escape the closing quote.
sb.Append('\\', backslashes * 2);
sb.Append('"');
return sb.ToString();
}

}
}
