namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    partial class pnlPrint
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlDual600 = new System.Windows.Forms.Panel();
            this.lblDual600 = new System.Windows.Forms.Label();
            this.pnlAlternatingAoB = new System.Windows.Forms.Panel();
            this.lblAlternatingAoB = new System.Windows.Forms.Label();
            this.pnlB = new System.Windows.Forms.Panel();
            this.lblB = new System.Windows.Forms.Label();
            this.pnlA = new System.Windows.Forms.Panel();
            this.lblA = new System.Windows.Forms.Label();
            this.lblPrintNozzleColumnas = new System.Windows.Forms.Label();
            this.lblPrintDirection = new System.Windows.Forms.Label();
            this.picPrintValueDirection = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.info_resolucion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbResolucionHorizontal = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblResolucionHorizontal = new System.Windows.Forms.Label();
            this.lblVerticallyPrint = new System.Windows.Forms.Label();
            this.lblMirrorPrint = new System.Windows.Forms.Label();
            this.picReverseHorizontal = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picReversoHorizontal = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picReverseVertical = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picReversoVertical = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlAlternatingAyB = new System.Windows.Forms.Panel();
            this.lblAlternatingAyB = new System.Windows.Forms.Label();
            this.verticalLabel1 = new global::VerticalLabel();
            this.verticalLabel2 = new global::VerticalLabel();
            this.lblResolutionVertical = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlDual600.SuspendLayout();
            this.pnlAlternatingAoB.SuspendLayout();
            this.pnlB.SuspendLayout();
            this.pnlA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintValueDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.info_resolucion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoVertical)).BeginInit();
            this.pnlAlternatingAyB.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDual600
            // 
            this.pnlDual600.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDual600.Controls.Add(this.lblDual600);
            this.pnlDual600.Location = new System.Drawing.Point(463, 112);
            this.pnlDual600.Name = "pnlDual600";
            this.pnlDual600.Size = new System.Drawing.Size(138, 45);
            this.pnlDual600.TabIndex = 102;
            this.pnlDual600.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // lblDual600
            // 
            this.lblDual600.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDual600.ForeColor = System.Drawing.Color.White;
            this.lblDual600.Location = new System.Drawing.Point(27, 4);
            this.lblDual600.Name = "lblDual600";
            this.lblDual600.Size = new System.Drawing.Size(84, 37);
            this.lblDual600.TabIndex = 74;
            this.lblDual600.Text = "A and B Dual 600 dpi";
            this.lblDual600.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDual600.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // pnlAlternatingAoB
            // 
            this.pnlAlternatingAoB.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAlternatingAoB.Controls.Add(this.lblAlternatingAoB);
            this.pnlAlternatingAoB.Location = new System.Drawing.Point(463, 61);
            this.pnlAlternatingAoB.Name = "pnlAlternatingAoB";
            this.pnlAlternatingAoB.Size = new System.Drawing.Size(138, 45);
            this.pnlAlternatingAoB.TabIndex = 101;
            this.pnlAlternatingAoB.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // lblAlternatingAoB
            // 
            this.lblAlternatingAoB.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlternatingAoB.ForeColor = System.Drawing.Color.White;
            this.lblAlternatingAoB.Location = new System.Drawing.Point(22, 6);
            this.lblAlternatingAoB.Name = "lblAlternatingAoB";
            this.lblAlternatingAoB.Size = new System.Drawing.Size(100, 33);
            this.lblAlternatingAoB.TabIndex = 73;
            this.lblAlternatingAoB.Text = "Alternating A or B 300 dpi";
            this.lblAlternatingAoB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAlternatingAoB.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // pnlB
            // 
            this.pnlB.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlB.Controls.Add(this.lblB);
            this.pnlB.Location = new System.Drawing.Point(607, 10);
            this.pnlB.Name = "pnlB";
            this.pnlB.Size = new System.Drawing.Size(138, 45);
            this.pnlB.TabIndex = 100;
            this.pnlB.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // lblB
            // 
            this.lblB.AutoSize = true;
            this.lblB.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblB.ForeColor = System.Drawing.Color.White;
            this.lblB.Location = new System.Drawing.Point(41, 15);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(53, 16);
            this.lblB.TabIndex = 73;
            this.lblB.Text = "B 300 dpi";
            this.lblB.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // pnlA
            // 
            this.pnlA.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlA.Controls.Add(this.lblA);
            this.pnlA.Location = new System.Drawing.Point(463, 10);
            this.pnlA.Name = "pnlA";
            this.pnlA.Size = new System.Drawing.Size(138, 45);
            this.pnlA.TabIndex = 99;
            this.pnlA.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA.ForeColor = System.Drawing.Color.White;
            this.lblA.Location = new System.Drawing.Point(41, 15);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(53, 16);
            this.lblA.TabIndex = 73;
            this.lblA.Text = "A 300 dpi";
            this.lblA.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // lblPrintNozzleColumnas
            // 
            this.lblPrintNozzleColumnas.AutoSize = true;
            this.lblPrintNozzleColumnas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintNozzleColumnas.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrintNozzleColumnas.Location = new System.Drawing.Point(30, 53);
            this.lblPrintNozzleColumnas.Name = "lblPrintNozzleColumnas";
            this.lblPrintNozzleColumnas.Size = new System.Drawing.Size(65, 18);
            this.lblPrintNozzleColumnas.TabIndex = 92;
            this.lblPrintNozzleColumnas.Text = "Column:";
            // 
            // lblPrintDirection
            // 
            this.lblPrintDirection.AutoSize = true;
            this.lblPrintDirection.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintDirection.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblPrintDirection.Location = new System.Drawing.Point(27, 233);
            this.lblPrintDirection.Name = "lblPrintDirection";
            this.lblPrintDirection.Size = new System.Drawing.Size(75, 18);
            this.lblPrintDirection.TabIndex = 93;
            this.lblPrintDirection.Text = "Direction:";
            // 
            // picPrintValueDirection
            // 
            this.picPrintValueDirection.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX_DERECHA_DIRECCION;
            this.picPrintValueDirection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPrintValueDirection.Location = new System.Drawing.Point(463, 222);
            this.picPrintValueDirection.Name = "picPrintValueDirection";
            this.picPrintValueDirection.Size = new System.Drawing.Size(82, 45);
            this.picPrintValueDirection.TabIndex = 98;
            this.picPrintValueDirection.TabStop = false;
            this.picPrintValueDirection.Click += new System.EventHandler(this.picPrintValueDirection_Click);
            // 
            // info_resolucion
            // 
            this.info_resolucion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.info_resolucion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.info_resolucion.Location = new System.Drawing.Point(579, 181);
            this.info_resolucion.Margin = new System.Windows.Forms.Padding(2);
            this.info_resolucion.Name = "info_resolucion";
            this.info_resolucion.Size = new System.Drawing.Size(22, 21);
            this.info_resolucion.TabIndex = 157;
            this.info_resolucion.TabStop = false;
            this.info_resolucion.Click += new System.EventHandler(this.info_resolucion_Click);
            // 
            // cmbResolucionHorizontal
            // 
            this.cmbResolucionHorizontal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbResolucionHorizontal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolucionHorizontal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbResolucionHorizontal.FormattingEnabled = true;
            this.cmbResolucionHorizontal.Items.AddRange(new object[] {
            "300",
            "400",
            "500",
            "600",
            "700",
            "800",
            "900"});
            this.cmbResolucionHorizontal.Location = new System.Drawing.Point(463, 179);
            this.cmbResolucionHorizontal.Name = "cmbResolucionHorizontal";
            this.cmbResolucionHorizontal.Size = new System.Drawing.Size(110, 27);
            this.cmbResolucionHorizontal.TabIndex = 155;
            // 
            // lblResolucionHorizontal
            // 
            this.lblResolucionHorizontal.AutoSize = true;
            this.lblResolucionHorizontal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResolucionHorizontal.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblResolucionHorizontal.Location = new System.Drawing.Point(27, 183);
            this.lblResolucionHorizontal.Name = "lblResolucionHorizontal";
            this.lblResolucionHorizontal.Size = new System.Drawing.Size(148, 18);
            this.lblResolucionHorizontal.TabIndex = 156;
            this.lblResolucionHorizontal.Text = "Horizontal resolution";
            // 
            // lblVerticallyPrint
            // 
            this.lblVerticallyPrint.AutoSize = true;
            this.lblVerticallyPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticallyPrint.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblVerticallyPrint.Location = new System.Drawing.Point(27, 348);
            this.lblVerticallyPrint.Name = "lblVerticallyPrint";
            this.lblVerticallyPrint.Size = new System.Drawing.Size(184, 18);
            this.lblVerticallyPrint.TabIndex = 154;
            this.lblVerticallyPrint.Text = "Vertically inverted printing";
            // 
            // lblMirrorPrint
            // 
            this.lblMirrorPrint.AutoSize = true;
            this.lblMirrorPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMirrorPrint.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblMirrorPrint.Location = new System.Drawing.Point(27, 301);
            this.lblMirrorPrint.Name = "lblMirrorPrint";
            this.lblMirrorPrint.Size = new System.Drawing.Size(83, 18);
            this.lblMirrorPrint.TabIndex = 153;
            this.lblMirrorPrint.Text = "Mirror print";
            // 
            // picReverseHorizontal
            // 
            this.picReverseHorizontal.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picReverseHorizontal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReverseHorizontal.Location = new System.Drawing.Point(520, 294);
            this.picReverseHorizontal.Name = "picReverseHorizontal";
            this.picReverseHorizontal.Size = new System.Drawing.Size(56, 32);
            this.picReverseHorizontal.TabIndex = 150;
            this.picReverseHorizontal.TabStop = false;
            this.picReverseHorizontal.Click += new System.EventHandler(this.picReverseHorizontal_Click);
            // 
            // picReversoHorizontal
            // 
            this.picReversoHorizontal.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX_Reverse_Horizontal;
            this.picReversoHorizontal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReversoHorizontal.Location = new System.Drawing.Point(463, 291);
            this.picReversoHorizontal.Name = "picReversoHorizontal";
            this.picReversoHorizontal.Size = new System.Drawing.Size(39, 38);
            this.picReversoHorizontal.TabIndex = 152;
            this.picReversoHorizontal.TabStop = false;
            // 
            // picReverseVertical
            // 
            this.picReverseVertical.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picReverseVertical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReverseVertical.Location = new System.Drawing.Point(521, 343);
            this.picReverseVertical.Name = "picReverseVertical";
            this.picReverseVertical.Size = new System.Drawing.Size(55, 32);
            this.picReverseVertical.TabIndex = 149;
            this.picReverseVertical.TabStop = false;
            this.picReverseVertical.Click += new System.EventHandler(this.picReverseVertical_Click);
            // 
            // picReversoVertical
            // 
            this.picReversoVertical.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX_Reverse_Vertical;
            this.picReversoVertical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReversoVertical.Location = new System.Drawing.Point(463, 340);
            this.picReversoVertical.Name = "picReversoVertical";
            this.picReversoVertical.Size = new System.Drawing.Size(39, 38);
            this.picReversoVertical.TabIndex = 151;
            this.picReversoVertical.TabStop = false;
            // 
            // pnlAlternatingAyB
            // 
            this.pnlAlternatingAyB.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAlternatingAyB.Controls.Add(this.lblAlternatingAyB);
            this.pnlAlternatingAyB.Location = new System.Drawing.Point(607, 61);
            this.pnlAlternatingAyB.Name = "pnlAlternatingAyB";
            this.pnlAlternatingAyB.Size = new System.Drawing.Size(138, 45);
            this.pnlAlternatingAyB.TabIndex = 158;
            this.pnlAlternatingAyB.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // lblAlternatingAyB
            // 
            this.lblAlternatingAyB.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlternatingAyB.ForeColor = System.Drawing.Color.White;
            this.lblAlternatingAyB.Location = new System.Drawing.Point(22, 6);
            this.lblAlternatingAyB.Name = "lblAlternatingAyB";
            this.lblAlternatingAyB.Size = new System.Drawing.Size(100, 33);
            this.lblAlternatingAyB.TabIndex = 73;
            this.lblAlternatingAyB.Text = "Dual A and B 300 dpi";
            this.lblAlternatingAyB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAlternatingAyB.Click += new System.EventHandler(this.pnlColumnas_Click);
            // 
            // verticalLabel1
            // 
            this.verticalLabel1.Flip180 = true;
            this.verticalLabel1.Location = new System.Drawing.Point(751, 10);
            this.verticalLabel1.Name = "verticalLabel1";
            this.verticalLabel1.Size = new System.Drawing.Size(17, 96);
            this.verticalLabel1.TabIndex = 159;
            this.verticalLabel1.Text = "300 dpi";
            // 
            // verticalLabel2
            // 
            this.verticalLabel2.Flip180 = true;
            this.verticalLabel2.Location = new System.Drawing.Point(604, 112);
            this.verticalLabel2.Name = "verticalLabel2";
            this.verticalLabel2.Size = new System.Drawing.Size(17, 45);
            this.verticalLabel2.TabIndex = 160;
            this.verticalLabel2.Text = "600 dpi";
            // 
            // lblResolutionVertical
            // 
            this.lblResolutionVertical.AutoSize = true;
            this.lblResolutionVertical.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResolutionVertical.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblResolutionVertical.Location = new System.Drawing.Point(30, 28);
            this.lblResolutionVertical.Name = "lblResolutionVertical";
            this.lblResolutionVertical.Size = new System.Drawing.Size(145, 18);
            this.lblResolutionVertical.TabIndex = 161;
            this.lblResolutionVertical.Text = "[Vertical Resolution]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(606, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 14);
            this.label2.TabIndex = 162;
            this.label2.Text = ".dpi";
            // 
            // pnlPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblResolutionVertical);
            this.Controls.Add(this.verticalLabel2);
            this.Controls.Add(this.verticalLabel1);
            this.Controls.Add(this.pnlAlternatingAyB);
            this.Controls.Add(this.info_resolucion);
            this.Controls.Add(this.cmbResolucionHorizontal);
            this.Controls.Add(this.lblResolucionHorizontal);
            this.Controls.Add(this.lblVerticallyPrint);
            this.Controls.Add(this.lblMirrorPrint);
            this.Controls.Add(this.picReverseHorizontal);
            this.Controls.Add(this.picReversoHorizontal);
            this.Controls.Add(this.picReverseVertical);
            this.Controls.Add(this.picReversoVertical);
            this.Controls.Add(this.pnlDual600);
            this.Controls.Add(this.pnlAlternatingAoB);
            this.Controls.Add(this.pnlB);
            this.Controls.Add(this.pnlA);
            this.Controls.Add(this.picPrintValueDirection);
            this.Controls.Add(this.lblPrintNozzleColumnas);
            this.Controls.Add(this.lblPrintDirection);
            this.Name = "pnlPrint";
            this.Size = new System.Drawing.Size(772, 480);
            this.pnlDual600.ResumeLayout(false);
            this.pnlAlternatingAoB.ResumeLayout(false);
            this.pnlB.ResumeLayout(false);
            this.pnlB.PerformLayout();
            this.pnlA.ResumeLayout(false);
            this.pnlA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintValueDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.info_resolucion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoVertical)).EndInit();
            this.pnlAlternatingAyB.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlDual600;
        private System.Windows.Forms.Label lblDual600;
        private System.Windows.Forms.Panel pnlAlternatingAoB;
        private System.Windows.Forms.Label lblAlternatingAoB;
        private System.Windows.Forms.Panel pnlB;
        private System.Windows.Forms.Label lblB;
        private System.Windows.Forms.Panel pnlA;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.PictureBox picPrintValueDirection;
        private System.Windows.Forms.Label lblPrintNozzleColumnas;
        private System.Windows.Forms.Label lblPrintDirection;
        private System.Windows.Forms.PictureBox info_resolucion;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbResolucionHorizontal;
        private System.Windows.Forms.Label lblResolucionHorizontal;
        private System.Windows.Forms.Label lblVerticallyPrint;
        private System.Windows.Forms.Label lblMirrorPrint;
        private System.Windows.Forms.PictureBox picReverseHorizontal;
        private System.Windows.Forms.PictureBox picReversoHorizontal;
        private System.Windows.Forms.PictureBox picReverseVertical;
        private System.Windows.Forms.PictureBox picReversoVertical;
        private System.Windows.Forms.Panel pnlAlternatingAyB;
        private System.Windows.Forms.Label lblAlternatingAyB;
        private global::VerticalLabel verticalLabel1;
        private global::VerticalLabel verticalLabel2;
        private System.Windows.Forms.Label lblResolutionVertical;
        private System.Windows.Forms.Label label2;
    }
}
