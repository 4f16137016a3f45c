/*
 * Drives the main window in-process: startup from default.cfg and saving it back, the keyword
 * filter window, copying, saving, showing and clearing the lists, auto-scroll, the status-bar
 * layout buttons, the About box and the port list. Harness builds the window, and Harness.Click,
 * Call, AnswerDialog and MessageCaption invoke private handlers and answer the dialogs they open.
 * The assembly-wide attribute turns off xUnit's parallel runs for every test class, because the
 * tests share MainDlg.fileName, the config file, the clipboard and environment variables.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DebugAnalyzer.Presenters;
using RalveTor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DebugAnalyzer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartWithoutArgumentsShowsIdleWindow()
        {
            // An empty argument array gives a normal start with nothing to decode.
            using (MainDlg dlg = new MainDlg(new string[0]))
            {
                dlg.Show();
                // DoEvents handles the messages queued by Show before the title is read.
                Application.DoEvents();
                Assert.Equal("Idle - Debug Analyzer", dlg.Text);
            }
        }

        [Fact]
        public void StartReadsOptionsFromDefaultCfg()
        {
            // The file is written before the Harness is built, so it is the one read at startup.
            File.WriteAllLines(Harness.ConfigFile, new[] { "Baud,115200", "SaveRawFile,False", "WndWidth,900", "WndHeight,600", "WndX,10", "WndY,20" });
            using (Harness h = new Harness())
            {
                SettingsDlg settings = (SettingsDlg)Harness.Get(typeof(MainDlg), "ProgProperties");
                Assert.Equal(115200, settings.ObtainBaudrate());
                Assert.False(h.Dlg.BRawFile);
                Assert.Equal(new Size(900, 600), h.Dlg.Size);

                // The window is maximized before saving, yet the saved width is still 900, so the
                // normal size is the one saved.
                h.Dlg.WindowState = FormWindowState.Maximized;
                SettingsDlgPresenter.SaveSettingsDlgParameters();
                MainDlgPresenter.SaveMainDlgParameters();
                Assert.Contains("WndWidth,900", File.ReadAllLines(Harness.ConfigFile));
            }
        }

        [Fact]
        public void DefaultCfgWithABrokenLineIsRewrittenAndAMissingOneIsNotMadeByTheMainSave()
        {
            // The second line has no comma.
            File.WriteAllLines(Harness.ConfigFile, new[] { "Baud,115200", "broken" });
            using (Harness h = new Harness())
            {
                SettingsDlgPresenter.SaveSettingsDlgParameters();
                // The settings save rewrites the file, which now starts with the Port line.
                Assert.StartsWith("Port,", File.ReadAllLines(Harness.ConfigFile)[0]);

                File.Delete(Harness.ConfigFile);
                // With the file gone, the main window's save does not create it.
                MainDlgPresenter.SaveMainDlgParameters();
                Assert.False(File.Exists(Harness.ConfigFile));
            }
        }

        static void Fill(Harness h)
        {
            // The ARM list (false) gets four lines and the DSP list (true) gets two; three of them
            // contain "err" or "timeout" in some case.
            h.List(false).Items.AddRange(new object[] { " 00001 start", " 00002 err one", " 00003 ok", " 00004 Timeout two" });
            h.List(true).Items.AddRange(new object[] { " 00001 dsp ok", " 00002 dsp ERR" });
        }

        static ListView FilterRows(Harness h)
        {
            // Reads the list from the filter form held in the private field instFilterMsg.
            return (ListView)Harness.Get(Harness.Get(h.Dlg, "instFilterMsg"), "FilterMsglistView");
        }

        [Fact]
        public void KeywordFilterListsMatchesAndDoubleClickSelectsTheirLines()
        {
            using (Harness h = new Harness())
            {
                Fill(h);
                TextBox keyword = (TextBox)Harness.Get(h.Dlg, "txtBox_Filter_Keyword");
                // With an empty keyword, no filter window is created.
                Harness.Click(h.Dlg, "btn_Filter_keyword_Click");
                Assert.Null(Harness.Get(h.Dlg, "instFilterMsg"));

                keyword.Text = "err;timeout";
                // Keywords are split at ';' and matched without regard to case, so "err" finds
                // "ERR" and "timeout" finds "Timeout". Rows are numbered from 1, with ARM matches
                // listed before DSP matches.
                Harness.Call(h.Dlg, "txtBox_Filter_Keyword_KeyDown", keyword, new KeyEventArgs(Keys.Return));
                ListView rows = FilterRows(h);
                Assert.Equal(new[] { "1  00002 err one", "2  00004 Timeout two", "3  00002 dsp ERR" }, rows.Items.Cast<ListViewItem>().Select(i => i.Text));

                // A second click leaves the filter window with its 3 rows.
                Harness.Click(h.Dlg, "btn_Filter_keyword_Click");
                Assert.Equal(3, FilterRows(h).Items.Count);

                Form filter = (Form)Harness.Get(h.Dlg, "instFilterMsg");
                rows.Items[2].Selected = true;
                // Row 3 came from the DSP list, so double-clicking it selects DSP index 1; row 2
                // maps to ARM index 3.
                Harness.Click(filter, "listView_Filter_Msg_DoubleClick");
                Assert.Equal(1, h.List(true).SelectedIndex);
                rows.Items[2].Selected = false;
                rows.Items[1].Selected = true;
                Harness.Click(filter, "listView_Filter_Msg_DoubleClick");
                Assert.Equal(3, h.List(false).SelectedIndex);

                // Ctrl+C copies the selected row's text followed by CRLF.
                Harness.Call(filter, "listView_Filter_Msg_KeyDown", rows, new KeyEventArgs(Keys.Control | Keys.C));
                Assert.Equal("2  00004 Timeout two\r\n", Clipboard.GetText());

                string saved = Path.Combine(h.Dir, "filter.log");
                Harness.AnswerDialog(saved, () => Harness.Click(filter, "SaveFilterLogButton_Click"));
                // The trailing empty string shows that the saved file ends with an empty line
                // after the three rows.
                Assert.Equal(new[] { "1  00002 err one", "2  00004 Timeout two", "3  00002 dsp ERR", "" }, File.ReadAllLines(saved));
                string keyed = Path.Combine(h.Dir, "filter-keys.log");
                // Ctrl+S must write the same content as the Save button.
                Harness.AnswerDialog(keyed, () => Harness.Call(filter, "listView_Filter_Msg_KeyDown", rows, new KeyEventArgs(Keys.Control | Keys.S)));
                Assert.Equal(File.ReadAllText(saved), File.ReadAllText(keyed));

                // Files cannot be created under /proc, so this save fails and a message box
                // captioned "Error" appears.
                Assert.Equal("Error", Harness.MessageCaption(() => Harness.AnswerDialog("/proc/filter.log", () => Harness.Click(filter, "SaveFilterLogButton_Click"))));
            }
        }

        [Fact]
        public void LogListsSaveCopyShowAndClear()
        {
            using (Harness h = new Harness())
            {
                Fill(h);
                string saved = Path.Combine(h.Dir, "lists");
                // Only the ARM list is written, to the chosen name with .log_ARM.log added; this
                // save makes no DSP file.
                Harness.AnswerDialog(saved, () => Harness.Click(h.Dlg, "SaveTraceButton_Click"));
                Assert.Equal(4, File.ReadAllLines(saved + ".log_ARM.log").Length);
                Assert.False(File.Exists(saved + ".log_DSP.log"));

                ListBox arm = h.List(false);
                arm.SetSelected(1, true);
                arm.SetSelected(3, true);
                // Ctrl+C copies only the selected lines, each ended with CRLF.
                Harness.Call(h.Dlg, "ARMOutputListBox_KeyDown", arm, new KeyEventArgs(Keys.Control | Keys.C));
                Assert.Equal(" 00002 err one\r\n 00004 Timeout two\r\n", Clipboard.GetText());
                string selected = Path.Combine(h.Dir, "selected.log");
                Harness.AnswerDialog(selected, () => Harness.Call(h.Dlg, "ARMOutputListBox_KeyDown", arm, new KeyEventArgs(Keys.Control | Keys.S)));
                Assert.Equal(new[] { " 00002 err one", " 00004 Timeout two", "" }, File.ReadAllLines(selected));

                // A double-click opens the TextEdit window holding the selected lines.
                Harness.Click(h.Dlg, "ARMOutputListBox_DoubleClick");
                TextEditDlg text = (TextEditDlg)Harness.Get(h.Dlg, "TextEdit");
                Assert.True(text.Visible);
                Assert.Equal(" 00002 err one\r\n 00004 Timeout two\r\n", ((TextBox)Harness.Get(text, "TextEditBox")).Text);
                text.Close();
                // Closing hides the window; it is not disposed.
                Assert.False(text.Visible || text.IsDisposed);

                // Ctrl+C on the DSP list with nothing selected shows a message box with an empty
                // caption.
                Assert.Equal("", Harness.MessageCaption(() => Harness.Call(h.Dlg, "DSPOutputListBox_KeyDown", h.List(true), new KeyEventArgs(Keys.Control | Keys.C))));

                Harness.Click(h.Dlg, "ClearTraceButton_Click");
                Assert.Empty(h.Lines(false));
                Assert.Empty(h.Lines(true));
            }
        }

        [Fact]
        public void AutoScrollFollowsNewLinesAndRtDecodeGreysTheLists()
        {
            using (Harness h = new Harness())
            {
                // The lists are cleared first, so the 100 lines start at index 0.
                Harness.Click(h.Dlg, "ClearTraceButton_Click");
                for (int i = 0; i < 100; i++)
                {
                    h.Dlg.OutputToListBox(" line " + i, false);
                }
                h.Lines();
                // With auto-scroll on, the view has moved well past the first half of the 100
                // lines.
                Assert.True(h.List(false).TopIndex > 50);
                h.Dlg.autoScrollCheckBox.Checked = false;
                h.List(false).TopIndex = 0;
                h.Dlg.OutputToListBox(" line 100", false);
                h.Lines();
                // With auto-scroll off, a new line leaves the view at the top.
                Assert.Equal(0, h.List(false).TopIndex);

                // Unchecking real-time decode disables both lists and turns the DSP list
                // background light gray.
                h.Dlg.realtimeDecodeCheckBox.Checked = false;
                Assert.False(h.List(false).Enabled || h.List(true).Enabled);
                Assert.Equal(Color.LightGray, h.List(true).BackColor);
                h.Dlg.realtimeDecodeCheckBox.Checked = true;
                Assert.True(h.List(false).Enabled && h.List(true).Enabled);
            }
        }

        [Fact]
        public void StatusBarButtonsFoldAndSplitTheLists()
        {
            using (Harness h = new Harness())
            {
                SplitContainer split = h.Dlg.ListBoxsplitContainer;
                // The left arrow collapses Panel1 and leaves DSP showing.
                Harness.Click(h.Dlg, "toolStripStatusLabel_LArrow_Click");
                Assert.True(split.Panel1Collapsed && !split.Panel2Collapsed);
                Assert.Equal("DSP", h.Dlg.StripStatus);
                // The right arrow collapses Panel2 and leaves ARM showing.
                Harness.Click(h.Dlg, "toolStripStatusLabel_RArrow_Click");
                Assert.True(!split.Panel1Collapsed && split.Panel2Collapsed);
                Assert.Equal("ARM", h.Dlg.StripStatus);
                // The middle arrow shows both panels again; RightLeft then makes the split
                // vertical and UpDown makes it horizontal, and the status reads "ARM and DSP".
                Harness.Click(h.Dlg, "toolStripStatusLabel_MidArrow_Click");
                Assert.False(split.Panel1Collapsed || split.Panel2Collapsed);
                Harness.Click(h.Dlg, "toolStripStatusLabel_RightLeft_Click");
                Assert.Equal(Orientation.Vertical, split.Orientation);
                Harness.Click(h.Dlg, "toolStripStatusLabel_UpDown_Click");
                Assert.Equal(Orientation.Horizontal, split.Orientation);
                Assert.Equal("ARM and DSP", h.Dlg.StripStatus);
            }
        }

        [Fact]
        public void LogoClickShowsAboutBox()
        {
            using (Harness h = new Harness())
            using (Timer timer = new Timer { Interval = 300 })
            {
                string shown = null;
                // Each 300 ms tick looks for an open About form, records its title and closes it;
                // shown stays null if no About form ever opens.
                timer.Tick += (s, e) =>
                {
                    Form about = Application.OpenForms.OfType<AboutForm>().FirstOrDefault();
                    if (about != null)
                    {
                        timer.Stop();
                        shown = about.Text;
                        about.Close();
                    }
                };
                // The timer starts before the click so that it is already ticking when the About
                // form opens.
                timer.Start();
                Harness.Click(h.Dlg, "IxtanexLogoPictureBox_Click");
                Assert.Equal("About", shown);
            }
        }

        [Fact]
        public void PortListRefillsOnDropDown()
        {
            // Random.Next(100, 999) gives a port name from /dev/ttyUSB100 to /dev/ttyUSB998.
            string port = "/dev/ttyUSB" + new System.Random().Next(100, 999);
            using (Harness h = new Harness())
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0"))
            {
                try
                {
                    // Waits up to about 5 seconds for the linked pseudo-terminal to appear under
                    // that name.
                    for (int i = 0; i < 50 && !File.Exists(port); i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    // The port list built at startup does not contain the new port.
                    Assert.DoesNotContain(port, h.Dlg.MPortComboBox.Items.Cast<string>());
                    Harness.Click(h.Dlg, "MPortComboBox_DropDown");
                    // Opening the drop-down fills the list again, and the new port is now in it.
                    Assert.Contains(port, h.Dlg.MPortComboBox.Items.Cast<string>());
                }
                finally
                {
                    // kill with no signal option sends SIGTERM to the pseudo-terminal process.
                    Process.Start("kill", socat.Id.ToString()).WaitForExit();
                }
            }
        }
    }
}
