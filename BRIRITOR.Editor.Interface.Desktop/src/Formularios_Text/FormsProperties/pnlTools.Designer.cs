namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties
{
    partial class pnlTools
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlTools));
            this.pnlLine = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblValorRotation = new System.Windows.Forms.Label();
            this.lblDock = new System.Windows.Forms.Label();
            this.lblRotation = new System.Windows.Forms.Label();
            this.lblmmVertical = new System.Windows.Forms.Label();
            this.lblmmHorizontal = new System.Windows.Forms.Label();
            this.lblVerticalPosition = new System.Windows.Forms.Label();
            this.lblHorizontalPosition = new System.Windows.Forms.Label();
            this.lblValorTextValue = new System.Windows.Forms.Label();
            this.lblTextValue = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPrintable = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.picImprimir = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.btnAlignRight = new System.Windows.Forms.Button();
            this.btnAlignMiddle = new System.Windows.Forms.Button();
            this.btnAlingLeft = new System.Windows.Forms.Button();
            this.plusRotate = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lessRotate = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlPropiedades = new System.Windows.Forms.Panel();
            this.pnlOpciones = new System.Windows.Forms.Panel();
            this.pnlColorHR = new System.Windows.Forms.Panel();
            this.pnlColorHR7 = new System.Windows.Forms.Panel();
            this.picColor7HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR6 = new System.Windows.Forms.Panel();
            this.picColor6HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR5 = new System.Windows.Forms.Panel();
            this.picColor5HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR4 = new System.Windows.Forms.Panel();
            this.picColor4HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR3 = new System.Windows.Forms.Panel();
            this.picColor3HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR2 = new System.Windows.Forms.Panel();
            this.picColor2HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR1 = new System.Windows.Forms.Panel();
            this.picColor1HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picColorHR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblColorHR = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.cmbColor = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlAnclaje = new System.Windows.Forms.Panel();
            this.pnlRotacion = new System.Windows.Forms.Panel();
            this.pnlPosicion = new System.Windows.Forms.Panel();
            this.txtPosicionVertical = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtPosicionHorizontal = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.pnlColorHR14 = new System.Windows.Forms.Panel();
            this.picColor14HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR13 = new System.Windows.Forms.Panel();
            this.picColor13HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR12 = new System.Windows.Forms.Panel();
            this.picColor12HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR11 = new System.Windows.Forms.Panel();
            this.picColor11HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR10 = new System.Windows.Forms.Panel();
            this.picColor10HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR9 = new System.Windows.Forms.Panel();
            this.picColor9HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlColorHR8 = new System.Windows.Forms.Panel();
            this.picColor8HR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImprimir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plusRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lessRotate)).BeginInit();
            this.pnlPropiedades.SuspendLayout();
            this.pnlOpciones.SuspendLayout();
            this.pnlColorHR.SuspendLayout();
            this.pnlColorHR7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor7HR)).BeginInit();
            this.pnlColorHR6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor6HR)).BeginInit();
            this.pnlColorHR5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor5HR)).BeginInit();
            this.pnlColorHR4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor4HR)).BeginInit();
            this.pnlColorHR3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor3HR)).BeginInit();
            this.pnlColorHR2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor2HR)).BeginInit();
            this.pnlColorHR1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor1HR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorHR)).BeginInit();
            this.pnlColor.SuspendLayout();
            this.pnlAnclaje.SuspendLayout();
            this.pnlRotacion.SuspendLayout();
            this.pnlPosicion.SuspendLayout();
            this.pnlColorHR14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor14HR)).BeginInit();
            this.pnlColorHR13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor13HR)).BeginInit();
            this.pnlColorHR12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor12HR)).BeginInit();
            this.pnlColorHR11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor11HR)).BeginInit();
            this.pnlColorHR10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor10HR)).BeginInit();
            this.pnlColorHR9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor9HR)).BeginInit();
            this.pnlColorHR8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColor8HR)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(20, 10);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 452);
            this.pnlLine.TabIndex = 244;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(10, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(308, 1);
            this.panel2.TabIndex = 243;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(7, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 1);
            this.panel1.TabIndex = 242;
            // 
            // lblValorRotation
            // 
            this.lblValorRotation.BackColor = System.Drawing.Color.White;
            this.lblValorRotation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorRotation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.lblValorRotation.Location = new System.Drawing.Point(172, 45);
            this.lblValorRotation.Name = "lblValorRotation";
            this.lblValorRotation.Size = new System.Drawing.Size(135, 30);
            this.lblValorRotation.TabIndex = 241;
            this.lblValorRotation.Text = "90";
            this.lblValorRotation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblValorRotation.TextChanged += new System.EventHandler(this.lblValorRotation_TextChanged);
            // 
            // lblDock
            // 
            this.lblDock.AutoSize = true;
            this.lblDock.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblDock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.lblDock.Location = new System.Drawing.Point(6, 2);
            this.lblDock.Name = "lblDock";
            this.lblDock.Size = new System.Drawing.Size(85, 19);
            this.lblDock.TabIndex = 238;
            this.lblDock.Text = "ANCLAJE";
            // 
            // lblRotation
            // 
            this.lblRotation.AutoSize = true;
            this.lblRotation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRotation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.lblRotation.Location = new System.Drawing.Point(4, 9);
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.Size = new System.Drawing.Size(93, 19);
            this.lblRotation.TabIndex = 237;
            this.lblRotation.Text = "ROTACIÓN";
            // 
            // lblmmVertical
            // 
            this.lblmmVertical.AutoSize = true;
            this.lblmmVertical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblmmVertical.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmmVertical.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(75)))), ((int)(((byte)(88)))));
            this.lblmmVertical.Location = new System.Drawing.Point(112, 102);
            this.lblmmVertical.Name = "lblmmVertical";
            this.lblmmVertical.Size = new System.Drawing.Size(34, 18);
            this.lblmmVertical.TabIndex = 236;
            this.lblmmVertical.Text = "mm";
            // 
            // lblmmHorizontal
            // 
            this.lblmmHorizontal.AutoSize = true;
            this.lblmmHorizontal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblmmHorizontal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmmHorizontal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(75)))), ((int)(((byte)(88)))));
            this.lblmmHorizontal.Location = new System.Drawing.Point(112, 42);
            this.lblmmHorizontal.Name = "lblmmHorizontal";
            this.lblmmHorizontal.Size = new System.Drawing.Size(34, 18);
            this.lblmmHorizontal.TabIndex = 234;
            this.lblmmHorizontal.Text = "mm";
            // 
            // lblVerticalPosition
            // 
            this.lblVerticalPosition.AutoSize = true;
            this.lblVerticalPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticalPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVerticalPosition.Location = new System.Drawing.Point(3, 68);
            this.lblVerticalPosition.Name = "lblVerticalPosition";
            this.lblVerticalPosition.Size = new System.Drawing.Size(125, 18);
            this.lblVerticalPosition.TabIndex = 232;
            this.lblVerticalPosition.Text = "Posición Vertical";
            // 
            // lblHorizontalPosition
            // 
            this.lblHorizontalPosition.AutoSize = true;
            this.lblHorizontalPosition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHorizontalPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblHorizontalPosition.Location = new System.Drawing.Point(3, 9);
            this.lblHorizontalPosition.Name = "lblHorizontalPosition";
            this.lblHorizontalPosition.Size = new System.Drawing.Size(142, 18);
            this.lblHorizontalPosition.TabIndex = 229;
            this.lblHorizontalPosition.Text = "Posición Horizontal";
            // 
            // lblValorTextValue
            // 
            this.lblValorTextValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblValorTextValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorTextValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(75)))), ((int)(((byte)(88)))));
            this.lblValorTextValue.Location = new System.Drawing.Point(24, 151);
            this.lblValorTextValue.Name = "lblValorTextValue";
            this.lblValorTextValue.Size = new System.Drawing.Size(272, 305);
            this.lblValorTextValue.TabIndex = 228;
            this.lblValorTextValue.Text = resources.GetString("lblValorTextValue.Text");
            // 
            // lblTextValue
            // 
            this.lblTextValue.AutoSize = true;
            this.lblTextValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTextValue.Location = new System.Drawing.Point(24, 128);
            this.lblTextValue.Name = "lblTextValue";
            this.lblTextValue.Size = new System.Drawing.Size(109, 18);
            this.lblTextValue.TabIndex = 225;
            this.lblTextValue.Text = "Valor del Texto";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(7, 32);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(308, 1);
            this.panel3.TabIndex = 249;
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.lblPrint.Location = new System.Drawing.Point(4, 11);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(94, 19);
            this.lblPrint.TabIndex = 248;
            this.lblPrint.Text = "OPCIONES";
            // 
            // lblPrintable
            // 
            this.lblPrintable.AutoSize = true;
            this.lblPrintable.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPrintable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPrintable.Location = new System.Drawing.Point(16, 48);
            this.lblPrintable.Name = "lblPrintable";
            this.lblPrintable.Size = new System.Drawing.Size(70, 18);
            this.lblPrintable.TabIndex = 250;
            this.lblPrintable.Text = "Printable";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Font = new System.Drawing.Font("Arial", 12F);
            this.lblColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblColor.Location = new System.Drawing.Point(13, 6);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(46, 18);
            this.lblColor.TabIndex = 251;
            this.lblColor.Text = "Color";
            // 
            // picImprimir
            // 
            this.picImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImprimir.Location = new System.Drawing.Point(172, 42);
            this.picImprimir.Name = "picImprimir";
            this.picImprimir.Size = new System.Drawing.Size(60, 30);
            this.picImprimir.TabIndex = 252;
            this.picImprimir.TabStop = false;
            this.picImprimir.Click += new System.EventHandler(this.picImprimir_Click);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_derecha;
            this.btnAlignRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAlignRight.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.btnAlignRight.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAlignRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignRight.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlignRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.btnAlignRight.Location = new System.Drawing.Point(201, 30);
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Size = new System.Drawing.Size(70, 69);
            this.btnAlignRight.TabIndex = 247;
            this.btnAlignRight.UseVisualStyleBackColor = false;
            this.btnAlignRight.Visible = false;
            this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
            // 
            // btnAlignMiddle
            // 
            this.btnAlignMiddle.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_central;
            this.btnAlignMiddle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAlignMiddle.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.btnAlignMiddle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAlignMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlignMiddle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlignMiddle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.btnAlignMiddle.Location = new System.Drawing.Point(110, 30);
            this.btnAlignMiddle.Name = "btnAlignMiddle";
            this.btnAlignMiddle.Size = new System.Drawing.Size(70, 69);
            this.btnAlignMiddle.TabIndex = 246;
            this.btnAlignMiddle.UseVisualStyleBackColor = false;
            this.btnAlignMiddle.Visible = false;
            this.btnAlignMiddle.Click += new System.EventHandler(this.btnAlignMiddle_Click);
            // 
            // btnAlingLeft
            // 
            this.btnAlingLeft.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.anclaje_izquierda;
            this.btnAlingLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAlingLeft.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.btnAlingLeft.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAlingLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAlingLeft.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlingLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.btnAlingLeft.Location = new System.Drawing.Point(18, 30);
            this.btnAlingLeft.Name = "btnAlingLeft";
            this.btnAlingLeft.Size = new System.Drawing.Size(70, 69);
            this.btnAlingLeft.TabIndex = 245;
            this.btnAlingLeft.UseVisualStyleBackColor = false;
            this.btnAlingLeft.Visible = false;
            this.btnAlingLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
            // 
            // plusRotate
            // 
            this.plusRotate.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.mas90;
            this.plusRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.plusRotate.Location = new System.Drawing.Point(95, 36);
            this.plusRotate.Name = "plusRotate";
            this.plusRotate.Size = new System.Drawing.Size(50, 50);
            this.plusRotate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.plusRotate.TabIndex = 240;
            this.plusRotate.TabStop = false;
            this.plusRotate.Click += new System.EventHandler(this.plusRotate_Click);
            // 
            // lessRotate
            // 
            this.lessRotate.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.menos90;
            this.lessRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lessRotate.Location = new System.Drawing.Point(22, 35);
            this.lessRotate.Name = "lessRotate";
            this.lessRotate.Size = new System.Drawing.Size(50, 50);
            this.lessRotate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.lessRotate.TabIndex = 239;
            this.lessRotate.TabStop = false;
            this.lessRotate.Click += new System.EventHandler(this.lessRotate_Click);
            // 
            // pnlPropiedades
            // 
            this.pnlPropiedades.Controls.Add(this.pnlOpciones);
            this.pnlPropiedades.Controls.Add(this.pnlAnclaje);
            this.pnlPropiedades.Controls.Add(this.pnlRotacion);
            this.pnlPropiedades.Location = new System.Drawing.Point(313, 5);
            this.pnlPropiedades.Name = "pnlPropiedades";
            this.pnlPropiedades.Size = new System.Drawing.Size(358, 451);
            this.pnlPropiedades.TabIndex = 254;
            // 
            // pnlOpciones
            // 
            this.pnlOpciones.Controls.Add(this.pnlColorHR);
            this.pnlOpciones.Controls.Add(this.pnlColor);
            this.pnlOpciones.Controls.Add(this.picImprimir);
            this.pnlOpciones.Controls.Add(this.lblPrint);
            this.pnlOpciones.Controls.Add(this.panel3);
            this.pnlOpciones.Controls.Add(this.lblPrintable);
            this.pnlOpciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOpciones.Location = new System.Drawing.Point(0, 202);
            this.pnlOpciones.Name = "pnlOpciones";
            this.pnlOpciones.Size = new System.Drawing.Size(358, 246);
            this.pnlOpciones.TabIndex = 257;
            // 
            // pnlColorHR
            // 
            this.pnlColorHR.Controls.Add(this.pnlColorHR14);
            this.pnlColorHR.Controls.Add(this.pnlColorHR13);
            this.pnlColorHR.Controls.Add(this.pnlColorHR12);
            this.pnlColorHR.Controls.Add(this.pnlColorHR11);
            this.pnlColorHR.Controls.Add(this.pnlColorHR10);
            this.pnlColorHR.Controls.Add(this.pnlColorHR9);
            this.pnlColorHR.Controls.Add(this.pnlColorHR8);
            this.pnlColorHR.Controls.Add(this.pnlColorHR7);
            this.pnlColorHR.Controls.Add(this.pnlColorHR6);
            this.pnlColorHR.Controls.Add(this.pnlColorHR5);
            this.pnlColorHR.Controls.Add(this.pnlColorHR4);
            this.pnlColorHR.Controls.Add(this.pnlColorHR3);
            this.pnlColorHR.Controls.Add(this.pnlColorHR2);
            this.pnlColorHR.Controls.Add(this.pnlColorHR1);
            this.pnlColorHR.Controls.Add(this.picColorHR);
            this.pnlColorHR.Controls.Add(this.lblColorHR);
            this.pnlColorHR.Location = new System.Drawing.Point(4, 125);
            this.pnlColorHR.Name = "pnlColorHR";
            this.pnlColorHR.Size = new System.Drawing.Size(351, 118);
            this.pnlColorHR.TabIndex = 258;
            // 
            // pnlColorHR7
            // 
            this.pnlColorHR7.Controls.Add(this.picColor7HR);
            this.pnlColorHR7.Location = new System.Drawing.Point(297, 39);
            this.pnlColorHR7.Name = "pnlColorHR7";
            this.pnlColorHR7.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR7.TabIndex = 265;
            // 
            // picColor7HR
            // 
            this.picColor7HR.Location = new System.Drawing.Point(3, 3);
            this.picColor7HR.Name = "picColor7HR";
            this.picColor7HR.Size = new System.Drawing.Size(37, 31);
            this.picColor7HR.TabIndex = 259;
            this.picColor7HR.TabStop = false;
            this.picColor7HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR6
            // 
            this.pnlColorHR6.Controls.Add(this.picColor6HR);
            this.pnlColorHR6.Location = new System.Drawing.Point(248, 39);
            this.pnlColorHR6.Name = "pnlColorHR6";
            this.pnlColorHR6.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR6.TabIndex = 264;
            // 
            // picColor6HR
            // 
            this.picColor6HR.Location = new System.Drawing.Point(3, 3);
            this.picColor6HR.Name = "picColor6HR";
            this.picColor6HR.Size = new System.Drawing.Size(37, 31);
            this.picColor6HR.TabIndex = 258;
            this.picColor6HR.TabStop = false;
            this.picColor6HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR5
            // 
            this.pnlColorHR5.Controls.Add(this.picColor5HR);
            this.pnlColorHR5.Location = new System.Drawing.Point(199, 39);
            this.pnlColorHR5.Name = "pnlColorHR5";
            this.pnlColorHR5.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR5.TabIndex = 263;
            // 
            // picColor5HR
            // 
            this.picColor5HR.Location = new System.Drawing.Point(3, 3);
            this.picColor5HR.Name = "picColor5HR";
            this.picColor5HR.Size = new System.Drawing.Size(37, 31);
            this.picColor5HR.TabIndex = 257;
            this.picColor5HR.TabStop = false;
            this.picColor5HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR4
            // 
            this.pnlColorHR4.Controls.Add(this.picColor4HR);
            this.pnlColorHR4.Location = new System.Drawing.Point(150, 39);
            this.pnlColorHR4.Name = "pnlColorHR4";
            this.pnlColorHR4.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR4.TabIndex = 262;
            // 
            // picColor4HR
            // 
            this.picColor4HR.Location = new System.Drawing.Point(3, 3);
            this.picColor4HR.Name = "picColor4HR";
            this.picColor4HR.Size = new System.Drawing.Size(37, 31);
            this.picColor4HR.TabIndex = 256;
            this.picColor4HR.TabStop = false;
            this.picColor4HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR3
            // 
            this.pnlColorHR3.Controls.Add(this.picColor3HR);
            this.pnlColorHR3.Location = new System.Drawing.Point(101, 39);
            this.pnlColorHR3.Name = "pnlColorHR3";
            this.pnlColorHR3.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR3.TabIndex = 261;
            // 
            // picColor3HR
            // 
            this.picColor3HR.Location = new System.Drawing.Point(3, 3);
            this.picColor3HR.Name = "picColor3HR";
            this.picColor3HR.Size = new System.Drawing.Size(37, 31);
            this.picColor3HR.TabIndex = 255;
            this.picColor3HR.TabStop = false;
            this.picColor3HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR2
            // 
            this.pnlColorHR2.Controls.Add(this.picColor2HR);
            this.pnlColorHR2.Location = new System.Drawing.Point(52, 39);
            this.pnlColorHR2.Name = "pnlColorHR2";
            this.pnlColorHR2.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR2.TabIndex = 260;
            // 
            // picColor2HR
            // 
            this.picColor2HR.Location = new System.Drawing.Point(3, 3);
            this.picColor2HR.Name = "picColor2HR";
            this.picColor2HR.Size = new System.Drawing.Size(37, 31);
            this.picColor2HR.TabIndex = 254;
            this.picColor2HR.TabStop = false;
            this.picColor2HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR1
            // 
            this.pnlColorHR1.Controls.Add(this.picColor1HR);
            this.pnlColorHR1.Location = new System.Drawing.Point(5, 39);
            this.pnlColorHR1.Name = "pnlColorHR1";
            this.pnlColorHR1.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR1.TabIndex = 258;
            // 
            // picColor1HR
            // 
            this.picColor1HR.Location = new System.Drawing.Point(3, 3);
            this.picColor1HR.Name = "picColor1HR";
            this.picColor1HR.Size = new System.Drawing.Size(37, 31);
            this.picColor1HR.TabIndex = 253;
            this.picColor1HR.TabStop = false;
            this.picColor1HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // picColorHR
            // 
            this.picColorHR.BackColor = System.Drawing.Color.Black;
            this.picColorHR.Location = new System.Drawing.Point(292, 3);
            this.picColorHR.Name = "picColorHR";
            this.picColorHR.Size = new System.Drawing.Size(41, 30);
            this.picColorHR.TabIndex = 252;
            this.picColorHR.TabStop = false;
            this.picColorHR.Click += new System.EventHandler(this.picColorHR_Click);
            // 
            // lblColorHR
            // 
            this.lblColorHR.AutoSize = true;
            this.lblColorHR.Font = new System.Drawing.Font("Arial", 12F);
            this.lblColorHR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblColorHR.Location = new System.Drawing.Point(13, 6);
            this.lblColorHR.Name = "lblColorHR";
            this.lblColorHR.Size = new System.Drawing.Size(46, 18);
            this.lblColorHR.TabIndex = 251;
            this.lblColorHR.Text = "Color";
            // 
            // pnlColor
            // 
            this.pnlColor.Controls.Add(this.cmbColor);
            this.pnlColor.Controls.Add(this.lblColor);
            this.pnlColor.Location = new System.Drawing.Point(4, 83);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(333, 36);
            this.pnlColor.TabIndex = 257;
            // 
            // cmbColor
            // 
            this.cmbColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbColor.FormattingEnabled = true;
            this.cmbColor.Location = new System.Drawing.Point(169, 3);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(121, 27);
            this.cmbColor.TabIndex = 253;
            this.cmbColor.SelectedIndexChanged += new System.EventHandler(this.cmbColor_SelectedIndexChanged);
            // 
            // pnlAnclaje
            // 
            this.pnlAnclaje.Controls.Add(this.lblDock);
            this.pnlAnclaje.Controls.Add(this.btnAlignMiddle);
            this.pnlAnclaje.Controls.Add(this.panel2);
            this.pnlAnclaje.Controls.Add(this.btnAlignRight);
            this.pnlAnclaje.Controls.Add(this.btnAlingLeft);
            this.pnlAnclaje.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAnclaje.Location = new System.Drawing.Point(0, 89);
            this.pnlAnclaje.Name = "pnlAnclaje";
            this.pnlAnclaje.Size = new System.Drawing.Size(358, 113);
            this.pnlAnclaje.TabIndex = 254;
            // 
            // pnlRotacion
            // 
            this.pnlRotacion.Controls.Add(this.lblRotation);
            this.pnlRotacion.Controls.Add(this.panel1);
            this.pnlRotacion.Controls.Add(this.lblValorRotation);
            this.pnlRotacion.Controls.Add(this.plusRotate);
            this.pnlRotacion.Controls.Add(this.lessRotate);
            this.pnlRotacion.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRotacion.Location = new System.Drawing.Point(0, 0);
            this.pnlRotacion.Name = "pnlRotacion";
            this.pnlRotacion.Size = new System.Drawing.Size(358, 89);
            this.pnlRotacion.TabIndex = 257;
            // 
            // pnlPosicion
            // 
            this.pnlPosicion.Controls.Add(this.lblHorizontalPosition);
            this.pnlPosicion.Controls.Add(this.txtPosicionVertical);
            this.pnlPosicion.Controls.Add(this.lblVerticalPosition);
            this.pnlPosicion.Controls.Add(this.txtPosicionHorizontal);
            this.pnlPosicion.Controls.Add(this.lblmmHorizontal);
            this.pnlPosicion.Controls.Add(this.lblmmVertical);
            this.pnlPosicion.Location = new System.Drawing.Point(21, 0);
            this.pnlPosicion.Name = "pnlPosicion";
            this.pnlPosicion.Size = new System.Drawing.Size(180, 124);
            this.pnlPosicion.TabIndex = 257;
            // 
            // txtPosicionVertical
            // 
            this.txtPosicionVertical.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPosicionVertical.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.txtPosicionVertical.Location = new System.Drawing.Point(6, 94);
            this.txtPosicionVertical.Name = "txtPosicionVertical";
            this.txtPosicionVertical.Size = new System.Drawing.Size(100, 26);
            this.txtPosicionVertical.TabIndex = 256;
            this.txtPosicionVertical.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtControlNumerico_KeyPress);
            // 
            // txtPosicionHorizontal
            // 
            this.txtPosicionHorizontal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPosicionHorizontal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(94)))), ((int)(((byte)(124)))));
            this.txtPosicionHorizontal.Location = new System.Drawing.Point(6, 34);
            this.txtPosicionHorizontal.Name = "txtPosicionHorizontal";
            this.txtPosicionHorizontal.Size = new System.Drawing.Size(100, 26);
            this.txtPosicionHorizontal.TabIndex = 255;
            this.txtPosicionHorizontal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtControlNumerico_KeyPress);
            // 
            // pnlColorHR14
            // 
            this.pnlColorHR14.Controls.Add(this.picColor14HR);
            this.pnlColorHR14.Location = new System.Drawing.Point(297, 78);
            this.pnlColorHR14.Name = "pnlColorHR14";
            this.pnlColorHR14.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR14.TabIndex = 272;
            // 
            // picColor14HR
            // 
            this.picColor14HR.Location = new System.Drawing.Point(3, 3);
            this.picColor14HR.Name = "picColor14HR";
            this.picColor14HR.Size = new System.Drawing.Size(37, 31);
            this.picColor14HR.TabIndex = 259;
            this.picColor14HR.TabStop = false;
            this.picColor14HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR13
            // 
            this.pnlColorHR13.Controls.Add(this.picColor13HR);
            this.pnlColorHR13.Location = new System.Drawing.Point(248, 78);
            this.pnlColorHR13.Name = "pnlColorHR13";
            this.pnlColorHR13.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR13.TabIndex = 271;
            // 
            // picColor13HR
            // 
            this.picColor13HR.Location = new System.Drawing.Point(3, 3);
            this.picColor13HR.Name = "picColor13HR";
            this.picColor13HR.Size = new System.Drawing.Size(37, 31);
            this.picColor13HR.TabIndex = 258;
            this.picColor13HR.TabStop = false;
            this.picColor13HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR12
            // 
            this.pnlColorHR12.Controls.Add(this.picColor12HR);
            this.pnlColorHR12.Location = new System.Drawing.Point(199, 78);
            this.pnlColorHR12.Name = "pnlColorHR12";
            this.pnlColorHR12.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR12.TabIndex = 270;
            // 
            // picColor12HR
            // 
            this.picColor12HR.Location = new System.Drawing.Point(3, 3);
            this.picColor12HR.Name = "picColor12HR";
            this.picColor12HR.Size = new System.Drawing.Size(37, 31);
            this.picColor12HR.TabIndex = 257;
            this.picColor12HR.TabStop = false;
            this.picColor12HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR11
            // 
            this.pnlColorHR11.Controls.Add(this.picColor11HR);
            this.pnlColorHR11.Location = new System.Drawing.Point(150, 78);
            this.pnlColorHR11.Name = "pnlColorHR11";
            this.pnlColorHR11.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR11.TabIndex = 269;
            // 
            // picColor11HR
            // 
            this.picColor11HR.Location = new System.Drawing.Point(3, 3);
            this.picColor11HR.Name = "picColor11HR";
            this.picColor11HR.Size = new System.Drawing.Size(37, 31);
            this.picColor11HR.TabIndex = 256;
            this.picColor11HR.TabStop = false;
            this.picColor11HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR10
            // 
            this.pnlColorHR10.Controls.Add(this.picColor10HR);
            this.pnlColorHR10.Location = new System.Drawing.Point(101, 78);
            this.pnlColorHR10.Name = "pnlColorHR10";
            this.pnlColorHR10.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR10.TabIndex = 268;
            // 
            // picColor10HR
            // 
            this.picColor10HR.Location = new System.Drawing.Point(3, 3);
            this.picColor10HR.Name = "picColor10HR";
            this.picColor10HR.Size = new System.Drawing.Size(37, 31);
            this.picColor10HR.TabIndex = 255;
            this.picColor10HR.TabStop = false;
            this.picColor10HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR9
            // 
            this.pnlColorHR9.Controls.Add(this.picColor9HR);
            this.pnlColorHR9.Location = new System.Drawing.Point(52, 78);
            this.pnlColorHR9.Name = "pnlColorHR9";
            this.pnlColorHR9.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR9.TabIndex = 267;
            // 
            // picColor9HR
            // 
            this.picColor9HR.Location = new System.Drawing.Point(3, 3);
            this.picColor9HR.Name = "picColor9HR";
            this.picColor9HR.Size = new System.Drawing.Size(37, 31);
            this.picColor9HR.TabIndex = 254;
            this.picColor9HR.TabStop = false;
            this.picColor9HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlColorHR8
            // 
            this.pnlColorHR8.Controls.Add(this.picColor8HR);
            this.pnlColorHR8.Location = new System.Drawing.Point(5, 78);
            this.pnlColorHR8.Name = "pnlColorHR8";
            this.pnlColorHR8.Size = new System.Drawing.Size(43, 37);
            this.pnlColorHR8.TabIndex = 266;
            // 
            // picColor8HR
            // 
            this.picColor8HR.Location = new System.Drawing.Point(3, 3);
            this.picColor8HR.Name = "picColor8HR";
            this.picColor8HR.Size = new System.Drawing.Size(37, 31);
            this.picColor8HR.TabIndex = 253;
            this.picColor8HR.TabStop = false;
            this.picColor8HR.Click += new System.EventHandler(this.picColorSeleccionTonalidad_Click);
            // 
            // pnlTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.pnlPosicion);
            this.Controls.Add(this.pnlPropiedades);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblValorTextValue);
            this.Controls.Add(this.lblTextValue);
            this.Name = "pnlTools";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.picImprimir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plusRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lessRotate)).EndInit();
            this.pnlPropiedades.ResumeLayout(false);
            this.pnlOpciones.ResumeLayout(false);
            this.pnlOpciones.PerformLayout();
            this.pnlColorHR.ResumeLayout(false);
            this.pnlColorHR.PerformLayout();
            this.pnlColorHR7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor7HR)).EndInit();
            this.pnlColorHR6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor6HR)).EndInit();
            this.pnlColorHR5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor5HR)).EndInit();
            this.pnlColorHR4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor4HR)).EndInit();
            this.pnlColorHR3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor3HR)).EndInit();
            this.pnlColorHR2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor2HR)).EndInit();
            this.pnlColorHR1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor1HR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColorHR)).EndInit();
            this.pnlColor.ResumeLayout(false);
            this.pnlColor.PerformLayout();
            this.pnlAnclaje.ResumeLayout(false);
            this.pnlAnclaje.PerformLayout();
            this.pnlRotacion.ResumeLayout(false);
            this.pnlRotacion.PerformLayout();
            this.pnlPosicion.ResumeLayout(false);
            this.pnlPosicion.PerformLayout();
            this.pnlColorHR14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor14HR)).EndInit();
            this.pnlColorHR13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor13HR)).EndInit();
            this.pnlColorHR12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor12HR)).EndInit();
            this.pnlColorHR11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor11HR)).EndInit();
            this.pnlColorHR10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor10HR)).EndInit();
            this.pnlColorHR9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor9HR)).EndInit();
            this.pnlColorHR8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColor8HR)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public string protation { get; set; }
        public string panchor { get; set; }
        public string pprintable { get; set; }
        public System.Drawing.Color pcolor { get; set; }
        public string pColorString { get; set; }
        public string pposicionHorizontal { get; set; }
        public string pposicionVertical { get; set; }

        public System.Drawing.Color[] pTonalidadColorHR { get; set; }
        public int pSeleccionTonalidadHR { get; set; }

        public bool EsconderAnclajes { set { this.pnlAnclaje.Visible = !value; } }

        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblValorRotation;
        internal System.Windows.Forms.PictureBox plusRotate;
        internal System.Windows.Forms.PictureBox lessRotate;
        internal System.Windows.Forms.Label lblDock;
        internal System.Windows.Forms.Label lblRotation;
        internal System.Windows.Forms.Label lblmmVertical;
        internal System.Windows.Forms.Label lblmmHorizontal;
        internal System.Windows.Forms.Label lblVerticalPosition;
        internal System.Windows.Forms.Label lblHorizontalPosition;
        internal System.Windows.Forms.Label lblValorTextValue;
        internal System.Windows.Forms.Label lblTextValue;
        internal System.Windows.Forms.Button btnAlignRight;
        internal System.Windows.Forms.Button btnAlignMiddle;
        internal System.Windows.Forms.Button btnAlingLeft;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblPrint;
        internal System.Windows.Forms.Label lblPrintable;
        internal System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.PictureBox picImprimir;
        private Control.ColorComboBox.ComboBoxCustomize cmbColor;
        private System.Windows.Forms.Panel pnlPropiedades;
        private Control.ColoresTextBox.TextBoxCustomize txtPosicionHorizontal;
        private Control.ColoresTextBox.TextBoxCustomize txtPosicionVertical;
        private System.Windows.Forms.Panel pnlOpciones;
        private System.Windows.Forms.Panel pnlRotacion;
        private System.Windows.Forms.Panel pnlAnclaje;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.Panel pnlPosicion;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Panel pnlColorHR;
        private System.Windows.Forms.PictureBox picColor7HR;
        private System.Windows.Forms.PictureBox picColor6HR;
        private System.Windows.Forms.PictureBox picColor5HR;
        private System.Windows.Forms.PictureBox picColor4HR;
        private System.Windows.Forms.PictureBox picColor3HR;
        private System.Windows.Forms.PictureBox picColor2HR;
        private System.Windows.Forms.PictureBox picColor1HR;
        private System.Windows.Forms.PictureBox picColorHR;
        internal System.Windows.Forms.Label lblColorHR;
        private System.Windows.Forms.Panel pnlColorHR7;
        private System.Windows.Forms.Panel pnlColorHR6;
        private System.Windows.Forms.Panel pnlColorHR5;
        private System.Windows.Forms.Panel pnlColorHR4;
        private System.Windows.Forms.Panel pnlColorHR3;
        private System.Windows.Forms.Panel pnlColorHR2;
        private System.Windows.Forms.Panel pnlColorHR1;
        private System.Windows.Forms.Panel pnlColorHR14;
        private System.Windows.Forms.PictureBox picColor14HR;
        private System.Windows.Forms.Panel pnlColorHR13;
        private System.Windows.Forms.PictureBox picColor13HR;
        private System.Windows.Forms.Panel pnlColorHR12;
        private System.Windows.Forms.PictureBox picColor12HR;
        private System.Windows.Forms.Panel pnlColorHR11;
        private System.Windows.Forms.PictureBox picColor11HR;
        private System.Windows.Forms.Panel pnlColorHR10;
        private System.Windows.Forms.PictureBox picColor10HR;
        private System.Windows.Forms.Panel pnlColorHR9;
        private System.Windows.Forms.PictureBox picColor9HR;
        private System.Windows.Forms.Panel pnlColorHR8;
        private System.Windows.Forms.PictureBox picColor8HR;
    }
}
