namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes
{
    partial class frmRecortar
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

        private void InitializeComponent()
        {
            this.picBitmap = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picSend = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.CordenadaX = new System.Windows.Forms.Label();
            this.CordenadaY = new System.Windows.Forms.Label();
            this.Ancho = new System.Windows.Forms.Label();
            this.Largo = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.pictureBoxDestino = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDestino)).BeginInit();
            this.SuspendLayout();
            // 
            // picBitmap
            // 
            this.picBitmap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.picBitmap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBitmap.Location = new System.Drawing.Point(12, 12);
            this.picBitmap.Name = "picBitmap";
            this.picBitmap.Size = new System.Drawing.Size(441, 410);
            this.picBitmap.TabIndex = 0;
            this.picBitmap.TabStop = false;
            this.picBitmap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBitmap_MouseDown);
            this.picBitmap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBitmap_MouseMove);
            this.picBitmap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBitmap_MouseUp);
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picSend);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 431);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 50);
            this.pnlDown.TabIndex = 58;
            // 
            // picSend
            // 
            this.picSend.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSend.Location = new System.Drawing.Point(736, 2);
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
            this.picCancel.Location = new System.Drawing.Point(685, 2);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblX.Location = new System.Drawing.Point(455, 279);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(24, 20);
            this.lblX.TabIndex = 59;
            this.lblX.Text = "X:";
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblY.Location = new System.Drawing.Point(455, 310);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(24, 20);
            this.lblY.TabIndex = 60;
            this.lblY.Text = "Y:";
            // 
            // CordenadaX
            // 
            this.CordenadaX.AutoSize = true;
            this.CordenadaX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CordenadaX.Location = new System.Drawing.Point(494, 279);
            this.CordenadaX.Name = "CordenadaX";
            this.CordenadaX.Size = new System.Drawing.Size(18, 20);
            this.CordenadaX.TabIndex = 61;
            this.CordenadaX.Text = "0";
            // 
            // CordenadaY
            // 
            this.CordenadaY.AutoSize = true;
            this.CordenadaY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CordenadaY.Location = new System.Drawing.Point(494, 310);
            this.CordenadaY.Name = "CordenadaY";
            this.CordenadaY.Size = new System.Drawing.Size(18, 20);
            this.CordenadaY.TabIndex = 62;
            this.CordenadaY.Text = "0";
            // 
            // Ancho
            // 
            this.Ancho.AutoSize = true;
            this.Ancho.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ancho.Location = new System.Drawing.Point(533, 371);
            this.Ancho.Name = "Ancho";
            this.Ancho.Size = new System.Drawing.Size(18, 20);
            this.Ancho.TabIndex = 66;
            this.Ancho.Text = "0";
            // 
            // Largo
            // 
            this.Largo.AutoSize = true;
            this.Largo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Largo.Location = new System.Drawing.Point(533, 340);
            this.Largo.Name = "Largo";
            this.Largo.Size = new System.Drawing.Size(18, 20);
            this.Largo.TabIndex = 65;
            this.Largo.Text = "0";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.Location = new System.Drawing.Point(455, 371);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(60, 20);
            this.lblHeight.TabIndex = 64;
            this.lblHeight.Text = "Height:";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidth.Location = new System.Drawing.Point(455, 340);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(54, 20);
            this.lblWidth.TabIndex = 63;
            this.lblWidth.Text = "Width:";
            // 
            // pictureBoxDestino
            // 
            this.pictureBoxDestino.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pictureBoxDestino.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxDestino.Location = new System.Drawing.Point(459, 12);
            this.pictureBoxDestino.Name = "pictureBoxDestino";
            this.pictureBoxDestino.Size = new System.Drawing.Size(308, 255);
            this.pictureBoxDestino.TabIndex = 67;
            this.pictureBoxDestino.TabStop = false;
            // 
            // frmRecortar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 481);
            this.Controls.Add(this.pictureBoxDestino);
            this.Controls.Add(this.picBitmap);
            this.Controls.Add(this.Ancho);
            this.Controls.Add(this.Largo);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.CordenadaY);
            this.Controls.Add(this.CordenadaX);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmRecortar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picBitmap)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDestino)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picBitmap;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picSend;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label CordenadaX;
        private System.Windows.Forms.Label CordenadaY;
        private System.Windows.Forms.Label Ancho;
        private System.Windows.Forms.Label Largo;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.PictureBox pictureBoxDestino;
    }
}
