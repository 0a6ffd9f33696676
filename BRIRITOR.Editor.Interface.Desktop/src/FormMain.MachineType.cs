/*
 * Keeps the machine held by ctrl and the editor in step. It maps the machine's TYPE text to
 * ctrl.MachineType. When ctrl has no machine yet, it lets the user pick a saved printer or create
 * a new one. CargarSizeSegunMaquina reads the machine's HEIGHT and WIDTH, rebuilds its head list
 * through guardarCabezalesSegunAltura, and copies heads, distances, size, grid settings and zoom
 * onto the canvas. InicializarListaFuentesImpresoraHR fills toolStripComboFonts for HR machines
 * with printer or graphic fonts and uses ObtenerFuentePorDefectoHR to pick the default. The
 * methods share the form fields ctrl, canvas, configuracion, listaFuenteInicializada and the two
 * head dictionaries, and each logs its entry through Log.
 */
namespace BRIRITOR.Editor.Interface.Desktop
{
    using GenericCanvas;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Windows.Forms;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
    using System.Reflection;
    using BRIRITOR.Editor.Domain;
    using BRIRITOR.Editor.Persistance;
    using BRIRITOR.Editor.Domain.Base_Objects;
    using BRIRITOR.Editor.Control;
    using DraggableTabControl;

    using log4net;
    using System.Diagnostics;

    public partial class FormMain : Form
    {
        #region - Métodos privados FormMain -

