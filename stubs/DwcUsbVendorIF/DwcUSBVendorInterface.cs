// Stand-in for the vendor's USB interface library (DwcUsbVendorIF.dll), which talks to the
// chip's trace endpoint over USB. Neither the device nor the library is on this machine: here the
// device's trace output is a file or FIFO named by the DWC_USB_DEVICE environment variable.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace DwcUsbVendorIF
{
    public class DwcUSBVendorInterface
    {
        /// <summary>
        /// Names the file or FIFO that stands for the device's bulk IN endpoint.
        /// </summary>
        public const string DeviceVariable = "DWC_USB_DEVICE";

        /// <summary>
        /// How long a bulk read waits for data before it times out.
        /// </summary>
        private const int ReadTimeoutMs = 100;

        private Task<Stream> opening;
        private Task<int> pendingRead;
        private byte[] readBuffer;
        private volatile bool logEnabled;

        public bool IsOpen()
        {
            return opening != null;
        }

        /// <summary>
        /// Fails when the variable is unset or names no file. A FIFO is opened in the background,
        /// since opening it waits for its writer.
        /// </summary>
        public bool USBDeviceOpen()
        {
            string path = Environment.GetEnvironmentVariable(DeviceVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }
            opening = Task.Run(() => (Stream)new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            return true;
        }

        public void USBDeviceClose()
        {
            if (opening != null && opening.Status == TaskStatus.RanToCompletion)
            {
                opening.Result.Dispose();
            }
            opening = null;
            pendingRead = null;
            logEnabled = false;
        }

        /// <summary>
        /// The device logs from one module only; module 0 is the only one it has.
        /// </summary>
        public void USBControlSetLogModule(int module)
        {
        }

        public void USBControlLogEnable(int enable)
        {
            logEnabled = enable != 0;
        }

        /// <summary>
        /// Copies up to length bytes of the device's output into data and returns the count. It
        /// delivers only while logging is enabled; with nothing to deliver it waits briefly and
        /// throws TimeoutException, as a bulk transfer that times out does.
        /// </summary>
        public uint USBBulkRead(int length, ref byte[] data)
        {
            if (logEnabled && opening != null && opening.Wait(ReadTimeoutMs))
            {
                if (pendingRead == null)
                {
                    readBuffer = new byte[length];
                    pendingRead = opening.Result.ReadAsync(readBuffer, 0, length);
                }
                if (pendingRead.Wait(ReadTimeoutMs))
                {
                    int count = pendingRead.Result;
                    pendingRead = null;
                    if (count > 0)
                    {
                        Array.Copy(readBuffer, data, count);
                        return (uint)count;
                    }
                    Thread.Sleep(ReadTimeoutMs);
                }
            }
            else
            {
                Thread.Sleep(ReadTimeoutMs);
            }
            throw new TimeoutException();
        }
    }
}
