/*
 * Loads a printer's settings into the advanced settings form and reads them back into the form's
 * p-prefixed fields when the user accepts. llenarValoresIniciales copies the printer's base-time,
 * cell, lamp, print and firing values into text boxes, combo boxes and switch pictures, scaling
 * stored units into display units, or fills defaults when no printer is set. Each switch picture
 * keeps its state as an "on"/"off" string in Tag, which guardarValores reads to set the numeric
 * fields, reversing the scaling. picAccept_Click runs the network, date/time and value saving in
 * order before ctrl.GuardarImpresora, and two tabs load version and cartridge data in
 * BackgroundWorkers when they are selected.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Printer.API;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;
using log4net;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Control;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
	public partial class frmAdvancedSettingsTJX : Form
	{
		/// <summary>
		/// Sets each tab and label caption through ctrl.Traductor; tab indices 0 to 4 must keep
		/// this order, because ControlTab_SelectedIndexChanged treats index 3 as the info tab and
		/// index 4 as the current cartridge tab.
		/// </summary>
		private void ConfigurarIdiomas()
		{
			this.ControlTab.TabPages[0].Text = this.ctrl.Traductor("Frm_TIJ_Printerhead_Setup");
			this.ControlTab.TabPages[1].Text = this.ctrl.Traductor("Frm_RIJ_Print_Parameters");
			this.ControlTab.TabPages[2].Text = this.ctrl.Traductor("Frm_TIJ_Printer_Title_Printer_Configuration");
			this.ControlTab.TabPages[3].Text = this.ctrl.Traductor("Frm_TIJ_Tab_Info");
			this.ControlTab.TabPages[4].Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge");
			this.lblTitleTTL.Text = this.ctrl.Traductor("Frm_TJX_TTL_Title");
			this.lblTitlePWM.Text = this.ctrl.Traductor("Frm_TJX_PWM_Title");
			this.lblTTLEnabled.Text = this.ctrl.Traductor("Frm_TJX_TTL_Enabled");
			this.lblPWMEnabled.Text = this.ctrl.Traductor("Frm_TJX_TTL_Enabled");
			// When a version-and-revision string is present, which of the two TTL keys each label
			// gets depends on whether versionTJX is empty; with no revision string each label gets
			// its matching key.
			if (this.versionTJXYRevsion != null && this.versionTJXYRevsion != string.Empty)
			{
				Convert.ToDecimal(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.versionTJXYRevsion));
				if (this.versionTJX == string.Empty)
				{
					this.lblTTLDistance.Text = this.ctrl.Traductor("Frm_TJX_TTL_Offset");
					this.lblTTLOffset.Text = this.ctrl.Traductor("Frm_TJX_TTL_Distance");
				}
				else
				{
					this.lblTTLDistance.Text = this.ctrl.Traductor("Frm_TJX_TTL_Distance");
					this.lblTTLOffset.Text = this.ctrl.Traductor("Frm_TJX_TTL_Offset");
				}
			}
			else
			{
				this.lblTTLDistance.Text = this.ctrl.Traductor("Frm_TJX_TTL_Distance");
				this.lblTTLOffset.Text = this.ctrl.Traductor("Frm_TJX_TTL_Offset");
			}
			this.lblDelayFromStarttoStart.Text = this.ctrl.Traductor("Frm_Advanced_TJX_DelayFromStarttoStart");
			this.lblEncoderYesoNo.Text = this.ctrl.Traductor("Frm_TJX_TTL_Enabled");
			this.lblEncoderTitle.Text = this.ctrl.Traductor("Frm_TIJ_ENCODER_TITLE");
			this.lblBasetimeSetupWheelPulses.Text = this.ctrl.Traductor("Frm_TIJ_Wheel_Pulses");
			this.lblBasetimeSetupWheelLength.Text = this.ctrl.Traductor("Frm_TIJ_Wheel_Length");
			this.lblTituloSensor.Text = this.ctrl.Traductor("Frm_TIJ_SENSOR_TITLE");
			this.lblPrintHeadSetupCellmode.Text = this.ctrl.Traductor("Frm_TIJ_Sensor_Cell_mode");
			this.lblConectionRead.Text = this.ctrl.Traductor("Frm_TIJ_Reading_Parameters");
			this.lblTituloPrinting.Text = this.ctrl.Traductor("Frm_TIJ_PRINTING_TITLE");
			this.lblPrintParameters300dpi.Text = this.ctrl.Traductor("Frm_TIJ_Printing_300_dpi");
			this.lblPrintParametersHighSpeed.Text = this.ctrl.Traductor("Frm_TIJ_Printing_High_speed");
			this.lblPriunterInfotitle.Text = this.ctrl.Traductor("Frm_TIJ_PRINTER_TITLE");
			this.lblInfoFirmwareVersion.Text = this.ctrl.Traductor("Frm_RIJ_Printer_Firmware_Version");
			this.lblInfoHardwareVersionPrinter.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Hardware_version");
			this.lblInfoWarming.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Warming");
			this.lblInfoPrewarmingPulse.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Prewarming_pulse");
			this.lblInfoPulseWidth.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Pulse_width");
			this.lblInfoFiringVoltage.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Firing_voltage");
			this.lblInfoMaxFrecuency.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Max_Frecuency");
			this.lblCurrentCartridgeTitle.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Title");
			this.lblCurrentCartridgeProductionBatch.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Product_batch");
			this.lblCurrentCartridgeManufactureCode.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Man_Code");
			this.lblCurrentCartridgeFillDate.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Fill_Date");
			this.lblCurrentCartridgeExpiryDate.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Expiry_Date");
			this.lblCurrentCartridgeSerialNumber.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Serial_Number");
			this.lblCurrentCartridgeInkType.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Ink_Type");
			this.lblCurrentCartridgeInkColor.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Ink_Color");
			this.lblCurrentCartridgeInkLevel.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Ink_Level");
			this.lblInkVolume.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Ink_Volume");
			this.lblCurrentCartridgeDropVolume.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Drop_Valume");
			this.lblCorrectorVolume.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Corrector_Volume");
			this.lblCurrentCartridgeHeadVoltage.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Head_voltage");
			this.lblCurrentCartridgePrewarmingPulse.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Prewarming_Pulse");
			this.lblCurrentCartridgePulseWidth.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Pulse_width");
			this.lblCurrentCartridgeMaxFrecuency.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Max_Frecuency");
			this.lblCurrentCartridgeTurOnenergy.Text = this.ctrl.Traductor("Frm_TIJ_Current_Cartridge_Turn_On_Energy");
			this.lblTitlePrinterconfigTimeOfMachine.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Title_Current_Time_Printer");
			this.lblFecha.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Date");
			this.lblHora.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Time");
			this.lblTitleIPAddress.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Title_IP_ADDRESS");
			this.lblMask.Text = this.ctrl.Traductor("Frm_TIJ_Mask");
			this.lblGateway.Text = this.ctrl.Traductor("FRM_TIJ_Gateway");
			this.lblInkType.Text = this.ctrl.Traductor("Frm_TIJ_Ink_Type");
			this.lblSpitting.Text = this.ctrl.Traductor("Frm_Spitting_Title");
			this.lblActiveSpitting.Text = this.ctrl.Traductor("Frm_Activate_Spitting");
			// The translated spitting note is shown wrapped in parentheses with a space on each
			// side.
			this.lblMensajeSpitting.Text = "( " + this.ctrl.Traductor("Frm_Only_BRIRITOR_Cartridges") + " )";
		}
		/// <summary>
		/// Enables or disables the TTL distance and offset boxes and swaps the PWM switch image:
		/// switch_x_off when disabled, switch_x when enabled. Both paths reset pTijLampPWM to 0, so
		/// any PWM state must be set after this call, as llenarValoresIniciales does.
		/// </summary>
		private void verValoresLampara(bool ver)
		{
			this.txtTTLDistance.Enabled = ver;
			this.txtTTLOffset.Enabled = ver;
			if (!ver)
			{
				this.picEnabledPWM.BackgroundImage = Resources.switch_x_off;
				this.pTijLampPWM = 0;
				this.picEnabledPWM.Refresh();
				return;
			}
			this.picEnabledPWM.BackgroundImage = Resources.switch_x;
			this.pTijLampPWM = 0;
			this.picEnabledPWM.Refresh();
		}
		/// <summary>
		/// Fills the controls from pPrinter, or with fixed defaults when it is null; cargando is
		/// cleared at the end of both branches, only after every control is filled.
		/// </summary>
		private void llenarValoresIniciales()
		{
			if (this.pPrinter != null)
			{
				this.lblValueName.Text = this.pPrinter.PRINTER_NAME;
				this.lblIpAdress.Text = this.pPrinter.PRINTER_IP.ToString();
				this.txtBasetimeWheellength.Text = this.pPrinter.tijBasetime.enc_length.ToString();
				this.txtBasetimeWheelPulses.Text = this.pPrinter.tijBasetime.enc_pulses.ToString();
				// A base-time mode of exactly 0 means encoder off and disables the wheel boxes;
				// any other value turns the encoder on and also calls VerValores.
				if (this.pPrinter.tijBasetime.mode == 0.0)
				{
					this.inhabilitarCamposSegunModoEncoderOSpeed(0);
					this.picEncoder.Tag = "off";
					this.picEncoder.BackgroundImage = Resources.switch_x;
				}
				else
				{
					this.inhabilitarCamposSegunModoEncoderOSpeed(1);
					this.picEncoder.Tag = "on";
					this.picEncoder.BackgroundImage = Resources.switch_ok;
					this.VerValores();
				}
				// Cell mode 1 shows a period and mode 2 a distance, both in display units: the
				// stored period is divided by 10000 and the distance by 10, so a period of 25000
				// shows 2.5 and a distance of 150 shows 15. Each value is cached in pTijCellPeriod
				// or pTijCellDistance.
				if (this.pPrinter.tijCell.mode > 0)
				{
					if (this.pPrinter.tijCell.mode == 1)
					{
						double period = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.pPrinter.tijCell.period.ToString())) / 10000.0;
						this.txtValueDistancePeriod.Text = period.ToString();
						this.pTijCellPeriod = Convert.ToDouble(period);
					}
					else if (this.pPrinter.tijCell.mode == 2)
					{
						double distance = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.pPrinter.tijCell.distance.ToString())) / 10.0;
						this.txtValueDistancePeriod.Text = distance.ToString();
						this.pTijCellDistance = Convert.ToDouble(distance);
					}
				}
				// The combo index mirrors cell modes 0, 1 and 2; any other mode leaves the current
				// selection unchanged.
				if (this.pPrinter.tijCell.mode == 0)
				{
					this.cmbPrintHeadSetupCellMode.SelectedIndex = 0;
				}
				else if (this.pPrinter.tijCell.mode == 1)
				{
					this.cmbPrintHeadSetupCellMode.SelectedIndex = 1;
				}
				else if (this.pPrinter.tijCell.mode == 2)
				{
					this.cmbPrintHeadSetupCellMode.SelectedIndex = 2;
				}
				if (this.pPrinter.tijLamp.enabled == 0)
				{
					this.picEnabledTTL.BackgroundImage = Resources.switch_x;
					this.picEnabledTTL.Tag = "off";
					this.verValoresLampara(false);
				}
				else
				{
					this.picEnabledTTL.BackgroundImage = Resources.switch_ok;
					this.picEnabledTTL.Tag = "on";
					this.verValoresLampara(true);
				}
				// Lamp distance and offset are stored in tenths; integer division drops the
				// remainder, so a stored 155 shows as 15.
				this.txtTTLDistance.Text = (Convert.ToInt32(this.pPrinter.tijLamp.distance) / 10).ToString();
				this.txtTTLOffset.Text = (Convert.ToInt32(this.pPrinter.tijLamp.offset) / 10).ToString();
				// PWM shows on only when the printer reports pwm 1 and the TTL switch is not off.
				// When TTL is off it shows the greyed off image whatever pwm holds, and pwm 0 with
				// TTL on shows the normal off image. Any other pwm value leaves the state set by
				// verValoresLampara.
				if (this.pPrinter.tijLamp.pwm == 1 && !this.picEnabledTTL.Tag.Equals("off"))
				{
					this.pTijLampPWM = 1;
					this.picEnabledPWM.BackgroundImage = Resources.switch_ok;
					this.picEnabledPWM.Tag = "on";
				}
				else if (this.picEnabledTTL.Tag != null && this.picEnabledTTL.Tag.Equals("off"))
				{
					this.pTijLampPWM = 0;
					this.picEnabledPWM.BackgroundImage = Resources.switch_x_off;
					this.picEnabledPWM.Tag = "off";
				}
				else if (this.pPrinter.tijLamp.pwm == 0)
				{
					this.pTijLampPWM = 0;
					this.picEnabledPWM.BackgroundImage = Resources.switch_x;
					this.picEnabledPWM.Tag = "off";
				}
				// With vertical resolution 300, nozzle columns 0 to 3 select the matching entry;
				// at 600 any of those columns selects entry 4; any other column or resolution
				// selects entry 0. Convert.ToInt16 throws if nozzle_col is outside the short
				// range.
				int nozzleCol = Convert.ToInt16(this.pPrinter.tijPrint.nozzle_col);
				if (nozzleCol >= 0 && nozzleCol <= 3 && this.ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 300)
				{
					switch (nozzleCol)
					{
					case 0:
						this.cmbPrintParameters300dpi.SelectedIndex = 0;
						break;
					case 1:
						this.cmbPrintParameters300dpi.SelectedIndex = 1;
						break;
					case 2:
						this.cmbPrintParameters300dpi.SelectedIndex = 2;
						break;
					case 3:
						this.cmbPrintParameters300dpi.SelectedIndex = 3;
						break;
					}
				}
				else if (nozzleCol >= 0 && nozzleCol <= 3 && this.ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
				{
					this.cmbPrintParameters300dpi.SelectedIndex = 4;
				}
				else
				{
					this.cmbPrintParameters300dpi.SelectedIndex = 0;
				}
				// High speed and spitting follow the same rule: exactly 0 is off, anything else is
				// on.
				if (this.pPrinter.tijPrint.hs == 0.0)
				{
					this.picPrintParametersHightSpeed.BackgroundImage = Resources.switch_x;
					this.picPrintParametersHightSpeed.Tag = "off";
				}
				else
				{
					this.picPrintParametersHightSpeed.BackgroundImage = Resources.switch_ok;
					this.picPrintParametersHightSpeed.Tag = "on";
				}
				this.txtInfoWarming.Text = this.pPrinter.tijFiring.warming.ToString();
				this.txtInfoPrewarmingPulse.Text = this.pPrinter.tijFiring.pulsewarming.ToString();
				// Pulse width and voltage are stored in thousandths, so 1900 shows as 1.9 and
				// 10000 as 10, the same figures as the defaults in the no-printer branch.
				this.txtInfoPulseWidth.Text = (this.pPrinter.tijFiring.pulsewidth / 1000.0).ToString();
				this.txtInfoFiringVoltage.Text = (this.pPrinter.tijFiring.voltage / 1000.0).ToString();
				this.txtInfoMaxFrecuency.Text = this.pPrinter.tijFiring.frequency.ToString();
				this.ComprobarTipoCartucho();
				if (this.pPrinter.tijFiring.spitting == 0.0)
				{
					this.picSpitting.Tag = "off";
					this.picSpitting.BackgroundImage = Resources.switch_x;
				}
				else
				{
					this.picSpitting.Tag = "on";
					this.picSpitting.BackgroundImage = Resources.switch_ok;
				}
			}
			else
			{
				// Without a printer, fixed defaults are shown and the serial progress bar and
				// reading label are hidden; the pulse width default "1,9" is a literal string with
				// a comma, not built from the current culture's separator.
				this.lblValueName.Text = "";
				this.lblIpAdress.Text = "";
				this.txtBasetimeWheellength.Text = "500";
				this.txtBasetimeWheelPulses.Text = "2500";
				this.cmbPrintHeadSetupCellMode.SelectedIndex = 0;
				this.cmbPrintParameters300dpi.SelectedIndex = 0;
				this.picPrintParametersHightSpeed.BackgroundImage = Resources.switch_x;
				this.picPrintParametersHightSpeed.Tag = "off";
				this.txtInfoWarming.Text = "5000";
				this.txtInfoPrewarmingPulse.Text = "500";
				this.txtInfoPulseWidth.Text = "1,9";
				this.txtInfoFiringVoltage.Text = "10";
				this.txtInfoMaxFrecuency.Text = "0";
				this.prgBarConectandoSerial.Visible = false;
				this.lblConectionRead.Visible = false;
				this.txtInfoFirmwareVersion.Text = "-";
				this.txtInfoHardwareVersion.Text = "-";
			}
			this.cargando = false;
		}
		/// <summary>
		/// Creates a TJXControl on port 9900 and requests network.ini, passing a local path and a
		/// printer-side path. A return code of 0 starts the form's timer and returns true; any
		/// other code returns false and leaves the timer stopped.
		/// </summary>
		private bool cargarRedDeLaMaquina()
		{
			TJXControl tJXControl_ = new TJXControl(this.ctrl.machine.PRINTER_IP.ToString(), 9900, "");
			if (tJXControl_.instancia.RecuperarFicheroRutasCompletas(this.ctrl.machine.PRINTER_IP.ToString(), "C:/BRIRITOR/CONFIGURATION/network.ini", "0:/network.ini") == 0)
			{
				this.timer.Start();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Reads the printer's clock and shows the date as dd/MM/yyyy and the time as HH:mm:ss;
		/// rebuilding the DateTime values drops milliseconds, and "/" in a custom format is
		/// replaced by the current culture's date separator.
		/// </summary>
		private void cargarFechasYHoras()
		{
			TJXControl tJXControl_ = new TJXControl(this.ctrl.machine.PRINTER_IP.ToString(), 9900, "");
			DateTime dateTime = tJXControl_.instancia.cargarFechasYHoras(this.ctrl.machine.PRINTER_IP.ToString());
			DateTime dateTime2 = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
			this.txtFecha.Text = dateTime2.ToString("dd/MM/yyyy");
			DateTime dateTime3 = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
			this.txtTime.Text = dateTime3.ToString("HH:mm:ss");
		}
		/// <summary>
		/// Mode 0 disables both wheel boxes and shows the encoder as off; any other mode enables
		/// them and shows it as on. The Tag string set here is what guardarValores reads to choose
		/// the base-time mode.
		/// </summary>
		private void inhabilitarCamposSegunModoEncoderOSpeed(int modo)
		{
			if (modo == 0)
			{
				this.txtBasetimeWheelPulses.Enabled = false;
				this.txtBasetimeWheellength.Enabled = false;
				this.picEncoder.Tag = "off";
				this.picEncoder.BackgroundImage = Resources.switch_x;
				return;
			}
			this.picEncoder.Tag = "on";
			this.picEncoder.BackgroundImage = Resources.switch_ok;
			this.txtBasetimeWheelPulses.Enabled = true;
			this.txtBasetimeWheellength.Enabled = true;
		}
		/// <summary>
		/// Toggles the encoder from its Tag, compared in lower case so "OFF" also counts as off.
		/// Switching on calls VerValores before VerValoresEncoder(false); both directions end with
		/// VerValoresEncoder(false).
		/// </summary>
		private void picEncoder_Click(object sender, EventArgs e)
		{
			if (this.picEncoder.Tag.ToString().ToLower().Equals("off"))
			{
				this.inhabilitarCamposSegunModoEncoderOSpeed(1);
				this.picEncoder.Tag = "on";
				this.picEncoder.BackgroundImage = Resources.switch_ok;
				this.VerValores();
				this.VerValoresEncoder(false);
				return;
			}
			this.inhabilitarCamposSegunModoEncoderOSpeed(0);
			this.picEncoder.Tag = "off";
			this.picEncoder.BackgroundImage = Resources.switch_x;
			this.VerValoresEncoder(false);
		}
		/// <summary>
		/// Accepts digits, control keys such as backspace, and one decimal separator of the current
		/// culture; setting Handled to true drops any other key or a second separator. With a comma
		/// culture, "1,5" can be typed but a second comma or a period is rejected. The sender must
		/// be a TextBoxCustomize, or the cast throws.
		/// </summary>
		private void txtComprobarSiSonNumeros_KeyPress(object sender, KeyPressEventArgs e)
		{
			char c = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];
			TextBoxCustomize textBoxCustomize = (TextBoxCustomize)sender;
			if (char.IsDigit(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			if (char.IsControl(e.KeyChar))
			{
				e.Handled = false;
				return;
			}
			if (e.KeyChar.Equals(c))
			{
				if (!textBoxCustomize.Text.Contains(Convert.ToString(c)))
				{
					e.Handled = false;
					return;
				}
				e.Handled = true;
				return;
			}
			else
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Reads the controls into the p-fields and, as a side effect, writes both resolutions of
		/// ctrl.machine.PMAQUINA. Parse failures fall back to ctrl.machine values instead of
		/// throwing, and result never changes from true.
		/// </summary>
		public bool guardarValores()
		{
			bool result = true;
			if (this.picEncoder.Tag.Equals("on"))
			{
				this.pTijBaseTimeMode = 1.0;
			}
			else
			{
				this.pTijBaseTimeMode = 0.0;
			}
			// Wheel values pass through the separator conversion before parsing; on a parse error
			// the machine's current value is kept.
			try
			{
				this.pTijBasetimeWheel_length = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtBasetimeWheellength.Text));
			}
			catch
			{
				this.pTijBasetimeWheel_length = this.ctrl.machine.tijBasetime.enc_length;
			}
			try
			{
				this.pTijBasetimeWheel_pulses = Convert.ToDouble(this.ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtBasetimeWheelPulses.Text));
			}
			catch
			{
				this.pTijBasetimeWheel_pulses = this.ctrl.machine.tijBasetime.enc_pulses;
			}
			// In period mode the display value is multiplied by 10000, so 2.5 saves as 25000. An
			// empty box is first rewritten to "1", which saves 10000. The fallback stores the
			// machine's period as it is, already in stored units.
			if (this.cmbPrintHeadSetupCellMode.SelectedIndex > 0)
			{
				if (this.cmbPrintHeadSetupCellMode.SelectedIndex == 1)
				{
					this.pTijCellCell = 1.0;
					try
					{
						if (this.txtValueDistancePeriod.Text == string.Empty)
						{
							this.txtValueDistancePeriod.Text = "1";
						}
						this.pTijCellPeriod = Convert.ToDouble(this.txtValueDistancePeriod.Text) * 10000.0;
					}
					catch
					{
						if (this.txtValueDistancePeriod.Text == string.Empty)
						{
							this.txtValueDistancePeriod.Text = "1";
						}
						this.pTijCellPeriod = Convert.ToDouble(this.ctrl.machine.tijCell.period);
					}
				}
				else if (this.cmbPrintHeadSetupCellMode.SelectedIndex == 2)
				{
					this.pTijCellCell = 2.0;
					try
					{
						if (this.txtValueDistancePeriod.Text == string.Empty)
						{
							this.txtValueDistancePeriod.Text = "1";
						}
						this.pTijCellDistance = Convert.ToInt32(this.txtValueDistancePeriod.Text) * 10;
					}
					catch
					{
						if (this.txtValueDistancePeriod.Text == string.Empty)
						{
							this.txtValueDistancePeriod.Text = "1";
						}
						this.pTijCellDistance = Convert.ToInt32(this.ctrl.machine.tijCell.distance);
					}
				}
			}
			else
			{
				this.pTijCellCell = 0.0;
			}
			// Indices 0 to 3 set both resolutions to 300 and store the index as the nozzle column.
			// Any other index, including -1 with nothing selected, sets 600 and stores 3.
			int selectedIndex = this.cmbPrintParameters300dpi.SelectedIndex;
			if (selectedIndex >= 0 && selectedIndex <= 3)
			{
				this.ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;
				this.ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
				this.pTijPrint300dpi = selectedIndex;
				this.cmbPrintParameters300dpi.SelectedIndex = selectedIndex;
				this.cmbPrintParameters300dpi.Refresh();
			}
			else
			{
				this.ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;
				this.ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 600;
				this.pTijPrint300dpi = 3.0;
			}
			if (this.picPrintParametersHightSpeed.Tag != null && this.picPrintParametersHightSpeed.Tag.Equals("on"))
			{
				this.pTijPrintHs = 1.0;
			}
			else
			{
				this.pTijPrintHs = 0.0;
			}
			if (this.picEnabledTTL.Tag.Equals("on"))
			{
				this.pTijLampEnabled = 1.0;
			}
			else
			{
				this.pTijLampEnabled = 0.0;
			}
			// Lamp distance and offset are multiplied by 10, reversing the load, so "15" saves as
			// 150; an empty box leaves the previous field value untouched.
			if (this.txtTTLDistance.Text != string.Empty)
			{
				try
				{
					this.pTijLampDistance = Convert.ToInt32(this.txtTTLDistance.Text) * 10;
				}
				catch
				{
					this.pTijLampDistance = this.ctrl.machine.tijLamp.distance;
				}
			}
			if (this.txtTTLOffset.Text != string.Empty)
			{
				try
				{
					this.pTijLampOffset = Convert.ToInt32(this.txtTTLOffset.Text) * 10;
				}
				catch
				{
					this.pTijLampOffset = this.ctrl.machine.tijLamp.offset;
				}
			}
			// A null PWM Tag saves 0; a Tag other than "on" or "off" leaves pTijLampPWM as it was.
			if (this.picEnabledPWM.Tag != null)
			{
				if (this.picEnabledPWM.Tag.Equals("on"))
				{
					this.pTijLampPWM = 1.0;
				}
				else if (this.picEnabledPWM.Tag.Equals("off"))
				{
					this.pTijLampPWM = 0.0;
				}
			}
			else
			{
				this.pTijLampPWM = 0.0;
			}
			// Spitting and the cartridge values are saved only when an ink type is selected, and a
			// null spitting Tag counts as off.
			if (this.cmbInkType.SelectedIndex > -1)
			{
				if (this.picSpitting.Tag == null || this.picSpitting.Tag.Equals("off"))
				{
					this.pTijFiringSpitting = 0.0;
				}
				else
				{
					this.pTijFiringSpitting = 1.0;
				}
				this.PonerValoresCartucho(this.cmbInkType.SelectedIndex);
			}
			return result;
		}
		/// <summary>
		/// Clears SalirYGuardar so the close is marked as not saving.
		/// </summary>
		private void picCancel_Click(object sender, EventArgs e)
		{
			this.SalirYGuardar = false;
			base.Close();
		}
		/// <summary>
		/// When not connected, only guardarValores runs before closing and ctrl.GuardarImpresora is
		/// not called. When connected, the network is saved only if valorIpImpresoraCargada is set,
		/// and is otherwise treated as success. Date/time, values, the running-printer notice and
		/// GuardarImpresora follow only after that succeeds.
		/// </summary>
		private void picAccept_Click(object sender, EventArgs e)
		{
			try
			{
				if (!this.conectada)
				{
					this.guardarValores();
					base.Close();
				}
				else
				{
					this.SalirYGuardar = true;
					bool flag = false;
					this.picPensando.Visible = true;
					if (this.valorIpImpresoraCargada != null)
					{
						flag = this.guardarRed();
					}
					else
					{
						flag = true;
					}
					if (flag)
					{
						this.guardarFechaYHora();
						if (this.guardarValores())
						{
							this.MostrarMensajeSiEstaImprimiendo();
							this.ctrl.GuardarImpresora();
							this.picPensando.Visible = false;
							base.Close();
						}
					}
					else
					{
						this.picPensando.Visible = false;
					}
					// On the connected path the form is closed at the end whether or not the steps
					// above succeeded; if Close throws, only the busy picture is hidden.
					try
					{
						this.picPensando.Visible = false;
						base.Close();
					}
					catch
					{
						this.picPensando.Visible = false;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Only when connected: queries the printer status on port 9900, and if it is Run, shows a
		/// modal notice with the translated text for the pause-and-play key.
		/// </summary>
		private void MostrarMensajeSiEstaImprimiendo()
		{
			if (this.conectada)
			{
				TJXControl tJXControl_ = new TJXControl(this.ctrl.machine.PRINTER_IP, 9900, "");
				AtributosComunesITJX.TJXStatusEnum status = tJXControl_.instancia.GetStatus(this.ctrl.machine.PRINTER_IP);
				if (status == AtributosComunesITJX.TJXStatusEnum.Run)
				{
					frmMensajeUnicoOk frmMensajeUnicoOk = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Config_TJX_Pause_And_Play_For_Apply_Changes"), 2, true, false, "", 0, "");
					frmMensajeUnicoOk.ShowDialog();
				}
			}
		}
		private void picPrintParametersDirection_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Shows or hides the firmware and hardware labels and boxes together; they stay hidden
		/// while the version worker runs.
		/// </summary>
		private void verValoresFirmwareHardwareYSerial(bool ver)
		{
			this.lblInfoFirmwareVersion.Visible = ver;
			this.lblInfoHardwareVersionPrinter.Visible = ver;
			this.txtInfoFirmwareVersion.Visible = ver;
			this.txtInfoHardwareVersion.Visible = ver;
		}
		/// <summary>
		/// ProgressChanged is raised on the UI thread, so the bar can be set directly; it receives
		/// the 33 and 66 reported by DoWork.
		/// </summary>
		private void cargarSerialesHardware_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.prgBarConectandoSerial.Value = e.ProgressPercentage;
		}
		/// <summary>
		/// Sets cargadoSerial so later visits to the tab reuse the shown values. e.Result is read
		/// only when there is no error, because reading it after a failure rethrows. Only a
		/// three-item list fills the boxes: item 0 is shown as firmware, item 2 as hardware, and
		/// item 1 is not shown.
		/// </summary>
		private void cargarSerialesHardware_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			this.verValoresFirmwareHardwareYSerial(true);
			this.lblConectionRead.Text = this.ctrl.Traductor("Frm_TIJ_Cargado");
			this.cargadoSerial = true;
			this.lblConectionRead.Visible = false;
			this.prgBarConectandoSerial.Visible = false;
			this.prgBarConectandoSerial.Value = 100;
			ArrayList arrayList = (e.Error == null) ? (ArrayList)e.Result : null;
			if (arrayList != null && arrayList.Count == 3)
			{
				this.txtInfoFirmwareVersion.Text = arrayList[0].ToString();
				this.txtInfoHardwareVersion.Text = arrayList[2].ToString();
			}
		}
		/// <summary>
		/// Runs off the UI thread without touching any control. It creates its own TJXControl,
		/// reads three version strings from the printer and returns them in order in an ArrayList
		/// for RunWorkerCompleted.
		/// </summary>
		private void cargarSerialesHardware_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
			backgroundWorker.ReportProgress(33);
			TJXControl tJXControl_ = new TJXControl(this.ctrl.machine.PRINTER_IP.ToString(), 9900, "");
			string value;
			string value2;
			string value3;
			tJXControl_.instancia.getVersionDeLaMaquina(this.ctrl.machine.PRINTER_IP.ToString(), out value, out value2, out value3, true);
			ArrayList arrayList = new ArrayList();
			arrayList.Add(value);
			arrayList.Add(value2);
			arrayList.Add(value3);
			backgroundWorker.ReportProgress(66);
			e.Result = arrayList;
		}
		/// <summary>
		/// Tab 3 loads only when estaEnchufada is true. The first visit hides the version fields
		/// and starts a worker, and later visits just show them. Tab 4 hides both parameter panels
		/// and starts a cartridge worker whenever cargadoCartucho is still false.
		/// </summary>
		private void ControlTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.ControlTab.SelectedIndex == 3)
			{
				if (this.estaEnchufada)
				{
					if (!this.cargadoSerial)
					{
						this.verValoresFirmwareHardwareYSerial(false);
						BackgroundWorker backgroundWorker = new BackgroundWorker();
						backgroundWorker.DoWork += new DoWorkEventHandler(this.cargarSerialesHardware_DoWork);
						backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.cargarSerialesHardware_RunWorkerCompleted);
						backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.cargarSerialesHardware_ProgressChanged);
						backgroundWorker.WorkerSupportsCancellation = true;
						backgroundWorker.WorkerReportsProgress = true;
						backgroundWorker.RunWorkerAsync();
						return;
					}
					this.verValoresFirmwareHardwareYSerial(true);
					return;
				}
			}
			else if (this.ControlTab.SelectedIndex == 4 && !this.cargadoCartucho)
			{
				this.pnlParametrosUno.Visible = false;
				this.pnlParametrosDos.Visible = false;
				BackgroundWorker backgroundWorker2 = new BackgroundWorker();
				backgroundWorker2.DoWork += new DoWorkEventHandler(this.cargarParametrosCartucho_DoWork);
				backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.cargarParametrosCartucho_RunWorkerCompleted);
				backgroundWorker2.ProgressChanged += new ProgressChangedEventHandler(this.cargarParametrosCartucho_ProgressChanged);
				backgroundWorker2.WorkerSupportsCancellation = true;
				backgroundWorker2.WorkerReportsProgress = true;
				backgroundWorker2.RunWorkerAsync();
			}
		}
		/// <summary>
		/// Runs on the UI thread and moves the cartridge progress bar to the percentage reported by
		/// the cartridge worker.
		/// </summary>
		private void cargarParametrosCartucho_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.prgBarCurrentCartridge.Value = e.ProgressPercentage;
		}
	}
}
