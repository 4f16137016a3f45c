using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using RalveTor;

namespace DebugAnalyzer.Tests
{
    /// <summary>
    /// The main window as the program starts it, with an output folder of its own.
    /// </summary>
    sealed class Harness : IDisposable
    {
        public readonly MainDlg Dlg;
        public readonly string Dir;

        /// <summary>
        /// Mono's file dialogs fall back to the desktop folder and stop on a message when it is
        /// missing, as it is on a bare machine.
        /// </summary>
        static Harness()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        public Harness(params string[] args)
        {
            Dir = Path.Combine(Path.GetTempPath(), "da-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Dlg = new MainDlg(args);
            Dlg.Show();
            Pump();
            if (args.Length == 0)
            {
                Program.saveFilePath = Dir;
            }
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        public static object Get(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .GetValue(owner is Type ? null : owner);
        }

        public static void Set(object owner, string name, object value)
        {
            Type type = owner as Type ?? owner.GetType();
            type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .SetValue(owner is Type ? null : owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(owner, args);
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>
        /// Runs an action that opens a file dialog, and answers the dialog with the path and its
        /// Save or Open button, as a user types a name there.
        /// </summary>
        public static void AnswerDialog(string path, Action action)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
            timer.Start();
            action();
            timer.Dispose();
        }

        /// <summary>
        /// Runs an action that shows a message box, closes the box as a user does and gives its
        /// caption; null when no box was shown.
        /// </summary>
        public static string MessageCaption(Action action)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (message != null)
                    {
                        timer.Stop();
                        caption = message.Text;
                        message.Close();
                    }
                };
                timer.Start();
                action();
            }
            return caption;
        }

        public ListBox List(bool dsp)
        {
            return (ListBox)Get(Dlg, dsp ? "DSPOutputListBox" : "ARMOutputListBox");
        }

        public string[] Lines(bool dsp = false)
        {
            Pump();
            return List(dsp).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        public string Write(string name, byte[] content)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Decodes saved captures as a user does: "Decode From File", Start, pick the files (several
        /// of the test's folder in the dialog's file list, once the folder is open).
        /// </summary>
        public void DecodeFile(params string[] paths)
        {
            Dlg.BDecodeFromFile = true;
            SettingsDlg.StartEnable = true;
            Timer timer = new Timer { Interval = 300 };
            if (paths.Length > 1)
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    ListView files = dialog == null ? null : dialog.Controls.OfType<ListView>().First();
                    if (files == null || !files.Items.Cast<ListViewItem>().Any(i => i.Text == Path.GetFileName(paths[0])))
                    {
                        return;
                    }
                    timer.Stop();
                    foreach (ListViewItem item in files.Items)
                    {
                        item.Selected = paths.Contains(Path.Combine(Dir, item.Text));
                    }
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                };
                timer.Start();
            }
            AnswerDialog(paths.Length > 1 ? Dir : paths[0], () => Click(Dlg, "StartButton_Click"));
            timer.Dispose();
            Pump();
        }

        public void Dispose()
        {
            Dlg.StopDecoder();
            Dlg.Dispose();
            Pump();
            // A command-line start leaves its mode in static fields; the next window starts from the UI.
            Set(typeof(MainDlg), "fromCmd", false);
            CmdLineOperation.CmdWithUI = true;
            CmdLineOperation.argsHasSet = null;
            Set(typeof(CmdLineOperation), "noCfgFile", false);
            Set(typeof(CmdLineOperation), "cmdUpdateCfg", false);
            Models.ReadWriteConfig.StartFromCMD = false;
            File.Delete(ConfigFile);
            Directory.Delete(Dir, true);
        }

        public static string ConfigFile
        {
            get { return Path.Combine(Program.ExecutePath, "default.cfg"); }
        }
    }

    /// <summary>
    /// Trace frames and files as the chip and the firmware build give them.
    /// </summary>
    static class Frames
    {
        /// <summary>
        /// [0]=7E [1]=length [2]=seq [3]=7E^length^seq [4..5]=tick [6]=format [7]=subtype, data from [8].
        /// </summary>
        public static byte[] Frame(byte seq, byte format, byte subtype, params byte[] data)
        {
            byte length = (byte)(8 + data.Length);
            byte[] frame = new byte[length];
            frame[0] = 0x7E;
            frame[1] = length;
            frame[2] = seq;
            frame[3] = (byte)(0x7E ^ length ^ seq);
            frame[4] = 0x34;
            frame[5] = 0x12;
            frame[6] = format;
            frame[7] = subtype;
            data.CopyTo(frame, 8);
            return frame;
        }

        /// <summary>
        /// A stored capture: 7E FE, then every frame followed by its 20 time bytes.
        /// </summary>
        public static byte[] Capture(params byte[][] frames)
        {
            List<byte> file = new List<byte> { 0x7E, 0xFE };
            foreach (byte[] frame in frames)
            {
                file.AddRange(frame);
                file.AddRange(Encoding.ASCII.GetBytes(" 12-14#18:30:00.125 "));
            }
            return file.ToArray();
        }

        /// <summary>
        /// A lower-stack frame (format 0xF9) that points at a ROMI.h index, with its parameter
        /// bytes laid out as the HCI parser reads them: one byte in every 4-byte slot from [22].
        /// </summary>
        public static byte[] LowerStack(ushort index, byte[] head, params byte[] parameters)
        {
            byte[] data = new byte[14 + 4 * parameters.Length];
            data[0] = (byte)index;
            data[1] = (byte)(index >> 8);
            head.CopyTo(data, 6);
            for (int i = 0; i < parameters.Length; i++)
            {
                data[14 + 4 * i] = parameters[i];
            }
            return Frame(1, 0xF9, 0x00, data);
        }

        /// <summary>
        /// An ARMROM.trace image that holds one format string at offset 0x10.
        /// </summary>
        public static string RomTrace(string dir, string format)
        {
            byte[] image = new byte[0x40];
            Encoding.ASCII.GetBytes(format).CopyTo(image, 0x10);
            string path = Path.Combine(dir, "ARMROM.trace");
            File.WriteAllBytes(path, image);
            return path;
        }

        public static string RomIndex(string dir)
        {
            string path = Path.Combine(dir, "ROMI.h");
            File.WriteAllText(path, " 01355 : \"HCI command\",\n 01358 : \"HCI event\",\n");
            return path;
        }
    }
}
