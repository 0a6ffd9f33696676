/*
 * Runs a Windows Forms dialog that creates a printer from a catalogue of machine models, or edits
 * a printer saved in the printers file, and saves it through ctrlPrincipal. The first constructor
 * fills lstModels with catalogue models grouped by type; the second fills it with saved printer
 * names and loads one printer's values. A selection in lstModels drives the rest:
 * lstModels_SelectedIndexChanged sets the default height, head count, address and picture, picks
 * pMaquina, and calls VerContenedor, which puts an Aplink, LCX, HR or TIJ panel into
 * pnlSpecialPrinters. Handlers share their state through pMaquina, pprinter, modificarImpresora
 * and the text boxes, and the heads combo recomputes the height as base height times heads.
 * picAccept_Click copies the boxes into pMaquina, validates them with ComprobarCampos, reads the
 * special panel and saves; picConfigureModular_Click sets up multihead printers before that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Configuration_Files;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinter;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinterX;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using System.Reflection;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using BRIRITOR.TJX.Control;
using BRIRITOR.Editor.Persistance;
using ClosedXML.Excel;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    /// <summary>
    /// Pantalla para la creación de una nueva impresora
    /// </summary>
    public partial class frmNewPrinter : Form
    {
        /// <summary>
        /// Logger shared by the catch blocks below; each entry starts with the class and method
        /// name, which are taken by reflection.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Machine the dialog is building or editing. It is chosen by selection, passed to the
        /// special panels, filled from the boxes in picAccept_Click and stored as the printer's
        /// PMAQUINA, so every path to Accept has to leave it set; Accept returns at once while it
        /// is null.
        /// </summary>
        public BRIRITOR.Editor.Domain.Base_Objects.BaseMachine pMaquina;
        public string pName;
        public string pIPAdress;
        public string pTcpPort;
        /// <summary>
        /// Main controller. Nearly every method calls it for translations, dongle state, decimal
        /// separators and saving, so both constructors need a non-null control.
        /// </summary>
        public ctrlPrincipal ctrl;
        /// <summary>
        /// Model catalogue read by CargarModelosYAgruparlos. It is the same list object as the
        /// local machines list there, so machines added or removed through this field also change
        /// what is grouped into lstModels. It stays null in edit mode.
        /// </summary>
        List<BaseMachine> listaDeMaquinas;
        /// <summary>
        /// Printer being edited, or one created early by picConfigureModular_Click for a multihead
        /// model. When it is set, picAccept_Click reuses it instead of a new Printer, and
        /// afterwards assigns the saved printer back to it.
        /// </summary>
        public Printer pprinter;
        /// <summary>
        /// Text of the selected item, recorded by CargarParametrosPorDefectoTIJ.
        /// </summary>
        string NuevoModelo;
        /// <summary>
        /// Product name from the assembly attributes, or the entry assembly name when there is no
        /// such attribute; CargarValoresPorDefecto uses it to load the printers file.
        /// </summary>
        string AppName;

        /// <summary>
        /// Module list copied from the modular configuration dialogs after they are accepted; the
        /// same list is placed on pprinter.modalsPrinters.
        /// </summary>
        public List<Printer.modalPrinter> listaModalsPrinters;
        /// <summary>
        /// Width of the controller's current machine, taken when the dialog is shown.
        /// </summary>
        public int originLenght;
        /// <summary>
        /// When true, CargarModelosYAgruparlos removes a fixed set of model names from the
        /// catalogue before the list is built.
        /// </summary>
        private bool excluirImpresorasNegrasParaExportarFormato;
        /// <summary>
        /// Selects edit mode. The second constructor sets it. It makes
        /// lstModels_SelectedIndexChanged reload saved printers instead of applying model defaults,
        /// and makes picAccept_Click save over the existing ID instead of appending a new printer.
        /// </summary>
        public bool modificarImpresora { get; set; }

        /// <summary>
        /// Booleando que indica si se ha guardado la nueva impresora
        /// </summary>
        public bool SalirYGuardar { get; set; }

        /// <summary>
        /// Booleano que indica si se quiere ver la impresora pro
        /// </summary>
        public bool MostrarAvisoFuenteHR { get; set; }

        /// <summary>
        /// Index in lstModels of the saved printer being edited; CargarValoresImpresora sets it
        /// when listaDeMaquinas is loaded. -1 means none, and while it is -1 a new-mode selection
        /// builds pMaquina from the chosen item.
        /// </summary>
        public int SeleccionImpresoraAModificar = -1;

        /// <summary>
        /// Constructor de la clase, que crea la lista de los modelos de impresora que daremos
        /// </summary>
        public frmNewPrinter(ctrlPrincipal control, bool excluirImpresorasNegrasParaExportarFormato = false)
        {
            // The controls must exist before anything else, because every later step writes to
            // them.
            InitializeComponent();
            // Guardamos el control
            ctrl = control;
            // The HR font warning flag starts false; only a new HR printer saved by
            // picAccept_Click turns it on.
            MostrarAvisoFuenteHR = false;
            // Stored before CargarModelosYAgruparlos runs, because that method reads the flag to
            // filter the catalogue.
            this.excluirImpresorasNegrasParaExportarFormato = excluirImpresorasNegrasParaExportarFormato;
            // Same product-name lookup as in llenarListaConImpresorasCreadas and
            // devolverTodasLasimpresoras: without an AssemblyProductAttribute the entry assembly
            // name is used.
            Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                this.AppName = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                this.AppName = ((AssemblyProductAttribute)attributes[0]).Product;
            }
            #region [ MODEL PRINTER ]
            // Builds the grouped model list and selects its first item, so a default model and its
            // panel are in place before the defaults below fill the boxes.
            CargarModelosYAgruparlos();
            #endregion [ MODEL PRINTER ]
            // Cargamos el idioma
            CargarIdiomaParaPantalla();
            // Cargamos los valores por defecto
            CargarValoresPorDefecto(true);
            if (pprinter != null && pprinter.PMAQUINA.NAME != String.Empty)
            {
                CambiarImagenImpresora(pprinter.PMAQUINA.NAME);
            }
            // The head multiplier combo and its two bracket labels start hidden in both
            // constructors.
            lblMultiplicar.Visible = false;
            this.cmbMultiplicarCabezales.Visible = false;
            lblMultiplicar2.Visible = false;

        }

        /// <summary>
        /// Constructor de la clase, donde se cargan los datos de la impresora
        /// </summary>
        public frmNewPrinter(ctrlPrincipal control, BRIRITOR.Editor.Domain.Base_Objects.Printer printer, bool verBotonCancelar = true)
        {
            // Iniciamos los componentes
            InitializeComponent();
            // Guardamos el control
            ctrl = control;
            // Cargamos el idioma
            CargarIdiomaParaPantalla();
            // Indicamos que se quiere cargar los valores de la impresora y no escribir otra nueva
            modificarImpresora = true;
            // Guardamos la impresora
            pprinter = printer;
            // Asignamos los valores del modelo
            pMaquina = printer.PMAQUINA;
            // Cargamos los valores de la impresora
            CargarValoresImpresora(printer);
            // Mostramos el modelo de la impresora en la imagen
            CambiarImagenImpresora(pprinter.PMAQUINA.NAME);
            // By this point pprinter and pMaquina are set, and CargarValoresImpresora has loaded
            // the saved printers into lstModels. pprinter had to be assigned before that call,
            // because the call reads pprinter.PMAQUINA.
            lblMultiplicar.Visible = false;
            this.cmbMultiplicarCabezales.Visible = false;
            lblMultiplicar2.Visible = false;
            // The cancel picture is shown only when the caller asks for it.
            picCancel.Visible = verBotonCancelar;
        }

        /// <summary>
        /// Metodo que inserta la ip y el puerto si la impresora que hay en la lista es nueva y si busca Aplink, TIJ o LCX
        /// </summary>
        public void InsertarValoresCuandoLaImpresoraEsNueva(Printer p)
        {
            // Under Mono a ListView raises the selections made before it has a handle only when the
            // handle is made (at ShowDialog), the default model's first, which then rewrote the IP
            // set below; the list's handle is made here, so that they are raised now.
            IntPtr manejadorLista = lstModels.Handle;
            // Items are compared by exact text, and the loop stops at the first match. A printer
            // named "MRX735" selects the item written "MRX 735". MultiSelect is off, so selecting
            // one item clears any earlier selection.
            if (lstModels.Items.Count > 0)
            {
                for (int i = 0; i < lstModels.Items.Count; i++)
                {
                    if (lstModels.Items[i].Text.Equals("TJX")
                        && p.PRINTER_NAME.Equals("TJX"))
                    {
                        lstModels.Items[i].Selected = true;
                        break;
                    }
                    if (lstModels.Items[i].Text.Equals("MRX72")
                        && p.PRINTER_NAME.Equals("MRX72"))
                    {
                        lstModels.Items[i].Selected = true;
                        break;
                    }
                    if (lstModels.Items[i].Text.Equals("MRX140")
                        && p.PRINTER_NAME.Equals("MRX140"))
                    {
                        lstModels.Items[i].Selected = true;
                        break;
                    }
                    if (lstModels.Items[i].Text.Equals("MRX 735")
                        && p.PRINTER_NAME.Equals("MRX735"))
                    {
                        lstModels.Items[i].Selected = true;
                        break;
                    }

                }
            }
            // Written after the selection, because selecting an item runs
            // lstModels_SelectedIndexChanged, which writes its own default address into
            // txtIPAdress. Assigning here leaves p's address in place. The port is always set to
            // 9900.
            txtIPAdress.Text = p.PRINTER_IP;
            txtPortAdress.Text = "9900";

        }

        /// <summary>
        /// Cuando cargue la ventana, hemos de buscar los valores de los modelos y si encuentra enseñar los cabezales, si esta en el modelo tij tambien
        /// </summary>
        private void frmNewPrinter_Shown(object sender, EventArgs evento)
        {
            // Sets Selected and Focused again on each selected item. lstModels_DrawSubItem paints
            // the dark highlight only when an item is both selected and focused, so this makes the
            // preselected model appear highlighted when the dialog first shows.
            for (int i = 0; i < lstModels.Items.Count; i++)
            {
                if (lstModels.Items[i].Selected == true)
                {
                    ListViewItem lvItem = lstModels.Items[i];
                    lvItem.Selected = true;
                    lvItem.Focused = true;
                }
            }
            // WIDTH must be an integer string within Int16 range here; a value such as "200.5"
            // makes Convert.ToInt16 throw.
            if (ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null && ctrl.machine.PMAQUINA.WIDTH != String.Empty)
            {
                originLenght = Convert.ToInt16(ctrl.machine.PMAQUINA.WIDTH);
            }
        }

        /// <summary>
        /// Metodo que comprueba si tiene dongle o no
        /// </summary>
        private void ComprobarDongleYEnseñarCabezales()
        {
            // When getNoDongle(false) returns true, the head multiplier and its labels are hidden;
            // otherwise they are shown.
            if (ctrl.getNoDongle(false))
            {
                lblMultiplicar.Visible = false;
                this.cmbMultiplicarCabezales.Visible = false;
                lblMultiplicar2.Visible = false;
            }
            else
            {
                lblMultiplicar.Visible = true;
                this.cmbMultiplicarCabezales.Visible = true;
                lblMultiplicar2.Visible = true;
            }
            
        }

        /// <summary>
        /// Método que cargará los valores por defecto de la impresora, se ha de cargar los valores guardados en el archivo de XML
        /// </summary>
        private void CargarValoresPorDefecto(bool cargar)
        {
            // With cargar true the boxes get the new-printer defaults. With false, the name,
            // address and port are emptied, which lstModels_SelectedIndexChanged does when the
            // selection is lost while pprinter is set.
            if (cargar == true)
            {
                txtIPAdress.Text = "192.168.1.1";
                // Comprobamos que existe el archivo de impresoras.xml
                LecturaEscriturArchivoPrintersXML escribirFichero = new LecturaEscriturArchivoPrintersXML();
                // A null result from Load counts as no saved printers. The suggested name counts
                // the saved printers: with three in the file the box shows "Printer 4". A list
                // that loads but is empty leaves the name box as it was.
                PrinterList lstPrinter = escribirFichero.Load(AppName);
                if (lstPrinter != null)
                {
                    if (lstPrinter.listPrinters.Count > 0)
                    {
                        txtNamePrinter.Text = "Printer " + (lstPrinter.listPrinters.Count + 1).ToString();
                    }
                }
                else
                {
                    txtNamePrinter.Text = "Printer 1";
                }
                // The height default goes through the culture helper, so a culture that uses a
                // comma shows it with a comma; the width default is an integer and needs no
                // conversion.
                txtPortAdress.Text = "9900";
                string alturaForm= ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                txtValueAltura.Text = alturaForm;
                txtValueAnchura.Text = "200";
            }
            else
            {
                txtIPAdress.Text = string.Empty;
                txtNamePrinter.Text = string.Empty;
                txtPortAdress.Text = string.Empty;
            }
        }

        /// <summary>
        /// Método que cargará los valores de la impresora en la pantalla de modificar impresora
        /// </summary>
        private void CargarValoresImpresora(Printer printer)
        {
            // The port is stored as an integer and shown as text; the height comes straight from
            // the stored machine.
            txtIPAdress.Text = printer.PRINTER_IP;
            txtNamePrinter.Text = printer.PRINTER_NAME;
            txtPortAdress.Text = printer.PRINTER_PORT.ToString();
            // Mostramos la altura de la impresora
            txtValueAltura.Text = printer.PMAQUINA.HEIGHT;
            // Mostramos la anchura de la impresora
            if (ctrl != null && ctrl.canvasWidth > 0)
            {
                // The width shown is the controller's current canvas width when it is positive;
                // otherwise it is the stored machine width.
                txtValueAnchura.Text = ctrl.canvasWidth.ToString();
            }
            else
            {
                txtValueAnchura.Text = printer.PMAQUINA.WIDTH;
            }

            // Edit mode fills lstModels with the saved printer names, not the model catalogue, so
            // the items have no group. The loop below selects the item whose text equals this
            // printer's name.
            llenarListaConImpresorasCreadas();
            if (printer.PMAQUINA != null)
            {
                for (int i = 0; i < lstModels.Items.Count; i++)
                {
                    if (lstModels.Items[i].Text.Equals(printer.PRINTER_NAME))
                    {
                        // The selection is cleared first so that only the matching printer ends up
                        // selected. Selecting it can run lstModels_SelectedIndexChanged again.
                        lstModels.SelectedItems.Clear();
                        lstModels.Items[i].Selected = true;
                        lstModels.Items[i].Focused = true;
                        if (listaDeMaquinas != null)
                        {
                            pMaquina = listaDeMaquinas[i];
                            SeleccionImpresoraAModificar = i;
                        }
                        // VerContenedor places the panel for pMaquina's type in pnlSpecialPrinters
                        // and shows pnlContenedor. The type branches below then replace that panel
                        // with one built from the stored machine.
                        VerContenedor(true);
                    }
                }
            }
            // The type is compared without regard to case. Aplink names containing lcx, mrx72 or
            // mrx140 get the LCX panel, and all other Aplink names get the Aplink panel. Both
            // panels receive the stored machine, so they start from its saved settings.
            if (pprinter.PMAQUINA.TYPE.ToLower().Equals("aplink"))
            {
                pMaquina = printer.PMAQUINA;
                pnlSpecialPrinters.Visible = true;
                if (pprinter.PMAQUINA.NAME.ToLower().ToString().Contains("lcx")
                    || pprinter.PMAQUINA.NAME.ToLower().ToString().Contains("mrx72")
                    || pprinter.PMAQUINA.NAME.ToLower().ToString().Contains("mrx140"))
                {
                    formSpecialLCX frmSpecial = new formSpecialLCX(ctrl, pMaquina);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                    pnlSpecialPrinters.Refresh();
                }
                else
                {
                    formSpecialAplink frmSpecial = new formSpecialAplink(ctrl, pMaquina);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                }
                // modelo is the first three characters of the machine name, for example "MR2" from
                // "MR2 735", which llenarCabezalesSegunMaquina tests. A name shorter than three
                // characters makes Substring throw.
                string modelo = pprinter.PMAQUINA.NAME.Substring(0, 3);
                llenarCabezalesSegunMaquina(pprinter.PMAQUINA.TYPE.ToLower(), modelo);
                // An edited printer always shows the page-size block.
                verAlturayAnchura(true);
            }
            else if (pprinter.PMAQUINA.TYPE.ToLower().Equals("tjx"))
            {
                // TJX uses the TIJ panel, built from the whole printer, and then makes
                // pnlContenedor visible; its head choices run from 1 to 8.
                pMaquina = printer.PMAQUINA;
                pnlSpecialPrinters.Visible = true;
                formSpecialTIJ frmSpecialTIJ = new formSpecialTIJ(ctrl, printer);
                BorrarControlesDelPanelEspecifico();
                pnlSpecialPrinters.Controls.Add(frmSpecialTIJ);
                VerContenedor(true);
                string modelo = pprinter.PMAQUINA.NAME.Substring(0, 3);
                llenarCabezalesSegunMaquina(pprinter.PMAQUINA.TYPE.ToLower(), modelo);
                verAlturayAnchura(true);
            }
            else if (pprinter.PMAQUINA.TYPE.ToLower().Equals("hr"))
            {
                // HR machines always get the HR panel, built from the stored machine and its name.
                // llenarCabezalesSegunMaquina has no HR case, so the head combo stays empty unless
                // the name starts with MR2.
                pMaquina = printer.PMAQUINA;
                pnlSpecialPrinters.Visible = true;
                if (pprinter.PMAQUINA.NAME.ToLower().ToString().Contains("hr"))
                {
                    formSpecialHR frmSpecial = new formSpecialHR(ctrl, pMaquina, pMaquina.NAME);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                    pnlSpecialPrinters.Refresh();
                }
                else
                {
                    formSpecialHR frmSpecial = new formSpecialHR(ctrl, pMaquina, pMaquina.NAME);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                }
                string modelo = pprinter.PMAQUINA.NAME.Substring(0, 3);
                llenarCabezalesSegunMaquina(pprinter.PMAQUINA.TYPE.ToLower(), modelo);
                verAlturayAnchura(true);
            }
            // The modular configure button stays visible only for printers flagged as modal
            // printers.
            if (!pprinter.IsModalPrinter)
            {
                picConfigureModular.Visible = false;
            }
        }
        /// <summary>
        /// Metodo  que llena la lista con los nombres de las impresoras que esta ubicado en la printers.xml
        /// </summary>
        private void llenarListaConImpresorasCreadas()
        {
            // Reads the printers file again under the product name; the loop below expects Load to
            // return a list.
            String AppName = string.Empty;
            // Comprobamos que existe el archivo de impresoras.xml
            Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                AppName = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                AppName = ((AssemblyProductAttribute)attributes[0]).Product;
            }
            LecturaEscriturArchivoPrintersXML escribirFichero = new LecturaEscriturArchivoPrintersXML();
            PrinterList lstPrinter = escribirFichero.Load(AppName);
            // The dongle state is read once. When getNoDongle(false) is true, each printer for
            // which ctrl.ImpresoraVersionPro returns true is listed in red on light grey and
            // tagged "off". The others are tagged "on".
            bool pDongle = ctrl.getNoDongle(false);
            for (int i = 0; i < lstPrinter.listPrinters.Count; i++)
            {
                bool noEsAplink = ctrl.ImpresoraVersionPro(lstPrinter.listPrinters[i].PMAQUINA.NAME);
                if (pDongle && noEsAplink)
                {
                    // Si no tiene dongle
                    ListViewItem lsItem = new ListViewItem(lstPrinter.listPrinters[i].PRINTER_NAME);
                    lstModels.Items.Add(lsItem);
                    lsItem.BackColor = Color.LightGray;
                    lsItem.ForeColor = Color.Red;
                    lsItem.Tag = "off";
                }
                else
                {
                    // These items carry no group. That keeps them out of the model-default branch
                    // of lstModels_SelectedIndexChanged and out of buscarMaquina, which reads
                    // Group.Header.
                    ListViewItem lsItem = new ListViewItem(lstPrinter.listPrinters[i].PRINTER_NAME);
                    lstModels.Items.Add(lsItem);
                    lsItem.Tag = "on";
                }
            }
        }

        /// <summary>
        /// Metodo para cambiar el idioma en tiempo de ejecución
        /// </summary>
        private void CargarIdiomaParaPantalla()
        {
            // Value_MM
            this.lblNamePrinter.Text = ctrl.Traductor("Frm_New_Printer_Printer_Name");
            // All texts come from ctrl.Traductor by key, so this must run after ctrl is stored; it
            // replaces the fixed texts set in the designer.
            this.lblIPAdress.Text = ctrl.Traductor("Frm_New_Printer_IP_Address");
            this.lblPort.Text = ctrl.Traductor("Frm_New_Printer_TCP_Port");

            this.Text = ctrl.Traductor("Frm_New_Printer_Tit_Printer");

            // The list header uses the model key in upper case; lblModel gets the same key
            // unchanged when a model is selected.
            lblPrinters.Text = ctrl.Traductor("Frm_New_Printer_Model").ToUpper();//"PRINTERS";
            lblDescripcion.Text = ctrl.Traductor("Frm_New_Printer_Tit_Description");//"DESCRIPTION";
            lblSettings.Text = ctrl.Traductor("Frm_New_Printer_Tit_Settings");//"SETTINGS";

            lblTamanoPagina.Text = ctrl.Traductor("Frm_New_Printer_Tit_SizeEditor");//"SIZE EDITOR";
            lblAltura.Text = ctrl.Traductor("Frm_New_Printer_Tit_Height");//"Height;
            lblAnchura.Text = ctrl.Traductor("Frm_New_Printer_Tit_Width");//"Width";

            lblMMHeight.Text = ctrl.Traductor("Measures_mm");//"mm";
            lblMMWidth.Text = ctrl.Traductor("Measures_mm");//"mm";

            lblPrinterImage.Text = ctrl.Traductor("Frm_Sel_Exist_Printer_Img_Printer");
        }

        /// <summary>
        /// Método para cargar todos los modelos de impresoras en la pantalla
        /// </summary>
        private void CargarModelosYAgruparlos()
        {
            // getListaMaquinas supplies the model catalogue: each machine's TYPE becomes a group
            // and its NAME becomes an item.
            clGestionDeficherosDeConfiguracion gestionarFicheros = new clGestionDeficherosDeConfiguracion();
            List<BaseMachine> machines = gestionarFicheros.getListaMaquinas();
            listaDeMaquinas = machines;
            if (ctrl != null)
            {
                // With a dongle (getNoDongle false), two multihead models are appended to the
                // catalogue. Each is added twice, and the duplicate-name check further down lists
                // each name once.
                if (!ctrl.getNoDongle(false))
                {
                    BaseMachine m34 = new BaseMachine();
                    m34.TYPE = "APLINK";
                    m34.NAME = "MULTIHEAD PRINTER";
                    m34.HEIGHT = "71.8";
                    m34.FOCAL = "71.8";
                    listaDeMaquinas.Add(m34);
                    listaDeMaquinas.Add(m34);
                    BaseMachine m35 = new BaseMachine();
                    m35.TYPE = "APLINK";
                    m35.NAME = "MULTIHEAD (X Serie)";
                    m35.HEIGHT = "71.8";
                    m35.FOCAL = "71.8";
                    listaDeMaquinas.Add(m35);
                    listaDeMaquinas.Add(m35);
                }
            }
            #region [Si no tiene dongle no puede verlo]
            if (ctrl != null)
            {
                // Without a dongle, the listed models are removed. Matches are collected first and
                // removed afterwards, because removing from listaDeMaquinas while indexing through
                // it would skip entries.
                if (ctrl.getNoDongle(false))
                {
                    List<BaseMachine> removerItems = new List<BaseMachine>();
                    for (int i = 0; i < listaDeMaquinas.Count; i++)
                    {
                        if (listaDeMaquinas[i].NAME.ToString().Equals("MRX 1435"))
                        {
                            removerItems.Add(listaDeMaquinas[i]);
                        }
                        if (listaDeMaquinas[i].NAME.ToString().Equals("BICOLOR MRX 735"))
                        {
                            removerItems.Add(listaDeMaquinas[i]);
                        }
                        if (listaDeMaquinas[i].NAME.ToString().Equals("BICOLOR MRX 72"))
                        {
                            removerItems.Add(listaDeMaquinas[i]);
                        }
                        if (listaDeMaquinas[i].NAME.ToString().Equals("MULTIHEAD PRINTER"))
                        {
                            removerItems.Add(listaDeMaquinas[i]);
                        }
                        if (listaDeMaquinas[i].NAME.ToString().Equals("MULTIHEAD (X Serie)"))
                        {
                            removerItems.Add(listaDeMaquinas[i]);
                        }
                        if (listaDeMaquinas[i].NAME.ToString().Equals("MRX140"))
                        {
                            removerItems.Add(listaDeMaquinas[i]);
                        }
                    }
                    for (int i = 0; i < removerItems.Count; i++)
                    {
                        listaDeMaquinas.Remove(removerItems[i]);
                    }
                }
            }
            #endregion [Si no tiene dongle no puede verlo]

            // The exclusion for format export works the same way and drops the listed names by
            // exact, case-sensitive comparison.
            if (excluirImpresorasNegrasParaExportarFormato)
            {
                List<BaseMachine> removerItems = new List<BaseMachine>();
                for (int i = 0; i < listaDeMaquinas.Count; i++)
                {
                    if (listaDeMaquinas[i].NAME.ToString().Equals("MR2 735") ||
                        listaDeMaquinas[i].NAME.ToString().Equals("MRX 735") ||
                        listaDeMaquinas[i].NAME.ToString().Equals("MRX 1435") ||
                        listaDeMaquinas[i].NAME.ToString().Equals("BICOLOR MRX 735") ||
                        listaDeMaquinas[i].NAME.ToString().Equals("UVX 735") ||
                        listaDeMaquinas[i].NAME.ToString().Equals("TJX") ||

                        listaDeMaquinas[i].NAME.ToString().Equals("MULTIHEAD (X Serie)") ||
                        listaDeMaquinas[i].NAME.ToString().Equals("MULTIHEAD PRINTER"))

                    {
                        removerItems.Add(listaDeMaquinas[i]);
                    }
                }
                for (int i = 0; i < removerItems.Count; i++)
                {
                    listaDeMaquinas.Remove(removerItems[i]);
                }
            }

            // Recorremos la lista de máquinas
            List<string> lstTypes = new List<string>();
            // Collects each distinct TYPE in order of first appearance; TYPEs APLINK, TJX, APLINK
            // give APLINK then TJX. machines is the same list as listaDeMaquinas, so the additions
            // and removals above are included.
            for (int i = 0; i < machines.Count; i++)
            {
                if (lstTypes.Count > 0)
                {
                    if (!lstTypes.Contains(machines[i].TYPE))
                    {
                        lstTypes.Add(machines[i].TYPE);
                    }
                }
                else
                {
                    lstTypes.Add(machines[i].TYPE);
                }
            }
            // Agregamos los grupos a la lista
            for (int i = 0; i < lstTypes.Count; i++)
            {
                // A null TYPE gets no group. Each group header is the TYPE text exactly as
                // written.
                if (lstTypes[i] != null)
                {
                    ListViewGroup grupo = new ListViewGroup(lstTypes[i].ToString());
                    lstModels.Groups.Add(grupo);
                }
            }
            // Agregamos los elementos al grupo que le corresponde
            // Recorremos todos los grupos
            for (int i = 0; i < lstModels.Groups.Count; i++)
            {
                ListViewGroup groupActual = lstModels.Groups[i];
                for (int j = 0; j < machines.Count; j++)
                {
                    // A machine joins a group only when its upper-cased TYPE equals the header
                    // exactly, so a TYPE written in lower or mixed case gets a group but no items.
                    if (machines[j].TYPE.ToString().ToUpper().Equals(groupActual.Header))
                    {
                        ListViewItem item = new ListViewItem(new string[] { machines[j].NAME.ToString() }, groupActual);
                        // Duplicate check: count walks the existing items from 0 until it finds a
                        // name that is equal ignoring case, or passes the last item. With no items
                        // yet, count becomes 0, nothing is compared and the loop ends, so the
                        // first item always goes in.
                        bool repetido = false;
                        int count = -1;
                        do
                        {
                            count++;
                            if (lstModels.Items.Count > 0)
                            {
                                if (lstModels.Items[count].Text.ToString().ToUpper().Equals(item.Text.ToString().ToUpper()))
                                {
                                    repetido = true;
                                }
                            }
                        } while (!repetido && count < lstModels.Items.Count - 1);
                        if (!repetido)
                        {
                            lstModels.Items.Add(item);
                        }
                    }
                }
            }
            // If nothing is selected, the first item is selected, pMaquina becomes the first
            // machine of listaDeMaquinas, and VerContenedor loads its panel. With an empty
            // catalogue nothing is selected and pMaquina stays null.
            if (lstModels.Items.Count > 0)
            {
                if (lstModels.SelectedIndices.Count == 0)
                {
                    lstModels.Items[0].Selected = true;
                    pMaquina = listaDeMaquinas[0];
                    VerContenedor(true);
                }
            }
        }
        /// <summary>
        /// Metodo que devuelve una lista con todas las impresoras que estan guardadas en Printers.XML
        /// </summary>
        private PrinterList devolverTodasLasimpresoras()
        {
            // Reads the printers file fresh on each call, and lstModels_SelectedIndexChanged calls
            // it on every selection change. The result may be null.
            String AppName = string.Empty;
            // Comprobamos que existe el archivo de impresoras.xml
            Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                AppName = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                AppName = ((AssemblyProductAttribute)attributes[0]).Product;
            }
            LecturaEscriturArchivoPrintersXML escribirFichero = new LecturaEscriturArchivoPrintersXML();
            PrinterList lstPrinter = escribirFichero.Load(AppName);
            return lstPrinter;
        }

        /// <summary>
        /// Cuando se selecciona un modelo de impresora se ha de buscar que modelo es, para mostrar una imagen y mostrar sus datos por defecto
        /// </summary>
        private void lstModels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Accept is shown again on every selection change; it is hidden below only for a
            // locked pro printer.
            picAccept.Visible = true;
            PrinterList lstPrint = devolverTodasLasimpresoras();
            // The selected text is matched, ignoring case, against the saved printer names. If the
            // match's machine is a pro model by ImpresoraVersionPro and getNoDongle(false) is
            // true, Accept is hidden and the handler returns before any value changes. With no
            // match, p stays a fresh Printer and is tested only if its machine has a name.
            if (lstPrint != null && ((ListView)sender).SelectedIndices.Count > 0)
            {
                Printer p = new Printer();
                for (int i = 0; i < lstPrint.listPrinters.Count; i++)
                {
                    if (lstPrint.listPrinters[i].PRINTER_NAME.ToUpper().Equals(((ListView)sender).SelectedItems[0].Text.ToString().ToUpper()))
                    {
                        p = lstPrint.listPrinters[i];
                        break;
                    }
                }
                if (p.PMAQUINA != null && p.PMAQUINA.NAME != null && p.PMAQUINA.NAME != String.Empty)
                {
                    bool isAplink = ctrl.ImpresoraVersionPro(p.PMAQUINA.NAME);
                    if (ctrl.getNoDongle(false) && isAplink)
                    {
                        this.picAccept.Visible = false;
                        return;
                    }
                }
            }

            // Only grouped items, that is catalogue models in new mode, get model defaults;
            // saved-printer items in edit mode have no group. ListViewGroup.ToString returns the
            // header, which is compared with TJX and HR.
            if (lstModels.SelectedItems.Count > 0 && lstModels.SelectedItems[0].Group != null)
            {
                picConfigureModular.Visible = false;
                if (lstModels.SelectedItems[0].Group.ToString().ToUpper().Equals("TJX"))
                {
                    // TJX uses a base height of 12.7 and 1 to 8 heads. Clearing the combo resets
                    // its index, so setting it to 0 raises
                    // cmbMultiplicarCabezales_SelectedIndexChanged, which recomputes the height
                    // box from the head count.
                    this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7");
                    this.cmbMultiplicarCabezales.Items.Clear();
                    for (int i = 1; i < 9; i++)
                    {
                        this.cmbMultiplicarCabezales.Items.Add(i);
                    }
                    this.cmbMultiplicarCabezales.SelectedIndex = 0;
                    CambiarImagenImpresora("tjx");
                    // TJX models get their own default address; the other non-HR models get theirs
                    // at the end of the else branch below.
                    this.txtIPAdress.Text = "192.168.1.150";
                    verAlturayAnchura(true);
                }
                else
                {
                    // HR models get 1 to 8 heads. Selecting index 0 makes the combo handler write
                    // 71.8 × 1 when pprinter is null, and the switch then replaces the height for
                    // the five named models, for example 108 for HRI1536. Any other HR name keeps
                    // the value from the combo handler.
                    if (lstModels.SelectedItems[0].Group.ToString().ToUpper().Equals("HR"))
                    {
                        this.cmbMultiplicarCabezales.Items.Clear();
                        for (int i = 1; i < 9; i++)
                        {
                            this.cmbMultiplicarCabezales.Items.Add(i);
                        }
                        String modeloHR = lstModels.SelectedItems[0].Text;
                        this.cmbMultiplicarCabezales.SelectedIndex = 0;
                        CambiarImagenImpresora(modeloHR);
                        verAlturayAnchura(true);

                        switch (modeloHR)
                        {
                            case "HRX GS05":
                                txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("72");
                                break;
                            case "HRX GS10":
                                txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("72");
                                break;
                            case "HRI1024":
                                txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("72");
                                break;
                            case "HRI1536":
                                txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("108");
                                break;
                            case "HRICF1":
                                txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("54");
                                break;
                        }
                    }
                    else
                    {

                        // Other types get 1 to 4 heads. Models with one fixed head replace the
                        // list with a single string "1"; the combo handler converts the item with
                        // ToString, so strings and integers both work.
                        String model = lstModels.SelectedItems[0].Text;
                        verAlturayAnchura(true);
                        this.cmbMultiplicarCabezales.Items.Clear();
                        for (int i = 1; i < 5; i++)
                        {
                            this.cmbMultiplicarCabezales.Items.Add(i);
                        }
                        // MRX140 and MRX 1435 are locked to two heads. Index 1 is item 2, so the
                        // combo handler computes 71.8 × 2 = 143.6 when pprinter is null; the next
                        // lines then lock the combo and write 143.6 directly.
                        if (model.Equals("MRX140") || model.Equals("MRX 1435"))
                        {

                            this.cmbMultiplicarCabezales.SelectedIndex = 1;
                            this.cmbMultiplicarCabezales.Enabled = false;
                            this.lblMultiplicar.Enabled = false;
                            this.lblMultiplicar2.Enabled = false;
                            this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6");
                        }
                        else if (model.Contains("MR2"))
                        {
                            this.cmbMultiplicarCabezales.Items.Clear();
                            this.cmbMultiplicarCabezales.Items.Add("1");
                            this.cmbMultiplicarCabezales.SelectedIndex = 0;
                            this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                        }
                        else if (model.Equals("LCX17"))
                        {
                            this.cmbMultiplicarCabezales.Items.Clear();
                            this.cmbMultiplicarCabezales.Items.Add("1");
                            this.cmbMultiplicarCabezales.SelectedIndex = 0;
                            this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17");
                        }
                        else if (model.Equals("MULTIHEAD PRINTER"))
                        {
                            this.cmbMultiplicarCabezales.Items.Clear();
                            this.cmbMultiplicarCabezales.Items.Add("1");
                            this.cmbMultiplicarCabezales.SelectedIndex = 0;
                            this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                            // Multihead models start at one head and show the modular configure
                            // button; picConfigureModular_Click sets their real height.
                            picConfigureModular.Visible = true;
                        }
                        else if (model.Equals("MULTIHEAD (X Serie)"))
                        {
                            this.cmbMultiplicarCabezales.Items.Clear();
                            this.cmbMultiplicarCabezales.Items.Add("1");
                            this.cmbMultiplicarCabezales.SelectedIndex = 0;
                            this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                            picConfigureModular.Visible = true;
                        }
                        else
                        {
                            // Any other model returns to one head with the combo and brackets
                            // enabled, which undoes a lock left by an earlier MRX140 selection.
                            this.cmbMultiplicarCabezales.SelectedIndex = 0;
                            this.cmbMultiplicarCabezales.Enabled = true;
                            this.lblMultiplicar.Enabled = true;
                            this.lblMultiplicar2.Enabled = true;
                        }
                        CambiarImagenImpresora(model);
                        this.txtIPAdress.Text = "192.168.1.1";
                    }
                }
            }
            // New mode: a selection builds pMaquina from the item's group and text through
            // buscarMaquina and loads its panel.
            if (modificarImpresora == false)
            {
                if (lstModels.SelectedIndices.Count > 0 && SeleccionImpresoraAModificar == -1)
                {
                    // buscarMaquina reads the item's group header, so this index must point at a
                    // grouped catalogue item.
                    int index = lstModels.SelectedIndices[0];
                    pMaquina = buscarMaquina(index);
                    VerContenedor(true);
                }
                else
                {
                    if (SeleccionImpresoraAModificar > -1 && modificarImpresora == true)
                    {
                        lstModels.SelectedItems.Clear();
                        pMaquina = listaDeMaquinas[SeleccionImpresoraAModificar];
                        VerContenedor(true);
                    }
                    else if (pprinter != null)
                    {
                        // The selection is empty and pprinter exists, for example after a
                        // multihead printer was configured. The name, address and port are
                        // emptied, pMaquina falls back to pprinter's machine, and
                        // VerContenedor(false) loads its panel but hides pnlContenedor.
                        CargarValoresPorDefecto(false);
                        pMaquina = pprinter.PMAQUINA;
                        VerContenedor(false);
                    }
                }
                if (lstModels.SelectedItems.Count > 0)
                {
                    // The model caption shows the group and the name, for example "APLINK MRX
                    // 735". Names containing APLINK, LASER or TJX already include their type and
                    // are shown alone.
                    lblModel.Text = ctrl.Traductor("Frm_New_Printer_Model");
                    if (!lstModels.SelectedItems[0].Text.Contains("APLINK")
                        && !lstModels.SelectedItems[0].Text.Contains("LASER")
                        && !lstModels.SelectedItems[0].Text.Contains("TJX"))
                    {
                        lblValueModel.Text = lstModels.SelectedItems[0].Group.ToString() + " " + lstModels.SelectedItems[0].Text;
                    }
                    else
                    {
                        lblValueModel.Text = lstModels.SelectedItems[0].Text;
                    }
                }
            }
            else
            {

                // Edit mode reloads the printers file. Its order matches lstModels because
                // llenarListaConImpresorasCreadas added the names in file order, and that lets the
                // selected index pick the printer below.
                LecturaEscriturArchivoPrintersXML escribirFichero = new LecturaEscriturArchivoPrintersXML();
                String AppName = string.Empty;
                // Comprobamos que existe el archivo de impresoras.xml
                Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    AppName = Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    AppName = ((AssemblyProductAttribute)attributes[0]).Product;
                }
                PrinterList lstPrinter = escribirFichero.Load(AppName);
                if (lstModels.SelectedIndices.Count > 0)
                {
                    picConfigureModular.Visible = false;
                    // Choosing a different saved printer switches pprinter to it, empties the
                    // list, and lets CargarValoresImpresora refill and reselect it. On that
                    // reselection the name equals pprinter's, so the printer is not reloaded
                    // again.
                    if (!lstModels.SelectedItems[0].Text.Equals(pprinter.PRINTER_NAME))
                    {
                        int index = lstModels.SelectedIndices[0];
                        modificarImpresora = true;
                        // The index is used on the freshly loaded list, so this relies on the file
                        // keeping the order it had when the list was filled.
                        pprinter = lstPrinter.listPrinters[index];
                        lstModels.Items.Clear();
                        CargarValoresImpresora(pprinter);
                        CambiarImagenImpresora(pprinter.PMAQUINA.NAME);

                        this.cmbMultiplicarCabezales.Enabled = true;
                        this.lblMultiplicar.Enabled = true;
                        this.lblMultiplicar2.Enabled = true;
                    }
                    lblModel.Text = ctrl.Traductor("Frm_New_Printer_Model");
                    lblValueModel.Text = pprinter.PMAQUINA.TYPE + " " + pprinter.PMAQUINA.NAME;
                    // The caption above is built before this fallback, so a missing TYPE shows as
                    // a blank before the name; the checks below then see the name of PRINTER_TYPE.
                    if (pprinter.PMAQUINA.TYPE == null)
                    {
                        pprinter.PMAQUINA.TYPE = pprinter.PRINTER_TYPE.ToString();
                    }
                    // HR printers and MR2 735 offer a single head and enable the combo again; the
                    // picture is refreshed from the machine name.
                    if (pprinter.PMAQUINA.TYPE.Equals("HR"))
                    {
                        this.cmbMultiplicarCabezales.Items.Clear();
                        this.cmbMultiplicarCabezales.Items.Add("1");
                        this.cmbMultiplicarCabezales.SelectedIndex = 0;
                        CambiarImagenImpresora(pprinter.PMAQUINA.NAME);
                        this.cmbMultiplicarCabezales.Enabled = true;
                        this.lblMultiplicar.Enabled = true;
                        this.lblMultiplicar2.Enabled = true;
                    }

                    if (pprinter.PMAQUINA.NAME.Equals("MR2 735"))
                    {
                        this.cmbMultiplicarCabezales.Items.Clear();
                        this.cmbMultiplicarCabezales.Items.Add("1");
                        this.cmbMultiplicarCabezales.SelectedIndex = 0;
                        CambiarImagenImpresora(pprinter.PMAQUINA.NAME);
                        this.cmbMultiplicarCabezales.Enabled = true;
                        this.lblMultiplicar.Enabled = true;
                        this.lblMultiplicar2.Enabled = true;
                    }
                    else
                    {
                        // MRX 1435 selects index 1 to lock two heads. If the combo has fewer than
                        // two items, the out-of-range error is caught and nothing is locked.
                        if (pprinter.PMAQUINA.NAME.Equals("MRX 1435"))
                        {
                            try
                            {
                                this.cmbMultiplicarCabezales.SelectedIndex = 1;
                                this.cmbMultiplicarCabezales.Enabled = false;
                                this.lblMultiplicar.Enabled = false;
                                this.lblMultiplicar2.Enabled = false;
                                CambiarImagenImpresora(pprinter.PMAQUINA.NAME);
                            }
                            catch { }
                        }
                        else
                        {
                            if (pprinter.PMAQUINA.NAME.Equals("MULTIHEAD PRINTER"))
                            {
                                picConfigureModular.Visible = true;
                                // MULTIHEAD PRINTER: the highest integer altura n among the
                                // modules gives a height of 71.8 × (n + 1). Module values 0, 2 and
                                // 1 give a maximum of 2 and a HEIGHT of 215.4. With no modules
                                // altura stays -1, and the default 71.8 applies.
                                int altura = -1;
                                for (int i = 0; i < pprinter.modalsPrinters.Count; i++)
                                {
                                    if (pprinter.modalsPrinters[i].altura > altura)
                                    {
                                        altura = pprinter.modalsPrinters[i].altura;
                                    }
                                }
                                switch (altura)
                                {
                                    case 0:
                                        pprinter.PMAQUINA.HEIGHT = "71.8"; break;
                                    case 1:
                                        pprinter.PMAQUINA.HEIGHT = "143.6"; break;
                                    case 2:
                                        pprinter.PMAQUINA.HEIGHT = "215.4"; break;
                                    case 3:
                                        pprinter.PMAQUINA.HEIGHT = "287.2"; break;
                                    default:
                                        pprinter.PMAQUINA.HEIGHT = "71.8"; break;
                                }
                                this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pprinter.PMAQUINA.HEIGHT.ToString());

                            }
                            else if (pprinter.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                            {
                                picConfigureModular.Visible = true;
                                // MULTIHEAD (X Serie): HEIGHT is the largest alturaMM among the
                                // modules, written with the current culture's ToString. With no
                                // modules larg stays -1, and HEIGHT becomes "-1".
                                double larg = -1;
                                for (int i = 0; i < pprinter.modalsPrinters.Count; i++)
                                {
                                    if (pprinter.modalsPrinters[i].alturaMM > larg)
                                    {
                                        larg = pprinter.modalsPrinters[i].alturaMM;
                                    }
                                }
                                pprinter.PMAQUINA.HEIGHT = larg.ToString();
                                this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pprinter.PMAQUINA.HEIGHT.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recogemos el valor seleccionado por el usuario e indicamos que ha de de mostrar la apliacación en la pantalla de edición
        /// </summary>
        private void VerContenedor(bool ver)
        {
            // Dispatches on the upper-cased TYPE. Any other type, LASER included, loads no panel
            // but still sets pnlContenedor's visibility. Each loader does nothing unless lstModels
            // has a selection.
            try
            {
                switch (pMaquina.TYPE.ToUpper())
                {
                    case "HR":
                        cargarPanelParaHR();
                        break;
                    case "APLINK":
                        cargarPanelParaAplink();
                        break;
                    case "TJX":
                        cargarPanelParaTij();
                        break;
                    default:
                        break;
                }
                pnlContenedor.Visible = ver;
            }
            catch (Exception ex)
            {
                // Any failure, such as a null TYPE, is logged, TYPE is forced to APLINK, and the
                // Aplink panel is loaded; pnlContenedor's visibility does not change on this path.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                pMaquina.TYPE = "APLINK";
                cargarPanelParaAplink();
            }
        }

        /// <summary>
        /// Metodo que carga el formulario para escribir el tamaño y el paper del panel
        /// </summary>
        private void cargarPanelParaAplink()
        {
            // When the controller has a current machine, the panel follows that machine's name and
            // PRINTER_TYPE, not the selected model. lcx, mrx72 or mrx140 in the name give the LCX
            // panel, an Externo machine gives the HR panel, and anything else gives the Aplink
            // panel. These panels are built from ctrl alone.
            if (lstModels.SelectedItems.Count > 0)
            {
                if (ctrl.machine != null)
                {
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToLower().Contains("lcx"))
                    {
                        pnlSpecialPrinters.Visible = true;
                        
                        formSpecialLCX frmSpecial = new formSpecialLCX(ctrl);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                    else if (ctrl.machine.PMAQUINA.NAME.ToString().ToLower().Contains("mrx72"))
                    {
                        pnlSpecialPrinters.Visible = true;
                        
                        formSpecialLCX frmSpecial = new formSpecialLCX(ctrl);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }

                    else if (ctrl.machine.PMAQUINA.NAME.ToString().ToLower().Contains("mrx140"))
                    {
                        pnlSpecialPrinters.Visible = true;
                        
                        formSpecialLCX frmSpecial = new formSpecialLCX(ctrl);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                    else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                    {
                        pnlSpecialPrinters.Visible = true;
                        
                        formSpecialHR frmSpecial = new formSpecialHR(ctrl);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                    else
                    {
                        pnlSpecialPrinters.Visible = true;
                        formSpecialAplink frmSpecial = new formSpecialAplink(ctrl);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                }
                else
                {
                    
                    // Without a current machine the same name tests run on pMaquina, and the panel
                    // is built with pMaquina, so it starts from that machine's values.
                    if (pMaquina != null && pMaquina.NAME.ToString().ToLower().Contains("lcx"))
                    {
                        pnlSpecialPrinters.Visible = true;
                        formSpecialLCX frmSpecial = new formSpecialLCX(ctrl,pMaquina);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                    else if (pMaquina != null && pMaquina.NAME.ToString().ToLower().Contains("mrx72"))
                    {
                        pnlSpecialPrinters.Visible = true;
                        formSpecialLCX frmSpecial = new formSpecialLCX(ctrl,pMaquina);
                        BorrarControlesDelPanelEspecifico();

                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                    else if (pMaquina != null && pMaquina.NAME.ToString().ToLower().Contains("mrx140"))
                    {
                        pnlSpecialPrinters.Visible = true;
                        formSpecialLCX frmSpecial = new formSpecialLCX(ctrl,pMaquina);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                    else
                    {
                        pnlSpecialPrinters.Visible = true;
                        formSpecialAplink frmSpecial = new formSpecialAplink(ctrl,pMaquina);
                        BorrarControlesDelPanelEspecifico();
                        pnlSpecialPrinters.Controls.Add(frmSpecial);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que carga el formulario para escribir el tamaño y el paper del panel
        /// </summary>
        private void cargarPanelParaHR()
        {
            if (lstModels.SelectedItems.Count > 0)
            {
                // The selected item's text is passed as the model name. When ctrl has a current
                // machine, the panel is built from that machine, not from pMaquina.
                String modelo = lstModels.SelectedItems[0].Text;
                // Without a loaded machine the panel takes pprinter.PMAQUINA, or pMaquina when
                // there is no pprinter.
                if (ctrl.machine == null)
                {
                    pnlSpecialPrinters.Visible = true;
                    formSpecialHR frmSpecial = new formSpecialHR(ctrl, pprinter != null ? pprinter.PMAQUINA : pMaquina, modelo);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                }
                else
                {
                    pnlSpecialPrinters.Visible = true;
                    double _HEIGHT_DEFAULT = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                    double _WIDTH_DEFAULT = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    formSpecialHR frmSpecial = new formSpecialHR(ctrl, ctrl.machine.PMAQUINA, modelo);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                }
            }
        }

        /// <summary>
        /// Metodo que carga el formulario para escribir el tamaño y el paper del panel
        /// </summary>
        private void cargarPanelParaTij()
        {
            // The TIJ panel is built from pprinter in both branches. For a new printer pprinter is
            // null unless picConfigureModular_Click created one.
            if (lstModels.SelectedItems.Count > 0)
            {
                if (ctrl.machine == null)
                {
                    pnlSpecialPrinters.Visible = true;
                    formSpecialTIJ frmSpecial = new formSpecialTIJ(ctrl, pprinter);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                }
                else
                {
                    pnlSpecialPrinters.Visible = true;
                    double _HEIGHT_DEFAULT = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                    double _WIDTH_DEFAULT = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    formSpecialTIJ frmSpecial = new formSpecialTIJ(ctrl, pprinter);
                    BorrarControlesDelPanelEspecifico();
                    pnlSpecialPrinters.Controls.Add(frmSpecial);
                }
            }
        }

        /// <summary>
        /// Limpiamos el panel
        /// </summary>
        private void BorrarControlesDelPanelEspecifico()
        {
            // Walks backwards because RemoveAt shifts later controls down. Each removed panel is
            // disposed, because removing a control from a collection does not dispose it. Every
            // loader calls this before adding its panel, so pnlSpecialPrinters holds at most one
            // control, which picAccept_Click and CargarParametrosPorDefectoTIJ read as
            // Controls[0].
            if (pnlSpecialPrinters.Controls.Count > 0)
            {
                for (int i = pnlSpecialPrinters.Controls.Count - 1; i >= 0; i--)
                {
                    System.Windows.Forms.Control control = pnlSpecialPrinters.Controls[i];
                    pnlSpecialPrinters.Controls.RemoveAt(i);
                    control.Dispose();
                }
            }
        }

        /// <summary>
        /// Comprobamos cual de las dos maquinas se ha seleccionado
        /// </summary>
        private BaseMachine buscarMaquina(int indiceFocales)
        {
            // Builds a fresh machine from the item at the index: TYPE comes from its group header
            // and NAME from its text. APLINK gets 70 by 200, TJX gets 13 by 300, and other types
            // get no size. picAccept_Click overwrites HEIGHT and WIDTH from the boxes before
            // validating, so these sizes reach only the panels that receive pMaquina before
            // Accept.
            BaseMachine maquina = new BaseMachine();
            // El tipo de maquina será
            maquina.TYPE = lstModels.Items[indiceFocales].Group.Header;
            // El modelo de maquina será
            maquina.NAME = lstModels.Items[indiceFocales].Text;
            // Cargaremos los valores por defecto
            if (maquina.TYPE.ToUpper().Equals("APLINK"))
            {
                maquina.HEIGHT = "70";
                maquina.WIDTH = "200";
            }
            else if (maquina.TYPE.ToUpper().Equals("TJX"))
                {
                    maquina.HEIGHT = "13";
                    maquina.WIDTH = "300";
                }
            return maquina;
        }

        /// <summary>
        /// Método que comprueba si los diferentes valores entrados por el usuario, son diferentes
        /// </summary>
        private bool ComprobarCampos()
        {
            // salir starts true, and each failed check shows its message and sets salir to false,
            // so one call can show several messages. The method returns salir, or false from the
            // catch.
            bool salir = true;
            try
            {
                try
                {
                    // The port must parse as a 64-bit integer, so "99a" fails here. A value beyond
                    // Int32, such as 3000000000, passes here but makes Convert.ToInt32 in
                    // picAccept_Click throw, and that method reports it.
                    Int64 n = Convert.ToInt64(this.txtPortAdress.Text);
                }
                catch (Exception ex)
                {
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Port_no_numeric"), 1, true);
                    frm.ShowDialog();
                    salir = false;
                }
                // Lo primero es comprobar si hay mensajes vacios
                if (this.txtNamePrinter.Text == string.Empty || this.txtNamePrinter.Text == null)
                {
                    // Name, address and port emptiness form one else-if chain, so only the first
                    // empty box is reported. An empty port has already failed the numeric parse
                    // above, so it shows both messages.
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Name_printer_is_empty"), 1, true);
                    frm.ShowDialog();
                    salir = false;
                }
                else
                    if (this.txtIPAdress.Text == string.Empty || this.txtIPAdress.Text == null)
                    {
                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_IP_Address_is_empty"), 1, true);
                        frm.ShowDialog();
                        salir = false;
                    }
                    else
                        if (this.txtPortAdress.Text == string.Empty || this.txtPortAdress.Text == null)
                        {
                            frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Port_is_empty"), 1, true);
                            frm.ShowDialog();
                            salir = false;
                        }
                        else
                            if (this.txtIPAdress.Text != string.Empty && this.txtIPAdress.Text != null)
                            {
                                // The name may not contain any of these six characters. A message
                                // is shown for each one found, so a name with both & and # shows
                                // two. This check runs only when the name, address and port are
                                // all filled.
                                string[] caracteresNoPermitidos = {
                                              "\"",
                                             "'",
                                             "&",
                                             "<",
                                             ">",
                                             "#",
                                             
                                         };
                                for (int i = 0; i < caracteresNoPermitidos.Length; i++)
                                {
                                    if (this.txtNamePrinter.Text.Contains(caracteresNoPermitidos[i]))
                                    {
                                        String caracetresCadena = ctrl.Traductor("Frm_Main_Operation_Available") + " " + ctrl.Traductor("Frm_New_Printer_Printer_Name") + ": " + "\" " + caracteresNoPermitidos[i] + "\"";
                                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), caracetresCadena, 1, true);
                                        frm.ShowDialog();
                                        salir = false;
                                    }

                                }
                            }
                            // The machine checks run only if nothing has failed so far. LASER
                            // needs HEIGHT and FOCAL to be non-null; other types need a non-empty
                            // HEIGHT and then WIDTH, and only the first missing one is reported.
                            if (salir)

                                if ((pMaquina.TYPE.ToUpper().Equals("LASER")))
                                {
                                    if (pMaquina.HEIGHT == null || pMaquina.FOCAL == null)
                                    {
                                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Machine_Laser_Focal_Mandatory"), 1, true);
                                        frm.ShowDialog();
                                        salir = false;
                                    }
                                }
                                else if (pMaquina.HEIGHT == null || pMaquina.HEIGHT == string.Empty)
                                {
                                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Height_empty"), 1, true);
                                    frm.ShowDialog();
                                    salir = false;
                                }
                                else if (pMaquina.WIDTH == null || pMaquina.WIDTH == string.Empty)
                                {
                                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Width_empty"), 1, true);
                                    frm.ShowDialog();
                                    salir = false;
                                }
                // Comprobar que la Anchura máxima no es más grande que la del editor
                double widthMachine = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pMaquina.WIDTH));
                double widthCanvas = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtValueAnchura.Text));
                double[] topes = ctrl.controlarWidthCanvas();
                double widthMax = topes[0];
                double widthMin = topes[1];
                if (widthMachine > widthMax || widthMachine < widthMin || widthCanvas > widthMax || widthCanvas < widthMin)
                {
                    pMaquina.WIDTH = "200";
                    this.txtValueAnchura.Text = "200";
                    String message = ctrl.Traductor("Frm_New_Printer_Width_empty") + " " + string.Format(ctrl.Traductor("Frm_New_Printer_Value_Between"), widthMin.ToString(), widthMax.ToString());
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), message, 1, true);
                    frm.ShowDialog();
                    salir = false;
                }
                return salir;
            }
            catch (Exception ex)
            {
                // Any exception, for example a null or non-numeric WIDTH, rejects the input
                // and shows the width message unless a check above has already shown one.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                if (salir)
                {
                    frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Width_empty"), 1, true);
                    frm.ShowDialog();
                }
                return false;
            }
        }

        /// <summary>
        /// Metodo que no deja que se repita el nombre de la impresora
        /// </summary>
        /// <returns></returns>
        public bool nombreDeImpresoraRepetido()
        {
            // Any saved printer that ctrl finds under the name in the box counts as a repeat,
            // including the printer being edited; picAccept_Click calls this only when the name is
            // new or changed.
            Printer p = ctrl.BuscarImpresoraPorNombre(this.txtNamePrinter.Text);
            if (p == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Comprobar que no se pone la misma ip que en la Gateway
        /// </summary>
        public bool noCoincideNingunaConLaPuertaDeEnlace()
        {
            try
            {
                // The loop keeps overwriting lIPAddress, so the gateway compared is the last one
                // of the last interface that is up. When no gateway is found, the check is
                // skipped.
                string pDoorGate = txtIPAdress.Text;
                string lIPAddress = string.Empty;
                string[] lIPAddresslValues = ctrl.getLocalIPAddress();
                foreach (NetworkInterface lNetworkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (lNetworkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        foreach (GatewayIPAddressInformation lGatewayAddressInfo in lNetworkInterface.GetIPProperties().GatewayAddresses)
                        {
                            lIPAddress = lGatewayAddressInfo.Address.ToString();
                        }
                    }
                }
                if (lIPAddress != string.Empty)
                {
                    bool IPRepetida = false;
                    // The address in the box is also compared with each address from
                    // ctrl.getLocalIPAddress. A match with either shows a warning naming the
                    // model, printer and address.
                    for (int i = 0; i < lIPAddresslValues.Length; i++)
                    {
                        if (pDoorGate.Equals(lIPAddresslValues[i].ToString()))
                        {
                            IPRepetida = true;
                        }
                    }
                    if (lIPAddress.Equals(pDoorGate)
                        || IPRepetida)
                    {
                        string nameOfPrinter = txtNamePrinter.Text;
                        string Caption = string.Format(ctrl.Traductor("Frm_Mensaje_Gateway_same_ip"), nameOfPrinter.ToUpper());
                        Caption = Caption + "\r\n\r\n\r\n" + lblValueModel.Text + "\r\n" + nameOfPrinter + "\r\n" + pDoorGate;
                        frmMensajeUnicoOk frmMensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), Caption, 3, true);
                        frmMensaje.StartPosition = FormStartPosition.CenterScreen;
                        frmMensaje.ShowDialog();
                        // Every path, the catch included, returns true, so the result carries no
                        // decision; the warning dialog is the only effect.
                        return true;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                return true;
            }
        }

        /// <summary>
        /// Presiona el botón salir y te vuelve a la pantalla anterior
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            // SalirYGuardar false tells the caller that nothing was saved.
            SalirYGuardar = false;
            this.Close();
        }

        /// <summary>
        /// Acepta la impresora: the boxes are copied to the machine, the fields are checked, and
        /// a new printer is added to printers.xml with the next free ID, or an edited one is
        /// saved over its ID. A new printer, or the current one when edited, becomes ctrl.machine.
        /// TJX printers first take the values of their formSpecialTIJ panel; Aplink, LCX and HR
        /// printers take the line settings (speed, direction, cell delay, encoder) of theirs.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            // No model selected yet.
            if (pMaquina == null)
            {
                return;
            }
            // The box values are copied into pMaquina before validation, because ComprobarCampos
            // checks pMaquina.HEIGHT and WIDTH, not the boxes. Both are converted to the culture's
            // decimal separator.
            pMaquina.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtValueAltura.Text);
            pMaquina.WIDTH = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtValueAnchura.Text);
            if (!ComprobarCampos())
            {
                return;
            }
            // Only a new name is compared, so an edited printer keeps its own.
            if ((!modificarImpresora || pprinter == null || !this.txtNamePrinter.Text.Equals(pprinter.PRINTER_NAME)) && nombreDeImpresoraRepetido())
            {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ctrl.Traductor("Frm_New_Printer_Printer_Name") + ": " + this.txtNamePrinter.Text, 1, true);
                frm.ShowDialog();
                return;
            }
            // Only warns when the address is the gateway's or this computer's.
            noCoincideNingunaConLaPuertaDeEnlace();
            try
            {
                // A modular printer configured before Accept already lives in pprinter.
                Printer p = pprinter != null ? pprinter : new Printer();
                // Name, address and port overwrite whatever the reused printer held.
                // Convert.ToInt32 throws on a port beyond Int32, which ends in the catch below.
                p.PRINTER_NAME = this.txtNamePrinter.Text;
                p.PRINTER_IP = this.txtIPAdress.Text;
                p.PRINTER_PORT = Convert.ToInt32(this.txtPortAdress.Text);
                // Heads come from the modular configuration when modules exist, because
                // picConfigureModular_Click set PMAQUINA.HEADS from them; otherwise they come from
                // the combo, so item 3 gives HEADS 3. With no combo selection pMaquina keeps its
                // heads.
                if (p.modalsPrinters != null && p.modalsPrinters.Count > 0 && p.PMAQUINA != null)
                {
                    pMaquina.HEADS = p.PMAQUINA.HEADS;
                }
                else if (this.cmbMultiplicarCabezales.SelectedItem != null)
                {
                    pMaquina.HEADS = Convert.ToInt32(this.cmbMultiplicarCabezales.SelectedItem.ToString());
                }
                // PRINTER_MODEL is filled from the machine name only when it is empty, so a model
                // text set by picConfigureModular_Click stays.
                if (string.IsNullOrEmpty(p.PRINTER_MODEL))
                {
                    p.PRINTER_MODEL = pMaquina.NAME;
                }
                // pMaquina replaces the printer's machine, including one created by the modular
                // dialog; that machine's HEADS were copied into pMaquina just above.
                p.PMAQUINA = pMaquina;
                ctrlPrincipal.MachineTypes tipo;
                // TYPE is parsed without regard to case into MachineTypes, so "tjx" gives
                // MachineTypes.TJX. A TYPE with no matching member leaves PRINTER_TYPE unchanged.
                if (pMaquina.TYPE != null && Enum.TryParse(pMaquina.TYPE, true, out tipo))
                {
                    p.PRINTER_TYPE = tipo;
                }
                if (pMaquina.TYPE != null && pMaquina.TYPE.ToUpper().Equals("TJX"))
                {
                    // TJX reads its values through CargarParametrosPorDefectoTIJ, which expects a
                    // formSpecialTIJ as the first panel control and throws for a width above 1000.
                    // The catch below shows that message, and the dialog stays open.
                    CargarParametrosPorDefectoTIJ(p);
                }
                else if (pnlSpecialPrinters.Controls.Count > 0 && pnlSpecialPrinters.Controls[0] is formSpecialAplink)
                {
                    // The panel first commits its fields to its properties; then speed, cell
                    // delay, direction and encoder are copied into pMaquina.
                    formSpecialAplink frm = (formSpecialAplink)pnlSpecialPrinters.Controls[0];
                    frm.GuardarValoresEnPropiedades();
                    pMaquina.PRINT_SPEED = frm.pVelocidad;
                    pMaquina.CELL_DELAY = frm.pDelay;
                    pMaquina.PRINT_DIRECTION = frm.pDireccion;
                    pMaquina.ENCODER = frm.pEncoder;
                }

                if (modificarImpresora)
                {
                    // Editing saves over the existing ID; the controller's current machine is
                    // replaced only when it is this same printer.
                    ctrl.GuardarImpresora(p.ID, p);
                    if (ctrl.machine != null && ctrl.machine.ID == p.ID)
                    {
                        ctrl.setMachine(p);
                    }
                }
                else
                {
                    // ctrl.DevolverImpresoras may return null; a fresh PrinterList is used then.
                    PrinterList lista = ctrl.DevolverImpresoras();
                    if (lista == null)
                    {
                        lista = new PrinterList();
                    }
                    // The new ID is one more than the highest saved ID, not the count: IDs 1, 4
                    // and 2 give 5, and an empty list gives 1. The whole list is then written back
                    // to the printers file under ctrl.AppName.
                    int id = 0;
                    foreach (Printer guardada in lista.listPrinters)
                    {
                        id = Math.Max(id, guardada.ID);
                    }
                    p.ID = id + 1;
                    lista.listPrinters.Add(p);
                    LecturaEscriturArchivoPrintersXML escritura = new LecturaEscriturArchivoPrintersXML();
                    escritura.setListaDeImpresoras(lista.listPrinters);
                    escritura.Save(ctrl.AppName);
                    ctrl.setMachine(p);
                    // HR printers print with their own fonts; the caller warns about them.
                    MostrarAvisoFuenteHR = pMaquina.TYPE != null && pMaquina.TYPE.ToUpper().Equals("HR");
                }
                // The controller's machine type follows the saved printer. pprinter holds the
                // saved object for the caller, and SalirYGuardar true tells the caller the save
                // happened.
                ctrl.MachineType = p.PRINTER_TYPE;
                pprinter = p;
                SalirYGuardar = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether parsing, TIJ width or saving, is logged and shown with its
                // own message; the dialog stays open and SalirYGuardar is unchanged.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ex.Message, 1, true);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Que el valor del textbox de la anchura sólo permita numeros enteros
        /// </summary>
        private void txtValueAnchura_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Integer-only input is handled by the controller's shared key filter.
            ctrl.txtSinDecimales_KeyPress(sender, e);
        }

        /// <summary>
        /// Que el valor del textbox de la altura sólo permita numeros decimales
        /// </summary>
        private void txtValueAltura_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the first character of the current culture's decimal separator is used. Digits
            // and control keys such as Backspace pass. The separator passes only if the text has
            // none yet, so in a comma culture "71,8" can be typed but a second comma is dropped.
            // Every other key is marked handled and discarded.
            char decimalSymbol = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar.Equals(decimalSymbol))
            {
                if (!this.txtValueAltura.Text.Contains(Convert.ToString(decimalSymbol)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Cuando se cambia de valor el número de cabezales
        /// </summary>
        private void cmbMultiplicarCabezales_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lo primero es comprobar que hay una selección
            if (this.cmbMultiplicarCabezales.SelectedItem != null)
            {
                // The height is the base height times the chosen number of heads. With pprinter
                // set, its machine type decides the base: 12.7 for TJX, and 71.8 for Aplink or 17
                // for LCX17; Aplink with 3 heads gives 215.4. Other types, HR included, leave the
                // height unchanged.
                if (pprinter != null && pprinter.PMAQUINA != null)
                {
                    // Comprobar el tipo
                    switch (pprinter.PMAQUINA.TYPE.ToLower())
                    {
                        case "tjx":
                            String altura = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7");
                            this.txtValueAltura.Text = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(altura)) * Convert.ToInt32(this.cmbMultiplicarCabezales.SelectedItem.ToString())).ToString();
                            break;
                        case "aplink":
                            String altura2 = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                            if (pprinter.PMAQUINA.NAME.ToString().ToUpper().Equals("LCX17"))
                            {
                                altura2 = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17");
                            }
                            this.txtValueAltura.Text = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(altura2)) * Convert.ToInt32(this.cmbMultiplicarCabezales.SelectedItem.ToString())).ToString();
                            break;
                    }
                }
                else
                {
                    // Without pprinter, the selected item's group decides: TJX uses 12.7 and every
                    // other group 71.8, so 2 TJX heads give 25.4. This branch needs a selected
                    // item that has a group.
                    if (lstModels.SelectedItems[0].Group.ToString().ToUpper().Equals("TJX"))
                    {
                        String altura = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7");
                        this.txtValueAltura.Text = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(altura)) * Convert.ToInt32(this.cmbMultiplicarCabezales.SelectedItem.ToString())).ToString();
                    }
                    else
                    {
                        String altura = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                        this.txtValueAltura.Text = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(altura)) * Convert.ToInt32(this.cmbMultiplicarCabezales.SelectedItem.ToString())).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que carga el numero de cabezales que debe tener el combobox de los cabezales segun el tipo de impresora
        /// </summary>
        /// <param name="tipo">tipo de impresora</param>
        private void llenarCabezalesSegunMaquina(string tipo, string modelo)
        {
            // Starts from an empty combo. aplink gets 1 to 4, tjx gets 1 to 8, and other types get
            // nothing. When modelo is "MR2", one more item 1 is appended after that.
            this.cmbMultiplicarCabezales.Items.Clear();
            if (tipo != null && tipo != String.Empty)
            {
                switch (tipo.ToLower())
                {
                    case "aplink":
                        for (int i = 1; i < 5; i++)
                        {
                            this.cmbMultiplicarCabezales.Items.Add(i);
                        }
                        this.cmbMultiplicarCabezales.SelectedIndex = 0;
                        break;
                    case "tjx":
                        for (int i = 1; i < 9; i++)
                        {
                            this.cmbMultiplicarCabezales.Items.Add(i);
                        }
                        this.cmbMultiplicarCabezales.SelectedIndex = 0;
                        break;
                }
            }
            if (modelo.Equals("MR2"))
            {
                for (int i = 1; i < 2; i++)
                {
                    this.cmbMultiplicarCabezales.Items.Add(i);
                }
                this.cmbMultiplicarCabezales.SelectedIndex = 0;
            }
            // With pprinter loaded, its stored HEADS picks the entry: 3 heads selects index 2,
            // which is item 3. An index outside the list throws and is swallowed, leaving the
            // selection made above. Setting the index raises the combo handler, which recomputes
            // the height box.
            if (pprinter != null && pprinter.PMAQUINA != null)
            {
                if (pprinter.PMAQUINA.HEADS > 0)
                {
                    try
                    {
                        this.cmbMultiplicarCabezales.SelectedIndex = pprinter.PMAQUINA.HEADS - 1;
                        this.cmbMultiplicarCabezales.Update();
                    }
                    catch { }
                }
                else
                {
                    this.cmbMultiplicarCabezales.SelectedItem = pprinter.PMAQUINA.HEADS.ToString();
                    this.cmbMultiplicarCabezales.Update();
                }
            }
        }

        /// <summary>
        /// Método para cargar los cabezales de impresora
        /// </summary>
        private void verCabezalesSiTieneDongle()
        {
            // Shows the head multiplier and its two bracket labels unconditionally.
            lblMultiplicar.Visible = true;
            lblMultiplicar2.Visible = true;
            this.cmbMultiplicarCabezales.Visible = true;
        }

        /// <summary>
        /// Método para rescatar la imagen del modelo de la impresora que se ha seleccionado
        /// </summary>
        private void CambiarImagenImpresora(string modelo)
        {
            // The port controls are made visible first, and only a TJX name hides them again. The
            // name is tested in order and the first match sets the picture. Most tests are exact;
            // LASER is a case-sensitive Contains and TJX a case-insensitive Contains. A name with
            // no match gets the general BRIRITOR picture, and a null modelo throws.
            lblPort.Visible = true;
            this.txtPortAdress.Visible = true;
            if (modelo.ToString().Equals("MRX 735"))
            {
                this.picMuestraModelo.BackgroundImage = Resources.MRX; return;
            }
            else
                if (modelo.ToString().Equals("MRX-V2 735"))
                {
                    this.picMuestraModelo.BackgroundImage = Resources.Mrx_V2; return;
                }
                else
                    if (modelo.ToString().Equals("MR2 735"))
                    {
                        this.picMuestraModelo.BackgroundImage = Resources.MR2; return;
                    }
                    else
                        if (modelo.ToString().Equals("UVX 735"))
                        {
                            this.picMuestraModelo.BackgroundImage = Resources.UVX; return;
                        }
                        else
                            if (modelo.ToString().Equals("UVX-V2 735"))
                            {
                                this.picMuestraModelo.BackgroundImage = Resources.Uvx_V2; return;
                            }
                            else
                                if (modelo.ToString().Equals("MRX 1435"))
                                {
                                    this.picMuestraModelo.BackgroundImage = Resources.MRX_1435; return;
                                }
                                else
                                    if (modelo.ToString().Contains("LASER"))
                                    {
                                        this.picMuestraModelo.BackgroundImage = Resources.LaserReal; return;
                                    }
                                    else
                                        if (modelo.ToString().ToUpper().Contains("TJX"))
                                        {
                                            // TJX printers hide the TCP port fields;
                                            // InsertarValoresCuandoLaImpresoraEsNueva still fills
                                            // the port with 9900.
                                            lblPort.Visible = false;
                                            this.txtPortAdress.Visible = false;
                                            this.picMuestraModelo.BackgroundImage = Resources.TJX; return;
                                        }
                                        else
                                            if (modelo.ToString().ToUpper().Equals("BICOLOR MRX 735"))
                                            {
                                                this.picMuestraModelo.BackgroundImage = Resources.mrxBicolor; return;
                                            }
                                            else
                                                if (modelo.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                                                {
                                                    this.picMuestraModelo.BackgroundImage = Resources.MrxBicolor72; return;
                                                }
                                                else
                                                    if (modelo.ToString().ToUpper().Equals("LCX17"))
                                                    {
                                                        this.picMuestraModelo.BackgroundImage = Resources.LCX_XAAR; return;
                                                    }
                                                    else
                                                        if (modelo.ToString().ToUpper().Equals("LCX72"))
                                                        {
                                                            this.picMuestraModelo.BackgroundImage = Resources.LCX_SEIKO; return;
                                                        }
                                                        else
                                                            if (modelo.ToString().ToUpper().Equals("MRX72"))
                                                            {
                                                                // MRX72 uses the same picture as MRX-V2 735.
                                                                this.picMuestraModelo.BackgroundImage = Resources.Mrx_V2; return;
                                                            }
                                                            else
                                                                if (modelo.ToString().ToUpper().Equals("MRX140"))
                                                                {
                                                                    this.picMuestraModelo.BackgroundImage = Resources.MRX140; return;
                                                                }
                                                                else
                                                                    if (modelo.ToString().ToUpper().Equals("MULTIHEAD PRINTER"))
                                                                    {
                                                                        this.picMuestraModelo.BackgroundImage = Resources.Modular_BRIRITOR; return;
                                                                    }
                                                                    else
                                                                        if (modelo.ToString().ToUpper().Equals("MULTIHEAD (X SERIE)"))
                                                                        {
                                                                            this.picMuestraModelo.BackgroundImage = Resources.Modular_BRIRITOR_SeriesX; return;
                                                                        }
                                                                        else if (modelo.ToString().ToUpper().Equals("HRX GS05"))
                                                                        {
                                                                            this.picMuestraModelo.BackgroundImage = Resources.HRX_GS05; return;
                                                                        }
                                                                        else if (modelo.ToString().ToUpper().Equals("HRX GS10"))
                                                                        {
                                                                            this.picMuestraModelo.BackgroundImage = Resources.HRX_GS10; return;
                                                                        }
                                                                        else
                                                                        {
                                                                            this.picMuestraModelo.BackgroundImage = Resources.BRIRITOR; return;
                                                                        }
        }
        /// <summary>
        /// Shows or hides the whole page-size block together: the heading, the divider line, both
        /// boxes, their labels and their mm units.
        /// </summary>
        private void verAlturayAnchura(bool ver)
        {
            lblTamanoPagina.Visible = ver;
            pnlLineaTamanoPagina.Visible = ver;
            lblAnchura.Visible = ver;
            txtValueAnchura.Visible = ver;
            lblMMWidth.Visible = ver;
            lblAltura.Visible = ver;
            txtValueAltura.Visible = ver;
            lblMMHeight.Visible = ver;
        }

        /// <summary>
        /// The result is 300 × 60 / velocidad, that is 18000 / velocidad, rounded by
        /// Convert.ToInt32: speed 20 gives 900, speed 30 gives 600 and speed 7 gives 2571. A speed
        /// of zero or less returns 1000000.
        /// </summary>
        private int CalcularResolucionTIJ(double resolucion, double velocidad)
        {
            if (velocidad > 0)
                return Convert.ToInt32(1 / (velocidad / 60) * 300);
            else
                return 1000000;
        }

        private void frmNewPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape acts like the cancel picture.
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
        }

        private void lstModels_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // OwnerDraw is on, so headers are drawn through this handler; default drawing keeps
            // them standard, and the list's header style is None.
            e.DrawDefault = true;
        }

        private void lstModels_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // An item gets custom painting only when it is both selected and focused: a dark fill
            // with bold white text, moved 4 pixels right by the transform, which shifts the fill
            // too. Otherwise default drawing is used. The font, format and brushes are created on
            // each call and disposed here.
            Font myFont = new Font(lstModels.Font, FontStyle.Bold);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected
                    && (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                e.Graphics.TranslateTransform(4, 0);
                SolidBrush brushNw = new SolidBrush(Color.FromArgb(0, 32, 91));
                e.Graphics.FillRectangle(brushNw, e.Bounds);
                SolidBrush brush = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, myFont, brush, e.Bounds, format);
                brushNw.Dispose();
                brush.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
            myFont.Dispose();
            format.Dispose();
        }

        private bool CargarParametrosYCrearConfiginiDeLaImpresoraTIJ(Printer p, string rutaFicheroConfiguracion)
        {
            try
            {
                #region [si existe el fichero la impresora es configurada correctamente //si no se lo cargo]
                // Any previous config.ini in the configuration folder is deleted first, so the
                // append-mode writer below starts a new file. The file is written only when
                // rutaFicheroConfiguracion exists, and all values come from ctrl.machine, not from
                // p.
                if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\config.ini"))
                {
                    File.Delete(@"C:\BRIRITOR\CONFIGURATION\config.ini");
                }
                if (File.Exists(rutaFicheroConfiguracion))
                {
                    using (StreamWriter sw = new StreamWriter(Path.Combine(@"C:/BRIRITOR/CONFIGURATION", "config.ini"), true))
                    {
                        #region [Lamp]
                        // Each section is a [name] line followed by key=value lines: lamp, print,
                        // cell (with mode fixed at 0), basetime and firing. Each value is written
                        // with its ToString.
                        sw.WriteLine(@"[lamp]");
                        sw.WriteLine(@"distance=" + ctrl.machine.tijLamp.distance);
                        sw.WriteLine(@"offset=" + ctrl.machine.tijLamp.offset);
                        sw.WriteLine(@"enabled=" + ctrl.machine.tijLamp.enabled);
                        sw.WriteLine(@"pwmpower=" + ctrl.machine.tijLamp.pwm);
                        #endregion
                        #region [Print]
                        sw.WriteLine(@"[print]");
                        sw.WriteLine(@"horizres=" + ctrl.machine.tijPrint.horizres);
                        sw.WriteLine(@"nozzle_col=" + ctrl.machine.tijPrint.nozzle_col);
                        sw.WriteLine(@"rev_print=" + ctrl.machine.tijPrint.rev_print);
                        sw.WriteLine(@"hs=" + ctrl.machine.tijPrint.hs);
                        #endregion
                        #region [Cell]
                        sw.WriteLine(@"[cell]");
                        sw.WriteLine(@"mode=0");
                        #endregion
                        #region [Base time]
                        sw.WriteLine(@"[basetime]");
                        sw.WriteLine(@"mode=" + ctrl.machine.tijBasetime.mode);
                        sw.WriteLine(@"speed=" + ctrl.machine.tijBasetime.speed);
                        sw.WriteLine(@"enc_pulses=" + ctrl.machine.tijBasetime.enc_pulses);
                        sw.WriteLine(@"enc_length=" + ctrl.machine.tijBasetime.enc_length);
                        #endregion
                        #region [Firing]
                        sw.WriteLine(@"[firing]");
                        sw.WriteLine(@"pulsewidth=" + ctrl.machine.tijFiring.pulsewidth);
                        sw.WriteLine(@"pulsewarming=" + ctrl.machine.tijFiring.pulsewarming);
                        sw.WriteLine(@"voltage=" + ctrl.machine.tijFiring.voltage);
                        sw.WriteLine(@"warming=" + ctrl.machine.tijFiring.warming);
                        sw.WriteLine(@"frecuency=" + ctrl.machine.tijFiring.frequency);
                        #endregion
                    }
                    return true;
                }
                else
                {
                    // Without the source file, the values are taken from the TIJ panel instead and
                    // false is returned; errors show a message and also return false.
                    CargarParametrosPorDefectoTIJ(p);
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), ex.Message, 1, true);
                frm.ShowDialog();
                return false;
            }
        }

        private bool CargarParametrosYCrearFormatosIndexTJX(string ip, string rutaFicheroFormatsIndex)
        {
            // Each job directory with at least one file gives a line directory=first file. The
            // writer appends, so repeated calls add lines to FormatsIndexTJX.ini instead of
            // replacing it. Returns false when reading the device failed.
            bool estado = false;
            Dictionary<string, System.Collections.ArrayList> respuesta2 = CargarFormatosDelTJX(ip);
            if (respuesta2 != null)
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(@"C:/BRIRITOR/CONFIGURATION", "FormatsIndexTJX.ini"), true))
                {
                    foreach (KeyValuePair<string, System.Collections.ArrayList> entry in respuesta2)
                    {
                        if (entry.Value.Count > 0)
                        {
                            sw.WriteLine(entry.Key.ToString() + "=" + entry.Value[0].ToString());
                        }
                    }
                    estado = true;
                }
            }
            return estado;
        }

        private Dictionary<string,System.Collections.ArrayList> CargarFormatosDelTJX(string ip)
        {
            // A long-process window is created for the duration and closed on both success and
            // failure.
            clsLongProcess frm = new clsLongProcess(ctrl, "", "");
            try
            {
                // Lists the directories under 0:/root/jobs on the device at ip, port 9900, skips
                // "." and "..", and maps each name to the UBF files found in it. An empty listing
                // returns an empty dictionary.
                StringBuilder pDirectory = new StringBuilder("0:/root/jobs");
                TJXControl controlTXJ = new TJXControl(ip, 9900, "");
                System.Collections.ArrayList lstDirectories = controlTXJ.instancia.devolverDirectoriosTJX(ip,pDirectory);
                Dictionary<string, System.Collections.ArrayList> hashData = new Dictionary<string,System.Collections.ArrayList>();
                if (lstDirectories.Count > 0)
                {
                    for (int i = 0; i < lstDirectories.Count; i++)
                    {
                        bool noDevuelveDirectorios = false;
                        if (!lstDirectories[i].Equals(".") &&
                            !lstDirectories[i].Equals("..") &&
                            !noDevuelveDirectorios)
                        {

                            StringBuilder pDirectory2 = new StringBuilder(pDirectory + "/" + lstDirectories[i].ToString());
                            System.Collections.ArrayList lstUBFsDelDirectorio = controlTXJ.instancia.devolverFicheroUBF(ip, pDirectory2);
                            // Dictionary.Add throws on a repeated directory name. That, or any
                            // connection error, ends in the catch, which shows a read-failure
                            // message and returns null.
                            hashData.Add(lstDirectories[i].ToString(), lstUBFsDelDirectorio);
                            noDevuelveDirectorios = true;
                        }
                    }
                }
                frm.Close();
                return hashData;
            }
            catch
            {
                frm.Close();
                frmMensajeUnicoOk fr = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Read_Parameters"), 2, true);
                fr.ShowDialog();
                return null;
            }
            
        }
        private void CargarParametrosPorDefectoTIJ(Printer p)
        {
            
            // Needs a formSpecialTIJ as the first control of pnlSpecialPrinters, because the cast
            // throws otherwise. The panel commits its fields to its properties before they are
            // read.
            p.PRINTER_TYPE = ctrlPrincipal.MachineTypes.TJX;
            formSpecialTIJ frm = (formSpecialTIJ)pnlSpecialPrinters.Controls[0];
            frm.GuardarValoresEnPropiedades();

            pMaquina.WIDTH = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtValueAnchura.Text);
            // The width must be an integer string. Above 1000, the width resets to 200 in both
            // places and the translated message is thrown for picAccept_Click to show.
            if (Convert.ToInt32(pMaquina.WIDTH) > 1000)
            {
                pMaquina.WIDTH = "200";
                this.txtValueAnchura.Text = "200";
                throw new Exception(ctrl.Traductor("Frm_TIJ_Width_Message"));
            }
            pMaquina.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(this.txtValueAltura.Text);
            // The heads come from the combo item as a byte, so the combo needs a selection.
            pMaquina.HEADS = Convert.ToByte(this.cmbMultiplicarCabezales.SelectedItem.ToString()); 
            // Resolutions are taken from the panel only when the machine's value is below 300, so
            // a stored 300 or more is kept.
            if (pMaquina.RESOLUCION_HORIZONTAL < 300)
            {
                pMaquina.RESOLUCION_HORIZONTAL = frm.pHorizontalResolution;
            }
            if (pMaquina.RESOLUCION_VERTICAL < 300)
            {
                pMaquina.RESOLUCION_VERTICAL = frm.pVerticalResolution;
            }
            pMaquina.DELAY = frm.pDelay;
            pMaquina.REV_VERT = frm.pReverseVertical;
            pMaquina.REV_HORIZ = frm.pReverseHorizontal;

            // Continuous printing mode 0 clears distance and period, mode 1 stores the panel value
            // as TIME_PERIOD, and mode 2 stores it as DISTANCE; any other mode leaves all three
            // unchanged.
            switch (frm.pContinuousPrintingMode)
            {
                case 0:
                    pMaquina.MODE = "0";
                    pMaquina.DISTANCE = 0;
                    pMaquina.TIME_PERIOD = 0;
                    break;
                case 1:
                    pMaquina.MODE = "1";
                    pMaquina.DISTANCE = 0;
                    pMaquina.TIME_PERIOD = frm.pValueContinuousPrinting;
                    break;
                case 2:
                    pMaquina.MODE = "2";
                    pMaquina.DISTANCE = frm.pValueContinuousPrinting;
                    pMaquina.TIME_PERIOD = 0;
                    break;
            }

            NuevoModelo = lstModels.SelectedItems[0].Text;
            // The resolution cap is 900 by default, or CalcularResolucionTIJ of the current
            // machine's base-time speed when that speed is positive. If the panel's horizontal
            // resolution is above the cap, RESOLUCION_HORIZONTAL is set to 600. Speed 30 gives a
            // cap of 600, so a panel value of 900 becomes 600; speed 20 gives 900, and a value of
            // 600 is left as it is.
            int resolucionPintvel = 900;
            if (ctrl.machine != null && ctrl.machine.tijBasetime != null && ctrl.machine.tijBasetime.speed > 0)
            {
                resolucionPintvel = CalcularResolucionTIJ(frm.pHorizontalResolution, ctrl.machine.tijBasetime.speed);
            }
            if (frm.pHorizontalResolution > resolucionPintvel)
            {
                resolucionPintvel = 600;
                pMaquina.RESOLUCION_HORIZONTAL = resolucionPintvel;
            }
            // Also sets the controller's machine type here, before picAccept_Click sets it again
            // from PRINTER_TYPE.
            ctrl.MachineType = ctrlPrincipal.MachineTypes.TJX;
        }

        #region [ MODULAR PRINTER BRIRITOR ]

        private void picConfigureModular_Click(object sender, EventArgs e)
        {
            // Two dialogs are used: frmModularPrinter for MULTIHEAD PRINTER and
            // frmModularPrinterXcs for MULTIHEAD (X Serie). With no pprinter, the choice follows
            // the text of the single selected item, and any other selection count opens the X
            // Series dialog. A result is applied only when the dialog reports SalirYGuardar with a
            // printer.
            if (pprinter == null)
            {
                if (this.lstModels.SelectedItems.Count == 1 && !this.lstModels.SelectedItems[0].Text.Equals("MULTIHEAD (X Serie)"))
                {
                    frmModularPrinter.frmModularPrinter pForm = new frmModularPrinter.frmModularPrinter(ctrl, pprinter);
                    pForm.ShowDialog();
                    if (pForm.SalirYGuardar && pForm.printer != null)
                    {
                        // An accepted result creates pprinter if needed, which makes
                        // picAccept_Click reuse it later with these modules, and gives it a
                        // machine to hold the height and heads.
                        listaModalsPrinters = new List<Printer.modalPrinter>();
                        listaModalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter == null)
                        {
                            pprinter = new Printer();
                        }
                        pprinter.modalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter.PMAQUINA == null)
                        {
                            pprinter.PMAQUINA = new BaseMachine();
                        }
                        // An alturaMAxima from 1 to 4 sets HEIGHT to 71.8 times that value and
                        // HEADS to the value itself, so 3 gives 215.4 and 3 heads; other values
                        // leave the height and heads unchanged. The model text is then fixed, and
                        // picAccept_Click keeps it.
                        switch (pForm.alturaMAxima)
                        {
                            case 1:
                                pprinter.PMAQUINA.HEIGHT = "71.8"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"); pprinter.PMAQUINA.HEADS = 1; break;
                            case 2:
                                pprinter.PMAQUINA.HEIGHT = "143.6"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"); pprinter.PMAQUINA.HEADS = 2; break;
                            case 3:
                                pprinter.PMAQUINA.HEIGHT = "215.4"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4"); pprinter.PMAQUINA.HEADS = 3; break;
                            case 4:
                                pprinter.PMAQUINA.HEIGHT = "287.2"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2"); pprinter.PMAQUINA.HEADS = 4; break;

                        }
                        pprinter.PRINTER_MODEL = "Aplink modular briritor";
                    }
                }
                else
                {
                    // X Series: HEIGHT is alturaMAxima turned into text through the culture
                    // helper, the heads equal the number of modules, and IsModalPrinter is set,
                    // which CargarValoresImpresora reads to keep this button visible.
                    frmModularPrinterXcs pForm = new frmModularPrinterXcs(ctrl, pprinter);
                    pForm.ShowDialog();
                    if (pForm.SalirYGuardar && pForm.printer != null)
                    {
                        listaModalsPrinters = new List<Printer.modalPrinter>();
                        listaModalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter == null)
                        {
                            pprinter = new Printer();
                        }
                        pprinter.modalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter.PMAQUINA == null)
                        {
                            pprinter.PMAQUINA = new BaseMachine();
                        }
                        pprinter.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pForm.alturaMAxima.ToString()).ToString();
                        this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pprinter.PMAQUINA.HEIGHT);
                        pprinter.PMAQUINA.HEADS = pForm.printer.modalsPrinters.Count;
                        pprinter.PRINTER_MODEL = "Aplink modular briritor (X Series)";
                        pprinter.IsModalPrinter = true;
                    }
                }
            }
            else
            {
                // With pprinter set, the choice follows its machine name instead, so PMAQUINA must
                // be non-null here. The same result handling follows and updates the existing
                // printer.
                if (this.lstModels.SelectedItems.Count == 1 && !pprinter.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                {
                    frmModularPrinter.frmModularPrinter pForm = new frmModularPrinter.frmModularPrinter(ctrl, pprinter);
                    pForm.ShowDialog();
                    if (pForm.SalirYGuardar && pForm.printer != null)
                    {
                        listaModalsPrinters = new List<Printer.modalPrinter>();
                        listaModalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter == null)
                        {
                            pprinter = new Printer();
                        }
                        pprinter.modalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter.PMAQUINA == null)
                        {
                            pprinter.PMAQUINA = new BaseMachine();
                        }
                        switch (pForm.alturaMAxima)
                        {
                            case 1:
                                pprinter.PMAQUINA.HEIGHT = "71.8"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"); pprinter.PMAQUINA.HEADS = 1; break;
                            case 2:
                                pprinter.PMAQUINA.HEIGHT = "143.6"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"); pprinter.PMAQUINA.HEADS = 2; break;
                            case 3:
                                pprinter.PMAQUINA.HEIGHT = "215.4"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4"); pprinter.PMAQUINA.HEADS = 3; break;
                            case 4:
                                pprinter.PMAQUINA.HEIGHT = "287.2"; this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2"); pprinter.PMAQUINA.HEADS = 4; break;

                        }
                        pprinter.PRINTER_MODEL = "Aplink modular briritor";
                    }
                }
                else
                {
                    frmModularPrinterXcs pForm = new frmModularPrinterXcs(ctrl, pprinter);
                    pForm.ShowDialog();
                    if (pForm.SalirYGuardar && pForm.printer != null)
                    {
                        listaModalsPrinters = new List<Printer.modalPrinter>();
                        listaModalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter == null)
                        {
                            pprinter = new Printer();
                        }
                        pprinter.modalsPrinters = pForm.printer.modalsPrinters;
                        if (pprinter.PMAQUINA == null)
                        {
                            pprinter.PMAQUINA = new BaseMachine();
                        }
                        pprinter.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pForm.alturaMAxima.ToString()).ToString();
                        this.txtValueAltura.Text = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pprinter.PMAQUINA.HEIGHT);
                        pprinter.PMAQUINA.HEADS = pForm.printer.modalsPrinters.Count;
                        pprinter.PRINTER_MODEL = "Aplink modular briritor (X Series)";
                        pprinter.IsModalPrinter = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clean of the resources used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when there is one, then lets Form
            // dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        #endregion [ MODULAR PRINTER BRIRITOR ]
    }
}
