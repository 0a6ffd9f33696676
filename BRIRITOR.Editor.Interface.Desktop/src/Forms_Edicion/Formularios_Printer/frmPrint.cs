/*
 * Saves the current canvas as a format file and pushes it to a networked label printer, then can
 * activate its configuration and start a print. The constructor loads the four step switches from
 * ctrl.machine into picture-box Tags and fills the printer combo. Choosing a printer probes its
 * firmware and heads over the printer command channel and FTP, which fills the head combo and
 * decides whether Accept is shown. picAccept_Click saves the format and calls
 * aceptarFormularioFormatosAplink, and reports success only when that call returns true and sets
 * enviado. That method branches on firmware: version 1 uploads the configuration, format, fonts
 * and images file by file over FTP, while version 2 uploads fonts and hands the format to a
 * converter, and each step is wrapped in an Iniciar/Finalizar pair that shows its progress bar and
 * then its tick.
 */
using Microsoft.Win32;
using Rebex.Net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Text;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
	using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
	/// <summary>
	/// Print dialog that picks a printer and head, then runs up to four switchable steps: send the
	/// configuration, send the format, send fonts and images, and activate and print. Each step has
	/// its own progress bar and tick.
	/// </summary>
	public class frmPrint : Form
	{
		/// <summary>
		/// Receives the exception text from the catch blocks that log, together with the declaring
		/// type and method name.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

		/// <summary>
		/// Shared controller. It supplies translations, encoding and file saving, and its machine
		/// object holds the four step settings that the switches read and write.
		/// </summary>
		private ctrlPrincipal ctrl;

		/// <summary>
		/// Source for both the printer combo and BuscarImpresoraPorNombre. CargarImpresoras copes
		/// with null, but the lookups assume a list exists, which holds because they only run once
		/// the combo has items.
		/// </summary>
		private PrinterList listaImpresoras;

		/// <summary>
		/// Format name as given by the caller. picAccept_Click appends ".ubf" when there is no
		/// extension, and the firmware 1 upload rewrites it to a full path under
		/// C:/BRIRITOR/FORMAT, so later status messages show the rooted path.
		/// </summary>
		private string fileName;

		/// <summary>
		/// Mirrors the selected head index, kept in step by cmbHeads_SelectedIndexChanged.
		/// </summary>
		private int pHead;

		/// <summary>
		/// Canvas format passed through to ctrl.GuardarUbf each time the format is saved.
		/// </summary>
		private string formatoDelCanvas;

		/// <summary>
		/// Set by any switch click, including the constructor's double clicks. picAccept_Click
		/// reads it to decide whether to call ctrl.GuardarImpresora before sending.
		/// </summary>
		private bool guardarImpresora;

		/// <summary>
		/// Passed to ctrl.GuardarUbf unchanged on both saves.
		/// </summary>
		private bool guardarConfiguracionFormato;

		private IContainer components;

		internal Label lblSelectPrinterTitle;

		internal Label lblSteps;

		internal Label lblIPAddress;

		internal Label lblPrinterModel;

		internal Label lblIPAdress;

		internal Label lblPrinterType;

		internal Label lblselectedPrinter;

		internal ComboBoxCustomize cmbPrinter;

		/// <summary>
		/// Step switches. The Tag holds the lowercase string "true" or "false", and the Image shows
		/// switch_ok or switch_x. chkButon_Click flips both and writes the matching ctrl.machine
		/// setting, so all three must change together.
		/// </summary>
		internal PictureBox picIMPR;

		/// <summary>
		/// Activate-configuration switch. It only affects the activation commands inside the print
		/// block, never whether the .ubc file is uploaded.
		/// </summary>
		internal PictureBox picCFG;

		internal PictureBox picFORMAT;

		internal Label lblPrintFormat;

		internal Label lblSendConfiguration;

		internal Label lblSendFormat;

		internal PictureBox picCancel;

		internal PictureBox picAccept;

		/// <summary>
		/// Fonts switch. On firmware 1 it gates only the font loop, and images are uploaded
		/// regardless.
		/// </summary>
		internal PictureBox picFONTSIMAGES;

		internal Label lblSendFonts;

		private Panel panel3;

		private Panel panel2;

		private Panel panel1;

		internal ComboBoxCustomize cmbHeads;

		internal Label lblHeads;

		/// <summary>
		/// Per-step ticks, made visible by the matching Finalizar method. Once shown they stay
		/// visible, because nothing hides them again.
		/// </summary>
		internal PictureBox picOkPrintFormats;

		internal PictureBox picOkSendFonts;

		internal PictureBox picOkSendFormat;

		internal PictureBox picOkSendconfiguration;

		/// <summary>
		/// Per-step bars. Each Iniciar method shows its bar at 0, and the matching Finalizar method
		/// sets it to 100 and hides it again.
		/// </summary>
		private NewProgressBar progressBarPrintFormat;

		private NewProgressBar progressBarSendImageAndFonts;

		private NewProgressBar progressBarSendFormats;

		private NewProgressBar progressBarSendConfiguracion;

		/// <summary>
		/// Overall bar. On the firmware 1 path it is set to 25 after the configuration, 50 after
		/// the format and 100 after fonts or printing, and picAccept_Click sets it to 100 once the
		/// send returns.
		/// </summary>
		private NewProgressBar prgBar;

		/// <summary>
		/// Status line for the upload in progress. It is made visible before the version probe and
		/// hidden again by picAccept_Click.
		/// </summary>
		private Label lblMensajes;

		/// <summary>
		/// Vertical notice along the left edge. Its designer text is cleared by
		/// ConfigurarIdiomasDeLaPantalla, and frmPrint_Shown decides whether it is visible.
		/// </summary>
		private VerticalLabel lblVerticalEnvioComoImagen;

		public frmPrint(ctrlPrincipal control, PrinterList listaImpresoras, string formatName, string formatoDelCanvas, bool guardarConfiguracionFormato)
		{
			this.InitializeComponent();
			this.ctrl = control;
            // A wait window stays up for the whole constructor, which includes the network head
            // probe that CargarImpresoras triggers through the combo selection. It is closed at
            // the end of the constructor.
            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess procesoLargo
                = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "","");
			this.guardarConfiguracionFormato = guardarConfiguracionFormato;
			this.listaImpresoras = listaImpresoras;
			this.formatoDelCanvas = formatoDelCanvas;
			this.fileName = formatName;
			this.ConfigurarIdiomasDeLaPantalla();
			this.CargarImpresoras();
			// This call runs before the all-off fallback below. Any switch values that fallback
			// turns on are saved again only if picAccept_Click later finds guardarImpresora set.
			this.ctrl.GuardarImpresora();
			// If all four steps are off, the dialog would have nothing to do and Accept would stay
			// hidden, so sending the format, sending fonts and printing are switched back on. Line
			// activation stays off.
			if (!Convert.ToBoolean(this.ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS) && !Convert.ToBoolean(this.ctrl.machine.PRINT_SETTINGS_SEND_FORMAT) && !Convert.ToBoolean(this.ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT) && !Convert.ToBoolean(this.ctrl.machine.PRINT_SETTINGS_SEND_FONTS))
			{
				this.ctrl.machine.PRINT_SETTINGS_SEND_FORMAT = true;
				this.ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = true;
				this.ctrl.machine.PRINT_SETTINGS_SEND_FONTS = true;
			}
			// Tags hold lowercase "true"/"false" strings because every later check compares
			// against "true"; bool.ToString() gives "True", and without ToLower no step would ever
			// run.
			this.picCFG.Tag = this.ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS.ToString().ToLower();
			this.picFORMAT.Tag = this.ctrl.machine.PRINT_SETTINGS_SEND_FORMAT.ToString().ToLower();
			this.picIMPR.Tag = this.ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT.ToString().ToLower();
			this.picFONTSIMAGES.Tag = this.ctrl.machine.PRINT_SETTINGS_SEND_FONTS.ToString().ToLower();
			if (this.ctrl.machine.PMAQUINA.NAME.StartsWith("MRX") || this.ctrl.machine.PMAQUINA.NAME.StartsWith("UVX"))
			{
				// Each switch is clicked twice, so every Tag ends as it started. The two clicks
				// redraw each image to match its Tag, write the same values back to ctrl.machine,
				// set guardarImpresora and recompute picAccept. The designer images may not match
				// Tags loaded from settings, and this pass brings them into line.
				this.chkButon_Click(this.picFONTSIMAGES, new EventArgs());
				this.chkButon_Click(this.picCFG, new EventArgs());
				this.chkButon_Click(this.picFONTSIMAGES, new EventArgs());
				this.chkButon_Click(this.picCFG, new EventArgs());
			}
			// This check runs after CargarImpresoras, so it overrides whatever visibility the
			// selection handler chose. No connected printer, or no printer in the combo, means
			// Accept stays hidden even when heads were found.
			if (this.ctrl.impresoraConectada() < 0 || this.cmbPrinter.SelectedItem == null)
			{
				this.picAccept.Visible = false;
			}
			else
			{
				this.picAccept.Visible = true;
			}
			// TopMost keeps the dialog above the editor while the message windows it opens come
			// and go.
			this.BringToFront();
			this.TopMost = true;
			this.CenterToScreen();
			procesoLargo.Close();
		}

		/// <summary>
		/// Fills every caption from ctrl.Traductor keys, so the English designer texts are replaced
		/// before the dialog is shown.
		/// </summary>
		private void ConfigurarIdiomasDeLaPantalla()
		{
			this.Text = this.ctrl.Traductor("Frm_Print_Tit_Print");
			this.lblselectedPrinter.Text = this.ctrl.Traductor("Frm_Print_Select_Printer");
			this.lblPrinterType.Text = this.ctrl.Traductor("Frm_Print_Printer_type");
			this.lblIPAdress.Text = this.ctrl.Traductor("Frm_Print_IP_Address");
			this.lblSendFormat.Text = this.ctrl.Traductor("Frm_Print_Send_Format");
			this.lblSteps.Text = this.ctrl.Traductor("Frm_Print_Steps");
			this.lblSendFonts.Text = this.ctrl.Traductor("Frm_Print_Send_Fonts");
			this.lblSendConfiguration.Text = this.ctrl.Traductor("Frm_Print_Set_Configuration");
			this.lblPrintFormat.Text = this.ctrl.Traductor("Frm_Print_Print_Format");
			this.lblSelectPrinterTitle.Text = this.ctrl.Traductor("Frm_Print_Tit_Print");
			this.lblHeads.Text = this.ctrl.Traductor("Frm_Print_Select_Printhead");
			// Cleared here, so the designer's fixed text never appears.
			this.lblVerticalEnvioComoImagen.Text = string.Empty;
		}

		private void CargarImpresoras()
		{
			// A null or empty list adds nothing. The combo then stays empty, no selection event
			// fires, and the constructor's check keeps Accept hidden.
			if (this.listaImpresoras != null && this.listaImpresoras.listPrinters.Count > 0)
			{
				for (int i = 0; i < this.listaImpresoras.listPrinters.Count; i++)
				{
					// Only FUTURE printers are offered in the combo.
					if (this.listaImpresoras.listPrinters[i].PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
					{
						this.cmbPrinter.Items.Add(this.listaImpresoras.listPrinters[i].PRINTER_NAME);
					}
				}
			}
			if (this.cmbPrinter.Items.Count > 0)
			{
				// Setting the index raises ddlPrinter_SelectedIndexChanged, so the heads are
				// probed while the dialog is still being built. A saved printer missing from the
				// list gives index -1, nothing is selected, and Accept stays hidden until a printer
				// is chosen.
				this.cmbPrinter.SelectedIndex = this.cmbPrinter.Items.IndexOf(this.ctrl.machine.PRINTER_NAME);
			}
		}

		/// <summary>
		/// Probes the firmware generation that aceptarFormularioFormatosAplink uses for its
		/// compatibility check and to choose between the two upload paths. The result depends only
		/// on the version answer, because the ping reply is not read.
		/// </summary>
		private int verVersionImpresora(Printer prt)
		{
			int timeout = 500;
			IPAddress address = IPAddress.Parse(prt.PRINTER_IP);
			Ping ping = new Ping();
			ping.Send(address, timeout);
			// The command channel needs encoding, IP, port and timeout set before Send. Each probe
			// in this form builds its own instance with these four values.
			BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
			printer.Encoding = this.ctrl.configuracion.getEncoding();
			printer.IpAddress = prt.PRINTER_IP;
			printer.TcpPort = prt.PRINTER_PORT;
			printer.Timeout = 5000;
			BRIRITOR.Aplink.API.Commands.VersionAnswer versionAnswer = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);
			int result = -1;
			if (versionAnswer != null && versionAnswer.Versions != null && versionAnswer.Versions.Count > 0)
			{
				// Only the first character of the first version string is used. "2.4.1" gives 2,
				// and "3.0" or "1.9" give 1. A non-digit first character makes Convert.ToInt32
				// throw. No answer gives -1.
				result = Convert.ToInt32(versionAnswer.Versions[0].Version.ToString().Substring(0, 1));
				if (result != 2)
				{
					result = 1;
				}
			}
			return result;
		}

		private int cargarCabezales(Printer prt)
		{
			// Counts answering heads, from 0 to 4, for the head combo.
			ctrlPrincipal.MachineTypes tipoImpresora = prt.PRINTER_TYPE;
			// Printers of type tjx report 0 heads without any network access.
			if (tipoImpresora.ToString().ToLower().Equals("tjx"))
			{
				return 0;
			}
			int timeout = 500;
			IPAddress address = IPAddress.Parse(prt.PRINTER_IP);
			Ping ping = new Ping();
			// The ping result gates both probe branches, so an unreachable printer returns 0.
			// IPAddress.Parse sits outside the try and throws on a malformed address, and a null
			// prt throws as well. The caller's catch turns both into the no-printer message.
			PingReply pingReply = ping.Send(address, timeout);
			BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
			printer.Encoding = this.ctrl.configuracion.getEncoding();
			printer.IpAddress = prt.PRINTER_IP;
			printer.TcpPort = prt.PRINTER_PORT;
			printer.Timeout = 5000;
			BRIRITOR.Aplink.API.Commands.VersionAnswer versionAnswer = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);
			int version = -1;
			if (versionAnswer != null && versionAnswer.Versions != null && versionAnswer.Versions.Count > 0)
			{
				// Unlike verVersionImpresora, the digit is not collapsed to 1 here. A version
				// string starting "3" gives 3, neither branch below runs, and the count stays 0.
				version = Convert.ToInt32(versionAnswer.Versions[0].Version.ToString().Substring(0, 1));
			}
			int cabezales = 0;
			if (pingReply.Status == IPStatus.Success && version == 1)
			{
				// Firmware 1 needs an FTP connection and login before the status probes. If
				// Connect or Login throws, the probes never run.
				Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
				ftp.Encoding = Encoding.UTF8;
				// Any FTP or status failure is swallowed, and the count reached so far is kept. A
				// failed login leaves 0 heads.
				try
				{
					ftp.Connect(prt.PRINTER_IP);
					ftp.Login("Administrator", "<PRINTER_ADMIN_PASSWORD>");
					BRIRITOR.Aplink.API.Printer impresoraEstado = new BRIRITOR.Aplink.API.Printer();
					impresoraEstado.Encoding = this.ctrl.configuracion.getEncoding();
					impresoraEstado.IpAddress = prt.PRINTER_IP;
					impresoraEstado.TcpPort = prt.PRINTER_PORT;
					// The 250 ms timeout keeps an absent head from stalling the dialog. The
					// firmware 2 branch below waits 5000 ms for each head instead.
					impresoraEstado.Timeout = 250;
					// Heads are probed from 0 to 3 and the count stops at the first unsuccessful
					// answer. A null answer is skipped without ending the loop, so heads 0 and 1
					// answering and head 2 failing gives 2. The result is always between 0 and 4.
					for (int i = 0; i < 4; i++)
					{
						BRIRITOR.Aplink.API.Commands.GetStatusAnswer getStatusAnswer = new BRIRITOR.Aplink.API.Commands.GetStatus().Send(impresoraEstado, i);
						if (getStatusAnswer != null)
						{
							if (!getStatusAnswer.CommandSuccessful)
							{
								break;
							}
							cabezales = i + 1;
						}
					}
				}
				catch
				{
				}
			}
			// Firmware 2 probes heads over the command channel alone, with no FTP session.
			if (pingReply.Status == IPStatus.Success && version == 2)
			{
				try
				{
                    BRIRITOR.Aplink.API.Printer impresoraEstado = new BRIRITOR.Aplink.API.Printer();
					impresoraEstado.Encoding = this.ctrl.configuracion.getEncoding();
					impresoraEstado.IpAddress = prt.PRINTER_IP;
					impresoraEstado.TcpPort = prt.PRINTER_PORT;
					impresoraEstado.Timeout = 5000;
					for (int j = 0; j < 4; j++)
					{
						BRIRITOR.Aplink.API.Commands.GetStatusAnswer getStatusAnswer = new BRIRITOR.Aplink.API.Commands.GetStatus().Send(impresoraEstado, j);
						if (getStatusAnswer != null)
						{
							if (!getStatusAnswer.CommandSuccessful)
							{
								break;
							}
							cabezales = j + 1;
						}
					}
				}
				catch
				{
				}
			}
			return cabezales;
		}

		/// <summary>
		/// Raised whenever the printer selection changes, including the one CargarImpresoras makes
		/// while the constructor runs. It refreshes the model and IP labels, counts heads and sets
		/// Accept's visibility.
		/// </summary>
		private void ddlPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{
			Printer printer = null;
			printer = this.BuscarImpresoraPorNombre(this.cmbPrinter.SelectedItem.ToString());
			// With no matching printer the labels keep their previous text, and the null printer
			// later throws into the catch below.
			if (printer != null)
			{
				this.lblPrinterModel.Text = printer.PMAQUINA.TYPE + " " + printer.PMAQUINA.NAME;
				this.lblIPAddress.Text = printer.PRINTER_IP;
			}
			try
			{
				// The head combo is only filled from the printer when the dongle's hid entry is
				// not "0". Otherwise only the ping decides whether Accept is shown.
				if (!this.ctrl.Dongle["hid"].ToString().Equals("0"))
				{
					this.cmbHeads.Enabled = true;
					this.lblHeads.Enabled = true;
					// Any exception in this block, including a null printer or a failed probe,
					// ends in the catch below. That catch shows the no-printer message and leaves
					// the head list empty and disabled.
					int cabezales = this.cargarCabezales(printer);
					if (cabezales > 0)
					{
						this.picAccept.Visible = true;
						BRIRITOR.Aplink.API.Printer impresoraAplink = new BRIRITOR.Aplink.API.Printer();
						// This is a second probe with a 5000 ms timeout that recounts the heads
						// cargarCabezales found. Unlike there, a null answer is not skipped, so it
						// throws into the catch below.
						impresoraAplink.Encoding = this.ctrl.configuracion.getEncoding();
						impresoraAplink.IpAddress = printer.PRINTER_IP;
						impresoraAplink.TcpPort = printer.PRINTER_PORT;
						impresoraAplink.Timeout = 5000;
						for (int i = 0; i < 4; i++)
						{
							BRIRITOR.Aplink.API.Commands.GetStatusAnswer getStatusAnswer = new BRIRITOR.Aplink.API.Commands.GetStatus().Send(impresoraAplink, i);
							if (!getStatusAnswer.CommandSuccessful)
							{
								break;
							}
							cabezales = i + 1;
						}
					}
					else
					{
						this.picAccept.Visible = false;
					}
					this.cmbHeads.Items.Clear();
					// No heads found: the combo holds a single disabled "All" entry, which the
					// print code treats as sending to every head.
					if (cabezales == 0)
					{
						this.cmbHeads.Items.Add(this.ctrl.Traductor("Frm_PrintHead_All"));
						this.cmbHeads.SelectedIndex = 0;
						this.cmbHeads.Enabled = false;
						this.lblHeads.Enabled = false;
					}
					else
					{
						// Item 0 is always the translated "All" entry, and items 1 to n are the
						// head numbers as text. Later code turns the selected text back into a
						// zero-based head by subtracting 1, so these strings must stay plain
						// numbers.
						this.cmbHeads.Items.Add(this.ctrl.Traductor("Frm_PrintHead_All"));
						for (int j = 1; j <= cabezales; j++)
						{
							this.cmbHeads.Items.Add(j.ToString());
						}
						this.cmbHeads.SelectedIndex = 0;
					}
				}
				else
				{
					// Without the dongle entry, reachability alone decides Accept, and a malformed
					// IP throws into the catch below.
					int timeout = 500;
					IPAddress address = IPAddress.Parse(printer.PRINTER_IP);
					Ping ping = new Ping();
					PingReply pingReply = ping.Send(address, timeout);
					if (pingReply.Status == IPStatus.Success)
					{
						this.picAccept.Visible = true;
					}
					else
					{
						this.picAccept.Visible = false;
					}
					this.cmbHeads.Items.Add(this.ctrl.Traductor("Frm_PrintHead_All"));
					this.cmbHeads.SelectedIndex = 0;
					this.cmbHeads.Enabled = false;
					this.lblHeads.Enabled = false;
				}
			}
			catch
			{
				// The no-printer message is modal, and the head combo is left empty and disabled.
				frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Msg_No_Printer_Detected"), 2, true, false, "", 0, "");
				mensaje.ShowDialog();
				this.cmbHeads.Items.Clear();
				this.cmbHeads.Enabled = false;
			}
		}

		/// <summary>
		/// Linear lookup in listaImpresoras by the exact name shown in the combo.
		/// </summary>
		private Printer BuscarImpresoraPorNombre(string impresora)
		{
			for (int i = 0; i < this.listaImpresoras.listPrinters.Count; i++)
			{
				// The first printer whose name matches exactly is returned. null means no match,
				// and callers here dereference the result.
				if (this.listaImpresoras.listPrinters[i].PRINTER_NAME == impresora)
				{
					return this.listaImpresoras.listPrinters[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Returns false on an incompatible firmware, a rejected print command or an unhandled
		/// error. enviado says whether the format actually reached the printer.
		/// </summary>
		private bool aceptarFormularioFormatosAplink(out bool enviado)
		{
			// enviado is cleared first, so every early return and every caught failure reports
			// that nothing reached the printer.
			enviado = false;
			// avisoUltimasVersiones is local, so the latest-versions warning can appear at most
			// once per call.
			bool avisoUltimasVersiones = false;
			frmMensajeUnicoOk mensajeCarga = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Print_Loading_formats"), 2, false, false, "", 0, "");
			mensajeCarga.StartPosition = FormStartPosition.CenterScreen;
			// The loading message is shown modelessly so the work below continues. It is moved up
			// by half its height from the centre and refreshed by hand, because the UI thread
			// stays busy.
			mensajeCarga.Show();
			mensajeCarga.Location = new Point(mensajeCarga.Location.X, mensajeCarga.Location.Y - mensajeCarga.Height / 2);
			mensajeCarga.Refresh();
			bool result;
			try
			{
				ArrayList errores = new ArrayList();
				this.prgBar.Visible = true;
				this.prgBar.Value = 0;
				this.prgBar.Refresh();
				// A null printer throws in the next call, which lands in the outermost catch and
				// returns false.
				Printer pPrinter = this.BuscarImpresoraPorNombre(this.cmbPrinter.SelectedItem.ToString());
				// The format is saved to disk before anything is read back or uploaded, so the
				// files sent match the current canvas.
				this.ctrl.GuardarUbf(this.fileName, Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pPrinter.PMAQUINA.WIDTH)), Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pPrinter.PMAQUINA.HEIGHT)), this.formatoDelCanvas, this.guardarConfiguracionFormato, pPrinter, true, false);
				Thread.Sleep(500);
                System.Collections.Generic.List<string> fuentes = new System.Collections.Generic.List<string>();
				mensajeCarga.CambiarTexto(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Print_Loading_formats") + " " + this.fileName.ToString(), 2);
				// Only the file name is kept, so "label.ubf" gives "C:/BRIRITOR/FORMAT/label.ubf",
				// the file GuardarUbf just wrote.
				string pathFormat = Path.Combine("C:/BRIRITOR/FORMAT", Path.GetFileName(this.fileName.ToString()));
				double ancho;
				double alto;
				// The objects are read back from the saved file rather than taken from the canvas.
				// A null result means no fonts and no images are collected.
				System.Collections.Generic.List<BaseObject> objetos = this.ctrl.CargarUbf(pathFormat, out ancho, out alto, ctrlPrincipal.MachineTypes.Aplink);
				if (objetos != null)
				{
					IEnumerator<BaseObject> enumerator = objetos.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							BaseObject baseObject = enumerator.Current;
							// The fonts of every text object are collected once each, so a font
							// shared by several objects is uploaded only once.
							if (baseObject != null && baseObject is TextObject)
							{
                                string[] fontFileNames = getFontFileNames(((TextObject)baseObject).fuente);
                                foreach(var s in fontFileNames)
                                {
                                    if (!fuentes.Contains(s))
                                    {
                                        fuentes.Add(s);
                                    }
                                }
                            }
						}
					}
					finally
					{
						if (enumerator != null)
						{
							enumerator.Dispose();
						}
					}
				}
				Thread.Sleep(500);
				// imagenes keeps upload order with no duplicates. objetosPorImagen maps each path
				// to the object whose Color later decides whether the file is converted to 1 bit
				// per pixel.
				List<string> imagenes = new List<string>();
				Dictionary<string, BaseObject> objetosPorImagen = new Dictionary<string, BaseObject>();
				if (objetos != null)
				{
					IEnumerator<BaseObject> enumerator2 = objetos.GetEnumerator();
					try
					{
						while (enumerator2.MoveNext())
						{
							BaseObject baseObject = enumerator2.Current;
							if (baseObject != null)
							{
								// Only image objects and literal texts reach this branch, and the
								// ImageAplink case is handled first.
								if (baseObject is ImageObject || baseObject is TextLiteralAplink)
								{
									if (baseObject is ImageAplink)
									{
										if (((ImageAplink)baseObject).bolPictograma)
										{
											// Every 't' and 'd' is removed from the name, not only
											// a suffix. "12t" becomes "12", giving
											// C:/BRIRITOR/IMAGES/12.bmp.
											string nombrePictograma = ((ImageAplink)baseObject).Name.Replace("t", "");
											nombrePictograma = nombrePictograma.Replace("d", "");
											string rutaPictograma = Path.Combine("C:/BRIRITOR/IMAGES/", nombrePictograma + ".bmp");
											foreach (string current in getImagenesFileNames((ImageObject)baseObject, rutaPictograma))
											{
												if (!imagenes.Contains(current))
												{
													imagenes.Add(current);
												}
												// The first object seen for a path owns it in
												// objetosPorImagen. Later objects sharing the same
												// image never change the colour check used at
												// upload.
												if (!objetosPorImagen.ContainsKey(current))
												{
													objetosPorImagen.Add(current, (ImageAplink)baseObject);
												}
											}
											continue;
										}
										// A non-pictogram ImageAplink contributes its own Path,
										// unchecked on disk here, and File.Exists skips it later
										// if it is absent.
										foreach (string current in getImagenesFileNames((ImageObject)baseObject, ((ImageObject)baseObject).Path))
										{
											if (!imagenes.Contains(current))
											{
												imagenes.Add(current);
											}
											if (!objetosPorImagen.ContainsKey(current))
											{
												objetosPorImagen.Add(current, (ImageAplink)baseObject);
											}
										}
										continue;
									}
									if (baseObject is TextObject)
									{
										// Text marked to be sent as a fixed image contributes the
										// file at enviarComoImagenFijaPath instead of any fonts
										// for the printer to render.
										if (((TextObject)baseObject).enviarComoImagenFija)
										{
											string rutaImagenFija = ((TextLiteralAplink)baseObject).enviarComoImagenFijaPath;
                                            if (!imagenes.Contains(rutaImagenFija))
											{
												imagenes.Add(rutaImagenFija);
											}
											if (!objetosPorImagen.ContainsKey(rutaImagenFija))
											{
												objetosPorImagen.Add(rutaImagenFija, baseObject);
												continue;
											}
											continue;
										}
										else if (!(baseObject is TextVariableAplink) && ((TextObject)baseObject).Multilinea && ((TextLiteralAplink)baseObject).enviarComoImagenFijaPath != null && ((TextLiteralAplink)baseObject).enviarComoImagenFijaPath != string.Empty)
										{
											string rutaMultilinea = ((TextLiteralAplink)baseObject).enviarComoImagenFijaPath;
											if (((TextObject)baseObject).Imagen_Multilinea != null && ((TextObject)baseObject).Imagen_Multilinea != string.Empty)
											{
												Bitmap imagenMultilinea = this.ctrl.Base64ABitmap(((TextObject)baseObject).Imagen_Multilinea);
												// Pixel sizes are rescaled by 180/102.25, so a
												// 409-pixel width becomes 409 * 180 / 102.25 = 720.
												// Convert.ToInt16 throws for results above 32767.
												int width = Convert.ToInt16(imagenMultilinea.Width * 180 / 102.25);
												int height = Convert.ToInt16(imagenMultilinea.Height * 180 / 102.25);
                                                Bitmap bitmap = new Bitmap(imagenMultilinea, width, height);
												// The converted bitmap overwrites the file at
												// enviarComoImagenFijaPath, so the upload below
												// sends the rescaled image rather than the stored
												// one.
												BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(bitmap, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None).Save(((TextLiteralAplink)baseObject).enviarComoImagenFijaPath);
												rutaMultilinea = ((TextLiteralAplink)baseObject).enviarComoImagenFijaPath;
											}
                                            if (!imagenes.Contains(rutaMultilinea))
											{
												imagenes.Add(rutaMultilinea);
											}
											if (!objetosPorImagen.ContainsKey(rutaMultilinea))
											{
												objetosPorImagen.Add(rutaMultilinea, baseObject);
											}
										}
									}
									else
									{
										foreach (string current in this.getImagenesFileNames((ImageObject)baseObject, ((ImageObject)baseObject).Path))
										{
											if (!imagenes.Contains(current))
											{
												imagenes.Add(current);
											}
											if (!objetosPorImagen.ContainsKey(current))
											{
												objetosPorImagen.Add(current, (ImageAplink)baseObject);
											}
										}
										continue;
									}
								}
								else if (baseObject is TextObject && baseObject is TextLiteralAplink && ((TextObject)baseObject).Multilinea)
								{
									string rutaTextoMultilinea = ((TextLiteralAplink)baseObject).enviarComoImagenFijaPath;
									if (rutaTextoMultilinea != null)
									{
                                        if (!imagenes.Contains(rutaTextoMultilinea))
										{
											imagenes.Add(rutaTextoMultilinea);
										}
										if (!objetosPorImagen.ContainsKey(rutaTextoMultilinea))
										{
											objetosPorImagen.Add(rutaTextoMultilinea, (TextLiteralAplink)baseObject);
										}
									}
								}
							}
						}
					}
					finally
					{
						if (enumerator2 != null)
						{
							enumerator2.Dispose();
						}
					}
				}
				Thread.Sleep(500);
				mensajeCarga.Close();
				mensajeCarga.Dispose();
				this.lblMensajes.Visible = true;
				// From here on, progress is reported on lblMensajes instead of the loading window.
				this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Ping_Printer");
				// The answer decides two things below: whether the machine accepts this firmware,
				// and which upload path runs.
				int versionImpresora = this.verVersionImpresora(pPrinter);
				bool versionIncompatible = false;
				// Firmware 1 is rejected for LCX, MRX72 and MRX140 machines, and firmware 2 for
				// every other machine. The names come from ctrl.machine, not from the printer
				// picked in the combo. A version of -1 passes both checks and matches neither
				// branch below, so nothing is sent, the method returns true and enviado stays
				// false.
				if (versionImpresora == 1 && (this.ctrl.machine.PMAQUINA.NAME.Contains("LCX") || this.ctrl.machine.PMAQUINA.NAME.Contains("MRX72") || this.ctrl.machine.PMAQUINA.NAME.Contains("MRX140")))
				{
					versionIncompatible = true;
					frmMensajeUnicoOk mensajeVersionMr = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Print_Version_MR_Error"), 3, true, false, "", 0, "");
					mensajeVersionMr.ShowDialog();
				}
				if (versionImpresora == 2 && (!this.ctrl.machine.PMAQUINA.NAME.Contains("LCX") && !this.ctrl.machine.PMAQUINA.NAME.Contains("MRX72") && !this.ctrl.machine.PMAQUINA.NAME.Contains("MRX140")))
				{
					versionIncompatible = true;
					frmMensajeUnicoOk mensajeVersionLcx = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Print_Version_LCX_Error"), 3, true, false, "", 0, "");
					mensajeVersionLcx.ShowDialog();
				}
				if (!versionIncompatible)
				{
					try
					{
						if (!avisoUltimasVersiones && this.ctrl.ContieneObjetosSoportadosPorUltimasVersiones(objetos))
						{
							frmMensajeUnicoOk mensajeUltimasVersiones = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Message_Only_for_lastest_versions"), 2, true, false, "", 0, "");
							mensajeUltimasVersiones.ShowDialog();
							avisoUltimasVersiones = true;
						}
						// The firmware 1 path uploads each file itself over FTP, then activates
						// and prints through the command channel.
						if (versionImpresora == 1)
						{
							int timeout = 500;
							IPAddress address = IPAddress.Parse(pPrinter.PRINTER_IP);
							Ping ping = new Ping();
							PingReply pingReply = ping.Send(address, timeout);
							string cabezalSeleccionado = string.Empty;
							// The head is read before the ping. A null selection throws into the
							// catch around this block, which shows the FTP error and returns
							// false.
							cabezalSeleccionado = this.cmbHeads.SelectedItem.ToString();
							if (pingReply.Status == IPStatus.Success)
							{
								// This path needs a successful ping. When the ping fails, no files
								// are sent, but the print block further down still runs.
								Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
								ftp.Encoding = Encoding.UTF8;
								ftp.Connect(pPrinter.PRINTER_IP);
								ftp.Login("Administrator", "<PRINTER_ADMIN_PASSWORD>");
								// The .ubc upload runs whenever the printer answers the ping,
								// whatever the picCFG switch says. picCFG only decides whether the
								// configuration is activated later.
								this.IniciarEnvioDeConfiguracion();
								try
								{
									this.fileName = Path.Combine("C:/BRIRITOR/FORMAT/", this.fileName.ToString());
									this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Send_Template");
									string rutaBase = Path.Combine("C:\\", "BRIRITOR");
									// Worked example: fileName "label.ubf" becomes
									// "C:/BRIRITOR/FORMAT/label.ubf", and this line then gives
									// "C:/BRIRITOR/CONFIGURATION/label.ubc". Path.Combine returns
									// its last argument when that argument is rooted, so
									// rutaConfiguracion ends up as this same path.
									string ficheroConfiguracion = Path.ChangeExtension(this.fileName.Replace("FORMAT", "CONFIGURATION"), "ubc");
									string rutaConfiguracion = Path.Combine(rutaBase, "CONFIGURATION");
									rutaConfiguracion = Path.Combine(rutaConfiguracion, ficheroConfiguracion);
									// Only the file name is kept, so the upload goes to
									// "\CONFIGURATION\label.ubc" relative to the FTP root,
									// whatever the local folder.
									string pRemoteFile = Path.Combine("CONFIGURATION", Path.GetFileName(ficheroConfiguracion));
									ftp.PutFile(rutaConfiguracion, "\\" + pRemoteFile);
									// The bar starts at 0 from IniciarEnvioDeConfiguracion, so
									// this single increment fills it.
									this.progressBarSendConfiguracion.Value += 100;
									this.progressBarSendConfiguracion.Refresh();
									this.progressBarSendConfiguracion.Update();
								}
								catch
								{
									errores.Add(this.fileName);
								}
								this.FinalizarEnvioDeConfiguracion();
								// After the configuration step the overall bar reads 25, whether
								// or not the upload succeeded.
								this.prgBar.Value = 25;
								this.prgBar.Refresh();
								Thread.Sleep(500);
								if (this.picFORMAT.Tag.Equals("true"))
								{
									this.IniciarEnvioDeFormatos();
									try
									{
										// fileName is already rooted after the configuration step,
										// so this Combine returns it unchanged.
										this.fileName = Path.Combine("C:/BRIRITOR/FORMAT/", this.fileName);
										this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Send_Template");
										this.lblMensajes.Refresh();
										// picAccept_Click has normally added ".ubf" already, and
										// this covers the case where it has not.
										if (!Path.HasExtension(this.fileName))
										{
											this.fileName += ".ubf";
										}
										string rutaFormato = Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT");
										rutaFormato = Path.Combine(rutaFormato, this.fileName);
										// The remote target is "\FORMAT\label.ubf", mirroring the
										// configuration upload.
										string pRemoteFile = Path.Combine("FORMAT", Path.GetFileName(this.fileName));
										ftp.PutFile(rutaFormato, "\\" + pRemoteFile);
										this.progressBarSendFormats.Value += 100;
										this.progressBarSendFormats.Refresh();
										this.progressBarSendFormats.Update();
										// For firmware 1, enviado becomes true only here. With
										// picFORMAT off, the caller reports a failure even when
										// the other steps worked.
										enviado = true;
									}
									catch
									{
										errores.Add(this.fileName);
									}
									this.prgBar.Value = 50;
									this.prgBar.Refresh();
									this.FinalizarEnvioDeFormatos();
								}
								Thread.Sleep(500);
								if (this.picFONTSIMAGES.Tag.Equals("true"))
								{
									try
									{
										// Any exception from the font loop, including one from the
										// DirectoryExists check, is swallowed. The step then
										// neither reaches prgBar 100 nor shows its tick.
										this.IniciarEnvioDeFuenteYImagenes();
										for (int i = 0; i < fuentes.Count; i++)
										{
											string fuente = fuentes[i].ToString();
                                            // A font is sent only if it exists in C:\Windows\Fonts
                                            // and the printer has a \FONTS\ folder. Skipped fonts
                                            // are not added to errores.
                                            if (System.IO.File.Exists("C:\\Windows\\Fonts\\" + fuente.ToString()) && ftp.DirectoryExists("\\FONTS\\") && System.IO.File.Exists("C:\\Windows\\Fonts\\" + fuente.ToString()))
											{
												try
												{
													string pRemoteFile = Path.Combine("\\FONTS", fuente.ToString());
													string pLocalFile = Path.Combine("C:\\Windows\\Fonts", fuente.ToString());
													ftp.PutFile(pLocalFile, pRemoteFile);
													this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Send_Fonts") + " " + fuente;
													this.lblMensajes.Refresh();
													// This is integer division. With 3 fonts and 4
													// images each item adds 14, which totals 98, not
													// 100. The divisor is never 0 here because the loop
													// only runs with at least one font.
													this.progressBarSendImageAndFonts.Value += 100 / (fuentes.Count + imagenes.Count);
													this.progressBarSendImageAndFonts.Refresh();
													this.progressBarSendImageAndFonts.Update();
													Thread.Sleep(100);
												}
												catch
												{
													errores.Add(fuente.ToString());
												}
											}
										}
										this.prgBar.Value = 100;
										this.prgBar.Refresh();
										this.FinalizarEnvioDeFuenteYImagenes();
									}
									catch
									{
									}
								}
								Thread.Sleep(500);
								// Images are uploaded whether or not picFONTSIMAGES is on.
								for (int j = 0; j < imagenes.Count; j++)
								{
									if (imagenes[j] != null)
									{
										// The name without extension is what goes into errores if
										// this image fails.
										string nombreImagen = Path.GetFileNameWithoutExtension(imagenes[j].ToString());
										try
										{
                                            if (File.Exists(imagenes[j].ToString()))
											{
                                                // Only the exact extensions ".gif" and ".GIF" take
                                                // the .gif branch, so ".Gif" is handled like any
                                                // other image.
                                                if (Path.GetExtension(imagenes[j].ToString()) != ".gif" && Path.GetExtension(imagenes[j].ToString()) != ".GIF")
												{
													// Paths containing neither "C:\BRIRITOR" nor
													// "C:/BRIRITOR/" are not uploaded, but the increment
													// below still advances the bar for them.
													if (imagenes[j].ToString().Contains("C:\\BRIRITOR"))
													{
														if (objetosPorImagen.ContainsKey(imagenes[j].ToString()))
														{
                                                            // Images whose owning object is not black are
                                                            // reduced to 1 bit per pixel through
                                                            // C:/BRIRITOR/tmp.bmp before upload. Black ones are
                                                            // sent as they are.
                                                            if (objetosPorImagen[imagenes[j].ToString()].Color != System.Drawing.Color.Black)
															{
																Bitmap bitmapOriginal = new Bitmap(imagenes[j].ToString());
																new Bitmap(imagenes[j].ToString());
																Bitmap bitmapMonocromo = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp(bitmapOriginal, 1);
																bitmapMonocromo.Save("C:/BRIRITOR/tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
																// Only "C:\BRIRITOR" is stripped here, so
																// "C:\BRIRITOR\IMAGES\a.bmp" goes to "\IMAGES\a.bmp".
																// The branches below also strip the trailing
																// separator and send "IMAGES\a.bmp".
																ftp.PutFile("C:/BRIRITOR/tmp.bmp", imagenes[j].ToString().Replace("C:\\BRIRITOR", ""));
																bitmapMonocromo.Dispose();
																bitmapOriginal.Dispose();
															}
															else
															{
                                                                string localPath = imagenes[j].ToString();
                                                                string remotePath = imagenes[j].ToString().Replace("C:\\BRIRITOR\\", "");
                                                                
                                                                ftp.PutFile(localPath, remotePath);
															}
														}
														else
														{
                                                            string localPath = imagenes[j].ToString();
                                                            string remotePath = imagenes[j].ToString().Replace("C:\\BRIRITOR\\", "");
                                                            
                                                            ftp.PutFile(localPath, remotePath);
                                                        }
													}
													else if (imagenes[j].ToString().Contains("C:/BRIRITOR/"))
													{
														if (objetosPorImagen.ContainsKey(imagenes[j].ToString()))
														{
                                                            if (objetosPorImagen[imagenes[j].ToString()].Color != System.Drawing.Color.Black)
															{
																Bitmap bitmapOriginal = new Bitmap(imagenes[j].ToString());
																new Bitmap(imagenes[j].ToString());
																Bitmap bitmapMonocromo = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp(bitmapOriginal, 1);
																bitmapMonocromo.Save("C:/BRIRITOR/tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
																ftp.PutFile("C:/BRIRITOR/tmp.bmp", imagenes[j].ToString().Replace("C:/BRIRITOR/", ""));
																bitmapMonocromo.Dispose();
																bitmapOriginal.Dispose();
															}
															else
															{
                                                                string localPath = imagenes[j].ToString();
                                                                string remotePath = imagenes[j].ToString().Replace("C:/BRIRITOR/", "");

                                                                ftp.PutFile(localPath, remotePath);
															}
														}
														else
														{
                                                            string localPath = imagenes[j].ToString();
                                                            string remotePath = imagenes[j].ToString().Replace("C:/BRIRITOR/", "");

                                                            ftp.PutFile(localPath, remotePath);
														}
													}
                                                    
													// Non-.gif images advance the fonts-and-images bar
													// by the same integer share as each font.
													this.progressBarSendImageAndFonts.Value += 100 / (fuentes.Count + imagenes.Count);
													this.progressBarSendImageAndFonts.Refresh();
													this.progressBarSendImageAndFonts.Update();
												}
											}
											else
											{
												// A .gif is never sent itself. Its "t.bmp" and
												// "d.bmp" siblings are sent instead, only when both
												// exist: logo.gif gives logot.bmp and logod.bmp.
												string nombreTransparente = Path.GetFileName(imagenes[j].ToString());
												nombreTransparente = nombreTransparente.Replace(".gif", "t.bmp");
												string nombreDibujo = Path.GetFileName(imagenes[j].ToString());
												nombreDibujo = nombreDibujo.Replace(".gif", "d.bmp");
												string directoryName = Path.GetDirectoryName(imagenes[j].ToString());
												string rutaTransparente = Path.Combine(directoryName, nombreTransparente);
												string rutaDibujo = Path.Combine(directoryName, nombreDibujo);
												if (File.Exists(rutaTransparente) && File.Exists(rutaDibujo))
												{
                                                    string localPath = rutaTransparente;
                                                    string remotePath = rutaTransparente.Replace("C:\\BRIRITOR\\", "");
                                                    
                                                    ftp.PutFile(localPath, remotePath);
                                                    string localPath2 = rutaDibujo;
                                                    string remotePath2 = rutaDibujo.Replace("C:\\BRIRITOR\\", "");
                                                    
                                                    ftp.PutFile(localPath2, remotePath2);

                                                    // Only this branch caps the increment so the bar
                                                    // stays under 100.
                                                    if (this.progressBarSendImageAndFonts.Value + 100 / (fuentes.Count + imagenes.Count) < 100)
													{
														this.progressBarSendImageAndFonts.Value += 100 / (fuentes.Count + imagenes.Count);
													}
													this.progressBarSendImageAndFonts.Refresh();
													this.progressBarSendImageAndFonts.Update();
												}
											}
										}
										catch (Exception)
										{
											errores.Add(nombreImagen);
										}
										// The path is appended straight after the translated text,
										// with no separator between them.
										this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Send_Images") + imagenes[j].ToString();
										this.lblMensajes.Refresh();
									}
								}
							}
							// picIMPR gates the whole activation and print block, and picCFG
							// inside it only decides activation. This block runs even when the
							// ping above failed.
							if (this.picIMPR.Tag.Equals("true"))
							{
								Thread.Sleep(500);
								this.IniciarImpresionDeFormatos();
								BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
								printer.Encoding = this.ctrl.configuracion.getEncoding();
								printer.IpAddress = pPrinter.PRINTER_IP;
								printer.TcpPort = pPrinter.PRINTER_PORT;
								// Activation and print commands on firmware 1 wait up to 3000 ms
								// for a reply.
								printer.Timeout = 3000;
								if (this.picCFG.Tag.ToString() == "true")
								{
									// The configuration is named after the format file, so
									// "label.ubf" activates "label.ubc".
									BRIRITOR.Aplink.API.Commands.ActiveConfiguration activeConfiguration = new BRIRITOR.Aplink.API.Commands.ActiveConfiguration(Path.ChangeExtension(Path.GetFileName(this.fileName), "ubc"), false);
									if (cabezalSeleccionado.Equals(this.ctrl.Traductor("Frm_PrintHead_All")))
									{
										// For "All", the configuration goes to each listed head,
										// with item "2" becoming head 1, and then once without a
										// head. Failures for single heads are ignored.
										for (int k = 0; k < this.cmbHeads.Items.Count; k++)
										{
											if (!this.cmbHeads.Items[k].ToString().Equals(this.ctrl.Traductor("Frm_PrintHead_All")))
											{
												try
												{
													// A head text outside the Int16 range, or one that
													// is not a number, throws and is skipped by the
													// empty catch.
													int cabezal = Convert.ToInt16(this.cmbHeads.Items[k].ToString());
													if (cabezal > 0)
													{
														cabezal--;
													}
													activeConfiguration.Send(printer, cabezal);
												}
												catch
												{
												}
											}
										}
										activeConfiguration.Send(printer);
									}
									else
									{
										// The combo text is 1-based and the command takes 0-based
										// heads, so "2" becomes 1.
										int cabezal = Convert.ToInt32(cabezalSeleccionado) - 1;
										activeConfiguration.Send(printer, cabezal);
									}
									this.Refresh();
									this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Set_Configuration") + " " + this.fileName.ToString();
									this.lblMensajes.Refresh();
								}
								if (this.picIMPR.Tag.ToString() == "true")
								{
									// The print command names the format file, passes 0 as its
									// second argument and carries an empty variable collection.
									BRIRITOR.Aplink.API.Commands.Impr impr = new BRIRITOR.Aplink.API.Commands.Impr(Path.GetFileName(this.fileName), 0, new BRIRITOR.Aplink.API.Commands.Impr.VariableCollection());
									if (cabezalSeleccionado.Equals(this.ctrl.Traductor("Frm_PrintHead_All")))
									{
										if (!impr.Send(printer).CommandSuccessful)
										{
											frmMensajeUnicoOk mensajeErrorImpresion = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Print_Send_Error_V2"), 3, true, false, "", 0, "");
											mensajeErrorImpresion.ShowDialog();
											// A rejected print command ends the whole method with
											// false before the progress bar and the tick are
											// updated.
											result = false;
											return result;
										}
									}
									else
									{
										int cabezal = Convert.ToInt32(cabezalSeleccionado) - 1;
										if (!impr.Send(printer, cabezal).CommandSuccessful)
										{
											frmMensajeUnicoOk mensajeErrorImpresion = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Print_Send_Error_V2"), 3, true, false, "", 0, "");
											mensajeErrorImpresion.ShowDialog();
											result = false;
											return result;
										}
									}
									this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Print_Format") + " " + this.fileName.ToString();
									this.lblMensajes.Refresh();
									this.Refresh();
								}
								// Reached only when no print command was rejected, because a
								// rejection returns before this point.
								this.progressBarPrintFormat.Value += 100;
								this.progressBarPrintFormat.Refresh();
								this.progressBarPrintFormat.Update();
								this.prgBar.Value = 100;
								this.prgBar.Refresh();
								this.FinalizarImpresionDeFormatos();
							}
						}
						else if (versionImpresora == 2)
						{
							try
							{
                                Rebex.Net.Ftp ftp2 = new Rebex.Net.Ftp();
								ftp2.Encoding = Encoding.UTF8;
								ftp2.Connect(pPrinter.PRINTER_IP);
								// The login is tried with the printer account first and then
								// anonymously. It is tried again below, and that second attempt
								// logs each failure and shows an error if both logins fail.
								try
								{
                                    ftp2.Login("<PRINTER_FTP_USER>", "<PRINTER_FTP_PASSWORD>");
								}
								catch
								{
                                    ftp2.Login("anonymous", "my@password");
								}
                                
                                BRIRITOR.Aplink.API.Printer printer2 = new BRIRITOR.Aplink.API.Printer();
                                printer2.Encoding = this.ctrl.configuracion.getEncoding();
                                printer2.IpAddress = pPrinter.PRINTER_IP;
                                printer2.TcpPort = pPrinter.PRINTER_PORT;
                                printer2.Timeout = 1000;
								
                                try
								{
                                    ftp2.Login("<PRINTER_FTP_USER>", "<PRINTER_FTP_PASSWORD>");
								}
								catch(Exception ex)
								{
                                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"
                                    + ex.ToString());
									try
									{
                                        ftp2.Login("anonymous", "my@password");
									}
                                    catch(Exception ex2)
									{
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"
                                        + ex2.ToString());
                                        frmMensajeUnicoOk mensajeErrorLogin = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), ex2.Message+"\r\n" + this.ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "", 0, "");
                                        mensajeErrorLogin.ShowDialog();
                                    }
								}
								if (this.picFONTSIMAGES.Tag.ToString().ToLower().Equals("true"))
								{
									for (int l = 0; l < fuentes.Count; l++)
									{
										string fuente = fuentes[l].ToString();
                                        ftp2.GetCurrentDirectory();
                                        // The remote font list is read again for every font. Names
                                        // are compared case-insensitively, so a font already on
                                        // the card is not sent again.
                                        ftp2.ChangeDirectory("/SDCard/FONTS");
                                        FtpList ficherosRemotos = ftp2.GetList();
										bool existe = false;
										for (int m = 0; m < ficherosRemotos.Count; m++)
										{
											if (ficherosRemotos[m].ToString().ToUpper().Equals(fuente.ToString().ToUpper()))
											{
												existe = true;
												break;
											}
										}
										if (!existe)
										{
											try
											{
                                                string localFile = Path.Combine("C:\\Windows\\Fonts", fuente.ToString());

                                                // The remote name is relative, so the font lands in
                                                // /SDCard/FONTS, the current directory.
                                                ftp2.PutFile(localFile, fuente.ToString());
												this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Send_Fonts") + " " + fuente;
												this.lblMensajes.Refresh();
                                                // Fonts are reloaded after each upload so the
                                                // printer sees the new file before the format
                                                // arrives.
                                                new BRIRITOR.Aplink.API.Commands.ReloadFonts().Send(printer2);
											}
											catch(Exception ex3)
											{
                                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"
                                                + ex3.ToString());
												errores.Add(fuente.ToString());
											}
										}
									}
                                    
                                    // The FTP session goes back to the root so the format
                                    // conversion below starts from "/".
                                    ftp2.ChangeDirectory("/");
								}
								// pathFormat is already under C:/BRIRITOR/FORMAT; only its file name
								// is combined again, so the path stays the same where "C:/..." is not
								// a rooted path (Mono). Only the .ubf extension may be added.
								pathFormat = Path.Combine("C:/BRIRITOR/FORMAT/", Path.GetFileName(pathFormat));
								this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Send_Template");
								this.lblMensajes.Refresh();
								if (!Path.HasExtension(pathFormat))
								{
									pathFormat += ".ubf";
								}
								// The format version read from the file selects which converter
								// FachadaAplink returns.
								int versionFormato = this.ctrl.getVersionFormato(pathFormat, -1);
								BRIRITOR.Editor.Persistance.IEscrituraConvertirUbYEnviarMRXCE controlConvertirUbYEnviarMRXCE = FachadaAplink.getControlConvertirUbYEnviarMRXCE(this.ctrl, pPrinter, versionFormato);
                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess procesoLargo = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(this.ctrl, this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Waiting_to_printer_recive_all_Format"));
								try
								{
									// For firmware 2, the conversion uploads the format and sets
									// enviado. Any failure is rethrown as a plain Exception after
									// the wait window is closed.
									controlConvertirUbYEnviarMRXCE.ConvertirYENviarFichero(pathFormat, this.picCFG.Tag, out enviado, false, -1, false);
									if (procesoLargo != null)
									{
										procesoLargo.Close();
									}
								}
								catch
								{
									if (procesoLargo != null)
									{
										procesoLargo.Close();
									}
									// The original exception is dropped, and the plain one thrown
									// here reaches this branch's catch and its FTP error message.
									throw new Exception();
								}
								// Set outright to 100 rather than incremented, because this path
								// never calls IniciarEnvioDeFormatos.
								this.progressBarSendFormats.Value = 100;
								this.progressBarSendFormats.Refresh();
								this.progressBarSendFormats.Update();
								if (this.picIMPR.Tag.Equals("true"))
								{
									string cabezalSeleccionado = string.Empty;
									if (this.cmbHeads.SelectedItem != null)
									{
										cabezalSeleccionado = this.cmbHeads.SelectedItem.ToString();
									}
									else
									{
										// With no head selected, head "1" (index 0) is used.
										cabezalSeleccionado = "1";
									}
									this.IniciarImpresionDeFormatos();
									BRIRITOR.Aplink.API.Printer printer3 = new BRIRITOR.Aplink.API.Printer();
									printer3.Encoding = this.ctrl.configuracion.getEncoding();
									printer3.IpAddress = pPrinter.PRINTER_IP;
									printer3.TcpPort = pPrinter.PRINTER_PORT;
									printer3.Timeout = 5000;
									if (this.picCFG.Tag.ToString() == "true")
									{
										BRIRITOR.Aplink.API.Commands.ActiveConfiguration activeConfiguration2 = new BRIRITOR.Aplink.API.Commands.ActiveConfiguration(Path.ChangeExtension(Path.GetFileName(pathFormat), "ubc"), false);
										if (cabezalSeleccionado.Equals(this.ctrl.Traductor("Frm_PrintHead_All")))
										{
											// For "All", the configuration is activated once
											// without a head number, unlike firmware 1, which also
											// sends it to each head.
											activeConfiguration2.Send(printer3);
										}
										else
										{
											int cabezal = Convert.ToInt32(cabezalSeleccionado) - 1;
											activeConfiguration2.Send(printer3, cabezal);
										}
										this.Refresh();
										this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Set_Configuration") + " " + pathFormat.ToString();
										this.lblMensajes.Refresh();
									}
									if (this.picIMPR.Tag.ToString() == "true")
									{
										BRIRITOR.Aplink.API.Commands.Impr impr2 = new BRIRITOR.Aplink.API.Commands.Impr(Path.GetFileName(pathFormat), 0, new BRIRITOR.Aplink.API.Commands.Impr.VariableCollection());
										if (cabezalSeleccionado.Equals(this.ctrl.Traductor("Frm_PrintHead_All")))
										{
											if (this.picCFG.Tag.ToString().Equals("true"))
											{
												// When activation is on, the print command gets the
												// third argument true. For "All", head -1 is passed,
												// and the result of the "All" send is not checked.
												impr2.Send(printer3, -1, true);
											}
											else
											{
												impr2.Send(printer3);
											}
										}
										else
										{
											int cabezal = Convert.ToInt32(cabezalSeleccionado) - 1;
											if (this.picCFG.Tag.ToString().Equals("true"))
											{
												if (!impr2.Send(printer3, cabezal, true).CommandSuccessful)
												{
													frmMensajeUnicoOk mensajeErrorImpresion = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Print_Send_Error_V2"), 3, true, false, "", 0, "");
													mensajeErrorImpresion.ShowDialog();
													result = false;
													return result;
												}
											}
											else if (!impr2.Send(printer3, cabezal).CommandSuccessful)
											{
												frmMensajeUnicoOk mensajeErrorImpresion = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Print_Send_Error_V2"), 3, true, false, "", 0, "");
												mensajeErrorImpresion.ShowDialog();
												result = false;
												return result;
											}
										}
										this.lblMensajes.Text = this.ctrl.Traductor("Frm_Print_Print_Format") + " " + pathFormat.ToString();
										this.lblMensajes.Refresh();
										this.Refresh();
									}
									this.progressBarPrintFormat.Value += 100;
									this.progressBarPrintFormat.Refresh();
									this.progressBarPrintFormat.Update();
									this.prgBar.Value = 100;
									this.prgBar.Refresh();
									this.FinalizarImpresionDeFormatos();
									// On firmware 2, enviado is set again here, but only when
									// printing is switched on.
									enviado = true;
								}
							}
							catch
							{
                                // A failure here is reported but does not return. Control falls
                                // through to the true result below, and enviado decides what the
                                // caller shows.
                                errores.Add(this.fileName);
								frmMensajeUnicoOk mensajeErrorFtp = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Print_Error_FTP"), 1, true, false, "", 0, "");
								mensajeErrorFtp.BringToFront();
								mensajeErrorFtp.ShowDialog();
							}
						}
					}
					catch
					{
						// Failures that escape both upload paths, such as a null head selection or
						// a refused FTP login on firmware 1, end the call with false.
						frmMensajeUnicoOk mensajeErrorEnvio = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Print_Error_FTP"), 1, true, false, "", 0, "");
						mensajeErrorEnvio.BringToFront();
						mensajeErrorEnvio.ShowDialog();
						result = false;
						return result;
					}
					// Reached on both firmware paths and on a version of -1. The overall bar is
					// hidden before true is returned.
					mensajeCarga.Close();
					this.prgBar.Visible = false;
					result = true;
				}
				else
				{
					// An incompatible firmware returns false after its warning, without sending
					// anything.
					result = false;
				}
			}
			catch
			{
				// This catch covers saving, reloading and collecting. It closes the loading
				// window, which the paths above close themselves.
				mensajeCarga.Close();
				mensajeCarga.Dispose();
				frmMensajeUnicoOk mensajeError = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"), this.ctrl.Traductor("Frm_Print_Error_FTP"), 1, true, false, "", 0, "");
				mensajeError.ShowDialog();
				result = false;
			}
			return result;
		}

		private void picAccept_Click(object sender, EventArgs e)
		{
			// Accept is hidden first so it cannot be clicked again during the upload, which runs
			// on the UI thread.
			this.picAccept.Visible = false;
			// Names without an extension get ".ubf" so GuardarUbf and the upload paths agree on
			// the file name.
			if (Path.GetExtension(this.fileName) == string.Empty)
			{
				this.fileName += ".ubf";
			}
			// The format is saved here and again at the start of aceptarFormularioFormatosAplink,
			// with the same arguments.
			Printer printer = this.BuscarImpresoraPorNombre(this.cmbPrinter.SelectedItem.ToString());
			this.ctrl.GuardarUbf(this.fileName, Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.WIDTH)), Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(printer.PMAQUINA.HEIGHT)), this.formatoDelCanvas, this.guardarConfiguracionFormato, printer, true, false);
			try
			{
				// Only printers whose type is "aplink" (compared in lowercase) are sent anything.
				// Other types only get the format saved, and the dialog closes.
				if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("aplink"))
				{
					bool continuar = true;
					// Canvases 1000 wide or wider show a warning but are still sent. New V2
					// machines skip the first line of the text.
					if (this.ctrl.canvasWidth >= 1000.0)
					{
						string titulo = this.ctrl.Traductor("Frm_Message_Size_Canvas_Configuration");
						string linea1 = this.ctrl.Traductor("Frm_Message_Size_Canvas_Configuration_1");
						string linea2 = this.ctrl.Traductor("Frm_Message_Size_Canvas_Configuration_2");
						string linea3 = this.ctrl.Traductor("Frm_Message_Size_Canvas_Configuration_3");
						string textoMensaje;
						if (this.ctrl.getMaquinaNuevaV2())
						{
							textoMensaje = titulo + "\n\n" + linea2 + "\n" + linea3;
						}
						else
						{
							textoMensaje = titulo + "\n\n" + linea1 + "\n" + linea2 + "\n" + linea3;
						}
						frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), textoMensaje, 3, true, false, "", 0, "");
						mensaje.ShowDialog();
					}
					if (continuar)
					{
						// Settings are persisted only if a step switch was toggled, including the
						// toggles made by the constructor.
						if (this.guardarImpresora)
						{
							this.ctrl.GuardarImpresora();
						}
						bool enviado = false;
						// The upload runs synchronously on the UI thread, and the dialog repaints
						// only through the explicit Refresh and Update calls.
						bool correcto = this.aceptarFormularioFormatosAplink(out enviado);
						this.prgBar.Value = 100;
						this.prgBar.Refresh();
						this.lblMensajes.Visible = false;
						// The success message needs both a true result and enviado. A run where
						// every step succeeded but nothing set enviado still shows the FTP error.
						if (correcto & enviado)
						{
							frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Print_TIT_OK"), this.ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, "", 0, "");
							mensaje.ShowDialog();
						}
						else
						{
							frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Print_TIT_Error_FTP"), this.ctrl.Traductor("Frm_Print_Error_FTP"), 2, true, false, "", 0, "");
							mensaje.ShowDialog();
						}
						base.Close();
					}
					else
					{
						base.Close();
					}
				}
			}
			catch(Exception ex)
			{
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"
                + ex.ToString());
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Print_TIT_Error_FTP"), this.ctrl.Traductor("Frm_Print_Error_FTP"), 2, true, false, "", 0, "");
				mensaje.ShowDialog();
			}
			// The dialog closes on every path, including after an exception.
			base.Close();
		}

		/// <summary>
		/// Maps a font family name to the font file names registered for it, by reading the value
		/// names under the machine and then the user Fonts key.
		/// </summary>
		private string [] getFontFileNames(string font)
		{
			string[] result;
			try
			{
				List<string> ficheros = new List<string>();
				RegistryKey registryKey = Registry.LocalMachine;
                registryKey = registryKey.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows NT\\\\CurrentVersion\\\\Fonts");
                RegistryKey registryKey2 = Registry.CurrentUser;
				registryKey2 = registryKey2.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Windows NT\\\\CurrentVersion\\\\Fonts");
				string[] valoresMaquina = new string[0];
				string[] valoresUsuario = new string[0];
				if (registryKey != null)
				{
					valoresMaquina = registryKey.GetValueNames();
				}
				if (registryKey2 != null)
				{
					valoresUsuario = registryKey2.GetValueNames();
				}
				string[] nombres = valoresMaquina;
				for (int i = 0; i < nombres.Length; i++)
				{
					string nombre = nombres[i];
                    // Registry value names are matched by case-insensitive substring, so "Arial"
                    // also picks up "Arial Bold" or "Arial Narrow". Their data, the font file
                    // names, are returned. Machine entries come before user entries, duplicates
                    // are possible and the caller removes them.
                    if (nombre.ToUpper().Contains(font.ToUpper()))
					{
                        // The value data, not the name, is returned, and it is the font file name
                        // that the upload loops look up under C:\Windows\Fonts.
                        ficheros.Add(registryKey.GetValue(nombre).ToString());
					}
				}
				nombres = valoresUsuario;
				for (int i = 0; i < nombres.Length; i++)
				{
					string nombre = nombres[i];
					if (nombre.ToUpper().Contains(font.ToUpper()))
					{
                        ficheros.Add(registryKey2.GetValue(nombre).ToString());
					}
				}
				result = ficheros.ToArray();
			}
			catch(Exception ex)
			{
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"
                + ex.ToString());
                // Any registry error gives an empty array, so that text object contributes no
                // fonts.
                result = new string[0];
			}
			return result;
		}

		private void chkButon_Click(object sender, EventArgs e)
		{
			// This flag makes picAccept_Click persist the printer settings.
			this.guardarImpresora = true;
			// Any Tag other than "true" counts as off, so the first click turns it on.
			if ((sender as PictureBox).Tag.ToString() == "true")
			{
				(sender as PictureBox).Tag = "false";
				(sender as PictureBox).Image = Resources.switch_x;
				// The switch is matched by control Name, so renaming a switch in the designer
				// silently stops it from updating ctrl.machine.
				switch ((sender as PictureBox).Name)
				{
					case "picCFG":
						this.ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS = false;
						break;
					case "picFORMAT":
						this.ctrl.machine.PRINT_SETTINGS_SEND_FORMAT = false;
						break;
					case "picFONTSIMAGES":
						this.ctrl.machine.PRINT_SETTINGS_SEND_FONTS = false;
						break;
					case "picIMPR":
						this.ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = false;
						break;
				}
			}
			else
			{
				(sender as PictureBox).Tag = "true";
				(sender as PictureBox).Image = Resources.switch_ok;
				switch ((sender as PictureBox).Name)
				{
					case "picCFG":
						this.ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS = true;
						break;
					case "picFORMAT":
						this.ctrl.machine.PRINT_SETTINGS_SEND_FORMAT = true;
						break;
					case "picFONTSIMAGES":
						this.ctrl.machine.PRINT_SETTINGS_SEND_FONTS = true;
						break;
					case "picIMPR":
						this.ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = true;
						break;
				}
			}
			// Accept stays hidden when every step is off, when no printer is connected or when
			// none is chosen.
			if (this.picCFG.Tag.ToString().ToLower().Equals("false") && this.picFORMAT.Tag.ToString().ToLower().Equals("false") && this.picFONTSIMAGES.Tag.ToString().ToLower().Equals("false") && this.picIMPR.Tag.ToString().ToLower().Equals("false"))
			{
				this.picAccept.Visible = false;
			}
			else if (this.ctrl.impresoraConectada() < 0 || this.cmbPrinter.SelectedItem == null)
			{
				this.picAccept.Visible = false;
			}
			else
			{
				this.picAccept.Visible = true;
			}
		}

		private void picCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void cmbHeads_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbHeads.Items.Count > 0)
			{
				// pHead mirrors the combo index: 0 means all heads and k means head k.
				this.pHead = this.cmbHeads.SelectedIndex;
			}
		}

		/// <summary>
		/// Each Iniciar method shows its step's bar at 0, and the matching Finalizar method must
		/// follow so the tick appears and the bar hides.
		/// </summary>
		private void IniciarEnvioDeConfiguracion()
		{
			this.progressBarSendConfiguracion.Visible = true;
			this.progressBarSendConfiguracion.Value = 0;
		}

		private void FinalizarEnvioDeConfiguracion()
		{
			this.progressBarSendConfiguracion.Visible = false;
			// The tick appears even when the upload for this step failed, because failures only go
			// to errores.
			this.progressBarSendConfiguracion.Value = 100;
			this.progressBarSendConfiguracion.ResumeLayout();
			this.picOkSendconfiguration.Visible = true;
			this.progressBarSendConfiguracion.Update();
			this.progressBarSendConfiguracion.Refresh();
			this.Refresh();
		}

		/// <summary>
		/// Firmware 1 only. Firmware 2 sets this bar directly after the converter returns.
		/// </summary>
		private void IniciarEnvioDeFormatos()
		{
			this.progressBarSendFormats.Visible = true;
			this.progressBarSendFormats.Value = 0;
		}

		private void FinalizarEnvioDeFormatos()
		{
			this.progressBarSendFormats.Visible = false;
			this.picOkSendFormat.Visible = true;
			this.progressBarSendFormats.Value = 100;
			this.progressBarSendFormats.ResumeLayout();
			this.progressBarSendFormats.Update();
			this.progressBarSendFormats.Refresh();
			// The upload runs on the UI thread with no message loop turning, so the explicit
			// Refresh and Update calls are what repaint the bars between steps.
			Thread.Sleep(100);
			this.Refresh();
		}

		/// <summary>
		/// Called inside the fonts try block, so if the loop throws, the matching Finalizar is
		/// skipped.
		/// </summary>
		private void IniciarEnvioDeFuenteYImagenes()
		{
			this.progressBarSendImageAndFonts.Value = 0;
			this.progressBarSendImageAndFonts.Visible = true;
		}

		private void FinalizarEnvioDeFuenteYImagenes()
		{
			this.progressBarSendImageAndFonts.Value = 100;
			this.picOkSendFonts.Visible = true;
			this.progressBarSendImageAndFonts.Visible = false;
			this.progressBarSendImageAndFonts.ResumeLayout();
			this.progressBarSendImageAndFonts.Update();
			this.progressBarSendImageAndFonts.Refresh();
			Thread.Sleep(100);
			this.Refresh();
		}

		/// <summary>
		/// Used by both firmware paths before their activation and print commands.
		/// </summary>
		private void IniciarImpresionDeFormatos()
		{
			this.progressBarPrintFormat.Value = 0;
			this.progressBarPrintFormat.Visible = true;
		}

		/// <summary>
		/// Reached only when no print command was rejected, so the print tick means the printer
		/// accepted the job.
		/// </summary>
		private void FinalizarImpresionDeFormatos()
		{
			this.progressBarPrintFormat.Value = 100;
			this.progressBarPrintFormat.Visible = false;
			this.picOkPrintFormats.Visible = true;
			this.progressBarPrintFormat.ResumeLayout();
			this.progressBarPrintFormat.Update();
			this.progressBarPrintFormat.Refresh();
			Thread.Sleep(100);
			this.Refresh();
		}

		/// <summary>
		/// Lists the files an image object needs on the printer. A pictogram with a null Path
		/// throws on Replace, and the catch then returns an empty list, so that object adds no
		/// images.
		/// </summary>
		private ArrayList getImagenesFileNames(ImageObject objeto, string path)
		{
			ArrayList result;
			try
			{
				ArrayList arrayList = new ArrayList();
				// Pictograms yield their base .bmp plus the "d" and "t" variants, each only if it
				// exists on disk. C:/BRIRITOR/IMAGES/7.bmp also yields 7d.bmp and 7t.bmp. Other
				// images return their Path without checking that it exists.
				if (objeto.bolPictograma)
				{
					if (File.Exists(objeto.Path))
					{
						arrayList.Add(objeto.Path);
					}
					if (File.Exists(objeto.Path.Replace(".bmp", "d.bmp")))
					{
						arrayList.Add(objeto.Path.Replace(".bmp", "d.bmp"));
					}
					if (File.Exists(objeto.Path.Replace(".bmp", "t.bmp")))
					{
						arrayList.Add(objeto.Path.Replace(".bmp", "t.bmp"));
					}
				}
				else
				{
					arrayList.Add(objeto.Path);
				}
				result = arrayList;
			}
			catch
			{
				result = new ArrayList();
			}
			return result;
		}

		/// <summary>
		/// Escape behaves like Cancel and closes the dialog without saving.
		/// </summary>
		private void frmPrint_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.picCancel_Click(null, null);
			}
		}

		private void frmPrint_Shown(object sender, EventArgs e)
		{
			// The dialog opens on "All" whenever the head list has items.
			if (this.cmbHeads.Items.Count > 0)
			{
				this.cmbHeads.SelectedIndex = 0;
			}
			if (this.ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
			{
				// The vertical notice shows only for FUTURE machines whose saved "fixed as images"
				// setting is anything other than "NO".
				if (this.ctrl.configuracion.getFijosComoImagenesGuardada().ToString().ToUpper().Equals("NO"))
				{
					this.lblVerticalEnvioComoImagen.Visible = false;
				}
				else
				{
					this.lblVerticalEnvioComoImagen.Visible = true;
				}
			}
			else
			{
				this.lblVerticalEnvioComoImagen.Visible = false;
			}
		}

		/// <summary>
		/// components is disposed only when it has been assigned, and the base form then disposes
		/// the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Before the constructor reloads them from settings, the switch defaults
		/// are picCFG off and the other three on, each with a matching image.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmPrint));
			this.panel3 = new Panel();
			this.panel2 = new Panel();
			this.picFONTSIMAGES = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.lblSendFonts = new Label();
			this.lblSelectPrinterTitle = new Label();
			this.lblSteps = new Label();
			this.lblIPAddress = new Label();
			this.lblPrinterModel = new Label();
			this.lblIPAdress = new Label();
			this.lblPrinterType = new Label();
			this.lblselectedPrinter = new Label();
			this.cmbPrinter = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
			this.picIMPR = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picCFG = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picFORMAT = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.lblPrintFormat = new Label();
			this.lblSendConfiguration = new Label();
			this.lblSendFormat = new Label();
			this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.panel1 = new Panel();
			this.cmbHeads = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
			this.lblHeads = new Label();
			this.picOkPrintFormats = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picOkSendFonts = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picOkSendFormat = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picOkSendconfiguration = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.progressBarPrintFormat = new NewProgressBar();
			this.progressBarSendImageAndFonts = new NewProgressBar();
			this.progressBarSendFormats = new NewProgressBar();
			this.progressBarSendConfiguracion = new NewProgressBar();
			this.prgBar = new NewProgressBar();
			this.lblMensajes = new Label();
			this.lblVerticalEnvioComoImagen = new VerticalLabel();
			((System.ComponentModel.ISupportInitialize)this.picFONTSIMAGES).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picIMPR).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picCFG).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picFORMAT).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picAccept).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picOkPrintFormats).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picOkSendFonts).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picOkSendFormat).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picOkSendconfiguration).BeginInit();
			base.SuspendLayout();
			this.panel3.BackColor = Color.DarkGray;
			this.panel3.ForeColor = Color.FromArgb(58, 58, 58);
			this.panel3.Location = new Point(25, 223);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(433, 1);
			this.panel3.TabIndex = 74;
			this.panel2.BackColor = Color.DarkGray;
			this.panel2.Location = new Point(25, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(433, 1);
			this.panel2.TabIndex = 73;
			this.picFONTSIMAGES.Image = Resources.switch_ok;
			this.picFONTSIMAGES.Location = new Point(30, 310);
			this.picFONTSIMAGES.Name = "picFONTSIMAGES";
			this.picFONTSIMAGES.Size = new Size(60, 30);
			this.picFONTSIMAGES.SizeMode = PictureBoxSizeMode.Zoom;
			this.picFONTSIMAGES.TabIndex = 71;
			this.picFONTSIMAGES.TabStop = false;
			this.picFONTSIMAGES.Tag = "true";
			this.picFONTSIMAGES.Click += new EventHandler(this.chkButon_Click);
			this.lblSendFonts.AutoSize = true;
			this.lblSendFonts.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSendFonts.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblSendFonts.Location = new Point(118, 316);
			this.lblSendFonts.Name = "lblSendFonts";
			this.lblSendFonts.Size = new Size(88, 18);
			this.lblSendFonts.TabIndex = 70;
			this.lblSendFonts.Text = "Send Fonts";
			this.lblSelectPrinterTitle.AutoSize = true;
			this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSelectPrinterTitle.ForeColor = Color.FromArgb(0, 32, 91);
			this.lblSelectPrinterTitle.Location = new Point(20, 10);
			this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
			this.lblSelectPrinterTitle.Size = new Size(150, 19);
			this.lblSelectPrinterTitle.TabIndex = 69;
			this.lblSelectPrinterTitle.Text = "SELECT PRINTER";
			this.lblSteps.AutoSize = true;
			this.lblSteps.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSteps.ForeColor = Color.FromArgb(0, 32, 91);
			this.lblSteps.Location = new Point(20, 202);
			this.lblSteps.Name = "lblSteps";
			this.lblSteps.Size = new Size(63, 19);
			this.lblSteps.TabIndex = 68;
			this.lblSteps.Text = "STEPS";
			this.lblIPAddress.BorderStyle = BorderStyle.FixedSingle;
			this.lblIPAddress.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIPAddress.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblIPAddress.Location = new Point(199, 127);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new Size(260, 24);
			this.lblIPAddress.TabIndex = 67;
			this.lblIPAddress.TextAlign = ContentAlignment.MiddleLeft;
			this.lblPrinterModel.BorderStyle = BorderStyle.FixedSingle;
			this.lblPrinterModel.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPrinterModel.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblPrinterModel.Location = new Point(199, 87);
			this.lblPrinterModel.Name = "lblPrinterModel";
			this.lblPrinterModel.Size = new Size(260, 24);
			this.lblPrinterModel.TabIndex = 66;
			this.lblPrinterModel.TextAlign = ContentAlignment.MiddleLeft;
			this.lblIPAdress.AutoSize = true;
			this.lblIPAdress.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIPAdress.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblIPAdress.Location = new Point(30, 130);
			this.lblIPAdress.Name = "lblIPAdress";
			this.lblIPAdress.Size = new Size(84, 18);
			this.lblIPAdress.TabIndex = 65;
			this.lblIPAdress.Text = "IP Address";
			this.lblPrinterType.AutoSize = true;
			this.lblPrinterType.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPrinterType.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblPrinterType.Location = new Point(30, 90);
			this.lblPrinterType.Name = "lblPrinterType";
			this.lblPrinterType.Size = new Size(91, 18);
			this.lblPrinterType.TabIndex = 64;
			this.lblPrinterType.Text = "Printer Type";
			this.lblselectedPrinter.AutoSize = true;
			this.lblselectedPrinter.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblselectedPrinter.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblselectedPrinter.Location = new Point(30, 50);
			this.lblselectedPrinter.Name = "lblselectedPrinter";
			this.lblselectedPrinter.Size = new Size(120, 18);
			this.lblselectedPrinter.TabIndex = 63;
			this.lblselectedPrinter.Text = "Selected Printer";
			this.cmbPrinter.DrawMode = DrawMode.OwnerDrawVariable;
			this.cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPrinter.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbPrinter.ForeColor = Color.FromArgb(58, 58, 58);
			this.cmbPrinter.FormattingEnabled = true;
			this.cmbPrinter.Location = new Point(199, 47);
			this.cmbPrinter.Name = "cmbPrinter";
			this.cmbPrinter.Size = new Size(260, 27);
			this.cmbPrinter.TabIndex = 62;
			this.cmbPrinter.SelectedIndexChanged += new EventHandler(this.ddlPrinter_SelectedIndexChanged);
			this.picIMPR.Image = Resources.switch_ok;
			this.picIMPR.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject("picIMPR.InitialImage");
			this.picIMPR.Location = new Point(30, 345);
			this.picIMPR.Name = "picIMPR";
			this.picIMPR.Size = new Size(60, 30);
			this.picIMPR.SizeMode = PictureBoxSizeMode.Zoom;
			this.picIMPR.TabIndex = 61;
			this.picIMPR.TabStop = false;
			this.picIMPR.Tag = "true";
			this.picIMPR.Click += new EventHandler(this.chkButon_Click);
			this.picCFG.Image = Resources.switch_x;
			this.picCFG.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject("picCFG.InitialImage");
			this.picCFG.Location = new Point(30, 238);
			this.picCFG.Name = "picCFG";
			this.picCFG.Size = new Size(60, 30);
			this.picCFG.SizeMode = PictureBoxSizeMode.Zoom;
			this.picCFG.TabIndex = 60;
			this.picCFG.TabStop = false;
			this.picCFG.Tag = "false";
			this.picCFG.Click += new EventHandler(this.chkButon_Click);
			this.picFORMAT.Image = Resources.switch_ok;
			this.picFORMAT.Location = new Point(30, 275);
			this.picFORMAT.Name = "picFORMAT";
			this.picFORMAT.Size = new Size(60, 30);
			this.picFORMAT.SizeMode = PictureBoxSizeMode.Zoom;
			this.picFORMAT.TabIndex = 59;
			this.picFORMAT.TabStop = false;
			this.picFORMAT.Tag = "true";
			this.picFORMAT.Click += new EventHandler(this.chkButon_Click);
			this.lblPrintFormat.AutoSize = true;
			this.lblPrintFormat.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPrintFormat.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblPrintFormat.Location = new Point(118, 351);
			this.lblPrintFormat.Name = "lblPrintFormat";
			this.lblPrintFormat.Size = new Size(94, 18);
			this.lblPrintFormat.TabIndex = 55;
			this.lblPrintFormat.Text = "Print Format";
			this.lblSendConfiguration.AutoSize = true;
			this.lblSendConfiguration.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSendConfiguration.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblSendConfiguration.Location = new Point(118, 244);
			this.lblSendConfiguration.Name = "lblSendConfiguration";
			this.lblSendConfiguration.Size = new Size(142, 18);
			this.lblSendConfiguration.TabIndex = 54;
			this.lblSendConfiguration.Text = "Send Configuration";
			this.lblSendFormat.AutoSize = true;
			this.lblSendFormat.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSendFormat.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblSendFormat.Location = new Point(118, 281);
			this.lblSendFormat.Name = "lblSendFormat";
			this.lblSendFormat.Size = new Size(99, 18);
			this.lblSendFormat.TabIndex = 53;
			this.lblSendFormat.Text = "Send Format";
			this.picCancel.BackgroundImage = Resources.cancel;
			this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
			this.picCancel.Location = new Point(367, 13);
			this.picCancel.Name = "picCancel";
			this.picCancel.Size = new Size(45, 45);
			this.picCancel.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picCancel.TabIndex = 57;
			this.picCancel.TabStop = false;
			this.picCancel.Click += new EventHandler(this.picCancel_Click);
			this.picAccept.BackgroundImage = Resources.accept;
			this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
			this.picAccept.Location = new Point(427, 13);
			this.picAccept.Name = "picAccept";
			this.picAccept.Size = new Size(45, 45);
			this.picAccept.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picAccept.TabIndex = 56;
			this.picAccept.TabStop = false;
			this.picAccept.Click += new EventHandler(this.picAccept_Click);
			this.panel1.BackColor = Color.FromArgb(216, 216, 216);
			this.panel1.Controls.Add(this.picAccept);
			this.panel1.Controls.Add(this.picCancel);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 441);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(484, 70);
			this.panel1.TabIndex = 75;
			this.cmbHeads.DrawMode = DrawMode.OwnerDrawVariable;
			this.cmbHeads.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHeads.Enabled = false;
			this.cmbHeads.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbHeads.ForeColor = Color.FromArgb(58, 58, 58);
			this.cmbHeads.FormattingEnabled = true;
			this.cmbHeads.Location = new Point(199, 167);
			this.cmbHeads.Name = "cmbHeads";
			this.cmbHeads.Size = new Size(260, 27);
			this.cmbHeads.TabIndex = 76;
			this.cmbHeads.SelectedIndexChanged += new EventHandler(this.cmbHeads_SelectedIndexChanged);
			this.lblHeads.AutoSize = true;
			this.lblHeads.Enabled = false;
			this.lblHeads.Font = new System.Drawing.Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblHeads.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblHeads.Location = new Point(30, 170);
			this.lblHeads.Name = "lblHeads";
			this.lblHeads.Size = new Size(84, 18);
			this.lblHeads.TabIndex = 77;
			this.lblHeads.Text = "Send head";
			this.picOkPrintFormats.BackgroundImage = Resources.accept;
			this.picOkPrintFormats.BackgroundImageLayout = ImageLayout.Zoom;
			this.picOkPrintFormats.Location = new Point(448, 349);
			this.picOkPrintFormats.Name = "picOkPrintFormats";
			this.picOkPrintFormats.Size = new Size(24, 24);
			this.picOkPrintFormats.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picOkPrintFormats.TabIndex = 124;
			this.picOkPrintFormats.TabStop = false;
			this.picOkPrintFormats.Visible = false;
			this.picOkSendFonts.BackgroundImage = Resources.accept;
			this.picOkSendFonts.BackgroundImageLayout = ImageLayout.Zoom;
			this.picOkSendFonts.Location = new Point(448, 314);
			this.picOkSendFonts.Name = "picOkSendFonts";
			this.picOkSendFonts.Size = new Size(24, 24);
			this.picOkSendFonts.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picOkSendFonts.TabIndex = 123;
			this.picOkSendFonts.TabStop = false;
			this.picOkSendFonts.Visible = false;
			this.picOkSendFormat.BackgroundImage = Resources.accept;
			this.picOkSendFormat.BackgroundImageLayout = ImageLayout.Zoom;
			this.picOkSendFormat.Location = new Point(448, 279);
			this.picOkSendFormat.Name = "picOkSendFormat";
			this.picOkSendFormat.Size = new Size(24, 24);
			this.picOkSendFormat.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picOkSendFormat.TabIndex = 122;
			this.picOkSendFormat.TabStop = false;
			this.picOkSendFormat.Visible = false;
			this.picOkSendconfiguration.BackgroundImage = Resources.accept;
			this.picOkSendconfiguration.BackgroundImageLayout = ImageLayout.Zoom;
			this.picOkSendconfiguration.Location = new Point(448, 244);
			this.picOkSendconfiguration.Name = "picOkSendconfiguration";
			this.picOkSendconfiguration.Size = new Size(24, 24);
			this.picOkSendconfiguration.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picOkSendconfiguration.TabIndex = 121;
			this.picOkSendconfiguration.TabStop = false;
			this.picOkSendconfiguration.Visible = false;
			this.progressBarPrintFormat.ForeColor = Color.FromArgb(0, 32, 91);
			this.progressBarPrintFormat.Location = new Point(287, 349);
			this.progressBarPrintFormat.Name = "progressBarPrintFormat";
			this.progressBarPrintFormat.Size = new Size(185, 23);
			this.progressBarPrintFormat.TabIndex = 120;
			this.progressBarPrintFormat.Visible = false;
			this.progressBarSendImageAndFonts.ForeColor = Color.FromArgb(0, 32, 91);
			this.progressBarSendImageAndFonts.Location = new Point(287, 314);
			this.progressBarSendImageAndFonts.Name = "progressBarSendImageAndFonts";
			this.progressBarSendImageAndFonts.Size = new Size(185, 23);
			this.progressBarSendImageAndFonts.TabIndex = 119;
			this.progressBarSendImageAndFonts.Visible = false;
			this.progressBarSendFormats.ForeColor = Color.FromArgb(0, 32, 91);
			this.progressBarSendFormats.Location = new Point(287, 279);
			this.progressBarSendFormats.Name = "progressBarSendFormats";
			this.progressBarSendFormats.Size = new Size(185, 23);
			this.progressBarSendFormats.TabIndex = 118;
			this.progressBarSendFormats.Visible = false;
			this.progressBarSendConfiguracion.ForeColor = Color.FromArgb(0, 32, 91);
			this.progressBarSendConfiguracion.Location = new Point(287, 244);
			this.progressBarSendConfiguracion.Name = "progressBarSendConfiguracion";
			this.progressBarSendConfiguracion.Size = new Size(185, 23);
			this.progressBarSendConfiguracion.TabIndex = 117;
			this.progressBarSendConfiguracion.Visible = false;
			this.prgBar.ForeColor = Color.FromArgb(0, 32, 91);
			this.prgBar.Location = new Point(30, 417);
			this.prgBar.Name = "prgBar";
			this.prgBar.Size = new Size(442, 23);
			this.prgBar.TabIndex = 125;
			this.prgBar.Visible = false;
			this.lblMensajes.AutoSize = true;
			this.lblMensajes.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMensajes.ForeColor = Color.FromArgb(58, 58, 58);
			this.lblMensajes.Location = new Point(34, 395);
			this.lblMensajes.Name = "lblMensajes";
			this.lblMensajes.Size = new Size(64, 16);
			this.lblMensajes.TabIndex = 126;
			this.lblMensajes.Text = "              ";
			this.lblVerticalEnvioComoImagen.Flip180 = true;
			this.lblVerticalEnvioComoImagen.Font = new System.Drawing.Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblVerticalEnvioComoImagen.ForeColor = Color.LightCoral;
			this.lblVerticalEnvioComoImagen.Location = new Point(4, -1);
			this.lblVerticalEnvioComoImagen.Name = "lblVerticalEnvioComoImagen";
			this.lblVerticalEnvioComoImagen.Size = new Size(15, 441);
			this.lblVerticalEnvioComoImagen.TabIndex = 127;
			this.lblVerticalEnvioComoImagen.Text = "Envío de Imagenes Activado";
			this.lblVerticalEnvioComoImagen.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(249, 249, 249);
			base.ClientSize = new Size(484, 511);
			base.Controls.Add(this.lblVerticalEnvioComoImagen);
			base.Controls.Add(this.lblMensajes);
			base.Controls.Add(this.prgBar);
			base.Controls.Add(this.picOkPrintFormats);
			base.Controls.Add(this.lblSendFormat);
			base.Controls.Add(this.picFORMAT);
			base.Controls.Add(this.picOkSendFonts);
			base.Controls.Add(this.picOkSendFormat);
			base.Controls.Add(this.picOkSendconfiguration);
			base.Controls.Add(this.progressBarPrintFormat);
			base.Controls.Add(this.progressBarSendImageAndFonts);
			base.Controls.Add(this.progressBarSendFormats);
			base.Controls.Add(this.progressBarSendConfiguracion);
			base.Controls.Add(this.lblHeads);
			base.Controls.Add(this.cmbHeads);
			base.Controls.Add(this.lblIPAdress);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.lblSelectPrinterTitle);
			base.Controls.Add(this.lblselectedPrinter);
			base.Controls.Add(this.cmbPrinter);
			base.Controls.Add(this.picFONTSIMAGES);
			base.Controls.Add(this.lblSendFonts);
			base.Controls.Add(this.lblSendConfiguration);
			base.Controls.Add(this.lblSteps);
			base.Controls.Add(this.lblPrintFormat);
			base.Controls.Add(this.lblIPAddress);
			base.Controls.Add(this.lblPrinterModel);
			base.Controls.Add(this.lblPrinterType);
			base.Controls.Add(this.picCFG);
			base.Controls.Add(this.picIMPR);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximumSize = new Size(500, 550);
			this.MinimumSize = new Size(500, 550);
			base.Name = "frmPrint";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Shown += new EventHandler(this.frmPrint_Shown);
			base.KeyDown += new KeyEventHandler(this.frmPrint_KeyDown);
			((System.ComponentModel.ISupportInitialize)this.picFONTSIMAGES).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picIMPR).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCFG).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picFORMAT).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picAccept).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.picOkPrintFormats).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picOkSendFonts).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picOkSendFormat).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picOkSendconfiguration).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
