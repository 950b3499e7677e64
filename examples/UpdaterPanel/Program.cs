// Example: the firmware update status panel as an updater program shows it.
// Usage: UpdaterPanel.exe RESULT ORIGINAL_VERSION NEW_VERSION [SECONDS_OF_WORK]
// The panel shows the three texts, and the time used once the work (a wait here) is done.
// A click on the panel closes it.
using System;
using System.Windows.Forms;
using FWUpdater;

namespace UpdaterPanel
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            FrmUpdaterSub panel = new FrmUpdaterSub();
            panel.InitParam();
            panel.labelUpdateResult.Text = args[0];
            panel.labelOriginalFWVersion.Text = args[1];
            panel.labelNewFWVersion.Text = args[2];
            panel.Click += (sender, e) => panel.Close();

            Timer work = new Timer();
            work.Interval = 1000 * (args.Length > 3 ? int.Parse(args[3]) : 3);
            work.Tick += (sender, e) =>
            {
                work.Stop();
                panel.timerCostTimeEventProcessor(work, EventArgs.Empty);
            };
            work.Start();
            Application.Run(panel);
        }
    }
}
