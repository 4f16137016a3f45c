using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
namespace DebugAnalyser.Common
{
    public static class CommonClass
    {
        public enum MainErrorCode
        {
            Success,
            WrongParameter,
            InvalidFilePath,
            UnselectedDecoderInput,
            DecodeError,
            FormError
        };

        static TraceSwitch appSwitch = new TraceSwitch("appSwitch", "Switch in config file");

        public static void AppTraceInformation(string traceString)
        {
#if TRACE
            if (appSwitch.TraceInfo)
            {
                Trace.TraceInformation(traceString);
            }
#endif
        }

        public static void AppTraceVerbose(string traceString)
        {
#if TRACE
            if (appSwitch.TraceVerbose)
            {
                Trace.WriteLine(traceString);
            }
#endif
        }

        public static void AppTraceError(string traceString)
        {
#if TRACE
            if (appSwitch.TraceError)
            {
                Trace.TraceError(traceString);
            }
#endif
        }

        public delegate void ShowMessageDelegate(string msg, string msg2);
        public static ShowMessageDelegate showCmdMessage = ShowCmdMessage;
        public static ShowMessageDelegate showUIMessage = ShowUIMessage;

        public static Dictionary<bool, ShowMessageDelegate> delegateDic = new Dictionary<bool,ShowMessageDelegate>();

        public static void AddDelegateDic()
        {
            delegateDic.Add(false, ShowCmdMessage);
            delegateDic.Add(true, ShowUIMessage);
        }
        static void ShowCmdMessage(string msg, string msg2)
        {
            Console.WriteLine("\n" + msg);
            SendKeys.SendWait("{ENTER}");
            Environment.Exit((int)MainErrorCode.FormError);
        }
        public static void ShowUIMessage(string msg, string msg2)
        {
            if (msg2.Length > 0)
            {
                MessageBox.Show(msg, msg2);
            }
            else
            {
                MessageBox.Show(msg);
            }
        }

    }

}
