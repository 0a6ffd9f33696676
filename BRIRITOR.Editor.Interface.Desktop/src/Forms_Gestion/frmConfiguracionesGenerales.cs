/*
 * Shows a settings dialog that loads saved values from the configuration reader, builds option
 * panels that depend on the machine type and on whether a dongle is present, and lets the user
 * switch between them with the picture buttons on the left. The constructor first copies the saved
 * values into the public p* properties, then builds the panels from those values, so that order
 * has to stay. Accepting walks the form's child controls, asks each known panel to store its
 * edited values, and copies those values back into the same properties. It then sets SalirYGuardar
 * and closes, so the results can be read from the form object afterwards.
 */
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion {
    using System;
    using System.Windows.Forms;
    using BRIRITOR.Editor.Domain;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales;
    using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
    using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
    using BRIRITOR.Editor.Interface.Desktop.Properties;
    using BRIRITOR.Editor.Control;
    using BRIRITOR.Editor.Persistance;
    using System.Text;


    public partial class frmConfiguracionesGenerales : Form {
        /// <summary>
        /// Supplies the machine type, dongle state, printer type and translations that decide which
        /// panels are built and how they are labelled.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Created by both loading paths and shown first. It holds the TabControl that
        /// picAccept_Click reads by page index.
        /// </summary>
        private pnlConfiguracionGeneralAplink pnlSpecialOptions;
        private pnlTextFix pnlFont;
        /// <summary>
        /// Always constructed, but only added to Controls when a dongle is present. Otherwise the
        /// accept loop never finds it.
        /// </summary>
        private pnlTools pnlTools;
        private pnlConfiguracionGeneralLaser pnlSpecialLaser;
        /// <summary>
        /// Source of every saved value read in the constructor and in cargarPropiedadesGuardadas.
        /// It is only read here, never written.
        /// </summary>
        private LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracion;
        /// <summary>
        /// Stays null unless cargarPanelAplink runs with a dongle and a non-external printer. Every
        /// use checks for null first.
        /// </summary>
        private pnlConfiguracionRepositorio pnlRepositorio;
        /// <summary>
        /// Errors from the accept handler are written to the logger named "DesignerLog".
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Starts false and is set to true by picAccept_Click just before Close. It goes back to
        /// false on cancel or when accepting throws.
        /// </summary>
        public bool SalirYGuardar { get; set; }
        /// <summary>
        /// Loaded from configuracion in the constructor, passed into the panels, and overwritten
        /// from the panels when the user accepts.
        /// </summary>
        public bool pverGrid { get; set; }
        public bool pcursorGuide { get; set; }
        public bool pSeleccionarPrimeroPosicion { get; set; }
        public int pgridSize {get; set; }
        /// <summary>
        /// The text style, tool and printable properties are not set in the constructor. They stay
        /// null until picAccept_Click finds the panel that supplies them.
        /// </summary>
        public string pNegrita { get; set; }
        public string pCursiva { get; set; }
        public string pSubrallado { get; set; }
        public string pfuente { get; set; }
        public string pfontSize { get; set; }
        public string pProcesadoDeImagenes { get; set; }
        public bool pRecolocarObjetos { get; set; }
        public string protation { get; set; }
        public string panchor { get; set; }
        public string pprintable { get; set; }
        public string pcolorString { get; set; }
        public bool pEditImageAlImportar { get; set; }
        public bool pFijosComoImagen { get; set; }
        public Encoding pEncoding { get; set; }
        public bool pParametrosDeImpresora { get; set; }
        public bool pRespectOriginPrinter { get; set; }
        public bool pPreviewOpeningFormat { get; set; }
        public string pRepository { get; set; }
        public string pName { get; set; }
        public string pIPAdress { get; set; }
        public string pTcpPort { get; set; }

        /// <summary>
        /// Sets KeyPreview so the form's KeyDown sees Escape and Enter even when a child control
        /// has focus.
        /// </summary>
        public frmConfiguracionesGenerales(ctrlPrincipal ctrl, LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracion) {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.configuracion = configuracion;
            this.pverGrid = configuracion.getVerGridGuardada();
            this.pcursorGuide = configuracion.getVerGuiaGuardada();
            this.pSeleccionarPrimeroPosicion = configuracion.getPrimeroPosicionDelObjeto();
            // Convert.ToInt32 throws on a saved value it cannot convert, so the form would not be
            // built.
            this.pgridSize = Convert.ToInt32(configuracion.getVerLongitudGuiaGuardada());
            this.pProcesadoDeImagenes = configuracion.getProcesadoDeImagenesGuardados("");
            pEditImageAlImportar = configuracion.getEditarImagenesAlImportar();
            pParametrosDeImpresora = configuracion.getVerParametrosDeFormato();
            pEncoding = configuracion.getEncoding();
            pRepository = configuracion.getRepositoryGuardada();
            // The comparison ignores case, so "yes" or "Yes" gives true. Any other value,
            // including empty, gives false.
            if (configuracion.getFijosComoImagenesGuardada().ToString().ToUpper().Equals("YES"))
                this.pFijosComoImagen = true;
            else this.pFijosComoImagen = false;

            if (configuracion.getRecolocacionObjetos(""))
                this.pRecolocarObjetos = true;
            else this.pRecolocarObjetos = false;
            this.pRespectOriginPrinter = configuracion.getRespectOriginPrinter();
            this.pPreviewOpeningFormat = configuracion.getPreviewOpeningFormat();
            // Both calls must come after every p* value above is loaded, because the panels copy
            // those values when they are constructed.
            ConfigurarIdiomas();
            cargarPanelSegunMaquina();
        }
        private void ConfigurarIdiomas() {
            // The translated title is used as a format string, with a single space filling any {0}
            // placeholder.
            this.Text = string.Format(ctrl.Traductor("Frm_Conf_Gnrals"), " ");
        }
        private void cargarPanelSegunMaquina() {
            // "hr" and "aplink" build the same panels. Any value other than these three builds no
            // panel, so pnlSpecialOptions, pnlFont and pnlTools stay null.
            switch (ctrl.MachineType.ToString().ToLower()) {
                case "hr":
                    cargarPanelAplink();
                    break;
                case "aplink":
                    cargarPanelAplink();
                    break;
                case "tjx":
                    cargarPanelTij();
                    break;
            }
        }
        /// <summary>
        /// Builds the panels for the "tjx" path. Here only the basic text style is loaded, without
        /// the printable, colour, rotation and anchorage handling that cargarPropiedadesGuardadas
        /// does. pnlTextFix also gets false as its last argument, where the other path passes true.
        /// </summary>
        private void cargarPanelTij() {
            picLaser.Visible = false;
            pnlSpecialOptions = new pnlConfiguracionGeneralAplink(ctrl, pverGrid, pcursorGuide, pgridSize, pSeleccionarPrimeroPosicion, pProcesadoDeImagenes, pRecolocarObjetos, pEditImageAlImportar, pParametrosDeImpresora, pFijosComoImagen, pEncoding, pRespectOriginPrinter, pPreviewOpeningFormat);
            pnlSpecialOptions.Dock = DockStyle.Fill;
            pnlSpecialOptions.BringToFront();
            pnlSpecialOptions.Visible = true;
            pnlSpecialOptions.Location = new System.Drawing.Point(115, 0);
            this.Controls.Add(pnlSpecialOptions);

            TextVariableAplink objText = new TextVariableAplink();
            objText.negrita = configuracion.getNegritaGuardada();
            objText.cursiva = configuracion.getCursivaGuardada();
            objText.fuente = configuracion.getFuenteGuardada();
            objText.subrayado = configuracion.getSubrrallatGuardada();
            objText.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
            objText.text = String.Empty;

            // pnlFont is added hidden. Only picFont_Click brings it forward.
            pnlFont = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix(objText, ctrl, ctrlPrincipal.FieldTypes.VariableText, false);
            this.Controls.Add(pnlFont);
            pnlFont.Visible = false;
            pnlFont.Location = new System.Drawing.Point(115, 0);

            pnlTools = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTools(objText, ctrl, ctrlPrincipal.FieldTypes.VariableText, true);
            // Without a dongle the tools panel is never added and its button is hidden and
            // disabled. DisabledAllPics also skips the tools button in that case.
            if (!ctrl.getNoDongle()) {
                pnlTools.Dock = DockStyle.Fill;
                pnlTools.BringToFront();
                pnlTools.Visible = true;
                pnlTools.Location = new System.Drawing.Point(115, 0);
                this.Controls.Add(pnlTools);
            } else {
                picTools.Enabled = false;
                picTools.Visible = false;
            }
            // Runs the options button handler once so the form opens with the options page shown
            // and every other button in its off image.
            picSpecialOptions_Click(null, null);
        }
        private void cargarPanelAplink() {
            // An external printer hides the repository button here. The later check stops
            // pnlRepositorio from being built, so the button could never show anything.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
            {
                picRepositorio.Enabled = false;
                picRepositorio.Visible = false;
            }
            picLaser.Visible = false;
            pnlSpecialOptions = new pnlConfiguracionGeneralAplink(ctrl, pverGrid, pcursorGuide, pgridSize, pSeleccionarPrimeroPosicion, pProcesadoDeImagenes, pRecolocarObjetos, pEditImageAlImportar, pParametrosDeImpresora, pFijosComoImagen, pEncoding, pRespectOriginPrinter, pPreviewOpeningFormat);
            pnlSpecialOptions.Dock = DockStyle.Fill;
            pnlSpecialOptions.BringToFront();
            pnlSpecialOptions.Visible = false;
            pnlSpecialOptions.Location = new System.Drawing.Point(115, 0);
            this.Controls.Add(pnlSpecialOptions);

            TextVariableAplink objText = new TextVariableAplink();
            // Fills objText before pnlFont and pnlTools are built, so both panels start from the
            // saved style.
            cargarPropiedadesGuardadas(objText);
            
            pnlFont = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTextFix(objText, ctrl, ctrlPrincipal.FieldTypes.VariableText, true);
            this.Controls.Add(pnlFont);
            pnlFont.Visible = false;
            pnlFont.Location = new System.Drawing.Point(115, 0);
            
            pnlTools = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.pnlTools( objText, ctrl, ctrlPrincipal.FieldTypes.VariableText, true);

            if (!ctrl.getNoDongle()) {
                pnlTools.Dock = DockStyle.Fill;
                pnlTools.BringToFront();
                pnlTools.Visible = true;
                pnlTools.Location = new System.Drawing.Point(115, 0);
                this.Controls.Add(pnlTools);

                // The repository panel needs both a dongle and a non-external printer. For
                // example, with a dongle and an external printer, pnlRepositorio stays null and
                // its button stays hidden.
                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo)
                {
                    pnlRepositorio = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales.pnlConfiguracionRepositorio(ctrl);
                    pnlRepositorio.Dock = DockStyle.Fill;
                    pnlRepositorio.BringToFront();
                    pnlRepositorio.Visible = true;
                    pnlRepositorio.Location = new System.Drawing.Point(115, 0);
                    this.Controls.Add(pnlRepositorio);
                }

            }
            else {
                picTools.Enabled = false;
                picTools.Visible = false;

                picRepositorio.Enabled = false;
                picRepositorio.Visible = false;
            }
            // Shows the options page first, after the tools and repository panels were made
            // visible during loading.
            picSpecialOptions_Click(null, null);
        }
        /// <summary>
        /// Copies the saved text settings into objText, falling back to defaults where a value is
        /// empty or unknown.
        /// </summary>
        private void cargarPropiedadesGuardadas(TextVariableAplink objText) {
            objText.text = String.Empty;
            objText.negrita = configuracion.getNegritaGuardada();
            objText.cursiva = configuracion.getCursivaGuardada();
            objText.fuente = configuracion.getFuenteGuardada();
            objText.subrayado = configuracion.getSubrrallatGuardada();
            objText.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
            // An empty saved value makes the text printable "Yes".
            if (configuracion.getPrintableGuardada() != String.Empty)
                objText.Printable = configuracion.getPrintableGuardada();
            else objText.Printable = "Yes";
            if (configuracion.getColorGuardada() != String.Empty) {
                // Only the exact, case-sensitive names Black, Red, Green and Blue are mapped. For
                // example, "red" falls to the default and becomes Black.
                switch (configuracion.getColorGuardada()) {
                    case "Black":
                        objText.Color = System.Drawing.Color.Black;
                        break;
                    case "Red":
                        objText.Color = System.Drawing.Color.Red;
                        break;
                    case "Green":
                        objText.Color = System.Drawing.Color.Green;
                        break;
                    case "Blue":
                        objText.Color = System.Drawing.Color.Blue;
                        break;
                    default:
                        objText.Color = System.Drawing.Color.Black;
                        break;
                }
            } else objText.Color = System.Drawing.Color.Black;
            if (configuracion.getRotacionGuardada() != String.Empty) {
                // Only "0", "90", "180" and "270" are handled. Any other value leaves the Rotation
                // that TextVariableAplink already had.
                switch (configuracion.getRotacionGuardada()) {
                    case "0":
                        objText.Rotation = RotationAngle.Rotate_0;
                        break;
                    case "90":
                        objText.Rotation = RotationAngle.Rotate_90;
                        break;
                    case "180":
                        objText.Rotation = RotationAngle.Rotate_180;
                        break;
                    case "270":
                        objText.Rotation = RotationAngle.Rotate_270;
                        break;
                }
            }
            // An empty anchorage leaves Alignment as TextVariableAplink set it.
            if (configuracion.getAnchorageGuardada() != String.Empty) {
                objText.Alignment = configuracion.getAnchorageGuardada();
            }
        }

        #region Botones
        /// <summary>
        /// Leaves every p* property as the constructor loaded it. Only SalirYGuardar marks the
        /// result as discarded.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e) {
            SalirYGuardar = false;
            this.Close();
        }
        /// <summary>
        /// Collects the edited values from each panel in Controls into the public properties, then
        /// closes. Any exception keeps the form open and reports the error instead.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e) {
            try {
                // Set before the work starts, so it is reset to false if anything in the block
                // throws.
                SalirYGuardar = true;
                // Asked only when the panel exists. Otherwise pRepository keeps the value loaded
                // in the constructor.
                if (!ctrl.getNoDongle() && pnlRepositorio != null)
                    pRepository = pnlRepositorio.GuardarInfoPanel();
                
                // Panels are matched by type, not by field. A panel that was never added to
                // Controls, such as pnlTools without a dongle, leaves its properties unchanged.
                for (int i = 0; i < this.Controls.Count; i++) {
                    if (this.Controls[i] is pnlConfiguracionGeneralAplink) {

                        Control.ControlCollection coll2 = this.Controls[i].Controls;
                        for (int a = 0; a < coll2.Count; a++) {
                            if (coll2[a] is TabControl) {
                                TabControl ctrlTab = (TabControl)coll2[a];
                                // Tab pages are read by fixed index: 0 display, 1 grid, 2
                                // printing, 3 others. A page whose controls are not the expected
                                // type is skipped silently. Fewer than four pages throws an
                                // out-of-range exception, which lands in the catch block.
                                Control.ControlCollection coll = ctrlTab.TabPages[0].Controls;
                                for (int x = 0; x < coll.Count; x++) {
                                    if (coll[x] is tabDisplay) {
                                        ((tabDisplay)coll[x]).guardarValoresEnPropiedades();
                                        this.pcursorGuide = ((tabDisplay)coll[x]).pVerGuideGrid;
                                        this.pSeleccionarPrimeroPosicion = ((tabDisplay)coll[x]).pSeleccionarPrimeroPosicion;
                                        this.pRecolocarObjetos = ((tabDisplay)coll[x]).pRecolocarObjetos;
                                        this.pPreviewOpeningFormat = ((tabDisplay)coll[x]).pPreviewOpeningFormat;
                                        this.pParametrosDeImpresora = ((tabDisplay)coll[x]).pVerParametrosDeImpresora;
                                    }
                                }
                                coll = ctrlTab.TabPages[1].Controls;
                                for (int x = 0; x < coll.Count; x++) {
                                    if (coll[x] is tabGrid) {
                                        ((tabGrid)coll[x]).guardarValoresEnPropiedades();
                                        this.pverGrid = ((tabGrid)coll[x]).pVerGrid;
                                        // Caps the grid size at 50 and writes the cap back into
                                        // the tab. For example, 80 becomes 50 in both tabGrid and
                                        // pgridSize, while 30 passes through unchanged.
                                        if(((tabGrid)coll[x]).pSizeGrid > 50)
                                            ((tabGrid)coll[x]).pSizeGrid = 50;
                                        this.pgridSize = ((tabGrid)coll[x]).pSizeGrid;
                                    }
                                }
                                coll = ctrlTab.TabPages[2].Controls;
                                for (int x = 0; x < coll.Count; x++) {
                                    if (coll[x] is tabPrinting) {
                                        ((tabPrinting)coll[x]).guardarValoresEnPropiedades();
                                        this.pFijosComoImagen = ((tabPrinting)coll[x]).pFijosComoImagenes;
                                        this.pRespectOriginPrinter = ((tabPrinting)coll[x]).pRespectOriginPrinter;
                                    }
                                }
                                coll = ctrlTab.TabPages[3].Controls;
                                for (int x = 0; x < coll.Count; x++) {
                                    if (coll[x] is tabOthers) {
                                        ((tabOthers)coll[x]).guardarValoresEnPropiedades();
                                        this.pProcesadoDeImagenes = ((tabOthers)coll[x]).pProcesadoDeImagenes;
                                        this.pEncoding = ((tabOthers)coll[x]).pEncoding;
                                        this.pEditImageAlImportar = ((tabOthers)coll[x]).pEditarImagenesAlImportar;
                                    }
                                }
                            }
                        }
                    }
                    if (this.Controls[i] is pnlTextFix) {
                        ((pnlTextFix)this.Controls[i]).PonerValoresEnLasPropiedades();
                        this.pNegrita = ((pnlTextFix)this.Controls[i]).pnegrita;
                        this.pCursiva = ((pnlTextFix)this.Controls[i]).pitalic;
                        this.pSubrallado = ((pnlTextFix)this.Controls[i]).psubrallat;
                        this.pfontSize = ((pnlTextFix)this.Controls[i]).psize;
                        this.pfuente = ((pnlTextFix)this.Controls[i]).pfuente;
                    }
                    if (this.Controls[i] is pnlTools) {
                        ((pnlTools)this.Controls[i]).llenarPropiedadesParaConfguracionGeneral();
                        this.pcolorString = ((pnlTools)this.Controls[i]).pColorString;
                        this.panchor = ((pnlTools)this.Controls[i]).panchor;
                        this.protation = ((pnlTools)this.Controls[i]).protation;
                        this.pprintable = ((pnlTools)this.Controls[i]).pprintable;
                    }

                }
                // Close runs only when every panel was read without an exception.
                this.Close();
            } catch (Exception ex) {
                SalirYGuardar = false;
                // The log entry starts with the full type and method name, followed by the whole
                // exception text.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // The error dialog shows a translated title with the exception message. The dialog
                // is modal, and the settings form stays open behind it.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Conf_Gnrals_Error"), ex.Message, 1);
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// The left-button handlers share one pattern: DisabledAllPics switches every button to its
        /// off image and hides the panels, then the clicked button gets its on image and its panel
        /// is brought to the front. The designer sets Zoom, and these handlers switch to Stretch.
        /// </summary>
        private void picTools_Click(object sender, EventArgs e) {
            DisabledAllPics();
            picTools.BackgroundImage = Resources.toolsEnabled;
            picTools.BackgroundImageLayout = ImageLayout.Stretch;
            pnlTools.Dock = DockStyle.Fill;
            pnlTools.BringToFront();
            pnlTools.Visible = true;
        }
        private void picFont_Click(object sender, EventArgs e) {
            DisabledAllPics();
            picFont.BackgroundImage = Resources.fontEnabled;
            picFont.BackgroundImageLayout = ImageLayout.Stretch;
            pnlFont.Dock = DockStyle.Fill;
            pnlFont.BringToFront();
            pnlFont.Visible = true;
        }
        private void picSpecialOptions_Click(object sender, EventArgs e) {
            DisabledAllPics();
            picSpecialOptions.BackgroundImage = Resources.InfoEnabled;
            picSpecialOptions.BackgroundImageLayout = ImageLayout.Stretch;
            pnlSpecialOptions.Dock = DockStyle.Fill;
            pnlSpecialOptions.BringToFront();
            pnlSpecialOptions.Visible = true;
        }
        private void picRepositorio_Click(object sender, EventArgs e) {
            // The repository button does nothing while its panel was never built.
            if (pnlRepositorio == null)
                return;
            DisabledAllPics();
            picRepositorio.BackgroundImage = Resources.LogoRepositorioOn;
            picRepositorio.BackgroundImageLayout = ImageLayout.Stretch;
            pnlRepositorio.Dock = DockStyle.Fill;
            pnlRepositorio.BringToFront();
            pnlRepositorio.Visible = true;
            // Reloads the saved repository into the panel each time the page is opened.
            pnlRepositorio.getRepositorioGuardado();
        }
        private void picLaser_Click(object sender, EventArgs e) {
            DisabledAllPics();
            picLaser.BackgroundImage = Resources.laserEnabled;
            picLaser.BackgroundImageLayout = ImageLayout.Stretch;
            pnlSpecialLaser.Dock = DockStyle.Fill;
            pnlSpecialLaser.BringToFront();
            pnlSpecialLaser.Visible = true;
        }
        /// <summary>
        /// Must run before a page is shown. It hides the panels that the other handlers show, so
        /// only the newly selected page stays visible.
        /// </summary>
        private void DisabledAllPics() {
            picSpecialOptions.BackgroundImage = Resources.infoDisabled;
            picSpecialOptions.BackgroundImageLayout = ImageLayout.Stretch;
            pnlSpecialOptions.Visible = false;

            // The repository panel may be null, so its button and panel are reset only when it was
            // built.
            if (picRepositorio != null && pnlRepositorio != null) { 
                picRepositorio.BackgroundImage = Resources.LogoRepositorioOff;
                picRepositorio.BackgroundImageLayout = ImageLayout.Stretch;
                pnlRepositorio.Visible = false;
            }

            // The laser button only has its image reset here. No laser panel is hidden.
            picLaser.BackgroundImage = Resources.laserDisabled;
            picLaser.BackgroundImageLayout = ImageLayout.Stretch;
            
            picFont.BackgroundImage = Resources.fontDisabled;
            picFont.BackgroundImageLayout = ImageLayout.Stretch;
            pnlFont.Visible = false;
            // Without a dongle the tools button is already hidden, so it is left alone. pnlTools
            // is still checked for null before it is hidden.
            if (!ctrl.getNoDongle()) {
                picTools.BackgroundImage = Resources.toolsDisabled;
                picTools.BackgroundImageLayout = ImageLayout.Stretch;
                if(pnlTools!=null)
                    pnlTools.Visible = false;
            }
        }
        #endregion
        #region Teclado
        private void frmConfiguracionesGenerales_KeyDown(object sender, KeyEventArgs e) {
            // Enter triggers accept even while a child control has focus, because KeyPreview is
            // on.
            if (e.KeyCode == Keys.Escape) {
                picCancel_Click(null, null);
            } else if (e.KeyCode == Keys.Enter) {
                picAccept_Click(null, null);
            }
        }
        #endregion
    }
}
