/*
 * Lists the formats a remote repository holds for one print height and group next to the local
 * Aplink formats that match that height, downloads the selected repository formats, decrypts them
 * and stores them with their embedded graphics. Construction calls InicializarObjetos, which picks
 * a default height from the connected machine, then requests the groups, then the format list,
 * then scans local files. A failed request clears verVentana, and the Shown handler then closes
 * the form. The fields alturaSeleccionada, altura and grupo feed every request, lista carries the
 * names chosen for download, and repositorio.totalImportados counts the formats saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using System.IO;

using System.Reflection;
using System.Resources;

using BRIRITOR.Editor.Control;

using BRIRITOR.Editor.Domain.Base_Objects;

using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Core.Control.FCPictureBox;

using BRIRITOR.Editor.Control.ColorComboBox;
using log4net;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    public partial class frmImportarFormatoDesdeRepositorio_ConEncriptacion : Form
    {
        #region Campos
        // Log4Net 
        static readonly ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Second handle to the same "DesignerLog" logger as Log; every method here logs through
        /// Log.
        /// </summary>
        static ILog log = LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Main window; ArchivoAbierto reads its tabsCanvas tabs to tell whether a format being
        /// imported is open in the editor.
        /// </summary>
        private FormMain fMain;
        /// <summary>
        /// Shared controller used for translations, the connected machine description, format
        /// version lookup, loading converted formats and deleting local formats.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Connection data for the repository. ipRepositorio must be a literal IP address because
        /// it goes through IPAddress.Parse, puertoRepositorio is the TCP port, nomRepositorio is
        /// displayed when set, and totalImportados counts the formats saved by this form.
        /// </summary>
        private Editor.Interface.Desktop.Repositorio.Repositorio repositorio;

        /// <summary>
        /// Names taken from the repository list selection when the transfer button is clicked;
        /// PedirFormatoARepositorio downloads them in this order.
        /// </summary>
        public List<string> lista = new List<string>();
        public List<string> listaRepositorio = new List<string>();

        /// <summary>
        /// Public flag set to true at the start of every transfer click, whatever the outcome.
        /// </summary>
        public bool pSalirYGuardar;
        public string pCurrentFormat;
        public bool pimportarCorrecto;
        public int resolucionHorizontalFormato;
        public bool guardarFormatosConfiguracion;
        /// <summary>
        /// Cleared when construction or a repository request fails; the Shown handler then closes
        /// and disposes the form.
        /// </summary>
        public bool verVentana = true;


        public string mydocpath = string.Empty;
        /// <summary>
        /// Its existence gates the local list in CargarArbolCSegunAltura; downloaded formats are
        /// written to the same folder through a literal path in GuardarFormatoEnC.
        /// </summary>
        private string pathFormato = @"C:\BRIRITOR\FORMATLCX";
        /// <summary>
        /// Folder holding the .ubc configuration files that are read to learn each local format's
        /// height, machine model and machine type.
        /// </summary>
        private string pathConfiguracion = @"C:/BRIRITOR/CONFIGURATION/";


        /// <summary>
        /// One entry per repository format: [0] is the NAME attribute and [1] the ActiveVersion
        /// attribute, shown as "v." plus that value. Rebuilt on every list request.
        /// </summary>
        private List<string[]> nameFormatsRepository = new List<string[]>();
        
        /// <summary>
        /// Height sent with GET_NEW_FORMAT and DELETE_FORMAT requests. It is copied from
        /// alturaSeleccionada only when the repository list is requested, so those requests use the
        /// height of the last list load.
        /// </summary>
        private string altura = string.Empty;
        /// <summary>
        /// Translated placeholder added as the only item of the local list when no file matches.
        /// </summary>
        private string noFormats = string.Empty;
        /// <summary>
        /// Translated placeholder added as the only item of the repository list when the reply
        /// holds no formats.
        /// </summary>
        private string noFormatsRep = string.Empty;
        /// <summary>
        /// Group names returned by GROUPS_LIST, copied into cmbGrupo in the same order.
        /// </summary>
        private List<string> nameGroupsRepository = new List<string>();
        /// <summary>
        /// Group sent in list and download requests; empty when the repository reports no groups,
        /// in which case Group="" is sent.
        /// </summary>
        private string grupo = string.Empty;
        /// <summary>
        /// Altura que lee de la máquina conectada, se utiliza para precargar el combo de altura.
        /// </summary>
        private string alturaSeleccionada = "";
        /// <summary>
        /// True until GetAlturaImpresora has chosen the default height, so the SelectedIndexChanged
        /// raised by that selection stores the height without reloading both lists.
        /// </summary>
        private bool inicializacionComboAltura = true;
        /// <summary>
        /// Set to false once the group combo has been filled.
        /// </summary>
        private bool inicializacionComboGrupos = true;

        /// <summary>
        /// Long-process helper created with empty texts at the start of construction and closed in
        /// its finally block.
        /// </summary>
        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess p;


        #endregion Campos


        #region Funciones
        #region Constructores

        /// <summary>
        /// Constructor del objeto
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="fmMain"></param>
        /// <param name="rep"></param>
        public frmImportarFormatoDesdeRepositorio_ConEncriptacion(ctrlPrincipal ctrl, FormMain fmMain, Editor.Interface.Desktop.Repositorio.Repositorio rep)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // Created before the try so the finally block can close it whether initialization
            // succeeds or throws.
            p = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
            try
            {
                this.InitializeComponent();

                // KeyPreview routes key events to the form before the focused control sees them.
                this.KeyPreview = true;
                this.fMain = fmMain;
                this.ctrl = ctrl;

                this.repositorio = rep;
                // The counter lives on the passed-in Repositorio, so it is reset here;
                // GuardarFormatoEnC increments it once per saved format and the transfer click
                // reports its final value.
                this.repositorio.totalImportados = 0; // Inicializo a 0 el numero de formatos importados

                this.BarraDeProgreso.Value = 0;

                // Translations run before InicializarObjetos because the placeholders noFormats
                // and noFormatsRep read there are added to the lists during initialization.
                this.ConfigurarIdiomas();
                this.BringToFront();

                // Performs the network requests; a failed request inside only clears verVentana,
                // and an exception is caught below and does the same.
                this.InicializarObjetos();
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Closing is left to the Shown handler, which checks this flag once the form
                // appears.
                this.verVentana = false;
            }
            finally
            {
                if (p != null) p.Close();
                GC.Collect();
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }


        #endregion Constructores

        #region Subrutinas
        /// <summary>
        /// Método que aplica los idiomas en la ventana
        /// </summary>
        private void ConfigurarIdiomas()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            this.Text = this.ctrl.Traductor("Frm_Import_Title_Form_Import_from_Repository");
            this.lblRutaC.Text = this.ctrl.Traductor("Frm_Export_Carpeta_Local");
            this.lblAltura.Text = this.ctrl.Traductor("Frm_Picture_Loader_Height");
            this.lblBorrarFormatoC.Text = this.ctrl.Traductor("Frm_Export_Delete_Format");
            // These two strings are not placed in labels but kept as list placeholders for later
            // loads.
            this.noFormats = this.ctrl.Traductor("Frm_Repository_No_Formats");
            this.noFormatsRep = this.ctrl.Traductor("Frm_Repository_No_Formats_in_Repository");
            this.lblDestinationFolder.Text = this.ctrl.Traductor("Frm_Export_Repository_Format");
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Método que inicializa los objetos de la ventana
        /// </summary>
        private void InicializarObjetos()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // Shows the repository's display name, or its IP address when no name is set; the box
            // stays read-only.
            this.txtCarpeta.Text = !string.IsNullOrEmpty(this.repositorio.nomRepositorio) ? this.repositorio.nomRepositorio : this.repositorio.ipRepositorio;
            this.txtCarpeta.Enabled = false;
            this.lblDestinationFolder.Visible = true;
            this.picPasarFormato.Visible = true;
            // The height items must exist before GetAlturaImpresora looks one up by text, and
            // alturaSeleccionada must be set before CargarArbolCSegunAltura converts it to an
            // integer.
            this.CargarComboAlturas();
            this.GetAlturaImpresora();
            this.VerBorradoRepositorio(false);
            this.VerBorradoC(false);
            this.verVentana = true;
            // Groups are requested first so that grupo is known when the format list is requested.
            // Either request failing leaves verVentana false and skips the remaining loads,
            // including the local list.
            if (this.CargarGruposRepositorio())
            {
                if (this.CargarArbolRepositorio())
                {
                    // Shows the local delete button; CargarArbolCSegunAltura hides it again if no
                    // local format matches.
                    this.verBorrados(true);
                    this.CargarArbolCSegunAltura();
                }
                else
                    this.verVentana = false;
            }
            else
                this.verVentana = false;

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Método que carga el combo con las alturas disponibles
        /// </summary>
        private void CargarComboAlturas()
        {
            // These three texts are the only heights the repository is asked for; AdaptacionAltura
            // maps 72 and 144 to the values stored in configuration files.
            this.cmbAltura.Items.Add("17");
            this.cmbAltura.Items.Add("72");
            this.cmbAltura.Items.Add("144");
        }
        /// <summary>
        /// Método que carga la lista de formatos de la carpeta C según la altura seleccionada
        /// </summary>
        private void CargarArbolCSegunAltura()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            this.listViewC.Items.Clear();
            // Half of the progress bar is allotted to this scan: each file adds 50 divided by the
            // file count, capped below 50. With 20 files each step is 2.5, which Convert.ToInt32
            // rounds to 2.
            double val = 50;
            this.BarraDeProgreso.Value = 0;

            string name = string.Empty;
            double alt = 0;
            string maquina = string.Empty;
            string type = string.Empty;
            Boolean esNueva = false;
            // Converts the selected combo text to the height stored in configuration files, e.g.
            // "144" becomes 143.6. Throws if alturaSeleccionada is still empty, which is why
            // GetAlturaImpresora runs first.
            double alaux = AdaptacionAltura(Convert.ToInt32(alturaSeleccionada));
            string fileFormat = string.Empty;
            List<string> listaFormatos = new List<string>();

            // Only Aplink machines get a local list; for any other machine type the list ends up
            // holding just the placeholder.
            if (this.ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
            {
                // The FORMATLCX folder must exist even though the files listed come from
                // C:/BRIRITOR/FORMAT.
                if (Directory.Exists(this.pathFormato))
                {
                    if (Directory.Exists(@"C:/BRIRITOR/FORMAT"))
                    {
                        listaFormatos = Directory.GetFiles(@"C:/BRIRITOR/FORMAT").ToList();
                    }

                    for (int i = 0; i < listaFormatos.Count; i++)
                    {
                        name = Path.GetFileName(listaFormatos[i].ToString());
                        // The configuration file has the same name with every "ubf" replaced by
                        // "ubc", e.g. "label.ubf" becomes "label.ubc" inside pathConfiguracion. A
                        // format without such a file is skipped.
                        fileFormat = this.pathConfiguracion + name.Replace("ubf", "ubc");
                        if (File.Exists(fileFormat))
                        {
                            // Selects the MODELO children of the configuration root; the three
                            // lookups below take the first matching child across all of them.
                            IEnumerable<XElement> modelo = from c in XElement.Load(fileFormat).Elements("MODELO")
                                                           select c;

                            XElement alturaTotal = modelo.Elements("ALTURATOTAL").FirstOrDefault();
                            XElement machine = modelo.Elements("MODELO_MAQUINA").FirstOrDefault();
                            XElement maquinaTipo = modelo.Elements("TIPO_MAQUINA").FirstOrDefault();

                            // A file lacking any of the three elements is skipped. An empty height
                            // counts as 0 and is therefore rejected, while an empty machine type
                            // counts as APLINK.
                            if (alturaTotal != null && machine != null && maquinaTipo != null)
                            {
                                alt = String.IsNullOrEmpty(alturaTotal.Value) ? 0 : Convert.ToDouble(alturaTotal.Value);
                                maquina = String.IsNullOrEmpty(machine.Value) ? "" : machine.Value;
                                type = String.IsNullOrEmpty(maquinaTipo.Value) ? "APLINK" : maquinaTipo.Value;

                                esNueva = esMaquinaNueva(maquina);

                                // Example: with 72 selected, a file whose ALTURATOTAL is 71.8,
                                // whose model is outside the esMaquinaNueva list and contains
                                // neither MULTIHEAD nor TJX, and whose type is APLINK is listed;
                                // the same file with ALTURATOTAL 72 is not, because the comparison
                                // is exact.
                                if ((alt > 0) && (alt == alaux) && !(maquina.ToUpper().Contains("MULTIHEAD")
                                    || maquina.ToUpper().Contains("TJX")) && esNueva && type == "APLINK")
                                {
                                    this.listViewC.Items.Add(name);
                                }
                            }
                        }
                        // Runs for every file, listed or not, so the bar tracks files scanned
                        // rather than files shown.
                        this.actualizarBarraProgreso(val / listaFormatos.Count, 50);
                    } // Fin for
                }
            } // Fin if


            //Comprueba si la lista los ha metido o no
            if (this.listViewC.Items.Count > 0)
            {
                this.VerBorradoC(true);
                this.picPasarFormato.Visible = true;
            }
            else
            {
                // The placeholder is an ordinary item; the transfer and delete buttons are hidden
                // while it is the only entry.
                this.listViewC.Items.Add(noFormats);
                this.picPasarFormato.Visible = false;
                this.VerBorradoC(false);
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Función que comprueba que la maquina es de una generacion nueva
        /// El valor por defecto es nuevo.
        /// </summary>
        /// <param name="name">Nombre de la máquina de la que se ha guardado el formato</param>
        /// <returns></returns>
        private bool esMaquinaNueva(string name)
        {
            // Exact, case-sensitive match: only these seven names count as older models, and any
            // other name, including an empty one, counts as new.
            switch (name)
            {
                case "MR2 735":
                    return false;
                case "MRX 735":
                    return false;
                case "MRX 1435":
                    return false;
                case "BICOLOR MRX 735":
                    return false;
                case "UVX 735":
                    return false;
                case "TJX":
                    return false;
                case "MULTIHEAD PRINTER":
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Rutina que actualiza la barra de progreso
        /// </summary>
        /// <param name="valorASumarEnLaBarraDeProgreso">Valor para sumar en la barra de progreso</param>
        private void actualizarBarraProgreso(double valorASumarEnLaBarraDeProgreso, int max)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // An increment is added only if it is positive and the value plus its rounded form
            // stays strictly below max. Increments under 1 are raised to 1 so many small steps
            // still move the bar. Example: Value 10, increment 0.4, max 100 gives Value 11. Value
            // 48, increment 2.5, max 50: 2.5 rounds to 2, and 50 is not below 50, so nothing
            // changes.
            if ((valorASumarEnLaBarraDeProgreso > 0) && (this.BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso)) < max)
            {
                if (valorASumarEnLaBarraDeProgreso < 1) { valorASumarEnLaBarraDeProgreso = 1; }
                if ((this.BarraDeProgreso.Value + (valorASumarEnLaBarraDeProgreso)) < max)
                {
                    this.BarraDeProgreso.Value = this.BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso);
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Método que solicita los ficheros Presentes en el repositorio seleccionado
        /// Luego de obtenerlos los formatea y los muestra en la parte del repositorio de la ventana
        /// </summary>
        /// <returns></returns>
        private bool CargarArbolRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // Every repository entry gets an equal share of the whole bar: 100 divided by the
            // entry count, e.g. 8 entries give 12.5 each, rounded to 12 per step.
            double val = 100;

            this.listViewRepositorio.Items.Clear(); // Limpia el listview de formatos del repositorio.

            if (this.SolicitarNombresFormatosAlRepositorio()) // Conecta al repositorio, solicita los formatos, los guarda en el List<string[]>
            {
                this.listViewRepositorio.Items.Clear();// Limpia el listview de formatos del repositorio.
                // The Version column is added once per form; later reloads find it by its header
                // text and reuse it.
                if (!this.listViewRepositorio.Columns.Cast<ColumnHeader>().Any(c => c.Text == "Version"))
                    this.listViewRepositorio.Columns.Add("Version");


                foreach (string[] item in this.nameFormatsRepository) // Se incluye cada uno de los formatos al listview.
                {
                    // Each row carries the name as its text and "v." plus the ActiveVersion as a
                    // second subitem; the transfer click reads only the text.
                    ListViewItem item1 = new ListViewItem(new String[] { item[0], "v." + item[1] });
                    this.listViewRepositorio.Items.Add(item1);
                    this.actualizarBarraProgreso(val / this.nameFormatsRepository.Count, 100);
                }

                // An empty reply still counts as success: the placeholder is shown and the
                // transfer button hidden. Only a failed request returns false.
                if (listViewRepositorio.Items.Count == 0)
                {
                    this.listViewRepositorio.Items.Add(noFormatsRep);
                    this.VerBorradoRepositorio(false);
                    this.picPasarFormato.Visible = false;
                }
                else
                {
                    // Preselecting the first row means a transfer without touching the list
                    // downloads that format.
                    this.listViewRepositorio.Items[0].Selected = true;
                    this.VerBorradoRepositorio(true);
                    this.picPasarFormato.Visible = true;
                }
            }
            else
                return false;

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return true;
        }

        /// <summary>
        /// Método que obtiene la altura por defecto con la que debe mostrar los formatos del repositorio
        /// En función de la altura de la impresora.
        /// </summary>
        private void GetAlturaImpresora()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            this.alturaSeleccionada = "72"; // Si no es conocida la impresora, selecciona por defecto 72mm.

            // Checks run in order on the machine name: "17" first, then "72", then "140", which
            // maps to the "144" item. A name containing both "17" and "72" therefore selects 17,
            // and a name with none of them keeps 72.
            if ((this.ctrl.machine != null) && (this.ctrl.machine.PMAQUINA != null))
            {
                if (this.ctrl.machine.PMAQUINA.NAME.Contains("17")) { this.alturaSeleccionada = "17"; }
                else if (this.ctrl.machine.PMAQUINA.NAME.Contains("72")) { this.alturaSeleccionada = "72"; }
                else if (this.ctrl.machine.PMAQUINA.NAME.Contains("140")) { this.alturaSeleccionada = "144"; }
            }
            // FindString matches the start of an item's text, so "17" finds the first item.
            // Setting SelectedIndex raises cmbAltura_SelectedIndexChanged, which only records the
            // height while inicializacionComboAltura is still true; the flag is cleared just
            // after.
            int indice = this.cmbAltura.FindString(this.alturaSeleccionada);
            this.cmbAltura.SelectedIndex = indice;
            this.inicializacionComboAltura = false;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Ajusta la altura a las definidas en el protocolo aplink
        /// </summary>
        /// <param name="alt"> Altura en número entero sin anchura</param>
        /// <returns></returns>
        private double AdaptacionAltura(int alt)
        {
            // Maps combo heights to the values stored in ALTURATOTAL: 72 becomes 71.8, 144 becomes
            // 143.6, 17 stays 17, and any other value passes through unchanged.
            switch (alt)
            {
                case 17:
                    return 17;
                case 72:
                    return 71.8;
                case 144:
                    return 143.6;
            }
            return alt;
        }
        /// <summary>
        /// Función que obtiene el modelo de máquina de un formato a partir de su fichero de configuración
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public string getModeloDeMaquinaDeUnFormato(string file)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // The name is appended to pathConfiguracion as given, without the ubf-to-ubc swap that
            // getAlturaTotalFormato performs.
            string source = this.pathConfiguracion + file;
            // The reader implementation is picked by the format version that ctrl reports for this
            // file name, and it needs ctrl assigned before use.
            ILecturaEscrituraAplinkUBF leerUbz = FachadaAplink.getControlLecturaEscritura(this.ctrl.ComprobarVersionDeUnFormato(file));
            leerUbz.ctrl = ctrl;
            return leerUbz.ComprobarModeloMaquina(source);
        }
        /// <summary>
        /// Método que solicita los nombres de los formatos al repositorio y los guarda en la lista de strings:
        ///         nameFormatsRepository 
        /// Cada uno de los elementos de la lista sera un vector de dos string:
        ///         string[0] ->  Nombre del formato
        ///         string[1] ->  Versión del formato
        /// </summary>
        /// <returns></returns>
        private bool SolicitarNombresFormatosAlRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // The height used for this list becomes the height sent later with downloads and
            // deletions.
            this.altura = alturaSeleccionada;
            string protocolo = string.Empty;

            try
            {
                // Cleared first so a failed or empty reply leaves no entries from an earlier
                // height or group.
                this.nameFormatsRepository.Clear();

                // Enviado: 
                //          < PROTOCOL >
                //              < FORMAT_LIST_PRINT_HEAD Value="17|72?144" Group=""/>
                //          </PROTOCOL>
                // La Respuesta tendrá una lista del tipo:
                //          < PROTOCOL >
                //              < FORMAT_LIST_PRINT_HEAD_ANSWER Value="OK">h17Xxxxx</ FORMAT_LIST_PRINT_HEAD_ANSWER>
                //          </ PROTOCOL >

                protocolo = "<PROTOCOL><FORMAT_LIST_PRINT_HEAD Value=\"{0}\" Group=\"{1}\"></FORMAT_LIST_PRINT_HEAD></PROTOCOL>";

                // Se establece la conexión con el reositorio
                string datos = string.Empty;
                // A raw socket is used here and is closed by the using block once the reply has
                // been read.
                using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    // IPAddress.Parse throws on a host name; that lands in the outer catch and
                    // shows the connection error.
                    server.Connect(new IPEndPoint(IPAddress.Parse(this.repositorio.ipRepositorio), this.repositorio.puertoRepositorio));
                    // Only the group is escaped with SecurityElement.Escape, as it ends up inside
                    // a quoted attribute; the height comes from the fixed combo items. Example for
                    // height 72 and group A&B: Value="72" Group="A&amp;B".
                    byte[] msg = System.Text.Encoding.UTF8.GetBytes(string.Format(protocolo, this.altura, System.Security.SecurityElement.Escape(this.grupo)));
                    server.Send(msg, msg.Length, SocketFlags.None);
                    // Se recibe hasta tener un XML completo o hasta que el repositorio cierre
                    datos = frmImportarFormatoDesdeRepositorio.RecibirXmlCompleto(server);
                }

                // Parse errors are caught separately: they are logged and the method still returns
                // true with whatever entries were added, so the window shows an empty or partial
                // list instead of the connection error.
                try
                {
                    XmlDocument xmlFormato = new XmlDocument();
                    // Clearing XmlResolver means no external resources referenced by the reply are
                    // fetched while loading.
                    xmlFormato.XmlResolver = null;
                    xmlFormato.LoadXml(datos);

                    // The answer element is searched among the children of the document's first
                    // node, so the reply must begin with the PROTOCOL element; with a leading XML
                    // declaration no answer is found and the list stays empty.
                    XmlNode formatosAltura = xmlFormato.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "FORMAT_LIST_PRINT_HEAD_ANSWER").FirstOrDefault();
                    if (formatosAltura != null)
                    {
                        foreach (XmlElement nodoFormat in formatosAltura.ChildNodes)
                        {
                            // GetAttribute returns an empty string for a missing attribute, so a
                            // format without ActiveVersion shows as "v.".
                            this.nameFormatsRepository.Add(new string[] { nodoFormat.GetAttribute("NAME"), nodoFormat.GetAttribute("ActiveVersion") });
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Only failures in connecting, sending or receiving reach here; they show the
                // translated connection error and make the caller report failure, which during
                // initialization ends with the form being closed.
                frmMensajeUnicoOk mostrarError = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"),
                 this.ctrl.Traductor("Frm_Message_Error_TCP_Repository"), 1, true);
                mostrarError.ShowDialog();
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError al solicitar nombres de formatos al Repositorio" + ex.ToString());
                return false;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return true;
        }
        /// <summary>
        /// Función que obtiene la altura total de un formato a partir de su fichero de configuración
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public double getAlturaTotalFormato(string file)
        {
            try
            {
                if (!string.IsNullOrEmpty(file))
                {
                    // Reads the configuration file that shares the format's name with "ubf"
                    // replaced by "ubc". An empty name or any exception yields -1.
                    string source = Path.Combine(this.pathConfiguracion, file.Replace("ubf", "ubc"));
                    ILecturaEscrituraAplinkUBF leerUbz = FachadaAplink.getControlLecturaEscritura(this.ctrl.ComprobarVersionDeUnFormato(file));
                    leerUbz.ctrl = ctrl;
                    double alturatotal = leerUbz.ComprobarAlturaTotal(source);
                    return alturatotal;
                }
                return -1;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Descarga los formatos seleccionados en el repositorio y los copia en la carpeta C.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPasarFormato_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Set before anything else, so it is true even when the transfer fails.
                this.pSalirYGuardar = true;
                this.lista.Clear();
                // Only the text of each selected row, the format name, is collected; the version
                // subitem is not sent.
                if (this.listViewRepositorio.SelectedItems.Count > 0)
                {
                    for (int i = 0; i < this.listViewRepositorio.SelectedItems.Count; i++)
                    {
                        this.lista.Add(this.listViewRepositorio.SelectedItems[i].Text);
                    }
                }

                this.BarraDeProgreso.Visible = true;
                // Disabling the whole form blocks the lists and combos during the download; it is
                // re-enabled before closing on every path.
                this.Enabled = false;
                this.lblMensajes.Visible = true;

                // Success means every selected format was received; formats the user chose not to
                // overwrite still count as success, so the message depends on totalImportados.
                if (this.PedirFormatoARepositorio())
                {
                    // Mostrar mensaje final
                    this.lblMensajes.Text = "Copy completed";
                    frmMensajeUnicoOk mostrarInfo;
                    if (this.repositorio.totalImportados > 0)
                    {
                        string numFormats = this.ctrl.Traductor("Frm_Import_NumImportedFormats") + this.repositorio.totalImportados.ToString();
                        mostrarInfo = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"),
                       this.ctrl.Traductor("Frm_Import_Correct") + numFormats, 2, true);
                    }
                    else
                        mostrarInfo = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"),
                   this.ctrl.Traductor("Frm_Import_NoFormatsImported"), 2, true);
                    mostrarInfo.ShowDialog();
                }
                else
                {
                    this.lblMensajes.Text = "Copy not completed";
                    frmMensajeUnicoOk mostrarInfo = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"),
                        this.ctrl.Traductor("Frm_Import_Error"), 2, true);
                    mostrarInfo.ShowDialog();
                }
                this.lblMensajes.Refresh();
                this.Enabled = true;
                // The form closes after every transfer attempt, successful or not.
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions from saving, such as an invalid format name or a graphic that cannot
                // be stored, end here; formats saved before the failure stay on disk.
                this.lblMensajes.Text = "Copy not completed";
                frmMensajeUnicoOk mostrarInfo = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"),
                        this.ctrl.Traductor("Frm_Import_Error"), 2, true);
                mostrarInfo.ShowDialog();
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError en la importación desde el Repositorio" + ex.ToString());
                this.Enabled = true;
                this.Close();
            }
            finally
            {
                // Runs after Close, clearing the status text on every path.
                this.lblMensajes.Text = string.Empty;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que busca los formats del repositorio seleccionado y los mete en un combo
        /// Además pide los grupos a los que pertenece cada formato.
        /// Si hay más de un grupo posible habilita el combo de grupos.
        /// Si los formatos del repositorio no pertenecen a ningún grupo deshabilita el combo de grupos.
        /// </summary>
        /// <returns></returns>
        private bool CargarGruposRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // Each group adds 100 divided by the group count, e.g. 3 groups add 33 each.
            double val = 100;

            this.cmbGrupo.Items.Clear();
            if (this.SolicitarGruposAlRepositorio()) // Conecta al repositorio, solicita los grupos, los guarda en el List<string> nameGroupsRepository
            {
                this.cmbGrupo.Items.Clear();
                if (this.nameGroupsRepository.Count > 0)
                {
                    foreach (string item in this.nameGroupsRepository) // Se incluye cada uno de los grupos al combo.
                    {
                        this.cmbGrupo.Items.Add(item);
                        this.actualizarBarraProgreso(val / this.nameGroupsRepository.Count, 100);
                    }
                    // The first group becomes current before the format list is requested. Setting
                    // SelectedIndex raises cmbGrupo_SelectedIndexChanged, which has no
                    // initialization guard and loads the repository list for that group before
                    // InicializarObjetos requests it again.
                    this.grupo = this.cmbGrupo.Items[0].ToString();
                    this.cmbGrupo.SelectedIndex = 0;
                    this.cmbGrupo.Enabled = true;
                    this.lblGrupo.Enabled = true;
                }
                else
                {
                    // With no groups the combo is disabled and the following requests carry an
                    // empty Group attribute.
                    this.grupo = string.Empty;
                    this.cmbGrupo.Enabled = false;
                    this.lblGrupo.Enabled = false;
                }
                this.inicializacionComboGrupos = false;
            }
            else
                return false; // Si no puede conectar al repositorio sale de la funcion.

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return true;
        }
        /// <summary>
        /// Método que solicita los grupos de los formatos almacenados en el repositorio y se llena la lista
        /// nameGroupsRepository
        /// </summary>
        /// <returns></returns>
        private bool SolicitarGruposAlRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            string protocolo = string.Empty;
            Socket server = null;

            try
            {
                this.nameFormatsRepository.Clear();
                protocolo = "<PROTOCOL><GROUPS_LIST/></PROTOCOL>";
                // Enviado: 
                //          < PROTOCOL >
                //              < GROUPS_LIST />
                //          </ PROTOCOL >
                // La Respuesta tendrá una lista del tipo:
                //          < PROTOCOL >
                //              <GROUPS_LIST_ANSWER Value = "OK" >
                //                  <GROUP Name="XXXXX" />
                //                  <GROUP Name="YYYYYY" />
                //              </GROUPS_LIST_ANSWER>
                //          </PROTOCOL >

                RepositoryClientSocket conexion = new RepositoryClientSocket();
                // Se establece la conexión con el reositorio y se recibe respuesta
                string respuesta = conexion.SendToHost(this.repositorio.ipRepositorio,this.repositorio.puertoRepositorio, protocolo);

                // Se decodifica la respuesta

                try
                {
                    XmlDocument xmlFormato = new XmlDocument();
                    xmlFormato.XmlResolver = null;
                    xmlFormato.LoadXml(respuesta);

                    // Same lookup as for the format list: GROUPS_LIST_ANSWER is sought among the
                    // first node's children.
                    XmlNode gruposFormat = xmlFormato.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "GROUPS_LIST_ANSWER").FirstOrDefault();
                    if (gruposFormat != null)
                    {
                        foreach (XmlElement nodoFormat in gruposFormat.ChildNodes)
                        {
                            // Each child's NAME attribute is appended; a child without it adds an
                            // empty name. This method runs once per form, from
                            // CargarGruposRepositorio during initialization.
                            this.nameGroupsRepository.Add(nodoFormat.GetAttribute("NAME"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                // As with the format list, only transport failures show the connection error and
                // return false; a malformed reply is logged and yields no groups.
                frmMensajeUnicoOk mostrarError = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Error"),
                 this.ctrl.Traductor("Frm_Message_Error_TCP_Repository"), 1, true);
                mostrarError.ShowDialog();
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError al solicitar grupos al Repositorio" + ex.ToString());
                return false; // Si no se puede solicitar grupos al repositorio sale de la funcion.
            }
            finally
            {
                if (server != null)
                    server.Close();
                server = null;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return true;
        }
        #endregion Subrutinas

        #region Métodos auxiliares para la descarga de formatos
        /// <summary>
        /// Carga los archivos seleccionados en el repositorio
        /// Se recibe una cadena del tipo:
        ///     <FORMAT>
        ///         .....
        ///     </FORMAT>
        /// </summary>
        /// <returns></returns>
        private bool PedirFormatoARepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            string fileContentEncriptado = string.Empty;
            this.lblMensajes.Text = "Connecting... ";
            this.lblMensajes.Refresh();


            // Each format adds 100 divided by their count. With 4 formats the bar goes 0, 25, 50,
            // 75; the last step to 100 is refused by actualizarBarraProgreso, and the bar is set
            // to 100 after the loop.
            double val = 100;
            this.BarraDeProgreso.Value = 0;

            // Bucle para tratar todos los formatos seleccionados
            foreach (string nameFile2 in this.lista)
            {
                this.lblMensajes.Text = "Receiving file " + nameFile2;
                fileContentEncriptado = this.LeerFormatoDesdeRepositorioTCP(nameFile2);
                // An empty reply aborts the loop and returns false; formats saved before it stay
                // saved and counted in totalImportados.
                if (string.IsNullOrEmpty(fileContentEncriptado))
                    return false;

                // The reply body is decrypted before it is parsed, since GuardarFormatoEnC expects
                // the plain FORMAT XML. Exceptions from either call are not caught here and reach
                // the click handler.
                string fileContent = this.DesencriptarDatos(fileContentEncriptado);
                this.GuardarFormatoEnC(fileContent);
                this.actualizarBarraProgreso(val / this.lista.Count, 100);
            }
            this.BarraDeProgreso.Value = 100;

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return true;
        }

        /// <summary>
        /// Función que desencripta los datos
        /// </summary>
        /// <param name="fileContent">contenido del fichero encriptado</param>
        /// <returns></returns>
        private string DesencriptarDatos(string fileContent)
        {
            // Delegates to BrivoVo.Encryption.Decrypt, with a new instance made per call.
            BrivoVo.Encryption encrip = new BrivoVo.Encryption();
            return encrip.Decrypt(fileContent);
        }

        /// <summary>
        /// Función que envía por TCP la orden de descargarse un formato.
        /// y retorna el archivo solicitado al repositorio
        /// </summary>
        /// <returns></returns>
        private string LeerFormatoDesdeRepositorioTCP(string nameFile)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            string datos = string.Empty;
            try
            {
                // Name and group are escaped for their quoted attributes; the height is the value
                // fixed at the last list request. Example for name x.ubf, height 72 and no group:
                // Name="x.ubf" Height="72" Group="".
                string protocolo = "<PROTOCOL><GET_NEW_FORMAT Name=\"" + System.Security.SecurityElement.Escape(nameFile) +
                    "\" Height=\"" + this.altura + "\" Group=\"" + System.Security.SecurityElement.Escape(this.grupo) + "\"></GET_NEW_FORMAT></PROTOCOL>";

                RepositoryClientSocket conexion = new RepositoryClientSocket();
                // Se establece la conexión con el reositorio y se recibe respuesta
                string respuesta = conexion.SendToHost(this.repositorio.ipRepositorio,this.repositorio.puertoRepositorio, protocolo);
                // An empty reply skips parsing and returns the empty string, which the caller
                // treats as a failed download.
                if (!string.IsNullOrEmpty(respuesta))
                {
                    try
                    {
                        XmlDocument xmlFormato = new XmlDocument();
                        xmlFormato.XmlResolver = null;
                        xmlFormato.LoadXml(respuesta);

                        XmlNode descargaFormat = xmlFormato.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "GET_NEW_FORMAT_ANSWER").FirstOrDefault();

                        if (descargaFormat != null)
                        {
                            // InnerXml keeps everything inside the answer element as one string:
                            // the encrypted payload that DesencriptarDatos receives.
                            datos = descargaFormat.InnerXml;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }
                Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
                return datos;
            }
            catch (Exception ex)
            {
                // Any exception, including a connection failure, returns the empty string without
                // a message; the caller then reports the import as failed.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError en la exportación a Repositorio" + ex.ToString());
                return datos;
            }

        }

        /// <summary>
        /// Función que guarda el formato maestro en la carpeta C
        /// </summary>
        /// <param name="datos"></param>
        private void GuardarFormatoEnC(string datos)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            XmlDocument xmlFormato = new XmlDocument();
            xmlFormato.XmlResolver = null;
            xmlFormato.LoadXml(datos);
            // The root must be FORMAT with a Name attribute; if it is missing, SelectSingleNode
            // returns null and reading Value throws, which reaches the click handler.
            string name = xmlFormato.SelectSingleNode("/FORMAT/@Name").Value;
            // The name must be a bare file name: "x.ubf" passes, while ".", "..", "sub\x.ubf" or
            // "../x.ubf" fail because GetFileName returns only the last part. The name is
            // therefore always used as a file directly inside the target folders.
            if (string.IsNullOrEmpty(name) || name == "." || name == ".." || name != Path.GetFileName(name))
            {
                throw new InvalidDataException("Invalid format name: " + name);
            }
            // This serialized text is what the conversion and the graphic extraction read.
            string content = xmlFormato.InnerXml;
            // Existence and the open-tab check use the path in C:/BRIRITOR/FORMAT, while the XML
            // itself is written to FORMATLCX below.
            string file = @"C:/BRIRITOR/FORMAT/" + name;

            // CODIGO EXTRA PARA GUARDAR EL ARCHIVO LCX EN EL PC
            bool existeFichero = File.Exists(file);
            bool abierto = this.ArchivoAbierto(file);
            frmMensajePreguntaSioNo mostrarPregunta = null;
            // An existing file that is open in an editor tab only produces a message; otherwise
            // the user is asked whether to replace it.
            if (existeFichero)
            {
                if (abierto)
                {
                    // Mostrar mensaje informativo diciendo que no se puede importar el archivo que está abierto.
                    string nomf = this.ctrl.Traductor("Frm_Import_FileOpen");
                    string nomF = string.Format(nomf, name);
                    frmMensajeUnicoOk mostrarMensaje = new frmMensajeUnicoOk("", nomF, 3, true);
                    mostrarMensaje.ShowDialog();
                }
                else
                {
                    mostrarPregunta = new frmMensajePreguntaSioNo(this.ctrl.Traductor("Frm_Message_Title_Info"),
                        this.ctrl.Traductor("Frm_Main_Rename_Format") + "\r" + name, false);
                    mostrarPregunta.ShowDialog();
                }
            }
            // Saves when the file is new, or when it exists, is not open and the user answered
            // yes. Example: existing, closed, answered no, so nothing is written and the counter
            // stays unchanged.
            if (!existeFichero || (!abierto && existeFichero && mostrarPregunta != null && mostrarPregunta.RespuestaAfirmativa))
            {
                // Order matters: the XML lands in FORMATLCX first, then it is converted and
                // loaded, then graphics are written, and only after all three succeed is the
                // format counted.
                xmlFormato.Save(@"C:\BRIRITOR\FORMATLCX\" + name);
                this.CopiarCarpetaLcxAFormatsyConfiguration(name, content);
                this.CopiarImagenes(content, xmlFormato);
                this.repositorio.totalImportados++;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que comprueba si el archivo que quiere importar está actualmente abierto en el editor.
        /// </summary>
        /// <param name="rutaformato"></param>
        /// <returns></returns>
        private bool ArchivoAbierto(string rutaformato)
        {
            bool result = false;
            // A tab counts as showing the format if its text contains the file name with ".ubf"
            // replaced by eight spaces; "label.ubf" is searched as "label" followed by eight
            // spaces. All tabs are checked and one match is enough.
            for (int i = 0; i < this.fMain.tabsCanvas.TabPages.Count; i++)
            {
                if (this.fMain.tabsCanvas.TabPages[i].Text.Contains(Path.GetFileName(rutaformato).Replace(".ubf", "        ")))
                {
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Función que realiza la copia del archivo XML en formato LCX en las diferentes ubicaciones:
        ///      - Carpeta: C:/BRIRITOR/FORMAT/
        ///      - Carpeta: Mx//CONFIGURATION/
        ///      - Carpeta: Mx//
        /// </summary>
        /// <param name="name"></param>
        /// <param name="file"></param>
        private void CopiarCarpetaLcxAFormatsyConfiguration(string name, string file)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            double width = 0;
            double height = 0;

            //version debe contener el valor de la version del formato
            //him3.0.0.ubfxxxx
            int version = this.ctrl.getVersionFormato(name);

            string filewithoutcaracteristicas = String.Empty;

            // The converter is obtained for the controller, the connected machine and the version
            // read from the format name.
            filewithoutcaracteristicas = FachadaAplink.getControlConvertirUbYEnviarMRXCE(this.ctrl, this.ctrl.machine, version).ConvertirMRXV2_a_FicheroUBF(file, name);

            // If the converter yields an empty string, the received content is loaded unchanged;
            // otherwise its output is loaded.
            if (filewithoutcaracteristicas != String.Empty)
            {
                // Loading always uses the Aplink machine type, whatever machine is connected.
                this.ctrl.CargarUbf(filewithoutcaracteristicas, out width, out height, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink);
            }
            else
            {
                this.ctrl.CargarUbf(file, out width, out height, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink);
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Función que comprueba si el repositorio contiene imagenes (Gráficos) y realiza la copia en disco duro local en función de las siguientes reglas:
        ///        - //NUMERO_CAMPO[DATOS_GRAFICO] { if (//DATOS_GRAFICO/NOMBRE_GRAFICO.value != "") { copiarImagenEnrutaCorrecta(); } 
        /// </summary>
        /// <param name="content"></param>
        /// <param name="xmlFormato"></param>
        private void CopiarImagenes(string content, XmlDocument xmlFormato)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // A plain text test on the serialized XML skips the XPath query for formats without
            // graphics.
            if (content.Contains("<DATOS_GRAFICO>"))
            {
                // Selects every NUMERO_CAMPO element, at any depth, that has a DATOS_GRAFICO
                // child.
                XmlNodeList listaNumeroCampo = xmlFormato.SelectNodes("//NUMERO_CAMPO[DATOS_GRAFICO]");
                foreach (XmlNode nodoNumeroCampo in listaNumeroCampo)
                {
                    XmlNodeList listaNodoNombreGrafico = nodoNumeroCampo.SelectNodes("NOMBRE_GRAFICO");
                    // Takes the first NOMBRE_GRAFICO child of the field, so each such field is
                    // expected to carry one beside its DATOS_GRAFICO.
                    string nombreGrafico = listaNodoNombreGrafico != null ? listaNodoNombreGrafico[0].InnerXml : string.Empty;
                    // Skipped when the name is empty or ends in a separator, since GetFileName
                    // then returns an empty string.
                    if (!string.IsNullOrEmpty(nombreGrafico) && !string.IsNullOrEmpty(Path.GetFileName(nombreGrafico)))
                    {
                        XmlNodeList listaNodoDatosGrafico = nodoNumeroCampo.SelectNodes("DATOS_GRAFICO");
                        string bytes = listaNodoDatosGrafico != null ? listaNodoDatosGrafico[0].InnerXml : string.Empty;
                        // The graphic text from the first DATOS_GRAFICO child goes to
                        // GuardarImagenEnC; a failure there aborts the whole import.
                        this.GuardarImagenEnC(nombreGrafico, bytes);
                    }
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Función que realiza la copia de un gráfico desde el repositorio al disco duro local.
        /// </summary>
        /// <param name="nombre">Nombre del gráfico a importar en el disco duro local</param>
        /// <param name="bytes">Bytes del gráfico para realizar la importación</param>
        private void GuardarImagenEnC(string nombre, string bytes)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Removes every "[DATA]" marker before decoding; the rest must be valid Base64 or
                // FromBase64String throws.
                bytes = bytes.Replace("[DATA]", "");
                byte[] s = System.Convert.FromBase64String(bytes);
                using (MemoryStream ms = new MemoryStream(s, 0, s.Length))
                {
                    ms.Write(s, 0, s.Length);
                    // Decoding into an Image rejects data that is not a readable picture before
                    // anything is written to disk. The second argument asks GDI+ to use embedded
                    // color management.
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms, true))
                    {
                        // The stored name is used as a full path; forward slashes become
                        // backslashes before the folder check, e.g. "C:/BRIRITOR/x/logo.bmp"
                        // becomes "C:\BRIRITOR\x\logo.bmp".
                        nombre = nombre.Replace("/", @"\");
                        // The path must pass frmImportarFormatoDesdeRepositorio.RutaDentroDe
                        // against C:\BRIRITOR\; otherwise an InvalidDataException is raised and
                        // reported like any other image failure.
                        if (!frmImportarFormatoDesdeRepositorio.RutaDentroDe(@"C:\BRIRITOR\", nombre))
                        {
                            throw new InvalidDataException("Ruta de imagen no válida: " + nombre);
                        }
                        // An existing file is deleted first, then the image is saved under the
                        // same name.
                        if (File.Exists(nombre))
                        {
                            File.Delete(nombre);
                        }
                        img.Save(nombre);
                    }
                }
            }
            catch
            {
                // Any failure shows a message naming the graphic and is rethrown, so the caller's
                // import stops and reports an error.
                string mensaje = string.Format(this.ctrl.Traductor("Frm_Import_ErrorImage"), nombre);
                frmMensajeUnicoOk infoError = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), mensaje, 1, true);
                infoError.ShowDialog();
                throw;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        #endregion Funciones

        #region Métodos auxiliares
        /// <summary>
        /// Método que muestra los botones de borrado y el texto asociado a ellos
        /// </summary>
        /// <param name="ver"></param>
        private void verBorrados(bool ver)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Shows or hides the local delete button and its label, the same pair VerBorradoC
            // toggles.
            this.picBorrarFormatoC.Visible = ver;
            this.lblBorrarFormatoC.Visible = ver;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Menu de borrado para el repositorio -- DESHABILITADA
        /// </summary>
        /// <param name="ver"></param>
        private void VerBorradoRepositorio(bool ver)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Menu de borrado para la carpeta C
        /// </summary>
        /// <param name="ver"></param>
        private void VerBorradoC(bool ver)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            this.picBorrarFormatoC.Visible = ver;
            this.lblBorrarFormatoC.Visible = ver;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Método para cancelar la operación sin descargar el fichero.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Closes without downloading, leaving pSalirYGuardar at its initial false.
            this.Close();
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Asks for confirmation before deleting the selected repository formats: one selection
        /// shows its name followed by "?", several show the translated text for all selected.
        /// Deletion runs only on a yes answer.
        /// </summary>
        private void picBorrarFormatoRepositorio_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            if (this.listViewRepositorio.SelectedItems.Count > 0)
            {
                string nameFile = string.Empty;
                if (this.listViewRepositorio.SelectedItems.Count == 1)
                {
                    nameFile = this.listViewRepositorio.SelectedItems[0].Text + "?";
                }
                else if (this.listViewRepositorio.SelectedItems.Count > 1)
                {
                    nameFile = this.ctrl.Traductor("Frm_Export_All_Selecteds");
                }


                frmMensajePreguntaSioNo preguntaBorrarFormato = new frmMensajePreguntaSioNo
                    (this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Export_Delete_Format") + " " + nameFile, false);
                preguntaBorrarFormato.ShowDialog();

                if (preguntaBorrarFormato.RespuestaAfirmativa)
                {
                    this.BorrarFormatosEnRepositorio();
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que borrar formatos en el repositorio.
        /// </summary>
        private void BorrarFormatosEnRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Each selected format gets its own delete request and result message, and a
                // successful delete removes its row from the list. Any exception shows one generic
                // error and ends the loop.
                foreach (ListViewItem itemSeleccionado in this.listViewRepositorio.SelectedItems)
                {
                    string nameFile = itemSeleccionado.Text;

                    this.BarraDeProgreso.Visible = true;
                    this.lblMensajes.Visible = true;
                    this.lblMensajes.Text = nameFile;

                    // Se llama a la función de borrado de formato del repositorio.
                    if (!this.BorrarFormatoRepositorioTCP(nameFile))
                    {
                        frmMensajeUnicoOk borradoCorrecto = new frmMensajeUnicoOk("",
                            this.ctrl.Traductor("Frm_Export_Delete_InCorrect"), 2, true);
                        borradoCorrecto.ShowDialog();
                    }
                    else
                    {
                        frmMensajeUnicoOk borradoCorrecto = new frmMensajeUnicoOk("",
                            this.ctrl.Traductor("Frm_Export_Correct_Delete_Correct"), 2, true);
                        borradoCorrecto.ShowDialog();
                        this.listViewRepositorio.Items.Remove(itemSeleccionado);
                    }

                    // The progress bar and status label are reset after each format.
                    this.BarraDeProgreso.Value = 0;
                    this.BarraDeProgreso.Visible = false;
                    this.lblMensajes.Visible = false;
                }
            }
            catch
            {
                frmMensajeUnicoOk borradoIncorrecto = new frmMensajeUnicoOk("",
                   this.ctrl.Traductor("Frm_Export_Error_DeleteFormat"), 1, true);
                borradoIncorrecto.ShowDialog();
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Función que realiza la llamada al repositorio para borrar formatos.
        /// </summary>
        /// <param name="nameFile"></param>
        /// <returns></returns>
        private bool BorrarFormatoRepositorioTCP(string nameFile)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            bool borradoFormato = false;
            try
            {
                // The request carries the escaped name and the height from the last list request,
                // but no group.
                string protocolo = "<PROTOCOL><DELETE_FORMAT Name=\"" + System.Security.SecurityElement.Escape(nameFile) +
                    "\" Height=\"" + this.altura + "\">  </DELETE_FORMAT></PROTOCOL>";
                // Goes through the controller's TCP helper with UTF-8 rather than a socket of its
                // own.
                string respuesta = this.ctrl.enviarStringPorTCPconRespuesta(this.repositorio.ipRepositorio, protocolo, this.repositorio.puertoRepositorio, System.Text.Encoding.UTF8);
                if (!string.IsNullOrEmpty(respuesta))
                {
                    try
                    {
                        XmlDocument xmlFormato = new XmlDocument();
                        xmlFormato.XmlResolver = null;
                        xmlFormato.LoadXml(respuesta);

                        // Success needs a DELETE_FORMAT_ANSWER whose Value contains "OK";
                        // "NOT_FOUND", "ERROR", a missing answer, an empty reply or a parse error
                        // all give false.
                        XmlNode borradoFormat = xmlFormato.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "DELETE_FORMAT_ANSWER").FirstOrDefault();
                        // Respuesta que debe llegar al cliente  borradoFormat.Attributes["Value"].Value == "NOT_FOUND" - "ERROR" - "OK"
                        // Comprobar si se ha realizado el borrado correcto del formato
                        if (borradoFormat != null)
                        {
                            //Se comprueba que la respuesta sea ok
                            if (borradoFormat.Attributes["Value"].Value.Contains("OK"))
                            {
                                borradoFormato = true;
                            }
                            else
                                borradoFormato = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                        borradoFormato = false;
                    }
                }
                else
                {
                    borradoFormato = false;
                }
                Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
                return borradoFormato;
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + "Error al borrar formato del Repositorio: " + nameFile + " \n" + ex.ToString());
                // A transport exception is logged with the format name and returns false.
                return borradoFormato;
            }

        }
        #endregion Métodos auxiliares
        #region Formatos en carpeta C
        /// <summary>
        /// Same confirmation pattern as for the repository, applied to the local list;
        /// BorrarFormatosEnC runs only after a yes.
        /// </summary>
        private void picBorrarFormatoC_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            if (this.listViewC.SelectedItems.Count > 0)
            {
                string nameFile = string.Empty;
                if (this.listViewC.SelectedItems.Count == 1)
                {
                    nameFile = this.listViewC.SelectedItems[0].Text + "?";
                }
                else if (this.listViewC.SelectedItems.Count > 1)
                {
                    nameFile = this.ctrl.Traductor("Frm_Export_All_Selecteds");
                }


                frmMensajePreguntaSioNo preguntaBorrarFormato = new frmMensajePreguntaSioNo
                    (this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Export_Delete_Format") + " " + nameFile, false);
                preguntaBorrarFormato.ShowDialog();

                if (preguntaBorrarFormato.RespuestaAfirmativa)
                {
                    this.BorrarFormatosEnC();
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que borrar formatos en la carpeta C.
        /// </summary>
        private void BorrarFormatosEnC()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                if (this.listViewC.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem itemSeleccionado in this.listViewC.SelectedItems)
                    {
                        string nameFile = itemSeleccionado.Text;

                        this.BarraDeProgreso.Visible = true;
                        this.lblMensajes.Visible = true;
                        this.lblMensajes.Text = nameFile;

                        // The controller deletes the named format under C:\BRIRITOR\ and receives
                        // the progress bar and status label by reference, letting it update them
                        // during the deletion.
                        this.ctrl.BorrarUnFormatoCoUSB(@"C:\BRIRITOR\", nameFile, ref this.BarraDeProgreso, ref this.lblMensajes);

                        this.BarraDeProgreso.Value = 0;
                        this.BarraDeProgreso.Visible = false;
                        this.lblMensajes.Visible = false;
                        // The row is removed after the deletion call returns; an exception skips
                        // the removal and shows the generic error.
                        this.listViewC.Items.Remove(itemSeleccionado);
                    }
                }
            }
            catch (Exception ex)
            {
                frmMensajeUnicoOk borradoIncorrecto = new frmMensajeUnicoOk("",
                   this.ctrl.Traductor("Frm_Export_Error_DeleteFormat"), 1, true);
                borradoIncorrecto.ShowDialog();
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        #endregion Formatos en carpeta C
        #endregion Funciones


        private void frmImportarFormatoDesdeRepositorio_Shown(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Failed initialization only cleared verVentana; here the form is closed and disposed
            // as soon as it appears.
            if (!this.verVentana)
            {
                this.Close();
                this.Dispose();
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        private void listViewRepositorio_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep the system look.
            e.DrawDefault = true;
        }

        private void listViewRepositorio_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // A bold copy of the list font and a vertically centered layout are created for each
            // subitem draw and disposed afterwards.
            using (Font fuente_bold = new Font(this.listViewRepositorio.Font, FontStyle.Bold))
            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.LineAlignment = StringAlignment.Center;

                // Only rows both selected and focused get custom painting: the drawing is shifted
                // 4 pixels right, the bounds are filled dark blue and the text is drawn in white
                // bold. Any other row, including a selected row without focus, falls back to
                // default drawing.
                if (((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected) &&
                    ((e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused))
                {
                    e.Graphics.TranslateTransform(4, 0);
                    using (SolidBrush bgcolor = new SolidBrush(Color.FromArgb(0, 32, 91)))
                    {
                        e.Graphics.FillRectangle(bgcolor, e.Bounds);
                    }
                    using (SolidBrush letra = new SolidBrush(Color.White))
                    {
                        e.Graphics.DrawString(e.SubItem.Text, fuente_bold, letra, e.Bounds, stringFormat);
                    }
                    // Returning inside the using blocks still disposes the font and layout, and
                    // skips the DrawDefault assignment below.
                    return;
                }
            }
            e.DrawDefault = true;
        }

        private void listViewC_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same painting rules as the repository list, using this list's font.
        /// </summary>
        private void listViewC_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            using (Font fuente_bold = new Font(this.listViewC.Font, FontStyle.Bold))
            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.LineAlignment = StringAlignment.Center;

                if (((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected) &&
                    ((e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused))
                {
                    e.Graphics.TranslateTransform(4, 0);
                    using (SolidBrush bgcolor = new SolidBrush(Color.FromArgb(0, 32, 91)))
                    {
                        e.Graphics.FillRectangle(bgcolor, e.Bounds);
                    }
                    using (SolidBrush letra = new SolidBrush(Color.White))
                    {
                        e.Graphics.DrawString(e.SubItem.Text, fuente_bold, letra, e.Bounds, stringFormat);
                    }
                    return;
                }
            }
            e.DrawDefault = true;
        }

        private void cmbGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // The new group is stored before the reload so the list request carries it; later
            // downloads use it too.
            this.grupo = this.cmbGrupo.SelectedItem.ToString();

            try
            {
                this.listViewRepositorio.Items.Clear();
                this.lblMensajes.Visible = true;
                this.BarraDeProgreso.Visible = true;
                this.lblMensajes.Text = "Loading formats for Group " + this.grupo + "...";
                this.lblMensajes.Refresh();
                this.BarraDeProgreso.Value = 0;
                // Only the repository list depends on the group, so the local list is left as it
                // is. The bar is forced to 100 once the load returns.
                this.CargarArbolRepositorio();
                this.BarraDeProgreso.Value = 100;
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
            }

            //Deshabilito el progressbar
            this.BarraDeProgreso.Value = 0;
            // Progress and status are hidden on every path, also after a logged exception.
            this.BarraDeProgreso.Visible = false;
            this.lblMensajes.Visible = false;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        private void cmbAltura_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Stored even during initialization, so CargarArbolCSegunAltura and the next
            // repository request read the new height.
            this.alturaSeleccionada = this.cmbAltura.SelectedItem.ToString();
            if (!this.inicializacionComboAltura) // Si alturaSeleccionada se ha leido, ya no carga dos veces los items. Es como una inicialización de la ventana.
            {
                try
                {
                    // Clears the repository rows right away, so formats of the previous height
                    // disappear before the reload.
                    this.listViewRepositorio.Items.Clear();
                    this.lblMensajes.Visible = true;
                    this.BarraDeProgreso.Visible = true;
                    this.lblMensajes.Text = "Loading formats for height " + this.alturaSeleccionada + "...";
                    this.lblMensajes.Refresh();
                    this.BarraDeProgreso.Value = 0;
                    // The local list is rebuilt first, then the repository list; the bar is forced
                    // to 50 and 100 around them on top of the steps both loads add.
                    this.CargarArbolCSegunAltura();
                    this.BarraDeProgreso.Value = 50;
                    this.CargarArbolRepositorio();
                    this.BarraDeProgreso.Value = 100;
                }
                catch (Exception ex)
                {
                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                }

                //Deshabilito el progressbar
                this.BarraDeProgreso.Value = 0;
                this.BarraDeProgreso.Visible = false;
                this.lblMensajes.Visible = false;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
    }
}
