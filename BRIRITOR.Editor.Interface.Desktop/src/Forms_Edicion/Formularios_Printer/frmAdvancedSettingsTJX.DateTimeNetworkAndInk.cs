/*
 * Part of the advanced settings form for a TIJ printer. It covers cartridge reading, date and
 * time, network settings, the print-head cell mode and the ink type. A background worker asks the
 * printer for the cartridge parameters and the completed handler shows them. A timer pings the
 * printer, reads network.ini once into dicRed and fills the IP, mask, gateway and DHCP switch, and
 * it closes the form once the printer stops answering. guardarRed rewrites that file from dicRed
 * and the text boxes and sends it to the printer, so it depends on the timer having loaded dicRed
 * first. The combo handlers show or hide fields and set the firing values kept in the pTij*
 * fields, while guardarFechaYHora sends the entered date and time only when conectada is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;
using System.Net;
using System.Net.NetworkInformation;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Globalization;
using System.Media;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    public partial class frmAdvancedSettingsTJX : Form
    {
        #region travajando en ello

        #region worker

        /// <summary>
        /// Runs on the UI thread after cargarParametrosCartucho_DoWork finishes, and e.Result holds
        /// the dictionary that DoWork stored. If DoWork threw, reading e.Result raises that error
        /// here instead of returning a value. An empty dictionary means no cartridge data was read.
        /// </summary>
        private void cargarParametrosCartucho_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            cargadoCartucho = true;
            pnlParametrosUno.Visible = true;
            pnlParametrosDos.Visible = true;
            prgBarCurrentCartridge.Visible = false;

            Dictionary<string, string> datosCartucho = (Dictionary<string, string>)e.Result;
            if (datosCartucho.Count > 0)
            {
                foreach (KeyValuePair<string, string> kvp in datosCartucho)
                {
                    // Keys not listed here are ignored, including the fill_* and shelf_* keys that
                    // are read by name further down. Each case moves the progress bar to a fixed
                    // step between 36 and 75, so the bar ends at the step of whichever key was
                    // enumerated last.
                    switch (kvp.Key)
                    {
                        case "product_batch": txtCurrentCartridgeProductionBatch.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 36; break;
                        case "manf_code": txtCurrentCartridgeManufactureCode.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 39; break;
                        case "sn": txtCurrentCartridgeSerialNumber.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 41; break;
                        case "ink_type": txtCurrentCartridgeInkType.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 44; break;
                        case "ink_color": txtCurrentCartridgeInkcolor.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 47; break;
                        // Only levels from 0 to 100 reach the level bar and its label, so "75"
                        // shows as "75 %" and "120" changes neither. A value that is not a number
                        // makes Convert.ToInt16 throw out of this handler.
                        case "ink_level": if (Convert.ToInt16(kvp.Value) >= 0 && Convert.ToInt16(kvp.Value) <= 100) { prgBarCurrentCartridgeInkLevel.Value = Convert.ToInt16(kvp.Value); lblCurrentCartridgePorcientoDeNivelTinta.Text = kvp.Value.ToString() + " %"; } prgBarCurrentCartridge.Value = 50; break;
                        case "ink_volume": txtValueInkValume.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 53; break;
                        case "drop_volume": txtCurrentCartridgeDropVolume.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 56; break;
                        case "volume_factor": txtCurrentCartridgeValuecorrectorVolume.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 59; break;
                        case "firing_voltage": txtCurrentCartridgeHeadVoltage.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 62; break;
                        case "pulse_width": txtCurrentCartridgePulseWidth.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 65; break;
                        case "prewarming_pulse": txtCurrentCartridgePrewarmingPulse.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 68; break;
                        case "firing_freq": txtCurrentCartridgeMaxFrecuency.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 71; break;
                        case "toe": txtCurrentCartridgeTurnOnEnergy.Text = kvp.Value.ToString(); prgBarCurrentCartridge.Value = 75; break;

                    }
                }
                // A missing fill_day, fill_month or fill_year key throws KeyNotFoundException,
                // which is swallowed and leaves the previous text in the box. The three parts are
                // joined as day/month/year in the order they arrive, with no padding.
                try
                {
                    txtCurrentCartridgeFillDate.Text = datosCartucho["fill_day"].ToString() + "/" + datosCartucho["fill_month"].ToString() + "/" + datosCartucho["fill_year"].ToString();
                }
                catch { }
                prgBarCurrentCartridge.Value = 85;

                // Same pattern for the expiry date, which only has a month and a year and is
                // joined as "month / year" with spaces around the slash.
                try
                {
                    txtCurrentCartridgeExpiryDate.Text = datosCartucho["shelf_month"].ToString() + " / " + datosCartucho["shelf_year"].ToString();
                }
                catch { }
                prgBarCurrentCartridge.Value = 100;
                // The cartridge picture is only set when data was read. The empty branch swaps in
                // the no-cartridge picture.
                picFotoCartucho.BackgroundImage = Resources.cartuchoTIJ;
            }
            else
            {
                // When nothing was read and the printer is not connected, the form is left
                // unchanged, with no message and no picture swap.
                if (conectada)
                {
                    picFotoCartucho.BackgroundImage = Resources.SincartuchoTIJ;
                    lblNoLecturaDeParametrosTIJ.Text = ctrl.Traductor("Frm_Advanced_TIJ_No_Read_Cartridge");
                    lblNoLecturaDeParametrosTIJ.Visible = true;
                    picInfoCartridge.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch any control, and it hands its data back
        /// only through e.Result. Each run opens a new TJXControl for the printer IP on port 9900.
        /// ReportProgress only works if the worker was set to report progress.
        /// </summary>
        private void cargarParametrosCartucho_DoWork(object sender, DoWorkEventArgs e)
        {
            TJXControl tjx = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");
            cargarParametrosCartucho.ReportProgress(0);
            //valores del cartucho
            Dictionary<string, string> dicDatosCartucho = new Dictionary<string, string>();
            // The dictionary created on the line above is replaced by the one the printer call
            // returns.
            dicDatosCartucho = tjx.instancia.getParametrosDelCartucho(ctrl.machine.PRINTER_IP.ToString());
            e.Result = dicDatosCartucho;
        }
        #endregion

        private void frmAdvancedTIJ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) //if the cancel button is pressed close the window 
            {
                // Both arguments are passed as null, so picCancel_Click must not use sender or e.
                picCancel_Click(null, null);
            }
        }

        #region Fecha y hora
        /// <summary>
        /// The flag has to be set before picAccept_Click runs, so that the accept path can see that
        /// it should print on exit.
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            SalirEImprimir = true;
            picAccept_Click(null, null);
        }

        private void picVerCalendar_Click(object sender, EventArgs e)
        {
            // Each click disposes the calendar from the previous click and builds a new one. The
            // MouseLeave and DateSelected handlers are attached to the new instance only, so the
            // old handlers go away with the old control.
            if (calendario != null)
            {
                Controls.Remove(calendario);
                calendario.Dispose();
            }
            calendario = new MonthCalendar();
            Controls.Add(calendario);
            calendario.BringToFront();
            // The calendar opens over the button itself, at the button's location in form
            // coordinates.
            calendario.Location = new Point(picVerCalendar.Location.X, picVerCalendar.Location.Y);
            calendario.Visible = true;
            calendario.MouseLeave += new EventHandler(calendario_MouseLeave);
            calendario.DateSelected += new DateRangeEventHandler(calendario_DateSelected);
            calendario.RemoveAllBoldedDates();       //Borrar las fechas en negrita
        }

        private void calendario_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime fechaEscogida = e.Start.Date;          //Se recogen las fechas del calendario      
            DateTime fechaHoy = DateTime.Now;                       //Se obtiene la fecha actual
            // Example: today's date at midnight minus a current time of 15:00 gives -0.625 days
            // and is accepted. Yesterday gives -1.625 days and is rejected.
            TimeSpan dif = fechaEscogida - fechaHoy;              //Restar fecha

            // dif compares the chosen midnight with the current time. Today or a later date
            // leaves TotalDays above -1 and is accepted; an earlier date keeps the calendar open.
            if (dif.TotalDays > -1)
            {
                // In a custom format "/" is replaced by the current culture's date separator, so
                // the text can contain '.' or '-'. guardarFechaYHora finds the separator instead
                // of assuming '/'.
                txtFecha.Text = fechaEscogida.ToString("dd/MM/yyyy");
                calendario.Visible = false;
            }
        }

        private void calendario_MouseLeave(object sender, EventArgs e)
        {
            // The calendar is only hidden here, and it is disposed on the next picVerCalendar
            // click.
            calendario.Visible = false;
        }
        #endregion
        private void picTime_Click(object sender, EventArgs e)
        {
            DateTime fechahora = DateTime.Now;
            // HH gives a 24-hour clock, and ":" in the format becomes the culture's time
            // separator.
            txtTime.Text = fechahora.ToString("HH:mm:ss");
        }
        /// <summary>
        /// Does nothing unless conectada is true. Each character that Convert.ToInt16 cannot parse
        /// is taken as the separator, and the last such character wins, so "12.30.45" splits on
        /// '.'.
        /// </summary>
        private void guardarFechaYHora()
        {
            if (conectada)
            {
                int Dia, Mes, Anyo, Horas, Minutos, Segundos;
                char separadorFecha = '/', separadorHora = ':';
                //separamos los elementos con el separador del lenguaje de la fecha de entrada
                for (int i = 0; i < txtFecha.Text.Length; i++)
                {
                    try
                    {
                        char caracter = txtFecha.Text.ToCharArray()[i];
                        Convert.ToInt16(caracter.ToString());
                    }
                    catch
                    {
                        separadorFecha = txtFecha.Text[i];
                    }
                }

                //separamos los elementos con el separador del lenguaje de la hora
                string[] fechaVec = txtFecha.Text.Split(separadorFecha);
                for (int i = 0; i < txtTime.Text.Length; i++)
                {
                    try
                    {
                        char caracter = txtTime.Text.ToCharArray()[i];
                        Convert.ToInt16(caracter.ToString());
                    }
                    catch
                    {
                        separadorHora = txtTime.Text[i];
                    }
                }
                string[] horaVec = txtTime.Text.Split(separadorHora);
                // The printer call gets year, month, day, hour, minute and second in that order,
                // while the text is split as day, month, year. Fewer than three parts or a part
                // that is not a number throws inside this try, and then nothing is sent and no
                // message is shown.
                try
                {
                    Dia = Convert.ToInt32(fechaVec[0]);
                    Mes = Convert.ToInt32(fechaVec[1]);
                    Anyo = Convert.ToInt32(fechaVec[2]);
                    Horas = Convert.ToInt32(horaVec[0]);
                    Minutos = Convert.ToInt32(horaVec[1]);
                    Segundos = Convert.ToInt32(horaVec[2]);
                    TJXControl tjx = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");
                    tjx.instancia.guardarFechaYHora(ctrl.machine.PRINTER_IP.ToString(), Anyo, Mes, Dia, Horas, Minutos, Segundos);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Each tick pings the printer and, while it answers, loads network.ini once into dicRed
        /// and the network fields. When the ping fails, it marks cerradoPorConexion, stops the
        /// timer and closes the form. The outer catch swallows everything, so an unparsable
        /// PRINTER_IP makes every tick do nothing.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // 1 Definir el tiempo que se espera por el ping
                int timeToWaitPing = 1000;
                // 2 obtener la direccion Ip del equipo 
                IPAddress Address1 = IPAddress.Parse(ctrl.machine.PRINTER_IP);
                // 3 objeto de respuesta del ping
                System.Net.NetworkInformation.Ping PingSender = new System.Net.NetworkInformation.Ping();
                IPStatus estadoPing;

                try
                {
                    // Send is synchronous and blocks the UI thread until a reply arrives or the
                    // 1000 ms timeout passes. If it throws, the finally still disposes the Ping
                    // and the outer catch ends the tick without closing the form.
                    estadoPing = PingSender.Send(Address1, timeToWaitPing).Status;
                }
                finally
                {
                    PingSender.Dispose();
                }
                if (estadoPing == IPStatus.Success)
                {
                    // 6 leer 
                    try
                    {
                        // YaCargadoUnaVez is set only after a full read, so a missing file or a
                        // read that throws is retried on every tick. A successful read is never
                        // repeated while the form is open.
                        if (File.Exists("C:\\\\BRIRITOR\\\\CONFIGURATION\\\\network.ini") && YaCargadoUnaVez==false)
                        {
                            using (StreamReader sr = new StreamReader("C:\\\\BRIRITOR\\\\CONFIGURATION\\\\network.ini"))
                            {
                                
                                string line = string.Empty;
                                string lineDetecter= string.Empty;
                                // dicRed is rebuilt from scratch on each attempt, so a failed
                                // earlier attempt leaves no partial keys behind.
                                dicRed = new Dictionary<string, string>();
                                while ((line = sr.ReadLine()) != null)
                                {
                                    // Any line containing "[" becomes the current section. Only
                                    // lines under a section that equals [NETWORK] ignoring case
                                    // are parsed, while the key names themselves are matched
                                    // case-sensitively.
                                    if (line.Contains("["))
                                    {
                                        lineDetecter = line;
                                    }
                                    
                                    if (!line.Contains("[") && lineDetecter != string.Empty )
                                    {
                                        if (lineDetecter.ToUpper().Equals("[NETWORK]"))
                                        {
                                            // A line without '=' only matches if it is exactly a
                                            // key name, and then datos[1] throws. A key that
                                            // appears twice makes Add throw. Either error is
                                            // caught below, YaCargadoUnaVez stays false and the
                                            // fields are not filled.
                                            string[] datos = line.Split('=');
                                            switch (datos[0].ToString())
                                            {
                                                case "MAC":
                                                    dicRed.Add("MAC", datos[1]);
                                                    break;
                                                case "ipaddr": 
                                                    dicRed.Add("ipaddr", datos[1]);
                                                    break;
                                                case "mask": 
                                                    dicRed.Add("mask", datos[1]);
                                                    break;
                                                case "gateway":
                                                    dicRed.Add("gateway", datos[1]);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                                sr.Close();
                                sr.Dispose();
                                YaCargadoUnaVez = true;
                            }
                            if (dicRed.ContainsKey("ipaddr"))
                            {
                                txtIP.Enabled = true;
                                txtIP.Text = dicRed["ipaddr"].ToString();
                                ipOriginal = txtIP.Text;
                                valorIpImpresoraCargada = dicRed["ipaddr"].ToString();
                                if (valorIpImpresoraCargada.ToString().Equals("0.0.0.0"))
                                {
                                    picDHCP.Tag = "on";
                                    picDHCP.BackgroundImage = Resources.switch_ok;
                                    txtIP.Enabled = false;
                                    txtMask.Enabled = false;
                                    txtGateway.Enabled = false;
                                }
                                else
                                {
                                    picDHCP.Tag = "off";
                                    picDHCP.BackgroundImage = Resources.switch_x;
                                    txtIP.Enabled = true;
                                    txtMask.Enabled = true;
                                    txtGateway.Enabled = true;
                                }
                            }

                            if (dicRed.ContainsKey("mask"))
                            {
                                txtMask.Text = dicRed["mask"].ToString();
                            }

                            if (dicRed.ContainsKey("gateway"))
                            {
                                txtGateway.Text = dicRed["gateway"].ToString();
                            }
                        }
                    }
                    catch { }
                }
                else
                {
                    cerradoPorConexion = true;
                    timer.Stop();
                    Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns false if the IP text does not parse, after showing an error. It also returns
        /// false if no MAC was ever loaded into dicRed, and in that case the file is neither
        /// written nor sent. Otherwise it returns true whatever the send result was.
        /// </summary>
        private bool guardarRed()
        {
            IPAddress ip;
            bool esIp = System.Net.IPAddress.TryParse(txtIP.Text, out ip);
            if (esIp)
            {
                if (dicRed == null || !dicRed.ContainsKey("MAC"))
                {
                    return false;
                }
                // This path and the one passed to Path.Combine name the same file on Windows.
                // Because the file is deleted first, the writer opened with append set to true
                // starts an empty file.
                if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\network.ini"))
                {
                    File.Delete("C:\\BRIRITOR\\CONFIGURATION\\network.ini");
                }
                using (StreamWriter sw = new StreamWriter(Path.Combine("C:/BRIRITOR/CONFIGURATION", "network.ini"), true))
                {
                    // escribir por cada linea del fichero
                    if (dicRed.ContainsKey("MAC") && dicRed.ContainsKey("ipaddr") && dicRed.ContainsKey("mask") && dicRed.ContainsKey("gateway"))
                    {
                        sw.WriteLine("[network]");
                    }

                    sw.WriteLine("MAC=" + dicRed["MAC"].ToString());
                    // dicRed takes the text box values as it writes them, so the dictionary in
                    // memory matches the file that was just written.
                    dicRed["ipaddr"] = txtIP.Text;
                    sw.WriteLine("ipaddr=" + dicRed["ipaddr"].ToString());
                    dicRed["mask"] = txtMask.Text;
                    sw.WriteLine("mask=" + dicRed["mask"].ToString());
                    dicRed["gateway"] = txtGateway.Text;
                    sw.WriteLine("gateway=" + dicRed["gateway"].ToString());
                }
                TJXControl tjx = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");

                int resultadoEnviarFichero = tjx.instancia.EnviarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), "C:\\BRIRITOR\\CONFIGURATION\\network.ini", "0:\\network.ini");
                // A result of 0 counts as success. The restart message appears only when sending
                // succeeded and the IP differs from the one loaded at start.
                if (resultadoEnviarFichero == 0 && ipOriginal.Equals(txtIP.Text) == false)
                {
                    frmMensajeUnicoOk ok2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Data_info_title"), ctrl.Traductor("Frm_Change_Ip_restart_printer"), 2, false, false, "", 2000, "");
                    ok2.ShowDialog();
                }

                return true;
            }
            else
            {
                frmMensajeUnicoOk ok = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_TIJ_sms_IP_NO_Correct"), 1, true, false, "", 0, "");
                ok.ShowDialog();
                return false;
            }
        }

        #endregion

        #region comboPrintHeadType
        /// <summary>
        /// Index 0 hides the value box, its unit and the delay label. Index 1 shows the value with
        /// the unit "s.", and index 2 shows it with "mm." and the start-to-start delay label. With
        /// no selection (-1) nothing changes.
        /// </summary>
        private void VerValores()
        {
            if (cmbPrintHeadSetupCellMode.SelectedIndex > -1)
            {
                if (cmbPrintHeadSetupCellMode.SelectedIndex == 0)
                {
                    lblTipoValue.Visible = false;                   //lbl que muestra el type
                    txtValueDistancePeriod.Visible = false;         //campo de texto con los valores an introducir    
                    lblDelayFromStarttoStart.Visible = false;       //mensaje DelayFromStarttoStart          
                }
                else if (cmbPrintHeadSetupCellMode.SelectedIndex == 1)
                {
                    lblTipoValue.Visible = true;
                    txtValueDistancePeriod.Visible = true;
                    lblDelayFromStarttoStart.Visible = false;
                    lblTipoValue.Text = ("s.");
                }
                else if (cmbPrintHeadSetupCellMode.SelectedIndex == 2)
                {
                    lblTipoValue.Visible = true;
                    txtValueDistancePeriod.Visible = true;
                    lblDelayFromStarttoStart.Visible = true;
                    lblTipoValue.Text = "mm.";
                }
            }
        }

        /// <summary>
        /// Shows or hides the encoder wheel pulses and length fields and their divider together.
        /// </summary>
        private void VerValoresEncoder(bool ver)
        {
            pnlLineaVerticalEncoder.Visible = ver;
            lblBasetimeSetupWheelPulses.Visible = ver;
            lblBasetimeSetupWheelLength.Visible = ver;
            txtBasetimeWheelPulses.Visible = ver;
            txtBasetimeWheellength.Visible = ver;
        }

        /// <summary>
        /// Mode 0 only refreshes visibility. Modes 1 and 2 only fill the value box and leave
        /// visibility alone.
        /// </summary>
        private void habilitarTipoDeTrabajoSegunModo(int Modo)
        {
            string StrModo = Modo.ToString();
            if (StrModo.Equals("0"))//Si la impresora esta en modo velocidad Fija
            {
                VerValores();
            }

            if (StrModo.Equals("1"))//Si la impresora esta en modo tiempo esperado
            {
                double tiempoEspera = pPrinter.tijCell.period;
                if (tiempoEspera == 0)
                {
                    txtValueDistancePeriod.Text = "10";
                }
                else
                {
                    // The stored period is divided by 10000, so 25000 shows as "2.5" with the
                    // culture's decimal separator. A period of 0 shows as "10".
                    txtValueDistancePeriod.Text = ((tiempoEspera) / 10000).ToString();
                }
            }
            if (StrModo.Equals("2"))//Si la impresora esta en modo Distancia entre objetos
            {
                double distanciaEntreObjetos = pPrinter.tijCell.distance;  //En dos decimales hay un 0 mas a la derecha del numero
                if (distanciaEntreObjetos == 0)
                {
                    txtValueDistancePeriod.Text = "10";
                }
                else
                {
                    // Convert.ToInt32 rounds half to even, so a distance of 125 shows as 12 and
                    // 135 shows as 14.
                    txtValueDistancePeriod.Text = Convert.ToInt32((distanciaEntreObjetos) / 10).ToString();
                }
            }
        }

        //No acepta espacios en blanco, ni signos raros y si puede que puntos solo 1
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the first character of the culture's separator is used. Digits and control keys
            // such as Backspace pass, and the minus sign and letters are blocked.
            char decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(decimalSeparator))
            {
                // One separator is allowed, and it is checked against txtValueDistancePeriod's
                // text whichever box raised the event.
                if (txtValueDistancePeriod.Text.Contains(Convert.ToString(decimalSeparator)))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When switching to period or distance, the box is refilled from pTijCellPeriod or
        /// pTijCellDistance, and an exact "0" is shown as "1". VerValores runs after that to set
        /// visibility and the unit label.
        /// </summary>
        private void cmbPrintHeadSetupCellMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPrintHeadSetupCellMode.SelectedIndex > -1)
            {
                if (cmbPrintHeadSetupCellMode.SelectedIndex == 0)
                {
                    VerValores();
                }
                else if (cmbPrintHeadSetupCellMode.SelectedIndex == 1)
                {
                    txtValueDistancePeriod.Text = pTijCellPeriod.ToString();
                    if (txtValueDistancePeriod.Text.Equals("0"))
                    {
                        txtValueDistancePeriod.Text = "1";
                    }
                    VerValores();
                }
                else if (cmbPrintHeadSetupCellMode.SelectedIndex == 2)
                {
                    txtValueDistancePeriod.Text = pTijCellDistance.ToString();
                    if (txtValueDistancePeriod.Text.Equals("0"))
                    {
                        txtValueDistancePeriod.Text = "1";
                    }
                    VerValores();
                }

            }
        }

        #endregion dhcp click
        private void picDHCP_Click(object sender, EventArgs e)
        {
            if (picDHCP.Tag != null)
            {
                if (picDHCP.Tag.ToString().Equals("on"))
                {
                    picDHCP.Tag = "off";
                    picDHCP.BackgroundImage = Resources.switch_x;
                    txtIP.Enabled = true;
                    txtGateway.Enabled = true;
                    txtMask.Enabled = true;
                }
                else
                {
                    picDHCP.Tag = "on";
                    picDHCP.BackgroundImage = Resources.switch_ok;
                    txtIP.Enabled = false;
                    txtGateway.Enabled = false;
                    txtMask.Enabled = false;
                    txtIP.Text = "0.0.0.0";
                    txtGateway.Text = "0.0.0.0";
                    txtMask.Text = "0.0.0.0";
                }
            }
        }

        /// <summary>
        /// Owner-draw handler for the ink type list. Each branch disposes the current brush pair
        /// before replacing it, so only the final pair is disposed at the end. Focused and Enabled
        /// here are the form's own properties, not the combo box's.
        /// </summary>
        private void cmbInkType_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 32, 91));
            SolidBrush brushtext = new SolidBrush(Color.White);
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                brush.Dispose(); brushtext.Dispose();
                brush = new SolidBrush(Color.FromArgb(0, 32, 91));
                brushtext = new SolidBrush(Color.White);
            }
            else if (Focused && Enabled) //Si el cb no esta deshabilitado ni sin el foco hacemos el excroll hover 
            {
                brush.Dispose(); brushtext.Dispose();
                brush = new SolidBrush(Color.Moccasin);
                brushtext = new SolidBrush(Color.FromArgb(0, 32, 91));
            }
            else if (e.State == DrawItemState.Focus)
            {
                brush.Dispose(); brushtext.Dispose();
                brush = new SolidBrush(Color.Moccasin);
                brushtext = new SolidBrush(Color.FromArgb(0, 32, 91));
            }
            else if (!Focused && Enabled)
            {
                brush.Dispose(); brushtext.Dispose();
                brush = new SolidBrush(Color.Moccasin);
                brushtext = new SolidBrush(Color.FromArgb(0, 32, 91));
            }
            else if (!Enabled) //Si el cb esta deshabilitado
            {
                brush.Dispose(); brushtext.Dispose();
                brush = new SolidBrush(Color.FromArgb(216, 216, 216));
                brushtext = new SolidBrush(Color.FromArgb(58, 58, 58));
            }
            e.Graphics.FillRectangle(brush, e.Bounds);
            if (e.Index >= 0)
            {
                // The image list entry for the index is scaled to 30 by 20 and drawn at the left
                // edge. The text starts 32 pixels in, just past the image.
                if (e.Index < listImages.Images.Count)
                {
                    using (Image img = new Bitmap(listImages.Images[e.Index], new Size(30, 20)))
                    {
                        e.Graphics.DrawImage(img, new PointF(e.Bounds.Left, e.Bounds.Top));
                    }
                }
                // Indices 0 to 3 get translated labels, and any higher index draws an image (if
                // one exists) but no text.
                if (e.Index == 0)
                {
                    e.Graphics.DrawString(ctrl.Traductor("Frm_water_base_cartridge"), e.Font, brushtext, e.Bounds.Left + 32, e.Bounds.Top);
                }
                if (e.Index == 1)
                {
                    e.Graphics.DrawString(ctrl.Traductor("Frm_solvent_based_cartridge"), e.Font, brushtext, e.Bounds.Left + 32, e.Bounds.Top);
                }
                if (e.Index == 2)
                {
                    e.Graphics.DrawString(ctrl.Traductor("Frm_UVI_based_cartridge"), e.Font, brushtext, e.Bounds.Left + 32, e.Bounds.Top);
                }
                if (e.Index == 3)//si se ha seleccionado la opción cartucho customizado
                {
                    e.Graphics.DrawString(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula"), e.Font, brushtext, e.Bounds.Left + 32, e.Bounds.Top);
                }
            }
            brush.Dispose();
            brushtext.Dispose();
        }

        /// <summary>
        /// Sets firing presets for water, solvent and UV ink, with warming and prewarming at 0, and
        /// hides the custom fields. The custom option (3) only shows the fields and keeps whatever
        /// pTij* values were set before. Going by the 15000 limits in PonerValoresCartuchoOffline,
        /// voltage and pulse width are stored in thousandths, so 11000 is 11.
        /// </summary>
        private void cmbInkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInkType.SelectedIndex == 0)//si es base agua
            {
                pTijFiringWarming = 0;
                pTijFiringPrewarming = 0;
                pTijFiringVoltage = 11000;
                pTijFiringPulsewidth = 1900;
                verValoresDelCartuchoCustomizado(false);
            }
            else if (cmbInkType.SelectedIndex == 1)//base solvente
            {
                pTijFiringWarming = 0;
                pTijFiringPrewarming = 0;
                pTijFiringVoltage = 9600;
                pTijFiringPulsewidth = 1600;
                verValoresDelCartuchoCustomizado(false);
            }
            else if (cmbInkType.SelectedIndex == 2)//base UV
            {

                pTijFiringWarming = 0;
                pTijFiringPrewarming = 0;
                pTijFiringVoltage = 10000;
                pTijFiringPulsewidth = 1700;
                verValoresDelCartuchoCustomizado(false);
            }
            else if (cmbInkType.SelectedIndex == 3)//si se ha seleccionado la opción cartucho customizado
            {
                verValoresDelCartuchoCustomizado(true);
            }
        }

        /// <summary>
        /// Shows or hides the four custom firing inputs (warming, prewarming pulse, pulse width,
        /// voltage) and their labels together.
        /// </summary>
        public void verValoresDelCartuchoCustomizado(bool ver)
        {
            lblInfoWarming.Visible = ver;
            txtInfoWarming.Visible = ver;
            lblInfoPrewarmingPulse.Visible = ver;
            txtInfoPrewarmingPulse.Visible = ver;
            lblInfoPulseWidth.Visible = ver;
            txtInfoPulseWidth.Visible = ver;
            lblInfoFiringVoltage.Visible = ver;
            txtInfoFiringVoltage.Visible = ver;
        }


        //Metodo que asigna los valores del cartucho que se encuentran en el combo 
        private void PonerValoresCartuchoOffline(int index, Dictionary<string, string> dicFiringOffline)
        {
            // Does nothing unless all five keys exist. frequency is required but never changed.
            // The preset warming 5000 and pulsewarming 500 differ from the 0 values that
            // cmbInkType_SelectedIndexChanged uses.
            if (dicFiringOffline.ContainsKey("pulsewidth") && dicFiringOffline.ContainsKey("pulsewarming") && dicFiringOffline.ContainsKey("voltage") && dicFiringOffline.ContainsKey("warming") && dicFiringOffline.ContainsKey("frequency"))
            {
                if (index == 0)
                {
                    dicFiringOffline["warming"] = "5000";
                    dicFiringOffline["pulsewarming"] = "500";
                    dicFiringOffline["voltage"] = "11000";
                    dicFiringOffline["pulsewidth"] = "1900";
                }
                else if (index == 1)
                {
                    dicFiringOffline["warming"] = "5000";
                    dicFiringOffline["pulsewarming"] = "500";
                    dicFiringOffline["voltage"] = "9600";
                    dicFiringOffline["pulsewidth"] = "1600";
                }
                else if (index == 2)
                {
                    dicFiringOffline["warming"] = "5000";
                    dicFiringOffline["pulsewarming"] = "500";
                    dicFiringOffline["voltage"] = "10000";
                    dicFiringOffline["pulsewidth"] = "1700";
                }
                else if (index == 3)//si se ha seleccionado la opción cartucho customizado
                {
                    try 
                    {
                        // The text is converted with the culture's decimal separator and scaled by
                        // 1000, so "9.6" becomes 9600. Both conversions run before any key is
                        // written, so a bad value sends control to the catch with nothing changed
                        // yet.
                        double TijFiringVoltage = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoFiringVoltage.Text)) * 1000;
                        double TijFiringPulsewidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoPulseWidth.Text)) * 1000;
                        dicFiringOffline["warming"] = txtInfoWarming.Text;
                        dicFiringOffline["pulsewarming"] = txtInfoPrewarmingPulse.Text;
                        // Warming and prewarming are copied as raw text, unchecked. A value of
                        // exactly 15000 is written only by these two lines, because the checks
                        // below test for greater or less than 15000.
                        if (TijFiringVoltage <= 15000) dicFiringOffline["voltage"] = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoFiringVoltage.Text)) * 1000).ToString();
                        if (TijFiringPulsewidth <= 15000) dicFiringOffline["pulsewidth"] = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoPulseWidth.Text)) * 1000).ToString();
                        // Above 15000 the value is written only if the user confirms. Example: a
                        // pulse width of "16" gives 16000 and asks; answering no keeps the
                        // previous value.
                        if (TijFiringPulsewidth > 15000) //confirmamos si el usario quiere poner 15 microsegundos como máximo
                        {
                            frmMensajePreguntaSioNo info = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Advanced_TJX_Hight_Parameter"), ctrl.Traductor("Frm_TIJ_Printer_Pulse_width")), false, null, "", false, null);
                            info.ShowDialog();
                            if (info.RespuestaAfirmativa)
                            {
                                dicFiringOffline["pulsewidth"] = TijFiringPulsewidth.ToString();
                            }
                        }
                        if (TijFiringVoltage > 15000) //confirmamos si el usario quiere poner 15 voltios como máximo
                        {
                            frmMensajePreguntaSioNo info = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Advanced_TJX_Hight_Parameter"), ctrl.Traductor("Frm_TIJ_Printer_Firing_voltage")), false, null, "", false, null);
                            info.ShowDialog();
                            if (info.RespuestaAfirmativa)
                            {
                                dicFiringOffline["voltage"] = TijFiringVoltage.ToString();
                            }
                        }
                        // Values under 15000 are written again here, with the same result as
                        // above.
                        if (TijFiringPulsewidth < 15000)
                        {
                            dicFiringOffline["pulsewidth"] = TijFiringPulsewidth.ToString();
                        }
                        if (TijFiringVoltage < 15000)
                        {
                            dicFiringOffline["voltage"] = TijFiringVoltage.ToString();
                        }
                    }
                    catch //si ha habido un error en los datos de warning, preheat, firingvoltague o firignpulsewdith ponemos los valores por defecto del blanco
                    {
                        dicFiringOffline["warming"] = "5000";
                        dicFiringOffline["pulsewarming"] = "500";
                        dicFiringOffline["voltage"] = "11000";
                        dicFiringOffline["pulsewidth"] = "1900";
                    }
                }
            }
        }

    }
}
