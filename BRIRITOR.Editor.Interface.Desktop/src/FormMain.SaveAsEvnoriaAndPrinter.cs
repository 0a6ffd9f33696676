/*
 * Saves a label format under a new name, works out ink use for the selected machine and switches
 * the selected printer. Handle_SaveLabelAs asks for a name, copies the images the canvas uses,
 * moves the canvas to its new key and saves it through ctrl. CrearBitmapParaConsumo branches on
 * printer type. For HR, CalcularEvnoriaParaHR drives the renderer over TCP, reads back the
 * picolitre total and the bitmaps, and hands them to CrearFicherosParaEvnoria, which writes a
 * bitmap and, through crearXMLEvnoria, an XML file, then zips both. Other printers get a bitmap
 * file instead. Handle_SelectPrinter changes ctrl.machine and adapts the shared canvas, tab list
 * and labels to it.
 */
using DraggableTabControl;
using GenericCanvas;
using log4net;
using Rebex.Net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;
using System.Xml.Serialization;
using static BRIRITOR.Editor.Control.ctrlPrincipal;

namespace BRIRITOR.Editor.Interface.Desktop
{
    // BRIRITOR.Printer (part 006) is a namespace; the machine record is this class.
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Main windows form for the user interface
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns true only when the rename path's final GuardarUbf succeeds. If the name is
        /// unchanged, the result comes from Handle_SaveLabel. Cancelling, a failed save and any
        /// exception all give false.
        /// </summary>
        private bool Handle_SaveLabelAs()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            bool returnMe = false;
            try
            {
                // The controller is created on demand, so the translator and keyboard calls below
                // always have one.
                if (ctrl == null)
                {
                    ctrl = new ctrlPrincipal();
                }
                List<char> list = new List<char>();

                list.Add('&');
                list.Add('>');
                list.Add('<');
                list.Add('"');
                list.Add('\'');
                list.Add('!');
                list.Add('¡');
                list.Add('@');
                list.Add('#');
                list.Add('$');
                list.Add('%');
                list.Add('&');
                list.Add('*');
                list.Add('(');
                list.Add(')');
                list.Add('+');
                list.Add('·');
                list.Add('/');
                list.Add('=');
                list.Add('ª');
                list.Add('º');
                list.Add('?');
                list.Add('¿');

                // The keyboard opens with the current format name. ShowDialog blocks, so
                // keyboard.valor and keyboard.SalirYGuardar are final when they are read below.
                frmKeyboard keyboard = new frmKeyboard(ctrl, ctrl.Traductor("Frm_Main_Format"), strNombreFormato, false, list.ToArray(), 32);
                keyboard.ShowDialog();

                // Strips the extension so the old name compares with the typed one, e.g.
                // "Caja.ubf" becomes "Caja". Replace removes every ".ubf" in the string, not only
                // a trailing one.
                string viejo = strNombreFormato.Replace(".ubf", "");
                // The result may be null; the checks further down allow for that.
                string nuevo = this.NombreFormato(keyboard.valor);

                #region Renombramos Los Formatos y los Path de las imagenes (Solo en el Canvas que se está trabajando)
                // Each image on the working canvas gets its own copy of its file under
                // C:/BRIRITOR/IMAGES. The object's Path is repointed to that copy before any save.
                foreach (LabelObject labelo in ctrl.getColeccionDeObjetos())
                {
                    DateTime dt = DateTime.Now;
                    // The copy name is the current time down to ten-thousandths of a second.
                    string nombreDestino = @"C:/BRIRITOR/IMAGES/" + dt.ToString("yyMMddHHmmssffff") + ".bmp";
                    // The 100 ms pause makes consecutive copy names differ. It runs for every
                    // object, image or not.
                    Thread.Sleep(100);
                    if (labelo.CanvasObject is ImageObject)
                    {
                        string origen = ((ImageObject)labelo.CanvasObject).Path;
                        // If the source file is missing, nothing is copied and the object keeps
                        // its old path.
                        if (File.Exists(origen))
                        {
                            File.Copy(origen, nombreDestino);
                            ((ImageObject)labelo.CanvasObject).Path = nombreDestino;
                            // Only an empty Name is filled in, using the timestamp stem of the
                            // copy. An existing name is kept.
                            if (string.IsNullOrEmpty(((ImageObject)labelo.CanvasObject).Name))
                            {
                                ((ImageObject)labelo.CanvasObject).Name = Path.GetFileNameWithoutExtension(nombreDestino);
                            }
                        }
                    }
                }
                #endregion

                #region SALVAMOS EL FORMATO CON EL MISMO NOMBRE QUE ESTABA
                // The same name means a plain save; the image copies made above still count. A
                // null nuevo falls through to the rename branch.
                if (nuevo != null && nuevo.Equals(viejo))
                {
                    return Handle_SaveLabel(true, false);
                }
                #endregion


                #region SALVAMOS EL FORMATO CON OTRO NOMBRE
                else
                {
                    GenericCanvas.BriritorCanvas canvasSelecionado = null;
                    // Canvas and tab keys are the format name followed by eight spaces. Any canvas
                    // already open under the new name is removed from the canvas list, the object
                    // lists, the multi-document collection and the tabs. This frees the key before
                    // the Add below.
                    if (ListaDeCanvas.ContainsKey(nuevo + "        "))
                    {
                        BorrarUnCanvas(nuevo + "        ");
                        BorrarObjetosDeLaLista(nuevo + "        ");
                        ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.Remove(nuevo + "        ");
                        for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
                        {
                            if (tabsCanvas.TabPages[i].Text.Equals(nuevo + "        "))
                            {
                                // Only tab pages whose text equals the key exactly are removed.
                                tabsCanvas.TabPages.RemoveAt(i);
                                tabsCanvas.Update();
                            }
                        }
                    }
                    // Looks up the canvas under the old key. If there is none, canvasSelecionado
                    // stays null and null is what gets stored under the new key.
                    foreach (KeyValuePair<string, BriritorCanvas> item in ListaDeCanvas)
                    {
                        if (item.Key.Equals(viejo + "        "))
                        {
                            canvasSelecionado = item.Value;
                        }
                    }
                    // Remove comes before Add so a rename to a key that was just freed cannot
                    // clash. The same canvas instance is kept, and the object collection is then
                    // moved to the new key.
                    ListaDeCanvas.Remove(viejo + "        ");
                    ListaDeCanvas.Add(nuevo + "        ", canvasSelecionado);
                    this.CambiarColeccionDeUnCanvasDeNombre(viejo + "        ", nuevo + "        ");

                    // The save runs only if the user confirmed on the keyboard and a name exists.
                    // Otherwise the method returns false, but the canvas has already been moved to
                    // the new key.
                    if (keyboard.SalirYGuardar && nuevo != null)
                    {
                        double alto;
                        double ancho;
                        // nuevo is known to be non-null here, so the loop body runs once. The loop
                        // saves with the extra trailing true argument.
                        do
                        {
                            alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_alto.ToString()));
                            ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_ancho.ToString()));
                            returnMe = ctrl.GuardarUbf(nuevo, ancho, alto, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato, ctrl.machine, true, true);
                            if (!keyboard.SalirYGuardar)
                            {
                                return false;
                            }
                        }
                        while (nuevo == null);
                        {
                            // Adds the extension when absent, e.g. "Caja" becomes "Caja.ubf".
                            // Contains leaves any name that already holds ".ubf" anywhere
                            // unchanged.
                            if (!nuevo.Contains(".ubf"))
                            {
                                nuevo += ".ubf";
                            }
                            if (!nuevo.Equals("cancelado"))
                            {
                                alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_alto.ToString()));
                                ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(Canvas_ancho.ToString()));
                                // This second save omits the last flag. The fields set after it
                                // make later plain saves target the new file, and the format is no
                                // longer treated as new.
                                returnMe = ctrl.GuardarUbf(nuevo, ancho, alto, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato, ctrl.machine, true);
                                strNombreFormato = nuevo;
                                strRutaFormato = Path.Combine("C://BRIRITOR/FORMAT/", strNombreFormato);
                                FormatoNuevo = false;
                                canvas.FormatoNuevo = false;
                                bolTeCanvis = false;
                                canvas.bolTeCanvis = false;
                                // Only on success is the full path, always ending in ".ubf",
                                // recorded in the recent-formats list.
                                if (returnMe)
                                {
                                    string formatoArealizar = strRutaFormato;
                                    if (!formatoArealizar.EndsWith(".ubf"))
                                    {
                                        formatoArealizar += ".ubf";
                                    }
                                    ctrl.setUltimosFormatos(formatoArealizar);
                                    return true;
                                }
                                else
                                {
                                    return returnMe;
                                }
                            }
                        }
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Changes already made, such as the image copies and the canvas re-keying, are not
                // rolled back.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Funcion para calcular el evnoria de tinta en funcion del fichero de formato renderizado para cada cabezal:
        /// genera los bitmaps y el fichero de datos comprimidos para el calculo de los gastos de tinta
        /// </summary>
        private void CalcularEvnoriaParaHR()
        {

            #region Guardamos el fichero de formato en el disco
            // Writes the current format as JSON and returns that file's path. Only the file name,
            // wrapped in single quotes, goes into the command built next.
            string rutaStrJson = ctrl.GuardarFormatoEnJson(strRutaFormato);
            #endregion

            #region Enviamos el fichero de formato
            byte[] jsonFile = HRControl.EnviarJsonCompleto("'" + Path.GetFileName(rutaStrJson) + "'");
            // EnviarTCPARender sends a command and returns the reply bytes. The replies to the
            // load and full-render commands are not inspected.
            HRControl.EnviarTCPARender(jsonFile);
            #endregion

            #region Pedimos el renderizado completo para obtener bitmaps para calculo de evnoria
            HRControl.EnviarTCPARender(HRControl.RenderizarCompleto());
            #endregion

            #region Comprobamos si esta renderizando
            bool renderizado = true;
            // The status reply is polled until the four bytes at offsets 7 to 10 read as zero. A
            // zero test gives the same answer in either byte order. The last reply stays in
            // respuesta and also supplies the ink figure below.
            byte[] respuesta = HRControl.EnviarTCPARender(HRControl.Renderizando());
            while (renderizado)
            {
                byte[] datoGlobal = new byte[] { respuesta[7], respuesta[8], respuesta[9], respuesta[10] };
                if (BitConverter.ToInt32(datoGlobal, 0) == 0)
                {
                    renderizado = false;
                }
                else
                {
                    respuesta = HRControl.EnviarTCPARender(HRControl.Renderizando());
                }
            }
            #endregion

            #region Obtenemos el gasto de picolitros para el fichero de formato mandado
            byte[] datoGastoTinta = new byte[8];
            // Bytes 32 down to 25 are copied in reverse, turning a big-endian 64-bit value into
            // the little-endian order BitConverter uses on Windows. Example: bytes 25..32 = 00 00
            // 00 00 00 00 01 F4 give F4 01 00 00 00 00 00 00, which is 500 picolitres.
            int j = 32;
            for (int i = 0; i < datoGastoTinta.Length; i++)
            {
                datoGastoTinta[i] = respuesta[j];
                j--;
            }
            long GastosPicolitros = BitConverter.ToInt64(datoGastoTinta, 0);
            #endregion

            #region Obtenemos los Bitmaps del fichero de Formato.
            Bitmap bitmapEvnoria = null;
            Bitmap bitmapEvnoriaOndas = null;
            // Each image request is wrapped in its own try. If one fails, its bitmap stays null
            // and the remaining steps still run.
            try
            {
                byte[] imagenRenderBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagenCompleta());
                Bitmap imagenRender = new Bitmap(ctrl.byteArrayToImage(imagenRenderBytes));
                // The rendered image is rotated 270 degrees in place through the ref argument
                // before it is kept.
                ctrl.rotarBitmapRender270(ref imagenRender);
                bitmapEvnoria = imagenRender;
            }
            catch { }
            try
            {
                byte[] imagenRenderBytesConFicheroCompresionOndas = HRControl.EnviarTCPARender(HRControl.GetImagePasadaPorElFicheroDeFormatoDeOndas());
                Bitmap imagenConvertida = new Bitmap(ctrl.byteArrayToImage(imagenRenderBytesConFicheroCompresionOndas));
                ctrl.rotarBitmapRender270(ref imagenConvertida);
                bitmapEvnoriaOndas = imagenConvertida;
                Thread.Sleep(100);
            }
            catch
            {
            }
            #endregion

            #region Generamos el .ZIP para pasar por parámetro en el aplicativo de cálculo de evnoria
            // Ink type is always "OIL" here. A null first bitmap makes the Save in
            // CrearFicherosParaEvnoria throw inside its own try, and no archive is produced.
            CrearFicherosParaEvnoria(bitmapEvnoria, bitmapEvnoriaOndas, strRutaFormato, "OIL", GastosPicolitros);
            #endregion
        }

        /// <summary>
        /// Stages a bitmap and an XML file in C:/BRIRITOR/BITMAPS/EvnoriaHR/, zips that folder to
        /// C:/BRIRITOR/BITMAPS/&lt;name&gt;.zip and deletes the folder. For "Caja.ubf" that gives
        /// Caja.bmp, Caja.xml and Caja.zip. Any failure ends the work silently.
        /// </summary>
        private void CrearFicherosParaEvnoria(Bitmap BitmapParaEvnoria, Bitmap BitmapParaEvnoriaOndas, string fileName, string tinta, long GastosPicolitros)
        {
            try
            {
                #region CreamosLaCarpetaDondeVanLosBitmaps
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory("C:/BRIRITOR/BITMAPS/EvnoriaHR/");
                #endregion

                #region Guardamos los bitmaps
                BitmapParaEvnoria.Save("C:/BRIRITOR/BITMAPS/EvnoriaHR/" + Path.GetFileNameWithoutExtension(fileName) + ".bmp");

                #endregion

                #region Guardamos el XML de Datos
                crearXMLEvnoria("C:/BRIRITOR/BITMAPS/EvnoriaHR/" + Path.GetFileNameWithoutExtension(fileName) + ".xml", fileName, tinta, GastosPicolitros);
                #endregion

                #region Comprimimos los ficheros de Bitmap y Xml
                string directorio = @"C:/BRIRITOR/BITMAPS/EvnoriaHR/";
                string ficheroZip = @"C:/BRIRITOR/BITMAPS/" + Path.GetFileNameWithoutExtension(fileName) + ".zip";

                // The old archive is deleted first. In Update mode, OpenOrCreate would keep its
                // entries and CreateEntry would add second entries with the same names.
                if (File.Exists(ficheroZip))
                {
                    File.Delete(ficheroZip);
                }

                // The file list is taken after both files are written. Every file in the folder is
                // zipped, not just these two.
                string[] ficherosAComprimir = Directory.GetFiles(directorio);
                using (FileStream zipAComprimir = new FileStream(ficheroZip, FileMode.OpenOrCreate))
                {
                    using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(zipAComprimir, System.IO.Compression.ZipArchiveMode.Update))
                    {
                        foreach (string path in ficherosAComprimir)
                        {
                            FileInfo file = new FileInfo(path);
                            FileStream fs = file.OpenRead();
                            // Entries are named by file name only, so the archive has no folders.
                            // The archive is written out when its using block disposes it.
                            Stream ficheroZipStream = archive.CreateEntry(file.Name).Open();
                            fs.CopyTo(ficheroZipStream);
                            ficheroZipStream.Close();
                            fs.Close();
                        }
                    }
                }
                #endregion

                #region Borramos el origen no comprimido
                if (Directory.Exists("C:/BRIRITOR/BITMAPS/EvnoriaHR/"))
                {
                    // The recursive delete leaves no staging folder for the next run.
                    Directory.Delete("C:/BRIRITOR/BITMAPS/EvnoriaHR/", true);
                }
                #endregion
            }
            catch { }
        }

        /// <summary>
        /// Serializes the frmHREvnoria.MiXMLEvnoria record to ruta. The format name keeps its
        /// extension, the resolution is fixed at 180 by 180, and the picolitre count is written as
        /// text. StreamWriter overwrites any existing file, and using disposes it.
        /// </summary>
        private void crearXMLEvnoria(string ruta, string fileName, string tinta, long GastosPicolitros)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(frmHREvnoria.MiXMLEvnoria));
            frmHREvnoria.MiXMLEvnoria miXmlEvnoria = new frmHREvnoria.MiXMLEvnoria
            {
                FormatName = Path.GetFileName(fileName),
                XResolution = "180",
                YResolution = "180",
                inkType = tinta,
                Picolitros = GastosPicolitros.ToString()
            };
            using (TextWriter writer = new StreamWriter(ruta))
            {
                serializer.Serialize(writer, miXmlEvnoria);
            }
        }

        /// <summary>
        /// HR machines take a calculation path and return early, before the closing log line. Other
        /// machines get a bitmap written to C:/BRIRITOR/BITMAPS under the format's name.
        /// </summary>
        private void CrearBitmapParaConsumo()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            bool creadoCorrectamente = true;
            // Both names come from the current format name, e.g. "Caja.ubf" gives "Caja.bmp" and
            // C:\BRIRITOR\FORMAT\Caja.ubf.
            string nombreDelFichero = Path.GetFileNameWithoutExtension(strNombreFormato) + ".bmp";
            string rutaFormato = Path.Combine(@"C:\BRIRITOR\FORMAT", Path.GetFileNameWithoutExtension(strNombreFormato) + ".ubf");

            // The overwrite question is asked only for non-HR machines, since only they write this
            // bitmap.
            if (File.Exists(Path.Combine("C:/BRIRITOR/BITMAPS", nombreDelFichero)) && ctrl.machine.PRINTER_TYPE != MachineTypes.HR)
            {
                frmMensajePreguntaSioNo confirmaGenerarImages = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_sms_copy_Images_Exist"));
                confirmaGenerarImages.ShowDialog();
                if (!confirmaGenerarImages.RespuestaAfirmativa)
                {
                    creadoCorrectamente = false;
                }
            }

            if (creadoCorrectamente)
            {
                //ParaConsumoIndividual
                Bitmap bitmap = null;
                Bitmap bitmapConsumhr = null;

                if (ctrl.machine.PRINTER_TYPE == MachineTypes.HR)
                {
                    #region HREvnoria
                    frmMensajePreguntaSioNo presentarFormularioHREvnoria = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Evnoria_HR_Mensaje_Avanzados_O_Defecto"))
                    {
                        botonAceptarImagen = Resources.AvancedTable,
                        botonCancelarImagen = Resources.act_bold
                    };
                    presentarFormularioHREvnoria.ShowDialog();
                    // Yes opens the advanced consumption form on the saved format file. No runs
                    // the default calculation.
                    if (presentarFormularioHREvnoria.RespuestaAfirmativa)
                    {
                        frmHREvnoria frmConsumosHR = new frmHREvnoria(ctrl, rutaFormato);
                        frmConsumosHR.ShowDialog();
                        return;
                    }
                    else
                    {
                        // The progress window is closed on both the success and the failure path.
                        clsLongProcess longProcess = new clsLongProcess(ctrl, "", "");
                        try
                        {
                            // Exceptions from the JSON, render and status steps are not caught
                            // inside CalcularEvnoriaParaHR, so they arrive here and show the error
                            // message.
                            CalcularEvnoriaParaHR();
                            longProcess.Close();
                        }
                        catch
                        {
                            longProcess.Close();
                            frmMensajeUnicoOk mensajeFormatoHRIncorrecto = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor(""), Frm_Message_Image.Hand_Error, true);
                            mensajeFormatoHRIncorrecto.ShowDialog();
                        }
                        return;
                    }
                    #endregion
                }
                else
                {
                    // The canvas size is passed as whole numbers, together with the saved format
                    // path.
                    bitmap = ctrl.getBitmapEvnoria(Convert.ToInt32(Canvas_ancho), Convert.ToInt32(Canvas_alto), rutaFormato);
                    // The name is matched in upper case. BICOLOR and MULTIHEAD machines keep a
                    // plain copy of the bitmap; all others get a Floyd–Steinberg dithered version
                    // from BitmapConverter.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("BICOLOR") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD"))
                    {
                        bitmapConsumhr = new Bitmap(bitmap);
                    }
                    else
                    {
                        bitmapConsumhr = new Bitmap(Persistance.BitmapConverter.ConvertBitmap(bitmap, Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg));
                    }

                    //Restauramos los dpis para que al cambiar los dpis, si están configurados los dpis EnBit, se mantengan.
                    bitmapConsumhr.SetResolution(180, 180);
                    // The folder is created if it is missing. Any existing file is deleted, which
                    // was confirmed above, and the bitmap is saved at 96 dpi.
                    if (!System.IO.Directory.Exists("C:/BRIRITOR/BITMAPS"))
                    {
                        System.IO.Directory.CreateDirectory("C:/BRIRITOR/BITMAPS");
                    }
                    if (File.Exists(Path.Combine("C:/BRIRITOR/BITMAPS", nombreDelFichero)))
                    {
                        File.Delete(Path.Combine("C:/BRIRITOR/BITMAPS", nombreDelFichero));
                    }
                    bitmapConsumhr.SetResolution(96, 96);
                    bitmapConsumhr.Save(Path.Combine("C:/BRIRITOR/BITMAPS", nombreDelFichero));

                    // The message shows the generated file name inserted into the translated text.
                    frmMensajeUnicoOk mensajeImagenGenerada = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), string.Format(ctrl.Traductor("Frm_Main_sms_copy_Images"), nombreDelFichero), Frm_Message_Image.Hand_Ok, true, false, "", 2000);
                    mensajeImagenGenerada.ShowDialog();
                }
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// The canvas is adapted to ctrl.machine whenever a machine is set, even if the dialog was
        /// cancelled. With the flag set, the dialog lists only machines that can take an exported
        /// format.
        /// </summary>
        public void Handle_SelectPrinter(bool excluirImpresorasNegrasParaExportarFormato = false)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            ArrayList impresoraMostrar = new ArrayList();
            #region CadaCanvasSuImpresora
            // Collects the machine id of every BriritorCanvas found directly among each tab's
            // controls. The dialog receives this list.
            for (int i = 0; i < tabsCanvas.TabPages.Count; i++)
            {
                for (int j = 0; j < tabsCanvas.TabPages[i].Controls.Count; j++)
                {
                    if (tabsCanvas.TabPages[i].Controls[j] is BriritorCanvas)
                    {
                        BriritorCanvas canvasMostrar = (BriritorCanvas)tabsCanvas.TabPages[i].Controls[j];
                        impresoraMostrar.Add(canvasMostrar.idMaquinaParaCanvas);
                    }
                }
            }
            #endregion

            string impresoraParaAppname = string.Empty;
            // The printer list file is looked up by the product name of the executing assembly, or
            // by the entry assembly's name when no product attribute is present.
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                impresoraParaAppname = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                impresoraParaAppname = ((AssemblyProductAttribute)attributes[0]).Product;
            }

            PrinterList lista = new LecturaEscriturArchivoPrintersXML().Load(impresoraParaAppname);

            // When exporting, a machine stays only if its name lacks MULTIHEAD and
            // ctrl.getMaquinaNuevaV2 accepts it. Except also drops duplicates and compares with
            // Printer's own equality.
            if (excluirImpresorasNegrasParaExportarFormato)
            {
                //Exluimos todas las maquinas pequeñas porque no tienen este puerto
                List<Printer> listaExcluir = new List<Printer>();
                foreach (Printer item in lista.listPrinters)
                {
                    if (!item.PMAQUINA.NAME.ToUpper().Contains("MULTIHEAD"))
                    {
                        if (!ctrl.getMaquinaNuevaV2(item))
                        {
                            listaExcluir.Add(item);
                        }
                    }
                    else
                    {
                        listaExcluir.Add(item);
                    }
                }

                List<Printer> ListaNueva = new List<Printer>();
                ListaNueva = lista.listPrinters.Except(listaExcluir).ToList();

                lista.listPrinters = ListaNueva;
            }
            // The type is captured before the dialog so a change of machine type can be detected
            // afterwards.
            MachineTypes typeMaquinaActual = ctrl.machine.PRINTER_TYPE;


            frmSelectExistingPrinter frmSelectExisting = new frmSelectExistingPrinter(ctrl, lista, impresoraMostrar, excluirImpresorasNegrasParaExportarFormato);
            frmSelectExisting.ShowDialog();
            // Confirming resets the version label and the connection picture's Tag. A change of
            // machine type also creates a new canvas, passing the index of the last tab.
            if (frmSelectExisting.SalirYGuardar)
            {
                lblVersionDeLaMaquina.Text = "V-?";
                picMaquinaConectada.Tag = null;
                if (typeMaquinaActual != ctrl.machine.PRINTER_TYPE)
                {
                    CrearUnCanvasNuevo(tabsCanvas.TabPages.Count - 1);
                }
                Printer impresoraSeleccionada = frmSelectExisting.pprinter;
                PonerNombreImpresora();
            }
            if (ctrl.machine != null)
            {
                // Width and height strings from the machine record are converted in the current
                // culture. The canvas is resized and its format is set to the type name.
                if (ctrl.machine.PRINTER_TYPE == MachineTypes.Aplink)
                {
                    double anchoVieneDeLaImpresora = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    double altoVieneDeLaImpresora = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));

                    // Aplink uses 100 % zoom set before resizing; TJX below uses 200 % set after.
                    canvas.ZoomPct = 100;
                    canvas.SetSize(anchoVieneDeLaImpresora, altoVieneDeLaImpresora);
                    canvas.Refresh();
                    canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();


                    // For modal printers, the head count follows from the raw HEIGHT string in
                    // steps of 71.8: "71.8" gives 1, "143.6" gives 2, "215.4" gives 3 and "287.2"
                    // gives 4. Any other text, such as "71,8", leaves the heads unchanged.
                    if (ctrl.machine.modalsPrinters != null)
                    {
                        if (ctrl.machine.modalsPrinters.Count > 0)
                        {
                            ctrl.machine.IsModalPrinter = true;

                            switch (ctrl.machine.PMAQUINA.HEIGHT)
                            {
                                case "71.8":
                                    ctrl.machine.PMAQUINA.HEADS = 1;
                                    ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                                    for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                                    {
                                        BaseMachine.heads cabezal = new BaseMachine.heads();
                                        cabezal.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                        cabezal.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                        // The canvas position is the modal printer's altura plus
                                        // one, so altura 0 becomes position 1.
                                        cabezal.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;
                                        ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(cabezal);
                                    }
                                    break;

                                case "143.6":
                                    ctrl.machine.PMAQUINA.HEADS = 2;
                                    ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                                    for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                                    {
                                        BaseMachine.heads cabezal = new BaseMachine.heads();
                                        cabezal.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                        cabezal.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                        cabezal.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;
                                        ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(cabezal);
                                    }
                                    break;

                                case "215.4":
                                    ctrl.machine.PMAQUINA.HEADS = 3;
                                    ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                                    for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                                    {
                                        BaseMachine.heads cabezal = new BaseMachine.heads();
                                        cabezal.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                        cabezal.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                        cabezal.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;
                                        ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(cabezal);
                                    }
                                    break;

                                case "287.2":
                                    ctrl.machine.PMAQUINA.HEADS = 4;
                                    ctrl.machine.PMAQUINA.LISTA_CABEZALES = new List<BaseMachine.heads>();
                                    for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                                    {
                                        BaseMachine.heads cabezal = new BaseMachine.heads();
                                        cabezal.ID_CABEZAL = ctrl.machine.modalsPrinters[i].id;
                                        cabezal.COLOR_CABEZAL = ctrl.machine.modalsPrinters[i].color;
                                        cabezal.POSICION_CANVAS = ctrl.machine.modalsPrinters[i].altura + 1;
                                        ctrl.machine.PMAQUINA.LISTA_CABEZALES.Add(cabezal);
                                    }
                                    break;
                            }
                        }
                    }

                    // Read after the switch, so the canvas gets either the rebuilt count or the
                    // unchanged one.
                    canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                    ctrl.MachineType = MachineTypes.Aplink;
                }

                else if(ctrl.machine.PRINTER_TYPE == MachineTypes.TJX)
                {
                    // TJX sets a 200 % zoom after resizing and also stores the type name as the
                    // canvas format.
                    double anchoVieneDeLaImpresora = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    double altoVieneDeLaImpresora = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));

                    canvas.SetSize(anchoVieneDeLaImpresora, altoVieneDeLaImpresora);
                    canvas.ZoomPct = 200;
                    canvas.Refresh();
                    canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                    ctrl.MachineType = MachineTypes.TJX;
                }
                else if (ctrl.machine.PRINTER_TYPE == MachineTypes.HR)
                {
                    // HR sets PRINTER_TYPE before formatoDelCanvas so the format text reads "HR",
                    // then updates the repository options.
                    double anchoVieneDeLaImpresora = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    double altoVieneDeLaImpresora = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));

                    canvas.SetSize(anchoVieneDeLaImpresora, altoVieneDeLaImpresora);
                    canvas.ZoomPct = 100;
                    canvas.Refresh();
                    ctrl.MachineType = MachineTypes.HR;
                    ctrl.machine.PRINTER_TYPE = MachineTypes.HR;
                    canvas.formatoDelCanvas = ctrl.machine.PRINTER_TYPE.ToString();
                    VisualizacionOpcionesRepositorio();
                }
                // Objects left outside the resized canvas are only reported; this code does not
                // move them.
                if (canvas.getOutOfCanvasSomeObject())
                {
                    frmMensajeUnicoOk sms = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_No_Resize_Canvas"), Frm_Message_Image.Hand_Warning, true);
                    sms.ShowDialog();
                }
                // These refresh steps run for any machine type, including types not handled by the
                // branches above.
                refrescarArbolObjetos();
                PonerNombreImpresora();
                CargarFotoImpresora(ctrl.machine.PMAQUINA.NAME);
                canvas.RedrawCanvas();
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }
    }
}
