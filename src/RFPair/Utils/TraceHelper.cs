using System;
using System.Runtime.CompilerServices;
using StringPool;

namespace RFPair.Utils
{
    public class TraceHelper
    {
        private static TraceHelper instance;

        [MethodImplAttribute(MethodImplOptions.NoInlining)] private TraceHelper()
        {
        }

        /// <summary>
        /// Created on first call and reused afterwards, so every caller shares one instance.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public static TraceHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new TraceHelper();
            }
            return instance;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void Error(String message, String module)
        {
            this.WriteTrace(message, MessageType.Error, module);
        }

        /// <summary>
        /// Only the stack trace is written, not the exception message. A null ex throws before
        /// anything is traced.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void Error(Exception ex, String module)
        {
            this.WriteTrace(ex.StackTrace, MessageType.Error, module);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void Warning(String message, String module)
        {
            this.WriteTrace(message, MessageType.Warning, module);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] public void Info(String message, String module)
        {
            this.WriteTrace(message, MessageType.Information, module);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)] private void WriteTrace(string message, MessageType type, string module)
        {
            // The format arguments are, in order: timestamp, severity name, module and message.
            System.Diagnostics.Trace.WriteLine(String.Format(StringTable.Get(0), DateTime.Now.ToString(StringTable.Get(34)), type.ToString(), module, message));
        }
    }
}
