/*
 * Shows a borderless, always-on-top strip with a result label, original and new firmware version
 * labels and an elapsed-time readout. The result and version labels are public, so callers set
 * their text directly. InitParam records a start time and builds a forms timer whose tick handler
 * rewrites the elapsed-time label. That timer is created disabled, so the readout stays unchanged
 * until a caller enables it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace FWUpdater
{
    //More specific Form for FW-Updating UI: mainly for labels
    public class FrmUpdaterSub : Form
    {
        DateTime TimeStart;
        System.Windows.Forms.Timer timer;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label labelUpdateResult;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelCostTime;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label labelNewFWVersion;
        public System.Windows.Forms.Label labelOriginalFWVersion;
        private System.ComponentModel.BackgroundWorker backgroundWorkerWirer;
        private System.ComponentModel.BackgroundWorker backgroundWorkerTargeter;
        private System.ComponentModel.BackgroundWorker backgroundWorkerUpdater;
        private System.ComponentModel.BackgroundWorker backgroundWorkerReleaser;

        public FrmUpdaterSub()
        {
            InitializeComponent();
        }
        public void InitParam()
        {
            timer = new System.Windows.Forms.Timer();
            // The start time is taken here, not when the timer is enabled, so the readout counts
            // from this call.
            TimeStart = DateTime.Now;

            // A 200 ms interval refreshes the readout about five times a second.
            timer.Interval = 200;
            timer.Enabled = false;
            timer.Tick += new System.EventHandler(this.timerCostTimeEventProcessor);
        }

        /// <summary>
        /// Runs on the UI thread through the forms timer, so it can set the label directly. The
        /// span runs from TimeStart, date included, and Duration keeps it non-negative.
        /// </summary>
        public void timerCostTimeEventProcessor(Object source, EventArgs e)
        {
            // Display the elapsed time.
            DateTime timeNow = DateTime.Now;
            TimeSpan timeCostTime = timeNow.Subtract(TimeStart);
            TimeSpan timeDuration = timeCostTime.Duration();
            // Seconds are computed as a double, so 1500 ms shows as "1.5 Sec", with no fixed
            // number of decimals.
            labelCostTime.Text = String.Format("{0} Sec", timeDuration.TotalMilliseconds / 1000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelUpdateResult = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelCostTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelNewFWVersion = new System.Windows.Forms.Label();
            this.labelOriginalFWVersion = new System.Windows.Forms.Label();
            this.backgroundWorkerWirer = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerTargeter = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerUpdater = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerReleaser = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // labelUpdateResult
            // 
            this.labelUpdateResult.AutoSize = true;
            this.labelUpdateResult.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateResult.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdateResult.ForeColor = System.Drawing.Color.Lime;
            this.labelUpdateResult.Location = new System.Drawing.Point(591, 5);
            this.labelUpdateResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUpdateResult.Name = "labelUpdateResult";
            this.labelUpdateResult.Size = new System.Drawing.Size(100, 36);
            this.labelUpdateResult.TabIndex = 26;
            this.labelUpdateResult.Text = "成功";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(673, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 17);
            this.label3.TabIndex = 53;
            this.label3.Text = "Sec";
            // 
            // labelCostTime
            // 
            this.labelCostTime.AutoSize = true;
            this.labelCostTime.BackColor = System.Drawing.Color.Transparent;
            this.labelCostTime.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCostTime.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelCostTime.Location = new System.Drawing.Point(591, 106);
            this.labelCostTime.Name = "labelCostTime";
            this.labelCostTime.Size = new System.Drawing.Size(76, 17);
            this.labelCostTime.TabIndex = 52;
            this.labelCostTime.Text = "100.0 Sec";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(507, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 51;
            this.label1.Text = "Time Used:";
            // 
            // labelNewFWVersion
            // 
            this.labelNewFWVersion.AutoSize = true;
            this.labelNewFWVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelNewFWVersion.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewFWVersion.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelNewFWVersion.Location = new System.Drawing.Point(56, 106);
            this.labelNewFWVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNewFWVersion.Name = "labelNewFWVersion";
            this.labelNewFWVersion.Size = new System.Drawing.Size(156, 17);
            this.labelNewFWVersion.TabIndex = 50;
            this.labelNewFWVersion.Text = "v10.0.3 (170323)";
            this.labelNewFWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelOriginalFWVersion
            // 
            this.labelOriginalFWVersion.AutoSize = true;
            this.labelOriginalFWVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelOriginalFWVersion.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOriginalFWVersion.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelOriginalFWVersion.Location = new System.Drawing.Point(34, 81);
            this.labelOriginalFWVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOriginalFWVersion.Name = "labelOriginalFWVersion";
            this.labelOriginalFWVersion.Size = new System.Drawing.Size(178, 17);
            this.labelOriginalFWVersion.TabIndex = 49;
            this.labelOriginalFWVersion.Text = "v10.0.3 (170323)";
            this.labelOriginalFWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // backgroundWorkerWirer
            // 
            this.backgroundWorkerWirer.WorkerReportsProgress = true;
            // 
            // backgroundWorkerTargeter
            // 
            this.backgroundWorkerTargeter.WorkerReportsProgress = true;
            // 
            // backgroundWorkerUpdater
            // 
            this.backgroundWorkerUpdater.WorkerReportsProgress = true;
            // 
            // backgroundWorkerReleaser
            // 
            this.backgroundWorkerReleaser.WorkerReportsProgress = true;
            // 
            // FrmUpdaterSub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(760, 131);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelCostTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelNewFWVersion);
            this.Controls.Add(this.labelOriginalFWVersion);
            this.Controls.Add(this.labelUpdateResult);
            this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUpdaterSub";
            this.Text = "FrmUpdaterSub";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
