/*
 * Groups a main window's state into readable and writable properties: flags for the input source,
 * output form and display options, list box splitter layout, a status strip text, and the form's
 * size, position and window state. Code holding this interface can read or restore them as plain
 * values, without reaching the controls themselves.
 */
using System.IO.Ports;
using RalveTor;
using System.Drawing;
using System.Windows.Forms;


namespace DebugAnalyzer.Presenters
{
    public interface IMainDlg
    {
         //------------------Filter-----------------
        bool BDecodeFromSerial { get; set; }
        bool BDecodeFromUsb { get; set; }
        bool BDecodeFromFile { get; set; }

        bool BDecodedFile { get; set; }
        bool BRawFile { get; set; }
        bool BLineNumber { get; set; }
        bool BSeqNumber { get; set; }
        bool BTimeStamp { get; set; }
        bool BInternalTime { get; set; }

        bool BSnoopFile { get; set; }
        bool BEllisysInjection { get; set; }
        bool BWindowsDebug { get; set; }
        bool BShowLogs { get; set; }

        bool BFromSerial { get; set; }
        bool BFromUsb { get; set; }
        bool BFromFile { get; set; }

        bool BAutoScroll { get; set; }
        bool BRealtimeDecode { get; set; }

        
        //-----------------UI------------------------
        Orientation ListBoxSplitOr { get; set; }
        /// <summary>
        /// Each panel of the split list box view can be collapsed on its own, alongside the
        /// orientation above.
        /// </summary>
        bool BPanel1Collapsed { get; set; }
        bool BPanel2Collapsed { get; set; }
        int LSplitterDistance { get; set; }
        int ListBoxHeight { get; set; }
        int ListBoxWidth { get; set; }

        string StripStatus { get; set; }

         //-------------Form-------------
        int FormWidth { get; set; }
        int FormHeight { get; set; }
        Point FormLocation { get; set; }
        /// <summary>
        /// FormWindowState tells normal, minimized and maximized apart, so the size and location
        /// above may not match what is on screen.
        /// </summary>
        FormWindowState WState { get; set; }

    }
}