        /// <summary>
        /// Método para cambiar el tipo de máquina del control
        /// </summary>
        private void CambiarTipusDeMaquinaDelControl()
        {
            // Entry trace built from the reflected declaring type and the method name; the FIN
            // line at the end of the method closes the same trace.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("CambiarTipusDeMaquinaDelControl");

            //Si el control ya está definido 
            if (ctrl != null)
            {
                #region "machine inicializada"

                //Assignar el tipus de maquina del control dependiendo del tipo de printer
                if (ctrl.machine != null)
                {
                    // Only a non-empty TYPE is mapped, and its upper-cased text must be exactly
                    // APLINK, TJX or HR. For example "aplink" maps to Aplink, while any other
                    // value such as "XYZ" leaves ctrl.MachineType as it was.
                    if (ctrl.machine.PMAQUINA.TYPE != string.Empty && ctrl.machine.PMAQUINA.TYPE != null)
                    {
                        switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
                        {
                            case "APLINK":
                                ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                                break;
                            case "TJX":
                                ctrl.MachineType = ctrlPrincipal.MachineTypes.TJX;
                                break;
                            case "HR":
                                ctrl.MachineType = ctrlPrincipal.MachineTypes.HR;
                                break;
                            default:
                                break;
                        }
                    }
                }
                #endregion
                else //Si machine no esta inicializada
                {
                    //Lista de los tabsCanvas que ya se encuentran en el formulario
                    ArrayList lstIdTabsCanvas = new ArrayList();
                    // Collects idMaquinaParaCanvas from each BriritorCanvas placed directly on a
                    // tab page of tabsCanvas, one entry per canvas. Controls nested deeper inside
                    // a page are not scanned, and repeated ids are kept.
                    for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
                    {
                        for (int ii = 0; ii < tabsCanvas.TabPages[i].Controls.Count; ii++)
                        {
                            // Comprobar que el control es un canvas
                            if (tabsCanvas.TabPages[i].Controls[ii] is GenericCanvas.BriritorCanvas)
                            {
                                GenericCanvas.BriritorCanvas cvs = (GenericCanvas.BriritorCanvas)tabsCanvas.TabPages[i].Controls[ii];
                                lstIdTabsCanvas.Add(cvs.idMaquinaParaCanvas);
                            }
                        }
                    }

                    //Nombre de la aplicación.
                    string nombreAplicacio = string.Empty;
                    // The application name is the executing assembly's product attribute, or the
                    // entry assembly's name when it has none. That name is the key passed to the
                    // printers loader below.
                    object[] customs =
                        Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (customs.Length == 0)
                    {
                        nombreAplicacio = Assembly.GetEntryAssembly().GetName().Name;
                    }
                    else
                    {
                        nombreAplicacio = ((AssemblyProductAttribute)customs[0]).Product;
                    }
                    //Listado de printers existentes
                    PrinterList listPrinters = new LecturaEscriturArchivoPrintersXML().Load(nombreAplicacio);
                    //Si contiene algún printer -> visualizar el Form ListaDesplegable
                    if (listPrinters != null && listPrinters.listPrinters.Count > 0)
                    {
                        // Shows the saved printers modally, together with the canvas ids already
                        // open, and passes ctrl to the dialog. Its SalirYGuardar flag is read only
                        // after the dialog has closed.
                        frmSelectExistingPrinter frm = new frmSelectExistingPrinter(ctrl, listPrinters, lstIdTabsCanvas, false);
                        frm.ShowDialog();

                        //Si le damos al botón cancelar o cruz mostramos el del printer en concreto
                        if (!frm.SalirYGuardar)
                        {
                            // ctrl.machine has to be assigned before the font call, because
                            // InicializarListaFuentesImpresoraHR reads ctrl.machine.PRINTER_TYPE.
                            // Passing null resets the combo to printer fonts when the printer is
                            // HR.
                            ctrl.machine = listPrinters.listPrinters[0];

                            InicializarListaFuentesImpresoraHR(null);
                        }
                    }
                            //Si no contiene ningún printer, creamos un printer Nuevo pasándole el control
                    else //Si no hi ha Impresoras creem la nova
                    {
                        // With an empty or missing printer list, the new-printer dialog is shown
                        // modally with ctrl. Nothing in this method sets ctrl.machine after it
                        // closes.
                        frmNewPrinter frm = new frmNewPrinter(ctrl, false);
                        frm.ShowDialog();
                    }
                }
            }
            else
            {
                //Nombre de la aplicación.
                string nombreAplicacio = string.Empty;
                // Same application-name lookup as in the branch above, repeated here because this
                // path builds ctrl itself.
                object[] customs =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (customs.Length == 0)
                {
                    nombreAplicacio = Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    nombreAplicacio = ((AssemblyProductAttribute)customs[0]).Product;
                }
                // When ctrl does not exist yet, it is only created, as an Aplink control carrying
                // the application name. No printer dialog is shown and no machine is chosen on
                // this call.
                ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, nombreAplicacio);
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Inicializar las fuentes de las máquinas HR.
        /// </summary>
        /// <param name="objeto">Objeto de texto seleccionado, o null</param>
        private void InicializarListaFuentesImpresoraHR(TextObject objeto)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Does nothing unless ctrl's machine is an HR printer. ctrl and ctrl.machine must
            // therefore already be set before this method is called.
            if ((ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR))
            {
                #region "CARGA DE FUENTES"

                // The per-object path runs only when the combo is enabled and a text object is
                // given. Otherwise the else branch below resets the combo to printer fonts and the
                // default font.
                if (toolStripComboFonts.Enabled && objeto != null)
                {
                    // Obtener la fuente del objeto
                    string nombreFuente = string.Empty;
                    nombreFuente = objeto.fuente;

                    // Determinar si el objeto admite fuente Gráfica
                    bool admiteFuenteGrafica = AdmiteFuenteGrafica(objeto);

                    bool esFuenteGrafica = objeto.fuenteTipoGrafico;

                    #region "Graphic Fonts"
                    // Mostrar Graphic Fonts
                    if (esFuenteGrafica)
                    {
                        // A graphic font is kept only where the object admits one. The graphic
                        // fonts then replace the combo items, and listaFuenteInicializada is
                        // cleared so that the next call without an object reloads printer fonts.
                        // When a graphic font is not admitted, the object's flag is switched off,
                        // which sends it into the printer fonts block below.
                        if (admiteFuenteGrafica)
                        {
                            CargarBotonGraphicFonts();
                            toolStripComboFonts.Items.Clear();
                            listaFuenteInicializada = false;
                            foreach (string texto in ctrl.GraphicFontsList)
                            {
                                toolStripComboFonts.Items.Add(texto);
                            }
                        }
                        else
                        {
                            objeto.fuenteTipoGrafico = false;
                        }
                    }
                    #endregion

                    #region "Printer Fonts"
                    // Mostrar Printer Fonts
                    if (!objeto.fuenteTipoGrafico)
                    {
                        // Runs both for objects that never used a graphic font and for objects
                        // switched off just above. The button is told whether a graphic font could
                        // still be chosen.
                        CargarBotonPrinterFonts(admiteFuenteGrafica);
                        toolStripComboFonts.Items.Clear();

                        foreach (string texto in ctrl.PrinterFontsList)
                        {
                            toolStripComboFonts.Items.Add(texto);
                        }
                    }
                    #endregion

                    // Asignar la fuente
                    if (toolStripComboFonts.Items.Count > 0)
                    {
                        // Seleccionar en el combo la fuente del texto seleccionado
                        if (string.IsNullOrEmpty(nombreFuente))
                        { toolStripComboFonts.SelectedItem = ObtenerFuentePorDefectoHR(); }
                        else
                        { toolStripComboFonts.SelectedItem = nombreFuente; }
                    }

                    #region "Actualizar ctrl"

                    if (objeto != null)
                    {
                        // Keeps ctrl and the object in step with the final kind of font. A graphic
                        // font gives mostrarPrinterFonts false and enviarComoImagenFija true; a
                        // printer font gives the reverse.
                        ctrl.mostrarPrinterFonts = !objeto.fuenteTipoGrafico;
                        objeto.enviarComoImagenFija = !(ctrl.mostrarPrinterFonts);
                    }

                    #endregion

                }
                else
                {
                    // Without a text object, or with the combo disabled, the printer fonts are
                    // loaded once, and again after graphic fonts have replaced them. Otherwise
                    // later calls keep the printer fonts the combo holds.
                    if (!listaFuenteInicializada)
                    {
                        // The items are cleared first, so the printer fonts are not appended after
                        // graphic fonts or after an earlier list.
                        toolStripComboFonts.Items.Clear();
                        // Carga inicial del combo (el más usado)

                        foreach (string texto in ctrl.PrinterFontsList)
                        {
                            toolStripComboFonts.Items.Add(texto);
                        }
                        listaFuenteInicializada = true;
                    }

                    // The printer fonts button is loaded with false. The default font is chosen
                    // from the items the combo now holds, and then the size combo is initialised.
                    CargarBotonPrinterFonts(false);
                    if (toolStripComboFonts.Items.Count > 0)
                    {
                        toolStripComboFonts.SelectedItem = ObtenerFuentePorDefectoHR();
                    }
                    Initilize_Value_toolStripComboSizeFonts();
                }
                #endregion
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Obtener nombre de la fuente por defecto que tenemos guardada anteriormente
        /// y que coincida con las fuentes que contiene la máquina.
        /// </summary>
        /// <returns>Nombre de Fuente a seleccionar en el combo</returns>
        private string ObtenerFuentePorDefectoHR()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Arial is the fallback. It is returned even when the combo does not contain it.
            string strFuente = "Arial"; // Por defecto

            // Usar la última fuente guardada si la contiene el combo
            if (configuracion != null)
            {
                if (toolStripComboFonts.Items.Count > 0)
                {
                    string strFuenteGuardadaConfiguracion = configuracion.getFuenteGuardada();
                    if (!string.IsNullOrEmpty(strFuenteGuardadaConfiguracion))
                    {
                        // The saved font is used only when configuracion exists, the combo has
                        // items and the saved name is found among them by exact equality. For
                        // example, a saved name missing from the combo still yields Arial.
                        if (toolStripComboFonts.Items.IndexOf(strFuenteGuardadaConfiguracion) >= 0)
                        {
                            strFuente = strFuenteGuardadaConfiguracion;
                        }
                    }
                }
            }

            return strFuente;
        }

        /// <summary>
        /// Guarda los cabezales de la impresora según su altura
        /// </summary>
        /// <param name="alto">Altura de la impresora</param>
        /// <param name="printer">Impresora de la que se toman los cabezales</param>
        private void guardarCabezalesSegunAltura(string alto, Printer printer)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("guardarCabezalesSegunAltura");

            // Only a machine whose NAME is exactly "MULTIHEAD (X Serie)" takes its head count from
            // the modal printer list. Every other machine gets its count from its height text.
            if (printer.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
            {
                ctrl.machine.PMAQUINA.HEADS = printer.modalsPrinters.Count;
                // The head list is replaced even when modalsPrinters is null, which leaves it
                // empty. The calls in this file pass ctrl.machine as printer, so the count and the
                // loop read the same list.
                ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                if (ctrl.machine.modalsPrinters != null)
                {
                    for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                    {
                        var head = new BaseMachine.heads();
                        head.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                        head.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                        // Each modal entry becomes one head at position altura + 1, so altura 0
                        // gives position 1. Only this branch fills alturaCabezal, which
                        // CargarSizeSegunMaquina converts into a distance.
                        head.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;
                        head.alturaCabezal = ctrl.machine.modalsPrinters[i].alturaMM.ToString();

                        ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(head);
                    }
                }
            }
            else
            {
                // alto must be the invariant-culture text of the height, and each case is the head
                // count times 71.8. For example, "143.6" gives 2 heads. A height such as "100"
                // matches no case and leaves HEADS and LISTA_CABEZALES untouched.
                switch (alto)
                {
                    // The four cases build the head list the same way and differ only in HEADS.
                    // None of them sets alturaCabezal.
                    case "71.8":
                        ctrl.machine.PMAQUINA.HEADS = 1;
                        ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                        if (ctrl.machine.modalsPrinters != null)
                        {
                            for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                            {
                                var head = new BaseMachine.heads();
                                head.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                head.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                head.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;

                                ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(head);
                            }
                        }
                        break;
                    case "143.6":
                        ctrl.machine.PMAQUINA.HEADS = 2;
                        ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                        if (ctrl.machine.modalsPrinters != null)
                        {
                            for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                            {
                                var head = new BaseMachine.heads();
                                head.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                head.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                head.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;

                                ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(head);
                            }
                        }
                        break;
                    case "215.4":
                        ctrl.machine.PMAQUINA.HEADS = 3;
                        ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                        if (ctrl.machine.modalsPrinters != null)
                        {
                            for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                            {
                                var head = new BaseMachine.heads();
                                head.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                head.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                head.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;

                                ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(head);
                            }
                        }
                        break;
                    case "287.2":
                        ctrl.machine.PMAQUINA.HEADS = 4;
                        ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                        if (ctrl.machine.modalsPrinters != null)
                        {
                            for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                            {
                                var head = new BaseMachine.heads();
                                head.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                head.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                head.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;

                                ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(head);
                            }
                        }

                        break;
                    default: break;
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion - Métodos privados FormMain -

        /// <summary>
        /// Método que define el tamaño del área de trabajo en función de la impresora
        /// </summary>
        private void CargarSizeSegunMaquina()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            Log.Info("CargarSizeSegunMaquina");

            // Dimensiones del canvas

            if (ctrl.machine != null)
            {
                // A machine without TYPE is treated as Aplink, and that text is written back.
                // "Aplink" upper-cased then matches the APLINK case. A TYPE matching no case
                // leaves the canvas as it was.
                if (ctrl.machine.PMAQUINA.TYPE == null) ctrl.machine.PMAQUINA.TYPE = ctrlPrincipal.MachineTypes.Aplink.ToString();
                switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
                {
                    case "APLINK":
                        Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71,8"));
                        Canvas_ancho = 300;

                        if (ctrl.machine.PMAQUINA.HEIGHT != null && ctrl.machine.PMAQUINA.HEIGHT != "0")
                        {
                            Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                            // Multihead (X Serie): la altura es la del cabezal más alto

                            if (ctrl.machine.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                            {

                                // Runs only when HEIGHT was set. For example, heads of 71.8 and
                                // 143.6 give a canvas 143.6 high. With an empty modal list, the
                                // parsed HEIGHT stays.
                                if (ctrl.machine.modalsPrinters.Count > 0)
                                {
                                    double maxHeads = 0;
                                    for (int ih = 0; ih < ctrl.machine.modalsPrinters.Count; ih++)
                                    {
                                        if (ctrl.machine.modalsPrinters[ih].alturaMM > maxHeads)
                                        { maxHeads = ctrl.machine.modalsPrinters[ih].alturaMM; }
                                    }
                                    Canvas_alto = maxHeads;

                                }

                            }

                            // HEIGHT is written back as the double prints it. The head lookup
                            // below uses the height written with a point, so it matches the
                            // switch values in any culture.
                            ctrl.machine.PMAQUINA.HEIGHT = Canvas_alto.ToString();
                            string alto = Canvas_alto.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            // The head list is rebuilt only inside this height check, and before
                            // the dictionaries below are filled from LISTA_CABEZALES. With HEIGHT
                            // null or "0", the head list already on the machine is used as it is.
                            guardarCabezalesSegunAltura(alto, ctrl.machine);
                        }
                        //ancho
                        if (ctrl.machine.PMAQUINA.WIDTH != null && ctrl.machine.PMAQUINA.WIDTH != "0")
                        {
                            // WIDTH is parsed the same way and written back as the double prints
                            // in the current culture.
                            Canvas_ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                            ctrl.machine.PMAQUINA.WIDTH = Canvas_ancho.ToString();
                        }

                        canvas.lstDistancia = new List<double>();
                        canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                        // When the head list is null or empty, the two dictionaries stay empty.
                        dicIDCabezales = new Dictionary<int, string>();
                        dicColorCabezales = new Dictionary<int, string>();
                        if (ctrl.machine.PMAQUINA.LISTA_CABEZALES != null)
                        {
                            if (ctrl.machine.PMAQUINA.LISTA_CABEZALES.Count > 0)
                            {
                                // The dictionaries are created again here, so each call starts
                                // them empty.
                                dicIDCabezales = new Dictionary<int, string>();
                                dicColorCabezales = new Dictionary<int, string>();
                                for (int i = 0; i < ctrl.machine.PMAQUINA.LISTA_CABEZALES.Count; i++)
                                {
                                    var head = ctrl.machine.PMAQUINA.LISTA_CABEZALES[i];


                                    // dicIDCabezales is keyed by canvas position and joins the IDs
                                    // that share a position with commas, while dicColorCabezales
                                    // is keyed by head ID. For example, heads 5 and 6 at position
                                    // 1 and head 7 at position 2 give {1: "5,6", 2: "7"}. Head IDs
                                    // must be unique, because Add throws ArgumentException on a
                                    // repeated key.
                                    if (!dicIDCabezales.ContainsKey(head.POSICION_CANVAS))
                                    {
                                        dicIDCabezales.Add(head.POSICION_CANVAS, head.ID_CABEZAL.ToString());
                                        dicColorCabezales.Add(head.ID_CABEZAL, head.COLOR_CABEZAL.ToString());
                                    }
                                    else
                                    {
                                        string results = dicIDCabezales[head.POSICION_CANVAS];
                                        results = results + "," + head.ID_CABEZAL.ToString();
                                        dicIDCabezales[head.POSICION_CANVAS] = results;
                                        dicColorCabezales.Add(head.ID_CABEZAL, head.COLOR_CABEZAL.ToString());
                                    }


                                    // Each head adds one distance, in list order, parsed from its
                                    // alturaCabezal text.
                                    canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(head.alturaCabezal)));
                                }
                            }
                        }


                        // Only the multihead machine keeps its per-head distances. Every other
                        // Aplink machine ends with the single distance 71.8.
                        if (!ctrl.machine.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                        {
                            //Limpiar lstDistancia y colocar la distancia de 71.8
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(71.8);
                        }

                        // The canvas receives the same dictionary instances that the form keeps in
                        // its fields.
                        canvas.dicIDCabezales = dicIDCabezales;
                        canvas.dicColorCabezales = dicColorCabezales;

                        canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                        // This id is what CambiarTipusDeMaquinaDelControl collects from open
                        // canvases when offering saved printers.
                        canvas.idMaquinaParaCanvas = ctrl.machine.ID;

                        // Zoom
                        canvas.ZoomPct = 100;

                        //Volver a obtener la máquina del ctrl con los cabezales cargados para poder ir cambiándolos en el editor de propiedades.
                        ctrl.machine = ctrl.getPrinter(ctrl.machine.ID);

                        // The label is written after ZoomPct is set, so for Aplink it reads "Zoom
                        // 100 %".
                        lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";

                        PonerNombreImpresora();

                        ComprobarDongleEInhabilitarBotonesDependiendoDeLaVersion();

                        // Without configuracion, the defaults are created first. The lines after
                        // that call read configuracion, so
                        // CrearConfiguracionPorDefectoDeLosObjetos has to leave it set.
                        if (configuracion != null)
                        {
                            canvas.SetSize(Canvas_ancho, Canvas_alto);
                            canvas.ShowGrid = configuracion.getVerGridGuardada();
                            canvas.ShowMouseTrack = configuracion.getVerGuiaGuardada();
                            canvas.GridSize = Convert.ToInt32(configuracion.getVerLongitudGuiaGuardada());
                        }
                        else
                        {
                            CrearConfiguracionPorDefectoDeLosObjetos();
                            canvas.SetSize(Canvas_ancho, Canvas_alto);
                            canvas.ShowGrid = configuracion.getVerGridGuardada();
                            canvas.ShowMouseTrack = configuracion.getVerGuiaGuardada();
                            canvas.GridSize = Convert.ToInt32(configuracion.getVerLongitudGuiaGuardada());
                        }
                        break;
                    // HR parses the size and rebuilds the head list from the height as Aplink
                    // does. It leaves canvas heads, distances, dictionaries, zoom, format and id
                    // as they were.
                    case "HR":

                        Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71,8"));
                        Canvas_ancho = 300;

                        if (ctrl.machine.PMAQUINA.HEIGHT != null && ctrl.machine.PMAQUINA.HEIGHT != "0")
                        {
                            Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                            ctrl.machine.PMAQUINA.HEIGHT = Canvas_alto.ToString();
                            // Same invariant-culture height text as in the Aplink case, so the
                            // head lookup matches in any culture.
                            string alto1 = Canvas_alto.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            guardarCabezalesSegunAltura(alto1, ctrl.machine);
                        }
                        if (ctrl.machine.PMAQUINA.WIDTH != null && ctrl.machine.PMAQUINA.WIDTH != "0")
                        {
                            Canvas_ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                            ctrl.machine.PMAQUINA.WIDTH = Canvas_ancho.ToString();
                        }

                        if (configuracion != null)
                        {
                            canvas.SetSize(Canvas_ancho, Canvas_alto);
                            canvas.ShowGrid = configuracion.getVerGridGuardada();
                            canvas.ShowMouseTrack = configuracion.getVerGuiaGuardada();
                            canvas.GridSize = Convert.ToInt32(configuracion.getVerLongitudGuiaGuardada());
                        }
                        else
                        {
                            CrearConfiguracionPorDefectoDeLosObjetos();
                            canvas.SetSize(Canvas_ancho, Canvas_alto);
                            canvas.ShowGrid = configuracion.getVerGridGuardada();
                            canvas.ShowMouseTrack = configuracion.getVerGuiaGuardada();
                            canvas.GridSize = Convert.ToInt32(configuracion.getVerLongitudGuiaGuardada());
                        }

                        PonerNombreImpresora();

                        break;

                    case "TJX":
                        // TJX defaults to a height of 12.7 and a width of 300. It never rebuilds
                        // the head list.
                        Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12,7"));
                        Canvas_ancho = 300;

                        if (ctrl.machine.PMAQUINA.HEIGHT != null && ctrl.machine.PMAQUINA.HEIGHT != "0")
                        {
                            Canvas_alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                            ctrl.machine.PMAQUINA.HEIGHT = Canvas_alto.ToString();
                        }

                        if (ctrl.machine.PMAQUINA.WIDTH != null && ctrl.machine.PMAQUINA.WIDTH != "0")
                        {
                            Canvas_ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                            ctrl.machine.PMAQUINA.WIDTH = Canvas_ancho.ToString();
                        }

                        // canvas.cabezales takes HEADS as stored, because TJX does not recalculate
                        // it. The canvas ends with a single distance of 12.7.
                        canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                        canvas.lstDistancia.Clear();
                        canvas.lstDistancia.Add(12.7);
                        // Both head dictionaries are cleared on the canvas and on the form, so no
                        // head IDs or colours remain from an earlier machine.
                        canvas.dicColorCabezales = null;
                        canvas.dicIDCabezales = null;
                        dicColorCabezales = null;
                        dicIDCabezales = null;
                        // TJX sets the size before configuracion is checked, whereas Aplink and HR
                        // check configuracion first.
                        canvas.SetSize(Canvas_ancho, Canvas_alto);

                        // Unlike the other cases, a missing configuracion is taken from
                        // ctrl.getConfiguracio() rather than created as defaults.
                        if (configuracion == null)
                        {
                            configuracion = ctrl.getConfiguracio();
                        }
                        canvas.ShowGrid = configuracion.getVerGridGuardada();
                        canvas.ShowMouseTrack = configuracion.getVerGuiaGuardada();
                        canvas.GridSize = Convert.ToInt32(configuracion.getVerLongitudGuiaGuardada());

                        canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                        canvas.idMaquinaParaCanvas = ctrl.machine.ID;

                        // TJX opens at 200 % zoom and redraws at once.
                        canvas.ZoomPct = 200;
                        canvas.Refresh();

                        //Volver a obtener la máquina del ctrl con los cabezales cargados para poder ir cambiándolos en el editor de propiedades.
                        ctrl.machine = ctrl.getPrinter(ctrl.machine.ID);
                        PonerNombreImpresora();

                        // Only the TJX case resets the scroll bars, after the machine has been
                        // reloaded from ctrl.
                        IniciarScrollBars();

                        lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";
                        break;

                    default:
                        break;
                }
                //Ocultar botones dependiendo del dongle
                EsconderBotones();
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }
    }
}
