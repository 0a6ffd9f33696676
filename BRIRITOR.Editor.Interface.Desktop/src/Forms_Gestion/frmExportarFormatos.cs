/*
 * Lets the user copy label formats from the local C:\BRIRITOR folders to a chosen USB drive, and
 * delete formats on either side, with a separate export path for each printer type. The
 * constructor lists the connected drives and local formats and starts in current-format mode. The
 * two switch pictures flip their "on"/"off" Tags as mirrors of each other, and that state decides
 * whether picAccept exports only pCurrentFormat or the lists and picPasarFormato export the
 * selection. HR, Aplink and multihead exports hand the copying to ctrlPrincipal methods. The TJX
 * path builds each job itself: it fills a temporary folder (mydocpath) with format.ini,
 * abstract.txt, fonts and image bitmaps, copies that folder to root\jobs\NNN on the drive, and
 * then writes UPDATE.TXT and FormatsIndexTJX.ini to the drive root. Because mydocpath is shared,
 * is wiped for each format and is filled step by step, its helpers must run in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Xml;

using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Canvas;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Persistance.TJXFormatC;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.TJX.Control;

using Neodynamic.WinControls.BarcodeProfessional;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion {
    /// <summary>
    /// Formulario para exportar formatos a la memoria USB
    /// </summary>
    public partial class frmExportarFormatos : Form {

        /// <summary>
        /// Errors caught in this form are logged here, each one prefixed with the declaring type's
        /// full name and the method name and followed by the exception text.
        /// </summary>
        private readonly static log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        #region Fields (6) 
        /// <summary>
        /// Main editor controller. All translations and machine data come from it, and so do the
        /// HR, Aplink, modular and delete operations on disk.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Drive path of the USB unit picked in cmbUnidadesUSB, refreshed whenever the selection
        /// changes. It is the base for HR, Aplink and modular copies, for USB deletes and for the
        /// shared fonts folder. The TJX job tree uses cmbUnidadesUSB.Text directly.
        /// </summary>
        private string rutaUSB;
        /// <summary>
        /// Set to true as soon as picPasarFormato_Click starts an export, and set to false when the
        /// user cancels. Nothing in this form reads it afterwards.
        /// </summary>
        public bool pSalirYGuardar;
        /// <summary>
        /// Name of the format open in the editor, shown in the window title. The TJX export appends
        /// ".ubf" to it in place when the extension is missing, so its value can change during an
        /// export.
        /// </summary>
        public string pCurrentFormat;
        /// <summary>
        /// Outcome of the last export. picAccept_Click and picPasarFormato_Click read it to choose
        /// between the success message and the error message.
        /// </summary>
        public bool pexportarCorrecto;
        /// <summary>
        /// Names of the formats chosen for the current export. Each export branch clears and
        /// refills it before copying.
        /// </summary>
        public List<String> lista = new List<String>();
        /// <summary>
        /// Drives returned by ctrl.getUSBConectados. When the list comes back empty, the
        /// constructor clears verVentana so that the form closes itself once it is shown.
        /// </summary>
        public List<String> listaUSB = new List<String>();
        /// <summary>
        /// Cleared by the constructor when no USB drive is connected. frmExportarFormatos_Shown
        /// closes the form when this is false.
        /// </summary>
        public bool verVentana = true;
        /// <summary>
        /// Temporary TJX working folder computed by llenarmydocpath. It is deleted and recreated
        /// before each TJX format. format.ini, abstract.txt, format.png, the images folder and the
        /// Fonts folder are produced here before copiarFicherosTJX moves them to the drive.
        /// </summary>
        public string mydocpath = string.Empty;
        /// <summary>
        /// Horizontal resolution read from the format's .ubc by
        /// cargarResolucionHorizontalParaFormato. CrearFicheroformatIniYAbstract writes it into the
        /// dpi line when the machine's own horizontal resolution is 0. It keeps its previous value
        /// when the XML node is missing.
        /// </summary>
        public int resolucionHorizontalFormato;
        /// <summary>
        /// Passed to ctrl.copiarUnFormatoMaquinaModular by both modular export paths.
        /// </summary>
        public bool guardarFormatosConfiguracion;

        #endregion Fields 


        #region Constructors (1)

        /// <summary>
        /// Constructor de la Clase
        /// </summary>
        /// <param name="ctrl">Control Principal</param>
        /// <param name="currentFormat">Formato actual</param>
        /// <param name="guardarFormatosConfiguracion">Guardar los formatos de configuración</param>
        public frmExportarFormatos(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string currentFormat, bool guardarFormatosConfiguracion) {
            // Must run first, because every line below touches controls that the designer code
            // creates.
            InitializeComponent();

            // Lets the form receive keys before the focused child control does, so
            // frmExportarFormatos_KeyDown treats Escape as cancel from anywhere in the window.
            KeyPreview = true;
            this.ctrl = ctrl;
            // Must be set before ConfigurarIdiomas, which puts this name in the window title.
            this.pCurrentFormat = currentFormat;
            BarraDeProgreso.Value = 0;

            ConfigurarIdiomas();

            this.BringToFront();

            // Loads the drives and both format lists, and leaves the form in current-format mode.
            // It returns early, without loading the lists, when no USB drive is found.
            InicializarObjetos();

            // The window is not closed here. The flag is read later by frmExportarFormatos_Shown,
            // which closes the window after it has been displayed.
            if (listaUSB == null || listaUSB.Count == 0) {
                verVentana = false;
            }

            // Ocultar el Cambio de formato actual
            if (this.ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0) {
                // When the editor's object collection is empty, the form is forced into
                // different-formats mode. The Tags, pictures and panel state are set to what
                // picCurrentFormat_Click produces for "off". Both switches and their labels are
                // hidden, so the user cannot change the mode back.
                picDiferentsFormats.Tag = "on";
                picCurrentFormat.Tag = "off";
                picAccept.Visible = false;
                picPasarFormato.Visible = true;
                pnlFormatos.Enabled = true;
                picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                picCurrentFormat.Visible = false;
                lblCurrentFormat.Visible = false;
                picDiferentsFormats.Visible = false;
                lblDiferentsFormats.Visible = false;
            }

        }
        /// <summary>
        /// Sets the title to the translated caption followed by pCurrentFormat in brackets. It also
        /// translates the switch, delete and serialization labels; both delete labels use the same
        /// text key.
        /// </summary>
        private void ConfigurarIdiomas() {
            this.Text = ctrl.Traductor("Frm_Export_Title_Form_Export") + " [" + pCurrentFormat + " ]";
            lblCurrentFormat.Text = ctrl.Traductor("Frm_Export_Current_Format");
            lblDiferentsFormats.Text = ctrl.Traductor("Frm_Export_Diferents_Format");
            lblBorrarFormatoC.Text = ctrl.Traductor("Frm_Export_Delete_Format");
            lblBorrarFormatoUSB.Text = ctrl.Traductor("Frm_Export_Delete_Format");
            chSerializacion.Text = ctrl.Traductor("frmFicheroSerializacion");
            lblRutaArchivoSerializacionsms.Text = ctrl.Traductor("Frm_Send_Message_Attachment");
        }
        #endregion Constructors 

        #region Metodos
        /// <summary>
        /// Metodo para cargar la informacion de los objetos de la ventana
        /// </summary>        
        public void InicializarObjetos() {
            // Sets the caption of the local-folder label before the drive check, so the caption is
            // set even when the method returns early.
            lblRutaC.Text = ctrl.Traductor("Frm_Export_Carpeta_Local");

            listaUSB = ctrl.getUSBConectados();
            //Cargar las unidades USB conectadas.
            if (listaUSB.Count == 0) {
                // With no drive connected, the user sees a message and the method returns before
                // the combo and both format lists are loaded. The form stays empty until
                // frmExportarFormatos_Shown closes it.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Main_Export_to_USB"), ctrl.Traductor("Frm_Import_Error_USB_Connect"), MensajeIconoMostrar.Info, true);
                frm.ShowDialog();
                return;
            } else if (listaUSB.Count > 0) {
                // Each drive string becomes one combo entry, in the order getUSBConectados
                // returned them.
                for (int i = 0; i < listaUSB.Count; i++) {
                    cmbUnidadesUSB.Items.Add(listaUSB[i].ToString());
                }
                // Setting SelectedIndex raises SelectedIndexChanged, so
                // cmbUnidadesUSB_SelectedIndexChanged already loads the USB list at this point.
                // CargarArbolUSB below loads it a second time.
                cmbUnidadesUSB.SelectedIndex = 0;
                cmbUnidadesUSB.Update();
                cmbUnidadesUSB.Enabled = true;
                // rutaUSB follows the first drive, which is the one the combo now shows.
                rutaUSB = cmbUnidadesUSB.SelectedItem.ToString();
            }
            CargarArbolC();
            CargarArbolUSB();
            // Forcing the Tag to "off" and then calling the click handler switches the form into
            // current-format mode: picAccept is visible, pnlFormatos is disabled and
            // picPasarFormato is hidden. This is the default state unless the constructor's
            // empty-canvas block overrides it afterwards.
            picCurrentFormat.Tag = "off";
            picCurrentFormat_Click(null, null);
            // The delete buttons stay hidden until an item is selected in one of the two lists.
            verBorrados(false);
        }
        /// <summary>
        /// Metodo para indicar si ver las imagenes borrados
        /// </summary>
        /// <param name="ver">ver/noVer</param>
        private void verBorrados(bool ver) {
            // Shows or hides both delete buttons and both of their labels together.
            picBorrarFormatoC.Visible = ver;
            picBorrarFormatoUSB.Visible = ver;
            lblBorrarFormatoC.Visible = ver;
            lblBorrarFormatoUSB.Visible = ver;
        }
        /// <summary>
        /// Metodo para indicar si ver la imagen de borrado de la unidad USB
        /// </summary>
        /// <param name="ver">ver/noVer</param>
        private void VerBorradoUSB(bool ver) {
            // Shows the USB-side delete controls and hides the C-side ones, so only the side of
            // the latest selection offers deletion. VerBorradoC is the mirror of this method.
            picBorrarFormatoC.Visible = !ver;
            picBorrarFormatoUSB.Visible = ver;
            lblBorrarFormatoC.Visible = !ver;
            lblBorrarFormatoUSB.Visible = ver;
        }
        /// <summary>
        /// Metodo para indicar si ver la imagen de borrado de la unidad C
        /// </summary>
        /// <param name="ver">ver/noVer</param>
        private void VerBorradoC(bool ver) {
            picBorrarFormatoC.Visible = ver;
            picBorrarFormatoUSB.Visible = !ver;
            lblBorrarFormatoC.Visible = ver;
            lblBorrarFormatoUSB.Visible = !ver;
        }
        /// <summary>
        /// Metodo que recorre los Formatos de la unidad C y los muestra en la pantalla del sistema
        /// </summary>
        private void CargarArbolC() {
            // Clears the list first so that repeated calls do not duplicate entries.
            listViewC.Items.Clear();
            // The names come from ctrl.DevolverTodosLosFormatosPorTipo, with a type key that
            // matches the machine's printer type, and only when C:\BRIRITOR\FORMAT exists. For any
            // other printer type the list stays empty.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR) {
                if (Directory.Exists("C:\\BRIRITOR\\FORMAT")) {
                    DirectoryInfo currentDir = new DirectoryInfo("C:\\BRIRITOR\\FORMAT");
                    List<String> listaFormatosHR = ctrl.DevolverTodosLosFormatosPorTipo("HR");

                    for (int i = 0; i < listaFormatosHR.Count; i++) {
                        listViewC.Items.Add(listaFormatosHR[i].ToString());
                    }
                }
            } else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink) {
                if (Directory.Exists("C:\\BRIRITOR\\FORMAT")) {
                    DirectoryInfo currentDir = new DirectoryInfo("C:\\BRIRITOR\\FORMAT");
                    // Same as the HR branch, but with the APLINK type key.
                    List<String> listaFormatosAplink = ctrl.DevolverTodosLosFormatosPorTipo("APLINK");

                    for (int i = 0; i < listaFormatosAplink.Count; i++) {
                        listViewC.Items.Add(listaFormatosAplink[i].ToString());
                    }
                }
            } else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX) {
                if (Directory.Exists("C:\\BRIRITOR\\FORMAT")) {
                    DirectoryInfo currentDir = new DirectoryInfo("C:\\BRIRITOR\\FORMAT");
                    // Same again, with the TJX type key.
                    List<String> listaFormatosTJX = ctrl.DevolverTodosLosFormatosPorTipo("TJX");

                    for (int i = 0; i < listaFormatosTJX.Count; i++) {
                        listViewC.Items.Add(listaFormatosTJX[i].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Metodo que recorre los Formatos de la unidad USB y los muestra en la pantalla del sistema
        /// </summary>
        private void CargarArbolUSB() {
            // Lists only the top-level files of the FORMAT folder on the selected drive.
            // Subfolders are ignored, and a drive without that folder gives an empty list.
            listViewUSB.Items.Clear();
            // rutaUSB is refreshed here too, so it always matches the combo when this method runs.
            rutaUSB = cmbUnidadesUSB.SelectedItem.ToString();
            if (Directory.Exists(Path.Combine(rutaUSB, "FORMAT"))) {
                DirectoryInfo currentDir = new DirectoryInfo(Path.Combine(rutaUSB, "FORMAT"));
                FileInfo[] fi;
                fi = currentDir.GetFiles();
                for (int i = 0; i < fi.Length; i++) {
                    // Each entry's text is FileInfo.ToString() of the enumerated file.
                    listViewUSB.Items.Add(fi[i].ToString());
                }
            }
        }
        #endregion Metodos

        #region Eventos

        /// <summary>
        /// Evento para activar el export de formatos distintos, siempre y cuando no sea una impresora multihead.
        /// Caso contrario mostrara un mensaje advirtiendo al usuario.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picDiferentsFormats_Click(object sender, EventArgs e) {
            // For a machine whose upper-cased name equals MULTIHEAD PRINTER, the mode does not
            // change and an information message is shown instead.
            if (!ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MULTIHEAD PRINTER") &&
                !ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MULTIHEAD (X Serie)"))
            {
                // The two switches mirror each other. If different-formats is "on", clicking it
                // returns to current-format mode: the list panel is disabled and picAccept is
                // shown. If it is "off", clicking enables the lists and picPasarFormato. A Tag
                // with any other text changes nothing here, but CambiarSize still runs.
                if (picDiferentsFormats.Tag.Equals("on")) {
                    picDiferentsFormats.Tag = "off";
                    picCurrentFormat.Tag = "on";
                    pnlFormatos.Enabled = false;
                    picAccept.Visible = true;
                    picPasarFormato.Visible = false;
                    picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                } else if (picDiferentsFormats.Tag.Equals("off")) {
                    picDiferentsFormats.Tag = "on";
                    picCurrentFormat.Tag = "off";
                    picAccept.Visible = false;
                    picPasarFormato.Visible = true;
                    pnlFormatos.Enabled = true;
                    picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                    picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                }
                // CambiarSize applies pnlFormatos.Enabled again from picCurrentFormat.Tag, so both
                // Tags must already be in their new state when it runs.
                CambiarSize();
            } else {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sms_Export_Formats_Multihead_Not_Available"), MensajeIconoMostrar.Info, true);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Hacer visible el boton y la imagen del export formatos actuales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCurrentFormat_Click(object sender, EventArgs e) {
            // The same toggle seen from the other switch. "on" means only pCurrentFormat is
            // exported, through picAccept. "off" hands control to the lists and picPasarFormato.
            // InicializarObjetos also calls this handler, with null arguments.
            if (picCurrentFormat.Tag.Equals("on")) {
                picCurrentFormat.Tag = "off";
                picDiferentsFormats.Tag = "on";
                picAccept.Visible = false;
                picPasarFormato.Visible = true;
                pnlFormatos.Enabled = true;
                picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            } else if (picCurrentFormat.Tag.Equals("off")) {
                picCurrentFormat.Tag = "on";
                picDiferentsFormats.Tag = "off";
                pnlFormatos.Enabled = false;
                picAccept.Visible = true;
                picPasarFormato.Visible = false;
                picCurrentFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picDiferentsFormats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
            CambiarSize();
        }
        /// <summary>
        /// Keeps the window at a fixed 800x600 in both modes; only current-format mode recenters it
        /// on its parent. The panel's enabled state follows picCurrentFormat.Tag and overrides
        /// whatever the click handlers set just before.
        /// </summary>
        private void CambiarSize() {
            Point posicion = this.Location;
            if (picCurrentFormat.Tag.Equals("on")) {
                this.Size = new Size(800, 600);
                this.CenterToParent();
                pnlFormatos.Enabled = false;
            } else {
                this.Size = new Size(800, 600);
                pnlFormatos.Enabled = true;
            }
        }
        /// <summary>
        /// Activa las imagenes para el borrado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewC_SelectedIndexChanged(object sender, EventArgs e) {
            // Any selection change in the local list, including a deselection, shows the C-side
            // delete button and hides the USB one.
            VerBorradoC(true);
        }
        /// <summary>
        /// Activa las imagenes para el borrado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewUSB_SelectedIndexChanged(object sender, EventArgs e) {
            // Any selection change in the USB list shows the USB-side delete button and hides the
            // C-side one.
            VerBorradoUSB(true);
        }
        /// <summary>
        /// Evento de Boton: Copiar formatos de la ubicación C a Pendrive
        /// </summary>
        private void picPasarFormato_Click(object sender, EventArgs e) {
            //El Tiling dentro del Modular se exporta aparte.
            if (ctrl.machine.PMAQUINA.NAME.Contains("MULTIHEAD")) {
                // Machines whose name contains MULTIHEAD (a case-sensitive check here) go only
                // through picPasarFormatoModular_Click. A success message appears if that call set
                // pexportarCorrecto, and the form always closes.
                picPasarFormatoModular_Click(sender, e);
                if (pexportarCorrecto) {
                    frmMensajeUnicoOk hm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"), MensajeIconoMostrar.Info, true);
                    hm.ShowDialog();
                }
                this.Close();
                return;
            }

            try {
                // The root folder of the TJX job tree on the drive; for example, drive E:\ gives
                // E:\root. strArr holds the files directly in the drive root. It is read before
                // anything is deleted and later tells whether FormatsIndexTJX.ini was already
                // there.
                string rutaAExportar = Path.Combine(cmbUnidadesUSB.Text.ToString(), "root");
                string[] strArr = Directory.GetFiles(Directory.GetDirectoryRoot(rutaAExportar));
                // Set before any branch runs, so the flag is true even if the copy then fails.
                pSalirYGuardar = true;

                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR) {
                    // HR selection rule. In current-format mode pCurrentFormat is exported.
                    // Otherwise the selected items are exported, and with nothing selected it
                    // falls back to pCurrentFormat. esProdOFF is true exactly when pCurrentFormat
                    // is the format sent.
                    lista.Clear();
                    bool esProdOFF = false;
                    if (picCurrentFormat.Tag.Equals("on")) {
                        esProdOFF = true;
                        lista.Add(pCurrentFormat);
                    } else if (listViewC.SelectedItems.Count > 0) {
                        for (int i = 0; i < listViewC.SelectedItems.Count; i++) {
                            lista.Add(listViewC.SelectedItems[i].Text);
                        }
                    } else {
                        esProdOFF = true;
                        lista.Add(pCurrentFormat);
                    }
                    BarraDeProgreso.Visible = true;
                    // The whole form is disabled while the copy runs. The progress bar and message
                    // label are passed by ref so the copy method can update them.
                    this.Enabled = false;
                    lblMensajes.Visible = true;
                    string maquina = string.Empty;
                    string machineName = ctrl.machine.PMAQUINA.NAME;
                    // The copy result is a string compared with ERROR, ignoring case; any other
                    // text counts as success. On error the form is enabled again and the method
                    // returns without closing, so the user can try again.
                    if (ctrl.copiarUnFormatoHR("C:\\BRIRITOR\\", rutaUSB, lista, ref BarraDeProgreso, ref lblMensajes, esProdOFF).ToUpper().Equals("ERROR")) {
                        pexportarCorrecto = false;
                        this.Enabled = true;
                        return;
                    } else {
                        pexportarCorrecto = true;
                    }
                } else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink) {
                    // Aplink uses the same selection rule as HR, including the fallback to
                    // pCurrentFormat.
                    lista.Clear();
                    bool esProdOFF = false;
                    if (picCurrentFormat.Tag.Equals("on")) {
                        esProdOFF = true;
                        lista.Add(pCurrentFormat);
                    } else if (listViewC.SelectedItems.Count > 0) {
                        for (int i = 0; i < listViewC.SelectedItems.Count; i++) {
                            lista.Add(listViewC.SelectedItems[i].Text);
                        }
                    } else {
                        esProdOFF = true;
                        lista.Add(pCurrentFormat);
                    }
                    BarraDeProgreso.Visible = true;
                    this.Enabled = false;
                    lblMensajes.Visible = true;
                    string maquina = string.Empty;
                    string machineName = ctrl.machine.PMAQUINA.NAME;
                    
                    bool isTIIformat = false;
                    // Only when ctrl.getMaquinaNuevaV2() is true is the user asked the yes/no
                    // question. A yes sets isTIIformat, which is passed to both non-modal copy
                    // calls.
                    if (ctrl.getMaquinaNuevaV2()) {
                        frmMensajePreguntaSioNo frmsn = new frmMensajePreguntaSioNo(
                       ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Format_LCX_Settings"), false, null, "", false);
                        frmsn.ShowDialog();
                        if (frmsn.RespuestaAfirmativa)
                            isTIIformat = true;
                    }

                    // For modal printers, each chosen format expands into one name per entry of
                    // modalsPrinters: the file name without extension, then "_", the printer id
                    // and ".ubf". For example, LABEL.ubf with ids 1 and 2 gives LABEL_1.ubf and
                    // LABEL_2.ubf. The original names in lista are passed alongside.
                    if (ctrl.machine.IsModalPrinter) {
                        List<string> listFormatosModal = new List<string>();
                        for (int i = 0; i < lista.Count; i++) {
                            for (int l = 0; l < ctrl.machine.modalsPrinters.Count; l++) {
                                var formatoModular = Path.GetFileNameWithoutExtension(lista[i].ToString());
                                formatoModular = formatoModular + "_" + ctrl.machine.modalsPrinters[l].id + ".ubf";
                                listFormatosModal.Add(formatoModular);
                            }
                        }
                        // The result of the modal copy is not checked; execution goes on to set
                        // pexportarCorrecto to true.
                        ctrl.copiarUnFormatoMaquinaModular("C:\\BRIRITOR\\", rutaUSB, listFormatosModal, ref BarraDeProgreso, ref lblMensajes, lista, guardarFormatosConfiguracion);
                    } else if (!ctrl.getMaquinaNuevaV2()) {
                        // Non-V2 and V2 machines call the same copy method and differ only in the
                        // model string passed in. An ERROR result enables the form again and
                        // returns without closing.
                        if (ctrl.copiarUnFormato(this.CreateGraphics(), "C:\\BRIRITOR\\",
                            rutaUSB, lista, ref BarraDeProgreso, ref lblMensajes, esProdOFF, "MRX 735", isTIIformat).ToUpper().Equals("ERROR")) {
                            pexportarCorrecto = false;
                            this.Enabled = true;
                            return;
                        }
                    } else {

                        if (ctrl.copiarUnFormato(this.CreateGraphics(), "C:\\BRIRITOR\\",
                            rutaUSB, lista, ref BarraDeProgreso, ref lblMensajes, esProdOFF, "MRX72", isTIIformat).ToUpper().Equals("ERROR")) {
                            pexportarCorrecto = false;
                            this.Enabled = true;
                            return;
                        }
                    }
                    pexportarCorrecto = true;
                } else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX) {
                    // The TJX export rebuilds the job tree from scratch. An existing root folder
                    // is deleted recursively, and in that case FormatsIndexTJX.ini in the drive
                    // root is deleted too. Then root is created empty.
                    rutaAExportar = Path.Combine(cmbUnidadesUSB.Text.ToString(), "root");
                    var indexFormatsTJX = Path.Combine(cmbUnidadesUSB.Text.ToString(), "FormatsIndexTJX.ini");
                    if (Directory.Exists(rutaAExportar)) {
                        Directory.Delete(rutaAExportar, true);
                        if (File.Exists(indexFormatsTJX)) {
                            File.Delete(indexFormatsTJX);
                        }
                    }

                    Directory.CreateDirectory(rutaAExportar);
                    // exists comes from strArr, which was read before the deletion above. It is
                    // true when the index file was on the drive at the start of the click, even if
                    // the file has just been removed. When exists is false the user must confirm;
                    // answering no leaves execute false, and the form closes with
                    // pexportarCorrecto false.
                    bool execute = true;
                    bool exists = false;
                    for (int i = 0; i < strArr.Length; i++) {
                        if (strArr[i].Equals(indexFormatsTJX) == true) {
                            exists = true;
                        }
                    }
                    if (!exists) {
                        frmMensajePreguntaSioNo forma = new frmMensajePreguntaSioNo(
                       ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Msg_Formats_TJX_Index_Imported"), false, null);
                        forma.ShowDialog();
                        execute = forma.RespuestaAfirmativa;
                    }

                    if (execute) {
                        BarraDeProgreso.Visible = true;
                        // The progress bar starts from zero for each TJX export.
                        BarraDeProgreso.Value = 0;
                        // mydocpath must be set before the loop, because the loop clears that
                        // folder for each format.
                        llenarmydocpath();
                        lista.Clear();


                        // TJX selection rule. Current-format mode sends pCurrentFormat, otherwise
                        // the selected items are sent, and every name gets ".ubf" appended when it
                        // is missing. Unlike HR and Aplink, there is no fallback when nothing is
                        // selected, so lista can stay empty.
                        if (picCurrentFormat.Tag.Equals("on")) {
                            if (pCurrentFormat.EndsWith(".ubf") == false) {
                                pCurrentFormat += ".ubf";
                            }
                            lista.Add(pCurrentFormat);
                        } else if (listViewC.SelectedItems.Count > 0) {
                            for (int i = 0; i < listViewC.SelectedItems.Count; i++) {
                                string prueba = listViewC.SelectedItems[i].Text;
                                if (prueba.EndsWith(".ubf") == false) {
                                    prueba += ".ubf";
                                }
                                lista.Add(prueba);
                            }
                        }

                        // updateTemp collects, without duplicates, the drive-relative paths of all
                        // copied files for UPDATE.TXT. dictionaryFormatsIndexTJX maps three-digit
                        // job numbers to format names.
                        var updateTemp = new List<string>();
                        List<string> tempFiles = new List<string>();
                        var dictionaryFormatsIndexTJX = new Dictionary<String, String>();
                        //comprobamos que existe el fichero FormatsIndexTJX.ini, si es asi, lo cargamos en el diccionario de diccionaryFormatsIndexTJX, para
                        //asi ir añadiendo el formato seleccionado por pantalla.
                        if (exists && System.IO.File.Exists(Path.Combine(cmbUnidadesUSB.Text.ToString(), "FormatsIndexTJX.ini"))) {
                            // Reads the old index one line at a time as key=value. Lines without
                            // "=" are skipped, and a repeated key keeps its last value. Only the
                            // first two parts of the split are used, so a name containing "=" is
                            // cut at that sign.
                            var fileName = Path.Combine(cmbUnidadesUSB.Text.ToString(), "FormatsIndexTJX.ini");
                            string linea = String.Empty;
                            System.IO.StreamReader file = new System.IO.StreamReader(fileName);
                            while ((linea = file.ReadLine()) != null) {
                                String[] subArray = linea.Split('=');
                                if (subArray.Length > 1) {
                                    String number = subArray[0];
                                    String nameFormat = subArray[1];

                                    if (!dictionaryFormatsIndexTJX.ContainsKey(number)) {
                                        dictionaryFormatsIndexTJX.Add(number, nameFormat);
                                    } else {
                                        dictionaryFormatsIndexTJX[number] = nameFormat;
                                    }
                                }
                            }
                            file.Close();
                        }


                        //Evalúa cada formato seleccionado para copiar los ficheros correspondientes en la memoria USB.
                        int porcenJobs = 100 / (lista.Count + 1);
                        // Collects each format whose export returned false or threw. The loop goes
                        // on with the next format, and a single message after the loop covers all
                        // failures.
                        var ErrorExport = new List<string>();
                        for (int i = 0; i < lista.Count; i++) {
                            try {
                                // Shows the format being processed; the message label's
                                // TextChanged handler pauses briefly on each change.
                                lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_format") + " : " + lista[i].ToString();
                                //Elimina los ficheros temporales en el caso de que existan antes de realizar la copia
                                if (Directory.Exists(mydocpath)) {
                                    // mydocpath is emptied before each format, so the previous
                                    // job's top-level files are not copied into this job's folder.
                                    // If the delete fails, the error is ignored and the old files
                                    // stay.
                                    try {
                                        Directory.Delete(mydocpath, true);
                                        Directory.CreateDirectory(mydocpath);
                                    } catch {

                                    }
                                }

                                tempFiles = new List<string>();

                                //Obtiene el número del formato, para crear su carpeta correspondiente.
                                string numerosdelformato = (i + 1).ToString().PadLeft(3, '0');
                                // Job numbers are the 1-based position padded to three digits, so
                                // the first format is "001". If that number is already in the
                                // index, the first free number from 001 to 999 is used: with 001
                                // and 002 taken, the first format gets 003. If all 999 are taken,
                                // the format keeps the clashing number and the index is not
                                // changed.
                                if (!dictionaryFormatsIndexTJX.ContainsKey(numerosdelformato)) {
                                    dictionaryFormatsIndexTJX.Add(numerosdelformato, lista[i].ToString());
                                } else {
                                    for (int l = 1; l < 1000; l++) {
                                        if (!dictionaryFormatsIndexTJX.ContainsKey(l.ToString().PadLeft(3, '0'))) {
                                            numerosdelformato = l.ToString().PadLeft(3, '0');
                                            dictionaryFormatsIndexTJX.Add(numerosdelformato, lista[i].ToString());
                                            break;
                                        }
                                    }
                                }

                                // The job folder is the selected drive text followed by root\jobs\
                                // and the number, for example E:\root\jobs\003.
                                // ExportarUnFormatoAUSB fills mydocpath and can already write
                                // format.c, SymbolsTable.ini and images into that folder.
                                bool extraido = ExportarUnFormatoAUSB((cmbUnidadesUSB.SelectedItem.ToString()) + "root\\jobs\\" + numerosdelformato, lista[i].ToString());
                                if (extraido) {
                                    //copiar ficheros espeficicos para los Jobs de la máquina y nos retorna la lista de ficheros copiados             
                                    tempFiles = copiarFicherosTJX(numerosdelformato, rutaAExportar, lista[i].ToString());
                                    // After the copy, the top-level .bmp files in the job folder
                                    // are deleted one by one. A failed delete is logged and the
                                    // others continue; the images subfolder is not touched.
                                    String[] FilesTemp = Directory.GetFiles(Path.Combine(rutaAExportar, "jobs", numerosdelformato));

                                    for (int h = 0; h < FilesTemp.Length; h++) {
                                        if (FilesTemp[h].EndsWith(".bmp")) {
                                            try {
                                                File.Delete(FilesTemp[h]);
                                            } catch (Exception ex) {
                                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                            }
                                        }

                                    }
                                    //Rellena una lista con todos los ficheros copiados en la memoria USB.
                                    for (int r = 0; r < tempFiles.Count; r++) {
                                        // Each path is added only once, even when several jobs
                                        // report the same shared file, such as a font.
                                        try {
                                            if (updateTemp.Contains(tempFiles[r].ToString()) == false) {
                                                updateTemp.Add(tempFiles[r].ToString());
                                            }
                                        } catch {

                                        }
                                    }
                                }
                                // Each format adds 100 / (count + 1) in integer division, as long
                                // as the total stays below 100. Three formats add 25 each and
                                // reach 75. The bar is set to 100 only after the index files are
                                // written.
                                if (BarraDeProgreso.Value + porcenJobs < 100) {
                                    BarraDeProgreso.Value = BarraDeProgreso.Value + porcenJobs;
                                }

                                // A format counts as failed when ExportarUnFormatoAUSB returned
                                // false, even though its job number already went into the index.
                                if (!extraido) {
                                    ErrorExport.Add(lista[i].ToString());
                                }
                            } catch (Exception ex) {
                                // Any other exception during a format is logged and counts as a
                                // failure for that format only.
                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                ErrorExport.Add(lista[i].ToString());
                            }
                        }
                        if (ErrorExport.Count > 0) {
                            // One error message for all failed formats; the index and update files
                            // are still written afterwards.
                            frmMensajeUnicoOk forRm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Export_Error_Export"), MensajeIconoMostrar.Error, true);
                            forRm.ShowDialog();
                        }
                        //Se crea en C:\Users\xxxx\AppData\Local\BRIRITOR\TJX (autómaticamente todos los documentos que deben actualizarse y el mapeado
                        //de formatos actual) para ser copiados en la raiz de la memoria USB.
                        using (StreamWriter sw = new StreamWriter(Path.Combine(mydocpath, "UPDATE.TXT"), true)) {
                            // UPDATE.TXT lists every path collected in updateTemp and ends with
                            // \FormatsIndexTJX.ini. The writer opens in append mode, so the file
                            // starts empty only if mydocpath was cleared during the loop.
                            for (int u = 0; u < updateTemp.Count; u++) {
                                sw.WriteLine(updateTemp[u].ToString());
                            }
                            sw.WriteLine("\\FormatsIndexTJX.ini");
                            sw.Close();
                        }
                        // The new index is also written into mydocpath, in append mode as well.
                        using (StreamWriter sw = new StreamWriter(Path.Combine(mydocpath, "FormatsIndexTJX.ini"), true)) {
                            //Convertimos las claves a numéricos y los ordenamos.
                            List<int> ints = new List<int>();
                            // Keys are parsed as 16-bit numbers, sorted, then padded back to three
                            // digits to look up their values, so keys 010 and 002 come out as 002
                            // then 010. A key that does not read back the same after padding, such
                            // as 2 without zeros, is not found and is left out. A non-numeric key
                            // makes Convert throw, which lands in the outer catch.
                            foreach (var item in dictionaryFormatsIndexTJX) {
                                ints.Add(Convert.ToInt16(item.Key));
                            }
                            ints.Sort();


                            //Buscamos las claves en el diccionario original,para crear el nuevo diccionario ordenado.
                            var dictionaryOrdenado = new Dictionary<String, String>();
                            for (int u = 0; u < ints.Count; u++) {
                                var key = ints[u].ToString().PadLeft(3, '0');
                                if (dictionaryFormatsIndexTJX.ContainsKey(key)) {
                                    dictionaryOrdenado.Add(key, dictionaryFormatsIndexTJX[key]);
                                }
                            }
                            //Mostramos las claves cargados, en el txt.
                            foreach (var item in dictionaryOrdenado) {
                                // ".ubf" is removed wherever it occurs in the name, giving lines
                                // such as 003=LABEL.
                                var valor = item.Value;
                                if (valor.EndsWith(".ubf") == true) {
                                    valor = valor.Replace(".ubf", "");
                                }
                                sw.WriteLine(item.Key + "=" + valor);
                            }
                            sw.Close();
                        }

                        //Copiar los txt a la unidad USB seleccionada.
                        File.Copy(Path.Combine(mydocpath, "UPDATE.TXT"), Path.Combine(cmbUnidadesUSB.Text.ToString(), "UPDATE.TXT"), true);
                        // Both files overwrite any copies already in the drive root.
                        File.Copy(Path.Combine(mydocpath, "FormatsIndexTJX.ini"), Path.Combine(cmbUnidadesUSB.Text.ToString(), "FormatsIndexTJX.ini"), true);

                        BarraDeProgreso.Value = 100;
                        pexportarCorrecto = true;
                        // The form is closed here, but the method still continues to the common
                        // success message further down.
                        this.Close();
                    }
                    if (execute == false) {
                        pexportarCorrecto = false;
                        this.Close();
                    }
                    // The final flag always equals the user's answer, or true when no question was
                    // asked.
                    pexportarCorrecto = execute;

                } else {
                    // Printer types other than HR, Aplink and TJX are not exported. The user gets
                    // a warning and the flag is set to false.
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_USB_Updates_Print_Offline"), MensajeIconoMostrar.Warning, true);
                    frm.ShowDialog();
                    pexportarCorrecto = false;
                }

                if (pexportarCorrecto == true) {
                    // Shared success message for the HR, Aplink and TJX branches; the form closes
                    // after it in every case.
                    frmMensajeUnicoOk hm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"), MensajeIconoMostrar.Info, true);
                    hm.ShowDialog();
                }
                this.Close();
            } catch (Exception ex) {
                // Any exception not handled inside a branch, such as a missing drive or an IO
                // error while preparing root, is logged, marks the export as failed and closes the
                // form without a message.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                pexportarCorrecto = false;
                this.Close();
            }
        }
        /// <summary>
        /// Evento de Boton: Copiar formatos Modulares de la ubicación C a Pendrive
        /// </summary>
        private void picPasarFormatoModular_Click(object sender, EventArgs e) {
            try {
                var nameUSB = cmbUnidadesUSB.Text.ToString();

                // Only Aplink machines export anything here; for other types the method still sets
                // pexportarCorrecto to true. In current-format mode pCurrentFormat is sent,
                // otherwise the selection. With nothing selected, lista is empty and nothing is
                // copied.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink) {
                    lista.Clear();
                    if (picCurrentFormat.Tag.Equals("on")) {
                        lista.Add(pCurrentFormat);
                    } else if (listViewC.SelectedItems.Count > 0) {
                        for (int i = 0; i < listViewC.SelectedItems.Count; i++) {
                            lista.Add(listViewC.SelectedItems[i].Text);
                        }
                    }
                    BarraDeProgreso.Visible = true;
                    // The form is disabled and is not enabled again here; both callers close the
                    // form afterwards.
                    this.Enabled = false;
                    lblMensajes.Visible = true;
                    string maquina = string.Empty;
                    List<string> listFormatosModal = new List<string>();
                    List<string> listFormatosC = new List<string>();
                    // Each format is copied in its own call. For LABEL.ubf and printer ids 1 and
                    // 2, listFormatosC is LABEL, LABEL and listFormatosModal is LABEL_1.ubf,
                    // LABEL_2.ubf, so the two lists stay aligned by index.
                    for (int i = 0; i < lista.Count; i++) {
                        listFormatosC = new List<string>();
                        listFormatosModal = new List<string>();
                        for (int l = 0; l < ctrl.machine.modalsPrinters.Count; l++) {
                            var formatoModular = Path.GetFileNameWithoutExtension(lista[i]);
                            listFormatosC.Add(formatoModular);
                            formatoModular = formatoModular + "_" + ctrl.machine.modalsPrinters[l].id + ".ubf";
                            listFormatosModal.Add(formatoModular);
                        }
                        ctrl.copiarUnFormatoMaquinaModular("C:\\BRIRITOR\\", rutaUSB, listFormatosModal, ref BarraDeProgreso, ref lblMensajes, listFormatosC, guardarFormatosConfiguracion);
                    }
                }
                pexportarCorrecto = true;
            } catch (Exception ex) {
                // Any exception from the copy is logged and marks the export as failed; the caller
                // decides which message to show.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                pexportarCorrecto = false;
            }
        }
        /// <summary>
        /// Evento para borrar el formato seleccionado de memoria.
        /// </summary>
        private void picBorrarFormatoUSB_Click(object sender, EventArgs e) {
            // Nothing happens without a selection. The confirmation text names the single item, or
            // uses the translated all-selected text for several items. The designer sets
            // MultiSelect off for listViewUSB, so only one item can be selected there.
            if (listViewUSB.SelectedItems.Count > 0) {
                string formatoABorrar = string.Empty;

                if (listViewUSB.SelectedItems.Count == 1) {
                    formatoABorrar = listViewUSB.SelectedItems[0].Text;
                } else if (listViewUSB.SelectedItems.Count > 1) {
                    formatoABorrar = ctrl.Traductor("Frm_Export_All_Selecteds");
                }

                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format") + " " + formatoABorrar, false, null);
                frm.ShowDialog();
                if (frm.RespuestaAfirmativa == true) {
                    // The deletion runs only after a yes. Afterwards, names in lista that match
                    // the list items' ToString() text are removed.
                    BorrarFormatosEnUSB();
                    for (int i = 0; i < listViewUSB.Items.Count; i++) {
                        if (lista.Contains(listViewUSB.Items[i].ToString())) {
                            lista.Remove(listViewUSB.Items[i].ToString());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Evento para borrar el formato seleccionado de memoria.
        /// </summary>
        private void picBorrarFormatoC_Click(object sender, EventArgs e) {
            // listViewC allows several selected items. BorrarFormatosEnC deletes all of them, but
            // only after the user answers yes.
            if (listViewC.SelectedItems.Count > 0) {
                string formatoABorrar = string.Empty;

                if (listViewC.SelectedItems.Count == 1) {
                    formatoABorrar = listViewC.SelectedItems[0].Text;
                } else if (listViewC.SelectedItems.Count > 1) {
                    formatoABorrar = ctrl.Traductor("Frm_Export_All_Selecteds");
                }

                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format") + " " + formatoABorrar, false, null);
                frm.ShowDialog();
                if (frm.RespuestaAfirmativa == true) {
                    BorrarFormatosEnC();
                }
            }
        }
        /// <summary>
        /// Método para la función de Borrado múltiple de formatos en la memoria USB
        /// </summary>
        private void BorrarFormatosEnUSB() {
            try {
                // Deletes only the first selected item through ctrl.BorrarUnFormatoCoUSB, relative
                // to rutaUSB. It then shows a success message, resets and hides the progress
                // widgets, and removes the selection from the list.
                string formatoABorrar = listViewUSB.SelectedItems[0].Text;
                BarraDeProgreso.Visible = true;
                lblMensajes.Visible = true;
                lblMensajes.Text = formatoABorrar;
                ctrl.BorrarUnFormatoCoUSB(rutaUSB, formatoABorrar, ref BarraDeProgreso, ref lblMensajes);
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Correct_Delete_Correct"), MensajeIconoMostrar.Info, true);
                frm.ShowDialog();
                BarraDeProgreso.Value = 0;
                BarraDeProgreso.Visible = false;
                lblMensajes.Visible = false;
                //Remove from listBox
                for (int i = 0; i < listViewUSB.SelectedItems.Count; i++) {
                    listViewUSB.Items.Remove(listViewUSB.SelectedItems[i]);
                }
            } catch {
                // Any exception shows one generic error. If it happened before the removal loop,
                // the list stays unchanged.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Error_DeleteFormat"), MensajeIconoMostrar.Error, true);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Método para la función de Borrado múltiple de formatos en la unidad C
        /// </summary>
        private void BorrarFormatosEnC() {
            try {
                if (listViewC.SelectedItems.Count > 0) {
                    // The selected names are deleted under C:\BRIRITOR\ one after another: the
                    // first before the loop, the rest from index 1. The message label shows the
                    // current name each time.
                    string formatoABorrar = listViewC.SelectedItems[0].Text;
                    BarraDeProgreso.Visible = true;
                    lblMensajes.Visible = true;
                    lblMensajes.Text = formatoABorrar;
                    ctrl.BorrarUnFormatoCoUSB("C:\\BRIRITOR\\", formatoABorrar, ref BarraDeProgreso, ref lblMensajes);
                    for (int i = 1; i < listViewC.SelectedItems.Count; i++) {
                        lblMensajes.Text = listViewC.SelectedItems[i].Text;
                        ctrl.BorrarUnFormatoCoUSB("C:\\BRIRITOR\\", listViewC.SelectedItems[i].Text, ref BarraDeProgreso, ref lblMensajes);
                    }
                    BarraDeProgreso.Value = 0;
                    BarraDeProgreso.Visible = false;
                    lblMensajes.Visible = false;
                    //Remove from listBox
                    while (listViewC.SelectedItems.Count > 0) {
                        // Removing an item also removes it from SelectedItems, so index 0 is
                        // always the next one until no selection is left.
                        listViewC.Items.Remove(listViewC.SelectedItems[0]);
                    }
                }
            } catch {
                // A failure partway through leaves the earlier deletions done and the list not
                // updated.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Error_DeleteFormat"), MensajeIconoMostrar.Error, true);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Evento para cancelar la exportación de formatos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCancel_Click(object sender, EventArgs e) {
            // Marks the form as left without exporting, then closes it. Escape reaches this
            // handler too.
            this.pSalirYGuardar = false;
            this.Close();
        }
        /// <summary>
        /// Evento para Aceptar la operación
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAccept_Click(object sender, EventArgs e) {
            // Accept runs the same export as the arrow button. Machines whose upper-cased name
            // contains MULTIHEAD first see a warning and then get the modular export. Others go
            // through picPasarFormato_Click, which may already show its own messages and close the
            // form.
            if (ctrl.machine.PMAQUINA.NAME.ToUpper().Contains("MULTIHEAD")) {
                frmMensajeUnicoOk forRm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_sms_Export_Format_Modular"), MensajeIconoMostrar.Warning, true);
                forRm.ShowDialog();
                picPasarFormatoModular_Click(null, null);
            } else {
                picPasarFormato_Click(null, null);
            }

            // An unsuccessful result adds an error message built with the longer frmMensajeUnicoOk
            // overload. The form then closes in every case.
            if (pexportarCorrecto == false) {
                frmMensajeUnicoOk forRm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Export_Error_Export"), MensajeIconoMostrar.Error, true, false, "", 3000);
                forRm.ShowDialog();
            }

            this.Close();
        }

        private void lblNombreDeFormato_TextChanged(object sender, EventArgs e) {
            // Pauses the UI thread for 1 ms each time lblMensajes changes its text, as it does per
            // format in the TJX loop and in the delete methods.
            Thread.Sleep(1);
        }

        private void frmExportarFormatos_KeyDown(object sender, KeyEventArgs e) {
            // Escape behaves exactly like the cancel picture.
            if (e.KeyCode == Keys.Escape) {
                picCancel_Click(null, null);
            }
        }

        private void cmbUnidadesUSB_SelectedIndexChanged(object sender, EventArgs e) {
            // Refreshes rutaUSB, then the USB list, for the newly chosen drive.
            rutaUSB = cmbUnidadesUSB.SelectedItem.ToString();
            CargarArbolUSB();
        }
        /// <summary>
        /// evento para indicar que se ha pintado la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmExportarFormatos_Shown(object sender, EventArgs e) {
            // Closing here does not stop the method, so the visibility changes below still run on
            // the closing form. The different-formats switch is hidden for names containing
            // "multihead" in any letter case. The serialization options appear only for names
            // containing "tjx".
            if (verVentana == false) {
                this.Close();
            }
            if (ctrl.machine.PMAQUINA.NAME.ToString().ToLower().Contains("multihead")) {
                picDiferentsFormats.Visible = false;
                lblDiferentsFormats.Visible = false;
            }
            if (ctrl.machine.PMAQUINA.NAME.ToString().ToLower().Contains("tjx")) {
                pnlTJXSeriealizacion.Visible = true;
            }
        }

        #endregion Eventos

        #region ESTILOS
        /// <summary>
        /// Only an item that is both selected and focused is painted by hand: a dark blue fill with
        /// bold white text, centred vertically and shifted 4 pixels right by the transform. Every
        /// other item uses default drawing. The font, format and brushes created on each call are
        /// disposed before returning.
        /// </summary>
        private void listViewC_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            Font myFont = new Font(listViewC.Font, FontStyle.Bold);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected)
            == ListViewItemStates.Selected
            && (e.ItemState & ListViewItemStates.Focused)
            == ListViewItemStates.Focused) {
                e.Graphics.TranslateTransform(4, 0 - 0);
                SolidBrush brush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen myPen = new Pen(brush);
                e.Graphics.FillRectangle(brush, e.Bounds);
                SolidBrush sb = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, myFont, sb, e.Bounds, sf);
                sb.Dispose();
                myPen.Dispose();
                brush.Dispose();
            } else {
                e.DrawDefault = true;
            }
            myFont.Dispose();
            sf.Dispose();
        }

        private void listViewC_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            // Headers use default drawing; with HeaderStyle None set in the designer, they are not
            // shown at all.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Same painting rules as listViewC_DrawSubItem, applied to the USB list.
        /// </summary>
        private void listViewUSB_DrawSubItem(object sender, DrawListViewSubItemEventArgs e) {
            Font myFont = new Font(listViewUSB.Font, FontStyle.Bold);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected)
            == ListViewItemStates.Selected
            && (e.ItemState & ListViewItemStates.Focused)
            == ListViewItemStates.Focused) {
                e.Graphics.TranslateTransform(4, 0 - 0);
                SolidBrush brush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen myPen = new Pen(brush);
                e.Graphics.FillRectangle(brush, e.Bounds);
                SolidBrush sb = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, myFont, sb, e.Bounds, sf);
                sb.Dispose();
                myPen.Dispose();
                brush.Dispose();
            } else {
                e.DrawDefault = true;
            }
            myFont.Dispose();
            sf.Dispose();
        }

        private void listViewUSB_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
            e.DrawDefault = true;
        }
        #endregion ESTILOS

        #region TIJ
        /// <summary>
        /// Builds one TJX job in rutaExportacion. Returns true when every step finishes, and false
        /// after logging any exception, so one broken format does not stop the other formats in the
        /// caller's loop.
        /// </summary>
        public bool ExportarUnFormatoAUSB(string rutaExportacion, string nombreFormato) {
            try {

                // Names without an extension get .ubf; the format file is read from
                // C:/BRIRITOR/FORMAT/.
                if (!nombreFormato.EndsWith(".ubf")) {
                    nombreFormato = nombreFormato + ".ubf";
                }

                double alto, vaciado;
                string pathExportacion = Path.Combine("C:/BRIRITOR/FORMAT/", nombreFormato);
                string pathExportacionConfiguracion = nombreFormato.ToString().Replace(".ubf", ".ubc");
                string pathExportacionConfiguracionFinal = Path.Combine("C:/BRIRITOR/CONFIGURATION/", pathExportacionConfiguracion);
                // Loads the format's objects; alto and vaciado are filled by the call but not used
                // here.
                List<BaseObject> ListaObjetosFormato = ctrl.CargarUbf(pathExportacion, out alto, out vaciado, ctrl.MachineType);
                Dictionary<string, string> variablesYSusNombresC;

                // Runs before CrearFicheroformatIniYAbstract because the dpi line may use
                // resolucionHorizontalFormato.
                cargarResolucionHorizontalParaFormato(pathExportacion);
                // Also returns variablesYSusNombresC, the map from object Name to Count or Var key
                // that is later handed to CrearFromatC.
                var rutaFicheroFormat = CrearFicheroformatIniYAbstract(pathExportacion, ListaObjetosFormato, out variablesYSusNombresC);
                // EnviarFuentes and ExportarImagenes write nombreDeLaFuenteEnviadaAlTJX and
                // enviarComoImagenFijaPath onto objects in ListaObjetosFormato. The same list goes
                // to CrearFromatC afterwards, so these values are in place when it gets there.
                List<string> ListarutaFuentesEnviadas = EnviarFuentes(rutaExportacion, ListaObjetosFormato, nombreFormato);
                //Copiamos a la memoria USB las fuentes utilizadas
                if (ListarutaFuentesEnviadas.Count > 0) {
                    // Fonts go to a shared root/fonts folder on the drive, not into the job
                    // folder, and overwrite files with the same name, so jobs that use the same
                    // font share one file.
                    if (!Directory.Exists(rutaUSB + "/root/fonts/")) {
                        Directory.CreateDirectory(rutaUSB + "/root/fonts/");
                    }
                    for (int i = 0; i < ListarutaFuentesEnviadas.Count; i++) {
                        var source = ListarutaFuentesEnviadas[i];
                        var destination = rutaUSB + "root/fonts/" + System.IO.Path.GetFileName(ListarutaFuentesEnviadas[i]);
                        System.IO.File.Copy(source, destination, true);
                    }
                }

                List<string> ListarutaImagenesEnviadas = ExportarImagenes(rutaExportacion, ListaObjetosFormato);

                // The object is built with the printer IP and port 9900. CrearFromatC receives the
                // controller, the machine, the job folder, the variable map, the objects, the
                // format path and this form's Graphics.
                new TJXControlFormat_c(ctrl.machine.PRINTER_IP, null, 9900, true).instancia.CrearFromatC
                    (ctrl, ctrl.machine, rutaExportacion, variablesYSusNombresC, ListaObjetosFormato, pathExportacion, this.CreateGraphics());

                // SymbolsTable.ini and format.c are copied from mydocpath into the job folder only
                // when they exist there. The folder is created when needed, and existing copies
                // are overwritten.
                if (File.Exists(Path.Combine(mydocpath, "SymbolsTable.ini"))) {
                    if (!Directory.Exists(rutaExportacion.ToString())) {
                        Directory.CreateDirectory(rutaExportacion.ToString());
                    }
                    File.Copy(Path.Combine(mydocpath, "SymbolsTable.ini"), (Path.Combine(rutaExportacion.ToString(), "SymbolsTable.ini")), true);
                }
                if (File.Exists(Path.Combine(mydocpath, "format.c"))) {
                    if (!Directory.Exists(rutaExportacion.ToString())) {
                        Directory.CreateDirectory(rutaExportacion.ToString());
                    }
                    File.Copy(Path.Combine(mydocpath, "format.c"), (Path.Combine(rutaExportacion.ToString(), "format.c")), true);
                }

                // Images are copied without overwriting, so a file with the same name already in
                // the job's images folder makes File.Copy throw and the method return false.
                if (Directory.Exists(Path.Combine(mydocpath, "images"))) {
                    if (!Directory.Exists(Path.Combine(rutaExportacion.ToString(), "images"))) {
                        Directory.CreateDirectory(Path.Combine(rutaExportacion.ToString(), "images"));
                    }
                    var carpetaDestino = Path.Combine(rutaExportacion.ToString(), "images");
                    string[] Imagenes = Directory.GetFiles(Path.Combine(mydocpath, "images"));
                    for (int i = 0; i < Imagenes.Length; i++) {
                        File.Copy(Imagenes[i], Path.Combine(carpetaDestino, Path.GetFileName(Imagenes[i])));
                    }
                }
                return true;
            } catch (Exception ex) {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Any failure in the steps above ends here; files written to the job folder before
                // the failure stay on the drive.
                return false;
            }
        }
        /// <summary>
        /// Rebuilds mydocpath from the start on every call. It takes the parent of the local
        /// application data folder, goes one more level up on Windows with major version 6 or
        /// later, adds AppName when that is set, then adds TJX and creates it if missing. Repeated
        /// calls give the same path, so every helper that calls it agrees on the folder.
        /// </summary>
        private void llenarmydocpath() {
            //Ruta temporal
            mydocpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (System.Environment.OSVersion.Version.Major >= 6) {
                mydocpath = Directory.GetParent(mydocpath).ToString();
            }
            if (ctrl.AppName != null && ctrl.AppName != string.Empty) {
                mydocpath = Path.Combine(mydocpath, ctrl.AppName);
            }


            if (Directory.Exists(Path.Combine(mydocpath, "TJX"))) {
                mydocpath = Path.Combine(mydocpath, "TJX");
            } else {
                mydocpath = Path.Combine(mydocpath, "TJX");
                Directory.CreateDirectory(mydocpath);
            }
        }
        /// <summary>
        /// Metodo para capturar la resolución horizontal actual de un formato desde el fichero .ubc
        /// </summary>
        /// <param name="fileName">nombre del fichero formato a capturar la resolución horizontal actual del formato</param>
        public void cargarResolucionHorizontalParaFormato(string fileName) {
            // Swaps the .ubf name for its .ubc through ctrl, loads it as XML and reads
            // /CONFIGURACION/MODELO/RESOLUCION_HORIZONTAL. A present, non-empty node sets
            // resolucionHorizontalFormato, and a missing node keeps the previous format's value.
            // Any exception, such as a missing file or text that is not a 16-bit number, falls
            // back to the machine's horizontal resolution.
            try {
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile fichero = new XmlFile(fileName);
                XmlDocument referencia = fichero.LoadDocument();
                XmlNode resolucionHorizontal = referencia.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_HORIZONTAL");
                if (resolucionHorizontal != null && resolucionHorizontal.InnerText != string.Empty) {
                    resolucionHorizontalFormato = Convert.ToInt16(resolucionHorizontal.InnerXml);
                }
            } catch {
                resolucionHorizontalFormato = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL;
            }

        }
        /// <summary>
        /// Se crea fichero format.ini en perfil AppData\Local\BRIRITOR 
        /// </summary>
        /// <param name="rutaFormato">Ruta de donde se ha extraído el formato</param>
        /// <param name="ListaObjetosFormato">Lista objetos extraídos del formato</param>
        private string CrearFicheroformatIniYAbstract(string rutaFormato, List<BaseObject> ListaObjetosFormato, out Dictionary<String, String> dicVariableYNombreFormatC) {
            // Maps each Count or Var key to the name shown for that variable; it is passed to
            // GenerarTablaDeSimbolos at the end.
            Dictionary<String, String> listVariablesNombres = new Dictionary<String, String>();
            llenarmydocpath();

            // Status text shown while the ini file is built; the Refresh calls below repaint the
            // form so the text appears while the UI thread is busy.
            lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_Format_ini");
            lblMensajes.Visible = true;

            //Ruta temporal
            String mydocpathtmp = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (System.Environment.OSVersion.Version.Major >= 6) {
                mydocpathtmp = Directory.GetParent(mydocpathtmp).ToString();
            }

            //Si la ruta temporal no existe se crea
            if (!Directory.Exists(mydocpath)) {
                Directory.CreateDirectory(mydocpath);
            }
            //Si ya existe el format.ini, se borra
            string rutaficheroformat = Path.Combine(mydocpath, "format.ini");
            // format.ini is always written fresh, never appended.
            if (File.Exists(rutaficheroformat)) {
                System.IO.File.Delete(rutaficheroformat);
            }

            //captura el DELAY que tiene configurado
            var rutaFormat = ctrl.getFilenameUBFToUBC(rutaFormato);
            // The delay is read from the .ubc through the reader chosen for the format's version.
            // It is multiplied by 10 and stored as a 16-bit number in both delay_left and
            // delay_right of the shared machine settings, so a delay of 1.5 becomes 15. Without a
            // .ubc, the earlier machine values are written.
            if (File.Exists(rutaFormat)) {
                ILecturaEscrituraAplinkUBF iLEA = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(rutaFormato, ctrl.machine));
                string fileName = rutaFormat;
                ctrl.machine.tijPrint.delay_left = Convert.ToInt16(iLEA.getDelay(fileName) * 10);
                ctrl.machine.tijPrint.delay_right = Convert.ToInt16(iLEA.getDelay(fileName) * 10);
            }
            //Comienza a crear el documento
            using (StreamWriter sw = new StreamWriter(rutaficheroformat)) {
                // The name= value is the format's file name without extension, in upper case.
                string nombreFormatoC = Path.GetFileNameWithoutExtension(rutaFormato);
                string rutaFormatoAdaptada = Path.Combine(Path.GetDirectoryName(rutaFormato), rutaFormato);

                sw.WriteLine("[version]");
                sw.WriteLine("version=1");
                sw.WriteLine("[general]");
                sw.WriteLine("name=" + nombreFormatoC.ToString().ToUpper());
                Refresh();
                double ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH.ToString()));
                double alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT.ToString()));

                string gotas = "0";
                try {
                    // Drop consumption: the format is rendered to an image and saved as format.png
                    // in mydocpath. ctrl.NumeroGotas of that image is multiplied by the vertical
                    // resolution, divided by 102.25 and rounded, so 1000 at a vertical resolution
                    // of 600 gives 5868. Any failure in this step leaves consumption at 0.
                    Image ImagenDeIMagenDeulacionDeGotas = ctrl.getBitmapEvnoriaDelformatoX(rutaFormatoAdaptada, ListaObjetosFormato, ancho, alto);
                    if (File.Exists(Path.Combine(mydocpath, "format.png"))) {
                        File.Delete(Path.Combine(mydocpath, "format.png"));
                    }
                    ImagenDeIMagenDeulacionDeGotas.Save(Path.Combine(mydocpath, "format.png"));

                    int numGotas = Convert.ToInt32((double)ctrl.NumeroGotas(ImagenDeIMagenDeulacionDeGotas) *
                       ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL / 102.25);
                    gotas = numGotas.ToString();
                    ImagenDeIMagenDeulacionDeGotas.Dispose();
                } catch {

                }
                // The bitmap line always names format.png, even when the render above failed.
                sw.WriteLine("bitmap=\"format.png\"");
                // Width and height come from the controller's canvas size, not from the machine
                // width and height read above.
                sw.WriteLine("width=" + ctrl.canvasWidth.ToString());
                sw.WriteLine("height=" + ctrl.canvasHeigth.ToString());


                // The dpi line is written as "horizontal,vertical". When the machine's horizontal
                // resolution is 0, the value from the .ubc is used, capped at 600 for a 600
                // vertical head, so 1200 becomes dpi=600,600. Otherwise a 600 vertical head sets
                // the format collection, the machine and tijPrint to 600 horizontal before
                // writing, which changes the shared machine settings.
                if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL == 0)
                {
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600 && resolucionHorizontalFormato > 600) {
                        resolucionHorizontalFormato = 600;
                    }
                    sw.WriteLine("dpi=" + resolucionHorizontalFormato + "," + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL);
                } else {
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600 && ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX != 600) {
                        ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = 600;
                        ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;
                        ctrl.machine.tijPrint.horizres = 600;
                    }
                    sw.WriteLine("dpi=" + ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL + "," + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL);
                }





                sw.WriteLine("consumption=" + gotas);
                sw.WriteLine("delay_left=" + ctrl.machine.tijPrint.delay_left);
                sw.WriteLine("delay_right=" + ctrl.machine.tijPrint.delay_right);
                sw.WriteLine("rev_vert=" + ctrl.machine.tijPrint.rev_vert);
                sw.WriteLine("rev_horiz=" + ctrl.machine.tijPrint.rev_hor);

                // vars=1 is written only when the serialization box is ticked and the label holds
                // a path.
                if (chSerializacion.Checked && lblRutaSerializacion.Text != string.Empty) {
                    sw.WriteLine("vars=1");
                } else {
                    sw.WriteLine("vars=0");
                }
                Refresh();
                // The [variables] header is written once, before the first counter or variable. A
                // format with neither has no such section.
                bool variables = false;
                int nVariable = 0;


                //Recorremos la lista de Objetos del formato para añadir como variables los objetos del tipo Variable
                dicVariableYNombreFormatC = new Dictionary<string, string>();
                // Counters come first and are numbered from 0, with a leading zero up to 9:
                // Count00 to Count09, then Count10, Count11. The start value is zero-padded to
                // eight digits, so 42 is written as Count00=00000042. Objects without a Name get
                // no entry in dicVariableYNombreFormatC, and two counters with the same Name make
                // Dictionary.Add throw.
                foreach (var figura in ListaObjetosFormato) {
                    if (figura is TextCounterAplink) {
                        if (!variables) {
                            variables = true;
                            sw.WriteLine("[variables]");
                        }
                        var objeto = (TextCounterAplink)figura;
                        if (nVariable < 10) {
                            var valorInicial = objeto.CounterStartValue.ToString();
                            valorInicial = valorInicial.PadLeft(8, '0');
                            sw.WriteLine("Count0" + nVariable + "=" + valorInicial);
                            // The symbol map takes NombreVariable when it is set, otherwise the
                            // object Name.
                            if (objeto.NombreVariable != null) {
                                listVariablesNombres.Add("Count0" + nVariable.ToString(), objeto.NombreVariable);
                            } else {
                                listVariablesNombres.Add("Count0" + nVariable.ToString(), objeto.Name);
                            }

                            if (objeto.Name != null) {
                                dicVariableYNombreFormatC.Add(objeto.Name, "Count0" + nVariable + "");
                            }

                            nVariable = nVariable + 1;
                        } else {
                            var valorInicial = objeto.CounterStartValue.ToString();
                            valorInicial = valorInicial.PadLeft(8, '0');
                            sw.WriteLine("Count" + nVariable + "=" + valorInicial);
                            if (objeto.NombreVariable != null) {
                                listVariablesNombres.Add("Count" + nVariable.ToString(), objeto.NombreVariable);
                            } else {
                                listVariablesNombres.Add("Count" + nVariable.ToString(), objeto.Name);
                            }

                            if (objeto.Name != null) {
                                dicVariableYNombreFormatC.Add(objeto.Name, "Count" + nVariable + "");
                            }

                            nVariable = nVariable + 1;
                        }
                    }

                }
                // Numbering restarts at 0 for text variables, so counters and variables use
                // separate Count and Var ranges and the first variable is Var00.
                nVariable = 0;
                foreach (var figura in ListaObjetosFormato) {
                    if (figura is TextVariableAplink) {
                        if (!variables) {
                            variables = true;
                            sw.WriteLine("[variables]");
                        }
                        var objeto = (TextVariableAplink)figura;
                        if (nVariable < 10) {
                            // Texts longer than 100 characters are written as their first 99
                            // characters; a text of exactly 100 characters is kept whole.
                            string valorTexto = objeto.text.ToString();
                            if (valorTexto.Length > 100) {
                                valorTexto = valorTexto.Substring(0, 99);
                            }
                            sw.WriteLine("Var0" + nVariable + "=" + valorTexto + "");
                            if (objeto.NombreVariable != null) {
                                listVariablesNombres.Add("Var0" + nVariable.ToString(), objeto.NombreVariable);
                            } else {
                                listVariablesNombres.Add("Var0" + nVariable.ToString(), objeto.Name);
                            }

                            if (objeto.Name != null) {
                                dicVariableYNombreFormatC.Add(objeto.Name, "Var0" + nVariable + "");
                            }

                            nVariable = nVariable + 1;
                        } else {
                            string valorTexto = objeto.text.ToString();
                            if (valorTexto.Length > 100) {
                                valorTexto = valorTexto.Substring(0, 99);
                            }
                            sw.WriteLine("Var" + nVariable + "=" + valorTexto + "");
                            if (objeto.NombreVariable != null) {
                                listVariablesNombres.Add("Var" + nVariable.ToString(), objeto.NombreVariable);
                            } else {
                                listVariablesNombres.Add("Var" + nVariable.ToString(), objeto.Name);
                            }

                            if (objeto.Name != null) {
                                dicVariableYNombreFormatC.Add(objeto.Name, "Var" + nVariable + "");
                            }

                            nVariable = nVariable + 1;
                        }

                    }

                }

            }
            Refresh();
            //Creamos el documento Abstract.txt, para mostrar la descripción correspondiente al formato seleccionado.
            using (StreamWriter sw = new StreamWriter(Path.Combine(mydocpath, "abstract.txt"))) {
                // abstract.txt holds only the format name without its extension.
                string nombreFormatoC = Path.GetFileNameWithoutExtension(rutaFormato);
                sw.WriteLine(nombreFormatoC);
                sw.Close();
            }
            Refresh();
            // The symbol table is generated into mydocpath from listVariablesNombres.
            // ExportarUnFormatoAUSB later copies SymbolsTable.ini from that folder when it exists.
            // The method returns the path of format.ini.
            TJXControl jcontrol_t = new TJXControl();
            jcontrol_t.instancia.GenerarTablaDeSimbolos(mydocpath, listVariablesNombres);
            string pruebaRuta = Path.Combine(mydocpath, "format.ini").ToString();
            return pruebaRuta;
        }
        /// <summary>
        /// Metodo que se encarga de generar las fuentes de los textos del formato para la impresora TIJ.
        /// </summary>
        /// <param name="rutaExportacion"></param>
        /// <param name="ListaObjetosFormato"></param>
        private List<string> EnviarFuentes(string rutaExportacion, List<BaseObject> ListaObjetosFormato, string nombreFormato) {
            // The catch only rethrows, so any failure reaches ExportarUnFormatoAUSB and fails that
            // format.
            try {
                // Created with the printer IP and port 9900; its instancia generates each .fnt
                // file.
                TJXControl tijp_f_t = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                List<string> fuentesEnviadas = new List<string>();
                Refresh();
                List<string> fuentesExistentesTIJ = new List<string>();

                //Ruta temporal
                llenarmydocpath();


                // Fonts are generated into mydocpath\Fonts, which is created on first use.
                string pathFuentesExistenteTIJ = Path.Combine(mydocpath, "Fonts");
                //Comprueba si es la 1ª vez y crea la carpeta y que ficheros de fuentes estan ya existente en la carpeta de un instalado
                if (Directory.Exists(pathFuentesExistenteTIJ)) {
                    string[] ficherosFND = System.IO.Directory.GetFiles(pathFuentesExistenteTIJ);
                    for (int i = 0; i < ficherosFND.Length; i++) {
                        fuentesExistentesTIJ.Add(ficherosFND[i].ToString());
                    }
                } else {
                    Directory.CreateDirectory(pathFuentesExistenteTIJ);
                }



                for (int i = 0; i < ListaObjetosFormato.Count; i++) {
                    // Every text object except literal texts gets a font; ExportarImagenes turns
                    // literal texts into images instead.
                    if (ListaObjetosFormato[i] is TextObject && !(ListaObjetosFormato[i] is TextLiteralAplink)) {
                        TextObject temp = (TextObject)ListaObjetosFormato[i];
                        // The base name is the object's font name with the spaces removed.
                        string nombreFuente = temp.fuente.Replace(" ", "");
                        string FuenteDelsistema = System.IO.Path.Combine(System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Fonts");

                        // The font checked for is always ARIAL.ttf in the Windows Fonts folder,
                        // which is found as the parent of the system folder plus Fonts. When that
                        // file is missing, no font is produced for any text.
                        string nameFont = "ARIAL";

                        //----- Comprobar si tenemos la fuente en el sistema.
                        if (System.IO.File.Exists(System.IO.Path.Combine(FuenteDelsistema, nameFont + ".ttf"))) {
                            //Comprobar si el texto tiene caracteres von acento o no(codigo ASCII)
                            llenarmydocpath();
                            string texto = temp.text;
                            Font myFont = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.None, temp);
                            System.Drawing.Graphics g = this.CreateGraphics();
                            // The text's width is measured with the object's font on this form's
                            // Graphics and passed to GenerarFuentes.
                            var tamañoEnMM = g.MeasureString(texto, myFont).Width;
                            g.Dispose();

                            //Añadimos en el nombre de la fuente el tamaño de la resolución
                            nombreFuente = nombreFuente + "_" + ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL + "_" + temp.tamano;
                            // The file name encodes resolution and size: font Arial Black at 300
                            // horizontal, 600 vertical and size 12 becomes
                            // ArialBlack_300_600_12.fnt.
                            bool contieneAcento = false;
                            // Also fills contieneAcento, which is passed on to GenerarFuentes and
                            // decides the suffix below.
                            bool execute = ctrl.verSiHayQueCrearElMapa(texto, out contieneAcento);
                            tijp_f_t.instancia.GenerarFuentes(ctrl.machine.PRINTER_IP, myFont.Name, texto, tamañoEnMM, System.IO.Path.Combine(FuenteDelsistema, nameFont + ".ttf"), pathFuentesExistenteTIJ + "/" + nombreFuente + ".fnt", temp.tamano, ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL, ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL, false, contieneAcento);
                            myFont.Dispose();
                            // The list holds the .fnt path with the name as it was before any
                            // suffix below; the suffixed name is stored only on the object.
                            fuentesEnviadas.Add(pathFuentesExistenteTIJ + "/" + nombreFuente + ".fnt");
                            // When execute is false, the stored name gets "_<format>_Cirilico"
                            // added if contieneAcento is set. When execute is true, it gets
                            // "_<format>", so ArialBlack_300_600_12 in format LABEL becomes
                            // ArialBlack_300_600_12_LABEL.
                            if (!execute) {
                                if (contieneAcento == true) {
                                    nombreFuente = nombreFuente + "_" + Path.GetFileNameWithoutExtension(nombreFormato) + "_Cirilico";
                                }
                                fuentesExistentesTIJ.Add(nombreFuente + ".fnt");
                                ((TextObject)ListaObjetosFormato[i]).nombreDeLaFuenteEnviadaAlTJX = nombreFuente;
                            } else {
                                nombreFuente = nombreFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato);
                                ((TextObject)ListaObjetosFormato[i]).nombreDeLaFuenteEnviadaAlTJX = nombreFuente;
                            }
                        }


                    }
                }
                return fuentesEnviadas;
            } catch {
                throw;
            }

        }
        private List<string> ExportarImagenes(string rutaExportacion, List<BaseObject> ListaObjetosFormato) {
            // Holds the future job-folder path of every image produced, in the order of the
            // objects.
            List<string> rutaImagen = new List<string>();
            for (int i = 0; i < ListaObjetosFormato.Count; i++) {

                //Si es un objeto del tipo imagen, se exporta modificando las características de la imagen.
                if (ListaObjetosFormato[i] is ImageObject) {
                    // The images folder in mydocpath is created on first need; it was removed
                    // together with mydocpath before this format.
                    if (!Directory.Exists(mydocpath + "\\images")) {
                        Directory.CreateDirectory(mydocpath + "\\images");
                    }
                    // Image objects are cast to ImageAplink and are processed only when their Path
                    // names an existing file.
                    ImageAplink UneToOneImage = (ImageAplink)ListaObjetosFormato[i];
                    if (UneToOneImage.Path != null && UneToOneImage.Path != String.Empty && System.IO.File.Exists(UneToOneImage.Path)) {
                        Bitmap bm1 = new Bitmap(UneToOneImage.Path);
                        //Convertir las dimensiones de pixel a mm
                        double anchoMM = Convert.ToDouble((bm1.Width * (25.4 / 180)));
                        double altoMM = Convert.ToDouble((bm1.Height * (25.4 / 180)));
                        //Convertir las dimensiones de mm a pixeles de la resolución de la impresora
                        int anchoPixel = Convert.ToInt32((anchoMM / 25.4) * 180);
                        // Converting from pixels to mm and back at 180 keeps the size: 360 pixels
                        // become 50.8 mm and then 360 pixels again. For a 600 vertical head,
                        // images are scaled to 300 per 25.4 mm instead, so 360 pixels become 600.
                        int altoPixel = Convert.ToInt32((altoMM / 25.4) * 180);

                        //Si la impresora es de resolución interna 600, multiplica los pixeles de la imagen.
                        if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600) {
                            anchoPixel = Convert.ToInt32((anchoMM / 25.4) * 300);
                            altoPixel = Convert.ToInt32((altoMM / 25.4) * 300);
                        }

                        // Resized into a new bitmap and saved as imagenTIJTmp.bmp, which
                        // rotateImage reads back.
                        Bitmap resized = new Bitmap(bm1, anchoPixel, altoPixel);

                        resized.Save(mydocpath + "\\images\\imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);


                        rotateImage(mydocpath + "\\images\\imagenTIJTmp.bmp", mydocpath + "\\images\\imagenTIJTmpRotate.bmp", UneToOneImage.Rotation, ListaObjetosFormato[i]);
                        // rotateImage resizes and rotates the temp file into
                        // imagenTIJTmpRotate.bmp. The result goes through
                        // BitmapConverter.CopyToBpp with 1 and is saved under the image's own file
                        // name. The returned list gets its future path in the job folder, and both
                        // temp files are deleted.
                        Bitmap BitmapAEnviar = BitmapConverter.CopyToBpp(new Bitmap(mydocpath + "\\images\\imagenTIJTmpRotate.bmp"), 1);
                        string nombreimagenAEnviarTIJ = Path.GetFileName(UneToOneImage.Path);
                        BitmapAEnviar.Save(mydocpath + "\\images\\" + nombreimagenAEnviarTIJ, System.Drawing.Imaging.ImageFormat.Bmp);
                        rutaImagen.Add(rutaExportacion + "\\images\\" + nombreimagenAEnviarTIJ);
                        bm1.Dispose();
                        BitmapAEnviar.Dispose();
                        System.IO.File.Delete(mydocpath + "\\images\\imagenTIJTmpRotate.bmp");
                        System.IO.File.Delete(mydocpath + "\\images\\imagenTIJTmp.bmp");
                    }
                }
                //Si el objeto es del tipo Barcode hace lo mismo que con la imagen, pero llama al método de osbtener el barcode en bitmap
                else if (ListaObjetosFormato[i] is iBarcodeObject) {
                    if (!Directory.Exists(mydocpath + "\\images")) {
                        Directory.CreateDirectory(mydocpath + "\\images");
                    }
                    // Barcode objects are cast to BarcodeFormulaAplink. Aztec codes get a module
                    // size of 0 before bm1 is taken from ctrl.getImagenBarcodeTIJ.
                    BarcodeFormulaAplink UneToOneImage = (BarcodeFormulaAplink)ListaObjetosFormato[i];
                    Bitmap bm1 = UneToOneImage.imagenBitmapBarcodeTIJ;
                    //En el codigo Aztec se pone el tamaño de módulo a 0

                    if (((BarcodeFormulaAplink)ListaObjetosFormato[i]).Symbology ==
                        Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode) {
                        ((BarcodeFormulaAplink)ListaObjetosFormato[i]).AztecCodeModuleSize = 0;
                    }
                    bm1 = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)ListaObjetosFormato[i], null);
                    //Convertir las dimensiones de pixel a mm
                    double anchoMM = Convert.ToDouble((bm1.Width * (25.4 / 180)));
                    double altoMM = Convert.ToDouble((bm1.Height * (25.4 / 180)));
                    //Convertir las dimensiones de mm a pixeles de la resolución de la impresora
                    int anchoPixel = Convert.ToInt32((anchoMM / 25.4) * 180);
                    int altoPixel = Convert.ToInt32((altoMM / 25.4) * 180);

                    //Si la impresora es de resolución interna 600, multiplica los pixeles de la imagen.
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600) {
                        // Barcodes use 360 instead of 300 for a 600 vertical head, which doubles
                        // the size: 360 pixels become 720.
                        anchoPixel = Convert.ToInt32((anchoMM / 25.4) * 360);
                        altoPixel = Convert.ToInt32((altoMM / 25.4) * 360);
                    }

                    Bitmap resized = new Bitmap(bm1, anchoPixel, altoPixel);
                    if (!Directory.Exists(mydocpath + "\\images")) {
                        Directory.CreateDirectory(mydocpath + "\\images");
                    }
                    resized.Save(mydocpath + "\\images\\imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);


                    rotateImage(mydocpath + "\\images\\imagenTIJTmp.bmp", mydocpath + "\\images\\imagenTIJTmpRotate.bmp", UneToOneImage.Rotation, ListaObjetosFormato[i]);
                    Bitmap BitmapAEnviar = BitmapConverter.CopyToBpp(new Bitmap(mydocpath + "\\images\\imagenTIJTmpRotate.bmp"), 1);
                    // The file is named after the object's Name plus .bmp.
                    string nombreimagenAEnviarTIJ = UneToOneImage.Name + ".bmp";
                    BitmapAEnviar.Save(mydocpath + "\\images\\" + nombreimagenAEnviarTIJ, System.Drawing.Imaging.ImageFormat.Bmp);
                    rutaImagen.Add(rutaExportacion + "\\images\\" + nombreimagenAEnviarTIJ);
                    bm1.Dispose();
                    BitmapAEnviar.Dispose();
                    System.IO.File.Delete(mydocpath + "\\images\\imagenTIJTmpRotate.bmp");
                    System.IO.File.Delete(mydocpath + "\\images\\imagenTIJTmp.bmp");
                } else if (ListaObjetosFormato[i] is TextLiteralAplink) {
                    if (!Directory.Exists(mydocpath + "\\images")) {
                        Directory.CreateDirectory(mydocpath + "\\images");
                    }
                    // Literal texts are rendered to a bitmap and saved under a name built from the
                    // current time down to milliseconds. That path is stored on the object in
                    // enviarComoImagenFijaPath.
                    Bitmap bm = ctrl.getObjetoTextocomoBitmap(this.CreateGraphics(), (TextObject)ListaObjetosFormato[i]);
                    DateTime fecha = DateTime.Now;
                    string nombreBmp = fecha.ToString("ddMMyyHHmmssfff") + ".bmp";
                    ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath = Path.Combine(mydocpath, "images", nombreBmp);
                    bm.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                    //Convertir las dimensiones de pixel a mm

                    try {
                        bm.Dispose();
                        // Conversion errors in this branch are logged and the loop moves on;
                        // errors in the image and barcode branches propagate to the caller.
                        System.Drawing.Bitmap bmA = new Bitmap(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                        string nombreimagenAEnviarTIJ = Path.GetFileName(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);

                        double anchoMM = Convert.ToDouble((bmA.Width * (25.4 / 180)));
                        double altoMM = Convert.ToDouble((bmA.Height * (25.4 / 180)));
                        //Convertir las dimensiones de mm a pixeles de la resolución de la impresora
                        int anchoPixel = Convert.ToInt32((anchoMM / 25.4) * 180);
                        int altoPixel = Convert.ToInt32((altoMM / 25.4) * 180);

                        //Si la impresora es de resolución interna 600, multiplica los pixeles de la imagen.
                        if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600) {
                            // Uses 360, like barcodes, for a 600 vertical head.
                            anchoPixel = Convert.ToInt32((anchoMM / 25.4) * 360);
                            altoPixel = Convert.ToInt32((altoMM / 25.4) * 360);
                        }

                        TextLiteralAplink UneToOneImage = (TextLiteralAplink)ListaObjetosFormato[i];
                        Bitmap bm1 = new Bitmap(bmA, anchoPixel, altoPixel); ;
                        bmA.Dispose();
                        bm.Dispose();
                        bm1.Save(mydocpath + "\\images\\imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);


                        rotateImage(mydocpath + "\\images\\imagenTIJTmp.bmp", mydocpath + "\\images\\imagenTIJTmpRotate.bmp", ((TextLiteralAplink)ListaObjetosFormato[i]).Rotation, ListaObjetosFormato[i]);
                        bm1 = new Bitmap(mydocpath + "\\images\\imagenTIJTmpRotate.bmp");

                        // The rotated result is saved twice: under the literal's file name in
                        // images, and over enviarComoImagenFijaPath, which from then on holds the
                        // rotated image. Unlike the other branches, it does not go through
                        // CopyToBpp.
                        bm1.Save(mydocpath + "\\images\\" + nombreimagenAEnviarTIJ, System.Drawing.Imaging.ImageFormat.Bmp);

                        rutaImagen.Add(rutaExportacion + "\\images\\" + nombreimagenAEnviarTIJ);

                        //Sobreescribimos la imagen BMP correspondiente al literal a texto, por la imagen girada.
                        bmA.Dispose();
                        bm1.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);
                        bm1.Dispose();
                        if (File.Exists(mydocpath + "\\images\\imagenTIJTmp.bmp")) {
                            System.IO.File.Delete(mydocpath + "\\images\\imagenTIJTmp.bmp");
                        }

                        if (File.Exists(mydocpath + "\\images\\imagenTIJTmpRotate.bmp")) {
                            System.IO.File.Delete(mydocpath + "\\images\\imagenTIJTmpRotate.bmp");
                        }
                    } catch (Exception ex) {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }

            }
            return rutaImagen;
        }



        /// <summary>
        /// Works on a copy, so original_image is left unchanged.
        /// </summary>
        private Bitmap ModifiedBitmap(Bitmap original_image, RotateFlipType rotate_flip_type) {
            // Make a copy of the original image.
            Bitmap bmap = new Bitmap(original_image);

            // Rotate and/or flip the copy.
            bmap.RotateFlip(rotate_flip_type);
            return bmap;
        }

        #region COPIA AUDIAS
        // Changes the size of a Bitmap.
        public Bitmap CambiarTamanoImagen(Bitmap pImagen, int pAncho, int pAlto) {
            // Make a bitmap of the appropriate size.
            Bitmap bm = new Bitmap(pAncho, pAlto);

            // Make a Graphics object to draw on the bitmap.
            using (Graphics gr = Graphics.FromImage(bm)) {
                // Set the interpolation mode.
                gr.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // Draw the bitmap onto the Graphics object.
                gr.DrawImage(pImagen, 0, 0, pAncho, pAlto);
            }

            return bm;
        }



        /// <summary>
        /// Loads the image, multiplies both sides by 180/102 and rounds to whole pixels, so 600
        /// pixels become 1058.8 and then 1059. The arithmetic is done in decimal before the
        /// conversion to double.
        /// </summary>
        void rotateImage(string input, string output, BRIRITOR.Editor.Domain.RotationAngle angulo, BaseObject barcode) {
            Bitmap loadedImage = new Bitmap(input);

            double anchoMM = Convert.ToDouble((loadedImage.Width / 102m) * 180);
            double altoMM = Convert.ToDouble((loadedImage.Height / 102m) * 180);
            Bitmap resizedImage = CambiarTamanoImagen(loadedImage, Convert.ToInt32(anchoMM), Convert.ToInt32(altoMM));
            RotateFlipType temp;
            // 90, 180 and 270 map to the matching RotateFlipType; 0 and any other value leave the
            // image unrotated. No flip is ever applied.
            switch (angulo) {
                case RotationAngle.Rotate_90:
                    temp = RotateFlipType.Rotate90FlipNone;
                    break;
                case RotationAngle.Rotate_180:
                    temp = RotateFlipType.Rotate180FlipNone;
                    break;
                case RotationAngle.Rotate_270:
                    temp = RotateFlipType.Rotate270FlipNone;
                    break;
                case RotationAngle.Rotate_0:
                    temp = RotateFlipType.RotateNoneFlipNone;
                    break;
                default:
                    temp = RotateFlipType.RotateNoneFlipNone;
                    break;
            }
            var bm = ModifiedBitmap(resizedImage, temp);
            // QR, DataMatrix, MicroQR and Aztec barcodes are converted with
            // ConversionAlgorithm.None; other barcodes and all non-barcode images use
            // FloydSteinberg. The result is written to output, and all bitmaps are disposed.
            if (barcode is BarcodeFormulaAplink) {
                if (((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode ||
                    ((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix ||
                    ((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.MicroQRCode ||
                    ((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode) {
                    using (Bitmap bm2 = BitmapConverter.ConvertBitmap(bm, BitmapConverter.ConversionAlgorithm.None)) {
                        loadedImage.Dispose();
                        bm2.Save(output);
                        resizedImage.Dispose();
                        bm.Dispose();
                        bm2.Dispose();
                    }
                } else {
                    using (Bitmap bm2 = BitmapConverter.ConvertBitmap(bm, BitmapConverter.ConversionAlgorithm.FloydSteinberg)) {
                        loadedImage.Dispose();
                        bm2.Save(output);
                        resizedImage.Dispose();
                        bm.Dispose();
                        bm2.Dispose();
                    }
                }
            } else {
                using (Bitmap bm2 = BitmapConverter.ConvertBitmap(bm, BitmapConverter.ConversionAlgorithm.FloydSteinberg)) {
                    loadedImage.Dispose();
                    bm2.Save(output);
                    resizedImage.Dispose();
                    bm.Dispose();
                    bm2.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Método que se encarga de copiar los ficheros de fuentes, imagenes seleccionadas, de forma previa se ha extraido el formato a una ruta temporal, para trasladarlos a la ruta correspondiente del pendrive
        /// </summary>
        /// <param name="carpeta">Número de la carpeta del job</param>
        /// <param name="rutaPen">Ruta de destino en el pendrive</param>
        /// <param name="formato">Nombre del formato a exportar</param>
        private List<string> copiarFicherosTJX(string carpeta, string rutaPen, string formato) {
            // Returns the drive-relative paths of everything copied, which the caller uses for
            // UPDATE.TXT. Any exception returns an empty list, so that job's files are missing
            // from UPDATE.TXT.
            try {
                List<string> listaCopiados = new List<string>();
                string rutaOrigenimagen = Path.Combine(mydocpath, "images");
                string rutaOigenFuentes = Path.Combine(mydocpath, "fonts");

                // carpeta becomes jobs\NNN relative to root.
                carpeta = Path.Combine("jobs", carpeta);
                //Rutas a exportar
                rutaPen = Path.Combine(cmbUnidadesUSB.Text.ToString(), rutaPen);

                // The caller passes the already rooted drive\root path, and Path.Combine returns a
                // rooted second argument unchanged, so rutaPen stays E:\root.
                if (!Directory.Exists(rutaPen)) {
                    Directory.CreateDirectory(rutaPen);
                }

                //Copiar los ficheros de la ruta mydocpath al pendrive
                string[] ficheros = Directory.GetFiles(mydocpath);
                // Every top-level file in mydocpath goes to root\jobs\NNN and overwrites any file
                // already there. Paths are recorded with the drive text removed:
                // E:\root\jobs\003\format.ini on drive E:\ is listed as \root\jobs\003\format.ini.
                for (int i = 0; i < ficheros.Length; i++) {
                    string pathorigen = ficheros[i];
                    if (!Directory.Exists(Path.Combine(rutaPen, carpeta))) {
                        Directory.CreateDirectory(Path.Combine(rutaPen, carpeta));
                    }
                    string pathDestino = Path.Combine(Path.Combine(rutaPen, carpeta), Path.GetFileName(ficheros[i]));
                    File.Copy(pathorigen, pathDestino, true);
                    listaCopiados.Add((pathDestino.Replace(cmbUnidadesUSB.Text.ToString(), "\\")));
                }

                //Copiar las fuentes de destino en el pendrive
                if (Directory.Exists(Path.Combine(mydocpath, "Fonts"))) {
                    // A font is listed only when root\fonts already holds a file with that name;
                    // ExportarUnFormatoAUSB copied the fonts there beforehand. Any copy error here
                    // is ignored.
                    ficheros = Directory.GetFiles(Path.Combine(mydocpath, "Fonts"));
                    for (int i = 0; i < ficheros.Length; i++) {
                        string pathorigen = ficheros[i];
                        string pathRootfonts = Path.Combine(cmbUnidadesUSB.Text.ToString(), Path.Combine("root", "fonts"));
                        if (!Directory.Exists(pathRootfonts)) {
                            Directory.CreateDirectory(pathRootfonts);
                        }
                        string pathDestino = Path.Combine(pathRootfonts, Path.GetFileName(ficheros[i]));
                        if (File.Exists(pathDestino)) {
                            try {
                                listaCopiados.Add((pathDestino.Replace(cmbUnidadesUSB.Text.ToString(), "\\")));
                                File.Copy(pathorigen, pathDestino);
                            } catch (Exception) {
                            }
                        }
                    }
                }

                //Copiar las imagenes de destino en el pendrive
                if (Directory.Exists(Path.Combine(mydocpath, "images"))) {

                    // Images go to root\jobs\NNN\images without overwriting, and each one is
                    // listed whether it was copied or was already there.
                    ficheros = Directory.GetFiles(Path.Combine(mydocpath, "images"));
                    for (int i = 0; i < ficheros.Length; i++) {
                        string pathorigen = ficheros[i];
                        string pathRootimages = (Path.Combine(Path.Combine(rutaPen, carpeta), "images"));
                        if (!Directory.Exists(pathRootimages)) {
                            Directory.CreateDirectory(pathRootimages);
                        }
                        string pathDestino = Path.Combine(pathRootimages, Path.GetFileName(ficheros[i]));
                        if (!File.Exists(pathDestino)) {
                            File.Copy(pathorigen, pathDestino);
                        }
                        listaCopiados.Add((pathDestino.Replace(cmbUnidadesUSB.Text.ToString(), "\\")));
                    }

                }

                // The .ubf is copied from C:/BRIRITOR/FORMAT into the job folder, then the .ubc
                // from CONFIGURATION. Neither copy overwrites, so an existing file makes the whole
                // method return an empty list.
                if (formato.EndsWith(".ubf") == false) {
                    formato = formato + ".ubf";
                }
                var pathorigenEnC = "C:/BRIRITOR/FORMAT/" + formato;
                if (File.Exists(pathorigenEnC)) {
                    var pathorigen = pathorigenEnC;
                    string pathDestinoC = Path.Combine(Path.Combine(cmbUnidadesUSB.Text.ToString(), "root"), carpeta);
                    File.Copy(pathorigen, Path.Combine(pathDestinoC, formato));
                    listaCopiados.Add((Path.Combine(pathDestinoC, formato).Replace(cmbUnidadesUSB.Text.ToString(), "\\")));
                }
                formato = formato.Replace(".ubf", ".ubc");
                pathorigenEnC = "C:/BRIRITOR/CONFIGURATION/" + formato;

                //Copia en USB el fichero de configuración .ubc
                if (File.Exists(pathorigenEnC)) {
                    var pathorigen = pathorigenEnC;
                    string pathDestinoC = Path.Combine(Path.Combine(cmbUnidadesUSB.Text.ToString(), "root"), carpeta);
                    File.Copy(pathorigen, Path.Combine(pathDestinoC, formato));
                    listaCopiados.Add((Path.Combine(pathDestinoC, formato).Replace(cmbUnidadesUSB.Text.ToString(), "\\")));
                }

                //Copia en USB el archivo de serialización
                if (lblRutaSerializacion.Text != string.Empty) {
                    try {
                        string pathDestinoC = Path.Combine(Path.Combine(cmbUnidadesUSB.Text.ToString(), "root"), carpeta);
                        string vars = File.ReadAllText(lblRutaSerializacion.Text);
                        File.WriteAllText(Path.Combine(pathDestinoC, "vars.txt"), vars, Encoding.UTF8);
                        listaCopiados.Add((Path.Combine(pathDestinoC, "vars.txt").Replace(cmbUnidadesUSB.Text.ToString(), "\\")));
                    } catch (Exception) {
                        frmMensajeUnicoOk forRm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Mensajes_Serialization_Error"), MensajeIconoMostrar.Error, true);
                        forRm.ShowDialog();
                    }
                }

                return listaCopiados;
            } catch (Exception) {
                return new List<string>();
            }
        }
        #endregion TIJ

        /// <summary>
        /// Evento que indica si ha cambiado de estado el check Serialización
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chSerializacion_CheckedChanged(object sender, EventArgs e) {
            // Ticking the box shows the file-picker row. Clearing it hides the row and empties the
            // path, which also stops copiarFicherosTJX from writing a vars.txt.
            if (sender is CheckBox) {
                if (((CheckBox)sender).Checked) {
                    pnlTJXSeriealizacionInterno.Visible = true;
                } else {
                    pnlTJXSeriealizacionInterno.Visible = false;
                    lblRutaSerializacion.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Evento para indicar la ruta de serialización de fichero del formato
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSeleccionaSerializacion_Click(object sender, EventArgs e) {
            // A cancelled dialog leaves ruta empty, so the current path is kept.
            string ruta = string.Empty;
            using (OpenFileDialog openFileDialog = new OpenFileDialog()) {
                openFileDialog.InitialDirectory = "C:\\";
                openFileDialog.Filter = "txt files (*.txt)|*.txt";
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK) {
                    //Get the path of specified file
                    ruta = openFileDialog.FileName;
                }
            }
            if (ruta != string.Empty) {
                FileInfo fileInfo = new FileInfo(ruta);
                // Files of 10 MB or more are refused. The byte count is divided by 1024 as an
                // integer and then by 1024 as a double: 10,485,760 bytes gives exactly 10 and is
                // refused, while 10,485,759 gives about 9.999 and is accepted.
                if (fileInfo.Length / 1024 / 1024d >= 10) {
                    frmMensajeUnicoOk forRm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), string.Format(ctrl.Traductor("frmCapacidadMaximaFichero"), "10 MB"), MensajeIconoMostrar.Error, true);
                    forRm.ShowDialog();
                } else {
                    lblRutaSerializacion.Text = ruta;
                    lblRutaSerializacion.Visible = true;
                }

            }

        }

    }
}
