/*
 * Drives the settings dialog through the test harness. Each test opens the dialog from the main
 * dialog, edits its text boxes, clicks handlers by name, and checks where the values land. Confirm
 * copies them into static state that later tests in the same process can see:
 * SettingsDlg.StartEnable, MainDlg.fileName and Program.saveFilePath. Cancel keeps the last
 * confirmed values. Save and Load use a cfg file chosen through an answered file dialog.
 */
using System;
using System.IO;
using RalveTor;
using Xunit;

namespace DebugAnalyzer.Tests
{
    public class SettingsTests
    {
        static SettingsDlg Settings()
        {
            // The dialog is read from MainDlg's ProgProperties member on every call rather than
            // being cached.
            return (SettingsDlg)Harness.Get(typeof(MainDlg), "ProgProperties");
        }

        /// <summary>
        /// Opens the dialog with the Settings button and works in it while it is shown; the action
        /// ends with Confirm or Cancel.
        /// </summary>
        static void InSettings(Harness h, Action<SettingsDlg> action)
        {
            bool shown = false;
            // The asserts below need this tick to run while the Settings click is still in
            // progress. The action is queued on a 300 ms timer so it can work inside the open
            // dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Stopping first makes the action run only once, even if it takes long enough for
                // further ticks.
                timer.Stop();
                shown = Settings().Visible;
                action(Settings());
            };
            timer.Start();
            Harness.Click(h.Dlg, "SettingsButton_Click");
            timer.Dispose();
            // The first assert shows the action ran while the dialog was visible. The second shows
            // the action's Confirm or Cancel closed it.
            Assert.True(shown);
            Assert.False(Settings().Visible);
        }

        [Fact]
        public void ConfirmPublishesTracesAndOutputAndCancelRestoresDefaultCfg()
        {
            using (Harness h = new Harness())
            {
                InSettings(h, settings =>
                {
                    settings.ARMROMTraceTextBox.Text = Path.Combine(h.Dir, "rom.trace");
                    settings.ROMIndexTextBox.Text = Path.Combine(h.Dir, "ROMI.h");
                    settings.outputPathTextBox.Text = Path.Combine(h.Dir, "out");
                    settings.baudRateTextBox.Text = "460800";
                    Harness.Click(settings, "ExitButton_Click");
                });
                // Confirm sets StartEnable and publishes the paths. The ROM trace box goes to
                // fileName[0], the ROM index box to fileName[8], and the output path to
                // Program.saveFilePath.
                Assert.True(SettingsDlg.StartEnable);
                Assert.Equal(Path.Combine(h.Dir, "rom.trace"), MainDlg.fileName[0]);
                Assert.Equal(Path.Combine(h.Dir, "ROMI.h"), MainDlg.fileName[8]);
                Assert.Equal(Path.Combine(h.Dir, "out"), Program.saveFilePath);

                // The baud and trace values edited here are expected to be dropped, so afterwards
                // the values confirmed above still hold.
                InSettings(h, settings =>
                {
                    settings.baudRateTextBox.Text = "9600";
                    settings.ARMROMTraceTextBox.Text = "other.trace";
                    Harness.Click(settings, "CancelSettingsButton_Click");
                });
                Assert.Equal(460800, Settings().ObtainBaudrate());
                Assert.Equal(Path.Combine(h.Dir, "rom.trace"), MainDlg.fileName[0]);

                // The test expects this comma-containing text, read when focus is lost, to give
                // 10000 lines.
                Settings().maxDisplayTextBox.Text = "1,000";
                Harness.Click(Settings(), "MaxDisplayTextBox_LostFocus");
                Assert.Equal(10000, Settings().ObtainMaxListBoxLines());
            }
        }

        [Fact]
        public void SaveWritesCfgAndLoadReadsItBack()
        {
            using (Harness h = new Harness())
            {
                string cfg = Path.Combine(h.Dir, "saved.cfg");
                InSettings(h, settings =>
                {
                    settings.baudRateTextBox.Text = "921600";
                    settings.DSPVoiceTraceTextBox.Text = "voice.trace";
                    // AnswerDialog supplies cfg as the file chosen while the Save click's dialog
                    // is open.
                    Harness.AnswerDialog(cfg, () => Harness.Click(settings, "SaveButton_Click"));
                    // The boxes are changed after saving so that only a successful Load can bring
                    // back 921600 and voice.trace.
                    settings.baudRateTextBox.Text = "9600";
                    settings.DSPVoiceTraceTextBox.Text = "";
                    Harness.AnswerDialog(cfg, () => Harness.Click(settings, "LoadButton_Click"));
                    Harness.Click(settings, "ExitButton_Click");
                });
                Assert.Contains("Baud,921600", File.ReadAllLines(cfg));
                Assert.Equal(921600, Settings().ObtainBaudrate());
                // The DSP voice trace box maps to fileName[5].
                Assert.Equal("voice.trace", MainDlg.fileName[5]);
            }
        }

        [Fact]
        public void BrowseFillsTheTraceBox()
        {
            using (Harness h = new Harness())
            {
                // A four-byte file is enough for the browse dialog to pick. Confirm then publishes
                // it to fileName[1].
                string trace = h.Write("App.trace", new byte[4]);
                InSettings(h, settings =>
                {
                    Harness.AnswerDialog(trace, () => Harness.Click(settings, "AppTraceButton_Click"));
                    Harness.Click(settings, "ExitButton_Click");
                });
                Assert.Equal(trace, Settings().ARMAppTraceTextBox.Text);
                Assert.Equal(trace, MainDlg.fileName[1]);
            }
        }
    }
}
