using BRIRITOR.Editor.Domain;
using System;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;
using Neodynamic.WinControls.BarcodeProfessional;
using log4net;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlClient;
using BRIRITOR.Editor.Persistance;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Drawing;

namespace BRIRITOR.Editor.Control
{
    //Control principal de la aplicación
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Returns true on failure and false on success, the reverse of a success flag. Only the
        /// keys of formatos are read. Each key names a file in the source FORMAT folder, which is
        /// treated as a zip archive and extracted before anything is copied. Laser is passed to
        /// MirarSiExistenDirectorios and also suppresses the .ubc configuration copy.
        /// </summary>
        public bool copiarUnFormatoHR(string unidadConBarrasAlFinalOrigen, string unidadConBarrasAlFinalDestino, Dictionary<string, string> formatos, ref NewProgressBar barraDeProgreso, ref System.Windows.Forms.Label mensajes, bool Laser = false)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Becomes true when a format's objects cannot be loaded or when any exception reaches
            // the outer catch, and is returned as is.
            bool error = false;
            // Declared outside the try so that the finally block can remove the temporary folder
            // and file on both the success and the failure paths.
            string tempFolderLabel = string.Empty;
            string pathFormatFile = string.Empty;
            string tmpFileName = string.Empty;

            try
            {
                //Barra de progreso
                double numeroParaIncrementos = 0;
                if (!(barraDeProgreso == null))
                {
                    // The division is done on integers before the assignment to double. For
                    // example, 3 formats give 33 rather than 33.33, and 7 give 14. An empty
                    // dictionary throws DivideByZeroException here, and the catch turns that into
                    // a true return.
                    numeroParaIncrementos = (100 / formatos.Count);
                }

                //Mira si los directorios tienen que estar creados y si es asi no los vuelve a crear.
                MirarSiExistenDirectorios(unidadConBarrasAlFinalDestino, Laser);

                // Keeps the real source root. unidadConBarrasAlFinalOrigen is repointed to the
                // temporary folder inside the loop, and every later format must still be read from
                // the original FORMAT folder.
                string carpetaOrigenFormatos = unidadConBarrasAlFinalOrigen;
                string formatName = string.Empty;
                foreach (KeyValuePair<string, string> format in formatos)
                {
                    barraDeProgreso.Value = 0;
                    formatName = format.Key;

                    // The same folder is computed on every pass: the LABEL subfolder under the
                    // per-user application data folder.
                    tempFolderLabel = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRIRITOR", "LABEL");
                    pathFormatFile = Path.Combine(carpetaOrigenFormatos, @"FORMAT\" + formatName);
                    tmpFileName = Path.Combine(tempFolderLabel, Path.GetFileName(pathFormatFile));

                    // CreateTempFolder removes any existing folder and recreates it. Each archive
                    // is therefore extracted into an empty folder, and files left by the previous
                    // format cannot collide with ZipFile.ExtractToDirectory, which throws when a
                    // target file already exists.
                    CreateTempFolder(tempFolderLabel);

                    if (File.Exists(tmpFileName))
                    {
                        DeleteTempFile(tmpFileName);
                    }

                    // The format file is read as a zip archive. A file that is not one throws, and
                    // the outer catch logs it and ends the loop for all remaining formats.
                    ZipFile.ExtractToDirectory(pathFormatFile, tempFolderLabel);

                    // From here on, every source path built from this variable (FORMATLCX, IMAGES,
                    // FONTS, CONFIGURATION) points into the extracted archive, not the original
                    // drive.
                    unidadConBarrasAlFinalOrigen = tempFolderLabel;

                    //Contien la carpeta de LCX
                    if (Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMATLCX")))
                    {
                        // For example, the key "Label1" becomes "Label1.ubf". "Label1.UBF" is kept
                        // unchanged because the extension test is case-insensitive.
                        string formatNameLCX = formatName;
                        if (!formatNameLCX.ToLower().EndsWith(".ubf"))
                        {
                            formatNameLCX = formatNameLCX + ".ubf";
                        }

                        string pathFormatFileFromLCX = Path.Combine(unidadConBarrasAlFinalOrigen, @"FORMATLCX\" + formatNameLCX);

                        #region Exportar exactamente miniatura y imagenes utilizadas

                        // If this .ubf is missing, the dependency copy is skipped and formatName
                        // keeps its original form. The final format copy below then finds no
                        // source file, throws, and the catch reports failure.
                        if (File.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, @"FORMATLCX\" + formatNameLCX)))
                        {
                            List<BRIRITOR.Editor.Domain.BaseObject> objectParaExportar = null;
                            double widthExport = 0;
                            double heightExport = 0;

                            // formatName gets the same extension as formatNameLCX, so the later
                            // .ubc name and the format copy refer to the file that was found.
                            if (!formatName.ToLower().EndsWith(".ubf"))
                            {
                                formatName = formatName + ".ubf";
                            }

                            string pathFormat = Path.Combine(unidadConBarrasAlFinalOrigen, @"FORMATLCX\" + formatName);
                            string UbfFormatNameAFMToXML = string.Empty;

                            // V2 formats are first converted into a separate UBF file, and that
                            // file is loaded instead. For any other format the returned path stays
                            // empty and the extracted file is loaded directly.
                            if (FormatoesDeMaquinaV2(pathFormat))
                            {
                                // The version read from the format is handed to the converter.
                                // machine is a field of this class that is shared with the other
                                // calls.
                                int lastVersionUBSuperior = ComprobarVersionDeUnFormato(pathFormat, machine);

                                UbfFormatNameAFMToXML = FachadaAplink.getControlConvertirUbYEnviarMRXCE(this, machine, lastVersionUBSuperior).ConvertirMRXV2_a_FicheroUBF(pathFormat, "");
                            }

                            // A load failure is only logged here and not rethrown.
                            // objectParaExportar stays null, the branch below marks the call as
                            // failed, and the configuration and format file are still copied
                            // afterwards.
                            try
                            {
                                if (UbfFormatNameAFMToXML != string.Empty)
                                {
                                    objectParaExportar = CargarUbf(UbfFormatNameAFMToXML, out widthExport, out heightExport, MachineTypes.Aplink);
                                }
                                else
                                {
                                    objectParaExportar = CargarUbf(pathFormat, out widthExport, out heightExport, MachineTypes.Aplink);
                                }
                            }
                            catch (Exception exCarga)
                            {
                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exCarga.ToString());
                            }

                            if (objectParaExportar != null)
                            {
                                // Splits the per-format step among the loaded objects. For
                                // example, 2 formats give a step of 50. With 4 objects the step
                                // becomes 12.5, and Convert.ToInt32 rounds half to even, so each
                                // object adds 12.
                                numeroParaIncrementos = numeroParaIncrementos / objectParaExportar.Count;
                                for (int j = 0; j < objectParaExportar.Count; j++)
                                {
                                    // Only images that have a path are handled. The path is
                                    // reduced to its file name, so images are always looked up
                                    // directly in the extracted IMAGES folder, whatever directory
                                    // the object pointed to.
                                    if (objectParaExportar[j] is BRIRITOR.Editor.Domain.ImageObject && (((BRIRITOR.Editor.Domain.ImageObject)objectParaExportar[j]).Path != null))
                                    {
                                        string pathImagen = Path.GetFileName(((BRIRITOR.Editor.Domain.ImageObject)objectParaExportar[j]).Path);
                                        //UBF
                                        if (((BRIRITOR.Editor.Domain.ImageObject)objectParaExportar[j]).bolPictograma)
                                        {
                                            string OrigenIMAGES = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
                                            string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");
                                            string imagenReducida = pathImagen;
                                            string imagenTachada = pathImagen;

                                            #region Image
                                            if (pathImagen.EndsWith("bmp"))
                                            {
                                                imagenReducida = pathImagen.Replace(".bmp", "d.bmp");
                                                imagenTachada = pathImagen.Replace(".bmp", "t.bmp");
                                            }
                                            if (pathImagen.EndsWith("gif"))
                                            {
                                                imagenReducida = pathImagen.Replace(".gif", "d.bmp");
                                                imagenTachada = pathImagen.Replace(".gif", "t.bmp");
                                            }

                                            // Each variant is copied only if it exists in the
                                            // source, and a missing one is skipped without notice.
                                            // The destination file is deleted first because
                                            // File.Copy without the overwrite flag throws when the
                                            // target exists.
                                            if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, imagenReducida)))
                                            {
                                                if (File.Exists(Path.Combine(Destino, imagenReducida)))
                                                {
                                                    File.Delete(Path.Combine(Destino, imagenReducida));
                                                }

                                                File.Copy(Path.Combine(OrigenIMAGES, imagenReducida), Path.Combine(Destino, imagenReducida));
                                                if (mensajes != null)
                                                {
                                                    mensajes.Text = "Copy Image " + pathImagen.ToString();
                                                }
                                            }

                                            if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, imagenTachada)))
                                            {
                                                if (File.Exists(Path.Combine(Destino, imagenTachada)))
                                                {
                                                    File.Delete(Path.Combine(Destino, imagenTachada));
                                                }

                                                File.Copy(Path.Combine(OrigenIMAGES, imagenTachada), Path.Combine(Destino, imagenTachada));
                                                if (mensajes != null)
                                                {
                                                    mensajes.Text = "Copy Image " + pathImagen.ToString();
                                                }
                                            }
                                            #endregion Image
                                        }
                                        else
                                        {
                                            #region Imagen UBF
                                            string OrigenIMAGES = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
                                            string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");

                                            // Non-pictogram images are copied under their own file
                                            // name, using the same exists-then-delete-then-copy
                                            // rule as the pictogram variants.
                                            if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, pathImagen)))
                                            {
                                                if (File.Exists(Path.Combine(Destino, pathImagen)))
                                                {
                                                    File.Delete(Path.Combine(Destino, pathImagen));
                                                }

                                                File.Copy(Path.Combine(OrigenIMAGES, pathImagen), Path.Combine(Destino, pathImagen));
                                                if (mensajes != null)
                                                {
                                                    mensajes.Text = "Copy Image " + pathImagen.ToString();
                                                }
                                            }
                                            #endregion Imagen UBF
                                        }
                                    }

                                    // A font found in the extracted FONTS folder replaces any copy
                                    // at the destination. Otherwise, the files listed by
                                    // getFontFileNames are taken from the system fonts folder, but
                                    // only those the destination lacks, so existing destination
                                    // fonts are kept.
                                    if (objectParaExportar[j] is TextObject && (((TextObject)objectParaExportar[j]).fuente != null))
                                    {
                                        #region Copia de fuentes
                                        string pathFont = ((TextObject)objectParaExportar[j]).fuente;
                                        string OrigenFONTS = Path.Combine(unidadConBarrasAlFinalOrigen, "FONTS");
                                        string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "FONTS");

                                        if (Directory.Exists(OrigenFONTS) && File.Exists(Path.Combine(OrigenFONTS, pathFont)))
                                        {
                                            if (File.Exists(Path.Combine(Destino, pathFont)))
                                            {
                                                File.Delete(Path.Combine(Destino, pathFont));
                                            }

                                            File.Copy(Path.Combine(OrigenFONTS, pathFont), Path.Combine(Destino, pathFont));
                                            if (mensajes != null)
                                            {
                                                mensajes.Text = "Copy Font " + pathFont.ToString();
                                            }
                                        }
                                        else
                                        {
                                            foreach (var item in getFontFileNames(pathFont))
                                            {
                                                if (!File.Exists(Path.Combine(Destino, item)))
                                                {
                                                    // A name returned by getFontFileNames that is absent
                                                    // from the system fonts folder makes File.Copy
                                                    // throw. That exception ends the loop through the
                                                    // outer catch.
                                                    File.Copy(@"C:\Windows\Fonts\" + item, Path.Combine(Destino, item));

                                                    if (mensajes != null)
                                                    {
                                                        mensajes.Text = "Copy Font " + item.ToString();
                                                        mensajes.Refresh();
                                                    }
                                                }
                                            }
                                        }
                                        #endregion Copia de fuentes
                                    }

                                    // The bar only advances while the sum stays below 100. The
                                    // final step is left to the assignment after the format, which
                                    // forces the bar to 100.
                                    if (numeroParaIncrementos > 0)
                                    {
                                        if (barraDeProgreso.Value + Convert.ToInt32(numeroParaIncrementos) < 100)
                                        {
                                            barraDeProgreso.Value = barraDeProgreso.Value + Convert.ToInt32(numeroParaIncrementos);
                                        }
                                    }
                                }
                                // Reached whenever the objects loaded, even when some of the
                                // images or fonts they reference were missing in the source.
                                mensajes.Text = "Copy correct " + pathFormat;
                            }
                            else
                            {
                                mensajes.Text = "Error copying " + pathFormat;
                                error = true;
                            }
                        }

                        #endregion Exportar exactamente miniatura y imagenes utilizadas


                        #region Exportar la configuración UBC
                        // Format files move from the archive's FORMATLCX folder to the
                        // destination's FORMAT folder.
                        string ordenOrigen = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMATLCX");
                        string ordendestino = Path.Combine(unidadConBarrasAlFinalDestino, "FORMAT");
                        // The configuration file shares the format's base name. For example,
                        // formatName "Label1.ubf" gives "Label1.ubc".
                        string formatoUBC = Path.GetFileNameWithoutExtension(Path.Combine(ordenOrigen, formatName)) + ".ubc";

                        // Laser exports never carry the .ubc configuration, even when the archive
                        // contains one.
                        if (Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION")) && !Laser)
                        {
                            string ordenOrigenUBC = Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION");
                            string ordendestinoUBC = Path.Combine(unidadConBarrasAlFinalDestino, "CONFIGURATION");

                            if (File.Exists(Path.Combine(ordenOrigenUBC, formatoUBC)))
                            {
                                string origen3 = Path.Combine(ordenOrigenUBC, formatoUBC);
                                string destino3 = Path.Combine(ordendestinoUBC, formatoUBC);
                                if (File.Exists(destino3))
                                {
                                    File.Delete(destino3);
                                }
                                File.Copy(origen3, destino3);
                                if (mensajes != null)
                                {
                                    mensajes.Text = "Copy " + destino3.ToString();
                                }
                            }
                        }
                        #endregion Exportar la configuración UBC

                        // ordenOrigen is built from FORMATLCX just above, so this test holds every
                        // time and the format file is always copied once this branch is reached.
                        if (ordenOrigen.Contains("FORMATLCX"))
                        {
                            string origen = Path.Combine(ordenOrigen, formatName);
                            string destino = Path.Combine(ordendestino, formatName); 

                            if (File.Exists(destino))
                            {
                                File.Delete(destino);
                            }

                            File.Copy(origen, destino);
                        }
                    }

                    // Each format ends with a full bar. The next format resets it to 0 at the top
                    // of the loop.
                    if (barraDeProgreso.Value != 100)
                    {
                        barraDeProgreso.Value = 100;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining formats. Files already copied to the
                // destination are left in place.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                error = true;
            }
            finally
            {
                // Runs on both success and failure. DeleteTempFolder rethrows, so a failed delete
                // here leaves the method with that exception instead of a return value.
                // tmpFileName lies inside the temporary folder, so once the folder is gone its
                // delete finds nothing.
                DeleteTempFolder(tempFolderLabel);
                DeleteTempFile(tmpFileName);
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return error;
        }

        /// <summary>
        /// Guarantees an empty folder at tmpFolder: an existing folder is removed with all its
        /// contents and then recreated.
        /// </summary>
        private void CreateTempFolder(string tmpFolder)
        {
            if (Directory.Exists(tmpFolder))
            {
                DeleteTempFolder(tmpFolder);
            }

            Directory.CreateDirectory(tmpFolder);
        }

        /// <summary>
        /// Deletes the folder recursively when it exists. Any IO or access exception is rethrown
        /// unchanged to the caller.
        /// </summary>
        private void DeleteTempFolder(string tmpFolder)
        {
            try
            {
                if (Directory.Exists(tmpFolder))
                {
                    Directory.Delete(tmpFolder, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a single file, despite the parameter name. A missing file is ignored, and any
        /// other failure propagates to the caller.
        /// </summary>
        private void DeleteTempFile(string tmpFolder)
        {
            try
            {
                if (File.Exists(tmpFolder))
                {
                    File.Delete(tmpFolder);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Comprobamos las multilíneas, si tienen imagen para guardar que no vuelva a guardar la imagen.
        /// </summary>
        public void comprobarMultilineas(ref List<BaseObject> objList)
        {
            //comprobamos las multilineas
            for (int i = 0; i < objList.Count; i++)
            {
                // Only multiline literal texts are touched. The list itself is never reassigned;
                // its objects are updated in place.
                if (objList[i] is TextLiteralAplink && ((TextLiteralAplink)objList[i]).Multilinea)
                {
                    // This 100×100 bitmap only supplies the Graphics handed to
                    // devolverBitmapDelMultilinea. The rendered bitmap comes back as a separate
                    // object, and all three are disposed at the end of the iteration.
                    Bitmap lienzo = new Bitmap(100, 100);
                    Graphics g = Graphics.FromImage(lienzo);
                    Bitmap miBMP = devolverBitmapDelMultilinea(((TextLiteralAplink)objList[i]), g);

                    // When a fixed image path is already stored, the Base64 text is rebuilt from
                    // that file on disk and no new file is written. A path to a missing file makes
                    // the Bitmap constructor throw.
                    if (((TextLiteralAplink)objList[i]).enviarComoImagenFijaPath != null && ((TextLiteralAplink)objList[i]).enviarComoImagenFijaPath != String.Empty)
                    {
                        // Disposing the bitmap releases the lock that GDI+ keeps on a file opened
                        // through this constructor.
                        using (Bitmap bmpFichero = new Bitmap(((TextLiteralAplink)objList[i]).enviarComoImagenFijaPath))
                        {
                            ((TextLiteralAplink)objList[i]).Imagen_Multilinea = ImagenABase64(bmpFichero);
                        }
                    }
                    else
                    {
                        // The name is built from day, month, year, seconds and milliseconds, with
                        // no hour or minute, so names can repeat across minutes and Save would
                        // overwrite the older file. Bitmap.Save throws when C:/BRIRITOR/IMAGES does
                        // not exist.
                        string UBXname_Multilinea = System.DateTime.Now.ToString("ddMMyyyyssfff") + ".bmp";
                        miBMP.Save("C:/BRIRITOR/IMAGES/" + UBXname_Multilinea);
                        ((TextLiteralAplink)objList[i]).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + UBXname_Multilinea;
                        ((TextObject)objList[i]).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + UBXname_Multilinea;

                        // The same Base64 text and image path are written through both the
                        // TextLiteralAplink and the TextObject views of the object.
                        string bytesA64 = ImagenABase64(miBMP);

                        ((TextObject)objList[i]).Imagen_Multilinea = bytesA64;
                        ((TextLiteralAplink)objList[i]).Imagen_Multilinea = bytesA64;
                    }

                    if (miBMP != null)
                    {
                        miBMP.Dispose();
                    }
                    g.Dispose();
                    lienzo.Dispose();
                }
            }
        }

        /// <summary>
        /// Guarda un objeto UBF para poder ser exportable y no perder la información dde las variables
        /// </summary>
        /// <param name="file">Ruta del ubf</param>
        /// <param name="objList">Lista de objetos</param>
        /// <param name="formatWidth">ancho del formato</param>
        /// <param name="formatHeight">largo del formato</param>
        /// <returns>True/False si ha guardado correctamente</returns>
        public bool ReGuardarFormatosParaLaExportacion(string file, List<BaseObject> objList, double formatWidth, double formatHeight, string maquina)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The machine name selects both the writer (index 3 or 2 of
            // getControlLecturaEscritura) and the format tag passed to SaveLabelToExport. This
            // controller is passed along, and the writer's boolean result is returned unchanged.
            if (getMaquinaNuevaV2(maquina))
            {
                return FachadaAplink.getControlLecturaEscritura(3).SaveLabelToExport(file, objList, formatWidth, formatHeight, this, "LCX");
            }
            else
            {
              return  FachadaAplink.getControlLecturaEscritura(2).SaveLabelToExport(file, objList, formatWidth, formatHeight, this, "MRX 735");
            }

        }

        /// <summary>
        /// Copiar formatos
        /// </summary>
        /// <param name="unidadConBarrasAlFinalOrigen">Ruta donde se encuentran los formatos</param>
        /// <param name="unidadConBarrasAlFinalDestino">Ruta destino donde se quieren copiar los formatos</param>
        /// <param name="formatos">Formatos seleccionados</param>
        /// <param name="barraDeProgreso">Barra que refleja el progreso para copiar</param>
        /// <param name="mensajes">Mensaje que indica lo que se esta copiando</param>
        public string copiarUnFormatoHR(string unidadConBarrasAlFinalOrigen, string unidadConBarrasAlFinalDestino, List<string> formatos, ref NewProgressBar barraDeProgreso, ref System.Windows.Forms.Label mensajes, bool formatoActual)
        {
            // Returns "OK" or "ERROR". Processing stops at the first format whose .ubf is missing
            // or fails to export, and earlier exports are left in place. Each format becomes a
            // JSON export through CopyLabelToUsb_HR; no images, fonts or configuration files are
            // copied here.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            try
            {
                //Barra de progreso
                double numeroParaIncrementos = 0;
                if (barraDeProgreso != null)
                {
                    // Uses the same integer division as the archive version, so 3 formats give 33.
                    // An empty list, when a bar is supplied, throws DivideByZeroException, which
                    // the catch returns as "ERROR".
                    numeroParaIncrementos = (100 / formatos.Count);
                }

                //Mira si los directorios tienen que estar creados y si es asi no los vuelve a crear.
                MirarSiExistenDirectorios(unidadConBarrasAlFinalDestino, false);

                barraDeProgreso.Value = 0;
                barraDeProgreso.Refresh();

                string testMessage = "--------------";
                // Chooses a translated prefix for the status line: one text for a single format
                // and another for several.
                if (formatos.Count > 1)
                {
                    testMessage = Traductor("Frm_Export_Diferents_Format");
                }
                else
                {
                    testMessage = Traductor("Frm_Export_Current_Format");
                }
                //Copiar todos los formatos seleccionados
                for (int i = 0; i < formatos.Count; i++)
                {
                    int countFormats = i + 1;
                    if (mensajes != null)
                    {
                        // For example, with formats "A" and "B.ubf" the second pass shows
                        // "<prefix> : B [2 / 2]". Update and Refresh repaint the label at once, so
                        // the text appears while the loop keeps the thread busy.
                        mensajes.Text = testMessage + " : " + Path.GetFileNameWithoutExtension(formatos[i].ToString()) + " [" + countFormats + " / " + formatos.Count + "]";
                        mensajes.Update();
                        mensajes.Refresh();
                    }

                    string formatName = formatos[i].ToString();
                    if (!formatName.ToLower().EndsWith(".ubf"))
                    {
                        formatName = formatName + ".ubf";
                    }

                    string pathFormatFile = Path.Combine(unidadConBarrasAlFinalOrigen, @"FORMAT\" + formatName);

                    //Comprueba si existe el UBF
                    if (!File.Exists(pathFormatFile))
                    {
                        return "ERROR";
                    }

                    // overwrite is passed as true, so the JSON bytes are always written when they
                    // are produced.
                    if (!CopyLabelToUsb_HR(pathFormatFile, unidadConBarrasAlFinalDestino, true))
                    {
                        return "ERROR";
                    }
                }

                mensajes.Text = "Copy correct";
                return "OK";
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return "ERROR";
            }
        }

        public bool CopyLabelToUsb_HR(string pathFormatFile, string destinationUnit, bool overwrite = true)
        {
            // "A.ubf" (or "A.UBF") becomes "A.ubsx".
            string labelFileName = Path.ChangeExtension(Path.GetFileName(pathFormatFile), ".ubsx");
            // This is plain concatenation, so destinationUnit must end with a separator. "E:\"
            // gives "E:\LABELS", while "E:" would give the drive-relative "E:LABELS".
            string destinationFolder = destinationUnit + "LABELS";
            string destinationPath = Path.Combine(destinationFolder, labelFileName);
            byte[] json;
            string dummyValue = string.Empty;

            // Path.Combine returns pathFormatFile unchanged when it is rooted. A full path from
            // the caller is therefore used as is, and only a bare name is resolved under the fixed
            // FORMAT folder on the C: drive. The string returned through dummyValue is discarded.
            json = FachadaHR.getControlLecturaEscritura(-1).DevolverJsonCompleto(System.IO.Path.Combine("C:/BRIRITOR/FORMAT/",pathFormatFile), ref dummyValue, true);

            // A null result shows a modal message box and reports failure. Exceptions thrown by
            // the call itself are not caught here and reach the caller.
            if (json == null)
            {
                MessageBox.Show("Error generating .json file to export: " + pathFormatFile);
                return false;
            }

            bool result;
            // With overwrite false, nothing is written and the method still returns true.
            if (overwrite)
            {
                try
                {
                    if (!System.IO.Directory.Exists(destinationFolder))
                    {
                        System.IO.Directory.CreateDirectory(destinationFolder);
                    }
                    // The name gets a second suffix, so "A.ubf" ends up as
                    // "LABELS\A.ubsx.zipNoEncriptado". WriteAllBytes replaces any existing file
                    // with that name.
                    File.WriteAllBytes(destinationPath + ".zipNoEncriptado", json);
                    return (result = true);
                }
                catch
                {
                    // Any failure while creating the folder or writing the file returns false
                    // without logging.
                    return (result = false);
                }
            }
            return true;
        }

        public string copiarUnFormato(Graphics g, string unidadConBarrasAlFinalOrigen, string unidadConBarrasAlFinalDestino, List<string> formatos, ref NewProgressBar barraDeProgreso, ref System.Windows.Forms.Label mensajes, bool formatoActual, string maquina, bool enviarconfiguracion = false, bool Laser = false, bool vieneDeExportacion = false)
        {
            // For each format, this method resaves and reloads the .ubf, then copies the images,
            // rendered multiline images, fonts and .ubc file it uses. It then copies the format to
            // the destination's FORMAT folder and, when getMaquinaNuevaV2 holds for maquina, also
            // writes a converted copy to FORMATLCX. Returns "OK" or "ERROR". A conversion that
            // reports "ERROR", or any exception, stops all remaining formats.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            try
            {
                //Barra de progreso
                double numeroParaIncrementos = 0;
                if (barraDeProgreso != null)
                {
                    // Uses the same integer division as above, so 3 formats give a step of 33 and
                    // an empty list ends in "ERROR".
                    numeroParaIncrementos = (100 / formatos.Count);
                }

                //Mira si los directorios tienen que estar creados y si es asi no los vuelve a crear.
                MirarSiExistenDirectorios(unidadConBarrasAlFinalDestino, Laser);

                barraDeProgreso.Value = 0;
                barraDeProgreso.Refresh();

                string testMessage = "--------------";
                if (formatos.Count > 1)
                {
                    testMessage = Traductor("Frm_Export_Diferents_Format");
                }
                else
                {
                    testMessage = Traductor("Frm_Export_Current_Format");
                }
                //Copiar todos los formatos seleccionados
                for (int i = 0; i < formatos.Count; i++)
                {
                    int countFormats = i + 1;
                    if (mensajes != null)
                    {
                        mensajes.Text = testMessage + " : " + Path.GetFileNameWithoutExtension(formatos[i].ToString()) + " [" + countFormats + " / " + formatos.Count + "]";
                        mensajes.Update();
                        mensajes.Refresh();
                    }

                    string formatName = formatos[i].ToString();
                    if (!formatName.ToLower().EndsWith(".ubf"))
                    {
                        formatName = formatName + ".ubf";
                    }

                    // Unlike the archive version, this works on the real source folders, and the
                    // format is rewritten in place in the source FORMAT folder.
                    string pathFormatFile = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT", formatName);
                    getMaquinaNuevaV2(maquina);

                    //Creamos el directorio si no existe
                    if (!Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, @"FORMAT")))
                    {
                        Directory.CreateDirectory(Path.Combine(unidadConBarrasAlFinalOrigen, @"FORMAT"));
                    }

                    string formatNameLCX = formatName;
                    if (!formatNameLCX.ToLower().EndsWith(".ubf"))
                    {
                        formatNameLCX = formatNameLCX + ".ubf";
                    }

                    //Comprueba si existe el UBF
                    if (File.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT", formatNameLCX)))
                    {
                        List<BRIRITOR.Editor.Domain.BaseObject> objectParaExportar = null;
                        double widthExport = 0;
                        double heightExport = 0;

                        if (!formatName.ToLower().EndsWith(".ubf"))
                        {
                            formatName = formatName + ".ubf";
                        }

                        //en el caso de editar el formato actual
                        if (formatoActual)
                        {
                            objectParaExportar = getColeccionDeObjetos().getObjectCollection();
                            ReGuardarFormatosParaLaExportacion(pathFormatFile, objectParaExportar, widthExport, heightExport, maquina);
                            //abrimos el mismo formato que volvemos a guardar, para a partir de el hacer la exportación
                            objectParaExportar = CargarUbf(pathFormatFile, out widthExport, out heightExport, MachineTypes.Aplink);
                        }
                        else //en el caso de exportar desde la vista
                        {
                            // Exporting from the view means load, resave through the export
                            // writer, then reload. A load that returns null skips both the resave
                            // and the dependency copy.
                            objectParaExportar = CargarUbf(pathFormatFile, out widthExport, out heightExport, MachineTypes.Aplink);
                            if (objectParaExportar != null)
                            {
                                ReGuardarFormatosParaLaExportacion(pathFormatFile, objectParaExportar, widthExport, heightExport, maquina);
                                //abrimos el mismo formato que volvemos a guardar, para a partir de el hacer la exportación
                                objectParaExportar = CargarUbf(pathFormatFile, out widthExport, out heightExport, MachineTypes.Aplink);
                            }
                        }

                        if (objectParaExportar != null)
                        {
                            // Applies the same image rules as the archive version: a pictogram
                            // copies only its "d" and "t" .bmp variants, and any other image
                            // copies its own file, each only when present in the source IMAGES
                            // folder. No status text is shown for these copies.
                            for (int j = 0; j < objectParaExportar.Count; j++)
                            {
                                if (objectParaExportar[j] is BRIRITOR.Editor.Domain.ImageObject && (((BRIRITOR.Editor.Domain.ImageObject)objectParaExportar[j]).Path != null))
                                {
                                    string pathImagen = Path.GetFileName(((BRIRITOR.Editor.Domain.ImageObject)objectParaExportar[j]).Path);
                                    //UBF
                                    if (((BRIRITOR.Editor.Domain.ImageObject)objectParaExportar[j]).bolPictograma)
                                    {
                                        string OrigenIMAGES = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
                                        string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");
                                        string imagenReducida = pathImagen;
                                        string imagenTachada = pathImagen;

                                        if (pathImagen.EndsWith("bmp"))
                                        {
                                            imagenReducida = pathImagen.Replace(".bmp", "d.bmp");
                                            imagenTachada = pathImagen.Replace(".bmp", "t.bmp");
                                        }
                                        if (pathImagen.EndsWith("gif"))
                                        {
                                            imagenReducida = pathImagen.Replace(".gif", "d.bmp");
                                            imagenTachada = pathImagen.Replace(".gif", "t.bmp");
                                        }

                                        if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, imagenReducida)))
                                        {
                                            if (File.Exists(Path.Combine(Destino, imagenReducida)))
                                            {
                                                File.Delete(Path.Combine(Destino, imagenReducida));
                                            }

                                            File.Copy(Path.Combine(OrigenIMAGES, imagenReducida), Path.Combine(Destino, imagenReducida));
                                        }

                                        if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, imagenTachada)))
                                        {
                                            if (File.Exists(Path.Combine(Destino, imagenTachada)))
                                            {
                                                File.Delete(Path.Combine(Destino, imagenTachada));
                                            }

                                            File.Copy(Path.Combine(OrigenIMAGES, imagenTachada), Path.Combine(Destino, imagenTachada));
                                        }

                                    }
                                    else
                                    {
                                        string OrigenIMAGES = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
                                        string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");

                                        if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, pathImagen)))
                                        {
                                            if (File.Exists(Path.Combine(Destino, pathImagen)))
                                            {
                                                File.Delete(Path.Combine(Destino, pathImagen));
                                            }

                                            File.Copy(Path.Combine(OrigenIMAGES, pathImagen), Path.Combine(Destino, pathImagen));
                                        }
                                    }
                                }

                                // Multiline literal texts are exported as an image. When no image
                                // path is stored yet, one is rendered, saved under a time-based
                                // name, recorded on the object and persisted back into the format
                                // file.
                                if (objectParaExportar[j] is BRIRITOR.Editor.Domain.TextLiteralAplink && ((BRIRITOR.Editor.Domain.TextLiteralAplink)objectParaExportar[j]).Multilinea)
                                {
                                    string pathFontMultiLinea = ((BRIRITOR.Editor.Domain.TextLiteralAplink)objectParaExportar[j]).enviarComoImagenFijaPath;

                                    if (string.IsNullOrEmpty(pathFontMultiLinea))
                                    {
                                        Bitmap lienzo2 = new Bitmap(100, 100);
                                        Graphics g2 = Graphics.FromImage(lienzo2);
                                        Bitmap miBMP = devolverBitmapDelMultilinea(((BRIRITOR.Editor.Domain.TextLiteralAplink)objectParaExportar[j]), g2);

                                        string UBXname_Multilinea = System.DateTime.Now.ToString("ddMMyyyyssfff") + ".bmp";
                                        miBMP.Save("C:/BRIRITOR/IMAGES/" + UBXname_Multilinea);

                                        ((BRIRITOR.Editor.Domain.TextLiteralAplink)objectParaExportar[j]).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + UBXname_Multilinea;
                                        ((BRIRITOR.Editor.Domain.TextObject)objectParaExportar[j]).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + UBXname_Multilinea;

                                        //recargamos el path correcto
                                        pathFontMultiLinea = ((BRIRITOR.Editor.Domain.TextLiteralAplink)objectParaExportar[j]).enviarComoImagenFijaPath;

                                        string bytesA64 = ImagenABase64(miBMP);

                                        ((BRIRITOR.Editor.Domain.TextObject)objectParaExportar[j]).Imagen_Multilinea = bytesA64;
                                        ((BRIRITOR.Editor.Domain.TextLiteralAplink)objectParaExportar[j]).Imagen_Multilinea = bytesA64;

                                        miBMP.Dispose();
                                        g2.Dispose();
                                        lienzo2.Dispose();

                                        // GuardarUbf and the export resave write the new image
                                        // path into the format on disk, so a later export finds a
                                        // stored path and skips rendering.
                                        GuardarUbf(pathFormatFile, widthExport, heightExport, maquina, true, machine, true, false);

                                        ReGuardarFormatosParaLaExportacion(pathFormatFile, objectParaExportar, widthExport, heightExport, maquina);
                                    }

                                    // The rendered image is saved in C:/BRIRITOR/IMAGES but looked
                                    // up in the source IMAGES folder, so it is copied only when
                                    // the source is that folder. This copy overwrites directly
                                    // instead of deleting first.
                                    if (!string.IsNullOrEmpty(pathFontMultiLinea))
                                    {
                                        pathFontMultiLinea = Path.GetFileName(pathFontMultiLinea);

                                        string OrigenIMAGES = Path.Combine(unidadConBarrasAlFinalOrigen, "IMAGES");
                                        string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "IMAGES");

                                        if (Directory.Exists(OrigenIMAGES) && File.Exists(Path.Combine(OrigenIMAGES, pathFontMultiLinea)))
                                        {
                                            File.Copy(Path.Combine(OrigenIMAGES, pathFontMultiLinea), Path.Combine(Destino, pathFontMultiLinea), true);
                                        }
                                    }
                                }

                                // Here fonts are always taken from the system fonts folder, never
                                // from the source FONTS folder. Only files missing at the
                                // destination are copied, so existing ones are kept.
                                if (objectParaExportar[j] is BRIRITOR.Editor.Domain.TextObject && (((BRIRITOR.Editor.Domain.TextObject)objectParaExportar[j]).fuente != null))
                                {
                                    string pathFont = ((BRIRITOR.Editor.Domain.TextObject)objectParaExportar[j]).fuente;
                                    string OrigenFONTS = Path.Combine(unidadConBarrasAlFinalOrigen, "FONTS");
                                    string Destino = Path.Combine(unidadConBarrasAlFinalDestino, "FONTS");

                                    foreach (var item in getFontFileNames(pathFont))
                                    {
                                        if (!File.Exists(Path.Combine(Destino, item)))
                                        {
                                            File.Copy(@"C:\Windows\Fonts\" + item, Path.Combine(Destino, item));
                                        }
                                    }
                                }

                                if (barraDeProgreso != null)
                                {
                                    if (numeroParaIncrementos > 0)
                                    {
                                        // Each step is bounded both by 100 and by the bar's own
                                        // Maximum, and a step that would cross either is dropped.
                                        // For example, with 3 formats the step is 33, so at 99 the
                                        // next 33 is not added and the bar stops short of full.
                                        if (barraDeProgreso.Value + Convert.ToInt32(numeroParaIncrementos) <= 100 && barraDeProgreso.Value + numeroParaIncrementos <= barraDeProgreso.Maximum)
                                        {
                                            barraDeProgreso.Value = barraDeProgreso.Value + Convert.ToInt32(numeroParaIncrementos);
                                        }
                                    }
                                    barraDeProgreso.Update();
                                    barraDeProgreso.Refresh();
                                }

                            }
                        }


                    }


                    // Other machines receive the .ubf in the destination FORMAT folder. When
                    // getMaquinaNuevaV2 holds, FORMATLCX becomes the target of the converted file,
                    // and the original still reaches FORMAT through the replace at the end of the
                    // loop.
                    string ordenOrigen = Path.Combine(unidadConBarrasAlFinalOrigen, "FORMAT");
                    string ordendestino = Path.Combine(unidadConBarrasAlFinalDestino, "FORMAT");
                    //si el CE es nuevo exportamos todo el archivo pero con la CARPETA nueva
                    if (getMaquinaNuevaV2(maquina))
                    {
                        //guardar el archivo ubf en la carpeta FORMATLCX
                        ordendestino = Path.Combine(unidadConBarrasAlFinalDestino, "FORMATLCX");
                    }

                    // The configuration file shares the format's base name: "Label1.ubf" gives
                    // "Label1.ubc".
                    string formatoUBC = Path.GetFileNameWithoutExtension(Path.Combine(ordenOrigen, formatName)) + ".ubc";

                    //Exportar configuración   
                    if (Directory.Exists(Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION")) && !Laser)
                    {
                        string ordenOrigenUBC = Path.Combine(unidadConBarrasAlFinalOrigen, "CONFIGURATION");
                        string ordendestinoUBC = Path.Combine(unidadConBarrasAlFinalDestino, "CONFIGURATION");

                        if (File.Exists(Path.Combine(ordenOrigenUBC, formatoUBC)))
                        {
                            string origen3 = Path.Combine(ordenOrigenUBC, formatoUBC);
                            string destino3 = Path.Combine(ordendestinoUBC, formatoUBC);

                            if (File.Exists(destino3))
                            {
                                File.Delete(destino3);
                            }

                            File.Copy(origen3, destino3);
                            if (mensajes != null)
                            {
                                mensajes.Text = "Copy " + destino3.ToString();
                            }
                        }
                    }

                    string origen = Path.Combine(ordenOrigen, formatName);
                    string destino = Path.Combine(ordendestino, formatName);

                    if (getMaquinaNuevaV2(maquina))
                    {
                        // Replace affects every "FORMAT" in the path, not only the folder:
                        // "C:\BRIRITOR\FORMAT\A.ubf" becomes "C:\BRIRITOR\FORMATLCX\A.ubf". Only
                        // C:/BRIRITOR/FORMATLCX is created, so this copy needs a source under
                        // C:/BRIRITOR.
                        string test3 = origen.Replace(@"FORMAT", @"FORMATLCX");

                        // The local FORMATLCX copy is made only when the source .ubf exists.
                        // ConvertirFichero below runs either way and receives only the file name,
                        // not a folder.
                        if (File.Exists(origen))
                        {
                            if (!Directory.Exists(@"C:/BRIRITOR/FORMATLCX"))
                            {
                                Directory.CreateDirectory(@"C:/BRIRITOR/FORMATLCX");
                            }
                            File.Copy(origen, test3, true);
                        }

                        destino = Path.Combine(ordendestino, formatName);

                        //eliminar del ordenador a exportar el CE versión antigua
                        if (File.Exists(destino))
                        {
                            File.Delete(destino);
                        }

                        // The converter receives the file name and the enviarconfiguracion flag. A
                        // result of "ERROR", in any letter case, ends the whole export at once
                        // with "ERROR", and formats already exported stay at the destination.
                        string value = FachadaAplink.getControlConvertirUbYEnviarMRXCE(this, machine, 3).ConvertirFichero(Path.GetFileName(formatName), enviarconfiguracion, "", false);

                        if (value.ToString().ToUpper().Equals("ERROR"))
                        {
                            return "ERROR";
                        }
                        else
                        {
                            #region Guardar archivo convertido a 735W
                            string destinoFile = ordendestino;

                            if (!Directory.Exists(destinoFile))
                            {
                                Directory.CreateDirectory(destinoFile);
                            }

                            string nombreArchivo = Path.Combine(destinoFile, Path.GetFileName(formatName).ToString());


                            if (File.Exists(nombreArchivo))
                            {
                                File.Delete(nombreArchivo);
                            }
                            //añadimos ubf
                            if (!nombreArchivo.ToLower().EndsWith(".ubf"))
                            {
                                nombreArchivo = nombreArchivo + ".ubf";
                            }
                            // The converted content is a string, written as text with a trailing
                            // line break, and it replaces any file deleted just above.
                            using (System.IO.StreamWriter miWriter = new System.IO.StreamWriter(nombreArchivo))
                            {
                                miWriter.WriteLine(value);
                            }

                            #endregion Guardar archivo convertido a 735W
                        }

                    }

                    // When getMaquinaNuevaV2 holds, this turns the FORMATLCX destination back into
                    // FORMAT, so both files reach the destination. For example, destination "E:\"
                    // ends with the converted "E:\FORMATLCX\A.ubf" and the original
                    // "E:\FORMAT\A.ubf". For other machines destino already points to FORMAT.
                    string test4 = destino.Replace(@"FORMATLCX", @"FORMAT");

                    if (File.Exists(test4))
                    {
                        File.Delete(test4);
                    }

                    // Overwrites even after the delete above. A missing source .ubf makes this
                    // throw, and the catch returns "ERROR".
                    File.Copy(origen, test4, true);

                }

                mensajes.Text = "Copy correct";
                return "OK";
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return "ERROR";
            }
        }
    }
}
