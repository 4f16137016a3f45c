using DebugAnalyzer.Models;

namespace DebugAnalyzer.Presenters
{
    /// <summary>
    /// Hands the settings dialog to ReadWriteConfig. The view is kept static, like the dialog that
    /// MainDlg keeps for the whole run.
    /// </summary>
    public class SettingsDlgPresenter
    {
        private static ISettingsDlg view;

        public SettingsDlgPresenter(ISettingsDlg settingsDlg)
        {
            view = settingsDlg;
        }

        public static void ReadSettingsDlgParameters(string cfgFile)
        {
            ReadWriteConfig.ReadSettingsDlgConfig(view, cfgFile);
        }

        /// <summary>
        /// Rewrites default.cfg from the start with the settings lines.
        /// </summary>
        public static void SaveSettingsDlgParameters()
        {
            ReadWriteConfig.SaveSettingDlgConfig(view);
        }
    }
}
