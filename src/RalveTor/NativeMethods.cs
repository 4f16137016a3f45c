using System.Runtime.InteropServices;

namespace RalveTor
{
    /// <summary>
    /// Windows console calls used at start-up.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// -1 (ATTACH_PARENT_PROCESS) attaches to the console of the process that started us.
        /// Returns false when there is none.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool AttachConsole(int dwProcessId);
    }
}
