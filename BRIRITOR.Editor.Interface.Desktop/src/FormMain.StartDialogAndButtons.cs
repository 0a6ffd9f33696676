/*
 * Starts the main editor form and sets it up for the chosen machine. It picks the interface
 * language, decides which printer to work with, and either builds a default printer or asks the
 * user for one. It keeps the ID of the selected printer in a per-user configuration folder. It
 * also registers the first document's canvas, sets toolbar and menu visibility from the machine
 * type and dongle state, and writes the window title. Both start paths replace the shared `ctrl`
 * controller first, and every later step reads from it. They also share `canvas`, `ListaDeCanvas`,
 * `strNombreFormato`, `FormatoNuevo`, `configuracion` and `DongleNotFound`, so `EsconderBotones`
 * is only meaningful after one of the start paths has set `ctrl.machine`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Initials;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Canvas;
using System.IO.Compression;
using Rebex.Net;
using BRIRITOR.Printer.API;
using File = System.IO.File;
using BRIRITOR.Aplink.API;
namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region Private Methods

        /// <summary>
        /// Relabels only the selected tab, using `strNombreFormato` with every ".ubf" removed and
        /// eight spaces appended. That is the same padding used for the keys in `ListaDeCanvas`, so
        /// "Label.ubf" becomes "Label        ". When no tab is selected, nothing changes.
        /// </summary>
        private void FormMain_TextChanged(object sender, EventArgs e)
        {
            // Each method logs its entry and exit through reflection as "Namespace.Type.Method",
            // so the INI and FIN lines in the log can be paired per call.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("FormMain_TextChanged");
            if (tabsCanvas.SelectedTab != null)
            {
                string nombreCanvas = strNombreFormato.Replace(".ubf", "");
                tabsCanvas.SelectedTab.Text = nombreCanvas + "        ";
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Builds a fallback printer with ID 0, type Aplink and a base machine 200 wide. It then
        /// calls `GuardarImpresora`, so every call also stores "0" as the selected printer ID, even
        /// when the result is only used as a placeholder.
        /// </summary>
        public BRIRITOR.Editor.Domain.Base_Objects.Printer crearUnaMaquinaPorDefecto()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("crearUnaMaquinaPorDefecto");
            BRIRITOR.Editor.Domain.Base_Objects.Printer printer = new BRIRITOR.Editor.Domain.Base_Objects.Printer();
            printer.ID = 0;
            printer.PRINTER_IP = "192.168.100.200";
            printer.PRINTER_MODEL = "MRX72";
            printer.PRINTER_NAME = "Line 1";
            printer.PRINTER_PORT = 9900;
            printer.PRINTER_TYPE = BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink;
            printer.PMAQUINA = new BaseMachine();
            printer.PMAQUINA.WIDTH = "200";
            // Only HEIGHT goes through `ctrl`'s decimal-separator conversion. WIDTH is a whole
            // number written with no separator.
            printer.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
            printer.PMAQUINA.NAME = "MRX72";
            printer.PRINTER_NAME = "Default";
            GuardarImpresora(printer);
            return printer;
        }

        /// <summary>
        /// Looks in the user's data folder for a translation file named after the language, under
        /// `&lt;root&gt;\&lt;product&gt;\LANG`. If that file exists, the language is switched with
        /// the file's full path. If the folder or file is missing, the current language stays as it
        /// is.
        /// </summary>
        private void ComprobarSiExistenActualizacionesDeIdiomas(string idioma)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("ComprobarSiExistenActualizacionesDeIdiomas");
            string nombreProducto = String.Empty;
            // The product name comes from the assembly's `AssemblyProductAttribute`, or else from
            // the entry assembly's name. The same lookup in `GuardarImpresora` and the start path
            // must give the same result so that all of them reach the same user folder.
            object[] productAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (productAttributes.Length == 0)
            {
                nombreProducto = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                nombreProducto = ((AssemblyProductAttribute)productAttributes[0]).Product;
            }
            // On Windows Vista and later, ApplicationData is `...\AppData\Roaming`, so going up
            // twice reaches the user profile. On older systems, going up once from `Application
            // Data` already reaches it.
            String rutaBase = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)//VISTA O WINDOWS 7
            {
                rutaBase = Directory.GetParent(rutaBase).ToString();
            }
            string rutaArchivoConfiguracionUsuario = rutaBase + @"\" + nombreProducto.ToString();
            if (Directory.Exists(Path.Combine(rutaArchivoConfiguracionUsuario, "LANG")))
            {
                String rutaArchivoConfiguracionUsuarioTraducciones = Path.Combine(rutaArchivoConfiguracionUsuario, "LANG");
                string idiomaAutomatico = idioma;
                // The extension is added only when ".ltf" appears nowhere in the name. "Deutsch"
                // becomes "Deutsch.ltf", while "Deutsch.ltf" is used unchanged.
                if (!idiomaAutomatico.Contains(".ltf"))
                {
                    idiomaAutomatico += ".ltf";
                }
                if (File.Exists(Path.Combine(rutaArchivoConfiguracionUsuarioTraducciones, idiomaAutomatico)))
                {
                    string idiomaRuta = Path.Combine(rutaArchivoConfiguracionUsuarioTraducciones, idiomaAutomatico);
                    ctrl.CambiarIdiomaAplicacion(idioma, idiomaRuta);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Each entry in the controller's language list is expected to be a two-field
        /// comma-separated string. Only the first field is compared with `idioma`, ignoring case,
        /// so "English,en" matches "english".
        /// </summary>
        private void ComprobarIdiomaDisponible(string idioma)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("ComprobarIdiomaDisponible");
            List<string> listaIdiomas = ctrl.ListaDeTodosLosIdiomasDisponibles();
            if (listaIdiomas != null)
            {
                bool idiomaEncontrado = false;
                // The loop does not stop at the first match. Every matching entry calls
                // `CambiarIdiomaAplicacion` again, with an empty path.
                for (int i = 0; i < listaIdiomas.Count; i++)
                {
                    string[] idioElement = listaIdiomas[i].ToString().Split(',');
                    if ((idioElement.Length == 2) && (idioElement[0].ToString().ToLower().Equals(idioma.ToLower())))
                    {
                        ctrl.CambiarIdiomaAplicacion(idioma, "");
                        idiomaEncontrado = true;
                    }
                }
                // A language missing from the built-in list is looked for as a user translation
                // file. If neither exists, the language is left unchanged.
                if (!idiomaEncontrado)
                {
                    ComprobarSiExistenActualizacionesDeIdiomas(idioma);
                }
            }
            else
                ctrl.CambiarIdiomaAplicacion("English", "");

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Starts the editor without the start dialog and returns the canvas width to use. It
        /// returns 200 by default or the selected machine's WIDTH. It returns -1, and sets
        /// `forzarSalir`, when the user cancels creating a printer. It returns 200 after any
        /// unhandled error, once the error has been shown.
        /// </summary>
        private double llamarFuncionfrmNewOpenSinPantallasIniciales(string archivoAAbrir = "")
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("llamarFuncionfrmNewOpenSinPantallasIniciales");
                // A fresh controller replaces any earlier one. Language, dongle and printer steps
                // all read it, so it must be created first.
                ctrl = new ctrlPrincipal();
                ComprobarIdiomaDisponible(strIdioma);
                CheckDongle();
                string nombreAplicacion = string.Empty;
                object[] productAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (productAttributes == null || productAttributes.Length == 0)
                {
                    nombreAplicacion = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    nombreAplicacion = ((AssemblyProductAttribute)productAttributes[0]).Product;
                }
                ctrl.AppName = nombreAplicacion;
                CrearConfiguracionPorDefectoDeLosObjetos();
                double numeroAncho = 200;
                // The configuration is loaded from the controller only once. A value that is
                // already set is kept.
                if (configuracion == null)
                {
                    LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracionFichero = ctrl.getConfiguracio();
                    configuracion = configuracionFichero;
                }
                numeroAncho = 200;
                String rutaarchivoConfiguracion = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), nombreAplicacion);
                // When this fixed configuration file exists, the `printers.xml` rules below are
                // skipped. The user picks from the loaded list, and the width stays 200.
                if (System.IO.File.Exists("C:/BRIRITOR/Configuration.xml"))
                {
                    LecturaEscriturArchivoPrintersXML listaImpresorasXML = new LecturaEscriturArchivoPrintersXML();
                    PrinterList listaImpresoras = listaImpresorasXML.Load(nombreAplicacion);
                    frmSelectExistingPrinter selectExistingPrinter = new frmSelectExistingPrinter(ctrl, listaImpresoras,null,false);
                    selectExistingPrinter.ShowInTaskbar = false;
                    selectExistingPrinter.ShowDialog();
                }
                else
                {
                    LecturaEscriturArchivoPrintersXML listaImpresorasXML = new LecturaEscriturArchivoPrintersXML();
                    PrinterList listaImpresoras = listaImpresorasXML.Load(nombreAplicacion);
                    //Si no existe la lista de impresoras la creamos y la guardammos
                    if ((listaImpresoras == null) || (listaImpresoras.listPrinters.Count == 0))
                    {
                        BRIRITOR.Editor.Domain.Base_Objects.Printer printer = crearUnaMaquinaPorDefecto();
                        ctrl.GuardarImpresora(0, printer);
                        List<BRIRITOR.Editor.Domain.Base_Objects.Printer> listaImpresorasPriv = new List<BRIRITOR.Editor.Domain.Base_Objects.Printer>();
                        listaImpresorasPriv.Add(printer);
                        listaImpresorasXML.setListaDeImpresoras(listaImpresorasPriv);
                        listaImpresorasXML.Save(nombreAplicacion);
                        listaImpresorasXML = new LecturaEscriturArchivoPrintersXML();
                        listaImpresoras = listaImpresorasXML.Load(nombreAplicacion);
                    }
                    // A negative ID on the first entry makes the saved list unusable. The user's
                    // `printers.xml` is deleted and the method returns 200 with no printer chosen.
                    if (listaImpresoras != null && listaImpresoras.listPrinters.Count > 0 && listaImpresoras.listPrinters[0].ID < 0)
                    {
                        listaImpresoras = null;
                        String rutaBase = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                        if (Environment.OSVersion.Version.Major >= 6)//VISTA O WINDOWS 7
                        {
                            rutaBase = Directory.GetParent(rutaBase).ToString();
                        }
                        String rutaArchivoConfiguracionUsuario = Path.Combine(rutaBase, nombreAplicacion.ToString());
                        String rutaFicheroPrinters = Path.Combine(rutaArchivoConfiguracionUsuario, "printers.xml");
                        // `File.Delete` throws when the directory is missing but not when only the
                        // file is, so checking the folder is enough here.
                        if (Directory.Exists(rutaArchivoConfiguracionUsuario))
                        {
                            System.IO.File.Delete(rutaFicheroPrinters);
                        }
                    }
                    else if ((listaImpresoras == null) || (listaImpresoras.listPrinters.Count == 0))
                    {
                        // The notice dialog comes first and then the new-printer form. Sleep
                        // blocks the UI thread for one second between them.
                        frmInitialNoPrinterDetected initialNoPrinterDetected = new frmInitialNoPrinterDetected(ctrl);
                        initialNoPrinterDetected.BringToFront();
                        initialNoPrinterDetected.ShowInTaskbar = false;
                        initialNoPrinterDetected.TopMost = true;
                        initialNoPrinterDetected.ShowDialog();
                        System.Threading.Thread.Sleep(1000);
                        frmNewPrinter newPrinterForm = new frmNewPrinter(ctrl, false);
                        newPrinterForm.ShowInTaskbar = false;
                        newPrinterForm.ShowDialog();
                        // `SalirYGuardar` being false means the new-printer form was closed
                        // without saving.
                        if (newPrinterForm.SalirYGuardar == false)//Si ha cancelado la cración de la impresora...
                        {
                            forzarSalir = true;
                            return -1;
                        }
                        else
                        {
                            // Registers the first document. The same key, the file name without
                            // extension plus eight spaces, goes into both `ListaDeCanvas` and the
                            // controller's collection map, so the canvas and its objects stay
                            // paired.
                            FormatoNuevo = true;
                            canvas.FormatoNuevo = true;
                            strNombreFormato = getNombreFormatoNuevo();
                            ListaDeCanvas.Add(System.IO.Path.GetFileNameWithoutExtension(strNombreFormato) + "        ", canvas);
                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(System.IO.Path.GetFileNameWithoutExtension(strNombreFormato) + "        ", ctrl.ColeccionDeObjetos);
                            if (ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                            {
                                numeroAncho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                            }
                            else
                            {
                                numeroAncho = 200;
                            }
                        }
                    }
                    else
                    {
                        //Sacar la impresora que el archivo de usuario indica
                        String impresoraSeleccionadaStr = configuracion.getIDImpresoraSeleccionada();
                        // With no stored printer ID, the user is asked to pick from the list
                        // instead.
                        if ((impresoraSeleccionadaStr != null) && (impresoraSeleccionadaStr != string.Empty))
                        {
                            try
                            {
                                // A non-numeric stored ID throws here and lands in the catch
                                // below, which shows the selection dialog.
                                int impresoraSeleccionada = Convert.ToInt32(impresoraSeleccionadaStr);
                                //Init variable
                                BRIRITOR.Editor.Domain.Base_Objects.Printer printer = crearUnaMaquinaPorDefecto();
                                //Buscamos la impresora y almacenamos su información en la variable
                                for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
                                {
                                    if (listaImpresoras.listPrinters[i].ID == impresoraSeleccionada)
                                    {
                                        printer = listaImpresoras.listPrinters[i];
                                    }
                                }
                                // The throw is a jump into the catch below. With no dongle and a
                                // model that `ImpresoraVersionPro` accepts, the printer is not
                                // used and the user picks another.
                                if (ctrl.getNoDongle(true) && ctrl.ImpresoraVersionPro(printer.PMAQUINA.NAME))
                                {
                                    throw new Exception();
                                }
                                else
                                {
                                    //Guardamos la impresora seleccionada para que salga en la proxima sesión
                                    GuardarImpresora(printer);
                                }
                                //Se vuelve a la creación del documento nuevo
                                ctrl.machine = printer;
                                FormatoNuevo = true;
                                canvas.FormatoNuevo = true;
                                strNombreFormato = getNombreFormatoNuevo();
                                ListaDeCanvas.Add(System.IO.Path.GetFileNameWithoutExtension(strNombreFormato) + "        ", canvas);
                                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(System.IO.Path.GetFileNameWithoutExtension(strNombreFormato) + "        ", ctrl.ColeccionDeObjetos);
                                numeroAncho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                                // Only this branch opens `archivoAAbrir`. The other branches
                                // ignore it.
                                if (archivoAAbrir != null && archivoAAbrir != string.Empty)
                                {
                                    AbrirFormato(archivoAAbrir);
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                //Mostramos dialogo al usuario
                                frmSelectExistingPrinter selectExistingPrinter = new frmSelectExistingPrinter(ctrl, listaImpresoras,null,false);
                                selectExistingPrinter.ShowDialog();
                            }
                        }
                        else
                        {
                            //Mostramos dialogo al usuario
                            frmSelectExistingPrinter selectExistingPrinter = new frmSelectExistingPrinter(ctrl, listaImpresoras,null,false);
                            selectExistingPrinter.ShowDialog();
                        }
                    }
                }
                return numeroAncho;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor(""), ex.Message, 1, true);
                msg.ShowDialog();
                return 200;
            }
        }

        /// <summary>
        /// En este método se guarda la ultima impresora utilizada para que salga a la próxima sesión.
        /// Se limita a guardar el identificador de la impresora. A la próxima sesión, cuando se
        /// vuelva a entrar en el programa, se obtendrán los datos de la impresora utilizando este identificador.
        /// Se añade que si se guarda una impresora que es del modelo MULTIHEAD se debe poner en modo multicabezal.
        /// </summary>
        /// <param name="printer">Variable que contiene los datos de la impresora a guardar.</param>
        private void GuardarImpresora(BRIRITOR.Editor.Domain.Base_Objects.Printer printer)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("GuardarImpresora");
            //Si la impresora es una de tipo MULTIHEAD es multicabezal, por lo tanto marcamos que es de tipo Multicabezal
            if (printer != null && printer.PMAQUINA != null && printer.PMAQUINA.NAME != null)
            {
                // The model names must match exactly, case included. This method only ever sets
                // `IsModalPrinter` to true, never back to false.
                if (printer.PMAQUINA.NAME.Equals("MULTIHEAD PRINTER") ||
                    printer.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                {
                    printer.IsModalPrinter = true;
                }
            }
            string nombreProducto = String.Empty;
            object[] productAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (productAttributes.Length == 0)
            {
                nombreProducto = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                nombreProducto = ((AssemblyProductAttribute)productAttributes[0]).Product;
            }
            String rutaBase = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)//VISTA O WINDOWS 7
            {
                rutaBase = Directory.GetParent(rutaBase).ToString();
            }
            // Same user folder as the language and start paths: profile root plus product name.
            String rutaArchivoConfiguracionUsuario = rutaBase + @"\" + nombreProducto.ToString();
            LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracionEscritorio = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(rutaArchivoConfiguracionUsuario);
            // Only the printer's ID is written. Callers must pass a non-null printer, because
            // `printer.ID` is read without a check.
            configuracionEscritorio.setIDImpresoraSeleccionada(printer.ID.ToString());
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Shows the start dialog `frmNewOpen` modally and adopts its controller. It registers
        /// either a new document or the opened file, sets the canvas head count, and writes the
        /// title. It returns the width from `Abrir` for an opened file, or -1 when no file was
        /// opened.
        /// </summary>
        private double llamarFuncionfrmNewOpen(string archivoAAbrir)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("llamarFuncionfrmNewOpen");
            double ancho = -1;
            frmNewOpen open = new frmNewOpen(strIdioma, archivoAAbrir);
            open.ShowInTaskbar = true;
            open.ShowDialog();
            // The comparison is exact, so only "no" means the user did not close the application.
            // "No", or any other value, counts as closed.
            if (open.CerradoPorUsuario.Equals("no")) { aplicacionCerradaPorUsuario = false; } else { aplicacionCerradaPorUsuario = true; }
            // The dialog's controller replaces the form's. It must be taken before the collection
            // map is used in the lines below.
            ctrl = open.ctrl;
            if (open.NuevoFormato)
            {
                FormatoNuevo = true;
                canvas.FormatoNuevo = true;
                strNombreFormato = getNombreFormatoNuevo();
                ListaDeCanvas.Add(System.IO.Path.GetFileNameWithoutExtension(strNombreFormato) + "        ", canvas);
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(System.IO.Path.GetFileNameWithoutExtension(strNombreFormato) + "        ", ctrl.ColeccionDeObjetos);
            }
            else if (open.AbrirFormato)
            {
                // The file is loaded into the canvas before the canvas is stored under the
                // file-name key.
                ancho = Abrir(open.pNombreFormato);
                ListaDeCanvas.Add(System.IO.Path.GetFileNameWithoutExtension(open.pNombreFormato) + "        ", canvas);
                ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Add(System.IO.Path.GetFileNameWithoutExtension(open.pNombreFormato) + "        ", ctrl.ColeccionDeObjetos);
            }
            // The canvas always gets at least one head. HEADS 0 gives 1, and HEADS 4 gives 4.
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                int nCabezales = ctrl.machine.PMAQUINA.HEADS;
                if (ctrl.machine.PMAQUINA.HEADS > 0)
                {
                    canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                }
                else
                {
                    canvas.cabezales = 1;
                }
            }
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                int nCabezales = ctrl.machine.PMAQUINA.HEADS;
                if (ctrl.machine.PMAQUINA.HEADS > 0)
                {
                    canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                }
                else
                {
                    canvas.cabezales = 1;
                }
            }
            // When the dialog neither created nor opened a format, `FormatoNuevo` ends false.
            FormatoNuevo = open.NuevoFormato;
            canvas.FormatoNuevo = FormatoNuevo;
            ComprobarFormatoNuevoOAbierto(open);
            return ancho;
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Visibility and enablement follow PMAQUINA.TYPE (TJX, HR or anything else) and
        /// DongleNotFound. Later assignments override earlier ones, so each control ends in the
        /// state set by the last line that touched it. For example, the default case disables
        /// btnAddCercle, and only a new-version MRX with a dongle enables it again.
        /// </summary>
        public void EsconderBotones()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("EsconderBotones");
            // With no machine, the switch is skipped but the steps after it still run. The head
            // count falls back to 0 there.
            if (ctrl.machine != null)
            {
                //Activamos todas las herramientas de GS1
                gS1ToolStripMenuItem.Visible = true;
                customDatesToolStripMenuItem.Visible = true;
                gS1WizardToolStripMenuItem128.Visible = true;
                gS1WizardDatabarExpStackedToolStripMenuItem1.Visible = true;
                gS1WizardDatamatrixToolStripMenuItem.Visible = true;
                gs1WizardQRToolStripMenuItem1.Visible = true;
                Gs1_LineaSeparadora.Visible = true;
                Gs1NotVariable.Visible = true;
                //Desactivamos en todas las máquinas el botón para eliminar objetos innecesarios
                btnCleanFiles.Visible = false;
                // TYPE is upper-cased, so the match ignores case; any value other than TJX or
                // HR gets the default set.
                switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
                {
                    case "TJX":
                        toolMainTJX.Visible = true;
                        btnAddFormula.Enabled = false;
                        btnAddFrame.Enabled = false;
                        btnAddShape.Enabled = false;
                        btnAddTurno.Enabled = false;
                        btnAddCercle.Enabled = false;
                        btnAddTable.Enabled = false;
                        btnAddShapes.Enabled = false;
                        fontUploaderToolStripMenuItem.Enabled = false;
                        pictureLoaderToolStripMenuItem.Enabled = false;
                        // On TJX, the GS1 wizards other than DataBar and the predesigned images
                        // depend on the dongle. Custom dates stay disabled either way.
                        if (DongleNotFound == false)
                        {
                            gS1ToolStripMenuItem.Enabled = true;
                            customDatesToolStripMenuItem.Enabled = false;
                            gS1WizardToolStripMenuItem128.Visible = true;
                            gs1WizardQRToolStripMenuItem1.Visible = true;
                            gS1WizardDatabarExpStackedToolStripMenuItem1.Visible = false;
                            gS1WizardDatamatrixToolStripMenuItem.Visible = true;
                            btnAddPredisenyImage.Visible = true;
                            btnCleanFiles.Visible = false;
                        }
                        else
                        {
                            gS1ToolStripMenuItem.Enabled = false;
                            customDatesToolStripMenuItem.Enabled = false;
                            gS1WizardToolStripMenuItem128.Visible = false;
                            gs1WizardQRToolStripMenuItem1.Visible = false;
                            gS1WizardDatabarExpStackedToolStripMenuItem1.Visible = false;
                            gS1WizardDatamatrixToolStripMenuItem.Visible = false;
                            btnAddPredisenyImage.Visible = false;
                            pnlConfiguracionFormato.Visible = false;
                            btnCleanFiles.Visible = false;
                        }
                        // These stay hidden on TJX whatever the dongle state.
                        Gs1NotVariable.Visible = false;
                        Gs1_LineaSeparadora.Visible = false;
                        voicePickCodeToolStripMenuItem.Visible = false;
                        preDesignImagesToolStripMenuItem.Visible = false;
                        btnAddVoicePicCode.Visible = false;
                        zPL8Dpmm300DpiToolStripMenuItem.Visible = false;
                        mnuObjectsShape.Enabled = false;
                        mnuObjectFormula.Enabled = false;
                        mnuObjectsTextShift.Enabled = false;
                        loadExternalVariablesToolStripMenuItem.Enabled = false;
                        btnAddTextoEnriquecido.Enabled = false;
                        btnAddCercle.Enabled = false;
                        break;
                    case "HR":
                        btnAddShapes.Enabled = true;
                        toolMainTJX.Visible = false;
                        btnAddFormula.Enabled = true;
                        btnAddBarcode.Enabled = true;
                        btnAddFormula.Visible = true;
                        btnAddBarcode.Visible = true;
                        btnAddFrame.Enabled = true;
                        btnAddFrame.Visible = true;
                        btnAddCercle.Enabled = true;
                        btnAddCercle.Visible = true;
                        btnAddShape.Enabled = true;
                        btnAddShape.Visible = true;
                        btnAddTurno.Enabled = true;
                        btnAddTurno.Visible = true;
                        btnAddTable.Visible = false;
                        // On HR, rich text is offered only when a dongle was found.
                        if (DongleNotFound == false)
                        {
                            btnAddTextoEnriquecido.Enabled = true;
                            btnAddTextoEnriquecido.Visible = true;
                        }
                        else
                        {
                            btnAddTextoEnriquecido.Enabled = false;
                            btnAddTextoEnriquecido.Visible = false;
                        }
                        zPL8Dpmm300DpiToolStripMenuItem.Visible = false;
                        btnCleanFiles.Visible = false;
                        voicePickCodeToolStripMenuItem.Visible = true;
                        preDesignImagesToolStripMenuItem.Visible = true;
                        preDesignImagesToolStripMenuItem.Enabled = true;
                        btnAddVoicePicCode.Visible = false;
                        mnuObjectsBarcode.Enabled = true;
                        mnuObjectsShape.Enabled = true;
                        mnuObjectFormula.Enabled = true;
                        mnuObjectsTextShift.Enabled = true;
                        mnuObjectsBarcode.Visible = true;
                        mnuObjectsShape.Visible = true;
                        mnuObjectFormula.Visible = true;
                        mnuObjectsTextShift.Visible = true;
                        loadExternalVariablesToolStripMenuItem.Visible = false;
                        loadExternalVariablesToolStripMenuItem.Enabled = false;
                        gS1WizardDatabarExpStackedToolStripMenuItem1.Visible = false;
                        Gs1NotVariable.Visible = false;
                        break;
                    default:
                        btnAddShapes.Enabled = true;
                        toolMainTJX.Visible = false;
                        btnAddFormula.Enabled = true;
                        btnAddBarcode.Enabled = true;
                        btnAddFrame.Enabled = true;
                        btnAddCercle.Enabled = true;
                        btnAddShape.Enabled = true;
                        btnAddTurno.Enabled = true;
                        btnAddTable.Enabled = true;
                        btnAddTextoEnriquecido.Enabled = true;
                        btnAddCercle.Enabled = false;
                        zPL8Dpmm300DpiToolStripMenuItem.Visible = true;
                        btnCleanFiles.Visible = false;
                        voicePickCodeToolStripMenuItem.Visible = true;
                        preDesignImagesToolStripMenuItem.Visible = true;
                        btnAddVoicePicCode.Visible = true;
                        btnAddTable.Enabled = true;
                        // `getMaquinaNuevaV2` splits the default case into two branches. Both
                        // enable font and picture uploads, but only the new-version branch leaves
                        // the circle button enabled.
                        if (ctrl.getMaquinaNuevaV2())//Si es de la nueva versión de MRX
                        {
                            fontUploaderToolStripMenuItem.Enabled = true;//Ponemos los botones del menú 
                            pictureLoaderToolStripMenuItem.Enabled = true;//de la nueva versión corregidos
                            if (DongleNotFound == false)
                            {
                                gS1ToolStripMenuItem.Visible = true;
                                gS1ToolStripMenuItem.Enabled = true;
                                customDatesToolStripMenuItem.Visible = true;
                                customDatesToolStripMenuItem.Enabled = true;
                                btnAddTable.Visible = true;
                                btnAddCercle.Enabled = true;
                                zPL8Dpmm300DpiToolStripMenuItem.Visible = true;
                                btnCleanFiles.Visible = false;
                                voicePickCodeToolStripMenuItem.Visible = true;
                                preDesignImagesToolStripMenuItem.Visible = true;
                                btnAddVoicePicCode.Visible = true;
                                btnAddPredisenyImage.Visible = true;
                            }
                            else
                            {
                                gS1ToolStripMenuItem.Visible = false;
                                gS1ToolStripMenuItem.Enabled = false;
                                customDatesToolStripMenuItem.Visible = false;
                                customDatesToolStripMenuItem.Enabled = false;
                                btnAddTable.Visible = false;
                                btnCleanFiles.Visible = false;
                                zPL8Dpmm300DpiToolStripMenuItem.Visible = false;
                                voicePickCodeToolStripMenuItem.Visible = false;
                                preDesignImagesToolStripMenuItem.Visible = false;
                                btnAddVoicePicCode.Visible = false;
                                btnAddPredisenyImage.Visible = false;
                                pnlConfiguracionFormato.Visible = false;
                            }
                            btnAddTurno.Enabled = true;
                            btnAddTextoEnriquecido.Enabled = true;
                            mnuObjectsTextShift.Enabled = false;
                        }
                        else//Si es de la maquina antigua
                        {
                            fontUploaderToolStripMenuItem.Enabled = true;
                            pictureLoaderToolStripMenuItem.Enabled = true;
                            if (DongleNotFound == false)
                            {
                                gS1ToolStripMenuItem.Visible = true;
                                gS1ToolStripMenuItem.Enabled = true;
                                customDatesToolStripMenuItem.Visible = true;
                                customDatesToolStripMenuItem.Enabled = true;
                                btnCleanFiles.Visible = false;
                                zPL8Dpmm300DpiToolStripMenuItem.Visible = true;
                                voicePickCodeToolStripMenuItem.Visible = true;
                                preDesignImagesToolStripMenuItem.Visible = true;
                                btnAddVoicePicCode.Visible = true;
                                btnAddTable.Enabled = true;
                                btnAddPredisenyImage.Visible = true;
                            }
                            else
                            {
                                gS1ToolStripMenuItem.Visible = false;//Si no hay dongle
                                gS1ToolStripMenuItem.Enabled = false;
                                customDatesToolStripMenuItem.Visible = false;
                                customDatesToolStripMenuItem.Enabled = false;
                                btnAddTable.Visible = false;
                                btnCleanFiles.Visible = false;
                                zPL8Dpmm300DpiToolStripMenuItem.Visible = false;
                                voicePickCodeToolStripMenuItem.Visible = false;
                                preDesignImagesToolStripMenuItem.Visible = false;
                                btnAddVoicePicCode.Visible = false;
                                btnAddPredisenyImage.Visible = false;
                                pnlConfiguracionFormato.Visible = false;
                            }
                            btnAddTurno.Enabled = true;
                            btnAddTextoEnriquecido.Enabled = true;
                            mnuObjectsTextShift.Enabled = true;
                            btnAddCercle.Enabled = false;
                        }
                        // The heads button's visibility follows `IsModalPrinter` only in the
                        // default case. TJX and HR leave it as it was.
                        if (ctrl.machine.IsModalPrinter)
                        {
                            btnVerCabezales.Visible = true;
                        }
                        else
                        {
                            btnVerCabezales.Visible = false;
                        }
                        // These run after both MRX branches, so text shift ends enabled even
                        // though the new-version branch disabled it a few lines up.
                        mnuObjectsBarcode.Enabled = true;
                        mnuObjectsShape.Enabled = true;
                        mnuObjectFormula.Enabled = true;
                        mnuObjectsTextShift.Enabled = true;
                        if (DongleNotFound == false)
                        {
                            loadExternalVariablesToolStripMenuItem.Visible = true;
                            loadExternalVariablesToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            loadExternalVariablesToolStripMenuItem.Visible = false;
                            loadExternalVariablesToolStripMenuItem.Enabled = false;
                        }
                        break;
                }
            }
            // More than one head enables the heads button and tags it "off". Nothing here disables
            // it for a single head.
            int nCabezales = ctrl.machine != null ? ctrl.machine.PMAQUINA.HEADS : 0;
            if (nCabezales > 1)
            {
                btnVerCabezales.Tag = "off";
                btnVerCabezales.Enabled = true;
            }
            if (canvas != null && ctrl.machine != null)
            {
                canvas.idMaquinaParaCanvas = ctrl.machine.ID;
            }
            
            // A missing dongle hides text shift for every machine type, after the switch has run.
            if (ctrl.getNoDongle(false))
            {
                mnuObjectsTextShift.Visible = false;
            }

            //mostramos/ocultamos el boton de impresoras si la impresora es para jets o para grafica
            if (ctrl.machine != null && ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo)
            {
                btnFontType.Visible = true;
                ctrl.mostrarPrinterFonts = true;
                CargarBotonPrinterFonts(toolStripComboFonts.Enabled);
            }
            else
            {
                btnFontType.Visible = false;
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Sets the printer-fonts image, the translated tooltip and the enabled state given by the
        /// caller.
        /// </summary>
        public void CargarBotonPrinterFonts(bool pEnabled)
        {
            btnFontType.Image = Resources.Fuentes_Impresora_32x32px;
            btnFontType.ToolTipText = ctrl.Traductor("Frm_Prop_Font_Printer");
            btnFontType.Enabled = pEnabled;
        }

        /// <summary>
        /// Swaps in the graphic-fonts image and tooltip but leaves Enabled as it was.
        /// </summary>
        public void CargarBotonGraphicFonts()
        {
            btnFontType.Image = Resources.Fuentes_Grafico_32x32px_1;
            btnFontType.ToolTipText = ctrl.Traductor("Frm_Prop_Font_Graphic");
        }

        /// <summary>
        /// Writes the window title as "product version - [ name ]", using the opened file name or a
        /// new-format name.
        /// </summary>
        private void ComprobarFormatoNuevoOAbierto(frmNewOpen open)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("ComprobarFormatoNuevoOAbierto");
            string versionAplicacio;
            if (dInfo == null)
            {
                versionAplicacio = "Demo";
            }
            else
            {
                // A null `dInfo` counts as Demo. License 1 is Lite, 2 Basic, 3 Pro, and any other
                // value Demo.
                switch (dInfo.License)
                {
                    case 1:
                        versionAplicacio = "Lite";
                        break;
                    case 2:
                        versionAplicacio = "Basic";
                        break;
                    case 3:
                        versionAplicacio = "Pro";
                        break;
                    default:
                        versionAplicacio = "Demo";
                        break;
                }
            }
            versionAplicacio = "";
            if (open.AbrirFormato)
            {
                // `strNombreFormato` ends as the bare file name with no directory, which is what
                // `FormMain_TextChanged` reads for the tab label.
                strNombreFormato = open.pNombreFormato;
                strNombreFormato = System.IO.Path.GetFileName(open.pNombreFormato);
                this.Text = string.Format("{0} {1} - [ {2} ]", Application.ProductName, versionAplicacio, strNombreFormato);
            }
            else
            {
                // For a new format the title uses `getNombreFormatoNuevo()`, and
                // `strNombreFormato` is not changed here.
                this.Text = string.Format("{0} {1} - [ {2} ]", Application.ProductName, versionAplicacio, getNombreFormatoNuevo());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion
    }

}
