/*
 * Imports print formats from a remote repository into the local folders, and deletes formats on
 * either side, as a modal Windows Forms dialog. On construction it reads the repository address
 * from the desktop configuration, tests the link with a KEEPALIVE message, and then fills two
 * lists: repository names from a FORMAT_LIST_PRINT_HEAD request, which also sets the altura value
 * later sent with every download and delete, and local APLINK formats whose height equals the
 * machine's. Any failure there clears verVentana, and the form closes itself when first shown. The
 * transfer button fetches each selected name with GET_NEW_FORMAT, checks that the returned name
 * stays inside the format folders, saves the XML, has ctrl convert and load it, and writes its
 * embedded images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;
using BRIRITOR.Editor.Persistance;
using System.Xml;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
	/// <summary>
	/// Descripción breve de frmImportarFormatoDesdeRepositorio.
	/// </summary>
	public class frmImportarFormatoDesdeRepositorio : Form
	{

		#region Estaticos
		/// <summary>
		/// One logger for every instance; each method writes an INI and a FIN Debug entry built
		/// from the reflected type and method name.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger("DesignerLog");
		/// <summary>
		/// Main window: ArchivoAbierto reads its tab captions to see whether a format is open, and
		/// picSelectPrinter_Click runs its printer selection.
		/// </summary>
		private FormMain fMain;
		private ctrlPrincipal ctrl;
		/// <summary>
		/// Set to true as soon as a transfer starts, whatever its outcome.
		/// </summary>
		public bool pSalirYGuardar;
		public string pCurrentFormat;
		public bool pimportarCorrecto;
		public int resolucionHorizontalFormato;
		public bool guardarFormatosConfiguracion;
		/// <summary>
		/// Names chosen in listViewRepositorio for the current transfer; cleared and refilled on
		/// each click, and read by PedirFormatoARepositorio.
		/// </summary>
		public List<string> lista = new List<string>();
		public List<string> listaRepositorio = new List<string>();
		/// <summary>
		/// When false, the Shown handler closes the form.
		/// </summary>
		public bool verVentana = true;

		/// <summary>
		/// Only gates the local list: if this folder does not exist, no local formats are listed.
		/// </summary>
		private string pathFormato = @"C:\BRIRITOR\FORMATLCX";
		/// <summary>
		/// Folder the height and model are read from. It ends in a separator because
		/// getModeloDeMaquinaDeUnFormato joins it by plain concatenation, while
		/// getAlturaTotalFormato uses Path.Combine.
		/// </summary>
		private string pathConfiguracion = @"C:\BRIRITOR\CONFIGURATION\";
        public string mydocpath = string.Empty;
		
		/// <summary>
		/// Default used until getRepositorioGuardado replaces it with the first field of the
		/// REPOSITORY setting.
		/// </summary>
		private string ipRepositorio="192.168.100.145"; 
		/// <summary>
		/// Stays 0 unless the setting has a second field.
		/// </summary>
		private int puertoRepositorio;
		/// <summary>
		/// When set, shown in txtCarpeta in place of the address.
		/// </summary>
		private string nomRepositorio="";

		/// <summary>
		/// Created in the constructor and again in picSelectPrinter_Click, and closed in the
		/// finally block of both.
		/// </summary>
		private clsLongProcess p;
		/// <summary>
		/// Names from the last FORMAT_LIST_PRINT_HEAD reply; cleared at the start of each request,
		/// so a failed or unreadable reply leaves it empty or partly filled.
		/// </summary>
		private List<string> nameFormatsRepository = new List<string>();
		/// <summary>
		/// Height value sent in every repository request; assigned only by GetAlturaImpresora.
		/// </summary>
		private string altura = string.Empty;
		/// <summary>
		/// Placeholder texts set by ConfigurarIdiomas. The list loaders add them as items, so
		/// ConfigurarIdiomas has to run first, as it does in the constructor.
		/// </summary>
		private string noFormats = string.Empty;
		private string noFormatsRep = string.Empty;
		#endregion

		#region Constructor
		/// <summary>
		/// The order matters: the saved repository is read, the connection is tested, texts are
		/// translated, and only then are the lists loaded. A failure at any step does not stop
		/// construction; it clears verVentana and the Shown handler closes the form.
		/// </summary>
		public frmImportarFormatoDesdeRepositorio(ctrlPrincipal ctrl, FormMain fmMain)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Created before the try block, so the finally block can close it even when
			// InitializeComponent throws.
			p = new clsLongProcess(ctrl, "", "");
            
			try
			{
				InitializeComponent();

				KeyPreview = true;
				fMain = fmMain;
				this.ctrl = ctrl;

				// Must run before the connection test, which connects to ipRepositorio and
				// puertoRepositorio.
				getRepositorioGuardado();	
				
				// btnCheck_Click is called directly here, not through an event, to test the
				// connection before anything is loaded.
				if (btnCheck_Click(null, null))
				{
					this.BarraDeProgreso.Value = 0;
					ConfigurarIdiomas();					
					this.BringToFront();
					InicializarObjetos();
				}
				else {
					// This error dialog is modal and appears from inside the constructor, before
					// the form itself is visible.
					frmMensajeUnicoOk fm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), (int)frmMensajeUnicoOk.MessageFormType.Error, true, false, "", 0, "");
					fm.ShowDialog();
					// The form is closed once shown, through verVentana, rather than here.
					verVentana = false;
				}
			}
			catch (Exception ex)
			{
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				// Any exception during setup, including one thrown while loading the lists, is
				// only logged; the form then closes on Shown with no dialog.
				verVentana = false;
			}
			finally {
				// Runs on success and on failure alike; GC.Collect forces a collection once setup
				// ends.
				if (p != null)
				p.Close();
				GC.Collect();}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		#region Idioma
		/// <summary>
		/// Every visible text comes from ctrl.Traductor by key; both delete labels share the same
		/// key.
		/// </summary>
		private void ConfigurarIdiomas()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			Text = ctrl.Traductor("Frm_Import_Title_Form_Import_from_Repository");

			this.lblRutaC.Text = ctrl.Traductor("Frm_Export_Carpeta_Local");

			this.lblImpresora.Text = ctrl.Traductor("Frm_Import_Printer_Format");

			this.lblBorrarFormatoC.Text = ctrl.Traductor("Frm_Export_Delete_Format");
			this.lblBorrarFormatoRepositorio.Text = ctrl.Traductor("Frm_Export_Delete_Format");

			noFormats = ctrl.Traductor("Frm_Repository_No_Formats");
			noFormatsRep = ctrl.Traductor("Frm_Repository_No_Formats_in_Repository");			

			this.lblDestinationFolder.Text = ctrl.Traductor("Frm_Export_Repository_Format");
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		#endregion
		#region Inicialización
		/// <summary>
		/// Inicializar los componentes necesarios
		/// </summary>
		private void InicializarObjetos()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Shows the configured repository name, or the address when none is set.
			txtCarpeta.Text = !string.IsNullOrEmpty(nomRepositorio) ? nomRepositorio : ipRepositorio;
			txtCarpeta.Enabled = false;
			lblDestinationFolder.Visible = true;
			picPasarFormato.Visible = true;
			
			// A null machine or PMAQUINA throws here; the constructor's catch logs it and the form
			// closes on Shown.
			this.txtImpresora.Text = ctrl.machine.PMAQUINA.NAME;

			// Both delete buttons start hidden and are shown again only by the list loaders.
			VerBorradoRepositorio(false);
			VerBorradoC(false);
						
			// Set again here; only the failed repository load below clears it.
			verVentana = true;
           
			// The local list is filled only after the repository list loads; if that fails,
			// verVentana is cleared and the form closes on Shown.
			if (CargarArbolRepositorio())
			{
				// Shows all four delete controls; CargarArbolCSegunImpresora then shows or hides
				// the local pair according to its result.
				verBorrados(true);				
                CargarArbolCSegunImpresora();
			}
			else
			{				
				verVentana = false;
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		#region Formatos de C
		/// <summary>
		/// Lists local APLINK formats whose stored height equals the machine height and whose model
		/// is not excluded. Progress uses the lower half of the bar, from 0 up to below 50.
		/// </summary>
		private void CargarArbolCSegunImpresora()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.listViewC.Items.Clear();
			// Replaced by the per-item step inside the loop; the starting value is never used.
			double valorASumarEnLaBarraDeProgreso=50;
			this.BarraDeProgreso.Value = 0;
            string archivoAEnviar = string.Empty;
            double valorDeAltura = 0;
            string nombreArchivo = string.Empty;
            double alturaMaquina = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));

            List<string> nombresArchivosAEnviar = new List<string>();
            // Local formats are listed only for APLINK printers and only when pathFormato exists.
            if (ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink && Directory.Exists(this.pathFormato))
					{
                // The list comes from ctrl by printer type; each entry is a format file name.
                nombresArchivosAEnviar = ctrl.DevolverTodosLosFormatosPorTipo("APLINK");
                for (int i = 0; i < nombresArchivosAEnviar.Count; i++)
                        {
                    archivoAEnviar = nombresArchivosAEnviar[i].ToString();				
					// Height and model are read from the configuration copy: every "ubf" in the
					// name becomes "ubc". -1 means the height could not be read.
					valorDeAltura = getAlturaTotalFormato(archivoAEnviar.Replace("ubf", "ubc"));	
						// The format height must equal the machine height exactly, compared as
						// doubles; formats whose model contains MULTIHEAD or TJX, in any case, are
						// left out.
						if (valorDeAltura > -1 && valorDeAltura == alturaMaquina)
						{
						nombreArchivo = this.getModeloDeMaquinaDeUnFormato(archivoAEnviar.Replace("ubf", "ubc"));
						if (!(nombreArchivo.ToUpper().Contains("MULTIHEAD") || nombreArchivo.ToUpper().Contains("TJX")))
									{
							this.listViewC.Items.Add(nombresArchivosAEnviar[i].ToString());
							}
						}
					// Example with 4 names: the step is 12.5, which Convert.ToInt32 rounds to 12,
					// so the bar goes 12, 24, 36, 48 and stops there, since 60 is not below 50.
					valorASumarEnLaBarraDeProgreso = 50.0 / nombresArchivosAEnviar.Count;
					this.actualizarBarraProgreso(valorASumarEnLaBarraDeProgreso, 50);					
                    }					
                }
                // For a printer that is not APLINK the loop never runs, so this always takes the
                // placeholder branch.
                if (this.listViewC.Items.Count > 0)
                {
                    VerBorradoC(true);
					// The transfer button is shown only when the local list has matches.
					this.picPasarFormato.Visible = true;
				}
				else
				{
					// With no match a placeholder text item is added and the transfer and delete
					// buttons are hidden.
					this.listViewC.Items.Add(this.noFormats);		
					this.picPasarFormato.Visible = false;
					VerBorradoC(false);
				}
			
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		private void actualizarBarraProgreso(double valorASumarEnLaBarraDeProgreso, int max)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Convert.ToInt32 rounds to even, so an increment of 0.5 passes this check as 0 and is
			// then raised to 1. A step is applied only if the bar stays below max: at 49 with max
			// 50, +1 gives 50 and is skipped. The bar never reaches max through this method;
			// callers set it explicitly.
			if (valorASumarEnLaBarraDeProgreso > 0 && this.BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso) < max)
			{
				if (valorASumarEnLaBarraDeProgreso < 1)
				{
					valorASumarEnLaBarraDeProgreso = 1;
				}
				// The raised value is checked again. Example at 49 with max 50 and an increment of
				// 0.3: the first test sees 49 + 0 < 50 and passes, the increment becomes 1, and 50
				// is not below 50, so the bar stays at 49.
				if (this.BarraDeProgreso.Value + valorASumarEnLaBarraDeProgreso < max)
				this.BarraDeProgreso.Value = this.BarraDeProgreso.Value + Convert.ToInt32(valorASumarEnLaBarraDeProgreso);
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		#endregion
		#region Formatos del Repositorio
		/// <summary>
		/// Carga en el árbol los formatos del repositorio
		/// </summary>		
		private bool CargarArbolRepositorio()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			double valorASumarEnLaBarraDeProgreso = 100;
			
            // Cleared before the request, so old names are gone even when the request fails.
            listViewRepositorio.Items.Clear();

            if (SolicitarNombresFormatosAlRepositorio())
			{
				listViewRepositorio.Items.Clear();
				foreach (string nombreArchivo in nameFormatsRepository)
				{											
					listViewRepositorio.Items.Add(nombreArchivo);
					// Example with 3 names from 0: 100 / 3 is 33.3, converted to 33, so the bar
					// reads 33, 66, 99.
					actualizarBarraProgreso(valorASumarEnLaBarraDeProgreso / nameFormatsRepository.Count, 100);
				}
				// An empty repository list gets a placeholder item and hides the delete button;
				// otherwise the first item is preselected.
				if (listViewRepositorio.Items.Count == 0)
				{
					listViewRepositorio.Items.Add(noFormatsRep);
					VerBorradoRepositorio(false);
				}
				else {listViewRepositorio.Items[0].Selected = true;VerBorradoRepositorio(true);}					
			}
			else
			{
				// false only when the request itself failed; an unreadable reply still returns
				// true.
				return false;
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			return true;
		}
		#endregion

		#region Alturas impresoras
		/// <summary>
		/// The value comes from text found in the printer name, not from the machine's height.
		/// </summary>
		private void GetAlturaImpresora()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Stays "72" when there is no machine or no name matches. The checks run in order, so
			// a name containing both "17" and "72" yields "17", and a name containing "140" sends
			// "144".
			this.altura = "72";
			if (this.ctrl.machine != null && this.ctrl.machine.PMAQUINA != null)
			{
				if (this.ctrl.machine.PMAQUINA.NAME.Contains("17"))
				{
					this.altura = "17";
				}
				else if (this.ctrl.machine.PMAQUINA.NAME.Contains("72"))
				{
					this.altura = "72";
				}
				else if (this.ctrl.machine.PMAQUINA.NAME.Contains("140"))
				{
					this.altura = "144";
				}
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		#region Conexiones con el Repositorio	

		/// <summary>
		/// Returns the machine model recorded in a format's configuration file. The reader is
		/// chosen from the version ctrl detects in the file name. Nothing is caught here; in this
		/// form an exception reaches the catch of the constructor or of picSelectPrinter_Click
		/// through CargarArbolCSegunImpresora.
		/// </summary>
		public string getModeloDeMaquinaDeUnFormato(string file)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
			string path;   
			
				path = this.pathConfiguracion + file;
			
			ILecturaEscrituraAplinkUBF controlLecturaEscritura;
			// The reader needs ctrl assigned before any read.
			controlLecturaEscritura = FachadaAplink.getControlLecturaEscritura(this.ctrl.ComprobarVersionDeUnFormato(file, null));			
			controlLecturaEscritura.ctrl = this.ctrl;
			return controlLecturaEscritura.ComprobarModeloMaquina(path);
		}

		/// <summary>
		/// Buscar todos los que tenemos en nuestro repositorio para decirselos a la interfaz y pueda rellenar su Tree
		/// </summary>
		private bool SolicitarNombresFormatosAlRepositorio()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// altura is only assigned here. GET_NEW_FORMAT and DELETE_FORMAT send whatever it last
			// held, so this request has to run before any download or delete.
			this.GetAlturaImpresora();
			try
			{
				nameFormatsRepository.Clear();
				// {0} is replaced with altura by string.Format below.
				string message = "<PROTOCOL>"
							+ "<FORMAT_LIST_PRINT_HEAD Value=\"{0}\"></FORMAT_LIST_PRINT_HEAD>"
							+ "</PROTOCOL>";

				string datosRecibidos = string.Empty;
				using (Socket repository = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
				{
					// IPAddress.Parse accepts only a literal address; a host name throws and ends
					// in the error dialog and false.
					repository.Connect(new IPEndPoint(IPAddress.Parse(ipRepositorio), this.puertoRepositorio));

					// The request is sent as UTF-8, and the reply is decoded as UTF-8 by
					// RecibirXmlCompleto.
					byte[] buffer = System.Text.Encoding.UTF8.GetBytes(string.Format(message, this.altura));
					repository.Send(buffer, buffer.Length, SocketFlags.None);

					// A reply that is still not well-formed fails in LoadXml; the inner catch only
					// logs it, so the method still returns true with an empty list. Only connect,
					// send or receive failures show the error dialog and return false.
					datosRecibidos = RecibirXmlCompleto(repository);
				}

                try
                {					
                    XmlDocument resXml = new XmlDocument();
                    // With no resolver, parsing the reply fetches no external DTD or entity.
                    resXml.XmlResolver = null;
                    resXml.LoadXml(datosRecibidos);
					// The answer must be a direct child of the document's first node, matched by
					// name without regard to case. A non-element child there makes the cast throw,
					// which the inner catch logs.
					XmlNode PrintHeardAnswer = resXml.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "FORMAT_LIST_PRINT_HEAD_ANSWER").FirstOrDefault();
					if (PrintHeardAnswer != null)
					{
						// Each child is cast to XmlElement; a text or comment child throws, and
						// the inner catch keeps only the names added before it.
						foreach (XmlElement item in PrintHeardAnswer.ChildNodes)
						{
							// GetAttribute returns an empty string when NAME is missing, so such
							// an entry is listed with an empty name.
							nameFormatsRepository.Add(item.GetAttribute("NAME"));
						}
					}
				}
				catch (Exception ee)
				{
					log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ee.ToString());
				}

			}
			catch (Exception e)
			{
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
				// On any connect, send or receive failure the user sees this dialog before false
				// is returned.
				frmMensajeUnicoOk fm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), (int)frmMensajeUnicoOk.MessageFormType.Error, true, false, "", 0, "");
				fm.ShowDialog();
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError al solicitar nombres de formatos al Repositorio" + e.ToString());
				return false;
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			return true;
		}

		/// <summary>
		/// Receives in chunks of 10240 bytes until the reply is well-formed XML or the connection
		/// closes, and returns what was received. The repository screens read their lists with it.
		/// </summary>
		internal static string RecibirXmlCompleto(Socket socket)
		{
			byte[] receiveBuffer = new byte[10240];
			// Holds every byte received so far, so each check decodes the whole reply from its
			// start.
			MemoryStream recibidos = new MemoryStream();
			string datos = string.Empty;
			int rec;
			// Receive waits for data; 0 means the peer closed the connection. If it closes before
			// the XML is complete, the partial text is returned and fails in the caller's LoadXml.
			while ((rec = socket.Receive(receiveBuffer)) > 0)
			{
				recibidos.Write(receiveBuffer, 0, rec);
				// Decoding the accumulated bytes each time, not only the new chunk, lets a UTF-8
				// character split across two chunks decode correctly once its remaining bytes
				// arrive.
				datos = Encoding.UTF8.GetString(recibidos.ToArray());
				if (EsXmlCompleto(datos))
				{
					break;
				}
			}
			return datos;
		}

		/// <summary>
		/// True when the text loads as an XML document. An empty or cut-short text raises
		/// XmlException and gives false; other exceptions are not caught here.
		/// </summary>
		private static bool EsXmlCompleto(string datos)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(datos);
				return true;
			}
			catch (XmlException)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads a format's total height from its configuration file, with -1 as a sentinel.
		/// Callers in this form already pass the ubc name, so the second ubf-to-ubc replacement
		/// changes nothing.
		/// </summary>
		public double getAlturaTotalFormato(string file)
		{
			try
			{
				if (!string.IsNullOrEmpty(file))
				{
					string ubf_path = Path.Combine(this.pathConfiguracion, file.Replace("ubf", "ubc"));					
					ILecturaEscrituraAplinkUBF controlLecturaEscritura;
					// The version is taken from the name as passed, the height from the ubc file.
					controlLecturaEscritura = FachadaAplink.getControlLecturaEscritura(this.ctrl.ComprobarVersionDeUnFormato(file, null));					
					controlLecturaEscritura.ctrl = this.ctrl;
					return controlLecturaEscritura.ComprobarAlturaTotal(ubf_path);					
				}
				else
				{
					// Returns -1 for an empty name, and the catch returns -1 whenever reading the
					// height throws.
					return -1;
				}
			}
			catch{return -1;}
		}
		#endregion

		#region Acciones
		/// <summary>
		/// Imports the selected repository formats and then closes the dialog, whether the import
		/// succeeded or failed.
		/// </summary>
		private void picPasarFormato_Click(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				// Set before the transfer and never reset, including on failure.
				this.pSalirYGuardar = true;
				// Selected names are copied before the transfer starts; PedirFormatoARepositorio
				// works from lista, not from the ListView.
				lista.Clear();
				if (listViewRepositorio.SelectedItems.Count > 0)
				{
					for (int i = 0; i < listViewRepositorio.SelectedItems.Count; i++)
					{
						lista.Add(listViewRepositorio.SelectedItems[i].Text);
					}
				}
				BarraDeProgreso.Visible = true;
				// The form stays disabled while formats are fetched and saved, and is enabled again
				// before each Close: under Mono, Close() on a disabled modal form does not end its ShowDialog.
				this.Enabled = false;
				lblMensajes.Visible = true;
				if (PedirFormatoARepositorio())
				{
					lblMensajes.Text = "Copy completed";
					frmMensajeUnicoOk fm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Import_Correct"), (int)frmMensajeUnicoOk.MessageFormType.InformationOK, true, false, "", 0, "");
					fm.ShowDialog();
				}
				else
				{
					lblMensajes.Text = "Copy not completed";
					frmMensajeUnicoOk fm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Import_Error"), (int)frmMensajeUnicoOk.MessageFormType.InformationOK, true, false, "", 0, "");
					fm.ShowDialog();
				}
				lblMensajes.Refresh();
				this.Enabled = true;
				// The dialog closes after both outcomes; a new import needs a new instance.
				Close();
			}
			catch (Exception ex)
			{
				// Exceptions from GuardarFormatoEnC, such as an invalid name or a failed image,
				// land here and are reported as a failed import.
				lblMensajes.Text = "Copy not completed";
				frmMensajeUnicoOk fm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Import_Error"), (int)frmMensajeUnicoOk.MessageFormType.InformationOK, true, false, "", 0, "");
				fm.ShowDialog();
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError en la importación desde el Repositorio" + ex.ToString());
				this.Enabled = true;
				Close();
			}
			finally { lblMensajes.Text = string.Empty; }
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Sends one GET_NEW_FORMAT request per selected name, in selection order, and saves each
		/// reply before the next request.
		/// </summary>
		private Boolean PedirFormatoARepositorio()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			string datos = string.Empty;
			this.lblMensajes.Text = "Connecting... ";			
			this.lblMensajes.Refresh();
			double valorPorFormato = 100;
			this.BarraDeProgreso.Value = 0;
			foreach (string nameFile in lista)
			{
				this.lblMensajes.Text = "Receiving file " + nameFile;
				datos = LeerFormatoDesdeRepositorioTCP(nameFile);	
				// Stops at the first format that comes back empty; formats saved in earlier passes
				// stay on disk. With nothing selected the loop does not run and the method returns
				// true.
				if (string.IsNullOrEmpty(datos))
				{
					return false;
				}
				else
				{
					GuardarFormatoEnC(datos);
				}
				// Example with 4 names: 25 per format, so the bar reads 25, 50, 75. The last step
				// would reach 100 and is skipped, and the bar is set to 100 below.
				this.actualizarBarraProgreso(valorPorFormato / lista.Count, 100);
			}

			this.BarraDeProgreso.Value = 100;
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			return true;
		}
		/// <summary>
		/// Sends one GET_NEW_FORMAT request through RepositoryClientSocket and returns the inner
		/// XML of GET_NEW_FORMAT_ANSWER. Returns an empty string when there is no reply, the reply
		/// is cut short, the answer element is missing, or any step throws.
		/// </summary>
		private String LeerFormatoDesdeRepositorioTCP(string nameFile)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
			string datos = string.Empty; 
			try
			{
				// The name is escaped so quotes, ampersands or angle brackets in it cannot break
				// the attribute. altura is sent as is; it only holds the values set in
				// GetAlturaImpresora.
				string message = "<PROTOCOL><GET_NEW_FORMAT Name=\""+ System.Security.SecurityElement.Escape(nameFile) + "\" Height =\""+ this.altura + "\"> </GET_NEW_FORMAT></PROTOCOL>";
				RepositoryClientSocket rep = new RepositoryClientSocket();
        			string send = rep.SendToHost(ipRepositorio, puertoRepositorio, message);

				if (!string.IsNullOrEmpty(send))
				{
					try
					{
						// A reply without the closing FORMAT tag is taken as cut short; the empty
						// result makes PedirFormatoARepositorio stop the whole import.
						if (!send.Contains("</FORMAT>"))
						{
							log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nEl formato es demasiado grande. Ampliar el tamaño del buffer");
							return string.Empty;
						}
						else
						{
							XmlDocument resXml = new XmlDocument();
							resXml.XmlResolver = null;
							resXml.LoadXml(send);
							// As in the list request, the answer must be a direct child of the
							// first node, matched by name regardless of case.
							XmlNode getNewFormatAnswer = resXml.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "GET_NEW_FORMAT_ANSWER").FirstOrDefault();
							// If the answer holds more than one child, InnerXml contains several
							// root elements, and LoadXml in GuardarFormatoEnC throws.
							if (getNewFormatAnswer != null)
							{
								 // InnerXml of the answer is the markup of the FORMAT element
								 // itself, which GuardarFormatoEnC parses as its own document.
								 datos = getNewFormatAnswer.InnerXml;
							}
			}
					}
					catch (Exception e)
					{

						log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
					}
				}

				log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
				return datos;
			}
			catch (Exception e)
			{
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError en la exportación a Repositorio" + e.ToString());
				return datos;
			}
		}

		/// <summary>
		/// Saves one received format. It parses the XML, validates its Name, checks whether a file
		/// with that name exists or is open in a tab, asks before replacing, and then saves,
		/// converts, loads and writes the images.
		/// </summary>
		private void GuardarFormatoEnC(string datos)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
			XmlDocument xmlFormato = new XmlDocument();
			xmlFormato.XmlResolver = null;
			xmlFormato.LoadXml(datos);
			// If the root is not FORMAT or has no Name attribute, SelectSingleNode returns null
			// and .Value throws; picPasarFormato_Click reports the import as failed.
			string name = xmlFormato.SelectSingleNode("/FORMAT/@Name").Value;					
			// The whole document as text; it is used both for conversion and for the image scan.
			string content = xmlFormato.InnerXml;
			// The name must be a bare file name and, once resolved, stay inside both FORMAT and
			// FORMATLCX. Path.GetFileName("..\x.ubf") is "x.ubf", which differs from the name, so
			// any directory part is refused. The InvalidDataException reaches
			// picPasarFormato_Click, which reports the import as failed and closes the dialog.
			if (string.IsNullOrEmpty(name) || Path.GetFileName(name) != name
				|| !RutaDentroDe("C:/BRIRITOR/FORMAT", "C:/BRIRITOR/FORMAT/" + name)
				|| !RutaDentroDe("C:/BRIRITOR/FORMATLCX", "C:/BRIRITOR/FORMATLCX/" + name))
			{
				throw new InvalidDataException("Nombre de formato no válido: " + name);
			}
			string rutaformato = "C:/BRIRITOR/FORMAT/" + name;
			// Existence is checked in FORMAT, while the received XML is written to FORMATLCX.
			bool archivoYaExiste = File.Exists(rutaformato);
			// Checked even for a new file; it only matters when the file already exists.
			bool archivoAbierto = this.ArchivoAbierto(rutaformato);			
			// Stays null unless the replace question is asked, so a null here means no consent.
			frmMensajePreguntaSioNo msj = null;
			if (archivoYaExiste)
			{
				if (archivoAbierto)
				{
					string content2 = string.Format(ctrl.Traductor("Frm_Import_FileOpen"), name);
					frmMensajeUnicoOk fu = new frmMensajeUnicoOk(string.Empty, content2, (int)frmMensajeUnicoOk.MessageFormType.Warning, true, false, "", 0, "");
					fu.ShowDialog();
				}
				else
				{
					// Formato con el mismo nombre y deseo reemplazar																					
					msj = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Rename_Format") + "\r" + name,false);
					msj.ShowDialog();
				}
			}

			// Writes only when the file is new, or when it exists, is not open in a tab and the
			// user answered Yes. An open format gets a warning and is left untouched.
			if (!archivoYaExiste || (!archivoAbierto && archivoYaExiste && msj != null && msj.RespuestaAfirmativa))
			{
				// Order: the raw XML is saved first, then converted and loaded, then the images
				// are written. If an image fails, the format is already saved and loaded.
				xmlFormato.Save("C:/BRIRITOR/FORMATLCX/"+name);
				CopiarCarpetaLcxAFormatsyConfiguration(name, content);
				CopiarImagenes(content, xmlFormato);
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		
		internal static bool RutaDentroDe(string carpetaBase, string ruta)
		{
			// A separator is appended to the base so a sibling folder sharing its prefix does not
			// count: "C:\BRIRITOR\FORMATX\a" does not start with "C:\BRIRITOR\FORMAT\". Both paths
			// are written with "/" first, a separator on every system (under Mono "\" is not), and
			// GetFullPath resolves ".." and the separators before the case-insensitive comparison.
			string baseCompleta = Path.GetFullPath(carpetaBase.Replace('\\', '/')).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string rutaCompleta = Path.GetFullPath(ruta.Replace('\\', '/'));
			// A path equal to the base itself returns false, since the base has a separator
			// appended: "C:/BRIRITOR/FORMAT" is not inside "C:/BRIRITOR/FORMAT/".
			return rutaCompleta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// True when any tab caption of the main window holds the format. The loop checks every tab
		/// without stopping at the first match.
		/// </summary>
		private Boolean ArchivoAbierto(string rutaformato)
		{
			bool enUso = false;

			for (int i = 0; i < this.fMain.tabsCanvas.TabPages.Count; i++)
			{
				// A tab counts as holding the format when its caption contains the file name with
				// ".ubf" replaced by spaces. This is a plain, case-sensitive substring test.
				if (this.fMain.tabsCanvas.TabPages[i].Text.Contains(Path.GetFileName(rutaformato).Replace(".ubf", "        ")))
				{
					enUso = true;
				}
			}
			return enUso;
		}
		/// <summary>
		/// The second parameter is the format's XML text, not a path. The converter is chosen by
		/// the version ctrl reports for the name, and ctrl.CargarUbf loads the result for an APLINK
		/// machine.
		/// </summary>
		private void CopiarCarpetaLcxAFormatsyConfiguration(string name, string file)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			double totalHeight = 0;
			double realFormatHeight = 0;
			 
            string archivoConvertidoAV2 = string.Empty;
            // -1 is passed to ctrl.getVersionFormato along with the name.
            int VersionFormatoALeer = this.ctrl.getVersionFormato(name,-1);
			archivoConvertidoAV2 = FachadaAplink.getControlConvertirUbYEnviarMRXCE(this.ctrl, this.ctrl.machine, VersionFormatoALeer).ConvertirMRXV2_a_FicheroUBF(file, name);
            // An empty result from the conversion means the received content is loaded as it came;
            // otherwise the converted result is loaded. Both go through CargarUbf as APLINK.
            if (archivoConvertidoAV2 != string.Empty)
            {
                this.ctrl.CargarUbf(archivoConvertidoAV2, out totalHeight, out realFormatHeight, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink);

            }
			else
			{
				this.ctrl.CargarUbf(file, out totalHeight, out realFormatHeight, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink);
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);			
		}

		/// <summary>
		/// Guarda en su destino las imágenes incluidas en el formato
		/// </summary>
		private void CopiarImagenes(string content, XmlDocument xmlFormato)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
			// A plain text check skips the XPath search for formats with no embedded image.
			if (content.Contains("<DATOS_GRAFICO>"))
			{
				//recorro todos los campos para comprobar los datos_gráficos
				XmlNodeList Nodes = xmlFormato.SelectNodes("//NUMERO_CAMPO[DATOS_GRAFICO]");
				foreach (XmlNode Node in Nodes)
				{
					XmlNodeList nodesNombreGrafico = Node.SelectNodes("NOMBRE_GRAFICO");
					// Only the first NOMBRE_GRAFICO is used. A field without one makes the indexer
					// return null, .InnerXml throws, and the import is reported as failed.
					string NombreGraficoCompleto = nodesNombreGrafico != null ? nodesNombreGrafico[0].InnerXml : string.Empty;


					// A name ending in a separator has no file part and is skipped.
					if (!String.IsNullOrEmpty(NombreGraficoCompleto) && !String.IsNullOrEmpty(Path.GetFileName(NombreGraficoCompleto)))
					{

						XmlNodeList nodesDatosGrafico = Node.SelectNodes("DATOS_GRAFICO");
						// Only the first DATOS_GRAFICO of the field is used.
						string DatosGrafico = nodesDatosGrafico != null ? nodesDatosGrafico[0].InnerXml : string.Empty;

						// Each image is written as soon as its field is reached; two fields naming
						// the same file leave the later image on disk.
						GuardarImagenEnC(NombreGraficoCompleto, DatosGrafico);
					}
				}
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
		}

		/// <summary>
		/// Guarda la imagen de la cadena pasada en la carpeta del formato en curso
		/// </summary>
		private void GuardarImagenEnC(string nombre, string bytes)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				// "[DATA]" markers are stripped before Base64 decoding; anything else that is not
				// Base64 makes FromBase64String throw.
				bytes = bytes.Replace("[DATA]", "");
				byte[] BytesFile = Convert.FromBase64String(bytes);
				MemoryStream ms = new MemoryStream(BytesFile, 0, BytesFile.Length);
				ms.Write(BytesFile, 0, BytesFile.Length);
				// Both flags are true, so embedded color management is used and the data is
				// validated as an image; bytes that are not an image throw here.
				System.Drawing.Image returnImage = System.Drawing.Image.FromStream(ms, true, true);
				// The name comes from the format; forward slashes become backslashes before the
				// folder check and the save.
				nombre = nombre.Replace("/", @"\");
				// Relative names resolve against the current directory before this check.
				if (!RutaDentroDe(@"C:\BRIRITOR\", nombre))
				{
					throw new InvalidDataException("Ruta de imagen no válida: " + nombre);
				}
				//Detectar si existe el fichero y borrarlo
				if (File.Exists(nombre))
					File.Delete(nombre);

				returnImage.Save(nombre);
			}
			catch
			{
				string msj = string.Format(ctrl.Traductor("Frm_Import_ErrorImage"), nombre);
				frmMensajeUnicoOk fm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), msj, (int)frmMensajeUnicoOk.MessageFormType.Error, true, false, "", 0, "");
				fm.ShowDialog();
				throw;
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		/// <summary>
		/// Loads the repository address, port and display name from the desktop configuration
		/// before any connection is made.
		/// </summary>
		public void getRepositorioGuardado()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
			string repositories = string.Empty;
			try
			{
				// Read by the tag REPOSITORY for the current application; an empty value keeps
				// every default.
				repositories = ctrl.CargarUnaEtiquetaDeArchivoConfiguracionDescktop("REPOSITORY", ctrl.AppName);
				if (!string.IsNullOrEmpty(repositories))
				{
					// The setting is "ip;port;name". Parts left out keep their values: the port
					// stays 0 and the name stays empty. A port that is not a number throws after
					// the address has already been replaced; the error is only logged.
					string[] separador = repositories.Split(new char[] { ';' });
					if (separador.Length>0)
					{
						ipRepositorio = separador[0];
					}
					if (separador.Length > 1)
					{
						puertoRepositorio = Convert.ToInt32(separador[1]);
					}						
					if (separador.Length > 2)
					{
						nomRepositorio = separador[2];
					}						
				}
			}
			catch (Exception e)
			{
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                string msj = string.Format("{0}.{1}", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + msj + e.ToString());
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
		}

		/// <summary>
		/// Comprueba si hay conexión
		/// </summary>
		private bool btnCheck_Click(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 	    			
			bool conectado;
			try
			{
				string mensaje = "<PROTOCOL>"
							   + "<KEEPALIVE/>"
							   + "</PROTOCOL>";
		

				using (Socket repository = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
				{
				// With no port configured the connection goes to port 0 and fails. Any exception
				// returns false without a dialog; the constructor shows the error.
				repository.Connect(new IPEndPoint(IPAddress.Parse(ipRepositorio), Convert.ToInt32(puertoRepositorio)));				
				// string.Format is given no arguments, and the message has no braces, so the text
				// is sent unchanged.
				byte[] buffer = Encoding.UTF8.GetBytes(string.Format(mensaje));
				repository.Send(buffer, buffer.Length, SocketFlags.None);
				// A single Receive of up to 10240 bytes is enough, since only the byte count
				// matters.
				byte[] receiveBuffer = new byte[10240];
				// Any non-empty reply to KEEPALIVE counts as connected; its content is not read.
				if (repository.Receive(receiveBuffer) > 0)
				{
					conectado = true;
				}
				else
				{
					conectado = false;
				}
				}
			}
			catch (Exception ex)
			{
                string msj = string.Format("{0}.{1}", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + msj + ex.ToString());
				return false;
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			return conectado;
		}
		#endregion

		#region Borrar Formatos
		/// <summary>
		/// Shows or hides both delete pairs, local and repository, together.
		/// </summary>
		private void verBorrados(bool ver)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			picBorrarFormatoC.Visible = ver;				
			picBorrarFormatoRepositorio.Visible = ver;
			lblBorrarFormatoC.Visible = ver;
            lblBorrarFormatoRepositorio.Visible = ver;
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		/// <summary>
		/// Repository pair only.
		/// </summary>
		private void VerBorradoRepositorio(bool ver)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.picBorrarFormatoRepositorio.Visible = ver;
			this.lblBorrarFormatoRepositorio.Visible = ver;
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		/// <summary>
		/// Local pair only.
		/// </summary>
		private void VerBorradoC(bool ver)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.picBorrarFormatoC.Visible = ver;
			this.lblBorrarFormatoC.Visible = ver;
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		private void picCancel_Click(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			Close();
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Asks for confirmation before deleting from the repository. One selected item is named in
		/// the question with "?" appended; several get the translated all-selected text. Nothing
		/// happens without a selection or a Yes.
		/// </summary>
		private void picBorrarFormatoRepositorio_Click(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			if (listViewRepositorio.SelectedItems.Count > 0)
			{
				string texto = string.Empty;
				if (listViewRepositorio.SelectedItems.Count == 1)
				{
					texto = listViewRepositorio.SelectedItems[0].Text + "?";
				}
				else if (listViewRepositorio.SelectedItems.Count > 1)
				{
					texto= ctrl.Traductor("Frm_Export_All_Selecteds");
				}
				frmMensajePreguntaSioNo f = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format") +" "+ texto,false);
				f.ShowDialog();
				if (f.RespuestaAfirmativa)
				{
					BorrarFormatosEnRepositorio();
				}
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Sends one delete request per selected repository item and shows one result dialog per
		/// item. An item is removed from the list only when the repository confirms. Any exception
		/// ends the loop with a single error dialog.
		/// </summary>
		private void BorrarFormatosEnRepositorio()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				foreach (ListViewItem item in this.listViewRepositorio.SelectedItems)
				{
					string nameFile = item.Text;
					BarraDeProgreso.Visible = true;
					lblMensajes.Visible = true;
					lblMensajes.Text = nameFile;
					if (!BorrarFormatoRepositorioTCP(nameFile))
					{
						frmMensajeUnicoOk fm = new frmMensajeUnicoOk(string.Empty, ctrl.Traductor("Frm_Export_Delete_InCorrect"), (int)frmMensajeUnicoOk.MessageFormType.InformationOK, true, false, "", 0, "");
						fm.ShowDialog();                        
					}
					else
					{
						frmMensajeUnicoOk fm = new frmMensajeUnicoOk(string.Empty, ctrl.Traductor("Frm_Export_Correct_Delete_Correct"), (int)frmMensajeUnicoOk.MessageFormType.InformationOK, true, false, "", 0, "");
						fm.ShowDialog();
                        listViewRepositorio.Items.Remove(item);
						
					}
					this.BarraDeProgreso.Value = 0;
					BarraDeProgreso.Visible = false;
					lblMensajes.Visible = false;
				}
			}
			catch
			{
				frmMensajeUnicoOk fm = new frmMensajeUnicoOk(string.Empty, ctrl.Traductor("Frm_Export_Error_DeleteFormat"), (int)frmMensajeUnicoOk.MessageFormType.Error, true, false, "", 0, "");
				fm.ShowDialog();
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Sends DELETE_FORMAT through ctrl.enviarStringPorTCPconRespuesta; the height is whatever
		/// the last list request left in altura.
		/// </summary>
		private bool BorrarFormatoRepositorioTCP(string nameFile)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
			bool blnBorrado = false;
			try
			{
				string message = "<PROTOCOL>"
							   + "<DELETE_FORMAT Name=\""+ System.Security.SecurityElement.Escape(nameFile) + "\" Height=\""+ this.altura + "\">  </DELETE_FORMAT>"
							   + "</PROTOCOL>";
				// The reply is a string; an empty one counts as a failure.
				string send = ctrl.enviarStringPorTCPconRespuesta(ipRepositorio, message, puertoRepositorio, Encoding.UTF8);

				if (!string.IsNullOrEmpty(send))
				{
					try
					{
						XmlDocument resXml = new XmlDocument();
						resXml.XmlResolver = null;
						resXml.LoadXml(send);
						// As in the other replies, the answer must be a direct child of the first
						// node.
						XmlNode PrintHeardAnswer = resXml.FirstChild.Cast<XmlElement>().Where(el => el.Name.ToUpper() == "DELETE_FORMAT_ANSWER").FirstOrDefault();
						if (PrintHeardAnswer != null)
						{
							// Deletion counts as done only when DELETE_FORMAT_ANSWER has a Value
							// attribute containing "OK". A missing Value attribute throws and is
							// caught as a failure.
							if (PrintHeardAnswer.Attributes["Value"].Value.Contains("OK"))
							{
								blnBorrado = true;
							}
							else
							{
								blnBorrado = false;
							}
						}
						else
						{
							blnBorrado = false;
						}

					}
					catch (Exception e)
					{
						log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
						blnBorrado = false;
					}
				}
				else
				{
					blnBorrado = false;
				}
				log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
				return blnBorrado;
			}
			catch (Exception e)
			{
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\nError al borrar formato del Repositorio: " + nameFile + " \n" + e.ToString());
				return blnBorrado;
			}
		}
		/// <summary>
		/// Same confirmation flow as the repository delete, for the local list.
		/// </summary>
		private void picBorrarFormatoC_Click(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			if (listViewC.SelectedItems.Count > 0)
			{
				string texto = string.Empty;
				if (listViewC.SelectedItems.Count == 1)
				{
					texto = listViewC.SelectedItems[0].Text + "?";
				}
				else if (listViewC.SelectedItems.Count > 1)
				{
					texto = ctrl.Traductor("Frm_Export_All_Selecteds");
				}

				frmMensajePreguntaSioNo f = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Delete_Format") + " " + texto ,false);
				f.ShowDialog();

				if (f.RespuestaAfirmativa)
				{
					BorrarFormatosEnC();
				}
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Deletes each selected local format through ctrl, under C:\BRIRITOR, and removes it from
		/// the list.
		/// </summary>
		private void BorrarFormatosEnC()
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 

			try
			{
				if (listViewC.SelectedItems.Count > 0)
				{
					foreach (ListViewItem item in listViewC.SelectedItems)
					{
						string nameFile = item.Text;
						BarraDeProgreso.Visible = true;
						lblMensajes.Visible = true;
						lblMensajes.Text = nameFile;
						// The bar and label are passed by ref so ctrl can update them during the
						// delete; they are reset and hidden after each item.
						ctrl.BorrarUnFormatoCoUSB(@"C:\BRIRITOR\", nameFile, ref this.BarraDeProgreso, ref this.lblMensajes);
						this.BarraDeProgreso.Value = 0;
						BarraDeProgreso.Visible = false;
						lblMensajes.Visible = false;
						// Reached only when ctrl returned normally; an exception jumps to the
						// catch and leaves the item and the ones after it in the list.
						listViewC.Items.Remove(item);
					}
				}
			}
			catch (Exception e)
			{
				frmMensajeUnicoOk fu = new frmMensajeUnicoOk(string.Empty, ctrl.Traductor("Frm_Export_Error_DeleteFormat"), (int)frmMensajeUnicoOk.MessageFormType.Error, true, false, "", 0, "");
				fu.ShowDialog();
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		#region Select Printer
		/// <summary>
		/// Lets the user pick another printer in the main window and then reloads both lists for
		/// it.
		/// </summary>
		private void picSelectPrinter_Click(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				if (p != null)
				p.Close();			
				fMain.Handle_SelectPrinter(true);
				// p is not set to null by Close, so it is created again here.
				if (p != null)
				p = new clsLongProcess(ctrl, "", "");
				// Cleared before reloading so names from the previous printer never remain.
				listViewRepositorio.Items.Clear();
				this.txtImpresora.Text = ctrl.machine.PMAQUINA.NAME;
				this.lblMensajes.Visible = true;
                this.BarraDeProgreso.Visible = true;
				this.lblMensajes.Text = "Loading formats for printer " + ctrl.machine.PMAQUINA.NAME + "...";
				this.lblMensajes.Refresh();
				this.BarraDeProgreso.Value = 0;				
				// After a printer change the local list is rebuilt first, then the repository
				// list, which also refreshes altura for the new printer.
				this.CargarArbolCSegunImpresora();
				this.BarraDeProgreso.Value = 50;
				// The return value is not checked: if the request fails, its dialog appears and
				// the list stays empty, but the form stays open.
				this.CargarArbolRepositorio();
				// Example: from 50 with 3 names the step is 33, so the bar reads 83 and the next
				// step is skipped at 116; it is then set to 100 here.
				this.BarraDeProgreso.Value = 100;
			}
			catch (Exception ex)
			{
				log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
			}
			finally{
				if (p != null)
				p.Close(); 
				GC.Collect();
			}
			// Runs after success or failure; the bar and label go back to hidden.
			this.BarraDeProgreso.Value = 0;
            this.BarraDeProgreso.Visible = false;
			this.lblMensajes.Visible = false;
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		#endregion

		#region Particula
		
		private void frmImportarFormatoDesdeRepositorio_Shown(object sender, EventArgs e)
		{
			log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Cleared by the constructor or InicializarObjetos when the repository cannot be
			// reached or listed.
			if (!verVentana)
			{
				Close();
				base.Dispose();
			}
			log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		#endregion
		#region Colores ListView
		/// <summary>
		/// Pintar los colores del ListView
		/// </summary>		
		private void listViewRepositorio_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void listViewRepositorio_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			// The bold font and the StringFormat are created on every paint of a subitem and
			// disposed at the end of the same call.
			Font newFont = new Font(listViewRepositorio.Font, FontStyle.Bold);
			StringFormat Stringformat = new StringFormat();
			Stringformat.LineAlignment = StringAlignment.Center;

			// Only an item that is both selected and focused is painted by hand, in bold white on
			// a dark fill shifted 4 px right; all others use default drawing.
			if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
			(e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
			{
				// The shift stays on e.Graphics for the rest of this call, so both the fill and
				// the text are moved.
				e.Graphics.TranslateTransform(4, 0);
				SolidBrush myBrushBackground = new SolidBrush(Color.FromArgb(0, 32, 91));
				Pen thePen = new Pen(myBrushBackground);
				e.Graphics.FillRectangle(myBrushBackground, e.Bounds);

				SolidBrush myBrushText = new SolidBrush(Color.White);
				e.Graphics.DrawString(e.SubItem.Text, newFont, myBrushText, e.Bounds, Stringformat);
				myBrushText.Dispose();
				thePen.Dispose();
				myBrushBackground.Dispose();
			}
			else
			{
				e.DrawDefault = true;
			}
			newFont.Dispose();
			Stringformat.Dispose();
		}
		private void listViewC_DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		private void listViewC_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			Font newFont = new Font(listViewC.Font, FontStyle.Bold);
			StringFormat Stringformat = new StringFormat();
			Stringformat.LineAlignment = StringAlignment.Center;

			// Same drawing rules as listViewRepositorio_DrawSubItem.
			if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
				(e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
			{
				e.Graphics.TranslateTransform(4, 0);
				SolidBrush myBrushBackground = new SolidBrush(Color.FromArgb(0, 32, 91));
				Pen thePen = new Pen(myBrushBackground);
				e.Graphics.FillRectangle(myBrushBackground, e.Bounds);

				SolidBrush myBrushText = new SolidBrush(Color.White);
				e.Graphics.DrawString(e.SubItem.Text, newFont, myBrushText, e.Bounds, Stringformat);
				myBrushText.Dispose();
				thePen.Dispose();
				myBrushBackground.Dispose();
			}
			else
			{
				e.DrawDefault = true;
			}
			newFont.Dispose();
			Stringformat.Dispose();
		}
		#endregion

		#region Part WindowDesigner

		/// <summary>
		/// The null check covers components, which InitializeComponent leaves unassigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Lays out the fixed-size dialog, with equal minimum and maximum sizes and a tool-window
        /// border, and wires the Click, owner-draw and Shown handlers. Both lists use Details view
        /// with hidden headers, and HideSelection is false so selected items stay marked when focus
        /// moves to a button.
        /// </summary>
        private void InitializeComponent()
		{
			this.pnlFormatos = new System.Windows.Forms.Panel();
			this.listViewRepositorio = new System.Windows.Forms.ListView();
			this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.lblBorrarFormatoRepositorio = new System.Windows.Forms.Label();
			this.lblBorrarFormatoC = new System.Windows.Forms.Label();
			this.picBorrarFormatoRepositorio = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picPasarFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picBorrarFormatoC = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.listViewC = new System.Windows.Forms.ListView();
			this.Formats = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.picDiscoDuro = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.lblRutaC = new System.Windows.Forms.Label();
			this.lblMensajes = new System.Windows.Forms.Label();
			this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
			this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.BarraDeProgreso = new BRIRITOR.Editor.Control.NewProgressBar();
			this.txtCarpeta = new System.Windows.Forms.TextBox();
			this.lblDestinationFolder = new System.Windows.Forms.Label();
			this.picSelectPrinter = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.txtImpresora = new System.Windows.Forms.TextBox();
			this.lblImpresora = new System.Windows.Forms.Label();
			this.pnlFormatos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoRepositorio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDiscoDuro)).BeginInit();
			this.pnlAceptarCancelar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSelectPrinter)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlFormatos
			// 
			this.pnlFormatos.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
			this.pnlFormatos.Controls.Add(this.listViewRepositorio);
			this.pnlFormatos.Controls.Add(this.lblBorrarFormatoRepositorio);
			this.pnlFormatos.Controls.Add(this.lblBorrarFormatoC);
			this.pnlFormatos.Controls.Add(this.picBorrarFormatoRepositorio);
			this.pnlFormatos.Controls.Add(this.picPasarFormato);
			this.pnlFormatos.Controls.Add(this.picBorrarFormatoC);
			this.pnlFormatos.Controls.Add(this.listViewC);
			this.pnlFormatos.Location = new System.Drawing.Point(16, 94);
			this.pnlFormatos.Margin = new System.Windows.Forms.Padding(4);
			this.pnlFormatos.Name = "pnlFormatos";
			this.pnlFormatos.Size = new System.Drawing.Size(1013, 452);
			this.pnlFormatos.TabIndex = 65;
			// 
			// listViewRepositorio
			// 
			this.listViewRepositorio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listViewRepositorio.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewRepositorio.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
			this.listViewRepositorio.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewRepositorio.HideSelection = false;
			this.listViewRepositorio.Location = new System.Drawing.Point(5, 2);
			this.listViewRepositorio.Margin = new System.Windows.Forms.Padding(4);
			this.listViewRepositorio.Name = "listViewRepositorio";
			this.listViewRepositorio.OwnerDraw = true;
			this.listViewRepositorio.ShowItemToolTips = true;
			this.listViewRepositorio.Size = new System.Drawing.Size(421, 393);
			this.listViewRepositorio.TabIndex = 71;
			this.listViewRepositorio.UseCompatibleStateImageBehavior = false;
			this.listViewRepositorio.View = System.Windows.Forms.View.Details;
			this.listViewRepositorio.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewRepositorio_DrawColumnHeader);
			this.listViewRepositorio.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewRepositorio_DrawSubItem);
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
			this.lblBorrarFormatoRepositorio.Location = new System.Drawing.Point(64, 416);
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
			this.lblBorrarFormatoC.Location = new System.Drawing.Point(621, 416);
			this.lblBorrarFormatoC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBorrarFormatoC.Name = "lblBorrarFormatoC";
			this.lblBorrarFormatoC.Size = new System.Drawing.Size(160, 23);
			this.lblBorrarFormatoC.TabIndex = 69;
			this.lblBorrarFormatoC.Text = "Borrar formato C";
			// 
			// picBorrarFormatoRepositorio
			// 
			this.picBorrarFormatoRepositorio.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
			this.picBorrarFormatoRepositorio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBorrarFormatoRepositorio.Location = new System.Drawing.Point(5, 404);
			this.picBorrarFormatoRepositorio.Margin = new System.Windows.Forms.Padding(4);
			this.picBorrarFormatoRepositorio.Name = "picBorrarFormatoRepositorio";
			this.picBorrarFormatoRepositorio.Size = new System.Drawing.Size(51, 42);
			this.picBorrarFormatoRepositorio.TabIndex = 68;
			this.picBorrarFormatoRepositorio.TabStop = false;
			this.picBorrarFormatoRepositorio.Click += new System.EventHandler(this.picBorrarFormatoRepositorio_Click);
			// 
			// picPasarFormato
			// 
			this.picPasarFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.avanzar1;
			this.picPasarFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picPasarFormato.Location = new System.Drawing.Point(453, 2);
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
			this.picBorrarFormatoC.Location = new System.Drawing.Point(563, 404);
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
			this.listViewC.Location = new System.Drawing.Point(563, 2);
			this.listViewC.Margin = new System.Windows.Forms.Padding(4);
			this.listViewC.Name = "listViewC";
			this.listViewC.OwnerDraw = true;
			this.listViewC.ShowItemToolTips = true;
			this.listViewC.Size = new System.Drawing.Size(421, 393);
			this.listViewC.TabIndex = 65;
			this.listViewC.UseCompatibleStateImageBehavior = false;
			this.listViewC.View = System.Windows.Forms.View.Details;
			this.listViewC.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewC_DrawColumnHeader);
			this.listViewC.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewC_DrawSubItem);
			// 
			// Formats
			// 
			this.Formats.Text = "Formats";
			this.Formats.Width = 234;
			// 
			// picDiscoDuro
			// 
			this.picDiscoDuro.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.DiscoDuro;
			this.picDiscoDuro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picDiscoDuro.Location = new System.Drawing.Point(581, 28);
			this.picDiscoDuro.Margin = new System.Windows.Forms.Padding(4);
			this.picDiscoDuro.Name = "picDiscoDuro";
			this.picDiscoDuro.Size = new System.Drawing.Size(72, 46);
			this.picDiscoDuro.TabIndex = 74;
			this.picDiscoDuro.TabStop = false;
			// 
			// lblRutaC
			// 
			this.lblRutaC.AutoSize = true;
			this.lblRutaC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRutaC.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
			this.lblRutaC.Location = new System.Drawing.Point(661, 42);
			this.lblRutaC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblRutaC.Name = "lblRutaC";
			this.lblRutaC.Size = new System.Drawing.Size(51, 19);
			this.lblRutaC.TabIndex = 2;
			this.lblRutaC.Text = "ruta c";
			// 
			// lblMensajes
			// 
			this.lblMensajes.AutoSize = true;
			this.lblMensajes.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
			this.lblMensajes.Location = new System.Drawing.Point(16, 548);
			this.lblMensajes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMensajes.Name = "lblMensajes";
			this.lblMensajes.Size = new System.Drawing.Size(220, 24);
			this.lblMensajes.TabIndex = 68;
			this.lblMensajes.Text = "Mensajes de copia o borrado";
			this.lblMensajes.Visible = false;
			// 
			// pnlAceptarCancelar
			// 
			this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
			this.pnlAceptarCancelar.Controls.Add(this.picCancel);
			this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 606);
			this.pnlAceptarCancelar.Margin = new System.Windows.Forms.Padding(4);
			this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
			this.pnlAceptarCancelar.Size = new System.Drawing.Size(1043, 75);
			this.pnlAceptarCancelar.TabIndex = 69;
			// 
			// picCancel
			// 
			this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
			this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picCancel.Location = new System.Drawing.Point(969, 10);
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
			this.BarraDeProgreso.Location = new System.Drawing.Point(16, 576);
			this.BarraDeProgreso.Margin = new System.Windows.Forms.Padding(4);
			this.BarraDeProgreso.Name = "BarraDeProgreso";
			this.BarraDeProgreso.Size = new System.Drawing.Size(1013, 28);
			this.BarraDeProgreso.TabIndex = 67;
			this.BarraDeProgreso.Visible = false;
			// 
			// txtCarpeta
			// 
			this.txtCarpeta.Enabled = false;
			this.txtCarpeta.Location = new System.Drawing.Point(169, 52);
			this.txtCarpeta.Margin = new System.Windows.Forms.Padding(4);
			this.txtCarpeta.Name = "txtCarpeta";
			this.txtCarpeta.Size = new System.Drawing.Size(211, 22);
			this.txtCarpeta.TabIndex = 78;
			this.txtCarpeta.Text = "Destination Folder";
			// 
			// lblDestinationFolder
			// 
			this.lblDestinationFolder.AutoSize = true;
			this.lblDestinationFolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDestinationFolder.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
			this.lblDestinationFolder.Location = new System.Drawing.Point(16, 54);
			this.lblDestinationFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblDestinationFolder.Name = "lblDestinationFolder";
			this.lblDestinationFolder.Size = new System.Drawing.Size(91, 19);
			this.lblDestinationFolder.TabIndex = 77;
			this.lblDestinationFolder.Text = "Repositorio";
			this.lblDestinationFolder.Visible = false;
			// 
			// picSelectPrinter
			// 
			this.picSelectPrinter.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Select_Print32_32;
			this.picSelectPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picSelectPrinter.Location = new System.Drawing.Point(386, 10);
			this.picSelectPrinter.Margin = new System.Windows.Forms.Padding(4);
			this.picSelectPrinter.Name = "picSelectPrinter";
			this.picSelectPrinter.Size = new System.Drawing.Size(56, 32);
			this.picSelectPrinter.TabIndex = 83;
			this.picSelectPrinter.TabStop = false;
			this.picSelectPrinter.Click += new System.EventHandler(this.picSelectPrinter_Click);
			// 
			// txtImpresora
			// 
			this.txtImpresora.Enabled = false;
			this.txtImpresora.Location = new System.Drawing.Point(169, 13);
			this.txtImpresora.Margin = new System.Windows.Forms.Padding(4);
			this.txtImpresora.Name = "txtImpresora";
			this.txtImpresora.Size = new System.Drawing.Size(211, 22);
			this.txtImpresora.TabIndex = 82;
			this.txtImpresora.Text = "Impresora";
			// 
			// lblImpresora
			// 
			this.lblImpresora.AutoSize = true;
			this.lblImpresora.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImpresora.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
			this.lblImpresora.Location = new System.Drawing.Point(16, 15);
			this.lblImpresora.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblImpresora.Name = "lblImpresora";
			this.lblImpresora.Size = new System.Drawing.Size(83, 19);
			this.lblImpresora.TabIndex = 81;
			this.lblImpresora.Text = "Impresora";
			// 
			// frmImportarFormatoDesdeRepositorio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
			this.ClientSize = new System.Drawing.Size(1043, 681);
			this.Controls.Add(this.picSelectPrinter);
			this.Controls.Add(this.txtImpresora);
			this.Controls.Add(this.lblImpresora);
			this.Controls.Add(this.txtCarpeta);
			this.Controls.Add(this.lblDestinationFolder);
			this.Controls.Add(this.pnlAceptarCancelar);
			this.Controls.Add(this.pnlFormatos);
			this.Controls.Add(this.picDiscoDuro);
			this.Controls.Add(this.BarraDeProgreso);
			this.Controls.Add(this.lblMensajes);
			this.Controls.Add(this.lblRutaC);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximumSize = new System.Drawing.Size(1061, 728);
			this.MinimumSize = new System.Drawing.Size(1061, 728);
			this.Name = "frmImportarFormatoDesdeRepositorio";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Shown += new System.EventHandler(this.frmImportarFormatoDesdeRepositorio_Shown);
			this.pnlFormatos.ResumeLayout(false);
			this.pnlFormatos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoRepositorio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPasarFormato)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBorrarFormatoC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDiscoDuro)).EndInit();
			this.pnlAceptarCancelar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSelectPrinter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		#region Objetos Grafico
		
		private System.Windows.Forms.Panel pnlFormatos;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label lblBorrarFormatoRepositorio;
		private System.Windows.Forms.Label lblBorrarFormatoC;
		private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picBorrarFormatoRepositorio;
		/// <summary>
		/// Transfer button; its Click runs the import of the selected repository formats.
		/// </summary>
		internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picPasarFormato;
		private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picBorrarFormatoC;
		
		private System.Windows.Forms.ColumnHeader Formats;
		private System.Windows.Forms.Label lblRutaC;
		/// <summary>
		/// Passed by ref to ctrl.BorrarUnFormatoCoUSB, which a C# ref argument allows only for a
		/// field or variable, not a property.
		/// </summary>
		private NewProgressBar BarraDeProgreso;
		private System.Windows.Forms.Label lblMensajes;
		private System.Windows.Forms.Panel pnlAceptarCancelar;
		internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;
		private System.Windows.Forms.PictureBox picDiscoDuro;
		protected System.Windows.Forms.TextBox txtCarpeta;
		protected System.Windows.Forms.Label lblDestinationFolder;
		internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picSelectPrinter;
		protected System.Windows.Forms.TextBox txtImpresora;
		protected System.Windows.Forms.Label lblImpresora;
		/// <summary>
		/// Holds repository names, or the placeholder text when none came back; its selected items
		/// are what is transferred and deleted.
		/// </summary>
		protected System.Windows.Forms.ListView listViewRepositorio;
		/// <summary>
		/// Holds local format names, or the placeholder text when none match the machine.
		/// </summary>
		protected System.Windows.Forms.ListView listViewC;
		private System.ComponentModel.IContainer components;

		#endregion

		
		
	}
}
