/*
 * Declares, as a partial class of a Windows Forms Form, the main window's state: static and
 * instance flags, counters, saved sizes and positions, clipboard-style fields, and references to
 * menus, toolbars, panels, timers, trees and canvas controls. Most fields start either at an
 * explicit value or at the C# default (false, 0, null, or an all-zero Point or Size), so logic
 * that reads them has to allow for those starting values. getForm hands back the instance itself
 * between two debug trace lines. Two kernel32 imports expose console allocation and release to the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GenericCanvas;


namespace BRIRITOR.Editor.Interface.Desktop
{

    public partial class FormMain : Form
    {
        #region Variables Globales

        // variable para determinar si la versión ya fue leida
        private bool versionleida = false;

        #region Variables Dongle
        /// <summary>
        /// Static, so one value is shared by every FormMain instance. Being public, it can be read
        /// or set from any class without holding a form. It starts false until some code sets it.
        /// </summary>
        public static bool DongleNotFound = false;
        /// <summary>
        /// Also static, but private: it is shared across FormMain instances yet reachable only from
        /// inside this class. Both static dongle flags keep their value for the life of the
        /// process, not of one window.
        /// </summary>
        private static bool DongleDiferenteAVersion = false;
        /// <summary>
        /// Instance reference that stays null until assigned; any call through it before then
        /// throws NullReferenceException.
        /// </summary>
        private BRIRITOR.Util.Dongle dongle;
        /// <summary>
        /// Per-window counter starting at 0. Unlike the two static flags above, each FormMain gets
        /// its own copy.
        /// </summary>
        private int contador_dongle = 0;
        #endregion

        // Parametros de configuracion de la aplicacion
        public bool PreguntaGuardarAlPasarALite = true;

        // Variables para no mostrar nunca más la pantalla de publicidad
        public bool noVolverAAbrirPublicidad = false;

        // Variable que fuerza en el formato actual los objetos fijos como imagen
        private bool forzarPasarFijosComoImagen = false;

        // Variable para enviar a impresora como imagen sin comprobar si los formatos tienen codigos de barras fijos
        public bool EnviarComoImagenNopreguntarMas = false;

        // Variable para forzar el cierre tras enviar a la impresora
        public bool forzarSalir = false;

        /// <summary>
        /// This flag and the next two are set to false explicitly, which matches the C# default for
        /// bool fields, so dropping the initializers would not change their starting value.
        /// </summary>
        private bool noHayConexionEnImpresora = false;

        private bool listaFuenteInicializada = false;

        private bool actualizarFuente = false;

        /// <summary>
        /// Starts at 0 and sits beside the Point below. A width of 0 read before any assignment
        /// cannot be told apart from a real zero width.
        /// </summary>
        private int pnlConfiguracionFormatoWidthInicial = 0;
        /// <summary>
        /// Point is a struct, so without an initializer this holds Point.Empty (X = 0, Y = 0)
        /// rather than null; a null check cannot reveal that it was never set.
        /// </summary>
        private Point posConfiguracionFormatoInicial;

        // formulario inactividad
        public BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongInactividad.frmFormularioInactividad formularioInactividad;

        // Variable que indica si se esta esperando a que se clicke el botón de dibujar para añadir un objeto
        public bool esperandoInsertarObjeto = false;


        private int indexDelAnuncio = 0;

        /// <summary>
        /// Auto-property with a public setter, so any caller holding the form can change it; its
        /// hidden backing field starts false.
        /// </summary>
        public bool aplicacionCerradaPorUsuario { get; set; }

        /// <summary>
        /// Variable que indica que la aplicación está realizando los test de descarga y no requiere ni el dongle.
        /// </summary>
        public bool EnTestDeDescarga { get; set; }

        #region Configuracion de la aplicación

        // Boleano que indica si al iniciar la aplicación se debe mostrar la ventana de actualización
        private bool abrirNuevaVersionAlIniciar = false;

        /// <summary>
        /// Public get and set with no initializer: the configuration object is null until some
        /// caller assigns it, and any caller can swap it for another instance at any time.
        /// </summary>
        public BRIRITOR.Editor.Persistance.LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracion { get; set; }

        #endregion

        /// <summary>
        /// Starts true, unlike most of the boolean flags declared in this class, which start false.
        /// </summary>
        private bool EjecutarEventoDeCambioDeFonts = true;

        #region Variables usadas al abrir formatos
        /// <summary>
        /// Neither double has an initializer, so both start at 0.0. Dividing by either before
        /// assignment yields Infinity or NaN instead of throwing, because floating-point division
        /// by zero raises no exception in C#.
        /// </summary>
        private double Canvas_alto;
        private double Canvas_ancho;
        #endregion

        #region Pasar de 10 minutos sin moverse el raton en la aplicación
        /// <summary>
        /// Both this Point and the int below start at their defaults: (0, 0) and 0.
        /// </summary>
        private Point posicionDelRatonMain;
        private int segundosSinMoverElRaton;
        #endregion

        /// <summary>
        /// The fields from here to the end of this region have no initializers, so they take the C#
        /// defaults: bool fields false, string and class references null, and struct fields such as
        /// Size all-zero.
        /// </summary>
        private bool bFormatSaved;
        private bool bFormatChanged;
        /// <summary>
        /// Public field rather than property, so other classes can both read and replace this
        /// control reference, and no code runs when they do; it is null until assigned.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// The string fields here, format and strNombreFormato, start null, not empty. Instance
        /// string methods called on them before assignment throw NullReferenceException, while
        /// string.IsNullOrEmpty accepts both null and "".
        /// </summary>
        private string format;
        private bool verPropiedadesAlCrear;
        private bool bolTeCanvis;
        private bool FormatoNuevo;
        private string strNombreFormato;
        private bool UpgradeAvailable;
        private BRIRITOR.Util.Dongle.DongleInfo dInfo;
        private bool yaRespondido;
        public BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes TypeObjectClcikMode;
        public bool pAbrirFormulario;
        /// <summary>
        /// System.Version is a class, so this field and the next stay null until assigned, and
        /// reading Major, Minor, Build or Revision before then throws NullReferenceException. Once
        /// set, an unspecified component reads as -1: new Version(2, 5) has Build -1 and Revision
        /// -1.
        /// </summary>
        public System.Version NuevaVersionDisponible;
        public System.Version NuevaRevisionDisponible;
        /// <summary>
        /// Maps a long key to a list of Bitmap objects and is null until created. The indexer
        /// throws KeyNotFoundException for an absent key, while TryGetValue returns false instead.
        /// Bitmap implements IDisposable and holds GDI+ memory, so removing a list or clearing the
        /// dictionary does not release the images by itself.
        /// </summary>
        public Dictionary<long, List<Bitmap>> listaDeBitmapsPartidos;
        /// <summary>
        /// Public bool fields like this one and the next can be set by any class that holds the
        /// form. Because they are fields, not properties, a change triggers no code in this class.
        /// </summary>
        public bool pNoMostrarMasMensajeUnicoElCheck;
        public bool CuandoCreaUnCanvasNuevoLEERConexiones;
        /// <summary>
        /// Size is a struct, so until assigned this reads as Size.Empty, with Width 0 and Height 0,
        /// rather than null.
        /// </summary>
        public Size SizeOriginal;
        private bool pruebaEjecutarCambioDeIndex;
        private bool publicidadDescargada;
        private bool AccionImprimir;
        /// <summary>
        /// Public references to a configuration object and a message form, both null until
        /// assigned; as plain fields they can be replaced from outside without this class being
        /// told.
        /// </summary>
        public BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources.Configuracion dataBaseConfiguration;
        public bool treeDatasourcesDragDrop;
        public BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmVerListaComoGlobo listaDAtaSourcesGlobo;
        /// <summary>
        /// cut and copy are two independent bools rather than one mode value, so both can be true
        /// at once unless the code that sets one clears the other.
        /// </summary>
        private bool cut;
        private bool copy;
        private BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes CopiadoEnTipoMaquina;
        /// <summary>
        /// No list is allocated here: the field is null until assigned, so calling Add before a
        /// List is created throws NullReferenceException, and code must tell a null list apart from
        /// an empty one.
        /// </summary>
        private List<BRIRITOR.Editor.Control.LabelObject> copiados;

        /// <summary>
        /// Explicit null, the same as the default. This TreeNode reference is separate from
        /// whatever node a TreeView reports as selected, so the two can differ.
        /// </summary>
        private System.Windows.Forms.TreeNode nodoSeleccionado = null;

        #endregion

        #region Controles
        /// <summary>
        /// An IContainer disposes each component added to it when the container itself is disposed;
        /// components created without it must be disposed some other way.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This field and briritorCanvas1 further down are separate references of the same canvas
        /// type; assigning one leaves the other unchanged.
        /// </summary>
        private BriritorCanvas canvas;
        private System.Windows.Forms.MenuStrip mnuMainMenu;
        private System.Windows.Forms.ToolStrip toolSideToolbar;
        private System.Windows.Forms.ToolStripMenuItem mnuMainFile;
        private System.Windows.Forms.ToolStripMenuItem mnuMainView;
        private System.Windows.Forms.ToolStripMenuItem mnuMainObjects;
        private System.Windows.Forms.ToolStripMenuItem mnuMainTools;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelp;
        private System.Windows.Forms.ToolStripButton btnAddBarcode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnAddTextFixed;
        private System.Windows.Forms.ToolStripButton btnAddTextVariable;
        private System.Windows.Forms.ToolStripButton btnAddCounter;
        private System.Windows.Forms.ToolStripButton btnAddDatetime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnAddImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnAddShape;
        private System.Windows.Forms.StatusStrip toolStatusBar;
        private System.Windows.Forms.Panel panCentralArea;
        private System.Windows.Forms.Panel panScrollH;
        private System.Windows.Forms.Panel panScrollV;
        private System.Windows.Forms.Panel panRightArea;
        private System.Windows.Forms.Label lblObjects;
        private System.Windows.Forms.PictureBox btnScrollLeft;
        private System.Windows.Forms.PictureBox btnScrollRight;
        private System.Windows.Forms.PictureBox btnScrollDown;
        private System.Windows.Forms.PictureBox btnScrollUp;
        private System.Windows.Forms.ToolStripMenuItem mnuFileNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSelectPrinter;
        private System.Windows.Forms.ToolStripMenuItem mnuFilePrinterSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuViewZoomIn;
        private System.Windows.Forms.ToolStripMenuItem mnuViewZoomOut;
        private System.Windows.Forms.ToolStripMenuItem mnuViewZoom100;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuViewObjectProperties;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsBarcode;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsText;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsTextFixed;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsTextVariable;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsTextCounter;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsTextDatetime;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsPicture;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsShape;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsLanguage;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsGeneralTools;
        private System.Windows.Forms.ToolStripMenuItem mnuToolsDownloadCenter;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.PictureBox btnScrollLeftFast;
        private System.Windows.Forms.PictureBox btnScrollRightFast;
        private System.Windows.Forms.ToolStripButton btnAddFormula;
        private System.Windows.Forms.ToolStripButton btnAddFrame;
        private System.Windows.Forms.ToolStripStatusLabel lblActualPrinter;
        private System.Windows.Forms.ToolStripStatusLabel lblNewVersion;
        private System.Windows.Forms.ToolStripMenuItem MnuObjectShapeFrame;
        private System.Windows.Forms.ToolStripMenuItem MenuObjectShapeLine;
        private System.Windows.Forms.ToolStripContainer ContainerToolbars;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExport;
        private System.Windows.Forms.Panel pnlScroolHorizontal;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExportBMP;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImportarFormatoDesdePen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImportFormatFromRepository;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImportarFormatoDesdeUnidadRed;
        private System.Windows.Forms.ToolStripMenuItem shortCutKeysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem negritaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem subrayadoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem augmentarTamañoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disminuirTamañoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem rotación90ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotación90ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aumentarHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disminuirHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disminuirHorizontalToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem disminuirVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disminuirProporcionalmenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aumentarProporcionalmenteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem mnuViewToolbars;
        private System.Windows.Forms.ToolStripMenuItem toolbarGeneralToolStrip;
        private System.Windows.Forms.ToolStripMenuItem toolbarTextToolStrip;
        private System.Windows.Forms.ToolStripMenuItem toolbarRotationToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem copiarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cortarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pegarToolStripMenuItem;
        /// <summary>
        /// A TreeView's SelectedNode is null when no node is selected. Setting it from code raises
        /// BeforeSelect and AfterSelect just as a click does.
        /// </summary>
        private System.Windows.Forms.TreeView treeObjects;
        private System.Windows.Forms.ToolStripMenuItem evnoriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontUploaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectFormula;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExportarFormatoAUnPen;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExportarFormatoAUnidadRed;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExportarFormatoARepositorio;
        private System.Windows.Forms.ToolStripMenuItem mnuFileConfigurarRepositorio;
        private System.Windows.Forms.ToolStripMenuItem pictureLoaderToolStripMenuItem;
        /// <summary>
        /// Public, unlike most controls here, so other classes can reach the tab control directly.
        /// Its type name repeats its namespace, hence the fully qualified form.
        /// </summary>
        public DraggableTabControl.DraggableTabControl tabsCanvas;
        private System.Windows.Forms.TabPage tabPage1;
        private BriritorCanvas briritorCanvas1;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Label lblVersionLittleOPro;
        private System.Windows.Forms.ToolStripMenuItem loadExternalVariablesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMailToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.Panel pnlScroolVertical;
        /// <summary>
        /// One of the few public controls: code outside this class can read it and also replace it.
        /// </summary>
        public System.Windows.Forms.PictureBox picFotoImpresora;
        private System.Windows.Forms.Label lblDongleDiferente;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem mnuFilePrintBasic;
        private System.Windows.Forms.ToolStripMenuItem UpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bririTorDesignerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printerSoftwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languagePacksToolStripMenuItem;
        /// <summary>
        /// A Windows Forms scroll bar lets the user reach only Maximum - LargeChange + 1. With
        /// Minimum 0, Maximum 100 and LargeChange 10, dragging stops at 91, although code may set
        /// Value anywhere from Minimum to Maximum.
        /// </summary>
        private System.Windows.Forms.HScrollBar hScrollBar;
        private System.Windows.Forms.VScrollBar vScrollBar;
        private System.Windows.Forms.Panel pnlTaparFlechaDerechaScrollHorizontal;
        private System.Windows.Forms.Panel pnlTaparFlechaIzquierdaScrollHorizontal;
        private System.Windows.Forms.Panel pnlTaparFlechaAbajoScrollVertical;
        private System.Windows.Forms.Panel pnlTaparFlechaArribaScrollVertical;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripStatusLabel lblFlechaTodoIzquierdaConnectionDataBase;
        private System.Windows.Forms.ToolStripStatusLabel lblFlechaUnoALaIzquierdaConnectionDataBase;
        private System.Windows.Forms.ToolStripStatusLabel lblNumberRegisterConnectionDataBase;
        private System.Windows.Forms.ToolStripStatusLabel lblFlechaUnoALaDerechaConnectionDataBase;
        private System.Windows.Forms.ToolStripStatusLabel lblFlechaTodoDerechaConnectionDataBase;
        private System.Windows.Forms.ToolStripStatusLabel lblImagenConnectionDataBase;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsTextShift;
        private System.Windows.Forms.ToolStripMenuItem turnToolStripMenuItem1;
        private System.Windows.Forms.Panel pnlDatasource;
        private System.Windows.Forms.TreeView treeDataSources;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.Panel pnlAvisoDongle;
        private System.Windows.Forms.Panel pnlCanvas;
        private System.Windows.Forms.ToolStripMenuItem selectConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteConnectionToolStripMenuItem;
        private System.Windows.Forms.PictureBox picRefrescarArbolDelDataSources;
        private System.Windows.Forms.PictureBox picVerRegistrosNodeSeleccionado;
        private System.Windows.Forms.PictureBox picOrdenarPorGrupos;
        private System.Windows.Forms.PictureBox picOrdenarDeAaZ;
        private System.Windows.Forms.ToolStripButton btnAddTurno;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so a
        /// handler may touch controls directly. Ticks arrive only while Enabled is true and the
        /// loop is running, and a slow handler delays the next tick rather than overlapping it.
        /// </summary>
        private System.Windows.Forms.Timer TimerOrdenarIDs;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripButton btnAddTextoEnriquecido;
        private System.Windows.Forms.ToolStripSeparator separadorUltimosFormatos;
        private System.Windows.Forms.ToolStripButton btnAddCercle;
        private System.Windows.Forms.PictureBox picMaquinaConectada;
        private System.Windows.Forms.Label lblVersionDeLaMaquina;
        /// <summary>
        /// Same UI-thread timer type as TimerOrdenarIDs. Its Interval is in milliseconds and must
        /// be at least 1; setting it to 0 or less throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.Timer timerPreguntarVersionImpresoras;
        private BRIRITOR.Editor.Control.NewProgressBar prgBarCargandoVersion;
        private System.Windows.Forms.ToolStripMenuItem printerSoftwareOfflineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gS1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gS1WizardToolStripMenuItem128;
        private System.Windows.Forms.ToolStripMenuItem gS1WizardDatabarExpStackedToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gs1WizardQRToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator Gs1_LineaSeparadora;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariable;
        private System.Windows.Forms.ToolStripMenuItem GS1NotVariableDatabar;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1DatabarExpanded;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1DatabarExpandedCCA;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1DatabarExpandedCCB;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1DatabarExpandedStackedCCA;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1DatabarExpandedStackedCCB;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1128;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1128CCA;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1128CCB;
        private System.Windows.Forms.ToolStripMenuItem Gs1NotVariableGS1128CCC;
        private System.Windows.Forms.ToolStripMenuItem gS1WizardDatamatrixToolStripMenuItem;
        /// <summary>
        /// A NotifyIcon stays in the notification area until Visible is set to false or it is
        /// disposed. If the process ends first, the icon can linger until the pointer passes over
        /// it.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notificacion;
        private System.Windows.Forms.ToolStripMenuItem zPL8Dpmm300DpiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LCXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadKeyboardsLCXToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem loaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnAddTable;
        private System.Windows.Forms.Panel pnlImpresora;
        private System.Windows.Forms.Panel pnlConfiguracionFormato;
        private System.Windows.Forms.Label lblParametrosFormatoRotarImagen;
        private System.Windows.Forms.Label lblParametrosFormatoEncoder;
        private System.Windows.Forms.Label lblParametrosFormatoFotocelula;
        private System.Windows.Forms.Label lblParametrosFormatoDireccion;
        private System.Windows.Forms.Label lblParametrosFormatoRetraso;
        private System.Windows.Forms.Label lblParametrosFormatoVelocidad;
        private System.Windows.Forms.Label lblParametrosFormatoAplicarParametros;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picParametrosFormatoRotarImagenValue;
        private System.Windows.Forms.PictureBox picParametrosFormatoEncoderValue;
        private System.Windows.Forms.PictureBox picParametrosFormatoDireccionValue;
        private System.Windows.Forms.Label lblParametrosFormatoFotocelulaValor;
        private System.Windows.Forms.Label lblParametrosFormatoRetrasoValue;
        private System.Windows.Forms.Label lblParametrosFormatoVelocidadValue;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picNoVerParametrosImpresoraFormato;
        private System.Windows.Forms.PictureBox picParametrosImpresoraRotarImagenValue;
        private System.Windows.Forms.PictureBox picParametrosImpresoraEncoderValue;
        private System.Windows.Forms.PictureBox picParametrosImpresoraDireccionValue;
        private System.Windows.Forms.Label lblParametrosImpresoraFotocelulaValor;
        private System.Windows.Forms.Label lblParametrosImpresoraRetrasoValue;
        private System.Windows.Forms.Label lblParametrosImpresoraVelocidadValue;
        private System.Windows.Forms.Label lblTituloImpresora;
        private System.Windows.Forms.Label lblTituloFormato;
        private System.Windows.Forms.PictureBox picParametrosFormatoImagenImpresora;
        private System.Windows.Forms.PictureBox picSacarparametrosFormato;
        private System.Windows.Forms.Label lblMessageConfiguration;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox picRefrescarVersion;
        private System.Windows.Forms.ToolStripButton btnAddVoicePicCode;
        private System.Windows.Forms.ToolStripButton btnAddPredisenyImage;
        private System.Windows.Forms.ToolStripDropDownButton btnAddShapes;
        private System.Windows.Forms.ToolStripMenuItem customDatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem videoToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolTextToolbar;
        /// <summary>
        /// Changing a ToolStripComboBox's SelectedIndex or Text from code raises the same change
        /// events as a user edit, so handlers cannot tell the two apart without a separate flag.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStripComboSizeFonts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btnBold;
        private System.Windows.Forms.ToolStripButton btnItalic;
        private System.Windows.Forms.ToolStripComboBox toolStripComboFonts;
        private System.Windows.Forms.ToolStripButton btnUnderline;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btnSumFont;
        private System.Windows.Forms.ToolStripButton btnRestFont;
        private System.Windows.Forms.ToolStrip toolMainToolbar;
        private System.Windows.Forms.ToolStripButton btnLabelNew;
        private System.Windows.Forms.ToolStripButton btnLabelOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripButton btnLabelSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnPrinterSettings;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripButton btnZoom100;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripButton btnLabelOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton btnDownloadCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripButton btnImportRepository;
        private System.Windows.Forms.ToolStripButton btnExportRepository;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripButton PrintSearch;
        private System.Windows.Forms.ToolStripButton btnCleanFiles;
        private System.Windows.Forms.ToolStrip toolMainTJX;
        private System.Windows.Forms.ToolStripButton btnTIJFormatos;
        private System.Windows.Forms.ToolStripButton btnTIJAvanzado;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStrip toolStripRotacion;
        /// <summary>
        /// The eight buttons from here through btnDisminuirHomogeneo all share this repeat-button
        /// type from the editor's core control library.
        /// </summary>
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnRestar90;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnSumar90;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnHorizontalMenos;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnHorizontalMas;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnVerticalMenos;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnVerticalMas;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnCrecerHomogeneo;
        private BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton btnDisminuirHomogeneo;
        private System.Windows.Forms.Label lblMensajeDeErrorDelServidor;
        private System.Windows.Forms.ToolStrip toolMainOpcionesEspeciales;
        private System.Windows.Forms.ToolStripButton btnDeshacer;
        private System.Windows.Forms.ToolStripButton btnRehacer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAlign;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignLeft;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignRight;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignTop;
        private System.Windows.Forms.ToolStripButton toolStripButtonAlignBottom;
        private System.Windows.Forms.ToolStripButton btnVerCabezales;
        private System.Windows.Forms.ToolStrip toolTipBloqueoformas;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripButton toolStripTocarFormas;
        private System.Windows.Forms.ToolStripButton toolStripTocarImagenes;
        private System.Windows.Forms.ToolStripButton toolStripTocarCodigos;
        private System.Windows.Forms.ToolStripButton toolStripTocarTextos;
        private System.Windows.Forms.ToolStrip userToolStrip;
        private System.Windows.Forms.ToolStripButton ImgUser;
        private System.Windows.Forms.ToolStripLabel UserName;
        private System.Windows.Forms.ToolStripButton toolStripMismaSeparacionVertical;
        private System.Windows.Forms.ToolStripButton toolStripMismaSeparacionHorizontal;
        private System.Windows.Forms.ToolStripMenuItem voicePickCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuObjectsCercleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem richTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preDesignImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel mensajeEnviarComoImagenActivada;
        private System.Windows.Forms.PictureBox picVNC;
        private System.Windows.Forms.ToolStripButton centrarVerticeEnElCanvas;
        private System.Windows.Forms.ToolStripButton verticecordenada;
        private System.Windows.Forms.ToolStripMenuItem loaderToolStripMenuItemUSB;
        private System.Windows.Forms.Label lblTiempoPro;
        private System.Windows.Forms.Timer mostrarHoraSegundoPro;
        /// <summary>
        /// A ToolStripProgressBar throws ArgumentOutOfRangeException when Value is set outside
        /// Minimum to Maximum, which default to 0 and 100. A count on another scale must be mapped
        /// first: 150 of 300 items maps to 50.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar barraProgresoDelcontrol;
        private System.Windows.Forms.ToolStripButton btnFontType;
        private System.Windows.Forms.ToolStripMenuItem cerrarPublicidadToolStripMenuItem;
        #endregion

        /// <summary>
        /// Returns the very instance it is called on, not a new or copied form, so the caller gets
        /// back the same window, fields and controls it already held.
        /// </summary>
        public FormMain getForm()
        {
            // Here GetCurrentMethod resolves to this method, so the line logs "INI:
            // BRIRITOR.Editor.Interface.Desktop.FormMain.getForm". Each trace line does two
            // reflection lookups, four per call in all.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this;
        }

        #region DllImports para la consola de los comandos
        /// <summary>
        /// Win32 AllocConsole gives the process a new console and returns false when the process
        /// already has one, because a process can be attached to only one console at a time. The
        /// MarshalAs Bool attribute maps the 4-byte Win32 BOOL result to a C# bool.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AllocConsole();

        /// <summary>
        /// FreeConsole detaches the process from its console, and the console closes once no
        /// process is attached to it. Without a MarshalAs attribute the bool return still uses the
        /// default 4-byte Win32 BOOL marshaling, like AllocConsole above. With no access modifier
        /// the method is private.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
        static extern bool FreeConsole();
        #endregion
    }
}
