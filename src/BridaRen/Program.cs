/*
 * Entry point that runs MainForm on a single-threaded apartment thread until the window closes.
 */
using System;
using System.Windows.Forms;

namespace BridaRen
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
