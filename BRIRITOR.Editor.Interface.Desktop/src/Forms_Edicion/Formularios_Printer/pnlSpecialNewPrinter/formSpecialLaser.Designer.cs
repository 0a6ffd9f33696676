namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    partial class formSpecialLaser
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgFocalesAreas = new System.Windows.Forms.DataGridView();
            this.pnlDibujo = new System.Windows.Forms.Panel();
            this.lblAltura = new System.Windows.Forms.Label();
            this.lblAnchura = new System.Windows.Forms.Label();
            this.picDibujo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picHD = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblHD = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgFocalesAreas)).BeginInit();
            this.pnlDibujo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDibujo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHD)).BeginInit();
            this.SuspendLayout();
            // 
            // dgFocalesAreas
            // 
            this.dgFocalesAreas.AllowUserToAddRows = false;
            this.dgFocalesAreas.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.dgFocalesAreas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFocalesAreas.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgFocalesAreas.Location = new System.Drawing.Point(0, 0);
            this.dgFocalesAreas.Name = "dgFocalesAreas";
            this.dgFocalesAreas.Size = new System.Drawing.Size(230, 295);
            this.dgFocalesAreas.TabIndex = 0;
            this.dgFocalesAreas.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgFocalesAreas_RowHeaderMouseClick);
            // 
            // pnlDibujo
            // 
            this.pnlDibujo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDibujo.Controls.Add(this.lblAltura);
            this.pnlDibujo.Controls.Add(this.lblAnchura);
            this.pnlDibujo.Controls.Add(this.picDibujo);
            this.pnlDibujo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDibujo.Location = new System.Drawing.Point(71, 295);
            this.pnlDibujo.Name = "pnlDibujo";
            this.pnlDibujo.Size = new System.Drawing.Size(159, 130);
            this.pnlDibujo.TabIndex = 1;
            // 
            // lblAltura
            // 
            this.lblAltura.AutoSize = true;
            this.lblAltura.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAltura.Location = new System.Drawing.Point(-4, 81);
            this.lblAltura.Name = "lblAltura";
            this.lblAltura.Size = new System.Drawing.Size(65, 18);
            this.lblAltura.TabIndex = 2;
            this.lblAltura.Text = "105 mm";
            // 
            // lblAnchura
            // 
            this.lblAnchura.AutoSize = true;
            this.lblAnchura.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnchura.Location = new System.Drawing.Point(77, 17);
            this.lblAnchura.Name = "lblAnchura";
            this.lblAnchura.Size = new System.Drawing.Size(65, 18);
            this.lblAnchura.TabIndex = 1;
            this.lblAnchura.Text = "105 mm";
            // 
            // picDibujo
            // 
            this.picDibujo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.laserArea;
            this.picDibujo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDibujo.Location = new System.Drawing.Point(20, 3);
            this.picDibujo.Name = "picDibujo";
            this.picDibujo.Size = new System.Drawing.Size(136, 124);
            this.picDibujo.TabIndex = 0;
            this.picDibujo.TabStop = false;
            // 
            // picHD
            // 
            this.picHD.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picHD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picHD.Location = new System.Drawing.Point(3, 325);
            this.picHD.Name = "picHD";
            this.picHD.Size = new System.Drawing.Size(62, 29);
            this.picHD.TabIndex = 2;
            this.picHD.TabStop = false;
            this.picHD.Click += new System.EventHandler(this.picHD_Click);
            // 
            // lblHD
            // 
            this.lblHD.AutoSize = true;
            this.lblHD.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHD.Location = new System.Drawing.Point(16, 303);
            this.lblHD.Name = "lblHD";
            this.lblHD.Size = new System.Drawing.Size(31, 18);
            this.lblHD.TabIndex = 3;
            this.lblHD.Text = "HD";
            // 
            // formSpecialLaser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.Controls.Add(this.lblHD);
            this.Controls.Add(this.picHD);
            this.Controls.Add(this.pnlDibujo);
            this.Controls.Add(this.dgFocalesAreas);
            this.Name = "formSpecialLaser";
            this.Size = new System.Drawing.Size(230, 425);
            ((System.ComponentModel.ISupportInitialize)(this.dgFocalesAreas)).EndInit();
            this.pnlDibujo.ResumeLayout(false);
            this.pnlDibujo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDibujo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgFocalesAreas;
        private System.Windows.Forms.Panel pnlDibujo;
        private System.Windows.Forms.PictureBox picDibujo;
        private System.Windows.Forms.Label lblAltura;
        private System.Windows.Forms.Label lblAnchura;
        private System.Windows.Forms.PictureBox picHD;
        private System.Windows.Forms.Label lblHD;


    }
}
