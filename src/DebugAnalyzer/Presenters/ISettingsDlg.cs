/*
 * Exposes a settings dialog's fields, mostly as text: serial port parameters, display and file
 * size limits, input and output paths, and three display flags.
 */
using System.Windows.Forms;

namespace DebugAnalyzer.Presenters
{
    public interface ISettingsDlg
    {
        string TextPort { get; set; }
        string TextBaudRate { get; set; }
        string TextParity { get; set; }
        string TextStopBits { get; set; }
        string TextFlc { get; set; }
        /// <summary>
        /// These combo boxes are get-only, so callers can fill or read their item lists but cannot
        /// swap in other controls.
        /// </summary>
        ComboBox PortCBox { get; }
        ComboBox ParityCBox { get; }
        ComboBox StopBitsCBox { get; }
        ComboBox FlcCBox { get; }

        string TextMaxDisplay { get; set; }
        string TextMaxFileSize { get; set; }
        string TextAROMPath { get; set; }
        string TextAROMIndex { get; set; }
        string TextAAppPath { get; set; }
        string TextAPatchPath { get; set; }
        string TextAPatchIndex { get; set; }
        string TextAPatchExtPath { get; set; }

        string TextDAppPath { get; set; }
        string TextDAudioPath { get; set; }
        string TextDVoicePath { get; set; }
        string TextDPatchPath { get; set; }
        string TextOutputPath { get; set; }

        bool BHCIEvtCmd { get; set; }
        bool BShowModuleId { get; set; }
        bool BShowUndecodedData { get; set; }
        
    }
}
