using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridaRen
{
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox PicBackImage;
        private PictureBox PicDongle;
        private PictureBox PicMouse;
        private PictureBox PicDongleSearched;
        private PictureBox PicMouseSearched;
        private PictureBox picFail;
        private PictureBox picSuccess;
        private PictureBox PicViewNamesLarge;
        private System.ComponentModel.BackgroundWorker BgRescan;

        private PictureBox picViewName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        private System.Windows.Forms.Timer timer2;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.BgRescan = new System.ComponentModel.BackgroundWorker();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.line1 = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line3 = new System.Windows.Forms.Label();
            this.line4 = new System.Windows.Forms.Label();
            this.line5 = new System.Windows.Forms.Label();
            this.line6 = new System.Windows.Forms.Label();
            this.line7 = new System.Windows.Forms.Label();
            this.line8 = new System.Windows.Forms.Label();
            this.line9 = new System.Windows.Forms.Label();
            this.labelBaseOnImage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelFlashPercent = new System.Windows.Forms.Label();
            this.line10 = new System.Windows.Forms.Label();
            this.line11 = new System.Windows.Forms.Label();
            this.PicViewNamesLarge = new System.Windows.Forms.PictureBox();
            this.picViewName = new System.Windows.Forms.PictureBox();
            this.picSuccess = new System.Windows.Forms.PictureBox();
            this.picFail = new System.Windows.Forms.PictureBox();
            this.PicMouseSearched = new System.Windows.Forms.PictureBox();
            this.PicMouse = new System.Windows.Forms.PictureBox();
            this.PicDongleSearched = new System.Windows.Forms.PictureBox();
            this.PicDongle = new System.Windows.Forms.PictureBox();
            this.PicBackImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicViewNamesLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picViewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMouseSearched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDongleSearched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDongle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBackImage)).BeginInit();
            this.SuspendLayout();
            // 
            // BgRescan
            // 
            this.BgRescan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgRescan_DoWork);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 2000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line1.Location = new System.Drawing.Point(46, 167);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(259, 10);
            this.line1.TabIndex = 8;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line2.Location = new System.Drawing.Point(46, 197);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(259, 10);
            this.line2.TabIndex = 9;
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line3.Location = new System.Drawing.Point(46, 227);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(259, 10);
            this.line3.TabIndex = 10;
            // 
            // line4
            // 
            this.line4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line4.Location = new System.Drawing.Point(46, 257);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(259, 10);
            this.line4.TabIndex = 11;
            // 
            // line5
            // 
            this.line5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line5.Location = new System.Drawing.Point(46, 287);
            this.line5.Name = "line5";
            this.line5.Size = new System.Drawing.Size(259, 10);
            this.line5.TabIndex = 12;
            // 
            // line6
            // 
            this.line6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line6.Location = new System.Drawing.Point(46, 317);
            this.line6.Name = "line6";
            this.line6.Size = new System.Drawing.Size(259, 10);
            this.line6.TabIndex = 13;
            // 
            // line7
            // 
            this.line7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line7.Location = new System.Drawing.Point(46, 347);
            this.line7.Name = "line7";
            this.line7.Size = new System.Drawing.Size(259, 10);
            this.line7.TabIndex = 14;
            // 
            // line8
            // 
            this.line8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line8.Location = new System.Drawing.Point(46, 377);
            this.line8.Name = "line8";
            this.line8.Size = new System.Drawing.Size(259, 10);
            this.line8.TabIndex = 15;
            // 
            // line9
            // 
            this.line9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line9.Location = new System.Drawing.Point(46, 407);
            this.line9.Name = "line9";
            this.line9.Size = new System.Drawing.Size(259, 10);
            this.line9.TabIndex = 16;
            // 
            // labelBaseOnImage
            // 
            this.labelBaseOnImage.BackColor = System.Drawing.Color.Transparent;
            this.labelBaseOnImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBaseOnImage.ForeColor = System.Drawing.Color.Black;
            this.labelBaseOnImage.Location = new System.Drawing.Point(1, 151);
            this.labelBaseOnImage.Name = "labelBaseOnImage";
            this.labelBaseOnImage.Size = new System.Drawing.Size(953, 118);
            this.labelBaseOnImage.TabIndex = 17;
            this.labelBaseOnImage.Text = resources.GetString("labelBaseOnImage.Text");
            this.labelBaseOnImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBaseOnImage.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelFlashPercent
            // 
            this.labelFlashPercent.AutoSize = true;
            this.labelFlashPercent.BackColor = System.Drawing.Color.Transparent;
            this.labelFlashPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelFlashPercent.Location = new System.Drawing.Point(620, 623);
            this.labelFlashPercent.Name = "labelFlashPercent";
            this.labelFlashPercent.Size = new System.Drawing.Size(49, 20);
            this.labelFlashPercent.TabIndex = 18;
            this.labelFlashPercent.Text = "label1";
            // 
            // line10
            // 
            this.line10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line10.Location = new System.Drawing.Point(46, 443);
            this.line10.Name = "line10";
            this.line10.Size = new System.Drawing.Size(259, 10);
            this.line10.TabIndex = 19;
            // 
            // line11
            // 
            this.line11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(186)))), ((int)(((byte)(59)))));
            this.line11.Location = new System.Drawing.Point(46, 473);
            this.line11.Name = "line11";
            this.line11.Size = new System.Drawing.Size(259, 10);
            this.line11.TabIndex = 20;
            // 
            // PicViewNamesLarge
            // 
            this.PicViewNamesLarge.BackColor = System.Drawing.Color.Transparent;
            this.PicViewNamesLarge.BackgroundImage = global::BridaRen.Properties.Resources.ModelListImage();
            this.PicViewNamesLarge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicViewNamesLarge.Location = new System.Drawing.Point(33, 137);
            this.PicViewNamesLarge.Name = "PicViewNamesLarge";
            this.PicViewNamesLarge.Size = new System.Drawing.Size(250, 347);
            this.PicViewNamesLarge.TabIndex = 7;
            this.PicViewNamesLarge.TabStop = false;
            this.PicViewNamesLarge.Visible = false;
            this.PicViewNamesLarge.Click += new System.EventHandler(this.PicViewNamesLarge_Click);
            this.PicViewNamesLarge.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            // 
            // picViewName
            // 
            this.picViewName.BackColor = System.Drawing.Color.Transparent;
            this.picViewName.BackgroundImage = global::BridaRen.Properties.Resources.ModelD2MiniBackImage();
            this.picViewName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picViewName.Location = new System.Drawing.Point(20, 96);
            this.picViewName.Name = "picViewName";
            this.picViewName.Size = new System.Drawing.Size(730, 30);
            this.picViewName.TabIndex = 6;
            this.picViewName.TabStop = false;
            this.picViewName.Click += new System.EventHandler(this.PicViewName_Click);
            // 
            // picSuccess
            // 
            this.picSuccess.BackgroundImage = global::BridaRen.Properties.Resources.PairButtonImage();
            this.picSuccess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSuccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSuccess.Location = new System.Drawing.Point(354, 598);
            this.picSuccess.Name = "picSuccess";
            this.picSuccess.Size = new System.Drawing.Size(250, 70);
            this.picSuccess.TabIndex = 5;
            this.picSuccess.TabStop = false;
            this.picSuccess.Click += new System.EventHandler(this.picSuccess_Click);
            // 
            // picFail
            // 
            this.picFail.BackgroundImage = global::BridaRen.Properties.Resources.PairButtonDisabledImage();
            this.picFail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picFail.Location = new System.Drawing.Point(354, 598);
            this.picFail.Name = "picFail";
            this.picFail.Size = new System.Drawing.Size(250, 70);
            this.picFail.TabIndex = 4;
            this.picFail.TabStop = false;
            // 
            // PicMouseSearched
            // 
            this.PicMouseSearched.BackColor = System.Drawing.Color.Transparent;
            this.PicMouseSearched.BackgroundImage = global::BridaRen.Properties.Resources.MouseFoundImage();
            this.PicMouseSearched.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicMouseSearched.Location = new System.Drawing.Point(668, 373);
            this.PicMouseSearched.Name = "PicMouseSearched";
            this.PicMouseSearched.Size = new System.Drawing.Size(220, 90);
            this.PicMouseSearched.TabIndex = 2;
            this.PicMouseSearched.TabStop = false;
            // 
            // PicMouse
            // 
            this.PicMouse.BackColor = System.Drawing.Color.Transparent;
            this.PicMouse.BackgroundImage = global::BridaRen.Properties.Resources.MouseNotFoundImage();
            this.PicMouse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicMouse.Location = new System.Drawing.Point(668, 373);
            this.PicMouse.Name = "PicMouse";
            this.PicMouse.Size = new System.Drawing.Size(220, 90);
            this.PicMouse.TabIndex = 2;
            this.PicMouse.TabStop = false;
            // 
            // PicDongleSearched
            // 
            this.PicDongleSearched.BackColor = System.Drawing.Color.Transparent;
            this.PicDongleSearched.BackgroundImage = global::BridaRen.Properties.Resources.DongleFoundImage();
            this.PicDongleSearched.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicDongleSearched.Location = new System.Drawing.Point(229, 373);
            this.PicDongleSearched.Name = "PicDongleSearched";
            this.PicDongleSearched.Size = new System.Drawing.Size(220, 90);
            this.PicDongleSearched.TabIndex = 2;
            this.PicDongleSearched.TabStop = false;
            // 
            // PicDongle
            // 
            this.PicDongle.BackColor = System.Drawing.Color.Transparent;
            this.PicDongle.BackgroundImage = global::BridaRen.Properties.Resources.DongleNotFoundImage();
            this.PicDongle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicDongle.Location = new System.Drawing.Point(229, 373);
            this.PicDongle.Name = "PicDongle";
            this.PicDongle.Size = new System.Drawing.Size(220, 90);
            this.PicDongle.TabIndex = 2;
            this.PicDongle.TabStop = false;
            // 
            // PicBackImage
            // 
            this.PicBackImage.BackgroundImage = global::BridaRen.Properties.Resources.DefaultBackImage();
            this.PicBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicBackImage.Location = new System.Drawing.Point(1, 0);
            this.PicBackImage.Name = "PicBackImage";
            this.PicBackImage.Size = new System.Drawing.Size(953, 700);
            this.PicBackImage.TabIndex = 0;
            this.PicBackImage.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(954, 702);
            this.Controls.Add(this.line11);
            this.Controls.Add(this.line10);
            this.Controls.Add(this.labelFlashPercent);
            this.Controls.Add(this.line4);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.line9);
            this.Controls.Add(this.line8);
            this.Controls.Add(this.line7);
            this.Controls.Add(this.line6);
            this.Controls.Add(this.line5);
            this.Controls.Add(this.PicViewNamesLarge);
            this.Controls.Add(this.labelBaseOnImage);
            this.Controls.Add(this.picViewName);
            this.Controls.Add(this.picSuccess);
            this.Controls.Add(this.picFail);
            this.Controls.Add(this.PicMouseSearched);
            this.Controls.Add(this.PicMouse);
            this.Controls.Add(this.PicDongleSearched);
            this.Controls.Add(this.PicDongle);
            this.Controls.Add(this.PicBackImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gaming Dongle Pairing Utility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicViewNamesLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picViewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSuccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMouseSearched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDongleSearched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDongle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBackImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label line1;
        private Label line2;
        private Label line3;
        private Label line4;
        private Label line5;
        private Label line6;
        private Label line7;
        private Label line8;
        private Label line9;
        private Label labelBaseOnImage;
        private System.Windows.Forms.Timer timer1;
        private Label labelFlashPercent;
        private Label line10;
        private Label line11;
    }
}
