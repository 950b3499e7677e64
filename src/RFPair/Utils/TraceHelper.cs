/*
 * Formats trace messages with a timestamp, severity and module name and sends them to
 * System.Diagnostics.Trace through one shared instance.
 */
using System;
using StringPool;

namespace RFPair.Utils
{
    public class TraceHelper
    {
        private static TraceHelper instance;

        private TraceHelper()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static TraceHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new TraceHelper();
            }
            return instance;
        }

        public void Error(String message, String module)
        {
            this.WriteTrace(message, MessageType.Error, module);
        }

        public void Error(Exception ex, String module)
        {
            // Only the stack trace is written, not the exception's message or type.
            this.WriteTrace(ex.StackTrace, MessageType.Error, module);
        }

        public void Warning(String message, String module)
        {
            this.WriteTrace(message, MessageType.Warning, module);
        }

        public void Info(String message, String module)
        {
            this.WriteTrace(message, MessageType.Information, module);
        }

        private void WriteTrace(string message, MessageType type, string module)
        {
            // Table entry 0 is the format string and receives four values in order: timestamp,
            // type name, module and message.
            System.Diagnostics.Trace.WriteLine(String.Format(StringTable.Get(0), DateTime.Now.ToString(StringTable.Get(34)), type.ToString(), module, message));
        }
    }
}
