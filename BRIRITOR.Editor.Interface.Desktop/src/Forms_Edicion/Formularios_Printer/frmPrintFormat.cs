/*
 * Dialog that lets the user choose formats and printers and switch four print steps on or off:
 * send configuration, send format, send fonts and images, and print. Each switch is mirrored into
 * a flag on ctrl.machine. The constructor and the Shown handler set up the switches, the
 * translated labels and the two grids. Every switch click goes through one shared handler that
 * flips a PictureBox Tag between "on" and "off" and then redraws the icons from those tags. The
 * printer row is built in a DoWork handler that probes the machine's IP for its version and head
 * count. The completion handler turns that result into a grid row, a head combo and a connection
 * icon, and shows Accept once both printers and formats are flagged as loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Aplink.API;
using BRIRITOR.Aplink.API.Commands;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using System.IO.Compression;
using System.Data.OleDb;
using System.Text;
using System.Xml.Serialization;
using log4net;
using Rebex.Net;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class frmPrintFormat : Form
    {
 

        #region Varibales publicas


        public Dictionary<string, int> dicIpCabezales = new Dictionary<string, int>();
        /// <summary>
        /// Maps a printer IP to the version found by cargarCabezales: 2, or 1 for any other leading
        /// digit, or -1 when no version came back. Only the first value stored for an IP is kept.
        /// </summary>
        public Dictionary<string, int> dicIpVersionMRX = new Dictionary<string, int>();
        

        private BackgroundWorker worker = new BackgroundWorker();

        private BackgroundWorker workerFormatos = new BackgroundWorker();
        private BackgroundWorker workerImpresoraPrincipal = new BackgroundWorker();

        public List<string> formatosSeleccionados = new List<string>();

        #endregion

        #region Variables privadas

        private ctrlPrincipal ctrl;
        public List<Printer> listaDeImpresorasEnElSistema;

        //variables
        public bool guardarImpresora;

        private string fileName;
        private bool pLoPoneAImprimir;

        private string formatoDelCanvas;

        private bool guardarConfiguracionFormato = false;

        /// <summary>
        /// Set by the printer completion handler. Together with formatosCargados it decides whether
        /// that handler shows picAccept.
        /// </summary>
        private bool impresorasCargadas;
        private bool formatosCargados;

        //Escriptura de fichero
        private StreamWriter fichero;

        private bool guardando = false;

        #endregion

        #region Controles

        private IContainer components;
        private Panel panel2;
        internal Label lblSelectPrinterTitle;
        private Panel panel1;
        internal PictureBox picAccept;
        internal PictureBox picCancel;
        internal Label lblSteps;
        internal PictureBox picEnviarFuenteseImagenes;
        internal PictureBox picEnviarFormato;
        internal Label lblSendFonts;
        internal Label lblSendFormat;
        internal Label lblSendConfiguration;
        internal Label lblSendPrintFormat;
        internal PictureBox picEnviarConfiguracion;
        internal PictureBox picEnviarImprimir;
        private DataGridView dgPrinters;
        private NewProgressBar prgBar;
        private Label lblMensajes;
        private DataGridView dgFormats;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Panel panel4;
        private Label label6;
        private Panel panel6;
        private Panel panel3;
        private Panel panel5;
        internal Label lbloSelectformatToPrint;
        internal Label lblSelectPrinter;
        internal PictureBox picSeleccionarTodosLosFormatos;
        internal Label lblSeleccionarTodosLosFormatos;
        internal PictureBox picSeleccionarTodoasLasImpresoras;
        internal Label lblSeleccionarTodasLasImpresoras;
        private NewProgressBar progressBarSendConfiguracion;
        private NewProgressBar progressBarSendFormats;
        private NewProgressBar progressBarSendImageAndFonts;
        private NewProgressBar progressBarPrintFormat;
        internal PictureBox picOkSendconfiguration;
        internal PictureBox picOkSendFormat;
        internal PictureBox picOkSendFonts;
        internal PictureBox picOkPrintFormats;
        private DataGridViewCheckBoxColumn Send;
        private DataGridViewTextBoxColumn PrinterName;
        private DataGridViewTextBoxColumn IpAdress;
        private DataGridViewComboBoxColumn PrinterHeads;
        private DataGridViewImageColumn Connection;
        private PictureBox piccargando;
        private Label lblCargando;
        private VerticalLabel lblVerticalEnvioComoImagen;

        #endregion

        #region Constructores

        /// <summary>
        /// Order matters here. AceptarTodosLosEventos first forces every switch on, then
        /// CargarPropiedadesDeImpresion resets each switch from its ctrl.machine flag, so the
        /// stored flags win.
        /// </summary>
        public frmPrintFormat(ctrlPrincipal ctrl, string formatName,string formatoDelCanvas,bool guardarConfiguracionFormato)
        {
            this.ctrl = ctrl;

            InitializeComponent();
            this.fileName = formatName;
            this.formatoDelCanvas = formatoDelCanvas;

            AceptarTodosLosEventos();
            CargarPropiedadesDeImpresion();
            this.Text = ctrl.Traductor("Frm_Print_Advanced_Title");
            CargarIdiomas();
            lblMensajes.Text = string.Empty;

            ctrl.GuardarImpresora();

            // When all four step flags are off, the machine is defaulted to send the format, send
            // fonts and print, while line settings stay off. The switches were already drawn from
            // the flags above, so they show these defaults only when they are redrawn from
            // ctrl.machine, as the worker completion handler does.
            if (!Convert.ToBoolean(ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS) && !Convert.ToBoolean(ctrl.machine.PRINT_SETTINGS_SEND_FORMAT) && !Convert.ToBoolean(ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT) && !Convert.ToBoolean(ctrl.machine.PRINT_SETTINGS_SEND_FONTS))
            {
                ctrl.machine.PRINT_SETTINGS_SEND_FORMAT = true;
                ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = true;
                ctrl.machine.PRINT_SETTINGS_SEND_FONTS = true;
            }

        }


        /// <summary>
        /// Fills both grids when the form is first shown, with layout suspended while rows are
        /// added. Labels are translated again and the message line is cleared after loading.
        /// </summary>
        private void frmPrintFormat_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            this.Update();
            this.SuspendLayout();

            dgPrinters.Visible = false;
            
            CargarImpresoras();
            CargarFormatos();
            CargarIdiomas();
            lblMensajes.Text = string.Empty;
            // Runs after both grids are filled, so every row loaded at this point gets an
            // alternating color.
            CambiarColores();
            this.ResumeLayout();
            dgFormats.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgPrinters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The vertical label is shown only for Aplink machines whose saved fixed-as-images
            // setting is anything other than "NO". The comparison is made in upper case, so "no"
            // also hides the label.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
            {
                if (ctrl.configuracion.getFijosComoImagenesGuardada().ToString().ToUpper().Equals("NO"))
                {
                    lblVerticalEnvioComoImagen.Visible = false;
                }
                else
                {
                    lblVerticalEnvioComoImagen.Visible = true;
                }
            }
            else {
                lblVerticalEnvioComoImagen.Visible = false;
            }
        }

        /// <summary>
        /// Alternates row backgrounds in both grids: even indexes get WhiteSmoke and odd indexes
        /// get LightSteelBlue. Rows 0, 1 and 2 therefore read WhiteSmoke, LightSteelBlue,
        /// WhiteSmoke. Rows added after this call keep whatever style they were given.
        /// </summary>
        private void CambiarColores()
        {
            for (int i = 0; i < dgFormats.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    dgFormats.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    dgFormats.Rows[i].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                }
            }
            for (int i = 0; i < dgPrinters.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    dgPrinters.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    dgPrinters.Rows[i].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                }
            }

        }


        #endregion

        #region Traducciones

        /// <summary>
        /// Looks up every visible caption by key through ctrl.Traductor. The vertical label is left
        /// empty.
        /// </summary>
        private void CargarIdiomas()
        {
            lblSelectPrinterTitle.Text = ctrl.Traductor("Frm_Print_Tit_Print");
            lbloSelectformatToPrint.Text = ctrl.Traductor("Frm_Print_Select_format_to_print");
            lblSelectPrinter.Text = ctrl.Traductor("Frm_Print_Select_Printers");
            lblSteps.Text = ctrl.Traductor("Frm_Print_Steps");
            lblSendFormat.Text = ctrl.Traductor("Frm_Print_Send_Format");
            lblSendConfiguration.Text = ctrl.Traductor("Frm_Print_Set_Configuration");
            lblSendFonts.Text = ctrl.Traductor("Frm_Print_Send_Fonts");
            lblSendPrintFormat.Text = ctrl.Traductor("Frm_Print_Print_Format");
            lblSeleccionarTodasLasImpresoras.Text= ctrl.Traductor("Frm_Print_SeleccionarTodasLasImpresoras");
            lblSeleccionarTodosLosFormatos.Text = ctrl.Traductor("Frm_Print_SeleccionarTodosLosFormatos");
            lblCargando.Text = ctrl.Traductor("Frm_Desk_Loading");
            lblVerticalEnvioComoImagen.Text = string.Empty;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Puts all four step switches in the on state and draws their icons. The constructor
        /// overrides these tags straight after, using the machine flags.
        /// </summary>
        private void AceptarTodosLosEventos()
        {
            picEnviarConfiguracion.Tag ="on";
            picEnviarFormato.Tag ="on";
            picEnviarFuenteseImagenes.Tag ="on";
            picEnviarImprimir.Tag ="on";

            cambiarIconosSegunTagDelpictureBox();
        }

        /// <summary>
        /// Redraws each switch from its Tag alone. A Tag of exactly "on" gives the tick image and
        /// any other value gives the cross, so callers must update Tag before calling this.
        /// </summary>
        private void cambiarIconosSegunTagDelpictureBox()
        {

            if (picEnviarConfiguracion.Tag.Equals("on"))
            {
                picEnviarConfiguracion.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picEnviarConfiguracion.BackgroundImage = Resources.switch_x;
            }

            if (picEnviarFormato.Tag.Equals("on"))
            {
                picEnviarFormato.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picEnviarFormato.BackgroundImage = Resources.switch_x;
            }

            if (picEnviarFuenteseImagenes.Tag.Equals("on"))
            {
                picEnviarFuenteseImagenes.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picEnviarFuenteseImagenes.BackgroundImage = Resources.switch_x;
            }
            if (picEnviarImprimir.Tag.Equals("on"))
            {
                picEnviarImprimir.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picEnviarImprimir.BackgroundImage = Resources.switch_x;
            }
        }
        
        #region PictureBox
        /// <summary>
        /// Shared click handler for the four switch PictureBoxes, dispatched by control Name. Each
        /// case flips the Tag and writes the same state into the matching ctrl.machine flag, which
        /// keeps the two in step. A PictureBox with any other name changes no step, but it still
        /// sets guardarImpresora and triggers a redraw.
        /// </summary>
        private void picEnCualquierPicture(object sender, EventArgs e)
        {
            // Records in this public field that the user changed a step switch.
            guardarImpresora = true;
            switch (((PictureBox)sender).Name)
            {
                case "picEnviarConfiguracion":
                    if (((PictureBox) sender).Tag.Equals("on"))
                    {
                        ((PictureBox) sender).Tag = "off";
                        ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS = false;
                    }
                    else
                    {
                        ((PictureBox) sender).Tag = "on";
                        ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS = true;
                    }
                    break;
                case "picEnviarFormato":
                    if (((PictureBox) sender).Tag.Equals("on"))
                    {
                        ((PictureBox) sender).Tag = "off";
                        ctrl.machine.PRINT_SETTINGS_SEND_FORMAT = false;
                    }
                    else
                    {
                        ((PictureBox) sender).Tag = "on";
                        ctrl.machine.PRINT_SETTINGS_SEND_FORMAT = true;

                    }
                    break;
                case "picEnviarFuenteseImagenes":
                    if (((PictureBox) sender).Tag.Equals("on"))
                    {
                        ((PictureBox) sender).Tag = "off";
                        ctrl.machine.PRINT_SETTINGS_SEND_FONTS = false;
                    }
                    else
                    {
                        ((PictureBox) sender).Tag = "on";
                        ctrl.machine.PRINT_SETTINGS_SEND_FONTS = true;

                    }
                    break;
                case "picEnviarImprimir":
                    if (((PictureBox) sender).Tag.Equals("on"))
                    {
                        ((PictureBox) sender).Tag = "off";
                        ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = false;
                    }
                    else
                    {
                        ((PictureBox) sender).Tag = "on";
                        ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = true;

                    }
                    break;
            }
            cambiarIconosSegunTagDelpictureBox();

            // With all four steps off there is nothing to send, so Accept is hidden. This check
            // lower-cases the tags, whereas the redraw above compares against "on" exactly.
            if (picEnviarConfiguracion.Tag.ToString().ToLower().Equals("off") && picEnviarFormato.Tag.ToString().ToLower().Equals("off") && picEnviarFuenteseImagenes.Tag.ToString().ToLower().Equals("off") && picEnviarImprimir.Tag.ToString().ToLower().Equals("off"))
            {
                picAccept.Visible = false;
            }
            else {
                picAccept.Visible = true;
            }
        }


        #endregion
        #endregion

        #region Metodos privados

        /// <summary>
        /// Sets each switch's Tag and icon directly from its ctrl.machine flag. This is the reverse
        /// direction of the click handler.
        /// </summary>
        private void CargarPropiedadesDeImpresion()
        {
            if (!ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS)
            {
                picEnviarConfiguracion.Tag = "off";
                picEnviarConfiguracion.BackgroundImage = Resources.switch_x;
            }
            else
            {
                picEnviarConfiguracion.Tag = "on";
                picEnviarConfiguracion.BackgroundImage = Resources.switch_ok;
            }

            if (!ctrl.machine.PRINT_SETTINGS_SEND_FORMAT)
            {
                picEnviarFormato.Tag = "off";
                picEnviarFormato.BackgroundImage = Resources.switch_x;


            }
            else
            {
                picEnviarFormato.Tag = "on";
                picEnviarFormato.BackgroundImage = Resources.switch_ok;
            }
            if (!ctrl.machine.PRINT_SETTINGS_SEND_FONTS)
            {
                picEnviarFuenteseImagenes.Tag = "off";
                picEnviarFuenteseImagenes.BackgroundImage = Resources.switch_x;
            }
            else
            {
                picEnviarFuenteseImagenes.Tag = "on";
                picEnviarFuenteseImagenes.BackgroundImage = Resources.switch_ok;
            }
            if (!ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT)
            {
                picEnviarImprimir.Tag = "off";
                picEnviarImprimir.BackgroundImage = Resources.switch_x;
            }
            else
            {
                picEnviarImprimir.Tag = "on";
                picEnviarImprimir.BackgroundImage = Resources.switch_ok;
            }

        }

        #region Cargar backgroundworker Imrpesoras

        /// <summary>
        /// Keeps the printer grid hidden while llenarImpresoraActual fills it, then shows it again.
        /// </summary>
        private void CargarImpresoras()
        {

            dgPrinters.Visible = false;
            llenarImpresoraActual();
            dgPrinters.Visible = true;
        }

        #endregion
        #region Cargar backgroundworker Formatos
        /// <summary>
        /// Keeps the format grid hidden while llenarFormatos fills it, then shows it again.
        /// </summary>
        private void CargarFormatos()
        {
            dgFormats.Visible = false;
            llenarFormatos();
            dgFormats.Visible = true;
        }

        #endregion

        #region Backgroundworker imrpesoras máquina

        /// <summary>
        /// Probes a printer and returns how many heads answered, from 0 to 4. TJX printers return 0
        /// immediately. For any other type it pings with a 500 ms timeout and sends the Aplink
        /// Version command with a 5 s timeout to learn the generation. It then queries GetStatus
        /// for heads 0 to 3 along the path for that generation. Any exception outside the
        /// per-generation blocks is logged and gives 0.
        /// </summary>
        private int cargarCabezales(Printer prt)
        {

            if (prt.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
            {
                return 0;
            }
            try
            {
                int timeout = 500;

                // IPAddress.Parse throws FormatException on a malformed IP. That exception lands
                // in the outer catch, which returns 0.
                IPAddress address = IPAddress.Parse(prt.PRINTER_IP);

                Ping p = new Ping();
                // The ping result is only read later. Without Success, neither head probe runs and
                // the method returns 0.
                PingReply reply = p.Send(address, timeout);

                BRIRITOR.Aplink.API.Printer printer;
                printer = new BRIRITOR.Aplink.API.Printer();
                printer.Encoding = ctrl.configuracion.getEncoding();
                printer.IpAddress = prt.PRINTER_IP;
                printer.TcpPort = prt.PRINTER_PORT;
                printer.Timeout = 5000;

                System.Threading.Thread.Sleep(200);

                VersionAnswer versionAnswer = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);

                int printerVersionMrx = -1;

                #region revision version impresora 
                if (versionAnswer != null && versionAnswer.Versions != null && versionAnswer.Versions.Count > 0)
                {
                    // The generation is the first character of the first reported version: "2.x"
                    // gives 2, while "1.x" or "3.x" become 1. A non-digit first character makes
                    // Convert.ToInt32 throw, and the outer catch turns that into 0 heads. With no
                    // versions the value stays -1, and neither probe below runs.
                    printerVersionMrx = Convert.ToInt32(versionAnswer.Versions[0].Version.ToString().Substring(0, 1));
                    if (printerVersionMrx != 2)
                    {
                        printerVersionMrx = 1;
                    }
                }
                // Only the first probe of an IP is recorded, so a later, different answer for the
                // same IP is not stored.
                if (!dicIpVersionMRX.ContainsKey(prt.PRINTER_IP))
                {
                    dicIpVersionMRX.Add(prt.PRINTER_IP, printerVersionMrx);
                }
                #endregion
                int maxHeads = 0;
                #region MRX-I

                // For the first generation, the FTP connect and login come before the head
                // queries. If either throws, the inner catch skips the queries and maxHeads stays
                // 0.
                if (reply.Status == IPStatus.Success && printerVersionMrx == 1)
                {
                    Ftp ftpClient = new Ftp();
                    ftpClient.Encoding = System.Text.Encoding.UTF8;

                    try
                    {

                        ftpClient.Connect(prt.PRINTER_IP);
                        ftpClient.Login("Administrator", "FTP_PASSWORD");

                        printer = new BRIRITOR.Aplink.API.Printer();
                        printer.Encoding = ctrl.configuracion.getEncoding();
                        printer.IpAddress = prt.PRINTER_IP;
                        printer.TcpPort = prt.PRINTER_PORT;

                        printer.Timeout = 1000;

                        // Counts heads 0 to 3. An unsuccessful answer stops the loop, and a null
                        // answer is skipped without updating the count. Example: heads 0 and 1
                        // succeed and head 2 fails, so maxHeads = 1 + 1 = 2.
                        for (int i = 0; i < 4; i++)
                        {
                            GetStatusAnswer getStatusAnswer = new GetStatus().Send(printer, i);

                            if (getStatusAnswer != null)
                            {
                                if (!getStatusAnswer.CommandSuccessful)
                                {
                                    break;
                                }
                                maxHeads = i + 1;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                #endregion
                #region MRXII
                // Second-generation printers are queried directly without FTP, with a 100 ms pause
                // before each head request. The counting rule is the same as in the
                // first-generation block, and any exception leaves the count reached so far.
                if (reply.Status == IPStatus.Success && printerVersionMrx == 2)
                {
                    try
                    {
                        BRIRITOR.Aplink.API.Printer printerMrx2 = new BRIRITOR.Aplink.API.Printer();
                        printerMrx2.Encoding = ctrl.configuracion.getEncoding();
                        printerMrx2.IpAddress = prt.PRINTER_IP;
                        printerMrx2.TcpPort = prt.PRINTER_PORT;
                        printerMrx2.Timeout = 1000;

                        for (int i = 0; i < 4; i++)
                        {
                            GetStatus ss = new GetStatus();
                            Thread.Sleep(100);
                            GetStatusAnswer getStatusAnswer = ss.Send(printerMrx2, i);

                            if (getStatusAnswer != null)
                            {
                                if (!getStatusAnswer.CommandSuccessful)
                                {
                                    break;
                                }
                                maxHeads = i + 1;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                #endregion
                return maxHeads;
            }
            catch(Exception ex)
            {
                // The log entry names the declaring type and this method, followed by the full
                // exception text.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return 0;
            }
        }


        /// <summary>
        /// Empty handler; progress is never reported.
        /// </summary>
        private void workerImpresoraControl_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// As a RunWorkerCompleted handler, it expects e.Result to be the List&lt;object[]&gt;
        /// built by workerImpresoraControl_DoWork. It first re-syncs the four switches with the
        /// ctrl.machine flags. It then adds one grid row per result, fills the head combo, and
        /// decides whether each printer can be ticked.
        /// </summary>
        private void workerImpresoraControl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            bool pRunWorkerCompletedEvent = true;

            DataGridViewCellStyle propChange = new DataGridViewCellStyle(dgPrinters.Columns[0].DefaultCellStyle);
            propChange.Font = new Font("Arial", 10, FontStyle.Regular);
            propChange.Alignment = DataGridViewContentAlignment.TopLeft;

            List<object[]> res = (List<object[]>)e.Result;

            // ENCENDER EL BOTON DE ENVIAR CONFIGURACION
            if (ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS)
            {
                // pRunWorkerCompletedEvent is always true, so this inner test repeats the outer
                // one, and a true flag always shows the switch on. The same pattern applies to the
                // other three switches.
                if (ctrl.machine.PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS == pRunWorkerCompletedEvent)
                {
                    picEnviarConfiguracion.Tag = "on";
                    picEnviarConfiguracion.BackgroundImage = Resources.switch_ok;
                }

            }
            else
            {
                picEnviarConfiguracion.Tag = "off";
                picEnviarConfiguracion.BackgroundImage = Resources.switch_x;
            }

            if (ctrl.machine.PRINT_SETTINGS_SEND_FORMAT)
            {
                if (ctrl.machine.PRINT_SETTINGS_SEND_FORMAT == pRunWorkerCompletedEvent)
                {
                    picEnviarFormato.Tag = "on";
                    picEnviarFormato.BackgroundImage = Resources.switch_ok;
                }
            }
            else
            {
                picEnviarFormato.Tag = "off";
                picEnviarFormato.BackgroundImage = Resources.switch_x;
            }

            if (ctrl.machine.PRINT_SETTINGS_SEND_FONTS)
            {
                if (ctrl.machine.PRINT_SETTINGS_SEND_FONTS == pRunWorkerCompletedEvent)
                {
                    picEnviarFuenteseImagenes.Tag = "on";
                    picEnviarFuenteseImagenes.BackgroundImage = Resources.switch_ok;
                }

            }
            else
            {
                picEnviarFuenteseImagenes.Tag = "off";
                picEnviarFuenteseImagenes.BackgroundImage = Resources.switch_x;
            }

            if (ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT)
            {
                if (ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT == pRunWorkerCompletedEvent)
                {
                    picEnviarImprimir.Tag = "on";
                    picEnviarImprimir.BackgroundImage = Resources.switch_ok;
                }

            }
            else
            {
                picEnviarImprimir.Tag = "off";
                picEnviarImprimir.BackgroundImage = Resources.switch_x;
            }

            // LLENAR EL DATAGRID
            List<string> headsMaxToFill = new List<string>();
            int auxHeadsMax = 0;
            List<int> lengthHeads = new List<int>();
                for (int i = 0; i < res.Count; i++)
                {
                    // The first five values go into the visible columns: tick, name, IP text, head
                    // labels and connection icon.
                    object[] line = new object[5];
                    line[0] = res[i][0];
                    line[1] = res[i][1].ToString();
                    line[2] = res[i][2].ToString();
                    line[3] = res[i][3];
                    line[4] = res[i][4];
                    int index = dgPrinters.Rows.Add(line);
                    object[] datas = res[i];
                    // Only seven-element results, the shape DoWork builds, get tags. The row Tag
                    // takes the printer ID from index 5, cell 0's Tag records whether ticking is
                    // enabled, and cell 4's Tag keeps the heads-found flag from index 6 as text.
                    if (datas.Length == 7)
                    {
                        // Both branches use the same text color; only the cell 0 tag differs
                        // between them.
                        if (!(bool)datas[0])
                        {//The printer has no control, so it must be disabled 
                            dgPrinters.Rows[index].Cells[0].Tag = "off";
                            dgPrinters.Rows[index].DefaultCellStyle.ForeColor = Color.FromArgb(58, 58, 58);
                            dgPrinters.Rows[index].Tag = res[i][5];
                        }
                        else
                        {
                            //Everything is fine, it's a printer with mrx, and user has access to print to it
                            dgPrinters.Rows[index].Cells[0].Tag = "on";
                            dgPrinters.Rows[index].DefaultCellStyle.ForeColor = Color.FromArgb(58, 58, 58);
                            dgPrinters.Rows[index].Tag = res[i][5];
                        }
                        dgPrinters.Rows[index].DefaultCellStyle.BackColor = Color.White;

                        // lengthHeads gets one entry per such row, and the count includes the All
                        // entry. For example, two heads give the labels All, 1, 2 and a length of
                        // 3.
                        lengthHeads.Add(((string[])line[3]).Length);
                        string[] headsMax = ((string[])line[3]);
                        // auxHeadsMax stays 0 in this loop, so the first branch runs for every row
                        // and headsMaxToFill ends up holding the labels of the last seven-element
                        // row.
                        if (auxHeadsMax == 0)
                        {
                            headsMaxToFill.Clear();
                            for (int a = 0; a < headsMax.Length; a++)
                            {
                                headsMaxToFill.Add(headsMax[a]);
                            }
                        }
                        else if (auxHeadsMax < headsMax.Length)
                        {
                            headsMaxToFill.Clear();
                            for (int a = 0; a < headsMax.Length; a++)
                            {
                                headsMaxToFill.Add(headsMax[a]);
                            }
                        }
                        // bool.ToString gives "True" or "False", which the checks below compare
                        // after lower-casing.
                        dgPrinters.Rows[index].Cells[4].Tag = datas[6].ToString();

                    }
                }
            // filling the combobox -> need length of the longest head for set index in cell printer head 
            ((DataGridViewComboBoxColumn)dgPrinters.Columns[3]).Items.Clear();
            // The combo column's item list is rebuilt from those labels, so every row offers the
            // same choices.
            foreach (string i in headsMaxToFill)
            {
                ((DataGridViewComboBoxColumn)dgPrinters.Columns[3]).Items.Add(i.ToString());
            }
            for (int i = 0; i < dgPrinters.Rows.Count; i++)
            {
                // Every row starts on the translated All label, which is item 0 of each head list,
                // and cell 3's Tag stores the label count. lengthHeads is indexed by row, so every
                // row must have come from a seven-element result.
                dgPrinters.Rows[i].Cells[3].Value = ctrl.Traductor("Frm_PrintHead_All").ToString();
                dgPrinters.Rows[i].Cells[3].Tag = lengthHeads[i].ToString();
                // A printer with no heads found cannot be ticked, and the name and IP cells are
                // never editable.
                if (dgPrinters.Rows[i].Cells[4].Tag.ToString().ToLower().Equals("false"))
                {
                    dgPrinters.Rows[i].Cells[0].ReadOnly = true;
                }
                dgPrinters.Rows[i].Cells[1].ReadOnly = true; //printer
                dgPrinters.Rows[i].Cells[2].ReadOnly = true; //ip
            }
            ((DataGridViewImageColumn)dgPrinters.Columns[4]).ImageLayout = DataGridViewImageCellLayout.Normal;

            // The first row is pre-ticked only when its connection tag reads "true", meaning at
            // least one head answered.
            if (dgPrinters != null && dgPrinters.Rows != null && dgPrinters.Rows.Count > 0 && dgPrinters.Rows[0].Cells[4].Tag!=null && dgPrinters.Rows[0].Cells[4].Tag.ToString().ToLower().Equals("true"))
            {
                dgPrinters.Rows[0].Cells[0].Value = true;
            }
            // For a modal printer, the loading picture is hidden and every combo column (the head
            // selector) is hidden as well. For any other machine, llenarImpresoras continues
            // filling the grid.
            if (ctrl.machine.IsModalPrinter)
            {
                piccargando.Visible = false;
                if (dgPrinters.Rows.Count > 0)
                {
                    for (int i = 0; i < dgPrinters.Columns.Count; i++)
                    {
                        if (dgPrinters.Columns[i] is DataGridViewComboBoxColumn)
                        {
                            dgPrinters.Columns[i].Visible = false;
                        }
                    }
                }
            }
            else
            {
                llenarImpresoras();
            }


            // Accept is shown here only if formatosCargados is already true.
            impresorasCargadas = true;
            if (impresorasCargadas && formatosCargados)
            { 
                picAccept.Visible = true;
            }


        }

        /// <summary>
        /// As a BackgroundWorker DoWork handler, this builds the printer result away from the UI
        /// thread. Only the current machine is considered, and only when its type is Aplink;
        /// otherwise the result is an empty list. With no machine at all, e.Result is left unset.
        /// </summary>
        private void workerImpresoraControl_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object[]> res = new List<object[]>();
 
            Printer prt = ctrl.machine;

            if (prt != null)
            {
                // TYPE PRINTER is MODAL
                if (prt.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                {
                    // Grid styles are applied through Invoke because the controls belong to the UI
                    // thread. Column 4, the image column, keeps its own style.
                    this.Invoke((MethodInvoker)delegate
                    {
                    DataGridViewCellStyle propChange = new DataGridViewCellStyle(dgPrinters.Columns[0].DefaultCellStyle);
                    propChange.Font = new Font("Arial", 10, FontStyle.Regular);
                    propChange.Alignment = DataGridViewContentAlignment.TopLeft;

                    // USE PROPERTY FONT FOR RENDER PRINTERS DATAGRIDVIEW
                    for (int i = 0; i < dgPrinters.Columns.Count; i++)
                    {
                        if (i != 4)
                        {
                            dgPrinters.Columns[i].HeaderCell.Style = propChange;
                            dgPrinters.Columns[i].DefaultCellStyle = propChange;
                        }
                    }
                    });
                    // Row layout read by the completion handler: [0] tick enabled, [1] name, [2]
                    // IP, [3] head labels, [4] icon, [5] machine ID, [6] heads found.
                    object[] temp = new object[7];
                    temp[0] = false;
                    temp[1] = prt.PRINTER_NAME.ToString();
                    temp[2] = prt.PRINTER_IP.ToString();
                    // LOOK FOR ACTUAL HEADS

                    int numberOfHeads = cargarCabezales(prt);

                    // FILLING CABEZALES
                    List<string> llistarCapcaleras = new List<string>();
                    // Labels start with the translated All entry and continue with 1 to n. For
                    // example, 3 heads give All, 1, 2, 3.
                    llistarCapcaleras.Add(ctrl.Traductor("Frm_PrintHead_All"));
                    if (numberOfHeads > 0)
                    {
                        for (int i = 1; i <= numberOfHeads; i++)
                        {

                            llistarCapcaleras.Add(i.ToString());
                        }
                    }

                    temp[3] = llistarCapcaleras.ToArray();

                    ctrl.getVersionDeImpresora();

                    // prt is ctrl.machine, so the IP comparison below compares an address with
                    // itself. As a result, temp[0] becomes true exactly when heads were found, and
                    // the block after it then sets the icon and temp[6] again.
                    bool haveHead = numberOfHeads > 0;
                    //Set Icon printer if it has a control

                    if (numberOfHeads > 0 && ctrl.machine.PRINTER_IP.ToUpper().Equals(prt.PRINTER_IP.ToUpper()))
                    {
                        temp[4] = new Bitmap(Resources.baliza_verda, 16, 16);
                        temp[0] = true;
                        temp[6] = true;
                    }
                    // At least one head answering gives a green 16x16 icon and true. Otherwise the
                    // icon is red and the value false, which makes the row's tick cell read-only
                    // in the grid.
                    if (haveHead)
                    {
                        temp[4] = new Bitmap(Resources.baliza_verda, 16, 16);
                        temp[6] = true;

                    }
                    else
                    {
                        temp[4] = new Bitmap(Resources.baliza_vermella, 16, 16);
                        temp[6] = false;
                    }

                    // The machine ID becomes the grid row's Tag in the completion handler.
                    temp[5] = prt.ID;

                    res.Add(temp);

                }
                e.Result = res;
            }
        }

        #endregion

        #region Eventos (BackgroundWorker imrpesoras máquina)

        /// <summary>
        /// Empty handler; no progress is reported.
        /// </summary>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion



        #endregion




    }
}
