namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables
{
    partial class frmAddTable
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTabla = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables.frmTableAllergensControls.pnlAgregarTabla();
            this.lblFilas = new System.Windows.Forms.Label();
            this.txtFilas = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblColumnas = new System.Windows.Forms.Label();
            this.txtColumnas = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblAncho = new System.Windows.Forms.Label();
            this.txtAncho = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblAlto = new System.Windows.Forms.Label();
            this.txtAlto = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblGrosor = new System.Windows.Forms.Label();
            this.txtGrosor = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.btnAvanzado = new System.Windows.Forms.Button();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTabla
            // 
            this.pnlTabla.Location = new System.Drawing.Point(12, 12);
            this.pnlTabla.Size = new System.Drawing.Size(254, 246);
            this.pnlTabla.Name = "pnlTabla";
            // 
            // lblFilas
            // 
            this.lblFilas.AutoSize = true;
            this.lblFilas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFilas.Location = new System.Drawing.Point(290, 20);
            this.lblFilas.Size = new System.Drawing.Size(44, 18);
            this.lblFilas.Text = "Rows";
            this.lblFilas.Name = "lblFilas";
            // 
            // txtFilas
            // 
            this.txtFilas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtFilas.Location = new System.Drawing.Point(470, 16);
            this.txtFilas.Size = new System.Drawing.Size(100, 26);
            this.txtFilas.Name = "txtFilas";
            // 
            // lblColumnas
            // 
            this.lblColumnas.AutoSize = true;
            this.lblColumnas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblColumnas.Location = new System.Drawing.Point(290, 60);
            this.lblColumnas.Size = new System.Drawing.Size(70, 18);
            this.lblColumnas.Text = "Columns";
            this.lblColumnas.Name = "lblColumnas";
            // 
            // txtColumnas
            // 
            this.txtColumnas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColumnas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtColumnas.Location = new System.Drawing.Point(470, 56);
            this.txtColumnas.Size = new System.Drawing.Size(100, 26);
            this.txtColumnas.Name = "txtColumnas";
            // 
            // lblAncho
            // 
            this.lblAncho.AutoSize = true;
            this.lblAncho.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAncho.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblAncho.Location = new System.Drawing.Point(290, 100);
            this.lblAncho.Size = new System.Drawing.Size(85, 18);
            this.lblAncho.Text = "Width (mm)";
            this.lblAncho.Name = "lblAncho";
            // 
            // txtAncho
            // 
            this.txtAncho.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAncho.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtAncho.Location = new System.Drawing.Point(470, 96);
            this.txtAncho.Size = new System.Drawing.Size(100, 26);
            this.txtAncho.Name = "txtAncho";
            // 
            // lblAlto
            // 
            this.lblAlto.AutoSize = true;
            this.lblAlto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblAlto.Location = new System.Drawing.Point(290, 140);
            this.lblAlto.Size = new System.Drawing.Size(90, 18);
            this.lblAlto.Text = "Height (mm)";
            this.lblAlto.Name = "lblAlto";
            // 
            // txtAlto
            // 
            this.txtAlto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtAlto.Location = new System.Drawing.Point(470, 136);
            this.txtAlto.Size = new System.Drawing.Size(100, 26);
            this.txtAlto.Name = "txtAlto";
            // 
            // lblGrosor
            // 
            this.lblGrosor.AutoSize = true;
            this.lblGrosor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrosor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblGrosor.Location = new System.Drawing.Point(290, 180);
            this.lblGrosor.Size = new System.Drawing.Size(120, 18);
            this.lblGrosor.Text = "Line width (mm)";
            this.lblGrosor.Name = "lblGrosor";
            // 
            // txtGrosor
            // 
            this.txtGrosor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrosor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtGrosor.Location = new System.Drawing.Point(470, 176);
            this.txtGrosor.Size = new System.Drawing.Size(100, 26);
            this.txtGrosor.Name = "txtGrosor";
            // 
            // btnAvanzado
            // 
            this.btnAvanzado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAvanzado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.btnAvanzado.Location = new System.Drawing.Point(470, 220);
            this.btnAvanzado.Size = new System.Drawing.Size(100, 32);
            this.btnAvanzado.Text = "Advanced";
            this.btnAvanzado.UseVisualStyleBackColor = true;
            this.btnAvanzado.Name = "btnAvanzado";
            this.btnAvanzado.Click += new System.EventHandler(this.btnAvanzado_Click);
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.BackColor = System.Drawing.Color.White;
            this.pnlDown.Location = new System.Drawing.Point(0, 270);
            this.pnlDown.Size = new System.Drawing.Size(590, 70);
            this.pnlDown.Name = "pnlDown";
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAccept.Location = new System.Drawing.Point(515, 8);
            this.picAccept.Size = new System.Drawing.Size(60, 55);
            this.picAccept.TabStop = false;
            this.picAccept.Name = "picAccept";
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCancel.Location = new System.Drawing.Point(440, 8);
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabStop = false;
            this.picCancel.Name = "picCancel";
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // frmAddTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(590, 340);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddTable_KeyDown);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.btnAvanzado);
            this.Controls.Add(this.txtGrosor);
            this.Controls.Add(this.lblGrosor);
            this.Controls.Add(this.txtAlto);
            this.Controls.Add(this.lblAlto);
            this.Controls.Add(this.txtAncho);
            this.Controls.Add(this.lblAncho);
            this.Controls.Add(this.txtColumnas);
            this.Controls.Add(this.lblColumnas);
            this.Controls.Add(this.txtFilas);
            this.Controls.Add(this.lblFilas);
            this.Controls.Add(this.pnlTabla);
            this.Name = "frmAddTable";
            this.Text = "Table";
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables.frmTableAllergensControls.pnlAgregarTabla pnlTabla;
        internal System.Windows.Forms.Label lblFilas;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtFilas;
        internal System.Windows.Forms.Label lblColumnas;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtColumnas;
        internal System.Windows.Forms.Label lblAncho;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtAncho;
        internal System.Windows.Forms.Label lblAlto;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtAlto;
        internal System.Windows.Forms.Label lblGrosor;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtGrosor;
        private System.Windows.Forms.Button btnAvanzado;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
    }
}
