namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes
{
    partial class frmTratamientoImagen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picSend = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.pic2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.pic3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.pic4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.pic5 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.pic6 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.picAdvanced = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblAdvanced = new System.Windows.Forms.Label();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.pnl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            this.pnl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            this.pnl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            this.pnl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            this.pnl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvanced)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picSend);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 508);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 53);
            this.pnlDown.TabIndex = 12;
            // 
            // picSend
            // 
            this.picSend.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSend.Location = new System.Drawing.Point(728, 4);
            this.picSend.Name = "picSend";
            this.picSend.Size = new System.Drawing.Size(45, 45);
            this.picSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSend.TabIndex = 38;
            this.picSend.TabStop = false;
            this.picSend.Click += new System.EventHandler(this.picSend_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(677, 4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pic1
            // 
            this.pic1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic1.Location = new System.Drawing.Point(5, 5);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(200, 200);
            this.pic1.TabIndex = 4;
            this.pic1.TabStop = false;
            this.pic1.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.pic1);
            this.pnl1.Location = new System.Drawing.Point(71, 38);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(210, 210);
            this.pnl1.TabIndex = 7;
            this.pnl1.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pic2
            // 
            this.pic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic2.Location = new System.Drawing.Point(5, 5);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(200, 200);
            this.pic2.TabIndex = 4;
            this.pic2.TabStop = false;
            this.pic2.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.pic2);
            this.pnl2.Location = new System.Drawing.Point(284, 38);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(210, 210);
            this.pnl2.TabIndex = 8;
            this.pnl2.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pic3
            // 
            this.pic3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic3.Location = new System.Drawing.Point(5, 5);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(200, 200);
            this.pic3.TabIndex = 4;
            this.pic3.TabStop = false;
            this.pic3.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pnl3
            // 
            this.pnl3.Controls.Add(this.pic3);
            this.pnl3.Location = new System.Drawing.Point(500, 38);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(210, 210);
            this.pnl3.TabIndex = 8;
            this.pnl3.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pic4
            // 
            this.pic4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic4.Location = new System.Drawing.Point(5, 5);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(200, 200);
            this.pic4.TabIndex = 4;
            this.pic4.TabStop = false;
            this.pic4.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pnl4
            // 
            this.pnl4.Controls.Add(this.pic4);
            this.pnl4.Location = new System.Drawing.Point(71, 254);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(210, 210);
            this.pnl4.TabIndex = 9;
            this.pnl4.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pic5
            // 
            this.pic5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic5.Location = new System.Drawing.Point(5, 5);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(200, 200);
            this.pic5.TabIndex = 4;
            this.pic5.TabStop = false;
            this.pic5.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pnl5
            // 
            this.pnl5.Controls.Add(this.pic5);
            this.pnl5.Location = new System.Drawing.Point(284, 254);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(210, 210);
            this.pnl5.TabIndex = 10;
            this.pnl5.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pic6
            // 
            this.pic6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic6.Location = new System.Drawing.Point(5, 5);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(200, 200);
            this.pic6.TabIndex = 4;
            this.pic6.TabStop = false;
            this.pic6.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // pnl6
            // 
            this.pnl6.Controls.Add(this.pic6);
            this.pnl6.Location = new System.Drawing.Point(500, 254);
            this.pnl6.Name = "pnl6";
            this.pnl6.Size = new System.Drawing.Size(210, 210);
            this.pnl6.TabIndex = 11;
            this.pnl6.Click += new System.EventHandler(this.seleccionBitmap_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(148, 18);
            this.lblTitle.TabIndex = 223;
            this.lblTitle.Text = "Select image format";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.panel7.Location = new System.Drawing.Point(10, 32);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(763, 1);
            this.panel7.TabIndex = 224;
            // 
            // picAdvanced
            // 
            this.picAdvanced.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.hourglass;
            this.picAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAdvanced.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAdvanced.Location = new System.Drawing.Point(10, 471);
            this.picAdvanced.Name = "picAdvanced";
            this.picAdvanced.Size = new System.Drawing.Size(43, 33);
            this.picAdvanced.TabIndex = 225;
            this.picAdvanced.TabStop = false;
            this.picAdvanced.Click += new System.EventHandler(this.picAdvanced_Click);
            // 
            // lblAdvanced
            // 
            this.lblAdvanced.AutoSize = true;
            this.lblAdvanced.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvanced.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAdvanced.Location = new System.Drawing.Point(59, 480);
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.Size = new System.Drawing.Size(78, 18);
            this.lblAdvanced.TabIndex = 254;
            this.lblAdvanced.Text = "Advanced";
            // 
            // frmTratamientoImagen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblAdvanced);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picAdvanced);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnl6);
            this.Controls.Add(this.pnl5);
            this.Controls.Add(this.pnl4);
            this.Controls.Add(this.pnl3);
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.pnl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTratamientoImagen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.pnl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.pnl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            this.pnl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            this.pnl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            this.pnl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            this.pnl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdvanced)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picSend;
        internal System.Windows.Forms.PictureBox picCancel;
        internal System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Panel pnl1;
        internal System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.Panel pnl2;
        internal System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.Panel pnl3;
        internal System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.Panel pnl4;
        internal System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.Panel pnl5;
        internal System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.Panel pnl6;
        internal System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox picAdvanced;
        private System.Windows.Forms.Label lblAdvanced;
    }
}
