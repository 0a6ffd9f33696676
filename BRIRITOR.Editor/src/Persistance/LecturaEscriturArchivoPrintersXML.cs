/*
 * Keeps a list of printers in a printers.xml file inside a folder named after the application
 * under the user's profile, using XmlSerializer. Load and Save each call CrearArchivoPrinterXML
 * first, because it sets the shared file field. It also creates the folder and an empty file when
 * they are missing. When the file already exists, it renames printers whose names repeat before
 * anything is read or written. Load replaces listaDeImpresoras with the file contents, and Save
 * writes listaDeImpresoras over the file. setListaDeImpresoras swaps in a new list before saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using BRIRITOR.Editor.Domain.Base_Objects;
using log4net;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    [System.Serializable]        
    public class LecturaEscriturArchivoPrintersXML
    {
        //Ruta fisica donde se necuentra el archivo. 
        private string file = string.Empty;

        /// <summary>
        /// Holds the in-memory printers. Load replaces it only when deserialization succeeds, and
        /// Save always writes it.
        /// </summary>
        public PrinterList listaDeImpresoras = new PrinterList();

        public LecturaEscriturArchivoPrintersXML() { }

        #region CreacionArchivo
        //Metodo para obtener el archivo xml donde estan guardadas las impresoras, en caso de no existir un archivo, se crea file printers.xml y se guarda en el directorio de cada usuario. 
        public void CrearArchivoPrinterXML(string AppName)
        {
            // ApplicationData is the roaming folder, which on Windows 6.x and later sits two
            // levels below the profile. The first parent goes up one level, and the branch below
            // goes up the second.
            string userfolderpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
                userfolderpath = Directory.GetParent(userfolderpath).ToString();

            // A null AppName throws here. Load and Save call this method outside their try blocks,
            // so the exception reaches their callers.
            string strQualifiedFolderPath = Path.Combine(userfolderpath, AppName.ToString());

            //Integro la variable file con el file donde estan guardados los atributos de las impresoras. 
            file = strQualifiedFolderPath + @"\printers.xml";

            //Pregunto si existe directorio para cada usuario 
            if (!Directory.Exists(strQualifiedFolderPath))
            {
                Directory.CreateDirectory(strQualifiedFolderPath);
                // Close releases the handle from File.Create so the later reader or writer can
                // open the file. The new file has zero bytes, so a Load right after this returns
                // null.
                File.Create(file).Close();
            }
            else
            {
                //Creo el file donde se guarda el entorno del usuario, en caso de no existir.
                if (!File.Exists(file))
                    File.Create(file).Close();
                else
                { 
                    //Llamo a la funcion que se encarga de renombrar las impresoras que estan repetidas.
                    RenombrarImpresorasRepetidas(file);
                }
            }
        }      

        //Se renombran las impresoras que estan repetidas en el file.
        private void RenombrarImpresorasRepetidas(string file)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                Dictionary<string, string> diccionarioOK = new Dictionary<string, string>();
                Dictionary<string, string> diccionarioNOTOK = new Dictionary<string, string>();

                XmlDocument doc = new XmlDocument();
                // Leaves no resolver, so external DTDs or entities are not fetched while the file
                // loads.
                doc.XmlResolver = null;
                bool loaded = true;

                try
                {
                    doc.Load(file);
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    // A file that is not well-formed XML, such as an empty one, is logged and left
                    // unchanged.
                    loaded = false;
                }

                if (loaded)
                {
                    #region Cargo las impresoras en los diccionarios

                    // This path matches the shape XmlSerializer gives a PrinterList: a PrinterList
                    // root, a listPrinters element, then the Printer items.
                    XmlNodeList node = doc.SelectNodes("/PrinterList/listPrinters/Printer");

                    if (node != null)
                    {
                        foreach (XmlNode n in node)
                        {
                            try
                            {
                                // Only the first occurrence of each name enters diccionarioOK. Any
                                // repeat makes Add throw ArgumentException.
                                diccionarioOK.Add(n["PRINTER_NAME"].InnerText, n["PRINTER_MODEL"].InnerText);
                            }
                            catch (System.ArgumentException)
                            {
                                // Each repeated name is recorded once, whether it appears two
                                // times or ten.
                                if (!diccionarioNOTOK.ContainsKey(n["PRINTER_NAME"].InnerText))
                                    diccionarioNOTOK.Add(n["PRINTER_NAME"].InnerText, n["PRINTER_MODEL"].InnerText);
                            }
                        }
                    }

                    #endregion

                    #region Recorro el diccionario de con las impreoras repetidas y las renombro de forma correcta
                    // The file is rewritten only when at least one repeated name was found.
                    if (diccionarioNOTOK.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> itemNOTOK in diccionarioNOTOK)
                        {
                            // Every node with the repeated name gets a numbered suffix, including
                            // the first one. For example, A, A, B, A becomes A_1, A_2, B, A_3.
                            XmlNodeList nodes = doc.SelectNodes("/PrinterList/listPrinters/Printer/PRINTER_NAME");

                            if (nodes != null && nodes.Count > 0)
                            {
                                int contador = 1;
                                for (int i = 0; i < nodes.Count; i++)
                                {
                                    if (nodes[i].InnerText == itemNOTOK.Key)
                                    {
                                        nodes[i].InnerText = itemNOTOK.Key + "_" + contador;
                                        contador++;
                                    }
                                }
                            }
                        }
                        //Guardo cualquier cambio que haya realizado. 
                        doc.Save(file);
                    }

                    #endregion
                }

            }
            catch (Exception ex)
            {
                // A Printer node without a PRINTER_NAME or PRINTER_MODEL child throws
                // NullReferenceException. That exception lands here, so nothing is saved.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion file  XML

        /// <summary>
        /// The wrapper refers to the caller's list itself, so later changes to that list show up in
        /// the next Save.
        /// </summary>
        public void setListaDeImpresoras(List<Printer> lista)
        {
            this.listaDeImpresoras = new PrinterList();
            this.listaDeImpresoras.listPrinters = lista;
        }

        #region Load/Save XML file
        //Metodo para deserializar el archivo file y obtener las impresoras. 
        public PrinterList Load(string AppName)
        {
            //Crear carpeta y archivo en caso de  que estas no existan
            CrearArchivoPrinterXML(AppName);

            StreamReader reader = null;
            try
            {
                reader = new StreamReader(file, System.Text.Encoding.UTF8);
                XmlSerializer s = new XmlSerializer(this.listaDeImpresoras.GetType());
                // Deserialize throws on an empty or malformed file, so the field keeps its
                // previous value.
                listaDeImpresoras = (PrinterList)s.Deserialize(reader);

                return listaDeImpresoras;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // Callers get null on any read or parse failure, and the error only goes to the
                // log.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        //Metodo para serializar las impresora y guardarlas en el file. 
        public void Save(string AppName)
        {
            //Crear carpeta y archivo en caso de  que estas no existan
            CrearArchivoPrinterXML(AppName);
           
            StreamWriter writer = null;

            PrinterList printer = this.listaDeImpresoras;

            try
            {
                // The false argument truncates the file instead of appending, so the result holds
                // only the current list.
                writer = new StreamWriter(file, false, System.Text.Encoding.UTF8);
                XmlSerializer s = new XmlSerializer(printer.GetType());
                s.Serialize(writer, printer);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a caller cannot tell whether the save succeeded.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        #endregion file Load / Save XML

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");  
    }
}
