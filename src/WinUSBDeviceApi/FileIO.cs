/*
 * Named Win32 file constants: access rights, share modes, the open-existing disposition, attribute
 * and overlapped flags, and the invalid-handle sentinel.
 */
using System;

namespace WinUSBDeviceApi
{
    static class FileIO
    {
        internal const int FILE_ATTRIBUTE_NORMAL = 0x80;
        internal const int FILE_FLAG_OVERLAPPED = 0x40000000;
        internal const int FILE_SHARE_READ = 0x1;
        internal const int FILE_SHARE_WRITE = 0x2;
        internal const UInt32 GENERIC_READ = 0x80000000;
        internal const UInt32 GENERIC_WRITE = 0x40000000;
        internal const int INVALID_HANDLE_VALUE = -1;
        internal const int OPEN_EXISTING = 3;
    }
}
