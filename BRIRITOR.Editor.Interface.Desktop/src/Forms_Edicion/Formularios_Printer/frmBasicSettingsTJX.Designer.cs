namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    partial class frmBasicSettingsTJX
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
            this.components = new System.ComponentModel.Container();
            this.picReverseHorizontal = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picReverseVertical = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblPrintParametersPrintDelayRigth = new System.Windows.Forms.Label();
            this.lblPrintParametersPrintDelayLeft = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.txtHorizontalResolution = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblHorizResoldpi = new System.Windows.Forms.Label();
            this.lblVerticalResolucion = new System.Windows.Forms.Label();
            this.txtVerticalResolution = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtPrintParametersPrintDelayleft = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblIpAdress = new System.Windows.Forms.Label();
            this.lblValueName = new System.Windows.Forms.Label();
            this.picComprobarConexion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.info_resolucion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbResolucionHorizontal = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblResolucionHorizontal = new System.Windows.Forms.Label();
            this.lblVerticallyPrint = new System.Windows.Forms.Label();
            this.lblMirrorPrint = new System.Windows.Forms.Label();
            this.picPrintParametersDirection = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picReversoHorizontal = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picReversoVertical = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblDirection = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtBasetimeSpeedBaseTime = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblBasetimeSetupSpeedEncoder = new System.Windows.Forms.Label();
            this.lblPrintParameters = new System.Windows.Forms.Label();
            this.txtPrintParametersPrintDelayRight = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.splContenedorDosPaneles = new System.Windows.Forms.SplitContainer();
            this.picSeleccionarTodo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSelectAll = new System.Windows.Forms.Label();
            this.chkListadoFormatos = new System.Windows.Forms.CheckedListBox();
            this.pnlTitulo = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblFormats = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseVertical)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).BeginInit();
            this.pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.info_resolucion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintParametersDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splContenedorDosPaneles)).BeginInit();
            this.splContenedorDosPaneles.Panel2.SuspendLayout();
            this.splContenedorDosPaneles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodo)).BeginInit();
            this.pnlTitulo.SuspendLayout();
            this.SuspendLayout();
            // 
            // picReverseHorizontal
            // 
            this.picReverseHorizontal.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picReverseHorizontal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReverseHorizontal.Location = new System.Drawing.Point(365, 243);
            this.picReverseHorizontal.Name = "picReverseHorizontal";
            this.picReverseHorizontal.Size = new System.Drawing.Size(56, 32);
            this.picReverseHorizontal.TabIndex = 55;
            this.picReverseHorizontal.TabStop = false;
            this.picReverseHorizontal.Click += new System.EventHandler(this.picReverseHorizontal_Click);
            // 
            // picReverseVertical
            // 
            this.picReverseVertical.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picReverseVertical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReverseVertical.Location = new System.Drawing.Point(366, 292);
            this.picReverseVertical.Name = "picReverseVertical";
            this.picReverseVertical.Size = new System.Drawing.Size(55, 32);
            this.picReverseVertical.TabIndex = 54;
            this.picReverseVertical.TabStop = false;
            this.picReverseVertical.Click += new System.EventHandler(this.picReverseVertical_Click);
            // 
            // lblPrintParametersPrintDelayRigth
            // 
            this.lblPrintParametersPrintDelayRigth.AutoSize = true;
            this.lblPrintParametersPrintDelayRigth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintParametersPrintDelayRigth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPrintParametersPrintDelayRigth.Location = new System.Drawing.Point(20, 153);
            this.lblPrintParametersPrintDelayRigth.Name = "lblPrintParametersPrintDelayRigth";
            this.lblPrintParametersPrintDelayRigth.Size = new System.Drawing.Size(161, 18);
            this.lblPrintParametersPrintDelayRigth.TabIndex = 61;
            this.lblPrintParametersPrintDelayRigth.Text = "Print delay Right (mm)";
            // 
            // lblPrintParametersPrintDelayLeft
            // 
            this.lblPrintParametersPrintDelayLeft.AutoSize = true;
            this.lblPrintParametersPrintDelayLeft.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintParametersPrintDelayLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPrintParametersPrintDelayLeft.Location = new System.Drawing.Point(135, 16);
            this.lblPrintParametersPrintDelayLeft.Name = "lblPrintParametersPrintDelayLeft";
            this.lblPrintParametersPrintDelayLeft.Size = new System.Drawing.Size(151, 18);
            this.lblPrintParametersPrintDelayLeft.TabIndex = 60;
            this.lblPrintParametersPrintDelayLeft.Text = "Print delay Left (mm)";
            this.lblPrintParametersPrintDelayLeft.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlBottom.Controls.Add(this.lblMensaje);
            this.pnlBottom.Controls.Add(this.picAccept);
            this.pnlBottom.Controls.Add(this.picCancel);
            this.pnlBottom.Controls.Add(this.txtHorizontalResolution);
            this.pnlBottom.Controls.Add(this.lblHorizResoldpi);
            this.pnlBottom.Controls.Add(this.lblVerticalResolucion);
            this.pnlBottom.Controls.Add(this.txtVerticalResolution);
            this.pnlBottom.Controls.Add(this.txtPrintParametersPrintDelayleft);
            this.pnlBottom.Controls.Add(this.lblPrintParametersPrintDelayLeft);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 490);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(458, 70);
            this.pnlBottom.TabIndex = 78;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMensaje.Location = new System.Drawing.Point(6, 13);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(50, 18);
            this.lblMensaje.TabIndex = 77;
            this.lblMensaje.Text = "label1";
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(401, 14);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 75;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(341, 14);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 76;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // txtHorizontalResolution
            // 
            this.txtHorizontalResolution.Enabled = false;
            this.txtHorizontalResolution.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHorizontalResolution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtHorizontalResolution.Location = new System.Drawing.Point(316, 3);
            this.txtHorizontalResolution.Name = "txtHorizontalResolution";
            this.txtHorizontalResolution.Size = new System.Drawing.Size(110, 26);
            this.txtHorizontalResolution.TabIndex = 3;
            this.txtHorizontalResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHorizontalResolution.Visible = false;
            this.txtHorizontalResolution.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHorizontalResolution_KeyPress);
            // 
            // lblHorizResoldpi
            // 
            this.lblHorizResoldpi.AutoSize = true;
            this.lblHorizResoldpi.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHorizResoldpi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblHorizResoldpi.Location = new System.Drawing.Point(6, 6);
            this.lblHorizResoldpi.Name = "lblHorizResoldpi";
            this.lblHorizResoldpi.Size = new System.Drawing.Size(184, 18);
            this.lblHorizResoldpi.TabIndex = 65;
            this.lblHorizResoldpi.Text = "Horizontal resolution (dpi)";
            this.lblHorizResoldpi.Visible = false;
            // 
            // lblVerticalResolucion
            // 
            this.lblVerticalResolucion.AutoSize = true;
            this.lblVerticalResolucion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticalResolucion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVerticalResolucion.Location = new System.Drawing.Point(6, 41);
            this.lblVerticalResolucion.Name = "lblVerticalResolucion";
            this.lblVerticalResolucion.Size = new System.Drawing.Size(167, 18);
            this.lblVerticalResolucion.TabIndex = 67;
            this.lblVerticalResolucion.Text = "Vertical resolution (dpi)";
            this.lblVerticalResolucion.Visible = false;
            // 
            // txtVerticalResolution
            // 
            this.txtVerticalResolution.Enabled = false;
            this.txtVerticalResolution.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVerticalResolution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtVerticalResolution.Location = new System.Drawing.Point(316, 38);
            this.txtVerticalResolution.Name = "txtVerticalResolution";
            this.txtVerticalResolution.Size = new System.Drawing.Size(110, 26);
            this.txtVerticalResolution.TabIndex = 4;
            this.txtVerticalResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVerticalResolution.Visible = false;
            // 
            // txtPrintParametersPrintDelayleft
            // 
            this.txtPrintParametersPrintDelayleft.BackColor = System.Drawing.Color.Moccasin;
            this.txtPrintParametersPrintDelayleft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrintParametersPrintDelayleft.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrintParametersPrintDelayleft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtPrintParametersPrintDelayleft.Location = new System.Drawing.Point(445, 13);
            this.txtPrintParametersPrintDelayleft.Name = "txtPrintParametersPrintDelayleft";
            this.txtPrintParametersPrintDelayleft.Size = new System.Drawing.Size(110, 26);
            this.txtPrintParametersPrintDelayleft.TabIndex = 2;
            this.txtPrintParametersPrintDelayleft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrintParametersPrintDelayleft.Visible = false;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlTop.Controls.Add(this.lblIpAdress);
            this.pnlTop.Controls.Add(this.lblValueName);
            this.pnlTop.Controls.Add(this.picComprobarConexion);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(458, 64);
            this.pnlTop.TabIndex = 79;
            // 
            // lblIpAdress
            // 
            this.lblIpAdress.AutoSize = true;
            this.lblIpAdress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAdress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIpAdress.Location = new System.Drawing.Point(71, 38);
            this.lblIpAdress.Name = "lblIpAdress";
            this.lblIpAdress.Size = new System.Drawing.Size(92, 18);
            this.lblIpAdress.TabIndex = 85;
            this.lblIpAdress.Text = "192.168.1.1";
            // 
            // lblValueName
            // 
            this.lblValueName.AutoSize = true;
            this.lblValueName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblValueName.Location = new System.Drawing.Point(71, 14);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(108, 19);
            this.lblValueName.TabIndex = 83;
            this.lblValueName.Text = "Printer Name";
            // 
            // picComprobarConexion
            // 
            this.picComprobarConexion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.NOConexionTIJ;
            this.picComprobarConexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarConexion.Location = new System.Drawing.Point(21, 16);
            this.picComprobarConexion.Name = "picComprobarConexion";
            this.picComprobarConexion.Size = new System.Drawing.Size(45, 39);
            this.picComprobarConexion.TabIndex = 82;
            this.picComprobarConexion.TabStop = false;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.info_resolucion);
            this.pnlCenter.Controls.Add(this.cmbResolucionHorizontal);
            this.pnlCenter.Controls.Add(this.lblResolucionHorizontal);
            this.pnlCenter.Controls.Add(this.lblVerticallyPrint);
            this.pnlCenter.Controls.Add(this.lblMirrorPrint);
            this.pnlCenter.Controls.Add(this.picPrintParametersDirection);
            this.pnlCenter.Controls.Add(this.picReverseHorizontal);
            this.pnlCenter.Controls.Add(this.picReversoHorizontal);
            this.pnlCenter.Controls.Add(this.picReverseVertical);
            this.pnlCenter.Controls.Add(this.picReversoVertical);
            this.pnlCenter.Controls.Add(this.lblDirection);
            this.pnlCenter.Controls.Add(this.panel5);
            this.pnlCenter.Controls.Add(this.txtBasetimeSpeedBaseTime);
            this.pnlCenter.Controls.Add(this.lblBasetimeSetupSpeedEncoder);
            this.pnlCenter.Controls.Add(this.lblPrintParameters);
            this.pnlCenter.Controls.Add(this.txtPrintParametersPrintDelayRight);
            this.pnlCenter.Controls.Add(this.lblPrintParametersPrintDelayRigth);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(0, 64);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new System.Drawing.Size(458, 426);
            this.pnlCenter.TabIndex = 2;
            this.pnlCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCenter_Paint);
            // 
            // info_resolucion
            // 
            this.info_resolucion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Warning;
            this.info_resolucion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.info_resolucion.Location = new System.Drawing.Point(424, 196);
            this.info_resolucion.Margin = new System.Windows.Forms.Padding(2);
            this.info_resolucion.Name = "info_resolucion";
            this.info_resolucion.Size = new System.Drawing.Size(22, 21);
            this.info_resolucion.TabIndex = 148;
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
            this.cmbResolucionHorizontal.Location = new System.Drawing.Point(310, 194);
            this.cmbResolucionHorizontal.Name = "cmbResolucionHorizontal";
            this.cmbResolucionHorizontal.Size = new System.Drawing.Size(110, 27);
            this.cmbResolucionHorizontal.TabIndex = 146;
            this.cmbResolucionHorizontal.SelectedIndexChanged += new System.EventHandler(this.cmbResolucionHorizontal_SelectedIndexChanged);
            // 
            // lblResolucionHorizontal
            // 
            this.lblResolucionHorizontal.AutoSize = true;
            this.lblResolucionHorizontal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResolucionHorizontal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblResolucionHorizontal.Location = new System.Drawing.Point(20, 198);
            this.lblResolucionHorizontal.Name = "lblResolucionHorizontal";
            this.lblResolucionHorizontal.Size = new System.Drawing.Size(148, 18);
            this.lblResolucionHorizontal.TabIndex = 147;
            this.lblResolucionHorizontal.Text = "Horizontal resolution";
            // 
            // lblVerticallyPrint
            // 
            this.lblVerticallyPrint.AutoSize = true;
            this.lblVerticallyPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticallyPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVerticallyPrint.Location = new System.Drawing.Point(20, 297);
            this.lblVerticallyPrint.Name = "lblVerticallyPrint";
            this.lblVerticallyPrint.Size = new System.Drawing.Size(184, 18);
            this.lblVerticallyPrint.TabIndex = 145;
            this.lblVerticallyPrint.Text = "Vertically inverted printing";
            // 
            // lblMirrorPrint
            // 
            this.lblMirrorPrint.AutoSize = true;
            this.lblMirrorPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMirrorPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMirrorPrint.Location = new System.Drawing.Point(20, 250);
            this.lblMirrorPrint.Name = "lblMirrorPrint";
            this.lblMirrorPrint.Size = new System.Drawing.Size(83, 18);
            this.lblMirrorPrint.TabIndex = 144;
            this.lblMirrorPrint.Text = "Mirror print";
            // 
            // picPrintParametersDirection
            // 
            this.picPrintParametersDirection.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX_DERECHA_DIRECCION;
            this.picPrintParametersDirection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPrintParametersDirection.Location = new System.Drawing.Point(312, 80);
            this.picPrintParametersDirection.Name = "picPrintParametersDirection";
            this.picPrintParametersDirection.Size = new System.Drawing.Size(110, 58);
            this.picPrintParametersDirection.TabIndex = 139;
            this.picPrintParametersDirection.TabStop = false;
            this.picPrintParametersDirection.Click += new System.EventHandler(this.picPrintParametersDirection_Click);
            // 
            // picReversoHorizontal
            // 
            this.picReversoHorizontal.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX_Reverse_Horizontal;
            this.picReversoHorizontal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReversoHorizontal.Location = new System.Drawing.Point(310, 240);
            this.picReversoHorizontal.Name = "picReversoHorizontal";
            this.picReversoHorizontal.Size = new System.Drawing.Size(39, 38);
            this.picReversoHorizontal.TabIndex = 143;
            this.picReversoHorizontal.TabStop = false;
            // 
            // picReversoVertical
            // 
            this.picReversoVertical.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX_Reverse_Vertical;
            this.picReversoVertical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picReversoVertical.Location = new System.Drawing.Point(311, 289);
            this.picReversoVertical.Name = "picReversoVertical";
            this.picReversoVertical.Size = new System.Drawing.Size(39, 38);
            this.picReversoVertical.TabIndex = 142;
            this.picReversoVertical.TabStop = false;
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDirection.Location = new System.Drawing.Point(20, 98);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new System.Drawing.Size(104, 18);
            this.lblDirection.TabIndex = 131;
            this.lblDirection.Text = "Print direction";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.Location = new System.Drawing.Point(15, 35);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(433, 1);
            this.panel5.TabIndex = 141;
            // 
            // txtBasetimeSpeedBaseTime
            // 
            this.txtBasetimeSpeedBaseTime.BackColor = System.Drawing.Color.White;
            this.txtBasetimeSpeedBaseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBasetimeSpeedBaseTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBasetimeSpeedBaseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtBasetimeSpeedBaseTime.Location = new System.Drawing.Point(312, 48);
            this.txtBasetimeSpeedBaseTime.Name = "txtBasetimeSpeedBaseTime";
            this.txtBasetimeSpeedBaseTime.Size = new System.Drawing.Size(110, 26);
            this.txtBasetimeSpeedBaseTime.TabIndex = 0;
            this.txtBasetimeSpeedBaseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBasetimeSpeedBaseTime.TextChanged += new System.EventHandler(this.txtBasetimeSpeedBaseTime_TextChanged);
            this.txtBasetimeSpeedBaseTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBasetimeSpeedBaseTime_KeyPress);
            // 
            // lblBasetimeSetupSpeedEncoder
            // 
            this.lblBasetimeSetupSpeedEncoder.AutoSize = true;
            this.lblBasetimeSetupSpeedEncoder.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasetimeSetupSpeedEncoder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBasetimeSetupSpeedEncoder.Location = new System.Drawing.Point(20, 50);
            this.lblBasetimeSetupSpeedEncoder.Name = "lblBasetimeSetupSpeedEncoder";
            this.lblBasetimeSetupSpeedEncoder.Size = new System.Drawing.Size(144, 18);
            this.lblBasetimeSetupSpeedEncoder.TabIndex = 138;
            this.lblBasetimeSetupSpeedEncoder.Text = "Print speed (m/min)";
            // 
            // lblPrintParameters
            // 
            this.lblPrintParameters.AutoSize = true;
            this.lblPrintParameters.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblPrintParameters.Location = new System.Drawing.Point(15, 10);
            this.lblPrintParameters.Name = "lblPrintParameters";
            this.lblPrintParameters.Size = new System.Drawing.Size(151, 22);
            this.lblPrintParameters.TabIndex = 133;
            this.lblPrintParameters.Text = "Print Parameters";
            // 
            // txtPrintParametersPrintDelayRight
            // 
            this.txtPrintParametersPrintDelayRight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrintParametersPrintDelayRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtPrintParametersPrintDelayRight.Location = new System.Drawing.Point(310, 151);
            this.txtPrintParametersPrintDelayRight.Name = "txtPrintParametersPrintDelayRight";
            this.txtPrintParametersPrintDelayRight.Size = new System.Drawing.Size(110, 26);
            this.txtPrintParametersPrintDelayRight.TabIndex = 1;
            this.txtPrintParametersPrintDelayRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrintParametersPrintDelayRight.TextChanged += new System.EventHandler(this.txtPrintParametersPrintDelayRight_TextChanged);
            this.txtPrintParametersPrintDelayRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrintParametersPrintDelayRight_KeyPress);
            // 
            // splContenedorDosPaneles
            // 
            this.splContenedorDosPaneles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.splContenedorDosPaneles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splContenedorDosPaneles.Location = new System.Drawing.Point(859, 231);
            this.splContenedorDosPaneles.Name = "splContenedorDosPaneles";
            // 
            // splContenedorDosPaneles.Panel1
            // 
            this.splContenedorDosPaneles.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            // 
            // splContenedorDosPaneles.Panel2
            // 
            this.splContenedorDosPaneles.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.splContenedorDosPaneles.Panel2.Controls.Add(this.picSeleccionarTodo);
            this.splContenedorDosPaneles.Panel2.Controls.Add(this.lblSelectAll);
            this.splContenedorDosPaneles.Panel2.Controls.Add(this.chkListadoFormatos);
            this.splContenedorDosPaneles.Panel2.Controls.Add(this.pnlTitulo);
            this.splContenedorDosPaneles.Size = new System.Drawing.Size(64, 49);
            this.splContenedorDosPaneles.SplitterDistance = 34;
            this.splContenedorDosPaneles.TabIndex = 145;
            this.splContenedorDosPaneles.Visible = false;
            // 
            // picSeleccionarTodo
            // 
            this.picSeleccionarTodo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSeleccionarTodo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSeleccionarTodo.Location = new System.Drawing.Point(270, 386);
            this.picSeleccionarTodo.Name = "picSeleccionarTodo";
            this.picSeleccionarTodo.Size = new System.Drawing.Size(52, 32);
            this.picSeleccionarTodo.TabIndex = 78;
            this.picSeleccionarTodo.TabStop = false;
            this.picSeleccionarTodo.Tag = "off";
            this.picSeleccionarTodo.Visible = false;
            this.picSeleccionarTodo.Click += new System.EventHandler(this.picSeleccionarTodo_Click);
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.AutoSize = true;
            this.lblSelectAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAll.Location = new System.Drawing.Point(9, 395);
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(127, 18);
            this.lblSelectAll.TabIndex = 77;
            this.lblSelectAll.Text = "Select all formats";
            this.lblSelectAll.Visible = false;
            // 
            // chkListadoFormatos
            // 
            this.chkListadoFormatos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.chkListadoFormatos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkListadoFormatos.CheckOnClick = true;
            this.chkListadoFormatos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListadoFormatos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.chkListadoFormatos.FormattingEnabled = true;
            this.chkListadoFormatos.Location = new System.Drawing.Point(3, 45);
            this.chkListadoFormatos.Name = "chkListadoFormatos";
            this.chkListadoFormatos.Size = new System.Drawing.Size(320, 317);
            this.chkListadoFormatos.TabIndex = 0;
            this.chkListadoFormatos.Visible = false;
            // 
            // pnlTitulo
            // 
            this.pnlTitulo.Controls.Add(this.panel4);
            this.pnlTitulo.Controls.Add(this.lblFormats);
            this.pnlTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitulo.Location = new System.Drawing.Point(0, 0);
            this.pnlTitulo.Name = "pnlTitulo";
            this.pnlTitulo.Size = new System.Drawing.Size(22, 44);
            this.pnlTitulo.TabIndex = 1;
            this.pnlTitulo.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(8, 35);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(321, 1);
            this.panel4.TabIndex = 143;
            // 
            // lblFormats
            // 
            this.lblFormats.AutoSize = true;
            this.lblFormats.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFormats.Location = new System.Drawing.Point(8, 10);
            this.lblFormats.Name = "lblFormats";
            this.lblFormats.Size = new System.Drawing.Size(80, 22);
            this.lblFormats.TabIndex = 142;
            this.lblFormats.Text = "Formats";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmBasicSettingsTJX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(458, 560);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.splContenedorDosPaneles);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(474, 599);
            this.MinimumSize = new System.Drawing.Size(474, 599);
            this.Name = "frmBasicSettingsTJX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Basic Settings";
            this.Load += new System.EventHandler(this.frmBasicSettingsTJX_Load);
            this.Shown += new System.EventHandler(this.frmBasicSettingsTJX_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseVertical)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).EndInit();
            this.pnlCenter.ResumeLayout(false);
            this.pnlCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.info_resolucion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintParametersDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversoVertical)).EndInit();
            this.splContenedorDosPaneles.Panel2.ResumeLayout(false);
            this.splContenedorDosPaneles.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splContenedorDosPaneles)).EndInit();
            this.splContenedorDosPaneles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodo)).EndInit();
            this.pnlTitulo.ResumeLayout(false);
            this.pnlTitulo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox picReverseHorizontal;
        private System.Windows.Forms.PictureBox picReverseVertical;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPrintParametersPrintDelayRight;
        private System.Windows.Forms.Label lblPrintParametersPrintDelayRigth;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPrintParametersPrintDelayleft;
        private System.Windows.Forms.Label lblPrintParametersPrintDelayLeft;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.PictureBox picAccept;
        private System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlCenter;
        private System.Windows.Forms.Label lblIpAdress;
        private System.Windows.Forms.Label lblValueName;
        private System.Windows.Forms.PictureBox picComprobarConexion;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtVerticalResolution;
        private System.Windows.Forms.Label lblVerticalResolucion;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtHorizontalResolution;
        private System.Windows.Forms.Label lblHorizResoldpi;
        private System.Windows.Forms.Label lblPrintParameters;
        private System.Windows.Forms.Label lblDirection;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtBasetimeSpeedBaseTime;
        private System.Windows.Forms.Label lblBasetimeSetupSpeedEncoder;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox picPrintParametersDirection;
        private System.Windows.Forms.PictureBox picReversoHorizontal;
        private System.Windows.Forms.PictureBox picReversoVertical;
        private System.Windows.Forms.SplitContainer splContenedorDosPaneles;
        private System.Windows.Forms.PictureBox picSeleccionarTodo;
        private System.Windows.Forms.Label lblSelectAll;
        private System.Windows.Forms.CheckedListBox chkListadoFormatos;
        private System.Windows.Forms.Panel pnlTitulo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFormats;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Label lblVerticallyPrint;
        private System.Windows.Forms.Label lblMirrorPrint;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbResolucionHorizontal;
        private System.Windows.Forms.Label lblResolucionHorizontal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox info_resolucion;
    }
}
