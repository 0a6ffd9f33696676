/*
 * Shows and edits the advanced settings of a TJX inkjet printer held in a Printer object. Both
 * constructors fill the tab colours, combo lists, translated text and initial values. The first
 * constructor, given a printer, pings its IP and asks its version over port 9900. If the printer
 * answers, it calls cargarRedDeLaMaquina; if not, it blanks and disables the info and network
 * fields. The second constructor takes the connection state and a message from the caller. On
 * Load, the ink-type combo is chosen by matching the printer's four firing values against three
 * fixed profiles, and the tab headers are owner-drawn from TabColors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
	using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
	public partial class frmAdvancedSettingsTJX : Form
	{
		public bool cerradoPorConexion;

		private ctrlPrincipal ctrl;

		public Printer pPrinter;

		public double pTijBaseTimeMode;

		public double pTijBasetimeSpeedBaseTime;

		public double pTijBasetimeWheel_length;

		public double pTijBasetimeWheel_pulses;

		public double pTijCellCell;

		public double pTijCellPeriod;

		public double pTijCellDistance;

		public double pTijLampEnabled;

		public int pTijLampDistance;

		public int pTijLampOffset;

		public double pTijLampPWM;

		public double pTijPrintDirection;

		public double pTijPrintDelayLeft;

		public double pTijPrintDelayRight;

		public double pTijPrint300dpi;

		public double pTijPrintHs;

		public double pTijFiringWarming;

		public double pTijFiringPrewarming;

		public double pTijFiringPulsewidth;

		public double pTijFiringVoltage;

		public double pTijFiringFrequency;

		public double pTijFiringSpitting;

		public bool cargadoSerial { get; set; }

		public bool cargadoCartucho { get; set; }

		public bool SalirYGuardar { get; set; }

		public bool SalirEImprimir { get; set; }

		public MonthCalendar calendario;

		private bool YaCargadoUnaVez;

		/// <summary>
		/// Set by the first constructor when it is given a printer, and read by Load to decide
		/// whether to call cargarFechasYHoras. The second constructor never assigns it, so there it
		/// keeps its default of false.
		/// </summary>
		public bool estaEnchufada;

		public string valorIpImpresoraCargada;

		public string ipOriginal;

		public string sw;

		public string hw;

		public string fw;

		/// <summary>
		/// Minor version number, parsed by llenarChanel. It is reset to 0 at the start of each call
		/// and stays 0 when the printer cannot be reached.
		/// </summary>
		public int rev;

		/// <summary>
		/// Major version number, parsed by llenarChanel from the text before the first dot, for
		/// example 2 for "2.15".
		/// </summary>
		public int ver;

		private IContainer components;

		private PictureBox picComprobarConexion;

		private Panel pnlCabecera;

		private Panel pnlOpcionesAvanzadas;

		private Panel pnlDown;

		internal PictureBox picAccept;

		internal PictureBox picCancel;

		private PictureBox picInfoCartridge;

		private Label lblNoLecturaDeParametrosTIJ;

		private Label lblValueName;

		private Label lblIpAdress;

		private TabControl ControlTab;

		private TabPage tabPrinterParameters;

		private Panel pnlINK;

		private Panel pnlLineaVerticalEncoder;

		private Label lblEncoderYesoNo;

		private PictureBox picEncoder;

		private Panel panel5;

		private Label lblEncoderTitle;

		private TextBoxCustomize txtBasetimeWheellength;

		private Label lblBasetimeSetupWheelLength;

		private TextBoxCustomize txtBasetimeWheelPulses;

		private Label lblBasetimeSetupWheelPulses;

		private ComboBoxCustomize cmbPrintHeadSetupCellMode;

		private Label lblPrintHeadSetupCellmode;

		private Label lblTituloSensor;

		private TabPage tabPrintHeadParameters;

		private Panel pnlOpcionesHead;

		private Panel pnlLinePrinting;

		private PictureBox picPrintParametersHightSpeed;

		private ComboBoxCustomize cmbPrintParameters300dpi;

		private Label lblPrintParametersHighSpeed;

		private Label lblPrintParameters300dpi;

		private Label lblTituloPrinting;

		private TabPage tabPrinterInfo;

		private Panel pnlTabInk;

		private Panel pnlConexionHardware;

		private Label lblConectionRead;

		private NewProgressBar prgBarConectandoSerial;

		private Label lblInfoFirmwareVersion;

		private TextBoxCustomize txtInfoFirmwareVersion;

		private TextBoxCustomize txtInfoHardwareVersion;

		private Label lblInfoHardwareVersionPrinter;

		private TextBoxCustomize txtInfoWarming;

		private Label lblInfoWarming;

		private Panel panel7;

		private Label lblPriunterInfotitle;

		private TextBoxCustomize txtInfoMaxFrecuency;

		private TextBoxCustomize txtInfoFiringVoltage;

		private TextBoxCustomize txtInfoPrewarmingPulse;

		private Label lblInfoMaxFrecuency;

		private Label lblInfoFiringVoltage;

		private Label lblInfoPrewarmingPulse;

		private TextBoxCustomize txtInfoPulseWidth;

		private Label lblInfoPulseWidth;

		private TabPage tabCartridgeInfo;

		private Panel pnlCurrentCartridge;

		private NewProgressBar prgBarCurrentCartridge;

		private PictureBox picFotoCartucho;

		private Label lblCurrentCartridgePulseWidth;

		private Label lblCorrectorVolume;

		private Label lblInkVolume;

		private Label lblCurrentCartridgeMaxFrecuency;

		private Label lblCurrentCartridgeInkType;

		private Label lblCurrentCartridgePrewarmingPulse;

		private Label lblCurrentCartridgeSerialNumber;

		private Label lblCurrentCartridgeHeadVoltage;

		private Label lblCurrentCartridgeTurOnenergy;

		private Label lblCurrentCartridgeDropVolume;

		private Label lblCurrentCartridgeInkColor;

		private Label lblCurrentCartridgeInkLevel;

		private Label lblCurrentCartridgeProductionBatch;

		private Label lblCurrentCartridgeExpiryDate;

		private Label lblCurrentCartridgeFillDate;

		private Label lblCurrentCartridgeManufactureCode;

		private Panel panel1;

		private Label lblCurrentCartridgeTitle;

		private Panel pnlParametrosUno;

		private TextBoxCustomize txtCurrentCartridgeProductionBatch;

		private TextBoxCustomize txtCurrentCartridgeManufactureCode;

		private TextBoxCustomize txtCurrentCartridgeFillDate;

		private TextBoxCustomize txtCurrentCartridgeExpiryDate;

		private Label lblCurrentCartridgePorcientoDeNivelTinta;

		private TextBoxCustomize txtCurrentCartridgeSerialNumber;

		private TextBoxCustomize txtCurrentCartridgeInkType;

		private TextBoxCustomize txtCurrentCartridgeInkcolor;

		private NewProgressBar prgBarCurrentCartridgeInkLevel;

		private Panel pnlParametrosDos;

		private TextBoxCustomize txtValueInkValume;

		private TextBoxCustomize txtCurrentCartridgePulseWidth;

		private TextBoxCustomize txtCurrentCartridgeDropVolume;

		private TextBoxCustomize txtCurrentCartridgeValuecorrectorVolume;

		private TextBoxCustomize txtCurrentCartridgeHeadVoltage;

		private TextBoxCustomize txtCurrentCartridgeMaxFrecuency;

		private TextBoxCustomize txtCurrentCartridgePrewarmingPulse;

		private TextBoxCustomize txtCurrentCartridgeTurnOnEnergy;

		private TabPage tabPrinterSettings;

		private Panel pnlPrinterConfig;

		private Label lblIpAddress;

		private TextBox txtIP;

		private Panel panel6;

		private Label lblTitleIPAddress;

		private Label lblHora;

		private Label lblFecha;

		private PictureBox picTime;

		private TextBox txtTime;

		private PictureBox picVerCalendar;

		private TextBox txtFecha;

		private Panel panel3;

		private Label lblTitlePrinterconfigTimeOfMachine;

		private Timer timer;

		private Label lblGateway;

		private TextBox txtGateway;

		private Label lblMask;

		private TextBox txtMask;

		private Panel panel2;

		private Label lblTipoValue;

		private TextBoxCustomize txtValueDistancePeriod;

		private PictureBox picDHCP;

		private Label lblDHCP;

		private ComboBoxCustomize cmbInkType;

		private Label lblInkType;

		private Panel panel4;

		private Label lblMensaje;

		private PictureBox picSpitting;

		private Label lblActiveSpitting;

		private Panel panel9;

		private Label lblSpitting;

		private Label lblMensajeSpitting;

		private PictureBox pictureBox1;

		private Panel pnlExportarAUSB;

		private Label lblUSB;

		private PictureBox picUSB;

		private Label lblDelayFromStarttoStart;

		private Label lblVersion;

		private PictureBox picPensando;

		private Label lblPWMEnabled;

		private Panel panel10;

		private Label lblTitlePWM;

		private PictureBox picEnabledPWM;

		private Panel pnlLineaLampara;

		private TextBoxCustomize txtTTLOffset;

		private Label lblTTLOffset;

		private TextBoxCustomize txtTTLDistance;

		private Label lblTTLDistance;

		private Panel panel8;

		private PictureBox picEnabledTTL;

		private Label lblTTLEnabled;

		private Label lblTitleTTL;

		/// <summary>
		/// Header colour for each tab page, written by SetTabHeader and looked up by
		/// TabControl_DrawItem each time a header is painted.
		/// </summary>
		public Dictionary<TabPage, Color> TabColors = new Dictionary<TabPage, Color>();

		public Dictionary<string, string> dicRed = new Dictionary<string, string>();

		/// <summary>
		/// This starts true, so Load of the first constructor runs the cartridge type check whenever
		/// it is given a printer.
		/// </summary>
		public bool conectada = true;

		/// <summary>
		/// Holds the first character of the printer's version string, for example "2" for "2.15".
		/// </summary>
		public string versionTJX = string.Empty;

		/// <summary>
		/// Holds the full version with its revision, for example "2.15". For a one-character
		/// version such as "3" with updater version "07", it becomes "3.07".
		/// </summary>
		public string versionTJXYRevsion = string.Empty;

		public bool cargando = true;

		/// <summary>
		/// Filled on Load with four cartridge pictures in the same order as the cmbInkType entries:
		/// water, solvent, UVI, then unidentified.
		/// </summary>
		private ImageList listImages = new ImageList();

		/// <summary>
		/// The combos are filled before llenarChanel and before ComprobarTipoCartucho can set an
		/// index. With a printer, the connection check picks one of two paths: if connected, it
		/// returns right after cargarRedDeLaMaquina; if not, it runs maquinaNoEnchufada and then
		/// inhabilitarTodo. With a null printer neither path runs and estaEnchufada stays false.
		/// </summary>
		public frmAdvancedSettingsTJX(ctrlPrincipal ctrl, Printer pPrinter, bool imprimir = false)
		{
			InitializeComponent();
			this.ctrl = ctrl;
			lblMensaje.Text = "";
			// Lets the form receive key events before the focused control does.
			KeyPreview = true;
			this.pPrinter = pPrinter;
			ConfigurarTabs();
			LlenarCombos();
			llenarChanel();
			ConfigurarIdiomas();
			llenarValoresIniciales();
			if (this.pPrinter != null)
			{
				estaEnchufada = VerSiLaMaquinaEstaEnchufada();
				if (estaEnchufada)
				{
					cargarRedDeLaMaquina();
					return;
				}
				maquinaNoEnchufada();
				inhabilitarTodo();
			}
		}

		/// <summary>
		/// Used when the caller already knows whether the printer is connected; the printer comes
		/// from ctrl.machine. inhabilitarTodo runs first, before the tabs and combos are filled.
		/// Because this constructor never sets estaEnchufada, Load will not load dates and times,
		/// but it still checks the ink type when conectada is true.
		/// </summary>
		public frmAdvancedSettingsTJX(ctrlPrincipal ctrl, bool conectada, string mensaje)
		{
			InitializeComponent();
			this.ctrl = ctrl;
			this.conectada = conectada;
			lblMensaje.Text = mensaje;
			inhabilitarTodo();
			KeyPreview = true;
			pPrinter = ctrl.machine;
			llenarChanel();
			ConfigurarTabs();
			LlenarCombos();
			ConfigurarIdiomas();
			llenarValoresIniciales();
			// When not connected, the timer is stopped and the version label shows a placeholder
			// instead of a version.
			if (!conectada)
			{
				timer.Stop();
				lblVersion.Text = "V.----";
			}
		}

		/// <summary>
		/// Sets ver, rev, versionTJX and versionTJXYRevsion from the printer's reply, then refills
		/// the 300 dpi combo with five modes. For example, pVersion "2.15" gives versionTJX "2",
		/// ver 2, rev 15 and versionTJXYRevsion "2.15".
		/// </summary>
		public void llenarChanel()
		{
			try
			{
				// Ping timeout, in milliseconds.
				int value = 500;
				ver = 0;
				rev = 0;
				// With no printer, or an IP that is not an address, there is nothing to ping or ask
				// its version; ver and rev stay 0.
				System.Net.IPAddress address;
				if (pPrinter != null && System.Net.IPAddress.TryParse(pPrinter.PRINTER_IP, out address))
				{
					System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
					System.Net.NetworkInformation.PingReply pingReply = ping.Send(address, value);
					TJXControl tJXControl_ = new TJXControl(pPrinter.PRINTER_IP, 9900, "");
					string pVersion;
					string pRevision;
					string pUpdater_Version;
					// The version is read only when the ping succeeds and the query returns 0. Any
					// other result leaves the version fields as they were reset above.
					if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success && tJXControl_.instancia.getVersionDeLaMaquina(pPrinter.PRINTER_IP, out pVersion, out pRevision, out pUpdater_Version, true) == 0)
					{
						versionTJX = pVersion.ToCharArray()[0].ToString();
						ver = Convert.ToInt16(pVersion.ToString().Split('.')[0].ToString());
						// When the version has more than one character, rev comes from the part
						// after the dot. A one-character version takes rev from the updater
						// version instead, so "3" with "07" gives rev 7.
						if (pVersion.Length > 1)
						{
							rev = Convert.ToInt16(pVersion.ToString().Split('.')[1].ToString());
							versionTJXYRevsion = pVersion.ToString();
						}
						else
						{
							rev = Convert.ToInt16(pUpdater_Version);
							versionTJXYRevsion = pVersion.ToString() + "." + pUpdater_Version.ToString();
						}
					}
				}
			}
			catch
			{
			}
			// These items are added after the try. An exception reading the version (a ping
			// error, a version that does not convert) is swallowed and still leaves this list full.
			cmbPrintParameters300dpi.Items.Clear();
			cmbPrintParameters300dpi.Items.Add("A 300 dpi");
			cmbPrintParameters300dpi.Items.Add("B 300 dpi");
			cmbPrintParameters300dpi.Items.Add(ctrl.Traductor("Frm_A_B_Alternating_300_dpi"));
			cmbPrintParameters300dpi.Items.Add(ctrl.Traductor("Frm_A_B_Always_300_dpi") + " (Encoder)");
			cmbPrintParameters300dpi.Items.Add(ctrl.Traductor("Frm_A_B_600_dpi") + " (Encoder)");
		}

		/// <summary>
		/// Disables only the printer configuration panel and the current cartridge panel. The ink,
		/// head and ink-tab panels are set enabled, the accept button and USB export panel are
		/// shown, and the cartridge info icon, the no-read label and the serial progress bar are
		/// hidden.
		/// </summary>
		public void inhabilitarTodo()
		{
			pnlINK.Enabled = true;
			pnlOpcionesHead.Enabled = true;
			pnlPrinterConfig.Enabled = false;
			pnlTabInk.Enabled = true;
			pnlCurrentCartridge.Enabled = false;
			picAccept.Visible = true;
			picInfoCartridge.Visible = false;
			lblNoLecturaDeParametrosTIJ.Visible = false;
			prgBarConectandoSerial.Visible = false;
			pnlExportarAUSB.Visible = true;
			lblUSB.Text = ctrl.Traductor("Frm_Msg_Export_Configuration_TJX_To_USB");
		}

		/// <summary>
		/// The four pictures are added every time Load runs, whatever the connection state.
		/// </summary>
		private void frmAdvancedSettingsTJX_Load(object sender, EventArgs e)
		{
			if (conectada && pPrinter != null)
			{
				if (estaEnchufada)
				{
					cargarFechasYHoras();
				}
				// The ink type is worked out whenever conectada is true and there is a printer, even
				// if the ping failed, using the firing values already held in pPrinter.
				ComprobarTipoCartucho();
			}
			listImages.Images.Add(Resources.cartuchoTJXAgua);
			listImages.Images.Add(Resources.cartuchoTJXSolvente);
			listImages.Images.Add(Resources.cartuchoTJXUVI);
			listImages.Images.Add(Resources.cartuchoTIJNoIdentificado);
		}

		/// <summary>
		/// Matches the water-based profile: warming 5000, pulse warming 500, voltage 11000 and
		/// pulse width 1900. The values are compared as their ToString text, and all four must
		/// match.
		/// </summary>
		private bool EsAgua()
		{
			string warming = pPrinter.tijFiring.warming.ToString();
			string pulseWarming = pPrinter.tijFiring.pulsewarming.ToString();
			string voltage = pPrinter.tijFiring.voltage.ToString();
			string pulseWidth = pPrinter.tijFiring.pulsewidth.ToString();
			if (warming.Equals("5000") && pulseWarming.Equals("500") && voltage.Equals("11000") && pulseWidth.Equals("1900"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same test as EsAgua, but for voltage 9600 and pulse width 1600.
		/// </summary>
		private bool EsSolvente()
		{
			string warming = pPrinter.tijFiring.warming.ToString();
			string pulseWarming = pPrinter.tijFiring.pulsewarming.ToString();
			string voltage = pPrinter.tijFiring.voltage.ToString();
			string pulseWidth = pPrinter.tijFiring.pulsewidth.ToString();
			if (warming.Equals("5000") && pulseWarming.Equals("500") && voltage.Equals("9600") && pulseWidth.Equals("1600"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same test as EsAgua, but for voltage 10000 and pulse width 1700.
		/// </summary>
		private bool EsUvi()
		{
			string warming = pPrinter.tijFiring.warming.ToString();
			string pulseWarming = pPrinter.tijFiring.pulsewarming.ToString();
			string voltage = pPrinter.tijFiring.voltage.ToString();
			string pulseWidth = pPrinter.tijFiring.pulsewidth.ToString();
			if (warming.Equals("5000") && pulseWarming.Equals("500") && voltage.Equals("10000") && pulseWidth.Equals("1700"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The three profiles differ in voltage, so at most one can match and the order of the
		/// checks does not change the result. Any other combination selects index 3, the fourth
		/// entry added by LlenarCombos. For example, warming 5000, pulse warming 500, voltage 10000
		/// and pulse width 1700 selects index 2. cmbInkType must already hold four items, which
		/// both constructors ensure before Load.
		/// </summary>
		private void ComprobarTipoCartucho()
		{
			if (EsAgua())
			{
				cmbInkType.SelectedIndex = 0;
			}
			else if (EsSolvente())
			{
				cmbInkType.SelectedIndex = 1;
			}
			else if (EsUvi())
			{
				cmbInkType.SelectedIndex = 2;
			}
			else
			{
				cmbInkType.SelectedIndex = 3;
			}
		}

		/// <summary>
		/// Runs when the printer did not answer. It first calls
		/// verValoresFirmwareHardwareYSerial(true), then marks the serial as loaded and hides the
		/// read label and progress bar, with the bar left at 100. The info, date, time and network
		/// fields are filled with "-" and disabled. The encoder, wheel, distance and cell-mode
		/// controls also get "-" but stay enabled, and the time and calendar pictures stay visible.
		/// </summary>
		private void maquinaNoEnchufada()
		{
			verValoresFirmwareHardwareYSerial(true);
			cargadoSerial = true;
			lblConectionRead.Visible = false;
			prgBarConectandoSerial.Visible = false;
			prgBarConectandoSerial.Value = 100;
			pnlConexionHardware.Visible = true;
			txtInfoFirmwareVersion.Text = "-";
			txtInfoHardwareVersion.Text = "-";
			txtInfoWarming.Text = "-";
			txtInfoPrewarmingPulse.Text = "-";
			txtInfoPulseWidth.Text = "-";
			txtInfoFiringVoltage.Text = "-";
			txtInfoMaxFrecuency.Text = "-";
			txtInfoFirmwareVersion.Enabled = false;
			txtInfoHardwareVersion.Enabled = false;
			txtInfoWarming.Enabled = false;
			txtInfoPrewarmingPulse.Enabled = false;
			txtInfoPulseWidth.Enabled = false;
			txtInfoFiringVoltage.Enabled = false;
			txtInfoMaxFrecuency.Enabled = false;
			txtFecha.Text = "-";
			txtTime.Text = "-";
			txtIP.Text = "-";
			txtGateway.Text = "-";
			txtMask.Text = "-";
			txtFecha.Enabled = false;
			txtTime.Enabled = false;
			txtIP.Enabled = false;
			txtGateway.Enabled = false;
			txtMask.Enabled = false;
			cmbPrintParameters300dpi.Enabled = true;
			picEncoder.Enabled = true;
			txtBasetimeWheelPulses.Text = "-";
			txtBasetimeWheellength.Text = "-";
			txtValueDistancePeriod.Text = "-";
			txtBasetimeWheelPulses.Enabled = true;
			txtBasetimeWheellength.Enabled = true;
			txtValueDistancePeriod.Enabled = true;
			cmbPrintHeadSetupCellMode.Enabled = true;
			picTime.Visible = true;
			picVerCalendar.Visible = true;
		}

		/// <summary>
		/// Called only by the first constructor, and only with a non-null pPrinter. On success it
		/// also shows the connected icon and calls ctrl.CargarValoresConfigini(null) and then
		/// llenarValoresIniciales a second time. It writes the version label, for example "V.-2.15
		/// Fw.07". Both failure paths clear the label and show the not-connected icon.
		/// </summary>
		private bool VerSiLaMaquinaEstaEnchufada()
		{
			int value = 500;
			System.Net.IPAddress address;
			System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
			System.Net.NetworkInformation.PingReply pingReply = System.Net.IPAddress.TryParse(pPrinter.PRINTER_IP, out address) ? ping.Send(address, value) : null;
			TJXControl tJXControl_ = new TJXControl(pPrinter.PRINTER_IP, 9900, "");
			// Connected means the ping answers within 500 ms and the version query on port 9900
			// returns 0. A PRINTER_IP that is not an address is not pinged and counts as not
			// connected.
			if (pingReply != null && pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
			{
				string pVersion;
				string pRevision;
				string pUpdater_Version;
				if (tJXControl_.instancia.getVersionDeLaMaquina(pPrinter.PRINTER_IP, out pVersion, out pRevision, out pUpdater_Version, true) == 0)
				{
					picComprobarConexion.BackgroundImage = Resources.SIConexionTIJ;
					ctrl.CargarValoresConfigini(null);
					llenarValoresIniciales();
					lblVersion.Text = "V.-" + pVersion.ToString() + " Fw." + pUpdater_Version.ToString();
					return true;
				}
				lblVersion.Text = string.Empty;
				picComprobarConexion.BackgroundImage = Resources.NOConexionTIJ;
				return false;
			}
			lblVersion.Text = string.Empty;
			picComprobarConexion.BackgroundImage = Resources.NOConexionTIJ;
			return false;
		}

		/// <summary>
		/// Gives the first four tab pages the same light grey. The tab control must have at least
		/// four pages, or the indexer throws.
		/// </summary>
		private void ConfigurarTabs()
		{
			SetTabHeader(ControlTab.TabPages[0], Color.FromArgb(216, 216, 216));
			SetTabHeader(ControlTab.TabPages[1], Color.FromArgb(216, 216, 216));
			SetTabHeader(ControlTab.TabPages[2], Color.FromArgb(216, 216, 216));
			SetTabHeader(ControlTab.TabPages[3], Color.FromArgb(216, 216, 216));
		}

		/// <summary>
		/// Assigning by key replaces any colour the page already has instead of adding a second
		/// entry. Invalidate makes the tab control repaint so the new colour shows.
		/// </summary>
		private void SetTabHeader(TabPage page, Color color)
		{
			TabColors[page] = color;
			ControlTab.Invalidate();
		}

		/// <summary>
		/// Paints one tab header: it fills the header with the page's colour, then centres the text
		/// using its measured size. For example, bounds 100 px wide at left 10 with text 60 px wide
		/// put the text at x = 30, and the text is then nudged 1 px down. The border is drawn in
		/// dark grey, moved down 1 px and shrunk by 1 px at both top and bottom.
		/// </summary>
		private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The brush is disposed when the using block ends, once for every header painted.
			using (Brush brush = new SolidBrush(TabColors[ControlTab.TabPages[e.Index]]))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
				SizeF sizeF = e.Graphics.MeasureString(ControlTab.TabPages[e.Index].Text, e.Font);
				e.Graphics.DrawString(ControlTab.TabPages[e.Index].Text, e.Font, Brushes.Black, e.Bounds.Left + (e.Bounds.Width - sizeF.Width) / 2f, e.Bounds.Top + (e.Bounds.Height - sizeF.Height) / 2f + 1f);
				Rectangle bounds = e.Bounds;
				bounds.Offset(0, 1);
				bounds.Inflate(0, -1);
				e.Graphics.DrawRectangle(Pens.DarkGray, bounds);
				e.DrawFocusRectangle();
			}
		}

		/// <summary>
		/// Cell mode is cleared and given three translated entries. Ink type gets four entries, in
		/// the order of the indices 0 to 3 that ComprobarTipoCartucho selects.
		/// </summary>
		private void LlenarCombos()
		{
			cmbPrintHeadSetupCellMode.Items.Clear();
			cmbPrintHeadSetupCellMode.Items.Add(ctrl.Traductor("Frm_TIJ_Input_Cell"));
			cmbPrintHeadSetupCellMode.Items.Add(ctrl.Traductor("Frm_TIJ_Continuous"));
			cmbPrintHeadSetupCellMode.Items.Add(ctrl.Traductor("Frm_TIJ_Continuous_distance"));
			cmbInkType.Items.Add(ctrl.Traductor("Frm_water_base_cartridge"));
			cmbInkType.Items.Add(ctrl.Traductor("Frm_solvent_based_cartridge"));
			cmbInkType.Items.Add(ctrl.Traductor("Frm_UVI_based_cartridge"));
			cmbInkType.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula"));
		}
	}
}
