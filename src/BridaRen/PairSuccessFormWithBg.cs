/*
 * Fixed-size dialog with two stacked picture boxes filling its 954×702 client area: a 954×560
 * zoomed picture on top and a 954×142 tips strip below it.
 */
using System.Windows.Forms;

namespace BridaRen
{
    /// <summary>
    /// Success screen shown after a pairing, over the main window. MainForm sets the model's
    /// picture in picMain and its tips in picModelNoPairTips before ShowDialog.
    /// </summary>
    public class PairSuccessFormWithBg : Form
    {
        public PictureBox picMain;
        public PictureBox picModelNoPairTips;

        public PairSuccessFormWithBg()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.picMain = new System.Windows.Forms.PictureBox();
            this.picModelNoPairTips = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModelNoPairTips)).BeginInit();
            this.SuspendLayout();
            // 
            // picMain
            // 
            this.picMain.BackColor = System.Drawing.Color.Transparent;
            this.picMain.Location = new System.Drawing.Point(0, 0);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(954, 560);
            this.picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMain.TabIndex = 0;
            this.picMain.TabStop = false;
            // 
            // picModelNoPairTips
            // 
            this.picModelNoPairTips.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picModelNoPairTips.Location = new System.Drawing.Point(0, 560);
            this.picModelNoPairTips.Name = "picModelNoPairTips";
            this.picModelNoPairTips.Size = new System.Drawing.Size(954, 142);
            this.picModelNoPairTips.TabIndex = 1;
            this.picModelNoPairTips.TabStop = false;
            // 
            // PairSuccessFormWithBg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(954, 702);
            this.Controls.Add(this.picMain);
            this.Controls.Add(this.picModelNoPairTips);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PairSuccessFormWithBg";
            this.Text = "Gaming Dongle Pairing Utility";
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModelNoPairTips)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
