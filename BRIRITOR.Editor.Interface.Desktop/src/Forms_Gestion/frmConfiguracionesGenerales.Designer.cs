namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion {
    partial class frmConfiguracionesGenerales {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.picRepositorio = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picLaser = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picTools = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picFont = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picSpecialOptions = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRepositorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLaser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpecialOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(153, 595);
            this.pnlDown.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(890, 86);
            this.pnlDown.TabIndex = 2;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(816, 16);
            this.picAccept.Margin = new System.Windows.Forms.Padding(4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(60, 55);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(731, 16);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlLeft.Controls.Add(this.picRepositorio);
            this.pnlLeft.Controls.Add(this.picLaser);
            this.pnlLeft.Controls.Add(this.picTools);
            this.pnlLeft.Controls.Add(this.picFont);
            this.pnlLeft.Controls.Add(this.picSpecialOptions);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(153, 681);
            this.pnlLeft.TabIndex = 3;
            // 
            // picRepositorio
            // 
            this.picRepositorio.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LogoRepositorioOff;
            this.picRepositorio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRepositorio.Location = new System.Drawing.Point(4, 376);
            this.picRepositorio.Margin = new System.Windows.Forms.Padding(4);
            this.picRepositorio.Name = "picRepositorio";
            this.picRepositorio.Size = new System.Drawing.Size(147, 123);
            this.picRepositorio.TabIndex = 4;
            this.picRepositorio.TabStop = false;
            this.picRepositorio.Click += new System.EventHandler(this.picRepositorio_Click);
            // 
            // picLaser
            // 
            this.picLaser.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.laserDisabled;
            this.picLaser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLaser.Location = new System.Drawing.Point(4, 501);
            this.picLaser.Margin = new System.Windows.Forms.Padding(4);
            this.picLaser.Name = "picLaser";
            this.picLaser.Size = new System.Drawing.Size(147, 123);
            this.picLaser.TabIndex = 3;
            this.picLaser.TabStop = false;
            this.picLaser.Click += new System.EventHandler(this.picLaser_Click);
            // 
            // picTools
            // 
            this.picTools.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.toolsDisabled;
            this.picTools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picTools.Location = new System.Drawing.Point(4, 252);
            this.picTools.Margin = new System.Windows.Forms.Padding(4);
            this.picTools.Name = "picTools";
            this.picTools.Size = new System.Drawing.Size(147, 123);
            this.picTools.TabIndex = 2;
            this.picTools.TabStop = false;
            this.picTools.Click += new System.EventHandler(this.picTools_Click);
            // 
            // picFont
            // 
            this.picFont.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.fontDisabled;
            this.picFont.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFont.Location = new System.Drawing.Point(4, 128);
            this.picFont.Margin = new System.Windows.Forms.Padding(4);
            this.picFont.Name = "picFont";
            this.picFont.Size = new System.Drawing.Size(147, 123);
            this.picFont.TabIndex = 1;
            this.picFont.TabStop = false;
            this.picFont.Click += new System.EventHandler(this.picFont_Click);
            // 
            // picSpecialOptions
            // 
            this.picSpecialOptions.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.InfoEnabled;
            this.picSpecialOptions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSpecialOptions.Location = new System.Drawing.Point(4, 4);
            this.picSpecialOptions.Margin = new System.Windows.Forms.Padding(4);
            this.picSpecialOptions.Name = "picSpecialOptions";
            this.picSpecialOptions.Size = new System.Drawing.Size(147, 123);
            this.picSpecialOptions.TabIndex = 0;
            this.picSpecialOptions.TabStop = false;
            this.picSpecialOptions.Click += new System.EventHandler(this.picSpecialOptions_Click);
            // 
            // frmConfiguracionesGenerales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(1043, 681);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1061, 728);
            this.MinimumSize = new System.Drawing.Size(1061, 728);
            this.Name = "frmConfiguracionesGenerales";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConfiguracionesGenerales_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRepositorio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLaser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpecialOptions)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.PictureBox picSpecialOptions;
        private System.Windows.Forms.PictureBox picFont;
        private System.Windows.Forms.PictureBox picTools;
        private System.Windows.Forms.PictureBox picLaser;
        private System.Windows.Forms.PictureBox picRepositorio;
    }
}
