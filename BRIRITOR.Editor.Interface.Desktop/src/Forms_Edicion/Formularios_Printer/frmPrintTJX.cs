/*
 * Lets the user pick a TJX-type printer from a list and push the current saved format to it. On
 * Accept, aceptarFormularioFormatosTIJ runs the whole send in order: it loads the .ubf objects,
 * has ctrl build format.ini, calls EnviarFuentes to make fonts and literal bitmaps, finds or
 * creates a job folder under 0:/root/jobs, uploads the generated files and images, can start the
 * job, and then rebuilds the printer's format index. These steps pass state through fields:
 * mydocpath is the local working folder, fileName gains ".ubf" during the job lookup, and
 * rutaImpresion carries the uploaded .ubf path into the index rebuild. The image helpers share
 * fixed temporary bitmap files, so each object's resize, rotate and upload finishes before the
 * next object starts. Three step bars and an overall bar show progress, and errors are logged
 * through log4net and shown in message dialogs.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Persistance.TJXFormatC;
using BRIRITOR.TJX.Control;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    using TJXStatusEnum = BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.TJXStatusEnum;

    /// <summary>
    /// Sends a format to a TIJ printer: fonts and literal bitmaps, then the job folder with
    /// format.c, abstract.txt, format.png, format.ini, images and the .ubf, then the printer's
    /// format index. Optionally the job is started.
    /// </summary>
    public class frmPrintTJX : Form
    {
        /// <summary>
        /// Every catch block in this form writes to this "DesignerLog" logger. Each entry starts
        /// with the declaring type and method name, found by reflection, followed by the exception
        /// text.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// This is the shared editor controller. The form reads translations, the current machine,
        /// the canvas width and the app name from it, and hands .ubf loading, format.ini creation,
        /// font checks and bitmap rendering to it.
        /// </summary>
        private ctrlPrincipal ctrl;

        /// <summary>
        /// Only entries whose PRINTER_TYPE is TJX reach the combo box or are returned by
        /// BuscarImpresoraPorNombre.
        /// </summary>
        private PrinterList listaImpresoras;

        /// <summary>
        /// ComprobarSiExisteElFormato adds ".ubf" to this field.
        /// </summary>
        private string fileName;

        /// <summary>
        /// ctrl.CrearFicheroformatIni fills this through a ref argument, and it is then handed to
        /// CrearFromatC. It must be filled before format.c is generated in the same send.
        /// </summary>
        private Dictionary<string, string> dicVariableYNombreFormatC = new Dictionary<string, string>();

        /// <summary>
        /// CrearFicheroformatIni may set this through ref, and EnviarFuentes then resets it through
        /// llenarmydocpath. abstract.txt, the literal bitmaps, the Fonts subfolder and
        /// SymbolsTable.ini are all read from or written under it.
        /// </summary>
        private string mydocpath = string.Empty;

        /// <summary>
        /// This is the remote .ubf path of the last job sent. It stays empty if the send failed
        /// before the upload.
        /// </summary>
        private string rutaImpresion = string.Empty;

        private int pHead;

        private string formatoDelCanvas;

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;

        internal Label lblSelectPrinterTitle;

        internal Label lblSteps;

        internal Label lblIPAddress;

        internal Label lblPrinterModel;

        internal Label lblIPAdress;

        internal Label lblPrinterType;

        internal Label lblselectedPrinter;

        internal ComboBoxCustomize cmbPrinters;

        internal Label lblSendConfiguration;

        internal Label lblSendFormat;

        internal PictureBox picCancel;

        internal PictureBox picAccept;

        internal Label lblSendFonts;

        private Panel panel3;

        private Panel panel2;

        private Panel panel1;

        private NewProgressBar progressBarSendImageAndFonts;

        private NewProgressBar progressBarSendFormats;

        private NewProgressBar progressBarSendConfiguracion;

        private NewProgressBar prgBar;

        private Label lblMensajes;

        internal PictureBox picOkSendFonts;

        internal PictureBox picOkSendFormat;

        internal PictureBox picOkSendconfiguration;

        internal PictureBox picPrint;

        internal Label lblSendPrintFormat;

        /// <summary>
        /// Maps each accepted installed font family to the TTF file name from ctrl.nombreTTF.
        /// </summary>
        public Dictionary<string, string> listaDeFuentes;

        private StreamWriter fichero;

        /// <summary>
        /// This is set by the first abstract.txt write and never cleared, so later writes from this
        /// dialog append.
        /// </summary>
        private bool guardando;

        private bool guardarFormatoConfiguracion;

        /// <summary>
        /// The form is filled in a fixed order. Controls come first, because later steps set their
        /// Tag and Text. Then come captions, the printer list, and the installed-font map that
        /// EnviarFuentes reads later. Last, it pings ctrl.machine's address, which need not be the
        /// printer later selected in the combo box.
        /// </summary>
        public frmPrintTJX(ctrlPrincipal control, PrinterList listaImpresoras, string formatName, string formatoDelCanvas, bool guardarFormatoConfiguracion)
        {
            this.InitializeComponent();

            this.ctrl = control;
            
            // This overrides the designer's "off", so printing after the send is on by default.
            this.picPrint.Tag = "on";

            this.guardarFormatoConfiguracion = guardarFormatoConfiguracion;

            this.listaImpresoras = listaImpresoras;

            this.formatoDelCanvas = formatoDelCanvas;

            this.fileName = formatName;
            
            this.ConfigurarIdiomasDeLaPantalla();

            this.CargarImpresoras();

            // This replaces the caption set a few lines earlier in ConfigurarIdiomasDeLaPantalla,
            // so the window title ends up as the Frm_Print_Simple_Title text.
            Text = ctrl.Traductor("Frm_Print_Simple_Title");

            // This must run after ctrl is assigned, because which fonts are accepted depends on
            // ctrl.machine's model name and on ctrl's font checks.
            this.llenarListaDefuentesPosibles();
                
            int timeout = 700;

            string impresoraMal = string.Empty;
            
            // Ping.Send blocks the UI thread for up to the 700 ms timeout while the form is still
            // being built.
            var ping = new System.Net.NetworkInformation.Ping();

            System.Net.IPAddress ipAdressAux = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
            // The ping goes to ctrl.machine's address with a 700 ms timeout. Without a reply the
            // Accept button is hidden. A malformed address throws from Parse.
            if (ping.Send(ipAdressAux, timeout).Status != System.Net.NetworkInformation.IPStatus.Success)
            {
                this.picAccept.Visible = false;   
            }

        }

        /// <summary>
        /// Each label's text is looked up by key through ctrl.Traductor. Labels not set here, such
        /// as lblSendPrintFormat, keep their designer text.
        /// </summary>
        private void ConfigurarIdiomasDeLaPantalla()
        {
            Text = ctrl.Traductor("Frm_Print_Tit_Print");
            
            this.lblselectedPrinter.Text = ctrl.Traductor("Frm_Print_Select_Printer"); 
            
            this.lblPrinterType.Text = ctrl.Traductor("Frm_Print_Printer_type");
            
            this.lblIPAdress.Text = ctrl.Traductor("Frm_Print_IP_Address");

            this.lblSendFormat.Text = ctrl.Traductor("Frm_Print_Send_Format");
            
            this.lblSteps.Text = ctrl.Traductor("Frm_Print_Steps");
            
            this.lblSendFonts.Text = ctrl.Traductor("Frm_Print_Send_Fonts");
            
            this.lblSendConfiguration.Text = ctrl.Traductor("Frm_Print_Set_Configuration");
            
            this.lblSelectPrinterTitle.Text = ctrl.Traductor("Frm_Print_Tit_Print");
        }

        /// <summary>
        /// Printer names are added in list order, so the combo's items are exactly the names
        /// BuscarImpresoraPorNombre can find later. A null or empty list leaves the combo empty
        /// with nothing selected.
        /// </summary>
        private void CargarImpresoras()
        {
            if (listaImpresoras != null && listaImpresoras.listPrinters.Count > 0)
            {
                for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
                {
                    if (listaImpresoras.listPrinters[i].PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                    {
                        this.cmbPrinters.Items.Add(listaImpresoras.listPrinters[i].PRINTER_NAME);
                    }
                }
            }
            // Setting a valid index raises SelectedIndexChanged, and
            // ddlPrinter_SelectedIndexChanged then fills the model and IP labels.
            if (cmbPrinters.Items.Count > 0)
            {
                // IndexOf returns -1 when the current machine's name is not among the TIJ3
                // printers, which leaves nothing selected.
                this.cmbPrinters.SelectedIndex = cmbPrinters.Items.IndexOf(ctrl.machine.PRINTER_NAME);
            }

        }

        /// <summary>
        /// This builds a printable version string. The query goes to ctrl.machine's address rather
        /// than to prt, and getVersionDeLaMaquina fills the software, hardware and options versions
        /// through out arguments.
        /// </summary>
        private string verVersionImpresora(Printer prt)
        {
            int timeout = 700;

            string version = string.Empty;

            System.Net.IPAddress ipAdressAux = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
            var ping = new System.Net.NetworkInformation.Ping();
            if (ping.Send(ipAdressAux, timeout).Status == System.Net.NetworkInformation.IPStatus.Success)
            {

                BRIRITOR.TJX.Control.TJXControl tJXControl_ = new TJXControl(ctrl.machine.PRINTER_IP.ToString(), 9900, "");

                string swVersion = string.Empty;
                string hwVersion = string.Empty;
                string optionsVersion = string.Empty;
                // A return of 0 means the three out strings were filled. Any other value gives the
                // all-question-mark string below.
                int returnOptions = tJXControl_.instancia.getVersionDeLaMaquina(ctrl.machine.PRINTER_IP.ToString(), out swVersion, out hwVersion, out optionsVersion, true);
                if (returnOptions == 0)
                {
                    // For example: "V.-<sw> Fw.<options> Hw.<hw>". An empty string means the
                    // printer did not answer the ping.
                    version = "V.-" + swVersion.ToString() + " Fw." + optionsVersion.ToString() + " Hw." + hwVersion.ToString();
                }
                else
                {
                    version = "V.-? Fw.? Hw.?";
                }
            }

            return version;
        }

        /// <summary>
        /// This returns 0 in every case, and prt is not read.
        /// </summary>
        private int cargarCabezales(Printer prt)
        {
            int returnIntFinal = 0;

            return returnIntFinal;
        }

        /// <summary>
        /// The selected name is looked up among the TJX printers, and its machine type, name and IP
        /// address are shown. If no printer matches, both labels keep their previous text.
        /// </summary>
        private void ddlPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            Printer objImpresoraSeleccionada = null;

            objImpresoraSeleccionada = BuscarImpresoraPorNombre(cmbPrinters.SelectedItem.ToString());

            if (objImpresoraSeleccionada != null)
            {

                // The model label joins PMAQUINA.TYPE and PMAQUINA.NAME with one space, for
                // example "TYPE NAME".
                this.lblPrinterModel.Text = objImpresoraSeleccionada.PMAQUINA.TYPE + " " + objImpresoraSeleccionada.PMAQUINA.NAME;

                this.lblIPAddress.Text = objImpresoraSeleccionada.PRINTER_IP;
            }
        }

        private Printer BuscarImpresoraPorNombre(string impresora)
        {
            // This returns the first TIJ3 printer whose name matches exactly, case included, or
            // null if none does.
            for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
            {
                if (listaImpresoras.listPrinters[i].PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX
                    && listaImpresoras.listPrinters[i].PRINTER_NAME == impresora)
                {
                    return listaImpresoras.listPrinters[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the full send to the selected printer and reports the outcome. It returns false
        /// when format.ini creation gives an empty string, when the folder and upload block throws,
        /// or when anything else throws. After a completed send it closes the form and returns
        /// true. It also returns true, with nothing sent, when the selection or file name check
        /// below fails.
        /// </summary>
        private bool aceptarFormularioFormatosTIJ()
        {
            try
            {
                ctrl.DevolverImpresoras();

                // The three Iniciar calls show the step bars at 0 before any work starts. The
                // matching Finalizar calls near the end hide the bars and show each step's tick.
                this.IniciarEnvioDeConfiguracion();

                this.IniciarEnvioDeFormatos();

                this.IniciarEnvioDeFuenteYImagenes();

                if (cmbPrinters.SelectedItem != string.Empty && fileName != string.Empty)
                {
                    // The overall bar runs from 0 to 100. It moves to 25 after fonts, to 50 or 75
                    // after the format files depending on the branch, and to 100 after the job
                    // step.
                    prgBar.Value = 0;
                    prgBar.Minimum = 0;
                    prgBar.Maximum = 100;
                    prgBar.Visible = true;

                    lblMensajes.Visible = true;

                    prgBar.Refresh();
                    
                    lblMensajes.Refresh();

                    prgBar.Value = 0;
                    Refresh();
                                       
                    // The configuration bar moves in fixed steps of 25 through the .ubf load,
                    // format.ini and fonts.
                    progressBarSendConfiguracion.Value = 25;

                    // The printer is found again from the combo text, so the send goes to the
                    // selected printer, while the constructor's ping checked ctrl.machine.
                    Printer objImpresoraActual = BuscarImpresoraPorNombre(cmbPrinters.SelectedItem.ToString());

                    // During the send, the message label shows the target machine's name and IP
                    // address.
                    lblMensajes.Text = objImpresoraActual.PMAQUINA.NAME + " " + objImpresoraActual.PRINTER_IP; 

                    // WIDTH is compared and stored as text. When it differs from the canvas width,
                    // it is overwritten so later steps see the canvas width, for example "1200"
                    // replacing "900".
                    if (!objImpresoraActual.PMAQUINA.WIDTH.ToString().Equals(ctrl.canvasWidth.ToString()))
                    {
                        objImpresoraActual.PMAQUINA.WIDTH = ctrl.canvasWidth.ToString();
                    }


                    // A missing ".ubf" is added, so "Label1" becomes "Label1.ubf".
                    string configurationName = Path.GetFileName(fileName);
                    if (!configurationName.EndsWith(".ubf"))
                    {
                        configurationName = configurationName + ".ubf";
                    }

                    string ip = objImpresoraActual.PRINTER_IP;

                    string nombreAbstract = configurationName;
                    // This value keeps at most 10 characters, so "Etiqueta_Pan.ubf" becomes
                    // "Etiqueta_P". Font names built from it use it without extension.
                    if (nombreAbstract.Length > 10)
                    {
                        nombreAbstract = nombreAbstract.Substring(0, 10);
                    }

                    // Every printer command and file transfer in this send goes through this
                    // object's instancia. cTJX, created below, is used only to generate format.c
                    // and report its local path.
                    BRIRITOR.TJX.Control.TJXControl control = new TJXControl(objImpresoraActual.PRINTER_IP, 9900, "");
                    // This call is made only when the printer reports Ready before the transfer.
                    // Other states are left as they are.
                    if (control.instancia.GetStatus(objImpresoraActual.PRINTER_IP) == TJXStatusEnum.Ready)
                    {
                        control.instancia.protocol_Print_Status(false);
                    }

                    double canvasWidth = 0;
                    double canvasHeight = 0;

                    // Only the file name part of fileName is used, so the .ubf is always read from
                    // C:/BRIRITOR/FORMAT/.
                    string configurationNameAux = System.IO.Path.Combine("C:/BRIRITOR/FORMAT/", configurationName);

                    // CargarUbf returns the object list that every later step reads and that
                    // EnviarFuentes updates in place.
                    List<BaseObject> ListaObjetosFormato = ctrl.CargarUbf(configurationNameAux, out canvasWidth, out canvasHeight, ctrl.MachineType);

                    progressBarSendConfiguracion.Value = 50;

                    lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_Format_ini");
                    lblMensajes.Visible = true;

                    // An empty result stops the send and returns false. The ref arguments bring
                    // back mydocpath and dicVariableYNombreFormatC, which format.c generation and
                    // the SymbolsTable.ini upload use later.
                    if (ctrl.CrearFicheroformatIni(ref configurationNameAux, ref ListaObjetosFormato, objImpresoraActual, ref mydocpath, ref dicVariableYNombreFormatC, control) == string.Empty)
                    {
                        return false;
                    }

                    progressBarSendConfiguracion.Value = 75;

                    lblMensajes.Text = ctrl.Traductor("Frm_TIJ_Create_Format_ini");
                    lblMensajes.Refresh();
                    Refresh();

                    // This must run before CrearFromatC and the literal-image upload. It records
                    // nombreDeLaFuenteEnviadaAlTJX and enviarComoImagenFijaPath on the objects in
                    // ListaObjetosFormato, and through llenarmydocpath it sets mydocpath to the
                    // TJX folder where abstract.txt is written.
                    bool funcionaya = EnviarFuentes(ref ListaObjetosFormato, configurationName, nombreAbstract, control, objImpresoraActual);

                    progressBarSendConfiguracion.Value = 100;
                    Refresh();

                    prgBar.Value = 25;

                    Refresh();

                    // Formats
                    if (objImpresoraActual.PRINTER_TYPE.ToString().ToLower().Equals("tjx") || objImpresoraActual.PRINTER_TYPE.ToString().ToLower().Equals("tij"))
                    {
                        // devolverRutaFichero on this object gives the local format.c file that is
                        // size-checked and uploaded below.
                        TJXControlFormat_c cTJX = new TJXControlFormat_c(objImpresoraActual.PRINTER_IP, null, 9900, false);

                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Generate_Format");
                        Refresh();

                        StringBuilder stringBuilder = new StringBuilder("0:/root/jobs");

                        // This lists the printer's job folders. The list is used by the lookup in
                        // ComprobarSiExisteElFormato and, for a new format, by CrearDirectorio,
                        // which sorts it and removes "." and "..".
                        ArrayList directorios = control.instancia.devolverDirectoriosTJX(objImpresoraActual.PRINTER_IP, stringBuilder);

                        // This returns "0:/root/jobs/<key>/abstract.txt" for the job folder that
                        // already holds this format, or an empty string. It also appends ".ubf" to
                        // fileName.
                        string strFormat = ComprobarSiExisteElFormato(directorios, control, objImpresoraActual);

                        // This turns "0:/root/jobs/004/abstract.txt" into "0:/root/jobs/004/", and
                        // the trailing-slash trim below makes it "0:/root/jobs/004". When no job
                        // matched, it stays empty until CrearDirectorio supplies a folder.
                        string strAux = strFormat.ToString().Replace("abstract.txt", "");

                        // When no job matched, GET_ID is sent to the printer, and its result is
                        // not kept.
                        if (strAux == null || strAux == string.Empty)
                        {
                            control.instancia.GET_ID();
                        }

                        if (strAux.EndsWith("/"))
                        {
                            strAux = strAux.Substring(0, strAux.Length - 1);
                        }

                        bool esAStrAux = false;

                        // With a TJX_UBT20 instance, the folder list is matched against the whole
                        // path. Otherwise it is matched against the last path segment, for example
                        // "004".
                        if (control.instancia is TJX_UBT20)
                        {
                            if (directorios.Contains(strAux))
                            {
                                esAStrAux = true;
                            }
                        }
                        else
                        {
                            if (directorios.Contains(Path.GetFileName(strAux)))
                            {
                                esAStrAux = true;
                            }
                        }

                        try
                        {
                            if (strFormat != string.Empty)  // ya existe el formato
                            {
                                Refresh();

                                // Only the file name is swapped, so
                                // "0:/root/jobs/004/abstract.txt" becomes
                                // "0:/root/jobs/004/format.c".
                                strFormat = strFormat.Replace("abstract.txt", "format.c");

                                // format.c is generated for folder strAux from the variable map
                                // and the object list. By now the objects carry the font names and
                                // image paths that EnviarFuentes recorded.
                                cTJX.instancia.CrearFromatC(ctrl, objImpresoraActual, strAux, dicVariableYNombreFormatC, ListaObjetosFormato, null, null);

                                this.progressBarSendFormats.Value = 25;

                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Format");
                                lblMensajes.Refresh();

                                // cabecera is the job folder without a trailing slash. Each remote
                                // name below is cabecera plus "/" and the file name.
                                StringBuilder cabecera = new StringBuilder(strAux);

                                // fileName already ends in ".ubf" here, so "C:/x/Label1.ubf"
                                // becomes "C:/x/Label1". GuardarEnArchivoAbstract then keeps only
                                // "Label1".
                                string rutaFichero = fileName.Replace(".ubf", "");

                                // This returns the full local path of abstract.txt under
                                // mydocpath. That path is uploaded below and also locates
                                // format.png and format.ini.
                                string nombreAbstract2 = this.GuardarEnArchivoAbstract(rutaFichero);

                                this.progressBarSendFormats.Value = 50;

                                try
                                {
                                    // This is a warning only, and the upload continues. The limit
                                    // is in KB: a 16,384-byte format.c gives 16 and is flagged.
                                    if (File.Exists(cTJX.instancia.devolverRutaFichero()) && new FileInfo(cTJX.instancia.devolverRutaFichero()).Length / 1024f > 15)
                                    {
                                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Message_FormatC_MaxLength"), 3, true, false, "", 0, "").ShowDialog();
                                    }

                                    // EnviarFicheroRutasCompletas takes the printer address, a
                                    // local file path and the full remote path.
                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, cTJX.instancia.devolverRutaFichero(), strFormat);

                                    this.progressBarSendFormats.Value = 75;

                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, cTJX.instancia.devolverRutaFichero(), cabecera.ToString() + "/format.c");

                                    // abstract.txt goes into the job folder next to format.c.
                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, nombreAbstract2, cabecera.ToString() + "/abstract.txt");

                                    Refresh();


                                    // format.png and format.ini are taken from the same local
                                    // folder as abstract.txt and keep their names on the printer.
                                    string sBMFileAbstract = nombreAbstract2.Replace("abstract.txt", "format.png");
                                    string sBMFileIni = nombreAbstract2.Replace("abstract.txt", "format.ini");


                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, sBMFileAbstract, cabecera.ToString() + "/format.png");

                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, sBMFileIni, cabecera.ToString() + "/format.ini");

                                    this.progressBarSendFormats.Value = 100;
                                    Refresh();

                                    prgBar.Value = 50;
                                    Refresh();
                                }
                                catch (Exception exe)
                                {
                                    // Upload errors in this block are only logged. The send goes
                                    // on to clear old images and upload the bitmaps and the .ubf.
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                        + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());

                                }

                                Refresh();

                                prgBar.Value = 50;

                            }
                            else
                            {
                                // no esta el formato
                                strAux = CrearDirectorio(directorios, objImpresoraActual, control);

                                // strAux now holds the folder CrearDirectorio created, for example
                                // "0:/root/jobs/003". format.c is generated for it as in the other
                                // branch.
                                cTJX.instancia.CrearFromatC(ctrl, objImpresoraActual, strAux, dicVariableYNombreFormatC, ListaObjetosFormato, null, null);

                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Format");
                                lblMensajes.Refresh();

                                StringBuilder cabecera = new StringBuilder(strAux);

                                string rutaFichero = fileName.Replace(".ubf", "");

                                string nombreAbstract2 = this.GuardarEnArchivoAbstract(rutaFichero);

                                // In this branch, progress is shown on the fonts and images bar
                                // rather than on the formats bar.
                                progressBarSendImageAndFonts.Value = 75;

                                try
                                {
                                    try
                                    {
                                        progressBarSendImageAndFonts.Value = 75;
                                    }
                                    catch
                                    {

                                    }

                                    // This is the same 15 KB warning as in the existing-folder
                                    // branch, and it does not stop the upload.
                                    if (File.Exists(cTJX.instancia.devolverRutaFichero()) && new FileInfo(cTJX.instancia.devolverRutaFichero()).Length / 1024f > 15)
                                    {
                                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Message_FormatC_MaxLength"), 3, true, false, "", 0, "").ShowDialog();
                                    }

                                    // In this branch, format.c is uploaded once, straight to the
                                    // new folder.
                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, cTJX.instancia.devolverRutaFichero(), cabecera.ToString() + "/format.c");

                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, nombreAbstract2, cabecera.ToString() + "/abstract.txt");

                                    Refresh();

                                    // As in the other branch, format.png and format.ini are taken
                                    // from the folder that holds the local abstract.txt.
                                    string sBMFileAbstract = nombreAbstract2.Replace("abstract.txt", "format.png");
                                    string sBMFileIni = nombreAbstract2.Replace("abstract.txt", "format.ini");

                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, sBMFileAbstract, cabecera.ToString() + "/format.png");

                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, sBMFileIni, cabecera.ToString() + "/format.ini");

                                    prgBar.Value = 75;
                                    Refresh();
                                }
                                catch (Exception exe)
                                {
                                    // Failures here are only logged, as in the existing-folder
                                    // branch, and the image steps below still run.
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                        + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());
                                }
                            }

                            // Borramos lo existente en la carpeta de imagenes.
                            ArrayList directoriosImages = control.instancia.devolverDirectoriosTJX(objImpresoraActual.PRINTER_IP, new StringBuilder(strAux.ToString() + "/images"));
                            // The listing is of "<job>/images". Every entry other than "." and
                            // ".." is deleted by the name the listing returned, so images from an
                            // earlier send of this job do not stay on the printer.
                            for (int i = 0; i < directoriosImages.Count; i++)
                            {
                                if (!directoriosImages[i].ToString().Equals(".") &&
                                    !directoriosImages[i].ToString().Equals(".."))
                                {
                                    control.instancia.DELETE_FILE(directoriosImages[i].ToString());
                                }
                            }

                            // TxtLiterales en imagenes si tiene incrustados caracteres Idiomas.

                            for (int i = 0; i < ListaObjetosFormato.Count; i++)
                            {
                                // enviarComoImagenFijaPath is set only by EnviarFuentes, so
                                // literals it did not reach are not sent as images.
                                if (ListaObjetosFormato[i] is TextLiteralAplink && ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath != null)
                                {
                                    // The remote name keeps the local bitmap's file name, as in
                                    // "<job>/images/<name>.bmp".
                                    string contenido = strAux + "/images/" + System.IO.Path.GetFileName(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);
                                    control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath, contenido);
                                }
                            }

                            // Image and barcode bitmaps go into the same images folder, after the
                            // clean-up and after the literal bitmaps.
                            EnviarImagenes(strAux, objImpresoraActual, ListaObjetosFormato, control);

                            StringBuilder cabecera2 = new StringBuilder(strAux);

                            // Here the test is Contains, so a name that holds ".ubf" anywhere is
                            // left unchanged.
                            string if2Send = fileName;
                            if (!if2Send.Contains(".ubf"))
                            {
                                if2Send = if2Send + ".ubf";
                            }

                            // Only the file name part is used, as for configurationNameAux, so
                            // the .ubf is always read from C:/BRIRITOR/FORMAT/.
                            string ubc = Path.Combine("C:/BRIRITOR/FORMAT/", Path.GetFileName(if2Send));
                            // This is the remote path of the .ubf inside the job folder. Kept in
                            // rutaImpresion, it is the only source of the current job key when the
                            // index is rebuilt.
                            string path = cabecera2.ToString() + "/" + Path.GetFileName(if2Send);

                            // The local .ubf is uploaded under the same file name into the job
                            // folder.
                            control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, ubc, path);

                            // Enviamos la "SymbolsTable.ini" 
                            if (File.Exists(Path.Combine(mydocpath, "SymbolsTable.ini")))
                            {
                                control.instancia.EnviarFicheroRutasCompletas(objImpresoraActual.PRINTER_IP, Path.Combine(mydocpath, "SymbolsTable.ini"), cabecera2.ToString() + "/SymbolsTable.ini");
                            }
                            // This is set only after the .ubf and SymbolsTable.ini uploads. If
                            // anything throws earlier, the field keeps its previous value.
                            rutaImpresion = path;
                        }
                        catch (Exception ex)
                        {
                            // An error anywhere in the folder and upload steps is logged and
                            // shown. The method then returns false without starting a job or
                            // rewriting the index.
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                 + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                            new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Error_Process_Printing"), 1, true, false, "", 0, "").ShowDialog();
                            return false;
                        }

                        // This is the job folder name, for example "004" from "0:/root/jobs/004".
                        string nombreImpr = Path.GetFileName(strAux);

                        // The job is started only with the print switch on. The constructor sets
                        // it on by default.
                        if ((picPrint.Tag.Equals("on")) && (configurationName != null && configurationName != string.Empty))
                        {
                            this.lblMensajes.Text = ctrl.Traductor("Frm_Main_Print_Help");

                            if (strAux != null && strAux != string.Empty)
                            {
                                // Imprimimos
                                nombreImpr = Path.GetFileName(strAux);

                                uint nI = 0;
                                if (nombreImpr != null && nombreImpr != string.Empty)
                                {
                                    int j = 0;

                                    // Folder names made by CrearDirectorio are three digits, so
                                    // "004" becomes job 4. A non-numeric folder name, or one above
                                    // 65535, throws here. The outer catch then returns false and
                                    // picAccept_Click closes the dialog.
                                    nI = Convert.ToUInt16(nombreImpr);

                                    // While printing, the job is sent straight away. When Ready,
                                    // the printer gets pausarImpresora(ip, 0) first, with 100 ms
                                    // gaps. In any other state nothing is sent, j stays 0, and
                                    // FORMAT_RFRSH still runs.
                                    if (control.instancia.GetStatus(objImpresoraActual.PRINTER_IP) == TJXStatusEnum.Print)
                                    {
                                        System.Threading.Thread.Sleep(100);

                                        // The delay is sent in tenths, so DELAY 125 gives "12.5",
                                        // formatted with the current culture's decimal separator.
                                        j = control.instancia.imprimirJob(nI.ToString(), (objImpresoraActual.PMAQUINA.DELAY / 10.0).ToString(), "0", new Dictionary<string, string>());
                                    }
                                    else if (control.instancia.GetStatus(objImpresoraActual.PRINTER_IP) == TJXStatusEnum.Ready)
                                    {
                                        System.Threading.Thread.Sleep(100);

                                        control.instancia.pausarImpresora(objImpresoraActual.PRINTER_IP, 0);

                                        System.Threading.Thread.Sleep(100);

                                        j = control.instancia.imprimirJob(nI.ToString(), (objImpresoraActual.PMAQUINA.DELAY / 10.0).ToString(), "0", new Dictionary<string, string>());
                                    }

                                    // A nonzero imprimirJob result shows a warning and skips
                                    // FORMAT_RFRSH.
                                    if (j != 0)
                                    {
                                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Error_Process_Printing"), 3, true, false, "", 0, "").ShowDialog();
                                    }
                                    else
                                    {
                                        control.instancia.FORMAT_RFRSH();
                                    }
                                }
                            }
                        }

                        // The Finalizar calls run only on this path. They hide the three step bars
                        // and show their ticks.
                        progressBarSendConfiguracion.Value = 100;
                        this.FinalizarEnvioDeConfiguracion();

                        this.progressBarSendFormats.Value = 100;
                        this.FinalizarEnvioDeFormatos();

                        progressBarSendImageAndFonts.Value = 100;
                        this.FinalizarEnvioDeFuenteYImagenes();

                        prgBar.Value = 100;

                        Refresh();
                    }

                    // The format index is rewritten on every completed send, whether or not a job
                    // was started.
                    reEscribirListaDeFormatos(control, objImpresoraActual);

                    // ControlTJXImpresion reads the status again and picks the completion message
                    // from the resolution and the print switch.
                    if (objImpresoraActual.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                    {
                        ControlTJXImpresion(control, objImpresoraActual);
                    }
                    else
                    {
                        new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, "", 0, "").ShowDialog();
                    }

                    // The form is closed here, before true is returned to picAccept_Click.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                     + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Error_Process_Printing"), 1, true, false, "", 0, "").ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the send when Accept is clicked. On false the dialog is closed. Any exception that
        /// reaches this handler is logged and shown with the Frm_Print_Error_FTP message.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // When this returns true, the form has already been closed at the end of the send.
                if (aceptarFormularioFormatosTIJ())
                {
                    this.prgBar.Value = 100;
                    this.prgBar.Refresh();

                    lblMensajes.Visible = false;
                }
                else
                {
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                               + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                frmMensajeUnicoOk mensajeErrorEnvio = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 2, true, false, "", 0, "");

                mensajeErrorEnvio.ShowDialog();

            }
        }

        /// <summary>
        /// Shows the final message for a completed send. The resolution text is "300" or "600". The
        /// suffix is the "reset No" text when printing was requested and the printer is Ready, and
        /// the "reset Yes" text when printing was off or the printer is printing. For example, 300
        /// dpi with the switch off and status Ready gives "300" with the "reset Yes" suffix.
        /// </summary>
        private void ControlTJXImpresion(BRIRITOR.TJX.Control.TJXControl c, Printer p)
        {
            TJXStatusEnum st = c.instancia.GetStatus(p.PRINTER_IP);

            // Any vertical resolution other than 300 is reported as 600. The status is read again
            // after the send. When the switch is on and the status is neither Ready nor Print, no
            // message is shown.
            if (p.PMAQUINA.RESOLUCION_VERTICAL == 300)
            {
                if (picPrint.Tag != null && picPrint.Tag.Equals("on") && st == TJXStatusEnum.Ready)
                {
                    frmMensajeUnicoOk mensajeError = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "300"), 2, true, false, "", 0, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_No") + " )");

                    mensajeError.ShowDialog();
                }
                else
                {
                    if (picPrint.Tag != null && (picPrint.Tag.Equals("off") || st == TJXStatusEnum.Print))
                    {

                        frmMensajeUnicoOk mensajeError = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "300"), 2, true, false, "", 0, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_Yes") + " )");

                        mensajeError.ShowDialog();

                    }
                }
            }
            else
            {
                if (picPrint.Tag != null && picPrint.Tag.Equals("on") && st == TJXStatusEnum.Ready)
                {
                    frmMensajeUnicoOk mensajeError = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "600"), 2, true, false, "", 0, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_No") + " )");
                    mensajeError.ShowDialog();
                }
                else
                {
                    if (picPrint.Tag != null && (picPrint.Tag.Equals("off") || st == TJXStatusEnum.Print))
                    {
                        frmMensajeUnicoOk mensajeError = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), string.Format(ctrl.Traductor("Frm_Print_BODY_OK_DPI"), "600"), 2, true, false, "", 0, "( " + ctrl.Traductor("frm_TJX_Mensaje_Reset_Yes") + " )");

                        mensajeError.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Builds listaDeFuentes from the installed font families, keyed by family name, with
        /// ctrl.nombreTTF giving each value. ctrl.FuenteAceptadaParaElTij decides which families
        /// are kept. EnviarFuentes looks up each object's face here to find the .ttf to read.
        /// </summary>
        public void llenarListaDefuentesPosibles()
        {
            System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
            // Each call replaces any earlier dictionary with a new one.
            listaDeFuentes = new Dictionary<string, string>();
            // get the array of FontFamily objects.
            foreach (FontFamily fontFamily in installedFontCollection.Families)
            {
                // The dictionary stays empty, though not null, unless the current machine's model
                // name contains TJX or TIJ, in any case.
                if (ctrl.machine != null && ctrl.machine.PMAQUINA != null && (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TIJ")))
                {
                    String fontName = fontFamily.Name;

                        bool fuenteOk = ctrl.FuenteAceptadaParaElTij(fontName, null, false);
                        if (fuenteOk)
                        {
                            listaDeFuentes.Add(fontFamily.Name, ctrl.nombreTTF(fontFamily.Name));
                        }

                }
            }
        }

        /// <summary>
        /// Reads the Windows font registry key under HKEY_LOCAL_MACHINE. It returns the registered
        /// file names, such as "arial.ttf", for every value name that starts with the given face.
        /// </summary>
        private string[] getFontFileNames(string font)
        {
            List<string> fileNames;

            RegistryKey key;

            string[] registryNames;

            try
            {
                fileNames = new List<string>();

                key = Microsoft.Win32.Registry.LocalMachine;
                key = key.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");

                registryNames = key.GetValueNames();
                for (int i = 0; i < registryNames.Length; i++)
                {
                    string aRegistryName = registryNames[i];

                    // The prefix match ignores case, so "Arial" also matches "Arial Bold
                    // (TrueType)" and "Arial Narrow". A missing key or any other failure gives an
                    // empty array.
                    if (aRegistryName.ToUpper().StartsWith(font.ToUpper()))
                    {
                        fileNames.Add(key.GetValue(aRegistryName).ToString());
                    }
                }

                registryNames = fileNames.ToArray();

            }
            catch
            {
                registryNames = new string[0];
            }


            return registryNames;
        }

        /// <summary>
        /// Flips the sender's Tag between "true" and "false" and its Image between switch_ok and
        /// switch_x. Any Tag other than "true" becomes "true", and a null Tag throws on ToString.
        /// </summary>
        private void chkButon_Click(object sender, EventArgs e)
        {
            // This handler uses "true"/"false" tags, while picPrint_Click uses "on"/"off".
            if ((sender as PictureBox).Tag.ToString() == "true")
            {
                (sender as PictureBox).Tag = "false";
                (sender as PictureBox).Image = Resources.switch_x;
            }
            else
            {
                (sender as PictureBox).Tag = "true";
                (sender as PictureBox).Image = Resources.switch_ok;
            }
        }

        /// <summary>
        /// Closes the dialog without sending anything. frmPrint_KeyDown routes the Escape key here
        /// as well.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region AyudaPrint

        /// <summary>
        /// Shows the configuration bar at 0. FinalizarEnvioDeConfiguracion hides it again and shows
        /// the step's tick.
        /// </summary>
        private void IniciarEnvioDeConfiguracion()
        {
            this.progressBarSendConfiguracion.Visible = true;
            this.progressBarSendConfiguracion.Value = 0;
        }

        /// <summary>
        /// Hides the configuration bar, shows picOkSendconfiguration and forces a repaint, so the
        /// tick appears while the UI thread is still busy with the send.
        /// </summary>
        private void FinalizarEnvioDeConfiguracion()
        {
            this.progressBarSendConfiguracion.Visible = false;
            this.progressBarSendConfiguracion.Value = 100;

            this.progressBarSendConfiguracion.ResumeLayout();

            this.picOkSendconfiguration.Visible = true;
            this.progressBarSendConfiguracion.Update();
            this.progressBarSendConfiguracion.Refresh();
            Refresh();
        }

        /// <summary>
        /// This follows the same pattern as the configuration pair, for the formats bar.
        /// </summary>
        private void IniciarEnvioDeFormatos()
        {
            this.progressBarSendFormats.Visible = true;
            this.progressBarSendFormats.Value = 0;
        }

        /// <summary>
        /// Besides hiding the bar and showing the tick, this pauses the UI thread for 100 ms before
        /// the last repaint.
        /// </summary>
        private void FinalizarEnvioDeFormatos()
        {
            this.progressBarSendFormats.Visible = false;
            picOkSendFormat.Visible = true;
            this.progressBarSendFormats.Value = 100;
            this.progressBarSendFormats.ResumeLayout();
            this.progressBarSendFormats.Update();
            this.progressBarSendFormats.Refresh();
            System.Threading.Thread.Sleep(100);
            Refresh();
        }

        private void IniciarEnvioDeFuenteYImagenes()
        {
            this.progressBarSendImageAndFonts.Value = 0;
            this.progressBarSendImageAndFonts.Visible = true;
        }

        /// <summary>
        /// This works like FinalizarEnvioDeFormatos, for the fonts and images bar and
        /// picOkSendFonts.
        /// </summary>
        private void FinalizarEnvioDeFuenteYImagenes()
        {
            this.progressBarSendImageAndFonts.Value = 100;
            picOkSendFonts.Visible = true;
            this.progressBarSendImageAndFonts.Visible = false;
            this.progressBarSendImageAndFonts.ResumeLayout();
            this.progressBarSendImageAndFonts.Update();
            this.progressBarSendImageAndFonts.Refresh();
            System.Threading.Thread.Sleep(100);
            Refresh();
        }

        /// <summary>
        /// Finaliza la impresion del formato.
        /// </summary>
        private void FinalizarImpresionDeFormatos()
        {
            System.Threading.Thread.Sleep(100);
            Refresh();
        }

        /// <summary>
        /// Devuelve las imagenes (bmp normales o pictogramas) que tiene incrustado en el objeto.
        /// </summary>
        /// <param name="path">Ruta completa del UBF</param>
        private ArrayList getImagenesFileNames(ImageObject objeto, String path)
        {
            try
            {

                ArrayList imagenes = new ArrayList();

                // For a pictogram, the base file is added along with its "d" and "t" variants if
                // they exist. For example "p1.bmp" also brings "p1d.bmp" and "p1t.bmp".
                if (objeto.bolPictograma == true)
                {
                    if (File.Exists(objeto.Path))
                    {
                        imagenes.Add(objeto.Path);
                    }

                    if (File.Exists(objeto.Path.Replace(".bmp", "d.bmp")))
                    {
                        imagenes.Add(objeto.Path.Replace(".bmp", "d.bmp"));
                    }

                    if (File.Exists(objeto.Path.Replace(".bmp", "t.bmp")))
                    {
                        imagenes.Add(objeto.Path.Replace(".bmp", "t.bmp"));
                    }

                }
                else
                {
                    // Other images are added without an existence check.
                    imagenes.Add(objeto.Path);
                }


                return imagenes;
            }
            catch
            {
                // Any failure, such as a null Path, gives an empty list.
                return new ArrayList();
            }
        }


        #endregion

        /// <summary>
        /// Pressing Escape behaves like the Cancel button.
        /// </summary>
        private void frmPrint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.picCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Sets mydocpath to the local TJX working folder and creates that folder when needed.
        /// EnviarFuentes calls this, so any value CrearFicheroformatIni left in mydocpath is
        /// replaced before abstract.txt, bitmaps and fonts are written.
        /// </summary>
        private void llenarmydocpath()
        {
            // On Windows Vista and later, LocalApplicationData is "<profile>\AppData\Local". Two
            // parents up is the profile folder, and AppName and "TJX" are added to it. On older
            // systems only one parent is removed. CreateDirectory does nothing if the folder
            // already exists, so both branches end with the same path.
            mydocpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;

            // Check for Windows Vista
            if (Environment.OSVersion.Version.Major >= 6)
            {
                mydocpath = Directory.GetParent(mydocpath).ToString();
            }
            // With no AppName, "TJX" goes directly under the profile folder.
            if (ctrl.AppName != null && ctrl.AppName != string.Empty)
            {
                mydocpath = Path.Combine(mydocpath, ctrl.AppName);
            }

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
        /// Prepares fonts and literal bitmaps for each object in the format. Variable, date-time
        /// and counter texts get a .fnt file generated under mydocpath/Fonts and uploaded to
        /// 0:/root/fonts/, and the sent name is recorded on the object. Literals are rendered to a
        /// bitmap under mydocpath, resized and rotated, and the bitmap's path is recorded for the
        /// later upload. The method returns false on any exception or when the state is neither
        /// Print nor Ready, and true otherwise.
        /// </summary>
        private bool EnviarFuentes(ref List<BaseObject> ListaObjetosFormato, string formatoSeleccionado, string nombreFormato, BRIRITOR.TJX.Control.TJXControl c, Printer p)
        {
            try
            {
                Refresh();

                // This starts with the full paths of the files already in the local Fonts folder
                // and grows with the ".fnt" names generated during this call.
                List<string> directoriosImpresora = new List<string>();

                StringBuilder stringBuilder = new StringBuilder(p.PRINTER_IP);

                TJXStatusEnum tStatus = TJXStatusEnum.Print;

                this.llenarmydocpath();

                // Generated fonts are written to the Fonts subfolder of mydocpath, which is
                // created when absent.
                string ruta = Path.Combine(mydocpath, "Fonts");

                if (Directory.Exists(ruta))
                {
                    string[] files = Directory.GetFiles(ruta);
                    for (int i = 0; i < files.Length; i++)
                    {
                        directoriosImpresora.Add(files[i].ToString());
                    }
                }
                else
                {
                    Directory.CreateDirectory(ruta);
                }

                progressBarSendImageAndFonts.Value = 0;
                progressBarSendImageAndFonts.Maximum = 100;

                // This is the per-object step for the fonts bar, using integer division: 7 objects
                // give 14 each. An empty list divides by zero, and the catch below turns that into
                // false.
                int valor = Convert.ToInt16(100 / ListaObjetosFormato.Count);


                for (int i = 0; i < ListaObjetosFormato.Count; i++)
                {
                    if (tStatus == TJXStatusEnum.Print || tStatus == TJXStatusEnum.Ready)
                    {
                        // Objects of these three kinds are cast to TextObject below. An object
                        // that is not a TextObject throws there, and the method returns false.
                        if (ListaObjetosFormato[i] is iVariableObject || ListaObjetosFormato[i] is iDateTimeObject || ListaObjetosFormato[i] is iCounterObject)
                        {

                            TextObject obj = (TextObject)ListaObjetosFormato[i];

                            string fuente = obj.fuente.Replace(" ", "");

                            // The font key joins the face without spaces, both head resolutions
                            // and the size. For example "Arial Black" at 180 x 180, size 12, gives
                            // "ArialBlack_180_180_12". The same key with ".fnt" is the local file
                            // name and the name in 0:/root/fonts/.
                            fuente = fuente + "_" + p.PMAQUINA.RESOLUCION_HORIZONTAL + "_" + p.PMAQUINA.RESOLUCION_VERTICAL + "_" + obj.tamano;

                            // A name already in directoriosImpresora skips generation for this
                            // object, and its recorded sent-font name is left as it was.
                            if (!directoriosImpresora.Contains(fuente + ".fnt"))
                            {

                                // The system Fonts folder is the parent of System plus "Fonts", so
                                // "C:\Windows\System32" gives "C:\Windows\Fonts".
                                string ruta_system = Path.Combine(Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Fonts");

                                string nombreTTF = "ARIAL";
                                if (listaDeFuentes != null)
                                {
                                    // A face missing from listaDeFuentes gets no TTF name, so,
                                    // like a face whose TTF is missing, only its object gets no
                                    // font file.
                                    listaDeFuentes.TryGetValue(obj.fuente, out nombreTTF);
                                }

                                // A face whose TTF is not in the system Fonts folder under that
                                // name gets no font file, and its object keeps no sent-font name.
                                if (File.Exists(Path.Combine(ruta_system, nombreTTF + ".ttf")))
                                {
                                    this.llenarmydocpath();

                                    // The text width in pixels is measured with the object's font
                                    // on this form's Graphics, then passed to GenerarFuentes as
                                    // rotulo.
                                    System.Drawing.Graphics graphics = this.CreateGraphics();

                                    string text = obj.text;
                                    System.Drawing.Font fuenteActual = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, obj);
                                    
                                    float rotulo = graphics.MeasureString(text, fuenteActual).Width;
                                    graphics.Dispose();

                                    bool bolBadCoding = false;
                                    // A true result sends the object down the per-format font path
                                    // below. bolBadCoding selects the "_Cirilico" naming in the
                                    // shared path and is passed to GenerarFuentes on both paths.
                                    bool caracolChars = ctrl.verSiHayQueCrearElMapa(text, out bolBadCoding);

                                    // "Label 1.ubf" becomes "Label1", which is used in the
                                    // per-format upload name.
                                    string nombreTTFormato = formatoSeleccionado.Replace(".ubf", String.Empty);
                                    nombreTTFormato = nombreTTFormato.Replace(" ", String.Empty);

                                    // This is, for example, "ArialBlack_180_180_12_Label1", the
                                    // name that is uploaded and recorded for a per-format font.
                                    string nombreTTFMapFormato = fuente + "_" + nombreTTFormato;

                                    if (!caracolChars)
                                    {
                                        // Generation and upload happen only when FONT_INFO returns
                                        // false for the font name.
                                        if (!c.instancia.FONT_INFO(fuente + ".fnt"))
                                        {
                                            if (bolBadCoding)
                                            {
                                                // These fonts carry the truncated format name, for
                                                // example "ArialBlack_180_180_12_Label1_Cirilico".
                                                // They are not added to the list below, so every
                                                // format gets its own file.
                                                fuente = fuente + "_" + Path.GetFileNameWithoutExtension(nombreFormato) + "_Cirilico";
                                            }
                                            // GenerarFuentes builds the local .fnt from the .ttf
                                            // for the object's text, size and both resolutions.
                                            // false marks a shared font rather than a per-format
                                            // one.
                                            bool generateOK = c.instancia.GenerarFuentes(p.PRINTER_IP, fuenteActual.Name, text, rotulo, Path.Combine(ruta_system, nombreTTF + ".ttf"), ruta + "/" + fuente + ".fnt", obj.tamano, p.PMAQUINA.RESOLUCION_HORIZONTAL, p.PMAQUINA.RESOLUCION_VERTICAL, false, bolBadCoding);
                                            if (generateOK)
                                            {
                                                // FONT_INFO is asked again before the upload, so a
                                                // name the printer already reports is not sent.
                                                if (!c.instancia.FONT_INFO(fuente + ".fnt"))
                                                {
                                                    c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, ruta + "/" + fuente + ".fnt", "0:/root/fonts/" + fuente + ".fnt");
                                                }

                                                // Names recorded here stop the same font being
                                                // generated twice within one call.
                                                if (!bolBadCoding) directoriosImpresora.Add(fuente + ".fnt");

                                                try
                                                {
                                                    obj.nombreDeLaFuenteEnviadaAlTJX = fuente;
                                                }
                                                catch { }
                                            }
                                            
                                        }

                                    }
                                    else
                                    {
                                        // When FONT_INFO returns true for the shared name, no
                                        // per-format font is built and the object records no name
                                        // here.
                                        if (!c.instancia.FONT_INFO(fuente + ".fnt"))
                                        {
                                            // When verSiHayQueCrearElMapa returns true, the font
                                            // is built for this format only. The upload name uses
                                            // the full format name with ".ubf" and spaces removed,
                                            // so "Label 1.ubf" gives
                                            // "ArialBlack_180_180_12_Label1.fnt", the name the
                                            // object records.
                                            fuente = fuente + "_" + Path.GetFileNameWithoutExtension(nombreFormato); // xxx_Formato.fnt
                                            // true marks a per-format font. The local file name is
                                            // built from nombreFormato, which is at most ten
                                            // characters long, so it can differ from the upload
                                            // name.
                                            bool generateOK = c.instancia.GenerarFuentes(p.PRINTER_IP, fuenteActual.Name, text, rotulo,
                                                Path.Combine(ruta_system, nombreTTF + ".ttf"), ruta + "/" + fuente + ".fnt", obj.tamano,
                                                p.PMAQUINA.RESOLUCION_HORIZONTAL, p.PMAQUINA.RESOLUCION_VERTICAL, true, bolBadCoding);


                                            if (generateOK)
                                            {
                                                c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, ruta + "/" + fuente + ".fnt", "0:/root/fonts/" + nombreTTFMapFormato + ".fnt");

                                                try
                                                {
                                                    obj.nombreDeLaFuenteEnviadaAlTJX = nombreTTFMapFormato;
                                                }catch
                                                {

                                                }
                                            }
                                        }                                        
                                    }
                                }
                            }


                        }
                        else if (ListaObjetosFormato[i] is TextLiteralAplink)
                        {

                            // ctrl.getObjetoTextocomoBitmap draws the literal with a temporary
                            // Graphics from this form, which is disposed right after.
                            System.Drawing.Bitmap imagenBmp;
                            using (System.Drawing.Graphics graphicsLiteral = this.CreateGraphics())
                            {
                                imagenBmp = ctrl.getObjetoTextocomoBitmap(graphicsLiteral, (TextObject)ListaObjetosFormato[i]);
                            }

                            DateTime now = DateTime.Now;

                            // Bitmap names come from the clock to the millisecond and are unique
                            // only to that resolution.
                            string nombreArchivoBmp = now.ToString("ddMMyyHHmmssfff") + ".bmp";

                            ((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath = Path.Combine(mydocpath, nombreArchivoBmp);
                            // This first save is the unrotated render. It is overwritten below
                            // once resizing and rotation succeed.
                            imagenBmp.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);


                            try
                            {
                                imagenBmp.Dispose();

                                // The bitmap is reloaded from disk after the first one is
                                // disposed, so the resize starts from the saved file.
                                System.Drawing.Bitmap imagen2 = new System.Drawing.Bitmap(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath);

                                // Converting to millimetres at 180 px per inch and back returns
                                // the original size at 180, and doubles it when the vertical
                                // resolution is 600. For example 100 px is 14.11 mm, which gives
                                // 200 px.
                                double width2 = Convert.ToDouble((imagen2.Width * 25.4) / 180);
                                double height2 = Convert.ToDouble((imagen2.Height * 25.4) / 180);

                                int width, height;
                                width = Convert.ToInt32((width2 / 25.4) * 180);
                                height = Convert.ToInt32((height2 / 25.4) * 180);

                                if (p.PMAQUINA.RESOLUCION_VERTICAL == 600)
                                {
                                    width = Convert.ToInt32((width2 / 25.4) * 360);
                                    height = Convert.ToInt32((height2 / 25.4) * 360);
                                }

                                Bitmap bbb = new Bitmap(imagen2, width, height);
                                // rotateImage reads this fixed temporary file and writes a second
                                // one. Both are deleted after the result is copied back.
                                bbb.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                                // rotateImage turns every TextLiteralAplink by 90 degrees,
                                // whatever its Rotation.
                                rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", ((TextLiteralAplink)ListaObjetosFormato[i]).Rotation, ListaObjetosFormato[i]);

                                Bitmap bitmap = null;
                                bitmap = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");

                                // A Bitmap built from a file keeps that file open until it is
                                // disposed. imagen2 must be released before the rotated result is
                                // saved back over enviarComoImagenFijaPath.
                                imagen2.Dispose();

                                // The rotated and dithered bitmap replaces the first render at the
                                // same path. aceptarFormularioFormatosTIJ later uploads that path
                                // into the job's images folder.
                                bitmap.Save(((TextLiteralAplink)ListaObjetosFormato[i]).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);

                                bitmap.Dispose();

                                if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp"))
                                {
                                    File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp");
                                }
                                if (File.Exists("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp"))
                                {
                                    File.Delete("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");
                                }
                            }
                            catch (Exception exe)
                            {
                                // A failure here leaves the unrotated first render at
                                // enviarComoImagenFijaPath, and that file is still uploaded later.
                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                   + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());

                            }
                        }

                        // The form is repainted only for the second half of the objects.
                        if (i > ListaObjetosFormato.Count / 2)
                        {
                            Refresh();
                        }
                    }
                    else
                    {

                        // Shows the printer state in an error message, closes and disposes the
                        // form, and returns false.
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk mensajeError = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(
                            ctrl.Traductor("Frm_Message_Title_Error"), string.Format(ctrl.Traductor("Frm_TJX_Error_Status"), tStatus.ToString()), 1, true, false, "", 0, "");

                        mensajeError.BringToFront();
                        mensajeError.ShowDialog();
                        this.Close();
                        Dispose();
                        return false;
                    }

                    // The bar is advanced only while it stays under 100, and is set to 100 once
                    // the loop ends.
                    if (progressBarSendImageAndFonts.Value + valor < 100)
                    {
                        progressBarSendImageAndFonts.Value += valor;
                    }
                }

                this.progressBarSendImageAndFonts.Value = 100;

                Refresh();

            }
            catch(Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                     + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return false; 
            }

            return true;
        }

        /// <summary>
        /// Refreshes the printer's format index after a send. For printers other than TJX_UBT20 it
        /// downloads 0:/FormatsIndexTJX.ini to a fixed local file, rebuilds it through
        /// CargarParametrosYCrearFormatosIndexTJX, and uploads it again when the rebuild succeeds.
        /// </summary>
        private void reEscribirListaDeFormatos(BRIRITOR.TJX.Control.TJXControl c, Printer p)
        {
            string abstractList = "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini";
            // The local copy is deleted first, so the index read below can only be the one just
            // downloaded.
            if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini")) File.Delete("C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini");

            // TJX_UBT20 printers only get FORMAT_RFRSH, and no index file is transferred.
            if (c.instancia is TJX_UBT20)
            {
                c.instancia.FORMAT_RFRSH();
            }
            else
            {
                // A return of 0 means the download succeeded.
                int z = c.instancia.RecuperarFicheroRutasCompletas(p.PRINTER_IP, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:/FormatsIndexTJX.ini");

                // The download is retried once, and the index is rebuilt and uploaded only after a
                // successful download.
                if (z != 0)
                {
                    z = c.instancia.RecuperarFicheroRutasCompletas(p.PRINTER_IP, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:/FormatsIndexTJX.ini");
                }

                if (z == 0)
                {
                    bool ok = CargarParametrosYCrearFormatosIndexTJX(p.PRINTER_IP, abstractList, c, p);

                    if (ok)
                    {
                        z = c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, "C:\\BRIRITOR\\CONFIGURATION\\FormatsIndexTJX.ini", "0:\\FormatsIndexTJX.ini");
                    }

                }
            }

        }

        /// <summary>
        /// Reads the downloaded index into a key-to-value map, adds or replaces the entry for the
        /// job in rutaImpresion, and writes the map back to a local file. The software version from
        /// getVersionDeLaMaquina decides whether each value keeps its resolution part. It returns
        /// true once the file is written.
        /// </summary>
        private bool CargarParametrosYCrearFormatosIndexTJX(string ip, string rutaFicheroFormatsIndex, BRIRITOR.TJX.Control.TJXControl cTJX, Printer p)
        {

            bool ok = false;

            string swVersion = string.Empty;
            string hwVersion = string.Empty;
            string optionsVersion = string.Empty;
            int returnOptions = cTJX.instancia.getVersionDeLaMaquina(p.PRINTER_IP, out swVersion, out hwVersion, out optionsVersion, true);

            // swVersion is parsed with the current culture's decimal separator, so "2.1" becomes
            // 2.1 on any locale. A version string that is not a number throws out of this method.
            double versionFW = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(swVersion));

            Dictionary<string, string> listaRutaYnombreDeFormats = new Dictionary<string, string>();

            // Leer para tener los mismos formatos.

            string lineaAbstract;

            // The reader is closed after the loop, before the file is deleted and written again
            // further down.
            System.IO.StreamReader file = System.IO.File.OpenText(rutaFicheroFormatsIndex);

            do
            {
                lineaAbstract = file.ReadLine();
                if (lineaAbstract != null)
                {
                    try
                    {
                        // An empty line throws on [0], and a one-field line throws on [1]. Either
                        // is logged and skipped, and reading goes on.
                        if (!lineaAbstract[0].ToString().Equals("#"))
                        {
                            char[] delimiterChars = { '=' };
                            string[] fieldFormat = lineaAbstract.ToString().Split(delimiterChars);
                            // Lines are "key=name" or "key=name=resolution", and '#' lines are
                            // comments. For "004=Label1=300", firmware 2 or later keeps
                            // "Label1=300". Below 2 this first branch also takes 3-field lines and
                            // keeps only "Label1". For duplicate keys the first line wins.
                            if (fieldFormat.Length == 2 || versionFW < 2)
                            {
                                if (!listaRutaYnombreDeFormats.ContainsKey(fieldFormat[0]))
                                {
                                    listaRutaYnombreDeFormats.Add(fieldFormat[0], fieldFormat[1]);
                                }
                            }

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
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                   + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());
                    }

                }
            } while (lineaAbstract != null);


            file.Close();


            if (listaRutaYnombreDeFormats != null)
            {
                // With an empty rutaImpresion, as after a failed upload, the file is rewritten
                // with only the entries read.
                if (rutaImpresion != string.Empty)
                {
                    string[] items = rutaImpresion.Split('/');
                    // rutaImpresion has the form "0:/root/jobs/004/Label1.ubf". Splitting on '/'
                    // gives "0:", "root", "jobs", "004" and "Label1.ubf", so items[3] is the job
                    // folder name, which is the key in FormatsIndexTJX.ini. A path with fewer than
                    // four segments throws here.
                    string pathFormat = items[3].ToString(); // tenemos el path de nuestro formato actual.

                    if (!listaRutaYnombreDeFormats.ContainsKey(pathFormat))
                    {
                        // This placeholder is kept when rutaImpresion has no segment ending in
                        // ".ubf".
                        string ubfFormat = "?????????";

                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].ToString().EndsWith(".ubf"))
                            {
                                ubfFormat = Path.GetFileNameWithoutExtension(items[i].ToString());
                            }
                        }

                        // A new entry stores the name without ".ubf", for example "004=Label1=300"
                        // at 300 dpi.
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

                        // An existing entry is replaced with the name including ".ubf", for
                        // example "Label1.ubf=300".
                        listaRutaYnombreDeFormats[pathFormat] = ubfFormat + "=" + p.PMAQUINA.RESOLUCION_VERTICAL;

                    }

                }

                // With the path reEscribirListaDeFormatos passes, fwTemp names the same file that
                // was just read, so that file is replaced.
                string fwTemp = Path.Combine("C:/BRIRITOR/CONFIGURATION", "FormatsIndexTJX.ini");

                if (File.Exists(fwTemp))
                {
                    File.Delete(fwTemp);
                }

                // The file was deleted just above, so opening it for append still writes it from
                // scratch. Entries with empty values are left out.
                using (StreamWriter escritura = new StreamWriter(fwTemp, true))
                {
                    foreach (KeyValuePair<string, string> f2 in listaRutaYnombreDeFormats)
                    {
                        if (f2.Value != null && f2.Value != string.Empty)
                        {
                            string valueFormatJson = f2.Value.ToString();

                            // Below firmware 2 only the text before the first '=' is written, so
                            // "Label1=300" becomes "Label1".
                            if (versionFW < 2)
                            {
                                valueFormatJson = f2.Value.ToString().Split('=')[0].ToString();
                            }

                            // Each line is the key, "=", and the value, for example
                            // "004=Label1=300", or "004=Label1" below firmware 2.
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
        /// Finds the job folder that already holds this format and returns its abstract.txt path,
        /// such as "0:/root/jobs/004/abstract.txt". It returns an empty string when none is found.
        /// </summary>
        private string ComprobarSiExisteElFormato(ArrayList lista, BRIRITOR.TJX.Control.TJXControl c, Printer p)
        {
            // The printer's index comes back as key to value, and each key is a job folder name
            // that is appended to "0:/root/jobs/".
            Dictionary<string, string> dic = c.instancia.CopiaDelIndexDeLaTJX(p.PRINTER_IP);

            // This changes the fileName field for the rest of the dialog, so later steps always
            // see a name ending in ".ubf".
            if (fileName.EndsWith(".ubf") == false)
            {
                fileName = fileName + ".ubf";
            }

            // The printer's index copy is the first source. Only when it is empty is each job
            // folder listed, with one request per folder, to look for a file named after the
            // format.
            if (dic.Count > 0)
            {

                StringBuilder str = new StringBuilder(64);

                foreach (KeyValuePair<string, string> f in dic)
                {
                    string compare = f.Value;
                    // Only the text before the first ',' of an index value is compared. Split
                    // always returns at least one element.
                    string[] fieldFormatBorrador = f.Value.Split(',');
                    if (fieldFormatBorrador.Length > 0)
                    {
                        compare = fieldFormatBorrador[0];
                    }

                    // The candidate folder path is rebuilt for each entry, for example
                    // "0:/root/jobs/004".
                    str = new StringBuilder("0:/root/jobs/" + f.Key);

                    // The comparison ignores case. For fileName "C:/x/Label1.ubf" it tries
                    // "label1", "label1.ubf", the full path, and the full path plus ".ubf". The
                    // first matching entry, in dictionary order, decides the job folder.
                    if ((compare.ToLower().Equals(Path.GetFileNameWithoutExtension(fileName.ToLower().ToString()))))
                        return str + "/abstract.txt";

                    if ((compare.ToLower().Equals(Path.GetFileName(fileName.ToLower().ToString()))))
                        return str + "/abstract.txt";
                    if ((compare.ToLower().Equals(fileName.ToLower().ToString())))
                        return str + "/abstract.txt";

                    if ((compare.ToLower().Equals(fileName.ToLower().ToString() + ".ubf")))
                        return str + "/abstract.txt";

                }
            }
            else if (lista.Count > 0)
            {
                StringBuilder str = new StringBuilder(64);
                for (int i = 0; i < lista.Count; i++)
                {
                    // The "." and ".." entries are skipped.
                    if (!lista[i].Equals(".") && !lista[i].Equals(".."))
                    {
                        str = new StringBuilder("0:/root/jobs/" + lista[i].ToString());

                        // Each job folder's file list is fetched and searched for the format's
                        // name, with and without ".ubf".
                        ArrayList directoriosImages = c.instancia.devolverDirectoriosTJX(p.PRINTER_IP, str);

                        // Unlike the index lookup above, these ArrayList.Contains checks are
                        // case-sensitive.
                        if (directoriosImages.Contains(Path.GetFileNameWithoutExtension(fileName.ToString())))
                            return str + "/abstract.txt";

                        if (directoriosImages.Contains(fileName.ToString()))
                            return str + "/abstract.txt";
                        if (directoriosImages.Contains(fileName.ToString() + ".ubf"))
                            return str + "/abstract.txt";


                    }
                }

            }

            return string.Empty;
        }

        private string GuardarEnArchivoAbstract(string linea)
        {

            // The first call in this dialog's life recreates abstract.txt, and every later call
            // appends one more line. Each line is the file name without extension, so
            // "C:/x/Label1" writes "Label1". The folder comes from mydocpath, which must already
            // be set.
            if (!guardando)
            {

                if (File.Exists(Path.Combine(mydocpath, "abstract.txt")))
                {
                    File.Delete(Path.Combine(mydocpath, "abstract.txt"));
                }
                // fichero is reused for each write and closed right after, so no file handle stays
                // open between calls.
                fichero = File.CreateText(Path.Combine(mydocpath, "abstract.txt"));
                fichero.WriteLine(Path.GetFileNameWithoutExtension(linea));
                fichero.Close();
                guardando = true;
            }
            else
            {
                fichero = File.AppendText(Path.Combine(mydocpath, "abstract.txt"));
                fichero.WriteLine(Path.GetFileNameWithoutExtension(linea));
                fichero.Close();
            }
            return Path.Combine(mydocpath, "abstract.txt").ToString();
        }

        /// <summary>
        /// Chooses and creates a job folder for a new format under 0:/root/jobs and returns its
        /// path, for example "0:/root/jobs/003". The while loop ends after one pass, because both
        /// the gap branch and the fallback set okay.
        /// </summary>
        private string CrearDirectorio(ArrayList directorios, Printer p, BRIRITOR.TJX.Control.TJXControl c)
        {
            bool okay = false;

            string ruta = string.Empty;

            while (!okay)
            {
                // This sorts the caller's list and removes "." and ".." from it.
                directorios.Sort();
                if (directorios.Contains("."))
                {
                    directorios.Remove(".");
                }

                if (directorios.Contains(".."))
                {
                    directorios.Remove("..");
                }

                bool encontrado = false;

                for (int i = 0; i < directorios.Count; i++)
                {
                    // The folders are sorted and the first position whose name does not contain
                    // its 1-based number is reused. With 001, 002 and 004, position 2 expects
                    // "003", finds "004", and creates 003. With no gap, the fallback below creates
                    // Count + 1, so 001..003 gives 004. Both paths also create the images
                    // subfolder.
                    string aux = Convert.ToString(i + 1).PadLeft(3, '0');
                    // Only the last path segment of each entry is tested, so lists of full paths
                    // and lists of bare names both work.
                    if (!(Path.GetFileName(directorios[i].ToString()).Contains(aux)) && !encontrado)
                    {
                        string nueva = "0:/root/jobs/" + aux;
                        string nuevaImages = nueva + "/images";
                        // The folder is created on the printer first, and then its images
                        // subfolder.
                        c.instancia.crearDirectorio(p.PRINTER_IP, nueva);
                        c.instancia.crearDirectorio(p.PRINTER_IP, nuevaImages);
                        encontrado = true;
                        okay = true;
                        ruta = nueva.ToString();
                        break;
                    }
                }

                // This is reached only when no position had a gap. Past 999 the padding no longer
                // keeps the names the same width.
                if (!encontrado)
                {
                    string aux = Convert.ToString(directorios.Count + 1).PadLeft(3, '0');
                    string nueva = "0:/root/jobs/" + aux;
                    string nuevaImages = nueva + "/images";
                    c.instancia.crearDirectorio(p.PRINTER_IP, nueva);
                    c.instancia.crearDirectorio(p.PRINTER_IP, nuevaImages);
                    encontrado = true;
                    ruta = nueva.ToString();
                    okay = true;
                }
            }
            return ruta;
        }

        /// <summary>
        /// Returns a rotated or flipped copy and leaves the source bitmap unchanged. The caller
        /// disposes both.
        /// </summary>
        private Bitmap ModifiedBitmap(Bitmap original_image, RotateFlipType rotate_flip_type)
        {
            // Make a copy of the image.
            Bitmap bm = new Bitmap(original_image);

            // Rotate, flip, or whatever.
            bm.RotateFlip(rotate_flip_type);

            // Return the modified version.
            return bm;
        }

        /// <summary>
        /// Returns a new bitmap of the requested size with the source drawn into it using
        /// high-quality bicubic interpolation. The source is not disposed, and a zero or negative
        /// size throws from the Bitmap constructor.
        /// </summary>
        public Bitmap CambiarTamanoImagen(Bitmap pImagen, int pAncho, int pAlto)
        {
            Bitmap ImagenCambiarTamano = new Bitmap(pAncho, pAlto);
            using (Graphics objGrafica = Graphics.FromImage(ImagenCambiarTamano))
            {
                objGrafica.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                objGrafica.DrawImage(pImagen, 0, 0, pAncho, pAlto);
            }
            return ImagenCambiarTamano;
        }

        /// <summary>
        /// Scales the bitmap in input, rotates it by the requested angle and writes it to output.
        /// On the normal path, every bitmap it creates and the one read from input are disposed
        /// before it returns, which releases the input file.
        /// </summary>
        private void rotateImage(string input, string output, RotationAngle angulo, BaseObject barcode)
        {
			// original_image keeps the input file open until the end of this method, so input and
			// output must be different files. Every caller passes the two fixed temp names.
			Bitmap original_image = new Bitmap(input);

            // Each side is scaled by 180/102, so 102 px becomes 180 px and 51 x 204 becomes 90 x
            // 360.
            double width = Convert.ToDouble((Convert.ToDouble(original_image.Width) / 102) * 180);
            double height = Convert.ToDouble((Convert.ToDouble(original_image.Height) / 102) * 180);

            // ResizeBitmap gets the scaled sizes rounded to whole pixels by Convert.ToInt32.
            Bitmap imagenRedimensinada = ctrl.ResizeBitmap(original_image, Convert.ToInt32(width), Convert.ToInt32(height));

			Bitmap im = null;
			// Literals are always sent rotated by 90 degrees.
			if (barcode is TextLiteralAplink)
			{
				angulo = RotationAngle.Rotate_90;
			}
			// Any angle not listed is saved without rotation.
			switch (angulo)
			{
				case RotationAngle.Rotate_90:
					im = ModifiedBitmap(imagenRedimensinada, RotateFlipType.Rotate90FlipNone);
					break;
				case RotationAngle.Rotate_180:
					im = ModifiedBitmap(imagenRedimensinada, RotateFlipType.Rotate180FlipNone);
					break;
				case RotationAngle.Rotate_270:
					im = ModifiedBitmap(imagenRedimensinada, RotateFlipType.Rotate270FlipNone);
					break;
				case RotationAngle.Rotate_0:
					im = ModifiedBitmap(imagenRedimensinada, RotateFlipType.RotateNoneFlipNone);
					break;
				default:
					im = ModifiedBitmap(imagenRedimensinada, RotateFlipType.RotateNoneFlipNone);
					break;
			}


            // Images and literals are dithered by error diffusion. Barcodes are saved as rotated,
            // without that conversion.
            if (!(barcode is BarcodeFormulaAplink))
            {
                // The dithered copy is written to output. The resized, rotated and original
                // bitmaps are disposed in the same block.
                using (Bitmap bmp = BitmapConverter.ConvertBitmap(im, BitmapConverter.ConversionAlgorithm.FloydSteinberg))
                {
                    bmp.Save(output);

                    imagenRedimensinada.Dispose();
                    im.Dispose();

                    bmp.Dispose();
                    original_image.Dispose();

                }
            }
            else
            {

                // Both the listed symbology values and all others are saved here as rotated.
                if (((BarcodeFormulaAplink)barcode).Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)41 ||
                    ((BarcodeFormulaAplink)barcode).Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)6 ||
                    ((BarcodeFormulaAplink)barcode).Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)95 ||
                    ((BarcodeFormulaAplink)barcode).Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)50)
                {
                    using (Bitmap bmp = im)
                    {
                        bmp.Save(output);

                        imagenRedimensinada.Dispose();
                        im.Dispose();

                        bmp.Dispose();
                        original_image.Dispose();

                    }
                }
                else
                {
                    using (Bitmap bmp = im)
                    {
                        bmp.Save(output);

                        imagenRedimensinada.Dispose();
                        im.Dispose();

                        bmp.Dispose();
                        original_image.Dispose();
                    }
                }
            }
			
        }

        /// <summary>
        /// Uploads every image and barcode object's bitmap into directorioActual/images. Each
        /// object is resized, rotated through rotateImage, and uploaded from fixed temporary files.
        /// An error with one object is logged and the loop moves on.
        /// </summary>
        private void EnviarImagenes(string directorioActual, Printer p, List<BaseObject> coleccion, BRIRITOR.TJX.Control.TJXControl c)
        {
            StringBuilder stringBuilder = new StringBuilder(directorioActual + "/images");

            for (int i = 0; i < coleccion.Count; i++)
            {
                if (coleccion[i] is ImageObject)
                {
                    try
                    {
                        // Only images under C:/BRIRITOR/IMAGES/ become a bare name in the job's
                        // images folder. Any other path is appended as it is.
                        string aux = ((ImageObject)coleccion[i]).Path.Replace("C:/BRIRITOR/IMAGES/", "");
                        aux = stringBuilder.ToString() + "/" + aux;

                        var imagen2 = new Bitmap(((ImageObject)coleccion[i]).Path);

                        // As for literal bitmaps, the size stays the same after the 180-based
                        // round trip, and it doubles when the vertical resolution is 600.
                        double width2 = Convert.ToDouble((imagen2.Width * 25.4) / 180);
                        double height2 = Convert.ToDouble((imagen2.Height * 25.4) / 180);

                        int width, height;
                        width = Convert.ToInt32((width2 / 25.4) * 180);
                        height = Convert.ToInt32((height2 / 25.4) * 180);

                        if (p.PMAQUINA.RESOLUCION_VERTICAL == 600)
                        {
                            width = Convert.ToInt32((width2 / 25.4) * 360);
                            height = Convert.ToInt32((height2 / 25.4) * 360);
                        }


                        // bmp_ is the resized copy. imagen2 is released straight after, so the
                        // source file is not held open.
                        System.Drawing.Bitmap bmp_ = new Bitmap(imagen2, width, height);

                        imagen2.Dispose();

                        bmp_.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                        bmp_.Dispose();

                        rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", ((ImageObject)coleccion[i]).Rotation, coleccion[i]);

                        Bitmap bitmap = null;
                        bitmap = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");

                        // The rotated result is copied to a third temporary file, and that copy is
                        // what gets uploaded.
                        bitmap.Save("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                        bitmap.Dispose();

                        // Doubled slashes from the prefix strip are collapsed before the upload.
                        if (aux.Contains("//"))
                        {
                            aux = aux.Replace("//", "/");
                        }
                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, "C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", aux);
                    }
                    catch (Exception exe)
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                  + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());
                    }
                }
                else if (coleccion[i] is BarcodeFormulaAplink)
                {
                    try
                    {
                        BarcodeFormulaAplink objBarcode = (BarcodeFormulaAplink)coleccion[i];

                        System.Drawing.Bitmap imagenBitmap = objBarcode.imagenBitmapBarcodeTIJ;

                        // For this symbology, AztecCodeModuleSize is zeroed before the barcode is
                        // rendered again.
                        if (objBarcode.Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)50)
                        {
                            objBarcode.AztecCodeModuleSize = 0;
                        }

                        // The cached imagenBitmapBarcodeTIJ is replaced by a fresh render from
                        // ctrl.getImagenBarcodeTIJ before resizing.
                        imagenBitmap = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)coleccion[i], null);

                        double width2 = Convert.ToDouble((imagenBitmap.Width * 25.4) / 180);
                        double height2 = Convert.ToDouble((imagenBitmap.Height * 25.4) / 180);

                        int width, height;
                        width = Convert.ToInt32((width2 / 25.4) * 180);
                        height = Convert.ToInt32((height2 / 25.4) * 180);

                        if(p.PMAQUINA.RESOLUCION_VERTICAL == 600)
                        {
                            width = Convert.ToInt32((width2 / 25.4) * 360);
                            height = Convert.ToInt32((height2 / 25.4) * 360);
                        }

                        Bitmap imagenRedimensinada = ctrl.ResizeBitmap(imagenBitmap, Convert.ToInt32(width), Convert.ToInt32(height));

                        imagenBitmap.Dispose();

                        // Only the resolution metadata changes to 300 dpi. The pixel size stays as
                        // computed.
                        imagenRedimensinada.SetResolution(300, 300);

                        imagenRedimensinada.Save("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp");

                        rotateImage("C:/BRIRITOR/IMAGES/imagenTIJTmp.bmp", "C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp", objBarcode.Rotation, coleccion[i]);

                        // The rotated output is read back into imagenRedimensinada, and the 1
                        // bit-per-pixel copy below is made from it.
                        imagenRedimensinada = new Bitmap("C:/BRIRITOR/IMAGES/imagenTIJTmpRotate.bmp");

                        imagenRedimensinada.Save("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                        // The file first saved from the rotated image is overwritten with a 1
                        // bit-per-pixel copy before the upload.
                        using (Bitmap bmp_blanco_y_negro = BitmapConverter.CopyToBpp(imagenRedimensinada, 1))
                        {
                            bmp_blanco_y_negro.Save("C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                            imagenRedimensinada.Dispose();
                            bmp_blanco_y_negro.Dispose();
                        }

                        // On the printer, barcodes are named after the object, so two objects with
                        // the same Name overwrite each other.
                        string nameStringBigBarcode = (stringBuilder.ToString() + "/" + objBarcode.Name + ".bmp");

                        if (nameStringBigBarcode.Contains("//"))
                        {
                            nameStringBigBarcode = nameStringBigBarcode.Replace("//", "/");
                        }

                        c.instancia.EnviarFicheroRutasCompletas(p.PRINTER_IP, "C:/BRIRITOR/IMAGES/imagenTIJTmpRotateEnvio.bmp", nameStringBigBarcode);

                        imagenRedimensinada.Dispose();
                        imagenBitmap.Dispose();
                    }
                    catch (Exception exe)
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                  + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());
                    }
                }

                try
                {
                    // The three temp files are removed after every object, so the next object
                    // never reads a previous one's output. Errors here are only logged.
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
                catch (Exception exe)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                              + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe.ToString());
                }
            }
        }

        /// <summary>
        /// Renders the object's barcode through AtributosComunesITJX.SymbologiaBarcode from its TIJ
        /// settings and caches the result on the object. Before that, code is set to text unless
        /// code is exactly the empty string.
        /// </summary>
        private Bitmap getImagenBarcodeTIJ(BarcodeFormulaAplink objBarcode)
        {
            if (objBarcode.code == null || objBarcode.code != String.Empty)
            {
                // le damos el valor si me falta de que.
                objBarcode.code = objBarcode.text;
            }

            string symbology = objBarcode.SymbologyTIJ.ToString();

            // The bar height is barHeightTIJ x 8.26771 x 25.4 / 102, about 2.0588 x barHeightTIJ,
            // so 10 gives about 20.59. For symbology "80" the factor is 9.1863444, giving about
            // 2.2876 x barHeightTIJ.
            double heightNum = (double)objBarcode.barHeightTIJ * 8.26771;

            if (symbology.Equals("80"))
            {
                heightNum = ((double)objBarcode.barHeightTIJ * 9.1863444);
            }

            heightNum = (heightNum * 25.4) / 102;


            // "123456" is used when the object's text cannot be read.
            StringBuilder StringAux = new StringBuilder("123456");
            try
            {
                StringAux = new StringBuilder(objBarcode.text);
            }
            catch
            {
                StringAux = new StringBuilder("123456");
            }

            // The symbology, text and computed bar height are passed with the remaining TIJ
            // settings as stored on the object.
            Bitmap aux = BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.SymbologiaBarcode(symbology, StringAux, heightNum, objBarcode.pValorRotateTIJ,
                                                                                              objBarcode.pValorModeTIJ, objBarcode.pValorBoxTIJ,
                                                                                              objBarcode.scaleTIJ,
                                                                                              objBarcode.pValorHrtTIJ);

            // The bitmap is also cached on the object.
            objBarcode.imagenBitmapBarcodeTIJ = aux;

            return objBarcode.imagenBitmapBarcodeTIJ;
        }

        /// <summary>
        /// Returns a copy of the bitmap without its bottom rows, in the same pixel format. The
        /// input bitmap is left as it is and still belongs to the caller.
        /// </summary>
        private Bitmap recortarTextoBarcodeTIJ(Bitmap bmp)
        {

            if (bmp != null)
            {
                int x, y, w, h;
                x = 0;
                y = 0;
                w = bmp.Width;
                // This drops the bottom 17 pixel rows. A bitmap 17 px tall or less gives a
                // non-positive height and Clone throws. Null is returned unchanged.
                h = bmp.Height - 17;

                return bmp.Clone(new Rectangle(x, y, w, h), bmp.PixelFormat);
            }

            return bmp;
        }

        /// <summary>
        /// Toggles the print switch that aceptarFormularioFormatosTIJ and ControlTJXImpresion read:
        /// "on" shows the switch_ok image and "off" shows switch_x.
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            if (picPrint.Tag != null)
            {

                // A null Tag is treated as off.
                if (picPrint.Tag.Equals("on"))
                {
                    picPrint.Tag = "off";
                    picPrint.BackgroundImage = Resources.switch_x;
                }
                else
                {
                    picPrint.Tag = "on";
                    picPrint.BackgroundImage = Resources.switch_ok;
                }
            }
            else
            {
                picPrint.Tag = "off";
                picPrint.BackgroundImage = Resources.switch_x;
            }
        }


        /// <summary>
        /// Releases the designer container, if any, before the base form disposes its controls.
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
        /// Creates and places every control and wires the events: clicks on Accept, Cancel and the
        /// print switch, selection changes in the printer combo, and the form's KeyDown. The print
        /// switch starts with the switch_ok image, which matches the "on" tag the constructor sets.
        /// </summary>
        private void InitializeComponent()
        {
            panel3 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            lblSendFonts = new System.Windows.Forms.Label();
            lblSelectPrinterTitle = new System.Windows.Forms.Label();
            lblSteps = new System.Windows.Forms.Label();
            lblIPAddress = new System.Windows.Forms.Label();
            lblPrinterModel = new System.Windows.Forms.Label();
            lblIPAdress = new System.Windows.Forms.Label();
            lblPrinterType = new System.Windows.Forms.Label();
            lblselectedPrinter = new System.Windows.Forms.Label();
            lblSendConfiguration = new System.Windows.Forms.Label();
            lblSendFormat = new System.Windows.Forms.Label();
            picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            panel1 = new System.Windows.Forms.Panel();
            picOkSendFonts = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            picOkSendFormat = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            picOkSendconfiguration = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            lblMensajes = new System.Windows.Forms.Label();
            prgBar = new BRIRITOR.Editor.Control.NewProgressBar();
            progressBarSendImageAndFonts = new BRIRITOR.Editor.Control.NewProgressBar();
            progressBarSendFormats = new BRIRITOR.Editor.Control.NewProgressBar();
            progressBarSendConfiguracion = new BRIRITOR.Editor.Control.NewProgressBar();
            cmbPrinters = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            picPrint = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            lblSendPrintFormat = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFonts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendconfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.DarkGray;
            panel3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            panel3.Location = new System.Drawing.Point(15, 186);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(449, 1);
            panel3.TabIndex = 74;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.DarkGray;
            panel2.Location = new System.Drawing.Point(15, 26);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(449, 1);
            panel2.TabIndex = 73;
            // 
            // lblSendFonts
            // 
            lblSendFonts.AutoSize = true;
            lblSendFonts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSendFonts.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblSendFonts.Location = new System.Drawing.Point(20, 245);
            lblSendFonts.Name = "lblSendFonts";
            lblSendFonts.Size = new System.Drawing.Size(88, 18);
            lblSendFonts.TabIndex = 70;
            lblSendFonts.Text = "Send Fonts";
            // 
            // lblSelectPrinterTitle
            // 
            lblSelectPrinterTitle.AutoSize = true;
            lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            lblSelectPrinterTitle.Location = new System.Drawing.Point(10, 5);
            lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            lblSelectPrinterTitle.Size = new System.Drawing.Size(150, 19);
            lblSelectPrinterTitle.TabIndex = 69;
            lblSelectPrinterTitle.Text = "SELECT PRINTER";
            // 
            // lblSteps
            // 
            lblSteps.AutoSize = true;
            lblSteps.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSteps.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            lblSteps.Location = new System.Drawing.Point(10, 165);
            lblSteps.Name = "lblSteps";
            lblSteps.Size = new System.Drawing.Size(63, 19);
            lblSteps.TabIndex = 68;
            lblSteps.Text = "STEPS";
            // 
            // lblIPAddress
            // 
            lblIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblIPAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblIPAddress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblIPAddress.Location = new System.Drawing.Point(189, 122);
            lblIPAddress.Name = "lblIPAddress";
            lblIPAddress.Size = new System.Drawing.Size(260, 24);
            lblIPAddress.TabIndex = 67;
            lblIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrinterModel
            // 
            lblPrinterModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblPrinterModel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPrinterModel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblPrinterModel.Location = new System.Drawing.Point(189, 82);
            lblPrinterModel.Name = "lblPrinterModel";
            lblPrinterModel.Size = new System.Drawing.Size(260, 24);
            lblPrinterModel.TabIndex = 66;
            lblPrinterModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPAdress
            // 
            lblIPAdress.AutoSize = true;
            lblIPAdress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblIPAdress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblIPAdress.Location = new System.Drawing.Point(20, 125);
            lblIPAdress.Name = "lblIPAdress";
            lblIPAdress.Size = new System.Drawing.Size(84, 18);
            lblIPAdress.TabIndex = 65;
            lblIPAdress.Text = "IP Address";
            // 
            // lblPrinterType
            // 
            lblPrinterType.AutoSize = true;
            lblPrinterType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPrinterType.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblPrinterType.Location = new System.Drawing.Point(20, 85);
            lblPrinterType.Name = "lblPrinterType";
            lblPrinterType.Size = new System.Drawing.Size(91, 18);
            lblPrinterType.TabIndex = 64;
            lblPrinterType.Text = "Printer Type";
            // 
            // lblselectedPrinter
            // 
            lblselectedPrinter.AutoSize = true;
            lblselectedPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblselectedPrinter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblselectedPrinter.Location = new System.Drawing.Point(20, 45);
            lblselectedPrinter.Name = "lblselectedPrinter";
            lblselectedPrinter.Size = new System.Drawing.Size(120, 18);
            lblselectedPrinter.TabIndex = 63;
            lblselectedPrinter.Text = "Selected Printer";
            // 
            // lblSendConfiguration
            // 
            lblSendConfiguration.AutoSize = true;
            lblSendConfiguration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSendConfiguration.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblSendConfiguration.Location = new System.Drawing.Point(20, 205);
            lblSendConfiguration.Name = "lblSendConfiguration";
            lblSendConfiguration.Size = new System.Drawing.Size(142, 18);
            lblSendConfiguration.TabIndex = 54;
            lblSendConfiguration.Text = "Send Configuration";
            // 
            // lblSendFormat
            // 
            lblSendFormat.AutoSize = true;
            lblSendFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSendFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblSendFormat.Location = new System.Drawing.Point(20, 285);
            lblSendFormat.Name = "lblSendFormat";
            lblSendFormat.Size = new System.Drawing.Size(99, 18);
            lblSendFormat.TabIndex = 53;
            lblSendFormat.Text = "Send Format";
            // 
            // picCancel
            // 
            picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picCancel.Location = new System.Drawing.Point(368, 4);
            picCancel.Name = "picCancel";
            picCancel.Size = new System.Drawing.Size(45, 45);
            picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picCancel.TabIndex = 57;
            picCancel.TabStop = false;
            picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // picAccept
            // 
            picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picAccept.Location = new System.Drawing.Point(428, 4);
            picAccept.Name = "picAccept";
            picAccept.Size = new System.Drawing.Size(45, 45);
            picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picAccept.TabIndex = 56;
            picAccept.TabStop = false;
            picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(216,216,216);
            panel1.Controls.Add(picAccept);
            panel1.Controls.Add(picCancel);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 386);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(484, 54);
            panel1.TabIndex = 75;
            // 
            // picOkSendFonts
            // 
            picOkSendFonts.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            picOkSendFonts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picOkSendFonts.Location = new System.Drawing.Point(441, 242);
            picOkSendFonts.Name = "picOkSendFonts";
            picOkSendFonts.Size = new System.Drawing.Size(24, 24);
            picOkSendFonts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picOkSendFonts.TabIndex = 123;
            picOkSendFonts.TabStop = false;
            picOkSendFonts.Visible = false;
            // 
            // picOkSendFormat
            // 
            picOkSendFormat.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            picOkSendFormat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picOkSendFormat.Location = new System.Drawing.Point(441, 282);
            picOkSendFormat.Name = "picOkSendFormat";
            picOkSendFormat.Size = new System.Drawing.Size(24, 24);
            picOkSendFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picOkSendFormat.TabIndex = 122;
            picOkSendFormat.TabStop = false;
            picOkSendFormat.Visible = false;
            // 
            // picOkSendconfiguration
            // 
            picOkSendconfiguration.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            picOkSendconfiguration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picOkSendconfiguration.Location = new System.Drawing.Point(441, 204);
            picOkSendconfiguration.Name = "picOkSendconfiguration";
            picOkSendconfiguration.Size = new System.Drawing.Size(24, 24);
            picOkSendconfiguration.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picOkSendconfiguration.TabIndex = 121;
            picOkSendconfiguration.TabStop = false;
            picOkSendconfiguration.Visible = false;
            // 
            // lblMensajes
            // 
            lblMensajes.AutoSize = true;
            lblMensajes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMensajes.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblMensajes.Location = new System.Drawing.Point(15, 341);
            lblMensajes.Name = "lblMensajes";
            lblMensajes.Size = new System.Drawing.Size(64, 16);
            lblMensajes.TabIndex = 127;
            lblMensajes.Text = "              ";
            // 
            // prgBar
            // 
            prgBar.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            prgBar.Location = new System.Drawing.Point(12, 359);
            prgBar.Name = "prgBar";
            prgBar.Size = new System.Drawing.Size(460, 23);
            prgBar.TabIndex = 125;
            prgBar.Visible = false;
            // 
            // progressBarSendImageAndFonts
            // 
            progressBarSendImageAndFonts.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            progressBarSendImageAndFonts.Location = new System.Drawing.Point(192, 243);
            progressBarSendImageAndFonts.Name = "progressBarSendImageAndFonts";
            progressBarSendImageAndFonts.Size = new System.Drawing.Size(273, 23);
            progressBarSendImageAndFonts.TabIndex = 119;
            progressBarSendImageAndFonts.Visible = false;
            // 
            // progressBarSendFormats
            // 
            progressBarSendFormats.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            progressBarSendFormats.Location = new System.Drawing.Point(192, 283);
            progressBarSendFormats.Name = "progressBarSendFormats";
            progressBarSendFormats.Size = new System.Drawing.Size(273, 23);
            progressBarSendFormats.TabIndex = 118;
            progressBarSendFormats.Visible = false;
            // 
            // progressBarSendConfiguracion
            // 
            progressBarSendConfiguracion.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            progressBarSendConfiguracion.Location = new System.Drawing.Point(192, 205);
            progressBarSendConfiguracion.Name = "progressBarSendConfiguracion";
            progressBarSendConfiguracion.Size = new System.Drawing.Size(273, 23);
            progressBarSendConfiguracion.TabIndex = 117;
            progressBarSendConfiguracion.Visible = false;
            // 
            // cmbPrinters
            // 
            cmbPrinters.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cmbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPrinters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbPrinters.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            cmbPrinters.FormattingEnabled = true;
            cmbPrinters.Location = new System.Drawing.Point(189, 41);
            cmbPrinters.Name = "cmbPrinters";
            cmbPrinters.Size = new System.Drawing.Size(260, 27);
            cmbPrinters.TabIndex = 62;
            cmbPrinters.SelectedIndexChanged += new System.EventHandler(this.ddlPrinter_SelectedIndexChanged);
            // 
            // picPrint
            // 
            picPrint.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            picPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            picPrint.Location = new System.Drawing.Point(309, 149);
            picPrint.Name = "picPrint";
            picPrint.Size = new System.Drawing.Size(60, 30);
            picPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picPrint.TabIndex = 129;
            picPrint.TabStop = false;
            picPrint.Tag = "off";
            picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // lblSendPrintFormat
            // 
            lblSendPrintFormat.AutoSize = true;
            lblSendPrintFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSendPrintFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            lblSendPrintFormat.Location = new System.Drawing.Point(375, 156);
            lblSendPrintFormat.Name = "lblSendPrintFormat";
            lblSendPrintFormat.Size = new System.Drawing.Size(75, 16);
            lblSendPrintFormat.TabIndex = 128;
            lblSendPrintFormat.Text = "Print format";
            // 
            // frmPrintTJX
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor =  System.Drawing.Color.FromArgb(249,249,249);
            ClientSize = new System.Drawing.Size(484, 440);
            Controls.Add(picPrint);
            Controls.Add(lblSendPrintFormat);
            Controls.Add(lblMensajes);
            Controls.Add(prgBar);
            Controls.Add(lblSendFormat);
            Controls.Add(picOkSendFonts);
            Controls.Add(picOkSendFormat);
            Controls.Add(picOkSendconfiguration);
            Controls.Add(progressBarSendImageAndFonts);
            Controls.Add(progressBarSendFormats);
            Controls.Add(progressBarSendConfiguracion);
            Controls.Add(lblIPAdress);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Controls.Add(panel3);
            Controls.Add(lblSelectPrinterTitle);
            Controls.Add(lblselectedPrinter);
            Controls.Add(cmbPrinters);
            Controls.Add(lblSendFonts);
            Controls.Add(lblSendConfiguration);
            Controls.Add(lblSteps);
            Controls.Add(lblIPAddress);
            Controls.Add(lblPrinterModel);
            Controls.Add(lblPrinterType);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximumSize = new System.Drawing.Size(500, 550);
            Name = "frmPrintTJX";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrint_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFonts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkSendconfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
