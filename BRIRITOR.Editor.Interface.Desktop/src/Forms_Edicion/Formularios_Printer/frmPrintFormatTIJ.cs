/*
 * Sends label formats (.ubf) to printers of type tjx or tij over the network and can start
 * printing them. When the form is shown, background workers fill two grids: one of printers, which
 * are pinged and whose row Tag keeps whether the ping succeeded, and one of formats; only printers
 * that answered can be ticked. On accept, aceptarFormularioFormatosTIJ walks the ticked printers
 * and formats: it loads the .ubf, builds format.ini, generates and uploads fonts, writes format.c
 * and abstract.txt, and picks an existing or new numbered folder under 0:/root/jobs. It then
 * uploads those files, the images, the barcodes and the .ubf, may print the job, and rewrites the
 * printer's FormatsIndexTJX.ini. The fields fileName, mydocpath, dicVariableYNombreFormatC and
 * rutaImpresion carry state from one step to the next, so the steps must run in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Neodynamic.WinControls.BarcodeProfessional;
using log4net;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Persistance.TJXFormatC;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.TJX.Control;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
	using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
	public partial class frmPrintFormatTIJ : System.Windows.Forms.Form
    {
        #region variables locales
        /// <summary>
        /// Local working folder, rebuilt by llenarmydocpath and passed by ref to
        /// CrearFicheroformatIni. The local abstract.txt, the Fonts subfolder, the rendered
        /// fixed-text bitmaps and an optional SymbolsTable.ini are kept here. It stays empty until
        /// the form is shown or EnviarFuentes runs.
        /// </summary>
        private string mydocpath = string.Empty;
        /// <summary>
        /// Errors are written through the log4net logger named DesignerLog, each prefixed with the
        /// class and method name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
		/// <summary>
		/// Maps an installed font family name to the file name ctrl.nombreTTF gives for it.
		/// EnviarFuentes looks up each text object's fuente field here and appends .ttf to the
		/// value to find the file in the Windows Fonts folder.
		/// </summary>
		public Dictionary<string, string> listaDeFuentes = new Dictionary<string, string>();
        public List<string> formatosSeleccionados = new List<string>();
        /// <summary>
        /// Controller shared with the editor. It supplies translations, the configured machine, the
        /// printer list, format files and the font and bitmap helpers.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Loads the printer grid: its DoWork pings printers off the UI thread, and its
        /// RunWorkerCompleted fills dgPrinters.
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();
        private BackgroundWorker workerRestoImpresoras = new BackgroundWorker();
        /// <summary>
        /// Loads the format grid. llenarFormatos replaces it with a new worker on each call.
        /// </summary>
        private BackgroundWorker workerFormatos = new BackgroundWorker();
        public List<Printer> listaDeImpresorasEnElSistema;
        /// <summary>
        /// Name of the format being sent. It starts as the format passed to the constructor, is
        /// overwritten with each ticked format in the send loop, and gets .ubf appended by
        /// ComprobarSiExisteElFormato when that ending is missing.
        /// </summary>
        private string fileName;
        private string formatoDelCanvas;
        /// <summary>
        /// Printer-side path of the .ubf copied into the job folder, e.g.
        /// 0:/root/jobs/003/Label1.ubf. It is set only after the upload block has run, is read when
        /// the formats index is rewritten, and is null until then.
        /// </summary>
        private string rutaImpresion;
        /// <summary>
        /// Filled by ctrl.CrearFicheroformatIni through a ref argument and then handed to
        /// CrearFromatC, so the format.ini step must run before format.c is built.
        /// </summary>
        private Dictionary<string, string> dicVariableYNombreFormatC;
        /// <summary>
        /// Writer for the local abstract.txt. Each GuardarEnArchivoAbstract call opens it and
        /// closes it again.
        /// </summary>
        private StreamWriter fichero;
        /// <summary>
        /// False until the first abstract.txt is written. After that GuardarEnArchivoAbstract
        /// appends instead of recreating the file, so with Label1 and then Label2 sent from one
        /// form the file holds both names on two lines.
        /// </summary>
        private bool guardando;
		#endregion

        #region constructor
        /// <summary>
        /// Builds the form for one format and checks whether the configured printer answers.
        /// IPAddress.Parse throws on text that is not an IP address, and Ping.Send can throw as
        /// well; nothing here catches these, so such errors reach the code that creates the form.
        /// </summary>
        public frmPrintFormatTIJ(ctrlPrincipal ctrl,string formatName, string formatoDelCanvas)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.fileName = formatName;
            this.formatoDelCanvas = formatoDelCanvas;
            this.Text = ctrl.Traductor("Frm_Print_Advanced_Title");
            CargarIdiomas();
            
            lblMensajes.Text = string.Empty;
            lblPrinterAndformat.Text = string.Empty;
            // The font list must be ready before any send, and its contents depend on ctrl.machine
            // being set at this point.
            llenarListaDefuentesPosibles();

              // A reply within 700 ms counts as reachable. Any other result hides picAccept, so
              // nothing can be sent from this form.
              int timeout = 700;
              System.Net.IPAddress ip = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
              System.Net.NetworkInformation.Ping pingSomething = new System.Net.NetworkInformation.Ping();
              if (pingSomething.Send(ip, timeout).Status != System.Net.NetworkInformation.IPStatus.Success)
              {
                 picAccept.Visible=false;
              }
        }

        /// <summary>
        /// Fills listaDeFuentes from the fonts installed on Windows. A family is added only when
        /// the configured machine name contains TJX or TIJ, in any case, and
        /// ctrl.FuenteAceptadaParaElTij accepts it. With no machine, or with any other machine
        /// name, the dictionary stays empty and the EnviarFuentes overload used by the send loop
        /// falls back to ARIAL.
        /// </summary>
        public void llenarListaDefuentesPosibles()
        {
				var installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
				    // A fresh dictionary on each call, so a repeated call does not add keys that
				    // are already present.
				    listaDeFuentes=  new Dictionary<string, string>();
				    foreach (FontFamily font in installedFontCollection.Families)
				     {
                          if (ctrl.machine != null && ctrl.machine.PMAQUINA != null) 
                          {
                              if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TIJ"))
                              {
                                  string fuente = font.Name;
                                  if (ctrl.FuenteAceptadaParaElTij(fuente, null,false))
                                      {
                                          // The key is the family name that EnviarFuentes compares
                                          // with text.fuente; the value is the font file name
                                          // without an extension.
                                          listaDeFuentes.Add(font.Name, ctrl.nombreTTF(font.Name));
                                      }
                              }
                          }
				     }
        }
        #endregion
        #region funciones necesarias
        /// <summary>
        /// Funcion que hace el shown del formulario
        /// </summary>
        /// <param name="sender">Objeto que lanza la funcion</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void frmPrintFormatTIJ_Shown(object sender, EventArgs e)
        {
			    // Refresh and Update paint the form before the slower loading below begins.
			    this.Refresh();
                this.Update();
                // The printer grid stays hidden until CargarImpresoras shows it again.
                dgPrinters.Visible = false;
                // Tag on means a job is printed right after its upload. The designer sets this Tag
                // to off while showing the switch_ok image; this line makes the Tag match the
                // image.
                picPrint.Tag = "on";
                // Both loaders only start background workers and return, so the
                // revisarSeleccionados call below sees empty grids. Each completion handler calls
                // it again once its rows exist.
                CargarImpresoras();
                CargarFormatos();
                CargarIdiomas();
                lblMensajes.Text = string.Empty;
                revisarSeleccionados();
                // Creates the local TJX folder now, before any abstract.txt or font file is
                // written there.
                llenarmydocpath();
                dgFormats.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgPrinters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void llenarmydocpath()
        {
            mydocpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;

            //comprobar que estamos en Vista o en Windows 7
            if (Environment.OSVersion.Version.Major >= 6)
            {
                mydocpath = Directory.GetParent(mydocpath).ToString();
            }
            if (ctrl.AppName != null && ctrl.AppName != string.Empty)
            {
                mydocpath = Path.Combine(mydocpath, ctrl.AppName);
            }
                // Both branches end with the same path; only the else branch also creates the
                // folder.
                if (Directory.Exists(Path.Combine(mydocpath, "TJX")))
                {
                    mydocpath = Path.Combine(mydocpath, "TJX");
                }
                else
                {
                    mydocpath = Path.Combine(mydocpath, "TJX");
                    Directory.CreateDirectory(mydocpath);
                }
        }
        /// <summary>
        /// Funcion que se llama para cargar los idiomas
        /// </summary>
        private void CargarIdiomas()
        {
           // Each label text comes from ctrl.Traductor for its key, so the form follows the
           // editor's language.
           lblSelectPrinterTitle.Text = ctrl.Traductor("Frm_Print_Tit_Print");
           lbloSelectformatToPrint.Text = ctrl.Traductor("Frm_Print_Select_format_to_print");
           lblSelectPrinter.Text = ctrl.Traductor("Frm_Print_Select_Printers");
           lblSteps.Text = ctrl.Traductor("Frm_Print_Steps");
           lblCreateOtherFiles.Text = ctrl.Traductor("Frm_TIJ_Create_other_Files");
           lblCreateFormats.Text = ctrl.Traductor("Frm_TIJ_Create_format");
           lblAdaptSources.Text = ctrl.Traductor("Frm_TIJ_Adapt_Sources");
           lblSeleccionarTodasLasImpresoras.Text = ctrl.Traductor("Frm_Print_SeleccionarTodasLasImpresoras");
           lblSeleccionarTodosLosFormatos.Text = ctrl.Traductor("Frm_Print_SeleccionarTodosLosFormatos");
           lblSendPrintFormat.Text = ctrl.Traductor("Frm_Print_Print_Format");
        }
        /// <summary>
        /// Función que se llama para cargar las imprsoras
        /// </summary>
        private void CargarImpresoras()
        {
				// Rows are added later, by worker_RunWorkerCompleted. The grid is shown now while
				// still empty, and revisarSeleccionados finds no rows yet.
				dgPrinters.Visible = false;
                llenarImpresoras();
                dgPrinters.Visible = true;
                revisarSeleccionados();
             
        }

        private void CargarFormatos()
        {
				dgFormats.Visible = false;
                // As with the printers, this only starts workerFormatos; the rows arrive in
                // worker_RunWorkerCompletedFormats.
                llenarFormatos();
                dgFormats.Visible = true;
                revisarSeleccionados();
        }
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {          
     
        }
        /// <summary>
        /// Runs on the UI thread when worker_DoWork ends and turns its result into grid rows. Each
        /// five-entry array becomes a row of tick, name, IP and connection image. The fifth entry,
        /// whether the printer answered the ping, goes into the row Tag, and entry 0 sets the tick
        /// cell Tag to on or off. A second pass then locks and clears the tick on every row whose
        /// Tag reads false.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
				  // One Arial 10, top-left style, copied from column 0, is applied to every header
				  // and column.
				  DataGridViewCellStyle defSt = new DataGridViewCellStyle(dgPrinters.Columns[0].DefaultCellStyle);
				  defSt.Font = new Font("Arial", 10f, FontStyle.Regular);
				  defSt.Alignment = DataGridViewContentAlignment.TopLeft;
				  for(int x=0;x<dgPrinters.Columns.Count;x++)
				  {
				    dgPrinters.Columns[x].HeaderCell.Style = defSt;
				    dgPrinters.Columns[x].DefaultCellStyle = defSt;
				  }

				    // worker_DoWork catches its own errors and then returns an empty list, so this
				    // cast finds a list.
				    List<object []> listaValores =  (List<object []>)e.Result; 
				    for (int i = 0; i < listaValores.Count; i++) 
				    	{
				      	  object[] objeto = new object[4];
				      	  var valores =  listaValores[i];
				      	  objeto[0] = valores[0];
				      	  // Name and IP are stored as text; later code reads the IP back through
				      	  // Cells[2].Value.ToString().
				      	  objeto[1] = valores[1].ToString();
				      	  objeto[2] = valores[2].ToString();
				      	 object env = valores[3];
				      	  objeto[3] =env ;
				      	  
				      	  // Adding the row raises RowsAdded, which may tick the configured
				      	  // printer's row before the rest of this loop runs.
				      	  int fila = dgPrinters.Rows.Add(objeto);
				      	  
				      	  var val = listaValores[i];
				      	  // Every array from worker_DoWork has five entries, so each row gets its
				      	  // tags here.
				      	  if (val.Length == 5) 
				      	  {
				      	  	// Entry 0 is true only for the configured machine, and only when it
				      	  	// answered; such rows start with the tick Tag set to on.
				      	  	if (!(bool)val[0])
				      	  	{
				      	  		 dgPrinters.Rows[fila].Cells[0].Tag = "off";
				      	  		 dgPrinters.Rows[fila].DefaultCellStyle.ForeColor = Color.FromArgb(58,58,58);
				      	  		 // The Tag is the boxed bool itself. Its ToString gives True or
				      	  		 // False, which the other handlers compare after ToLower.
				      	  		 dgPrinters.Rows[fila].Tag = listaValores[i][4];
				      	  	}
				      	  	else
				      	  	{
				      	  		dgPrinters.Rows[fila].Cells[0].Tag = "on";
				      	  		dgPrinters.Rows[fila].DefaultCellStyle.ForeColor = Color.FromArgb(58,58,58);
				      	  		dgPrinters.Rows[fila].Tag = listaValores[i][4];
				      	  	}
				      	  		dgPrinters.Rows[fila].DefaultCellStyle.BackColor = Color.White;
				      	  }
						
				    	} 
				    
				  // Rows whose printer did not answer become read-only and unticked, even if
				  // RowsAdded ticked them. On each tagged row the name and IP cells are made
				  // read-only and the height is set to 30.
				  for (int i = 0; i < dgPrinters.Rows.Count; i++) {
				    if (dgPrinters.Rows[i].Tag != null) {
				      if (dgPrinters.Rows[i].Tag.ToString().ToLower().Equals("false")) {
				        dgPrinters.Rows[i].Cells[0].ReadOnly = true;
				        dgPrinters.Rows[i].Cells[0].Value = false;
				      } else {
				        dgPrinters.Rows[i].Cells[0].ReadOnly = false;
				      }
				      dgPrinters.Rows[i].Cells[1].ReadOnly = true;
				      dgPrinters.Rows[i].Cells[2].ReadOnly = true;
				      dgPrinters.Rows[i].Height = 30;
				    }
				  }

				  ((DataGridViewImageColumn)dgPrinters.Columns[3]).ImageLayout = DataGridViewImageCellLayout.Zoom;
						
				     // The summary labels and the row selection now follow the new ticks.
				     revisarSeleccionados();
        }
        /// <summary>
        /// Builds the printer rows off the UI thread, without touching any control. Printers from
        /// ctrl.DevolverImpresoras whose type text is tjx or tij, in any case, are pinged one after
        /// another with a 500 ms timeout, so four printers that do not answer take about two
        /// seconds. Each result array holds tick, name, IP, connection image and reachable. Any
        /// exception gives an empty list and so an empty grid.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
          	try
          	{
				    List<object []> objetos = new List<object[]>();
				    var listaDeImpresoras = ctrl.DevolverImpresoras();
				   
				    if(listaDeImpresoras !=null && listaDeImpresoras.listPrinters !=null && listaDeImpresoras.listPrinters.Count > 0)
				    {
				        for(int i=0; i<listaDeImpresoras.listPrinters.Count; i++)
				        {
				           var imp = listaDeImpresoras.listPrinters[i];
				           // Printers of any other type are left out of the grid.
				           if(imp.PRINTER_TYPE.ToString().ToLower().Equals("tjx") || imp.PRINTER_TYPE.ToString().ToLower().Equals("tij"))
				           {
                                    object[] objeto;

				                    // Layout read by worker_RunWorkerCompleted: [0] starts ticked,
				                    // [1] name, [2] IP, [3] image, [4] answered the ping.
				                    objeto = new object[5];
				                    objeto[0] = false;
				                    objeto[1] = imp.PRINTER_NAME.ToString();
				                    objeto[2] = imp.PRINTER_IP.ToString();
				                    objeto[3] = false;
									
				                    int timeout = 500;
				                    // An IP that is not an address is not pinged, and that printer
				                    // counts as one that does not answer.
				                    System.Net.IPAddress ip;
				                    System.Net.NetworkInformation.Ping pingSomething = new System.Net.NetworkInformation.Ping();
				                    System.Net.NetworkInformation.PingReply reply = System.Net.IPAddress.TryParse(imp.PRINTER_IP, out ip) ? pingSomething.Send(ip, timeout) : null;
				                    // Ticked at start only when the printer answered and its IP
				                    // equals the configured machine's IP, ignoring case.
				                    if (reply != null && reply.Status == System.Net.NetworkInformation.IPStatus.Success && ctrl.machine.PRINTER_IP.ToUpper().Equals(imp.PRINTER_IP.ToUpper()))
				                    {
				                          objeto[3] = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.SIConexionTIJ);
				                          objeto[4] = true;
				                          objeto[0] = true;
				                    }
				                    else if (reply != null && reply.Status == System.Net.NetworkInformation.IPStatus.Success)
				                    {
				                          objeto[3] = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.SIConexionTIJ);
				                          objeto[4] = true;
				                          objeto[0] = false;
				                    }
				                    else
				                    {                        
				                          // No reply, or an IP that could not be parsed: the row
				                          // shows the NOConexionTIJ image and cannot be ticked.
				                          objeto[3] = new Bitmap(global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.NOConexionTIJ);
				                          objeto[4] = false;
				                          objeto[0] = false;
				                    }

				                     objetos.Add(objeto);
					           }
				        }
				    }
				    
				    e.Result = objetos;
          	}catch
          	{
          		// On any failure the grid is left empty rather than half filled.
          		e.Result = new List<object []>();
          	}
        }
        
        void worker_ProgressChangedFormats(object sender, ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the UI thread after worker_DoWorkFormats and adds one row per format, holding
        /// tick and name. Each array has two entries, so every row gets a tick cell Tag of on or
        /// off and a row Tag holding the same bool.
        /// </summary>
        void worker_RunWorkerCompletedFormats(object sender, RunWorkerCompletedEventArgs e)
        {
            DataGridViewCellStyle defSt = new DataGridViewCellStyle(dgFormats.Columns[0].DefaultCellStyle);
            defSt.Font = new Font("Arial", 10f, FontStyle.Regular);
            defSt.Alignment = DataGridViewContentAlignment.TopLeft;

            for (int x = 0; x < dgFormats.Columns.Count; x++)
            {
                dgFormats.Columns[x].HeaderCell.Style = defSt;
                dgFormats.Columns[x].DefaultCellStyle = defSt;
            }
            // worker_DoWorkFormats catches its own errors and then returns an empty list, so this
            // cast finds a list.
            List<Object[]> objetos = (List<Object[]>)e.Result;
            for (int i = 0; i < objetos.Count; i++)
            {
                object[] objeto = new object[2];
                var valores = objetos[i];
                objeto[0] = valores[0];
                objeto[1] = valores[1];
                int fila = dgFormats.Rows.Add(objeto);

                var val = objetos[i];
                if (val.Length == 2)
                {
                    if (!((bool)(val[0])))
                    {
                        dgFormats.Rows[fila].Cells[0].Tag = "off";
                        dgFormats.Rows[fila].Tag = objetos[i][0];
                    }
                    else
                    {
                        dgFormats.Rows[fila].Cells[0].Tag = "on";
                        dgFormats.Rows[fila].Tag = objetos[i][0];
                        // The format the editor opened becomes the current cell; if several rows
                        // match, the last one added keeps it.
                        dgFormats.CurrentCell = dgFormats.Rows[fila].Cells[0];
                    }
                    dgFormats.Rows[fila].DefaultCellStyle.BackColor = Color.White;
                }
            }
            
             // Summary labels now reflect the preselected format.
             revisarSeleccionados();

        }
        /// <summary>
        /// Lists the TJX formats from ctrl.DevolverTodosLosFormatosPorTipo and marks those whose
        /// file name without extension equals that of fileName, comparing case-sensitively. With
        /// fileName Label1, the entry Label1.ubf starts ticked and label1.ubf does not. Any error
        /// gives an empty list.
        /// </summary>
        void worker_DoWorkFormats(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<Object[]> objetos = new List<Object[]>();

                var formatos = ctrl.DevolverTodosLosFormatosPorTipo("TJX");

                if (formatos != null && formatos.Count > 0)
                {
                    for (int i = 0; i < formatos.Count; i++)
                    {
                        object[] objeto = new object[2];
                        if (Path.GetFileNameWithoutExtension(formatos[i]).Equals(Path.GetFileNameWithoutExtension(fileName)))
                        {
                            objeto[0] = true;
                        }
                        else {
                            objeto[0] = false;
                        }
                        objeto[1] = formatos[i].ToString();
                        objetos.Add(objeto);
                    }
                }

                e.Result = objetos;
            }
            catch
            {
                e.Result = new List<Object[]>();
            }
        }
        /// <summary>
        /// Función para llenar la lista de impresoras disponibles
        /// </summary>
        private void llenarImpresoras()
        {
           // Clears the rows, attaches the worker's handlers and starts it. RunWorkerAsync throws
           // InvalidOperationException while the worker is still busy, so this must not run again
           // before the previous load has finished.
           var listaDeImpresoras = ctrl.DevolverImpresoras();
           dgPrinters.Rows.Clear();

          worker.DoWork += new DoWorkEventHandler(worker_DoWork);
          worker.WorkerSupportsCancellation = true;
          worker.WorkerReportsProgress = true;
          worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
          worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
          worker.RunWorkerAsync();
        }
        private void llenarFormatos()
        {
            var listaDeFormatos = ctrl.DevolverTodosLosFormatos();
            dgFormats.Rows.Clear();
            // A new worker each time, so handlers attached by an earlier call do not fire again.
            this.workerFormatos = new BackgroundWorker();
            workerFormatos.DoWork += new DoWorkEventHandler(worker_DoWorkFormats);
            workerFormatos.WorkerSupportsCancellation = true;
            workerFormatos.WorkerReportsProgress = true;
            workerFormatos.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompletedFormats);
            workerFormatos.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChangedFormats);
            workerFormatos.RunWorkerAsync();

        }
		
        /// <summary>
        /// Función que se lanza al hacer click sobre una celda
        /// </summary>
        /// <param name="sender">Objeto que lanza la funcion</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void dgPrinters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Tick cells toggle only on rows whose Tag reads true, that is printers that answered
            // the ping; on any other row a click forces the tick off. The cell Tag holds on or off
            // and decides the new value.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)
            {
				
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (dgPrinters.Rows[e.RowIndex].Tag.ToString().ToLower().Equals("true"))
                {
                    if (dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == "on")
                    {
                        dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                        cell.Value = false;
                    }
                    else
                    {
                        dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                        cell.Value = true;
                    }
                }
                else
                {
                    dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                    cell.Value = false;
                }
            }
            // Runs after any click in the grid, on non-tick cells and headers too, so the summary
            // labels stay current.
            revisarSeleccionados();
        }

        /// <summary>
        /// Función que se lanza al hacer click sobre una celda
        /// </summary>
        /// <param name="sender">Objeto que lanza la funcion</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void dgFormats_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            // dgFormats is read-only in the designer, so the user cannot tick a box directly; this
            // handler flips the tick from the cell Tag instead. Clicks on headers, which carry a
            // negative index, are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == "on")
                    {
                        dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                        cell.Value = false;
                    }
                    else
                    {
                        dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                        cell.Value = true;
                    }
                }
                // Summary labels follow each toggle.
                revisarSeleccionados();
            }
        }
        /// <summary>
        /// Función que se lanza al hacer click sobre la imagen de cancel
        /// </summary>
        /// <param name="sender">Objeto que lanza la funcion</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending anything; Escape leads here too.
            this.Close();
        }
       
        /// <summary>
        /// Función que comprueba si existe ya el formato en el tjx actualmente
        /// </summary>
        /// <param name="lista">Lista de directiorios del TJX</param>
        /// <param name="p">Impresora Seleccionada</param>
        /// <param name="c">Control TJX</param>
        /// <returns>Path del formato</returns>
        private string ComprobarSiExisteElFormato(ArrayList lista, TJXControl c, Printer p)
        {
            // Looks for the printer job folder that already holds fileName and returns its
            // abstract.txt path, e.g. 0:/root/jobs/003/abstract.txt, or an empty string when
            // nothing matches. The printer's index copy, keyed by job folder, is checked first.
            // Only when that copy is empty is each folder in lista listed on the printer and
            // searched for the file name.
            var lista2 = c.instancia.CopiaDelIndexDeLaTJX(p.PRINTER_IP);

            // This changes the field itself, so every later step sees the .ubf ending: Label1
            // becomes Label1.ubf.
            if (!fileName.EndsWith(".ubf"))
            {
                fileName += ".ubf";
            }
			
            if (lista2.Count > 0)
            {
                StringBuilder sb = new StringBuilder(64);
                foreach (var item in lista2)
                {
                    string valueId = item.Value;
					
                    // Only the text before the first comma is compared; Split always returns at
                    // least one part.
                    string[] values = item.Value.Split(',');
                    if (values.Length > 0)
                    {
                        valueId = values[0];
                    }
                    sb = new StringBuilder("0:/root/jobs/" + item.Key);
                    // Matching is case-insensitive and is tried against the bare name, the file
                    // name, the whole string and the string plus ".ubf". So
                    // "C:/BRIRITOR/FORMAT/Label1.ubf" matches an entry "label1" or "Label1.ubf".
                    // The first matching entry wins.
                    if (valueId.ToLower().Equals(Path.GetFileNameWithoutExtension(fileName.ToLower().ToString())))
                    {
                        return sb + "/abstract.txt";
                    }
                    else if (valueId.ToLower().Equals(Path.GetFileName(fileName.ToLower().ToString())))
                    {
                        return sb + "/abstract.txt";
                    }
                    else if (valueId.ToLower().Equals(fileName.ToLower().ToString()))
                    {
                        return sb + "/abstract.txt";
                    }
                    else if (valueId.ToLower().Equals(fileName.ToLower().ToString() + ".ubf"))
                    {
                        return sb + "/abstract.txt";
                    }
                }
            }
            else if (lista.Count > 0)
            {
                StringBuilder sb = new StringBuilder(64);
                for (int i = 0; i < lista.Count; i++)
                {
                    if (!lista[i].Equals(".") && !lista[i].Equals(".."))
                    {                        
                        sb = new StringBuilder("0:/root/jobs/" + lista[i].ToString());
                        ArrayList listaJob = c.instancia.devolverDirectoriosTJX(p.PRINTER_IP, sb);

                        if (listaJob.Contains(Path.GetFileNameWithoutExtension(fileName.ToString())))
                        {
                            return sb+"/abstract.txt";
                        }
                        else if (listaJob.Contains(fileName.ToString()))
                        {
                            return sb+"/abstract.txt";
                        }
                        else if (listaJob.Contains(fileName.ToString()+".ubf")){
                            return sb+"/abstract.txt";
                        }
                    }
                }
            }
            // An empty result tells the caller to create a new folder with CrearDirectorio.
            return string.Empty;
        }
        /// <summary>
        /// Creates the next job folder and its images subfolder on the printer and returns the
        /// folder path without a trailing slash. The list is sorted and loses . and .. in place.
        /// The i-th name must contain the three-digit number i+1, and the first one that does not
        /// gets that number: with 001, 002, 004 the third name lacks 003, so 0:/root/jobs/003 is
        /// made; with 001, 002 there is no gap and 003 is made. Either path ends the while loop, so
        /// it runs once.
        /// </summary>
        private string CrearDirectorio(ArrayList directorios, Printer p, TJXControl c)
        {
			bool crearDirectorio = false;
			string resultado = string.Empty;
				
			while(!crearDirectorio){
	            directorios.Sort();

	            if (directorios.Contains("."))
	            {
	                directorios.Remove(".");
	            }
	            if (directorios.Contains(".."))
	            {
	                directorios.Remove("..");
	            }
	            bool crear = false;
	            for (int i = 0; i < directorios.Count; i++)
	            {
	                // i=0 gives 001 and i=9 gives 010; PadLeft only pads up to three digits, so
	                // 1000 stays as it is.
	                string dire = Convert.ToString(i+1).PadLeft(3,'0');
	                // Path.GetFileName lets full paths in the list match as well, and Contains
	                // accepts any name that holds the number.
	                if (!Path.GetFileName(directorios[i].ToString()).Contains(dire) && !crear)
	                {
	                    var directorioLoc = "0:/root/jobs/" + dire;
	                    var directorioLoc2 = directorioLoc + "/images";
	                    c.instancia.crearDirectorio(p.PRINTER_IP, directorioLoc);
	                    c.instancia.crearDirectorio(p.PRINTER_IP, directorioLoc2);
	                    crear = true;
                        crearDirectorio = true;
	                    resultado = directorioLoc.ToString();
	                    break;
	                }
	            }
	            if (!crear)
	            {
	                // No gap was found: the number after the last one is used, so three names give
	                // 004.
	                string id = Convert.ToString(directorios.Count + 1).PadLeft(3, '0');
				    string nuevoDir = "0:/root/jobs/" + id;
	                var nuevoDir2 = nuevoDir + "/images";
	                //Primero creamos la carpeta donde guardaremos la imagen del formato, el abstract.txt y el format.c
	                c.instancia.crearDirectorio(p.PRINTER_IP, nuevoDir);
	                //Posteriormente creamos la carpeta donde alojaremos las imágenes
	                c.instancia.crearDirectorio(p.PRINTER_IP, nuevoDir2);
	                crear = true;
                    resultado = nuevoDir.ToString();
	                crearDirectorio=true;
	            }
			}
			
			return resultado;
        }

        /// <summary>
        /// Funcion que ejecuta la aceptación
        /// </summary>
        /// <returns>True> si se ejecuta correctamente 
        /// False> si se produce un error
        /// </returns>
        private bool aceptarFormularioFormatosTIJ()
        {
            // Sends each ticked format to each ticked printer that answered the ping and returns
            // true when the loops end. Per format the steps run in order: load the .ubf, write
            // format.ini, generate fonts, find or create the job folder, upload format.c,
            // abstract.txt, format.png, format.ini, images and the .ubf, optionally print, then
            // rewrite the formats index. An empty format.ini result or an error in the upload
            // block returns false at once and leaves the rest unsent; any other exception also
            // returns false.
            try
            {
                List<Printer> listaPrinters = new List<Printer>();
                var lista = ctrl.DevolverImpresoras();
                List<string> ipAllPrinters = new List<string>();
				
                // Only ticked rows whose Tag reads true count, so a tick left on a printer that
                // did not answer is ignored.
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    if(Convert.ToBoolean(dgPrinters.Rows[i].Cells[0].Value))
                    {
                      if (dgPrinters.Rows[i].Tag != null && dgPrinters.Rows[i].Tag.ToString().ToLower().Equals("true"))
                      {
                          ipAllPrinters.Add(dgPrinters.Rows[i].Cells[2].Value.ToString());
                      }}
                }
				
                // No usable printer: an error message is shown and false is returned, after which
                // picAccept_Click closes the form.
                if (ipAllPrinters.Count == 0)
                {
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_No_Conexion_TIJ"), 1, true, false, string.Empty, 0, string.Empty);
                    frm.BringToFront();
                    frm.ShowDialog();
                    return false;
                }
				
                // Grid IPs are matched back to Printer objects from ctrl.DevolverImpresoras. The
                // list side is lowercased and the grid side is not, and the first match is taken.
                for (int i = 0; i < ipAllPrinters.Count; i++)
                {
                    for (int j2 = 0; j2 < lista.listPrinters.Count; j2++)
                    {
                        if (lista.listPrinters[j2].PRINTER_IP.ToString().ToLower().Equals(ipAllPrinters[i].ToString()))
                        {
                            listaPrinters.Add(lista.listPrinters[j2]);
                            break;
                        }
                    }
                }
                
                if (listaPrinters.Count > 0)
                {
                    for (int i = 0; i < listaPrinters.Count; i++)
                    {
                        Printer p = listaPrinters[i];
                       // The ticked formats are read again from column 1 of dgFormats for each
                       // printer.
                       List<string> listaFormatos = new List<string>();
                        for (int x = 0; x < dgFormats.Rows.Count; x++)
                        {
                            if ( (bool)(dgFormats.Rows[x].Cells[0].Value) )
                            {
                               listaFormatos.Add(dgFormats.Rows[x].Cells[1].Value.ToString());
                            }
                        }
                        
                        if (listaFormatos.Count > 0)
                        {
                            for (int x = 0; x < listaFormatos.Count; x++)
                            {                                
                                // The fileName field now names the format being sent;
                                // ComprobarSiExisteElFormato and the .ubf upload further down read
                                // it.
                                fileName = listaFormatos[x].ToString();
                                lblMensaje2.Text = "IP: " + p.PRINTER_IP + " // " + fileName;
                                lblMensaje2.Visible = true;
                                if (fileName != string.Empty)
                                {
                                    // The three step bars are shown at zero before work on this
                                    // format starts.
                                    IniciarEnvioDeFormatos();
                                    IniciarEnvioDeFuentes();
                                    IniciarEnvioDeOtherFiles();
                                                                
									    // The overall bar restarts at 0 for each format.
									    prgBar.Value = 0;
									    prgBar.Minimum = 0;
									    prgBar.Maximum = 100;
									    prgBar.Visible = true;
									    lblMensajes.Visible = true;
									    prgBar.Refresh();
									    lblMensajes.Refresh();
									    
										this.Refresh();
										
										prgBar.Value = 25;
                                        lblMensajes.Text = p.PMAQUINA.NAME + " " + p.PRINTER_IP ;
                                        // The printer's stored width is replaced by the editor's
                                        // canvas width, as text, on the Printer object taken from
                                        // ctrl's list.
                                        if (p.PMAQUINA.WIDTH.ToString() != ctrl.canvasWidth.ToString())
                                        {
                                            p.PMAQUINA.WIDTH = ctrl.canvasWidth.ToString();
                                        }
                                        // The local name always ends in ".ubf": "Label1" becomes
                                        // "Label1.ubf". The format is then loaded from
                                        // C:/BRIRITOR/FORMAT/ under this name.
                                        var filename = Path.GetFileName(fileName);
                                        if (!filename.EndsWith(".ubf"))
                                        {
                                            filename = filename + ".ubf";
                                        }
                                        // ubf_name keeps at most the first ten characters:
                                        // Label1.ubf has exactly ten and stays whole, while
                                        // Etiqueta01.ubf becomes Etiqueta01. It is the
                                        // nombreFormato argument of EnviarFuentes, where it names
                                        // map and Cyrillic fonts.
                                        var ubf_name = filename;
                                        if (ubf_name.Length > 10) {
                                            ubf_name = ubf_name.Substring(0, 10);
                                        }
                                        // One connection object per format, on port 9900; every
                                        // printer call below goes through c.instancia.
                                        TJXControl c = new TJXControl(p.PRINTER_IP, 9900, string.Empty);
										
									    prgBarCreateFormats.Value = 25;

                                        // When the printer reports Busy,
                                        // protocol_Print_Status(false) is called before any file
                                        // is sent.
                                        if (c.instancia.GetStatus(p.PRINTER_IP) == AtributosComunesITJX.TJXStatusEnum.Busy)
                                        {
                                            c.instancia.protocol_Print_Status(false);
                                        }
                                        
										double ancho;
										double alto;
                                        string formatIni2;
                                        formatIni2 = Path.Combine("C:/BRIRITOR/FORMAT/", filename);
										// Objects of the format, read from the fixed local FORMAT
										// folder. This list feeds format.ini, the fonts, format.c,
										// the fixed-text images and EnviarImagenes.
										List<BaseObject> fileBackgrounds =ctrl.CargarUbf(formatIni2, out ancho, out alto, ctrl.MachineType);
										
                                        prgBarCreateFormats.Value = 40;
                                        lblMensajes.Text = p.PMAQUINA.NAME + " " + p.PRINTER_IP + " " + filename.ToString();
                                        lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_Format_ini");
                                        lblMensajes.Visible = true;
										// Fills dicVariableYNombreFormatC and may change
										// formatIni2, the object list and mydocpath, all passed by
										// ref. An empty result stops the whole send with false, so
										// any later formats and printers are not processed.
										if (ctrl.CrearFicheroformatIni(ref formatIni2, ref fileBackgrounds, p, ref mydocpath,ref dicVariableYNombreFormatC,c) == string.Empty)
                                        {
                                            return false;
                                        }

                                        prgBarCreateFormats.Value = 65;
                                        lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_Format_ini");
                                        lblMensajes.Refresh();
                                        this.Refresh();

                                        // With c before p this call binds to the EnviarFuentes
                                        // overload that takes TJXControl and then Printer. It sets
                                        // nombreDeLaFuenteEnviadaAlTJX on text objects and
                                        // enviarComoImagenFijaPath on fixed texts, which the steps
                                        // below read, so it must run before format.c is built. Its
                                        // bool result is not checked, so the send goes on when it
                                        // returns false.
                                        var fonts = EnviarFuentes(ref fileBackgrounds, filename, ubf_name, c, p);
										
                                        prgBarCreateFormats.Value = 100;
										
										this.Refresh();
										
										prgBar.Value = 35;
										this.Refresh();
									
										if(p.PRINTER_TYPE.ToString().ToLower().Equals("tjx")||p.PRINTER_TYPE.ToString().ToLower().Equals("tij"))
                                        {

                                            TJXControlFormat_c tjxFormat = new TJXControlFormat_c(p.PRINTER_IP, null, 9900, false);
                                            lblMensajes.Text = ctrl.Traductor("Frm_Print_Generate_Format");
                                            this.Refresh();

									        StringBuilder sb = new StringBuilder("0:/root/jobs");

										        // Listing of 0:/root/jobs; it feeds the folder
										        // search and, for a new format, the numbering in
										        // CrearDirectorio.
										        ArrayList lista4 = c.instancia.devolverDirectoriosTJX(p.PRINTER_IP, sb);
									        
                                            //Comprobar si el formato ya esta en la machine
                                            var directorioActual = ComprobarSiExisteElFormato(lista4, c, p);
									        // From 0:/root/jobs/003/abstract.txt this gives
									        // 0:/root/jobs/003/, and the next lines cut the slash
									        // to leave 0:/root/jobs/003. When nothing was found
									        // the value stays empty.
									        var borrar = directorioActual.ToString().Replace("abstract.txt", "");
									        
									        if(borrar == null || borrar == string.Empty)
									        {
									        	c.instancia.GET_ID();
									        }
                                            if (borrar.EndsWith("/"))
                                            {
                                                borrar = borrar.Substring(0, borrar.Length - 1);
                                            }
										
									        try
                                            {
                                                // Existing folder: its files are overwritten in
                                                // place, so the job keeps its number.
                                                if (directorioActual != string.Empty)
                                                {
                                                    this.Refresh();
                                                    directorioActual = directorioActual.Replace("abstract.txt", "format.c");
                                                    // format.c is built locally for folder borrar;
                                                    // devolverRutaFichero gives the local file that is
                                                    // uploaded below.
                                                    tjxFormat.instancia.CrearFromatC(ctrl, p, borrar, dicVariableYNombreFormatC, fileBackgrounds, null, null);
                                                    prgBarCreateotherFiles.Value = 25;
                                                    lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Format");
                                                    lblMensajes.Refresh();

                                                    StringBuilder sb2 = new StringBuilder(borrar);
                                                    string nombreUBF = fileName.Replace(".ubf", "");
                                                    // Writes the format name without .ubf to the local
                                                    // abstract.txt, e.g. Label1.ubf gives Label1.
                                                    string rutaAbstract = GuardarEnArchivoAbstract(nombreUBF);
                                                    prgBarCreateotherFiles.Value = 50;

                                                    try
                                                    {
                                                                        // A format.c over 15 KB only raises a warning:
                                                                        // 16,000 bytes is about 15.6 KB and warns, 15,360
                                                                        // bytes is exactly 15 and does not. The upload goes
                                                                        // on either way.
                                                                        if (File.Exists(tjxFormat.instancia.devolverRutaFichero()))
								                                        {
								                                              if (new FileInfo(tjxFormat.instancia.devolverRutaFichero()).Length / 1024f > 15f)
								                                              {
								                                              	new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Message_FormatC_MaxLength"), 3, true, false, string.Empty, 0, string.Empty).ShowDialog();
								                                              }
								                                        }
                                                            
												                            // The first target is directorioActual, which by now
												                            // ends in format.c instead of abstract.txt.
												                            c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, tjxFormat.instancia.devolverRutaFichero(), directorioActual);

                                                            prgBarCreateotherFiles.Value = 75;
                                                            prgBarCreateotherFiles.Refresh();

                                                            c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, tjxFormat.instancia.devolverRutaFichero(), sb2.ToString() + "/format.c");
                                                            prgBarCreateotherFiles.Value = 85;
                                                            prgBarCreateotherFiles.Refresh();
                                                            // The new abstract.txt replaces the one already in
                                                            // the folder.
                                                            c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, rutaAbstract, sb2.ToString() + "/abstract.txt");
                                                            this.Refresh();
                                                            // format.png and format.ini are taken from the same
                                                            // local folder as abstract.txt, by swapping the file
                                                            // name in its path.
                                                            var formatpng = rutaAbstract.Replace("abstract.txt", "format.png");
                                                            var formatini = rutaAbstract.Replace("abstract.txt", "format.ini");
                                                        
                                                            c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, formatpng, sb2.ToString() + "/format.png");
                                                            c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, formatini, sb2.ToString() + "/format.ini");

                                                            prgBarCreateotherFiles.Value = 100;
                                                            this.Refresh();

                                                            prgBar.Value = 50;
                                                            this.Refresh();
                                                    }
                                                    catch (Exception exce)
                                                    {
                                                         // Upload errors in this block are only logged; the
                                                         // images and the .ubf are still sent.
                                                         Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exce.ToString());

                                                    }

                                                    this.Refresh();
                                                    prgBar.Value = 50;
                                                }
                                                else
                                                {
                                                    // New format: the first free job number gets a
                                                    // folder and an images subfolder, and borrar becomes
                                                    // that folder's path.
                                                    borrar = CrearDirectorio(lista4, p, c);
                                                    tjxFormat.instancia.CrearFromatC(ctrl, p, borrar, dicVariableYNombreFormatC, fileBackgrounds, null, null);
                                                    
                                                    lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Format");
                                                    lblMensajes.Refresh();

                                                    StringBuilder sb2 = new StringBuilder(borrar);
                                                    string nombreUBF = fileName.Replace(".ubf", "");
                                                    string rutaAbstract = GuardarEnArchivoAbstract(nombreUBF);
                                                    
                                                    try
                                                    {
										                if (File.Exists(tjxFormat.instancia.devolverRutaFichero()))
								                            {
								                              if (new FileInfo(tjxFormat.instancia.devolverRutaFichero()).Length / 1024f > 15f)
								                              {
								                              	new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Message_FormatC_MaxLength"), 3, true, false, string.Empty, 0, string.Empty).ShowDialog();
								                              }
								                            }
                                                        // New folder: format.c and abstract.txt go in first,
                                                        // then format.png and format.ini.
                                                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, tjxFormat.instancia.devolverRutaFichero(), sb2.ToString() + "/format.c");
                                                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, rutaAbstract, sb2.ToString() + "/abstract.txt");

                                                        this.Refresh();
                                                        var formatpng = rutaAbstract.Replace("abstract.txt", "format.png");
                                                        var formatini = rutaAbstract.Replace("abstract.txt", "format.ini");
                                                        
                                                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, formatpng, sb2.ToString() + "/format.png");
                                                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, formatini, sb2.ToString() + "/format.ini");

                                                        // The overall bar stands at 85 once the files of a
                                                        // new folder have been sent.
                                                        prgBar.Value = 85;
                                                        this.Refresh();
                                                    }
                                                    catch (Exception exc1)
                                                    {
                                                          Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exc1.ToString());

                                                    }
                                                }
                                                //Aqui eliminamos todo el directorio Images para dejarlo limpio
                                                var listaImgs = c.instancia.devolverDirectoriosTJX(p.PRINTER_IP, new StringBuilder(borrar.ToString() + "/images"));
                                                for (int k = 0; k < listaImgs.Count; k++)
                                                {
                                                    if (!listaImgs[k].ToString().Equals(".") && !listaImgs[k].ToString().Equals(".."))
                                                    {
                                                        c.instancia.DELETE_FILE(listaImgs[k].ToString());
                                                    }
                                                }

                                                //Le añadiremos los archivos gráficos y códigos de barras
                                                for(int k=0;k<fileBackgrounds.Count;k++)
                                                {
                                                	// Fixed texts rendered to bitmaps by EnviarFuentes
                                                	// are uploaded under images/ with their local file
                                                	// name.
                                                	if( fileBackgrounds[k] is TextLiteralAplink)
                                                	{
                                                	if(((TextLiteralAplink)fileBackgrounds[k]).enviarComoImagenFijaPath != null)
                                                	{
                                                 	var rutaImagenFijaEnTJX = borrar + "/images/"+  Path.GetFileName( ((TextLiteralAplink)fileBackgrounds[k]).enviarComoImagenFijaPath);
                                                 	c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, ((TextLiteralAplink)fileBackgrounds[k]).enviarComoImagenFijaPath, rutaImagenFijaEnTJX);
                                                 	}
                                                	}
                                                }
                                                // Image objects and barcodes are converted and
                                                // uploaded into the same images folder.
                                                EnviarImagenes(borrar, p, fileBackgrounds, c);

                                                //Enviamos el ubf original al directorio de formatos de la TJX
                                                StringBuilder sb3 = new StringBuilder(borrar);
                                                // Contains accepts .ubf anywhere in the name; Label1
                                                // becomes Label1.ubf.
                                                string ubfEnviar = fileName;
                                                if (!ubfEnviar.Contains(".ubf"))
                                                {
                                                    ubfEnviar = ubfEnviar + ".ubf";
                                                }
                                                // Path.Combine returns the second part unchanged
                                                // when it is already rooted, so a full path taken
                                                // from the format grid is used as it is.
                                                string RutaUbfEnviar = Path.Combine("C:/BRIRITOR/FORMAT/", ubfEnviar);
                                                // The copy goes inside the job folder, e.g.
                                                // 0:/root/jobs/003/Label1.ubf.
                                                string rutaubfMirror = sb3.ToString() + "/" + Path.GetFileName(ubfEnviar);
                                                c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, RutaUbfEnviar, rutaubfMirror);
                                          
                                                // SymbolsTable.ini is sent only when the local
                                                // folder holds one.
                                                if (File.Exists(Path.Combine(mydocpath, "SymbolsTable.ini")))
                                                    {
                                                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, Path.Combine(mydocpath, "SymbolsTable.ini"), sb3.ToString() + "/SymbolsTable.ini");
                                                    }
								        		// Set only here, after the whole upload block ran;
								        		// CargarParametrosYCrearFormatosIndexTJX reads it.
								        		rutaImpresion = rutaubfMirror;
                                            }
                                            catch (Exception exc)
                                            {
                                                // Any other error while preparing or uploading ends
                                                // the send with a message and false.
                                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());
                                                new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Error_Process_Printing"), 1, true, false, string.Empty, 0, string.Empty).ShowDialog();  
                                                return false;
                                            }

										// mydir is the job folder name, e.g. 003. The printing
										// below runs only when the Print switch is on.
										var mydir = Path.GetFileName(borrar);
											//Comprobamos si queremos imprimir el archivo que hemos enviado
                                        if (picPrint.Tag.Equals("on") && filename != null && filename != string.Empty)
                                        {
                                            lblMensajes.Text = ctrl.Traductor("Frm_Main_Print_Help");
                                            if (borrar != null && borrar != string.Empty)
                                            {
                                                mydir = Path.GetFileName(borrar);
                                                ushort idDir = 0;
                                                if (mydir != null && mydir != string.Empty)
                                                {
                                                    var resultado = 0;
                                                    // The folder name is read as a number: 003 gives 3,
                                                    // so the job starts with id 3. A name that is not a
                                                    // number throws here, and the outer catch returns
                                                    // false.
                                                    idDir = Convert.ToUInt16(mydir);
                                            // Ready prints at once; Busy pauses the printer first
                                            // and then prints. Any other status leaves resultado
                                            // at 0, so no job starts and FORMAT_RFRSH is called.
                                            if (c.instancia.GetStatus(p.PRINTER_IP) == AtributosComunesITJX.TJXStatusEnum.Ready)
                                                    {
                                                        System.Threading.Thread.Sleep(100);
                                                        // The delay is PMAQUINA.DELAY divided by ten as a
                                                        // double and turned to text in the current culture:
                                                        // 150 gives 15, 155 gives 15.5, or 15,5 where the
                                                        // comma is the decimal separator.
                                                        resultado = c.instancia.imprimirJob(idDir.ToString(), (p.PMAQUINA.DELAY/10d).ToString(),"0", new Dictionary<string, string>());
                                                    }
                                                    else if (c.instancia.GetStatus(p.PRINTER_IP) == AtributosComunesITJX.TJXStatusEnum.Busy)
                                                    {
                                                        System.Threading.Thread.Sleep(100);
                                                        c.instancia.pausarImpresora(p.PRINTER_IP, 0);
                                                        System.Threading.Thread.Sleep(100);
                                                        resultado = c.instancia.imprimirJob(idDir.ToString(), (p.PMAQUINA.DELAY/10d).ToString(),"0", new Dictionary<string, string>());
                                                    }
                                                    // A nonzero result only warns; zero refreshes the
                                                    // printer's format list.
                                                    if (resultado != 0)
                                                    {
                                                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Error_Process_Printing"), 3, true, false, string.Empty, 0, string.Empty).ShowDialog();  
                                                    }
                                                    else
                                                    {
                                                        c.instancia.FORMAT_RFRSH();
                                                    }
                                                }
                                            }
                                        }

									// Each step bar is set to 100 and its tick shown, also when
									// earlier steps only logged errors.
									prgBarAdaptSources.Value = 100;
                                    FinalizarEnvioDeFuentes();
                                    prgBarCreateFormats.Value = 100;
                                    FinalizarEnvioDeFormatos();
                                    prgBarCreateotherFiles.Value = 100;
                                    FinalizarEnvioDeOtherFiles();
                                    prgBar.Value = 100;
                                    this.Refresh();
                                        }

                                    // The index is rewritten after each format, so it can include
                                    // the job just sent.
                                    reEscribirListaDeFormatos(c, p);

                                    // TJX printers get the DPI message from ControlTJXImpresion;
                                    // others get the plain success message.
                                    if (p.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                                    {
                                        ControlTJXImpresion(p, c);

                                    }
                                    else {
                                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, string.Empty, 0, string.Empty);
                                        frm.ShowDialog();
                                    }
                                    this.Close();

                                }
                            }
                        }
                    }
                    
                }
                return true;
            }
            catch
            {
                // Any exception not caught further in, including one from the index rewrite, ends
                // here with false and is not logged.
                return false;
            }
        }
        /// <summary>
        /// Funcion que hace la aceptación del formulario
        /// </summary>
        /// <param name="sender">Objeto que lanza la funcion</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void picAccept_Click(object sender, EventArgs e)
        {
            // Runs the send only when the configured machine type is tjx or tij; otherwise the
            // click does nothing. The form closes whether the send returns true or false; only an
            // exception keeps it open, after the error message.
            try
            {
                if(ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx")||ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tij"))
                {
                    if (aceptarFormularioFormatosTIJ())
                    {
                        this.prgBar.Value = 100;
                        this.prgBar.Refresh();
                        this.lblMensajes.Visible = false;
                        this.Close();
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 2, true, false, string.Empty, 0, string.Empty);
                frm.ShowDialog();
            }
        }
        
        /// <summary>
        /// Shows the closing message for a TJX printer. The text gets 300 when the printer's
        /// vertical resolution is 300 and 600 for any other value. With printing on and status Busy
        /// the hint is the Reset_No text; with printing off, or status Ready, it is the Reset_Yes
        /// text. With printing on and any other status no message appears.
        /// </summary>
        private void ControlTJXImpresion(Printer p, TJXControl c)
        {
            // Status is read from the configured machine's IP, not from p.
            var status = c.instancia.GetStatus(ctrl.machine.PRINTER_IP);
            if (p.PMAQUINA.RESOLUCION_VERTICAL == 300)
            {
                if (picPrint.Tag != null)
                {
                    if (picPrint.Tag.Equals("on") && status == AtributosComunesITJX.TJXStatusEnum.Busy)
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "300"), 2, true, false, string.Empty, 4000, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_No") + " )");
                        frm.ShowDialog();

                    }else if (picPrint.Tag.Equals("off") || status ==AtributosComunesITJX.TJXStatusEnum.Ready)
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "300"), 2, true, false, string.Empty, 4000, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_Yes") + " )");
                        frm.ShowDialog();

                    }
                }
            }
            else
            {
                if (picPrint.Tag != null)
                {
                    if (picPrint.Tag.Equals("on") && status == AtributosComunesITJX.TJXStatusEnum.Busy)
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "600"), 2, true, false, string.Empty, 4000, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_No") + " )");
                        frm.ShowDialog();

                    }else if (picPrint.Tag.Equals("off") || status ==AtributosComunesITJX.TJXStatusEnum.Ready)
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "600"), 2, true, false, string.Empty, 4000, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_Yes") + " )");
                        frm.ShowDialog();

                    }
                }
            }
        }
        /// <summary>
        /// Función que obtiene las fuentes del formato
        /// </summary>
        /// <param name="font">Ruta de la fuente del formato</param>
        /// <returns>Devuelve un array con todas las rutas de las fuentes utilizadas</returns>
        private string[] getFontFileNames(string font)
        {
            // Collects font file names from the HKLM Fonts registry key whose value names start
            // with font, ignoring case: Arial matches Arial (TrueType) and Arial Bold (TrueType).
            // Any failure, such as a missing key, gives an empty array.
            try
            {
                List<string> files = new List<string>();

                RegistryKey regis = Registry.LocalMachine;
                regis = regis.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts");
                string[] ret = regis.GetValueNames();
                for (int i = 0; i < ret.Length; i++)
                {
                    string value = ret[i];
                    if (value.ToUpper().StartsWith(font.ToUpper()))
                    {
                        files.Add(regis.GetValue(value).ToString());
                    }
                }

                ret = files.ToArray();
                return ret;
            }
            catch
            {
                return new string[0];
            }
        }
        /// <summary>
        /// Función que de un objeto del tipo imagen obtiene su ruta
        /// </summary>
        /// <param name="objeto">Objeto del tipo imagen</param>
        /// <param name="path">Ruta al imagen</param>
        /// <returns>Devuelve un ArrayList con todas las rutas de las imagenes seleccionadas</returns>
        private ArrayList getImagenesFileNames(ImageObject objeto, string path)
        {
            // Lists the image files behind an ImageObject. A pictogram yields its path and the d
            // and t variants when they exist, e.g. pic.bmp, picd.bmp and pict.bmp, leaving missing
            // files out. Any other image yields its path whether or not the file exists. Errors
            // give an empty list.
            try
            {
                ArrayList ret = new ArrayList();
                if (objeto.bolPictograma)
                {
                    if (File.Exists(objeto.Path))
                    {
                        ret.Add(objeto.Path);
                    }
                    if (File.Exists((objeto.Path).Replace(".bmp", "d.bmp")))
                    {
                        ret.Add(((objeto.Path).Replace(".bmp", "d.bmp")));
                    }
                    if (File.Exists((objeto.Path).Replace(".bmp", "t.bmp")))
                    {
                        ret.Add(((objeto.Path).Replace(".bmp", "t.bmp")));
                    }
                }
                else
                {
                    ret.Add(objeto.Path);
                }
                return ret;
            }
            catch
            {
                return new ArrayList();
            }
        }
        
        /// <summary>
        /// Función que visualiza la barra de progreso sendFormat y su textbox son visibles
        /// </summary>
        private void IniciarEnvioDeFormatos()
        {
            // Shows the format step bar at zero.
            prgBarCreateFormats.Visible = true;
            prgBarCreateFormats.Value = 0;
        }
        /// <summary>
        /// Función que oculta la barra de progreso sendFormat y su textbox son visibles
        /// </summary>
        private void FinalizarEnvioDeFormatos()
        {
            // Hides the format bar and shows its tick; Refresh paints it now, because the send
            // runs on the UI thread.
            prgBarCreateFormats.Visible = false;
            prgBarCreateFormats.Value = 100;
            prgBarCreateFormats.ResumeLayout();
            picOkSendformats.Visible = true;
            prgBarCreateFormats.Update();
            prgBarCreateFormats.Refresh();
            this.Refresh();
        }
        /// <summary>
        /// Función que visualiza la barra de progreso sendOtherFiles y su textbox son visibles
        /// </summary>
        private void IniciarEnvioDeOtherFiles()
        {
            prgBarCreateotherFiles.Visible = true;
            prgBarCreateotherFiles.Value = 0;
        }
        /// <summary>
        /// Función que oculta la barra de progreso sendOtherFiles y su textbox son visibles
        /// </summary>
        private void FinalizarEnvioDeOtherFiles()
        {
			// Same for the auxiliary-files bar. The 100 ms sleep blocks the UI thread, with the
			// tick already painted.
			prgBarCreateotherFiles.Visible = false;
            picOkCreateOtherFiles.Visible = true;
            prgBarCreateotherFiles.Value = 100;
            prgBarCreateotherFiles.ResumeLayout();
            
            prgBarCreateotherFiles.Update();
            prgBarCreateotherFiles.Refresh();
            Thread.Sleep(100);
            this.Refresh();
        }
        /// <summary>
        /// Funcioón que visualiza la barra de progreso sendFonts en el GUI
        /// </summary>
        private void IniciarEnvioDeFuentes()
        {
            prgBarAdaptSources.Value = 0;
            prgBarAdaptSources.Visible = true;
        }
        /// <summary>
        /// Función que ocula la barra de progreso sendFonts en el GUI
        /// </summary>
        private void FinalizarEnvioDeFuentes()
        {
            // Same for the font bar.
            prgBarAdaptSources.Value = 100;
            picOkAdaptsources.Visible = true;
            prgBarAdaptSources.Visible = false;
            prgBarAdaptSources.ResumeLayout();
            
            prgBarAdaptSources.Update();
            prgBarAdaptSources.Refresh();

            Thread.Sleep(100);
            this.Refresh();
        }
        /// <summary>
        /// Funcion que se ejecuta cuando se añaden filas a la lista de impresoras
        /// </summary>
        /// <param name="sender">Objeto que lanza la función</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void dgPrinters_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Ticks each row whose name and IP equal the configured machine's. All rows are
            // scanned on each event, so rows added earlier are covered too;
            // worker_RunWorkerCompleted later unticks the row again if that printer did not
            // answer.
            if (dgPrinters.Rows.Count > 0)
            {
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    // Mono raises RowsAdded before the new row's cells hold their values.
                    string name = Convert.ToString(dgPrinters.Rows[i].Cells[1].Value);
                    string ip = Convert.ToString(dgPrinters.Rows[i].Cells[2].Value);
                    if (name.ToString().Equals(ctrl.machine.PRINTER_NAME) && ip.ToString().Equals(ctrl.machine.PRINTER_IP))
                    {
                        dgPrinters.Rows[i].Cells[0].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Funcion que se ejecuta cuando se pulsa sobre el check de seleccionar todas las impresoras
        /// </summary>
        /// <param name="sender">Objeto que lanza la función</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void picSeleccionarTodoasLasImpresoras_Click(object sender, EventArgs e)
        {
            // From off: ticks each row whose Tag reads true. If at least one was ticked the switch
            // turns on; if no printer answered, an error appears and the switch stays off. The
            // summary labels are not refreshed in this branch.
            if (picSeleccionarTodoasLasImpresoras.Tag.ToString().ToLower().Equals("off"))
            {
                bool sel = false;
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    if (dgPrinters.Rows[i].Tag.ToString().ToLower().Equals("true"))
                    {
                        DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgPrinters.Rows[i].Cells[0];
						cell.Value = true;
                        sel = true;
                    }
                }
				if (sel)
                {
                    picSeleccionarTodoasLasImpresoras.Tag = "on";
                    picSeleccionarTodoasLasImpresoras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                }
                else
                {
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_No_Conexion_TIJ"), 1, true, false, string.Empty, 0, string.Empty);
                    frm.ShowDialog();
                }
                dgPrinters.Refresh();
            }
            else
            {
                // From on: the switch turns off and every row is unticked, whatever its Tag.
                picSeleccionarTodoasLasImpresoras.Tag = "off";
                picSeleccionarTodoasLasImpresoras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgPrinters.Rows[i].Cells[0];
                    if (dgPrinters.Rows[i].Tag.ToString().ToLower().Equals("true"))
                    {
                        cell.Value = false;
                    }
                    else
                    {
                        cell.Value = false;
                    }
                }
                dgPrinters.Refresh();
                revisarSeleccionados();
            }

        }
        /// <summary>
        /// Funcion que se ejecuta cuando se pulsa sobre el check de seleccionar todos los formatos
        /// </summary>
        /// <param name="sender">Objeto que lanza la función</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void picSeleccionarTodosLosFormatos_Click(object sender, EventArgs e)
        {
            // On ticks every format. Off unticks all rows but the one whose shown text equals
            // fileName, ignoring case, so the format being edited stays chosen when its row text
            // matches fileName.
            if (picSeleccionarTodosLosFormatos.Tag.ToString().ToLower().Equals("off"))
            {
                picSeleccionarTodosLosFormatos.Tag = "on";
                picSeleccionarTodosLosFormatos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;

                for (int i = 0; i < dgFormats.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgFormats.Rows[i].Cells[0];
                    cell.Value = true;
                }
                
                dgFormats.Refresh();
                
            }
            else
            {
                picSeleccionarTodosLosFormatos.Tag = "off";
                picSeleccionarTodosLosFormatos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;

                for (int i = 0; i < dgFormats.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgFormats.Rows[i].Cells[0];
                    var celda = dgFormats.Rows[i].Cells[1];

						if(fileName.ToLower().Equals(celda.FormattedValue.ToString().ToLower())){
							cell.Value = true;}else{cell.Value = false;}
                }
                
            }

			revisarSeleccionados();
        }
        /// <summary>
        /// Función que envia las fuentes utilizadas en los formatos
        /// </summary>
        /// <param name="ListaObjetosFormato">Lista de objetos del formato</param>
        /// <param name="formatoSeleccionado">Formato seleccionado a imprimir</param>
        /// <param name="nombreFormato">Nombre del formato</param>
        /// <param name="p">Impresora</param>
        /// <param name="c">Control TJX</param>
        /// <returns>Devuelve True si todo es correcto y false si se produce un error</returns>
        private bool EnviarFuentes(ref List<BaseObject> ListaObjetosFormato, string formatoSeleccionado, string nombreFormato, Printer p, TJXControl c)
        {
            // Prepares the fonts and fixed-text images of a format, using the configured machine's
            // IP and resolution. For each variable, date or counter text, the font name is the
            // family without spaces plus horizontal resolution, vertical resolution and size:
            // Arial Black at 600 by 600, size 12, gives ArialBlack_600_600_12. A missing font is
            // generated from the Windows .ttf into the local Fonts folder and uploaded to
            // 0:/root/fonts. Fixed texts become rotated bitmaps whose path is stored on the
            // object. An error in one object is logged and the next object goes on.
            try
            {
				this.Refresh();
                
                List<string> fuentesEnImpresora = new List<string>();

                int maxAttempts = 3;
                // Up to three times, a TJX_2_5 driver instance is replaced by a new TJXControl on
                // the configured machine's IP.
                for (int i = 0; i < maxAttempts; i++)
                {
                    if (c.instancia is TJX_2_5)
                    {
                        c = new TJXControl(ctrl.machine.PRINTER_IP, 9900, string.Empty);
                    }
                }

                AtributosComunesITJX.TJXStatusEnum status = AtributosComunesITJX.TJXStatusEnum.Ready;

				// mydocpath is rebuilt so the Fonts folder sits under the current local TJX
				// folder.
				llenarmydocpath();
				
				var pathFuentes = Path.Combine(mydocpath, "Fonts");
				
                // A missing Fonts folder is created so that generated .fnt files can be written
                // into it.
                if (Directory.Exists(pathFuentes))
                {
                    var fuentesArr = Directory.GetFiles(pathFuentes);
                    for (int i = 0; i < fuentesArr.Length; i++)
                    {
                        fuentesEnImpresora.Add(fuentesArr[i].ToString());
                    }
                }
                else
                {
                    Directory.CreateDirectory(pathFuentes);
                }

                for (int i = 0; i < ListaObjetosFormato.Count; i++)
                {
                	try{
                    if (status == AtributosComunesITJX.TJXStatusEnum.Ready || status == AtributosComunesITJX.TJXStatusEnum.Busy)
                    {
                        if (ListaObjetosFormato[i] is iVariableObject || ListaObjetosFormato[i] is iDateTimeObject || ListaObjetosFormato[i] is iCounterObject)
                        {
                            TextObject text = (TextObject)ListaObjetosFormato[i];
                            string nombreFuente = text.fuente.Replace(" ", "");
                            nombreFuente = nombreFuente + "_" + ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL + "_" + text.tamano;
                            // A name already in the list is not generated again within this call.
                            if (!fuentesEnImpresora.Contains(nombreFuente + ".fnt"))
                            {
                                    bool result = false;
                                    // Only a TJX_UBT20 driver is first asked whether the printer
                                    // already holds the font; if it does, the name is just
                                    // recorded.
                                    if (c.instancia is TJX_UBT20)
                                    {
                                        result = c.instancia.FONT_INFO(nombreFuente + ".fnt");
                                    }

                                    if (!result)
                                    {
                                        // The Windows Fonts folder is taken as the parent of the
                                        // System folder plus Fonts: C:\Windows\System32 gives
                                        // C:\Windows\Fonts.
                                        var sourceFonts = Path.Combine(System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Fonts");

                                        var nombreTTF = "ARIAL";

                                        if (listaDeFuentes != null)
                                        {
                                            if (listaDeFuentes.ContainsKey(text.fuente))
                                            {
                                                nombreTTF = listaDeFuentes[text.fuente];
                                            }else
                                            {
                                                nombreTTF = listaDeFuentes["Arial"];
                                            }
                                        }
                                        // Without the .ttf file the object is skipped and keeps no
                                        // sent font name.
                                        if (File.Exists(Path.Combine(sourceFonts, nombreTTF + ".ttf")))
                                        {
											llenarmydocpath();
								            Graphics prepGraphics = this.CreateGraphics();
                                            string cadena = text.text;
                                            System.Drawing.Font fonttt = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, text);
                                            // The text is measured with the form's Graphics, and
                                            // GenerarFuentes receives this width.
                                            float anchoRealDeLaCadena = prepGraphics.MeasureString(cadena, fonttt).Width;

	                                        bool cirilico=false;
	                                        // Decides whether a character map must be built for
	                                        // this text and reports whether the text is Cyrillic.
	                                        var hayquecrearelmapa = ctrl.verSiHayQueCrearElMapa(cadena,out cirilico);
	                                        
                                            if (!hayquecrearelmapa)
                                            {
                                                if (!c.instancia.FONT_INFO(nombreFuente + ".fnt"))
                                                {
                                                    if (cirilico==true)
                                                    {
                                                        // Cyrillic fonts get the format name and _Cirilico
                                                        // appended, e.g.
                                                        // ArialBlack_600_600_12_Label1_Cirilico, and are not
                                                        // added to the list, so a later object can generate
                                                        // them again.
                                                        nombreFuente = nombreFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato)+"_Cirilico";
                                                    }
                                                    
                                                    if (c.instancia.GenerarFuentes(ctrl.machine.PRINTER_IP, fonttt.Name, cadena, anchoRealDeLaCadena, Path.Combine(sourceFonts, nombreTTF + ".ttf"), pathFuentes + "/" + nombreFuente + ".fnt", text.tamano, ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL, ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL,false,cirilico))
                                                    {
                                                        // The generated .fnt is uploaded to 0:/root/fonts
                                                        // under the same file name.
                                                        c.instancia.EnviarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, pathFuentes + "/" + nombreFuente + ".fnt", "0:/root/fonts/" + nombreFuente + ".fnt");
                                                        if (cirilico != true)
                                                        {
                                                          fuentesEnImpresora.Add(nombreFuente + ".fnt");
                                                        }                                                        
                                                        try
                                                        {
                                                            text.nombreDeLaFuenteEnviadaAlTJX = nombreFuente;
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                    // Map fonts are tied to the format, e.g.
                                                    // ArialBlack_600_600_12_Label1, and this overload
                                                    // generates and uploads them on each call.
                                                    nombreFuente = nombreFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato);

                                                    if (c.instancia.GenerarFuentes(ctrl.machine.PRINTER_IP, fonttt.Name, cadena, anchoRealDeLaCadena, Path.Combine(sourceFonts, nombreTTF + ".ttf"), pathFuentes + "/" + nombreFuente + ".fnt", text.tamano, ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL, ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL,true,cirilico))
                                                    {
                                                        c.instancia.EnviarFicheroRutasCompletas(ctrl.machine.PRINTER_IP, pathFuentes + "/" + nombreFuente + ".fnt", "0:/root/fonts/" + nombreFuente + ".fnt");
                                                        try
                                                        {
                                                            text.nombreDeLaFuenteEnviadaAlTJX = nombreFuente;
                                                        }
                                                        catch { }
                                                    }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The printer already holds this font, so only its name is
                                        // recorded.
                                        fuentesEnImpresora.Add(nombreFuente + ".fnt");
                                    }
                            }
                        }
                        else if (ListaObjetosFormato[i] is TextLiteralAplink)
                        {
                            // Fixed text is drawn as a bitmap and saved in mydocpath under a
                            // 15-digit name made of day, month, year, hour, minute, second and
                            // milliseconds.
                            Bitmap imgFinal = ctrl.getObjetoTextocomoBitmap( this.CreateGraphics(),(TextObject)ListaObjetosFormato[i]);
                            DateTime ahora = DateTime.Now;
                            string nombreImagen = ahora.ToString("ddMMyyHHmmssfff") + ".bmp";
                            ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath = Path.Combine(mydocpath, nombreImagen);
                               imgFinal.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                                try
                                {
									imgFinal.Dispose();
                                    Bitmap btmTmp = new Bitmap(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                                    // Pixels go to millimetres at 180 per inch and back, so at 180
                                    // the size is kept: 100 by 40 px stays 100 by 40. With
                                    // vertical resolution 600 the factor 360 doubles it to 200 by
                                    // 80.
                                    double ancho = Convert.ToDouble((btmTmp.Width * 25.4 / 180));
                                    double alto = Convert.ToDouble((btmTmp.Height * 25.4 / 180));

                                    int temp = Convert.ToInt32((ancho / 25.4 * 180));
                                    int temp1 = Convert.ToInt32((alto / 25.4 * 180));

                                    if ( ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 600)
                                    {
                                        temp = Convert.ToInt32((ancho / 25.4 * 360));
                                        temp1 = Convert.ToInt32((alto / 25.4 * 360));
                                    }

                                    Bitmap imagenResize = new Bitmap(btmTmp, temp, temp1);
                                    imagenResize.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", ImageFormat.Bmp);
                                    // rotateImage writes the turned and converted bitmap to a
                                    // second fixed temp file, which then replaces the file named
                                    // in enviarComoImagenFijaPath.
                                    rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", ((TextLiteralAplink)ListaObjetosFormato[i]).Rotation, ListaObjetosFormato[i]);
                                    Bitmap btm = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
									btmTmp.Dispose();
                                    btm.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);
									btm.Dispose();
                                    if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp"))
                                    {
                                        File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp");
                                    }
                                    if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp"))
                                    {
                                        File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                }
                        }
                    // Past the middle of the object list the font bar moves to 50.
                    if (i > (ListaObjetosFormato.Count / 2))
                    {
                        prgBarAdaptSources.Value = 50;
                        this.Refresh();
                    }
                	}else
                	{
                	 frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Title"), 1, true, false, string.Empty, 0, string.Empty);
	                    frm.BringToFront();
	                    frm.ShowDialog();
	                    this.Close();
	                    Dispose();
	                    return false;
                	}
                    }catch(Exception ex){
                    	
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    	}
                }

                    prgBarAdaptSources.Value = 75;
                    this.Refresh();
               
            }catch
            {
                return false;
            }


            return true;

        }

        /// <summary>
        /// Overload used by aceptarFormularioFormatosTIJ. It works like the one above but takes IP
        /// and resolution from p, asks FONT_INFO again before uploading a generated font, and
        /// handles the map case only when the base font is missing on the printer. Errors in the
        /// font part are not caught per object: they end the loop and the method returns false. The
        /// bar advances by 100 / count per object and ends at 100.
        /// </summary>
        private bool EnviarFuentes(ref List<BaseObject> ListaObjetosFormato, string formatoSeleccionado, string nombreFormato,TJXControl c, Printer p)
        {
            try
            {
                this.Refresh();

                List<string> fuentesEnImpresora = new List<string>();

                AtributosComunesITJX.TJXStatusEnum status = AtributosComunesITJX.TJXStatusEnum.Ready;
                		
				llenarmydocpath();
				
				var pathFuentes = Path.Combine(mydocpath, "Fonts");
				
                if (Directory.Exists(pathFuentes))
                {
                    var fuentesArr = Directory.GetFiles(pathFuentes);
                    for (int i = 0; i < fuentesArr.Length; i++)
                    {
                        fuentesEnImpresora.Add(fuentesArr[i].ToString());
                    }
                }
                else
                {
                    Directory.CreateDirectory(pathFuentes);
                }

                prgBarAdaptSources.Value = 0;
                prgBarAdaptSources.Maximum = 100;

                // Integer step: 7 objects give 14, so the bar reads 14, 28 and so on up to 98 and
                // then 100; more than 100 objects give 0 and the bar only moves at the end. An
                // empty list divides by zero here, which the outer catch turns into false.
                int totalBar = 100 / ListaObjetosFormato.Count;
                for (int i = 0; i < ListaObjetosFormato.Count; i++)
                {
                    if (status == AtributosComunesITJX.TJXStatusEnum.Ready || status == AtributosComunesITJX.TJXStatusEnum.Busy)
                    {
                        if (ListaObjetosFormato[i] is iVariableObject || ListaObjetosFormato[i] is iDateTimeObject || ListaObjetosFormato[i] is iCounterObject)
                        {

                            TextObject text = (TextObject)ListaObjetosFormato[i];
                            string nombreFuente = text.fuente.Replace(" ", "");
                            nombreFuente = nombreFuente + "_" + p.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + p.PMAQUINA.RESOLUCION_VERTICAL + "_" + text.tamano;
                            // Names generated earlier in this call are not generated a second
                            // time.
                            if (!fuentesEnImpresora.Contains(nombreFuente + ".fnt"))
                            {
                                var sourceFonts = Path.Combine(System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Fonts");
                                var nombreTTF = "ARIAL";
                                // An unknown family falls back to the Arial entry; with neither
                                // entry present the default ARIAL stays, so ARIAL.ttf is looked
                                // for.
                                if (listaDeFuentes != null)
                                {
                                    if (listaDeFuentes.ContainsKey(text.fuente))
                                    {
                                        nombreTTF = listaDeFuentes[text.fuente];
                                    }
                                    else if (listaDeFuentes.ContainsKey("Arial"))
                                    {
                                        nombreTTF = listaDeFuentes["Arial"];
                                    }
                                }
                                if (File.Exists(Path.Combine(sourceFonts, nombreTTF + ".ttf")))
                                {
                                llenarmydocpath();
                                System.Drawing.Graphics prepGraphics = this.CreateGraphics();
                                string cadena = text.text;
                                System.Drawing.Font fonttt = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, text);
                                float anchoRealDeLaCadena = prepGraphics.MeasureString(cadena, fonttt).Width;

                                bool cirilico = false;
                                var hayquecrearelmapa = ctrl.verSiHayQueCrearElMapa(cadena, out cirilico);

                                // fontPrinterName joins the font name with the format name
                                // stripped of .ubf and spaces: My Label.ubf gives
                                // ArialBlack_600_600_12_MyLabel.
                                string currentFormat = formatoSeleccionado.Replace(".ubf", string.Empty);
                                currentFormat = currentFormat.Replace(" ", string.Empty);
                                var fontPrinterName = nombreFuente + "_" + currentFormat;

                                if (!hayquecrearelmapa)
                                {
                                    // Non-map text: the font is generated only when the printer
                                    // lacks it.
                                    if (!c.instancia.FONT_INFO(nombreFuente + ".fnt"))
                                    {
                                        if (cirilico == true)
                                        {
                                            nombreFuente = nombreFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato) + "_Cirilico";
                                        }

                                        if (c.instancia.GenerarFuentes(p.PRINTER_IP, fonttt.Name, cadena, anchoRealDeLaCadena, Path.Combine(sourceFonts, nombreTTF + ".ttf"), pathFuentes + "/" + nombreFuente + ".fnt", text.tamano, p.PMAQUINA.RESOLUCION_HORIZONTAL, p.PMAQUINA.RESOLUCION_VERTICAL, false, cirilico))
                                        {
                                            if (!c.instancia.FONT_INFO(nombreFuente + ".fnt"))
                                            {
                                                // Uploaded only if the printer still lacks the font
                                                // once it has been generated.
                                                c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, pathFuentes + "/" + nombreFuente + ".fnt", "0:/root/fonts/" + nombreFuente + ".fnt");
                                            }
                                            // Cyrillic names are not recorded, so another Cyrillic
                                            // text object can generate its font again.
                                            if (cirilico != true)
                                            {
                                                fuentesEnImpresora.Add(nombreFuente + ".fnt");
                                            }
                                            try
                                            {
                                                text.nombreDeLaFuenteEnviadaAlTJX = nombreFuente;
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                else if (!c.instancia.FONT_INFO(nombreFuente + ".fnt"))
                                {
                                    // In the map branch, the local file uses nombreFormato, while
                                    // the file on the printer and the name stored on the object
                                    // are fontPrinterName.
                                    nombreFuente = nombreFuente + "_" + System.IO.Path.GetFileNameWithoutExtension(nombreFormato);

                                    if (c.instancia.GenerarFuentes(p.PRINTER_IP, fonttt.Name, cadena, anchoRealDeLaCadena, Path.Combine(sourceFonts, nombreTTF + ".ttf"), pathFuentes + "/" + nombreFuente + ".fnt", text.tamano, p.PMAQUINA.RESOLUCION_HORIZONTAL, p.PMAQUINA.RESOLUCION_VERTICAL, true, cirilico))
                                    {
                                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, pathFuentes + "/" + nombreFuente + ".fnt", "0:/root/fonts/" + fontPrinterName + ".fnt");
                                        try
                                        {
                                            text.nombreDeLaFuenteEnviadaAlTJX = fontPrinterName;
                                        }
                                        catch { }
                                    }
                                }
                                }
                            }
                        }
                        else if (ListaObjetosFormato[i] is TextLiteralAplink)
                        {
                            // Fixed texts take the same bitmap route as in the overload above,
                            // sized by p's vertical resolution.
                            Bitmap imgFinal = ctrl.getObjetoTextocomoBitmap(this.CreateGraphics(), (TextObject)ListaObjetosFormato[i]);
                            DateTime ahora = DateTime.Now;
                            string nombreImagen = ahora.ToString("ddMMyyHHmmssfff") + ".bmp";
                            ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath = Path.Combine(mydocpath, nombreImagen);
                            imgFinal.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                            try
                            {
                                imgFinal.Dispose();
                                Bitmap btmTmp = new Bitmap(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                                double ancho = Convert.ToDouble((btmTmp.Width * 25.4 / 180));
                                double alto = Convert.ToDouble((btmTmp.Height * 25.4 / 180));

                                int temp = Convert.ToInt32((ancho / 25.4 * 180));
                                int temp1 = Convert.ToInt32((alto / 25.4 * 180));

                                if (p.PMAQUINA.RESOLUCION_VERTICAL == 600)
                                {
                                    temp = Convert.ToInt32((ancho / 25.4 * 360));
                                    temp1 = Convert.ToInt32((alto / 25.4 * 360));
                                }

                                Bitmap imagenResize = new Bitmap(btmTmp, temp, temp1);
                                // These fixed temp paths under C:/BRIRITOR/IMAGES are shared with
                                // EnviarImagenes. They are deleted after each object, so the next
                                // object starts from fresh files.
                                imagenResize.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", ImageFormat.Bmp);
                                rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", ((TextLiteralAplink)ListaObjetosFormato[i]).Rotation, ListaObjetosFormato[i]);
                                Bitmap btm = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
                                btmTmp.Dispose();
                                btm.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);
                                btm.Dispose();
                                if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp"))
                                {
                                    File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp");
                                }
                                if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp"))
                                {
                                    File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
                                }
                            }

                            catch (Exception ex)
                            {
                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            }
                        }
                        if (i > (ListaObjetosFormato.Count / 2))
                        {
                            this.Refresh();
                        }
                    }
                    else
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), string.Format(ctrl.Traductor("Frm_TJX_Error_Status"), status.ToString()), 1, true, false, string.Empty, 0, string.Empty);
                        frm.BringToFront();
                        frm.ShowDialog();
                        this.Close();
                        Dispose();
                        return false;
                    }

                    // The bar never reaches 100 inside the loop; the line after the loop sets 100.
                    if (prgBarAdaptSources.Value + totalBar<100)
                    {
                        prgBarAdaptSources.Value = prgBarAdaptSources.Value + totalBar;
                    }
                }

                    prgBarAdaptSources.Value = 100;
                    this.Refresh();
               
            }catch
            {
                return false;
            }


            return true;

        }

		/// <summary>
        /// Comprueba si el formato ya esta en la machine
        /// </summary>
        /// <param name="lista">Listado de los archivos disponibles en la TJX</param>
        /// <param name="p">Impresora seleccionada</param>
        /// <param name="c">Control de TJX</param>
        /// <param name="imagenes">Devuelve la ruta de las imagenes disponibles para este directorio</param>
        /// <returns>Devuelve la ruta del directorio donde se encuentra el formato</returns>
		private string ComprobarSiExisteElFormato(ArrayList lista, Printer p, TJXControl c, ref string[] imagenes)
        {
            
            // Variant of the folder search that also returns, through imagenes, what GET_PATH
            // reports for the matched folder's images subfolder. It compares index entries with
            // fileName three ways and leaves fileName unchanged. With no match, a TJX_UBT20 driver
            // gets a folder number from GET_ID padded to three digits, so 7 gives
            // 0:/root/jobs/007/abstract.txt; other drivers get an empty string.
            var lista2 = c.instancia.CopiaDelIndexDeLaTJX(p.PRINTER_IP);

            if (lista2.Count > 0)
            {

                StringBuilder sb = new StringBuilder(64);
                foreach (var item in lista2)
                {
                    string valueId = item.Value;
					
                    string[] values = item.Value.Split(',');
                    if (values.Length > 0)
                    {
                        valueId = values[0];
                    }
                    sb = new StringBuilder("0:/root/jobs/" + item.Key);
                    if (valueId.ToLower().Equals(Path.GetFileNameWithoutExtension(fileName.ToLower().ToString())))
                    {
                            imagenes = c.instancia.GET_PATH(sb + "/images");
                            return sb + "/abstract.txt";
                    }
                    else if (valueId.ToLower().Equals(fileName.ToLower().ToString()))
                    {
                            imagenes = c.instancia.GET_PATH(sb + "/images");
                            return sb + "/abstract.txt";
                    }
                    else if (valueId.ToLower().Equals(fileName.ToLower().ToString() + ".ubf"))
                    {
                            imagenes = c.instancia.GET_PATH(sb + "/images");
                            return sb + "/abstract.txt";
                    }
                }
            }
            if (c.instancia is TJX_UBT20)
            {
                int id = c.instancia.GET_ID();
                string idDir = id.ToString().PadLeft(3, '0');
                return new StringBuilder("0:/root/jobs/" + idDir + "/abstract.txt").ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Función que se encarga de guardar un texto en un archivo de texto
        /// </summary>
        /// <param name="linea">Texto a guardar</param>
        /// <returns>Devuelve la ruta donde se ha guardado el texto</returns>
        private string GuardarEnArchivoAbstract(string linea)
        {
            // Writes linea to abstract.txt in mydocpath and returns that path. The first call in
            // the form's lifetime deletes any old file and creates a new one; later calls append,
            // so the file gathers one line per format sent from this form.
            if (!guardando)
            {
                if (File.Exists(Path.Combine(mydocpath, "abstract.txt")))
                {
                    File.Delete(Path.Combine(mydocpath, "abstract.txt"));
                }
    			this.fichero = System.IO.File.CreateText(Path.Combine(mydocpath, "abstract.txt"));
                fichero.WriteLine(linea);
                fichero.Close();
                guardando = true;
            }
            else
            {
				fichero= System.IO.File.AppendText(Path.Combine(mydocpath, "abstract.txt"));
    			fichero.WriteLine(linea);
                fichero.Close();
            }
            return Path.Combine(mydocpath, "abstract.txt").ToString();
        }
        /// <summary>
        /// Función que devuelve la ruta la cuál toca para meter el formato
        /// </summary>
        /// <param name="directorios">El listado de los directorios previamente comprobados</param>
        /// <param name="p">Impresora seleccionada</param>
        /// <returns>Directorio disponible para cargar el formato en la TJX</returns>
        private string CrearDirectorio(ArrayList directorios, Printer p)
        {
			// Variant that opens its own TJXControl on port 9900 and fills gaps by exact name: it
			// looks for 001 up to the list size and creates the first one missing. With 001 and
			// 003, 002 is missing and is made; with 001 and 002 none is missing and 003 is made.
			// Names that are not such numbers count as gaps, so a list holding only abc gets 001.
			TJXControl c = new TJXControl(p.PRINTER_IP, 9900, string.Empty);
			
			bool crearDirectorio = false;
			string resultado = string.Empty;
			
            while(!crearDirectorio){
	            directorios.Sort();

	            if (directorios.Contains("."))
	            {
	                directorios.Remove(".");
	            }
	            if (directorios.Contains(".."))
	            {
	                directorios.Remove("..");
	            }
	            bool crear = false;
	            for (int i = 0; i < directorios.Count; i++)
	            {
	                        string dire = Convert.ToString(i+1).PadLeft(3,'0');
	                        if (!directorios.Contains(dire))
	                        {
	                            if (!crear)
	                            {
	                                var directorioLoc = "0:/root/jobs/" + dire;
	                                var directorioLoc2 = directorioLoc + "/images";
	                                c.instancia.crearDirectorio(p.PRINTER_IP, directorioLoc);
	                                c.instancia.crearDirectorio(p.PRINTER_IP, directorioLoc2);
	                                crear = true;
	                                crearDirectorio = true;
	                                resultado = directorioLoc.ToString();
	                            }
	                        }
	            }
	            if (!crear)
	            {
	                string id = Convert.ToString(directorios.Count + 1).PadLeft(3, '0');
				    string nuevoDir = "0:/root/jobs/" + id;
	                var nuevoDir2 = nuevoDir + "/images";
	                //Primero creamos la carpeta donde guardaremos la imagen del formato, el abstract.txt y el format.c
	                c.instancia.crearDirectorio(p.PRINTER_IP, nuevoDir);
	                //Posteriormente creamos la carpeta donde alojaremos las imágenes
	                c.instancia.crearDirectorio(p.PRINTER_IP, nuevoDir2);
	                crear = true;
	                resultado = nuevoDir.ToString();
	                crearDirectorio = true;
	            }
			}
			
			return resultado;
        }
        /// <summary>
        /// Funcioón que devuelve un Bitmap con las modificaciones indicadas a mano
        /// </summary>
        /// <param name="original_image">Imagen a transformar</param>
        /// <param name="rotate_flip_type">Tipo de transformación</param>
        /// <returns>Devuelve un Bitmap transformado</returns>
        System.Drawing.Bitmap ModifiedBitmap(System.Drawing.Bitmap original_image, System.Drawing.RotateFlipType rotate_flip_type)
        {
            // The copy is turned while the original stays as it was; the caller disposes both.
            Bitmap newBitmap = new Bitmap(original_image);

            newBitmap.RotateFlip(rotate_flip_type);

            return newBitmap;
        }

        /// <summary>
        /// Función para reescalar una imagen
        /// </summary>
        /// <param name="pImagen">Bitmap a reescalar</param>
        /// <param name="pAncho">Ancho nueevo</param>
        /// <param name="pAlto">Alto nuevo</param>
        /// <returns>BitMap reescalado</returns>
        public System.Drawing.Bitmap CambiarTamanoImagen(Bitmap pImagen, int pAncho, int pAlto)
        {
            // Draws the image into a new bitmap of the given size with bilinear filtering; the
            // caller owns both bitmaps.
            Bitmap btm = new Bitmap(pAncho, pAlto);
            using (Graphics graphic = Graphics.FromImage(btm))
            {
                graphic.InterpolationMode = InterpolationMode.HighQualityBilinear;
                graphic.DrawImage(pImagen, 0, 0, pAncho, pAlto);
            }
            return btm;
        }
        /// <summary>
        /// Función que rota la imagen y la guarda en un archivo
        /// </summary>
        /// <param name="input">Ruta de la imagen a rotar</param>
        /// <param name="output">Ruta donde se guardará la imagen</param>
        /// <param name="angulo">Árgumento que indica el angulo a rotar</param>
        /// <param name="barcode">Código de barras a rotar</param>
        private void rotateImage(String input, String output, RotationAngle angulo, BaseObject barcode)
        {
			// Reads input, scales it, turns it and writes output. A Bitmap keeps its source file
			// open while in use, so input and output must be different files.
			using(Bitmap a=new Bitmap(input))
			{
			// Scale factor 180/102: 102 by 51 px becomes 180 by 90, and 100 px gives 176.47,
			// rounded to 176.
			var ancho= Convert.ToDouble(Convert.ToDouble (a.Width)/102*180);
			var alto = Convert.ToDouble(Convert.ToDouble (a.Height)/102*180);
            Bitmap populationbmp = ctrl.ResizeBitmap(a, Convert.ToInt32(ancho), Convert.ToInt32(alto));
            Bitmap newBitmap = null;
            // Fixed texts always take the Rotate_0 case.
            if (barcode is TextLiteralAplink){ angulo = RotationAngle.Rotate_0; }
            // Each angle maps to one quarter turn more, clockwise: Rotate_0 turns 90 degrees,
            // Rotate_90 turns 180, Rotate_180 turns 270 and Rotate_270 is not turned; unknown
            // values are not turned either.
            switch (angulo)
            {
                case RotationAngle.Rotate_0:
                    newBitmap = ModifiedBitmap(populationbmp, RotateFlipType.Rotate90FlipNone);
                    break;
                case RotationAngle.Rotate_90:
                    newBitmap = ModifiedBitmap(populationbmp, RotateFlipType.Rotate180FlipNone);
                    break;
                case RotationAngle.Rotate_180:
                    newBitmap = ModifiedBitmap(populationbmp, RotateFlipType.Rotate270FlipNone);
                    break;
                case RotationAngle.Rotate_270:
                    newBitmap = ModifiedBitmap(populationbmp, RotateFlipType.RotateNoneFlipNone);
                    break;
                default:
                    newBitmap = ModifiedBitmap(populationbmp, RotateFlipType.RotateNoneFlipNone);
                    break;
            }

            // Everything but barcodes is passed through BitmapConverter with the FloydSteinberg
            // algorithm before saving; barcodes are saved as turned, and EnviarImagenes converts
            // them afterwards.
            if (!(barcode is BarcodeFormulaAplink))
            {
                using (Bitmap bit = BitmapConverter.ConvertBitmap(newBitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg))
                {
                    bit.Save(output);
                    populationbmp.Dispose(); newBitmap.Dispose(); bit.Dispose();
                    a.Dispose();
				}
            }
            else
            {

                if (((BarcodeFormulaAplink)barcode).Symbology == Symbology.EAN8 ||
                    ((BarcodeFormulaAplink)barcode).Symbology == Symbology.UPCA ||
                    ((BarcodeFormulaAplink)barcode).Symbology == Symbology.EAN128FNC1 ||
                    ((BarcodeFormulaAplink)barcode).Symbology == Symbology.AztecCode)
                {
                    using (Bitmap bit = newBitmap)
                    {
                        bit.Save(output);

                        populationbmp.Dispose(); newBitmap.Dispose(); bit.Dispose();
                    	a.Dispose();
					}
                }
                else
				{
                using (Bitmap bit = newBitmap)
                {
                    bit.Save(output);

                    populationbmp.Dispose(); newBitmap.Dispose(); bit.Dispose();
                    a.Dispose();
                }
				}
            }
			}
        }

        /// <summary>
        /// Función que envía las imagenes utilizadas en el formato a visualizar
        /// </summary>
        /// <param name="directorioActual">Directorio actual donde se guardará la imagen</param>
        /// <param name="p">Impresora Seleccionada</param>
        /// <param name="coleccion">Lista con objetos del formato</param>
        /// <param name="c">Control TJX</param>
        private void EnviarImagenes(string directorioActual, Printer p,List<BaseObject> coleccion, TJXControl c)
        {

            // Uploads the format's images and barcodes into the images subfolder of
            // directorioActual. Each one passes through three fixed temp files in the local IMAGES
            // folder, which are deleted after every object, so only one object at a time may use
            // them. An error in one object is logged and the next one goes on.
            StringBuilder sb = new StringBuilder(directorioActual + "/images");

            for (int i = 0; i < coleccion.Count; i++)
            {
                if (coleccion[i] is ImageObject)
                {
                    try
                    {
                        // The destination keeps the path relative to C:/BRIRITOR/IMAGES/, so
                        // "C:/BRIRITOR/IMAGES/logo.bmp" is sent to "<job>/images/logo.bmp". The
                        // prefix match is on exact text, so any other spelling of that folder
                        // keeps its full path.
                        string rutaDestino = ((ImageObject)(coleccion[i])).Path.Replace("C:/BRIRITOR/IMAGES/", "");
                        rutaDestino = sb.ToString() + "/" + rutaDestino;
                        Bitmap btm = new Bitmap(((ImageObject)(coleccion[i])).Path);
                        // Same size rule as for fixed texts: kept at 180, doubled when the
                        // vertical resolution is 600.
                        double ancho = Convert.ToDouble((btm.Width * 25.4/180));
                        double alto = Convert.ToDouble((btm.Height * 25.4 / 180));
                        
                        int temp = Convert.ToInt32((ancho / 25.4 * 180));
                        int temp1 = Convert.ToInt32((alto / 25.4 * 180));

                        if( p.PMAQUINA.RESOLUCION_VERTICAL == 600)
                        {
                        	temp = Convert.ToInt32((ancho / 25.4 * 360));
                        	temp1 = Convert.ToInt32((alto / 25.4 * 360));
                        }

						Bitmap imagenResize = new Bitmap(btm, temp, temp1);
                            // Saved to the first temp file, which rotateImage reads next.
                            imagenResize.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", ImageFormat.Bmp);
                        imagenResize.Dispose();
						rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", ((ImageObject)(coleccion[i])).Rotation, coleccion[i]);
                        // The rotated file is copied to a third temp name, which is the one
                        // uploaded.
                        Bitmap btm2 = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
		                btm2.Save("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", ImageFormat.Bmp);
						btm2.Dispose();

                        // Double slashes from the joined path are merged: images//logo.bmp becomes
                        // images/logo.bmp.
                        if (rutaDestino.Contains("//"))
                        {
                            rutaDestino = rutaDestino.Replace("//", "/");
                        }
                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, "C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", rutaDestino);
                       
                    }
                    catch(Exception ex)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }
                else if (coleccion[i] is BarcodeFormulaAplink)
                {
                    try
                    {
                        BarcodeFormulaAplink bc = (BarcodeFormulaAplink)(coleccion[i]);
                        
                        Bitmap picturebarcode = bc.imagenBitmapBarcodeTIJ;
                        // Aztec barcodes get module size 0 before their image is rebuilt.
                        if(bc.Symbology == Symbology.AztecCode)
                        {
                        	 bc.AztecCodeModuleSize = 0;
                        }
                        // The bitmap used is the one ctrl.getImagenBarcodeTIJ returns now.
                        picturebarcode = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)(coleccion[i]),null);

                        double ancho2 = Convert.ToDouble((picturebarcode.Width * 25.4/180));
                        double alto2 = Convert.ToDouble((picturebarcode.Height * 25.4/180));

                        int temp = Convert.ToInt32((ancho2 / 25.4 * 180));
                        int temp1 = Convert.ToInt32((alto2 / 25.4 * 180));

                        if( p.PMAQUINA.RESOLUCION_VERTICAL == 600)
                        {
                        	temp = Convert.ToInt32((ancho2 / 25.4 * 360));
                        	temp1 = Convert.ToInt32((alto2 / 25.4 * 360));
                        }
						Bitmap imgFinal = ctrl.ResizeBitmap(picturebarcode, temp, temp1);
                        picturebarcode.Dispose();
                        // Only the stored resolution changes to 300 dpi; the pixel size stays.
                        imgFinal.SetResolution(300,300);
						imgFinal.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp");
						rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", bc.Rotation, coleccion[i]);
						
							imgFinal = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
		                    imgFinal.Save("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", ImageFormat.Bmp);
                        // Barcodes are converted here, after rotateImage saved them unconverted,
                        // and the result overwrites the upload file.
                        Bitmap convertido = BitmapConverter.ConvertBitmap(imgFinal, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                        convertido.Save("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", ImageFormat.Bmp);
                        imgFinal.Dispose();
                        convertido.Dispose();

                        // Barcode files are named after the object: a barcode named BC1 goes to
                        // images/BC1.bmp.
                        string rutaDestino = sb.ToString() + "/" + bc.Name + ".bmp";
                        if (rutaDestino.Contains("//"))
                        {
                            rutaDestino = rutaDestino.Replace("//", "/");
                        }
                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, "C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", rutaDestino);
                        imgFinal.Dispose(); picturebarcode.Dispose();

                    }
                    catch(Exception ex)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }
                try
                {
                    // A short pause before the temp files are deleted; errors while deleting are
                    // only logged.
                    System.Threading.Thread.Sleep(50);
                    if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp"))
                    {
                        File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp");
                    }
                    if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp"))
                    {
                        File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
                    }
                    if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp"))
                    {
                        File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Función que revisa que formatos e impresoras están seleccionados
        /// </summary>
        private void revisarSeleccionados()
        {
            // Updates the two summary labels and the printer selection. Printers count when ticked
            // and reachable, listed by IP; formats count when ticked. One gives its name or IP,
            // more give the multiple text, none gives the none text. Then the first ticked printer
            // row, if any, is selected.
            var lista = ctrl.DevolverImpresoras();
            List<string> IpImpresorasSeleccionadas = new List<string>();

            for (int i = 0; i < dgPrinters.Rows.Count; i++)
            {
                if(Convert.ToBoolean(dgPrinters.Rows[i].Cells[0].Value))
                {
                    if (dgPrinters.Rows[i].Tag != null && dgPrinters.Rows[i].Tag.ToString().ToLower().Equals("true"))
                    {
                        IpImpresorasSeleccionadas.Add(dgPrinters.Rows[i].Cells[2].Value.ToString());
                    }
                }

            }
            List<string> nombreFormatorSeleccionados = new List<string>();
            for (int i = 0; i < dgFormats.Rows.Count; i++)
            {
                if ( (bool)(dgFormats.Rows[i].Cells[0].Value) == true)
                {
                    nombreFormatorSeleccionados.Add(dgFormats.Rows[i].Cells[1].Value.ToString());
                }
            }
            if (nombreFormatorSeleccionados.Count == 1)
            {
                lblSelectedFormat.Text = ctrl.Traductor("Frm_TIJ_Format_Selected") + " " + nombreFormatorSeleccionados[0].ToString();
            }
            else if (nombreFormatorSeleccionados.Count > 1)
            {
                lblSelectedFormat.Text = ctrl.Traductor("Frm_TIJ_Multiple_Formats");
            }
            else if (nombreFormatorSeleccionados.Count == 0)
            {
                lblSelectedFormat.Text = ctrl.Traductor("Frm_TIJ_No_Selected_Formats");
            }
            if (IpImpresorasSeleccionadas.Count == 1)
            {
                lblSelectedPrinter.Text = ctrl.Traductor("Frm_TIJ_SelectedPrinter") + " " + IpImpresorasSeleccionadas[0].ToString();
            }
            else if (IpImpresorasSeleccionadas.Count > 1)
            {
                lblSelectedPrinter.Text = ctrl.Traductor("Frm_TIJ_Multiple_Printers");
            }
            else if (IpImpresorasSeleccionadas.Count == 0)
            {
                lblSelectedPrinter.Text = ctrl.Traductor("Frm_TIJ_No_Selected_Printers");
            }

            for (int i = 0; i < dgPrinters.Rows.Count; i++)
            {
                if (dgPrinters.Rows[i].Cells[0] is DataGridViewCheckBoxCell)
                {
                    // Value is read through ToString, so the tick cell must hold a value; rows
                    // from the worker hold a bool.
                    if ((dgPrinters.Rows[i].Cells[0] as DataGridViewCheckBoxCell).Value.ToString().ToLower().Equals("true"))
                    {
                        dgPrinters.ClearSelection();
                        dgPrinters.Rows[i].Selected = true;
                        return;
                    }
                }

            }

        }
        /// <summary>
        /// Funcioón que captura el botón escape para cerrar el formulario
        /// </summary>
        /// <param name="sender">Objeto que lanza la función</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void frmPrintFormatTIJ_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts like the cancel button.
            if (e.KeyCode == Keys.Escape)
            {
                this.picCancel_Click(null, null);
            }
        }
                
        /// <summary>
        /// Función que reescribe la lista de formatos sustituyendo si el formato existe
        /// </summary>
        /// <param name="c">Control TJX</param>
        /// <param name="p">Impresora seleccionada</param>
        private void reEscribirListaDeFormatos(TJXControl c, Printer p)
        {
            // Updates the printer's FormatsIndexTJX.ini. A TJX_UBT20 driver only gets
            // FORMAT_RFRSH. Otherwise the file at 0:/ is downloaded to the local CONFIGURATION
            // folder, rewritten with the job just sent and uploaded back; a download result of 0
            // counts as success.
            if (c.instancia is TJX_UBT20)
            {
                c.instancia.FORMAT_RFRSH();
                return;
            }
            //Primero descargaremos el archivo de texto donde se encuentra la lista de formatos de la machine
            string rutaLocal = "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini";
            if (File.Exists(rutaLocal))
            {
                // The old local copy is deleted first, so the file read afterwards can only be the
                // one just downloaded.
                File.Delete(rutaLocal);
            }
            var recibe = c.instancia.RecuperarFicheroRutasCompletas(p.PRINTER_IP, rutaLocal, "0:/" + "FormatsIndexTJX.ini");
            if (recibe == 0)
            {
                var returna = CargarParametrosYCrearFormatosIndexTJX(p.PRINTER_IP, rutaLocal, c, p);
                if (returna)
                {
                    // Uploaded only when the rewrite reported success.
                    c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, rutaLocal, "0:\\" + "FormatsIndexTJX.ini");
                }
            }
        }

        /// <summary>
        /// Rewrites the downloaded FormatsIndexTJX.ini with the job just sent, as frmPrintTJX
        /// does: rutaImpresion names the job folder (its key) and the .ubf, and p gives the
        /// resolution stored with it. Here rutaImpresion stays null until a format has been sent.
        /// </summary>
        private bool CargarParametrosYCrearFormatosIndexTJX(string ip, string rutaFicheroFormatsIndex, TJXControl cTJX, Printer p)
        {

            // Reads the downloaded index, adds or replaces the entry for the job in rutaImpresion
            // and writes the file again. Lines look like key=name or key=name=resolution; lines
            // starting with # are dropped, and on duplicate keys the first line wins. For firmware
            // below 2 only key=name is written.
            bool ok = false;

            string swVersion = string.Empty;
            string hwVersion = string.Empty;
            string optionsVersion = string.Empty;
            int returnOptions = cTJX.instancia.getVersionDeLaMaquina(p.PRINTER_IP, out swVersion, out hwVersion, out optionsVersion, true);

            // The software version becomes a number using the culture's decimal separator; text
            // that is not a number throws, and that ends in aceptarFormularioFormatosTIJ's catch.
            double versionFW = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(swVersion));

            Dictionary<string, string> listaRutaYnombreDeFormats = new Dictionary<string, string>();

            // Leer para tener los mismos formatos.

            string lineaAbstract;

            System.IO.StreamReader file = System.IO.File.OpenText(rutaFicheroFormatsIndex);

            do
            {
                lineaAbstract = file.ReadLine();
                if (lineaAbstract != null)
                {
                    try
                    {
                        // An empty line fails on [0]; the catch logs it and the line is skipped.
                        if (!lineaAbstract[0].ToString().Equals("#"))
                        {
                            char[] delimiterChars = { '=' };
                            string[] fieldFormat = lineaAbstract.ToString().Split(delimiterChars);
                            // Two parts: 003=Label1 maps 003 to Label1. With firmware below 2 any
                            // split line is read this way, and a line without = fails on [1] and
                            // is logged.
                            if (fieldFormat.Length == 2 || versionFW < 2)
                            {
                                if (!listaRutaYnombreDeFormats.ContainsKey(fieldFormat[0]))
                                {
                                    listaRutaYnombreDeFormats.Add(fieldFormat[0], fieldFormat[1]);
                                }
                            }

                            // Three parts: 003=Label1=600 maps 003 to Label1=600, unless that key
                            // was already read.
                            if (fieldFormat.Length == 3)
                            {
                                if (!listaRutaYnombreDeFormats.ContainsKey(fieldFormat[0]))
                                {
                                    listaRutaYnombreDeFormats.Add(fieldFormat[0], fieldFormat[1] + "=" + fieldFormat[2]);
                                }
                            }
                        }
                    }
                    catch (Exception exe)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                   + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());
                    }

                }
            } while (lineaAbstract != null);


            file.Close();


            if (listaRutaYnombreDeFormats != null)
            {
                // With no job sent, the entries read are written back unchanged.
                if (!string.IsNullOrEmpty(rutaImpresion))
                {
                    // From 0:/root/jobs/003/Label1.ubf, items[3] is 003, the job folder and key.
                    string[] items = rutaImpresion.Split('/');
                    string pathFormat = items[3].ToString(); // tenemos el path de nuestro formato actual.

                    if (!listaRutaYnombreDeFormats.ContainsKey(pathFormat))
                    {
                        string ubfFormat = "?????????";

                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].ToString().EndsWith(".ubf"))
                            {
                                ubfFormat = Path.GetFileNameWithoutExtension(items[i].ToString());
                            }
                        }

                        // New key: the value is the name without extension plus the vertical
                        // resolution, e.g. Label1=600. Without a .ubf segment the question-mark
                        // placeholder stays.
                        listaRutaYnombreDeFormats.Add(pathFormat, ubfFormat + "=" + p.PMAQUINA.RESOLUCION_VERTICAL);
                    }
                    else
                    {

                        string ubfFormat = "?????????";

                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].ToString().EndsWith(".ubf"))
                            {
                                ubfFormat = items[i].ToString();
                            }
                        }

                        // Existing key: replaced with the segment as it stands, extension kept,
                        // e.g. Label1.ubf=600.
                        listaRutaYnombreDeFormats[pathFormat] = ubfFormat + "=" + p.PMAQUINA.RESOLUCION_VERTICAL;

                    }

                }

                // Same file as the downloaded copy; it is deleted and written fresh.
                string fwTemp = Path.Combine("C:/BRIRITOR/CONFIGURATION", "FormatsIndexTJX.ini");

                if (File.Exists(fwTemp))
                {
                    File.Delete(fwTemp);
                }

                using (StreamWriter escritura = new StreamWriter(fwTemp, true))
                {
                    foreach (KeyValuePair<string, string> f2 in listaRutaYnombreDeFormats)
                    {
                        // Entries with empty values are not written.
                        if (f2.Value != null && f2.Value != string.Empty)
                        {
                            string valueFormatJson = f2.Value.ToString();

                            if (versionFW < 2)
                            {
                                // Firmware below 2 keeps only the part before =, e.g. 003=Label1.
                                valueFormatJson = f2.Value.ToString().Split('=')[0].ToString();
                            }

                            escritura.WriteLine(f2.Key.ToString() + "=" + valueFormatJson.ToString());
                        }
                       

                    }

                    ok = true;

                    escritura.Close();
                }
            }

            return ok;

        }

        /// <summary>
        /// Función que computa el getFirstBarcode tratado
        /// </summary>
        /// <param name="objBarcode">Objeto de tipo Barcode</param>
        /// <returns>Devuelve un Bitmap con el barcode</returns>
        private Bitmap getImagenBarcodeTIJ(BarcodeFormulaAplink objBarcode)
        {
            // Rebuilds the barcode image for TIJ printing and stores it on the object. code takes
            // the value of text unless code is exactly empty. The bar height is barHeightTIJ times
            // 8.26771, or times 9.1863444 when the symbology text is 80, and then times 25.4/102:
            // a barHeightTIJ of 10 gives 82.6771 and then about 20.59.
            if (objBarcode.code == null || objBarcode.code != string.Empty)
            {
                objBarcode.code = objBarcode.text;
            }
			var symbology = objBarcode.SymbologyTIJ.ToString();
            var barheight = objBarcode.barHeightTIJ * 8.26771 ;
            if (symbology.Equals("80"))
            {
                barheight = objBarcode.barHeightTIJ * 9.1863444;
            }
            barheight = barheight * 25.4 / 102;
            
            StringBuilder cadenaBarcode = new StringBuilder("123456");
            try
            {
                cadenaBarcode = new StringBuilder(objBarcode.text);
            }
            catch
            {
                cadenaBarcode = new StringBuilder("123456");
            }
            // The other TIJ settings of the object go unchanged to
            // AtributosComunesITJX.SymbologiaBarcode.
            objBarcode.imagenBitmapBarcodeTIJ = AtributosComunesITJX.SymbologiaBarcode(symbology, cadenaBarcode, barheight, objBarcode.pValorRotateTIJ, objBarcode.pValorModeTIJ, objBarcode.pValorBoxTIJ, objBarcode.scaleTIJ, objBarcode.pValorHrtTIJ);
            return objBarcode.imagenBitmapBarcodeTIJ;
        }
        
        /// <summary>
        /// Función que elimina el texto editable del barcode a tratar
        /// </summary>
        /// <param name="bmp">Bitmap a recortar el texto editable</param>
        /// <returns>Devuelve un Bitmap recortado</returns>
        private Bitmap recortarTextoBarcodeTIJ(Bitmap bmp)
        {
            // Cuts the bottom 17 pixel rows, so 200 by 80 becomes 200 by 63. A bitmap 17 rows high
            // or less leaves no rows and Clone throws; null is returned as null.
            if (bmp != null)
            {
                int x = 0;
                int y = 0;
                int width = 0;
                int heigth = 0;
                x = 0;
                y = 0;
                width = bmp.Width;
                heigth = bmp.Height - 17;
                return bmp.Clone(new Rectangle(x, y, width, heigth), bmp.PixelFormat);

            }
            return bmp;
        }
        
        /// <summary>
        /// Función que determina si se quiere imprimir directamente el formato
        /// </summary>
        /// <param name="sender">Objeto que lanza la función</param>
        /// <param name="e">Eventos del objeto que lanza la función</param>
        private void picPrint_Click(object sender, EventArgs e)
        {
            // Toggles the Print switch between on and off together with its image; with no Tag it
            // is set to off.
            if (picPrint.Tag != null)
            {
                if (picPrint.Tag.Equals("on"))
                {
                    picPrint.Tag = "off";
                    picPrint.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                }
                else
                {
                    picPrint.Tag = "on";
                    picPrint.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                }
            }
            else
            {
                picPrint.Tag = "off";
                picPrint.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
        }
        
        #endregion

        #region diseñador
        /// <summary>
        /// Not assigned in this class, so Dispose only releases the base form's resources.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblSelectPrinterTitle;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        internal System.Windows.Forms.Label lblSteps;
        internal System.Windows.Forms.Label lblAdaptSources;
        internal System.Windows.Forms.Label lblCreateOtherFiles;
        internal System.Windows.Forms.Label lblCreateFormats;
        /// <summary>
        /// Columns by index: 0 tick, 1 name, 2 IP, 3 connection image; the send code reads cells by
        /// these indexes.
        /// </summary>
        private System.Windows.Forms.DataGridView dgPrinters;
        /// <summary>
        /// Overall progress bar, set at fixed points while each format is sent.
        /// </summary>
        private NewProgressBar prgBar;
        private System.Windows.Forms.Label lblMensajes;
        /// <summary>
        /// Columns by index: 0 tick, 1 format name. The grid is read-only, so ticks change only
        /// through code.
        /// </summary>
        private System.Windows.Forms.DataGridView dgFormats;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        internal System.Windows.Forms.Label lbloSelectformatToPrint;
        internal System.Windows.Forms.Label lblSelectPrinter;
        internal System.Windows.Forms.PictureBox picSeleccionarTodosLosFormatos;
        internal System.Windows.Forms.Label lblSeleccionarTodosLosFormatos;
        internal System.Windows.Forms.PictureBox picSeleccionarTodoasLasImpresoras;
        internal System.Windows.Forms.Label lblSeleccionarTodasLasImpresoras;
        private NewProgressBar prgBarCreateFormats;
        private NewProgressBar prgBarCreateotherFiles;
        private NewProgressBar prgBarAdaptSources;
        internal System.Windows.Forms.PictureBox picOkSendformats;
        internal System.Windows.Forms.PictureBox picOkCreateOtherFiles;
        internal System.Windows.Forms.PictureBox picOkAdaptsources;
        internal System.Windows.Forms.Label lblSelectedPrinter;
        internal System.Windows.Forms.Label lblSelectedFormat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Send;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn IpAdress;
        private System.Windows.Forms.DataGridViewImageColumn conexion;
        private System.Windows.Forms.Label lblPrinterAndformat;
        /// <summary>
        /// Its Tag, on or off, says whether a sent job is printed at once.
        /// </summary>
        internal System.Windows.Forms.PictureBox picPrint;
        internal System.Windows.Forms.Label lblSendPrintFormat;
        /// <summary>
        /// Shows the printer IP and the format being sent.
        /// </summary>
        private System.Windows.Forms.Label lblMensaje2;

        /// <summary>
        /// Releases the designer container when disposing, then the base form.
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
        /// Designer layout. Both grids start hidden and dgFormats is read-only; picPrint starts
        /// with Tag off but with the switch_ok image, and the Shown handler sets its Tag to on.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectPrinterTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSelectedFormat = new System.Windows.Forms.Label();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSelectedPrinter = new System.Windows.Forms.Label();
            this.lblSteps = new System.Windows.Forms.Label();
            this.lblAdaptSources = new System.Windows.Forms.Label();
            this.lblCreateOtherFiles = new System.Windows.Forms.Label();
            this.lblCreateFormats = new System.Windows.Forms.Label();
            this.dgPrinters = new System.Windows.Forms.DataGridView();
            this.Send = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IpAdress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conexion = new System.Windows.Forms.DataGridViewImageColumn();
            this.prgBar = new NewProgressBar();
            this.lblMensajes = new System.Windows.Forms.Label();
            this.dgFormats = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbloSelectformatToPrint = new System.Windows.Forms.Label();
            this.lblSelectPrinter = new System.Windows.Forms.Label();
            this.picSeleccionarTodosLosFormatos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSeleccionarTodosLosFormatos = new System.Windows.Forms.Label();
            this.picSeleccionarTodoasLasImpresoras = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSeleccionarTodasLasImpresoras = new System.Windows.Forms.Label();
            this.prgBarCreateFormats = new NewProgressBar();
            this.prgBarCreateotherFiles = new NewProgressBar();
            this.prgBarAdaptSources = new NewProgressBar();
            this.picOkSendformats = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picOkCreateOtherFiles = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picOkAdaptsources = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblPrinterAndformat = new System.Windows.Forms.Label();
            this.picPrint = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSendPrintFormat = new System.Windows.Forms.Label();
            this.lblMensaje2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodosLosFormatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodoasLasImpresoras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendformats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkCreateOtherFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkAdaptsources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(20, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 1);
            this.panel2.TabIndex = 81;
            // 
            // lblSelectPrinterTitle
            // 
            this.lblSelectPrinterTitle.AutoSize = true;
            this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSelectPrinterTitle.Location = new System.Drawing.Point(20, 20);
            this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            this.lblSelectPrinterTitle.Size = new System.Drawing.Size(150, 19);
            this.lblSelectPrinterTitle.TabIndex = 80;
            this.lblSelectPrinterTitle.Text = "SELECT PRINTER";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.lblSelectedFormat);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Controls.Add(this.lblSelectedPrinter);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 70);
            this.panel1.TabIndex = 82;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAccept.TabIndex = 56;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // lblSelectedFormat
            // 
            this.lblSelectedFormat.AutoSize = true;
            this.lblSelectedFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedFormat.ForeColor = System.Drawing.Color.Tomato;
            this.lblSelectedFormat.Location = new System.Drawing.Point(12, 48);
            this.lblSelectedFormat.Name = "lblSelectedFormat";
            this.lblSelectedFormat.Size = new System.Drawing.Size(61, 16);
            this.lblSelectedFormat.TabIndex = 119;
            this.lblSelectedFormat.Text = "Format :";
            this.lblSelectedFormat.Visible = false;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(667, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblSelectedPrinter
            // 
            this.lblSelectedPrinter.AutoSize = true;
            this.lblSelectedPrinter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedPrinter.ForeColor = System.Drawing.Color.Tomato;
            this.lblSelectedPrinter.Location = new System.Drawing.Point(12, 13);
            this.lblSelectedPrinter.Name = "lblSelectedPrinter";
            this.lblSelectedPrinter.Size = new System.Drawing.Size(59, 16);
            this.lblSelectedPrinter.TabIndex = 118;
            this.lblSelectedPrinter.Text = "Printer :";
            this.lblSelectedPrinter.Visible = false;
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteps.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSteps.Location = new System.Drawing.Point(317, 295);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(63, 19);
            this.lblSteps.TabIndex = 83;
            this.lblSteps.Text = "STEPS";
            // 
            // lblAdaptSources
            // 
            this.lblAdaptSources.AutoSize = true;
            this.lblAdaptSources.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdaptSources.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblAdaptSources.Location = new System.Drawing.Point(317, 361);
            this.lblAdaptSources.Name = "lblAdaptSources";
            this.lblAdaptSources.Size = new System.Drawing.Size(103, 18);
            this.lblAdaptSources.TabIndex = 94;
            this.lblAdaptSources.Text = "Sending fonts";
            // 
            // lblCreateOtherFiles
            // 
            this.lblCreateOtherFiles.AutoSize = true;
            this.lblCreateOtherFiles.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateOtherFiles.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCreateOtherFiles.Location = new System.Drawing.Point(317, 393);
            this.lblCreateOtherFiles.Name = "lblCreateOtherFiles";
            this.lblCreateOtherFiles.Size = new System.Drawing.Size(151, 18);
            this.lblCreateOtherFiles.TabIndex = 85;
            this.lblCreateOtherFiles.Text = "Sending auxiliar files";
            // 
            // lblCreateFormats
            // 
            this.lblCreateFormats.AutoSize = true;
            this.lblCreateFormats.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateFormats.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCreateFormats.Location = new System.Drawing.Point(317, 331);
            this.lblCreateFormats.Name = "lblCreateFormats";
            this.lblCreateFormats.Size = new System.Drawing.Size(114, 18);
            this.lblCreateFormats.TabIndex = 86;
            this.lblCreateFormats.Text = "Sending format";
            // 
            // dgPrinters
            // 
            this.dgPrinters.AllowUserToAddRows = false;
            this.dgPrinters.AllowUserToDeleteRows = false;
            this.dgPrinters.AllowUserToResizeColumns = false;
            this.dgPrinters.AllowUserToResizeRows = false;
            this.dgPrinters.BackgroundColor = System.Drawing.Color.White;
            this.dgPrinters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgPrinters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgPrinters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPrinters.ColumnHeadersVisible = false;
            this.dgPrinters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Send,
            this.PrinterName,
            this.IpAdress,
            this.conexion});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPrinters.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgPrinters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgPrinters.GridColor = System.Drawing.Color.Black;
            this.dgPrinters.Location = new System.Drawing.Point(323, 74);
            this.dgPrinters.Name = "dgPrinters";
            this.dgPrinters.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgPrinters.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgPrinters.Size = new System.Drawing.Size(437, 167);
            this.dgPrinters.TabIndex = 98;
            this.dgPrinters.Visible = false;
            this.dgPrinters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPrinters_CellClick);
            this.dgPrinters.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgPrinters_RowsAdded);
            // 
            // Send
            // 
            this.Send.HeaderText = "S";
            this.Send.Name = "Send";
            this.Send.Width = 30;
            // 
            // PrinterName
            // 
            this.PrinterName.HeaderText = "Printer Name";
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Width = 175;
            // 
            // IpAdress
            // 
            this.IpAdress.HeaderText = "Ip Adress";
            this.IpAdress.Name = "IpAdress";
            this.IpAdress.Width = 130;
            // 
            // conexion
            // 
            this.conexion.HeaderText = "C";
            this.conexion.Name = "conexion";
            this.conexion.Width = 30;
            // 
            // prgBar
            // 
            this.prgBar.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBar.Location = new System.Drawing.Point(321, 437);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(439, 23);
            this.prgBar.TabIndex = 99;
            this.prgBar.Visible = false;
            // 
            // lblMensajes
            // 
            this.lblMensajes.AutoSize = true;
            this.lblMensajes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensajes.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblMensajes.Location = new System.Drawing.Point(320, 419);
            this.lblMensajes.Name = "lblMensajes";
            this.lblMensajes.Size = new System.Drawing.Size(68, 16);
            this.lblMensajes.TabIndex = 100;
            this.lblMensajes.Text = "Messages";
            // 
            // dgFormats
            // 
            this.dgFormats.AllowUserToAddRows = false;
            this.dgFormats.AllowUserToDeleteRows = false;
            this.dgFormats.AllowUserToResizeColumns = false;
            this.dgFormats.AllowUserToResizeRows = false;
            this.dgFormats.BackgroundColor = System.Drawing.Color.White;
            this.dgFormats.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgFormats.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgFormats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFormats.ColumnHeadersVisible = false;
            this.dgFormats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFormats.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgFormats.GridColor = System.Drawing.Color.Black;
            this.dgFormats.Location = new System.Drawing.Point(20, 74);
            this.dgFormats.Name = "dgFormats";
            this.dgFormats.ReadOnly = true;
            this.dgFormats.RowHeadersVisible = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgFormats.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgFormats.Size = new System.Drawing.Size(266, 352);
            this.dgFormats.TabIndex = 101;
            this.dgFormats.Visible = false;
            this.dgFormats.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFormats_CellClick);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "S";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Format Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(303, 53);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 440);
            this.panel4.TabIndex = 102;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label6.Location = new System.Drawing.Point(21, 468);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 18);
            this.label6.TabIndex = 100;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Location = new System.Drawing.Point(303, 53);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 440);
            this.panel6.TabIndex = 102;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.panel3.Location = new System.Drawing.Point(323, 317);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(440, 1);
            this.panel3.TabIndex = 84;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.panel5.Location = new System.Drawing.Point(323, 317);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 1);
            this.panel5.TabIndex = 84;
            // 
            // lbloSelectformatToPrint
            // 
            this.lbloSelectformatToPrint.AutoSize = true;
            this.lbloSelectformatToPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloSelectformatToPrint.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lbloSelectformatToPrint.Location = new System.Drawing.Point(21, 53);
            this.lbloSelectformatToPrint.Name = "lbloSelectformatToPrint";
            this.lbloSelectformatToPrint.Size = new System.Drawing.Size(151, 18);
            this.lbloSelectformatToPrint.TabIndex = 103;
            this.lbloSelectformatToPrint.Text = "Select format to print";
            // 
            // lblSelectPrinter
            // 
            this.lblSelectPrinter.AutoSize = true;
            this.lblSelectPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblSelectPrinter.Location = new System.Drawing.Point(317, 53);
            this.lblSelectPrinter.Name = "lblSelectPrinter";
            this.lblSelectPrinter.Size = new System.Drawing.Size(108, 18);
            this.lblSelectPrinter.TabIndex = 104;
            this.lblSelectPrinter.Text = "Select printers";
            // 
            // picSeleccionarTodosLosFormatos
            // 
            this.picSeleccionarTodosLosFormatos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSeleccionarTodosLosFormatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSeleccionarTodosLosFormatos.Location = new System.Drawing.Point(20, 437);
            this.picSeleccionarTodosLosFormatos.Name = "picSeleccionarTodosLosFormatos";
            this.picSeleccionarTodosLosFormatos.Size = new System.Drawing.Size(60, 30);
            this.picSeleccionarTodosLosFormatos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSeleccionarTodosLosFormatos.TabIndex = 106;
            this.picSeleccionarTodosLosFormatos.TabStop = false;
            this.picSeleccionarTodosLosFormatos.Tag = "off";
            this.picSeleccionarTodosLosFormatos.Click += new System.EventHandler(this.picSeleccionarTodosLosFormatos_Click);
            // 
            // lblSeleccionarTodosLosFormatos
            // 
            this.lblSeleccionarTodosLosFormatos.AutoSize = true;
            this.lblSeleccionarTodosLosFormatos.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeleccionarTodosLosFormatos.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblSeleccionarTodosLosFormatos.Location = new System.Drawing.Point(86, 444);
            this.lblSeleccionarTodosLosFormatos.Name = "lblSeleccionarTodosLosFormatos";
            this.lblSeleccionarTodosLosFormatos.Size = new System.Drawing.Size(109, 16);
            this.lblSeleccionarTodosLosFormatos.TabIndex = 105;
            this.lblSeleccionarTodosLosFormatos.Text = "Select all formats";
            // 
            // picSeleccionarTodoasLasImpresoras
            // 
            this.picSeleccionarTodoasLasImpresoras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picSeleccionarTodoasLasImpresoras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSeleccionarTodoasLasImpresoras.Location = new System.Drawing.Point(317, 247);
            this.picSeleccionarTodoasLasImpresoras.Name = "picSeleccionarTodoasLasImpresoras";
            this.picSeleccionarTodoasLasImpresoras.Size = new System.Drawing.Size(60, 30);
            this.picSeleccionarTodoasLasImpresoras.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSeleccionarTodoasLasImpresoras.TabIndex = 108;
            this.picSeleccionarTodoasLasImpresoras.TabStop = false;
            this.picSeleccionarTodoasLasImpresoras.Tag = "off";
            this.picSeleccionarTodoasLasImpresoras.Click += new System.EventHandler(this.picSeleccionarTodoasLasImpresoras_Click);
            // 
            // lblSeleccionarTodasLasImpresoras
            // 
            this.lblSeleccionarTodasLasImpresoras.AutoSize = true;
            this.lblSeleccionarTodasLasImpresoras.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeleccionarTodasLasImpresoras.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblSeleccionarTodasLasImpresoras.Location = new System.Drawing.Point(383, 254);
            this.lblSeleccionarTodasLasImpresoras.Name = "lblSeleccionarTodasLasImpresoras";
            this.lblSeleccionarTodasLasImpresoras.Size = new System.Drawing.Size(109, 16);
            this.lblSeleccionarTodasLasImpresoras.TabIndex = 107;
            this.lblSeleccionarTodasLasImpresoras.Text = "Select all printers";
            // 
            // prgBarCreateFormats
            // 
            this.prgBarCreateFormats.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarCreateFormats.Location = new System.Drawing.Point(566, 331);
            this.prgBarCreateFormats.Name = "prgBarCreateFormats";
            this.prgBarCreateFormats.Size = new System.Drawing.Size(194, 23);
            this.prgBarCreateFormats.TabIndex = 109;
            // 
            // prgBarCreateotherFiles
            // 
            this.prgBarCreateotherFiles.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarCreateotherFiles.Location = new System.Drawing.Point(566, 393);
            this.prgBarCreateotherFiles.Name = "prgBarCreateotherFiles";
            this.prgBarCreateotherFiles.Size = new System.Drawing.Size(194, 23);
            this.prgBarCreateotherFiles.TabIndex = 110;
            // 
            // prgBarAdaptSources
            // 
            this.prgBarAdaptSources.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarAdaptSources.Location = new System.Drawing.Point(566, 361);
            this.prgBarAdaptSources.Name = "prgBarAdaptSources";
            this.prgBarAdaptSources.Size = new System.Drawing.Size(194, 23);
            this.prgBarAdaptSources.TabIndex = 111;
            // 
            // picOkSendformats
            // 
            this.picOkSendformats.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkSendformats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkSendformats.Location = new System.Drawing.Point(736, 331);
            this.picOkSendformats.Name = "picOkSendformats";
            this.picOkSendformats.Size = new System.Drawing.Size(24, 23);
            this.picOkSendformats.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkSendformats.TabIndex = 113;
            this.picOkSendformats.TabStop = false;
            this.picOkSendformats.Visible = false;
            // 
            // picOkCreateOtherFiles
            // 
            this.picOkCreateOtherFiles.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkCreateOtherFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkCreateOtherFiles.Location = new System.Drawing.Point(736, 393);
            this.picOkCreateOtherFiles.Name = "picOkCreateOtherFiles";
            this.picOkCreateOtherFiles.Size = new System.Drawing.Size(24, 23);
            this.picOkCreateOtherFiles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkCreateOtherFiles.TabIndex = 114;
            this.picOkCreateOtherFiles.TabStop = false;
            this.picOkCreateOtherFiles.Visible = false;
            // 
            // picOkAdaptsources
            // 
            this.picOkAdaptsources.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picOkAdaptsources.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOkAdaptsources.Location = new System.Drawing.Point(736, 361);
            this.picOkAdaptsources.Name = "picOkAdaptsources";
            this.picOkAdaptsources.Size = new System.Drawing.Size(24, 23);
            this.picOkAdaptsources.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOkAdaptsources.TabIndex = 115;
            this.picOkAdaptsources.TabStop = false;
            this.picOkAdaptsources.Visible = false;
            // 
            // lblPrinterAndformat
            // 
            this.lblPrinterAndformat.AutoSize = true;
            this.lblPrinterAndformat.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrinterAndformat.Location = new System.Drawing.Point(563, 306);
            this.lblPrinterAndformat.Name = "lblPrinterAndformat";
            this.lblPrinterAndformat.Size = new System.Drawing.Size(90, 16);
            this.lblPrinterAndformat.TabIndex = 120;
            this.lblPrinterAndformat.Text = "printer and format";
            this.lblPrinterAndformat.Visible = false;
            // 
            // picPrint
            // 
            this.picPrint.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            this.picPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPrint.Location = new System.Drawing.Point(593, 247);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(60, 30);
            this.picPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPrint.TabIndex = 122;
            this.picPrint.TabStop = false;
            this.picPrint.Tag = "off";
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // lblSendPrintFormat
            // 
            this.lblSendPrintFormat.AutoSize = true;
            this.lblSendPrintFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendPrintFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblSendPrintFormat.Location = new System.Drawing.Point(659, 254);
            this.lblSendPrintFormat.Name = "lblSendPrintFormat";
            this.lblSendPrintFormat.Size = new System.Drawing.Size(75, 16);
            this.lblSendPrintFormat.TabIndex = 121;
            this.lblSendPrintFormat.Text = "Print format";
            // 
            // lblMensaje2
            // 
            this.lblMensaje2.AutoSize = true;
            this.lblMensaje2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje2.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblMensaje2.Location = new System.Drawing.Point(321, 463);
            this.lblMensaje2.Name = "lblMensaje2";
            this.lblMensaje2.Size = new System.Drawing.Size(39, 14);
            this.lblMensaje2.TabIndex = 123;
            this.lblMensaje2.Text = "label1";
            this.lblMensaje2.Visible = false;
            // 
            // frmPrintFormatTIJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblMensaje2);
            this.Controls.Add(this.picPrint);
            this.Controls.Add(this.lblSendPrintFormat);
            this.Controls.Add(this.lblPrinterAndformat);
            this.Controls.Add(this.picOkAdaptsources);
            this.Controls.Add(this.picOkCreateOtherFiles);
            this.Controls.Add(this.picOkSendformats);
            this.Controls.Add(this.prgBarAdaptSources);
            this.Controls.Add(this.prgBarCreateotherFiles);
            this.Controls.Add(this.prgBarCreateFormats);
            this.Controls.Add(this.lblCreateFormats);
            this.Controls.Add(this.lblAdaptSources);
            this.Controls.Add(this.picSeleccionarTodoasLasImpresoras);
            this.Controls.Add(this.lblCreateOtherFiles);
            this.Controls.Add(this.lblSeleccionarTodasLasImpresoras);
            this.Controls.Add(this.picSeleccionarTodosLosFormatos);
            this.Controls.Add(this.lblSeleccionarTodosLosFormatos);
            this.Controls.Add(this.lblSelectPrinter);
            this.Controls.Add(this.lbloSelectformatToPrint);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgFormats);
            this.Controls.Add(this.lblMensajes);
            this.Controls.Add(this.prgBar);
            this.Controls.Add(this.dgPrinters);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSelectPrinterTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmPrintFormatTIJ";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmPrintFormatTIJ_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintFormatTIJ_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodosLosFormatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSeleccionarTodoasLasImpresoras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendformats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkCreateOtherFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkAdaptsources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
