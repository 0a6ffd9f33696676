/*
 * Holds the cartridge, lamp, spitting and offline-export logic of the TJX advanced settings form.
 * Switch images keep their state as the strings "on" and "off" in their Tag, and the save code
 * reads these strings back later. The firing parameters go into the pTij fields. Export runs in a
 * fixed order. picUSB_Click calls guardarValores first. It then takes the five parameter
 * dictionaries from ctrl.machine, and guardarValoresOffline overwrites them from the current
 * controls. The result is written to the chosen USB drive, and a line is appended to UPDATE.TXT
 * there.
 */
#region "Librerias"

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;

#endregion "Librerias"

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    /// <summary>
    /// Clase con le formulario para la configuración avanzada de impresoras TJX.
    /// </summary>
    public partial class frmAdvancedSettingsTJX : Form
    {
        #region Métodos

        /// <summary>
        /// Método para colocar los parmetros de impresin por defecto dependiendo si es 100ml, 200ml o 12,7.
        /// en caso que sea personalizado, recuperamos los valores de la pantalla
        /// </summary>
        /// <param name="index"></param>
        private void PonerValoresCartucho(int index)
        {
            //Si seleccionamos cartucho 100ml ponemos los valores por defecto al seleccionarlo
            if (index == 0)
            {
                // Cartridge index 0 preset. Voltage and pulse width are in thousandths, so 11000
                // here matches a text box value of 11 in custom mode. The catch block below falls
                // back to this same preset.
                pTijFiringWarming = 5000;
                pTijFiringPrewarming = 0;
                pTijFiringVoltage = 11000;
                pTijFiringPulsewidth = 1900;
                return;
            }
            //Si seleccionamos cartucho 200ml ponemos los valores por defecto al seleccionarlo
            if (index == 1)
            {
                pTijFiringWarming = 5000;
                pTijFiringPrewarming = 0;
                pTijFiringVoltage = 9600;
                pTijFiringPulsewidth = 1600;
                return;
            }
            //Si seleccionamos cartucho 12,7 ponemos los valores por defecto al seleccionarlo
            if (index == 2)
            {
                // Every preset uses the same warming and prewarming values. Only voltage and pulse
                // width differ from one cartridge to another. Any index outside 0 to 3 falls
                // through every branch and leaves all four fields unchanged.
                pTijFiringWarming = 5000;
                pTijFiringPrewarming = 0;
                pTijFiringVoltage = 10000;
                pTijFiringPulsewidth = 1700;
                return;
            }
            //Si seleccionamos personalizado ponemos los valores de los textbox para guardar los datos
            if (index == 3)
            {
                try
                {
                    pTijFiringWarming = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoWarming.Text));
                    pTijFiringPrewarming = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoPrewarmingPulse.Text));
                    // Voltage and pulse width are typed in units and stored multiplied by 1000.
                    // For example, "9.6" becomes 9600, the same scale as the 200ml preset.
                    double tmpdVoltage = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoFiringVoltage.Text)))* 1000;
                    double tmpdPulsewidth = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtInfoPulseWidth.Text)))* 1000;
                    // Worked case: pulse width "16" gives 16000, which is over the limit, so the
                    // user is asked. On yes the field becomes 16000. On no the field keeps
                    // whatever value it held before this call.
                    if (tmpdPulsewidth > 15000)
                    {
                        frmMensajePreguntaSioNo tmpfrmMensajeError = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), String.Format(ctrl.Traductor("Frm_Advanced_TJX_Hight_Parameter"), ctrl.Traductor("Frm_TIJ_Printer_Pulse_width")));
                        tmpfrmMensajeError.ShowDialog();
                        if (tmpfrmMensajeError.RespuestaAfirmativa)
                            pTijFiringPulsewidth = tmpdPulsewidth;
                    }

                    if (tmpdVoltage > 15000)
                    {
                        frmMensajePreguntaSioNo tmpfrmMensajeError = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), String.Format(ctrl.Traductor("Frm_Advanced_TJX_Hight_Parameter"), ctrl.Traductor("Frm_TIJ_Printer_Firing_voltage")));
                        tmpfrmMensajeError.ShowDialog();
                        if (tmpfrmMensajeError.RespuestaAfirmativa)
                            pTijFiringVoltage = tmpdVoltage;
                    }

                    // These plain assignments must come after the confirmation prompts. Values
                    // up to the limit are applied without asking, and values over it are handled
                    // only by the prompts above.
                    if (tmpdPulsewidth <= 15000)
                        pTijFiringPulsewidth = tmpdPulsewidth;
                    if (tmpdVoltage <= 15000)
                        pTijFiringVoltage = tmpdVoltage;
                }
                catch
                {
                    // Reached when any of the four texts fails to convert. Every field is reset to
                    // the 100ml preset, including any that were already set from valid text
                    // earlier in the try block.
                    pTijFiringWarming = 5000;
                    pTijFiringPrewarming = 0;
                    pTijFiringVoltage = 11000;
                    pTijFiringPulsewidth = 1900;
                }
            }
        }

        /// <summary>
        /// Evento de click del picEnabledTTL que activa y desactiva las propiedades de control de la lampara.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picEnabledTTL_Click(object sender, EventArgs e)
        {
            // Reads the Tag as the on/off state, not the image. picEnabledPWM_Click and
            // guardarValoresOffline also read this Tag, so it must stay exactly "on" or "off".
            if (picEnabledTTL.Tag.Equals("off"))
            {
                // verValoresLampara is given the new state, so the lamp controls follow the
                // switch. The Tag is updated only after that call.
                verValoresLampara(true);
                picEnabledTTL.Tag = "on";
                picEnabledTTL.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                verValoresLampara(false);
                picEnabledTTL.Tag = "off";
                picEnabledTTL.BackgroundImage = Resources.switch_x;
            }
        }

        /// <summary>
        /// Evento que al escribir en los txt de control de impresion separacion y offset, no se pueda escribir mas de
        /// 4 caracteres
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLongitudMaxima4Digitos(object sender, EventArgs e)
        {
            // Keeps only the first four characters. For example, "12345" becomes "1234". Text
            // shorter than or equal to the limit is left as it is.
            if (sender is TextBoxCustomize && ((TextBoxCustomize)sender).Text != null)
            {
                String cadena = ((TextBoxCustomize)sender).Text;
                if (cadena.Length > 4)
                {
                    String tmpCadena = cadena.Substring(0, 4);
                    ((TextBoxCustomize)sender).Text = tmpCadena;
                }
            }
        }

        /// <summary>
        /// Same truncation as the four-character handler with a limit of five. For example,
        /// "123456" becomes "12345".
        /// </summary>
        private void txtLongitudMaxima5Digitos(object sender, EventArgs e)
        {
            if (sender is TextBoxCustomize && ((TextBoxCustomize)sender).Text != null)
            {
                String cadena = ((TextBoxCustomize)sender).Text;
                if (cadena.Length > 5)
                {
                    String tmpCadena = cadena.Substring(0, 5);
                    ((TextBoxCustomize)sender).Text = tmpCadena;
                }
            }
        }

        /// <summary>
        /// Evento que al mostrarse el formulario si no esta enchufada la Tij, oculta la label
        /// de lecturaCorrecta y vacía las versiones de firmware y hardware.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAdvancedSettingsTJX_Shown(object sender, EventArgs e)
        {
            // When no TIJ is connected, dashes replace the firmware and hardware versions and the
            // read label is hidden, so no stale values are shown.
            if (!estaEnchufada)
            {
                lblConectionRead.Visible = false;
                txtInfoFirmwareVersion.Text = "--------";
                txtInfoHardwareVersion.Text = "--------";
            }
        }

        private void txtValueDistancePeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbPrintHeadSetupCellMode.SelectedIndex == 1)
            {
                e.Handled = ctrl.txtConDecimales_KeyPress(sender, e);
            }
            else
            {
                e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
            }
        }

        private void picEnabledPWM_Click(object sender, EventArgs e)
        {
            // The PWM switch responds only while the lamp switch is on. Otherwise a click does
            // nothing, and neither the Tag nor pTijLampPWM changes.
            if (picEnabledTTL.Tag.ToString().Equals("on"))
            {
                if (picEnabledPWM.Tag != null)
                {
                    //Si el picEnabled esta en enabled poner disabled
                    if (picEnabledPWM.Tag.ToString().Equals("on"))
                    {
                        picEnabledPWM.Tag = "off";
                        picEnabledPWM.BackgroundImage = Resources.switch_x;
                        pTijLampPWM = 0;
                    }
                    else
                    {
                        picEnabledPWM.Tag = "on";
                        picEnabledPWM.BackgroundImage = Resources.switch_ok;
                        pTijLampPWM = 1;
                    }
                }
                else
                {
                    // A null Tag is treated as an unknown state. It is set to off with pTijLampPWM
                    // 0, so the next click turns PWM on.
                    picEnabledPWM.Tag = "off";
                    picEnabledPWM.BackgroundImage = Resources.switch_x;
                    pTijLampPWM = 0;
                }
            }
        }

        /// <summary>
        /// Evento para gestionar la conmutación entre activo-desactivado del parámetro Spitting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSpitting_Click(object sender, EventArgs e)
        {
            // A null Tag counts as off, so the first click on an uninitialised switch turns
            // spitting on. guardarValoresOffline reads null in the same way.
            if (picSpitting.Tag == null || picSpitting.Tag.ToString().Equals("off"))
            {
                picSpitting.Tag = "on";
                picSpitting.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picSpitting.Tag = "off";
                picSpitting.BackgroundImage = Resources.switch_x;
            }
        }

        /// <summary>
        /// Overwrites dictionary entries with values read from the controls. Most entries are
        /// written only when the key already exists, so keys missing from a dictionary stay
        /// missing. Inputs that fail to parse are skipped silently and leave the earlier value in
        /// place.
        /// </summary>
        private void guardarValoresOffline(Dictionary<string, string> dicBaseTimeOffLine, Dictionary<string, string> dicPrintOffLine,
            Dictionary<string, string> dicLampOffLine, Dictionary<string, string> dicFiringOffLine, Dictionary<string, string> dicCellOffLine)
        {
            //0 value // 1 Encoder
            if (picEncoder.Tag.Equals("on"))
            {
                // Base time mode is "1" when the encoder switch is on and "0" otherwise, as the
                // comment above notes.
                if (dicBaseTimeOffLine.ContainsKey("mode"))
                {
                    dicBaseTimeOffLine["mode"] = "1";
                }
            }
            else
            {
                if (dicBaseTimeOffLine.ContainsKey("mode"))
                {
                    dicBaseTimeOffLine["mode"] = "0";
                }
            }

            // DICCIONARIO CELL
            // Mode
            if (cmbPrintHeadSetupCellMode.SelectedIndex > 0 && dicCellOffLine.ContainsKey("mode"))
            {
                // The mode entry is written before the period is parsed. If the text fails to
                // convert, the new mode is saved together with the old period.
                if (cmbPrintHeadSetupCellMode.SelectedIndex == 1)
                {
                    dicCellOffLine["mode"] = "1";
                    try
                    {
                        if (dicCellOffLine.ContainsKey("period"))
                        {
                            // In mode 1 the period is multiplied by 10000, so "3" is written as
                            // "30000". The key press handler accepts decimals in this mode, so the
                            // text is read as a decimal number before scaling.
                            int tmpvalue = Convert.ToInt32(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueDistancePeriod.Text)) * 10000);
                            dicCellOffLine["period"] = tmpvalue.ToString();
                        }
                    }
                    catch { }
                }
                else if (cmbPrintHeadSetupCellMode.SelectedIndex == 2)
                {
                    // Mode 2 scales the period by 10, so "25" is stored as "250". This branch
                    // writes "period" without checking for the key, and the indexer adds the key
                    // if it is absent.
                    dicCellOffLine["mode"] = "2";
                    try
                    {
                        int tmpvalue = (Convert.ToInt32(txtValueDistancePeriod.Text)) * 10;
                        dicCellOffLine["period"] = tmpvalue.ToString();
                    }
                    catch { }
                }
            }
            //OFF
            else
            {
                // Reached for index 0 and also for no selection (-1). Unlike mode 1, this
                // assignment does not check for the key first, and the indexer adds it if it is
                // missing.
                dicCellOffLine["mode"] = "0";
            }

            //DICCIONARIO PRINT
            //nozzle_col
            if (cmbPrintParameters300dpi.SelectedIndex != 8)//Si no seleccionamos 600dpi coje lo que tenga seleccionado
            {
                // Indices 0 to 3 select 150 dpi, and nozzle_col is the index itself, so index 2
                // gives "2".
                if (cmbPrintParameters300dpi.SelectedIndex >= 0 &&
                    cmbPrintParameters300dpi.SelectedIndex <= 3)
                {
                    //Poner resoluciones en la imagen y guardar en la máquina 150
                    if (ctrl.getColeccionDeObjetos() != null)
                    {
                        ctrl.getColeccionDeObjetos().
                        resolucionHorizontalFormatoTJX = 150;
                    }
                    // The vertical resolution is compared before being overwritten, so the "send
                    // the format" warning appears only when the resolution actually changes.
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL != 150)
                    {
                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                          ctrl.Traductor("Frm_TIJ_Must_Sent_The_Format"), 3).ShowDialog();
                    }
                    ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 150;
                    ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 150;

                    //dependiendo de cual este seleccionado enviará resolucion 0, 1, 2, 3
                    if (dicPrintOffLine.ContainsKey("nozzle_col"))
                    {
                        dicPrintOffLine["nozzle_col"] =
                        cmbPrintParameters300dpi.SelectedIndex.ToString();
                    }
                }
                else
                {
                    //Poner resoluciones en la imagen y guardar en la máquina 300
                    if (ctrl.getColeccionDeObjetos() != null)
                    {
                        // Reached for indices 4 to 7, and also for -1 or any index above 8. Each
                        // of these is treated as 300 dpi.
                        ctrl.getColeccionDeObjetos().
                        resolucionHorizontalFormatoTJX = 300;
                    }
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL != 300)
                    {
                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                          ctrl.Traductor("Frm_TIJ_Must_Sent_The_Format"), 3).ShowDialog();
                    }
                    ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;
                    ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;

                    //dependiendo de cual este seleccionado enviará resolucion 0, 1, 2, 3
                    if (dicPrintOffLine.ContainsKey("nozzle_col"))
                    {
                        //realizamos comparación con el selectedIndex para empezar en resolución 0
                        switch (cmbPrintParameters300dpi.SelectedIndex)
                        {
                            // Index minus 4 gives the nozzle column. For example, index 6 gives
                            // "2". Anything else, such as -1, maps to "0".
                            case 4:
                                dicPrintOffLine["nozzle_col"] = "0";
                                break;
                            case 5:
                                dicPrintOffLine["nozzle_col"] = "1";
                                break;
                            case 6:
                                dicPrintOffLine["nozzle_col"] = "2";
                                break;
                            case 7:
                                dicPrintOffLine["nozzle_col"] = "3";
                                break;
                            default:
                                dicPrintOffLine["nozzle_col"] = "0";
                                break;
                        }
                    }
                }
            }
            else
            {
                //Poner resoluciones en la imagen y guardar en la máquina 600
                if (ctrl.getColeccionDeObjetos() != null)
                {
                    // Index 8 selects 600 dpi with nozzle column "3". Here "nozzle_col" is written
                    // without a key check.
                    ctrl.getColeccionDeObjetos().
                    resolucionHorizontalFormatoTJX = 600;
                }
                if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL != 600)
                {
                    new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                      ctrl.Traductor("Frm_TIJ_Must_Sent_The_Format"), 3).ShowDialog();
                }
                ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;
                ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 600;
                dicPrintOffLine["nozzle_col"] = "3";
            }

            //picPrintParametersHightSpeed
            if (picPrintParametersHightSpeed.Tag != null &&
                picPrintParametersHightSpeed.Tag.Equals("on"))
            {
                // High speed counts as on only for a Tag of "on". A null Tag or any other value
                // writes "0".
                if (dicPrintOffLine.ContainsKey("hs"))
                {
                    dicPrintOffLine["hs"] = "1";
                }
            }
            else
            {
                if (dicPrintOffLine.ContainsKey("hs"))
                {
                    dicPrintOffLine["hs"] = "0";
                }
            }

            //DICCIONARIO LAMP
            //picEnabledTTL
            if (picEnabledTTL.Tag.Equals("on"))
            {
                // The lamp enabled flag comes from the same Tag that picEnabledTTL_Click toggles.
                if (dicLampOffLine.ContainsKey("enabled"))
                {
                    dicLampOffLine["enabled"] = "1";
                }
            }
            else
            {
                if (dicLampOffLine.ContainsKey("enabled"))
                {
                    dicLampOffLine["enabled"] = "0";
                }
            }

            //txtTTLDistance
            if (txtTTLDistance.Text != string.Empty)
            {
                try
                {
                    // The distance is stored multiplied by 10, so "12" becomes "120". A
                    // non-numeric text throws, and the existing entry is kept.
                    int tmpvalue = (Convert.ToInt32(txtTTLDistance.Text)) * 10;
                    if (dicLampOffLine.ContainsKey("distance"))
                    {
                        dicLampOffLine["distance"] = tmpvalue.ToString();
                    }
                }
                catch { }
            }

            //txtTTLOffset
            if (txtTTLOffset.Text != string.Empty)
            {
                try
                {
                    // The offset uses the same ×10 scaling and the same silent skip on a parse
                    // failure as the distance.
                    int tmpvalue = (Convert.ToInt32(txtTTLOffset.Text)) * 10;
                    if (dicLampOffLine.ContainsKey("offset"))
                    {
                        dicLampOffLine["offset"] = tmpvalue.ToString();
                    }
                }
                catch { }
            }

            //picSpitting
            if (cmbInkType.SelectedIndex > -1)
            {
                // Spitting and the cartridge firing values are written only when an ink type is
                // selected. With no selection, the firing dictionary is left entirely as it was
                // received.
                if (picSpitting.Tag == null || picSpitting.Tag.Equals("off"))
                {
                    if (dicFiringOffLine.ContainsKey("spitting"))
                    {
                        dicFiringOffLine["spitting"] = "0";
                    }
                }
                else
                {
                    if (dicFiringOffLine.ContainsKey("spitting"))
                    {
                        dicFiringOffLine["spitting"] = "1";
                    }
                }

                // Receives the ink index so the firing entries can be filled for that cartridge.
                // This call comes after the spitting entry is set.
                PonerValoresCartuchoOffline(cmbInkType.SelectedIndex, dicFiringOffLine);
            }
        }

        /// <summary>
        /// Evento del picUSB que guarda los valores, comprueba que haya alguna Usb conecta y escribe en el pen el config.new.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picUSB_Click(object sender, System.EventArgs e)
        {
            // The USB list is taken before saving. guardarValores then runs whether or not a drive
            // is present, so the form values are saved even when the export stops with the no-USB
            // message.
            List<String> tmpListaUsbConectados = ctrl.getUSBConectados();

            guardarValores();

            if (tmpListaUsbConectados.Count > 0)
            {
                frmCombo tmpfrmComboUSB = new frmCombo(ctrl, tmpListaUsbConectados, false);
                tmpfrmComboUSB.ShowDialog();
                string tmpSeleccionUSB = tmpfrmComboUSB.Pseleccion;
                tmpfrmComboUSB.Dispose();

                // A null selection means no drive was chosen. In that case nothing is written and
                // the form stays open.
                if (tmpSeleccionUSB != null)
                {
                    string tmpUSB = tmpSeleccionUSB;

                    //Guardar los valores en la máquina con el método
                    Dictionary<string, string> tmpDicBaseTimeOffLine = ctrl.machine.tijBasetime.dicBaseTime();
                    Dictionary<string, string> tmpDicCellOffLine = ctrl.machine.tijCell.dicCell();
                    Dictionary<string, string> tmpDicFiringOffLine = ctrl.machine.tijFiring.dicFiring();
                    Dictionary<string, string> tmpDicLampOffLine = ctrl.machine.tijLamp.dicLamp();
                    Dictionary<string, string> tmpDicPrintOffLine = ctrl.machine.tijPrint.dicPrint();

                    // The dictionaries are passed in and changed in place before being written.
                    // This order is required so that TJXControl receives the values from the
                    // controls rather than the machine's previous ones.
                    guardarValoresOffline(tmpDicBaseTimeOffLine, tmpDicPrintOffLine, tmpDicLampOffLine, tmpDicFiringOffLine, tmpDicCellOffLine);
                    new BRIRITOR.TJX.Control.TJXControl().instancia.GuardarConfigNewEnUnPen(tmpUSB, tmpDicLampOffLine, tmpDicBaseTimeOffLine, tmpDicPrintOffLine, tmpDicFiringOffLine, tmpDicCellOffLine);

                    // The file is opened in append mode, so it is created if absent and keeps its
                    // existing lines. Each export adds another "\config.new" line.
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(tmpUSB, "UPDATE.TXT"), true))
                    {
                        sw.WriteLine("\\config.new");
                    }

                    //Mostrar mensaje de exportación correcta
                    frmMensajeUnicoOk tmpfrmMensajeUnico = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"), 2);
                    tmpfrmMensajeUnico.ShowDialog();
                    // The form closes only after a successful export and after the confirmation
                    // dialog has been dismissed.
                    this.Close();
                }
            }
            else
            {
                frmMensajeUnicoOk tmpfrmMensajeUnico = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Import_Error_USB_Connect"), 2);
                tmpfrmMensajeUnico.ShowDialog();
            }
        }

        #endregion Métodos

        /// <summary>
        /// Standard Form disposal. The designer components container is released only on an
        /// explicit dispose and only if it was created, and base.Dispose then completes the
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
