using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using System.Linq;
using BRIRITOR.Editor.Persistance;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;
using BRIRITOR.Editor.Domain.Barcodes;
using System.ComponentModel;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using log4net;
using BRIRITOR.Editor.Core.Control;
using BRIRITOR.Editor.Domain.Base_Objects;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    /// <summary>
    /// Modal window for exporting formats. Callers read pSalirYGuardar and pexportarCorrecto after
    /// it closes, and verVentana tells whether it could be set up at all.
    /// </summary>
    public class frmExportarFormatosARepositorio : Form
    {
        #region Atributos
        /// <summary>
        /// Root of the local format files. CargarArbolCSegunImpresora lists nothing unless this
        /// folder exists.
        /// </summary>
        private string pathFormato = "C:\\BRIRITOR\\FORMATLCX";
        /// <summary>
        /// Prefix joined to a bare file name by plain concatenation in getAlturaTotalFormato and
        /// getModeloDeMaquinaDeUnFormato, so it must keep its trailing backslash.
        /// </summary>
        private string pathConfiguracion =  "C:\\BRIRITOR\\CONFIGURATION\\";
        /// <summary>
        /// Repository IPv4 address, filled by getRepositorioGuardado. While it is empty,
        /// IPAddress.Parse throws in every connecting method, so the keepalive fails and the window
        /// is not shown.
        /// </summary>
        private string ipRepositorio = "";
        /// <summary>
        /// Optional display name of the repository. InicializarObjetos shows it in txtCarpeta
        /// instead of the address when it is set.
        /// </summary>
        private string nomRepositorio = "";
		/// <summary>
		/// Staging folder that copiarUnFormato writes into. BorrarCarpetaTemporal deletes it
		/// recursively after every send.
		/// </summary>
		private string pathTemp = "C:/TEMP/UBSEXPORT/";
		/// <summary>
		/// Subfolder of pathTemp whose files EnviarARepositorio uploads one by one. Only files
		/// directly inside it are sent.
		/// </summary>
		private string pathFormatoTemp = "C:/TEMP/UBSEXPORT/FORMATLCX";
        /// <summary>
        /// Names returned by the last repository list request. It is cleared at the start of each
        /// request, so a failed request leaves it empty.
        /// </summary>
        private List<string> nameFormatsRepository = new List<string>();

        /// <summary>
        /// Head height sent as Value in the list request and as Height in upload and delete
        /// requests. It stays empty until GetAlturaImpresora runs inside
        /// SolicitarNombresFormatosAlRepositorio.
        /// </summary>
        private string altura = string.Empty;
        /// <summary>
        /// Main window, used to open printer selection through Handle_SelectPrinter.
        /// </summary>
        private FormMain fMain;
        /// <summary>
        /// Controller that provides translations, machine data, format copying and local deletion.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Format names handed to copiarUnFormato. It is cleared and rebuilt on every send.
        /// </summary>
        public List<string> lista = new List<string>();
        public List<string> listaRepositorio = new List<string>();

        /// <summary>
        /// Cleared whenever setup fails. The Shown handler then closes and disposes the window, so
        /// callers can also test it before showing the form.
        /// </summary>
        public bool verVentana = true;
        /// <summary>
        /// Per-application TJX folder computed by llenarmydocpath. ExportarImagenes reads it
        /// without recomputing it.
        /// </summary>
        public string mydocpath = string.Empty;
        /// <summary>
        /// Set to pathTemp by CheckCarpetaTemporal. VisualizarSiRutaSeleccionadaDiferents shows the
        /// accept or arrow picture only while it is non-empty.
        /// </summary>
        string rutaRepositorio;
        /// <summary>
        /// True once a send has been started and false after cancel, so the caller can tell how the
        /// window was left.
        /// </summary>
        public bool pSalirYGuardar;
        /// <summary>
        /// N° de formato actual
        /// </summary>
        public string pCurrentFormat;

        /// <summary>
        /// Result of the last send. It stays false when the printer is not Aplink and no send takes
        /// place.
        /// </summary>
        public bool pexportarCorrecto;
        /// <summary>
        /// Placeholder for an empty local list. It is translated in ConfigurarIdiomas and stays
        /// empty if the lists are filled before that runs.
        /// </summary>
        private string noFormats = string.Empty;
        /// <summary>
        /// Placeholder for an empty repository list, translated together with noFormats.
        /// </summary>
        private string noFormatsRep = string.Empty;


        /// <summary>
        /// Horizontal resolution read from a format by cargarResolucionHorizontalParaFormato, or
        /// the machine value when reading fails.
        /// </summary>
        public int resolucionHorizontalFormato;

        public bool guardarFormatosConfiguracion;

        /// <summary>
        /// Para logear ficheros
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Repository TCP port, the second field of the REPOSITORY setting. It stays 0 when that
        /// field is missing.
        /// </summary>
        private int puertoRepositorio;
        private bool habilitarExportacion;
        /// <summary>
        /// Long-process indicator created in the constructor. It is closed in the constructor's
        /// finally and closed and reopened around printer selection.
        /// </summary>
        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess p;
        private static ILog log = LogManager.GetLogger("DesignerLog");
        #endregion Atributos

        #region Controles
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel pnlFormatos;
        protected System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picCancel;
        protected System.Windows.Forms.Panel pnl1oVariosFormatos;
        internal System.Windows.Forms.PictureBox picCurrentFormat;
        internal System.Windows.Forms.PictureBox picDiferentsFormats;
        protected System.Windows.Forms.Label lblDiferentsFormats;
        protected System.Windows.Forms.Label lblCurrentFormat;
        protected System.Windows.Forms.Label lblRutaC;
        protected System.Windows.Forms.PictureBox picBorrarFormatoRepositorio;
        protected System.Windows.Forms.PictureBox picBorrarFormatoC;
        protected System.Windows.Forms.ListView listViewC;
        internal System.Windows.Forms.PictureBox picPasarFormato;
        protected System.Windows.Forms.Label lblBorrarFormatoRepositorio;
        protected System.Windows.Forms.Label lblBorrarFormatoC;
        protected System.Windows.Forms.ListView listViewRepositorio;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader Formats;
        protected BRIRITOR.Editor.Control.NewProgressBar BarraDeProgreso;
        protected System.Windows.Forms.Label lblMensajes;
        internal System.Windows.Forms.PictureBox picAccept;
        protected System.Windows.Forms.Label lblDestinationFolder;
        protected System.Windows.Forms.TextBox txtCarpeta;
        protected System.Windows.Forms.PictureBox picMuestra;
        protected System.Windows.Forms.TextBox txtImpresora;
        protected System.Windows.Forms.Label lblImpresora;
        internal System.Windows.Forms.PictureBox picSelectPrinter;
        #endregion Controles

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmExportarFormatosARepositorio(BRIRITOR.Editor.Control.ctrlPrincipal ctrl
             , string currentFormat,bool guardarFormatosConfiguracion, FormMain fmMain)
        {
            // Every method brackets its work with INI/FIN debug lines built from reflection. A
            // method that returns early skips its FIN line.
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Created before the try so the finally block can close it on every path.
            p = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
            try
            {
                InitializeComponent();
				// Lets the form's KeyDown handler receive Escape before the focused control does.
				KeyPreview = true;
				fMain = fmMain;
                this.ctrl = ctrl;
                
                // Must run before btnCheck_Click, because the keepalive connects to ipRepositorio
                // and puertoRepositorio filled here.
                getRepositorioGuardado();
                // The keepalive decides everything else. The window is configured only when the
                // repository sends back at least one byte.
                if (btnCheck_Click(null,null))
                {
					// Set before ConfigurarIdiomas, which puts it in the title, and before
					// InicializarObjetos, which may clear it for MULTIHEAD or TJX formats.
					pCurrentFormat = currentFormat;
					// Resets the bar, which the list loaders then advance up to 50 for the local
					// list and toward 100 for the repository list.
					BarraDeProgreso.Value = 0;
					ConfigurarIdiomas();
					this.BringToFront();
					InicializarObjetos();
				}
				else
				{
					// An unreachable repository gets an error dialog. verVentana then makes the
					// Shown handler close the window right away.
					frmMensajeUnicoOk tresbotones = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),ctrl.Traductor("Frm_Message_Error_TCP_Repository"),1,true,false,"",0,"");
                    tresbotones.ShowDialog();
                    verVentana = false;
				}
			}
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Any exception during setup also suppresses the window. The error is only logged.
                verVentana = false;
            }
            finally
            {
                if (p != null)
                    p.Close();
                // Forces a collection after setup, whichever path was taken.
                GC.Collect();
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        #endregion Constructor
        #region Métodos
        /// <summary>
        /// Configura los idiomas
        /// </summary>
        private void ConfigurarIdiomas()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Builds the title with the format in brackets. For a current format of F1.ubf it
            // gives the translated title followed by " [F1.ubf ]".
            this.Text = ctrl.Traductor("Frm_Export_Title_Form_Export_To_Repository") + " [" + pCurrentFormat + " ]";
            // Without a current format, the bracket part is dropped and only the translated title
            // remains.
            if (string.IsNullOrEmpty(pCurrentFormat))
                this.Text = ctrl.Traductor("Frm_Export_Title_Form_Export_To_Repository");
            lblCurrentFormat.Text = ctrl.Traductor("Frm_Export_Current_Format");
            lblDiferentsFormats.Text = ctrl.Traductor("Frm_Export_Diferents_Format");
            lblBorrarFormatoC.Text = ctrl.Traductor("Frm_Export_Delete_Format");
            lblBorrarFormatoRepositorio.Text = ctrl.Traductor("Frm_Export_Delete_Format");           
            lblDestinationFolder.Text = ctrl.Traductor("Frm_Export_Repository_Format");           
            lblImpresora.Text = ctrl.Traductor("Frm_Export_Printer_Format");
            lblRutaC.Text = ctrl.Traductor("Frm_Export_Carpeta_Local");
            // Loads the placeholder texts that the list loaders insert into an empty list, so this
            // must run before them.
            noFormats = ctrl.Traductor("Frm_Repository_No_Formats");
            noFormatsRep = ctrl.Traductor("Frm_Repository_No_Formats_in_Repository");
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Inicializa aspectos de formulario gráfico
        /// </summary>
        private void InicializarObjetos()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
			// Shows the configured repository name and falls back to the IP address when no name
			// was stored.
			txtCarpeta.Text = !string.IsNullOrEmpty(nomRepositorio) ? nomRepositorio : ipRepositorio;
            txtCarpeta.Enabled = false;      
            lblDestinationFolder.Visible = true;
            picPasarFormato.Visible = true;
            picAccept.Visible = false;
            // Shows the name of the machine currently selected in the controller.
            txtImpresora.Text = ctrl.machine.PMAQUINA.NAME;
            // Both delete pictures stay hidden until a list has been filled and proves non-empty.
            VerBorradoRepositorio(false);
            VerBorradoC(false);
            verVentana = true;

            // A current format built for a MULTIHEAD or TJX model is discarded, which forces
            // multiple-format mode.
            if (!string.IsNullOrEmpty(pCurrentFormat)) {
                // Reads the model from the companion .ubc file. Replace changes every "ubf" in the
                // name, so "ubfA.ubf" becomes "ubcA.ubc".
                string maquina = getModeloDeMaquinaDeUnFormato(pCurrentFormat.Replace("ubf", "ubc"));
                if (maquina.ToUpper().Contains("MULTIHEAD") || maquina.ToUpper().Contains("TJX"))
                {
                    pCurrentFormat = string.Empty;
                }
            }
           
            // Must follow the clearing above, so that an empty pCurrentFormat locks both switches
            // in multiple-format mode.
            ActivarSelectoresCurrentOrMultipleFormats();

            // The printer must pass getMaquinaNuevaV2. If it does not, ImpresoraNueva has already
            // shown a warning, and the else branch disables the controls and opens printer
            // selection.
            if (ImpresoraNueva())
            {
                CargarArbolCSegunImpresora();
                // A failed repository request hides the window. The delete pictures and the
                // temporary folder are prepared only after both lists have loaded.
                if (CargarArbolRepositorio())
                {
                    verBorrados(true);
                    CheckCarpetaTemporal();
                }
                else
                    verVentana = false;
            }else
            {
                // Closes the indicator before printer selection opens. picSelectPrinter_Click
                // reloads both lists if the newly chosen printer passes the check.
                p.Close();
                picCurrentFormat.Enabled = false;
                picDiferentsFormats.Enabled = false;
                pnlFormatos.Enabled = false;
                picAccept.Visible = false;
                picPasarFormato.Visible = false;
                picSelectPrinter_Click(null,null);
            }


            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Obtenemos los datos del Repositorio guardados.
        /// </summary>
        public void getRepositorioGuardado()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            
            string Repository = string.Empty;
            try
            {
                // Reads the REPOSITORY setting, formatted as address;port;name. For example
                // "<address>;5000;Main" yields port 5000 and name Main.
                Repository = ctrl.CargarUnaEtiquetaDeArchivoConfiguracionDescktop("REPOSITORY",ctrl.AppName);
                
                if (!string.IsNullOrEmpty(Repository))
                {
                    // Split always returns at least one element, so an entry with no semicolons
                    // fills only ipRepositorio.
                    string[] Datos = Repository.Split(';');

                    if (Datos.Length > 0)
                        ipRepositorio = Datos[0];
					if(Datos.Length > 1)
						puertoRepositorio = Convert.ToInt32(Datos[1]);
					if (Datos.Length > 2)
						nomRepositorio = Datos[2];
				}
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                string progressBarForm = string.Format("{0}.{1}", MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name);
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + progressBarForm + ex.ToString());
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Activa y desactiva Selector Current o diferents formats y visualiza aceptar o pasar según activos/inactivos
        /// </summary>
        private void ActivarSelectoresCurrentOrMultipleFormats()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Sets the Tag to the opposite of the wanted state, because picCurrentFormat_Click
            // toggles it.
            if (string.IsNullOrEmpty(pCurrentFormat))
            {
                //si es diferents 
                picCurrentFormat.Tag = "on";
                picCurrentFormat_Click(null, null);
                picCurrentFormat.Enabled = false;
                picDiferentsFormats.Enabled = false;
            }
            else
            {//Si es current
                // Tag "off" plus the click turns current mode on, shows the accept picture and
                // disables the format panel. Both switches stay usable.
                picCurrentFormat.Tag = "off";
                picCurrentFormat_Click(null, null);
                picCurrentFormat.Enabled = true;
                picDiferentsFormats.Enabled = true;
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Visualiza la papelera de borrar
        /// </summary>
        /// <param name="ver"></param>
        private void verBorrados(bool ver)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Shows or hides both trash pictures and their labels together.
            picBorrarFormatoC.Visible = ver;
            picBorrarFormatoRepositorio.Visible = ver;
            lblBorrarFormatoC.Visible = ver;
            lblBorrarFormatoRepositorio.Visible = ver;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Visualiza la papelera de borrar Repositorio
        /// </summary>
        /// <param name="ver"></param>
        private void VerBorradoRepositorio(bool ver)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Repository side only. CargarArbolRepositorio uses it to hide the trash when only the
            // placeholder is listed.
            picBorrarFormatoRepositorio.Visible = ver;
            lblBorrarFormatoRepositorio.Visible = ver;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Visualiza la papelera de borrar
        /// </summary>
        /// <param name="ver"></param>
        private void VerBorradoC(bool ver)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
           
            // Local side only, used the same way by CargarArbolCSegunImpresora.
            picBorrarFormatoC.Visible = ver;         
            lblBorrarFormatoC.Visible = ver;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Si existe la carpeta temporal la borra y la vuelve a crear vacía.
        /// </summary>
        private void CheckCarpetaTemporal()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Only an existing folder is deleted and created again empty. When it does not exist,
            // nothing is created here.
            if (System.IO.Directory.Exists(pathTemp))
            {
                //Si hay algo en la carpeta creada de antes la borramos.
                BorrarCarpetaTemporal();
                System.IO.Directory.CreateDirectory(pathTemp);
            }
			// rutaRepositorio is set either way, which lets VisualizarSiRutaSeleccionadaDiferents
			// show the send buttons.
			rutaRepositorio = pathTemp;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Borra carpeta temporal
        /// </summary>
        private void BorrarCarpetaTemporal()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                if (Directory.Exists(pathTemp))
                {
                    // Recursive delete of the whole staging tree. Failures such as a file in use
                    // are logged and not rethrown.
                    Directory.Delete(pathTemp, true);
                }
            }
            catch(Exception ex)
            {
                Log.Error("Error borrando formato: " + pathTemp);
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Carga el arbol de "C" y solo presenta formatos de la impresora seleccionada
        /// </summary>
        private void CargarArbolCSegunImpresora()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Clears the list first, so a reload after printer selection does not keep formats
            // from the previous printer.
            listViewC.Items.Clear();
            // The local list owns the first half of the bar, so every step passes max 50 to
            // actualizarBarraProgreso.
            double porcentajeBarraProgreso = 50;
            BarraDeProgreso.Value = 0;
            string format = string.Empty;
            // This local double hides the string field altura inside this method.
            double altura = 0;
            string nameModelo = string.Empty;
            // Tray height of the selected machine, converted with the culture's decimal separator.
            // It must match a format's total height exactly.
            double AlturaDeBandejaActual =Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
            List<string> formatosEnLaImpresora = new List<string>();
            // Lists only for Aplink printers and only while the pathFormato folder exists.
            // Otherwise the list stays empty and gets the placeholder.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink && Directory.Exists(pathFormato))
            {
                formatosEnLaImpresora = ctrl.DevolverTodosLosFormatosPorTipo("APLINK");
                for (int i = 0; i < formatosEnLaImpresora.Count; i++)
                {
                    format = formatosEnLaImpresora[i].ToString();
                    // Total height comes from the companion .ubc file in the configuration folder.
                    // A result of -1 or lower is never listed.
                    altura = getAlturaTotalFormato(format.Replace("ubf", "ubc"));

                    //Si la altura de un correcto y la impresora es marking
                    if (altura > -1 && altura == AlturaDeBandejaActual)
                    {
                        nameModelo = getModeloDeMaquinaDeUnFormato(format.Replace("ubf", "ubc"));
                        
                        // MULTIHEAD and TJX models are left out, matching the check on the current
                        // format in InicializarObjetos.
                        if (!nameModelo.ToUpper().Contains("MULTIHEAD") && !nameModelo.ToUpper().Contains("TJX"))
                        {
                            listViewC.Items.Add(formatosEnLaImpresora[i].ToString());
                        }
                    }

                    // Each format adds 50/Count. With 4 formats each step is 12.5, which
                    // Convert.ToInt32 rounds to 12, so the bar goes 12, 24, 36, 48.
                    actualizarBarraProgreso(porcentajeBarraProgreso / formatosEnLaImpresora.Count, 50);
                }
            }

				
			if (listViewC.Items.Count > 0)
			{
				// Selects the first format so the send arrow and the trash act on something
				// without a click.
				listViewC.Items[0].Selected = true;
				VerBorradoC(true);
				picPasarFormato.Visible = true;
			}
			else
			{
				// The placeholder is added as an ordinary item. The send arrow and the local trash
				// are hidden while it is the only entry.
				listViewC.Items.Add(noFormats);
				picPasarFormato.Visible = false;
				VerBorradoC(false);
			}

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Actualiza la barra de progreso si el valor resultante está comprendido entre 0 y 100 y lo actualiza si es mayor que 1.
        /// </summary>
        /// <param name="valorASumarEnLaBarraDeProgreso">Valor que se incrementará en la barra de progreso</param>
        private void actualizarBarraProgreso(double valorASumarEnLaBarraDeProgreso,int max)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Proceeds only for a positive step whose rounded sum stays below max. With Value 48,
            // a step of 1.5 rounds to 2 and 50 is not below 50, so nothing changes.
            if (valorASumarEnLaBarraDeProgreso > 0 && (BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso)) < max)//Si es mayor que 0, es decir, va ascendiendo y va por debajo del 100%
            {
                // Small steps still move the bar. With 200 formats the step is 0.25, and each call
                // adds 1.
                if (valorASumarEnLaBarraDeProgreso < 1)//Si es menor que 1 lo incremento en uno.
                {
                    valorASumarEnLaBarraDeProgreso = 1;
                }
                // Checks again with the unrounded value. With Value 47, a step of 1.5 gives 48.5
                // below 50, and the bar moves to 49. The method never reaches max itself, so
                // callers set final values directly.
                if ((BarraDeProgreso.Value + valorASumarEnLaBarraDeProgreso) < max)
                {
                    this.BarraDeProgreso.Value = BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso);
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Muestra un mensaje de Aviso de que la impresora debe ser nueva.
        /// </summary>
        /// <returns>false Si no es nueva, y true si es nueva</returns>
        private bool ImpresoraNueva()
        {
            // The controller decides whether the machine is of the new kind. A false answer shows
            // a modal info dialog before returning.
            if (!(ctrl.getMaquinaNuevaV2()))
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk MeJok = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_InvalidPrint"), 2, true, false, "", 3000,"");
                MeJok.BringToFront();
                MeJok.WindowState = FormWindowState.Normal;
                MeJok.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Carga Arbol del Repositorio
        /// </summary>
        private bool CargarArbolRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // The repository list owns the full scale, so each step passes max 100.
            double porcentajeBarraProgreso = 100;
            listViewRepositorio.Items.Clear();
            // Returns false without touching the list beyond clearing it. The connection error
            // dialog has already been shown by SolicitarNombresFormatosAlRepositorio.
            if (SolicitarNombresFormatosAlRepositorio())
            {
                listViewRepositorio.Items.Clear();
                foreach (string nomFF in nameFormatsRepository)
                {

                    listViewRepositorio.Items.Add(nomFF);
                    // Each name adds 100/Count, rounded and raised to at least 1 by
                    // actualizarBarraProgreso.
                    actualizarBarraProgreso(porcentajeBarraProgreso / nameFormatsRepository.Count, 100);
                }
                // An empty but successful answer shows the placeholder and hides the repository
                // trash.
                if (listViewRepositorio.Items.Count == 0)
                {
                    listViewRepositorio.Items.Add(noFormatsRep);
                    VerBorradoRepositorio(false);
				}
				else
					VerBorradoRepositorio(true);
            }
            else
            {
                // This early return skips the FIN log line.
                return false;
			}

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
			return true;
        }

        /// <summary>
        /// Obtiene la altura de la impresora según su nombre
        /// </summary>
        private void GetAlturaImpresora()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // 72 is the default whenever the machine or its parameters are missing, or the name
            // matches none of the tests.
            altura = "72";
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                // Tests run in order, so a name containing both "17" and "72" yields "17".
                if (ctrl.machine.PMAQUINA.NAME.Contains("17"))
                {
                    altura = "17";
                }
                else if (ctrl.machine.PMAQUINA.NAME.Contains("72"))
                {
                    altura = "72";
                }
                else if (ctrl.machine.PMAQUINA.NAME.Contains("140"))
                {
                    // A name containing "140" sends the value "144".
                    altura = "144";
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Solicita mediante Repositorio los formatos y los añade a nameFormatsRepository
        /// </summary>
        private bool SolicitarNombresFormatosAlRepositorio()
        {
            // Sends one FORMAT_LIST_PRINT_HEAD request with altura as Value and receives until the
            // reply is complete XML or the server closes. If it is still not complete XML, the parse
            // error is logged and the method still returns true, leaving the list empty or partly
            // filled. Only connection or send failures show the error dialog and return false.
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Refreshes altura from the current machine name. Later uploads and deletes reuse this
            // value.
            GetAlturaImpresora();
            string Respuesta = string.Empty;
            try
            {
                // Emptied before connecting, so a failure leaves no names from an earlier request.
                nameFormatsRepository.Clear();//Reiniciamos la Lista
                // {0} is replaced by altura, so the request reads Value="72" for the default
                // height.
                string sRequestFormatList = @"<PROTOCOL><FORMAT_LIST_PRINT_HEAD Value=""{0}""></FORMAT_LIST_PRINT_HEAD></PROTOCOL>";
                using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                // An empty or malformed ipRepositorio makes IPAddress.Parse throw. The outer catch
                // handles it.
                server.Connect(new IPEndPoint(IPAddress.Parse(ipRepositorio), puertoRepositorio));
                byte[] toSend = Encoding.UTF8.GetBytes(string.Format(sRequestFormatList,altura));
                server.Send(toSend, toSend.Length, SocketFlags.None);
                string xmlString = frmImportarFormatoDesdeRepositorio.RecibirXmlCompleto(server);

                try
                {
                    XmlDocument doc = new XmlDocument();
                    // Stops the parser from resolving external DTDs or entities in the answer.
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlString);
                    // The answer element is searched among the children of the document's first
                    // node. A child that is not an element makes Cast throw, and the inner catch
                    // logs it.
                    XmlNode nodoRespuesta = doc.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "FORMAT_LIST_PRINT_HEAD_ANSWER").FirstOrDefault();
                    if (nodoRespuesta != null)//Si hay algún Formato
                    {
                        foreach (XmlElement nodoEntry in nodoRespuesta.ChildNodes)
                        {
                            // Takes each entry's NAME attribute. GetAttribute returns an empty
                            // string when the attribute is missing, so such entries appear as
                            // blank items.
                            nameFormatsRepository.Add(nodoEntry.GetAttribute("NAME"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Only connection, send or receive exceptions reach this point. The user gets the
                // repository TCP error dialog, and the false result hides the window.
                frmMensajeUnicoOk MeJ = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), 1, true, false, "", 0,"");
                MeJ.ShowDialog();
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError al solicitar nombres de formatos al Repositorio" + ex.ToString());
                return false;
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            return true;

        }

        /// <summary>
        /// Evento de cambio de selección del arbol C
        /// </summary>
        private void listViewC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selection changes only produce log lines. Delete and send read the current selection
            // when they run.
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de cambio de selección del arbol Repositorio
        /// </summary>
        private void listViewRepositorio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
        #endregion Métodos

        #region Eventos

        #region Botones Selección Y Pasar
        /// <summary>
        /// Evento de borrar el Formato Común Repositorio
        /// </summary>
        private void picBorrarFormatoRepositorio_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // With no selection the click does nothing.
            if (listViewRepositorio.SelectedItems.Count > 0)
            {
                string varios = string.Empty;
                if (listViewRepositorio.SelectedItems.Count == 1)
                {
                    // One selection puts that name followed by "?" into the question. Several use
                    // the translated text for all selected items.
                    varios = listViewRepositorio.SelectedItems[0].Text + "?";
                }
                else if (listViewRepositorio.SelectedItems.Count > 1)
                {
                    varios = ctrl.Traductor("Frm_Export_All_Selecteds");
                }

                // Modal yes/no question. Deletion goes ahead only on a yes.
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo showMessageBox = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"),ctrl.Traductor("Frm_Export_Delete_Format") + " " + varios, false, null, "", false,null);
                showMessageBox.ShowDialog();

                if (showMessageBox.RespuestaAfirmativa)
                {
                    BorrarFormatosEnRepositorio();
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Borra los formatos seleccionados en el árbol del Repositorio
        /// </summary>
        private void BorrarFormatosEnRepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Each selected name gets its own TCP delete request and its own result dialog.
                foreach (ListViewItem item in listViewRepositorio.SelectedItems)
                {
                    string nombreFormato = item.Text;
                    BarraDeProgreso.Visible = true;
                    lblMensajes.Visible = true;
                    lblMensajes.Text = nombreFormato;
                    // On failure the item stays in the list and an incorrect-delete message is
                    // shown.
                    if (!(BorrarFormatoRepositorioTCP(nombreFormato)))
                    {
						frmMensajeUnicoOk showMessageBox = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Delete_InCorrect"),2, true, false, "", 0,"");
						
						showMessageBox.ShowDialog();
					}
					else
					{
						frmMensajeUnicoOk showMessageBox = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Correct_Delete_Correct"), 2, true, false, "", 0,"");
						
						showMessageBox.ShowDialog();
						// Removed from the list only after the repository confirms the delete.
						listViewRepositorio.Items.Remove(item);
					}

                    // Resets and hides the bar and message label after each item.
                    BarraDeProgreso.Value = 0;
                    BarraDeProgreso.Visible = false;
                    lblMensajes.Visible = false;
                }
            }
            catch
            {
                
                // An exception stops the remaining deletions and shows a generic delete error. The
                // exception itself is not logged.
                frmMensajeUnicoOk showMessageBox = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Error_DeleteFormat"), 1, true, false, "", 0,"");
                showMessageBox.ShowDialog();
			}

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de borrar el Formato común
        /// </summary>
        private void picBorrarFormatoC_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Without a selection nothing is asked.
            if (listViewC.SelectedItems.Count > 0)
            {
                string varios = string.Empty;
                if (listViewC.SelectedItems.Count == 1)
                {
                    // Builds the question text the same way as the repository-side trash.
                    varios = listViewC.SelectedItems[0].Text + "?";
                }
                else if (listViewC.SelectedItems.Count > 1)
                {
                    varios = ctrl.Traductor("Frm_Export_All_Selecteds");
                }

                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo showMessageBox = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format") + " " + varios, false, null, "", false,null);
                showMessageBox.ShowDialog();

                // Only a yes answer deletes anything.
                if (showMessageBox.RespuestaAfirmativa)
                {
                    BorrarFormatosEnC();
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Borra los formatos seleccionados en el árbol de "C"
        /// </summary>
        private void BorrarFormatosEnC()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Checked again because this method works directly on the current selection.
                if (listViewC.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in listViewC.SelectedItems)
                    {
                        string nombreFormato = item.Text;
                        BarraDeProgreso.Visible = true;
                        lblMensajes.Visible = true;
                        lblMensajes.Text = nombreFormato;
                        // Local deletion is done by the controller from the C:\BRIRITOR\ root,
                        // which updates the bar and the label passed by reference.
                        ctrl.BorrarUnFormatoCoUSB(@"C:\BRIRITOR\", nombreFormato, ref BarraDeProgreso, ref lblMensajes);

                        // The controller may have moved the bar. It is reset and hidden after each
                        // format.
                        BarraDeProgreso.Value = 0;
                        BarraDeProgreso.Visible = false;
                        lblMensajes.Visible = false;

                        // The item is removed once the controller call returns without throwing.
                        // An exception stops the loop and leaves the later items listed.
                        listViewC.Items.Remove(item);
                    }

                }
            }
            catch (Exception ex)
            {
        
                // One dialog for the whole batch, followed by the logged exception.
                frmMensajeUnicoOk showMessageBox = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Export_Error_DeleteFormat"), 1, true, false, "", 0,"");
                showMessageBox.ShowDialog();
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        #endregion Botones Selección Y Pasar

        /// <summary>
        /// Pinta de color Azul para uno seleccionado
        /// </summary>
        private void listViewC_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Bold copy of the list font, created and disposed on every sub-item paint.
            Font treeFont = new Font(listViewC.Font, FontStyle.Bold);

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            // Custom painting applies only when an item is both selected and focused. A selected
            // item in an unfocused list falls back to default drawing.
            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected
                && (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                // Shifts the drawing origin 4 pixels right. The fill and the text both use the
                // shifted origin.
                e.Graphics.TranslateTransform(4, 0);
                // Draw the background for the node.
                SolidBrush brush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen blackPen = new Pen(brush);
                // Fills the item bounds with the highlight colour before the text is drawn on top.
                e.Graphics.FillRectangle(brush, e.Bounds);

                SolidBrush brush2 = new SolidBrush(Color.White);

                // White bold text, vertically centred by sf within the item bounds.
                e.Graphics.DrawString(e.SubItem.Text, treeFont, brush2, e.Bounds, sf);
                brush.Dispose();
                blackPen.Dispose();
                brush2.Dispose();
            }
            else
            {
                // Every other item is left to the system renderer.
                e.DrawDefault = true;
            }
            treeFont.Dispose();
            sf.Dispose();

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Pintar el Header
        /// </summary>
        private void listViewC_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)//Pinta el Header
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // The header is drawn by the system. The designer sets HeaderStyle to None, so no
            // header shows.
            e.DrawDefault = true;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Obtenemos pat MyDocuments con portabilidad windows7
        /// </summary>
        private void llenarmydocpath()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Starts from the parent of the local application data folder. For
            // "C:\Users\<user>\AppData\Local" this is "C:\Users\<user>\AppData".
            mydocpath = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            // On OS major version 6 or later it goes up one more level, to "C:\Users\<user>".
            if (Environment.OSVersion.Version.Major >= 6)
            {
                mydocpath = System.IO.Directory.GetParent(mydocpath).ToString();
            }
            if (ctrl.AppName != null && ctrl.AppName != string.Empty)
            {
                // Adds the application name when one is set. Without it the TJX folder sits
                // directly under the base path.
                mydocpath = System.IO.Path.Combine(mydocpath, ctrl.AppName);
            }

            // Both branches end at the TJX subfolder. Only the missing case creates it.
            if (System.IO.Directory.Exists(System.IO.Path.Combine(mydocpath, "TJX")))
            {
                mydocpath = System.IO.Path.Combine(mydocpath, "TJX");
            }
            else
            {
                mydocpath  = System.IO.Path.Combine(mydocpath, "TJX");
                System.IO.Directory.CreateDirectory(mydocpath);
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Dado un formato carga su resolución horizontal en la variable current, importante para cuando el formato no sea UBC y necesitemos su resolución
        /// </summary>
        /// <param name="fileName"></param>
        public void cargarResolucionHorizontalParaFormato(string fileName)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Reads the companion .ubc file rather than the given file name.
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile file = new XmlFile(fileName);
                XmlDocument xdoc = file.LoadDocument();
                // XPath to the format's horizontal resolution. A missing or empty node leaves
                // resolucionHorizontalFormato unchanged.
                XmlNode node = xdoc.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_HORIZONTAL");
                if (node != null && node.InnerText != string.Empty)
                {
                    // Parsed with Convert.ToInt16. Non-numeric text or a value above 32767 throws,
                    // and the catch falls back to the machine's resolution.
                    resolucionHorizontalFormato = Convert.ToInt16(node.InnerXml);
                }
            }
            catch (Exception ex)
            {
                resolucionHorizontalFormato = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL;
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Crea el fichero ini, devolviendo su ruta, tambien creara el abstract en la misma ruta. Si se le pasa rutaExportacion = "" quiere decir que no guardamos en ningun lado el ficheroINI
        /// </summary>
        /// <returns></returns>
        private string CrearFicheroformatIniYAbstract(string rutaFormato, List<BaseObject> ListaObjetosFormato, out Dictionary<string, string> dicVariableYNombreFormatC)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            Dictionary<string, string> dicNombreVariableYFormat = new Dictionary<string, string>();
            // Sets mydocpath, which decides where format.ini, format.png and abstract.txt are
            // written.
            llenarmydocpath();

            // Shows progress text while the file is built. The Refresh calls below repaint the
            // label between steps.
            lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_Format_ini");
            lblMensajes.Visible = true;

            string rutaDatosLocales = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                rutaDatosLocales = System.IO.Directory.GetParent(rutaDatosLocales).ToString();
            }

            if (!System.IO.Directory.Exists(mydocpath))
            {
                System.IO.Directory.CreateDirectory(mydocpath);
            }
            string file = System.IO.Path.Combine(mydocpath, "format.ini");
            // Any old format.ini is deleted first, so the file is always written fresh.
            if (System.IO.File.Exists(file))
                System.IO.File.Delete(file);
            string formatoUBC = ctrl.getFilenameUBFToUBC(rutaFormato);
            // Delays are taken only when the .ubc companion exists. Otherwise the tijPrint values
            // already held by the machine are written.
            if (System.IO.File.Exists(formatoUBC))
            {
                // The reader is chosen by the format version the controller detects in the .ubf
                // path.
                ILecturaEscrituraAplinkUBF fachada = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(rutaFormato));
                string fichero = formatoUBC;
                // Delay is scaled by 10 and stored as Int16, so 2.5 becomes 25. Values over 3276.7
                // throw OverflowException, and this method does not catch it.
                ctrl.machine.tijPrint.delay_left = Convert.ToInt16((fachada.getDelay(fichero) * 10));
                ctrl.machine.tijPrint.delay_right = Convert.ToInt16((fachada.getDelay(fichero) * 10));
            }
            
            using (StreamWriter outfile = new StreamWriter(file))
            {
                string nameFormat = System.IO.Path.GetFileNameWithoutExtension(rutaFormato);
                // Path.Combine returns the second argument when it is rooted, so "C:\X\F.ubf"
                // stays unchanged. A bare "F.ubf" gets an empty directory and also stays "F.ubf".
                string pathFiles = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(rutaFormato), rutaFormato);

                string _strFile = "";
                _strFile = "[version]";
                outfile.WriteLine(_strFile);
                _strFile = "version=1";
                outfile.WriteLine(_strFile);
                _strFile = "[general]";
                outfile.WriteLine(_strFile);
                // The format name goes into [general] without its extension and in upper case, so
                // "label1.ubf" gives name=LABEL1.
                _strFile = "name=" + nameFormat.ToString().ToUpper();
                outfile.WriteLine(_strFile);
                this.Refresh();
                // Machine width and height in the culture's decimal format, used to render the
                // preview bitmap.
                double width = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH.ToString()));
                double height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT.ToString()));
                // Defaults to "0". Any failure while rendering or saving the image keeps it and is
                // swallowed without a log entry.
                string consumo = "0";
                try
                {
                    System.Drawing.Image imagenConsumo = ctrl.getBitmapEvnoriaDelformatoX(pathFiles, ListaObjetosFormato, width, height);
                    if (File.Exists(System.IO.Path.Combine(mydocpath, "format.png")))
                        File.Delete(System.IO.Path.Combine(mydocpath, "format.png"));
                    imagenConsumo.Save(System.IO.Path.Combine(mydocpath, "format.png"));
                    // Drop count scaled by vertical resolution. For 1000 drops at 300,
                    // 1000*300/102.25 = 2933.98, which Convert.ToInt32 rounds to 2934.
                    int consumogotas = Convert.ToInt32(ctrl.NumeroGotas(imagenConsumo) * ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL / 102.25d);
                    consumo = consumogotas.ToString();
                    imagenConsumo.Dispose();
                }
                catch(Exception ex)
                {
                    
                }

                // Always refers to format.png, even when saving the image failed above.
                _strFile = "bitmap=\"format.png\"";
                outfile.WriteLine(_strFile);
                // Canvas dimensions come from the controller, not from the machine width and
                // height used for the preview.
                _strFile = "width=" + ctrl.canvasWidth.ToString();
                outfile.WriteLine(_strFile);
                _strFile = "height=" + ctrl.canvasHeigth.ToString();
                outfile.WriteLine(_strFile);
                // With RESOLUCION_HORIZONTAL at 0 the inner test cannot pass, so the line becomes
                // dpi=0 followed by the vertical value.
                if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL == 0)
                {
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600 && ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL > 600)
                    {
                        ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;//Forzamos que 600x300 y 600x600 puedan ser válidos para TJX aumzando la horizontal
                    }
                    _strFile = "dpi=" + ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "," + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL.ToString();
                }
                else
                {
                    // At vertical 600 the horizontal resolution is forced to 600 in three places:
                    // the object collection, the machine parameters and tijPrint. These changes
                    // outlast this call, and a 300x600 machine writes dpi=600,600.
                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600 && ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX != 600)
                    {
                        ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = 600;
                        ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 600;//Forzamos que 600x300 y 600x600 puedan ser válidos para TJX aumzando la horizontal
                        ctrl.machine.tijPrint.horizres = 600;
                    }
                        
                    _strFile = "dpi=" + ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "," + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL.ToString();
                }
                    
                outfile.WriteLine(_strFile);


                // Consumption first, then both delays and the two reversal flags, in a fixed
                // order.
                _strFile = "consumption=" + consumo;
                outfile.WriteLine(_strFile);

                _strFile = "delay_left=" + ctrl.machine.tijPrint.delay_left;
                outfile.WriteLine(_strFile);

                _strFile = "delay_right=" + ctrl.machine.tijPrint.delay_right;
                outfile.WriteLine(_strFile);


                _strFile = "rev_vert=" + ctrl.machine.tijPrint.rev_vert;
                outfile.WriteLine(_strFile);
                _strFile = "rev_horiz=" + ctrl.machine.tijPrint.rev_hor;
                outfile.WriteLine(_strFile);

                this.Refresh();
                // Makes sure the [variables] header is written once, before the first counter or
                // text variable, whichever comes first.
                bool VisualizarTituloDeVariables = false;
                int countTemp = 0;

                // Output map from each object's Name to its INI key. The caller uses it to match
                // format objects to Count/Var keys.
                dicVariableYNombreFormatC = new Dictionary<string, string>();
                //Recorremos COUNTS
                foreach (BaseObject Objetos in ListaObjetosFormato)
                {
                    // Counters are numbered in list order as Count00 to Count09, then Count10,
                    // Count11 and so on.
                    if (Objetos is TextCounterAplink)
                    {
                        if (!VisualizarTituloDeVariables)
                        {
                            VisualizarTituloDeVariables = true;
                            outfile.WriteLine(_strFile = "[variables]");
                        }

                        TextCounterAplink textcounter = (TextCounterAplink)Objetos;
                        if (countTemp < 10)
                        {
                            string prefijo = textcounter.CounterStartValue.ToString();
                            //Hacemos 8 tamaño de variable
                            prefijo = prefijo.PadLeft(8, '0');
                            
                            outfile.WriteLine(_strFile = "Count0" + countTemp + "=" + prefijo);
                            
                            if (((TextCounterAplink)Objetos).NombreVariable != null)
                            {
                                // Keys here are unique by construction. The Name-keyed map below
                                // throws ArgumentException if two objects share a Name.
                                dicNombreVariableYFormat.Add("Count0" + countTemp.ToString(), ((TextCounterAplink)Objetos).NombreVariable);
                            }
                            else
                            {
                                // Without a variable name, the object's Name is used as the label.
                                dicNombreVariableYFormat.Add("Count0" + countTemp.ToString(), textcounter.Name);
                            }
                            if (((TextCounterAplink)Objetos).Name != null)
                            {
                                // Objects with a null Name are numbered and written but get no
                                // entry in the output map.
                                dicVariableYNombreFormatC.Add(textcounter.Name, "Count0" + countTemp);
                            }
                            countTemp++;
                        }
                        else
                        {
                            string prefijo = textcounter.CounterStartValue.ToString();
                            //Hacemos 8 tamaño de variable
                            prefijo = prefijo.PadLeft(8, '0');
                            
                            outfile.WriteLine(_strFile = "Count" + countTemp + "=" + prefijo);
                            
                            if (((TextCounterAplink)Objetos).NombreVariable != null)
                            {
                                dicNombreVariableYFormat.Add("Count" + countTemp.ToString(), ((TextCounterAplink)Objetos).NombreVariable);
                            }
                            else
                            {
                                dicNombreVariableYFormat.Add("Count" + countTemp.ToString(), textcounter.Name);
                            }
                            if (((TextCounterAplink)Objetos).Name != null)
                            {
                                dicVariableYNombreFormatC.Add(textcounter.Name, "Count" + countTemp);
                            }
                            countTemp++;
                        }
                    }

                }
                // Restarts numbering so text variables get their own Var00 sequence, independent
                // of the counters.
                countTemp = 0;

                foreach (BaseObject Objetos in ListaObjetosFormato)
                {
                    if (Objetos is TextVariableAplink)
                    {
                        if (!VisualizarTituloDeVariables)
                        {
                            VisualizarTituloDeVariables = true;
                            outfile.WriteLine(_strFile = "[variables]");
                        }
                       
                        TextVariableAplink textVariable = (TextVariableAplink)Objetos;
                        if (countTemp < 10)
                        {
                            // Content longer than 100 characters is cut to its first 99. Text of
                            // exactly 100 characters is written whole.
                            string ContenidoVariable = textVariable.text.ToString();
                            if (ContenidoVariable.Length > 100)
                            {
                                ContenidoVariable = ContenidoVariable.Substring(0, 99);
                            }
                            // The value is written after the '=' exactly as stored, with no
                            // quoting.
                            outfile.WriteLine(_strFile = "Var0" + countTemp + "=" + ContenidoVariable);
                       
                            if (textVariable.NombreVariable != null)
                            {
                                dicNombreVariableYFormat.Add("Var0" + countTemp.ToString(), textVariable.NombreVariable);
                            }
                            else
                            {
                                dicNombreVariableYFormat.Add("Var0" + countTemp.ToString(), textVariable.Name);
                            }
                            if (textVariable.Name != null)
                            {
                                // A second variable with the same Name makes Add throw and ends
                                // the method.
                                dicVariableYNombreFormatC.Add(textVariable.Name, "Var0" + countTemp);
                            }
                            countTemp++;
                        }
                        else
                        {
                            string ContenidoVariable = textVariable.text.ToString();
                            if (ContenidoVariable.Length > 100)
                            {
                                ContenidoVariable = ContenidoVariable.Substring(0, 99);
                            }
                            // From the eleventh variable on, the key has no leading zero, for
                            // example Var10.
                            outfile.WriteLine(_strFile = "Var" + countTemp + "=" + ContenidoVariable);
                       
                            if (textVariable.NombreVariable != null)
                            {
                                dicNombreVariableYFormat.Add("Var" + countTemp.ToString(), textVariable.NombreVariable);
                            }
                            else
                            {
                                dicNombreVariableYFormat.Add("Var" + countTemp.ToString(), textVariable.Name);
                            }
                            if (textVariable.Name != null)
                            {
                                dicVariableYNombreFormatC.Add(textVariable.Name, "Var" + countTemp);
                            }
                            countTemp++;
                        }
                    }
                }

                outfile.Dispose();
                outfile.Close();
            }
            this.Refresh();
            //Creamos el Abstract
            StreamWriter OutFileAbstract = new StreamWriter(System.IO.Path.Combine(mydocpath,"abstract.txt"));
            string nameFormatAbstract = System.IO.Path.GetFileNameWithoutExtension(rutaFormato);
            OutFileAbstract.WriteLine(nameFormatAbstract);
            OutFileAbstract.Close();
            this.Refresh();
            // Returns the full path of the format.ini that was just written.
            return System.IO.Path.Combine(mydocpath, "format.ini").ToString();
        }

        /// <summary>
        /// Exporta las fuentes de los formatos y además devuelve un array con sus nombres incluidos
        /// </summary>
        /// <returns></returns>
        private List<string> EnviarFuentes(string rutaExportacion, List<BaseObject> ListaObjetosFormato,string nombreFormato)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
                List<string> nombresFf = new List<string>();
                this.Refresh();
                List<string> listaFuentes = new List<string>();
                // Recomputes mydocpath, because this method can run without the INI step.
                llenarmydocpath();
                string pathDondeExportaremos = System.IO.Path.Combine(mydocpath, "Fonts");
                // An existing Fonts folder has its files listed. A missing one is created empty.
                if (System.IO.Directory.Exists(pathDondeExportaremos))
                {
                    string[] array1 = System.IO.Directory.GetFiles(pathDondeExportaremos);
                    for (int i = 0; i < array1.Length; i++)
                    {
                        listaFuentes.Add(array1[i].ToString());
                    }
                }
                else
                {
                    System.IO.Directory.CreateDirectory(pathDondeExportaremos);
                }

                for (int i = 0; i < ListaObjetosFormato.Count; i++)
                {
                    // Literal text is left out here, because ExportarImagenes sends it as a bitmap
                    // instead.
                    if (ListaObjetosFormato[i] is TextObject)
                    {
                        if (ListaObjetosFormato[i] is TextLiteralAplink == false)
                        {
                            TextObject textTemp = (TextObject)ListaObjetosFormato[i];

                            string nombreDeFuente = textTemp.fuente.Replace(" ", ""); //Quitamos los espacios
                            // System font folder, found as the parent of the System folder plus
                            // Fonts.
                            string filePath = System.IO.Path.Combine(System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Fonts");

                            string fuenteNombre = "ARIAL";
                            // A text object is processed only when ARIAL.ttf exists in that
                            // folder. Otherwise it adds nothing to the result.
                            if (System.IO.File.Exists(System.IO.Path.Combine(filePath, fuenteNombre + ".ttf")))
                            {
                                llenarmydocpath();
                                Graphics gg = this.CreateGraphics();
                                string cadena = textTemp.text;
                                Font fuentePrincipal = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, textTemp);
                                // Text width is measured with the object's own font. Nothing later
                                // in this method reads it.
                                float anchoDeTexto = gg.MeasureString(cadena, fuentePrincipal).Width;

								// The font key combines name without spaces, both resolutions and
								// size. "Arial Black" at 300x600 size 12 gives
								// ArialBlack_300_600_12.
								nombreDeFuente = nombreDeFuente + "_" + ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL + "_" + textTemp.tamano;

                                bool addAlatino = false;
                                bool verSiHayQueCrearElMapa = ctrl.verSiHayQueCrearElMapa(cadena, out addAlatino);
                                // The returned path is added before any _Cirilico or format suffix
                                // is appended below, so the returned names never carry those
                                // suffixes.
                                nombresFf.Add(pathDondeExportaremos + "/" + nombreDeFuente + ".fnt");
                                if (!verSiHayQueCrearElMapa)
                                {
                                    if (addAlatino)
                                    {
                                        // When no map is needed but addAlatino is set, the name
                                        // also gets the format name and "_Cirilico".
                                        nombreDeFuente = nombreDeFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato) + "_Cirilico";
                                    }
                                    listaFuentes.Add(nombreDeFuente + ".fnt");
                                }else
                                {
                                    nombreDeFuente = nombreDeFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato);
                                }
                            }
                        }
                    }

                }

                // Returns one .fnt path per text object. Any exception is logged and turns the
                // whole result into an empty list.
                return nombresFf;
            }catch(Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                return new List<string>();
            }
        }

        /// <summary>
        /// Exporta las imagenes de los formatos y además devuelve un array con sus nombres incluidos
        /// </summary>
        /// <returns></returns>
        private List<string> ExportarImagenes(string rutaExportacion, List<BaseObject> ListaObjetosFormato)
        {
            // Uses mydocpath as the last llenarmydocpath call left it. Each produced bitmap is
            // listed under rutaExportacion\images, while the file itself is written under
            // mydocpath\images.
            List<string> listaImagenes = new List<string>();

            for (int i = 0; i < ListaObjetosFormato.Count; i++)
            {
                if (ListaObjetosFormato[i] is ImageObject)
                {
                    // Creates the images folder before the first file is written. Every branch
                    // repeats this check.
                    if (!System.IO.Directory.Exists(mydocpath + "\\images"))
                    {
                        System.IO.Directory.CreateDirectory(mydocpath + "\\images");
                    }

                    // Every ImageObject is cast to ImageAplink. Any other subtype throws
                    // InvalidCastException, and this method does not catch it.
                    ImageAplink imageTemp = (ImageAplink)ListaObjetosFormato[i];
                    // Images whose source file is missing or unset are skipped without a message.
                    if (imageTemp.Path != null && imageTemp.Path != string.Empty && System.IO.File.Exists(imageTemp.Path))
                    {


                        System.Drawing.Bitmap imagenOriginal = null;
                        double PixelsAMilimetrosAncho = 0;
                        double PixelsAMilimetrosAlto = 0;
                        int anchoDef = 0; int altoDef = 0;
                        imagenOriginal = new System.Drawing.Bitmap(imageTemp.Path);   
                        // Converts pixels to millimetres and back at the same rate, so a 360 px
                        // width stays 360.
                        PixelsAMilimetrosAncho = Convert.ToDouble((imagenOriginal.Width * 25.4) / 180);
                        PixelsAMilimetrosAlto = Convert.ToDouble((imagenOriginal.Height * 25.4) / 180);
                        anchoDef = Convert.ToInt32((PixelsAMilimetrosAncho / 25.4) * 180);
                        altoDef = Convert.ToInt32((PixelsAMilimetrosAlto / 25.4) * 180);
                        if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
                        {
                            // At vertical resolution 600 the factor becomes 300, so 360 px becomes
                            // 50.8/25.4*300 = 600 px.
                            anchoDef = Convert.ToInt32((PixelsAMilimetrosAncho / 25.4) * 300);
                            altoDef = Convert.ToInt32((PixelsAMilimetrosAlto / 25.4) * 300);
                        }
                        System.Drawing.Bitmap imagenOriginalBitmapMaquina = new System.Drawing.Bitmap(imagenOriginal, anchoDef, altoDef);

                        // Temporary files hold the resized image and then its rotated copy. The
                        // output then goes through CopyToBpp with 1 as the depth argument.
                        imagenOriginalBitmapMaquina.Save(mydocpath + "\\images\\" + "imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                        rotateImage(mydocpath + "\\images\\" + "imagenTIJTmp.bmp", mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp",
                                                                                                     imageTemp.Rotation, ListaObjetosFormato[i]);

                        System.Drawing.Bitmap imagenCambiada = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp(new System.Drawing.Bitmap(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp"), 1);
                      
                        string nombreArchivo = System.IO.Path.GetFileName(imageTemp.Path);
                        // Saved as BMP under the source file's name, so two images with the same
                        // file name overwrite each other.
                        imagenCambiada.Save(mydocpath + "\\images\\" + nombreArchivo, System.Drawing.Imaging.ImageFormat.Bmp);
                        listaImagenes.Add(rutaExportacion + "\\images\\" + nombreArchivo);
						imagenOriginal.Dispose();
						imagenCambiada.Dispose();

                        // Both temporary files are deleted for each object, so the next object
                        // starts with the same names free.
                        System.IO.File.Delete(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp");
                        System.IO.File.Delete(mydocpath + "\\images\\" + "imagenTIJTmp.bmp");

                    }
                }
                else if (ListaObjetosFormato[i] is iBarcodeObject)
                {
                    if (!System.IO.Directory.Exists(mydocpath + "\\images"))
                    {
                        System.IO.Directory.CreateDirectory(mydocpath + "\\images");
                    }
                    BarcodeFormulaAplink barCodeTemp = (BarcodeFormulaAplink)ListaObjetosFormato[i];

                    System.Drawing.Bitmap imagen = barCodeTemp.imagenBitmapBarcodeTIJ;
                    // For Aztec codes the module size is reset to 0 on the object before the image
                    // is rendered again.
                    if (((BarcodeFormulaAplink)ListaObjetosFormato[i]).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                    {
                        ((BarcodeFormulaAplink)ListaObjetosFormato[i]).AztecCodeModuleSize = 0;
                    }
                    // The bitmap is regenerated by the controller, replacing the one cached on the
                    // barcode object.
                    imagen = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)ListaObjetosFormato[i], null);
                    System.Drawing.Bitmap imagenOriginal = imagen;

                    double PixelsAMilimetrosAncho = Convert.ToDouble((imagenOriginal.Width * 25.4) / 180);
                    double PixelsAMilimetrosAlto = Convert.ToDouble((imagenOriginal.Height * 25.4) / 180);
                    int anchoDef = Convert.ToInt32((PixelsAMilimetrosAncho / 25.4) * 180);
                    int altoDef = Convert.ToInt32((PixelsAMilimetrosAlto / 25.4) * 180);

                    if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
                    {
                        // Barcodes use factor 360 at vertical 600, so a 360 px width becomes 720
                        // px.
                        anchoDef = Convert.ToInt32((PixelsAMilimetrosAncho / 25.4) * 360);
                        altoDef = Convert.ToInt32((PixelsAMilimetrosAlto / 25.4) * 360);
                    }

                    System.Drawing.Bitmap imagenOriginalBitmapMaquina = new System.Drawing.Bitmap(imagenOriginal, anchoDef, altoDef);


                    if (!System.IO.Directory.Exists(mydocpath + "\\images"))
                    {
                        System.IO.Directory.CreateDirectory(mydocpath + "\\images");
                    }
                    imagenOriginalBitmapMaquina.Save(mydocpath + "\\images\\" + "imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                    rotateImage(mydocpath + "\\images\\" + "imagenTIJTmp.bmp", mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp",
                                                                                                barCodeTemp.Rotation, ListaObjetosFormato[i]);

                  
                    System.Drawing.Bitmap imagenCambiada = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp(new System.Drawing.Bitmap(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp"), 1);

                    // Named after the barcode's Name, so barcodes that share a Name overwrite one
                    // another's bitmap.
                    string nombreArchivo = barCodeTemp.Name + ".bmp";
                    imagenCambiada.Save(mydocpath + "\\images\\" + nombreArchivo, System.Drawing.Imaging.ImageFormat.Bmp);
                    listaImagenes.Add(rutaExportacion + "\\images\\" + nombreArchivo);
                    imagenOriginal.Dispose();
                    imagenCambiada.Dispose();

                    System.IO.File.Delete(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp");
                    System.IO.File.Delete(mydocpath + "\\images\\" + "imagenTIJTmp.bmp");

                }
                else if (ListaObjetosFormato[i] is TextLiteralAplink)
                {
                    
                    if (!System.IO.Directory.Exists(mydocpath + "\\images"))
                    {
                        System.IO.Directory.CreateDirectory(mydocpath + "\\images");
                    }

                    // The literal is rendered to a bitmap using a Graphics object created from
                    // this form.
                    Bitmap imagen = ctrl.getObjetoTextocomoBitmap(CreateGraphics(), (TextObject)ListaObjetosFormato[i]);

                    DateTime date = DateTime.Now;
                    // File name made of day, month, year, hours, minutes, seconds and
                    // milliseconds. Two literals rendered in the same millisecond get the same
                    // name.
                    string fecha = date.ToString("ddMMyyHHmmssfff") + ".bmp";
                    ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath = System.IO.Path.Combine(mydocpath, "images", fecha);


                    // The rendered text is first saved at the timestamp path that was stored back
                    // on the object.
                    imagen.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                    try
                    {
                        imagen.Dispose();
                        // Reloaded from disk, so the scaling below starts from the saved file.
                        Bitmap imagenOriginal = new Bitmap(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);

                        string nombreArchivo = System.IO.Path.GetFileName(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);

                        double PixelsAMilimetrosAncho = Convert.ToDouble((imagenOriginal.Width * 25.4) / 180);
                        double PixelsAMilimetrosAlto = Convert.ToDouble((imagenOriginal.Height * 25.4) / 180);
                        int anchoDef = Convert.ToInt32((PixelsAMilimetrosAncho / 25.4) * 180);
                        int altoDef = Convert.ToInt32((PixelsAMilimetrosAlto / 25.4) * 180);
                        if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
                        {
                            // Literals use factor 360 at vertical 600, the same as barcodes.
                            anchoDef = Convert.ToInt32((PixelsAMilimetrosAncho / 25.4) * 360);
                            altoDef = Convert.ToInt32((PixelsAMilimetrosAlto / 25.4) * 360);
                        }

                        TextLiteralAplink textLit = (TextLiteralAplink)ListaObjetosFormato[i];
                        System.Drawing.Bitmap imagenFonpetica = new System.Drawing.Bitmap(imagenOriginal, anchoDef, altoDef);

                        imagenOriginal.Dispose();
                        imagen.Dispose();

                        imagenFonpetica.Save(mydocpath + "\\images\\" + "imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                        // The rotation step dithers the bitmap. Unlike images and barcodes,
                        // literals are not passed through CopyToBpp afterwards.
                        rotateImage(mydocpath + "\\images\\" + "imagenTIJTmp.bmp", mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp",
                                                                                                     textLit.Rotation, ListaObjetosFormato[i]);

                        imagenFonpetica = new System.Drawing.Bitmap(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp");
                        // The rotated bitmap is saved under the timestamp name, and that same path
                        // is listed for export.
                        imagenFonpetica.Save(mydocpath + "\\images\\" + nombreArchivo, System.Drawing.Imaging.ImageFormat.Bmp);
                        listaImagenes.Add(rutaExportacion + "\\images\\" + nombreArchivo);

						imagenOriginal.Dispose();


                        imagenFonpetica.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);
						imagenFonpetica.Dispose();

						// Temporary files are deleted only if they exist, because an earlier
						// exception may have left either one missing.
						if (System.IO.File.Exists(mydocpath + "\\images\\" + "imagenTIJTmp.bmp"))
                            System.IO.File.Delete(mydocpath + "\\images\\" + "imagenTIJTmp.bmp");
                        if (System.IO.File.Exists(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp"))
                            System.IO.File.Delete(mydocpath + "\\images\\" + "imagenTIJTmpRotate.bmp");
						

					}
					catch (Exception ex)
                    {
                        // Failures are logged per literal, and the loop goes on with the next
                        // object.
                        Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }
            }
            // Lists one path per exported image, barcode or literal, in the order of the object
            // list.
            return listaImagenes;
        }

        /// <summary>
        /// Devuelve una copia de la imagen dada rotada y/o volteada.
        /// </summary>
        /// <param name="original_image"></param>
        /// <param name="rotate_flip_type"></param>
        /// <returns></returns>
        private Bitmap ModifiedBitmap(Bitmap original_image, RotateFlipType rotate_flip_type)
        {
            // Make a Bitmap to hold the result.
            Bitmap bm = new Bitmap(original_image);

            // Rotate, flip, or both.
            bm.RotateFlip(rotate_flip_type);
            //Return the result.
            return bm;
        }

        /// <summary>
        /// Draws the source into a new bitmap of the requested size with bicubic interpolation. The
        /// source is not disposed, so the caller owns both bitmaps.
        /// </summary>
        public System.Drawing.Bitmap CambiarTamanoImagen(System.Drawing.Bitmap pImagen, int pAncho, int pAlto)
        {
            Bitmap imagenRedimensionada = new Bitmap(pAncho, pAlto);
            using (Graphics g = Graphics.FromImage(imagenRedimensionada))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(pImagen, 0, 0, pAncho, pAlto);
            }
            return imagenRedimensionada;
        }
        /// <summary>
        /// Loads input, scales it by 180/102, rotates it, dithers it to a black-and-white form and
        /// saves it to output. For example 102x51 px becomes 180x90 px.
        /// </summary>
        private void rotateImage(string input, string output, RotationAngle angulo,BaseObject barcode)
        {
            //Cálculo tamaño original
            Bitmap image = new System.Drawing.Bitmap(input);
            // Scale factor 180/102 applied to both dimensions, then rounded by Convert.ToInt32.
            double anchoPixels = Convert.ToDouble(Convert.ToDouble(image.Width)/ 102.0d * 180.0d);
            double altoPixels = Convert.ToDouble(Convert.ToDouble(image.Height)/ 102.0d * 180.0d);
            Bitmap imagenEscala = CambiarTamanoImagen(image, Convert.ToInt32(anchoPixels), Convert.ToInt32(altoPixels));

            RotateFlipType angu;
            // Maps the object's rotation to a GDI+ rotate type. Unlisted values mean no rotation.
            switch (angulo)
            {
                case RotationAngle.Rotate_90:
                    angu = RotateFlipType.Rotate90FlipNone;
                    break;
                case RotationAngle.Rotate_180:
                    angu = RotateFlipType.Rotate180FlipNone;
                    break;
                case RotationAngle.Rotate_270:
                    angu = RotateFlipType.Rotate270FlipNone;
                    break;
                case RotationAngle.Rotate_0:
                    angu = RotateFlipType.RotateNoneFlipNone;
                    break;
                default:
                    angu = RotateFlipType.RotateNoneFlipNone;
                    break;
            }

            Bitmap image2 = ModifiedBitmap(imagenEscala, angu);

            // Objects that are not barcodes use Floyd-Steinberg dithering.
            if (!(barcode is BarcodeFormulaAplink))
            {
                using (Bitmap imagenEnEscalaYColor = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(image2, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg))
                {
                    // The input bitmap is disposed before saving, which releases its file lock.
                    // Callers delete that file right after this method returns.
                    image.Dispose();
                    imagenEnEscalaYColor.Save(output);
                    imagenEscala.Dispose();
                    image2.Dispose();
                    imagenEnEscalaYColor.Dispose();
                }
            }
            else if (((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode
                   || ((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128
                   || ((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128_FCNC || ((BarcodeFormulaAplink)barcode).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
            {
                // QRCode, Code128, Code128_FCNC and AztecCode are converted without dithering.
                using (Bitmap imagenEnEscalaYColor = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(image2, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None))
                {
                    image.Dispose();
                    imagenEnEscalaYColor.Save(output);
                    imagenEscala.Dispose();
                    image2.Dispose();
                    imagenEnEscalaYColor.Dispose();
                }
            }
            else
            {
                // Any other barcode symbology uses Floyd-Steinberg, as non-barcode objects do.
                using (Bitmap imagenEnEscalaYColor = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(image2, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg))
                {
                    image.Dispose();
                    imagenEnEscalaYColor.Save(output);
                    imagenEscala.Dispose();
                    image2.Dispose();
                    imagenEnEscalaYColor.Dispose();
                }
            }
        }

        /// <summary>
        /// Dado un formato, devuelve la suma de la altura de todas y cada una de las cabezas
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public double getAlturaTotalFormato(string file)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Total height of all heads as reported by the reader. Callers skip formats for which
            // it is -1 or lower.
            double totalHeigh = 0;
            // file must be a bare name such as F1.ubc, because it is joined to pathConfiguracion
            // without a separator.
            string ruta = pathConfiguracion + file;
			// The reader is chosen by the version detected in the file name. Its ctrl is assigned
			// before use.
			ILecturaEscrituraAplinkUBF control = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(file));
            control.ctrl = ctrl;
            totalHeigh = control.ComprobarAlturaTotal(ruta);
            return totalHeigh;
        }



        /// <summary>
        /// Devuelve el modelo de máquina dado un file
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public string getModeloDeMaquinaDeUnFormato(string file)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Same lookup as for height, returning the model string. Callers compare it
            // case-insensitively against MULTIHEAD and TJX.
            string ruta = pathConfiguracion + file, modelo = "";
			ILecturaEscrituraAplinkUBF control = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(file));
            control.ctrl = ctrl;
            modelo = control.ComprobarModeloMaquina(ruta);
            return modelo;
        }

        /// <summary>
        /// Seleccion impresora si se puede
        /// </summary>
        private void picSelectPrinter_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
			try
			{
                // Closes the indicator before the printer dialog opens.
                if (p != null)
                {
                    p.Close();
                }
                // Opens printer selection in the main window. The chosen machine becomes
                // ctrl.machine.
                fMain.Handle_SelectPrinter(true);

                // A new indicator is created only when one existed before. The finally block then
                // closes it again.
                if (p != null)
                {
                    p = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", "");
                }

                // Lists are reloaded only if the new printer passes the same check as in
                // InicializarObjetos.
                if (ImpresoraNueva())
                {
                    // Re-applies the switch states for the current format, as in the constructor.
                    ActivarSelectoresCurrentOrMultipleFormats();
                    // Cleared at once, so the old printer's repository formats disappear before
                    // the new request.
                    listViewRepositorio.Items.Clear();
                    txtImpresora.Text = ctrl.machine.PMAQUINA.NAME;

                    lblMensajes.Visible = true;
                    BarraDeProgreso.Visible = true;
                    // This status text is built in English and is not translated.
                    lblMensajes.Text = "Loading formats for printer " + ctrl.machine.PMAQUINA.NAME + "...";
                    lblMensajes.Refresh();
                    
					// Fixed bar values around the loaders. The local loader resets the bar to 0
					// itself, and the repository result is not checked here.
					BarraDeProgreso.Value = 0;
					CargarArbolCSegunImpresora();
					BarraDeProgreso.Value = 50;
					CargarArbolRepositorio();
					BarraDeProgreso.Value = 100;
                }

			}
			catch (Exception ex)
			{
				Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
			}
            finally
            {
                // Always closes the indicator and forces a collection, even after an exception
                // that was logged above.
                if (p != null)
                    p.Close();
                GC.Collect();
            }
			// The bar and the message label are hidden once selection finishes.
			BarraDeProgreso.Value = 0;
			BarraDeProgreso.Visible = false;
			lblMensajes.Visible = false;

			Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

		/// <summary>
		/// Evento de exportación de varios formatos
		/// </summary>
		private void picDiferentsFormats_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
       
            // Printers named MULTIHEAD PRINTER or MULTIHEAD (X SERIE), in any case, cannot switch
            // modes. They get an info dialog instead.
            if (!ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MULTIHEAD PRINTER") && !ctrl.machine.PMAQUINA.NAME.ToUpper().Equals("MULTIHEAD (X SERIE)"))
            {
                // Tags are compared as strings. The designer's initial "true" matches neither
                // branch until ActivarSelectoresCurrentOrMultipleFormats has set on/off values.
                if (picDiferentsFormats.Tag.Equals("on"))//Current pasa de off a on
                {
                    picDiferentsFormats.Tag = "off";
                    // Turning multiple mode off turns current mode on. The two switches always
                    // hold opposite tags.
                    picCurrentFormat.Tag = "on";

                    pnlFormatos.Enabled = false;
                    picPasarFormato.Visible = false;
                    picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                    
                }
                else if (picDiferentsFormats.Tag.Equals("off"))
                {
                    picDiferentsFormats.Tag = "on";
                    picCurrentFormat.Tag = "off";

                    picPasarFormato.Visible = true;
                    pnlFormatos.Enabled = true;
                    picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                    picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                    
                }
                // Recomputes the accept and arrow pictures from rutaRepositorio and the new tags,
                // overriding the visibility set just above.
                VisualizarSiRutaSeleccionadaDiferents();
            }
            else
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk MeJ = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sms_Export_Formats_Multihead_Not_Available"), 2, true, false, "", 0,"");
				MeJ.ShowDialog();
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de exportación de un "Current Formats"
        /// </summary>		
        private void picCurrentFormat_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
       
            // Turning current mode off enables the format panel and the send arrow. Turning it on
            // disables the panel and shows the accept picture.
            if (picCurrentFormat.Tag.Equals("on"))//Current pasa de on a off
            {
                picCurrentFormat.Tag = "off";
                picDiferentsFormats.Tag = "on";
                
                picAccept.Visible = false;
                picPasarFormato.Visible = true;
                pnlFormatos.Enabled = true;
                picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;

            }
            else if (picCurrentFormat.Tag.Equals("off"))
            {
                picCurrentFormat.Tag = "on";
                picDiferentsFormats.Tag = "off";
                
                pnlFormatos.Enabled = false;
                picAccept.Visible = true;
                picPasarFormato.Visible = false;
                picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Visualiza o no botones de aceptar y pasar en función de si current es activado o no.
        /// </summary>
        private void VisualizarSiRutaSeleccionadaDiferents()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Both pictures are hidden first, so the result depends only on rutaRepositorio and
            // the tag.
            picAccept.Visible = false;
            picPasarFormato.Visible = false;
            // With a staging path set, multiple mode shows the arrow and current mode shows the
            // accept picture.
            if (!string.IsNullOrEmpty(rutaRepositorio))//Si hay algo seleccionado
            {
                if (picDiferentsFormats.Tag.Equals("on"))
                {
                    picPasarFormato.Visible = true;
                }
                else
                {
                    picAccept.Visible = true;
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Visualiza o no botones de aceptar y pasar en función de si current es activado o no.
        /// </summary>
        private void VisualizarSiRutaSeleccionadaCurrent()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Shows the accept picture only in current mode. The arrow always stays hidden.
            picAccept.Visible = false;
            picPasarFormato.Visible = false;
            if (picCurrentFormat.Tag.Equals("on"))
            {
                picAccept.Visible = true;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Fija el tamaño del formulario y habilita el panel de formatos según el selector activo
        /// </summary>
        private void CambiarSize()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            var location = Location;
            // Current mode also centres on the parent and disables the panel. Multiple mode
            // enables it.
            if (picCurrentFormat.Tag.Equals("on"))//Se exporta el formato actual
            {
                this.Size = new Size(800, 600);
                CenterToParent();

                this.pnlFormatos.Enabled = false;
            }
            else
            {
                this.Size = new Size(800, 600);

                this.pnlFormatos.Enabled = true;
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Se ejecuta en el close de formulario
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Adds only logging around the base close handling.
            base.OnClosing(e);
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de exportar formatos al repositorio
        /// </summary>
        private void picPasarFormato_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            try
            {
					// Marks that a send was attempted, whatever the printer type turns out to be.
					pSalirYGuardar = true;
					// For a non-Aplink machine nothing is copied or sent. pexportarCorrecto keeps
					// its previous value, which starts as false.
					if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//Comprueba que es la impresora ha sido seleccionada
					{
						

						this.lista.Clear();
						bool currentFormat = false;
						// Current mode sends only pCurrentFormat. Multiple mode sends the selected
						// local names in list order.
						if (picCurrentFormat.Tag.Equals("on"))//Se exporta el formato actual
						{
							currentFormat = true;
							lista.Add(pCurrentFormat);
						}
						else
						{
							if (listViewC.SelectedItems.Count > 0)
							{
								for (int i = 0; i < listViewC.SelectedItems.Count; i++)
								{
									lista.Add(listViewC.SelectedItems[i].Text);
								}
							}
						}
						BarraDeProgreso.Visible = true;
						// The form stays disabled for the rest of the call and is enabled again before
						// each Close: under Mono, Close() on a disabled modal form does not end its ShowDialog.
						this.Enabled = false;
						lblMensajes.Visible = true;
						string fileDoc = string.Empty;
						bool isExport = false;
						// The export flag passed to the copy is always true on this path.
						isExport = true;
						// The controller copies the formats from the local root into pathTemp,
						// drawing previews on picMuestra and reporting through the bar and the
						// label. Its output must end up in pathFormatoTemp for the upload.
						ctrl.copiarUnFormato(this.picMuestra.CreateGraphics(), "C:\\BRIRITOR\\", pathTemp, lista, ref BarraDeProgreso, ref lblMensajes,currentFormat, ctrl.machine.PMAQUINA.NAME, isExport, false,false);//ruta destino donde exportaremos
						// Uploads every staged file. The result decides which dialog is shown.
						pexportarCorrecto = EnviarARepositorio();
					}
					if (pexportarCorrecto)
					{
						// Status texts here are in English and not translated. The dialog text
						// below is translated.
						this.lblMensajes.Text = "Sending completed";
						BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk tresbotones = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"),2, true, false, "", 0,"");
						tresbotones.ShowDialog();
					}
					else
					{
						this.lblMensajes.Text = "Sending not completed";
						BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk tresbotones = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Error_Export"), 2, true, false, "", 0,"");
						tresbotones.ShowDialog();
					}
					lblMensajes.Refresh();
					this.Enabled = true;
					// The window closes after every send, whether it succeeded or failed.
					this.Close();
            }
            catch(Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError en la exportación a Repositorio" + ex.ToString());
                // An exception marks the export as failed and closes the window without a dialog.
                this.pexportarCorrecto = false;
				this.Enabled = true;
				this.Close();
			}
			finally
			{
				// Runs after Close as well. The staging folder is removed on every path, and the
				// label is cleared.
				BorrarCarpetaTemporal();
				lblMensajes.Text = string.Empty;
			}
			Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento cancel
        /// </summary>
        private void picCancel_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Clearing this tells the caller the window was left without sending.
            pSalirYGuardar = false;
            this.Close();
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de aceptar
        /// </summary>
        private void picAccept_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Runs the same send as the arrow, which closes the window itself. The Close below
            // acts on a window that is already closing.
            picPasarFormato_Click(null, null);
            this.Close();
			
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Pinta de color Azul para uno seleccionado
        /// </summary>
        private void listViewRepositorio_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Same owner drawing as the local list, applied to the repository list.
            Font treeFont = new Font(listViewRepositorio.Font, FontStyle.Bold);

            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            // Only selected and focused items get the highlight. All others use default drawing.
            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected
                && (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                e.Graphics.TranslateTransform(4, 0);
                // Draw the background for the node.
                SolidBrush brush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen blackPen = new Pen(brush);
                e.Graphics.FillRectangle(brush, e.Bounds);

                SolidBrush brush2 = new SolidBrush(Color.White);

                e.Graphics.DrawString(e.SubItem.Text, treeFont, brush2, e.Bounds, sf);
                brush.Dispose();
                blackPen.Dispose();
                brush2.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
            treeFont.Dispose();
            sf.Dispose();

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de pintar el Header
        /// </summary>
        private void listViewRepositorio_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)//Pinta el Header
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Default header drawing, which the designer hides with HeaderStyle None.
            e.DrawDefault = true;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Evento de cambio de texto de la etiqueta de mensajes
        /// </summary>
        private void lblNombreDeFormato_TextChanged(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Pauses 1 ms on every change of the message label text.
            System.Threading.Thread.Sleep(1);
        }

        /// <summary>
        /// Evento de tecla pulsada
        /// </summary>
        private void frmExportarFormatosARepositorio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Escape behaves like the cancel picture. This works because KeyPreview is enabled in
            // the constructor.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.picCancel_Click(null, null);
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Evento que muestra la ventana
        /// </summary>
        private void frmExportarFormatosARepositorio_Shown(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            // Setup failures are handled here, because the window can only be closed once it is
            // shown. Close and then Dispose end it at once.
            if (!verVentana)
            {
                this.Close();
                this.Dispose();
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
           
        }

        /// <summary>
        /// Envia al repositorio los formatos y el fichero de configuracion. y pinta en la progressbar el estado.
        /// </summary>
        private bool EnviarARepositorio()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
			string stringEnFichero = string.Empty;
			bool isExported = false;

			lblMensajes.Text = "Connecting... ";
			lblMensajes.Refresh();
			// Reads the staging subfolder. If it is missing, GetFiles throws, and the caller's
			// catch reports a failed export.
			System.IO.DirectoryInfo di2 = new System.IO.DirectoryInfo(pathFormatoTemp);
			double porcentajeBarraProgreso = 100;
			BarraDeProgreso.Value = 0;
			// Each file is read whole as text and sent by itself. The first failure returns false
			// and leaves the remaining files unsent.
			foreach (System.IO.FileInfo file2 in di2.GetFiles())
			{
				stringEnFichero = System.IO.File.ReadAllText(file2.FullName);
				lblMensajes.Text = "Sending file " + file2.Name;
				isExported = EnviarARepositorioTCP(stringEnFichero,file2.Name);
				if (!isExported)
					return isExported;
				// The folder is listed again to get the count, so each file adds 100/count to the
				// bar, for example 25 each for four files.
				actualizarBarraProgreso(porcentajeBarraProgreso / di2.GetFiles().Length, 100);
			}
			// The bar is set to full only after every file has been sent.
			BarraDeProgreso.Value = 100;
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

			//Si acaba el proceso sin errores devolvemos true para indicar que todo ha ido correctamente
			return isExported;
		}

        /// <summary>
        /// Envia los datos por TCP al Repositorio
        /// </summary>
        private bool EnviarARepositorioTCP(string fileContent,string nameFile)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            bool isExported = false;
			try
			{
				// Name and height go in as attributes and the file text as element content. For
				// A.ubf at height 72 the request is <PROTOCOL><NEW_FORMAT Name="A.ubf" Height
				// ="72"> content </NEW_FORMAT></PROTOCOL>.
				string sRequestInsert = @"<PROTOCOL><NEW_FORMAT Name=""" + nameFile + @""" Height ="""+altura+@"""> " + fileContent + " </NEW_FORMAT></PROTOCOL>";
                RepositoryClientSocket clientSocket = new RepositoryClientSocket();
				// Uploads use RepositoryClientSocket, while deletes go through the controller's
				// TCP helper.
				string Respuesta = clientSocket.SendToHost(ipRepositorio,puertoRepositorio, sRequestInsert);
				// An empty or null reply counts as a failure.
				if (!string.IsNullOrEmpty(Respuesta))
				{
					try
					{
						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.LoadXml(Respuesta);
						// Looks for NEW_FORMAT_ANSWER among the children of the reply's first
						// node. If it is not found, the result stays false.
						XmlNode nodoRespuesta = doc.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "NEW_FORMAT_ANSWER").FirstOrDefault();

						if (nodoRespuesta != null)
						{
							// Any Value containing "OK" counts as success. A missing Value
							// attribute throws, and the catch treats it as a failure.
							if (nodoRespuesta.Attributes["Value"].Value.Contains("OK"))
								isExported = true;
							else
								isExported = false;
						}
					}
					catch (Exception ex)
					{
						Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
						isExported = false;
					}
				}
				else
				{
					isExported = false;
				}

				Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
				return isExported;
			}
            catch(Exception ex)
            {
                // Connection and send exceptions are logged and reported as false.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError en la exportación a Repositorio" + ex.ToString());
                return isExported;
			}
        }

        /// <summary>
        /// Envia por TCP al Repositorio la orden de borrar un formato
        /// </summary>
        private bool BorrarFormatoRepositorioTCP(string nameFile)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            bool isExported = false;
			try
			{
				// Same message shape as the upload, with an empty DELETE_FORMAT body and the
				// height from the last list request.
				string sRequestInsert = @"<PROTOCOL><DELETE_FORMAT Name=""" + nameFile + @""" Height=""" + altura + @"""> " + " </DELETE_FORMAT></PROTOCOL>";
				
				// Sends the request as UTF-8 through the controller and waits for its reply.
				string Respuesta = ctrl.enviarStringPorTCPconRespuesta(ipRepositorio, sRequestInsert,puertoRepositorio, Encoding.UTF8);
				if (!string.IsNullOrEmpty(Respuesta))
				{
					try
					{
						XmlDocument doc = new XmlDocument();
						doc.XmlResolver = null;
						doc.LoadXml(Respuesta);
						// Success requires a DELETE_FORMAT_ANSWER element whose Value contains
						// "OK".
						XmlNode nodoRespuesta = doc.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "DELETE_FORMAT_ANSWER").FirstOrDefault();

						if (nodoRespuesta != null)
						{
							if (nodoRespuesta.Attributes["Value"].Value.Contains("OK"))
								isExported = true;
							else
								isExported = false;
						}
					}
					catch (Exception ex)
					{
						Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
						isExported = false;
					}
				}
				else
				{
					isExported = false;
				}

				Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
				return isExported;
			}
			catch (Exception ex)
			{
				// The log entry includes the format name, so a failed delete can be traced to a
				// particular item.
				Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\nError al borrar formato del Repositorio: "+nameFile+" \n" + ex.ToString());
				return isExported;
			}
		}

		#region conexion
		/// <summary>
		/// Called directly from the constructor as a reachability probe, not through an event. It
		/// returns whether the repository answered the keepalive.
		/// </summary>
		private bool btnCheck_Click(object sender, EventArgs e)
		{
			Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
			bool hay = false;
			try
			{
				string sRequestKeepAlive = @"<PROTOCOL><KEEPALIVE/></PROTOCOL>";
				using (Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
				{
				// Connects to the stored address and port. An empty address or port 0 fails here,
				// and the catch returns false.
				server.Connect(new IPEndPoint(IPAddress.Parse(ipRepositorio), Convert.ToInt32(puertoRepositorio)));
				byte[] toSend = Encoding.UTF8.GetBytes(string.Format(sRequestKeepAlive));
				server.Send(toSend, toSend.Length, SocketFlags.None);
				// Single Receive into a 10 KB buffer. Receive blocks until data arrives or the
				// peer closes, and the reply's content is never checked.
				byte[] toReceive = new byte[10 * 1024];
				int iRet = server.Receive(toReceive);

				// Any received byte counts as alive. A closed connection returns 0, which counts
				// as unreachable.
				if (iRet > 0)
				{
					hay = true;
				}
				else
				{
					hay = false;
				}
				}
			}
			catch (Exception ex)
			{
				string progressBarForm = string.Format("{0}.{1}", MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name); // Gets Form
				Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + progressBarForm + ex.ToString());
				// Every failure, including address parsing, returns false without the FIN log
				// line.
				return false;
			}
			Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
			return hay;
		}

		#endregion



        #endregion Eventos

        #region Overrides
        /// <summary>
        /// Método que se llama antes de cerrar el formulario
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form releases its
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Overrides

        #region Diseño
        /// <summary>
        /// Crea y coloca los controles del formulario
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFormatos = new System.Windows.Forms.Panel();
            this.listViewRepositorio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblBorrarFormatoRepositorio = new System.Windows.Forms.Label();
            this.lblBorrarFormatoC = new System.Windows.Forms.Label();
            this.picBorrarFormatoRepositorio = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picPasarFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrarFormatoC = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.listViewC = new System.Windows.Forms.ListView();
            this.Formats = new System.Windows.Forms.ColumnHeader();
            this.lblRutaC = new System.Windows.Forms.Label();
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.BarraDeProgreso = new BRIRITOR.Editor.Control.NewProgressBar();
            this.pnl1oVariosFormatos = new System.Windows.Forms.Panel();
            this.picMuestra = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblDiferentsFormats = new System.Windows.Forms.Label();
            this.lblCurrentFormat = new System.Windows.Forms.Label();
            this.picCurrentFormat = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDiferentsFormats = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMensajes = new System.Windows.Forms.Label();
            this.lblDestinationFolder = new System.Windows.Forms.Label();
            this.txtCarpeta = new System.Windows.Forms.TextBox();
            this.txtImpresora = new System.Windows.Forms.TextBox();
            this.lblImpresora = new System.Windows.Forms.Label();
            this.picSelectPrinter = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoRepositorio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnl1oVariosFormatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMuestra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCurrentFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiferentsFormats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFormatos
            // 
            this.pnlFormatos.Controls.Add(this.listViewRepositorio);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoRepositorio);
            this.pnlFormatos.Controls.Add(this.lblBorrarFormatoC);
            this.pnlFormatos.Controls.Add(this.picBorrarFormatoRepositorio);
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
            this.listViewRepositorio.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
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
            // lblBorrarFormatoRepositorio
            // 
            this.lblBorrarFormatoRepositorio.AutoSize = true;
            this.lblBorrarFormatoRepositorio.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoRepositorio.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBorrarFormatoRepositorio.Location = new System.Drawing.Point(644, 341);
            this.lblBorrarFormatoRepositorio.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBorrarFormatoRepositorio.Name = "lblBorrarFormatoRepositorio";
            this.lblBorrarFormatoRepositorio.Size = new System.Drawing.Size(246, 23);
            this.lblBorrarFormatoRepositorio.TabIndex = 70;
            this.lblBorrarFormatoRepositorio.Text = "Borrar formato Repositorio";
            // 
            // lblBorrarFormatoC
            // 
            this.lblBorrarFormatoC.AutoSize = true;
            this.lblBorrarFormatoC.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBorrarFormatoC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblBorrarFormatoC.Location = new System.Drawing.Point(72, 341);
            this.lblBorrarFormatoC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBorrarFormatoC.Name = "lblBorrarFormatoC";
            this.lblBorrarFormatoC.Size = new System.Drawing.Size(160, 23);
            this.lblBorrarFormatoC.TabIndex = 69;
            this.lblBorrarFormatoC.Text = "Borrar formato C";
            // 
            // picBorrarFormatoRepositorio
            // 
            this.picBorrarFormatoRepositorio.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picBorrarFormatoRepositorio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrarFormatoRepositorio.Location = new System.Drawing.Point(585, 329);
            this.picBorrarFormatoRepositorio.Margin = new System.Windows.Forms.Padding(4);
            this.picBorrarFormatoRepositorio.Name = "picBorrarFormatoRepositorio";
            this.picBorrarFormatoRepositorio.Size = new System.Drawing.Size(51, 42);
            this.picBorrarFormatoRepositorio.TabIndex = 68;
            this.picBorrarFormatoRepositorio.TabStop = false;
            this.picBorrarFormatoRepositorio.Click += new System.EventHandler(this.picBorrarFormatoRepositorio_Click);
            // 
            // picPasarFormato
            // 
            this.picPasarFormato.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.avanzar1;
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
            this.picBorrarFormatoC.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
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
            this.listViewC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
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
            this.lblRutaC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblRutaC.Location = new System.Drawing.Point(27, 170);
            this.lblRutaC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRutaC.Name = "lblRutaC";
            this.lblRutaC.Size = new System.Drawing.Size(51, 19);
            this.lblRutaC.TabIndex = 2;
            this.lblRutaC.Text = "ruta c";
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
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
            this.picAccept.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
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
            this.picCancel.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(889, 11);
            this.picCancel.Margin = new System.Windows.Forms.Padding(4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // BarraDeProgreso
            // 
            this.BarraDeProgreso.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.BarraDeProgreso.Location = new System.Drawing.Point(16, 606);
            this.BarraDeProgreso.Margin = new System.Windows.Forms.Padding(4);
            this.BarraDeProgreso.Name = "BarraDeProgreso";
            this.BarraDeProgreso.Size = new System.Drawing.Size(1013, 28);
            this.BarraDeProgreso.TabIndex = 41;
            this.BarraDeProgreso.Visible = false;
            // 
            // pnl1oVariosFormatos
            // 
            this.pnl1oVariosFormatos.Controls.Add(this.picMuestra);
            this.pnl1oVariosFormatos.Controls.Add(this.lblDiferentsFormats);
            this.pnl1oVariosFormatos.Controls.Add(this.lblCurrentFormat);
            this.pnl1oVariosFormatos.Controls.Add(this.picCurrentFormat);
            this.pnl1oVariosFormatos.Controls.Add(this.picDiferentsFormats);
            this.pnl1oVariosFormatos.Location = new System.Drawing.Point(17, 4);
            this.pnl1oVariosFormatos.Margin = new System.Windows.Forms.Padding(4);
            this.pnl1oVariosFormatos.Name = "pnl1oVariosFormatos";
            this.pnl1oVariosFormatos.Size = new System.Drawing.Size(1012, 129);
            this.pnl1oVariosFormatos.TabIndex = 2;
            // 
            // picMuestra
            // 
            this.picMuestra.Location = new System.Drawing.Point(537, 4);
            this.picMuestra.Margin = new System.Windows.Forms.Padding(4);
            this.picMuestra.Name = "picMuestra";
            this.picMuestra.Size = new System.Drawing.Size(471, 122);
            this.picMuestra.TabIndex = 64;
            this.picMuestra.TabStop = false;
            // 
            // lblDiferentsFormats
            // 
            this.lblDiferentsFormats.AutoSize = true;
            this.lblDiferentsFormats.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiferentsFormats.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDiferentsFormats.Location = new System.Drawing.Point(133, 68);
            this.lblDiferentsFormats.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiferentsFormats.Name = "lblDiferentsFormats";
            this.lblDiferentsFormats.Size = new System.Drawing.Size(222, 23);
            this.lblDiferentsFormats.TabIndex = 63;
            this.lblDiferentsFormats.Text = "Export diferents formats";
            // 
            // lblCurrentFormat
            // 
            this.lblCurrentFormat.AutoSize = true;
            this.lblCurrentFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCurrentFormat.Location = new System.Drawing.Point(133, 16);
            this.lblCurrentFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentFormat.Name = "lblCurrentFormat";
            this.lblCurrentFormat.Size = new System.Drawing.Size(197, 23);
            this.lblCurrentFormat.TabIndex = 62;
            this.lblCurrentFormat.Text = "Export current format";
            // 
            // picCurrentFormat
            // 
            this.picCurrentFormat.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picCurrentFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCurrentFormat.Location = new System.Drawing.Point(45, 9);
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
            this.picDiferentsFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picDiferentsFormats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDiferentsFormats.Location = new System.Drawing.Point(45, 60);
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
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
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
            this.lblDestinationFolder.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblDestinationFolder.Location = new System.Drawing.Point(599, 172);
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
            this.txtCarpeta.Location = new System.Drawing.Point(752, 170);
            this.txtCarpeta.Margin = new System.Windows.Forms.Padding(4);
            this.txtCarpeta.Name = "txtCarpeta";
            this.txtCarpeta.Size = new System.Drawing.Size(211, 22);
            this.txtCarpeta.TabIndex = 76;
            this.txtCarpeta.Text = "Destination Folder";
            // 
            // txtImpresora
            // 
            this.txtImpresora.Enabled = false;
            this.txtImpresora.Location = new System.Drawing.Point(752, 132);
            this.txtImpresora.Margin = new System.Windows.Forms.Padding(4);
            this.txtImpresora.Name = "txtImpresora";
            this.txtImpresora.Size = new System.Drawing.Size(211, 22);
            this.txtImpresora.TabIndex = 79;
            this.txtImpresora.Text = "Impresora";
            // 
            // lblImpresora
            // 
            this.lblImpresora.AutoSize = true;
            this.lblImpresora.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpresora.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblImpresora.Location = new System.Drawing.Point(599, 134);
            this.lblImpresora.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImpresora.Name = "lblImpresora";
            this.lblImpresora.Size = new System.Drawing.Size(83, 19);
            this.lblImpresora.TabIndex = 78;
            this.lblImpresora.Text = "Impresora";
            // 
            // picSelectPrinter
            // 
            this.picSelectPrinter.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Select_Print32_32;
            this.picSelectPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSelectPrinter.Location = new System.Drawing.Point(969, 129);
            this.picSelectPrinter.Margin = new System.Windows.Forms.Padding(4);
            this.picSelectPrinter.Name = "picSelectPrinter";
            this.picSelectPrinter.Size = new System.Drawing.Size(56, 32);
            this.picSelectPrinter.TabIndex = 80;
            this.picSelectPrinter.TabStop = false;
            this.picSelectPrinter.Click += new System.EventHandler(this.picSelectPrinter_Click);
            // 
            // frmExportarFormatosARepositorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(1043, 705);
            this.Controls.Add(this.picSelectPrinter);
            this.Controls.Add(this.txtImpresora);
            this.Controls.Add(this.lblImpresora);
            this.Controls.Add(this.txtCarpeta);
            this.Controls.Add(this.lblDestinationFolder);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Controls.Add(this.pnl1oVariosFormatos);
            this.Controls.Add(this.pnlFormatos);
            this.Controls.Add(this.BarraDeProgreso);
            this.Controls.Add(this.lblRutaC);
            this.Controls.Add(this.lblMensajes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1061, 752);
            this.MinimumSize = new System.Drawing.Size(1061, 752);
            this.Name = "frmExportarFormatosARepositorio";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmExportarFormatosARepositorio_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExportarFormatosARepositorio_KeyDown);
            this.pnlFormatos.ResumeLayout(false);
            this.pnlFormatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoRepositorio)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.picSelectPrinter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Diseño

   
    }

}
