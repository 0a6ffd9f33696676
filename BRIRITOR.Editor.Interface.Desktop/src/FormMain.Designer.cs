namespace BRIRITOR.Editor.Interface.Desktop
{
    partial class FormMain
    {
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mnuMainMenu = new System.Windows.Forms.MenuStrip();
            mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExport = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExportBMP = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExportarFormatoAUnPen = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExportarFormatoAUnidadRed = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExportarFormatoARepositorio = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileConfigurarRepositorio = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            mnuFileImportarFormatoDesdePen = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileImportFormatFromRepository = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            mnuFileSelectPrinter = new System.Windows.Forms.ToolStripMenuItem();
            mnuFilePrinterSettings = new System.Windows.Forms.ToolStripMenuItem();
            mnuFilePrintBasic = new System.Windows.Forms.ToolStripMenuItem();
            mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            separadorUltimosFormatos = new System.Windows.Forms.ToolStripSeparator();
            mnuMainView = new System.Windows.Forms.ToolStripMenuItem();
            mnuViewZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            mnuViewZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            mnuViewZoom100 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            mnuViewObjectProperties = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            mnuViewToolbars = new System.Windows.Forms.ToolStripMenuItem();
            toolbarGeneralToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            toolbarTextToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            toolbarRotationToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            mnuMainObjects = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsBarcode = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsText = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsTextFixed = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsTextVariable = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsTextCounter = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsTextDatetime = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsTextShift = new System.Windows.Forms.ToolStripMenuItem();
            richTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsPicture = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsShape = new System.Windows.Forms.ToolStripMenuItem();
            MenuObjectShapeLine = new System.Windows.Forms.ToolStripMenuItem();
            MnuObjectShapeFrame = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectsCercleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuObjectFormula = new System.Windows.Forms.ToolStripMenuItem();
            voicePickCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            preDesignImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuMainTools = new System.Windows.Forms.ToolStripMenuItem();
            mnuToolsLanguage = new System.Windows.Forms.ToolStripMenuItem();
            mnuToolsGeneralTools = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            evnoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuToolsDownloadCenter = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            gS1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gS1WizardToolStripMenuItem128 = new System.Windows.Forms.ToolStripMenuItem();
            gS1WizardDatabarExpStackedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            gS1WizardDatamatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gs1WizardQRToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            Gs1_LineaSeparadora = new System.Windows.Forms.ToolStripSeparator();
            Gs1NotVariable = new System.Windows.Forms.ToolStripMenuItem();
            GS1NotVariableDatabar = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1DatabarExpanded = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1DatabarExpandedCCA = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1DatabarExpandedCCB = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1DatabarExpandedStackedCCA = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1DatabarExpandedStackedCCB = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1128 = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1128CCA = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1128CCB = new System.Windows.Forms.ToolStripMenuItem();
            Gs1NotVariableGS1128CCC = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            loadExternalVariablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            createNewConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            zPL8Dpmm300DpiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            customDatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            mnuMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            sendMailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            videoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            shortCutKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            negritaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            italicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            subrayadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            augmentarTamañoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disminuirTamañoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            rotación90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rotación90ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            aumentarHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disminuirHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disminuirHorizontalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            disminuirVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            disminuirProporcionalmenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aumentarProporcionalmenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            copiarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cortarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pegarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            turnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            cerrarPublicidadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fontUploaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pictureLoaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            UpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bririTorDesignerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printerSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            printerSoftwareOfflineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            languagePacksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LCXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loaderToolStripMenuItemUSB = new System.Windows.Forms.ToolStripMenuItem();
            downloadKeyboardsLCXToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileImportarFormatoDesdeUnidadRed = new System.Windows.Forms.ToolStripMenuItem();
            toolSideToolbar = new System.Windows.Forms.ToolStrip();
            btnAddBarcode = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            btnAddTextFixed = new System.Windows.Forms.ToolStripButton();
            btnAddTextVariable = new System.Windows.Forms.ToolStripButton();
            btnAddCounter = new System.Windows.Forms.ToolStripButton();
            btnAddDatetime = new System.Windows.Forms.ToolStripButton();
            btnAddTextoEnriquecido = new System.Windows.Forms.ToolStripButton();
            btnAddTurno = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            btnAddFormula = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            btnAddImage = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            btnAddShapes = new System.Windows.Forms.ToolStripDropDownButton();
            btnAddShape = new System.Windows.Forms.ToolStripButton();
            btnAddFrame = new System.Windows.Forms.ToolStripButton();
            btnAddCercle = new System.Windows.Forms.ToolStripButton();
            btnAddTable = new System.Windows.Forms.ToolStripButton();
            btnAddVoicePicCode = new System.Windows.Forms.ToolStripButton();
            btnAddPredisenyImage = new System.Windows.Forms.ToolStripButton();
            toolStatusBar = new System.Windows.Forms.StatusStrip();
            lblActualPrinter = new System.Windows.Forms.ToolStripStatusLabel();
            lblNewVersion = new System.Windows.Forms.ToolStripStatusLabel();
            lblImagenConnectionDataBase = new System.Windows.Forms.ToolStripStatusLabel();
            lblFlechaTodoIzquierdaConnectionDataBase = new System.Windows.Forms.ToolStripStatusLabel();
            lblFlechaUnoALaIzquierdaConnectionDataBase = new System.Windows.Forms.ToolStripStatusLabel();
            lblNumberRegisterConnectionDataBase = new System.Windows.Forms.ToolStripStatusLabel();
            lblFlechaUnoALaDerechaConnectionDataBase = new System.Windows.Forms.ToolStripStatusLabel();
            lblFlechaTodoDerechaConnectionDataBase = new System.Windows.Forms.ToolStripStatusLabel();
            mensajeEnviarComoImagenActivada = new System.Windows.Forms.ToolStripStatusLabel();
            barraProgresoDelcontrol = new System.Windows.Forms.ToolStripProgressBar();
            panCentralArea = new System.Windows.Forms.Panel();
            pnlCanvas = new System.Windows.Forms.Panel();
            picSacarparametrosFormato = new System.Windows.Forms.PictureBox();
            pnlConfiguracionFormato = new System.Windows.Forms.Panel();
            lblMessageConfiguration = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            picParametrosFormatoImagenImpresora = new System.Windows.Forms.PictureBox();
            lblTituloImpresora = new System.Windows.Forms.Label();
            lblTituloFormato = new System.Windows.Forms.Label();
            picParametrosImpresoraRotarImagenValue = new System.Windows.Forms.PictureBox();
            picParametrosImpresoraEncoderValue = new System.Windows.Forms.PictureBox();
            picParametrosImpresoraDireccionValue = new System.Windows.Forms.PictureBox();
            lblParametrosImpresoraFotocelulaValor = new System.Windows.Forms.Label();
            lblParametrosImpresoraRetrasoValue = new System.Windows.Forms.Label();
            lblParametrosImpresoraVelocidadValue = new System.Windows.Forms.Label();
            picNoVerParametrosImpresoraFormato = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            picParametrosFormatoRotarImagenValue = new System.Windows.Forms.PictureBox();
            picParametrosFormatoEncoderValue = new System.Windows.Forms.PictureBox();
            picParametrosFormatoDireccionValue = new System.Windows.Forms.PictureBox();
            lblParametrosFormatoFotocelulaValor = new System.Windows.Forms.Label();
            lblParametrosFormatoRetrasoValue = new System.Windows.Forms.Label();
            lblParametrosFormatoVelocidadValue = new System.Windows.Forms.Label();
            lblParametrosFormatoAplicarParametros = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            lblParametrosFormatoRotarImagen = new System.Windows.Forms.Label();
            lblParametrosFormatoEncoder = new System.Windows.Forms.Label();
            lblParametrosFormatoFotocelula = new System.Windows.Forms.Label();
            lblParametrosFormatoDireccion = new System.Windows.Forms.Label();
            lblParametrosFormatoRetraso = new System.Windows.Forms.Label();
            lblParametrosFormatoVelocidad = new System.Windows.Forms.Label();
            pnlAvisoDongle = new System.Windows.Forms.Panel();
            lblTiempoPro = new System.Windows.Forms.Label();
            lblDongleDiferente = new System.Windows.Forms.Label();
            lblMensajeDeErrorDelServidor = new System.Windows.Forms.Label();
            tabsCanvas = new DraggableTabControl.DraggableTabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            briritorCanvas1 = new GenericCanvas.BriritorCanvas();
            panScrollH = new System.Windows.Forms.Panel();
            pnlTaparFlechaDerechaScrollHorizontal = new System.Windows.Forms.Panel();
            pnlTaparFlechaIzquierdaScrollHorizontal = new System.Windows.Forms.Panel();
            btnScrollRight = new System.Windows.Forms.PictureBox();
            btnScrollLeft = new System.Windows.Forms.PictureBox();
            pnlScroolHorizontal = new System.Windows.Forms.Panel();
            hScrollBar = new System.Windows.Forms.HScrollBar();
            btnScrollLeftFast = new System.Windows.Forms.PictureBox();
            btnScrollRightFast = new System.Windows.Forms.PictureBox();
            panScrollV = new System.Windows.Forms.Panel();
            pnlTaparFlechaAbajoScrollVertical = new System.Windows.Forms.Panel();
            btnScrollUp = new System.Windows.Forms.PictureBox();
            btnScrollDown = new System.Windows.Forms.PictureBox();
            pnlScroolVertical = new System.Windows.Forms.Panel();
            pnlTaparFlechaArribaScrollVertical = new System.Windows.Forms.Panel();
            vScrollBar = new System.Windows.Forms.VScrollBar();
            pnlDatasource = new System.Windows.Forms.Panel();
            picVerRegistrosNodeSeleccionado = new System.Windows.Forms.PictureBox();
            picRefrescarArbolDelDataSources = new System.Windows.Forms.PictureBox();
            treeDataSources = new System.Windows.Forms.TreeView();
            lblDataSource = new System.Windows.Forms.Label();
            panRightArea = new System.Windows.Forms.Panel();
            treeObjects = new System.Windows.Forms.TreeView();
            pnlImpresora = new System.Windows.Forms.Panel();
            picVNC = new System.Windows.Forms.PictureBox();
            picRefrescarVersion = new System.Windows.Forms.PictureBox();
            lblZoom = new System.Windows.Forms.Label();
            prgBarCargandoVersion = new BRIRITOR.Editor.Control.NewProgressBar();
            lblVersionDeLaMaquina = new System.Windows.Forms.Label();
            lblVersionLittleOPro = new System.Windows.Forms.Label();
            picMaquinaConectada = new System.Windows.Forms.PictureBox();
            picFotoImpresora = new System.Windows.Forms.PictureBox();
            picOrdenarPorGrupos = new System.Windows.Forms.PictureBox();
            picOrdenarDeAaZ = new System.Windows.Forms.PictureBox();
            lblObjects = new System.Windows.Forms.Label();
            ContainerToolbars = new System.Windows.Forms.ToolStripContainer();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            toolTextToolbar = new System.Windows.Forms.ToolStrip();
            btnFontType = new System.Windows.Forms.ToolStripButton();
            toolStripComboFonts = new System.Windows.Forms.ToolStripComboBox();
            toolStripComboSizeFonts = new System.Windows.Forms.ToolStripComboBox();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            btnBold = new System.Windows.Forms.ToolStripButton();
            btnItalic = new System.Windows.Forms.ToolStripButton();
            btnUnderline = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            btnSumFont = new System.Windows.Forms.ToolStripButton();
            btnRestFont = new System.Windows.Forms.ToolStripButton();
            toolMainToolbar = new System.Windows.Forms.ToolStrip();
            btnLabelNew = new System.Windows.Forms.ToolStripButton();
            btnLabelOpen = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            btnLabelSave = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnPrinterSettings = new System.Windows.Forms.ToolStripButton();
            btnPrint = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            btnZoomIn = new System.Windows.Forms.ToolStripButton();
            btnZoomOut = new System.Windows.Forms.ToolStripButton();
            btnZoom100 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            btnLabelOptions = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            btnDownloadCenter = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            btnImportRepository = new System.Windows.Forms.ToolStripButton();
            btnExportRepository = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            PrintSearch = new System.Windows.Forms.ToolStripButton();
            btnCleanFiles = new System.Windows.Forms.ToolStripButton();
            toolStripRotacion = new System.Windows.Forms.ToolStrip();
            btnRestar90 = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnSumar90 = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnHorizontalMenos = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnHorizontalMas = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnVerticalMenos = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnVerticalMas = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnCrecerHomogeneo = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            btnDisminuirHomogeneo = new BRIRITOR.Editor.Core.Control.RepeatButton.ToolStripRepeatButton();
            toolMainOpcionesEspeciales = new System.Windows.Forms.ToolStrip();
            btnDeshacer = new System.Windows.Forms.ToolStripButton();
            btnRehacer = new System.Windows.Forms.ToolStripButton();
            toolStripSeparatorAlign = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonAlignLeft = new System.Windows.Forms.ToolStripButton();
            toolStripButtonAlignRight = new System.Windows.Forms.ToolStripButton();
            toolStripButtonAlignTop = new System.Windows.Forms.ToolStripButton();
            toolStripButtonAlignBottom = new System.Windows.Forms.ToolStripButton();
            toolStripMismaSeparacionHorizontal = new System.Windows.Forms.ToolStripButton();
            toolStripMismaSeparacionVertical = new System.Windows.Forms.ToolStripButton();
            centrarVerticeEnElCanvas = new System.Windows.Forms.ToolStripButton();
            btnVerCabezales = new System.Windows.Forms.ToolStripButton();
            verticecordenada = new System.Windows.Forms.ToolStripButton();
            toolTipBloqueoformas = new System.Windows.Forms.ToolStrip();
            toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            toolStripTocarFormas = new System.Windows.Forms.ToolStripButton();
            toolStripTocarImagenes = new System.Windows.Forms.ToolStripButton();
            toolStripTocarCodigos = new System.Windows.Forms.ToolStripButton();
            toolStripTocarTextos = new System.Windows.Forms.ToolStripButton();
            toolMainTJX = new System.Windows.Forms.ToolStrip();
            btnTIJFormatos = new System.Windows.Forms.ToolStripButton();
            btnTIJAvanzado = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            userToolStrip = new System.Windows.Forms.ToolStrip();
            ImgUser = new System.Windows.Forms.ToolStripButton();
            UserName = new System.Windows.Forms.ToolStripLabel();
            TimerOrdenarIDs = new System.Windows.Forms.Timer(components);
            toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            timerPreguntarVersionImpresoras = new System.Windows.Forms.Timer(components);
            notificacion = new System.Windows.Forms.NotifyIcon(components);
            mostrarHoraSegundoPro = new System.Windows.Forms.Timer(components);
            canvas = new GenericCanvas.BriritorCanvas();
            mnuMainMenu.SuspendLayout();
            toolSideToolbar.SuspendLayout();
            toolStatusBar.SuspendLayout();
            panCentralArea.SuspendLayout();
            pnlCanvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picSacarparametrosFormato).BeginInit();
            pnlConfiguracionFormato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picParametrosFormatoImagenImpresora).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picParametrosImpresoraRotarImagenValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picParametrosImpresoraEncoderValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picParametrosImpresoraDireccionValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picNoVerParametrosImpresoraFormato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picParametrosFormatoRotarImagenValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picParametrosFormatoEncoderValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picParametrosFormatoDireccionValue).BeginInit();
            pnlAvisoDongle.SuspendLayout();
            tabsCanvas.SuspendLayout();
            tabPage1.SuspendLayout();
            panScrollH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnScrollRight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnScrollLeft).BeginInit();
            pnlScroolHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnScrollLeftFast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnScrollRightFast).BeginInit();
            panScrollV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnScrollUp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnScrollDown).BeginInit();
            pnlScroolVertical.SuspendLayout();
            pnlDatasource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picVerRegistrosNodeSeleccionado).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picRefrescarArbolDelDataSources).BeginInit();
            panRightArea.SuspendLayout();
            pnlImpresora.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picVNC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picRefrescarVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picMaquinaConectada).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picFotoImpresora).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picOrdenarPorGrupos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picOrdenarDeAaZ).BeginInit();
            ContainerToolbars.BottomToolStripPanel.SuspendLayout();
            ContainerToolbars.ContentPanel.SuspendLayout();
            ContainerToolbars.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            toolTextToolbar.SuspendLayout();
            toolMainToolbar.SuspendLayout();
            toolStripRotacion.SuspendLayout();
            toolMainOpcionesEspeciales.SuspendLayout();
            toolTipBloqueoformas.SuspendLayout();
            toolMainTJX.SuspendLayout();
            userToolStrip.SuspendLayout();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // mnuMainMenu
            // 
            mnuMainMenu.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            mnuMainMenu.Dock = System.Windows.Forms.DockStyle.None;
            mnuMainMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            mnuMainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuMainFile, mnuMainView, mnuMainObjects, mnuMainTools, mnuMainHelp, shortCutKeysToolStripMenuItem });
            mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            mnuMainMenu.Name = "mnuMainMenu";
            mnuMainMenu.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            mnuMainMenu.Size = new System.Drawing.Size(1242, 24);
            mnuMainMenu.TabIndex = 1;
            mnuMainMenu.Text = "menuStrip1";
            // 
            // mnuMainFile
            // 
            mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFileNew, mnuFileOpen, mnuFileSave, mnuFileSaveAs, mnuFileExport, toolStripMenuItem1, mnuFileSelectPrinter, mnuFilePrinterSettings, mnuFilePrintBasic, mnuFilePrint, toolStripMenuItem2, mnuFileExit, separadorUltimosFormatos });
            mnuMainFile.Font = new System.Drawing.Font("Arial", 10F);
            mnuMainFile.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            mnuMainFile.ImageTransparentColor = System.Drawing.Color.Black;
            mnuMainFile.Name = "mnuMainFile";
            mnuMainFile.Size = new System.Drawing.Size(43, 20);
            mnuMainFile.Text = "File";
            mnuMainFile.Click += mnuMainFile_Click;
            // 
            // mnuFileNew
            // 
            mnuFileNew.Image = Properties.Resources.Toolbar_new2;
            mnuFileNew.Name = "mnuFileNew";
            mnuFileNew.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            mnuFileNew.Size = new System.Drawing.Size(227, 22);
            mnuFileNew.Text = "New";
            mnuFileNew.Click += mnuFileNew_Click;
            mnuFileNew.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileOpen
            // 
            mnuFileOpen.Image = Properties.Resources.carpetaAbrir2;
            mnuFileOpen.Name = "mnuFileOpen";
            mnuFileOpen.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            mnuFileOpen.Size = new System.Drawing.Size(227, 22);
            mnuFileOpen.Text = "Open";
            mnuFileOpen.Click += mnuFileOpen_Click;
            mnuFileOpen.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileSave
            // 
            mnuFileSave.Image = Properties.Resources.MnuToolbar_Save;
            mnuFileSave.Name = "mnuFileSave";
            mnuFileSave.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            mnuFileSave.Size = new System.Drawing.Size(227, 22);
            mnuFileSave.Text = "Save";
            mnuFileSave.Click += mnuFileSave_Click;
            mnuFileSave.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileSaveAs
            // 
            mnuFileSaveAs.Image = Properties.Resources.Mnusave_as_descktop_32x32;
            mnuFileSaveAs.Name = "mnuFileSaveAs";
            mnuFileSaveAs.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;
            mnuFileSaveAs.Size = new System.Drawing.Size(227, 22);
            mnuFileSaveAs.Text = "Save as";
            mnuFileSaveAs.Click += mnuFileSaveAs_Click;
            mnuFileSaveAs.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileExport
            // 
            mnuFileExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFileExportBMP, mnuFileExportarFormatoAUnPen, mnuFileExportarFormatoAUnidadRed, mnuFileExportarFormatoARepositorio, toolStripSeparator16, mnuFileImportarFormatoDesdePen, mnuFileImportFormatFromRepository, mnuFileConfigurarRepositorio });
            mnuFileExport.Image = Properties.Resources.Mnuusb;
            mnuFileExport.Name = "mnuFileExport";
            mnuFileExport.Size = new System.Drawing.Size(227, 22);
            mnuFileExport.Text = "Import/Export";
            mnuFileExport.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileExportBMP
            // 
            mnuFileExportBMP.Name = "mnuFileExportBMP";
            mnuFileExportBMP.Size = new System.Drawing.Size(270, 22);
            mnuFileExportBMP.Text = "Exported as BMP";
            mnuFileExportBMP.Click += mnuFileExportBMP_Click;
            mnuFileExportBMP.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileExportarFormatoAUnPen
            // 
            mnuFileExportarFormatoAUnPen.Name = "mnuFileExportarFormatoAUnPen";
            mnuFileExportarFormatoAUnPen.Size = new System.Drawing.Size(270, 22);
            mnuFileExportarFormatoAUnPen.Text = "Export to USB";
            mnuFileExportarFormatoAUnPen.Click += mnuFileExportarFormatoAUnPen_Click;
            mnuFileExportarFormatoAUnPen.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileExportarFormatoAUnidadRed
            // 
            mnuFileExportarFormatoAUnidadRed.Name = "mnuFileExportarFormatoAUnidadRed";
            mnuFileExportarFormatoAUnidadRed.Size = new System.Drawing.Size(270, 22);
            mnuFileExportarFormatoAUnidadRed.Text = "Export to Network Location";
            mnuFileExportarFormatoAUnidadRed.Click += mnuFileExportarFormatoAUnidadRed_Click;
            mnuFileExportarFormatoAUnidadRed.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileExportarFormatoARepositorio
            // 
            mnuFileExportarFormatoARepositorio.Name = "mnuFileExportarFormatoARepositorio";
            mnuFileExportarFormatoARepositorio.Size = new System.Drawing.Size(270, 22);
            mnuFileExportarFormatoARepositorio.Text = "Export formats to repository";
            mnuFileExportarFormatoARepositorio.Click += mnuFileExportarFormatoARepositorio_Click;
            mnuFileExportarFormatoARepositorio.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileConfigurarRepositorio
            // 
            mnuFileConfigurarRepositorio.Name = "mnuFileConfigurarRepositorio";
            mnuFileConfigurarRepositorio.Size = new System.Drawing.Size(270, 22);
            mnuFileConfigurarRepositorio.Text = "Configure repository";
            mnuFileConfigurarRepositorio.Click += mnuFileConfigurarRepositorio_Click;
            mnuFileConfigurarRepositorio.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new System.Drawing.Size(267, 6);
            // 
            // mnuFileImportarFormatoDesdePen
            // 
            mnuFileImportarFormatoDesdePen.Name = "mnuFileImportarFormatoDesdePen";
            mnuFileImportarFormatoDesdePen.Size = new System.Drawing.Size(270, 22);
            mnuFileImportarFormatoDesdePen.Text = "Import from USB";
            mnuFileImportarFormatoDesdePen.Click += mnuFileExportFormatAUSB_Click;
            mnuFileImportarFormatoDesdePen.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFileImportFormatFromRepository
            // 
            mnuFileImportFormatFromRepository.Name = "mnuFileImportFormatFromRepository";
            mnuFileImportFormatFromRepository.Size = new System.Drawing.Size(270, 22);
            mnuFileImportFormatFromRepository.Text = "Import formats from Repository";
            mnuFileImportFormatFromRepository.Click += mnuFileImportFormatFromRepository_Click;
            mnuFileImportFormatFromRepository.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuFileSelectPrinter
            // 
            mnuFileSelectPrinter.Image = Properties.Resources.MnuToolbar_Select_Print32_32;
            mnuFileSelectPrinter.Name = "mnuFileSelectPrinter";
            mnuFileSelectPrinter.ShortcutKeys = System.Windows.Forms.Keys.F5;
            mnuFileSelectPrinter.Size = new System.Drawing.Size(227, 22);
            mnuFileSelectPrinter.Text = "Select printer";
            mnuFileSelectPrinter.Click += mnuFileSelectPrinter_Click;
            mnuFileSelectPrinter.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFilePrinterSettings
            // 
            mnuFilePrinterSettings.Image = Properties.Resources.MnuToolbar_PrintSettings;
            mnuFilePrinterSettings.Name = "mnuFilePrinterSettings";
            mnuFilePrinterSettings.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control;
            mnuFilePrinterSettings.Size = new System.Drawing.Size(227, 22);
            mnuFilePrinterSettings.Text = "Printer settings";
            mnuFilePrinterSettings.Click += mnuFilePrinterSettings_Click;
            mnuFilePrinterSettings.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFilePrintBasic
            // 
            mnuFilePrintBasic.Image = Properties.Resources.MnuToolbar_Print;
            mnuFilePrintBasic.Name = "mnuFilePrintBasic";
            mnuFilePrintBasic.Size = new System.Drawing.Size(227, 22);
            mnuFilePrintBasic.Text = "Print Basic";
            mnuFilePrintBasic.Click += mnuFilePrintBasic_Click;
            mnuFilePrintBasic.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuFilePrint
            // 
            mnuFilePrint.Image = Properties.Resources.MnuToolbar_Print;
            mnuFilePrint.Name = "mnuFilePrint";
            mnuFilePrint.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
            mnuFilePrint.Size = new System.Drawing.Size(227, 22);
            mnuFilePrint.Text = "Print";
            mnuFilePrint.Click += mnuFilePrint_Click;
            mnuFilePrint.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(224, 6);
            // 
            // mnuFileExit
            // 
            mnuFileExit.Image = Properties.Resources.MnuToolbar_Exit32x32;
            mnuFileExit.Name = "mnuFileExit";
            mnuFileExit.Size = new System.Drawing.Size(227, 22);
            mnuFileExit.Text = "Exit";
            mnuFileExit.Click += mnuFileExit_Click;
            mnuFileExit.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // separadorUltimosFormatos
            // 
            separadorUltimosFormatos.Name = "separadorUltimosFormatos";
            separadorUltimosFormatos.Size = new System.Drawing.Size(224, 6);
            separadorUltimosFormatos.Visible = false;
            // 
            // mnuMainView
            // 
            mnuMainView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuViewZoomIn, mnuViewZoomOut, mnuViewZoom100, toolStripMenuItem3, mnuViewObjectProperties, toolStripSeparator11, mnuViewToolbars });
            mnuMainView.Font = new System.Drawing.Font("Arial", 10F);
            mnuMainView.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            mnuMainView.Name = "mnuMainView";
            mnuMainView.Size = new System.Drawing.Size(49, 20);
            mnuMainView.Text = "View";
            // 
            // mnuViewZoomIn
            // 
            mnuViewZoomIn.Image = Properties.Resources.MnuToolbar_ZoomIn_32x32;
            mnuViewZoomIn.Name = "mnuViewZoomIn";
            mnuViewZoomIn.Size = new System.Drawing.Size(185, 22);
            mnuViewZoomIn.Text = "Zoom in";
            mnuViewZoomIn.Click += mnuViewZoomIn_Click;
            mnuViewZoomIn.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuViewZoomOut
            // 
            mnuViewZoomOut.Image = Properties.Resources.MnuToolbar_ZoomOut_32x32;
            mnuViewZoomOut.Name = "mnuViewZoomOut";
            mnuViewZoomOut.Size = new System.Drawing.Size(185, 22);
            mnuViewZoomOut.Text = "Zoom out";
            mnuViewZoomOut.Click += mnuViewZoomOut_Click;
            mnuViewZoomOut.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuViewZoom100
            // 
            mnuViewZoom100.Image = Properties.Resources.MnuToolbar_Zoom100_32x32;
            mnuViewZoom100.Name = "mnuViewZoom100";
            mnuViewZoom100.Size = new System.Drawing.Size(185, 22);
            mnuViewZoom100.Text = "Zoom 100%";
            mnuViewZoom100.Click += mnuViewZoom100_Click;
            mnuViewZoom100.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(182, 6);
            // 
            // mnuViewObjectProperties
            // 
            mnuViewObjectProperties.Image = Properties.Resources.MnuToolbar_ObjectSettings32x32;
            mnuViewObjectProperties.Name = "mnuViewObjectProperties";
            mnuViewObjectProperties.Size = new System.Drawing.Size(185, 22);
            mnuViewObjectProperties.Text = "Object properties";
            mnuViewObjectProperties.Click += mnuViewObjectProperties_Click;
            mnuViewObjectProperties.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(182, 6);
            // 
            // mnuViewToolbars
            // 
            mnuViewToolbars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { toolbarGeneralToolStrip, toolbarTextToolStrip, toolbarRotationToolStrip });
            mnuViewToolbars.Image = Properties.Resources.MnuToolbar_Toolbar32x32;
            mnuViewToolbars.Name = "mnuViewToolbars";
            mnuViewToolbars.Size = new System.Drawing.Size(185, 22);
            mnuViewToolbars.Text = "ToolBars";
            mnuViewToolbars.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolbarGeneralToolStrip
            // 
            toolbarGeneralToolStrip.Checked = true;
            toolbarGeneralToolStrip.CheckState = System.Windows.Forms.CheckState.Checked;
            toolbarGeneralToolStrip.Name = "toolbarGeneralToolStrip";
            toolbarGeneralToolStrip.Size = new System.Drawing.Size(180, 22);
            toolbarGeneralToolStrip.Text = "Toolbar General";
            toolbarGeneralToolStrip.Click += toolbarGeneralToolStrip_Click;
            // 
            // toolbarTextToolStrip
            // 
            toolbarTextToolStrip.Checked = true;
            toolbarTextToolStrip.CheckState = System.Windows.Forms.CheckState.Checked;
            toolbarTextToolStrip.Name = "toolbarTextToolStrip";
            toolbarTextToolStrip.Size = new System.Drawing.Size(180, 22);
            toolbarTextToolStrip.Text = "Toolbar Text";
            toolbarTextToolStrip.Click += toolbarTextToolStrip_Click;
            // 
            // toolbarRotationToolStrip
            // 
            toolbarRotationToolStrip.Checked = true;
            toolbarRotationToolStrip.CheckState = System.Windows.Forms.CheckState.Checked;
            toolbarRotationToolStrip.Name = "toolbarRotationToolStrip";
            toolbarRotationToolStrip.Size = new System.Drawing.Size(180, 22);
            toolbarRotationToolStrip.Text = "Toolbar Rotation";
            toolbarRotationToolStrip.Click += toolbarRotationToolStrip_Click;
            // 
            // mnuMainObjects
            // 
            mnuMainObjects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuObjectsBarcode, mnuObjectsText, mnuObjectsPicture, mnuObjectsShape, mnuObjectFormula, voicePickCodeToolStripMenuItem, preDesignImagesToolStripMenuItem });
            mnuMainObjects.Font = new System.Drawing.Font("Arial", 10F);
            mnuMainObjects.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            mnuMainObjects.Name = "mnuMainObjects";
            mnuMainObjects.Size = new System.Drawing.Size(68, 20);
            mnuMainObjects.Text = "Objects";
            // 
            // mnuObjectsBarcode
            // 
            mnuObjectsBarcode.Image = Properties.Resources.Sidebar_Barcode;
            mnuObjectsBarcode.Name = "mnuObjectsBarcode";
            mnuObjectsBarcode.ShortcutKeys = System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsBarcode.Size = new System.Drawing.Size(196, 22);
            mnuObjectsBarcode.Text = "Barcode";
            mnuObjectsBarcode.Click += mnuObjectsBarcode_Click;
            mnuObjectsBarcode.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsText
            // 
            mnuObjectsText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuObjectsTextFixed, mnuObjectsTextVariable, mnuObjectsTextCounter, mnuObjectsTextDatetime, mnuObjectsTextShift, richTextToolStripMenuItem });
            mnuObjectsText.Image = Properties.Resources.Sidebar_FixedText;
            mnuObjectsText.Name = "mnuObjectsText";
            mnuObjectsText.Size = new System.Drawing.Size(196, 22);
            mnuObjectsText.Text = "Text";
            mnuObjectsText.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsTextFixed
            // 
            mnuObjectsTextFixed.Image = Properties.Resources.Sidebar_FixedText;
            mnuObjectsTextFixed.Name = "mnuObjectsTextFixed";
            mnuObjectsTextFixed.ShortcutKeys = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsTextFixed.Size = new System.Drawing.Size(178, 22);
            mnuObjectsTextFixed.Text = "Fixed";
            mnuObjectsTextFixed.Click += mnuObjectsTextFixed_Click;
            mnuObjectsTextFixed.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsTextVariable
            // 
            mnuObjectsTextVariable.Image = Properties.Resources.Sidebar_VariableText;
            mnuObjectsTextVariable.Name = "mnuObjectsTextVariable";
            mnuObjectsTextVariable.ShortcutKeys = System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsTextVariable.Size = new System.Drawing.Size(178, 22);
            mnuObjectsTextVariable.Text = "Variable";
            mnuObjectsTextVariable.Click += mnuObjectsTextVariable_Click;
            mnuObjectsTextVariable.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsTextCounter
            // 
            mnuObjectsTextCounter.Image = Properties.Resources.Sidebar_Counter;
            mnuObjectsTextCounter.Name = "mnuObjectsTextCounter";
            mnuObjectsTextCounter.ShortcutKeys = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsTextCounter.Size = new System.Drawing.Size(178, 22);
            mnuObjectsTextCounter.Text = "Counter";
            mnuObjectsTextCounter.Click += mnuObjectsTextCounter_Click;
            mnuObjectsTextCounter.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsTextDatetime
            // 
            mnuObjectsTextDatetime.Image = Properties.Resources.Sidebar_DateTime;
            mnuObjectsTextDatetime.Name = "mnuObjectsTextDatetime";
            mnuObjectsTextDatetime.ShortcutKeys = System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsTextDatetime.Size = new System.Drawing.Size(178, 22);
            mnuObjectsTextDatetime.Text = "Datetime";
            mnuObjectsTextDatetime.Click += mnuObjectsTextDatetime_Click;
            mnuObjectsTextDatetime.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsTextShift
            // 
            mnuObjectsTextShift.Image = Properties.Resources.Sidebar_TurnText;
            mnuObjectsTextShift.Name = "mnuObjectsTextShift";
            mnuObjectsTextShift.ShortcutKeys = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsTextShift.Size = new System.Drawing.Size(178, 22);
            mnuObjectsTextShift.Text = "Turn";
            mnuObjectsTextShift.Click += turnToolStripMenuItem_Click;
            mnuObjectsTextShift.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // richTextToolStripMenuItem
            // 
            richTextToolStripMenuItem.Image = Properties.Resources.Sidebar_VariableRichText;
            richTextToolStripMenuItem.Name = "richTextToolStripMenuItem";
            richTextToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            richTextToolStripMenuItem.Text = "Rich Text ";
            richTextToolStripMenuItem.Click += btnAddTextoEnriquecido_Click;
            // 
            // mnuObjectsPicture
            // 
            mnuObjectsPicture.Image = Properties.Resources.Sidebar_Picture;
            mnuObjectsPicture.Name = "mnuObjectsPicture";
            mnuObjectsPicture.ShortcutKeys = System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectsPicture.Size = new System.Drawing.Size(196, 22);
            mnuObjectsPicture.Text = "Picture";
            mnuObjectsPicture.Click += mnuObjectsPicture_Click;
            mnuObjectsPicture.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsShape
            // 
            mnuObjectsShape.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuObjectShapeLine, MnuObjectShapeFrame, mnuObjectsCercleToolStripMenuItem, mnuTableToolStripMenuItem });
            mnuObjectsShape.Image = Properties.Resources.Sidebar_Frame;
            mnuObjectsShape.Name = "mnuObjectsShape";
            mnuObjectsShape.Size = new System.Drawing.Size(196, 22);
            mnuObjectsShape.Text = "Shape";
            mnuObjectsShape.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // MenuObjectShapeLine
            // 
            MenuObjectShapeLine.Image = Properties.Resources.Sidebar_Shape;
            MenuObjectShapeLine.Name = "MenuObjectShapeLine";
            MenuObjectShapeLine.ShortcutKeys = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            MenuObjectShapeLine.Size = new System.Drawing.Size(163, 22);
            MenuObjectShapeLine.Text = "Line";
            MenuObjectShapeLine.Click += MenuObjectShapeLine_Click;
            MenuObjectShapeLine.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // MnuObjectShapeFrame
            // 
            MnuObjectShapeFrame.Image = Properties.Resources.Sidebar_Frame;
            MnuObjectShapeFrame.Name = "MnuObjectShapeFrame";
            MnuObjectShapeFrame.ShortcutKeys = System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            MnuObjectShapeFrame.Size = new System.Drawing.Size(163, 22);
            MnuObjectShapeFrame.Text = "Frame";
            MnuObjectShapeFrame.Click += MnuObjectShapeFrame_Click;
            MnuObjectShapeFrame.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuObjectsCercleToolStripMenuItem
            // 
            mnuObjectsCercleToolStripMenuItem.Image = Properties.Resources.Sidebar_Cercle;
            mnuObjectsCercleToolStripMenuItem.Name = "mnuObjectsCercleToolStripMenuItem";
            mnuObjectsCercleToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            mnuObjectsCercleToolStripMenuItem.Text = "Cercle";
            mnuObjectsCercleToolStripMenuItem.Click += btnAddCercle_Click;
            // 
            // mnuTableToolStripMenuItem
            // 
            mnuTableToolStripMenuItem.Image = Properties.Resources.Sidebar_Table;
            mnuTableToolStripMenuItem.Name = "mnuTableToolStripMenuItem";
            mnuTableToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            mnuTableToolStripMenuItem.Text = "Table";
            mnuTableToolStripMenuItem.Click += btnAddTable_Click;
            // 
            // mnuObjectFormula
            // 
            mnuObjectFormula.Image = Properties.Resources.Sidebar_Formaula;
            mnuObjectFormula.Name = "mnuObjectFormula";
            mnuObjectFormula.ShortcutKeys = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            mnuObjectFormula.Size = new System.Drawing.Size(196, 22);
            mnuObjectFormula.Text = "Formula";
            mnuObjectFormula.Click += mnuObjectFormula_Click;
            mnuObjectFormula.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // voicePickCodeToolStripMenuItem
            // 
            voicePickCodeToolStripMenuItem.Image = Properties.Resources.voicePickCode;
            voicePickCodeToolStripMenuItem.Name = "voicePickCodeToolStripMenuItem";
            voicePickCodeToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            voicePickCodeToolStripMenuItem.Text = "Voice Pick Code";
            voicePickCodeToolStripMenuItem.Click += voicePickCodeToolStripMenuItem_Click;
            // 
            // preDesignImagesToolStripMenuItem
            // 
            preDesignImagesToolStripMenuItem.Image = Properties.Resources.Sidebar_PredisenyImage;
            preDesignImagesToolStripMenuItem.Name = "preDesignImagesToolStripMenuItem";
            preDesignImagesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            preDesignImagesToolStripMenuItem.Text = "Pre-Design images";
            preDesignImagesToolStripMenuItem.Click += preDesignImagesToolStripMenuItem_Click;
            // 
            // mnuMainTools
            // 
            mnuMainTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuToolsLanguage, mnuToolsGeneralTools, toolStripSeparator18, evnoriaToolStripMenuItem, mnuToolsDownloadCenter, toolStripSeparator19, gS1ToolStripMenuItem, toolStripSeparator20, loadExternalVariablesToolStripMenuItem, zPL8Dpmm300DpiToolStripMenuItem, customDatesToolStripMenuItem });
            mnuMainTools.Font = new System.Drawing.Font("Arial", 10F);
            mnuMainTools.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            mnuMainTools.Name = "mnuMainTools";
            mnuMainTools.Size = new System.Drawing.Size(53, 20);
            mnuMainTools.Text = "Tools";
            // 
            // mnuToolsLanguage
            // 
            mnuToolsLanguage.Image = Properties.Resources.MnuIdiomaMenu;
            mnuToolsLanguage.Name = "mnuToolsLanguage";
            mnuToolsLanguage.Size = new System.Drawing.Size(225, 22);
            mnuToolsLanguage.Text = "Language";
            mnuToolsLanguage.Click += mnuToolsLanguage_Click;
            mnuToolsLanguage.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            mnuToolsLanguage.MouseHover += mnuToolsLanguage_MouseHover;
            // 
            // mnuToolsGeneralTools
            // 
            mnuToolsGeneralTools.Image = Properties.Resources.MnuToolbar_Options32x32;
            mnuToolsGeneralTools.Name = "mnuToolsGeneralTools";
            mnuToolsGeneralTools.Size = new System.Drawing.Size(225, 22);
            mnuToolsGeneralTools.Text = "General options";
            mnuToolsGeneralTools.Click += mnuToolsGeneralTools_Click;
            mnuToolsGeneralTools.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripSeparator18
            // 
            toolStripSeparator18.Name = "toolStripSeparator18";
            toolStripSeparator18.Size = new System.Drawing.Size(222, 6);
            // 
            // evnoriaToolStripMenuItem
            // 
            evnoriaToolStripMenuItem.Name = "evnoriaToolStripMenuItem";
            evnoriaToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            evnoriaToolStripMenuItem.Text = "Evnoria";
            evnoriaToolStripMenuItem.Visible = false;
            evnoriaToolStripMenuItem.Click += evnoriaToolStripMenuItem_Click;
            evnoriaToolStripMenuItem.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // mnuToolsDownloadCenter
            // 
            mnuToolsDownloadCenter.Image = Properties.Resources.MnuDescarregues;
            mnuToolsDownloadCenter.Name = "mnuToolsDownloadCenter";
            mnuToolsDownloadCenter.Size = new System.Drawing.Size(225, 22);
            mnuToolsDownloadCenter.Text = "Download Center";
            mnuToolsDownloadCenter.Click += mnuToolsDownloadCenter_Click;
            mnuToolsDownloadCenter.MouseEnter += EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter;
            // 
            // toolStripSeparator19
            // 
            toolStripSeparator19.Name = "toolStripSeparator19";
            toolStripSeparator19.Size = new System.Drawing.Size(222, 6);
            // 
            // gS1ToolStripMenuItem
            // 
            gS1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { gS1WizardToolStripMenuItem128, gS1WizardDatabarExpStackedToolStripMenuItem1, gS1WizardDatamatrixToolStripMenuItem, gs1WizardQRToolStripMenuItem1, Gs1_LineaSeparadora, Gs1NotVariable });
            gS1ToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            gS1ToolStripMenuItem.Image = Properties.Resources.MnuWizardGS1;
            gS1ToolStripMenuItem.Name = "gS1ToolStripMenuItem";
            gS1ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            gS1ToolStripMenuItem.Text = "GS1 Wizard";
            // 
            // gS1WizardToolStripMenuItem128
            // 
            gS1WizardToolStripMenuItem128.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            gS1WizardToolStripMenuItem128.Image = Properties.Resources.MnuWizardGS1;
            gS1WizardToolStripMenuItem128.Name = "gS1WizardToolStripMenuItem128";
            gS1WizardToolStripMenuItem128.Size = new System.Drawing.Size(288, 22);
            gS1WizardToolStripMenuItem128.Text = "GS1-Wizard 128";
            gS1WizardToolStripMenuItem128.Click += gS1WizardToolStripMenuItem_Click;
            // 
            // gS1WizardDatabarExpStackedToolStripMenuItem1
            // 
            gS1WizardDatabarExpStackedToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            gS1WizardDatabarExpStackedToolStripMenuItem1.Image = Properties.Resources.MnuWizardGS1;
            gS1WizardDatabarExpStackedToolStripMenuItem1.Name = "gS1WizardDatabarExpStackedToolStripMenuItem1";
            gS1WizardDatabarExpStackedToolStripMenuItem1.Size = new System.Drawing.Size(288, 22);
            gS1WizardDatabarExpStackedToolStripMenuItem1.Text = "GS1-Wizard Databar exp Stacked";
            gS1WizardDatabarExpStackedToolStripMenuItem1.Click += gS1WizardToolStripMenuItem_Click;
            // 
            // gS1WizardDatamatrixToolStripMenuItem
            // 
            gS1WizardDatamatrixToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            gS1WizardDatamatrixToolStripMenuItem.Image = Properties.Resources.MnuWizardGS1_Datamatrix;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
