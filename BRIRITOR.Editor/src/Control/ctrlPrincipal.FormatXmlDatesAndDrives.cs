/*
 * Gives the main controller helpers that read and patch XML files (label formats, printers.xml,
 * Laser.cfg, the desktop configuration), look up objects in the shared object collections by type,
 * name or variable name, filter key presses for numeric fields, turn label date formats into text,
 * list drives and remove a format from a USB drive. Date text flows from ParseDate, which cuts
 * quoted literals out of a format, to ParsePieceDate, which rewrites custom tokens into .NET
 * specifiers or ready values and ends in DateTime.ToString. SumarAUnaFechaYDarFormato shifts a
 * date first and then uses ParsePieceDate or fechaJuliana. PrinterModificarAnchoAltoPrinterXML,
 * CrearConfiguracionXML and ParsePieceDate read the class's machine field. Most file methods work
 * on fixed folders under My Documents, the user profile or a drive root, and most methods log
 * their entry through Log.Debug.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Text;
using System.Globalization;
using System.Reflection;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Devuelve el tipo de máquina de un formato (siempre Aplink)
        /// </summary>
        /// <param name="nombreFormato"></param>
        /// <returns></returns>
        public static MachineTypes ComprobarTipoFormato(String nombreFormato, String AppName)
        {
             // Loads the printer list for AppName and the selected printer id from the desktop
             // configuration before answering; exceptions from either load propagate to the
             // caller, as does a FormatException from Convert.ToInt32 when the list has entries
             // and the stored id is not numeric.
             Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            LecturaEscriturArchivoPrintersXML lirObj = new LecturaEscriturArchivoPrintersXML();
            PrinterList printerList = lirObj.Load(AppName);
            LecturaEscrituraFicheroConfiguacionVersionEscritorio lee = new LecturaEscrituraFicheroConfiguacionVersionEscritorio();
            String idMaquinaSeleccionada = lee.getIDImpresoraSeleccionada();
            if (idMaquinaSeleccionada != String.Empty)
            {
                for (int i = 0; i < printerList.listPrinters.Count; i++)
                {
                    int idMaquina = printerList.listPrinters[i].ID;//obtengo el id de la máquina guardada en el archivo de configuración
                    Convert.ToInt32(idMaquinaSeleccionada);
                }
            }
            
            // Returned for every input once the loads succeed, including an empty printer list or
            // an empty selected id.
            return MachineTypes.Aplink;
        }

        /// <summary>
        /// Busca en el ubl la etiqueta específica y retorna su contenido
        /// </summary>
        /// <param name="etiqueta"></param>
        /// <param name="rutaformato"></param> 
        /// <returns></returns>
        public String DevolverUnaEtiquetaDeUnFormato(String etiqueta, String rutaformato)
        {
             // Looks for etiqueta among the root element's children and grandchildren, comparing
             // node names exactly and case-sensitively, with any prefix counted as part of the
             // name. A matching child returns its text at once. A matching grandchild only records
             // its text and the scan goes on, so a later grandchild match overwrites it and a
             // later direct child match wins over both. Example: for
             // <r><a><x>1</x></a><x>2</x></r> and etiqueta x, the grandchild records "1", then the
             // second child returns "2". Deeper descendants are never examined.
             Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                String contenidoEtiqueta = String.Empty;
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps XmlDocument from fetching external DTDs or entities
                // referenced by the file while it loads.
                doc.XmlResolver = null;
                doc.Load(rutaformato);
         
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    
                    if (node.Name.Equals(etiqueta))
                    {
                        return Convert.ToString(node.InnerText);
        
                    }

                    foreach (XmlNode subNode in node.ChildNodes)
                    {
                        if (subNode.Name.Equals(etiqueta))
                        {
                            contenidoEtiqueta = Convert.ToString(subNode.InnerText);
                        }
                    }
                    
                }

                // An empty string means the file loaded but no child or grandchild carried the
                // name; null, below, means loading or reading failed.
                return contenidoEtiqueta;
            }
            catch
            {
                // Any exception, such as a missing file or malformed XML, is swallowed and
                // reported as null.
                return null;
            }
        }

        /// <summary>
        /// Devuelve el XMLDocument dada una ruta 
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public static XmlDocument XMLFile(Encoding encoding, String ruta)
        {
             // Reads the whole file as text with the given encoding and parses it with LoadXml, so
             // the bytes are decoded by the StreamReader and not by the XML declaration; a byte
             // order mark still takes precedence, because this StreamReader constructor detects
             // one. Returns null on any failure, such as a missing file, a null encoding or
             // malformed XML, so callers never receive a partly loaded document.
             Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            StreamReader sw = null;
            try
            {
                XmlDocument MyDoc = new XmlDocument(); 
                MyDoc.XmlResolver = null; 
                sw = new StreamReader(ruta, encoding);
                MyDoc.LoadXml(sw.ReadToEnd());
                return MyDoc;
            }
            catch
            {
                return null;
            }
            finally
            {
                // The finally block runs on both the return path and the catch path, so the file
                // handle is released even when LoadXml throws after the text was read; sw is still
                // null when opening the file failed.
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
        }        
        
        /// <summary>
        /// Actualizar el printers.xml
        /// </summary>
        public void PrinterModificarAnchoAltoPrinterXML()
        {
    // Copies machine.PMAQUINA.WIDTH into the printers.xml entry of the current machine. Walks the
    // root, then each Printers child, each Printer child and its children, and acts only on
    // elements named id whose text equals machine.ID written as a decimal string: ID 3 matches
    // <id>3</id> but not <id>03</id>. machine must be non-null once any id element is reached,
    // because its ID is read there.
    Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            String path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // printers.xml is read from and written back to the BRIRITORLabel folder under My
            // Documents. Load and Save errors are not caught here.
            doc.Load(path + "\\BRIRITORLabel\\printers.xml");

            foreach (XmlNode hijoXML in doc.DocumentElement.ChildNodes)//Printers
            {
                foreach (XmlNode hijoXML2 in hijoXML.ChildNodes)//Printer
                {
                    foreach (XmlNode hijoXML3 in hijoXML2.ChildNodes)//pMaquina
                    {
                        if (hijoXML3.Name.Equals("id"))//Busco id=Impresora Seleccionada
                        {
                            string idMaquinaGuardadoEnElPrintersxml = hijoXML3.InnerText;
                            int impresora = machine.ID;
                            if (idMaquinaGuardadoEnElPrintersxml.Equals(impresora.ToString()))
                            {
                                // TYPE is compared case-insensitively; a machine whose type is
                                // neither aplink nor laser leaves the values unchanged, though the
                                // file is still saved.
                                if (machine.PMAQUINA.TYPE.ToLower().Equals("aplink"))
                                {
                                    // The width is written by position, not by element name:
                                    // Item(2) is the third child node of pMaquina. Comment nodes
                                    // count toward the position, so reordering or adding nodes
                                    // inside pMaquina changes which value is overwritten.
                                    // SelectSingleNode takes the first pMaquina child of this
                                    // Printer node.
                                    hijoXML2.SelectSingleNode("pMaquina").ChildNodes.Item(2).InnerText = machine.PMAQUINA.WIDTH;//cambiar valor del width
                                }
                                else if (machine.PMAQUINA.TYPE.ToLower().Equals("laser"))
                                {
                                    // For laser machines the second child node of pMaquina gets
                                    // the width, under the same positional rule as the aplink
                                    // case.
                                    hijoXML2.SelectSingleNode("pMaquina").ChildNodes.Item(1).InnerText = machine.PMAQUINA.WIDTH;//cambiar valor del width
                                }
                            }
                        }
                    }
                }
            }
            // The file is saved whether or not an entry matched.
            doc.Save(path + "\\BRIRITORLabel\\printers.xml");
    Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// For each direct child of the Laser.cfg root whose name equals etiqueta, overwrites the
        /// text of every one of its child nodes with valor. Matching is case-sensitive and deeper
        /// levels are not examined. The file is read from and saved back to the BRIRITOR Laser
        /// Interface folder under My Documents, and Load and Save errors reach the caller.
        /// </summary>
        public static void LeerYModificarValorDelLaserCFG(string etiqueta, string valor)
        {
    Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            String path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path + "\\BRIRITOR Laser Interface\\Laser.cfg");

            foreach (XmlNode hijoXML in doc.DocumentElement.ChildNodes)
            {
                if (hijoXML.Name.Equals(etiqueta))
                {
                    foreach (XmlNode hijoXML2 in hijoXML.ChildNodes)
                    {
                        // Each current value must parse as a Boolean (true or false in any case,
                        // surrounding spaces allowed) before it is replaced. Otherwise
                        // FormatException leaves the method before doc.Save, so the file keeps its
                        // earlier content even if some values were already changed in memory.
                        // valor itself is written exactly as given.
                        bool valorOriginal = Boolean.Parse(hijoXML2.InnerText);
                        string nuevoValor = valor;
                        hijoXML2.InnerText = nuevoValor;
                    }
                }
            }
            doc.Save(path + "\\BRIRITOR Laser Interface\\Laser.cfg");
    Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }
        /// <summary>
        /// Devuelve el numero de Objetos de un tipo determinado
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public int contarPorTiposDeObjetos(Type tipo)
        {
            // Counts objects whose runtime type equals tipo exactly, so instances of subclasses
            // are not counted: asking for BaseObject gives 0 unless the collection holds plain
            // BaseObject instances. An empty collection gives 0.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            List<BaseObject> listaObjetos = ColeccionDeObjetos.getObjectCollection();
            int numObjetosDeCiertoTipo = 0;
            for (int i = 0; i < listaObjetos.Count; i++)
            {
                if (listaObjetos[i].GetType() == tipo)
                {
                    numObjetosDeCiertoTipo++;
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return numObjetosDeCiertoTipo;
        }



        /// <summary>
        /// Busca si existe un nombre de objeto en toda la coleccion de objetos
        /// </summary>
        /// <param name="nombre"></param>
        /// <returns>devuelve true si existe ese nombre en algún objeto en la coleccion colecciondeobjetos </returns>
        public bool ExisteNombreDeObjeto(string nombre)
        {
            // Compares names with string.Equals, so the match is ordinal and case-sensitive
            // ("Text1" does not match "text1"). Objects with a null Name are skipped, and a null
            // nombre never matches. The method returns on the first match without logging its
            // exit.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            List<BaseObject> listaObjetos = ColeccionDeObjetos.getObjectCollection();
            for (int i = 0; i < listaObjetos.Count; i++)
            {
                if (listaObjetos[i].Name != null)
                {
                    if (listaObjetos[i].Name.Equals(nombre))
                    {
                        return true;
                    }
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return false;
        }

        /// <summary>
        /// Elimina un proceso dado un formato ilrdprn (en proceso, el proceso del printqueue de aplink, para que siga haciendo otras acciones después de imprimir)
        /// </summary>
        /// <param name="archivoConExtension"></param>
        public void eliminarUnProcesoQueEjecutaUnArchivo(string archivoConExtension)
        {
            // Kills every running process whose name equals the given file name without its
            // extension, so a full path works as well: Path.GetFileNameWithoutExtension turns
            // C:\x\ilrdprn.exe into ilrdprn.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // GetProcesses takes a single snapshot, so processes started after this call are not
            // seen.
            Process[] procesos = Process.GetProcesses();
            foreach (Process proceso in procesos)
            {
                if (proceso.StartInfo.FileName != String.Empty || proceso.StartInfo.FileName != null)
                {
                    // StartInfo is empty for the processes GetProcesses lists, so the process
                    // name is compared, exactly and case-sensitively, with the file's name
                    // without its extension: "ilrdprn.exe" runs as "ilrdprn".
                    if (proceso.ProcessName.Equals(Path.GetFileNameWithoutExtension(archivoConExtension)))// si encuentra un proceso con nombre ilrdprn
                    {
                        // Kill runs asynchronously and the loop does not wait for the process to
                        // exit. An exception from Kill, such as access being denied or the process
                        // having already exited, stops the loop and reaches the caller.
                        proceso.Kill();//eliminar el proceso
                    }
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Writes the desktop configuration file with default settings into &lt;profile
        /// folder&gt;\AppName, falling back to this.AppName when AppName is null. If both are null,
        /// AppName.ToString() throws NullReferenceException.
        /// </summary>
        public void CrearConfiguracionXML(String idioma, String AppName)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (AppName == null) {
                AppName = this.AppName;
            }

            String padre = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            // ApplicationData is <profile>\Application Data when the OS major version is below 6,
            // and <profile>\AppData\Roaming from 6 on. One parent step in the first case and two
            // in the second both reach the profile folder, e.g. ...\AppData\Roaming goes to
            // ...\AppData and then to the profile.
            if (Environment.OSVersion.Version.Major >= 6)
                padre = Directory.GetParent(padre).ToString();

            LecturaEscrituraFicheroConfiguacionVersionEscritorio crearFicheroConfig = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(Path.Combine(padre, AppName.ToString()));
            if (machine != null)
            {
                // The two calls differ only in the printer id: the selected machine's ID when one
                // is set, otherwise "0". Every other argument is a fixed default in the order
                // crearArchivoConfiguracion takes them, including this.defaultFont and Unicode as
                // the encoding.
                crearFicheroConfig.crearArchivoConfiguracion(idioma, this.defaultFont, "10", "No", "No", "No", "Yes", "Yes", "Yes", "25", "FloydSteinberg", machine.ID.ToString(), false, "0", "1", "Yes", "Black", false, false, false, Encoding.Unicode, true, true, "");
            }
            else
            {
                crearFicheroConfig.crearArchivoConfiguracion(idioma, this.defaultFont, "10", "No", "No", "No", "Yes", "Yes", "Yes", "25", "FloydSteinberg", "0", false, "0", "1", "Yes", "Black", false, false, false, Encoding.Unicode, true, true, "");
            }
            
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        public bool getError()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return this.Error;
        }

        public void setError(bool error)
        {
            this.Error = error;
        }

        /// <summary>
        /// Cambia el separador de decimales por el que diga el culture
        /// </summary>
        /// <param name="valor">valor en el que se cambiará el separador</param>
        /// <returns>retorna el valor cambiado</returns>
        public string CambiarElSeparadorDeDecimalesPorElCulture(string valor)
        {
            // Replaces every comma in valor with the current culture's decimal separator, or every
            // dot when there is no comma: "12,5" becomes "12.5" under a dot culture, and "3.75"
            // becomes "3,75" under a comma culture. A value holding both characters has only its
            // commas replaced. Convert.ToChar needs a one-character separator; a longer separator
            // or a null valor throws inside the try, and the method returns "0".
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                String separadorCultureInfo = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                String valorPasado = valor;
                if (valorPasado.Contains(","))
                {
                    valorPasado = valorPasado.Replace(',', Convert.ToChar(separadorCultureInfo));
                }
                else if (valorPasado.Contains("."))
                {
                    valorPasado = valorPasado.Replace('.', Convert.ToChar(separadorCultureInfo));
                }
                return valorPasado;
            }
            catch
            {
                return "0";
            }
           
        }
             #region Restricciones de Texbox

        /// <summary>
        /// Permitir solo números con el número de decimales que dice el separador del culture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool txtConDecimales_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Returns false to accept the key and true to reject it, which matches
            // KeyPressEventArgs.Handled for a caller that assigns the result to it. Digits and
            // control keys such as Backspace are accepted. The culture's decimal separator, only
            // its first character, is accepted when the TextBox or ComboBox text does not yet
            // contain it, and always for any other sender type. Every other key, including '-' and
            // the other separator character, is rejected.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            char miletrasDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (Char.IsDigit(e.KeyChar))
                return false;
            else if (Char.IsControl(e.KeyChar))
                return false;
            else if (e.KeyChar.Equals(miletrasDecimal))//Esta es la condicion para el decimal
            {
                if (sender is TextBox)
                {
                    // With a comma culture, typing ',' into "12" is accepted, while typing it into
                    // "12,5" is rejected.
                    if (!((TextBox)sender).Text.Contains(Convert.ToString(miletrasDecimal)))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (sender is ComboBox)
                {
                    if (!((ComboBox)sender).Text.Contains(Convert.ToString(miletrasDecimal)))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Numeros sin decirales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool txtSinDecimales_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits and control keys and rejects everything else, including decimal
            // separators and '-'. The result has the same meaning as in txtConDecimales_KeyPress:
            // false accepts, true rejects.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (Char.IsDigit(e.KeyChar))
                return false;
            if (Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                return false;
            return true;
        }
        /// <summary>
        /// Works like txtSinDecimales_KeyPress but also accepts '-', at any position and any number
        /// of times, because only the pressed key is checked and not the current text.
        /// </summary>
        public bool txtSinDecimalesYPermiteSigno_KeyPress(object sender, KeyPressEventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (Char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                return false;
            if (e.KeyChar == '-' || Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                return false;
            return true;
        }
        #endregion
        /// <summary>
        /// Retorna una variable u objeto que contiene a la variable; 
        /// si no lo encuentra retorna null.
        /// </summary>
        public BaseObject getVariableObject(string varName)
        {
            // Returns the first object, in collection order, whose name equals varName under a
            // case-sensitive comparison. Counters, date-time objects and variable objects are
            // matched through NombreVariable, and TextFormulaAplink objects through FormulaName,
            // with BarcodeFormulaAplink instances left out of that formula branch. Null names
            // never match. With no match the method logs its exit and returns null.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            foreach (BaseObject obj in getColeccionDeObjetos().getObjectCollection())
                if (obj is iCounterObject && (obj as iCounterObject).NombreVariable != null && (obj as iCounterObject).NombreVariable.Equals(varName))
                    return obj;
                else if (obj is iDateTimeObject && (obj as iDateTimeObject).NombreVariable != null && (obj as iDateTimeObject).NombreVariable.Equals(varName))
                    return obj;
                else if (obj is iVariableObject && (obj as iVariableObject).NombreVariable != null && (obj as iVariableObject).NombreVariable.Equals(varName))
                    return obj;
                else if (obj is TextFormulaAplink && (obj as TextFormulaAplink).FormulaName != null && (obj as TextFormulaAplink).FormulaName.Equals(varName) && !(obj is BarcodeFormulaAplink))
                    return obj;
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return null;
        }

        /// <summary>
        /// Retorna una variable u objeto que contiene a la variable de la colección utilizado para evnoria; 
        /// si no lo encuentra retorna null.
        /// </summary>
        public BaseObject getVariableObjectEvnoria(string varName)
        {
            // Searches the export collection ColeccionDeObjetosParaExportarAEvnoria instead of the
            // editor's collection. Besides the kinds getVariableObject handles, it also matches
            // TextLiteralAplink objects by Name. Names are compared with ==, which is
            // case-sensitive and lets a null varName match the first object whose name is null.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            foreach (BaseObject obj in ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection())
                if (obj is iCounterObject && (obj as iCounterObject).NombreVariable == varName)
                    return obj;
                else if (obj is iDateTimeObject && (obj as iDateTimeObject).NombreVariable == varName)
                    return obj;
                else if (obj is iVariableObject && (obj as iVariableObject).NombreVariable == varName)
                    return obj;
                else if (obj is TextFormulaAplink && (obj as TextFormulaAplink).FormulaName == varName && !(obj is BarcodeFormulaAplink))
                    return obj;
                else if (obj is TextLiteralAplink && (obj as TextLiteralAplink).Name == varName)
                    return obj;
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return null;
        }

        /// <summary>
        /// Returns true when any formula name contains varName as a substring, case-sensitively, so
        /// "Var1" also matches a formula named "Var10". Objects whose canvas object is not a
        /// formula, or whose formula name is null, are skipped.
        /// </summary>
        public bool ExistVariableInFormula(string varName)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            foreach (LabelObject obj in getColeccionDeObjetos())
                if (obj.CanvasObject is iFormulaObject)
                    if ((obj.CanvasObject as iFormulaObject).FormulaName == null)
                        continue;
                    else if ((obj.CanvasObject as iFormulaObject).FormulaName.Contains(varName))
                        return true;
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return false;
        }

        /// <summary>
        /// Extrae la cantidad de veces vecesQueSeRepiteUnCaracterEnUnString un carácter
        /// de un string.
        /// </summary>
        /// <param name="cadena">String de donde se extraen los caracteres.</param>
        /// <param name="letra">caracter a extraer.</param>
        /// <returns></returns>
        private int VecesQueSeRepiteUnCaracterEnUnString(String cadena, char letra)
        {
            // Counts occurrences of letra by exact char comparison; an empty string gives 0, and a
            // null cadena throws NullReferenceException.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            int contador = 0;
            for (int i = 0; i < cadena.Length; i++)
            {
                if (cadena[i] == letra)
                {
                    contador++;
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return contador;
        }

        #region ParseDate

        /// <summary>
        /// Splits format at double quotes, so quoted text is copied literally and only the unquoted
        /// pieces go through ParsePieceDate. With an even number of quotes, characters outside
        /// quotes collect in resto; an opening quote formats and appends resto, characters inside
        /// are appended as they are, and the closing quote clears resto. With no quotes, or an odd
        /// count, the whole string goes to ParsePieceDate unsplit, quotes included.
        /// </summary>
        public string ParseDate(DateTime fecha, string format, System.Globalization.CultureInfo culture)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string resto = string.Empty;
            string newFormat = string.Empty;
            if (format.ToString().Contains("\""))
            {
                int lenght_comilla = VecesQueSeRepiteUnCaracterEnUnString(format.ToString(),'"');

                if (lenght_comilla > 0 && (lenght_comilla % 2 > 0))
                {
                    return ParsePieceDate(fecha, format, culture);

                }
                else if (lenght_comilla > 0 && (lenght_comilla % 2 == 0))
                {
                    // Indica que se ha encontrado el carácter " y por tanto no se debe procesar.
                    bool contador = false;

                    // Example: for a date with day 5 and month 3 and the format dd"-"mm, resto
                    // becomes dd, and the opening quote appends 05. The dash inside is appended to
                    // give 05-, and the closing quote empties resto. mm then collects after it,
                    // and the last step appends 03, giving 05-03.
                    for (int i = 0; i < format.Length; i++)
                    {
                        if (format[i] != '"' && !contador)
                        {
                            resto = resto + format[i];

                        }
                        else if (format[i] == '"' && !contador)
                        {
                            // The recursive call receives text without quotes, so it falls through
                            // to ParsePieceDate. Each piece is formatted on its own, so a
                            // one-letter piece such as d gets the custom-specifier treatment
                            // there.
                            if (resto != string.Empty) { newFormat = newFormat + ParseDate(fecha, resto, culture); }
                            contador = true;
                        }
                        else if (format[i] == '"' && contador)
                        {
                            resto = string.Empty;
                            contador = false;
                        }
                        else if (format[i] != '"' && contador)
                        {
                            newFormat = newFormat + format[i];
                        }
                        
                    }

                    // Text after the last closing quote is formatted here; an empty tail adds
                    // nothing.
                    if (resto != string.Empty) { newFormat = newFormat + ParsePieceDate(fecha, resto, culture); }
                }
                return newFormat;
            }
            else
            {
                return ParsePieceDate(fecha, format, culture);
            }
        }

        /// <summary>
        /// Rewrites the label's own tokens into .NET custom specifiers or finished values, then
        /// formats the date with culture. Order matters: longer tokens are parked as asterisks
        /// while shorter ones are replaced, then restored. That way yy stays the two-digit year
        /// while a lone y becomes the year's last digit, and ddddd, dddd and ddd become the full
        /// day name, the abbreviated name and the weekday number. Months are written with m,
        /// minutes with n, hours with h or H, the day of year with j or jj and the week with w or
        /// ww.
        /// </summary>
        public string ParsePieceDate(DateTime fecha, string format, System.Globalization.CultureInfo culture)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string text = string.Empty;

            // Reemplazo del formato de la fecha y hora. Inicio
            format = format.Replace("yyyy", "****");
            format = format.Replace("yy", "**");
            // Takes the second character of the two-digit year: a two-digit year of 27 turns y
            // into 7.
            format = format.Replace("y", fecha.ToString("yy", culture).Substring(1));
            format = format.Replace("**", "yy");
            format = format.Replace("****", "yyyy");

            format = format.Replace("ddddd", "****");
            format = format.Replace("dddd", "***");

            // Input ddd becomes the weekday number from Weekday, using the culture's first day of
            // the week. Input dddd was parked as *** and comes back as ddd, and input ddddd comes
            // back as dddd.
            format = format.Replace("ddd", Weekday(fecha, culture.DateTimeFormat.FirstDayOfWeek).ToString());

            format = format.Replace("****", "dddd");
            format = format.Replace("***", "ddd");

            format = format.Replace("mmmm", "MMMM");
            format = format.Replace("mmm", "MMM");
            format = format.Replace("mm", "MM");
            // Every m becomes a month specifier before n is mapped to minutes below, so minutes
            // written with n are not turned into months.
            format = format.Replace("m", "M");

             text = fecha.DayOfYear.ToString();
            // The day of year is inserted as a literal number, padded to three digits for jj: the
            // 45th day gives 045 for jj and 45 for j.
            format = format.Replace("jj", text.PadLeft(3, '0'));
            format = format.Replace("j", text);

            // The week number from WeekOfYear is padded to two digits for ww: week 7 gives 07 for
            // ww and 7 for w.
            text = WeekOfYear(fecha, culture).ToString();
            format = format.Replace("ww", text.PadLeft(2, '0'));
            format = format.Replace("w", text);


            format = format.Replace("hh", "**");
            // A lone h gets a % prefix so it stays a custom hour specifier even when it is the
            // only character left; hh is parked first so it is not split into two %h.
            format = format.Replace("h", "%h");
            format = format.Replace("**", "hh");

            format = format.Replace("HH", "**");
            format = format.Replace("H", "%H");
            format = format.Replace("**", "HH");

            format = format.Replace("****", "hh");
            format = format.Replace("***", "%h");

            // Input am|pm arrives here as aM|pM because every m was already turned into M, so this
            // literal is the one that becomes the tt AM/PM designator.
            format = format.Replace("aM|pM", "tt");

            format = format.Replace("nn", "mm");
            // nn and n stand for minutes; n alone becomes %m so it is not read as the standard
            // month/day pattern m.
            format = format.Replace("n", "%m");

            format = format.Replace("ss", "**");
            format = format.Replace("s", "%s");
            format = format.Replace("**", "ss");

            // A one-character result such as d would be read by DateTime.ToString as a standard
            // format (short date); the % prefix makes it the custom day specifier instead.
            if (format.Length == 1)
            {
                format = "%" + format;
            }

            if (format.Contains("jj"))
            {
                format = format.Replace("jj", fecha.DayOfYear.ToString().PadLeft(3, '0'));
            }
            else if (format.Contains("j"))
            {
                format = format.Replace("j", fecha.DayOfYear.ToString());
            }

            // Only a ddd that came from input dddd is left at this point. It becomes the culture's
            // abbreviated day name in upper case, wrapped in single quotes so ToString copies its
            // letters literally. A format still holding dddd, from input ddddd, keeps the full day
            // name from ToString.
            if (format.Contains("ddd") && !format.Contains("dddd"))
            {
                format = format.Replace("ddd", "'" + fecha.ToString("ddd",culture).ToUpper() + "'");
            }

            // Abbreviated month names, from input mmm, are inserted as quoted literals,
            // upper-cased unless the machine's PRINTER_TYPE is TJX. When reading machine throws,
            // for example when no machine is set, the upper-case form is used.
            if (format.Contains("MMM") && !format.Contains("MMMM"))
            {
                try
                {
                    if (this.machine.PRINTER_TYPE == MachineTypes.TJX)
                    {
                        format = format.Replace("MMM", "'" + fecha.ToString("MMM", culture) + "'");
                    }
                    else
                    {
                        format = format.Replace("MMM", "'" + fecha.ToString("MMM", culture).ToUpper() + "'");
                    }
                }
                catch
                {
                    format = format.Replace("MMM", "'" + fecha.ToString("MMM", culture).ToUpper() + "'");
                }
            }

            // TT can only come from the input, because the step above produces lower-case tt. It
            // is replaced by a quoted two-letter month code from the table: month 3 gives MR and
            // month 10 gives OC.
            if (format.Contains("TT"))
            {
                string mesAbreviado = string.Empty;
                switch (fecha.Month)
                {
                    case 1: mesAbreviado="JA"; break;
                    case 2: mesAbreviado="FE"; break;
                    case 3: mesAbreviado="MR"; break;
                    case 4: mesAbreviado="AL"; break;
                    case 5: mesAbreviado="MA"; break;
                    case 6: mesAbreviado="JN"; break;
                    case 7: mesAbreviado="JL"; break;
                    case 8: mesAbreviado="AU"; break;
                    case 9: mesAbreviado="SE"; break;
                    case 10: mesAbreviado="OC"; break;
                    case 11: mesAbreviado="NO"; break;
                    case 12: mesAbreviado="DE"; break;
                }
                format = format.Replace("TT", "'" + mesAbreviado + "'");
            }

            // All remaining specifiers are resolved with culture. An invalid pattern left after
            // the rewrites, such as an unmatched quote, makes ToString throw FormatException,
            // which is not caught here.
            text = fecha.ToString(format, culture);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return text;
        }

        /// <summary>
        /// Shifts fecha by sumar units named by tipo, given as a word or as the codes 1 to 5
        /// (minute, hour, day, month, year); an unknown tipo leaves the date unchanged. A negative
        /// sumar moves backwards. AddMonths and AddYears clamp the day to the target month's
        /// length, so January 31 plus one month gives the last day of February.
        /// </summary>
        public String SumarAUnaFechaYDarFormato(DateTime fecha, String format, int sumar, String tipo, System.Globalization.CultureInfo cultura)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            switch (tipo)
            {
                case "minute": fecha = fecha.AddMinutes(sumar); break;
                case "1": fecha = fecha.AddMinutes(sumar); break;
                case "hour": fecha = fecha.AddHours(sumar); break;
                case "2": fecha = fecha.AddHours(sumar); break;
                case "day": fecha = fecha.AddDays(sumar); break;
                case "3": fecha = fecha.AddDays(sumar); break;
                case "month": fecha = fecha.AddMonths(sumar); break;
                case "4": fecha = fecha.AddMonths(sumar); break;
                case "year": fecha = fecha.AddYears(sumar); break;
                case "5": fecha = fecha.AddYears(sumar); break;
               
                default:
                    break;
            }

            // The formats j and jj, in either case, are answered directly with the day of the
            // year, with jj padded to three digits (day 9 gives 009); any other format goes
            // through ParsePieceDate.
            if (format.Equals("j") || format.Equals("J") || format.Equals("jj") || format.Equals("JJ"))
            {
                if (format.Equals("jj") || format.Equals("JJ"))
                {
                    return fechaJuliana(fecha).PadLeft(3, '0');
                }
                else
                {
                    return fechaJuliana(fecha);
                }
            }
            else
            {
                string fechaFormateada = ParsePieceDate(fecha, format, cultura);
                if (fechaFormateada != null && fechaFormateada != string.Empty)
                {
                    return fechaFormateada;
                }
                else
                {
                    // This fallback runs only for an empty result, and it formats with the current
                    // culture rather than cultura.
                    return fecha.ToString(format);
                }
            }

        }
        
        #endregion

        /// <summary>
        /// Counts the days from January 1 of the same year and adds one, which gives the same value
        /// as DayOfYear: February 1 gives 32. The result is not padded.
        /// </summary>
        public String fechaJuliana(DateTime fecha)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            DateTime date = fecha;
            DateTime firstDay = new DateTime(date.Year, 1, 1);

            int julianDay = (date - firstDay).Days + 1;

            return julianDay.ToString();
        }

        /// <summary>
        /// Numbers the days of the week from 1 to 7. Sunday is 1 when the week starts on Sunday;
        /// for any other start day, Monday is 1 and Sunday is 7. A Wednesday gives 4 with a Sunday
        /// start and 3 otherwise.
        /// </summary>
        public static int Weekday(DateTime dt, DayOfWeek startOfWeek)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                if (startOfWeek == DayOfWeek.Sunday)
                {
                    return (int)dt.DayOfWeek + 1;
                }
                else
                {
                    return (int)((dt.DayOfWeek == DayOfWeek.Sunday) ? (DayOfWeek)7 : dt.DayOfWeek);
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return  0;
            }
        }



        /// <summary>
        /// Week 1 is the first week with at least four days in the new year, with weeks starting on
        /// the culture's first day, so days in early January can fall in week 52 or 53.
        /// </summary>
        public static int WeekOfYear(DateTime time,System.Globalization.CultureInfo cultura)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return (cultura.Calendar.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, cultura.DateTimeFormat.FirstDayOfWeek));
        }

        public void setVersionSerial(string versionSerial)
        {
            this.VersionSerial = versionSerial;
        }

        public string getVersionSerial()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return this.VersionSerial;
        }

        /// <summary>
        /// Devolver todas las unidades USBs
        /// </summary>
        /// <returns></returns>
        public List<String> getUSBConectados()
        {
            // Returns root names such as E:\ for each ready removable drive. Drives that are not
            // ready, such as an empty card reader slot, are skipped, and an empty list means none
            // was found.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            List<String> ret = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady)
                {
                    FileAttributes directoryInfo = File.GetAttributes(drive.Name);
                    if (Directory.Exists(drive.Name) && drive.DriveType == DriveType.Removable)
                    {
                        ret.Add(drive.Name);
                    }
                }

            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return ret;
        }
        /// <summary>
        /// Devuelve todas las unidades de red conectadas
        /// </summary>
        /// <returns></returns>
        public List<String> getUnidadesRed()
        {
            // Scans the drives the same way as getUSBConectados but keeps ready drives of type
            // Network, that is, network shares mapped to a drive letter.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            List<String> ret = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady)
                {
                    FileAttributes directoryInfo = File.GetAttributes(drive.Name);
                    if (Directory.Exists(drive.Name) && drive.DriveType == DriveType.Network)
                    {
                        ret.Add(drive.Name);
                    }

                }

            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return ret;
        }
        /// <summary>
        /// retorna la carpeta de destino seleccionada por el usuario
        /// </summary>
        /// <returns></returns>
        public String getDestinationFolder()
        {
            // Opens a folder picker starting at c:\briritor\format\ and returns the chosen path,
            // or an empty string when the dialog closes without OK. As a modal WinForms dialog, it
            // must run on the UI thread.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.SelectedPath = "c:\\briritor\\format\\";
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return fileDialog.SelectedPath;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return String.Empty;
        }

        /// <summary>
        /// Elimina un formcato en una unidad USB/UsbDisk
        /// </summary>
        /// <param name="unidadConBarrasAlFinal"></param>
        /// <param name="formato"></param>
        /// <param name="barraDeProgreso"></param>
        public void BorrarUnFormatoCoUSB(string unidadConBarrasAlFinal, string formato, ref NewProgressBar barraDeProgreso,ref Label mensajes)
        {
       // Removes a format from a drive laid out as <drive>\FORMAT, <drive>\IMAGES and
       // <drive>\CONFIGURATION, adding text to mensajes for each deleted file. Images go first
       // because their list is read from the format file itself, then the .ubc configuration, and
       // the format file last. Nothing is deleted when the FORMAT folder is missing.
       Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            #region ACTUALIZAR BARRA
            String nombreFormato = formato;
            //comprobar que no sea null string
            if (mensajes != null)
            {
                mensajes.Text=nombreFormato;
            }
            #endregion
            if (Directory.Exists(Path.Combine(unidadConBarrasAlFinal, "FORMAT")))
            {

                #region borrar imagenes asociadas al label
                //borrar imagenes asociadas al formato
                String UsbDiskConFormat = Path.Combine(unidadConBarrasAlFinal, "FORMAT");
                if (File.Exists(Path.Combine(UsbDiskConFormat, nombreFormato)))
                {

                    //Abrir los objetos del ubf y comprobar si alguna tiene imagen
                    List<BaseObject> listaDeObjetosRecuperadosDelUbf = null;
                    double anchoAreaImpresion = 0;
                    double altoAreaImpresion = 0;
                    string rutaFormatoDestino = Path.Combine(UsbDiskConFormat, nombreFormato);//ubl original
                    var deviceType = ctrlPrincipal.MachineTypes.Aplink;
                    // Loads the format's objects as an Aplink format to find the images it
                    // references.
                    listaDeObjetosRecuperadosDelUbf = this.CargarUbf(rutaFormatoDestino, out anchoAreaImpresion, out altoAreaImpresion, deviceType);

                    for (int i = 0; i < listaDeObjetosRecuperadosDelUbf.Count; i++)
                    {
                        if (listaDeObjetosRecuperadosDelUbf[i] is ImageObject && ((ImageObject)listaDeObjetosRecuperadosDelUbf[i]).Path != null)
                        {
                            String UsbDiskConImages = Path.Combine(unidadConBarrasAlFinal, "IMAGES");
                            // Only the file name of each image path is kept, so the image is
                            // looked up in the drive's IMAGES folder whatever folder the path
                            // named: C:\img\logo.bmp is deleted as <drive>\IMAGES\logo.bmp.
                            String imgName = Path.GetFileName(((ImageObject)(listaDeObjetosRecuperadosDelUbf[i])).Path);
                            if (Directory.Exists(UsbDiskConImages))
                            {
                                if (File.Exists(Path.Combine(UsbDiskConImages, imgName)))
                                {
                                    File.Delete(Path.Combine(UsbDiskConImages, imgName));
                                    mensajes.Text = "\n" + mensajes.Text + " Delete " + UsbDiskConImages;
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Borrar el formato de la unidad
                //borrar archivo configuración
                String UsbDiskConConfiguration = Path.Combine(unidadConBarrasAlFinal, "CONFIGURATION");
                // The configuration file shares the format's base name with a .ubc extension, so
                // the format LABEL1.ubl maps to LABEL1.ubc.
                String archivoConfigConFormatoSeleccionado = Path.GetFileNameWithoutExtension(Path.Combine(UsbDiskConConfiguration, nombreFormato)) + ".ubc";
                if (Directory.Exists(UsbDiskConConfiguration))
                {
                    if (File.Exists(Path.Combine(UsbDiskConConfiguration, archivoConfigConFormatoSeleccionado)))
                    {
                        File.Delete(Path.Combine(UsbDiskConConfiguration, archivoConfigConFormatoSeleccionado));
                        mensajes.Text = "\n" + mensajes.Text + " Delete " + archivoConfigConFormatoSeleccionado;
                    }
                }

                // The format file is deleted whenever the FORMAT folder exists; File.Delete does
                // not throw when the file is absent.
                File.Delete(Path.Combine(Path.Combine(unidadConBarrasAlFinal, "FORMAT"), nombreFormato));
                mensajes.Text = "\n" + mensajes.Text + " Delete " + nombreFormato;
                #endregion
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


    }
}
