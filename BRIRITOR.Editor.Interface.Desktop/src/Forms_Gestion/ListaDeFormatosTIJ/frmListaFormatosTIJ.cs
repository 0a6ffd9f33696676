/*
 * Lists the job formats stored on a networked printer, addressed by ctrl.machine.PRINTER_IP, and
 * lets the user import, delete, print or preview them. All printer calls go through one TJXControl
 * field, created on first use with that IP and port 9900 by whichever method runs first. The first
 * constructor fills the tree at once through CargarArbol; the second shows a message over a
 * disabled tree. Importing runs CargarFicherosDelDirectorio and then cargarUbf for each checked
 * node, which downloads files into local FORMAT, CONFIGURATION and IMAGES folders and fills public
 * fields such as ficherosAAbrir and formatoAImportar. The Tag of picImprimirEnTIJ, "imprimiendo"
 * or "pausada", holds the printer state the click handlers read, and a timer pings the printer,
 * repaints the buttons and closes the form when the ping fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface;
using System.Text;
using System.IO;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;
using BRIRITOR.TJX.Control;
using System.Drawing;
using System.Linq;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ
{
    public partial class frmListaFormatosTIJ : Form
    {
        /// <summary>
        /// Logger named "DesignerLog". CargarArbol, the delete loop and the preview use it, and
        /// each puts the declaring type and method name, found by reflection, in front of the
        /// exception text.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Set to true only in the TJX_UBT20 branch of cargarUbf, just before that branch looks for
        /// the local .ubf it adds to ficherosAAbrir.
        /// </summary>
        public bool AbrirFicheros = false;
        /// <summary>
        /// Set to true by timer_Tick when the ping fails, right before it stops the timer and
        /// closes the form.
        /// </summary>
        public bool cerrarPorConexion = false;

        /// <summary>
        /// Supplies PRINTER_IP, PMAQUINA.DELAY and the Traductor text lookups used throughout; both
        /// constructors store it before anything else reads it.
        /// </summary>
        private Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Root node, captioned "TIJ: " plus the printer IP. CargarArbol recreates it on every load
        /// and hangs one child per format under it.
        /// </summary>
        private TreeNode NodoIP = null;
        /// <summary>
        /// Receives the local path of each .ubf the UBT20 import branch finds on disk. Nothing in
        /// this class clears it, so paths from several imports in one form lifetime add up.
        /// </summary>
        public List<string> ficherosAAbrir = new List<string>();
        /// <summary>
        /// Maps a folder key to the ArrayList of entries listed from that folder. CargarArbol keys
        /// it by job folder name and CargarFicherosDelDirectorio by full remote path; both clear it
        /// first, and cargarUbf reads whatever the last of them left.
        /// </summary>
        private Dictionary<string, ArrayList> ListaDeFicheros = new Dictionary<string, ArrayList>();
        public string rutaFicheroSeleccionado = string.Empty;
        public string rutaFicheroSeleccionadoConfiguracion = string.Empty;
        private ArrayList ListaDeDirectoriosdirectorios;
        /// <summary>
        /// Public result of an import, written once by the import handler after its loop.
        /// </summary>
        public string formatoAImportar = string.Empty;
        public Dictionary<string, string> dicRed = new Dictionary<string, string>();
        /// <summary>
        /// The node last clicked, or the tree's SelectedNode at the last timer tick. The preview
        /// button works on this node, not on the checked ones, and it stays null until a click or a
        /// tick has set it.
        /// </summary>
        private TreeNode nodeseleccionado = null;

        /// <summary>
        /// Exit flags: cancel and import both clear salirYGuardar, and import sets salirEImportar
        /// after it processes a checked node that has a Tag.
        /// </summary>
        public bool salirYGuardar = false;
        public bool salirEImportar = false;

        /// <summary>
        /// True unless the second constructor passes false. Load, import, delete and print all test
        /// it before they talk to the printer.
        /// </summary>
        public bool conectada = true;
        /// <summary>
        /// Re-entry guard for AfterCheck. It is false while a root node's check is copied to its
        /// children, so the nested AfterCheck events neither reselect nodes nor cascade again.
        /// </summary>
        public bool SeleccionarNodo = true;
        private Dictionary<string, string> formatos = new Dictionary<string, string>();

        /// <summary>
        /// Only hidden by calendario_MouseLeave; nothing in this class creates it, so it stays null
        /// unless set from outside.
        /// </summary>
        public MonthCalendar calendario;
        private bool cambioIPManual = false;

        public bool estaEnchufada;
        TJXControl c;

        /// <summary>
        /// Online path. The labels are translated and the tree is loaded from the printer inside
        /// the constructor, so the network calls, and any error dialog they raise, happen before
        /// the form is shown. lblMensaje is emptied first because the designer gives it placeholder
        /// text.
        /// </summary>
        public frmListaFormatosTIJ(Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.lblMensaje.Text = "";
            ConfigurarIdiomas();
            CargarArbol();
        }

        /// <summary>
        /// Offline path. The tree is never loaded and stays disabled, and the caller's message is
        /// shown in lblMensaje. The timer still runs, so a later successful ping still repaints the
        /// buttons from the printer's status.
        /// </summary>
        public frmListaFormatosTIJ(Control.ctrlPrincipal ctrl, bool conectada, string mensaje)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            ConfigurarIdiomas();
            this.lblMensaje.Text = mensaje;
            this.conectada = conectada;
            inhabilitarTodo();
        }

        /// <summary>
        /// Only the tree is disabled; the picture buttons stay clickable, and their handlers test
        /// conectada or find no checked nodes before doing any work.
        /// </summary>
        public void inhabilitarTodo()
        {          
            treeArbolDirectoriosMaquina.Enabled = false;
        }

        void frmListaFormatosTIJ_Load(object sender, System.EventArgs e)
        {
            if (conectada)
            {
                // Owner drawing of text is switched on only when connected, so the offline tree
                // keeps the default look; DrawNode is hooked here rather than in the designer.
                treeArbolDirectoriosMaquina.DrawMode = TreeViewDrawMode.OwnerDrawText;
                treeArbolDirectoriosMaquina.DrawNode += new DrawTreeNodeEventHandler(treeArbolDirectoriosMaquina_DrawNode);
                // Sets the picImprimirEnTIJ Tag before any click handler can read it; the returned
                // bool is discarded.
                verEstadoDeMaquina();
            }
            else
            {
                inhabilitarTodo();
            }
        }

        private void frmListaFormatosTIJ_Shown(object sender, EventArgs e)
        {
            if (conectada)
            {
                // Shown runs after Load, so these disabled images replace the print image
                // verEstadoDeMaquina just chose. The Tag it set is kept, and NodeMouseClick or the
                // next timer tick brings back the image that matches it.
                this.picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTijDisabled;
                this.picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoDisabled;
                this.picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImprimirDisabled;
            }
        }

        /// <summary>
        /// Reads the printer status once and maps it onto the Tag, image and label of
        /// picImprimirEnTIJ. Printing gets Tag "imprimiendo", the play image and true; Paused and
        /// every other status get Tag "pausada" and the pause image, but only Paused returns true.
        /// </summary>
        private bool verEstadoDeMaquina()
        {
            if (c == null)
            {
                // Created with the printer IP and port 9900 on first use. Every method that talks
                // to the printer repeats this check, so any of them can be the one that creates
                // it.
                c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
            }

            AtributosComunesITJX.TJXStatusEnum estado = c.instancia.GetStatus(ctrl.machine.PRINTER_IP);
            if (estado == AtributosComunesITJX.TJXStatusEnum.Printing)
            {
                picImprimirEnTIJ.Tag = "imprimiendo";
                picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_Imprimir;
                lblPlay.Text = ctrl.Traductor("Frm_TJX_Play_Del_Formato");
                return true;
            }
            else if (estado == AtributosComunesITJX.TJXStatusEnum.Paused)
            {
                picImprimirEnTIJ.Tag = "pausada";
                picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausa;
                lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
                return true;
            }
            else
            {
                picImprimirEnTIJ.Tag = "pausada";
                picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausa;
                lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
            }

            return false;
        }

        /// <summary>
        /// Works like verEstadoDeMaquina after a 50 ms sleep, with three differences: Paused gets
        /// the disabled pause image, Printing also enables the button, and any other status leaves
        /// the button untouched and returns false.
        /// </summary>
        private bool verEstadoDeMaquinaDisabled()
        {
            System.Threading.Thread.Sleep(50);
            if (c == null)
            {
                c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
            }

            AtributosComunesITJX.TJXStatusEnum estado = c.instancia.GetStatus(ctrl.machine.PRINTER_IP);
            if (estado == AtributosComunesITJX.TJXStatusEnum.Printing)
            {
                picImprimirEnTIJ.Tag = "imprimiendo";
                picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_Imprimir;
                lblPlay.Text = ctrl.Traductor("Frm_TJX_Play_Del_Formato");
                picImprimirEnTIJ.Enabled = true;
                return true;
            }
            else if (estado == AtributosComunesITJX.TJXStatusEnum.Paused)
            {
                picImprimirEnTIJ.Tag = "pausada";
                picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausaDisabled;
                lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Downloads the printer's 0:/network.ini into the local CONFIGURATION folder and returns
        /// true only when the transfer call returns 0.
        /// </summary>
        private bool cargarRedDeLaMaquina()
        {
            if (c == null)
            {
                c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
            }

            int resultado = c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, "C:/BRIRITOR/CONFIGURATION/network.ini", "0:/network.ini");
            
            if (resultado == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Every label text comes from a Traductor key. lblPlay is not set here but by the status
        /// code, which picks the play or the pause key.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            lblTitulo.Text = ctrl.Traductor("Frm_TIJ_Machine_Formats");
            lblBorrar.Text = ctrl.Traductor("Frm_TJX_Delete_Del_Formato");
            lblImport.Text = ctrl.Traductor("Frm_TJX_Import_Del_Formato");
            lblVistaPrevia.Text = ctrl.Traductor("Frm_TJX_Preview_Original_Format");
        }

        /// <summary>
        /// Fills ListaDeFicheros with the job folder and its images folder. Only for the UBT20
        /// model does it then download that job's .ubf, .ubc and images into C:/BRIRITOR. Other
        /// models get their files in cargarUbf.
        /// </summary>
        private void CargarFicherosDelDirectorio(string directorio)
        {
            // Cleared first so no entries from a previously imported job remain. Only two remote
            // paths are listed, the job folder and its images subfolder; the first is held as a
            // StringBuilder and the second as a string, and both are turned into strings before
            // use.
            ListaDeFicheros.Clear();
            bool esTJX20 = false;
            try
            {
                StringBuilder raiz = new StringBuilder("0:/root/jobs/" + directorio);

                if (c == null)
                {
                    c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                }

                ArrayList ListaDeDirectoriosdirectorios = new ArrayList();
                ListaDeDirectoriosdirectorios.Add(raiz);
                ListaDeDirectoriosdirectorios.Add("0:/root/jobs/" + directorio + "/images");
                this.ListaDeDirectoriosdirectorios = new ArrayList();
                
                if (ListaDeDirectoriosdirectorios.Count > 0)
                {
                    for (int i = 0; i < ListaDeDirectoriosdirectorios.Count; i++)
                    {
                        if (!ListaDeDirectoriosdirectorios[i].Equals(".") && !ListaDeDirectoriosdirectorios[i].Equals(".."))
                        {
                            // For TJX_UBT20 the listing drops entries ending in "images", so the
                            // images subfolder is not treated as a file, and a path already in the
                            // map is not added twice. Other models store the listing unfiltered.
                            if (c.instancia is BRIRITOR.TJX.Control.Funciones_Versiones_TJX.TJX_UBT20)
                            {
                                esTJX20 = true;
                                ArrayList listaInicial = c.instancia.devolverDirectoriosTJX(ctrl.machine.PRINTER_IP, new StringBuilder(ListaDeDirectoriosdirectorios[i].ToString()));
                                ArrayList listaFinal = new ArrayList();
                                for (int k = 0; k < listaInicial.Count; k++)
                                {
                                    if (!listaInicial[k].ToString().EndsWith("images"))
                                    {
                                        listaFinal.Add(listaInicial[k]);
                                    }
                                }

                                if (!ListaDeFicheros.ContainsKey(ListaDeDirectoriosdirectorios[i].ToString()))
                                {
                                    ListaDeFicheros.Add(ListaDeDirectoriosdirectorios[i].ToString(), listaFinal);
                                }
                                
                            }
                            else
                            {
                                StringBuilder directorioActual = new StringBuilder(ListaDeDirectoriosdirectorios[i].ToString());
                                ArrayList FicherosUbc = c.instancia.devolverDirectoriosTJX(ctrl.machine.PRINTER_IP, directorioActual);
                                ListaDeFicheros.Add(ListaDeDirectoriosdirectorios[i].ToString(), FicherosUbc);
                            }

                        }
                    }

                    // Only UBT20 downloads here. Each file comes back from RECV_FILE as Base64
                    // text, addressed by the numeric job folder plus the file name rather than by
                    // a full path.
                    if (esTJX20)
                    {
                        foreach (KeyValuePair<string, ArrayList> item in ListaDeFicheros)
                        {
                            if (item.Key.EndsWith("images"))
                            {
                                for (int j = 0; j < item.Value.Count; j++)
                                {
                                    // The code expects each image entry to carry its path, with
                                    // the job folder two levels above it, so
                                    // 0:/root/jobs/12/images/logo.bmp gives 12. A folder name that
                                    // is not a whole number, or is above 32767, makes
                                    // Convert.ToInt16 throw and ends the whole download in the
                                    // catch below.
                                    int directorioImagenes = Convert.ToInt16(Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(item.Value[j].ToString())).ToString()));
                                    string rutaRemota = Path.GetFileName(item.Value[j].ToString());
                                    byte[] datos = Convert.FromBase64String(c.instancia.RECV_FILE(directorioImagenes.ToString(), rutaRemota));
                                    // Each image passes through one fixed temporary file so it can
                                    // be read back as a Bitmap. The temporary file is deleted
                                    // after every image, and a local image with the same name is
                                    // replaced.
                                    File.WriteAllBytes("C:/BRIRITOR/IMAGES/tmp.bmp", datos);
                                    Bitmap myBitmap;
                                    using (FileStream fs = new FileStream("C:/BRIRITOR/IMAGES/tmp.bmp", FileMode.Open, FileAccess.Read))
                                    {
                                        myBitmap = (Bitmap)Image.FromStream(fs);
                                        // make sure to dispose of the stream when done with it
                                        fs.Close();
                                        fs.Dispose();

                                        if (File.Exists("C:/BRIRITOR/IMAGES/" + rutaRemota.ToString()))
                                        {
                                            File.Delete("C:/BRIRITOR/IMAGES/" + rutaRemota.ToString());
                                        }

                                        // Each image is turned a quarter turn with Rotate270 and
                                        // both sides are scaled by 102.25/180, with
                                        // Convert.ToInt32 rounding to the nearest whole number. A
                                        // 100 x 40 image becomes 40 x 100, and 22.72 and 56.81
                                        // then round to 23 x 57.
                                        Bitmap nuevaImagenRotada = ModifiedBitmap(myBitmap, RotateFlipType.Rotate270FlipNone);
                                        int anchoActual = Convert.ToInt32(nuevaImagenRotada.Width);
                                        int altoActual = Convert.ToInt32(nuevaImagenRotada.Height);

                                        Size newSize = new Size(Convert.ToInt32(anchoActual * 102.25 / 180), Convert.ToInt32(altoActual * 102.25 / 180));
                                        Bitmap nuevaImagenTamañoTIJ = new Bitmap(nuevaImagenRotada, newSize);
                                        nuevaImagenTamañoTIJ.Save("C:/BRIRITOR/IMAGES/" + rutaRemota.ToString());
                                    }
                                    if (File.Exists("C:/BRIRITOR/IMAGES/tmp.bmp"))
                                    {
                                        File.Delete("C:/BRIRITOR/IMAGES/tmp.bmp");
                                    }
                                }
                            }
                            else
                            {
                                for (int j = 0; j < item.Value.Count; j++)
                                {
                                    // Extensions are compared in lower case, so .UBC and .Ubf
                                    // match too, and the job number is the parent folder of each
                                    // entry: .../jobs/12/label.ubf gives 12. .ubc files go to the
                                    // local CONFIGURATION folder and .ubf files to the local
                                    // FORMAT folder under their device names, which is what
                                    // cargarUbf later searches for.
                                    if (item.Value[j].ToString().ToLower().EndsWith(".ubc"))
                                    {
                                        int numeroDirectorio = Convert.ToInt16(Path.GetFileName(Path.GetDirectoryName(item.Value[j].ToString()).ToString()));
                                        string fichero = Path.GetFileName(item.Value[j].ToString());
                                        byte[] datos = Convert.FromBase64String(c.instancia.RECV_FILE(numeroDirectorio.ToString(), fichero));
                                        File.WriteAllBytes("C:/BRIRITOR/CONFIGURATION/" + fichero.ToString(), datos);
                                    }
                                    else if (item.Value[j].ToString().ToLower().EndsWith(".ubf"))
                                    {
                                        int numeroDirectorio = Convert.ToInt16(Path.GetFileName(Path.GetDirectoryName(item.Value[j].ToString()).ToString()));
                                        string fichero = Path.GetFileName(item.Value[j].ToString());
                                        byte[] datos = Convert.FromBase64String(c.instancia.RECV_FILE(numeroDirectorio.ToString(), fichero));
                                        File.WriteAllBytes("C:/BRIRITOR/FORMAT/" + fichero.ToString(), datos);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure, including a parse or transfer error partway through, shows the
                // read-parameters error. ListaDeFicheros keeps what was listed before the failure,
                // and the import loop still goes on to cargarUbf.
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Read_Parameters"), 2, true, false, "", 0, "");
                frmMensaje.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the tree from the printer. It first asks for the printer's format index, on
        /// UBT20 retrying once after FORMAT_RFRSH when it is empty, then falls back to
        /// CopiaDelIndexDeLaTJX. A non-empty index fills the tree directly. Otherwise, or when
        /// cargarDeNuevo is true on other models, it walks the jobs folders, reads each format's
        /// dpi from its format.ini, and makes sure the printer holds a FormatsIndexTJX.ini,
        /// rebuilding and uploading it when needed.
        /// </summary>
        private void CargarArbol(bool cargarDeNuevo = false)
        {
            treeArbolDirectoriosMaquina.Nodes.Clear();
            ListaDeFicheros.Clear();
            try
            {
                // The local copy of the index is removed first, so the download further down
                // starts with no file at that path.
                if (System.IO.File.Exists("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini"))
                {
                    System.IO.File.Delete("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");
                }

                if (c == null)
                {
                    c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                }
                
                // On UBT20 a non-empty index always wins, so a refresh request cannot force the
                // folder walk on that model.
                if (c.instancia is BRIRITOR.TJX.Control.Funciones_Versiones_TJX.TJX_UBT20)
                {
                    cargarDeNuevo = false;
                }

                Dictionary<string, string> FormatsIndex = c.instancia.protocol_Format_List();

                if ((FormatsIndex.Count == 0) && (c.instancia is BRIRITOR.TJX.Control.Funciones_Versiones_TJX.TJX_UBT20))
                {
                    c.instancia.FORMAT_RFRSH();
                    FormatsIndex = c.instancia.protocol_Format_List();
                }

                if (FormatsIndex.Count == 0)
                {
                    FormatsIndex = c.instancia.CopiaDelIndexDeLaTJX(ctrl.machine.PRINTER_IP);
                }

                // result becomes -1 only when every source returned an empty index. It picks the
                // branch below and is later reused for the result of the index download.
                int result = 0;
                if (FormatsIndex.Count == 0)
                {
                    result = -1;
                }

                if (result == 0 && cargarDeNuevo==false)
                {
                    // Each index entry becomes one child: the value without ".ubf", in lower case,
                    // is the text and the key is the Tag, so key "3" with value "Label.ubf" gives
                    // node "label" tagged "3". Print, delete, import and preview later pass this
                    // Tag to the printer.
                    NodoIP = treeArbolDirectoriosMaquina.Nodes.Add("TIJ: " + ctrl.machine.PRINTER_IP.ToString());

                    StringBuilder raiz = new StringBuilder("0:/root/jobs");
                    string ver, release, build;

                    // The version is parsed after CambiarElSeparadorDeDecimalesPorElCulture has
                    // run on it. A version string that still isn't a number throws into the catch
                    // and leaves only the root node in the tree.
                    c.instancia.getVersionDeLaMaquina(ctrl.machine.PRINTER_IP, out ver, out release, out build, true);
                    double versionActual = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ver));

                    foreach (KeyValuePair<string, string> kv in FormatsIndex)
                    {
                        string casteado = kv.Value.ToString().Replace(".ubf", "");
                        TreeNode nodo = new TreeNode();
                        nodo.Text = casteado.ToLower();
                        nodo.Tag = kv.Key;
                        NodoIP.Nodes.Add(nodo);
                    }

                    NodoIP.ExpandAll();
                }
                else
                {
                    // Folder walk: every entry of 0:/root/jobs other than "." and ".." is listed
                    // for .ubf files, and the listing is stored under the folder name. A folder
                    // name seen twice makes Dictionary.Add throw into the catch.
                    NodoIP = treeArbolDirectoriosMaquina.Nodes.Add("TIJ: " + ctrl.machine.PRINTER_IP.ToString());

                    StringBuilder raiz = new StringBuilder("0:/root/jobs");
                    ArrayList ListaDeDirectoriosdirectorios = c.instancia.devolverDirectoriosTJX(ctrl.machine.PRINTER_IP, raiz);
                    this.ListaDeDirectoriosdirectorios = new ArrayList();
                    ArrayList FicherosUbc = new ArrayList();

                    string ver, release, build;
                    c.instancia.getVersionDeLaMaquina(ctrl.machine.PRINTER_IP, out ver, out release, out build, true);
                    // In this branch the version string is parsed as it comes, without the
                    // separator conversion used in the other branch.
                    double versionActual = Convert.ToDouble(ver);

                    if (ListaDeDirectoriosdirectorios.Count > 0)
                    {
                        for (int i = 0; i < ListaDeDirectoriosdirectorios.Count; i++)
                        {
                            bool esTjxNuevo = false;
                            if (!ListaDeDirectoriosdirectorios[i].Equals(".") && !ListaDeDirectoriosdirectorios[i].Equals("..") && esTjxNuevo == false)
                            {
                                StringBuilder directorioActual = new StringBuilder(raiz + "/" + ListaDeDirectoriosdirectorios[i].ToString());
                                FicherosUbc = c.instancia.devolverFicheroUBF(ctrl.machine.PRINTER_IP, directorioActual);
                                ListaDeFicheros.Add(ListaDeDirectoriosdirectorios[i].ToString(), FicherosUbc);
                                esTjxNuevo = true;
                            }
                        }
                    }

                    Dictionary<string, ArrayList> listaFicherosDpis = null;
                    // One node per job folder. The break stops at the first entry ending in "ubf",
                    // so a folder holding two formats shows only the first, and the node's Tag is
                    // the folder name.
                    foreach (KeyValuePair<string, ArrayList> item in ListaDeFicheros)
                    {
                        for (int j = 0; j < item.Value.Count; j++)
                        {
                            if (item.Value[j].ToString().EndsWith("ubf"))
                            {
                                string nombreFormato = item.Value[j].ToString().Replace(".ubf", "");
                                TreeNode nodo = NodoIP.Nodes.Add(nombreFormato.ToLower());
                                nodo.Tag = item.Key;

                                ArrayList dpiListas = new ArrayList();

                                // From version 2.00 on, the folder's format.ini is downloaded to a
                                // scratch file and its dpi line is appended to the node text.
                                // "dpi=300,600" splits into "300" and "600", so node "label"
                                // becomes "label, 600 dpi". The key must be exactly "dpi", and a
                                // value with no comma changes nothing.
                                if (versionActual >= 2.00)
                                {
                                    string rutaNuevoFicheroFormatsIni = Path.Combine("C:\\", "BRIRITOR", "CONFIGURATION", "formatParaLeer.ini");
                                    string rutaTjx = "0:/root/jobs/" + item.Key + "/format.ini";

                                    int resultado2 = c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, rutaNuevoFicheroFormatsIni, rutaTjx);

                                    if (resultado2 == 0)
                                    {
                                        string cadena = string.Empty;
                                        StreamReader archivoLectura = new StreamReader(rutaNuevoFicheroFormatsIni);
                                        while ((cadena = archivoLectura.ReadLine()) != null)
                                        {
                                            if (cadena.Contains("="))
                                            {
                                                string[] cadenaSeparada = cadena.Split('=');
                                                if (cadenaSeparada.Length > 1 && cadenaSeparada[0].ToString().Equals("dpi"))
                                                {
                                                    string[] celda = cadenaSeparada[1].Split(',');
                                                    if (celda.Length > 1)
                                                    {
                                                        nodo.Text = nodo.Text + ", " + celda[1].ToString() + " dpi";
                                                        dpiListas.Add(nodo.Text);
                                                        // The map is created on first use, so it stays null
                                                        // when no format had a dpi line, and
                                                        // CargarParametrosYCrearFormatosIndexTJX then lists
                                                        // the printer itself. A second dpi line in the same
                                                        // format.ini adds the same Tag twice, which throws
                                                        // into the outer catch.
                                                        if (listaFicherosDpis == null)
                                                        {
                                                            listaFicherosDpis = new Dictionary<string, ArrayList>();
                                                        }
                                                        listaFicherosDpis.Add(nodo.Tag.ToString(), dpiListas);
                                                    }
                                                }
                                            }
                                        }
                                        archivoLectura.Close();
                                    }

                                    // The scratch file is removed whether or not it was read, and
                                    // a failed delete is ignored.
                                    try
                                    {
                                        System.IO.File.Delete(rutaNuevoFicheroFormatsIni);
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;
                            }
                        }
                    }
                    NodoIP.Expand();

                    treeArbolDirectoriosMaquina.Refresh();

                    // The printer's own index is fetched into the local file. Only when that
                    // transfer fails, or a refresh was asked for, is a new index written from the
                    // dpi map or a fresh listing and sent back to 0:\FormatsIndexTJX.ini. If
                    // writing returns false nothing is sent, and the upload result is not checked.
                    string ficheroFormatsIndexTJX = "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini";

                    if (System.IO.File.Exists(ficheroFormatsIndexTJX))
                    {
                        try
                        {
                            System.IO.File.Delete(ficheroFormatsIndexTJX);
                        }
                        catch { }
                    }

                    result = c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, ficheroFormatsIndexTJX, "0:/FormatsIndexTJX.ini");

                    if ((result != 0 || cargarDeNuevo) && CargarParametrosYCrearFormatosIndexTJX(ctrl.machine.PRINTER_IP, ficheroFormatsIndexTJX, listaFicherosDpis))
                    {
                        result = c.instancia.EnviarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");
                    }
                }
            }
            catch (System.Exception err)
            {
                // Logs the declaring type and method name with the exception text, then shows the
                // same read-parameters dialog as CargarFicherosDelDirectorio.
                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + err.ToString());
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Read_Parameters"), 2, true, false, "", 0, "");
                frmMensaje.ShowDialog();
            }
        }

        /// <summary>
        /// Cancel leaves salirYGuardar false. Close raises FormClosing, and Dispose then releases
        /// the form and its controls.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            salirYGuardar = false;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Records the node for the preview button and repaints the action images. A child with a
        /// Tag is a format and gets the enabled images; a child without one gets the disabled ones.
        /// The print image follows the picImprimirEnTIJ Tag, and a null Tag, as in the offline
        /// form, throws inside the try and leaves the images as they were.
        /// </summary>
        private void treeArbolDirectoriosMaquina_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            nodeseleccionado = e.Node;

            if (nodeseleccionado.Parent != null)
            {
                try
                {
                    if (nodeseleccionado.Tag != null)
                    {
                        if (picImprimirEnTIJ.Tag.Equals("imprimiendo"))
                        {
                            picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTij;
                            picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormato;
                            picOrdenarArbol.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
                            picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_Imprimir;
                            this.lblVistaPrevia.Visible = false;
                            this.picVistaPrevia.Visible = false;
                        }
                        else
                        {
                            picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTij;
                            picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormato;
                            picOrdenarArbol.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
                            picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausa;
                            this.lblVistaPrevia.Visible = true;
                            this.picVistaPrevia.Visible = true;
                        }
                    }
                    else
                    {
                        if (picImprimirEnTIJ.Tag.Equals("imprimiendo"))
                        {
                            picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTijDisabled;
                            picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoDisabled;
                            picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImprimirDisabled;
                            this.lblVistaPrevia.Visible = false;
                            this.picVistaPrevia.Visible = false;
                        }
                        else
                        {
                            picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTijDisabled;
                            picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoDisabled;
                            picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausaDisabled;
                            this.lblVistaPrevia.Visible = false;
                            this.picVistaPrevia.Visible = false;
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                this.lblVistaPrevia.Visible = false;
                this.picVistaPrevia.Visible = false;
            }

            // Runs last, so the preview visibility set above is always replaced by whether any
            // format is checked.
            comprobarSiVerLaLupa();
        }

        /// <summary>
        /// Imports every checked format under the first root node, not the clicked one. For each
        /// node with a Tag, CargarFicherosDelDirectorio lists the job (and on UBT20 downloads it),
        /// and cargarUbf saves it under tmp0, tmp1 and so on by its place in the checked list; on
        /// UBT20 that name is unused. A failure closes the progress window and the loop goes on to
        /// the next node.
        /// </summary>
        private void picImortarFormato_Click(object sender, EventArgs e)
        {
            List<TreeNode> fichero = new List<TreeNode>();

            if (this.treeArbolDirectoriosMaquina.Nodes.Count > 0)
            {
                for (int i = 0; i < this.treeArbolDirectoriosMaquina.Nodes[0].Nodes.Count; i++)
                {
                    if (this.treeArbolDirectoriosMaquina.Nodes[0].Nodes[i].Checked)
                    {
                        fichero.Add(this.treeArbolDirectoriosMaquina.Nodes[0].Nodes[i]);
                    }
                }
            }

            if (conectada && fichero.Count > 0)
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
                for (int i = 0; i < fichero.Count; i++)
                {
                    try
                    {
                        if (fichero[i] != null && fichero[i].Tag != null)
                        {
                            try
                            {
                                if (fichero[i] != null && !fichero[i].Equals(NodoIP.ToString()))
                                {
                                    CargarFicherosDelDirectorio(fichero[i].Tag.ToString());
                                    cargarUbf(fichero[i], "tmp" + i);
                                }

                                // Set after every node with a Tag, even when its files failed
                                // inside CargarFicherosDelDirectorio, which reports its own
                                // errors.
                                salirYGuardar = false;
                                salirEImportar = true;
                            }
                            catch
                            {
                                if (longProcess != null)
                                {
                                    longProcess.Close();
                                }
                            }
                        }
                    }
                    catch
                    {
                        if (longProcess != null)
                        {
                            longProcess.Close();
                        }
                    }
                }
                // Counts the checked nodes rather than the formats that loaded, so three checked
                // formats give "3".
                formatoAImportar = fichero.Count.ToString();

                if (longProcess != null)
                {
                    longProcess.Close();
                }
                // The form closes and is disposed after the loop even if every node failed, so the
                // caller gets control back with the flags and lists as they stand.
                Close();
                base.Dispose();
            }
        }

        /// <summary>
        /// Turns the listing left in ListaDeFicheros into local files. Other models download each
        /// .ubf to FORMAT/&lt;nombre&gt;.ubf, retrying once when the first transfer fails, fetch
        /// the job's images into the local IMAGES folder, and then report success with nombre. The
        /// UBT20 branch only normalises and records the .ubf whose name matches the node.
        /// </summary>
        private void cargarUbf(TreeNode nodo, string nombre)
        {
            StringBuilder directorioActual = new StringBuilder();

            bool ficheroUbfEncontrado = false;
            bool ficheroUbcEncontrado = false;

            if (c == null)
            {
                c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
            }
            
            if(!(c.instancia is BRIRITOR.TJX.Control.Funciones_Versiones_TJX.TJX_UBT20))
            {
                foreach (KeyValuePair<string, ArrayList> item in ListaDeFicheros)
                {
                    if (item.Value.Count > 0)
                    {
                        for (int j = 0; j < item.Value.Count; j++)
                        {
                            if (item.Value[j].ToString().EndsWith(".ubf"))
                            {
                                // The local tmpN.ubf is deleted first, so a failed transfer leaves
                                // no earlier file under that name. The remote path is the job
                                // folder from the node Tag plus the listed entry.
                                if (File.Exists("C:/BRIRITOR/FORMAT/" + nombre + ".ubf"))
                                {
                                    File.Delete("C:/BRIRITOR/FORMAT/" + nombre + ".ubf");
                                }

                                if (c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, "C:/BRIRITOR/FORMAT/" + nombre + ".ubf", "0:/root/jobs/" + nodo.Tag.ToString() + "/" + item.Value[j].ToString()) != 0)
                                {
                                    int result = c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, "C:/BRIRITOR/FORMAT/" + nombre + ".ubf", "0:/root/jobs/" + nodo.Tag.ToString() + "/" + item.Value[j].ToString());
                                }
                            }
                            else
                            {
                                // Entries that are not .ubf matter only under a key containing
                                // "images" in any case. Each real entry of the job's IMAGES folder
                                // is downloaded under its own name, read back after 500 ms,
                                // deleted, then rotated and scaled as in
                                // CargarFicherosDelDirectorio and saved again under the same name.
                                // A failure on one image is swallowed and the next one is tried.
                                if (item.Key.ToString().ToUpper().Contains("IMAGES"))
                                {
                                    StringBuilder images = new StringBuilder("0:/root/jobs/" + nodo.Tag.ToString() + "/IMAGES/.");
                                    ArrayList imagenes = c.instancia.devolverDirectoriosTJX(ctrl.machine.PRINTER_IP, images);
                                    for (int l = 0; l < imagenes.Count; l++)
                                    {
                                        if (!imagenes[l].Equals(".") && !imagenes[l].Equals(".."))
                                        {
                                            if (c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, "C:/BRIRITOR/IMAGES/" + imagenes[l].ToString(), "0:/root/jobs/" + nodo.Tag.ToString() + "/images/" + imagenes[l].ToString()) == 0)
                                            {
                                                try
                                                {
                                                    System.Threading.Thread.Sleep(500);

                                                    Bitmap myBitmap;
                                                    using (FileStream fs = new FileStream("C:/BRIRITOR/IMAGES/" + imagenes[l].ToString(), FileMode.Open, FileAccess.Read))
                                                    {
                                                        myBitmap = (Bitmap)Image.FromStream(fs);
                                                        // make sure to dispose of the stream when done with it
                                                        fs.Close();
                                                        fs.Dispose();

                                                        if (File.Exists("C:/BRIRITOR/IMAGES/" + imagenes[l].ToString()))
                                                        {
                                                            File.Delete("C:/BRIRITOR/IMAGES/" + imagenes[l].ToString());
                                                        }

                                                        Bitmap nuevaImagenRotada = ModifiedBitmap(myBitmap, RotateFlipType.Rotate270FlipNone);
                                                        int tamañoAnchoNuevaImagenRotada = Convert.ToInt32(nuevaImagenRotada.Width);
                                                        int tamañoAltoNuevaImagenRotada = Convert.ToInt32(nuevaImagenRotada.Height);
                                                        Size newSize = new Size(Convert.ToInt32(tamañoAnchoNuevaImagenRotada * 102.25 / 180), Convert.ToInt32(tamañoAltoNuevaImagenRotada * 102.25 / 180));
                                                        Bitmap nuevaImagenTamañoTIJ = new Bitmap(nuevaImagenRotada, newSize);
                                                        nuevaImagenTamañoTIJ.Save("C:/BRIRITOR/IMAGES/" + imagenes[l].ToString());
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    }
                                    ficheroUbcEncontrado = true;
                                }
                            }

                            if (ficheroUbcEncontrado && ficheroUbfEncontrado)
                                break;
                        }
                    }
                }

                // Shown once per format on models other than UBT20, whatever the transfers
                // returned, with nombre in brackets, e.g. "(tmp0)".
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_SAVE_correct") + "(" + nombre + ")", 2, true, false, "", 0, "");
                frmMensaje.ShowDialog();
            }
            else
            {
                // This branch downloads nothing. It relies on the files
                // CargarFicherosDelDirectorio has just written to C:/BRIRITOR/FORMAT.
                AbrirFicheros = true;
                string[] resultSplitSelectedNamePath = nodo.Text.Split(',');
                // The local name is the node text up to the first comma, so "label, 600 dpi" opens
                // label.ubf. The node text is lower case while the file keeps the device's case,
                // so the name is taken from the file that matches it without case (a case-sensitive
                // file system, as under Mono, finds no other).
                resultSplitSelectedNamePath[0] = Directory.GetFiles("C:/BRIRITOR/FORMAT", "*.ubf").Select(Path.GetFileNameWithoutExtension).FirstOrDefault(f => f.ToLower().Equals(resultSplitSelectedNamePath[0])) ?? resultSplitSelectedNamePath[0];
                // Only a file that exists is normalised and added to ficherosAAbrir; when none
                // matches, the format is skipped without a message.
                if (File.Exists("C:/BRIRITOR/FORMAT/" + resultSplitSelectedNamePath[0].ToString() + ".ubf"))
                {
                    string[] lineasFicheroUbf = File.ReadAllLines("C:/BRIRITOR/FORMAT/" + resultSplitSelectedNamePath[0].ToString() + ".ubf");
                    // When the last line contains the closing tag, the whole line is replaced by
                    // just "</FORMAT>", which drops anything before or after the tag on that line.
                    // An empty file has no last line, so index -1 throws and the import handler's
                    // catch takes over.
                    if (lineasFicheroUbf[lineasFicheroUbf.Length - 1].Contains("</FORMAT>"))
                    {
                        lineasFicheroUbf[lineasFicheroUbf.Length - 1] = "</FORMAT>";
                    }

                    if (File.Exists("C:/BRIRITOR/FORMAT/" + resultSplitSelectedNamePath[0].ToString() + ".ubf"))
                    {
                        try
                        {
                            // The file is deleted and rewritten line by line; WriteLine ends every
                            // line with a newline, the last one included. A failed rewrite is
                            // ignored and the path is still recorded.
                            File.Delete("C:/BRIRITOR/FORMAT/" + resultSplitSelectedNamePath[0].ToString() + ".ubf");
                            using (StreamWriter writer = new StreamWriter("C:/BRIRITOR/FORMAT/" + resultSplitSelectedNamePath[0].ToString() + ".ubf", false))
                            {
                                for (int i = 0; i < lineasFicheroUbf.Length; i++)
                                {
                                    writer.WriteLine(lineasFicheroUbf[i].ToString());
                                }
                            }
                        }
                        catch
                        {

                        }

                    }
                    ficherosAAbrir.Add("C:/BRIRITOR/FORMAT/" + resultSplitSelectedNamePath[0].ToString() + ".ubf");
                }
            }
        }

        /// <summary>
        /// One button toggles the printer: with Tag "imprimiendo" it pauses, otherwise it starts
        /// the selected format. A null Tag is set to "pausada" first, so the Equals calls below
        /// always have a value to compare.
        /// </summary>
        private void picImprimirEnTIJ_Click(object sender, EventArgs e)
        {
            if (picImprimirEnTIJ.Tag == null)
            {
                picImprimirEnTIJ.Tag = "pausada";
            }

            if (picImprimirEnTIJ.Tag.Equals("imprimiendo") && conectada)
            {
                if (c == null)
                {
                    c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                }

                // Pausing needs no selected node; the selection only picks the image, the enabled
                // pause image when a format is selected and the disabled one otherwise.
                c.instancia.pausarImpresora(ctrl.machine.PRINTER_IP.ToString(), 0);
                picImprimirEnTIJ.Tag = "pausada";
                if (treeArbolDirectoriosMaquina.SelectedNode != null && treeArbolDirectoriosMaquina.SelectedNode.Tag != null)
                {
                    picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausa;
                }
                else
                {
                    picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausaDisabled;
                }
                lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
            }
            else if (conectada && treeArbolDirectoriosMaquina.SelectedNode != null && treeArbolDirectoriosMaquina.SelectedNode.Tag != null)
            {
                if (picImprimirEnTIJ.Tag.Equals("imprimiendo"))
                {
                    if (c == null)
                    {
                        c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                    }

                    c.instancia.pausarImpresora(ctrl.machine.PRINTER_IP.ToString(), 0);
                    picImprimirEnTIJ.Tag = "pausada";
                    picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausa;
                    lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
                }
                else
                {
                    // The selected node's Tag is parsed as a whole number and passed to
                    // imprimirJob. A negative value leaves index below zero and nothing is
                    // started.
                    int index = -1;
                    
                    if(treeArbolDirectoriosMaquina.SelectedNode != null && treeArbolDirectoriosMaquina.SelectedNode.Tag != null && treeArbolDirectoriosMaquina.SelectedNode!=null)
                        index = Convert.ToInt32(treeArbolDirectoriosMaquina.SelectedNode.Tag.ToString());
                    
                    if (index > -1)
                    {
                        try
                        {
                            if (c == null)
                            {
                                c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                            }

                            uint idOK = Convert.ToUInt32(index);
                            // A job the printer refuses leaves it paused: the catch below shows the error.
                            if (c.instancia.imprimirJob(idOK.ToString(), ctrl.machine.PMAQUINA.DELAY.ToString(), "NO", new Dictionary<string, string>()) != 0)
                            {
                                throw new InvalidOperationException("Job " + idOK + " not started");
                            }
                            // After a 200 ms wait the button shows an hourglass while the status
                            // is polled once a second until it leaves Starting and Paused. The
                            // wait runs on the UI thread, so the form does not respond until the
                            // loop ends.
                            System.Threading.Thread.Sleep(200);
                            picImprimirEnTIJ.BackgroundImage = null;
                            picImprimirEnTIJ.Image = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.hourglassPeque;
                            picImprimirEnTIJ.Refresh();
                            lblPlay.Text = "";



                            AtributosComunesITJX.TJXStatusEnum status = c.instancia.GetStatus(ctrl.machine.PRINTER_IP.ToString());
                            while ((status == AtributosComunesITJX.TJXStatusEnum.Starting || status == AtributosComunesITJX.TJXStatusEnum.Paused))
                            {
                                System.Threading.Thread.Sleep(1000);
                                status = c.instancia.GetStatus(ctrl.machine.PRINTER_IP.ToString());
                            }

                            picImprimirEnTIJ.Image = null;
                            // The button is set to printing whichever status ended the loop, so
                            // any status other than Starting or Paused also shows the play image
                            // and Tag "imprimiendo".
                            picImprimirEnTIJ.Tag = "imprimiendo";
                            picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_Imprimir;
                            lblPlay.Text = ctrl.Traductor("Frm_TJX_Play_Del_Formato");
                        }
                        catch
                        {
                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Error_Process_Printing"), 1, true, false, "", 0, "");
                            frmMensaje.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws each node's text in Arial 10. The selected style applies only when the state is
        /// exactly Focused plus Selected, compared with == rather than tested as flags, and paints
        /// a Moccasin background first.
        /// </summary>
        private void treeArbolDirectoriosMaquina_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.State == (TreeNodeStates.Focused | TreeNodeStates.Selected))
            {
                Brush fondoFormatoSeleccionado = new System.Drawing.SolidBrush(Color.Moccasin);
                e.Graphics.FillRectangle(fondoFormatoSeleccionado, e.Bounds);
                e.Graphics.DrawString(e.Node.Text, new System.Drawing.Font("Arial", 10), Brushes.Black, e.Bounds);
            }
            else
            {
                // A node is bold when the text after its first comma, with spaces removed, is
                // exactly "600": "label, 600" is bold, while "label" and "label, 300" are regular.
                string[] resulSplitNodo = e.Node.Text.Split(',');
                if (resulSplitNodo.Length > 1)
                {
                    resulSplitNodo[1] = resulSplitNodo[1].Replace(" ", string.Empty);
                    if (resulSplitNodo[1].ToString().Equals("600"))
                    {
                        e.Graphics.DrawString(e.Node.Text, new System.Drawing.Font("Arial", 10, FontStyle.Bold), Brushes.Black, e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString(e.Node.Text, new System.Drawing.Font("Arial", 10), Brushes.Black, e.Bounds);
                    }
                }
                else
                {
                    e.Graphics.DrawString(e.Node.Text, new System.Drawing.Font("Arial", 10), Brushes.Black, e.Bounds);
                }
            }
        }

        /// <summary>
        /// Escape goes through the cancel handler, so it clears salirYGuardar and closes and
        /// disposes the form; sender and args are null because that handler uses neither.
        /// </summary>
        private void frmListaFormatosTIJ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.picCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Deletes every checked format under the first root after the user confirms, but only
        /// while the picImprimirEnTIJ Tag is not "imprimiendo". While it is, a warning asks the
        /// user to pause first and nothing is deleted.
        /// </summary>
        private void picBorrarFormato_Click(object sender, EventArgs e)
        {
            List<TreeNode> fichero = new List<TreeNode>();

            if (this.treeArbolDirectoriosMaquina.Nodes.Count > 0)
            {
                for (int i = 0; i < this.treeArbolDirectoriosMaquina.Nodes[0].Nodes.Count; i++)
                {
                    if (this.treeArbolDirectoriosMaquina.Nodes[0].Nodes[i].Checked)
                    {
                        fichero.Add(this.treeArbolDirectoriosMaquina.Nodes[0].Nodes[i]);
                    }
                }
            }
            
            if (conectada && fichero.Count > 0)
            {
                if (c == null)
                {
                    c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                }
                
                if (picImprimirEnTIJ.Tag != null && !picImprimirEnTIJ.Tag.Equals("imprimiendo"))
                {
                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frmMensaje = new Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_TIJ_Question_Delete_Format"), false, null, "", false, null);
                    frmMensaje.ShowDialog();

                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = null;
                    if (frmMensaje.RespuestaAfirmativa)
                    {
                        longProcess = new Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
                    }
                    for (int i = 0; i < fichero.Count; i++)
                    {
                        if (fichero[i] != null && fichero[i].Tag != null && frmMensaje.RespuestaAfirmativa)
                        {
                            try
                            {
                                if (fichero[i] != null)
                                {
                                    // The node Tag is sent to borrarJobTJX. A failure is logged
                                    // with the method name and the next node is still tried.
                                    c.instancia.borrarJobTJX(ctrl.machine.PRINTER_IP.ToString(), fichero[i].Tag.ToString());
                                }
                            }
                            catch (Exception err)
                            {
                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + err.ToString());
                            }
                        }
                    }
                    // Runs even when the user answers No. The printer's list is refreshed and the
                    // tree reloaded, with cargarDeNuevo true when the printer's index file cannot
                    // be fetched, so CargarArbol rebuilds and uploads it.
                    c.instancia.FORMAT_RFRSH();

                    int resultado = c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP.ToString(), "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:/FormatsIndexTJX.ini");

                    if(resultado!=0)
                    {
                        CargarArbol(true);
                    }
                    else
                    {
                        CargarArbol(false);
                    }
                    // The progress window exists only after a Yes answer, hence the null check.
                    if (longProcess != null)
                    {
                        longProcess.Close();
                    }
                }
                else if (picImprimirEnTIJ.Tag.Equals("imprimiendo"))
                {
                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_TJX_Pause_to_Remove"), 3, true, false, "", 0, "");
                    frmMensaje.ShowDialog();
                }
            }
        }
        private void calendario_MouseLeave(object sender, EventArgs e)
        {
            calendario.Visible = false;
        }

        /// <summary>
        /// Writes the index file one line per map entry with at least one value, built from that
        /// entry's first value. With dicCreado from CargarArbol, key "7" and value "label, 600 dpi"
        /// give "7=label=600" from version 2.00 on and "7=label" before. With a listed value such
        /// as "Label.ubf" the line is "7=Label.ubf". It returns false only when no map is
        /// available; other errors reach the caller.
        /// </summary>
        private bool CargarParametrosYCrearFormatosIndexTJX(string ip, string rutaFicheroFormatsIndex, Dictionary<string, ArrayList> dicCreado = null)
        {
            bool exito = false;
            Dictionary<string, ArrayList> mapaDePaths = new Dictionary<string, ArrayList>();

            if (dicCreado == null)
            {
                mapaDePaths = CargarFormatosDelTJX(ip);
            }
            else
            {
                mapaDePaths = dicCreado;
            }

            if (mapaDePaths != null)
            {
                string ficheroFormatsIndexTJX = rutaFicheroFormatsIndex;

                // The old file is deleted first, so opening it in append mode below still starts
                // from an empty file.
                if (System.IO.File.Exists(ficheroFormatsIndexTJX))
                {
                    System.IO.File.Delete(ficheroFormatsIndexTJX);
                }

                if (c == null)
                {
                    c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                }

                string ver, release, build;
                c.instancia.getVersionDeLaMaquina(ctrl.machine.PRINTER_IP, out ver, out release, out build, true);
                double versionActual = Convert.ToDouble(ver);

                using (StreamWriter writer = new StreamWriter(ficheroFormatsIndexTJX, true))
                {
                    foreach (KeyValuePair<string, ArrayList> item in mapaDePaths)
                    {
                        if (item.Value.Count > 0)
                        {
                            string[] cadenaSeparada = item.Value[0].ToString().Split(',');
                            // A value with exactly one comma is read as "name, N dpi"; spaces and
                            // "dpi" are stripped, leaving N. Values with two or more commas go to
                            // the else branch, and only the text before the first comma is
                            // written.
                            if (cadenaSeparada.Length == 2) // Si el formato tiene dpi
                            {
                                string dpics = cadenaSeparada[1].Replace(" ", string.Empty);
                                dpics = dpics.Replace("dpi", string.Empty);
                                if (versionActual >= 2.00)
                                {
                                    writer.WriteLine(item.Key.ToString() + "=" + cadenaSeparada[0].ToString() + "=" + dpics);
                                }
                                else
                                {
                                    writer.WriteLine(item.Key.ToString() + "=" + cadenaSeparada[0].ToString());
                                }
                            }
                            else
                            {
                                writer.WriteLine(item.Key.ToString() + "=" + cadenaSeparada[0].ToString());
                            }
                        }
                    }
                    exito = true;
                }
            }
            return exito;
        }

        /// <summary>
        /// Lists the jobs folders and, for each entry other than "." and "..", the .ubf files in
        /// it, keyed by folder name. An existing control is reused whatever IP it was made with.
        /// Any failure, a repeated folder name included, shows the read-parameters dialog and
        /// returns null, so the caller writes no index.
        /// </summary>
        private Dictionary<string, ArrayList> CargarFormatosDelTJX(string ip)
        {

            if (c == null)
            {
                c = new TJXControl(ip, 9900, "");
            }

            try
            {
                StringBuilder raiz = new StringBuilder("0:/root/jobs");
                ArrayList ListaDeDirectoriosdirectorios = c.instancia.devolverDirectoriosTJX(ip, raiz);
                Dictionary<string, ArrayList> mapaDePaths = new Dictionary<string, ArrayList>();

                if (ListaDeDirectoriosdirectorios.Count > 0)
                {
                    for (int i = 0; i < ListaDeDirectoriosdirectorios.Count; i++)
                    {
                        bool esTjxNuevo = false;
                        if (!ListaDeDirectoriosdirectorios[i].Equals(".") && !ListaDeDirectoriosdirectorios[i].Equals("..") && esTjxNuevo == false)
                        {
                            StringBuilder directorioActual = new StringBuilder(raiz + "/" + ListaDeDirectoriosdirectorios[i].ToString());
                            ArrayList FicherosUbc = c.instancia.devolverFicheroUBF(ip, directorioActual);

                            mapaDePaths.Add(ListaDeDirectoriosdirectorios[i].ToString(), FicherosUbc);
                            esTjxNuevo = true;
                        }
                    }
                }
                return mapaDePaths;
            }
            catch
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMensaje = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Read_Parameters"), 2, true, false, "", 0, "");
                frmMensaje.ShowDialog();
                return null;
            }
        }

        /// <summary>
        /// Sorts the children of the first root by text and reinserts the same node objects, so
        /// check marks and Tags stay. With no root node, the index throws and the empty catch
        /// leaves the tree unchanged.
        /// </summary>
        private void picOrdenarArbol_Click(object sender, EventArgs e)
        {
            try
            {
                List<TreeNode> listaNodos = new List<TreeNode>();

                for (int i = 0; i < treeArbolDirectoriosMaquina.Nodes[0].Nodes.Count; i++)
                {
                    listaNodos.Add(treeArbolDirectoriosMaquina.Nodes[0].Nodes[i]);
                }

                listaNodos = Ordernar(listaNodos);

                // Ordernar returns the list it was given, so this only skips clearing a root that
                // has no children.
                if (listaNodos != null && listaNodos.Count > 0)
                {
                    treeArbolDirectoriosMaquina.Nodes[0].Nodes.Clear();
                    for (int i = 0; i < listaNodos.Count; i++)
                    {
                        treeArbolDirectoriosMaquina.Nodes[0].Nodes.Add(listaNodos[i]);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sorts in place and returns the same list. For each i, every j up to i is compared, and
        /// the two swap when item i sorts before item j, which leaves the first i+1 items in order:
        /// "c, a, b" becomes "a, c, b" at i = 1 and "a, b, c" at i = 2. Texts compare with
        /// string.CompareTo, so the order follows the current culture.
        /// </summary>
        private List<TreeNode> Ordernar(List<TreeNode> lista)
        {
            for (int i = 0; i < lista.Count; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    if (lista[i].Text != null && lista[i].Text.CompareTo(lista[j].Text) < 0)
                    {
                        TreeNode temp = lista[i];
                        lista[i] = lista[j];
                        lista[j] = temp;
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// On models other than UBT20 this forces the folder walk and the index rebuild, then
        /// blocks the UI thread for 750 ms.
        /// </summary>
        private void picRefresh_Click(object sender, EventArgs e)
        {
            CargarArbol(true);
            System.Threading.Thread.Sleep(750);
        }

        /// <summary>
        /// Counts the checked children of the first root once per root node. With the single root
        /// CargarArbol creates, two checked formats give 2 and show the preview button. With no
        /// root node the count stays 0 and the button is hidden.
        /// </summary>
        private void comprobarSiVerLaLupa()
        {
            int cantidadDeFormatosSeleccionados = 0;
            for (int i = 0; i < this.treeArbolDirectoriosMaquina.Nodes.Count; i++)
            {
                for (int j = 0; j < this.treeArbolDirectoriosMaquina.Nodes[0].Nodes.Count; j++)
                {
                    if (this.treeArbolDirectoriosMaquina.Nodes[0].Nodes[j].Checked)
                    {
                        cantidadDeFormatosSeleccionados++;
                    }
                }
            }

            if (cantidadDeFormatosSeleccionados > 0)
            {
                this.picVistaPrevia.Visible = true;
                this.lblVistaPrevia.Visible = true;
            }
            else
            {
                this.picVistaPrevia.Visible = false;
                this.lblVistaPrevia.Visible = false;
            }
        }

        /// <summary>
        /// Runs at the timer interval, 5000 ms in the designer. A ping with a 500 ms timeout
        /// decides the path: on failure the form sets cerrarPorConexion, stops the timer and
        /// closes. On success the status is read, and the delete, import, sort and print images are
        /// set from it and from whether the selected node has a Tag.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int timeout = 500;
            System.Net.IPAddress direccion = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingReply reply = ping.Send(direccion, timeout);

            // A missing Tag (the offline form never sets one) counts as paused.
            if ("imprimiendo".Equals(picImprimirEnTIJ.Tag))
            {
                this.picVistaPrevia.Visible = false;
                this.lblVistaPrevia.Visible = false;
            }
            else
            {
                comprobarSiVerLaLupa();
            }

            if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                if (c == null)
                {
                    c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                }

                AtributosComunesITJX.TJXStatusEnum estado = c.instancia.GetStatus(ctrl.machine.PRINTER_IP);
                // The selection is read again on every tick and replaces the clicked node the
                // preview button uses. With nothing selected, reading Tag throws and the empty
                // catch leaves the images as they were. Statuses other than Paused and Printing
                // change nothing, and the picImprimirEnTIJ Tag is never changed here, so the click
                // handlers keep the state from their own last update.
                nodeseleccionado = this.treeArbolDirectoriosMaquina.SelectedNode;
                try
                {
                    timeout = 500;

                    if (estado == AtributosComunesITJX.TJXStatusEnum.Paused && nodeseleccionado.Tag != null)
                    {

                        picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTij;
                        picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormato;
                        picOrdenarArbol.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
                        picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausa;
                        lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
                    }
                    else if (estado == AtributosComunesITJX.TJXStatusEnum.Paused && nodeseleccionado.Tag == null)
                    {
                        picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTijDisabled;
                        picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoDisabled;
                        picOrdenarArbol.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
                        picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoPausaDisabled;
                        lblPlay.Text = ctrl.Traductor("Frm_TJX_Pause_Del_Formato");
                    }

                    if (estado == AtributosComunesITJX.TJXStatusEnum.Printing && nodeseleccionado.Tag != null)
                    {
                        picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTij;
                        picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormato;
                        picOrdenarArbol.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
                        picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_Imprimir;
                        lblPlay.Text = ctrl.Traductor("Frm_TJX_Play_Del_Formato");
                    }
                    else if (estado == AtributosComunesITJX.TJXStatusEnum.Printing && nodeseleccionado.Tag == null)
                    {
                        picBorrarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrarTijDisabled;
                        picImportarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImportarFormatoDisabled;
                        picOrdenarArbol.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_Ok;
                        picImprimirEnTIJ.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TIJ_ImprimirDisabled;
                        lblPlay.Text = ctrl.Traductor("Frm_TJX_Play_Del_Formato");
                    }
                }
                catch { }
            }
            else
            {
                cerrarPorConexion = true;
                timer.Stop();
                Close();
            }
        }

        /// <summary>
        /// Returns a rotated copy and leaves the source bitmap unchanged; a quarter turn swaps the
        /// sides, so 100 x 40 becomes 40 x 100.
        /// </summary>
        Bitmap ModifiedBitmap(Bitmap original_image, RotateFlipType rotate_flip_type)
        {
            Bitmap new_bitmap = new Bitmap(original_image);
            new_bitmap.RotateFlip(rotate_flip_type);
            return new_bitmap;
        }

        /// <summary>
        /// Checking a format also selects it, so the print button and the next timer tick work on
        /// that node.
        /// </summary>
        private void treeArbolDirectoriosMaquina_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Parent != null && SeleccionarNodo)
            {
                ((TreeView)sender).SelectedNode = e.Node;
            }
            // Only for the root nodes
            else if (SeleccionarNodo)
            {
                // Cleared around the cascade so each child's own AfterCheck skips both branches
                // and only updates the preview button; afterwards the last child becomes the
                // selected node.
                this.SeleccionarNodo = false;
                ChekearTodos(e, e.Node.Checked);
                this.SeleccionarNodo = true;
                if (e.Node.Nodes.Count > 0)
                {
                    ((TreeView)sender).SelectedNode = e.Node.Nodes[e.Node.Nodes.Count-1];
                }
            }
            comprobarSiVerLaLupa();
        }

        /// <summary>
        /// Only direct children are set, and each assignment raises AfterCheck again.
        /// </summary>
        private void ChekearTodos(TreeViewEventArgs e, bool check)
        {
            foreach (TreeNode n in e.Node.Nodes)
            {
                n.Checked = check;
            }
        }

        /// <summary>
        /// Shows the format.png stored in the job folder of nodeseleccionado, downloaded to the
        /// local CONFIGURATION folder after any old copy is removed. A failed or thrown transfer,
        /// an image that cannot be read, or a null nodeseleccionado all end in the "image not
        /// found" bitmap, and a node without a Tag shows nothing. The finally closes the progress
        /// window on every path, including paths that already closed it.
        /// </summary>
        private void picVistaPrevia_Click(object sender, EventArgs e)
        {
            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
            try
            {
                if (nodeseleccionado.Tag != null)
                {
                    if (System.IO.File.Exists("C:/BRIRITOR/CONFIGURATION/format.png"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/CONFIGURATION/format.png");
                    }

                    if (c == null)
                    {
                        c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, "");
                    }

                    try
                    {
                        int resultado = c.instancia.RecuperarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, "C:/BRIRITOR/CONFIGURATION/format.png", "0:/root/jobs/" + nodeseleccionado.Tag.ToString() + "/format.png");
                        if (resultado != 0)
                        {
                            if (longProcess != null)
                            {
                                longProcess.Close();
                            }

                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmPantallaBitmap frmMensaje = new Forms_Messages.frmPantallaBitmap(new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.IMAGEN_NO_ENCONTRADA));
                            frmMensaje.ShowDialog();
                            return;
                        }
                    }
                    catch
                    {
                        if (longProcess != null)
                        {
                            longProcess.Close();
                        }

                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmPantallaBitmap frmMensaje = new Forms_Messages.frmPantallaBitmap(new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.IMAGEN_NO_ENCONTRADA));
                        frmMensaje.ShowDialog();
                        return;
                    }

                    // A 200 ms wait comes before the file is checked for and opened.
                    System.Threading.Thread.Sleep(200);

                    if (System.IO.File.Exists("C:/BRIRITOR/CONFIGURATION/format.png"))
                    {
                        try
                        {
                            using (FileStream fileStream = new FileStream("C:/BRIRITOR/CONFIGURATION/format.png", FileMode.Open, FileAccess.Read))
                            {
                                if (longProcess != null)
                                {
                                    longProcess.Close();
                                }

                                // The bitmap is read from the open stream and shown modally while
                                // the stream is still open; the stream is closed only after the
                                // dialog returns.
                                Bitmap myBitmap = (Bitmap)Image.FromStream(fileStream);

                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmPantallaBitmap frmMensaje = new Forms_Messages.frmPantallaBitmap(myBitmap);
                                frmMensaje.ShowDialog();
                                // make sure to dispose of the stream when done with it
                                fileStream.Close();
                                fileStream.Dispose();
                            }
                        }
                        catch (Exception err)
                        {
                            Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + err.ToString());
                            if (longProcess != null)
                            {
                                longProcess.Close();
                            }

                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmPantallaBitmap frmMensaje = new Forms_Messages.frmPantallaBitmap(new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.IMAGEN_NO_ENCONTRADA));
                            frmMensaje.ShowDialog();
                            return;
                        }
                    }
                }
                return;
            }
            catch
            {
                if (longProcess != null)
                {
                    longProcess.Close();
                }

                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmPantallaBitmap frmMensaje = new Forms_Messages.frmPantallaBitmap(new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.IMAGEN_NO_ENCONTRADA));
                frmMensaje.ShowDialog();
                return;
            }
            finally
            {
                if (longProcess != null)
                {
                    longProcess.Close();
                }
            }
        }

        /// <summary>
        /// Wired to FormClosing in the designer but empty, so closing depends only on the flags set
        /// before Close.
        /// </summary>
        private void frmListaFormatosTIJ_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
