/*
 * A borderless splash window, centered on screen, plays a video file from the application's
 * startup folder once it is shown. It closes itself when playback ends or when a five-second timer
 * fires, whichever comes first.
 */
using System;
using System.Windows.Forms;
using AxWMPLib;
using System.IO;


namespace BRIRITOR.Editor.Interface.Desktop {
    public class frmBienvenidaVideo : Form {

        private System.ComponentModel.IContainer components;
        private AxWindowsMediaPlayer videoMedia;
        private Timer timer1;

        public frmBienvenidaVideo() {
            InitializeComponent();
            BringToFront();
            this.videoMedia.URL = Path.Combine(Application.StartupPath, "INICIODESIGNER.wmv");
            this.videoMedia.uiMode = "none";
            this.videoMedia.stretchToFit = true;
        }

        public void ejecutar() {
            this.videoMedia.Ctlcontrols.play();
        }

        private void frmBienvenidaVideo_Shown(object sender, EventArgs e) {
            ejecutar();
        }

        private void videoMedia_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e) {

        }

        private void videoMedia_PlayStateChange_1(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e) {
            // State 8 is the player's media-ended state, so the window closes as soon as the video
            // finishes.
            if (e.newState == 8) {
                this.Close();
            }
        }

        /// <summary>
        /// The timer is enabled during construction, so its 5000 ms count starts before the form is
        /// shown and can close it while a longer video is still playing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBienvenidaVideo));
            this.videoMedia = new AxWindowsMediaPlayer();
            this.timer1 = new Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.videoMedia)).BeginInit();
            this.SuspendLayout();
            // 
            // videoMedia
            // 
            this.videoMedia.Enabled = true;
            this.videoMedia.Location = new System.Drawing.Point(0, 0);
            this.videoMedia.Name = "videoMedia";
            this.videoMedia.OcxState = ((AxHost.State)(resources.GetObject("videoMedia.OcxState")));
            this.videoMedia.Size = new System.Drawing.Size(480, 272);
            this.videoMedia.TabIndex = 0;
            this.videoMedia.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.videoMedia_PlayStateChange_1);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // frmBienvenidaVideo
            // 
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.videoMedia);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmBienvenidaVideo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Shown += new EventHandler(this.frmBienvenidaVideo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.videoMedia)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
