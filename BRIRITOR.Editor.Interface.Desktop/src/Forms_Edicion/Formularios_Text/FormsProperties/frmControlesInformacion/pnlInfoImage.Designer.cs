namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoImage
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
            this.pnlImagenes = new System.Windows.Forms.Panel();
            this.pnlLineSeparator = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblVariable = new System.Windows.Forms.Label();
            this.picImagenVariable = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblNameImage = new System.Windows.Forms.Label();
            this.lblPaginas = new System.Windows.Forms.Label();
            this.lblWidthImageMM = new System.Windows.Forms.Label();
            this.lblHeightImageMM = new System.Windows.Forms.Label();
            this.picAvanzar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picRetroceder = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl7 = new System.Windows.Forms.Panel();
            this.pic7 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl10 = new System.Windows.Forms.Panel();
            this.pic10 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl8 = new System.Windows.Forms.Panel();
            this.pic8 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl9 = new System.Windows.Forms.Panel();
            this.pic9 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.pic6 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.pic3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl5 = new System.Windows.Forms.Panel();
            this.pic5 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.pic2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.pic4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.pic1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblValueRuta = new System.Windows.Forms.Label();
            this.picEditarRuta = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblNombreImagen = new System.Windows.Forms.Label();
            this.txtNombreImagen = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlImagenes.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAvanzar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRetroceder)).BeginInit();
            this.pnl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            this.pnl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).BeginInit();
            this.pnl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).BeginInit();
            this.pnl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).BeginInit();
            this.pnl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            this.pnl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            this.pnl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            this.pnl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            this.pnl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            this.pnl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarRuta)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlImagenes
            // 
            this.pnlImagenes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImagenes.Controls.Add(this.pnlLineSeparator);
            this.pnlImagenes.Controls.Add(this.pnlBottom);
            this.pnlImagenes.Controls.Add(this.pnl7);
            this.pnlImagenes.Controls.Add(this.pnl10);
            this.pnlImagenes.Controls.Add(this.pnl8);
            this.pnlImagenes.Controls.Add(this.pnl9);
            this.pnlImagenes.Controls.Add(this.pnl6);
            this.pnlImagenes.Controls.Add(this.pnl3);
            this.pnlImagenes.Controls.Add(this.pnl5);
            this.pnlImagenes.Controls.Add(this.pnl2);
            this.pnlImagenes.Controls.Add(this.pnl4);
            this.pnlImagenes.Controls.Add(this.pnl1);
            this.pnlImagenes.Location = new System.Drawing.Point(20, 96);
            this.pnlImagenes.Name = "pnlImagenes";
            this.pnlImagenes.Size = new System.Drawing.Size(637, 367);
            this.pnlImagenes.TabIndex = 0;
            // 
            // pnlLineSeparator
            // 
            this.pnlLineSeparator.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineSeparator.Location = new System.Drawing.Point(3, 276);
            this.pnlLineSeparator.Name = "pnlLineSeparator";
            this.pnlLineSeparator.Size = new System.Drawing.Size(620, 1);
            this.pnlLineSeparator.TabIndex = 14;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblVariable);
            this.pnlBottom.Controls.Add(this.picImagenVariable);
            this.pnlBottom.Controls.Add(this.lblNameImage);
            this.pnlBottom.Controls.Add(this.lblPaginas);
            this.pnlBottom.Controls.Add(this.lblWidthImageMM);
            this.pnlBottom.Controls.Add(this.lblHeightImageMM);
            this.pnlBottom.Controls.Add(this.picAvanzar);
            this.pnlBottom.Controls.Add(this.picRetroceder);
            this.pnlBottom.Location = new System.Drawing.Point(3, 288);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(624, 72);
            this.pnlBottom.TabIndex = 13;
            // 
            // lblVariable
            // 
            this.lblVariable.AutoSize = true;
            this.lblVariable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVariable.Location = new System.Drawing.Point(476, 12);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new System.Drawing.Size(118, 18);
            this.lblVariable.TabIndex = 14;
            this.lblVariable.Text = "Imagen variable";
            // 
            // picImagenVariable
            // 
            this.picImagenVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picImagenVariable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagenVariable.Location = new System.Drawing.Point(420, 5);
            this.picImagenVariable.Name = "picImagenVariable";
            this.picImagenVariable.Size = new System.Drawing.Size(49, 31);
            this.picImagenVariable.TabIndex = 13;
            this.picImagenVariable.TabStop = false;
            this.picImagenVariable.Click += new System.EventHandler(this.picImagenVariable_Click);
            // 
            // lblNameImage
            // 
            this.lblNameImage.AutoSize = true;
            this.lblNameImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNameImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameImage.Location = new System.Drawing.Point(3, 5);
            this.lblNameImage.Name = "lblNameImage";
            this.lblNameImage.Size = new System.Drawing.Size(52, 20);
            this.lblNameImage.TabIndex = 10;
            this.lblNameImage.Text = "Name";
            // 
            // lblPaginas
            // 
            this.lblPaginas.AutoSize = true;
            this.lblPaginas.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPaginas.Location = new System.Drawing.Point(500, 46);
            this.lblPaginas.Name = "lblPaginas";
            this.lblPaginas.Size = new System.Drawing.Size(30, 18);
            this.lblPaginas.TabIndex = 12;
            this.lblPaginas.Text = "1/1";
            // 
            // lblWidthImageMM
            // 
            this.lblWidthImageMM.AutoSize = true;
            this.lblWidthImageMM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidthImageMM.Location = new System.Drawing.Point(4, 32);
            this.lblWidthImageMM.Name = "lblWidthImageMM";
            this.lblWidthImageMM.Size = new System.Drawing.Size(34, 14);
            this.lblWidthImageMM.TabIndex = 0;
            this.lblWidthImageMM.Text = "width";
            // 
            // lblHeightImageMM
            // 
            this.lblHeightImageMM.AutoSize = true;
            this.lblHeightImageMM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightImageMM.Location = new System.Drawing.Point(4, 52);
            this.lblHeightImageMM.Name = "lblHeightImageMM";
            this.lblHeightImageMM.Size = new System.Drawing.Size(37, 14);
            this.lblHeightImageMM.TabIndex = 1;
            this.lblHeightImageMM.Text = "Height";
            // 
            // picAvanzar
            // 
            this.picAvanzar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.avanzar1;
            this.picAvanzar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAvanzar.Location = new System.Drawing.Point(580, 42);
            this.picAvanzar.Name = "picAvanzar";
            this.picAvanzar.Size = new System.Drawing.Size(30, 27);
            this.picAvanzar.TabIndex = 7;
            this.picAvanzar.TabStop = false;
            this.picAvanzar.Click += new System.EventHandler(this.picAvanzar_Click);
            // 
            // picRetroceder
            // 
            this.picRetroceder.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.retroceder1;
            this.picRetroceder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRetroceder.Location = new System.Drawing.Point(420, 42);
            this.picRetroceder.Name = "picRetroceder";
            this.picRetroceder.Size = new System.Drawing.Size(30, 27);
            this.picRetroceder.TabIndex = 8;
            this.picRetroceder.TabStop = false;
            this.picRetroceder.Click += new System.EventHandler(this.picRetroceder_Click);
            // 
            // pnl7
            // 
            this.pnl7.Controls.Add(this.pic7);
            this.pnl7.Location = new System.Drawing.Point(130, 140);
            this.pnl7.Name = "pnl7";
            this.pnl7.Size = new System.Drawing.Size(120, 120);
            this.pnl7.TabIndex = 7;
            // 
            // pic7
            // 
            this.pic7.Location = new System.Drawing.Point(5, 5);
            this.pic7.Name = "pic7";
            this.pic7.Size = new System.Drawing.Size(110, 110);
            this.pic7.TabIndex = 1;
            this.pic7.TabStop = false;
            this.pic7.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl10
            // 
            this.pnl10.Controls.Add(this.pic10);
            this.pnl10.Location = new System.Drawing.Point(507, 140);
            this.pnl10.Name = "pnl10";
            this.pnl10.Size = new System.Drawing.Size(120, 120);
            this.pnl10.TabIndex = 9;
            // 
            // pic10
            // 
            this.pic10.Location = new System.Drawing.Point(5, 5);
            this.pic10.Name = "pic10";
            this.pic10.Size = new System.Drawing.Size(110, 110);
            this.pic10.TabIndex = 1;
            this.pic10.TabStop = false;
            this.pic10.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl8
            // 
            this.pnl8.Controls.Add(this.pic8);
            this.pnl8.Location = new System.Drawing.Point(255, 140);
            this.pnl8.Name = "pnl8";
            this.pnl8.Size = new System.Drawing.Size(120, 120);
            this.pnl8.TabIndex = 8;
            // 
            // pic8
            // 
            this.pic8.Location = new System.Drawing.Point(5, 5);
            this.pic8.Name = "pic8";
            this.pic8.Size = new System.Drawing.Size(110, 110);
            this.pic8.TabIndex = 1;
            this.pic8.TabStop = false;
            this.pic8.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl9
            // 
            this.pnl9.Controls.Add(this.pic9);
            this.pnl9.Location = new System.Drawing.Point(381, 140);
            this.pnl9.Name = "pnl9";
            this.pnl9.Size = new System.Drawing.Size(120, 120);
            this.pnl9.TabIndex = 4;
            // 
            // pic9
            // 
            this.pic9.Location = new System.Drawing.Point(5, 5);
            this.pic9.Name = "pic9";
            this.pic9.Size = new System.Drawing.Size(110, 110);
            this.pic9.TabIndex = 1;
            this.pic9.TabStop = false;
            this.pic9.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl6
            // 
            this.pnl6.Controls.Add(this.pic6);
            this.pnl6.Location = new System.Drawing.Point(5, 140);
            this.pnl6.Name = "pnl6";
            this.pnl6.Size = new System.Drawing.Size(120, 120);
            this.pnl6.TabIndex = 6;
            // 
            // pic6
            // 
            this.pic6.Location = new System.Drawing.Point(5, 5);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(110, 110);
            this.pic6.TabIndex = 1;
            this.pic6.TabStop = false;
            this.pic6.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl3
            // 
            this.pnl3.Controls.Add(this.pic3);
            this.pnl3.Location = new System.Drawing.Point(255, 5);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(120, 120);
            this.pnl3.TabIndex = 2;
            // 
            // pic3
            // 
            this.pic3.Location = new System.Drawing.Point(5, 5);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(110, 110);
            this.pic3.TabIndex = 1;
            this.pic3.TabStop = false;
            this.pic3.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl5
            // 
            this.pnl5.Controls.Add(this.pic5);
            this.pnl5.Location = new System.Drawing.Point(507, 5);
            this.pnl5.Name = "pnl5";
            this.pnl5.Size = new System.Drawing.Size(120, 120);
            this.pnl5.TabIndex = 5;
            // 
            // pic5
            // 
            this.pic5.Location = new System.Drawing.Point(5, 5);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(110, 110);
            this.pic5.TabIndex = 1;
            this.pic5.TabStop = false;
            this.pic5.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.pic2);
            this.pnl2.Location = new System.Drawing.Point(130, 5);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(120, 120);
            this.pnl2.TabIndex = 1;
            // 
            // pic2
            // 
            this.pic2.Location = new System.Drawing.Point(5, 5);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(110, 110);
            this.pic2.TabIndex = 1;
            this.pic2.TabStop = false;
            this.pic2.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl4
            // 
            this.pnl4.Controls.Add(this.pic4);
            this.pnl4.Location = new System.Drawing.Point(381, 5);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(120, 120);
            this.pnl4.TabIndex = 3;
            // 
            // pic4
            // 
            this.pic4.Location = new System.Drawing.Point(5, 5);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(110, 110);
            this.pic4.TabIndex = 1;
            this.pic4.TabStop = false;
            this.pic4.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.pic1);
            this.pnl1.Location = new System.Drawing.Point(5, 5);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(120, 120);
            this.pnl1.TabIndex = 0;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(5, 5);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(110, 110);
            this.pic1.TabIndex = 0;
            this.pic1.TabStop = false;
            this.pic1.Click += new System.EventHandler(this.ImagenClick_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPath.Location = new System.Drawing.Point(20, 20);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(150, 18);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Ruta de las imgenes";
            // 
            // lblValueRuta
            // 
            this.lblValueRuta.BackColor = System.Drawing.Color.White;
            this.lblValueRuta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueRuta.Location = new System.Drawing.Point(200, 20);
            this.lblValueRuta.Name = "lblValueRuta";
            this.lblValueRuta.Size = new System.Drawing.Size(416, 23);
            this.lblValueRuta.TabIndex = 1;
            this.lblValueRuta.Text = "label1";
            this.lblValueRuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picEditarRuta
            // 
            this.picEditarRuta.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.entradaDatos;
            this.picEditarRuta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEditarRuta.Location = new System.Drawing.Point(622, 14);
            this.picEditarRuta.Name = "picEditarRuta";
            this.picEditarRuta.Size = new System.Drawing.Size(35, 35);
            this.picEditarRuta.TabIndex = 8;
            this.picEditarRuta.TabStop = false;
            this.picEditarRuta.Click += new System.EventHandler(this.picEditarRuta_Click);
            // 
            // lblNombreImagen
            // 
            this.lblNombreImagen.AutoSize = true;
            this.lblNombreImagen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreImagen.Location = new System.Drawing.Point(20, 59);
            this.lblNombreImagen.Name = "lblNombreImagen";
            this.lblNombreImagen.Size = new System.Drawing.Size(158, 18);
            this.lblNombreImagen.TabIndex = 2;
            this.lblNombreImagen.Text = "Nombre de la imagen";
            // 
            // txtNombreImagen
            // 
            this.txtNombreImagen.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreImagen.Location = new System.Drawing.Point(200, 51);
            this.txtNombreImagen.Name = "txtNombreImagen";
            this.txtNombreImagen.Size = new System.Drawing.Size(416, 26);
            this.txtNombreImagen.TabIndex = 3;
            // 
            // pnlInfoImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.txtNombreImagen);
            this.Controls.Add(this.lblNombreImagen);
            this.Controls.Add(this.picEditarRuta);
            this.Controls.Add(this.lblValueRuta);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.pnlImagenes);
            this.Name = "pnlInfoImage";
            this.Size = new System.Drawing.Size(685, 492);
            this.VisibleChanged += new System.EventHandler(this.pnlInfoImage_VisibleChanged);
            this.pnlImagenes.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAvanzar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRetroceder)).EndInit();
            this.pnl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            this.pnl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).EndInit();
            this.pnl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).EndInit();
            this.pnl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic9)).EndInit();
            this.pnl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            this.pnl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            this.pnl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            this.pnl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            this.pnl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            this.pnl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarRuta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlImagenes;
        private System.Windows.Forms.Panel pnl6;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.Panel pnl5;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Panel pnl4;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.PictureBox picAvanzar;
        private System.Windows.Forms.PictureBox picRetroceder;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Panel pnl7;
        private System.Windows.Forms.PictureBox pic7;
        private System.Windows.Forms.Panel pnl8;
        private System.Windows.Forms.PictureBox pic8;
        private System.Windows.Forms.Label lblValueRuta;
        private System.Windows.Forms.PictureBox picEditarRuta;
        private System.Windows.Forms.Label lblPaginas;
        private System.Windows.Forms.Panel pnl10;
        private System.Windows.Forms.PictureBox pic10;
        private System.Windows.Forms.Panel pnl9;
        private System.Windows.Forms.PictureBox pic9;
        private System.Windows.Forms.Label lblNameImage;
        private System.Windows.Forms.Label lblWidthImageMM;
        private System.Windows.Forms.Label lblHeightImageMM;
        private System.Windows.Forms.Label lblNombreImagen;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtNombreImagen;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlLineSeparator;
        private System.Windows.Forms.PictureBox picImagenVariable;
        private System.Windows.Forms.Label lblVariable;
    }
}
