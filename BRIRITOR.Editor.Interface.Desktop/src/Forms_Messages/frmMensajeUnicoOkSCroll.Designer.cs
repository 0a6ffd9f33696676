namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmMensajeUnicoOkSCroll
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
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.chkNoMostrarMas = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCuerpo = new System.Windows.Forms.TextBox();
            this.pnlMensajeAdicional = new System.Windows.Forms.Panel();
            this.lblMensajeAdicional = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlMensajeAdicional.SuspendLayout();
            this.SuspendLayout();
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAccept.Location = new System.Drawing.Point(539, 199);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 0;
            this.picAccept.TabStop = false;
            this.picAccept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAccept_MouseDown);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new System.Drawing.Point(66, 16);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(246, 22);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Aqui va el título del mensaje";
            // 
            // picImagen
            // 
            this.picImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagen.Location = new System.Drawing.Point(3, 3);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(45, 45);
            this.picImagen.TabIndex = 10;
            this.picImagen.TabStop = false;
            // 
            // chkNoMostrarMas
            // 
            this.chkNoMostrarMas.AutoSize = true;
            this.chkNoMostrarMas.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNoMostrarMas.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.chkNoMostrarMas.Location = new System.Drawing.Point(3, 234);
            this.chkNoMostrarMas.Name = "chkNoMostrarMas";
            this.chkNoMostrarMas.Size = new System.Drawing.Size(326, 18);
            this.chkNoMostrarMas.TabIndex = 11;
            this.chkNoMostrarMas.Text = "No mostrar más avisos relacionados con valores de barcodes";
            this.chkNoMostrarMas.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel1.Controls.Add(this.lblCuerpo);
            this.panel1.Controls.Add(this.pnlMensajeAdicional);
            this.panel1.Controls.Add(this.chkNoMostrarMas);
            this.panel1.Controls.Add(this.picImagen);
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 250);
            this.panel1.TabIndex = 12;
            // 
            // lblCuerpo
            // 
            this.lblCuerpo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuerpo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCuerpo.Location = new System.Drawing.Point(66, 66);
            this.lblCuerpo.Multiline = true;
            this.lblCuerpo.Name = "lblCuerpo";
            this.lblCuerpo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblCuerpo.Size = new System.Drawing.Size(467, 90);
            this.lblCuerpo.TabIndex = 2;
            this.lblCuerpo.Text = "Aquí va el cuerpo del mensaje";
            // 
            // pnlMensajeAdicional
            // 
            this.pnlMensajeAdicional.Controls.Add(this.lblMensajeAdicional);
            this.pnlMensajeAdicional.Location = new System.Drawing.Point(3, 159);
            this.pnlMensajeAdicional.Name = "pnlMensajeAdicional";
            this.pnlMensajeAdicional.Size = new System.Drawing.Size(530, 69);
            this.pnlMensajeAdicional.TabIndex = 13;
            this.pnlMensajeAdicional.Visible = false;
            // 
            // lblMensajeAdicional
            // 
            this.lblMensajeAdicional.AutoSize = true;
            this.lblMensajeAdicional.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajeAdicional.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblMensajeAdicional.Location = new System.Drawing.Point(13, 16);
            this.lblMensajeAdicional.Name = "lblMensajeAdicional";
            this.lblMensajeAdicional.Size = new System.Drawing.Size(146, 14);
            this.lblMensajeAdicional.TabIndex = 12;
            this.lblMensajeAdicional.Text = "Esto es un mensaje adicional";
            // 
            // frmMensajeUnicoOkSCroll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.ClientSize = new System.Drawing.Size(600, 260);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(600, 260);
            this.MinimumSize = new System.Drawing.Size(600, 260);
            this.Name = "frmMensajeUnicoOkSCroll";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmMensajeUnicoOkScroll_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMensajeUnicoOkScroll_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlMensajeAdicional.ResumeLayout(false);
            this.pnlMensajeAdicional.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picAccept;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.PictureBox picImagen;
        private System.Windows.Forms.CheckBox chkNoMostrarMas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlMensajeAdicional;
        private System.Windows.Forms.Label lblMensajeAdicional;
        private System.Windows.Forms.TextBox lblCuerpo;
    }
}
