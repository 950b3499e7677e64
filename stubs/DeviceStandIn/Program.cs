// Host for the device stand-in: it puts the devices of the file named by the first argument in
// DeviceList.Local, re-reads that file about every half second, and then starts the program
// through its own entry point, as Program.Main would start it.
using System;
using System.IO;
using System.Threading;

namespace DeviceStandIn
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            FileDeviceList list = new FileDeviceList(args[0]);
            list.UseAsLocal();
            Thread watcher = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(500);
                    try
                    {
                        list.Refresh();
                    }
                    catch (IOException)
                    {
                        // The file was being saved; it is read again on the next pass.
                    }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            typeof(BridaRen.MainForm).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}
