/*
 * Provides the main controller's helpers for ordering label objects, storing printers, listing
 * formats and pictograms, tracking the dongle, loading configuration, converting units and sending
 * printer updates. Printer records go through LecturaEscriturArchivoPrintersXML, keyed by AppName;
 * the save methods read the whole list, change it in memory and write it all back. Most folder
 * paths are built from a user profile folder plus AppName, which leerConfiguracio sets, so AppName
 * must be set before any method that calls AppName.ToString(). The update methods start an
 * asynchronous download into a folder for each model and record its target in the shared destPath
 * field. For MRX and MR2, a completion handler then pings each queued printer address, uploads the
 * file over FTP with usuario and pass, and empties the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using System.Windows.Forms;
using System.Collections;
using BRIRITOR.Util;
using BRIRITOR.Editor.Domain.Barcodes;
using Rebex.Net;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace BRIRITOR.Editor.Control
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Recoge la lista que le entra, y la reordena, dejando las formulas '.fnt' los últimos.
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        public List<BaseObject> ReordenarListaUltimoLasFormulas(List<BaseObject> lista)
        {
            
             // Sorts objects by runtime type into separate buckets and joins them in a fixed
             // order: frames, circles, lines, images, shift texts, every other object, formula
             // texts, then formula barcodes. Every bucketed object is removed from the caller's
             // list, so after the call that list holds only the objects of none of the seven
             // types. Objects inside a bucket, and the leftover objects, keep their original
             // relative order.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                
                // listaAux records every object that went into a bucket, so they can all be
                // removed after the scan; removing them inside the forward loop would shift the
                // indexes and skip the element after each removal.
                List<BaseObject> listaAux = new List<BaseObject>();
                List<BaseObject> listaTurncos = new List<BaseObject>();
                List<BaseObject> listaLineas = new List<BaseObject>();
                List<BaseObject> listaLabelsWithFormula = new List<BaseObject>();
                List<BaseObject> listaFrame = new List<BaseObject> { };
                List<BaseObject> listaCircle = new List<BaseObject> { };
                List<BaseObject> listaImagenes = new List<BaseObject> { };
                List<BaseObject> listaFormulaBarCodes = new List<BaseObject> { };

                // Result list, filled only after all classification and removal is done.
                List<BaseObject> listaNueva = new List<BaseObject>();
                for (int r = 0; r < lista.Count; r++)
                {
                    // The type checks are separate ifs, not else-ifs, so every check is applied to
                    // each element.
                    if (lista[r] is Domain.TextTurnoAplink)
                    {
                        Domain.TextTurnoAplink obj = (Domain.TextTurnoAplink)lista[r];
                        listaTurncos.Add(obj);
                        listaAux.Add(lista[r]);
                    }
                    // Formula texts are collected here so they can be placed near the end and
                    // given a name if they lack one.
                    if (lista[r] is Domain.TextFormulaAplink)
                    {

                        Domain.TextFormulaAplink obj = (Domain.TextFormulaAplink)lista[r];

                        listaLabelsWithFormula.Add(obj);
                        listaAux.Add(lista[r]);

                    }
                    // Frames go first in the result.
                    if (lista[r] is Domain.FrameAplink)
                    {
                        Domain.FrameAplink frame = (Domain.FrameAplink)lista[r];
                        listaFrame.Add(frame);
                        listaAux.Add(lista[r]);
                    }
                    // Circles follow frames in the result.
                    if (lista[r] is Domain.CercleAplink)
                    {
                        Domain.CercleAplink frame = (Domain.CercleAplink)lista[r];
                        listaCircle.Add(frame);
                        listaAux.Add(lista[r]);
                    }
                    // Lines follow circles.
                    if (lista[r] is Domain.LineAplink)
                    {
                        Domain.LineAplink linea = (Domain.LineAplink)lista[r];
                        listaLineas.Add(linea);
                        listaAux.Add(lista[r]);
                    }
                    // Images follow lines and come before the shift texts.
                    if (lista[r] is Domain.ImageAplink)
                    {
                        Domain.ImageAplink linea = (Domain.ImageAplink)lista[r];
                        listaImagenes.Add(linea);
                        listaAux.Add(lista[r]);
                    }
                    // Formula barcodes are appended after the formula texts, so they are the very
                    // last entries.
                    if (lista[r] is Domain.Barcodes.BarcodeFormulaAplink)
                    {
                        Domain.Barcodes.BarcodeFormulaAplink barcodeFormula = (Domain.Barcodes.BarcodeFormulaAplink)lista[r];
                        listaFormulaBarCodes.Add(barcodeFormula);
                        listaAux.Add(lista[r]);
                    }
                }

                // Remove drops the first equal element from the caller's list; this is what leaves
                // only the unclassified objects for the middle section below.
                for (int r = 0; r < listaAux.Count; r++)
                {
                    lista.Remove(listaAux[r]);
                }

                // From here the buckets are appended in output order; changing the order of these
                // loops changes the order of the returned list.
                for (int r = 0; r < listaFrame.Count; r++)
                {
                    listaNueva.Add(listaFrame[r]);
                }
                for (int r = 0; r < listaCircle.Count; r++)
                {
                    listaNueva.Add(listaCircle[r]);
                }
                for (int r = 0; r < listaLineas.Count; r++)
                {
                    listaNueva.Add(listaLineas[r]);
                }
                for (int r = 0; r < listaImagenes.Count; r++)
                {
                    listaNueva.Add(listaImagenes[r]);
                }
                for (int r = 0; r < listaTurncos.Count; r++)
                {
                    listaNueva.Add(listaTurncos[r]);
                }
                // What remains in lista are the objects not matched above, placed between the
                // shift texts and the formula objects.
                for (int r = 0; r < lista.Count; r++)
                {
                    listaNueva.Add(lista[r]);
                }
                // An unnamed formula text gets "Formula" plus its index within the formula bucket,
                // not within the whole list. For example, if the third formula text collected has
                // a null FormulaName, it becomes "Formula2". This changes the object itself, not a
                // copy.
                for (int r = 0; r < listaLabelsWithFormula.Count; r++)
                {
                    if (((Domain.TextFormulaAplink)listaLabelsWithFormula[r]).FormulaName == null)
                    {
                        ((Domain.TextFormulaAplink)listaLabelsWithFormula[r]).FormulaName = "Formula" + r;
                    }
                    listaNueva.Add(listaLabelsWithFormula[r]);
                }
                for (int r = 0; r < listaFormulaBarCodes.Count; r++)
                {
                    listaNueva.Add(listaFormulaBarCodes[r]);
                }

                // The new list holds the same object instances as the input.
                return listaNueva;
            
        }

        /// <summary>
        /// Devuelve una lista de impresoras que se encuentra guardada en el fichero printer.
        /// </summary>
        /// <returns></returns>
        public PrinterList DevolverImpresoras()
        {
             // Reads the printer list from the XML store named by AppName on every call, with no
             // caching. Callers in this file treat a null result as "no stored list".
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // A new reader/writer is created on each call, so nothing loaded here is kept
                // between calls.
                LecturaEscriturArchivoPrintersXML escritura = new LecturaEscriturArchivoPrintersXML();
                return escritura.Load(AppName);
        }

        /// <summary>
        /// Devuelve una impresora de la lista de impresoras, mediante el id que recibe.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Printer getPrinter(int id)
        {
             // Loads the stored list again and returns the first printer whose ID equals id. It
             // returns null both when the store yields no list and when no ID matches.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                Printer printer = null;

                LecturaEscriturArchivoPrintersXML escritura = new LecturaEscriturArchivoPrintersXML();
                // A fresh load means a printer saved a moment ago by GuardarImpresora is seen
                // here.
                PrinterList PrinterList = escritura.Load(AppName);
                if (PrinterList != null)
                {
                    // Linear search that stops at the first match; entries with the same ID later
                    // in the list are never returned.
                    for (int i = 0; i < PrinterList.listPrinters.Count; i++)
                    {
                        if (PrinterList.listPrinters[i].ID == id)
                        {
                            printer = PrinterList.listPrinters[i];
                            break;
                        }
                    }
                }
                else
                {
                    // Early exit when there is no stored list; the closing FIN log line is skipped
                    // on this path.
                    return null;
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return printer;
        }

        /// <summary>
        /// Establece la impresora que recibe como actual.
        /// </summary>
        /// <param name="printer"></param>
        public void setMachine(Printer printer)
        {
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The machine field is what the parameterless GuardarImpresora writes, so
                // setMachine must be called before it.
                machine = printer;
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Guarda la impresora actual en la lista, en caso de que no exista, añade esta impresora.
        /// </summary>
        /// <returns></returns>
        public bool GuardarImpresora()
        {
             // Inserts or replaces the current machine in the stored list, matched by ID, and
             // writes the list back. Every entry with the same ID is replaced, and machine is
             // appended only when no ID matched. When the store yields no list, a new one holding
             // only machine is created and saved. It returns true on every path that finishes.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                PrinterList PrinterList = DevolverImpresoras();
                LecturaEscriturArchivoPrintersXML escritura = new LecturaEscriturArchivoPrintersXML();

                if (PrinterList != null)
                {
                    // The flag remembers whether any entry was replaced; only then is the append
                    // skipped.
                    bool encontrada = false;
                    for (int i = 0; i < PrinterList.listPrinters.Count; i++)
                    {
                        // This reads machine.ID, so machine must have been set through setMachine
                        // first.
                        if (PrinterList.listPrinters[i].ID == machine.ID)
                        {
                            // The loop keeps going after a match, so duplicate IDs are all
                            // replaced by the same instance.
                            PrinterList.listPrinters[i] = machine;
                            encontrada = true;
                        }
                    }
                    if (!encontrada)
                    {
                        PrinterList.listPrinters.Add(machine);
                    }
                    // The whole list, changed in memory, is handed to the writer before Save; Save
                    // writes what was set here.
                    escritura.setListaDeImpresoras(PrinterList.listPrinters);

                    escritura.Save(AppName);
                }
                else
                {
                    // With no stored list, a brand new one is built so the first printer can still
                    // be saved.
                    PrinterList = new PrinterList();
                    PrinterList.listPrinters = new List<Printer>();
                    PrinterList.listPrinters.Add(machine);

                    escritura.setListaDeImpresoras(PrinterList.listPrinters);

                    escritura.Save(AppName);
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;
        }


        /// <summary>
        /// Metodo para guardar una impresora en el fichero.
        /// </summary>
        /// <param name="id">Id de la impresora a guardar.</param>
        /// <param name="printer">Impresora a Guardar.</param>
        /// <returns></returns>
        public bool GuardarImpresora(long id, Printer printer)
        {
             // Replaces, in the stored list, every printer whose ID equals id with the given
             // printer, then saves. Unlike the parameterless overload, it never appends: if no ID
             // matches, the list is saved unchanged. If the store yields no list, nothing is
             // written. It returns true in every case that does not throw.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                PrinterList PrinterList = DevolverImpresoras();
                LecturaEscriturArchivoPrintersXML escritura = new LecturaEscriturArchivoPrintersXML();

                if (PrinterList != null)
                {
                    for (int i = 0; i < PrinterList.listPrinters.Count; i++)
                    {
                        // The long id is compared with each stored ID; the new printer goes in at
                        // the old one's position, whatever ID the new object carries.
                        if (PrinterList.listPrinters[i].ID == id)
                        {
                            PrinterList.listPrinters[i] = printer;
                        }
                    }
                    // The list is written back even when no entry changed.
                    escritura.setListaDeImpresoras(PrinterList.listPrinters);
                    escritura.Save(AppName);
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return true;
        }

        /// <summary>
        /// Devuelve todos los formatos.
        /// </summary>
        /// <returns></returns>
        public List<string> DevolverTodosLosFormatos()
        {
             // Returns the bare file names, extension included, of every file directly inside the
             // fixed format folder; subfolders are not searched. If the folder does not exist, the
             // list is empty.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                List<string> return1 = new List<string>();
                // The format folder is an absolute path and does not depend on AppName.
                if (System.IO.Directory.Exists(@"C:/BRIRITOR/FORMAT"))
                {
                    string[] names = Directory.GetFiles(@"C:/BRIRITOR/FORMAT");
                    for (int x = 0; x < names.Length; x++)
                    {
                        // Only the file name is kept, so callers must rebuild the full path under
                        // the same folder.
                        return1.Add(Path.GetFileName(names[x]));
                    }
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return return1;
        }

        /// <summary>
        ///  Devuelve todos los formatos por MAQUINA, EN CASO DE "STANDALONE" por defecto "APLINK" 
        /// ya que no se guarda.
        /// </summary>
        /// <returns></returns>
        public  List<string> DevolverTodosLosFormatosPorTipo(string tipo)
        {
             // Lists the format files whose machine type matches tipo, ignoring case. The type of
             // each file comes from getTipoDeMaquinaDeUnFormato called with the full path and -1.
             // An empty type counts as "APLINK". For example, with tipo "aplink", a file whose
             // type is "" is treated as "APLINK" and returned, while a file typed "LCX" is not.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                List<string> return1 = new List<string>();

                if (System.IO.Directory.Exists(@"C:/BRIRITOR/FORMAT"))
                {
                    string[] names = Directory.GetFiles(@"C:/BRIRITOR/FORMAT");
                    for (int x = 0; x < names.Length; x++)
                    {
                        // Every file in the folder is inspected, so the cost grows with the number
                        // of formats.
                        string tipoMaquina = getTipoDeMaquinaDeUnFormato(names[x], -1);
                        //en el caso de que sea standalone, es aplink.
                        if (tipoMaquina == String.Empty)
                        {
                            tipoMaquina = "APLINK";
                        }
                        // Both sides are lowered before comparing, so "Aplink" and "APLINK" match;
                        // a null tipo would throw here.
                        if (tipoMaquina.ToLower().Equals(tipo.ToLower()))
                        {
                            // Like DevolverTodosLosFormatos, it returns file names only, not full
                            // paths.
                            return1.Add(Path.GetFileName(names[x]));
                        }
                    }
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return return1;
        }

        #region DongleMethods

        /// <summary>
        /// Metodo que recibe un booleano, que indica si hay o no dongle.En caso de ser nulo significa que no hay dongle.
        /// </summary>
        /// <param name="dongle"></param>
        public void setNoDongleTrueParaNoFalseParaSi(bool dongle)
        {
             // The flag is inverted: true means no dongle, false means a dongle is present.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                NOdongle = dongle;
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Este metodo nos devuelve un booleano, que nos indica si hay o no dongle. En caso de ser true no hay, en caso de ser false si que hay.
        /// </summary>
        /// <param name="refrescar">Si se beba refrescar también, a false.</param>
        /// <returns></returns>
        public bool getNoDongle(bool refrescar = false)
        {
             // Returns the cached flag unless refrescar is true. In that case CheckDongle queries
             // the dongle again and updates NOdongle before it is returned. True means no dongle.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The cached value may be out of date until a call with refrescar true.
                if (!refrescar) { return NOdongle; } else { CheckDongle(); return NOdongle; }
        }

        #endregion

        #region Configuración.

        /// <summary>
        /// Método que nos permite establecer un objeto de tipo fichero de configuración.
        /// </summary>
        /// <param name="configuracion">Recibe una configuración</param>
        public void setConfiguracio(LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracion)
        {
             // Replaces the cached configuration object; getConfiguracio returns this instance
             // without reloading it.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                this.configuracion = configuracion;
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que nos devuelve un objeto de perfil de configuración.
        /// </summary>
        /// <returns>Devuelve un objeto de perfil de configuración</returns>
        public LecturaEscrituraFicheroConfiguacionVersionEscritorio getConfiguracio()
        {
             // Lazy access: returns the cached configuration, or builds it through
             // leerConfiguracio when AppName is known. It returns null when neither is set.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                if (configuracion != null)
                {
                    return configuracion;
                }
                else if (AppName != null)
                {
                    // leerConfiguracio fills the configuracion field, which is returned on the
                    // next line.
                    leerConfiguracio(AppName);
                    return configuracion;
                }
                else
                {
                    return null;
                }
        }

        /// <summary>
        /// Método que nos permite cargar una configuración.
        /// </summary>
        public void leerConfiguracio(string AppName)
        {
             // Builds a configuration reader/writer for the folder named AppName under the user
             // profile, caches it, and stores AppName for the other methods. The base is the
             // parent of the roaming ApplicationData folder; on Windows major version 6 or later
             // it climbs one more level. For example, ...\AppData\Roaming becomes ...\AppData and
             // then the profile folder itself.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                // GetParent takes the folder one level above ApplicationData.
                string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                // The extra GetParent for major version 6 and up follows the deeper
                // AppData\Roaming layout.
                if (System.Environment.OSVersion.Version.Major >= 6)
                     culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                
                // Path.Combine joins the profile folder and AppName; a null AppName throws here.
                LecturaEscrituraFicheroConfiguacionVersionEscritorio rw = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(Path.Combine(culturezDir, AppName.ToString()));
                configuracion = rw;
                // This is where AppName is set for the methods that build paths from it, so this
                // method must run before them.
                this.AppName = AppName;
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region Pictogramas

        /// <summary>
        /// Método que recupera la lista de todos los pictogramas guardados.
        /// </summary>
        public List<string> getPictogramas()
        {
             // Returns the full paths of the .gif files directly inside the Pictograms folder
             // under the profile folder plus AppName. The base folder is worked out the same way
             // as in leerConfiguracio. A missing folder gives an empty list.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                List<string> listaPictos = new List<string>();

                string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                if (System.Environment.OSVersion.Version.Major >= 6)
                     culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                
                // This uses AppName.ToString(), so AppName must already be set (for example by
                // leerConfiguracio) or this throws.
                string dir = culturezDir + "\\" + AppName.ToString();

                if (System.IO.Directory.Exists(Path.Combine(dir, "Pictograms")))
                {
                    string[] names = System.IO.Directory.GetFiles(Path.Combine(dir, "Pictograms"));
                    for (int ide = 0; ide < names.Length; ide++)
                    {
                        // The extension test ignores case, so ".GIF" and ".gif" both pass; every
                        // other file type is skipped.
                        if (System.IO.Path.GetExtension(names[ide].ToString()).ToLower().Equals(".gif"))
                            listaPictos.Add(names[ide].ToString());
                    }
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return listaPictos;
        }

        #endregion

        #region Puntos a milimetros , Milimetros a puntos
        /// <summary>
        /// Me transforma los puntos según el tamaño horizontal mm * puntos matriz vista previa (96) / 25.4
        /// </summary>
        /// <param name="dPoints"></param>
        /// <returns></returns>
        public double PixelToMilimeters(double dPoints)
        {
             // Converts points at 96 per inch to millimetres: divide by 96 to get inches, then
             // multiply by 25.4. For example, 96 points gives 25.4 mm and 48 points gives 12.7 mm.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    return dPoints / 96.0 * 25.4;
                }
                catch
                {
                    return 1;
                }
        }

        /// <summary>
        /// Me transforma los puntos según el tamaño horizontal mm * puntos matriz vista previa (180) / 25.4
        /// </summary>
        /// <param name="dPoints"></param>
        /// <returns></returns>
        public double PixelToMilimeters180(double dPoints)
        {
             // Same as PixelToMilimeters but at 180 points per inch: 180 points gives 25.4 mm, and
             // 90 points gives 12.7 mm.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    return dPoints / 180.0 * 25.4;
                }
                catch
                {
                    return 1;
                }
        }
        /// <summary>
        /// Me transforma los puntos según el tamaño horizontal mm * puntos matriz (72) / 25.4
        /// </summary>
        /// <param name="dPoints"></param>
        /// <returns></returns>
        public double PixelToMilimeters72(double dPoints)
        {
             // Converts at 72 points per inch: 72 points gives 25.4 mm and 36 points gives 12.7
             // mm.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    return dPoints / 72.0 * 25.4;
                }
                catch
                {
                    return 1;
                }
        }

        /// <summary>
        /// Me transforma los puntos dividiéndolos entre 102 * 25.4 (2590.8)
        /// </summary>
        /// <param name="dPoints"></param>
        /// <returns></returns>
        public double PixelToMilimeters102(double dPoints)
        {
             // Divides the value by the single constant 2590.8, the product 102 × 25.4. For
             // example, 2590.8 gives 1 and 25908 gives 10.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {                    
                    return dPoints / 2590.8;
                }
                catch
                {
                    return 1;
                }
        }

        /// <summary>
        /// Me transforma los milimetros en puntos según el tamaño horizontal puntos matriz vista previa (96) / 25.4
        /// </summary>
        /// <returns></returns>
        public double MilimetersToPixel(double dPoints)
        {
             // Converts millimetres to points at 96 per inch: multiply by 96, then divide by 25.4.
             // For example, 25.4 mm gives 96 and 10 mm gives about 37.8.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    return dPoints * 96 / 25.4;
                }
                catch
                {
                    return 1;
                }
        }

        /// <summary>
        /// Me transforma los milimetros en puntos según el tamaño horizontal puntos matriz vista previa (102.25) / 25.4 (para cálculos erroneos)
        /// </summary>
        /// <returns></returns>
        public double MilimetersToPixel102(double dPoints)
        {
             // Converts millimetres to points at 102.25 per inch: 25.4 mm gives 102.25 and 10 mm
             // gives about 40.26.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {                    
                    return dPoints * 102.25 / 25.4;
                }
                catch
                {
                    return 1;
                }
        }

        /// <summary>
        /// Me transforma los milimetros en puntos según el tamaño horizontal puntos matriz vista previa (180) / 25.4
        /// </summary>
        /// <returns></returns>
        public double MilimetersToPixel180(double dPoints)
        {
             // Converts millimetres to points at 180 per inch: 25.4 mm gives 180 and 10 mm gives
             // about 70.87.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    return dPoints * 180 / 25.4;
                }
                catch
                {
                    return 1;
                }
        }

        #endregion

        #region .TAG de lenguaje

        /// <summary>
        /// Completion callback attached by getFileLanguageFromHTTP. It has no body, so nothing runs
        /// when that download ends, whether it succeeded or failed.
        /// </summary>
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
        }

        #endregion
        #region Dongle
        /// <summary>
        /// Metodo para comprobar si existe el dongle y obtener sus datos, guardandolos en una variable.
        /// </summary>
        public void CheckDongle()
        {
             // Creates a Dongle helper, runs Watch, and sets NOdongle from Info.Version: a
             // non-empty value means a dongle is present (NOdongle false), while null or empty
             // means none (NOdongle true). It does not fill the Dongle dictionary; that is done
             // only by setDongle.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                BRIRITOR.Util.Dongle dongle = new BRIRITOR.Util.Dongle();
                dongle.Watch();
                // Only the Version field decides presence; other values from the helper are not
                // read here.
                string dongleSerialNumber = dongle.Info.Version;

                if (dongleSerialNumber != null && dongleSerialNumber != string.Empty)
                {
                    NOdongle = false;
                }
                else
                {
                    NOdongle = true;
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Metodo para obtener los datos del dongle.
        /// </summary>
        /// <returns>devuelve un diccionario con la información del dongle</returns>
        public Dictionary<string,string> getDongle()
        {
             // Returns the dictionary last built by setDongle. It is the stored instance itself,
             // so changes made by the caller are seen by later callers.
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return Dongle;
        }
        /// <summary>
        /// Metodo para establecer los datos del dongle.
        /// </summary>
        /// <param name="hid">parametro de hid</param>
        /// <param name="licence">parametro de licencia</param>
        /// <param name="serialNumber">parametro de numero de serie</param>
        /// <param name="software">parametro de software</param>
        /// <param name="version">parametro de version</param>
        public void setDongle(string hid, string licence, string serialNumber, string software, string version)
        {
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Each call builds a new dictionary that replaces the earlier one; since the map
                // is new, Add cannot hit an existing key.
                Dongle = new Dictionary<string, string>();
                // Consumers read the values back by these five fixed keys.
                Dongle.Add("hid", hid);
                Dongle.Add("licence", licence);
                Dongle.Add("serialNumber", serialNumber);
                Dongle.Add("software", software);
                Dongle.Add("version", version);
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region Actualizaciones Impresoras
        /// <summary>
        /// Metodo para actualizar el idioma.
        /// </summary>
        /// <param name="url">parametro de la url del lenguaje a actualizar</param>
        /// <param name="fileName">nombre del lenguaje a actualizar</param>
        public void getFileLanguageFromHTTP(string url, string fileName)
        {
            // Starts an asynchronous download of url/fileName into the LANG folder under the local
            // application data profile plus AppName, creating the folder if needed. The method
            // returns as soon as the download starts. The download ends in the empty Completed
            // handler, so this method reports neither success nor failure.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The base here is LocalApplicationData, not ApplicationData; after the climb on
                // major version 6 and up, both lead to the same profile level.
                string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (System.Environment.OSVersion.Version.Major >= 6)
                     culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                
                string dir = culturezDir + "\\" + AppName.ToString();

                if (!System.IO.Directory.Exists(Path.Combine(dir, "LANG")))
                {
                    System.IO.Directory.CreateDirectory(Path.Combine(dir, "LANG"));
                }

                // destPath is a shared field and is overwritten by each update method, so it holds
                // the target of the latest download started.
                destPath = Path.Combine(dir, "LANG");
                destPath = Path.Combine(destPath, fileName);

                WebClient wc = new WebClient();
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
                url = Path.Combine(url, fileName);

                // An existing file at destPath is replaced by the download.
                wc.DownloadFileAsync(new Uri(url), destPath);
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Metodo para enviar la actualización a impresoras MRX
        /// </summary>
        /// <param name="url">parametro de la url del lenguaje a actualizar</param>
        /// <param name="fileName">nombre del lenguaje a actualizar</param>
        /// <param name="version">version del lenguaje</param>
        /// <param name="revision">revision del lenguaje</param>
        public void EnviarActualizacionAImpresoraMRX(string url, string fileName, string version, string revision)
        {
            // Records the version and revision, then starts an asynchronous download of
            // url/fileName into Upgrade_MRX under the local profile plus AppName. When the
            // download ends, CompletedAplinkUpgradeMRX uploads the file to the queued MRX
            // printers. Addresses must be in UpdateActualPrinterMRX before the download completes,
            // because the handler reads and then clears that queue.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                revisionImpresora = revision;
                versionImpresora = version;

                // A URL that points at the aplinkupgrade.txt index is cut back to its folder, so
                // fileName can be appended below.
                if (url.Contains("aplinkupgrade.txt"))
                    url = url.Replace("aplinkupgrade.txt", "");

                string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (System.Environment.OSVersion.Version.Major >= 6)
                    culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                
                string dir = Path.Combine(culturezDir, AppName.ToString());

                if (!System.IO.Directory.Exists(Path.Combine(dir, "Upgrade_MRX")))
                {
                    System.IO.Directory.CreateDirectory(Path.Combine(dir, "Upgrade_MRX"));
                }

                // destPath now names the local download target; the completion handler later
                // resets it to the upload source.
                destPath = Path.Combine(dir, "Upgrade_MRX");
                destPath = Path.Combine(destPath, fileName);

                WebClient wc = new WebClient();
                // The handler only uploads a file literally named aplinkupgrade.afp in this
                // folder, so an upload happens only when fileName is that name or such a file is
                // already there.
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(CompletedAplinkUpgradeMRX);
                url = Path.Combine(url, fileName);

                wc.DownloadFileAsync(new Uri(url), destPath);
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Runs when the MRX download ends. For each queued address it pings with a 500 ms timeout
        /// and, on success, connects by FTP with usuario and pass and uploads the local
        /// aplinkupgrade.afp under the same name. A failure for one address is logged and the loop
        /// goes on to the next. A download error is rethrown into the outer catch, logged, and
        /// skips all uploads. The finally block always empties the queue.
        /// </summary>
        private void CompletedAplinkUpgradeMRX(object sender, AsyncCompletedEventArgs e)
        {
             Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                    if (System.Environment.OSVersion.Version.Major >= 6)
                        culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                    
                    string dir = culturezDir + "\\" + AppName.ToString();

                    // Rethrowing the download error sends control to the outer catch, so no
                    // printer gets a partial or missing file; the queue is still cleared in
                    // finally.
                    if (e.Error != null)
                        throw e.Error;
                    if (System.IO.Directory.Exists(Path.Combine(dir, "Upgrade_MRX")))
                    {
                        string directorio = Path.Combine(dir, "Upgrade_MRX");
                        // destPath is reused as the upload source: first the folder, then the .afp
                        // file inside it.
                        destPath = directorio;

                        if (System.IO.File.Exists(Path.Combine(directorio, "aplinkupgrade.afp")))
                        {
                            // With an empty queue nothing is sent, but the queue is still replaced
                            // in finally.
                            if (UpdateActualPrinterMRX.Count > 0)
                            {
                                destPath = Path.Combine(destPath, "aplinkupgrade.afp");

                                for (int i = 0; i < UpdateActualPrinterMRX.Count; i++)
                                {
                                    try
                                    {
                                        int timeout = 500;//miliseconds
                                        // Each queue entry must be a literal IP address in text
                                        // form; a host name makes Parse throw, and that entry is
                                        // logged by the inner catch.
                                        System.Net.IPAddress ip = System.Net.IPAddress.Parse(UpdateActualPrinterMRX[i].ToString());
                                        Ping pingSender = new Ping();

                                        // An address that does not answer within 500 ms, or
                                        // replies with another status, is skipped without any log
                                        // entry.
                                        PingReply reply = pingSender.Send(ip, timeout);

                                        if (reply.Status == IPStatus.Success)
                                        {
                                            // The using block closes and disposes the FTP
                                            // connection after each printer, even if the upload
                                            // throws.
                                            using (Rebex.Net.Ftp ftp1 = new Rebex.Net.Ftp())
                                            {
                                                ftp1.Encoding = System.Text.Encoding.UTF8;
                                                ftp1.Connect(UpdateActualPrinterMRX[i].ToString());
                                                ftp1.Login(usuario, pass);
                                                // The file lands under the fixed remote name
                                                // aplinkupgrade.afp in the FTP login folder.
                                                ftp1.PutFile(destPath, "aplinkupgrade.afp");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Debug("ERROR: " + UpdateActualPrinterMRX[i] + " " + ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("ERROR: " + ex.ToString());
                }
                finally
                {
                    // Replacing the queue with an empty ArrayList means each update run needs the
                    // addresses queued again; printers that were skipped are not retried.
                    UpdateActualPrinterMRX = new ArrayList();
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Metodo para enviar la actualización a impresoras MR2
        /// </summary>
        /// <param name="url">parametro de la url del lenguaje a actualizar</param>
        /// <param name="fileName">nombre del lenguaje a actualizar</param>
        /// <param name="version">version del lenguaje</param>
        /// <param name="revision">revision del lenguaje</param>
        public void EnviarActualizacionAImpresoraMR2(string url, string fileName, string version, string revision)
        {
            // Same flow as the MRX update, using Upgrade_MR2 and UpdateActualPrinterMR2. It
            // records version and revision, trims an aplinkupgrade.txt URL to its folder, starts
            // an asynchronous download, and lets CompletedAplinkUpgradeMR2 upload the file to the
            // queued printers.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                revisionImpresora = revision;
                versionImpresora = version;

                if (url.Contains("aplinkupgrade.txt"))
                    url = url.Replace("aplinkupgrade.txt", "");

                string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                if (System.Environment.OSVersion.Version.Major >= 6)
                    culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                
                string dir = Path.Combine(culturezDir, AppName.ToString());

                if (!System.IO.Directory.Exists(Path.Combine(dir, "Upgrade_MR2")))
                {
                    System.IO.Directory.CreateDirectory(Path.Combine(dir, "Upgrade_MR2"));
                }

                // Overwrites the shared destPath; the MR2 handler later resets it to the local
                // .afp path.
                destPath = Path.Combine(dir, "Upgrade_MR2");
                destPath = Path.Combine(destPath, fileName);

                WebClient wc = new WebClient();
                // As with MRX, the handler looks only for aplinkupgrade.afp in Upgrade_MR2.
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(CompletedAplinkUpgradeMR2);
                url = Path.Combine(url, fileName);

                wc.DownloadFileAsync(new Uri(url), destPath);
               Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        
        /// <summary>
        /// MR2 counterpart of CompletedAplinkUpgradeMRX. A download error skips all uploads. Each
        /// queued address is pinged within 500 ms and, if it answers, receives aplinkupgrade.afp
        /// over FTP. Failures for one address are logged and the loop continues. The MR2 queue is
        /// always emptied at the end.
        /// </summary>
        private void CompletedAplinkUpgradeMR2(object sender, AsyncCompletedEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                try
                {
                    string culturezDir = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)).FullName;
                    if (System.Environment.OSVersion.Version.Major >= 6)
                        culturezDir = System.IO.Directory.GetParent(culturezDir).ToString();
                    
                    string dir = culturezDir + "\\" + AppName.ToString();

                    // The error is rethrown into the outer catch, so no uploads are tried after a
                    // failed download.
                    if (e.Error != null)
                        throw e.Error;
                    if (System.IO.Directory.Exists(Path.Combine(dir, "Upgrade_MR2")))
                    {
                        string directorio = Path.Combine(dir, "Upgrade_MR2");
                        destPath = directorio;

                        if (System.IO.File.Exists(Path.Combine(directorio, "aplinkupgrade.afp")))
                        {
                            if (UpdateActualPrinterMR2.Count > 0)
                            {
                                // Upload source is the downloaded aplinkupgrade.afp in
                                // Upgrade_MR2.
                                destPath = Path.Combine(destPath, "aplinkupgrade.afp");

                                for (int i = 0; i < UpdateActualPrinterMR2.Count; i++)
                                {
                                    try
                                    {
                                        int timeout = 500;//miliseconds
                                        // A queue entry that is not an IP literal makes Parse
                                        // throw; the inner catch logs it with the entry text.
                                        System.Net.IPAddress ip = System.Net.IPAddress.Parse(UpdateActualPrinterMR2[i].ToString());
                                        Ping pingSender = new Ping();

                                        // A printer that does not answer the 500 ms ping is
                                        // skipped silently.
                                        PingReply reply = pingSender.Send(ip, timeout);

                                        if (reply.Status == IPStatus.Success)
                                        {
                                            // One FTP connection per printer, disposed when the
                                            // block ends.
                                            using (Rebex.Net.Ftp ftp1 = new Rebex.Net.Ftp())
                                            {
                                                ftp1.Encoding = System.Text.Encoding.UTF8;
                                                ftp1.Connect(UpdateActualPrinterMR2[i].ToString());
                                                ftp1.Login(usuario, pass);
                                                ftp1.PutFile(destPath, "aplinkupgrade.afp");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Debug("ERROR: " + UpdateActualPrinterMR2[i] + " " + ex.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("ERROR: " + ex.ToString());
                }
                finally
                {
                    // The queue is cleared whatever happened above, so new addresses must be
                    // queued for the next update.
                    UpdateActualPrinterMR2 = new ArrayList();
                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Metodo que nos lista los objech de un directorio FTP
        /// </summary>
        /// <param name="url">parametro de la URL</param>
        /// <returns></returns>
        public List<string> ListDirectoryURL(string url)
        {
            url = url.Replace("http:\\", "ftp://");
            url = url.Replace("\\", "/");

            List<string> result = new List<string>();
            FtpWebRequest reqFTP= null;
            reqFTP = (FtpWebRequest)FtpWebRequest.Create(url);
            // ListDirectory returns names only, one per line, without sizes or dates.
            reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
            // Active mode is used, so the server connects back to this machine for the data
            // transfer.
            reqFTP.UsePassive = false;
            // The timeout is 50000 ms, that is 50 seconds, for getting the response.
            reqFTP.Timeout = 50000;
            // Uses the same usuario and pass as the FTP uploads to the printers.
            reqFTP.Credentials = new NetworkCredential(usuario, pass);
            StreamReader directory = null;
            using (WebResponse response = reqFTP.GetResponse())
            using (directory = new StreamReader(response.GetResponseStream()))
            {
                string line = directory.ReadLine();
                // Reading stops at the first empty line or at the end of the stream, so any names
                // after a blank line are not returned.
                while (!string.IsNullOrEmpty(line))
                {
                    result.Add(line);
                    line = directory.ReadLine();
                }
            }
            // Sorting means that callers searching for a pattern find the alphabetically first
            // match.
            result.Sort();
            return result;

        }

        /// <summary>
        /// metodo para enviar actualizaciones para impresoras LCX
        /// </summary>
        /// <param name="url">paramento para obtener la URL</param>
        /// <param name="fileName">paramento del nombre de fichero</param>
        /// <param name="version">paramanto para obtener la version</param>
        /// <param name="revision">parametro para obtener la revision</param>
        /// <param name="ip">parametro para obtener la IP</param>
        public void EnviarActualizacionAImpresoraLCX(string url, string fileName, string version, string revision, string ip)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            string dir;
            try
            {
                string path = Path.GetDirectoryName(url);
                List<string> names = ListDirectoryURL(path);
                for (int i = 0; i < names.Count; i++)
                {
                      // The test is done on upper-cased text, so it ignores case: the name must
                      // contain APLINKCE and end in .AFP. Since the list is sorted, the
                      // alphabetically first such name wins.
                      if (names[i].ToUpper().Contains("APLINKCE") && names[i].ToUpper().EndsWith(".AFP"))
                      {
                          // fileName is replaced by the server's name; if the listing fails or
                          // nothing matches, the name passed in is kept.
                          fileName = Path.GetFileName(names[i]);
                          break;
                       }
                }
            }
            #region CATCH
            catch
            {
            }
            #endregion

            // The version and revision are stored even when the listing above failed.
            revisionImpresora = revision;
            versionImpresora = version;

            
            // An index URL is cut back to its folder so the chosen file name can be appended.
            if (url.Contains("aplinkupgrade.txt"))
                url = url.Replace("aplinkupgrade.txt", "");

            // The base folder is built the same way as in the other update methods: parent of
            // LocalApplicationData, one more level up on major version 6 and later, then AppName.
            dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            dir = System.IO.Directory.GetParent(dir).FullName;
            if (System.Environment.OSVersion.Version.Major >= 6)
                    dir = System.IO.Directory.GetParent(dir).ToString();
            dir = Path.Combine(dir, AppName.ToString());

            #region Cuando nos vuelve a actualizar la impresora nos da error porque va muy rápido y el directorio aun esta bloqueado por el sistema.Solución, borramos el directorio y lo volvemos a crear.
                // Recursive delete removes any earlier LCX download; a failure is ignored, and the
                // folder is then reused only if it still exists.
                if (System.IO.Directory.Exists(Path.Combine(dir, "Upgrade_LCX")))
                {
                    try
                    {
                        System.IO.Directory.Delete(Path.Combine(dir, "Upgrade_LCX"), true);
                        System.Threading.Thread.Sleep(200);

                    }
                    #region CATCH
                    catch
                    {
                    }
                    #endregion
                }
              #endregion

            // Recreates the folder after a successful delete, or on the first run.
            if (!System.IO.Directory.Exists(Path.Combine(dir, "Upgrade_LCX")))
            {
                System.IO.Directory.CreateDirectory(Path.Combine(dir, "Upgrade_LCX"));
            }

            // Overwrites the shared destPath with the local LCX download target.
            destPath = Path.Combine(dir, "Upgrade_LCX");
            destPath = Path.Combine(destPath, fileName);
            
            WebClient wc = new WebClient();
            wc.DownloadFileCompleted += CompletedAplinkUpgradeLCX;
            // WebClient adds QueryString entries to the request, so the download URL carries
            // ip=<ip>. The same WebClient is passed as sender to the completion handler.
            wc.QueryString.Add("ip",ip);
            // With url ending in '/', Path.Combine adds no separator, giving folder URL plus file
            // name.
            url = Path.Combine(url, fileName);
            // The download runs in the background; the handler fires later, on its own schedule.
            wc.DownloadFileAsync(new Uri(url), destPath);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name); 
            // This sleep blocks the calling thread for 2000 ms after the download starts; it does
            // not wait for the download to finish.
            System.Threading.Thread.Sleep(2000);//Miramos que el fichero es real para evitar errores,esperamos 2Segundos.
        }
        #endregion
    }
}
