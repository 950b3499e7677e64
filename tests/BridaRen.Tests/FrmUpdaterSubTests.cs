/*
 * Checks that FrmUpdaterSub's elapsed-time label counts from InitParam. After sleeping about 1.2
 * seconds, one direct call of the timer handler must show between 1.1 and 5.0 seconds.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FWUpdater;
using Xunit;

namespace BridaRen.Tests
{
    public class FrmUpdaterSubTests
    {
        [Fact]
        public void TimeUsed_CountsFromInitParam()
        {
            using (FrmUpdaterSub panel = new FrmUpdaterSub())
            {
                panel.InitParam();
                Thread.Sleep(1200);
                panel.timerCostTimeEventProcessor(null, EventArgs.Empty);

                Label costTime = (Label)typeof(FrmUpdaterSub).GetField("labelCostTime", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
                // The label reads as a number followed by " Sec", so the suffix is removed before
                // parsing.
                double seconds = double.Parse(costTime.Text.Replace(" Sec", ""));
                Assert.InRange(seconds, 1.1, 5.0);
            }
        }
    }
}
