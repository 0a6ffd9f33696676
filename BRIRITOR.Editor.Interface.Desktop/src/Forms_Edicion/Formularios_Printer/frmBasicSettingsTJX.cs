/*
 * Shows and edits the basic print settings of a TJX printer reached over the network, and can also
 * pull checked formats from that printer. Both constructors run the same setup in order: translate
 * the labels, narrow the horizontal resolution choices, copy the ctrl.machine values into the
 * controls, and build the .ubc path in rutaConfiguracion. The first constructor pings the printer
 * itself; the second trusts the flag it is given. Toggle pictures keep their state as "0"/"1"
 * strings in Tag, which Shown snapshots so Accept can tell what the user changed. When no format
 * is checked, Accept writes the controls back into ctrl.machine and the speed into the .ubc file,
 * plus the delay and reverse flags when the printer is offline, then saves the printer and closes;
 * timer1 closes the form when pings start failing.
 */
#region USING
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.TJX.Control;
#endregion

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class frmBasicSettingsTJX : Form
    {
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Set to true only by timer1_Tick, just before it closes the form because the printer
        /// stopped answering pings.
        /// </summary>
        public bool CerradoPorConexion;
        private ctrlPrincipal ctrl = null;
        /// <summary>
        /// Left false by Cancel; Accept sets it to true only when no format in chkListadoFormatos
        /// is checked and the printer is reachable.
        /// </summary>
        public bool pRespuesta = false;
        /// <summary>
        /// Set by picPrint_Click before it runs the Accept path; nothing else in this class reads
        /// it.
        /// </summary>
        public bool SalirEImprimir = false;
        public double pTijPrintDirection = 0;
        public double pTijPrintDelayLeft = 0;
        public double pTijPrintDelayRight = 0;
        /// <summary>
        /// Decides which branch picAccept_Click takes, and whether llenarValores reloads the
        /// printer's config values.
        /// </summary>
        public bool estaEnchufada = false;
        public Printer printer;
        public bool ErrorEnLaMaquina;

        /// <summary>
        /// Snapshots taken in the Shown handler, after llenarValores has filled the controls, so
        /// Accept compares against what the form first showed.
        /// </summary>
        public string inicialPrintDelay = string.Empty;
        public string inicialReverseHorizontal = string.Empty;
        public string inicialReverseVertical = string.Empty;
        /// <summary>
        /// Full path of the .ubc file that the setVelocidadTJX, setDelayTJX and setReverse_*_TJX
        /// calls write to; set once by cargarRutaConfiguracion.
        /// </summary>
        private string rutaConfiguracion = string.Empty;
        /// <summary>
        /// Holds the timestamped local .ubf name built for the last fetched format in
        /// picAccept_Click.
        /// </summary>
        private string mydocpath = String.Empty;

        Dictionary<string, string> formatos = new Dictionary<string, string>();
        private Dictionary<string, string> dicVariableYNombreFormatC = new Dictionary<string, string>();

        /// <summary>
        /// Rebuilt on each Accept that has checked formats; gets the timestamped local .ubf name of
        /// every format fetched successfully.
        /// </summary>
        public ArrayList listaDeformatosABorrar = new ArrayList();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl"></param>
        public frmBasicSettingsTJX(ctrlPrincipal ctrl, Printer printer, string nombreFormato, Boolean imprimir = false)
        {
            // InitializeComponent must run first because every later step writes into designer
            // controls.
            InitializeComponent();
            this.ctrl = ctrl;
            lblMensaje.Text = "";
            this.printer = printer;
            ConfigurarIdiomas();
            // Runs before llenarValores so that the combo already holds its final item list when
            // llenarValores picks the entry that matches.
            ComprobarResoluciónHorizontal();
            // Must come before llenarValores, which reloads config values only when estaEnchufada
            // is true.
            estaEnchufada = VerSiLaMaquinaEstaEnchufada();
            llenarValores();
            cargarRutaConfiguracion(nombreFormato);
        }

        /// <summary>
        /// Picks which horizontal resolutions may be chosen, from the machine's current resolution
        /// values. With horizontal 600 or more and vertical 600, the list becomes only "600" and
        /// both ctrl.machine and the object collection are forced to 600. With three nozzle columns
        /// and vertical 300, the list becomes only "300" in the same way. Otherwise the designer's
        /// 300–900 list stays, and the entry equal to the current horizontal value is selected.
        /// Selecting it fires cmbResolucionHorizontal_SelectedIndexChanged.
        /// </summary>
        public void ComprobarResoluciónHorizontal()
        {
            if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL >= 600 && ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
            {
                ctrl.ColeccionDeObjetos.resolucionHorizontalFormatoTJX = 600;
                ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;
                cmbResolucionHorizontal.Items.Clear();
                cmbResolucionHorizontal.Items.Add("600");
            }
            else if (ctrl.machine.tijPrint.nozzle_col == 3 && ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 300)
            {
                // The first branch did not match, so this case is reached only when horizontal is
                // below 600 or vertical is not 600.
                ctrl.ColeccionDeObjetos.resolucionHorizontalFormatoTJX = 300;
                ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;
                cmbResolucionHorizontal.Items.Clear();
                cmbResolucionHorizontal.Items.Add("300");
            }
            else
            {
                try
                {
                    for (int i = 0; i < cmbResolucionHorizontal.Items.Count; i++)
                    {
                        // Matches are found by comparing strings: a stored 650 matches no entry,
                        // and then nothing is selected here.
                        if (cmbResolucionHorizontal.Items[i].ToString().Equals(ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString()))
                        {
                            cmbResolucionHorizontal.SelectedIndex = i;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Used when the caller already knows whether the printer is connected. Here llenarValores
        /// runs while estaEnchufada still has its default false, so it never calls
        /// CargarValoresConfigini. printer is taken from ctrl.machine.
        /// </summary>
        public frmBasicSettingsTJX(ctrlPrincipal ctrl, Boolean conectada, string mensaje, string nombreFormato)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            printer = ctrl.machine;
            ConfigurarIdiomas();
            lblMensaje.Text = mensaje;
            ComprobarResoluciónHorizontal();
            llenarValores();
            // Set only after llenarValores, so it affects Accept and nothing else.
            estaEnchufada = conectada;
            if (!conectada)
            {
                // timer1 is enabled in the designer with a 2000 ms interval, so an offline form
                // would otherwise keep pinging and close itself on the first failed ping.
                timer1.Stop();
            }
            cargarRutaConfiguracion(nombreFormato);

        }

        /// <summary>
        /// Builds C:\BRIRITOR\CONFIGURATION\&lt;name&gt;.ubc from the format name. "Label.ubf" and
        /// "Label" both give Label.ubc, and a name already holding ".ubc" is kept as is. Replace
        /// removes every ".ubf", not only a trailing one. A null name throws.
        /// </summary>
        private void cargarRutaConfiguracion(string nombreFormato)
        {
            //aqui se cargara el nombre de la ruta

            if (nombreFormato.Contains(".ubf"))
            {
                nombreFormato = nombreFormato.Replace(".ubf", "");
            }
            if (!nombreFormato.Contains(".ubc"))
            {
                rutaConfiguracion = Path.Combine("C:\\", "BRIRITOR", "CONFIGURATION", nombreFormato + ".ubc");
            }
            else
            {
                rutaConfiguracion = Path.Combine("C:\\", "BRIRITOR", "CONFIGURATION", nombreFormato);
            }
        }

        /// <summary>
        /// Hides Accept and moves Cancel into its place, so Cancel is the only button left;
        /// pnlCenter stays enabled.
        /// </summary>
        private void inhabilitarTodo()
        {
            pnlCenter.Enabled = true;
            picAccept.Visible = false;
            picCancel.Location = picAccept.Location;
        }

        private void frmBasicSettingsTJX_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs after the constructor has filled the controls. This captures the values Accept
        /// later compares against to decide whether to show the must-send-format message.
        /// </summary>
        private void frmBasicSettingsTJX_Shown(object sender, EventArgs e)
        {
            // Any text the TextChanged cap has already rewritten, such as "1000", is what gets
            // captured here.
            inicialPrintDelay = txtPrintParametersPrintDelayRight.Text;
            if (picReverseHorizontal.Tag != null)
            {
                inicialReverseHorizontal = picReverseHorizontal.Tag.ToString();
            }
            if (picReverseVertical.Tag != null)
            {
                inicialReverseVertical = picReverseVertical.Tag.ToString();
            }

        }

        /// <summary>
        /// Comprueba que la máquina responde y que su estado es conectada o imprimiendo.
        /// </summary>
        /// <returns></returns>
        private bool VerSiLaMaquinaEstaEnchufada()
        {
            // Timeout in milliseconds for the single ping. An unparsable PRINTER_IP throws from
            // IPAddress.Parse. No catch here, so the exception leaves the constructor.
            int wait = 500;
            IPAddress ip = IPAddress.Parse(ctrl.machine.PRINTER_IP);
            PingReply pingReply;
            using (Ping ping = new Ping())
            {
                pingReply = ping.Send(ip, wait);
            }

            // A printer counts as plugged in only when it answers the ping and then reports
            // connected or printing over port 9900. Any other status, or a failed ping, shows the
            // NOConexionTIJ icon and returns false.
            if (pingReply.Status == IPStatus.Success)
            {
                //comprobar que el estado de la impresora es impriendo o de conectada.
                BRIRITOR.TJX.Control.TJXControl TJXControlGlobal = new BRIRITOR.TJX.Control.TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");
                BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.TJXStatusEnum oStatus = TJXControlGlobal.instancia.GetStatus(ctrl.machine.PRINTER_IP.ToString());
                if (oStatus == BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.TJXStatusEnum.TJXSTATUS_CONNECTED || oStatus == BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.TJXStatusEnum.TJXSTATUS_PRINTING)
                {
                    picComprobarConexion.BackgroundImage = Resources.SIConexionTIJ;
                    return true;
                }
                else
                {
                    picComprobarConexion.BackgroundImage = Resources.NOConexionTIJ;
                    return false;
                }

            }
            else
            {
                picComprobarConexion.BackgroundImage = Resources.NOConexionTIJ;
                return false;
            }
        }

        private void ConfigurarIdiomas()
        {
            //Traducciones
            lblFormats.Text = ctrl.Traductor("Frm_TIJ_Printing_Format_List_For_Send");
            lblPrintParametersPrintDelayLeft.Text = ctrl.Traductor("Frm_TIJ_Printing_Print_Delay");
            lblPrintParametersPrintDelayRigth.Text = ctrl.Traductor("Frm_TIJ_Delay_Print") + " ( mm )";
            lblBasetimeSetupSpeedEncoder.Text = ctrl.Traductor("Frm_TIJ_Encoder_Speed");
            lblDirection.Text = ctrl.Traductor("Frm_TIJ_Printing_Direction_Print");
            lblHorizResoldpi.Text = ctrl.Traductor("Frm_TIJ_Horizontal_Resolution");
            lblVerticalResolucion.Text = ctrl.Traductor("Frm_TIJ_Vertical_Resolution");
            lblPrintParameters.Text = ctrl.Traductor("Frm_Basic_Settings_TIJ_Title_Parameters");
            lblSelectAll.Text = ctrl.Traductor("Frm_Print_SeleccionarTodosLosFormatos");
            lblMirrorPrint.Text = ctrl.Traductor("Frm_TIJ_Printing_Mirror_print");
            lblVerticallyPrint.Text = ctrl.Traductor("Frm_TIJ_Reverse_Vertical");
            lblResolucionHorizontal.Text = ctrl.Traductor("Frm_TIJ_Horizontal_Resolution");



        }
        /// <summary>
        /// Copies the printer values into the controls. The printer field is only null-checked;
        /// every value comes from ctrl.machine. Each toggle picture gets a Tag of "0" or "1", which
        /// the click handlers and Accept rely on. With a null printer, fixed defaults are shown
        /// instead.
        /// </summary>
        private void llenarValores()
        {
            if (printer != null)
            {
                // Reloads the printer's config values before reading them, and only when the
                // printer was found reachable.
                if (estaEnchufada)
                {
                    ctrl.CargarValoresConfigini();
                }

                lblValueName.Text = ctrl.machine.PRINTER_NAME;
                lblIpAdress.Text = ctrl.machine.PRINTER_IP.ToString();
                // Zero or negative stored resolutions show "300" in the hidden resolution boxes.
                if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL > 0)
                {
                    txtHorizontalResolution.Text = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString();
                }
                else
                {
                    txtHorizontalResolution.Text = "300";
                }

                if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL > 0)
                {
                    txtVerticalResolution.Text = ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL.ToString();
                }
                else
                {
                    txtVerticalResolution.Text = "300";
                }
                // Convert.ToInt32 rounds the stored double to the nearest integer, with ties going
                // to the even integer. The division by 10 below is integer division. For example,
                // a stored 155 shows "15", and Accept then stores 15 × 10 = 150.
                int delayLeft = Convert.ToInt32(ctrl.machine.tijPrint.delay_left);
                int delayRigth = Convert.ToInt32(ctrl.machine.tijPrint.delay_right);

                // Zero or negative delays show "10" instead.
                if (delayLeft > 0)
                {
                    txtPrintParametersPrintDelayleft.Text = (delayLeft / 10).ToString();
                }
                else
                {
                    txtPrintParametersPrintDelayleft.Text = "10";
                }

                if (delayRigth > 0)
                {
                    txtPrintParametersPrintDelayRight.Text = (delayRigth / 10).ToString();
                }
                else
                {
                    txtPrintParametersPrintDelayRight.Text = "10";
                }

                // For cell modes 1 and 2 the delay box shows the translated "not available" text
                // and is disabled. Accept writes delays only for mode 0.
                if (ctrl.machine.tijCell.mode == 1)
                {
                    txtPrintParametersPrintDelayRight.Text = ctrl.Traductor("Frm_Msg_Not_Available");
                    txtPrintParametersPrintDelayRight.Enabled = false;
                }
                else if (ctrl.machine.tijCell.mode == 2)
                {
                    txtPrintParametersPrintDelayRight.Text = ctrl.Traductor("Frm_Msg_Not_Available");
                    txtPrintParametersPrintDelayRight.Enabled = false;
                }

                // Tags use the strings "1" and "0". The reverse click handlers and Accept test
                // exactly these values.
                if (ctrl.machine.tijPrint.rev_vert == 1)
                {
                    picReverseVertical.BackgroundImage = Resources.switch_ok;
                    picReverseVertical.Tag = "1";
                }
                else
                {
                    picReverseVertical.BackgroundImage = Resources.switch_x;
                    picReverseVertical.Tag = "0";
                }

                if (ctrl.machine.tijPrint.rev_hor == 1)
                {
                    picReverseHorizontal.BackgroundImage = Resources.switch_ok;
                    picReverseHorizontal.Tag = "1";
                }
                else
                {
                    picReverseHorizontal.BackgroundImage = Resources.switch_x;
                    picReverseHorizontal.Tag = "0";
                }

                // Mode 1 shows "Encoder" and locks the box. Accept skips the speed whenever the
                // text equals "Encoder". Modes other than 0 and 1 leave the box as the designer
                // made it.
                if (ctrl.machine.tijBasetime.mode == 1)
                {
                    txtBasetimeSpeedBaseTime.Text = "Encoder";
                    txtBasetimeSpeedBaseTime.Enabled = false;
                }
                else if (ctrl.machine.tijBasetime.mode == 0)
                {
                    try
                    {
                        // The stored speed is ten times the shown value. A stored speed below 1
                        // shows "1". Otherwise, for example, 250 shows "25".
                        if (Convert.ToInt32(ctrl.machine.tijBasetime.speed) < 1)
                        {
                            txtBasetimeSpeedBaseTime.Text = "1";
                            txtBasetimeSpeedBaseTime.Enabled = true;
                        }
                        else
                        {
                            txtBasetimeSpeedBaseTime.Text = (ctrl.machine.tijBasetime.speed/10).ToString();
                            txtBasetimeSpeedBaseTime.Enabled = true;
                        }
                    }
                    catch
                    {
                        // If the speed cannot be converted, the raw stored value is shown
                        // unscaled.
                        txtBasetimeSpeedBaseTime.Text = ctrl.machine.tijBasetime.speed.ToString();
                        txtBasetimeSpeedBaseTime.Enabled = true;
                    }
                }

                // rev_print 1 shows the left-direction image with Tag "1"; any other value shows
                // the right-direction image with Tag "0".
                if (ctrl.machine.tijPrint.rev_print == 1)
                {
                    picPrintParametersDirection.BackgroundImage = Resources.TJX_IZQUIERDA_DIRECCION;
                    picPrintParametersDirection.Tag = "1";
                }
                else
                {
                    picPrintParametersDirection.BackgroundImage = Resources.TJX_DERECHA_DIRECCION;
                    picPrintParametersDirection.Tag = "0";
                }

                // A zero format resolution in the object collection is seeded from the machine, so
                // Accept has a value to compare against.
                if (ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX == 0)
                {
                    ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL;
                    initialHorizontalResolution = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL;
                }
                int value = 0;

                try
                {
                    // Setting SelectedIndex fires cmbResolucionHorizontal_SelectedIndexChanged,
                    // which writes the same value back into ctrl.machine and the collection.
                    for (int i = 0; i < cmbResolucionHorizontal.Items.Count; i++)
                    {
                        if (cmbResolucionHorizontal.Items[i].ToString().Equals(ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString()))
                        {
                            value = i;
                            cmbResolucionHorizontal.SelectedIndex = i;
                        }
                    }
                }
                catch { }

                // value is the matching entry, or the combo's first entry when none matches. That is the only
                // entry when ComprobarResoluciónHorizontal has narrowed the list.
                initialHorizontalResolution = Convert.ToInt16(cmbResolucionHorizontal.Items[value].ToString());
            }
            else
            {
                // Defaults for a null printer. Neither the combo nor initialHorizontalResolution
                // is set here, so initialHorizontalResolution keeps its default 0.
                lblValueName.Text = "";
                lblIpAdress.Text = "";
                txtHorizontalResolution.Text = "300";
                txtVerticalResolution.Text = "300";
                txtPrintParametersPrintDelayleft.Text = "20";
                txtPrintParametersPrintDelayRight.Text = "20";

                picReverseVertical.BackgroundImage = Resources.switch_x;
                picReverseVertical.Tag = "0";

                picReverseHorizontal.BackgroundImage = Resources.switch_x;
                picReverseHorizontal.Tag = "0";

                txtBasetimeSpeedBaseTime.Text = "10";
                txtBasetimeSpeedBaseTime.Enabled = true;

                picPrintParametersDirection.BackgroundImage = Resources.TJX_IZQUIERDA_DIRECCION;
                // "ID" is neither "0" nor "1". A click turns it into "0", and Accept treats it as
                // rev_print 1.
                picPrintParametersDirection.Tag = "ID";
            }
        }

        /// <summary>
        /// Toggles the print direction, and unlike the reverse switches, writes it into
        /// ctrl.machine.tijPrint.rev_print at once. Tag "0" becomes "1" (left, rev_print 1). Any
        /// other Tag, "ID" included, becomes "0" (right, rev_print 0).
        /// </summary>
        private void picPrintParametersDirection_Click(object sender, EventArgs e)
        {
            if (picPrintParametersDirection.Tag != null)
            {
                if (picPrintParametersDirection.Tag.Equals("0"))
                {
                    picPrintParametersDirection.Tag = "1";
                    picPrintParametersDirection.BackgroundImage = Resources.TJX_IZQUIERDA_DIRECCION;
                    ctrl.machine.tijPrint.rev_print = 1;
                }
                else
                {
                    picPrintParametersDirection.Tag = "0";
                    picPrintParametersDirection.BackgroundImage = Resources.TJX_DERECHA_DIRECCION;
                    ctrl.machine.tijPrint.rev_print = 0;
                }
            }
            else
            {
                //Left
                picPrintParametersDirection.Tag = "1";
                // A null Tag starts the toggle at left.
                picPrintParametersDirection.BackgroundImage = Resources.TJX_IZQUIERDA_DIRECCION;
                ctrl.machine.tijPrint.rev_print = 1;
            }
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through. The decimal separator is
        /// rejected just like any other character, so only whole numbers can be typed.
        /// </summary>
        private void txtHorizontalResolution_KeyPress(object sender, KeyPressEventArgs e)
        {
            char decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsControl(e.KeyChar))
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
        /// Flips only the picture and its Tag; ctrl.machine is written on Accept. The Tag must
        /// already be set, as llenarValores does, or the Equals call throws.
        /// </summary>
        private void picReverseVertical_Click(object sender, EventArgs e)
        {
            if (picReverseVertical.Tag.Equals("0"))
            {
                picReverseVertical.Tag = "1";
                picReverseVertical.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picReverseVertical.Tag = "0";
                picReverseVertical.BackgroundImage = Resources.switch_x;
            }
        }

        /// <summary>
        /// Same toggle as picReverseVertical_Click, for mirror printing.
        /// </summary>
        private void picReverseHorizontal_Click(object sender, EventArgs e)
        {
            if (picReverseHorizontal.Tag.Equals("0"))
            {
                picReverseHorizontal.Tag = "1";
                picReverseHorizontal.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picReverseHorizontal.Tag = "0";
                picReverseHorizontal.BackgroundImage = Resources.switch_x;
            }
        }

        /// <summary>
        /// Closes without writing back the toggles or text boxes. Changes made by the direction and
        /// resolution handlers are already in ctrl.machine and stay there.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            pRespuesta = false;
            this.Close();
        }

        /// <summary>
        /// Two main paths. With the printer reachable and formats checked, it fetches those formats
        /// and skips the settings. With the printer reachable and nothing checked, it copies the
        /// controls into ctrl.machine and writes the speed to the .ubc file. With the printer
        /// offline, it also writes the delay and both reverse flags to the .ubc file and sets the
        /// printer's resolution. Every path that finishes saves the printer and closes the form.
        /// Any exception that escapes shows the read-parameters error and keeps the form open.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                
               
                if (estaEnchufada)

                {
                    // Items in chkListadoFormatos are checkItem objects. The cast below fails for
                    // any other item type, and the inner catch reports an import error.
                    if (chkListadoFormatos.CheckedItems.Count > 0)
                    {
                        Forms_Messages.FrmLongProcess.clsLongProcess longP = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
                        try
                        {
                            // labelIndex starts at 0 for each format. A format already on disk
                            // skips the question and goes straight to the fetch below.
                            listaDeformatosABorrar = new ArrayList();
                            for (int i = 0; i < chkListadoFormatos.CheckedItems.Count; i++)
                            {
                                checkItem item = (checkItem)chkListadoFormatos.CheckedItems[i];
                                string nombreFormato = item.Value;
                                // "Label" and "Label.ubf" both become "Label.ubf".
                                if (!nombreFormato.EndsWith(".ubf"))
                                {
                                    nombreFormato += ".ubf";
                                }
                                string rutaDelformato = Path.Combine("C:/BRIRITOR/FORMAT/", nombreFormato);
                                double RotaryTableOffsetX = 0;
                                double RotaryTableOffsetY = 0;
                                int labelIndex = 0;
                                // Only a format missing from C:/BRIRITOR/FORMAT is asked about. On
                                // yes, the .ubf is fetched from the printer job folder named by
                                // item.Tag, and the .ubc is fetched only if that first call
                                // returned 0.
                                if (!File.Exists(rutaDelformato))
                                {
                                    frmMensajePreguntaSioNo confirm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info")
                                , ctrl.Traductor("Frm_TIJ_Format_Does_Exist")
                                 + "\r\n\r\n\r\n" + nombreFormato.ToUpper()
                                , false, Resources.TIJ_ImportarFormato, ctrl.Traductor("Frm_Answer_Do_Not_Show_More"), false, null);
                                    confirm.ShowDialog();
                                    if (confirm.RespuestaAfirmativa)
                                    {
                                        TJXControl TJXControlGlobal = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");
                                        // item.Tag names the job folder under 0:/root/jobs on the
                                        // printer.
                                        labelIndex = TJXControlGlobal.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), "C:/BRIRITOR/FORMAT/" + nombreFormato, "0:/root/jobs/" + item.Tag.ToString() + "/" + nombreFormato);
                                        if (labelIndex == 0)
                                        {
                                            string nombreConfiguración = nombreFormato.Replace(".ubf", ".ubc");
                                            labelIndex = TJXControlGlobal.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), "C:/BRIRITOR/CONFIGURATION/" + nombreConfiguración, "0:/root/jobs/" + item.Tag + "/" + nombreConfiguración);
                                        }
                                    }
                                    else
                                    {
                                        // Choosing No marks the format as not imported, so the
                                        // warning below is shown for it.
                                        labelIndex = -1;
                                    }
                                }
                                // 0 means the format exists locally or the first fetch succeeded.
                                // Any other value shows the not-imported warning.
                                if (labelIndex == 0)
                                {
                                 
                                     mydocpath = nombreFormato.Replace(".ubf", "");
                                     DateTime hoy = DateTime.Now;
                                    // The timestamp is inserted before the extension. For example,
                                    // Label.ubf becomes Label + DateTime.Now formatted with
                                    // "ddmmyyhhmmss" + .ubf, so each fetch gets its own local
                                    // file.
                                    mydocpath = mydocpath + hoy.ToString("ddmmyyhhmmss") + ".ubf";
                                    TJXControl TJXControlGlobal = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");
                                    // The printer's file keeps its original name; only the local
                                    // copy is timestamped. The .ubc is fetched only when this call
                                    // returns 0.
                                    labelIndex = TJXControlGlobal.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), "C:/BRIRITOR/FORMAT/" + mydocpath, "0:/root/jobs/" + item.Tag.ToString() + "/" + nombreFormato);
                                    if (labelIndex == 0)
                                    {
                                        string nombreConfiguración = mydocpath.Replace(".ubf", ".ubc");
                                        string configuracionpath = nombreFormato.Replace(".ubf", ".ubc");
                                        labelIndex = TJXControlGlobal.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), "C:/BRIRITOR/CONFIGURATION/" + nombreConfiguración, "0:/root/jobs/" + item.Tag + "/" + configuracionpath);
                                    }

                                    rutaDelformato = Path.Combine("C:/BRIRITOR/FORMAT/", mydocpath);
                                    // Loads the timestamped copy, then builds a format ini from
                                    // its objects and the machine.
                                    List<BaseObject> lista = ctrl.CargarUbf(rutaDelformato, out RotaryTableOffsetX, out RotaryTableOffsetY, ctrl.MachineType);
                                    string RutaFormatoIni = ctrl.CrearFicheroformatIniBasic(rutaDelformato, lista, ctrl.machine);

                                    // The built ini and the job folder's format.ini path are
                                    // passed to RecuperarFicheroRutasCompletas. Its return value
                                    // is not checked.
                                    string ultimoFormatoxxx = "0:/root/jobs/" + item.Tag.ToString() + "/format.ini";
                                    TJXControlGlobal.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), RutaFormatoIni, ultimoFormatoxxx);
                                    // Added even when the .ubc fetch above failed.
                                    listaDeformatosABorrar.Add(mydocpath);
                                    //para que no falle si se manda muchos archivos.
                                    System.Threading.Thread.Sleep(100);
                                }
                                else
                                {
                                    // The translated text is a format string; the format name
                                    // fills its placeholder.
                                    frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_TIJ_Format_Does_Not_Import"), nombreFormato), 3, true, false, "", 0, "");
                                    msj.ShowDialog();
                                }

                            }

                            // Closes the long-process window on success. The catch below closes it
                            // on failure before reporting.
                            longP.Close();
                        }
                        catch (Exception ex)
                        {
                            // Logs the full type and method name with the exception. The loop
                            // stops at the first failing format.
                            Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                            longP.Close();
                            frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Import_Error_Import"),
                                  1, true, false, "", 0, "");
                            msj.ShowDialog();
                        }
                    }
                    else
                    {
                        pRespuesta = true;

                        // Only mode 0 takes the delay. Both left and right are set from the single
                        // right box, times 10 and rounded to two decimals: "15" gives 150. A
                        // non-numeric box, such as the "not available" text, is silently skipped.
                        if (ctrl.machine.tijCell.mode == 0)  //SOLO ONE DIRECTION
                        {
                            try
                            {
                                ctrl.machine.tijPrint.delay_left = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtPrintParametersPrintDelayRight.Text)) * 10, 2);
                                ctrl.machine.tijPrint.delay_right = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtPrintParametersPrintDelayRight.Text)) * 10, 2);
                            }
                            catch { }
                        }

                        // object == string compares references. This matches because every Tag
                        // assignment in this class uses the literal "1" or "0", and C# interns
                        // identical literals.
                        if (picReverseHorizontal.Tag == ("1"))
                        {
                            ctrl.machine.tijPrint.rev_hor = Convert.ToInt32("1");
                        }
                        else
                        {
                            ctrl.machine.tijPrint.rev_hor = Convert.ToInt32("0");
                        }

                        if (picReverseVertical.Tag == "1")
                        {
                            ctrl.machine.tijPrint.rev_vert = Convert.ToInt32("1");
                        }
                        else
                        {
                            ctrl.machine.tijPrint.rev_vert = Convert.ToInt32("0");
                        }

                        // "Encoder" is the text llenarValores sets in encoder mode; in that mode
                        // the speed is left alone.
                        if (!(txtBasetimeSpeedBaseTime.Text.Equals("Encoder")))
                        {
                            // Values below 1 are raised to 1. The file gets the shown value and
                            // ctrl.machine gets ten times it: "25" writes "25" and stores 250.
                            double value = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtBasetimeSpeedBaseTime.Text))));
                            if (value < 1)
                            {
                                value = 1;
                            }
                            BRIRITOR.Editor.Persistance.FachadaAplink.getControlLecturaEscritura(-1).setVelocidadTJX(rutaConfiguracion, value.ToString());
                            ctrl.machine.tijBasetime.speed = value * 10;
                        }

                        // Any Tag other than "0", including "ID", means rev_print 1.
                        if (picPrintParametersDirection.Tag.Equals("0"))
                            ctrl.machine.tijPrint.rev_print = 0;
                        else
                            ctrl.machine.tijPrint.rev_print = 1;

                        // Compares against the Shown snapshots. In this branch estaEnchufada is
                        // already true, so any change to the delay or either reverse switch shows
                        // the must-send-format message.
                        if (!(txtPrintParametersPrintDelayRight.Text.Equals(inicialPrintDelay)) ||
                            !(picReverseVertical.Tag.ToString().Equals(inicialReverseVertical)) ||
                            !(picReverseHorizontal.Tag.ToString().Equals(inicialReverseHorizontal)))

                        {
                            if (estaEnchufada)
                            {
                                frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_TIJ_Must_Sent_The_Format"),
                                  2, true, false, "", 0, "");
                                msj.ShowDialog();
                            }
                        }


                        if (ctrl.getColeccionDeObjetos() != null)
                        {
                            // A combo with nothing selected makes SelectedItem null. The throw
                            // reaches the outer catch, and the form stays open.
                            ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = Convert.ToInt32(cmbResolucionHorizontal.SelectedItem.ToString());
                        }



                        // A resolution different from the one captured in llenarValores also asks
                        // the user to resend the format. Both messages can appear.
                        if (initialHorizontalResolution != ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX &&
                            estaEnchufada)
                        {
                            frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_TIJ_Must_Sent_The_Format"),
                                   2, true, false, "", 0, "");
                            msj.ShowDialog();
                        }
                    }
                    // Reached after either the format fetch or the settings write-back.
                    ctrl.GuardarImpresora();
                    this.Close();

                }
                else
                {
                    // Offline path: like the path above, but each value is also written to the
                    // .ubc file at rutaConfiguracion. No must-send-format message is shown.
                    if (ctrl.machine.tijCell.mode == 0)  //SOLO ONE DIRECTION
                    {
                        try
                        {
                            ctrl.machine.tijPrint.delay_left = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtPrintParametersPrintDelayRight.Text)) * 10, 2);
                            ctrl.machine.tijPrint.delay_right = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtPrintParametersPrintDelayRight.Text)) * 10, 2);
                            // The delay is written to the file as the raw box text, not the ×10
                            // value.
                            BRIRITOR.Editor.Persistance.FachadaAplink.getControlLecturaEscritura(-1).setDelayTJX(rutaConfiguracion, (txtPrintParametersPrintDelayRight.Text));
                        }
                        catch { }
                    }
                    if (picReverseHorizontal.Tag == ("1"))
                    {
                        ctrl.machine.tijPrint.rev_hor = Convert.ToInt32("1");
                    }
                    else
                    {
                        ctrl.machine.tijPrint.rev_hor = Convert.ToInt32("0");
                    }
                    
                    // The same file writer is used for both reverse flags; each flag is written
                    // right after ctrl.machine is updated.
                    BRIRITOR.Editor.Persistance.ILecturaEscrituraAplinkUBF ILecturaEscrituraAplinkUBF = BRIRITOR.Editor.Persistance.FachadaAplink.getControlLecturaEscritura(-1);
                    ILecturaEscrituraAplinkUBF.setReverse_Hor_TJX(rutaConfiguracion, ctrl.machine.tijPrint.rev_hor.ToString());


                    if (picReverseVertical.Tag == "1")
                    {
                        ctrl.machine.tijPrint.rev_vert = Convert.ToInt32("1");
                    }
                    else
                    {
                        ctrl.machine.tijPrint.rev_vert = Convert.ToInt32("0");
                    }
                    ILecturaEscrituraAplinkUBF.setReverse_Ver_TJX(rutaConfiguracion, ctrl.machine.tijPrint.rev_vert.ToString());

                    if (!(txtBasetimeSpeedBaseTime.Text.Equals("Encoder")))
                    {
                        // Same clamp and ×10 scaling as the connected path. The file gets
                        // speed/10, so "0.5" writes 1.
                        double value = Convert.ToDouble(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtBasetimeSpeedBaseTime.Text)));
                        if (value < 1)
                        {
                            value = 1;
                        }

                        ctrl.machine.tijBasetime.speed = value * 10;


                        BRIRITOR.Editor.Persistance.FachadaAplink.getControlLecturaEscritura(-1).setVelocidadTJX(rutaConfiguracion, (ctrl.machine.tijBasetime.speed/10).ToString());
                    }

                    if (picPrintParametersDirection.Tag.Equals("0"))
                        ctrl.machine.tijPrint.rev_print = 0;
                    else
                        ctrl.machine.tijPrint.rev_print = 1;

                    // The guard checks ctrl.machine, but the value is written to printer, which
                    // the second constructor sets to ctrl.machine. A missing selection is ignored
                    // here.
                    if ((ctrl.machine != null) && (ctrl.machine.PMAQUINA != null))
                    {
                        try
                        {
                            printer.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt16(cmbResolucionHorizontal.SelectedItem.ToString());
                        }
                        catch
                        {
                        }
                    }
                    ctrl.GuardarImpresora();

                    this.Close();
                    

                }

            }
            catch
            {
                // Shown for any exception thrown in the Accept path. The form is not closed, so
                // the user can retry or cancel.
                frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),
                ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Read_Parameters"),
               1, true, false, "", 0, "");
                msj.BringToFront();
                msj.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the full Accept path with SalirEImprimir set. sender and e are null, and
        /// picAccept_Click does not read them.
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            SalirEImprimir = true;
            this.picAccept_Click(null, null);
        }

        /// <summary>
        /// Tag "off" (set in the designer) checks every format and switches the Tag to "on"; any
        /// other Tag unchecks all of them and returns to "off".
        /// </summary>
        private void picSeleccionarTodo_Click(object sender, EventArgs e)
        {
            if (picSeleccionarTodo.Tag.Equals("off"))
            {
                picSeleccionarTodo.Tag = "on";
                for (int i = 0; i < chkListadoFormatos.Items.Count; i++)
                {
                    chkListadoFormatos.SetItemChecked(i, true);
                }
                picSeleccionarTodo.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picSeleccionarTodo.Tag = "off";
                for (int i = 0; i < chkListadoFormatos.Items.Count; i++)
                {
                    chkListadoFormatos.SetItemChecked(i, false);
                }
                picSeleccionarTodo.BackgroundImage = Resources.switch_x;
            }
        }

        private void pnlCenter_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The horizontal resolution the form started with. Set in llenarValores from the selected
        /// combo entry and compared on Accept.
        /// </summary>
        public int initialHorizontalResolution = 0;

        /// <summary>
        /// Applies a new resolution immediately to ctrl.machine and to the object collection,
        /// before Accept. This also runs when the constructor's code sets SelectedIndex.
        /// </summary>
        private void cmbResolucionHorizontal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbResolucionHorizontal.SelectedItem != null)
            {
                if (cmbResolucionHorizontal.SelectedItem.ToString() != string.Empty)
                {
                    // Entries are the designer's 300–900 strings, or a single "600" or "300", so
                    // Int16 conversion fits.
                    ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt16(cmbResolucionHorizontal.SelectedItem.ToString());
                    ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL;
                }
            }
        }

        /// <summary>
        /// Caps whole-number input at 1000. Text that does not convert to Int16, such as decimals,
        /// letters or the "not available" text, is left as is.
        /// </summary>
        private void txtPrintParametersPrintDelayRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(txtPrintParametersPrintDelayRight.Text) > 1000)
                {
                    txtPrintParametersPrintDelayRight.Text = "1000";
                }


            }
            catch { }
        }

        /// <summary>
        /// Blocks any printable key once the box holds four characters. With the 1000 cap, typing
        /// "9999" ends up as "1000". Letters are not filtered here.
        /// </summary>
        private void txtPrintParametersPrintDelayRight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtPrintParametersPrintDelayRight.Text.Length > 3)
                && (!Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Caps the speed at 300. Text that does not convert to Int16, including "Encoder", is left
        /// unchanged.
        /// </summary>
        private void txtBasetimeSpeedBaseTime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(txtBasetimeSpeedBaseTime.Text) > 300)
                {
                    txtBasetimeSpeedBaseTime.Text = "300";
                }


            }
            catch { }
        }

        /// <summary>
        /// Allows at most three typed characters, so with the cap, "999" becomes "300". Control
        /// keys such as Backspace always pass.
        /// </summary>
        private void txtBasetimeSpeedBaseTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((txtBasetimeSpeedBaseTime.Text.Length > 2)
              && (!Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Fires every 2000 ms while timer1 runs. Each tick sends one ping with a 500 ms timeout.
        /// Exceptions, such as an unparsable IP, are swallowed, and the timer keeps running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                int wait = 500;
                IPAddress ip = IPAddress.Parse(ctrl.machine.PRINTER_IP);
                PingReply pingReply;
                using (Ping ping = new Ping())
                {
                    pingReply = ping.Send(ip, wait);
                }

                if (pingReply.Status == IPStatus.Success)
                {
                    //Máquina enchufada.
                }
                else
                {
                    // Flags the close as connection-caused and stops the timer first, so no
                    // further tick calls Close again.
                    CerradoPorConexion = true;
                    timer1.Stop();
                    this.Close();
                }
            }
            catch { }

           
        }

        /// <summary>
        /// Shows the translated resolution warning when the icon next to the combo is clicked.
        /// </summary>
        private void info_resolucion_Click(object sender, EventArgs e)
        {
            frmMensajeUnicoOk mostrarMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Mensaje_Resoluciones_TJX"), 3, true, false, "", 0, "");
            mostrarMensaje.ShowDialog();
        }

        /// <summary>
        /// One entry of chkListadoFormatos, as read by picAccept_Click.
        /// </summary>
        public class checkItem
        {
            /// <summary>
            /// Tag is the job folder name under 0:/root/jobs on the printer; Value is the format
            /// name, with or without ".ubf".
            /// </summary>
            public string Tag = string.Empty;
            public string Value = string.Empty;

            public checkItem()
            {
            }

            /// <summary>
            /// CheckedListBox shows items through ToString, so the list displays the format name.
            /// </summary>
            public override string ToString()
            {
                return Value.ToString();
            }
        }
    }
}
