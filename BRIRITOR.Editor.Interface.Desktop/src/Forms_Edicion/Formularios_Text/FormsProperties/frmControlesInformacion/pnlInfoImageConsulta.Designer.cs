namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlInfoImageConsulta
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            this.lblWidthImageMM = new System.Windows.Forms.Label();
            this.lblHeightImageMM = new System.Windows.Forms.Label();
            this.lblNameImage = new System.Windows.Forms.Label();
            this.lblValueRuta = new System.Windows.Forms.Label();
            this.lblPreview = new System.Windows.Forms.Label();
            this.lblMilimeters = new System.Windows.Forms.Label();
            this.pnlLinePixel = new System.Windows.Forms.Panel();
            this.pnlLineMM = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMM1 = new System.Windows.Forms.Label();
            this.lblMM0 = new System.Windows.Forms.Label();
            this.pnlMilimetros = new System.Windows.Forms.Panel();
            this.btnEQuivalencia = new System.Windows.Forms.Button();
            this.txtWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtHeigth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlInches = new System.Windows.Forms.Panel();
            this.lblWidthImageInches = new System.Windows.Forms.Label();
            this.lblHeightImageInches = new System.Windows.Forms.Label();
            this.btnEQuivalenciaInches = new System.Windows.Forms.Button();
            this.txtWidthInches = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblIn0 = new System.Windows.Forms.Label();
            this.txtHeigthInches = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblIn1 = new System.Windows.Forms.Label();
            this.pnlPercent = new System.Windows.Forms.Panel();
            this.picMuestraPorcentaje = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblHeigthMuestra = new System.Windows.Forms.Label();
            this.lblwidthMuestra = new System.Windows.Forms.Label();
            this.DomUpDownPercent = new System.Windows.Forms.NumericUpDown();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblResizeunits = new System.Windows.Forms.Label();
            this.lblVariable = new System.Windows.Forms.Label();
            this.lblEditimage = new System.Windows.Forms.Label();
            this.picImagenVariable = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picEditarImagenAvanzada = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbTipoMedida = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.txtNameImage = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.cmbConversionHR = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlMilimetros.SuspendLayout();
            this.pnlInches.SuspendLayout();
            this.pnlPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestraPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomUpDownPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarImagenAvanzada)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWidthImageMM
            // 
            this.lblWidthImageMM.AutoSize = true;
            this.lblWidthImageMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidthImageMM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblWidthImageMM.Location = new System.Drawing.Point(4, 23);
            this.lblWidthImageMM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWidthImageMM.Name = "lblWidthImageMM";
            this.lblWidthImageMM.Size = new System.Drawing.Size(179, 24);
            this.lblWidthImageMM.TabIndex = 10;
            this.lblWidthImageMM.Text = "Image width in MM";
            // 
            // lblHeightImageMM
            // 
            this.lblHeightImageMM.AutoSize = true;
            this.lblHeightImageMM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightImageMM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblHeightImageMM.Location = new System.Drawing.Point(4, 64);
            this.lblHeightImageMM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeightImageMM.Name = "lblHeightImageMM";
            this.lblHeightImageMM.Size = new System.Drawing.Size(187, 24);
            this.lblHeightImageMM.TabIndex = 11;
            this.lblHeightImageMM.Text = "Image height in MM";
            // 
            // lblNameImage
            // 
            this.lblNameImage.AutoSize = true;
            this.lblNameImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameImage.Location = new System.Drawing.Point(23, 79);
            this.lblNameImage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNameImage.Name = "lblNameImage";
            this.lblNameImage.Size = new System.Drawing.Size(63, 24);
            this.lblNameImage.TabIndex = 16;
            this.lblNameImage.Text = "Name";
            // 
            // lblValueRuta
            // 
            this.lblValueRuta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblValueRuta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblValueRuta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueRuta.Location = new System.Drawing.Point(27, 25);
            this.lblValueRuta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValueRuta.Name = "lblValueRuta";
            this.lblValueRuta.Size = new System.Drawing.Size(842, 28);
            this.lblValueRuta.TabIndex = 19;
            this.lblValueRuta.Text = "label1";
            this.lblValueRuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblPreview.Location = new System.Drawing.Point(21, 130);
            this.lblPreview.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(100, 24);
            this.lblPreview.TabIndex = 239;
            this.lblPreview.Text = "PREVIEW";
            // 
            // lblMilimeters
            // 
            this.lblMilimeters.AutoSize = true;
            this.lblMilimeters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblMilimeters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblMilimeters.Location = new System.Drawing.Point(393, 128);
            this.lblMilimeters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMilimeters.Name = "lblMilimeters";
            this.lblMilimeters.Size = new System.Drawing.Size(122, 24);
            this.lblMilimeters.TabIndex = 240;
            this.lblMilimeters.Text = "IMAGE SIZE";
            // 
            // pnlLinePixel
            // 
            this.pnlLinePixel.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLinePixel.Location = new System.Drawing.Point(27, 158);
            this.pnlLinePixel.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLinePixel.Name = "pnlLinePixel";
            this.pnlLinePixel.Size = new System.Drawing.Size(347, 1);
            this.pnlLinePixel.TabIndex = 241;
            // 
            // pnlLineMM
            // 
            this.pnlLineMM.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineMM.Location = new System.Drawing.Point(387, 165);
            this.pnlLineMM.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineMM.Name = "pnlLineMM";
            this.pnlLineMM.Size = new System.Drawing.Size(1, 394);
            this.pnlLineMM.TabIndex = 242;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(399, 158);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 1);
            this.panel1.TabIndex = 243;
            // 
            // lblMM1
            // 
            this.lblMM1.AutoSize = true;
            this.lblMM1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMM1.Location = new System.Drawing.Point(372, 59);
            this.lblMM1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMM1.Name = "lblMM1";
            this.lblMM1.Size = new System.Drawing.Size(40, 24);
            this.lblMM1.TabIndex = 246;
            this.lblMM1.Text = "mm";
            // 
            // lblMM0
            // 
            this.lblMM0.AutoSize = true;
            this.lblMM0.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMM0.Location = new System.Drawing.Point(372, 21);
            this.lblMM0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMM0.Name = "lblMM0";
            this.lblMM0.Size = new System.Drawing.Size(40, 24);
            this.lblMM0.TabIndex = 247;
            this.lblMM0.Text = "mm";
            // 
            // pnlMilimetros
            // 
            this.pnlMilimetros.Controls.Add(this.lblWidthImageMM);
            this.pnlMilimetros.Controls.Add(this.lblHeightImageMM);
            this.pnlMilimetros.Controls.Add(this.btnEQuivalencia);
            this.pnlMilimetros.Controls.Add(this.txtWidth);
            this.pnlMilimetros.Controls.Add(this.lblMM0);
            this.pnlMilimetros.Controls.Add(this.txtHeigth);
            this.pnlMilimetros.Controls.Add(this.lblMM1);
            this.pnlMilimetros.Location = new System.Drawing.Point(400, 209);
            this.pnlMilimetros.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMilimetros.Name = "pnlMilimetros";
            this.pnlMilimetros.Size = new System.Drawing.Size(493, 98);
            this.pnlMilimetros.TabIndex = 250;
            // 
            // btnEQuivalencia
            // 
            this.btnEQuivalencia.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cadena;
            this.btnEQuivalencia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEQuivalencia.Location = new System.Drawing.Point(431, 32);
            this.btnEQuivalencia.Margin = new System.Windows.Forms.Padding(4);
            this.btnEQuivalencia.Name = "btnEQuivalencia";
            this.btnEQuivalencia.Size = new System.Drawing.Size(51, 48);
            this.btnEQuivalencia.TabIndex = 248;
            this.btnEQuivalencia.UseVisualStyleBackColor = true;
            this.btnEQuivalencia.Click += new System.EventHandler(this.btnEQuivalencia_Click);
            // 
            // txtWidth
            // 
            this.txtWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWidth.Location = new System.Drawing.Point(264, 21);
            this.txtWidth.Margin = new System.Windows.Forms.Padding(4);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(99, 30);
            this.txtWidth.TabIndex = 244;
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            this.txtWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidth_KeyPress);
            // 
            // txtHeigth
            // 
            this.txtHeigth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeigth.Location = new System.Drawing.Point(264, 59);
            this.txtHeigth.Margin = new System.Windows.Forms.Padding(4);
            this.txtHeigth.Name = "txtHeigth";
            this.txtHeigth.Size = new System.Drawing.Size(99, 30);
            this.txtHeigth.TabIndex = 245;
            this.txtHeigth.TextChanged += new System.EventHandler(this.txtHeigth_TextChanged);
            this.txtHeigth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeigth_KeyPress);
            // 
            // pnlInches
            // 
            this.pnlInches.Controls.Add(this.lblWidthImageInches);
            this.pnlInches.Controls.Add(this.lblHeightImageInches);
            this.pnlInches.Controls.Add(this.btnEQuivalenciaInches);
            this.pnlInches.Controls.Add(this.txtWidthInches);
            this.pnlInches.Controls.Add(this.lblIn0);
            this.pnlInches.Controls.Add(this.txtHeigthInches);
            this.pnlInches.Controls.Add(this.lblIn1);
            this.pnlInches.Location = new System.Drawing.Point(400, 310);
            this.pnlInches.Margin = new System.Windows.Forms.Padding(4);
            this.pnlInches.Name = "pnlInches";
            this.pnlInches.Size = new System.Drawing.Size(493, 98);
            this.pnlInches.TabIndex = 251;
            // 
            // lblWidthImageInches
            // 
            this.lblWidthImageInches.AutoSize = true;
            this.lblWidthImageInches.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidthImageInches.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblWidthImageInches.Location = new System.Drawing.Point(4, 23);
            this.lblWidthImageInches.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWidthImageInches.Name = "lblWidthImageInches";
            this.lblWidthImageInches.Size = new System.Drawing.Size(203, 24);
            this.lblWidthImageInches.TabIndex = 249;
            this.lblWidthImageInches.Text = "Image width in Inches";
            // 
            // lblHeightImageInches
            // 
            this.lblHeightImageInches.AutoSize = true;
            this.lblHeightImageInches.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeightImageInches.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblHeightImageInches.Location = new System.Drawing.Point(4, 64);
            this.lblHeightImageInches.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeightImageInches.Name = "lblHeightImageInches";
            this.lblHeightImageInches.Size = new System.Drawing.Size(211, 24);
            this.lblHeightImageInches.TabIndex = 250;
            this.lblHeightImageInches.Text = "Image height in Inches";
            // 
            // btnEQuivalenciaInches
            // 
            this.btnEQuivalenciaInches.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cadena;
            this.btnEQuivalenciaInches.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEQuivalenciaInches.Location = new System.Drawing.Point(431, 32);
            this.btnEQuivalenciaInches.Margin = new System.Windows.Forms.Padding(4);
            this.btnEQuivalenciaInches.Name = "btnEQuivalenciaInches";
            this.btnEQuivalenciaInches.Size = new System.Drawing.Size(51, 48);
            this.btnEQuivalenciaInches.TabIndex = 255;
            this.btnEQuivalenciaInches.UseVisualStyleBackColor = true;
            this.btnEQuivalenciaInches.Click += new System.EventHandler(this.btnEQuivalenciaInches_Click);
            // 
            // txtWidthInches
            // 
            this.txtWidthInches.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWidthInches.Location = new System.Drawing.Point(264, 21);
            this.txtWidthInches.Margin = new System.Windows.Forms.Padding(4);
            this.txtWidthInches.Name = "txtWidthInches";
            this.txtWidthInches.Size = new System.Drawing.Size(99, 30);
            this.txtWidthInches.TabIndex = 251;
            this.txtWidthInches.TextChanged += new System.EventHandler(this.txtWidthInches_TextChanged);
            this.txtWidthInches.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWidthInches_KeyPress);
            // 
            // lblIn0
            // 
            this.lblIn0.AutoSize = true;
            this.lblIn0.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIn0.Location = new System.Drawing.Point(372, 21);
            this.lblIn0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIn0.Name = "lblIn0";
            this.lblIn0.Size = new System.Drawing.Size(22, 24);
            this.lblIn0.TabIndex = 254;
            this.lblIn0.Text = "in";
            // 
            // txtHeigthInches
            // 
            this.txtHeigthInches.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeigthInches.Location = new System.Drawing.Point(264, 59);
            this.txtHeigthInches.Margin = new System.Windows.Forms.Padding(4);
            this.txtHeigthInches.Name = "txtHeigthInches";
            this.txtHeigthInches.Size = new System.Drawing.Size(99, 30);
            this.txtHeigthInches.TabIndex = 252;
            this.txtHeigthInches.TextChanged += new System.EventHandler(this.txtHeigthInches_TextChanged);
            this.txtHeigthInches.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeigthInches_KeyPress);
            // 
            // lblIn1
            // 
            this.lblIn1.AutoSize = true;
            this.lblIn1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIn1.Location = new System.Drawing.Point(372, 59);
            this.lblIn1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIn1.Name = "lblIn1";
            this.lblIn1.Size = new System.Drawing.Size(22, 24);
            this.lblIn1.TabIndex = 253;
            this.lblIn1.Text = "in";
            // 
            // pnlPercent
            // 
            this.pnlPercent.Controls.Add(this.picMuestraPorcentaje);
            this.pnlPercent.Controls.Add(this.lblHeigthMuestra);
            this.pnlPercent.Controls.Add(this.lblwidthMuestra);
            this.pnlPercent.Controls.Add(this.DomUpDownPercent);
            this.pnlPercent.Controls.Add(this.lblPercent);
            this.pnlPercent.Location = new System.Drawing.Point(400, 412);
            this.pnlPercent.Margin = new System.Windows.Forms.Padding(4);
            this.pnlPercent.Name = "pnlPercent";
            this.pnlPercent.Size = new System.Drawing.Size(493, 165);
            this.pnlPercent.TabIndex = 252;
            // 
            // picMuestraPorcentaje
            // 
            this.picMuestraPorcentaje.BackColor = System.Drawing.Color.Transparent;
            this.picMuestraPorcentaje.BackgroundColor = System.Drawing.Color.Transparent;
            this.picMuestraPorcentaje.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cuadricula;
            this.picMuestraPorcentaje.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMuestraPorcentaje.BorderColor = System.Drawing.Color.Transparent;
            this.picMuestraPorcentaje.BorderRadius = 5;
            this.picMuestraPorcentaje.BorderSize = 0;
            this.picMuestraPorcentaje.ForeColor = System.Drawing.Color.White;
            this.picMuestraPorcentaje.Location = new System.Drawing.Point(223, 38);
            this.picMuestraPorcentaje.Margin = new System.Windows.Forms.Padding(4);
            this.picMuestraPorcentaje.Name = "picMuestraPorcentaje";
            this.picMuestraPorcentaje.Size = new System.Drawing.Size(171, 106);
            this.picMuestraPorcentaje.TabIndex = 27;
            this.picMuestraPorcentaje.TabStop = false;
            this.picMuestraPorcentaje.TextColor = System.Drawing.Color.White;
            // 
            // lblHeigthMuestra
            // 
            this.lblHeigthMuestra.AutoSize = true;
            this.lblHeigthMuestra.Location = new System.Drawing.Point(419, 75);
            this.lblHeigthMuestra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeigthMuestra.Name = "lblHeigthMuestra";
            this.lblHeigthMuestra.Size = new System.Drawing.Size(49, 17);
            this.lblHeigthMuestra.TabIndex = 26;
            this.lblHeigthMuestra.Text = "Heigth";
            // 
            // lblwidthMuestra
            // 
            this.lblwidthMuestra.AutoSize = true;
            this.lblwidthMuestra.Location = new System.Drawing.Point(276, 12);
            this.lblwidthMuestra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblwidthMuestra.Name = "lblwidthMuestra";
            this.lblwidthMuestra.Size = new System.Drawing.Size(44, 17);
            this.lblwidthMuestra.TabIndex = 25;
            this.lblwidthMuestra.Text = "Width";
            // 
            // DomUpDownPercent
            // 
            this.DomUpDownPercent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DomUpDownPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.DomUpDownPercent.Location = new System.Drawing.Point(71, 96);
            this.DomUpDownPercent.Margin = new System.Windows.Forms.Padding(4);
            this.DomUpDownPercent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DomUpDownPercent.Name = "DomUpDownPercent";
            this.DomUpDownPercent.Size = new System.Drawing.Size(72, 30);
            this.DomUpDownPercent.TabIndex = 24;
            this.DomUpDownPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.DomUpDownPercent.ValueChanged += new System.EventHandler(this.DomUpDownPercent_ValueChanged);
            this.DomUpDownPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DomUpDownPercent_KeyDown);
            this.DomUpDownPercent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DomUpDownPercent_KeyUp);
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPercent.Location = new System.Drawing.Point(67, 69);
            this.lblPercent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPercent.MaximumSize = new System.Drawing.Size(150, 0);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(135, 24);
            this.lblPercent.TabIndex = 23;
            this.lblPercent.Text = "Percentage    ";
            // 
            // lblResizeunits
            // 
            this.lblResizeunits.AutoSize = true;
            this.lblResizeunits.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResizeunits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblResizeunits.Location = new System.Drawing.Point(403, 180);
            this.lblResizeunits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResizeunits.Name = "lblResizeunits";
            this.lblResizeunits.Size = new System.Drawing.Size(119, 24);
            this.lblResizeunits.TabIndex = 253;
            this.lblResizeunits.Text = "Resize units";
            // 
            // lblVariable
            // 
            this.lblVariable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVariable.Location = new System.Drawing.Point(101, 546);
            this.lblVariable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new System.Drawing.Size(260, 30);
            this.lblVariable.TabIndex = 256;
            this.lblVariable.Text = "Imagen variable";
            // 
            // lblEditimage
            // 
            this.lblEditimage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditimage.Location = new System.Drawing.Point(101, 494);
            this.lblEditimage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditimage.Name = "lblEditimage";
            this.lblEditimage.Size = new System.Drawing.Size(276, 30);
            this.lblEditimage.TabIndex = 258;
            this.lblEditimage.Text = "Customize image";
            // 
            // picImagenVariable
            // 
            this.picImagenVariable.BackColor = System.Drawing.Color.Transparent;
            this.picImagenVariable.BackgroundColor = System.Drawing.Color.Transparent;
            this.picImagenVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picImagenVariable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagenVariable.BorderColor = System.Drawing.Color.Transparent;
            this.picImagenVariable.BorderRadius = 5;
            this.picImagenVariable.BorderSize = 0;
            this.picImagenVariable.ForeColor = System.Drawing.Color.White;
            this.picImagenVariable.Location = new System.Drawing.Point(27, 539);
            this.picImagenVariable.Margin = new System.Windows.Forms.Padding(4);
            this.picImagenVariable.Name = "picImagenVariable";
            this.picImagenVariable.Size = new System.Drawing.Size(65, 38);
            this.picImagenVariable.TabIndex = 255;
            this.picImagenVariable.TabStop = false;
            this.picImagenVariable.TextColor = System.Drawing.Color.White;
            this.picImagenVariable.Click += new System.EventHandler(this.picImagenVariable_Click);
            // 
            // picImagen
            // 
            this.picImagen.BackColor = System.Drawing.Color.Transparent;
            this.picImagen.BackgroundColor = System.Drawing.Color.Transparent;
            this.picImagen.BorderColor = System.Drawing.Color.Transparent;
            this.picImagen.BorderRadius = 5;
            this.picImagen.BorderSize = 0;
            this.picImagen.ForeColor = System.Drawing.Color.White;
            this.picImagen.Location = new System.Drawing.Point(27, 177);
            this.picImagen.Margin = new System.Windows.Forms.Padding(4);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(335, 300);
            this.picImagen.TabIndex = 20;
            this.picImagen.TabStop = false;
            this.picImagen.TextColor = System.Drawing.Color.White;
            // 
            // picEditarImagenAvanzada
            // 
            this.picEditarImagenAvanzada.BackColor = System.Drawing.Color.Transparent;
            this.picEditarImagenAvanzada.BackgroundColor = System.Drawing.Color.Transparent;
            this.picEditarImagenAvanzada.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.editar_la_imagen;
            this.picEditarImagenAvanzada.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEditarImagenAvanzada.BorderColor = System.Drawing.Color.Transparent;
            this.picEditarImagenAvanzada.BorderRadius = 5;
            this.picEditarImagenAvanzada.BorderSize = 0;
            this.picEditarImagenAvanzada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEditarImagenAvanzada.ForeColor = System.Drawing.Color.White;
            this.picEditarImagenAvanzada.Location = new System.Drawing.Point(27, 480);
            this.picEditarImagenAvanzada.Margin = new System.Windows.Forms.Padding(4);
            this.picEditarImagenAvanzada.Name = "picEditarImagenAvanzada";
            this.picEditarImagenAvanzada.Size = new System.Drawing.Size(65, 54);
            this.picEditarImagenAvanzada.TabIndex = 259;
            this.picEditarImagenAvanzada.TabStop = false;
            this.picEditarImagenAvanzada.TextColor = System.Drawing.Color.White;
            this.picEditarImagenAvanzada.Click += new System.EventHandler(this.picEditarImagenAvanzada_Click);
            // 
            // cmbTipoMedida
            // 
            this.cmbTipoMedida.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.cmbTipoMedida.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTipoMedida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoMedida.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoMedida.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbTipoMedida.FormattingEnabled = true;
            this.cmbTipoMedida.Location = new System.Drawing.Point(695, 175);
            this.cmbTipoMedida.Margin = new System.Windows.Forms.Padding(4);
            this.cmbTipoMedida.Name = "cmbTipoMedida";
            this.cmbTipoMedida.Size = new System.Drawing.Size(185, 31);
            this.cmbTipoMedida.TabIndex = 254;
            this.cmbTipoMedida.SelectedIndexChanged += new System.EventHandler(this.cmbTipoMedida_SelectedIndexChanged);
            // 
            // txtNameImage
            // 
            this.txtNameImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(101)))), ((int)(((byte)(131)))));
            this.txtNameImage.Location = new System.Drawing.Point(167, 74);
            this.txtNameImage.Margin = new System.Windows.Forms.Padding(4);
            this.txtNameImage.Name = "txtNameImage";
            this.txtNameImage.Size = new System.Drawing.Size(451, 30);
            this.txtNameImage.TabIndex = 21;
            // 
            // cmbConversionHR
            // 
            this.cmbConversionHR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.cmbConversionHR.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbConversionHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConversionHR.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConversionHR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbConversionHR.FormattingEnabled = true;
            this.cmbConversionHR.Items.AddRange(new object[] {
            "BlackAndWhite",
            "GreyScale4bpp",
            "FloydSteinberg"});
            this.cmbConversionHR.Location = new System.Drawing.Point(627, 73);
            this.cmbConversionHR.Margin = new System.Windows.Forms.Padding(4);
            this.cmbConversionHR.Name = "cmbConversionHR";
            this.cmbConversionHR.Size = new System.Drawing.Size(241, 31);
            this.cmbConversionHR.TabIndex = 260;
            this.cmbConversionHR.Visible = false;
            this.cmbConversionHR.SelectedIndexChanged += new System.EventHandler(this.cmbConversionHR_SelectedIndexChanged);
            // 
            // pnlInfoImageConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.cmbConversionHR);
            this.Controls.Add(this.picEditarImagenAvanzada);
            this.Controls.Add(this.lblEditimage);
            this.Controls.Add(this.lblVariable);
            this.Controls.Add(this.cmbTipoMedida);
            this.Controls.Add(this.lblResizeunits);
            this.Controls.Add(this.picImagenVariable);
            this.Controls.Add(this.pnlPercent);
            this.Controls.Add(this.pnlInches);
            this.Controls.Add(this.pnlMilimetros);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlLineMM);
            this.Controls.Add(this.pnlLinePixel);
            this.Controls.Add(this.lblMilimeters);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.txtNameImage);
            this.Controls.Add(this.picImagen);
            this.Controls.Add(this.lblValueRuta);
            this.Controls.Add(this.lblNameImage);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlInfoImageConsulta";
            this.Size = new System.Drawing.Size(913, 581);
            this.Load += new System.EventHandler(this.pnlInfoImageConsulta_Load);
            this.pnlMilimetros.ResumeLayout(false);
            this.pnlMilimetros.PerformLayout();
            this.pnlInches.ResumeLayout(false);
            this.pnlInches.PerformLayout();
            this.pnlPercent.ResumeLayout(false);
            this.pnlPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestraPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DomUpDownPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditarImagenAvanzada)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWidthImageMM;
        private System.Windows.Forms.Label lblHeightImageMM;
        private System.Windows.Forms.Label lblNameImage;
        private System.Windows.Forms.Label lblValueRuta;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtNameImage;
        internal System.Windows.Forms.Label lblPreview;
        internal System.Windows.Forms.Label lblMilimeters;
        private System.Windows.Forms.Panel pnlLinePixel;
        private System.Windows.Forms.Panel pnlLineMM;
        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtWidth;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtHeigth;
        private System.Windows.Forms.Label lblMM1;
        private System.Windows.Forms.Label lblMM0;
        private System.Windows.Forms.Button btnEQuivalencia;
        private System.Windows.Forms.Panel pnlMilimetros;
        private System.Windows.Forms.Panel pnlInches;
        private System.Windows.Forms.Label lblWidthImageInches;
        private System.Windows.Forms.Label lblHeightImageInches;
        private System.Windows.Forms.Button btnEQuivalenciaInches;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtWidthInches;
        private System.Windows.Forms.Label lblIn0;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtHeigthInches;
        private System.Windows.Forms.Label lblIn1;
        private System.Windows.Forms.Panel pnlPercent;
        private System.Windows.Forms.Label lblHeigthMuestra;
        private System.Windows.Forms.Label lblwidthMuestra;
        private System.Windows.Forms.NumericUpDown DomUpDownPercent;
        private System.Windows.Forms.Label lblPercent;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbTipoMedida;
        private System.Windows.Forms.Label lblResizeunits;
        private System.Windows.Forms.Label lblVariable;
        private System.Windows.Forms.Label lblEditimage;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbConversionHR;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picImagen;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picMuestraPorcentaje;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picImagenVariable;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picEditarImagenAvanzada;
    }
}
