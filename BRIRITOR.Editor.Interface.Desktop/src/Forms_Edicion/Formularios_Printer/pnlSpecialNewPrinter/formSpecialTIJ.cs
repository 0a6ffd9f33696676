/*
 * Hosts the two printer-settings shortcuts of the new-printer panel: on construction it translates
 * the labels, pings the printer to adapt the layout for a UBT20 unit, and fills default machine
 * values or disables both icons when there is no printer data. Clicking an icon opens the basic or
 * advanced settings dialog. If the user accepts, the printer is saved through ctrl and the lamp,
 * base-time, print, firing and cell dictionaries of ctrl.machine are sent with enviarConfigIni.
 * The click handlers read ctrl.machine, not pPrinter, when sending, so ctrl must already hold the
 * printer being edited.
 */
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class formSpecialTIJ : UserControl
    {
        #region Conf. de LOG 4net
        /// <summary>
        /// Every entry, exit and error of picAdvancedSettings_Click goes to the shared
        /// "DesignerLog" logger.
        /// </summary>
        private static log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        #endregion
        // *** Atributos ***
        #region Atributos

        public ctrlPrincipal ctrl;
        /// <summary>
        /// A null printer, or one without PMAQUINA, leaves the control with both icons disabled
        /// (see CargarValoresIniciales).
        /// </summary>
        public Printer pPrinter;
        public int pHorizontalResolution
        {
            get;
            set;
        }
        public int pVerticalResolution
        {
            get;
            set;
        }
        public double pDelay
        {
            get;
            set;
        }
        public string pReverseVertical
        {
            get;
            set;
        }
        public string pReverseHorizontal
        {
            get;
            set;
        }
        public int pContinuousPrintingMode
        {
            get;
            set;
        }
        public double pValueContinuousPrinting
        {
            get;
            set;
        }

        public string versionTJX = string.Empty;
        #endregion
        // *** Constructores ***
        #region Constructores
        public formSpecialTIJ(ctrlPrincipal ctrl, Printer pPrinter)
        {
            // Must run first, because every later step reads or changes the designer controls.
            this.InitializeComponent();
            this.ctrl = ctrl;
            this.pPrinter = pPrinter;

            this.versionTJX = this.versionTJX;
            // Runs before comprobarVersionTJX, which may overwrite lblAdvancedSettings.Text for a
            // UBT20 printer; in the reverse order the UBT20 title would be lost.
            this.ConfigurarIdiomas();
            // With a null pPrinter this throws inside its own try and is swallowed, so
            // construction still reaches CargarValoresIniciales, which then sets the disabled
            // images.
            this.comprobarVersionTJX(pPrinter);
            this.CargarValoresIniciales();
        }

        /// <summary>
        /// Comprobamos la versión de la impresora, si la versión es 2 (UBT20) el estilo del diálogo es diferente.
        /// </summary>
        /// <param name="pPrinter"></param>
        private void comprobarVersionTJX(Printer pPrinter)
        {
            // Any failure, such as an unparseable PRINTER_IP, a ping error or a failure while
            // creating TJXControl, is swallowed and leaves the default two-icon layout.
            try
            {
                int timeout = 500;
                IPAddress ip = IPAddress.Parse(pPrinter.PRINTER_IP);
                Ping ping = new Ping();
                // Ping.Send blocks the UI thread for up to 500 ms when the printer does not
                // answer.
                PingReply pr = ping.Send(ip, timeout);
                if (pr.Status == IPStatus.Success)
                {
                    string newVersion = string.Empty;
                    TJXControl printerTJX = new TJXControl(pPrinter.PRINTER_IP, pPrinter.PRINTER_PORT, newVersion);

                    // Only a TJX_UBT20 instance, or a subclass of it, hides the basic settings and
                    // turns the advanced icon into a single configuration entry with its own
                    // image.
                    if (printerTJX.instancia is TJX.Control.Funciones_Versiones_TJX.TJX_UBT20)
                    {
                        this.lblBasicSettings.Visible = false;
                        this.picBasicSettings.Visible = false;
                        this.lblAdvancedSettings.Text = this.ctrl.Traductor("Frm_TIJ_Printer_Title_Printer_Configuration");
                        this.picAdvancedSettings.BackgroundImage = Resources.ListaFormatosTIJ_A3;
                    }
                }
            }
            catch { }
        }

        #endregion
        // *** Métodos ***
        #region Métodos
        /// <summary>
        /// Metodo para configuar los literales de está ventana y que están contituidos por Labels
        /// </summary>
        private void ConfigurarIdiomas()
        {
            // Texts come from ctrl.Traductor by resource key; lblAdvancedSettings may be replaced
            // later for UBT20 printers.
            lblBasicSettings.Text = ctrl.Traductor("Frm_TIJ_Basic_Settings");
            lblAdvancedSettings.Text = ctrl.Traductor("Frm_TIJ_Advanced_Settings");
        }
        /// <summary>
        /// Metodo para la carga de valores iniciales
        /// </summary>
        private void CargarValoresIniciales()
        {
            // A value of 0 counts as unset. For example, RESOLUCION_HORIZONTAL 0 becomes 300,
            // while 600 stays 600. The changes are written into the PMAQUINA object that was
            // passed in, not into a copy made here.
            if (pPrinter != null && pPrinter.PMAQUINA != null)
            {
                if (pPrinter.PMAQUINA.RESOLUCION_HORIZONTAL == 0)
                {
                    pPrinter.PMAQUINA.RESOLUCION_HORIZONTAL = 300;
                }

                if (pPrinter.PMAQUINA.RESOLUCION_VERTICAL == 0)
                {
                    pPrinter.PMAQUINA.RESOLUCION_VERTICAL = 300;
                }

                // An unset DELAY of 0 becomes 10.
                if (pPrinter.PMAQUINA.DELAY == 0)
                {
                    pPrinter.PMAQUINA.DELAY = 10;
                }

                if (pPrinter.PMAQUINA.TIME_PERIOD == 0)
                {
                    pPrinter.PMAQUINA.TIME_PERIOD = 0;
                }

                if (pPrinter.PMAQUINA.DISTANCE == 0)
                {
                    pPrinter.PMAQUINA.DISTANCE = 0;
                }
            }
            else
            {
                // Without machine data both icons show their disabled images and stop taking
                // clicks, so neither settings dialog can open.
                this.picBasicSettings.BackgroundImage = Resources.ListaFormatosTIJ_B_Disbled;
                this.picAdvancedSettings.BackgroundImage = Resources.ListaFormatosTIJ_A_Disabled;


                this.picBasicSettings.Enabled = false;
                this.picAdvancedSettings.Enabled = false;
            }
        }

        /// <summary>
        /// Método para realizar aspectos cosméticos del control de texto para el poner el valor vertical de la impresora
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVerticalResolution_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Obtenemos el char esperado para separador de decimales según país definido en el sistema operativo
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            // Setting e.Handled to true drops the keystroke. Digits, control keys such as
            // Backspace, and the first character of the current culture's decimal separator (','
            // under es-ES, '.' under en-US) get through; anything else is dropped.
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
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Método para realizar aspectos cosméticos del control de texto para el poner el valor horizontal de la impresora
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtHorizontalResolution_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Obtenemos el char esperado para separador de decimales según país definido en el sistema operativo
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            // Same filter as the vertical handler, except that the decimal separator is also
            // dropped here, so only whole numbers can be typed.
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
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Método para realizar aspectos cosméticos del control de texto para el poner el valor retraso del disparo de la impresora
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValueRetrasoDisparo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Obtenemos el char esperado para separador de decimales según país definido en el sistema operativo
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            // Accepts digits, control keys and the culture's decimal separator, as the vertical
            // handler does.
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
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes fixed values and does not read any control. Only the two resolutions and the
        /// continuous-printing mode are set; the other public properties are left as they are.
        /// </summary>
        public void GuardarValoresEnPropiedades()
        {
            this.pHorizontalResolution = 300;
            this.pVerticalResolution = 300;
            this.pContinuousPrintingMode = 0;
        }

        /// <summary>
        /// Opens advanced settings for TJX printers.
        /// </summary>
        private void btnTIJAvanzado_Click(object sender, EventArgs e)
        {
            // The trailing true is passed to frmAdvancedSettingsTJX. The dialog edits
            // ctrl.machine, and its results are copied back only when the user chose to save.
            frmAdvancedSettingsTJX frmTIJAdvanced = new frmAdvancedSettingsTJX(this.ctrl, this.ctrl.machine, true);
            frmTIJAdvanced.ShowDialog();
            if (frmTIJAdvanced.SalirYGuardar == true)
            {
                // A save is skipped silently when the dialog closed because of the connection.
                // Otherwise it needs estaEnchufada; when that is false an info message appears
                // instead.
                if (frmTIJAdvanced.cerradoPorConexion == false)
                {
                    if (frmTIJAdvanced.estaEnchufada == true)
                    {
                        // The base-time mode is converted to double with the current culture, so a
                        // non-numeric pTijBaseTimeMode throws here before anything is saved.
                        this.ctrl.machine.tijBasetime.mode = Convert.ToDouble(frmTIJAdvanced.pTijBaseTimeMode);
                        this.ctrl.machine.tijBasetime.speed = frmTIJAdvanced.pTijBasetimeSpeedBaseTime;
                        this.ctrl.machine.tijBasetime.enc_length = frmTIJAdvanced.pTijBasetimeWheel_length;
                        this.ctrl.machine.tijBasetime.enc_pulses = frmTIJAdvanced.pTijBasetimeWheel_pulses;
                        this.ctrl.machine.tijPrint.nozzle_col = frmTIJAdvanced.pTijPrint300dpi;
                        this.ctrl.machine.tijPrint.hs = frmTIJAdvanced.pTijPrintHs;
                        this.ctrl.machine.tijFiring.warming = frmTIJAdvanced.pTijFiringWarming;
                        this.ctrl.machine.tijFiring.pulsewarming = frmTIJAdvanced.pTijFiringPrewarming;
                        this.ctrl.machine.tijFiring.pulsewidth = frmTIJAdvanced.pTijFiringPulsewidth;
                        this.ctrl.machine.tijFiring.voltage = frmTIJAdvanced.pTijFiringVoltage;
                        this.ctrl.machine.tijFiring.frequency = frmTIJAdvanced.pTijFiringFrequency;

                        // Saving comes before sending, so the stored printer already holds the new
                        // values even if the send to the printer fails.
                        this.ctrl.GuardarImpresora();
                        // Connects on the fixed port 9900, not PRINTER_PORT, and passes an empty
                        // version string.
                        TJXControl tijcontrol = new TJXControl(this.ctrl.machine.PRINTER_IP, 9900, "");
                        tijcontrol.instancia.enviarConfigIni(this.ctrl.machine.PRINTER_IP, this.ctrl.machine.tijLamp.dicLamp(), this.ctrl.machine.tijBasetime.dicBaseTime(), this.ctrl.machine.tijPrint.dicPrint(), this.ctrl.machine.tijFiring.dicFiring(), this.ctrl.machine.tijCell.dicCell());
                    }
                    else
                    {
                        frmMensajeUnicoOk frmmuoAdmin = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), (int)frmMensajeUnicoOk.TipoInformacionMensaje.INFO, true, false, "", 0, string.Empty);
                        frmmuoAdmin.ShowDialog();
                    }
                }
            }
            else
            {
                // Reached whenever SalirYGuardar is false, which includes an ordinary cancel.
                frmMensajeUnicoOk frmmuoAdmin = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), (int)frmMensajeUnicoOk.TipoInformacionMensaje.WARNING, true, false, "", 0, string.Empty);
                frmmuoAdmin.ShowDialog();
            }
        }

        /// <summary>
        /// Opens basic settings for TJX printers.
        /// </summary>
        private void btnTIJBasico_Click(object sender, EventArgs e)
        {
            // Works like picBasicSettings_Click but edits ctrl.machine and shows no progress
            // window while saving.
            frmBasicSettingsTJX frmTIJBasic = new frmBasicSettingsTJX(this.ctrl, this.ctrl.machine, string.Empty, false);
            frmTIJBasic.ShowDialog();
            // CerradoPorConexion is checked before pRespuesta, so a connection close always shows
            // the warning, whatever the answer was.
            if (frmTIJBasic.CerradoPorConexion == false)
            {
                if (frmTIJBasic.pRespuesta == true)
                {
                    this.ctrl.GuardarImpresora();
                    TJXControl tijcontrol = new TJXControl(this.ctrl.machine.PRINTER_IP, 9900, "");
                    tijcontrol.instancia.enviarConfigIni(this.ctrl.machine.PRINTER_IP, this.ctrl.machine.tijLamp.dicLamp(), this.ctrl.machine.tijBasetime.dicBaseTime(), this.ctrl.machine.tijPrint.dicPrint(), this.ctrl.machine.tijFiring.dicFiring(), this.ctrl.machine.tijCell.dicCell());
                }
            }
            else
            {
                frmMensajeUnicoOk frmmuoAdmin = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), (int)frmMensajeUnicoOk.TipoInformacionMensaje.WARNING, true, false, "", 0, string.Empty);
                frmmuoAdmin.ShowDialog();
            }
        }

        /// <summary>
        /// Opens basic settings for a TJX printer selected.
        /// </summary>
        private void picBasicSettings_Click(object sender, EventArgs e)
        {
            // The dialog receives pPrinter, while the save and the send below use ctrl.machine.
            frmBasicSettingsTJX frmTIJBasic = new frmBasicSettingsTJX(this.ctrl, this.pPrinter, string.Empty, false);
            frmTIJBasic.ShowDialog();
            if (frmTIJBasic.CerradoPorConexion == false)
            {
                if (frmTIJBasic.pRespuesta == true)
                {
                    // The progress window stays open across the save and the send and is closed
                    // after enviarConfigIni returns; an exception thrown in between leaves it
                    // open, because this handler has no try.
                    clsLongProcess msms = new clsLongProcess(this.ctrl, string.Empty, string.Empty);
                    ctrl.GuardarImpresora();

                    TJXControl tijcontrol = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                    tijcontrol.instancia.enviarConfigIni(ctrl.machine.PRINTER_IP, ctrl.machine.tijLamp.dicLamp(), ctrl.machine.tijBasetime.dicBaseTime(), ctrl.machine.tijPrint.dicPrint(), ctrl.machine.tijFiring.dicFiring(), ctrl.machine.tijCell.dicCell());
                    msms.Close();
                }
            }
            else
            {
                frmMensajeUnicoOk frmmuoAdmin = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), (int)frmMensajeUnicoOk.TipoInformacionMensaje.WARNING, true, false, "", 0, string.Empty);
                frmmuoAdmin.ShowDialog();
            }
        }

        /// <summary>
        /// Opens advanced settigs for TJX printer selected.
        /// </summary>
        private void picAdvancedSettings_Click(object sender, EventArgs e)
        {
            // The method name is read through reflection at run time, so renaming the handler also
            // changes its log lines.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            try
            {
                #region Asegurar conexion con impresora TJX

                int timeout = 500;
                // An invalid PRINTER_IP throws here and only gets logged by the catch below; the
                // user sees nothing.
                IPAddress ip = IPAddress.Parse(ctrl.machine.PRINTER_IP);
                Ping ping = new Ping();
                PingReply pr = ping.Send(ip, timeout);
                if (pr.Status == IPStatus.Success)
                {
                    #endregion
                    string newVersion = string.Empty;
                    TJXControl printerTJX = new TJXControl(ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT, newVersion);
                    // versionAlCrear is read only after the constructor has run; the newVersion
                    // passed in was still empty.
                    newVersion = printerTJX.versionAlCrear;

                    bool todoOk = false;
                    // A non-empty version means the printer answered. Only in that case is the
                    // configuration loaded before the dialog and sent back after an accepted save.
                    if (newVersion != null && newVersion != String.Empty)
                        todoOk = true;

                    if (todoOk)
                    {
                        // The progress window covers the load and the building of the container
                        // and is closed before the modal dialog opens.
                        clsLongProcess msms = new clsLongProcess(this.ctrl, string.Empty, string.Empty);
                        // The null argument is passed straight to CargarValoresConfigini; this
                        // call comes before frmAdvancedContainer is built.
                        this.ctrl.CargarValoresConfigini(null);
                        frmAdvancedContainer frm = new frmAdvancedContainer(ctrl, printerTJX);
                        msms.Close();
                        frm.ShowDialog();
                        if (frm.salirYGuardar)
                        {
                            msms = new clsLongProcess(this.ctrl, string.Empty, string.Empty);
                            // The send uses the same printerTJX connection that was used to build
                            // the dialog, not a new one on port 9900.
                            printerTJX.instancia.enviarConfigIni(ctrl.machine.PRINTER_IP, ctrl.machine.tijLamp.dicLamp(), ctrl.machine.tijBasetime.dicBaseTime(), ctrl.machine.tijPrint.dicPrint(), ctrl.machine.tijFiring.dicFiring(), ctrl.machine.tijCell.dicCell());
                            msms.Close();
                        }
                    }
                    else
                    {
                        // Without a version the container still opens, but its result is neither
                        // loaded from nor sent to the printer.
                        clsLongProcess msms = new clsLongProcess(this.ctrl, string.Empty, string.Empty);
                        frmAdvancedContainer frm = new frmAdvancedContainer(ctrl, printerTJX);
                        msms.Close();
                        frm.ShowDialog();
                    }
                }
                else
                {
                    // A failed ping ends the same way as a missing version: the dialog opens and
                    // nothing is sent.
                    string newVersion = string.Empty;
                    TJXControl printerTJX = new TJXControl(ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT, newVersion);
                    clsLongProcess msms = new clsLongProcess(this.ctrl, string.Empty, string.Empty);
                    frmAdvancedContainer frm = new frmAdvancedContainer(ctrl, printerTJX);
                    msms.Close();
                    frm.ShowDialog();
                }
            }
            catch (Exception error)
            {
                // The error is logged twice, once with only the exception and once with extra
                // text; no message is shown to the user.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + error);
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nFallo en abrir btnTIJAvanzado_Click " + error.ToString());
            }

            // Logged on both the normal and the exception path, since the catch does not rethrow.
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion
    }
}
