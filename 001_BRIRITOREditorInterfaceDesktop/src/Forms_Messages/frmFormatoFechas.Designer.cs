namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmFormatoFechas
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
            this.pnlTexto = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCuerpo = new System.Windows.Forms.Label();
            this.lblCuerpo2 = new System.Windows.Forms.Label();
            this.chkNoMostrarMas = new System.Windows.Forms.CheckBox();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlTexto.SuspendLayout();
            this.SuspendLayout();
            // 
            // picImagen
            // 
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
            this.lblCuerpo.AutoSize = true;
            this.lblCuerpo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblCuerpo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCuerpo.MaximumSize = new System.Drawing.Size(510, 0);
            this.lblCuerpo.Name = "lblCuerpo";
            this.lblCuerpo.TabIndex = 0;
            // 
            // lblCuerpo2
            // 
            this.lblCuerpo2.AutoSize = true;
            this.lblCuerpo2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblCuerpo2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCuerpo2.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.lblCuerpo2.MaximumSize = new System.Drawing.Size(510, 0);
            this.lblCuerpo2.Name = "lblCuerpo2";
            this.lblCuerpo2.TabIndex = 1;
            // 
            // pnlTexto
            // 
            this.pnlTexto.AutoScroll = true;
            this.pnlTexto.Controls.Add(this.lblCuerpo);
            this.pnlTexto.Controls.Add(this.lblCuerpo2);
            this.pnlTexto.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlTexto.Location = new System.Drawing.Point(36, 60);
            this.pnlTexto.Name = "pnlTexto";
            this.pnlTexto.Size = new System.Drawing.Size(540, 300);
            this.pnlTexto.TabIndex = 2;
            this.pnlTexto.WrapContents = false;
            // 
            // chkNoMostrarMas
            // 
            this.chkNoMostrarMas.Font = new System.Drawing.Font("Arial", 8.25F);
            this.chkNoMostrarMas.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.chkNoMostrarMas.Location = new System.Drawing.Point(3, 370);
            this.chkNoMostrarMas.Name = "chkNoMostrarMas";
            this.chkNoMostrarMas.Size = new System.Drawing.Size(520, 37);
            this.chkNoMostrarMas.TabIndex = 3;
            this.chkNoMostrarMas.UseVisualStyleBackColor = true;
            this.chkNoMostrarMas.Visible = false;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAccept.Location = new System.Drawing.Point(539, 365);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 4;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.chkNoMostrarMas);
            this.panel1.Controls.Add(this.pnlTexto);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.picImagen);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 415);
            this.panel1.TabIndex = 0;
            // 
            // frmFormatoFechas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.ClientSize = new System.Drawing.Size(600, 425);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFormatoFechas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmFormatoFechas_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFormatoFechas_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            this.pnlTexto.ResumeLayout(false);
            this.pnlTexto.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picImagen;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.FlowLayoutPanel pnlTexto;
        private System.Windows.Forms.Label lblCuerpo;
        private System.Windows.Forms.Label lblCuerpo2;
        private System.Windows.Forms.CheckBox chkNoMostrarMas;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
    }
}
