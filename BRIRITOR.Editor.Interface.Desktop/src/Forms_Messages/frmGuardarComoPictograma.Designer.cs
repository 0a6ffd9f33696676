namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    partial class frmGuardarComoPictograma
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Label lblCuerpo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.PictureBox picAccept;
        private System.Windows.Forms.PictureBox picVerGlobo;
        private System.Windows.Forms.Label lblSingleColor;
        private System.Windows.Forms.Label lblDualColor;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCuerpo = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picVerGlobo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSingleColor = new System.Windows.Forms.Label();
            this.lblDualColor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerGlobo)).BeginInit();
            this.SuspendLayout();
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.picTogramaBlancoNegro;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCancel.Location = new System.Drawing.Point(12, 155);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(93, 94);
            this.picCancel.TabIndex = 21;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblCuerpo
            // 
            this.lblCuerpo.AutoSize = true;
            this.lblCuerpo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblCuerpo.ForeColor = System.Drawing.Color.FromArgb(0,32,91);
            this.lblCuerpo.Location = new System.Drawing.Point(75, 72);
            this.lblCuerpo.Name = "lblCuerpo";
            this.lblCuerpo.Size = new System.Drawing.Size(181, 16);
            this.lblCuerpo.TabIndex = 20;
            this.lblCuerpo.Text = "Aquí va el cuerpo del mensaje";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(0,32,91);
            this.lblTitulo.Location = new System.Drawing.Point(75, 22);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(246, 22);
            this.lblTitulo.TabIndex = 19;
            this.lblTitulo.Text = "Aqui va el título del mensaje";
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.picTogramaColor;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAccept.Location = new System.Drawing.Point(298, 155);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(93, 94);
            this.picAccept.TabIndex = 18;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picVerGlobo
            // 
          
            this.picVerGlobo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.question;
            this.picVerGlobo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picVerGlobo.Location = new System.Drawing.Point(555, 223);
            this.picVerGlobo.Name = "picVerGlobo";
            this.picVerGlobo.Size = new System.Drawing.Size(32, 26);
            this.picVerGlobo.TabIndex = 24;
            this.picVerGlobo.TabStop = false;
            this.picVerGlobo.Click += new System.EventHandler(this.picVerGlobo_Click);
            // 
            // lblSingleColor
            // 
            this.lblSingleColor.AutoSize = true;
            this.lblSingleColor.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSingleColor.ForeColor = System.Drawing.Color.FromArgb(0,32,91);
            this.lblSingleColor.Location = new System.Drawing.Point(111, 194);
            this.lblSingleColor.Name = "lblSingleColor";
            this.lblSingleColor.Size = new System.Drawing.Size(116, 16);
            this.lblSingleColor.TabIndex = 25;
            this.lblSingleColor.Text = "Single color printer";
            // 
            // lblDualColor
            // 
            this.lblDualColor.AutoSize = true;
            this.lblDualColor.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblDualColor.ForeColor = System.Drawing.Color.FromArgb(0,32,91);
            this.lblDualColor.Location = new System.Drawing.Point(397, 194);
            this.lblDualColor.Name = "lblDualColor";
            this.lblDualColor.Size = new System.Drawing.Size(106, 16);
            this.lblDualColor.TabIndex = 26;
            this.lblDualColor.Text = "Dual color printer";
            // 
            // frmGuardarComoPictograma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249,249,249);
            this.ClientSize = new System.Drawing.Size(599, 261);
            this.Controls.Add(this.lblDualColor);
            this.Controls.Add(this.lblSingleColor);
            this.Controls.Add(this.picVerGlobo);
            this.Controls.Add(this.picCancel);
            this.Controls.Add(this.lblCuerpo);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.picAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(615, 300);
            this.MinimumSize = new System.Drawing.Size(615, 300);
            this.Name = "frmGuardarComoPictograma";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerGlobo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
