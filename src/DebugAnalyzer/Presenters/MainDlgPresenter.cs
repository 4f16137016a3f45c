using DebugAnalyzer.Models;

namespace DebugAnalyzer.Presenters
{
    /// <summary>
    /// Hands the main window to ReadWriteConfig, which keeps its options in default.cfg. The view
    /// is kept static, so exitAction and the command line reach it without an instance.
    /// </summary>
    public class MainDlgPresenter
    {
        private static IMainDlg view;

        public MainDlgPresenter(IMainDlg mainDlg)
        {
            view = mainDlg;
        }

        public static void ReadMainDlgParameters(string cfgFile)
        {
            ReadWriteConfig.ReadMainDlgConfig(cfgFile, view);
        }

        /// <summary>
        /// Appends to default.cfg, so the settings dialog must be saved first.
        /// </summary>
        public static void SaveMainDlgParameters()
        {
            ReadWriteConfig.SaveMainDlgConfig(view);
        }
    }
}
