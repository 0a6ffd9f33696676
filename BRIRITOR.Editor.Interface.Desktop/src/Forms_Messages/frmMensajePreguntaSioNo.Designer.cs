namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmMensajePreguntaSioNo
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
            this.lblCuerpo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancelar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnInfo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.chkNoMostrarMas = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelar)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCuerpo
            // 
            this.lblCuerpo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblCuerpo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblCuerpo.Location = new System.Drawing.Point(42, 69);
            this.lblCuerpo.Name = "lblCuerpo";
            this.lblCuerpo.Size = new System.Drawing.Size(531, 119);
            this.lblCuerpo.TabIndex = 12;
            this.lblCuerpo.Text = "Aquí va el cuerpo del mensaje";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new System.Drawing.Point(78, 19);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(246, 22);
            this.lblTitulo.TabIndex = 11;
            this.lblTitulo.Text = "Aqui va el título del mensaje";
            // 
            // picImagen
            // 
            this.picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.question;
            this.picImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagen.Location = new System.Drawing.Point(15, 6);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(45, 45);
            this.picImagen.TabIndex = 16;
            this.picImagen.TabStop = false;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCancel.Location = new System.Drawing.Point(476, 201);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 15;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAccept.Location = new System.Drawing.Point(540, 201);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 10;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancelar
            // 
            this.picCancelar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OpcionCancelar;
            this.picCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCancelar.Location = new System.Drawing.Point(412, 201);
            this.picCancelar.Name = "picCancelar";
            this.picCancelar.Size = new System.Drawing.Size(45, 45);
            this.picCancelar.TabIndex = 17;
            this.picCancelar.TabStop = false;
            this.picCancelar.Click += new System.EventHandler(this.picCancelar_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panel1.Controls.Add(this.btnInfo);
            this.panel1.Controls.Add(this.chkNoMostrarMas);
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.picImagen);
            this.panel1.Controls.Add(this.picCancelar);
            this.panel1.Controls.Add(this.lblCuerpo);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(590, 250);
            this.panel1.TabIndex = 18;
            // 
            // btnInfo
            // 
            this.btnInfo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.btnInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnInfo.Location = new System.Drawing.Point(528, 6);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(45, 45);
            this.btnInfo.TabIndex = 19;
            this.btnInfo.TabStop = false;
            this.btnInfo.Visible = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // chkNoMostrarMas
            // 
            this.chkNoMostrarMas.AutoSize = true;
            this.chkNoMostrarMas.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNoMostrarMas.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.chkNoMostrarMas.Location = new System.Drawing.Point(3, 229);
            this.chkNoMostrarMas.Name = "chkNoMostrarMas";
            this.chkNoMostrarMas.Size = new System.Drawing.Size(102, 18);
            this.chkNoMostrarMas.TabIndex = 18;
            this.chkNoMostrarMas.Text = "No mostrar más";
            this.chkNoMostrarMas.UseVisualStyleBackColor = true;
            this.chkNoMostrarMas.Visible = false;
            this.chkNoMostrarMas.CheckedChanged += new System.EventHandler(this.chkNoMostrarMas_CheckedChanged);
            // 
            // frmMensajePreguntaSioNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.ClientSize = new System.Drawing.Size(600, 260);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(600, 260);
            this.MinimumSize = new System.Drawing.Size(600, 260);
            this.Name = "frmMensajePreguntaSioNo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMensajePreguntaSioNo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblCuerpo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.PictureBox picAccept;
        private System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.PictureBox picImagen;
        private System.Windows.Forms.PictureBox picCancelar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkNoMostrarMas;
        private System.Windows.Forms.PictureBox btnInfo;
    }
}
