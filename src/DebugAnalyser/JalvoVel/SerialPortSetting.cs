/*
 * Fills Windows Forms combo boxes with the serial port names from SerialPort.GetPortNames and
 * keeps them current. WindowsDeviceChange takes window messages. On a device-change message it
 * refills every box, then compares the port count with the count from the previous such message,
 * to clear a vanished selection or to select the last port. PortComboBoxDAction refills one box
 * and keeps its selected port if that port is still present.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace DebugAnalyser.JalvoVel
{
    public static class SerialPortSetting
    {
        /// <summary>
        /// Value of the Windows WM_DEVICECHANGE message (0x0219); any other message is ignored and
        /// reported as not handled.
        /// </summary>
        private const int WM_DEVICE_CHANGE = 537;
        /// <summary>
        /// Port count seen at the previous device-change message. It starts at 0, so the first such
        /// message counts as growth whenever any port exists.
        /// </summary>
        private static int lastNumber;

        public static void CmdSetPortName(string portName, Control comboB)
        {
            if (comboB != null)
            {
                comboB.Text = portName;
            }
        }

        public static string GetSerialPortName(Control comboB)
        {
            if (comboB == null)
            {
                return "";
            }
            return (comboB.Text);
        }

        public static bool WindowsDeviceChange(ref Message msg, ComboBox[] cbArr, bool isNotDecoding)
        {
            if (cbArr == null)
            {
                return false;
            }

            try
            {

                if (msg.Msg == SerialPortSetting.WM_DEVICE_CHANGE)
                {
                    foreach (ComboBox cb in cbArr)
                    {
                        SetComboBoxItem(cb);
                    }

                    int lenTemp = SerialPort.GetPortNames().Length;
                    // Fewer ports than before: the boxes are cleared only if no decoding is
                    // running and the first box's port is gone. The first box stands for the whole
                    // array.
                    if (lenTemp < lastNumber)
                    {
                        if (!SerialPort.GetPortNames().Contains(cbArr[0].Text) && isNotDecoding)
                        {
                            foreach (ComboBox cb in cbArr)
                            {
                                cb.Text = "";
                            }
                        }
                    }
                    else if (lenTemp > lastNumber && isNotDecoding)
                    {
                        // More ports than before: each box selects the last listed port, e.g.
                        // going from 2 to 3 ports selects index 2.
                        int li = SerialPort.GetPortNames().Length;
                        if (isNotDecoding)
                        {
                            foreach (ComboBox cb in cbArr)
                            {
                                cb.SelectedIndex = li - 1;
                            }
                        }
                    }
                    // Recorded even when no box was changed, so the next message compares against
                    // this count.
                    lastNumber = lenTemp;

                    return true;
                }
                return false;
            }
            catch (ArgumentOutOfRangeException)
            {
                // An index outside a box's items lands here; the message is traced and the call
                // returns false.
                Trace.TraceError("ArgumentOutOfRangeException: Please check the parameter SelectedIndex of maindlg port combobox");
                return false;
            }
        }

        public static void SetComboBoxItem(ComboBox cb)
        {
            if (cb == null)
            {
                return;
            }

            cb.Items.Clear();

            foreach (string s in SerialPort.GetPortNames())
            {
                cb.Items.Add(s);
            }
        }

        public static void PortComboBoxDAction(ComboBox comboB)
        {
            try
            {
                string temp = string.Empty;
                if (comboB == null)
                {
                    return;
                }

                if (comboB.SelectedItem != null)
                {
                    temp = comboB.SelectedItem.ToString();
                }

                comboB.Items.Clear();

                foreach (string s in SerialPort.GetPortNames())
                {
                    comboB.Items.Add(s);
                }

                if (temp.Length > 0)
                {
                    // FindStringExact returns -1 when the previous port is gone, and that clears
                    // the selection. For example, with COM3 selected and then only COM1 and COM4
                    // present, nothing is left selected.
                    comboB.SelectedIndex = comboB.FindStringExact(temp);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                Trace.TraceError("ArgumentOutOfRangeException: Please check the parameter SelectedIndex of maindlg port combobox");
            }
        }
    }
}
