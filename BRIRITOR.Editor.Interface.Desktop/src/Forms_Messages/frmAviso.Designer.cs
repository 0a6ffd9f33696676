namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmAviso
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblCuerpo = new System.Windows.Forms.Label();
            this.barra = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picImagen
            // 
            this.picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.picImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagen.Location = new System.Drawing.Point(3, 3);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(45, 45);
            this.picImagen.TabIndex = 0;
            this.picImagen.TabStop = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new System.Drawing.Point(66, 16);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(0, 22);
            this.lblTitulo.TabIndex = 1;
            // 
            // lblCuerpo
            // 
            this.lblCuerpo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblCuerpo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCuerpo.Location = new System.Drawing.Point(36, 60);
            this.lblCuerpo.Name = "lblCuerpo";
            this.lblCuerpo.Size = new System.Drawing.Size(430, 60);
            this.lblCuerpo.TabIndex = 2;
            // 
            // barra
            // 
            this.barra.Location = new System.Drawing.Point(36, 130);
            this.barra.MarqueeAnimationSpeed = 30;
            this.barra.Name = "barra";
            this.barra.Size = new System.Drawing.Size(430, 18);
            this.barra.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.barra.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel1.Controls.Add(this.barra);
            this.panel1.Controls.Add(this.lblCuerpo);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.picImagen);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 160);
            this.panel1.TabIndex = 0;
            // 
            // frmAviso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.ClientSize = new System.Drawing.Size(500, 170);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAviso";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picImagen;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblCuerpo;
        private System.Windows.Forms.ProgressBar barra;
    }
}
