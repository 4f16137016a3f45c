/*
 * Starts the Windows Forms application: it attaches to the parent console, then runs the main
 * dialog with the command-line arguments.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DebugAnalyser.Common;

namespace RalveTor {
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            NativeMethods.AttachConsole(ATTACH_PARENT_PROCESS);
            Application.Run(new MainDlg(args));
        }

        private const int ATTACH_PARENT_PROCESS = -1;

        public static string ExecutePath = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Static initializers run in textual order, so ExecutePath must stay above this line, or
        /// the path becomes just "\DataFile".
        /// </summary>
        public static string saveFilePath = ExecutePath + @"\DataFile";
    }
}
