using System.Windows.Forms;
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    public class pnlConfiguracionGeneralLaser : UserControl
    {
        public bool pVerGrid { get; set; }
        public int parea { get; set; }
        public int pfocal { get; set; }

        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        // Methods

        public pnlConfiguracionGeneralLaser(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.CambiarImagen203040();
            this.CargarValoresIniciales();
        }

        
        private void CambiarImagen203040()
        {
            if (ctrl.machine != null)
            {
                if (ctrl.machine.PRINTER_MODEL.ToString().ToUpper().Contains("40 W"))
                    this.picImagenLaser.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LSR40;
                else if (ctrl.machine.PRINTER_MODEL.ToString().ToUpper().Contains("30 W"))
                    this.picImagenLaser.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LSR30;
                else this.picImagenLaser.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LSR20;
            }
        }
        

        private void CargarValoresIniciales()
        {
            if (ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                this.txtDuty.Text = ctrl.machine.PMAQUINA.LASER_DUTY;
                txtPolygonDelay.Text = ctrl.machine.PMAQUINA.LASER_POL_DELAY;
                txtJumpSpeed.Text = ctrl.machine.PMAQUINA.LASER_JUMP_SPEED;
                txtMarkDelay.Text = ctrl.machine.PMAQUINA.LASER_MARK_DELAY;
                txtJumpDelay.Text = ctrl.machine.PMAQUINA.LASER_JUMP_DELAY;
                txtLaserOff.Text = ctrl.machine.PMAQUINA.LASER_LOFF_DELAY;
                txtLaserOn.Text = ctrl.machine.PMAQUINA.LASER_LON_DELAY;
                txtMarkSpeed.Text = ctrl.machine.PMAQUINA.LASER_MARK_SPEED;
                txtFrecuency.Text = ctrl.machine.PMAQUINA.LASER_LAST_FREQ;
                txtPixelTime.Text = ctrl.machine.PMAQUINA.LASER_PIXELL_TIME;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Fields
        private System.Windows.Forms.Panel pnlLineGrid;
        internal System.Windows.Forms.Label lblTituloBasicParameters;
        internal System.Windows.Forms.Label lblMarkSpeed;
        internal System.Windows.Forms.Label lblFrecuency;
        internal System.Windows.Forms.Label lblDuty;
        internal System.Windows.Forms.Label lblLaserOnDelay;
        internal System.Windows.Forms.Label lblJumpSpeed;
        internal System.Windows.Forms.Label lblMarkDelay;
        internal System.Windows.Forms.Label lblJumpDelay;
        internal System.Windows.Forms.Label lblPolygonDelay;
        internal System.Windows.Forms.Label lblLaserOffDelay;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblTituloAdvancedParameters;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblTituloOnlyImages;
        internal System.Windows.Forms.Label lblPixelTime;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtDuty;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPolygonDelay;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtJumpSpeed;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtMarkDelay;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtJumpDelay;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtLaserOff;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtLaserOn;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtMarkSpeed;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtFrecuency;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPixelTime;
        private System.Windows.Forms.PictureBox picImagenLaser;
        private System.Windows.Forms.PictureBox picRestoreValues;
        internal System.Windows.Forms.Label lblReset;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pnlLineGrid = new System.Windows.Forms.Panel();
            this.lblTituloBasicParameters = new System.Windows.Forms.Label();
            this.lblMarkSpeed = new System.Windows.Forms.Label();
            this.lblFrecuency = new System.Windows.Forms.Label();
            this.lblDuty = new System.Windows.Forms.Label();
            this.lblLaserOnDelay = new System.Windows.Forms.Label();
            this.lblJumpSpeed = new System.Windows.Forms.Label();
            this.lblMarkDelay = new System.Windows.Forms.Label();
            this.lblJumpDelay = new System.Windows.Forms.Label();
            this.lblPolygonDelay = new System.Windows.Forms.Label();
            this.lblLaserOffDelay = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTituloAdvancedParameters = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTituloOnlyImages = new System.Windows.Forms.Label();
            this.lblPixelTime = new System.Windows.Forms.Label();
            this.txtDuty = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtPolygonDelay = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtJumpSpeed = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtMarkDelay = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtJumpDelay = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtLaserOff = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtLaserOn = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtMarkSpeed = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtFrecuency = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtPixelTime = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.picImagenLaser = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picRestoreValues = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblReset = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenLaser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestoreValues)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineGrid
            // 
            this.pnlLineGrid.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineGrid.Location = new System.Drawing.Point(20, 37);
            this.pnlLineGrid.Name = "pnlLineGrid";
            this.pnlLineGrid.Size = new System.Drawing.Size(619, 1);
            this.pnlLineGrid.TabIndex = 262;
            // 
            // lblTituloBasicParameters
            // 
            this.lblTituloBasicParameters.AutoSize = true;
            this.lblTituloBasicParameters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTituloBasicParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTituloBasicParameters.Location = new System.Drawing.Point(20, 20);
            this.lblTituloBasicParameters.Name = "lblTituloBasicParameters";
            this.lblTituloBasicParameters.Size = new System.Drawing.Size(175, 19);
            this.lblTituloBasicParameters.TabIndex = 261;
            this.lblTituloBasicParameters.Text = "BASIC PARAMETERS";
            // 
            // lblMarkSpeed
            // 
            this.lblMarkSpeed.AutoSize = true;
            this.lblMarkSpeed.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMarkSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMarkSpeed.Location = new System.Drawing.Point(30, 100);
            this.lblMarkSpeed.Name = "lblMarkSpeed";
            this.lblMarkSpeed.Size = new System.Drawing.Size(143, 18);
            this.lblMarkSpeed.TabIndex = 266;
            this.lblMarkSpeed.Text = "Mark speed (mm/s)";
            // 
            // lblFrecuency
            // 
            this.lblFrecuency.AutoSize = true;
            this.lblFrecuency.Font = new System.Drawing.Font("Arial", 12F);
            this.lblFrecuency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFrecuency.Location = new System.Drawing.Point(30, 140);
            this.lblFrecuency.Name = "lblFrecuency";
            this.lblFrecuency.Size = new System.Drawing.Size(120, 18);
            this.lblFrecuency.TabIndex = 265;
            this.lblFrecuency.Text = "Frecuency (kHz)";
            // 
            // lblDuty
            // 
            this.lblDuty.AutoSize = true;
            this.lblDuty.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDuty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDuty.Location = new System.Drawing.Point(30, 60);
            this.lblDuty.Name = "lblDuty";
            this.lblDuty.Size = new System.Drawing.Size(96, 18);
            this.lblDuty.TabIndex = 264;
            this.lblDuty.Text = "Duty cycle %";
            // 
            // lblLaserOnDelay
            // 
            this.lblLaserOnDelay.AutoSize = true;
            this.lblLaserOnDelay.Font = new System.Drawing.Font("Arial", 12F);
            this.lblLaserOnDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblLaserOnDelay.Location = new System.Drawing.Point(372, 300);
            this.lblLaserOnDelay.Name = "lblLaserOnDelay";
            this.lblLaserOnDelay.Size = new System.Drawing.Size(145, 18);
            this.lblLaserOnDelay.TabIndex = 293;
            this.lblLaserOnDelay.Text = "Laser on delay (µs):";
            // 
            // lblJumpSpeed
            // 
            this.lblJumpSpeed.AutoSize = true;
            this.lblJumpSpeed.Font = new System.Drawing.Font("Arial", 12F);
            this.lblJumpSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblJumpSpeed.Location = new System.Drawing.Point(30, 220);
            this.lblJumpSpeed.Name = "lblJumpSpeed";
            this.lblJumpSpeed.Size = new System.Drawing.Size(146, 18);
            this.lblJumpSpeed.TabIndex = 292;
            this.lblJumpSpeed.Text = "Jump speed (mm/s)";
            // 
            // lblMarkDelay
            // 
            this.lblMarkDelay.AutoSize = true;
            this.lblMarkDelay.Font = new System.Drawing.Font("Arial", 12F);
            this.lblMarkDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMarkDelay.Location = new System.Drawing.Point(30, 260);
            this.lblMarkDelay.Name = "lblMarkDelay";
            this.lblMarkDelay.Size = new System.Drawing.Size(119, 18);
            this.lblMarkDelay.TabIndex = 291;
            this.lblMarkDelay.Text = "Mark delay (µs):";
            // 
            // lblJumpDelay
            // 
            this.lblJumpDelay.AutoSize = true;
            this.lblJumpDelay.Font = new System.Drawing.Font("Arial", 12F);
            this.lblJumpDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblJumpDelay.Location = new System.Drawing.Point(30, 300);
            this.lblJumpDelay.Name = "lblJumpDelay";
            this.lblJumpDelay.Size = new System.Drawing.Size(122, 18);
            this.lblJumpDelay.TabIndex = 290;
            this.lblJumpDelay.Text = "Jump delay (µs):";
            // 
            // lblPolygonDelay
            // 
            this.lblPolygonDelay.AutoSize = true;
            this.lblPolygonDelay.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPolygonDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPolygonDelay.Location = new System.Drawing.Point(372, 220);
            this.lblPolygonDelay.Name = "lblPolygonDelay";
            this.lblPolygonDelay.Size = new System.Drawing.Size(140, 18);
            this.lblPolygonDelay.TabIndex = 289;
            this.lblPolygonDelay.Text = "Polygon delay (µs):";
            // 
            // lblLaserOffDelay
            // 
            this.lblLaserOffDelay.AutoSize = true;
            this.lblLaserOffDelay.Font = new System.Drawing.Font("Arial", 12F);
            this.lblLaserOffDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblLaserOffDelay.Location = new System.Drawing.Point(372, 260);
            this.lblLaserOffDelay.Name = "lblLaserOffDelay";
            this.lblLaserOffDelay.Size = new System.Drawing.Size(145, 18);
            this.lblLaserOffDelay.TabIndex = 288;
            this.lblLaserOffDelay.Text = "Laser off delay (µs):";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(20, 197);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(619, 1);
            this.panel1.TabIndex = 295;
            // 
            // lblTituloAdvancedParameters
            // 
            this.lblTituloAdvancedParameters.AutoSize = true;
            this.lblTituloAdvancedParameters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTituloAdvancedParameters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTituloAdvancedParameters.Location = new System.Drawing.Point(20, 180);
            this.lblTituloAdvancedParameters.Name = "lblTituloAdvancedParameters";
            this.lblTituloAdvancedParameters.Size = new System.Drawing.Size(216, 19);
            this.lblTituloAdvancedParameters.TabIndex = 294;
            this.lblTituloAdvancedParameters.Text = "ADVANCED PARAMETERS";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(20, 357);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(619, 1);
            this.panel2.TabIndex = 303;
            // 
            // lblTituloOnlyImages
            // 
            this.lblTituloOnlyImages.AutoSize = true;
            this.lblTituloOnlyImages.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTituloOnlyImages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTituloOnlyImages.Location = new System.Drawing.Point(20, 340);
            this.lblTituloOnlyImages.Name = "lblTituloOnlyImages";
            this.lblTituloOnlyImages.Size = new System.Drawing.Size(118, 19);
            this.lblTituloOnlyImages.TabIndex = 302;
            this.lblTituloOnlyImages.Text = "ONLY IMAGES";
            // 
            // lblPixelTime
            // 
            this.lblPixelTime.AutoSize = true;
            this.lblPixelTime.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPixelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPixelTime.Location = new System.Drawing.Point(30, 380);
            this.lblPixelTime.Name = "lblPixelTime";
            this.lblPixelTime.Size = new System.Drawing.Size(111, 18);
            this.lblPixelTime.TabIndex = 300;
            this.lblPixelTime.Text = "Pixel time (ms)";
            // 
            // txtDuty
            // 
            this.txtDuty.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDuty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtDuty.Location = new System.Drawing.Point(220, 56);
            this.txtDuty.Name = "txtDuty";
            this.txtDuty.Size = new System.Drawing.Size(121, 26);
            this.txtDuty.TabIndex = 304;
            this.txtDuty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPolygonDelay
            // 
            this.txtPolygonDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPolygonDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtPolygonDelay.Location = new System.Drawing.Point(518, 216);
            this.txtPolygonDelay.Name = "txtPolygonDelay";
            this.txtPolygonDelay.Size = new System.Drawing.Size(121, 26);
            this.txtPolygonDelay.TabIndex = 305;
            this.txtPolygonDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJumpSpeed
            // 
            this.txtJumpSpeed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJumpSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtJumpSpeed.Location = new System.Drawing.Point(220, 216);
            this.txtJumpSpeed.Name = "txtJumpSpeed";
            this.txtJumpSpeed.Size = new System.Drawing.Size(121, 26);
            this.txtJumpSpeed.TabIndex = 306;
            this.txtJumpSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMarkDelay
            // 
            this.txtMarkDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarkDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtMarkDelay.Location = new System.Drawing.Point(220, 256);
            this.txtMarkDelay.Name = "txtMarkDelay";
            this.txtMarkDelay.Size = new System.Drawing.Size(121, 26);
            this.txtMarkDelay.TabIndex = 307;
            this.txtMarkDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJumpDelay
            // 
            this.txtJumpDelay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJumpDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtJumpDelay.Location = new System.Drawing.Point(220, 296);
            this.txtJumpDelay.Name = "txtJumpDelay";
            this.txtJumpDelay.Size = new System.Drawing.Size(121, 26);
            this.txtJumpDelay.TabIndex = 308;
            this.txtJumpDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLaserOff
            // 
            this.txtLaserOff.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLaserOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtLaserOff.Location = new System.Drawing.Point(518, 256);
            this.txtLaserOff.Name = "txtLaserOff";
            this.txtLaserOff.Size = new System.Drawing.Size(121, 26);
            this.txtLaserOff.TabIndex = 309;
            this.txtLaserOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLaserOn
            // 
            this.txtLaserOn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLaserOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtLaserOn.Location = new System.Drawing.Point(518, 296);
            this.txtLaserOn.Name = "txtLaserOn";
            this.txtLaserOn.Size = new System.Drawing.Size(121, 26);
            this.txtLaserOn.TabIndex = 310;
            this.txtLaserOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMarkSpeed
            // 
            this.txtMarkSpeed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMarkSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtMarkSpeed.Location = new System.Drawing.Point(220, 96);
            this.txtMarkSpeed.Name = "txtMarkSpeed";
            this.txtMarkSpeed.Size = new System.Drawing.Size(121, 26);
            this.txtMarkSpeed.TabIndex = 311;
            this.txtMarkSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFrecuency
            // 
            this.txtFrecuency.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrecuency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtFrecuency.Location = new System.Drawing.Point(220, 136);
            this.txtFrecuency.Name = "txtFrecuency";
            this.txtFrecuency.Size = new System.Drawing.Size(121, 26);
            this.txtFrecuency.TabIndex = 312;
            this.txtFrecuency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPixelTime
            // 
            this.txtPixelTime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPixelTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtPixelTime.Location = new System.Drawing.Point(220, 376);
            this.txtPixelTime.Name = "txtPixelTime";
            this.txtPixelTime.Size = new System.Drawing.Size(121, 26);
            this.txtPixelTime.TabIndex = 313;
            this.txtPixelTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // picImagenLaser
            // 
            this.picImagenLaser.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LSR20;
            this.picImagenLaser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagenLaser.Location = new System.Drawing.Point(478, 4);
            this.picImagenLaser.Name = "picImagenLaser";
            this.picImagenLaser.Size = new System.Drawing.Size(161, 31);
            this.picImagenLaser.TabIndex = 314;
            this.picImagenLaser.TabStop = false;
            // 
            // picRestoreValues
            // 
            this.picRestoreValues.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LASERRestoreDefaultValues;
            this.picRestoreValues.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRestoreValues.Location = new System.Drawing.Point(583, 48);
            this.picRestoreValues.Name = "picRestoreValues";
            this.picRestoreValues.Size = new System.Drawing.Size(56, 43);
            this.picRestoreValues.TabIndex = 315;
            this.picRestoreValues.TabStop = false;
            // 
            // lblReset
            // 
            this.lblReset.AutoSize = true;
            this.lblReset.Font = new System.Drawing.Font("Arial", 12F);
            this.lblReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblReset.Location = new System.Drawing.Point(372, 60);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(147, 18);
            this.lblReset.TabIndex = 316;
            this.lblReset.Text = "Reset default values";
            // 
            // pnlConfiguracionGeneralLaser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.lblReset);
            this.Controls.Add(this.picRestoreValues);
            this.Controls.Add(this.picImagenLaser);
            this.Controls.Add(this.txtPixelTime);
            this.Controls.Add(this.txtFrecuency);
            this.Controls.Add(this.txtMarkSpeed);
            this.Controls.Add(this.txtLaserOn);
            this.Controls.Add(this.txtLaserOff);
            this.Controls.Add(this.txtJumpDelay);
            this.Controls.Add(this.txtMarkDelay);
            this.Controls.Add(this.txtJumpSpeed);
            this.Controls.Add(this.txtPolygonDelay);
            this.Controls.Add(this.txtDuty);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTituloOnlyImages);
            this.Controls.Add(this.lblPixelTime);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTituloAdvancedParameters);
            this.Controls.Add(this.lblJumpSpeed);
            this.Controls.Add(this.lblLaserOffDelay);
            this.Controls.Add(this.lblLaserOnDelay);
            this.Controls.Add(this.lblMarkSpeed);
            this.Controls.Add(this.lblPolygonDelay);
            this.Controls.Add(this.lblJumpDelay);
            this.Controls.Add(this.lblFrecuency);
            this.Controls.Add(this.lblMarkDelay);
            this.Controls.Add(this.lblDuty);
            this.Controls.Add(this.pnlLineGrid);
            this.Controls.Add(this.lblTituloBasicParameters);
            this.Name = "pnlConfiguracionGeneralLaser";
            this.Size = new System.Drawing.Size(685, 472);
            ((System.ComponentModel.ISupportInitialize)(this.picImagenLaser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestoreValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
