/*
 * Lets the user send locally stored print formats of one head height to a group on a repository
 * server, and delete formats locally or on that server. The constructor fills the controls, reads
 * the machine's height and asks the server for its groups. The group and height combos then
 * trigger format-list requests, and the fields altura, grupo and alturaSeleccionada carry those
 * choices into later requests. A send copies the chosen formats to a temporary folder through
 * ctrl, passes each copied file's text through EncriptarDatos, posts it in a NEW_FORMAT message,
 * and then deletes the folder. The caller reads pSalirYGuardar and pexportarCorrecto afterwards.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;
using BRIRITOR.Editor.Persistance;



namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    // BRIRITOR.Printer (part 006) is a namespace; the machine record is this class.
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Form that sends local print formats of one head height to a repository group, encrypting
    /// each file on the way. It can also delete formats locally or in the repository. Two switches
    /// choose between sending the current format and sending several formats picked from listViewC.
    /// </summary>
    public class frmExportarFormatosARepositorio_ConEncriptacion : System.Windows.Forms.Form
    {
        #region atributos
        /// <summary>
        /// Log and log refer to the same "DesignerLog" logger.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        private static ILog log = LogManager.GetLogger("DesignerLog");
        private FormMain fMain;
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Supplies ipRepositorio, puertoRepositorio and nomRepositorio to every request made by
        /// this form. getRepositorioGuardado can overwrite these fields from the configuration, and
        /// the change is seen by the next request.
        /// </summary>
        private Repositorio.Repositorio repositorio;
        /// <summary>
        /// Set to pathTemp in InicializarObjetos and CheckCarpetaTemporal. Its only reader is
        /// VisualizarSiRutaSeleccionadaDiferents, which tests that it is not empty before showing
        /// Accept.
        /// </summary>
        string rutaRepositorio;
        /// <summary>
        /// Rebuilt at the start of each send with the names handed to ctrl.copiarUnFormato. It is
        /// public and still holds the names of the last send after the form closes.
        /// </summary>
        public List<string> lista = new List<string>();
        public List<string> listaRepositorio = new List<string>();
        public bool pSalirYGuardar = false;
        /// <summary>
        /// Read by the Shown handler: false closes the form as soon as it appears. Set-up clears it
        /// after an exception, an unsupported printer or a failed group request.
        /// </summary>
        public bool verVentana = true;
        /// <summary>
        /// Bare format name, without extension. InicializarObjetos appends ".ubc" to find its
        /// configuration file, and clears the name for MULTIHEAD or TJX models. An empty value
        /// forces several-formats mode.
        /// </summary>
        public string pCurrentFormat;
        /// <summary>
        /// Result of the most recent send. It is not reset when a new send starts, and an exception
        /// during a send sets it to false.
        /// </summary>
        public bool pexportarCorrecto = false;
        public int resolucionHorizontalFormato = 0;
        public bool guardarFormatosConfiguracion = false;
        public string mydocpath = string.Empty;

        // Rutas
        string pathFormato = @"C:\BRIRITOR\FORMATLCX";
        /// <summary>
        /// Paths built from pathConfiguracion and pathTemp append file names directly, so both must
        /// keep their trailing separator.
        /// </summary>
        string pathConfiguracion = @"C:/BRIRITOR/CONFIGURATION/";
        /// <summary>
        /// Root of the temporary export copy. picPasarFormato_Click copies into it, and its finally
        /// block deletes the whole tree after every send attempt.
        /// </summary>
        string pathTemp = @"C:/TEMP/UBSEXPORT/";
        /// <summary>
        /// EnviarARepositorio sends every file in this folder, so it must hold only the formats
        /// copied for the current send.
        /// </summary>
        string pathFormatoTemp = @"C:/TEMP/UBSEXPORT/FORMATLCX";

        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess p = null;

        //Variables varias
        List<string> nameFormatsRepository = new List<string>();
        /// <summary>
        /// Group names from the server's GROUPS_LIST answer, in reply order.
        /// CargarGruposRepositorio copies them into cmbGrupo, and the first one becomes the initial
        /// group.
        /// </summary>
        List<string> nameGroupsRepository = new List<string>();
        /// <summary>
        /// Height string exactly as shown in the combo, such as "72", not the adjusted 71.8 used to
        /// match local files. It is the value sent as Value or Height on the wire.
        /// </summary>
        string altura = string.Empty;
        string noFormats = string.Empty;
        string noFormatsRep = string.Empty;
        /// <summary>
        /// Group name sent in FORMAT_LIST_PRINT_HEAD and NEW_FORMAT. It is empty until
        /// CargarGruposRepositorio or the group combo sets it, and stays empty when the server has
        /// no groups.
        /// </summary>
        string grupo = string.Empty;
        string overwrite = "0";
        /// <summary>
        /// Combo text of the chosen height. GetAlturaImpresora sets it first, and every cmbAltura
        /// change replaces it. CargarArbolCSegunAltura parses it with Convert.ToInt32, so it must
        /// hold a whole number before the local list loads.
        /// </summary>
        string alturaSeleccionada = "";
        /// <summary>
        /// While this is true, CargarArbolCSegunAltura returns without touching listViewC. The
        /// constructor sets it before InitializeComponent and clears it only after
        /// InicializarObjetos returns. If anything in between throws, the catch leaves it true and
        /// clears verVentana, so the form closes once shown.
        /// </summary>
        bool Inicializando = true;
        #endregion

        #region controles
        /// <summary>
        /// InitializeComponent never assigns a container to this field, so it stays null and
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel pnlFormatos;
        protected System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picCancel;
        protected System.Windows.Forms.Panel pnl1oVariosFormatos;
        internal System.Windows.Forms.PictureBox picCurrentFormat;
        internal System.Windows.Forms.PictureBox picDiferentsFormats;
        protected System.Windows.Forms.Label lblDiferentsFormats;
        protected System.Windows.Forms.Label lblCurrentFormat;
        protected System.Windows.Forms.Label lblRutaC;
        protected System.Windows.Forms.PictureBox picBorrarFormatoC;
        /// <summary>
        /// Local formats matching the chosen height. When none match, it holds a single placeholder
        /// row with the noFormats text.
        /// </summary>
        protected System.Windows.Forms.ListView listViewC;
        internal System.Windows.Forms.PictureBox picPasarFormato;
        protected System.Windows.Forms.Label lblBorrarFormatoC;
        /// <summary>
        /// Format names returned by the server for the current group and height. When the server
        /// returns none, it holds a single placeholder row with the noFormatsRep text.
        /// </summary>
        protected System.Windows.Forms.ListView listViewRepositorio;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader Formats;
        /// <summary>
        /// Shared by loading, copying, sending and deleting. It is also passed by ref to ctrl, so
        /// ctrl may move it during a copy or a local delete.
        /// </summary>
        protected BRIRITOR.Editor.Control.NewProgressBar BarraDeProgreso;
        protected System.Windows.Forms.Label lblMensajes;
        internal System.Windows.Forms.PictureBox picAccept;
        protected System.Windows.Forms.Label lblDestinationFolder;
        protected System.Windows.Forms.TextBox txtCarpeta;
        /// <summary>
        /// Filled from the server's group list. Choosing an entry stores the group and reloads
        /// listViewRepositorio.
        /// </summary>
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbGrupo;
        private System.Windows.Forms.Label lblGrupo;
        /// <summary>
        /// A new Graphics for this control is created on each send and handed to
        /// ctrl.copiarUnFormato.
        /// </summary>
        private System.Windows.Forms.PictureBox picMuestra;
        /// <summary>
        /// Holds the items "17", "72" and "144" added by CargarComboAlturas. Any change of
        /// selection reloads both lists.
        /// </summary>
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbAltura;
        protected System.Windows.Forms.Label lblAltura;
        #endregion

        #region contructor
        /// <summary>
        /// Building the form already talks to the repository. Before the constructor returns, it
        /// requests the group list and, through the combo change events, the format lists for the
        /// machine height. It can therefore block on the network and show error dialogs before the
        /// form appears.
        /// </summary>
        public frmExportarFormatosARepositorio_ConEncriptacion(ctrlPrincipal ctrl, string currentFormat, bool guardarFormatosConfiguracion, FormMain fmMain, Repositorio.Repositorio rep)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            p = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
            // Any exception during set-up is logged and not rethrown. The long-process window is
            // still closed, and the form closes once shown.
            try
            {
                this.Inicializando = true;
                InitializeComponent();
                // KeyPreview lets the form see Escape from any child control, so Escape always
                // cancels.
                this.KeyPreview = true;

                this.fMain = fmMain;
                this.ctrl = ctrl;
                repositorio = rep;
                pCurrentFormat = currentFormat;                
                // Starts the bar at zero. The loaders called below add their steps on top of this
                // value.
                this.BarraDeProgreso.Value = 0;

                // Must run before InicializarObjetos: the loaders reached from there add noFormats
                // and noFormatsRep as placeholder rows, so these texts have to be set first.
                ConfigurarIdiomas();
                this.BringToFront();
                InicializarObjetos();
                this.Inicializando = false;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                verVentana = false;
            }
            finally
            {
                if (p != null)
                {
                    p.Close();
                }
                GC.Collect();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region metodos privados
        /// <summary>
        /// Sets every caption from ctrl.Traductor keys, so the form shows the controller's current
        /// language. The designer texts are replaced here.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The title shows "[name ]" only when there is a current format.
            this.Text = ctrl.Traductor("Frm_Export_Title_Form_Export_To_Repository") + " " + "[" + pCurrentFormat + " ]";
            if (string.IsNullOrEmpty(pCurrentFormat))
            {
                this.Text = ctrl.Traductor("Frm_Export_Title_Form_Export_To_Repository");
            }

            lblCurrentFormat.Text = ctrl.Traductor("Frm_Export_Current_Format");           
            lblDiferentsFormats.Text = ctrl.Traductor("Frm_Export_Diferents_Format");
            lblBorrarFormatoC.Text = ctrl.Traductor("Frm_Export_Delete_Format");
            lblAltura.Text = ctrl.Traductor("Frm_Picture_Loader_Height");
            lblDestinationFolder.Text = ctrl.Traductor("Frm_Export_Repository_Format");
            lblRutaC.Text = ctrl.Traductor("Frm_Export_Carpeta_Local");
            // Both strings are placeholder rows for empty local and repository lists.
            noFormats = ctrl.Traductor("Frm_Repository_No_Formats");
            noFormatsRep = ctrl.Traductor("Frm_Repository_No_Formats_in_Repository");
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Fills the controls in a fixed order: height combo, machine height, model check, mode
        /// switches, printer check, groups, then the local list. GetAlturaImpresora needs the combo
        /// items, the switches need the final pCurrentFormat, and the local list needs
        /// alturaSeleccionada, so the steps cannot be swapped.
        /// </summary>
        private void InicializarObjetos()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Shows the repository name if there is one, otherwise its IP.
            txtCarpeta.Text = (!String.IsNullOrEmpty(repositorio.nomRepositorio)) ? repositorio.nomRepositorio : repositorio.ipRepositorio;
            txtCarpeta.Enabled = false;
            // Gives rutaRepositorio a value, so VisualizarSiRutaSeleccionadaDiferents can show
            // Accept when the mode allows it.
            rutaRepositorio = pathTemp;
            lblDestinationFolder.Visible = true;
           
            picPasarFormato.Visible = true;
            // Hidden here. ActivarSelectoresCurrentOrMultipleFormats shows it again when
            // current-format mode is chosen.
            picAccept.Visible = false;

            CargarComboAlturas();
            // Selecting the height raises the height combo's change event, so a format-list
            // request runs here, before the groups are known.
            GetAlturaImpresora();

            VerBorradoRepositorio(false);
            // The local delete controls start hidden. CargarArbolCSegunAltura shows them once real
            // formats are listed.
            VerBorradoC(false);
            // Reset to true here. The branches below clear it whenever the form has to close on
            // being shown.
            verVentana = true;

            //Comprobamos que el formatos es compatible
            if (!string.IsNullOrEmpty(pCurrentFormat))
            {
                // pathConfiguracion ends in a slash, so the name is appended directly.
                string myFile = (pathConfiguracion + pCurrentFormat + ".ubc");
                // Without a configuration file, no model check is made and the current format
                // keeps current-format mode.
                if (System.IO.File.Exists(myFile))
                {
                    string modelo = string.Empty;
                    // Reads MODELO/MODELO_MAQUINA under the root element. XElement.Load throws on
                    // an unreadable or malformed file; the constructor's catch logs it, and the
                    // form then closes when shown.
                    XElement modelmaquina = XElement.Load(myFile).Elements("MODELO")
                                                                 .Select(c => c)
                                                                 .Elements("MODELO_MAQUINA")
                                                                 .FirstOrDefault();
                    if (modelmaquina != null)
                    {
                        modelo = string.IsNullOrEmpty(modelmaquina.Value) ? "" : modelmaquina.Value;
                    }
                    // Multihead and TJX formats cannot be sent one at a time. Clearing
                    // pCurrentFormat here, before ActivarSelectoresCurrentOrMultipleFormats,
                    // forces several-formats mode. The title set in ConfigurarIdiomas still shows
                    // the original name.
                    if (modelo.ToUpper().Contains("MULTIHEAD") || modelo.ToUpper().Contains("TJX"))
                    {
                        pCurrentFormat = string.Empty;
                    }
                }               
            }

            ActivarSelectoresCurrentOrMultipleFormats();
            // ImpresoraNueva may show a modal message before the form itself is shown.
            if (ImpresoraNueva())
            {
                if (CargarGruposRepositorio())
                {
                    if (string.IsNullOrEmpty(pCurrentFormat))
                    {
                        // Inicializando is lowered only for this call so the local list loads
                        // during start-up. It is raised again afterwards, and the constructor
                        // clears it for good once InicializarObjetos returns.
                        this.Inicializando = false;
                        CargarArbolCSegunAltura();
                        this.Inicializando = true;
                    }
                }
                else
                {
                    // The group request failed, so the Shown handler closes the form. An empty
                    // group list is not a failure.
                    verVentana = false;
                }

            }
            else
            {
                // Printer not supported: every control that could start a send is disabled and the
                // Shown handler closes the form.
                p.Close();
                this.picCurrentFormat.Enabled = false;
                this.picDiferentsFormats.Enabled = false;
                verVentana = false;
                pnlFormatos.Enabled = false;
                this.picAccept.Visible = false;
                picPasarFormato.Visible = false;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// The heights are added as text. Convert.ToInt32 and AdaptacionAltura later turn the
        /// chosen text into the number matched against the format files.
        /// </summary>
        private void CargarComboAlturas()
        {
            cmbAltura.Items.Add("17");
            cmbAltura.Items.Add("72");
            cmbAltura.Items.Add("144");
        }

        /// <summary>
        /// Reads "ip;port;name" from the REPOSITORY setting. Missing trailing fields keep their
        /// current values. A port that is not a number throws after the IP has been set; the error
        /// is logged and the name is left unchanged.
        /// </summary>
        public void getRepositorioGuardado()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string buffer = string.Empty;
          
            try
            {
                // Reads the REPOSITORY key from the desktop configuration for ctrl.AppName. An
                // empty value leaves all three repository fields as they are.
                buffer = ctrl.CargarUnaEtiquetaDeArchivoConfiguracionDescktop("REPOSITORY", ctrl.AppName);

                if (!string.IsNullOrEmpty(buffer))
                {
                    // Example: "A;5000;B" sets ipRepositorio to A, the port to 5000 and the name
                    // to B, while "A" alone changes only the IP.
                    string[] strSplit = buffer.Split(';');
                    if (strSplit.Length > 0)
                    {
                        repositorio.ipRepositorio = strSplit[0];
                    }
                    if (strSplit.Length > 1)
                    {
                        repositorio.puertoRepositorio = Convert.ToInt32(strSplit[1]);
                    }
                    if (strSplit.Length > 2)
                    {
                        repositorio.nomRepositorio = strSplit[2];
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                string msg = String.Format("{0}.{1}",
                                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                            System.Reflection.MethodBase.GetCurrentMethod().Name);             
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + msg + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return;
        }

        /// <summary>
        /// Chooses the starting mode. Without a current format only several-formats mode is
        /// possible, so both switches are disabled.
        /// </summary>
        private void ActivarSelectoresCurrentOrMultipleFormats()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (string.IsNullOrEmpty(pCurrentFormat))
            {
                // Tag is set to the opposite of the wanted state, because picCurrentFormat_Click
                // flips it. "on" ends in several-formats mode, with the format lists enabled and
                // Accept hidden. The null sender keeps the click from loading listViewC.
                this.picCurrentFormat.Tag = "on";
                picCurrentFormat_Click(null, null);
                this.picCurrentFormat.Enabled = false;
                this.picDiferentsFormats.Enabled = false;
            }
            else
            {
                // Flipped by the click to "on": current-format mode, with the lists disabled and
                // Accept shown. Both switches stay usable.
                this.picCurrentFormat.Tag = "off";
                picCurrentFormat_Click(null, null);
                this.picCurrentFormat.Enabled = true;
                this.picDiferentsFormats.Enabled = true;

                // When this runs from the constructor, Inicializando is still true, so the call
                // returns without loading. listViewC is filled later, when the user switches to
                // several formats while it is empty or changes the height.
                CargarArbolCSegunAltura();

            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Same effect as VerBorradoC: shows or hides the local delete button and its label
        /// together.
        /// </summary>
        private void verBorrados(bool ver)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.picBorrarFormatoC.Visible = ver;
            this.lblBorrarFormatoC.Visible = ver;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void VerBorradoRepositorio(bool ver)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Shows or hides the local delete button and its label together, so they can never be out
        /// of step.
        /// </summary>
        private void VerBorradoC(bool ver)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.picBorrarFormatoC.Visible = ver;
            this.lblBorrarFormatoC.Visible = ver;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Empties pathTemp by deleting and recreating it, but only when it already exists; a
        /// missing folder stays missing. It also resets rutaRepositorio to pathTemp.
        /// </summary>
        private void CheckCarpetaTemporal()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (System.IO.Directory.Exists(pathTemp))
            {
                BorrarCarpetaTemporal();
                System.IO.Directory.CreateDirectory(pathTemp);
            }
            rutaRepositorio = pathTemp;

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void BorrarCarpetaTemporal()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {

                if (System.IO.Directory.Exists(pathTemp))
                {
                    // Deletes recursively. Failures are logged only, so callers continue.
                    System.IO.Directory.Delete(pathTemp, true);
                }


            }
            catch (Exception ex)
            {

                Log.Error("Error borrando formato: " + pathTemp);
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Rebuilds listViewC from the format files whose configuration twin matches the chosen
        /// height and the model rules. It uses the lower half of the progress bar, from 0 to 50.
        /// Only Aplink printers can list anything; for any other printer type, only the placeholder
        /// row is shown.
        /// </summary>
        private void CargarArbolCSegunAltura()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (!Inicializando)
            {
                this.listViewC.Items.Clear();
                // Each file read adds 50 divided by the file count. Example with 3 files: the step
                // is 16.67, rounded to 17, so the bar goes 17, then 34, and the third step is
                // dropped because 51 is not below 50. The caller then sets 50.
                double sumar = 50;
                this.BarraDeProgreso.Value = 0;
                string name;
                double buffer = 0;
                string modelo = string.Empty;
                string tipoImpresora = string.Empty;
                bool esModeloNuevo = false;
                // Example: the combo value "72" becomes 71.8. It is then compared with ALTURATOTAL
                // by exact double equality, so only formats stored as 71.8 are listed.
                double alturaIntroducida = AdaptacionAltura(Convert.ToInt32(alturaSeleccionada));
                string file = string.Empty;
                List<string> filespath = new List<string>();
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                {
                    // The check is on pathFormato, but the files are listed from
                    // C:/BRIRITOR/FORMAT. If either folder is absent, filespath stays empty and the
                    // placeholder row is shown.
                    if (Directory.Exists(this.pathFormato))
                    {
                        if (Directory.Exists("C:/BRIRITOR/FORMAT"))
                            filespath = Directory.GetFiles("C:/BRIRITOR/FORMAT").ToList();
                    }

                    for (int i = 0; i < filespath.Count; i++)
                    {
                        name = System.IO.Path.GetFileName(filespath[i].ToString());
                        // Replace changes every "ubf" in the name, not only the extension.
                        // Example: "A.ubf" looks up pathConfiguracion + "A.ubc".
                        file = pathConfiguracion + name.Replace("ubf", "ubc");
                        //comprobar que el archivo existe , comprobar el modelo
                        if (File.Exists(file))
                        {
                            // A malformed configuration file throws out of the whole method. Rows
                            // added before it stay in the list, and the height-change handler logs
                            // the exception.
                            XElement myFile = XElement.Load(file);


                            IEnumerable<XElement> Fromat = myFile.Elements("MODELO").Select(c => c);

                            XElement height = Fromat.Elements("ALTURATOTAL").FirstOrDefault();
                            XElement name2 = Fromat.Elements("MODELO_MAQUINA").FirstOrDefault();
                            XElement typePrt = Fromat.Elements("TIPO_MAQUINA").FirstOrDefault();
                            if ((height != null) && (name2 != null) && (typePrt != null))
                            {
                                buffer = string.IsNullOrEmpty(height.Value) ? 0 : Convert.ToDouble(height.Value);
                                modelo = string.IsNullOrEmpty(name2.Value) ? "" : name2.Value;
                                tipoImpresora = string.IsNullOrEmpty(typePrt.Value) ? "APLINK" : typePrt.Value;
                                esModeloNuevo = esMaquinaNueva(modelo);
                                // A file is listed only if all of these hold: height above zero
                                // and equal to the adjusted height, a model name without MULTIHEAD
                                // or TJX in any case, esMaquinaNueva true, and printer type
                                // APLINK. An empty TIPO_MAQUINA counts as APLINK. Files missing
                                // any of the three elements are skipped.
                                if (buffer > 0 &&
                                    buffer == alturaIntroducida &&
                                    !modelo.ToUpper().Contains("MULTIHEAD") &&
                                    !modelo.ToUpper().Contains("TJX") &&
                                    esModeloNuevo &&
                                    tipoImpresora == "APLINK")
                                {
                                    listViewC.Items.Add(name);

                                }
                            }
                        }

                        // Runs for every file, listed or not, so the bar tracks files read rather
                        // than formats found.
                        actualizarBarraProgreso(sumar / filespath.Count, 50);
                    }
                }

                // The first row is selected so that the arrow sends something without a click. The
                // delete and send controls are shown only when real formats are listed.
                if (listViewC.Items.Count > 0)
                {
                    this.listViewC.Items[0].Selected = true;
                    VerBorradoC(true);
                    picPasarFormato.Visible = true;
                }
                else
                {
                    // The placeholder is an ordinary row, so the send and delete controls are
                    // hidden while it is the only entry.
                    listViewC.Items.Add(this.noFormats);
                    picPasarFormato.Visible = false;
                    VerBorradoC(false);
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Exact, case-sensitive match on the model name. Any name not listed, including an empty
        /// one, counts as a new machine.
        /// </summary>
        bool esMaquinaNueva(string name)
        {
            switch (name)
            {
                case ("MR2 735"):
                    {
                        return false;
                    }
                case ("MRX 735"):
                    {
                        return false;
                    }
                case ("MRX 1435"):
                    {
                        return false;
                    }
                case ("BICOLOR MRX 735"):
                    {
                        return false;
                    }
                case ("UVX 735"):
                    {
                        return false;
                    }
                case ("TJX"):
                    {
                        return false;
                    }
                case ("MULTIHEAD PRINTER"):
                    {
                        return false;
                    }
                default:
                    {
                        return true;
                    }
            }
        }

        /// <summary>
        /// Defaults to 72 when there is no machine or the name has no known height. The tests run
        /// in order, so a name containing both "17" and "72" gives 17. A name containing "140"
        /// selects 144. The combo must already hold the three heights, or FindString returns -1.
        /// </summary>
        private void GetAlturaImpresora()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            alturaSeleccionada = "72"; 
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                if (ctrl.machine.PMAQUINA.NAME.Contains("17"))
                {
                    alturaSeleccionada = "17";
                }
                else if (ctrl.machine.PMAQUINA.NAME.Contains("72"))
                {
                    alturaSeleccionada = "72";
                }
                else if (ctrl.machine.PMAQUINA.NAME.Contains("140"))
                {
                    alturaSeleccionada = "144";
                }
            }
            int i = cmbAltura.FindString(alturaSeleccionada);
            // Setting SelectedIndex raises cmbAltura_SelectedIndexChanged. Its local reload is
            // skipped because Inicializando is true, but its repository request still runs, with
            // grupo still empty, because the groups are loaded only after this method returns.
            cmbAltura.SelectedIndex = i;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Maps a combo height to the total height stored in the format files: 17 → 17, 72 → 71.8,
        /// 144 → 143.6. Any other value passes through unchanged. The result is compared with ==,
        /// so the values must match the stored numbers exactly.
        /// </summary>
        private double AdaptacionAltura(int alt)
        {
            switch (alt)
            {
                case 17:
                    {
                        return 17;
                    }
                case 72:
                    {
                        return 71.8;
                    }
                case 144:
                    {
                        return 143.6;
                    }
                default:
                    {
                        return alt;
                    }
            }
        }

        /// <summary>
        /// Adds a step to the bar only while the result stays strictly below max, so the bar never
        /// reaches max from here; callers set the final value directly. The first test rounds with
        /// Convert.ToInt32 (12.5 → 12). A positive step below 1 is then raised to 1, so small
        /// shares still move the bar. Zero or negative steps are ignored.
        /// </summary>
        private void actualizarBarraProgreso(double valorASumarEnLaBarraDeProgreso, int max)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (valorASumarEnLaBarraDeProgreso > 0)
            {
                // Example with max 100 and a bar at 95: a step of 0.4 rounds to 0 and passes this
                // test, is raised to 1, and moves the bar to 96.
                if ((this.BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso)) < max)
                {
                    if (valorASumarEnLaBarraDeProgreso < 1)
                    {
                        valorASumarEnLaBarraDeProgreso = 1;
                    }
                    // The bound is tested again with the raised step. At 99 of 100, a step of 0.4
                    // passes the first test, becomes 1, and is dropped here because 100 is not
                    // below 100.
                    if ((this.BarraDeProgreso.Value + valorASumarEnLaBarraDeProgreso) < max)
                    {
                        this.BarraDeProgreso.Value = this.BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso);
                    }
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Returns the result of ctrl.getMaquinaNuevaV2(). When that is false, it first shows a
        /// modal information message, so callers do not add a message of their own.
        /// </summary>
        private bool ImpresoraNueva()
        {
            if (!ctrl.getMaquinaNuevaV2())
            {
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_InvalidPrint"), (int)frmMensajeUnicoOk.IconList.iInformaction, true,false, "",0, "");
                f.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when the request fails, leaving the list empty with no placeholder.
        /// An empty answer shows the noFormatsRep row.
        /// </summary>
        private bool CargarArbolRepositorio()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Each name adds 100 divided by the count. Example from 0 with 200 names: each step is
            // 0.5, raised to 1, so the bar stops at 99 and the caller sets 100.
            double sumar = 100;

            this.listViewRepositorio.Items.Clear();

            if (SolicitarNombresFormatosAlRepositorio())
            {
                this.listViewRepositorio.Items.Clear();
                foreach (string s in this.nameFormatsRepository)
                {
                    this.listViewRepositorio.Items.Add(s);
                    actualizarBarraProgreso(sumar / this.nameFormatsRepository.Count, 100);
                }
                // Placeholder row shown when the group has no formats at this height.
                if (this.listViewRepositorio.Items.Count == 0)
                {
                    listViewRepositorio.Items.Add(this.noFormatsRep);
                    VerBorradoRepositorio(false);
                }
                else
                {
                    VerBorradoRepositorio(true);
                }
            }
            else
            {
                return false;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return true;
        }

        /// <summary>
        /// Returns false only on a connection error. With no groups, grupo becomes empty and the
        /// combo is disabled, so no repository list is loaded from here.
        /// </summary>
        private bool CargarGruposRepositorio()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            double sumar = 100;

            this.cmbGrupo.Items.Clear();

            if (SolicitarGruposAlRepositorio())
            {
                this.cmbGrupo.Items.Clear();
                if (nameGroupsRepository.Count > 0)
                {                    
                    foreach (string s in this.nameGroupsRepository)
                    {
                        this.cmbGrupo.Items.Add(s);
                        actualizarBarraProgreso(sumar / this.nameGroupsRepository.Count, 100);
                    }
                    grupo = cmbGrupo.Items[0].ToString();
                    // grupo is assigned before this line. Setting SelectedIndex raises
                    // cmbGrupo_SelectedIndexChanged, which requests the repository list for this
                    // first group. Items were cleared first, so the index really changes and the
                    // event fires.
                    this.cmbGrupo.SelectedIndex = 0;
                    // The group combo and its label are enabled only when the server returned at
                    // least one group.
                    this.cmbGrupo.Enabled = true;
                    this.lblGrupo.Enabled = true;
                }
                else
                {
                    grupo = String.Empty;
                    this.cmbGrupo.Enabled = false;
                    this.lblGrupo.Enabled = false;
                }
            }
            else
            {
                return false;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return true;
        }

        /// <summary>
        /// Opens its own socket, sends FORMAT_LIST_PRINT_HEAD with altura and grupo, and reads the
        /// whole reply with frmImportarFormatoDesdeRepositorio.RecibirXmlCompleto. The group and
        /// send requests use RepositoryClientSocket.SendToHost instead. It returns false only when
        /// connecting, sending or receiving throws. A reply that does not parse is logged, and the
        /// method still returns true with an empty list.
        /// </summary>
        private bool SolicitarNombresFormatosAlRepositorio()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // altura is copied here, before the request, even if the request later fails.
            // NEW_FORMAT and DELETE_FORMAT send this field, so they carry the height of the last
            // listing request.
            altura = alturaSeleccionada;
            string response = string.Empty;
            System.Net.Sockets.Socket serverSocket = null;
            try
            {
                nameFormatsRepository.Clear();
                // Example: height "72" and group "G" produce <PROTOCOL><FORMAT_LIST_PRINT_HEAD
                // Value="72" Group="G"></FORMAT_LIST_PRINT_HEAD></PROTOCOL>.
                string frm = "<PROTOCOL><FORMAT_LIST_PRINT_HEAD Value=\"{0}\" Group=\"{1}\"></FORMAT_LIST_PRINT_HEAD></PROTOCOL>";
                serverSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                // IPAddress.Parse needs a numeric address. A host name throws here, and that is
                // reported as a connection error by the outer catch.
                serverSocket.Connect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(repositorio.ipRepositorio), repositorio.puertoRepositorio));
                // The message is encoded as UTF-8 and sent in a single Send call.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(string.Format(frm, this.altura, this.grupo));
                serverSocket.Send(buffer, buffer.Length, System.Net.Sockets.SocketFlags.None);
                // Receives until the reply is a complete XML document or the server closes the
                // connection, so a long reply or one that arrives in several pieces is read whole.
                response = frmImportarFormatoDesdeRepositorio.RecibirXmlCompleto(serverSocket);
                try
                {
                    XmlDocument xmlResponseDocument = new XmlDocument();
                    // With no resolver, LoadXml does not fetch any external DTD or entity named in
                    // the reply.
                    xmlResponseDocument.XmlResolver = null;
                    xmlResponseDocument.LoadXml(response);
                    // The reply's first node must be the root element, and its children must all
                    // be elements. The answer element is matched by name with ToUpper, so case is
                    // ignored. A missing answer element gives an empty list, not an error.
                    XmlNode xmlResponseNode = xmlResponseDocument.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "FORMAT_LIST_PRINT_HEAD_ANSWER").FirstOrDefault();
                    if (xmlResponseNode != null)
                    {
                        // Every child of the answer must be an element. A text or comment child
                        // makes the foreach cast throw; the inner catch logs it and keeps the
                        // names read so far.
                        foreach (XmlElement xe in xmlResponseNode.ChildNodes)
                            nameFormatsRepository.Add(xe.GetAttribute("NAME"));
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
               
                // The dialog is modal, so the caller gets false only after the user dismisses it.
                frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),ctrl.Traductor("Frm_Message_Error_TCP_Repository") ,(int)frmMensajeUnicoOk.IconList.iError, true, false, "", 0, "");
                frmMensaje.ShowDialog();
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError al solicitar nombres de formatos al Repositorio"+ex.ToString());
                return false;
            }
            finally
            {
                if (serverSocket != null)
                {
                    serverSocket.Close();
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return true;
        }

        /// <summary>
        /// Sends GROUPS_LIST through RepositoryClientSocket.SendToHost and adds each answer child's
        /// NAME attribute to nameGroupsRepository. Error handling matches the format-list request:
        /// only a failed exchange shows a dialog and returns false.
        /// </summary>
        private bool SolicitarGruposAlRepositorio()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string response = string.Empty;
            System.Net.Sockets.Socket serverSocket = null;
            try
            {
                nameFormatsRepository.Clear();
                string frm = "<PROTOCOL><GROUPS_LIST/></PROTOCOL>";
                BRIRITOR.Editor.Interface.Desktop.Repositorio.RepositoryClientSocket cliente = new BRIRITOR.Editor.Interface.Desktop.Repositorio.RepositoryClientSocket();
                // An empty reply makes LoadXml throw inside the inner try. That is logged, and the
                // method still returns true with no groups added.
                response = cliente.SendToHost(repositorio.ipRepositorio, repositorio.puertoRepositorio, frm);
                try
                {
                    XmlDocument xmlResponseDocument = new XmlDocument();
                    xmlResponseDocument.XmlResolver = null;
                    xmlResponseDocument.LoadXml(response);
                    XmlNode xmlResponseNode = xmlResponseDocument.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "GROUPS_LIST_ANSWER").FirstOrDefault();
                    if (xmlResponseNode != null)
                    {
                        foreach (XmlElement xe in xmlResponseNode.ChildNodes)
                            nameGroupsRepository.Add(xe.GetAttribute("NAME"));
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), (int)frmMensajeUnicoOk.IconList.iError, true, false, "", 0, "");
                frmMensaje.ShowDialog();
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError al solicitar grupos al Repositorio" + ex.ToString());
                return false;
            }
            finally
            {
                if (serverSocket != null)
                {
                    serverSocket.Close();
                }

                serverSocket = null;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return true;
        }

        /// <summary>
        /// Logs only. The selection is read straight from the list when sending or deleting.
        /// </summary>
        private void listViewC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void listViewRepositorio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Asks for confirmation before deleting the selected repository rows. Nothing happens when
        /// no row is selected or the answer is No.
        /// </summary>
        private void picBorrarFormatoRepositorio_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (listViewRepositorio.SelectedItems.Count > 0)
            {
                string name = string.Empty;
                if (listViewRepositorio.SelectedItems.Count == 1)
                {
                    // With one row selected, its name and "?" complete the confirmation text. With
                    // several rows, a translated "all selected" text is used instead.
                    name = listViewRepositorio.SelectedItems[0].Text + "?";
                }
                else if (listViewRepositorio.SelectedItems.Count > 1)
                {
                    name = ctrl.Traductor("Frm_Export_All_Selecteds");
                }

                // Example: one selected row named A gives the translated delete prompt followed by
                // " A?".
                frmMensajePreguntaSioNo frmDelete = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format")
                   + " " + name, false, null, "", false, null);
                // ShowDialog blocks until the user answers, and RespuestaAfirmativa is read
                // afterwards.
                frmDelete.ShowDialog();

                if (frmDelete.RespuestaAfirmativa)
                {
                    BorrarFormatosEnRepositorio();
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return;
        }

        /// <summary>
        /// Deletes the selected repository rows one at a time, with one DELETE_FORMAT request and
        /// one result dialog per row. A row leaves the list only when the server confirms its
        /// deletion.
        /// </summary>
        private void BorrarFormatosEnRepositorio()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                foreach (System.Windows.Forms.ListViewItem lVI in listViewRepositorio.SelectedItems)
                {

                    string itemName = lVI.Text;
                    this.BarraDeProgreso.Visible = true;
                    lblMensajes.Visible = true;
                    lblMensajes.Text = itemName;
                    // Each row makes its own connection. A rejected row shows a message but does
                    // not stop the rows after it.
                    if (!BorrarFormatoRepositorioTCP(itemName))
                    {
                        frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Delete_InCorrect"), (int)frmMensajeUnicoOk.IconList.iInformaction, true, false, "",0, "");
                        frmMensaje.ShowDialog();
                    }
                    else
                    {
                        frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Correct_Delete_Correct"), (int)frmMensajeUnicoOk.IconList.iInformaction, true, false, "",0, "");
                        frmMensaje.ShowDialog();
                        this.listViewRepositorio.Items.Remove(lVI);
                    }
                    // The bar and the label are reset after each row, so every deletion starts
                    // from an empty bar.
                    this.BarraDeProgreso.Value = 0;
                    this.BarraDeProgreso.Visible = false;
                    lblMensajes.Visible = false;
                }
            }
            catch
            {
                frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Error_DeleteFormat"), (int)frmMensajeUnicoOk.IconList.iError, true, false, "",0, "");
                frmMensaje.ShowDialog();
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Same confirmation flow as the repository delete, applied to the rows of the local list.
        /// </summary>
        private void picBorrarFormatoC_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (listViewC.SelectedItems.Count > 0)
            {
                string name = string.Empty;
                if (listViewC.SelectedItems.Count == 1)
                {
                    name = listViewC.SelectedItems[0].Text + "?";
                }
                else if (listViewC.SelectedItems.Count > 1)
                {
                    name = ctrl.Traductor("Frm_Export_All_Selecteds");
                }

                frmMensajePreguntaSioNo frmDelete = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format")
               + " " + name, false, null, "", false, null);
                frmDelete.ShowDialog();

                if (frmDelete.RespuestaAfirmativa)
                {
                    BorrarFormatosEnC();
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Deletes every selected local format through ctrl, then removes its row. An exception
        /// stops the loop at that row; rows handled before it are already gone from disk and from
        /// the list.
        /// </summary>
        private void BorrarFormatosEnC()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                if (listViewC.SelectedItems.Count > 0)
                {
                    foreach (System.Windows.Forms.ListViewItem lVI in listViewC.SelectedItems)
                    {

                        string itemName = lVI.Text;
                        this.BarraDeProgreso.Visible = true;
                        lblMensajes.Visible = true;
                        lblMensajes.Text = itemName;
                        // Deletion of the files under C:\BRIRITOR\ is delegated to ctrl, which also
                        // drives the progress bar and message label passed by ref.
                        ctrl.BorrarUnFormatoCoUSB(@"C:\BRIRITOR\", itemName, ref BarraDeProgreso, ref lblMensajes);
                        this.BarraDeProgreso.Value = 0;
                        this.BarraDeProgreso.Visible = false;
                        lblMensajes.Visible = false;

                        // The row is removed whenever the delete call returns without throwing.
                        this.listViewC.Items.Remove(lVI);

                    }
                }
            }
            catch (Exception ex)
            {
                frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Error_DeleteFormat"), (int)frmMensajeUnicoOk.IconList.iError, true, false, "",0, "");
                frmMensaje.ShowDialog();
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Switches modes from the second switch, mirroring picCurrentFormat_Click with the roles
        /// of the two tags swapped. Both handlers write both tags and both images, so the switches
        /// stay opposite whichever one is clicked.
        /// </summary>
        private void picDiferentsFormats_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Machines named MULTIHEAD PRINTER get a message instead of a mode change.
            if (!ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MULTIHEAD PRINTER") && !ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MULTIHEAD (X SERIE)"))
            {
                // Tags are the strings "on" and "off". The designer starts them as "true", which
                // matches neither branch until picCurrentFormat_Click has run once.
                if (this.picDiferentsFormats.Tag.Equals("on"))
                {
                    this.picDiferentsFormats.Tag = "off";
                    this.picCurrentFormat.Tag = "on";
                    this.pnlFormatos.Enabled = false;
                    this.picAccept.Visible = true;
                    this.picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    this.picCurrentFormat.BackgroundImage = Resources.switch_ok;
                }
                else if (this.picDiferentsFormats.Tag.Equals("off"))
                {
                    this.picDiferentsFormats.Tag = "on";
                    this.picCurrentFormat.Tag = "off";
                    this.picAccept.Visible = false;
                    this.pnlFormatos.Enabled = true;
                    this.picDiferentsFormats.BackgroundImage = Resources.switch_ok;
                    this.picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    // A null sender means a call from code. The local list is then not loaded
                    // here.
                    if (sender != null)
                    {
                        // Only an empty list is loaded, so rows and the selection survive
                        // switching modes back and forth.
                        if (listViewC.Items.Count <= 0)
                        {
                            CargarArbolCSegunAltura();
                        }
                    }

                }
                // Runs after the toggle, so its result overrides the picAccept visibility set just
                // above.
                VisualizarSiRutaSeleccionadaDiferents();
            }
            else
            {
                // Shown for either refused name, MULTIHEAD PRINTER or MULTIHEAD (X SERIE),
                // compared after upper-casing.
                frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sms_Export_Formats_Multihead_Not_Available"), (int)frmMensajeUnicoOk.IconList.iInformaction, true, false, "",0, "");
                frmMensaje.ShowDialog();
            }              
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void picCurrentFormat_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The two switches are kept opposite: the current-format switch "on" means Different
            // formats is "off", and the images are swapped to match.
            if (this.picCurrentFormat.Tag.Equals("on"))
            {
                // Several-formats mode: the lists and the arrow inside pnlFormatos become usable
                // and Accept is hidden. The arrow then sends the selected rows of listViewC.
                this.picCurrentFormat.Tag = "off";
                this.picDiferentsFormats.Tag = "on";
                this.picAccept.Visible = false;
                this.pnlFormatos.Enabled = true;
                this.picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                this.picDiferentsFormats.BackgroundImage = Resources.switch_ok;
                // Only a real click loads listViewC, and only when it is empty.
                if (sender != null)
                {
                    if (listViewC.Items.Count <= 0)
                    {
                        CargarArbolCSegunAltura();
                    }
                }
            }
            else if (this.picCurrentFormat.Tag.Equals("off"))
            {
                // Current-format mode: the arrow sits inside pnlFormatos, so disabling the panel
                // leaves Accept as the only way to send, and Accept sends pCurrentFormat.
                this.picCurrentFormat.Tag = "on";
                this.picDiferentsFormats.Tag = "off";
                this.pnlFormatos.Enabled = false;
                this.picAccept.Visible = true;
                this.picCurrentFormat.BackgroundImage = Resources.switch_ok;
                this.picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void VisualizarSiRutaSeleccionadaDiferents()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.picAccept.Visible = false;
            // Accept is shown only when rutaRepositorio is set and several-formats mode is not on.
            if (!String.IsNullOrEmpty(rutaRepositorio) && !this.picDiferentsFormats.Tag.Equals("on"))
            {
                this.picAccept.Visible = true;                     
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void picPasarFormato_Click(object sender, System.EventArgs e)
        {
            //Enviar a Repositorio
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Set as soon as a send starts, whatever the outcome. pexportarCorrecto carries
                // the result to the caller.
                pSalirYGuardar = true;
                // For any other printer type nothing is copied or sent. pexportarCorrecto keeps
                // its earlier value, which is false unless a previous send succeeded, so the error
                // message is shown.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)
                {
                    lista.Clear();
                    // Passed to copiarUnFormato. It is true only when lista holds the single name
                    // pCurrentFormat.
                    bool sacarSoloElCurrentFormat = false;

                    // In current-format mode only pCurrentFormat is sent. Otherwise the selected
                    // rows are sent, and with no selection lista stays empty, so nothing is
                    // copied.
                    if (picCurrentFormat.Tag.Equals("on"))
                    {
                        sacarSoloElCurrentFormat = true;
                        lista.Add(pCurrentFormat);
                    }
                    else if (this.listViewC.SelectedItems.Count > 0)
                    {
                        // Each selected row's text becomes one name in lista, in the order of
                        // SelectedItems.
                        for (int i = 0; i < this.listViewC.SelectedItems.Count; i++)
                        {
                            lista.Add(listViewC.SelectedItems[i].Text);
                        }

                    }

                    // The bar and the label stay visible through the copy and the send. ctrl moves
                    // them during the copy through the ref arguments.
                    this.BarraDeProgreso.Visible = true;
                    // The form stays disabled during the copy and send, and is enabled again
                    // before it closes: under Mono, Close() on a disabled modal form does not end
                    // its ShowDialog.
                    this.Enabled = false;
                    lblMensajes.Visible = true;

                    string camino = String.Empty;
                    bool csv = false;
                    // copiarUnFormato receives true for this argument on every send.
                    csv = true;             
                    // The selected formats are copied under pathTemp. EnviarARepositorio then
                    // sends only the files it finds in pathFormatoTemp, the FORMATLCX folder
                    // inside pathTemp.
                    ctrl.copiarUnFormato(picMuestra.CreateGraphics(), @"C:\BRIRITOR\", pathTemp, lista, ref BarraDeProgreso, ref lblMensajes, sacarSoloElCurrentFormat, ctrl.machine.PMAQUINA.NAME, csv, false, false);

                    pexportarCorrecto = EnviarARepositorio();
                }

                if (pexportarCorrecto)
                {   
                    // These two status texts are fixed English strings, unlike the translated
                    // dialog texts shown next.
                    lblMensajes.Text = "Sending completed";
                    frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"), (int)frmMensajeUnicoOk.IconList.iInformaction, true, false, "",0, "");
                    frmMensaje.ShowDialog();
                }
                else
                {
                    lblMensajes.Text = "Sending not completed";
                    frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Error_Export"),(int)frmMensajeUnicoOk.IconList.iInformaction, true, false, "",0, "");
                    frmMensaje.ShowDialog();
                }   
                lblMensajes.Refresh();
                this.Enabled = true;
                // The form closes after a failed send too, so trying again means opening it again.
                this.Close();
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError en la exportación a Repositorio" + ex.ToString());
                pexportarCorrecto = false;
                this.Enabled = true;
                this.Close();
            }
            finally
            {
                // Runs even after Close in the try or catch, so the temporary copy is removed
                // whether or not the send worked. BorrarCarpetaTemporal logs its own errors, so
                // nothing is thrown from here.
                BorrarCarpetaTemporal();
                lblMensajes.Text = string.Empty;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Walks pathFormatoTemp, reads each file as text and sends it with EnviarARepositorioTCP,
        /// updating lblMensajes and the bar for each file. The bar ends at 100 only when the loop
        /// finishes.
        /// </summary>
        private bool EnviarARepositorio()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string content = string.Empty;
            bool enviado = false;
            // Refresh paints the label at once, because the UI thread stays busy with the send and
            // would not repaint before it ends.
            lblMensajes.Text = "Connecting... ";
            lblMensajes.Refresh();
            System.IO.DirectoryInfo DI = new System.IO.DirectoryInfo(pathFormatoTemp);
            double sumar = 100;
            this.BarraDeProgreso.Value = 0;

            // Files are sent one at a time, and the loop stops at the first one the repository
            // rejects. Files sent before it stay in the repository. An empty folder returns false,
            // which is reported as a failed export. A missing folder throws from GetFiles, and
            // that exception reaches picPasarFormato_Click.
            foreach (System.IO.FileInfo f in DI.GetFiles())
            {
                // ReadAllText loads the whole file into one string, so each file travels in memory
                // as a single message.
                content = File.ReadAllText(f.FullName);
                lblMensajes.Text = "Sending file " + f.Name;
                enviado = EnviarARepositorioTCP(content, f.Name);
                if (!enviado)
                {
                    return enviado;
                }
                // GetFiles runs again for every step. Example with 3 files: each step is 33.3,
                // rounded to 33, giving 33, 66 and 99 before the bar is set to 100.
                actualizarBarraProgreso(sumar / DI.GetFiles().Length, 100);
            }

            this.BarraDeProgreso.Value = 100;  
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Reached only when every file was accepted. With no files, enviado is still false.
            return enviado;
        }

        /// <summary>
        /// Builds one NEW_FORMAT message for the file and returns true only on a positive
        /// NEW_FORMAT_ANSWER. Any exception, including one from EncriptarDatos, is logged and gives
        /// false.
        /// </summary>
        private bool EnviarARepositorioTCP(string fileContent, string nameFile)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool enviado = false;
            try
            {                
                // The message body carries the string returned by EncriptarDatos, not the file's
                // own text.
                string content = EncriptarDatos(fileContent);
                // Height and Group come from the fields altura and grupo, set by the last listing
                // request and the group combo. Overwrite is sent as "0", and no code in this class
                // changes it. Name and group are escaped with SecurityElement.Escape so quotes and
                // angle brackets cannot break the attribute.
                string frm = "<PROTOCOL><NEW_FORMAT Name=\"" + System.Security.SecurityElement.Escape(nameFile) + "\" Height=\"" + altura + "\" Overwrite=\"" + overwrite + "\" Group=\"" + System.Security.SecurityElement.Escape(grupo) + "\">" + content + "</NEW_FORMAT></PROTOCOL>";
                BRIRITOR.Editor.Interface.Desktop.Repositorio.RepositoryClientSocket cliente = new BRIRITOR.Editor.Interface.Desktop.Repositorio.RepositoryClientSocket();
                string response = cliente.SendToHost(repositorio.ipRepositorio, repositorio.puertoRepositorio, frm);
                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {                    
                        XmlDocument xmlResponseDocument = new XmlDocument();
                        xmlResponseDocument.XmlResolver = null;
                        xmlResponseDocument.LoadXml(response);
                        XmlNode xmlResponseNode = xmlResponseDocument.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "NEW_FORMAT_ANSWER").FirstOrDefault();
                        // When the reply has no NEW_FORMAT_ANSWER element, enviado stays false.
                        if (xmlResponseNode != null)
                        {
                            // Success requires a NEW_FORMAT_ANSWER element whose Value attribute
                            // contains "OK" anywhere. A missing Value attribute throws, and the
                            // catch below turns that into false. An empty reply is also false.
                            if (xmlResponseNode.Attributes["Value"].Value.Contains("OK"))
                            {
                                enviado = true;
                            }
                            else
                            {
                                enviado = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        enviado = false;
                    }
                } else
                {
                    enviado = false;
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return enviado;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError en la exportación a Repositorio" + ex.ToString());
                return enviado;
            }
        }
        // Encripta los datos a enviar al repositorio.
        private string EncriptarDatos(string fileContent)
        {
            // A new BrivoVo.Encryption is created for each call, and the string returned by
            // Encrypt becomes the message body.
            BrivoVo.Encryption encripter = new BrivoVo.Encryption();
            return encripter.Encrypt(fileContent);
        }


        /// <summary>
        /// Unlike the other requests, this one goes through ctrl.enviarStringPorTCPconRespuesta
        /// with UTF-8 encoding. Its result decides whether BorrarFormatosEnRepositorio removes the
        /// row.
        /// </summary>
        private bool BorrarFormatoRepositorioTCP(string nameFile)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            bool borrado = false;
            try
            {
                // Only name and height identify the format to delete; no group is sent. The height
                // is the one used by the last listing request.
                string frm = "<PROTOCOL><DELETE_FORMAT Name=\"" + System.Security.SecurityElement.Escape(nameFile) + "\" Height=\"" + altura + "\">  </DELETE_FORMAT></PROTOCOL>";
                string response = ctrl.enviarStringPorTCPconRespuesta(repositorio.ipRepositorio, frm, repositorio.puertoRepositorio, System.Text.Encoding.UTF8);
                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {
                        XmlDocument xmlResponseDocument = new XmlDocument();
                        xmlResponseDocument.XmlResolver = null;
                        xmlResponseDocument.LoadXml(response);
                        XmlNode xmlResponseNode = xmlResponseDocument.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "DELETE_FORMAT_ANSWER").FirstOrDefault();
                        if (xmlResponseNode != null)
                        {
                            // Same rule as for NEW_FORMAT: the DELETE_FORMAT_ANSWER Value must
                            // contain "OK". Any parse or connection error returns false.
                            if (xmlResponseNode.Attributes["Value"].Value.Contains("OK"))
                            {
                                borrado = true;
                            }
                            else
                            {
                                borrado = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        borrado = false;
                    }
                }
                else
                {
                    borrado = false;
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return borrado;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError al borrar formato del Repositorio: " + nameFile +" \n" + ex.ToString());
                return borrado;
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // pSalirYGuardar false tells the caller that the form was left without sending.
            this.pSalirYGuardar = false;
            this.Close();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Runs the same send path as the arrow button, with a null sender.
            picPasarFormato_Click(null, null);
            this.Close();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds debug logging around the base closing logic and leaves cancellation to the base
        /// handlers.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            base.OnClosing(e);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Owner-draws a row that is both selected and focused in bold white text on dark blue.
        /// Every other row falls back to default drawing.
        /// </summary>
        private void listViewRepositorio_DrawSubItem(object sender,
            DrawListViewSubItemEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The font, the brushes and the StringFormat are created on each call and disposed
            // before the method returns.
            Font myfont = new Font(listViewRepositorio.Font, (System.Drawing.FontStyle.Bold));
            System.Drawing.StringFormat f = new System.Drawing.StringFormat();
            // Centre line alignment places the text vertically in the middle of the row bounds.
            f.LineAlignment = StringAlignment.Center;

            // Both flags are needed. A selected row without focus, which stays visible because
            // HideSelection is false, is drawn by the default renderer.
            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
                (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                // The transform is applied before the fill, so both the dark background and the
                // text of a selected and focused row are drawn 4 px to the right. All other rows
                // use default drawing.
                e.Graphics.TranslateTransform(4, 0);

                SolidBrush dibu2 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 32, 91));
                Pen sel = new Pen(dibu2);
                e.Graphics.FillRectangle(dibu2, e.Bounds);
                SolidBrush whiteDibu = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                e.Graphics.DrawString(e.SubItem.Text, myfont, whiteDibu, e.Bounds, f);
                whiteDibu.Dispose();
                sel.Dispose();
                dibu2.Dispose();
            }
            else
            {
                // DrawDefault hands the row back to the standard ListView drawing.
                e.DrawDefault = true;
            }
            f.Dispose();
            myfont.Dispose();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void listViewRepositorio_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // OwnerDraw is on, so the header is drawn only if DrawDefault is set here.
            e.DrawDefault = true;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Runs on every lblMensajes text change, logs its entry line and sleeps for 1 ms.
        /// </summary>
        private void lblNombreDeFormato_TextChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            System.Threading.Thread.Sleep(1);
        }

        #endregion


        private void frmExportarFormatosARepositorio_KeyDown(object sender, KeyEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Escape takes the same path as the Cancel button, so pSalirYGuardar ends false.
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void frmExportarFormatosARepositorio_Shown(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // verVentana is decided during construction. A form that cannot be used closes as soon
            // as it is shown.
            if (!verVentana)
            {
                this.Close();
                // Dispose releases the controls as well. The public result fields are plain fields
                // and stay readable by the caller.
                this.Dispose();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Works on a copy, so original_image is left unchanged. The caller owns the returned
        /// bitmap.
        /// </summary>
        private System.Drawing.Bitmap ModifiedBitmap(System.Drawing.Bitmap original_image, RotateFlipType rotate_flip_type)
        {
            // Make a Bitmap to hold the rotated result.
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(original_image);

            // Rotate.
            bm.RotateFlip(rotate_flip_type);

            return bm;
        }

        public Bitmap CambiarTamanoImagen(Bitmap pImagen, int pAncho, int pAlto)
        {
            // Stretches to exactly pAncho × pAlto without keeping the aspect ratio. The caller
            // owns the returned bitmap.
            Bitmap imagen_Cambiada = new Bitmap(pAncho, pAlto);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imagen_Cambiada))
            {
                // HighQualityBicubic gives the smoothest of the standard GDI+ scaling modes, at a
                // higher cost in time.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(pImagen, 0, 0, pAncho, pAlto);
            }

            return imagen_Cambiada;
        }

        /// <summary>
        /// Unlike CargarArbolCSegunAltura, which reads ALTURATOTAL straight from the XML, this asks
        /// a reader chosen for the file's format version.
        /// </summary>
        public double getAlturaTotalFormato(string file)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // file must include its extension, because the path is pathConfiguracion followed by
            // file with nothing added.
            string ruta = pathConfiguracion + file;
            // file is a name relative to pathConfiguracion. The reader is chosen from the format
            // version that ctrl reports for that file.
            ILecturaEscrituraAplinkUBF lector = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(file, null));
            lector.ctrl = ctrl;
            return lector.ComprobarAlturaTotal(ruta);
        }

        /// <summary>
        /// Same reader lookup as getAlturaTotalFormato, returning the machine model instead of the
        /// height.
        /// </summary>
        public string getModeloDeMaquinaDeUnFormato(string file)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string ruta = pathConfiguracion + file;
            ILecturaEscrituraAplinkUBF lector = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(file, null));
            // The reader's ctrl field is assigned before any check runs on it.
            lector.ctrl = ctrl;
            return lector.ComprobarModeloMaquina(ruta);
        }

        /// <summary>
        /// Same drawing as listViewRepositorio_DrawSubItem, applied to the local list, including
        /// the 4 px shift of a selected and focused row.
        /// </summary>
        private void listViewC_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Font myfont = new Font(listViewC.Font, (System.Drawing.FontStyle.Bold));
            System.Drawing.StringFormat f = new System.Drawing.StringFormat();
            f.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
                (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                e.Graphics.TranslateTransform(4, 0);

                SolidBrush dibu2 = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 32, 91));
                Pen sel = new Pen(dibu2);
                e.Graphics.FillRectangle(dibu2, e.Bounds);
                SolidBrush whiteDibu = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                e.Graphics.DrawString(e.SubItem.Text, myfont, whiteDibu, e.Bounds, f);
                whiteDibu.Dispose();
                sel.Dispose();
                dibu2.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
            f.Dispose();
            myfont.Dispose();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void listViewC_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            e.DrawDefault = true;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void cmbGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The chosen group is stored before the reload because
            // SolicitarNombresFormatosAlRepositorio sends this field.
            grupo = cmbGrupo.SelectedItem.ToString();
            try
            {
                // The list is cleared at once, so the old group's names do not stay on screen
                // during the request.
                listViewRepositorio.Items.Clear();
                lblMensajes.Visible = true;
                this.BarraDeProgreso.Visible = true;
                lblMensajes.Text = "Loading formats for Group " + grupo + "...";
                // Refresh paints the message before the blocking request starts.
                lblMensajes.Refresh();
                this.BarraDeProgreso.Value = 0;
                // The boolean result is not used here. A failed request has already shown its
                // dialog and left the list empty.
                CargarArbolRepositorio();
                this.BarraDeProgreso.Value = 100;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            // The bar and the label are reset in every case, after success or after a logged
            // exception.
            this.BarraDeProgreso.Value = 0;
            this.BarraDeProgreso.Visible = false;
            lblMensajes.Visible = false;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void cmbAltura_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Changing the height reloads both lists. The local list fills the bar up to 50, then
            // the repository list up to 100, and the bar is then reset and hidden.
            alturaSeleccionada = cmbAltura.SelectedItem.ToString();
            try
            {
                listViewRepositorio.Items.Clear();
                lblMensajes.Visible = true;
                this.BarraDeProgreso.Visible = true;
                lblMensajes.Text = "Loading formats for height " + alturaSeleccionada + "...";
                lblMensajes.Refresh();
                this.BarraDeProgreso.Value = 0;
                CargarArbolCSegunAltura();
                this.BarraDeProgreso.Value = 50;
                // The request reuses the current grupo, so changing the height keeps the chosen
                // group.
                CargarArbolRepositorio();
                this.BarraDeProgreso.Value = 100;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            this.BarraDeProgreso.Value = 0;
            this.BarraDeProgreso.Visible = false;
            lblMensajes.Visible = false;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires every event handler above. It must run before
        /// any code touches a control, so the constructor calls it first.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFormatos = new System.Windows.Forms.Panel();
            this.listViewRepositorio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblBorrarFormatoC = new System.Windows.Forms.Label();
            this.picPasarFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarFormatoC = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.listViewC = new System.Windows.Forms.ListView();
            this.Formats = new System.Windows.Forms.ColumnHeader();
            this.lblRutaC = new System.Windows.Forms.Label();
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnl1oVariosFormatos = new System.Windows.Forms.Panel();
            this.lblAltura = new System.Windows.Forms.Label();
            this.cmbAltura = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.picMuestra = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblDiferentsFormats = new System.Windows.Forms.Label();
            this.lblGrupo = new System.Windows.Forms.Label();
            this.lblCurrentFormat = new System.Windows.Forms.Label();
            this.cmbGrupo = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.picCurrentFormat = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDiferentsFormats = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMensajes = new System.Windows.Forms.Label();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.txtCarpeta = new System.Windows.Forms.TextBox();
            this.BarraDeProgreso = new BRIRITOR.Editor.Control.NewProgressBar();
            this.pnlFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnl1oVariosFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiferentsFormats)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormatos
            // 
            this.pnlFormatos.Controls.Add(this.listViewRepositorio);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.picPasarFormato);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.listViewC);
            this.pnlFormatos.Location = new System.Drawing.Point(16, 199);
            this.pnlFormatos.Margin = new System.Windows.Forms.Padding(4);
            this.pnlFormatos.Name = "pnlFormatos";
            this.pnlFormatos.Size = new System.Drawing.Size(1013, 374);
            this.pnlFormatos.TabIndex = 0;
            // 
            // listViewRepositorio
            // 
            this.listViewRepositorio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewRepositorio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.listViewRepositorio.FullRowSelect = true;
            this.listViewRepositorio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewRepositorio.HideSelection = false;
            this.listViewRepositorio.Location = new System.Drawing.Point(587, 5);
            this.listViewRepositorio.Margin = new System.Windows.Forms.Padding(4);
            this.listViewRepositorio.Name = "listViewRepositorio";
            this.listViewRepositorio.OwnerDraw = true;
            this.listViewRepositorio.ShowItemToolTips = true;
            this.listViewRepositorio.Size = new System.Drawing.Size(421, 315);
            this.listViewRepositorio.TabIndex = 71;
            this.listViewRepositorio.UseCompatibleStateImageBehavior = false;
            this.listViewRepositorio.View = System.Windows.Forms.View.Details;
            this.listViewRepositorio.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewRepositorio_DrawColumnHeader);
            this.listViewRepositorio.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewRepositorio_DrawSubItem);
            this.listViewRepositorio.SelectedIndexChanged += new System.EventHandler(this.listViewRepositorio_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Formats";
            this.columnHeader1.Width = 234;
            // 
            // lblBorrarFormatoC
            // 
            this.lblBorrarFormatoC.AutoSize = true;
            this.lblBorrarFormatoC.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblBorrarFormatoC.Location = new System.Drawing.Point(72, 341);
            this.lblBorrarFormatoC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBorrarFormatoC.Name = "lblBorrarFormatoC";
            this.lblBorrarFormatoC.Size = new System.Drawing.Size(160, 23);
            this.lblBorrarFormatoC.TabIndex = 69;
            this.lblBorrarFormatoC.Text = "Borrar formato C";
            // 
            // picPasarFormato
            // 
            this.picPasarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.avanzar1;
            this.picPasarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPasarFormato.Location = new System.Drawing.Point(468, 5);
            this.picPasarFormato.Margin = new System.Windows.Forms.Padding(4);
            this.picPasarFormato.Name = "picPasarFormato";
            this.picPasarFormato.Size = new System.Drawing.Size(84, 63);
            this.picPasarFormato.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPasarFormato.TabIndex = 64;
            this.picPasarFormato.TabStop = false;
            this.picPasarFormato.Tag = "true";
            this.picPasarFormato.Click += new System.EventHandler(this.picPasarFormato_Click);
            // 
            // picBorrarFormatoC
            // 
            this.picBorrarFormatoC.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picBorrarFormatoC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormatoC.Location = new System.Drawing.Point(13, 329);
            this.picBorrarFormatoC.Margin = new System.Windows.Forms.Padding(4);
            this.picBorrarFormatoC.Name = "picBorrarFormatoC";
            this.picBorrarFormatoC.Size = new System.Drawing.Size(51, 42);
            this.picBorrarFormatoC.TabIndex = 67;
            this.picBorrarFormatoC.TabStop = false;
            this.picBorrarFormatoC.Click += new System.EventHandler(this.picBorrarFormatoC_Click);
            // 
            // listViewC
            // 
            this.listViewC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Formats});
            this.listViewC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.listViewC.FullRowSelect = true;
            this.listViewC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewC.HideSelection = false;
            this.listViewC.Location = new System.Drawing.Point(13, 5);
            this.listViewC.Margin = new System.Windows.Forms.Padding(4);
            this.listViewC.Name = "listViewC";
            this.listViewC.OwnerDraw = true;
            this.listViewC.ShowItemToolTips = true;
            this.listViewC.Size = new System.Drawing.Size(421, 315);
            this.listViewC.TabIndex = 65;
            this.listViewC.UseCompatibleStateImageBehavior = false;
            this.listViewC.View = System.Windows.Forms.View.Details;
            this.listViewC.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewC_DrawColumnHeader);
            this.listViewC.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewC_DrawSubItem);
            this.listViewC.SelectedIndexChanged += new System.EventHandler(this.listViewC_SelectedIndexChanged);
            // 
            // Formats
            // 
            this.Formats.Text = "Formats";
            this.Formats.Width = 234;
            // 
            // lblRutaC
            // 
            this.lblRutaC.AutoSize = true;
            this.lblRutaC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRutaC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRutaC.Location = new System.Drawing.Point(27, 170);
            this.lblRutaC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRutaC.Name = "lblRutaC";
            this.lblRutaC.Size = new System.Drawing.Size(51, 19);
            this.lblRutaC.TabIndex = 2;
            this.lblRutaC.Text = "ruta c";
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlAceptarCancelar.Controls.Add(this.picAccept);
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 630);
            this.pnlAceptarCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(1043, 75);
            this.pnlAceptarCancelar.TabIndex = 1;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(969, 11);
            this.picAccept.Margin = new System.Windows.Forms.Padding(4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(60, 55);
            this.picAccept.TabIndex = 41;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(889, 11);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnl1oVariosFormatos
            // 
            this.pnl1oVariosFormatos.Controls.Add(this.lblAltura);
            this.pnl1oVariosFormatos.Controls.Add(this.cmbAltura);
            this.pnl1oVariosFormatos.Controls.Add(this.picMuestra);
            this.pnl1oVariosFormatos.Controls.Add(this.lblDiferentsFormats);
            this.pnl1oVariosFormatos.Controls.Add(this.lblGrupo);
            this.pnl1oVariosFormatos.Controls.Add(this.lblCurrentFormat);
            this.pnl1oVariosFormatos.Controls.Add(this.cmbGrupo);
            this.pnl1oVariosFormatos.Controls.Add(this.picCurrentFormat);
            this.pnl1oVariosFormatos.Controls.Add(this.picDiferentsFormats);
            this.pnl1oVariosFormatos.Location = new System.Drawing.Point(17, 4);
            this.pnl1oVariosFormatos.Margin = new System.Windows.Forms.Padding(4);
            this.pnl1oVariosFormatos.Name = "pnl1oVariosFormatos";
            this.pnl1oVariosFormatos.Size = new System.Drawing.Size(1012, 162);
            this.pnl1oVariosFormatos.TabIndex = 2;
            // 
            // lblAltura
            // 
            this.lblAltura.AutoSize = true;
            this.lblAltura.Font = new System.Drawing.Font("Arial", 12F);
            this.lblAltura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblAltura.Location = new System.Drawing.Point(582, 24);
            this.lblAltura.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAltura.Name = "lblAltura";
            this.lblAltura.Size = new System.Drawing.Size(65, 23);
            this.lblAltura.TabIndex = 88;
            this.lblAltura.Text = "Height";
            // 
            // cmbAltura
            // 
            this.cmbAltura.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbAltura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAltura.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAltura.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbAltura.FormattingEnabled = true;
            this.cmbAltura.Location = new System.Drawing.Point(789, 23);
            this.cmbAltura.Margin = new System.Windows.Forms.Padding(4);
            this.cmbAltura.Name = "cmbAltura";
            this.cmbAltura.Size = new System.Drawing.Size(159, 31);
            this.cmbAltura.TabIndex = 87;
            this.cmbAltura.SelectedIndexChanged += new System.EventHandler(this.cmbAltura_SelectedIndexChanged);
            // 
            // picMuestra
            // 
            this.picMuestra.Location = new System.Drawing.Point(429, 17);
            this.picMuestra.Margin = new System.Windows.Forms.Padding(4);
            this.picMuestra.Name = "picMuestra";
            this.picMuestra.Size = new System.Drawing.Size(148, 141);
            this.picMuestra.TabIndex = 81;
            this.picMuestra.TabStop = false;
            // 
            // lblDiferentsFormats
            // 
            this.lblDiferentsFormats.AutoSize = true;
            this.lblDiferentsFormats.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferentsFormats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDiferentsFormats.Location = new System.Drawing.Point(110, 76);
            this.lblDiferentsFormats.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiferentsFormats.Name = "lblDiferentsFormats";
            this.lblDiferentsFormats.Size = new System.Drawing.Size(222, 23);
            this.lblDiferentsFormats.TabIndex = 63;
            this.lblDiferentsFormats.Text = "Export diferents formats";
            // 
            // lblGrupo
            // 
            this.lblGrupo.AutoSize = true;
            this.lblGrupo.Font = new System.Drawing.Font("Arial", 12F);
            this.lblGrupo.Location = new System.Drawing.Point(584, 76);
            this.lblGrupo.Name = "lblGrupo";
            this.lblGrupo.Size = new System.Drawing.Size(166, 23);
            this.lblGrupo.TabIndex = 74;
            this.lblGrupo.Text = "Repository Group";
            // 
            // lblCurrentFormat
            // 
            this.lblCurrentFormat.AutoSize = true;
            this.lblCurrentFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCurrentFormat.Location = new System.Drawing.Point(110, 24);
            this.lblCurrentFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentFormat.Name = "lblCurrentFormat";
            this.lblCurrentFormat.Size = new System.Drawing.Size(197, 23);
            this.lblCurrentFormat.TabIndex = 62;
            this.lblCurrentFormat.Text = "Export current format";
            // 
            // cmbGrupo
            // 
            this.cmbGrupo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbGrupo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGrupo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbGrupo.FormattingEnabled = true;
            this.cmbGrupo.Location = new System.Drawing.Point(789, 72);
            this.cmbGrupo.Margin = new System.Windows.Forms.Padding(4);
            this.cmbGrupo.Name = "cmbGrupo";
            this.cmbGrupo.Size = new System.Drawing.Size(218, 31);
            this.cmbGrupo.TabIndex = 73;
            this.cmbGrupo.SelectedIndexChanged += new System.EventHandler(this.cmbGrupo_SelectedIndexChanged);
            // 
            // picCurrentFormat
            // 
            this.picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picCurrentFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCurrentFormat.Location = new System.Drawing.Point(22, 17);
            this.picCurrentFormat.Margin = new System.Windows.Forms.Padding(4);
            this.picCurrentFormat.Name = "picCurrentFormat";
            this.picCurrentFormat.Size = new System.Drawing.Size(80, 37);
            this.picCurrentFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCurrentFormat.TabIndex = 61;
            this.picCurrentFormat.TabStop = false;
            this.picCurrentFormat.Tag = "true";
            this.picCurrentFormat.Click += new System.EventHandler(this.picCurrentFormat_Click);
            // 
            // picDiferentsFormats
            // 
            this.picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picDiferentsFormats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDiferentsFormats.Location = new System.Drawing.Point(22, 68);
            this.picDiferentsFormats.Margin = new System.Windows.Forms.Padding(4);
            this.picDiferentsFormats.Name = "picDiferentsFormats";
            this.picDiferentsFormats.Size = new System.Drawing.Size(80, 37);
            this.picDiferentsFormats.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDiferentsFormats.TabIndex = 60;
            this.picDiferentsFormats.TabStop = false;
            this.picDiferentsFormats.Tag = "true";
            this.picDiferentsFormats.Click += new System.EventHandler(this.picDiferentsFormats_Click);
            // 
            // lblMensajes
            // 
            this.lblMensajes.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMensajes.Location = new System.Drawing.Point(16, 577);
            this.lblMensajes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMensajes.Name = "lblMensajes";
            this.lblMensajes.Size = new System.Drawing.Size(883, 25);
            this.lblMensajes.TabIndex = 64;
            this.lblMensajes.Text = "Mensajes de copia o borrado";
            this.lblMensajes.Visible = false;
            this.lblMensajes.TextChanged += new System.EventHandler(this.lblNombreDeFormato_TextChanged);
            // 
            // lblDestinationFolder
            // 
            this.lblDestinationFolder.AutoSize = true;
            this.lblDestinationFolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestinationFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblDestinationFolder.Location = new System.Drawing.Point(601, 169);
            this.lblDestinationFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDestinationFolder.Name = "lblDestinationFolder";
            this.lblDestinationFolder.Size = new System.Drawing.Size(91, 19);
            this.lblDestinationFolder.TabIndex = 75;
            this.lblDestinationFolder.Text = "Repositorio";
            this.lblDestinationFolder.Visible = false;
            // 
            // txtCarpeta
            // 
            this.txtCarpeta.Enabled = false;
            this.txtCarpeta.Location = new System.Drawing.Point(754, 167);
            this.txtCarpeta.Margin = new System.Windows.Forms.Padding(4);
            this.txtCarpeta.Name = "txtCarpeta";
            this.txtCarpeta.Size = new System.Drawing.Size(270, 22);
            this.txtCarpeta.TabIndex = 76;
            this.txtCarpeta.Text = "Destination Folder";
            // 
            // BarraDeProgreso
            // 
            this.BarraDeProgreso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.BarraDeProgreso.Location = new System.Drawing.Point(16, 606);
            this.BarraDeProgreso.Margin = new System.Windows.Forms.Padding(4);
            this.BarraDeProgreso.Name = "BarraDeProgreso";
            this.BarraDeProgreso.Size = new System.Drawing.Size(1013, 28);
            this.BarraDeProgreso.TabIndex = 41;
            this.BarraDeProgreso.Visible = false;
            // 
            // frmExportarFormatosARepositorio_ConEncriptacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(1043, 705);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Controls.Add(this.pnl1oVariosFormatos);
            this.Controls.Add(this.pnlFormatos);
            this.Controls.Add(this.BarraDeProgreso);
            this.Controls.Add(this.lblRutaC);
            this.Controls.Add(this.lblMensajes);
            this.Controls.Add(this.txtCarpeta);
            this.Controls.Add(this.lblDestinationFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1061, 752);
            this.MinimumSize = new System.Drawing.Size(1061, 752);
            this.Name = "frmExportarFormatosARepositorio_ConEncriptacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmExportarFormatosARepositorio_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExportarFormatosARepositorio_KeyDown);
            this.pnlFormatos.ResumeLayout(false);
            this.pnlFormatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).EndInit();
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnl1oVariosFormatos.ResumeLayout(false);
            this.pnl1oVariosFormatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiferentsFormats)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }


}
