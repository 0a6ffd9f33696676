using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Initials {
    public class frmNewOpen : System.Windows.Forms.Form {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public string idioma;

        public bool AbrirFormato { get; set; }

        public bool NuevoFormato { get; set; }

        public string CerradoPorUsuario { get; set; }

        public System.Windows.Forms.PictureBox pictureGrande { get; set; }

        public BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeConImagen sms { get; set; }

        public string pNombreFormato = string.Empty;

        private string archivoAAbrir;

        public frmNewOpen(string idioma, string archivoAAbrir = "") {
            this.InitializeComponent();
            this.CargarFormatos();
            this.idioma = idioma;
            this.ctrl = new BRIRITOR.Editor.Control.ctrlPrincipal();
            this.ComprobarIdiomaDisponible(idioma);
            this.ConfigurarIdiomaPantalla();
            this.AbrirFormato = false;
            this.NuevoFormato = false;
            this.picFormato.Visible = false;
            this.archivoAAbrir = archivoAAbrir;
            if (this.archivoAAbrir != string.Empty) {
                this.Visible = false;
            }
        }

        private void frmNewOpen_Shown(object sender, System.EventArgs e) {
            if (archivoAAbrir != string.Empty) {
                string fileName = System.IO.Path.GetFileName(archivoAAbrir);
                if (lstFormats.Items.Contains(fileName.ToString())) {
                    lstFormats.SelectedItem = fileName.ToString();
                    picOpenDocument_Click(null, null);
                } else {
                    this.Visible = true;
                }
            }
        }

        private void ComprobarIdiomaDisponible(string idioma) {
            System.Collections.Generic.List<string> listaidiomas = this.ctrl.ListaDeTodosLosIdiomasDisponibles();
            bool idiomaencontrado = false;
            for(int i = 0; i < listaidiomas.Count; i++) {
                if(listaidiomas[i].Split(',')[0].ToString().ToLower().Equals(idioma.ToLower())) {
                    this.ctrl.CambiarIdiomaAplicacion(idioma, "");
                    idiomaencontrado = true;
                }
            }
            if(!idiomaencontrado) {
                ComprobarSiExistenActualizacionesDeIdiomas(idioma);
            }
        }

        private string TraerRutaBiblioteca() {
            string companyName = string.Empty;
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if(attributes.Length == 0) {
                companyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            } else {
                companyName = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
            string pathTemp = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if(System.Environment.OSVersion.Version.Major >= 6) {
                pathTemp = System.IO.Directory.GetParent(pathTemp).ToString();
            }
            return pathTemp + @"\" + companyName.ToString();
        }

        private void ComprobarSiExistenActualizacionesDeIdiomas(string idioma) {
            string companyName = string.Empty;
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if(attributes.Length == 0) {
                companyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            } else {
                companyName = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
            string pathTemp = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if(System.Environment.OSVersion.Version.Major >= 6) {
                pathTemp = System.IO.Directory.GetParent(pathTemp).ToString();
            }
            string basepath = pathTemp + @"\" + companyName.ToString();
            if(System.IO.Directory.Exists(System.IO.Path.Combine(basepath, "LANG"))) {
                string lang = System.IO.Path.Combine(basepath, "LANG");
                string newIdioma = this.idioma;
                if(!newIdioma.Contains(".ltf")) {
                    newIdioma += ".ltf";
                }
                if(System.IO.File.Exists(System.IO.Path.Combine(lang, newIdioma))) {
                    string fichero = System.IO.Path.Combine(lang, newIdioma);
                    this.ctrl.CambiarIdiomaAplicacion(this.idioma, fichero);
                }
            }
        }

        private void ConfigurarIdiomaPantalla() {
            lblTitleWelcome.Text = this.ctrl.Traductor("Frm_New_Open_Welcome_Title");
            lblNewDocument.Text = this.ctrl.Traductor("Frm_New_Open_New_Document");
            lblOpenDocument.Text = this.ctrl.Traductor("Frm_New_Open_Open_Existing_Document");
            lblTipoDeMaquina.Text = "";
        }

        private void CargarFormatos() {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            list = BRIRITOR.Editor.Control.ctrlPrincipal.TodosLosFormatos();
            for(int i = 0; i < list.Count; i++) {
                lstFormats.Items.Add(list[i].ToString());
            }
            if(list.Count == 0) {
                picOpenDocument.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Edit_Disabled;
                picOpenDocument.Tag = "disabled";
            } else {
                picOpenDocument.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources._1;
                picOpenDocument.Tag = "enabled";
            }
        }

        private void picOpenDocument_Click(object sender, System.EventArgs e) {
            string companyName = string.Empty;
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if(attributes.Length == 0) {
                companyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            } else {
                companyName = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
            string pathTemp = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if(System.Environment.OSVersion.Version.Major >= 6) {
                pathTemp = System.IO.Directory.GetParent(pathTemp).ToString();
            }
            string pathUbicacionBiblioteca = pathTemp + @"\" + companyName.ToString();
            if(picOpenDocument.Tag.Equals("enabled")) {
                if(pNombreFormato == string.Empty || pNombreFormato == null) {
                    var mensaje = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk("Error", this.ctrl.Traductor("Frm_New_Open_Select_Format"), 1, true, false);
                    mensaje.ShowDialog();
                } else {
                    BRIRITOR.Editor.Persistance.PrinterList printers = (new BRIRITOR.Editor.Persistance.LecturaEscriturArchivoPrintersXML()).Load(companyName);
                    if(printers == null) {
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk sms = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk("", this.ctrl.Traductor("Frm_New_Open_SMS_Advertence_Any_Printer"), 2, true, false);
                        sms.ShowDialog();
                        BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmNewPrinter frmnewPrinter = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmNewPrinter(this.ctrl, false);
                        frmnewPrinter.ShowDialog();
                        return;
                    }
                    string idSeleccionado = new BRIRITOR.Editor.Persistance.LecturaEscrituraFicheroConfiguacionVersionEscritorio(pathUbicacionBiblioteca).getIDImpresoraSeleccionada();
                    BRIRITOR.Editor.Domain.Base_Objects.Printer impresoraseleecionada = null;
                    if(idSeleccionado != string.Empty) {
                        for(int i = 0; i < printers.listPrinters.Count; i++) {
                            if(printers.listPrinters[i].ID == Convert.ToInt32(idSeleccionado)) {
                                impresoraseleecionada = printers.listPrinters[i];
                            }
                        }
                    }
                    if(impresoraseleecionada == null) {
                        BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes miniprinter = BRIRITOR.Editor.Control.ctrlPrincipal.ComprobarTipoFormato(pNombreFormato, companyName);
                        switch(miniprinter) {
                            case BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink:
                            this.ctrl = new BRIRITOR.Editor.Control.ctrlPrincipal(BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink, companyName);
                            break;
                            case BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.TJX:
                            this.ctrl = new BRIRITOR.Editor.Control.ctrlPrincipal(BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.TJX, companyName);
                            break;
                        }
                    } else {
                        switch(impresoraseleecionada.PMAQUINA.TYPE.ToUpper()) {
                            case "TJX":
                            this.ctrl = new BRIRITOR.Editor.Control.ctrlPrincipal(BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.TJX, companyName);
                            break;
                            case "APLINK":
                            this.ctrl = new BRIRITOR.Editor.Control.ctrlPrincipal(BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink, companyName);
                            break;
                        }
                        this.ctrl.machine = impresoraseleecionada;
                    }
                    this.ctrl.CambiarIdiomaAplicacion(idioma, "");
                    this.DialogResult = DialogResult.OK;
                    this.AbrirFormato = true;
                    this.NuevoFormato = false;
                    this.CerradoPorUsuario = "no";
                    this.Close();
                }
            }
        }

        private void picNewDocument_Click(object sender, System.EventArgs e) {
            string companyName = string.Empty;
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            if(attributes.Length == 0) {
                companyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            } else {
                companyName = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
            if(System.IO.File.Exists("C:/BRIRITOR/Configuration.xml")) {
                BRIRITOR.Editor.Persistance.PrinterList printers = (new BRIRITOR.Editor.Persistance.LecturaEscriturArchivoPrintersXML()).Load(companyName);
                BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmSelectExistingPrinter selectexistingprinter = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmSelectExistingPrinter(this.ctrl, printers, null, false);
                selectexistingprinter.ShowDialog();
                if(selectexistingprinter.SalirYGuardar) {
                    this.AbrirFormato = false;
                    this.NuevoFormato = true;
                    this.CerradoPorUsuario = "no";
                    this.Close();
                }
            } else {
                BRIRITOR.Editor.Persistance.PrinterList printers = (new BRIRITOR.Editor.Persistance.LecturaEscriturArchivoPrintersXML()).Load(companyName);
                if(printers != null && printers.listPrinters.Count > 0) {

                    if(printers.listPrinters[0].ID < 0) {
                        printers = null;
                        string pathTemp = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                        if(System.Environment.OSVersion.Version.Major >= 6) {
                            pathTemp = System.IO.Directory.GetParent(pathTemp).ToString();
                        }
                        string pathUbicacionBiblioteca = System.IO.Path.Combine(pathTemp, companyName.ToString());
                        string pathFile = System.IO.Path.Combine(pathUbicacionBiblioteca, "printers.xml");
                        if(System.IO.Directory.Exists(pathUbicacionBiblioteca)) {
                            System.IO.File.Delete(pathFile);
                        }
                    }
                }
                if(printers == null) {
                    BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmNewPrinter frmnewPrinter = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmNewPrinter(this.ctrl, false);
                    frmnewPrinter.ShowDialog();
                    if(this.ctrl.machine != null) {
                        this.AbrirFormato = false;
                        this.NuevoFormato = true;
                        this.CerradoPorUsuario = "no";
                        this.Close();
                    }
                } else {
                    BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmSelectExistingPrinter selectexistingprinter = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmSelectExistingPrinter(this.ctrl, printers, null, false);
                    selectexistingprinter.ShowDialog();
                    if(selectexistingprinter.SalirYGuardar) {
                        this.AbrirFormato = false;
                        this.NuevoFormato = true;
                        this.CerradoPorUsuario = "no";
                        this.Close();
                    }
                }
            }
        }

        private void lstFormats_SelectedIndexChanged(object sender, System.EventArgs e) {
            if(lstFormats.SelectedItem != string.Empty && lstFormats.SelectedItem != null) {
                pNombreFormato = @"C:\BRIRITOR\FORMAT\" + lstFormats.SelectedItem.ToString();
            }
            if(ctrl != null) {
                string tipodemaquina = ctrl.getTipoDeMaquinaDeUnFormato(pNombreFormato, -1);
                if(tipodemaquina != string.Empty) {
                    double altura = ctrl.getAlturaDeUnFormato(pNombreFormato, -1);
                    double alturatotal = ctrl.getAlturaTotalFormato(pNombreFormato, -1);
                    if(alturatotal > altura) {
                        lblTipoDeMaquina.Text = this.ctrl.Traductor("Frm_Open_Machine_Type") + " :" + tipodemaquina + "( " + alturatotal + " )";
                    } else {
                        lblTipoDeMaquina.Text = this.ctrl.Traductor("Frm_Open_Machine_Type") + " :" + tipodemaquina + "( " + altura + " )";
                    }
                    try {
                        System.Drawing.Bitmap f = this.ctrl.getBitmapEvnoriaDelformatoX(pNombreFormato, null);
                        picFormato.BackgroundImage = f;
                        picFormato.Visible = true;
                    } catch(Exception ex) {
                        picFormato.BackgroundImage = null;
                        picFormato.Visible = false;
                    }
                    picFormato.Refresh();
                } else {
                    lblTipoDeMaquina.Text = "";
                    try {
                        System.Drawing.Bitmap f = this.ctrl.getBitmapEvnoriaDelformatoX(pNombreFormato, null);
                        picFormato.BackgroundImage = f;
                        picFormato.Visible = true;
                    } catch(Exception ex) {
                        picFormato.BackgroundImage = null;
                        picFormato.Visible = false;
                    }
                    picFormato.Refresh();
                }
            } else {
                lblTipoDeMaquina.Text = "";
            }
        }

        private void frmNewOpen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            if(e.CloseReason == CloseReason.UserClosing) {
                if(this.CerradoPorUsuario != "no") {
                    this.CerradoPorUsuario = "si";
                }
            }
        }

        private void lstFormats_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if(lstFormats.SelectedIndices.Count == 1) {
                picOpenDocument_Click(sender, new EventArgs());
            }
        }

        private void lstFormats_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
            e.DrawBackground();
            if((e.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected) {
                using(System.Drawing.SolidBrush selectedBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 32, 91))) {
                    e.Graphics.FillRectangle(selectedBrush, e.Bounds);
                }
            }
            if(e.Index >= 0) {
                using(System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(e.ForeColor)) {
                    e.Graphics.DrawString(this.lstFormats.GetItemText(this.lstFormats.Items[e.Index]), e.Font, drawBrush, e.Bounds);
                }
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIRITOR.Editor.Interface.Desktop.Forms_Initials.frmNewOpen));
            this.lstFormats = new System.Windows.Forms.ListBox();
            this.pnlTopWelcome = new System.Windows.Forms.Panel();
            this.lblTitleWelcome = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.lblOpenDocument = new System.Windows.Forms.Label();
            this.lblNewDocument = new System.Windows.Forms.Label();
            this.picOpenDocument = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picNewDocument = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlBottomWelcome = new System.Windows.Forms.Panel();
            this.lblTipoDeMaquina = new System.Windows.Forms.Label();
            this.picFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlTopWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewDocument)).BeginInit();
            this.pnlBottomWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFormato)).BeginInit();
            this.SuspendLayout();
            // 
            // lstFormats
            // 
            this.lstFormats.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstFormats.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lstFormats.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstFormats.FormattingEnabled = true;
            this.lstFormats.ItemHeight = 16;
            this.lstFormats.Location = new System.Drawing.Point(40, 232);
            this.lstFormats.Name = "lstFormats";
            this.lstFormats.Size = new System.Drawing.Size(482, 260);
            this.lstFormats.TabIndex = 45;
            this.lstFormats.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFormats_DrawItem);
            this.lstFormats.SelectedIndexChanged += new System.EventHandler(this.lstFormats_SelectedIndexChanged);
            this.lstFormats.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFormats_MouseDoubleClick);
            // 
            // pnlTopWelcome
            // 
            this.pnlTopWelcome.AutoSize = true;
            this.pnlTopWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlTopWelcome.Controls.Add(this.lblTitleWelcome);
            this.pnlTopWelcome.Location = new System.Drawing.Point(0, 0);
            this.pnlTopWelcome.Name = "pnlTopWelcome";
            this.pnlTopWelcome.Size = new System.Drawing.Size(801, 50);
            this.pnlTopWelcome.TabIndex = 44;
            // 
            // lblTitleWelcome
            // 
            this.lblTitleWelcome.AutoSize = true;
            this.lblTitleWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblTitleWelcome.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitleWelcome.Location = new System.Drawing.Point(20, 15);
            this.lblTitleWelcome.Name = "lblTitleWelcome";
            this.lblTitleWelcome.Size = new System.Drawing.Size(286, 19);
            this.lblTitleWelcome.TabIndex = 0;
            this.lblTitleWelcome.Text = "Welcome to the label1 designer";
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Logo_BRIRITOR_HQ_300dpi;
            this.pnlLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlLogo.Location = new System.Drawing.Point(231, 10);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(291, 32);
            this.pnlLogo.TabIndex = 231;
            // 
            // lblOpenDocument
            // 
            this.lblOpenDocument.AutoSize = true;
            this.lblOpenDocument.Font = new System.Drawing.Font("Arial", 12F);
            this.lblOpenDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblOpenDocument.Location = new System.Drawing.Point(121, 177);
            this.lblOpenDocument.Name = "lblOpenDocument";
            this.lblOpenDocument.Size = new System.Drawing.Size(196, 18);
            this.lblOpenDocument.TabIndex = 43;
            this.lblOpenDocument.Text = "Open an existing document";
            // 
            // lblNewDocument
            // 
            this.lblNewDocument.AutoSize = true;
            this.lblNewDocument.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNewDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNewDocument.Location = new System.Drawing.Point(121, 93);
            this.lblNewDocument.Name = "lblNewDocument";
            this.lblNewDocument.Size = new System.Drawing.Size(162, 18);
            this.lblNewDocument.TabIndex = 42;
            this.lblNewDocument.Text = "Start a new document.";
            // 
            // picOpenDocument
            // 
            this.picOpenDocument.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources._1;
            this.picOpenDocument.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picOpenDocument.Location = new System.Drawing.Point(40, 153);
            this.picOpenDocument.Name = "picOpenDocument";
            this.picOpenDocument.Size = new System.Drawing.Size(64, 64);
            this.picOpenDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOpenDocument.TabIndex = 41;
            this.picOpenDocument.TabStop = false;
            this.picOpenDocument.Click += new System.EventHandler(this.picOpenDocument_Click);
            // 
            // picNewDocument
            // 
            this.picNewDocument.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_new2;
            this.picNewDocument.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picNewDocument.Location = new System.Drawing.Point(40, 68);
            this.picNewDocument.Name = "picNewDocument";
            this.picNewDocument.Size = new System.Drawing.Size(64, 64);
            this.picNewDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picNewDocument.TabIndex = 40;
            this.picNewDocument.TabStop = false;
            this.picNewDocument.Click += new System.EventHandler(this.picNewDocument_Click);
            // 
            // pnlBottomWelcome
            // 
            this.pnlBottomWelcome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlBottomWelcome.Controls.Add(this.pnlLogo);
            this.pnlBottomWelcome.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomWelcome.Location = new System.Drawing.Point(0, 511);
            this.pnlBottomWelcome.Name = "pnlBottomWelcome";
            this.pnlBottomWelcome.Size = new System.Drawing.Size(534, 50);
            this.pnlBottomWelcome.TabIndex = 232;
            // 
            // lblTipoDeMaquina
            // 
            this.lblTipoDeMaquina.Font = new System.Drawing.Font("Arial", 6F);
            this.lblTipoDeMaquina.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTipoDeMaquina.Location = new System.Drawing.Point(369, 171);
            this.lblTipoDeMaquina.Name = "lblTipoDeMaquina";
            this.lblTipoDeMaquina.Size = new System.Drawing.Size(153, 14);
            this.lblTipoDeMaquina.TabIndex = 233;
            this.lblTipoDeMaquina.Text = "Tipo de  máquina";
            // 
            // picFormato
            // 
            this.picFormato.BackColor = System.Drawing.Color.White;
            this.picFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFormato.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFormato.Location = new System.Drawing.Point(372, 93);
            this.picFormato.Name = "picFormato";
            this.picFormato.Size = new System.Drawing.Size(150, 75);
            this.picFormato.TabIndex = 234;
            this.picFormato.TabStop = false;
            this.picFormato.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 2000;
            // 
            // frmNewOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(534, 561);
            this.Controls.Add(this.picFormato);
            this.Controls.Add(this.lblTipoDeMaquina);
            this.Controls.Add(this.pnlBottomWelcome);
            this.Controls.Add(this.lstFormats);
            this.Controls.Add(this.pnlTopWelcome);
            this.Controls.Add(this.lblOpenDocument);
            this.Controls.Add(this.lblNewDocument);
            this.Controls.Add(this.picOpenDocument);
            this.Controls.Add(this.picNewDocument);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(550, 600);
            this.MinimumSize = new System.Drawing.Size(550, 600);
            this.Name = "frmNewOpen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewOpen_FormClosing);
            this.Shown += new System.EventHandler(this.frmNewOpen_Shown);
            this.pnlTopWelcome.ResumeLayout(false);
            this.pnlTopWelcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewDocument)).EndInit();
            this.pnlBottomWelcome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFormato)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.ListBox lstFormats;
        internal System.Windows.Forms.Panel pnlTopWelcome;
        internal System.Windows.Forms.Label lblTitleWelcome;
        internal System.Windows.Forms.Label lblOpenDocument;
        internal System.Windows.Forms.Label lblNewDocument;
        internal System.Windows.Forms.PictureBox picOpenDocument;
        internal System.Windows.Forms.PictureBox picNewDocument;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Panel pnlBottomWelcome;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTipoDeMaquina;
        private System.Windows.Forms.PictureBox picFormato;
        private System.Windows.Forms.Timer timer;
        #endregion
    }
}
