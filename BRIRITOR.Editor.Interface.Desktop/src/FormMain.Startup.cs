/*
 * Startup half of the main designer window. The constructor does the dongle and version checks and
 * opens or creates a format through the new/open flow, returning early if that is cancelled or a
 * forced exit is set. Otherwise it prepares the machine, language, fonts, canvas and dongle status
 * label, and finally starts the timers. The Load and Shown events then set renderers, recent
 * formats, scroll bars, the data source panel and advertising. Shown also launches a background
 * sweep that deletes unused images and orphaned configuration files. A lazily built menu of
 * pre-designed images adds the chosen picture to both the control and the canvas, and a language
 * check prefers a newer language file in the user profile.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Mail;
using System.Reflection;
using BRIRITOR.Editor.Control;
using GenericCanvas;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

using DraggableTabControl;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain;
using Point = System.Drawing.Point;
using System.Data.SqlClient;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System.Drawing.Design;
using BRIRITOR.Printer.API;
using File = System.IO.File;
using BRIRITOR.Util;





namespace BRIRITOR.Editor.Interface.Desktop
{
	// Inicio de la aplicacion Designer
	public partial class FormMain: Form
	{

        private string repository = "";
        private bool verPrgBarDeLeerVersion = true;
        private DateTime tiempoDonglePro = DateTime.Now;
        private string nombreFormatoDondeHeCortado = string.Empty;
        List<ObjetoPublicidad> lstImagenesPublicidad = new List<ObjetoPublicidad>();
        Dictionary<string, GenericCanvas.BriritorCanvas> ListaDeCanvas = new Dictionary<string, GenericCanvas.BriritorCanvas>();
 
        private string strFormatName = string.Empty;
		private string strIdioma = string.Empty;
        List<bool> HayObjetosFuera = new List<bool>();
        string UpgradePath = string.Empty;
        ArrayList UpgradeInfo = new ArrayList();
        /// <summary>
        /// Path of the format currently open; Ctrl_formatoActual hands it to the control whenever
        /// the control asks for the current format.
        /// </summary>
        public string strRutaFormato = string.Empty;
        
        public Dictionary<int, string> dicIDCabezales = new Dictionary<int, string>();
        public Dictionary<int, string> dicColorCabezales = new Dictionary<int, string>();
        public bool cerrarEnAspa = true;

        public List<string> listaIdiomas = new List<string>();

        private string usuario = "usuario.ejemplo";
        private string pass = "<PASSWORD>";
		
		private Dictionary<string, string> dicErroresMostradosDeImpresora = new Dictionary<string, string>();

        public DataSet dtsExternalVariables = new DataSet();
        public string nombreCampoDataSourcesDrapDrop = string.Empty;
        public string archivoAAbrir = string.Empty;
        public string valorArrastradoDesdeElArbolDelDAtaSources = string.Empty;
        public string posicionArrastradoDesdeElArbolDelDAtaSources = string.Empty;
        public string nombreArrastradoDesdeElArbolDelDAtaSources = string.Empty;


        /// <summary>
        /// Constructor de la ventana principal del Formulario
        /// </summary>
        public FormMain(string idioma,string archivoAAbrir="")
		{
            // Every method here writes an INI and a FIN debug line, building the class and method
            // name through reflection.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.InitializeComponent();



            Log.Info("******************************");
            Log.Info("Comienza la ejecución del Main");
            Log.Info("******************************");
            
            canvas.seLogger(log);
            // Started on a new thread and never joined, so it runs alongside the rest of the
            // constructor.
            Thread th = new Thread(cerrarProcesosRender);
            th.Start();
            VerDataBaseConnectionNavegador(false);     
            VerDAtaBaseConnectionTree(false);

           
            
            Log.Info("Ejecuto pantalla bienvenida");
            
            // The welcome screen's ShowDialog blocks only this extra thread, so the constructor
            // carries on at once and the "Salgo" line is logged right after the thread starts, not
            // when the screen closes.
            Thread th2 = new Thread(EjecutarPantallaBienvenida);
            th2.Start();



            Log.Info("Salgo pantalla bienvenida");
            
           
            strIdioma = idioma;
            Log.Info("Compruebo la dongle");
            // Starts as true so the dongle counts as absent unless CheckDongle clears it; the log
            // line prints the negation.
            DongleNotFound = true;
            this.CheckDongle();
            this.CheckVersion();
            Log.Info("Estado TIENE DONGLE: " + (!DongleNotFound).ToString());

            this.VerErrores();
                
                double anchoMachine = 200;

                // A value of "t" is treated like an empty name. A result of -1 from the open flow
                // marks the application as closed by the user and returns, skipping everything
                // below, including the code that reads ctrl.machine.
                if (archivoAAbrir != null)
                {
                    if (archivoAAbrir.ToString().Equals("t"))
                    {
                        archivoAAbrir = string.Empty;
                    }
                    anchoMachine = llamarFuncionfrmNewOpenSinPantallasIniciales(archivoAAbrir);
                    if(anchoMachine==-1)
                    {
                        this.aplicacionCerradaPorUsuario = true;
                        this.Close();
                        return;
                    }
                }
                else
                {
                    anchoMachine = llamarFuncionfrmNewOpenSinPantallasIniciales("");                                     
                }

                // Set elsewhere during the open flow; it closes the form and stops startup the
                // same way as a cancel.
                if (forzarSalir)
                {
                    this.Close();
                    return;
                }
                      
                // The whole configuration block is skipped when the user closed the open flow, but
                // the statements after it still run.
                if (!aplicacionCerradaPorUsuario)
                {
                    this.CrearConfiguracionPorDefectoDeLosObjetos();
                    CambiarTipusDeMaquinaDelControl();

                    // Guarantees a machine object, because later lines read ctrl.machine.PMAQUINA
                    // without a null check.
                    if (ctrl.machine == null)
                    {
                        ctrl.machine = crearUnaMaquinaPorDefecto();
                    }

                    //Provocamos que el control cargue las listas de las HR. Evitamos que no puedan cargar objetos tipo HR despues de haber parado y arrancado la app
                    if (ctrl != null && ctrl.GetHayMaquinaHRDadaDeAlta())
                    {
                        ctrl.InicializarListasFuentesHR();
                    }
                    
                    // anchoMachine defaults to 200 and is only written when positive, as a string
                    // such as "200"; zero or negative values keep the machine's own width.
                    if (anchoMachine > 0)
						ctrl.machine.PMAQUINA.WIDTH = anchoMachine.ToString();

					// Sizing follows the machine width just set, so these calls must stay after
					// the width assignment.
					this.CargarSizeSegunMaquina();

					this.ConfigurarIdioma();                	

					this.CargarTotsElsIdiomes();           	
					
					// Generar funciones iniciales
					this.GenerarFuncionesInicialesCanvas();
					this.GenerarFuncionesInicialesControl();

					this.EsconderBotones();
					this.PonerNombreImpresora();
					this.ComprobarSiElControlContieneObjetosFormatoAbierto();
					
					this.CargarFonts(false);
                    this.CargarFontsSize();
					                    
					// The initial click mode comes from the saved configuration.
					canvas.ClickMode = configuracion.getPrimeroPosicionDelObjeto();
                    this.KeyPreview = true;    // Donde se hara el control de las teclas pulsadas

                    this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;

                    // Runs after the canvas and control functions are generated so the first tab
                    // works on a ready canvas.
                    InsertarPrimerCanvas();

					// Comprovante si el Dongle es correcto
                    this.ComprobarDongleEInhabilitarBotonesDependiendoDeLaVersion();
                    string name = ctrl.machine.PMAQUINA.NAME;
                    this.CargarFotoImpresora(name);
                    ComprobarCabezales();

                    if (canvas != null && ctrl.machine != null)
                    {
                        canvas.isModalPrinter = ctrl.machine.IsModalPrinter;
                    }

					// Three outcomes for the status label. An expired dongle turns it red and
					// removes multi-document mode. A missing dongle does the same and also hides
					// the print menu. A present dongle turns the label green.
					if (DongleDiferenteAVersion)
					{
                        ctrl.setNoDongleTrueParaNoFalseParaSi(true);
						FormMain.DongleNotFound = true;
						lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_expired");
						this.lblDongleDiferente.Visible = true;
						this.lblDongleDiferente.ForeColor = Color.Red;
						this.QuitarMultidocumento();
                        // Called again after the flag is forced to true so the button states match
                        // the new flag.
                        ComprobarDongleEInhabilitarBotonesDependiendoDeLaVersion();
					}
					else if (FormMain.DongleNotFound)
                    {
                        lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_desactive");
                        ctrl.setNoDongleTrueParaNoFalseParaSi(true);
						FormMain.DongleNotFound = true;
						this.lblDongleDiferente.Visible = true;
						this.lblDongleDiferente.ForeColor = Color.Red;
						this.QuitarMultidocumento();
                        ComprobarDongleEInhabilitarBotonesDependiendoDeLaVersion();

						this.mnuFilePrint.Visible = false;
					}
					else
					{
                        // Only in this branch is the current flag passed on; the other two
                        // branches pass true.
                        ctrl.setNoDongleTrueParaNoFalseParaSi(FormMain.DongleNotFound);
						this.lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_active");
						this.lblDongleDiferente.Visible = true;
						this.lblDongleDiferente.ForeColor = Color.Green;
					}
					// The tab control carries the flag as the text "True" or "False".
					this.tabsCanvas.Tag = FormMain.DongleNotFound.ToString();                    

                    // Runs after ConfigurarIdioma, so a newer language file in the user folder
                    // replaces the one just loaded.
                    ComprobarSiExistenActualizacionesDeIdiomas();
                   

                    // Group ordering starts active: the "on"/"off" tags, the OK or X images and
                    // the border all mark the active mode.
                    picOrdenarDeAaZ.Tag = "off";
                    picOrdenarPorGrupos.Tag = "on";



                    picOrdenarPorGrupos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarPorGrupos_Ok;
                    picOrdenarPorGrupos.BorderStyle = BorderStyle.FixedSingle;


                    picOrdenarDeAaZ.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.OrdenarAlfabeticamente_X;
                    picOrdenarDeAaZ.BorderStyle = BorderStyle.None;
                    

                    // Lets the control read strRutaFormato through Ctrl_formatoActual.
                    ctrl.formatoActual += new ctrlPrincipal.formatoActualEvent(Ctrl_formatoActual);
                }


            Version versio = Assembly.GetExecutingAssembly().GetName().Version;
            if (ctrl != null)
            {
                ctrl.RevisionDelDesigner = versio.ToString();
            }
            // The dongle data is passed to the control as strings, and only when both objects
            // exist.
            if (ctrl != null && dongle != null)
            {
                ctrl.setDongle(dongle.Info.HID.ToString(), dongle.Info.License.ToString(), dongle.Info.SerialNumber.ToString(), dongle.Info.Software.ToString(), dongle.Info.Version.ToString());
            }


                // The check is case-insensitive because the type is upper-cased first, so
                // "tjx-100" also sets EsTJX.
                if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                {
                    this.canvas.EsTJX = true;
                }
                else
                {
                    this.canvas.EsTJX = false;
                }



            // The canvas receives the form size as it stands at the end of construction.
            canvas.frmMainSize = new Size(Width, Height);
            


            CargarPublicidad();
            this.verPuertaDeEnlacePredeterminada();
            // The timers start only after the control and canvas are configured.
            this.TimerOrdenarIDs.Enabled = true;
            this.TimerOrdenarIDs.Start();

            this.timerPreguntarVersionImpresoras.Enabled = true;
            this.timerPreguntarVersionImpresoras.Start();


            // The version progress bar is shown empty, at 0.
            this.prgBarCargandoVersion.Value = 0;
            this.prgBarCargandoVersion.Visible = true;

            

            // new Bitmap(image) copies the resource, so MakeTransparent changes only the copy;
            // with no argument it clears the colour of the bottom-left pixel.
            Bitmap bmpTemp = new Bitmap(BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Mig_Cercle);

            bmpTemp.MakeTransparent();
            picSacarparametrosFormato.Image = bmpTemp;



            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Answers the control's request by overwriting the ref argument with the current format
        /// path, which is empty until a format path is set.
        /// </summary>
        void Ctrl_formatoActual(ref string file)
        {
            file = this.strRutaFormato;
        }

        private void Initilize_Value_toolStripComboSizeFonts()
        {
        	// The saved size is selected only when the list has items and contains exactly that
        	// string; otherwise the selection is left unchanged.
        	if(toolStripComboSizeFonts.Items.Count>0)
        	{
        		string tmpValue = string.Empty;
        		tmpValue = this.configuracion.getSizeFuenteGuardada();
        		if (toolStripComboSizeFonts.Items.Contains(tmpValue))
        			toolStripComboSizeFonts.SelectedItem=tmpValue;
        	}
        }

        /// <summary>
        /// Al Cargar la aplicacion
        /// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("FormMain_Load");

            // Each strip gets its own renderer built on the same colour table.
            this.mnuMainMenu.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());
            this.toolSideToolbar.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());
            this.toolStripRotacion.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());

            this.toolMainToolbar.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());
            this.toolMainOpcionesEspeciales.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());
            this.toolTextToolbar.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());
            this.toolMainTJX.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());
            this.toolTipBloqueoformas.Renderer = new ToolStripProfessionalRenderer(new BRIRITOR.Editor.Control.Colores.ColoresMenusStrips());

            // With OwnerDrawText the node text is drawn by treeObjects_DrawNode, so that handler
            // must paint the text itself.
            this.treeObjects.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeObjects.DrawNode += new DrawTreeNodeEventHandler(this.treeObjects_DrawNode);

            this.treeDataSources.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeDataSources.DrawNode += new DrawTreeNodeEventHandler(this.treeDataSources_DrawNode);

            // The control loads its recent-format list first, so cargarUltimosFormatos has
            // something to read.
            this.ctrl.cargarListaDeUltimosFormatos();
            cargarUltimosFormatos();
            this.AutoScaleMode = AutoScaleMode.Dpi;

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);       
        }


        /// <summary>
        /// Builds one submenu entry per subfolder of FormasDeIconos next to the executable. Each
        /// entry stores its folder path in Tag, and its images are loaded only on hover.
        /// </summary>
        private void CargarIconosPredisenyEnElMenuObjects()
        {
        	Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string rutaDePredisenyadas = Path.Combine(Application.StartupPath, "FormasDeIconos");

            if (Directory.Exists(rutaDePredisenyadas))
            {
                string[] directorios = Directory.GetDirectories(rutaDePredisenyadas);
                for (int i = 0; i < directorios.Length; i++)
                {
                    string[] subDirectorios = Directory.GetFiles(directorios[i]);
                    ToolStripMenuItem tsDir = new ToolStripMenuItem(Path.GetFileName(directorios[i]));
                    preDesignImagesToolStripMenuItem.DropDownItems.Add(tsDir);

                    tsDir.Tag = directorios[i];
                    tsDir.MouseHover += new EventHandler(CategoriaToolStripMenuItem_Hover);
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void CategoriaToolStripMenuItem_Hover(object sender, EventArgs e)
        {
        	Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Filling happens only while the item has a folder in Tag and no children yet, so each
            // folder is read once; later hovers do nothing.
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).DropDownItems.Count == 0)
            {
                string[] subsubDirectorios = Directory.GetFiles(((ToolStripMenuItem)sender).Tag.ToString());

                // A loading window stays open while the images are read and is closed after the
                // loop.
                Forms_Messages.FrmLongProcess.clsLongProcess mostrarCargando = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl,"","");

                for (int i = 0; i < subsubDirectorios.Length; i++)
                {
                    if (File.Exists(subsubDirectorios[i]))
                    {
                        Bitmap bmp = new Bitmap(subsubDirectorios[i]);
                        // Each file becomes a child item showing its bitmap, named after the file
                        // without its extension, with the full path in Tag for the click handler.
                        ToolStripItem tsDir2 = ((ToolStripMenuItem)sender).DropDownItems.Add(Path.GetFileNameWithoutExtension(subsubDirectorios[i]), bmp);
                        tsDir2.Tag = subsubDirectorios[i];
                        tsDir2.Click += new EventHandler(Imagen_Prediseny_Click);
                    }
                }
                ((ToolStripMenuItem)sender).Visible = true;
                mostrarCargando.Close();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Al clicar una imagen prediseñada del menu
        /// </summary>
        private void Imagen_Prediseny_Click(object sender, EventArgs e)
        {         	
        	Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Tag holds the image file path set when the hover handler filled the menu.
            if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag != null)
            {
            	string archivo = ((ToolStripMenuItem)sender).Tag.ToString();
            	// x and y start at 0, so the zoom division below still gives 0 and the image is
            	// placed at the canvas origin.
            	int x = 0;
            	int y = 0;
            	
            	if (File.Exists(archivo))
            	{
            		// Both branches dither the picture with Floyd-Steinberg and save it under the
            		// images folder. Only this branch rescales it to a fixed square before saving.
            		if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink) {
            				
            		    ImageAplink img = new ImageAplink();
            	            // The name uses the time down to milliseconds, so two images added in
            	            // quick succession get different files.
            	            String nombreImage = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp"; //por si en el mismo minuto mete 2 imágenes 

            	            img.Name = nombreImage;
            	            System.Drawing.Bitmap bit = BitmapConverter.ConvertBitmap(new System.Drawing.Bitmap(System.Drawing.Image.FromFile(archivo)), BitmapConverter.ConversionAlgorithm.FloydSteinberg);


                            // Files whose path contains "dangerous goods" are converted a second
                            // time with the None algorithm.
                            if (archivo.Contains("dangerous goods"))
                            {
                                bit = new Bitmap(BitmapConverter.ConvertBitmap(bit, BitmapConverter.ConversionAlgorithm.None));
                            }

                            // Se coloca en el directorio de Imagenes de APLINK
            	            img.Path = Path.Combine("C:/BRIRITOR/IMAGES/", nombreImage);
            	            img.Rotation = RotationAngle.Rotate_0;

            	            // The width is 12 converted with the culture's decimal separator and
            	            // scaled from millimetres at 180 per inch: 12 / 25.4 * 180 = 85.04,
            	            // rounded to 85. The image becomes 85 x 85 whatever its original
            	            // proportions.
            	            int anchoMaximoAMostrar = Convert.ToInt32((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12")) /25.4) * 180);


                            int width2 = anchoMaximoAMostrar;
                            int height2 = anchoMaximoAMostrar;


            	            Bitmap bitTmp = new Bitmap(bit, new Size(width2, height2));
                            // The resolution is set to 96 dpi before saving, so the stored file
                            // and the sizes below describe the scaled bitmap.
                            bitTmp.SetResolution(96, 96);
                            bitTmp.Save(img.Path);

                            img.ImgWidth = bitTmp.Width;
            	            img.ImgHeight = bitTmp.Height;

                           
                            // The manual size starts equal to the natural size.
                            img.ImgWidthManual = bitTmp.Width;
                            img.ImgHeightManual = bitTmp.Height;

                            bit.Dispose();
            	            

            	            x = (x * 100) / canvas.ZoomPct;
            	            y = (y * 100) / canvas.ZoomPct;

            	            img.PositionX = x;
            	            img.PositionY = y;

                            // The control registers the object and returns its id; the canvas item
                            // is drawn from the control's bitmap, not from the saved file.
                            long tmpID = ctrl.addListObject(img, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                            Bitmap tmpBitmap = ctrl.getObject(tmpID).Bitmap;
                            canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, tmpID, tmpBitmap, Convert.ToSingle(x), Convert.ToSingle(y), GenericCanvas.AnchorPoint.TopLeft, img.Rotation.ToString(), false, false, true, true, false);
            	        }
            		else
            		{ 
            			ImageAplink img = new ImageAplink();
            	            String nombreImage = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp"; //por si en el mismo minuto mete 2 imágenes 

            	            img.Name = nombreImage;
            	            System.Drawing.Bitmap bit = BitmapConverter.ConvertBitmap(new System.Drawing.Bitmap(System.Drawing.Image.FromFile(archivo)), BitmapConverter.ConversionAlgorithm.FloydSteinberg);


                            if (archivo.Contains("dangerous goods"))
                            {
                                bit = new Bitmap(BitmapConverter.ConvertBitmap(bit, BitmapConverter.ConversionAlgorithm.None));
                            }


                            // Se coloca en el directorio de Imagenes de APLINK
                            img.Path = Path.Combine("C:/BRIRITOR/IMAGES/", nombreImage);
                            
                            // In this branch the dithered bitmap is saved at its own size, without
                            // scaling.
                            bit.Save(img.Path);

            	            img.ImgWidth = bit.Width;
            	            img.ImgHeight = bit.Height;

                           
                            img.ImgWidthManual = bit.Width;
                            img.ImgHeightManual = bit.Height;

                            bit.Dispose();

                            img.Rotation = RotationAngle.Rotate_0;

            	            x = (x * 100) / canvas.ZoomPct;
            	            y = (y * 100) / canvas.ZoomPct;

            	            
            	            long idImagen = ctrl.addListObject(img, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                            Bitmap tmpBitmap = ctrl.getListObjectsBitmap(idImagen);
                            canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, idImagen, tmpBitmap, Convert.ToSingle(x), Convert.ToSingle(y), GenericCanvas.AnchorPoint.TopLeft, img.Rotation.ToString(), false, false, true, false, false);
            		}
            		
            		// Both branches refresh the object tree and repaint the canvas.
            		refrescarArbolObjetos();
                	canvas.Refresh();
            	}
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
         }

        /// <summary>
        /// Static because it runs as the entry point of the welcome thread started by the
        /// constructor. A failure is logged and reported with code E-VID-3548 on that same thread.
        /// </summary>
        private static void EjecutarPantallaBienvenida()
        {
        	Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
            {
            	
                frmBienvenidaVideo bienvenida = new frmBienvenidaVideo();
				bienvenida.ShowDialog(); 
            }
            catch (Exception)
            {
            	Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"+"Error al ejecutar video de bienvenida");
                frmMensajeUnicoOk f = new frmMensajeUnicoOk("Error", "Error E-VID-3548", 1, true, false, "", 0,"");
                f.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        
        private void FormMain_Shown(object sender, EventArgs e)
        {
        	Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			Log.Info("FormMain_Shown");

        	IniciarScrollBars();       
            // With no connection string the data source tree is still filled, but its panel stays
            // hidden.
            if (canvas.dataBaseConnection == null || canvas.dataBaseConnection == string.Empty)
            {
                llenarArbolDataSource();
                pnlDatasource.Visible = false;
            }
            else
            {
                pnlDatasource.Visible = true;
            }
            // The size is recorded before PerformAutoScale, so SizeOriginal holds the size before
            // any DPI scaling.
            SizeOriginal = Size;
            this.PerformAutoScale();



            // Advertising is loaded again here and then painted at 0,0, after the form is visible.
            CargarPublicidad();
            canvas.PintarPanelPublicidad(0, 0);
			
            if (abrirNuevaVersionAlIniciar)
            {
                // Calls the click handler directly with null arguments, so that handler must not
                // rely on its sender.
                lblNewVersion_Click(null, null);
            }

            // The panel's starting width and location are captured once the form is shown.
            pnlConfiguracionFormatoWidthInicial = this.pnlConfiguracionFormato.Width;
            posConfiguracionFormatoInicial = this.pnlConfiguracionFormato.Location;

            // The cleanup runs on a BackgroundWorker so the window stays responsive. There is no
            // completion handler, so the method logs its own errors.
            BackgroundWorker bk = new BackgroundWorker();
            bk.DoWork += new DoWorkEventHandler(BorrarFicheros_DoWork);
            bk.RunWorkerAsync();

            
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        void BorrarFicheros_DoWork(object sender, DoWorkEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("BorrarFicheros_DoWork");

                // Recoger info de las imagenes existentes en el directorio y comparar con
                // el de las imagenes que se utilizan en los formatos
                List<string> listImagenesSobras = new List<string>();

                
                    // Borrar imágenes de la carpeta de forma no bloqueante
                    //Borrado de imágenes no utilizadas, por utilidad.
                    string[] imagenesEnCarpeta = Directory.GetFiles("C:/BRIRITOR/IMAGES");

                    // Recorrer imagenes de fichero y quedarnos solo con el nombre del fichero
                    List<string> images = new List<string>();
                    for (int i = 0; i < imagenesEnCarpeta.Length; i++)
                    {
                        // Only file names are kept, so they can be compared with the names the
                        // formats use.
                        images.Add(Path.GetFileName(imagenesEnCarpeta[i]));
                    }

                    // Obtenemos las imagenes de todos los formatos
                    List<string> listaTodasLasImagenes = FachadaAplink.getControlLecturaEscritura(-1).getTodasLasImagenesQueSonUtilizadas(ctrl);

                    //Aplicar LINQ para comparar todas las imágenes cargadas del disco duro con todas las que hemos cargado de la configuracion
                    //Si alguna imagen que tengo en el directorio, no se encuentra en la lista, significa que es una imagen que ya no utilizo y hay que
                    //borrarla de disco duro.
                    listImagenesSobras = images.Except(listaTodasLasImagenes).ToList();

                    List<string> listaCarpetaConfiguracion = new List<string>();
                    if (Directory.Exists("C:/BRIRITOR/CONFIGURATION/"))
                    {
                        string[] nombresPropiedades = Directory.GetFiles("C:/BRIRITOR/CONFIGURATION/");
                        for (int i = 0; i < nombresPropiedades.Length; i++)
                        {
                            // Each settings file is kept only if a format of the same name exists,
                            // found by swapping the folder and the extension. For example,
                            // C:/BRIRITOR/CONFIGURATION/A.ubc is checked as
                            // C:/BRIRITOR/FORMAT/A.ubf. Replace acts on every match in the full
                            // path, not just the folder and extension.
                            if (!File.Exists(nombresPropiedades[i].ToString().Replace("CONFIGURATION", "FORMAT").Replace(".ubc", ".ubf")))
                            {
                                listaCarpetaConfiguracion.Add(nombresPropiedades[i].ToString());
                            }
                        }
                    }



                    //¿Borrado de ficheros imágenes al arrancar el Desktop?
                    DateTime momento = System.DateTime.Now;
                    DateTime ultimaLimpieza = configuracion.getUltimaFechaLimpieza();

                    double diferenciaEnDias = (momento - ultimaLimpieza).TotalDays;
                    // Cleanup runs when more than one configuration is orphaned, any image is
                    // unused, or more than a day has passed. For example, one orphan, no spare
                    // images and a cleanup 12 hours ago (0.5 days) delete nothing. If only the day
                    // test passes, just the date is updated.
                    if (listaCarpetaConfiguracion.Count > 1 || listImagenesSobras.Count > 0 || diferenciaEnDias > 1)//Si respectivo a la ultima fecha de limpieza ha pasado 1 dia, hacer limpieza.
                    {
                        //Borrado de configuraciones que no tienen formato asociado.
                        int totalBorradoConfiguracion = 0;
                        // These deletions are not wrapped individually, so one failure jumps to
                        // the outer catch and also skips saving the cleanup date.
                        for (int i = 0; i < listaCarpetaConfiguracion.Count; i++)
                        {
                            if (File.Exists(listaCarpetaConfiguracion[i].ToString()))
                            {
                                File.Delete(listaCarpetaConfiguracion[i].ToString());
                                totalBorradoConfiguracion++;
                            }
                        }

                        //Borrado de imagenes que estan cargadas en disco duro, pero no en el fichero de configuración por lo tanto no son utilizadas.
                        for (int i = 0; i < listImagenesSobras.Count; i++)
                        {
                            
                            // Each image deletion has its own empty catch, so a locked file is
                            // skipped and the loop continues.
                            try
                            {
                                // Path.Combine with one argument returns the concatenated string
                                // as it is.
                                String path = Path.Combine("C:/BRIRITOR/IMAGES/" + listImagenesSobras[i].ToString());
                                if (File.Exists(path))
                                {
                                    File.Delete(path);
                                    totalBorradoConfiguracion++;
                                }
                            }
                            catch
                            {

                            }
                        }
                        // The date is saved only when a cleanup pass ran to the end.
                        configuracion.setUltimaFechaLimpieza(System.DateTime.Now);
                    }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n"+ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void ComprobarSiExistenActualizacionesDeIdiomas()
        {
        	Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("ComprobarSiExistenActualizacionesDeIdiomas");
            string strProductName = string.Empty;
            // The product name comes from the AssemblyProduct attribute, or from the entry
            // assembly's name when that attribute is absent.
            object[] atributos = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (atributos.Length == 0)
            {
                strProductName = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                strProductName = ((AssemblyProductAttribute)atributos[0]).Product;
            }
            // For a roaming folder X\AppData\Roaming the parent is X\AppData; with an OS major
            // version of 6 or higher it goes one level further up, to X.
            DirectoryInfo root = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            string dirPath = root.FullName;
            if (Environment.OSVersion.Version.Major >= 6)
            {
                dirPath = Directory.GetParent(root.ToString()).ToString();

            }
            string carpeta = dirPath + "\\" + strProductName.ToString();

            if (Directory.Exists(Path.Combine(carpeta, "LANG"))) 
            {
                string carpetaDestino = Path.Combine(carpeta, "LANG");

                string fichIdioma = strIdioma;
                // The ".ltf" extension is added when the language name lacks it, so "ES" becomes
                // "ES.ltf".
                if (!fichIdioma.Contains(".ltf"))
                    fichIdioma = fichIdioma + ".ltf";

                if (File.Exists(Path.Combine(carpetaDestino, fichIdioma)))
                {
                    // The copy next to the executable is compared with the one in the user folder.
                    // If the user-folder copy was created later, the language is reloaded with the
                    // user-folder path. A missing installed file gives the earliest file time
                    // rather than an exception, so a language only in the user folder is loaded.
                    DateTime fecha = File.GetCreationTime(Path.Combine(Path.Combine(GetRunningPath(), "LANG"), fichIdioma));
                    string fichLang = Path.Combine(carpetaDestino, fichIdioma);
                    DateTime fecha2 = File.GetCreationTime(fichLang);
                    if (fecha2>fecha)
                    {
                        ctrl.CambiarIdiomaAplicacion(strIdioma, fichLang);
                    }
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);	
        }

        /// <summary>
        /// Devuelve la carpeta desde la que se ejecuta la aplicacion
        /// </summary>
        public static string GetRunningPath()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("GetRunningPath");
            // CodeBase is a file URI. Its path is unescaped, turning %20 into a space, before the
            // directory part is taken.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }
   
    }
}
