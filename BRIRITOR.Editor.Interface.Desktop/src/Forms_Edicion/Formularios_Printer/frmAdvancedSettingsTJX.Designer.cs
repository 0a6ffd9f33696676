// frmAdvancedSettingsTJX had no designer file: its four pieces declare the controls, hand them
// to the code below by name and call InitializeComponent, which no file held. This designer
// creates each declared control, places it in the container whose state the code switches
// (tab pages 0 head setup, 1 print parameters, 2 printer configuration, 3 info, 4 current
// cartridge, in the order ConfigurarIdiomas and ControlTab_SelectedIndexChanged use) and wires
// the handlers the pieces define.
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    partial class frmAdvancedSettingsTJX
    {
        /// <summary>
        /// The cartridge tab starts its own worker with the cargarParametrosCartucho_* handlers;
        /// cargarParametrosCartucho_DoWork reports its first step on this one, which reports progress
        /// and is never run, so that report reaches no handler.
        /// </summary>
        private System.ComponentModel.BackgroundWorker cargarParametrosCartucho;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlCabecera = new System.Windows.Forms.Panel();
            this.pnlOpcionesAvanzadas = new System.Windows.Forms.Panel();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.ControlTab = new System.Windows.Forms.TabControl();
            this.tabPrinterParameters = new System.Windows.Forms.TabPage();
            this.pnlINK = new System.Windows.Forms.Panel();
            this.tabPrintHeadParameters = new System.Windows.Forms.TabPage();
            this.pnlOpcionesHead = new System.Windows.Forms.Panel();
            this.tabPrinterSettings = new System.Windows.Forms.TabPage();
            this.pnlPrinterConfig = new System.Windows.Forms.Panel();
            this.tabPrinterInfo = new System.Windows.Forms.TabPage();
            this.pnlTabInk = new System.Windows.Forms.Panel();
            this.tabCartridgeInfo = new System.Windows.Forms.TabPage();
            this.pnlCurrentCartridge = new System.Windows.Forms.Panel();
            this.lblEncoderTitle = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblEncoderYesoNo = new System.Windows.Forms.Label();
            this.picEncoder = new System.Windows.Forms.PictureBox();
            this.pnlLineaVerticalEncoder = new System.Windows.Forms.Panel();
            this.lblBasetimeSetupWheelPulses = new System.Windows.Forms.Label();
            this.txtBasetimeWheelPulses = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblBasetimeSetupWheelLength = new System.Windows.Forms.Label();
            this.txtBasetimeWheellength = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblTituloSensor = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPrintHeadSetupCellmode = new System.Windows.Forms.Label();
            this.cmbPrintHeadSetupCellMode = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblDelayFromStarttoStart = new System.Windows.Forms.Label();
            this.txtValueDistancePeriod = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblTipoValue = new System.Windows.Forms.Label();
            this.lblTitleTTL = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblTTLEnabled = new System.Windows.Forms.Label();
            this.picEnabledTTL = new System.Windows.Forms.PictureBox();
            this.pnlLineaLampara = new System.Windows.Forms.Panel();
            this.lblTTLDistance = new System.Windows.Forms.Label();
            this.txtTTLDistance = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblTTLOffset = new System.Windows.Forms.Label();
            this.txtTTLOffset = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblTitlePWM = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblPWMEnabled = new System.Windows.Forms.Label();
            this.picEnabledPWM = new System.Windows.Forms.PictureBox();
            this.lblTituloPrinting = new System.Windows.Forms.Label();
            this.pnlLinePrinting = new System.Windows.Forms.Panel();
            this.lblPrintParameters300dpi = new System.Windows.Forms.Label();
            this.cmbPrintParameters300dpi = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblPrintParametersHighSpeed = new System.Windows.Forms.Label();
            this.picPrintParametersHightSpeed = new System.Windows.Forms.PictureBox();
            this.lblSpitting = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblActiveSpitting = new System.Windows.Forms.Label();
            this.picSpitting = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMensajeSpitting = new System.Windows.Forms.Label();
            this.lblTitlePrinterconfigTimeOfMachine = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFecha = new System.Windows.Forms.Label();
            this.txtFecha = new System.Windows.Forms.TextBox();
            this.picVerCalendar = new System.Windows.Forms.PictureBox();
            this.lblHora = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.picTime = new System.Windows.Forms.PictureBox();
            this.lblTitleIPAddress = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblDHCP = new System.Windows.Forms.Label();
            this.picDHCP = new System.Windows.Forms.PictureBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblMask = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.lblPriunterInfotitle = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnlConexionHardware = new System.Windows.Forms.Panel();
            this.lblConectionRead = new System.Windows.Forms.Label();
            this.prgBarConectandoSerial = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblInfoFirmwareVersion = new System.Windows.Forms.Label();
            this.txtInfoFirmwareVersion = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblInfoHardwareVersionPrinter = new System.Windows.Forms.Label();
            this.txtInfoHardwareVersion = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblInkType = new System.Windows.Forms.Label();
            this.cmbInkType = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblInfoWarming = new System.Windows.Forms.Label();
            this.txtInfoWarming = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblInfoPrewarmingPulse = new System.Windows.Forms.Label();
            this.txtInfoPrewarmingPulse = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblInfoPulseWidth = new System.Windows.Forms.Label();
            this.txtInfoPulseWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblInfoFiringVoltage = new System.Windows.Forms.Label();
            this.txtInfoFiringVoltage = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblInfoMaxFrecuency = new System.Windows.Forms.Label();
            this.txtInfoMaxFrecuency = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picFotoCartucho = new System.Windows.Forms.PictureBox();
            this.prgBarCurrentCartridge = new BRIRITOR.Editor.Control.NewProgressBar();
            this.picInfoCartridge = new System.Windows.Forms.PictureBox();
            this.lblNoLecturaDeParametrosTIJ = new System.Windows.Forms.Label();
            this.pnlParametrosUno = new System.Windows.Forms.Panel();
            this.lblCurrentCartridgeProductionBatch = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeProductionBatch = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeManufactureCode = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeManufactureCode = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeFillDate = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeFillDate = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeExpiryDate = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeExpiryDate = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeSerialNumber = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeSerialNumber = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeInkType = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeInkType = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeInkColor = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeInkcolor = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeInkLevel = new System.Windows.Forms.Label();
            this.prgBarCurrentCartridgeInkLevel = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblCurrentCartridgePorcientoDeNivelTinta = new System.Windows.Forms.Label();
            this.pnlParametrosDos = new System.Windows.Forms.Panel();
            this.lblInkVolume = new System.Windows.Forms.Label();
            this.txtValueInkValume = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeDropVolume = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeDropVolume = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCorrectorVolume = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeValuecorrectorVolume = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeHeadVoltage = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeHeadVoltage = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgePrewarmingPulse = new System.Windows.Forms.Label();
            this.txtCurrentCartridgePrewarmingPulse = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgePulseWidth = new System.Windows.Forms.Label();
            this.txtCurrentCartridgePulseWidth = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeMaxFrecuency = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeMaxFrecuency = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblCurrentCartridgeTurOnenergy = new System.Windows.Forms.Label();
            this.txtCurrentCartridgeTurnOnEnergy = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.picComprobarConexion = new System.Windows.Forms.PictureBox();
            this.lblValueName = new System.Windows.Forms.Label();
            this.lblIpAdress = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picPensando = new System.Windows.Forms.PictureBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.pnlExportarAUSB = new System.Windows.Forms.Panel();
            this.picCancel = new System.Windows.Forms.PictureBox();
            this.picAccept = new System.Windows.Forms.PictureBox();
            this.picUSB = new System.Windows.Forms.PictureBox();
            this.lblUSB = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cargarParametrosCartucho = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledTTL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledPWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintParametersHightSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpitting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDHCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFotoCartucho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoCartridge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPensando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).BeginInit();
            this.pnlCabecera.SuspendLayout();
            this.pnlOpcionesAvanzadas.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.ControlTab.SuspendLayout();
            this.tabPrinterParameters.SuspendLayout();
            this.pnlINK.SuspendLayout();
            this.tabPrintHeadParameters.SuspendLayout();
            this.pnlOpcionesHead.SuspendLayout();
            this.tabPrinterSettings.SuspendLayout();
            this.pnlPrinterConfig.SuspendLayout();
            this.tabPrinterInfo.SuspendLayout();
            this.pnlTabInk.SuspendLayout();
            this.tabCartridgeInfo.SuspendLayout();
            this.pnlCurrentCartridge.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlLineaVerticalEncoder.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnlLineaLampara.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlLinePrinting.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pnlConexionHardware.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlParametrosUno.SuspendLayout();
            this.pnlParametrosDos.SuspendLayout();
            this.pnlExportarAUSB.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCabecera
            // 
            this.pnlCabecera.Controls.Add(this.picComprobarConexion);
            this.pnlCabecera.Controls.Add(this.lblValueName);
            this.pnlCabecera.Controls.Add(this.lblIpAdress);
            this.pnlCabecera.Controls.Add(this.lblVersion);
            this.pnlCabecera.Controls.Add(this.picPensando);
            this.pnlCabecera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlCabecera.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCabecera.Name = "pnlCabecera";
            this.pnlCabecera.Size = new System.Drawing.Size(780, 64);
            this.pnlCabecera.TabIndex = 0;
            // 
            // pnlOpcionesAvanzadas
            // 
            this.pnlOpcionesAvanzadas.Controls.Add(this.ControlTab);
            this.pnlOpcionesAvanzadas.BackColor = System.Drawing.Color.White;
            this.pnlOpcionesAvanzadas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOpcionesAvanzadas.Name = "pnlOpcionesAvanzadas";
            this.pnlOpcionesAvanzadas.Size = new System.Drawing.Size(780, 442);
            this.pnlOpcionesAvanzadas.TabIndex = 1;
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.lblMensaje);
            this.pnlDown.Controls.Add(this.pnlExportarAUSB);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(780, 68);
            this.pnlDown.TabIndex = 2;
            // 
            // ControlTab
            // 
            this.ControlTab.Controls.Add(this.tabPrinterParameters);
            this.ControlTab.Controls.Add(this.tabPrintHeadParameters);
            this.ControlTab.Controls.Add(this.tabPrinterSettings);
            this.ControlTab.Controls.Add(this.tabPrinterInfo);
            this.ControlTab.Controls.Add(this.tabCartridgeInfo);
            this.ControlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlTab.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlTab.Location = new System.Drawing.Point(0, 0);
            this.ControlTab.Name = "ControlTab";
            this.ControlTab.SelectedIndex = 0;
            this.ControlTab.Size = new System.Drawing.Size(780, 442);
            this.ControlTab.TabIndex = 3;
            this.ControlTab.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TabControl_DrawItem);
            this.ControlTab.SelectedIndexChanged += new System.EventHandler(this.ControlTab_SelectedIndexChanged);
            // 
            // tabPrinterParameters
            // 
            this.tabPrinterParameters.Controls.Add(this.pnlINK);
            this.tabPrinterParameters.Location = new System.Drawing.Point(4, 27);
            this.tabPrinterParameters.Name = "tabPrinterParameters";
            this.tabPrinterParameters.Size = new System.Drawing.Size(772, 411);
            this.tabPrinterParameters.Text = "tabPrinterParameters";
            this.tabPrinterParameters.UseVisualStyleBackColor = true;
            // 
            // pnlINK
            // 
            this.pnlINK.Controls.Add(this.lblEncoderTitle);
            this.pnlINK.Controls.Add(this.panel5);
            this.pnlINK.Controls.Add(this.lblEncoderYesoNo);
            this.pnlINK.Controls.Add(this.picEncoder);
            this.pnlINK.Controls.Add(this.pnlLineaVerticalEncoder);
            this.pnlINK.Controls.Add(this.lblBasetimeSetupWheelPulses);
            this.pnlINK.Controls.Add(this.txtBasetimeWheelPulses);
            this.pnlINK.Controls.Add(this.lblBasetimeSetupWheelLength);
            this.pnlINK.Controls.Add(this.txtBasetimeWheellength);
            this.pnlINK.Controls.Add(this.lblTituloSensor);
            this.pnlINK.Controls.Add(this.panel2);
            this.pnlINK.Controls.Add(this.lblPrintHeadSetupCellmode);
            this.pnlINK.Controls.Add(this.cmbPrintHeadSetupCellMode);
            this.pnlINK.Controls.Add(this.lblDelayFromStarttoStart);
            this.pnlINK.Controls.Add(this.txtValueDistancePeriod);
            this.pnlINK.Controls.Add(this.lblTipoValue);
            this.pnlINK.Controls.Add(this.lblTitleTTL);
            this.pnlINK.Controls.Add(this.panel8);
            this.pnlINK.Controls.Add(this.lblTTLEnabled);
            this.pnlINK.Controls.Add(this.picEnabledTTL);
            this.pnlINK.Controls.Add(this.pnlLineaLampara);
            this.pnlINK.Controls.Add(this.lblTTLDistance);
            this.pnlINK.Controls.Add(this.txtTTLDistance);
            this.pnlINK.Controls.Add(this.lblTTLOffset);
            this.pnlINK.Controls.Add(this.txtTTLOffset);
            this.pnlINK.Controls.Add(this.lblTitlePWM);
            this.pnlINK.Controls.Add(this.panel10);
            this.pnlINK.Controls.Add(this.lblPWMEnabled);
            this.pnlINK.Controls.Add(this.picEnabledPWM);
            this.pnlINK.AutoScroll = true;
            this.pnlINK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlINK.Location = new System.Drawing.Point(0, 0);
            this.pnlINK.Name = "pnlINK";
            this.pnlINK.Size = new System.Drawing.Size(772, 411);
            this.pnlINK.TabIndex = 4;
            // 
            // tabPrintHeadParameters
            // 
            this.tabPrintHeadParameters.Controls.Add(this.pnlOpcionesHead);
            this.tabPrintHeadParameters.Location = new System.Drawing.Point(4, 27);
            this.tabPrintHeadParameters.Name = "tabPrintHeadParameters";
            this.tabPrintHeadParameters.Size = new System.Drawing.Size(772, 411);
            this.tabPrintHeadParameters.Text = "tabPrintHeadParameters";
            this.tabPrintHeadParameters.UseVisualStyleBackColor = true;
            // 
            // pnlOpcionesHead
            // 
            this.pnlOpcionesHead.Controls.Add(this.lblTituloPrinting);
            this.pnlOpcionesHead.Controls.Add(this.pnlLinePrinting);
            this.pnlOpcionesHead.Controls.Add(this.lblPrintParameters300dpi);
            this.pnlOpcionesHead.Controls.Add(this.cmbPrintParameters300dpi);
            this.pnlOpcionesHead.Controls.Add(this.lblPrintParametersHighSpeed);
            this.pnlOpcionesHead.Controls.Add(this.picPrintParametersHightSpeed);
            this.pnlOpcionesHead.Controls.Add(this.lblSpitting);
            this.pnlOpcionesHead.Controls.Add(this.panel9);
            this.pnlOpcionesHead.Controls.Add(this.lblActiveSpitting);
            this.pnlOpcionesHead.Controls.Add(this.picSpitting);
            this.pnlOpcionesHead.Controls.Add(this.pictureBox1);
            this.pnlOpcionesHead.Controls.Add(this.lblMensajeSpitting);
            this.pnlOpcionesHead.AutoScroll = true;
            this.pnlOpcionesHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOpcionesHead.Location = new System.Drawing.Point(0, 0);
            this.pnlOpcionesHead.Name = "pnlOpcionesHead";
            this.pnlOpcionesHead.Size = new System.Drawing.Size(772, 411);
            this.pnlOpcionesHead.TabIndex = 5;
            // 
            // tabPrinterSettings
            // 
            this.tabPrinterSettings.Controls.Add(this.pnlPrinterConfig);
            this.tabPrinterSettings.Location = new System.Drawing.Point(4, 27);
            this.tabPrinterSettings.Name = "tabPrinterSettings";
            this.tabPrinterSettings.Size = new System.Drawing.Size(772, 411);
            this.tabPrinterSettings.Text = "tabPrinterSettings";
            this.tabPrinterSettings.UseVisualStyleBackColor = true;
            // 
            // pnlPrinterConfig
            // 
            this.pnlPrinterConfig.Controls.Add(this.lblTitlePrinterconfigTimeOfMachine);
            this.pnlPrinterConfig.Controls.Add(this.panel3);
            this.pnlPrinterConfig.Controls.Add(this.lblFecha);
            this.pnlPrinterConfig.Controls.Add(this.txtFecha);
            this.pnlPrinterConfig.Controls.Add(this.picVerCalendar);
            this.pnlPrinterConfig.Controls.Add(this.lblHora);
            this.pnlPrinterConfig.Controls.Add(this.txtTime);
            this.pnlPrinterConfig.Controls.Add(this.picTime);
            this.pnlPrinterConfig.Controls.Add(this.lblTitleIPAddress);
            this.pnlPrinterConfig.Controls.Add(this.panel6);
            this.pnlPrinterConfig.Controls.Add(this.lblDHCP);
            this.pnlPrinterConfig.Controls.Add(this.picDHCP);
            this.pnlPrinterConfig.Controls.Add(this.lblIpAddress);
            this.pnlPrinterConfig.Controls.Add(this.txtIP);
            this.pnlPrinterConfig.Controls.Add(this.lblMask);
            this.pnlPrinterConfig.Controls.Add(this.txtMask);
            this.pnlPrinterConfig.Controls.Add(this.lblGateway);
            this.pnlPrinterConfig.Controls.Add(this.txtGateway);
            this.pnlPrinterConfig.AutoScroll = true;
            this.pnlPrinterConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrinterConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlPrinterConfig.Name = "pnlPrinterConfig";
            this.pnlPrinterConfig.Size = new System.Drawing.Size(772, 411);
            this.pnlPrinterConfig.TabIndex = 6;
            // 
            // tabPrinterInfo
            // 
            this.tabPrinterInfo.Controls.Add(this.pnlTabInk);
            this.tabPrinterInfo.Location = new System.Drawing.Point(4, 27);
            this.tabPrinterInfo.Name = "tabPrinterInfo";
            this.tabPrinterInfo.Size = new System.Drawing.Size(772, 411);
            this.tabPrinterInfo.Text = "tabPrinterInfo";
            this.tabPrinterInfo.UseVisualStyleBackColor = true;
            // 
            // pnlTabInk
            // 
            this.pnlTabInk.Controls.Add(this.lblPriunterInfotitle);
            this.pnlTabInk.Controls.Add(this.panel7);
            this.pnlTabInk.Controls.Add(this.pnlConexionHardware);
            this.pnlTabInk.Controls.Add(this.panel4);
            this.pnlTabInk.Controls.Add(this.lblInkType);
            this.pnlTabInk.Controls.Add(this.cmbInkType);
            this.pnlTabInk.Controls.Add(this.lblInfoWarming);
            this.pnlTabInk.Controls.Add(this.txtInfoWarming);
            this.pnlTabInk.Controls.Add(this.lblInfoPrewarmingPulse);
            this.pnlTabInk.Controls.Add(this.txtInfoPrewarmingPulse);
            this.pnlTabInk.Controls.Add(this.lblInfoPulseWidth);
            this.pnlTabInk.Controls.Add(this.txtInfoPulseWidth);
            this.pnlTabInk.Controls.Add(this.lblInfoFiringVoltage);
            this.pnlTabInk.Controls.Add(this.txtInfoFiringVoltage);
            this.pnlTabInk.Controls.Add(this.lblInfoMaxFrecuency);
            this.pnlTabInk.Controls.Add(this.txtInfoMaxFrecuency);
            this.pnlTabInk.AutoScroll = true;
            this.pnlTabInk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabInk.Location = new System.Drawing.Point(0, 0);
            this.pnlTabInk.Name = "pnlTabInk";
            this.pnlTabInk.Size = new System.Drawing.Size(772, 411);
            this.pnlTabInk.TabIndex = 7;
            // 
            // tabCartridgeInfo
            // 
            this.tabCartridgeInfo.Controls.Add(this.pnlCurrentCartridge);
            this.tabCartridgeInfo.Location = new System.Drawing.Point(4, 27);
            this.tabCartridgeInfo.Name = "tabCartridgeInfo";
            this.tabCartridgeInfo.Size = new System.Drawing.Size(772, 411);
            this.tabCartridgeInfo.Text = "tabCartridgeInfo";
            this.tabCartridgeInfo.UseVisualStyleBackColor = true;
            // 
            // pnlCurrentCartridge
            // 
            this.pnlCurrentCartridge.Controls.Add(this.lblCurrentCartridgeTitle);
            this.pnlCurrentCartridge.Controls.Add(this.panel1);
            this.pnlCurrentCartridge.Controls.Add(this.picFotoCartucho);
            this.pnlCurrentCartridge.Controls.Add(this.prgBarCurrentCartridge);
            this.pnlCurrentCartridge.Controls.Add(this.picInfoCartridge);
            this.pnlCurrentCartridge.Controls.Add(this.lblNoLecturaDeParametrosTIJ);
            this.pnlCurrentCartridge.Controls.Add(this.pnlParametrosUno);
            this.pnlCurrentCartridge.Controls.Add(this.pnlParametrosDos);
            this.pnlCurrentCartridge.AutoScroll = true;
            this.pnlCurrentCartridge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCurrentCartridge.Location = new System.Drawing.Point(0, 0);
            this.pnlCurrentCartridge.Name = "pnlCurrentCartridge";
            this.pnlCurrentCartridge.Size = new System.Drawing.Size(772, 411);
            this.pnlCurrentCartridge.TabIndex = 8;
            // 
            // lblEncoderTitle
            // 
            this.lblEncoderTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEncoderTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblEncoderTitle.Location = new System.Drawing.Point(15, 8);
            this.lblEncoderTitle.Name = "lblEncoderTitle";
            this.lblEncoderTitle.Size = new System.Drawing.Size(340, 24);
            this.lblEncoderTitle.TabIndex = 9;
            this.lblEncoderTitle.Text = "lblEncoderTitle";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.Location = new System.Drawing.Point(15, 35);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(340, 1);
            this.panel5.TabIndex = 10;
            // 
            // lblEncoderYesoNo
            // 
            this.lblEncoderYesoNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEncoderYesoNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEncoderYesoNo.Location = new System.Drawing.Point(15, 50);
            this.lblEncoderYesoNo.Name = "lblEncoderYesoNo";
            this.lblEncoderYesoNo.Size = new System.Drawing.Size(190, 22);
            this.lblEncoderYesoNo.TabIndex = 11;
            this.lblEncoderYesoNo.Text = "lblEncoderYesoNo";
            // 
            // picEncoder
            // 
            this.picEncoder.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEncoder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEncoder.Location = new System.Drawing.Point(215, 50);
            this.picEncoder.Name = "picEncoder";
            this.picEncoder.Size = new System.Drawing.Size(50, 24);
            this.picEncoder.TabIndex = 12;
            this.picEncoder.TabStop = false;
            this.picEncoder.Tag = "off";
            this.picEncoder.Click += new System.EventHandler(this.picEncoder_Click);
            // 
            // pnlLineaVerticalEncoder
            // 
            this.pnlLineaVerticalEncoder.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineaVerticalEncoder.Location = new System.Drawing.Point(8, 82);
            this.pnlLineaVerticalEncoder.Name = "pnlLineaVerticalEncoder";
            this.pnlLineaVerticalEncoder.Size = new System.Drawing.Size(1, 56);
            this.pnlLineaVerticalEncoder.TabIndex = 13;
            // 
            // lblBasetimeSetupWheelPulses
            // 
            this.lblBasetimeSetupWheelPulses.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasetimeSetupWheelPulses.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBasetimeSetupWheelPulses.Location = new System.Drawing.Point(15, 82);
            this.lblBasetimeSetupWheelPulses.Name = "lblBasetimeSetupWheelPulses";
            this.lblBasetimeSetupWheelPulses.Size = new System.Drawing.Size(190, 22);
            this.lblBasetimeSetupWheelPulses.TabIndex = 14;
            this.lblBasetimeSetupWheelPulses.Text = "lblBasetimeSetupWheelPulses";
            // 
            // txtBasetimeWheelPulses
            // 
            this.txtBasetimeWheelPulses.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBasetimeWheelPulses.Location = new System.Drawing.Point(215, 82);
            this.txtBasetimeWheelPulses.Name = "txtBasetimeWheelPulses";
            this.txtBasetimeWheelPulses.Size = new System.Drawing.Size(120, 22);
            this.txtBasetimeWheelPulses.TabIndex = 15;
            this.txtBasetimeWheelPulses.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBasetimeWheelPulses.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComprobarSiSonNumeros_KeyPress);
            this.txtBasetimeWheelPulses.TextChanged += new System.EventHandler(this.txtLongitudMaxima5Digitos);
            // 
            // lblBasetimeSetupWheelLength
            // 
            this.lblBasetimeSetupWheelLength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasetimeSetupWheelLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBasetimeSetupWheelLength.Location = new System.Drawing.Point(15, 114);
            this.lblBasetimeSetupWheelLength.Name = "lblBasetimeSetupWheelLength";
            this.lblBasetimeSetupWheelLength.Size = new System.Drawing.Size(190, 22);
            this.lblBasetimeSetupWheelLength.TabIndex = 16;
            this.lblBasetimeSetupWheelLength.Text = "lblBasetimeSetupWheelLength";
            // 
            // txtBasetimeWheellength
            // 
            this.txtBasetimeWheellength.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBasetimeWheellength.Location = new System.Drawing.Point(215, 114);
            this.txtBasetimeWheellength.Name = "txtBasetimeWheellength";
            this.txtBasetimeWheellength.Size = new System.Drawing.Size(120, 22);
            this.txtBasetimeWheellength.TabIndex = 17;
            this.txtBasetimeWheellength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBasetimeWheellength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComprobarSiSonNumeros_KeyPress);
            this.txtBasetimeWheellength.TextChanged += new System.EventHandler(this.txtLongitudMaxima5Digitos);
            // 
            // lblTituloSensor
            // 
            this.lblTituloSensor.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSensor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTituloSensor.Location = new System.Drawing.Point(15, 146);
            this.lblTituloSensor.Name = "lblTituloSensor";
            this.lblTituloSensor.Size = new System.Drawing.Size(340, 24);
            this.lblTituloSensor.TabIndex = 18;
            this.lblTituloSensor.Text = "lblTituloSensor";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(15, 173);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(340, 1);
            this.panel2.TabIndex = 19;
            // 
            // lblPrintHeadSetupCellmode
            // 
            this.lblPrintHeadSetupCellmode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintHeadSetupCellmode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPrintHeadSetupCellmode.Location = new System.Drawing.Point(15, 188);
            this.lblPrintHeadSetupCellmode.Name = "lblPrintHeadSetupCellmode";
            this.lblPrintHeadSetupCellmode.Size = new System.Drawing.Size(190, 22);
            this.lblPrintHeadSetupCellmode.TabIndex = 20;
            this.lblPrintHeadSetupCellmode.Text = "lblPrintHeadSetupCellmode";
            // 
            // cmbPrintHeadSetupCellMode
            // 
            this.cmbPrintHeadSetupCellMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintHeadSetupCellMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPrintHeadSetupCellMode.Location = new System.Drawing.Point(215, 188);
            this.cmbPrintHeadSetupCellMode.Name = "cmbPrintHeadSetupCellMode";
            this.cmbPrintHeadSetupCellMode.Size = new System.Drawing.Size(170, 24);
            this.cmbPrintHeadSetupCellMode.TabIndex = 21;
            this.cmbPrintHeadSetupCellMode.SelectedIndexChanged += new System.EventHandler(this.cmbPrintHeadSetupCellMode_SelectedIndexChanged);
            // 
            // lblDelayFromStarttoStart
            // 
            this.lblDelayFromStarttoStart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelayFromStarttoStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDelayFromStarttoStart.Location = new System.Drawing.Point(15, 220);
            this.lblDelayFromStarttoStart.Name = "lblDelayFromStarttoStart";
            this.lblDelayFromStarttoStart.Size = new System.Drawing.Size(190, 22);
            this.lblDelayFromStarttoStart.TabIndex = 22;
            this.lblDelayFromStarttoStart.Text = "lblDelayFromStarttoStart";
            // 
            // txtValueDistancePeriod
            // 
            this.txtValueDistancePeriod.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueDistancePeriod.Location = new System.Drawing.Point(215, 220);
            this.txtValueDistancePeriod.Name = "txtValueDistancePeriod";
            this.txtValueDistancePeriod.Size = new System.Drawing.Size(120, 22);
            this.txtValueDistancePeriod.TabIndex = 23;
            this.txtValueDistancePeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValueDistancePeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueDistancePeriod_KeyPress);
            // 
            // lblTipoValue
            // 
            this.lblTipoValue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTipoValue.Location = new System.Drawing.Point(345, 220);
            this.lblTipoValue.Name = "lblTipoValue";
            this.lblTipoValue.Size = new System.Drawing.Size(60, 22);
            this.lblTipoValue.TabIndex = 24;
            this.lblTipoValue.Text = "lblTipoValue";
            // 
            // lblTitleTTL
            // 
            this.lblTitleTTL.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleTTL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleTTL.Location = new System.Drawing.Point(405, 8);
            this.lblTitleTTL.Name = "lblTitleTTL";
            this.lblTitleTTL.Size = new System.Drawing.Size(340, 24);
            this.lblTitleTTL.TabIndex = 25;
            this.lblTitleTTL.Text = "lblTitleTTL";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.DarkGray;
            this.panel8.Location = new System.Drawing.Point(405, 35);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(340, 1);
            this.panel8.TabIndex = 26;
            // 
            // lblTTLEnabled
            // 
            this.lblTTLEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTLEnabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTTLEnabled.Location = new System.Drawing.Point(405, 50);
            this.lblTTLEnabled.Name = "lblTTLEnabled";
            this.lblTTLEnabled.Size = new System.Drawing.Size(190, 22);
            this.lblTTLEnabled.TabIndex = 27;
            this.lblTTLEnabled.Text = "lblTTLEnabled";
            // 
            // picEnabledTTL
            // 
            this.picEnabledTTL.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEnabledTTL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnabledTTL.Location = new System.Drawing.Point(605, 50);
            this.picEnabledTTL.Name = "picEnabledTTL";
            this.picEnabledTTL.Size = new System.Drawing.Size(50, 24);
            this.picEnabledTTL.TabIndex = 28;
            this.picEnabledTTL.TabStop = false;
            this.picEnabledTTL.Tag = "off";
            this.picEnabledTTL.Click += new System.EventHandler(this.picEnabledTTL_Click);
            // 
            // pnlLineaLampara
            // 
            this.pnlLineaLampara.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineaLampara.Location = new System.Drawing.Point(398, 82);
            this.pnlLineaLampara.Name = "pnlLineaLampara";
            this.pnlLineaLampara.Size = new System.Drawing.Size(1, 56);
            this.pnlLineaLampara.TabIndex = 29;
            // 
            // lblTTLDistance
            // 
            this.lblTTLDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTLDistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTTLDistance.Location = new System.Drawing.Point(405, 82);
            this.lblTTLDistance.Name = "lblTTLDistance";
            this.lblTTLDistance.Size = new System.Drawing.Size(190, 22);
            this.lblTTLDistance.TabIndex = 30;
            this.lblTTLDistance.Text = "lblTTLDistance";
            // 
            // txtTTLDistance
            // 
            this.txtTTLDistance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTTLDistance.Location = new System.Drawing.Point(605, 82);
            this.txtTTLDistance.Name = "txtTTLDistance";
            this.txtTTLDistance.Size = new System.Drawing.Size(120, 22);
            this.txtTTLDistance.TabIndex = 31;
            this.txtTTLDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTTLDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtTTLDistance.TextChanged += new System.EventHandler(this.txtLongitudMaxima4Digitos);
            // 
            // lblTTLOffset
            // 
            this.lblTTLOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTLOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTTLOffset.Location = new System.Drawing.Point(405, 114);
            this.lblTTLOffset.Name = "lblTTLOffset";
            this.lblTTLOffset.Size = new System.Drawing.Size(190, 22);
            this.lblTTLOffset.TabIndex = 32;
            this.lblTTLOffset.Text = "lblTTLOffset";
            // 
            // txtTTLOffset
            // 
            this.txtTTLOffset.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTTLOffset.Location = new System.Drawing.Point(605, 114);
            this.txtTTLOffset.Name = "txtTTLOffset";
            this.txtTTLOffset.Size = new System.Drawing.Size(120, 22);
            this.txtTTLOffset.TabIndex = 33;
            this.txtTTLOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTTLOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtTTLOffset.TextChanged += new System.EventHandler(this.txtLongitudMaxima4Digitos);
            // 
            // lblTitlePWM
            // 
            this.lblTitlePWM.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlePWM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitlePWM.Location = new System.Drawing.Point(405, 146);
            this.lblTitlePWM.Name = "lblTitlePWM";
            this.lblTitlePWM.Size = new System.Drawing.Size(340, 24);
            this.lblTitlePWM.TabIndex = 34;
            this.lblTitlePWM.Text = "lblTitlePWM";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.DarkGray;
            this.panel10.Location = new System.Drawing.Point(405, 173);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(340, 1);
            this.panel10.TabIndex = 35;
            // 
            // lblPWMEnabled
            // 
            this.lblPWMEnabled.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPWMEnabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPWMEnabled.Location = new System.Drawing.Point(405, 188);
            this.lblPWMEnabled.Name = "lblPWMEnabled";
            this.lblPWMEnabled.Size = new System.Drawing.Size(190, 22);
            this.lblPWMEnabled.TabIndex = 36;
            this.lblPWMEnabled.Text = "lblPWMEnabled";
            // 
            // picEnabledPWM
            // 
            this.picEnabledPWM.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEnabledPWM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnabledPWM.Location = new System.Drawing.Point(605, 188);
            this.picEnabledPWM.Name = "picEnabledPWM";
            this.picEnabledPWM.Size = new System.Drawing.Size(50, 24);
            this.picEnabledPWM.TabIndex = 37;
            this.picEnabledPWM.TabStop = false;
            this.picEnabledPWM.Tag = "off";
            this.picEnabledPWM.Click += new System.EventHandler(this.picEnabledPWM_Click);
            // 
            // lblTituloPrinting
            // 
            this.lblTituloPrinting.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloPrinting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTituloPrinting.Location = new System.Drawing.Point(15, 8);
            this.lblTituloPrinting.Name = "lblTituloPrinting";
            this.lblTituloPrinting.Size = new System.Drawing.Size(340, 24);
            this.lblTituloPrinting.TabIndex = 38;
            this.lblTituloPrinting.Text = "lblTituloPrinting";
            // 
            // pnlLinePrinting
            // 
            this.pnlLinePrinting.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLinePrinting.Location = new System.Drawing.Point(15, 35);
            this.pnlLinePrinting.Name = "pnlLinePrinting";
            this.pnlLinePrinting.Size = new System.Drawing.Size(340, 1);
            this.pnlLinePrinting.TabIndex = 39;
            // 
            // lblPrintParameters300dpi
            // 
            this.lblPrintParameters300dpi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintParameters300dpi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPrintParameters300dpi.Location = new System.Drawing.Point(15, 50);
            this.lblPrintParameters300dpi.Name = "lblPrintParameters300dpi";
            this.lblPrintParameters300dpi.Size = new System.Drawing.Size(190, 22);
            this.lblPrintParameters300dpi.TabIndex = 40;
            this.lblPrintParameters300dpi.Text = "lblPrintParameters300dpi";
            // 
            // cmbPrintParameters300dpi
            // 
            this.cmbPrintParameters300dpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintParameters300dpi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPrintParameters300dpi.Location = new System.Drawing.Point(215, 50);
            this.cmbPrintParameters300dpi.Name = "cmbPrintParameters300dpi";
            this.cmbPrintParameters300dpi.Size = new System.Drawing.Size(170, 24);
            this.cmbPrintParameters300dpi.TabIndex = 41;
            // 
            // lblPrintParametersHighSpeed
            // 
            this.lblPrintParametersHighSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintParametersHighSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblPrintParametersHighSpeed.Location = new System.Drawing.Point(15, 82);
            this.lblPrintParametersHighSpeed.Name = "lblPrintParametersHighSpeed";
            this.lblPrintParametersHighSpeed.Size = new System.Drawing.Size(190, 22);
            this.lblPrintParametersHighSpeed.TabIndex = 42;
            this.lblPrintParametersHighSpeed.Text = "lblPrintParametersHighSpeed";
            // 
            // picPrintParametersHightSpeed
            // 
            this.picPrintParametersHightSpeed.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picPrintParametersHightSpeed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPrintParametersHightSpeed.Location = new System.Drawing.Point(215, 82);
            this.picPrintParametersHightSpeed.Name = "picPrintParametersHightSpeed";
            this.picPrintParametersHightSpeed.Size = new System.Drawing.Size(50, 24);
            this.picPrintParametersHightSpeed.TabIndex = 43;
            this.picPrintParametersHightSpeed.TabStop = false;
            this.picPrintParametersHightSpeed.Tag = "off";
            // 
            // lblSpitting
            // 
            this.lblSpitting.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpitting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSpitting.Location = new System.Drawing.Point(15, 114);
            this.lblSpitting.Name = "lblSpitting";
            this.lblSpitting.Size = new System.Drawing.Size(340, 24);
            this.lblSpitting.TabIndex = 44;
            this.lblSpitting.Text = "lblSpitting";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.DarkGray;
            this.panel9.Location = new System.Drawing.Point(15, 141);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(340, 1);
            this.panel9.TabIndex = 45;
            // 
            // lblActiveSpitting
            // 
            this.lblActiveSpitting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveSpitting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblActiveSpitting.Location = new System.Drawing.Point(15, 156);
            this.lblActiveSpitting.Name = "lblActiveSpitting";
            this.lblActiveSpitting.Size = new System.Drawing.Size(190, 22);
            this.lblActiveSpitting.TabIndex = 46;
            this.lblActiveSpitting.Text = "lblActiveSpitting";
            // 
            // picSpitting
            // 
            this.picSpitting.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSpitting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSpitting.Location = new System.Drawing.Point(215, 156);
            this.picSpitting.Name = "picSpitting";
            this.picSpitting.Size = new System.Drawing.Size(50, 24);
            this.picSpitting.TabIndex = 47;
            this.picSpitting.TabStop = false;
            this.picSpitting.Tag = "off";
            this.picSpitting.Click += new System.EventHandler(this.picSpitting_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(15, 188);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // lblMensajeSpitting
            // 
            this.lblMensajeSpitting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajeSpitting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMensajeSpitting.Location = new System.Drawing.Point(49, 188);
            this.lblMensajeSpitting.Name = "lblMensajeSpitting";
            this.lblMensajeSpitting.Size = new System.Drawing.Size(300, 22);
            this.lblMensajeSpitting.TabIndex = 49;
            this.lblMensajeSpitting.Text = "lblMensajeSpitting";
            // 
            // lblTitlePrinterconfigTimeOfMachine
            // 
            this.lblTitlePrinterconfigTimeOfMachine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlePrinterconfigTimeOfMachine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitlePrinterconfigTimeOfMachine.Location = new System.Drawing.Point(15, 8);
            this.lblTitlePrinterconfigTimeOfMachine.Name = "lblTitlePrinterconfigTimeOfMachine";
            this.lblTitlePrinterconfigTimeOfMachine.Size = new System.Drawing.Size(340, 24);
            this.lblTitlePrinterconfigTimeOfMachine.TabIndex = 50;
            this.lblTitlePrinterconfigTimeOfMachine.Text = "lblTitlePrinterconfigTimeOfMachine";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(15, 35);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(340, 1);
            this.panel3.TabIndex = 51;
            // 
            // lblFecha
            // 
            this.lblFecha.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFecha.Location = new System.Drawing.Point(15, 50);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(190, 22);
            this.lblFecha.TabIndex = 52;
            this.lblFecha.Text = "lblFecha";
            // 
            // txtFecha
            // 
            this.txtFecha.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFecha.Location = new System.Drawing.Point(215, 50);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.Size = new System.Drawing.Size(120, 22);
            this.txtFecha.TabIndex = 53;
            this.txtFecha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // picVerCalendar
            // 
            this.picVerCalendar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_DateTime;
            this.picVerCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picVerCalendar.Location = new System.Drawing.Point(345, 50);
            this.picVerCalendar.Name = "picVerCalendar";
            this.picVerCalendar.Size = new System.Drawing.Size(24, 24);
            this.picVerCalendar.TabIndex = 54;
            this.picVerCalendar.TabStop = false;
            this.picVerCalendar.Click += new System.EventHandler(this.picVerCalendar_Click);
            // 
            // lblHora
            // 
            this.lblHora.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblHora.Location = new System.Drawing.Point(15, 82);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(190, 22);
            this.lblHora.TabIndex = 55;
            this.lblHora.Text = "lblHora";
            // 
            // txtTime
            // 
            this.txtTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTime.Location = new System.Drawing.Point(215, 82);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(120, 22);
            this.txtTime.TabIndex = 56;
            this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // picTime
            // 
            this.picTime.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.reloj;
            this.picTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picTime.Location = new System.Drawing.Point(345, 82);
            this.picTime.Name = "picTime";
            this.picTime.Size = new System.Drawing.Size(24, 24);
            this.picTime.TabIndex = 57;
            this.picTime.TabStop = false;
            this.picTime.Click += new System.EventHandler(this.picTime_Click);
            // 
            // lblTitleIPAddress
            // 
            this.lblTitleIPAddress.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleIPAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleIPAddress.Location = new System.Drawing.Point(15, 114);
            this.lblTitleIPAddress.Name = "lblTitleIPAddress";
            this.lblTitleIPAddress.Size = new System.Drawing.Size(340, 24);
            this.lblTitleIPAddress.TabIndex = 58;
            this.lblTitleIPAddress.Text = "lblTitleIPAddress";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Location = new System.Drawing.Point(15, 141);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(340, 1);
            this.panel6.TabIndex = 59;
            // 
            // lblDHCP
            // 
            this.lblDHCP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDHCP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDHCP.Location = new System.Drawing.Point(15, 156);
            this.lblDHCP.Name = "lblDHCP";
            this.lblDHCP.Size = new System.Drawing.Size(190, 22);
            this.lblDHCP.TabIndex = 60;
            this.lblDHCP.Text = "lblDHCP";
            // 
            // picDHCP
            // 
            this.picDHCP.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picDHCP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDHCP.Location = new System.Drawing.Point(215, 156);
            this.picDHCP.Name = "picDHCP";
            this.picDHCP.Size = new System.Drawing.Size(50, 24);
            this.picDHCP.TabIndex = 61;
            this.picDHCP.TabStop = false;
            this.picDHCP.Click += new System.EventHandler(this.picDHCP_Click);
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIpAddress.Location = new System.Drawing.Point(15, 188);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Size = new System.Drawing.Size(190, 22);
            this.lblIpAddress.TabIndex = 62;
            this.lblIpAddress.Text = "lblIpAddress";
            // 
            // txtIP
            // 
            this.txtIP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIP.Location = new System.Drawing.Point(215, 188);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(120, 22);
            this.txtIP.TabIndex = 63;
            this.txtIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMask
            // 
            this.lblMask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMask.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMask.Location = new System.Drawing.Point(15, 220);
            this.lblMask.Name = "lblMask";
            this.lblMask.Size = new System.Drawing.Size(190, 22);
            this.lblMask.TabIndex = 64;
            this.lblMask.Text = "lblMask";
            // 
            // txtMask
            // 
            this.txtMask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMask.Location = new System.Drawing.Point(215, 220);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(120, 22);
            this.txtMask.TabIndex = 65;
            this.txtMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGateway
            // 
            this.lblGateway.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGateway.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblGateway.Location = new System.Drawing.Point(15, 252);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(190, 22);
            this.lblGateway.TabIndex = 66;
            this.lblGateway.Text = "lblGateway";
            // 
            // txtGateway
            // 
            this.txtGateway.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGateway.Location = new System.Drawing.Point(215, 252);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(120, 22);
            this.txtGateway.TabIndex = 67;
            this.txtGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPriunterInfotitle
            // 
            this.lblPriunterInfotitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriunterInfotitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblPriunterInfotitle.Location = new System.Drawing.Point(15, 8);
            this.lblPriunterInfotitle.Name = "lblPriunterInfotitle";
            this.lblPriunterInfotitle.Size = new System.Drawing.Size(340, 24);
            this.lblPriunterInfotitle.TabIndex = 68;
            this.lblPriunterInfotitle.Text = "lblPriunterInfotitle";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DarkGray;
            this.panel7.Location = new System.Drawing.Point(15, 35);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(340, 1);
            this.panel7.TabIndex = 69;
            // 
            // pnlConexionHardware
            // 
            this.pnlConexionHardware.Controls.Add(this.lblConectionRead);
            this.pnlConexionHardware.Controls.Add(this.prgBarConectandoSerial);
            this.pnlConexionHardware.Controls.Add(this.lblInfoFirmwareVersion);
            this.pnlConexionHardware.Controls.Add(this.txtInfoFirmwareVersion);
            this.pnlConexionHardware.Controls.Add(this.lblInfoHardwareVersionPrinter);
            this.pnlConexionHardware.Controls.Add(this.txtInfoHardwareVersion);
            this.pnlConexionHardware.Location = new System.Drawing.Point(0, 50);
            this.pnlConexionHardware.Name = "pnlConexionHardware";
            this.pnlConexionHardware.Size = new System.Drawing.Size(380, 100);
            this.pnlConexionHardware.TabIndex = 70;
            // 
            // lblConectionRead
            // 
            this.lblConectionRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConectionRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblConectionRead.Location = new System.Drawing.Point(15, 2);
            this.lblConectionRead.Name = "lblConectionRead";
            this.lblConectionRead.Size = new System.Drawing.Size(190, 22);
            this.lblConectionRead.TabIndex = 71;
            this.lblConectionRead.Text = "lblConectionRead";
            // 
            // prgBarConectandoSerial
            // 
            this.prgBarConectandoSerial.Location = new System.Drawing.Point(215, 2);
            this.prgBarConectandoSerial.Name = "prgBarConectandoSerial";
            this.prgBarConectandoSerial.Size = new System.Drawing.Size(150, 18);
            this.prgBarConectandoSerial.TabIndex = 72;
            // 
            // lblInfoFirmwareVersion
            // 
            this.lblInfoFirmwareVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoFirmwareVersion.Location = new System.Drawing.Point(15, 34);
            this.lblInfoFirmwareVersion.Name = "lblInfoFirmwareVersion";
            this.lblInfoFirmwareVersion.Size = new System.Drawing.Size(190, 22);
            this.lblInfoFirmwareVersion.TabIndex = 73;
            this.lblInfoFirmwareVersion.Text = "lblInfoFirmwareVersion";
            // 
            // txtInfoFirmwareVersion
            // 
            this.txtInfoFirmwareVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoFirmwareVersion.Location = new System.Drawing.Point(215, 34);
            this.txtInfoFirmwareVersion.Name = "txtInfoFirmwareVersion";
            this.txtInfoFirmwareVersion.Size = new System.Drawing.Size(120, 22);
            this.txtInfoFirmwareVersion.TabIndex = 74;
            this.txtInfoFirmwareVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblInfoHardwareVersionPrinter
            // 
            this.lblInfoHardwareVersionPrinter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoHardwareVersionPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoHardwareVersionPrinter.Location = new System.Drawing.Point(15, 66);
            this.lblInfoHardwareVersionPrinter.Name = "lblInfoHardwareVersionPrinter";
            this.lblInfoHardwareVersionPrinter.Size = new System.Drawing.Size(190, 22);
            this.lblInfoHardwareVersionPrinter.TabIndex = 75;
            this.lblInfoHardwareVersionPrinter.Text = "lblInfoHardwareVersionPrinter";
            // 
            // txtInfoHardwareVersion
            // 
            this.txtInfoHardwareVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoHardwareVersion.Location = new System.Drawing.Point(215, 66);
            this.txtInfoHardwareVersion.Name = "txtInfoHardwareVersion";
            this.txtInfoHardwareVersion.Size = new System.Drawing.Size(120, 22);
            this.txtInfoHardwareVersion.TabIndex = 76;
            this.txtInfoHardwareVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(15, 154);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(340, 1);
            this.panel4.TabIndex = 77;
            // 
            // lblInkType
            // 
            this.lblInkType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInkType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInkType.Location = new System.Drawing.Point(15, 162);
            this.lblInkType.Name = "lblInkType";
            this.lblInkType.Size = new System.Drawing.Size(190, 22);
            this.lblInkType.TabIndex = 78;
            this.lblInkType.Text = "lblInkType";
            // 
            // cmbInkType
            // 
            this.cmbInkType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInkType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInkType.Location = new System.Drawing.Point(215, 162);
            this.cmbInkType.Name = "cmbInkType";
            this.cmbInkType.Size = new System.Drawing.Size(170, 24);
            this.cmbInkType.TabIndex = 79;
            this.cmbInkType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbInkType_DrawItem);
            this.cmbInkType.SelectedIndexChanged += new System.EventHandler(this.cmbInkType_SelectedIndexChanged);
            // 
            // lblInfoWarming
            // 
            this.lblInfoWarming.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoWarming.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoWarming.Location = new System.Drawing.Point(15, 194);
            this.lblInfoWarming.Name = "lblInfoWarming";
            this.lblInfoWarming.Size = new System.Drawing.Size(190, 22);
            this.lblInfoWarming.TabIndex = 80;
            this.lblInfoWarming.Text = "lblInfoWarming";
            // 
            // txtInfoWarming
            // 
            this.txtInfoWarming.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoWarming.Location = new System.Drawing.Point(215, 194);
            this.txtInfoWarming.Name = "txtInfoWarming";
            this.txtInfoWarming.Size = new System.Drawing.Size(120, 22);
            this.txtInfoWarming.TabIndex = 81;
            this.txtInfoWarming.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInfoWarming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComprobarSiSonNumeros_KeyPress);
            // 
            // lblInfoPrewarmingPulse
            // 
            this.lblInfoPrewarmingPulse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoPrewarmingPulse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoPrewarmingPulse.Location = new System.Drawing.Point(15, 226);
            this.lblInfoPrewarmingPulse.Name = "lblInfoPrewarmingPulse";
            this.lblInfoPrewarmingPulse.Size = new System.Drawing.Size(190, 22);
            this.lblInfoPrewarmingPulse.TabIndex = 82;
            this.lblInfoPrewarmingPulse.Text = "lblInfoPrewarmingPulse";
            // 
            // txtInfoPrewarmingPulse
            // 
            this.txtInfoPrewarmingPulse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoPrewarmingPulse.Location = new System.Drawing.Point(215, 226);
            this.txtInfoPrewarmingPulse.Name = "txtInfoPrewarmingPulse";
            this.txtInfoPrewarmingPulse.Size = new System.Drawing.Size(120, 22);
            this.txtInfoPrewarmingPulse.TabIndex = 83;
            this.txtInfoPrewarmingPulse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInfoPrewarmingPulse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComprobarSiSonNumeros_KeyPress);
            // 
            // lblInfoPulseWidth
            // 
            this.lblInfoPulseWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoPulseWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoPulseWidth.Location = new System.Drawing.Point(15, 258);
            this.lblInfoPulseWidth.Name = "lblInfoPulseWidth";
            this.lblInfoPulseWidth.Size = new System.Drawing.Size(190, 22);
            this.lblInfoPulseWidth.TabIndex = 84;
            this.lblInfoPulseWidth.Text = "lblInfoPulseWidth";
            // 
            // txtInfoPulseWidth
            // 
            this.txtInfoPulseWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoPulseWidth.Location = new System.Drawing.Point(215, 258);
            this.txtInfoPulseWidth.Name = "txtInfoPulseWidth";
            this.txtInfoPulseWidth.Size = new System.Drawing.Size(120, 22);
            this.txtInfoPulseWidth.TabIndex = 85;
            this.txtInfoPulseWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInfoPulseWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComprobarSiSonNumeros_KeyPress);
            // 
            // lblInfoFiringVoltage
            // 
            this.lblInfoFiringVoltage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoFiringVoltage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoFiringVoltage.Location = new System.Drawing.Point(15, 290);
            this.lblInfoFiringVoltage.Name = "lblInfoFiringVoltage";
            this.lblInfoFiringVoltage.Size = new System.Drawing.Size(190, 22);
            this.lblInfoFiringVoltage.TabIndex = 86;
            this.lblInfoFiringVoltage.Text = "lblInfoFiringVoltage";
            // 
            // txtInfoFiringVoltage
            // 
            this.txtInfoFiringVoltage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoFiringVoltage.Location = new System.Drawing.Point(215, 290);
            this.txtInfoFiringVoltage.Name = "txtInfoFiringVoltage";
            this.txtInfoFiringVoltage.Size = new System.Drawing.Size(120, 22);
            this.txtInfoFiringVoltage.TabIndex = 87;
            this.txtInfoFiringVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInfoFiringVoltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtComprobarSiSonNumeros_KeyPress);
            // 
            // lblInfoMaxFrecuency
            // 
            this.lblInfoMaxFrecuency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoMaxFrecuency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInfoMaxFrecuency.Location = new System.Drawing.Point(15, 322);
            this.lblInfoMaxFrecuency.Name = "lblInfoMaxFrecuency";
            this.lblInfoMaxFrecuency.Size = new System.Drawing.Size(190, 22);
            this.lblInfoMaxFrecuency.TabIndex = 88;
            this.lblInfoMaxFrecuency.Text = "lblInfoMaxFrecuency";
            // 
            // txtInfoMaxFrecuency
            // 
            this.txtInfoMaxFrecuency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInfoMaxFrecuency.Location = new System.Drawing.Point(215, 322);
            this.txtInfoMaxFrecuency.Name = "txtInfoMaxFrecuency";
            this.txtInfoMaxFrecuency.Size = new System.Drawing.Size(120, 22);
            this.txtInfoMaxFrecuency.TabIndex = 89;
            this.txtInfoMaxFrecuency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeTitle
            // 
            this.lblCurrentCartridgeTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblCurrentCartridgeTitle.Location = new System.Drawing.Point(15, 8);
            this.lblCurrentCartridgeTitle.Name = "lblCurrentCartridgeTitle";
            this.lblCurrentCartridgeTitle.Size = new System.Drawing.Size(340, 24);
            this.lblCurrentCartridgeTitle.TabIndex = 90;
            this.lblCurrentCartridgeTitle.Text = "lblCurrentCartridgeTitle";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(15, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 1);
            this.panel1.TabIndex = 91;
            // 
            // picFotoCartucho
            // 
            this.picFotoCartucho.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cartuchoTIJ;
            this.picFotoCartucho.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFotoCartucho.Location = new System.Drawing.Point(15, 50);
            this.picFotoCartucho.Name = "picFotoCartucho";
            this.picFotoCartucho.Size = new System.Drawing.Size(60, 60);
            this.picFotoCartucho.TabIndex = 92;
            this.picFotoCartucho.TabStop = false;
            // 
            // prgBarCurrentCartridge
            // 
            this.prgBarCurrentCartridge.Location = new System.Drawing.Point(85, 50);
            this.prgBarCurrentCartridge.Name = "prgBarCurrentCartridge";
            this.prgBarCurrentCartridge.Size = new System.Drawing.Size(300, 18);
            this.prgBarCurrentCartridge.TabIndex = 93;
            // 
            // picInfoCartridge
            // 
            this.picInfoCartridge.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.picInfoCartridge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picInfoCartridge.Location = new System.Drawing.Point(15, 118);
            this.picInfoCartridge.Name = "picInfoCartridge";
            this.picInfoCartridge.Size = new System.Drawing.Size(24, 24);
            this.picInfoCartridge.TabIndex = 94;
            this.picInfoCartridge.TabStop = false;
            this.picInfoCartridge.Visible = false;
            // 
            // lblNoLecturaDeParametrosTIJ
            // 
            this.lblNoLecturaDeParametrosTIJ.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoLecturaDeParametrosTIJ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNoLecturaDeParametrosTIJ.ForeColor = System.Drawing.Color.DarkRed;
            this.lblNoLecturaDeParametrosTIJ.Location = new System.Drawing.Point(49, 118);
            this.lblNoLecturaDeParametrosTIJ.Name = "lblNoLecturaDeParametrosTIJ";
            this.lblNoLecturaDeParametrosTIJ.Size = new System.Drawing.Size(500, 22);
            this.lblNoLecturaDeParametrosTIJ.TabIndex = 95;
            this.lblNoLecturaDeParametrosTIJ.Text = "lblNoLecturaDeParametrosTIJ";
            this.lblNoLecturaDeParametrosTIJ.Visible = false;
            // 
            // pnlParametrosUno
            // 
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeProductionBatch);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeProductionBatch);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeManufactureCode);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeManufactureCode);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeFillDate);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeFillDate);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeExpiryDate);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeExpiryDate);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeSerialNumber);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeSerialNumber);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeInkType);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeInkType);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeInkColor);
            this.pnlParametrosUno.Controls.Add(this.txtCurrentCartridgeInkcolor);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgeInkLevel);
            this.pnlParametrosUno.Controls.Add(this.prgBarCurrentCartridgeInkLevel);
            this.pnlParametrosUno.Controls.Add(this.lblCurrentCartridgePorcientoDeNivelTinta);
            this.pnlParametrosUno.Location = new System.Drawing.Point(0, 150);
            this.pnlParametrosUno.Name = "pnlParametrosUno";
            this.pnlParametrosUno.Size = new System.Drawing.Size(380, 260);
            this.pnlParametrosUno.TabIndex = 96;
            // 
            // lblCurrentCartridgeProductionBatch
            // 
            this.lblCurrentCartridgeProductionBatch.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeProductionBatch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeProductionBatch.Location = new System.Drawing.Point(15, 2);
            this.lblCurrentCartridgeProductionBatch.Name = "lblCurrentCartridgeProductionBatch";
            this.lblCurrentCartridgeProductionBatch.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeProductionBatch.TabIndex = 97;
            this.lblCurrentCartridgeProductionBatch.Text = "lblCurrentCartridgeProductionBatch";
            // 
            // txtCurrentCartridgeProductionBatch
            // 
            this.txtCurrentCartridgeProductionBatch.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeProductionBatch.Location = new System.Drawing.Point(215, 2);
            this.txtCurrentCartridgeProductionBatch.Name = "txtCurrentCartridgeProductionBatch";
            this.txtCurrentCartridgeProductionBatch.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeProductionBatch.TabIndex = 98;
            this.txtCurrentCartridgeProductionBatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeManufactureCode
            // 
            this.lblCurrentCartridgeManufactureCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeManufactureCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeManufactureCode.Location = new System.Drawing.Point(15, 34);
            this.lblCurrentCartridgeManufactureCode.Name = "lblCurrentCartridgeManufactureCode";
            this.lblCurrentCartridgeManufactureCode.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeManufactureCode.TabIndex = 99;
            this.lblCurrentCartridgeManufactureCode.Text = "lblCurrentCartridgeManufactureCode";
            // 
            // txtCurrentCartridgeManufactureCode
            // 
            this.txtCurrentCartridgeManufactureCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeManufactureCode.Location = new System.Drawing.Point(215, 34);
            this.txtCurrentCartridgeManufactureCode.Name = "txtCurrentCartridgeManufactureCode";
            this.txtCurrentCartridgeManufactureCode.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeManufactureCode.TabIndex = 100;
            this.txtCurrentCartridgeManufactureCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeFillDate
            // 
            this.lblCurrentCartridgeFillDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeFillDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeFillDate.Location = new System.Drawing.Point(15, 66);
            this.lblCurrentCartridgeFillDate.Name = "lblCurrentCartridgeFillDate";
            this.lblCurrentCartridgeFillDate.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeFillDate.TabIndex = 101;
            this.lblCurrentCartridgeFillDate.Text = "lblCurrentCartridgeFillDate";
            // 
            // txtCurrentCartridgeFillDate
            // 
            this.txtCurrentCartridgeFillDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeFillDate.Location = new System.Drawing.Point(215, 66);
            this.txtCurrentCartridgeFillDate.Name = "txtCurrentCartridgeFillDate";
            this.txtCurrentCartridgeFillDate.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeFillDate.TabIndex = 102;
            this.txtCurrentCartridgeFillDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeExpiryDate
            // 
            this.lblCurrentCartridgeExpiryDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeExpiryDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeExpiryDate.Location = new System.Drawing.Point(15, 98);
            this.lblCurrentCartridgeExpiryDate.Name = "lblCurrentCartridgeExpiryDate";
            this.lblCurrentCartridgeExpiryDate.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeExpiryDate.TabIndex = 103;
            this.lblCurrentCartridgeExpiryDate.Text = "lblCurrentCartridgeExpiryDate";
            // 
            // txtCurrentCartridgeExpiryDate
            // 
            this.txtCurrentCartridgeExpiryDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeExpiryDate.Location = new System.Drawing.Point(215, 98);
            this.txtCurrentCartridgeExpiryDate.Name = "txtCurrentCartridgeExpiryDate";
            this.txtCurrentCartridgeExpiryDate.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeExpiryDate.TabIndex = 104;
            this.txtCurrentCartridgeExpiryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeSerialNumber
            // 
            this.lblCurrentCartridgeSerialNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeSerialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeSerialNumber.Location = new System.Drawing.Point(15, 130);
            this.lblCurrentCartridgeSerialNumber.Name = "lblCurrentCartridgeSerialNumber";
            this.lblCurrentCartridgeSerialNumber.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeSerialNumber.TabIndex = 105;
            this.lblCurrentCartridgeSerialNumber.Text = "lblCurrentCartridgeSerialNumber";
            // 
            // txtCurrentCartridgeSerialNumber
            // 
            this.txtCurrentCartridgeSerialNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeSerialNumber.Location = new System.Drawing.Point(215, 130);
            this.txtCurrentCartridgeSerialNumber.Name = "txtCurrentCartridgeSerialNumber";
            this.txtCurrentCartridgeSerialNumber.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeSerialNumber.TabIndex = 106;
            this.txtCurrentCartridgeSerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeInkType
            // 
            this.lblCurrentCartridgeInkType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeInkType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeInkType.Location = new System.Drawing.Point(15, 162);
            this.lblCurrentCartridgeInkType.Name = "lblCurrentCartridgeInkType";
            this.lblCurrentCartridgeInkType.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeInkType.TabIndex = 107;
            this.lblCurrentCartridgeInkType.Text = "lblCurrentCartridgeInkType";
            // 
            // txtCurrentCartridgeInkType
            // 
            this.txtCurrentCartridgeInkType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeInkType.Location = new System.Drawing.Point(215, 162);
            this.txtCurrentCartridgeInkType.Name = "txtCurrentCartridgeInkType";
            this.txtCurrentCartridgeInkType.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeInkType.TabIndex = 108;
            this.txtCurrentCartridgeInkType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeInkColor
            // 
            this.lblCurrentCartridgeInkColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeInkColor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeInkColor.Location = new System.Drawing.Point(15, 194);
            this.lblCurrentCartridgeInkColor.Name = "lblCurrentCartridgeInkColor";
            this.lblCurrentCartridgeInkColor.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeInkColor.TabIndex = 109;
            this.lblCurrentCartridgeInkColor.Text = "lblCurrentCartridgeInkColor";
            // 
            // txtCurrentCartridgeInkcolor
            // 
            this.txtCurrentCartridgeInkcolor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeInkcolor.Location = new System.Drawing.Point(215, 194);
            this.txtCurrentCartridgeInkcolor.Name = "txtCurrentCartridgeInkcolor";
            this.txtCurrentCartridgeInkcolor.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeInkcolor.TabIndex = 110;
            this.txtCurrentCartridgeInkcolor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeInkLevel
            // 
            this.lblCurrentCartridgeInkLevel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeInkLevel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeInkLevel.Location = new System.Drawing.Point(15, 226);
            this.lblCurrentCartridgeInkLevel.Name = "lblCurrentCartridgeInkLevel";
            this.lblCurrentCartridgeInkLevel.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeInkLevel.TabIndex = 111;
            this.lblCurrentCartridgeInkLevel.Text = "lblCurrentCartridgeInkLevel";
            // 
            // prgBarCurrentCartridgeInkLevel
            // 
            this.prgBarCurrentCartridgeInkLevel.Location = new System.Drawing.Point(215, 226);
            this.prgBarCurrentCartridgeInkLevel.Name = "prgBarCurrentCartridgeInkLevel";
            this.prgBarCurrentCartridgeInkLevel.Size = new System.Drawing.Size(90, 18);
            this.prgBarCurrentCartridgeInkLevel.TabIndex = 112;
            // 
            // lblCurrentCartridgePorcientoDeNivelTinta
            // 
            this.lblCurrentCartridgePorcientoDeNivelTinta.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgePorcientoDeNivelTinta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgePorcientoDeNivelTinta.Location = new System.Drawing.Point(315, 226);
            this.lblCurrentCartridgePorcientoDeNivelTinta.Name = "lblCurrentCartridgePorcientoDeNivelTinta";
            this.lblCurrentCartridgePorcientoDeNivelTinta.Size = new System.Drawing.Size(60, 22);
            this.lblCurrentCartridgePorcientoDeNivelTinta.TabIndex = 113;
            this.lblCurrentCartridgePorcientoDeNivelTinta.Text = "lblCurrentCartridgePorcientoDeNivelTinta";
            // 
            // pnlParametrosDos
            // 
            this.pnlParametrosDos.Controls.Add(this.lblInkVolume);
            this.pnlParametrosDos.Controls.Add(this.txtValueInkValume);
            this.pnlParametrosDos.Controls.Add(this.lblCurrentCartridgeDropVolume);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgeDropVolume);
            this.pnlParametrosDos.Controls.Add(this.lblCorrectorVolume);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgeValuecorrectorVolume);
            this.pnlParametrosDos.Controls.Add(this.lblCurrentCartridgeHeadVoltage);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgeHeadVoltage);
            this.pnlParametrosDos.Controls.Add(this.lblCurrentCartridgePrewarmingPulse);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgePrewarmingPulse);
            this.pnlParametrosDos.Controls.Add(this.lblCurrentCartridgePulseWidth);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgePulseWidth);
            this.pnlParametrosDos.Controls.Add(this.lblCurrentCartridgeMaxFrecuency);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgeMaxFrecuency);
            this.pnlParametrosDos.Controls.Add(this.lblCurrentCartridgeTurOnenergy);
            this.pnlParametrosDos.Controls.Add(this.txtCurrentCartridgeTurnOnEnergy);
            this.pnlParametrosDos.Location = new System.Drawing.Point(390, 150);
            this.pnlParametrosDos.Name = "pnlParametrosDos";
            this.pnlParametrosDos.Size = new System.Drawing.Size(380, 260);
            this.pnlParametrosDos.TabIndex = 114;
            // 
            // lblInkVolume
            // 
            this.lblInkVolume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInkVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInkVolume.Location = new System.Drawing.Point(15, 2);
            this.lblInkVolume.Name = "lblInkVolume";
            this.lblInkVolume.Size = new System.Drawing.Size(190, 22);
            this.lblInkVolume.TabIndex = 115;
            this.lblInkVolume.Text = "lblInkVolume";
            // 
            // txtValueInkValume
            // 
            this.txtValueInkValume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueInkValume.Location = new System.Drawing.Point(215, 2);
            this.txtValueInkValume.Name = "txtValueInkValume";
            this.txtValueInkValume.Size = new System.Drawing.Size(120, 22);
            this.txtValueInkValume.TabIndex = 116;
            this.txtValueInkValume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeDropVolume
            // 
            this.lblCurrentCartridgeDropVolume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeDropVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeDropVolume.Location = new System.Drawing.Point(15, 34);
            this.lblCurrentCartridgeDropVolume.Name = "lblCurrentCartridgeDropVolume";
            this.lblCurrentCartridgeDropVolume.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeDropVolume.TabIndex = 117;
            this.lblCurrentCartridgeDropVolume.Text = "lblCurrentCartridgeDropVolume";
            // 
            // txtCurrentCartridgeDropVolume
            // 
            this.txtCurrentCartridgeDropVolume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeDropVolume.Location = new System.Drawing.Point(215, 34);
            this.txtCurrentCartridgeDropVolume.Name = "txtCurrentCartridgeDropVolume";
            this.txtCurrentCartridgeDropVolume.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeDropVolume.TabIndex = 118;
            this.txtCurrentCartridgeDropVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCorrectorVolume
            // 
            this.lblCorrectorVolume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCorrectorVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCorrectorVolume.Location = new System.Drawing.Point(15, 66);
            this.lblCorrectorVolume.Name = "lblCorrectorVolume";
            this.lblCorrectorVolume.Size = new System.Drawing.Size(190, 22);
            this.lblCorrectorVolume.TabIndex = 119;
            this.lblCorrectorVolume.Text = "lblCorrectorVolume";
            // 
            // txtCurrentCartridgeValuecorrectorVolume
            // 
            this.txtCurrentCartridgeValuecorrectorVolume.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeValuecorrectorVolume.Location = new System.Drawing.Point(215, 66);
            this.txtCurrentCartridgeValuecorrectorVolume.Name = "txtCurrentCartridgeValuecorrectorVolume";
            this.txtCurrentCartridgeValuecorrectorVolume.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeValuecorrectorVolume.TabIndex = 120;
            this.txtCurrentCartridgeValuecorrectorVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeHeadVoltage
            // 
            this.lblCurrentCartridgeHeadVoltage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeHeadVoltage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeHeadVoltage.Location = new System.Drawing.Point(15, 98);
            this.lblCurrentCartridgeHeadVoltage.Name = "lblCurrentCartridgeHeadVoltage";
            this.lblCurrentCartridgeHeadVoltage.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeHeadVoltage.TabIndex = 121;
            this.lblCurrentCartridgeHeadVoltage.Text = "lblCurrentCartridgeHeadVoltage";
            // 
            // txtCurrentCartridgeHeadVoltage
            // 
            this.txtCurrentCartridgeHeadVoltage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeHeadVoltage.Location = new System.Drawing.Point(215, 98);
            this.txtCurrentCartridgeHeadVoltage.Name = "txtCurrentCartridgeHeadVoltage";
            this.txtCurrentCartridgeHeadVoltage.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeHeadVoltage.TabIndex = 122;
            this.txtCurrentCartridgeHeadVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgePrewarmingPulse
            // 
            this.lblCurrentCartridgePrewarmingPulse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgePrewarmingPulse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgePrewarmingPulse.Location = new System.Drawing.Point(15, 130);
            this.lblCurrentCartridgePrewarmingPulse.Name = "lblCurrentCartridgePrewarmingPulse";
            this.lblCurrentCartridgePrewarmingPulse.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgePrewarmingPulse.TabIndex = 123;
            this.lblCurrentCartridgePrewarmingPulse.Text = "lblCurrentCartridgePrewarmingPulse";
            // 
            // txtCurrentCartridgePrewarmingPulse
            // 
            this.txtCurrentCartridgePrewarmingPulse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgePrewarmingPulse.Location = new System.Drawing.Point(215, 130);
            this.txtCurrentCartridgePrewarmingPulse.Name = "txtCurrentCartridgePrewarmingPulse";
            this.txtCurrentCartridgePrewarmingPulse.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgePrewarmingPulse.TabIndex = 124;
            this.txtCurrentCartridgePrewarmingPulse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgePulseWidth
            // 
            this.lblCurrentCartridgePulseWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgePulseWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgePulseWidth.Location = new System.Drawing.Point(15, 162);
            this.lblCurrentCartridgePulseWidth.Name = "lblCurrentCartridgePulseWidth";
            this.lblCurrentCartridgePulseWidth.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgePulseWidth.TabIndex = 125;
            this.lblCurrentCartridgePulseWidth.Text = "lblCurrentCartridgePulseWidth";
            // 
            // txtCurrentCartridgePulseWidth
            // 
            this.txtCurrentCartridgePulseWidth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgePulseWidth.Location = new System.Drawing.Point(215, 162);
            this.txtCurrentCartridgePulseWidth.Name = "txtCurrentCartridgePulseWidth";
            this.txtCurrentCartridgePulseWidth.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgePulseWidth.TabIndex = 126;
            this.txtCurrentCartridgePulseWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeMaxFrecuency
            // 
            this.lblCurrentCartridgeMaxFrecuency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeMaxFrecuency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeMaxFrecuency.Location = new System.Drawing.Point(15, 194);
            this.lblCurrentCartridgeMaxFrecuency.Name = "lblCurrentCartridgeMaxFrecuency";
            this.lblCurrentCartridgeMaxFrecuency.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeMaxFrecuency.TabIndex = 127;
            this.lblCurrentCartridgeMaxFrecuency.Text = "lblCurrentCartridgeMaxFrecuency";
            // 
            // txtCurrentCartridgeMaxFrecuency
            // 
            this.txtCurrentCartridgeMaxFrecuency.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeMaxFrecuency.Location = new System.Drawing.Point(215, 194);
            this.txtCurrentCartridgeMaxFrecuency.Name = "txtCurrentCartridgeMaxFrecuency";
            this.txtCurrentCartridgeMaxFrecuency.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeMaxFrecuency.TabIndex = 128;
            this.txtCurrentCartridgeMaxFrecuency.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCurrentCartridgeTurOnenergy
            // 
            this.lblCurrentCartridgeTurOnenergy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentCartridgeTurOnenergy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentCartridgeTurOnenergy.Location = new System.Drawing.Point(15, 226);
            this.lblCurrentCartridgeTurOnenergy.Name = "lblCurrentCartridgeTurOnenergy";
            this.lblCurrentCartridgeTurOnenergy.Size = new System.Drawing.Size(190, 22);
            this.lblCurrentCartridgeTurOnenergy.TabIndex = 129;
            this.lblCurrentCartridgeTurOnenergy.Text = "lblCurrentCartridgeTurOnenergy";
            // 
            // txtCurrentCartridgeTurnOnEnergy
            // 
            this.txtCurrentCartridgeTurnOnEnergy.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrentCartridgeTurnOnEnergy.Location = new System.Drawing.Point(215, 226);
            this.txtCurrentCartridgeTurnOnEnergy.Name = "txtCurrentCartridgeTurnOnEnergy";
            this.txtCurrentCartridgeTurnOnEnergy.Size = new System.Drawing.Size(120, 22);
            this.txtCurrentCartridgeTurnOnEnergy.TabIndex = 130;
            this.txtCurrentCartridgeTurnOnEnergy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // picComprobarConexion
            // 
            this.picComprobarConexion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.NOConexionTIJ;
            this.picComprobarConexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarConexion.Location = new System.Drawing.Point(21, 12);
            this.picComprobarConexion.Name = "picComprobarConexion";
            this.picComprobarConexion.Size = new System.Drawing.Size(45, 39);
            this.picComprobarConexion.TabIndex = 131;
            this.picComprobarConexion.TabStop = false;
            // 
            // lblValueName
            // 
            this.lblValueName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblValueName.Location = new System.Drawing.Point(71, 10);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(360, 22);
            this.lblValueName.TabIndex = 132;
            this.lblValueName.Text = "lblValueName";
            // 
            // lblIpAdress
            // 
            this.lblIpAdress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAdress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIpAdress.Location = new System.Drawing.Point(71, 34);
            this.lblIpAdress.Name = "lblIpAdress";
            this.lblIpAdress.Size = new System.Drawing.Size(360, 22);
            this.lblIpAdress.TabIndex = 133;
            this.lblIpAdress.Text = "lblIpAdress";
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVersion.Location = new System.Drawing.Point(460, 22);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(200, 22);
            this.lblVersion.TabIndex = 134;
            this.lblVersion.Text = "lblVersion";
            // 
            // picPensando
            // 
            this.picPensando.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPensando.Location = new System.Drawing.Point(700, 12);
            this.picPensando.Name = "picPensando";
            this.picPensando.Size = new System.Drawing.Size(40, 40);
            this.picPensando.TabIndex = 135;
            this.picPensando.TabStop = false;
            this.picPensando.Visible = false;
            // 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMensaje.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMensaje.Location = new System.Drawing.Point(6, 6);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(180, 56);
            this.lblMensaje.TabIndex = 136;
            this.lblMensaje.Text = "lblMensaje";
            // 
            // pnlExportarAUSB
            // 
            this.pnlExportarAUSB.Controls.Add(this.picUSB);
            this.pnlExportarAUSB.Controls.Add(this.lblUSB);
            this.pnlExportarAUSB.Location = new System.Drawing.Point(190, 3);
            this.pnlExportarAUSB.Name = "pnlExportarAUSB";
            this.pnlExportarAUSB.Size = new System.Drawing.Size(420, 62);
            this.pnlExportarAUSB.TabIndex = 137;
            this.pnlExportarAUSB.Visible = false;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(660, 10);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 138;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(720, 10);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 139;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picUSB
            // 
            this.picUSB.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.usb;
            this.picUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUSB.Location = new System.Drawing.Point(5, 8);
            this.picUSB.Name = "picUSB";
            this.picUSB.Size = new System.Drawing.Size(45, 45);
            this.picUSB.TabIndex = 140;
            this.picUSB.TabStop = false;
            this.picUSB.Click += new System.EventHandler(this.picUSB_Click);
            // 
            // lblUSB
            // 
            this.lblUSB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUSB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblUSB.Location = new System.Drawing.Point(55, 8);
            this.lblUSB.Name = "lblUSB";
            this.lblUSB.Size = new System.Drawing.Size(360, 45);
            this.lblUSB.TabIndex = 141;
            this.lblUSB.Text = "lblUSB";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cargarParametrosCartucho
            // 
            this.cargarParametrosCartucho.WorkerReportsProgress = true;
            this.cargarParametrosCartucho.WorkerSupportsCancellation = true;
            // 
            // frmAdvancedSettingsTJX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(780, 574);
            this.Controls.Add(this.pnlOpcionesAvanzadas);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlCabecera);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvancedSettingsTJX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TJX";
            this.Load += new System.EventHandler(this.frmAdvancedSettingsTJX_Load);
            this.Shown += new System.EventHandler(this.frmAdvancedSettingsTJX_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAdvancedTIJ_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picEncoder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledTTL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnabledPWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrintParametersHightSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpitting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVerCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDHCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFotoCartucho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoCartridge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPensando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUSB)).EndInit();
            this.pnlExportarAUSB.ResumeLayout(false);
            this.pnlParametrosDos.ResumeLayout(false);
            this.pnlParametrosUno.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlConexionHardware.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.pnlLinePrinting.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.pnlLineaLampara.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlLineaVerticalEncoder.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlCurrentCartridge.ResumeLayout(false);
            this.tabCartridgeInfo.ResumeLayout(false);
            this.pnlTabInk.ResumeLayout(false);
            this.tabPrinterInfo.ResumeLayout(false);
            this.pnlPrinterConfig.ResumeLayout(false);
            this.tabPrinterSettings.ResumeLayout(false);
            this.pnlOpcionesHead.ResumeLayout(false);
            this.tabPrintHeadParameters.ResumeLayout(false);
            this.pnlINK.ResumeLayout(false);
            this.tabPrinterParameters.ResumeLayout(false);
            this.ControlTab.ResumeLayout(false);
            this.pnlDown.ResumeLayout(false);
            this.pnlOpcionesAvanzadas.ResumeLayout(false);
            this.pnlCabecera.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
