/*
 * Turns the label being edited into outputs for the printer side. PreviewAlGuardar copies the
 * object collection at a second resolution and composes every element onto one transparent bitmap.
 * GuardarFormatoEnJson first saves the format as .ubf. Then, through pasarColeccionAJSON, it reads
 * back the JSON and a zip for that file name, writes the JSON under the user profile, and unpacks
 * the zip's images, fonts and u44 entries into sibling data folders. The file also holds the
 * editor's enums and delegates, a per-pixel opacity helper, BOM-based encoding detection and the
 * .ubf-to-.ubc path mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Drawing;
using System.IO;
using BRIRITOR.Editor.Persistance;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using log4net;
using BRIRITOR.Editor.Domain.Base_Objects;
using ObriDex;
using BRIRITOR.HR.Control;
using System.IO.Compression;
using System.Dynamic;
namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {

        #region Enums
        /// <summary>
        /// The values are set explicitly, so reordering the members does not change the stored
        /// numbers.
        /// </summary>
        public enum FontStyleButton
        {
            bold = 0,
            italic = 1,
            boldItalic = 2,
            normal = 3
        }
        /// <summary>
        /// Implicit values run 0 to 3. HR is 3, the number passed to the read/write facades below
        /// both as a cast and through GetHashCode, which for an int-based enum gives the same
        /// value.
        /// </summary>
        public enum MachineTypes
        {
            Externo,
            Aplink,
            TJX, HR
        }

        /// <summary>
        /// Values follow the order of declaration. Inserting a member before the end shifts the
        /// number of every member after it.
        /// </summary>
        public enum FieldTypes
        {
            FixedText,
            VariableText,
            Datetime,
            Barcode,
            Counter,
            Line,
            Frame,
            Cercle,
            Image,
            Formula,
            Turno,
            None,
            ImagePrediseny,
            // Paneles sin objeto de etiqueta: configuracion laser (pnlInfoConfiguration) y bitmap (Evnoria)
            Configuration,
            Bitmap

        }
        public delegate void cambiarValorBarraProgresoDelegate(int valor);
        public delegate void esconderBarraProgresoDelegate();
        public delegate void verBarraProgresoDelegate();
        /// <summary>
        /// The path is passed by ref, so a handler can replace the file name the caller goes on to
        /// use.
        /// </summary>
        public delegate void formatoActualEvent(ref string file);
        #endregion
        #region Propiedades
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        #endregion
        #region Metodos Publicos

        public Bitmap PreviewAlGuardar()
        {
            try
            {
                // The export collection is rebuilt on every call, so objects and bitmaps from an
                // earlier preview never carry over.
                ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();
                // The canvas size is in millimetres. Dividing by 25.4 gives inches, and
                // multiplying by C_SCREEN_EVNORIA gives pixels. For example, a 100 mm canvas with
                // a factor of 300 gives Convert.ToInt32(1181.1) = 1181.
                int width = Convert.ToInt32(canvasWidth / 25.4f * C_SCREEN_EVNORIA);
                int height = Convert.ToInt32(canvasHeigth / 25.4f * C_SCREEN_EVNORIA);

                List<long> keys = new List<long>();

                Bitmap lstBitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                lstBitmap.MakeTransparent(System.Drawing.Color.White);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(lstBitmap);

                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                for (int i = 0; i < ColeccionDeObjetos.getObjectCollection().Count; i++)
                {
                    // Each object's intIdOrden is used as its key in ColeccionDeObjetos. This
                    // relies on the order id matching the dictionary key, which
                    // LabelObjectCollection.Add(BaseObject, Bitmap) sets up when it writes the key
                    // back.
                    long id = ColeccionDeObjetos.getObjectCollection()[i].intIdOrden;
                    keys.Add(id);
                    //Cambio de la resolución de las imágenes para evnoria
                    Bitmap bmpAuxiliar = ColeccionDeObjetos.getBitmap(id);
                    Size imageSize = new Size();
                    // Each element bitmap is rescaled by C_SCREEN_EVNORIA / 102.25. For example, a
                    // 409 px wide bitmap with a factor of 204.5 becomes 818 px. A missing bitmap
                    // makes this throw, and the whole method then returns null.
                    imageSize = new Size(Convert.ToInt32((bmpAuxiliar.Width * C_SCREEN_EVNORIA) / 102.25), Convert.ToInt32((bmpAuxiliar.Height * C_SCREEN_EVNORIA) / 102.25));
                    bmpAuxiliar = new Bitmap(bmpAuxiliar, imageSize);
                    // The same object reference is added. Its intIdOrden is normally still free in
                    // the new collection, so the keys saved in the list above stay valid there.
                    ColeccionDeObjetosParaExportarAEvnoria.Add(ColeccionDeObjetos.getObject(id), bmpAuxiliar);

                }
                LabelObjectCollection obs = ColeccionDeObjetosParaExportarAEvnoria;
                foreach (long key in keys)
                {
                    if (key > -1)
                    {
                        bool EsUnaLinea = false;
                        float x = 0;
                        float y = 0;
                        double heigthAux = 0;
                        double weidthAux = 0;
                        Bitmap bmpTMP = new Bitmap(100, 100);
                        try
                        {
                            bool TxtMultiline = false;
                            if (ColeccionDeObjetosParaExportarAEvnoria.getObject(key) is TextObject)
                            {
                                TxtMultiline = (ColeccionDeObjetosParaExportarAEvnoria.getObject(key) as TextObject).Multilinea;
                            }

                            // heigthAux receives the anchor-adjusted X position and weidthAux the
                            // anchor-adjusted Y. Both are in millimetres, and they depend on
                            // alignment, rotation, the bitmap size and whether the text is
                            // multiline.
                            heigthAux = getXSegunAncla(ColeccionDeObjetosParaExportarAEvnoria.getObject(key).PositionX,
                                ColeccionDeObjetosParaExportarAEvnoria.getObject(key).Alignment.ToString(),
                                ColeccionDeObjetosParaExportarAEvnoria.getObject(key).Rotation.ToString(),
                                obs.getBitmap(key).Width, TxtMultiline);


                            weidthAux = getYSegunAncla(ColeccionDeObjetosParaExportarAEvnoria.getObject(key).PositionY,
                                ColeccionDeObjetosParaExportarAEvnoria.getObject(key).Alignment.ToString(),
                                ColeccionDeObjetosParaExportarAEvnoria.getObject(key).Rotation.ToString(),
                                obs.getBitmap(key).Height, TxtMultiline);
                            // If anything above throws, x and y stay 0 and bmpTMP stays a blank
                            // 100×100 bitmap.
                            bmpTMP = obs.getBitmap(key);
                        }
                        catch { }
                        if (ColeccionDeObjetosParaExportarAEvnoria.getObject(key) is LineAplink)
                        {
                            // An empty printer version falls back to the machine name: LCX, MRX72
                            // or MRX140 count as version 2, and anything else as 1. A known
                            // version counts as 1 only when it starts with "1".
                            string versionP = TraerVersionImpresoraActual();
                            if (versionP == string.Empty)
                            {
                                if (machine.PMAQUINA.NAME.ToUpper().Contains("LCX") || machine.PMAQUINA.NAME.ToUpper().Contains("MRX72") || machine.PMAQUINA.NAME.ToUpper().Contains("MRX140"))
                                {
                                    versionP = "2";
                                }
                                else
                                {
                                    versionP = "1";
                                }
                            }
                            else if (versionP.StartsWith("1")) versionP = "1";
                            else versionP = "2";
                            if (versionP.Equals("1"))
                            {
                                LineAplink linea = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(key);
                                if (linea.Rotation == RotationAngle.Rotate_0)
                                {
                                    heigthAux = linea.PositionX;
                                }
                                else
                                {
                                    heigthAux = linea.posicionXFinal;
                                }
                                weidthAux = linea.posicionYFinal;
                                bmpTMP = obs.getBitmap(key);
                                LineAplink Mylinea = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(key);
                                // Lines are drawn directly on the preview instead of pasting their
                                // bitmap. Pen width is LineWidth × 102.25 / 25.4, truncated, so a
                                // 1 mm line gives 4.025, which becomes 4 px. The end points are
                                // converted from mm to pixels with C_SCREEN_EVNORIA.
                                Pen p = new Pen(new SolidBrush(Color.Black), (int)(Mylinea.LineWidth * 102.25 / 25.4));
                                g.DrawLine(p, Convert.ToInt32(Convert.ToSingle((Mylinea.PositionX * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)), Convert.ToInt32(Convert.ToSingle((Mylinea.PositionY * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)), Convert.ToInt32(Convert.ToSingle((Mylinea.posicionXFinal * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)), Convert.ToInt32(Convert.ToSingle((Mylinea.posicionYFinal * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)));

                            }
                            else
                            {
                                EsUnaLinea = true;
                                LineAplink Mylinea = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(key);
                                Pen p = new Pen(new SolidBrush(Color.Black), (int)(Mylinea.LineWidth * 102.25 / 25.4));
                                g.DrawLine(p, Convert.ToInt32(Convert.ToSingle((Mylinea.PositionX * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)), Convert.ToInt32(Convert.ToSingle((Mylinea.PositionY * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)), Convert.ToInt32(Convert.ToSingle((Mylinea.posicionXFinal * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)), Convert.ToInt32(Convert.ToSingle((Mylinea.posicionYFinal * ctrlPrincipal.C_SCREEN_EVNORIA) / 25.4)));
                            }

                        }
                        else
                        {
                            // White is made transparent for every element except images, so text
                            // and shapes do not cover what is under them. Images keep their white
                            // pixels.
                            if (!(obs.getObject(key) is ImageAplink))
                            {
                                Graphics gd = System.Drawing.Graphics.FromImage(bmpTMP);
                                gd.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                gd.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                bmpTMP.MakeTransparent(System.Drawing.Color.White);
                            }

                            if (!EsUnaLinea)
                            {
                                // The millimetre position is turned into preview pixels with the
                                // same factor as the canvas size. For example, 10 mm at a factor
                                // of 300 gives about 118.1 px.
                                x = Convert.ToSingle((heigthAux * C_SCREEN_EVNORIA) / 25.4);
                                y = Convert.ToSingle((weidthAux * C_SCREEN_EVNORIA) / 25.4);
                                g.DrawImage(bmpTMP, x, y);
                            }
                        }
                    }

                }
                return lstBitmap;
            }
            catch (Exception)
            {
                // Any failure while building the preview gives null instead of a partial bitmap.
                return null;
            }
        }
        public void Opacity(ref Bitmap image, int opacity)
        {
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    System.Drawing.Color pixel = image.GetPixel(x, y);
                    if (pixel != System.Drawing.Color.Transparent)
                    {
                        // Every channel, alpha included, is scaled by opacity / 100 with integer
                        // division. At 50, the pixel (A255, R200, G100, B50) becomes (127, 100,
                        // 50, 25). Values above 100 can push a channel past 255, which FromArgb
                        // rejects with an exception.
                        System.Drawing.Color opa = System.Drawing.Color.FromArgb(pixel.A * opacity / 100, pixel.R * opacity / 100, pixel.G * opacity / 100, pixel.B * opacity / 100);
                        image.SetPixel(x, y, opa);
                    }
                }
            }
        }
        public string GuardarFormatoEnJson(string fileName)
        {
            ILecturaEscrituraHRUBF Fachada = FachadaHR.getControlLecturaEscritura(ctrlPrincipal.MachineTypes.HR.GetHashCode());
            //Guardamos en .ubf
            FachadaAplink.getControlLecturaEscritura((int)ctrlPrincipal.MachineTypes.HR).SaveLabel(fileName, ColeccionDeObjetos.getObjectCollection(), canvasWidth, canvasHeigth, (int)ctrlPrincipal.MachineTypes.HR, machine, this, true);
            //Guardamos en json
            byte[] ZipFile = null;
            // The JSON and zip are looked up by the bare file name under C:/BRIRITOR/FORMAT/. If
            // no such .ubf exists there, json comes back empty and ZipFile stays null.
            string json = pasarColeccionAJSON(Path.GetFileNameWithoutExtension(fileName), ref ZipFile);
            string directorio = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

            string path = directorio + "\\BRIRITOR Designer\\BRIRITOR_HR_PC\\pc\\data";
            string fileEditor = Path.Combine(directorio + "\\BRIRITOR Designer\\BRIRITOR_HR_PC\\pc\\data\\jsons", Path.GetFileNameWithoutExtension(fileName) + ".json");
            // CR-LF pairs are removed so the JSON is written as one line.
            json = json.Replace("\r\n", "");
            // The existing file is deleted first because the StreamWriter below opens in append
            // mode, and the old content would otherwise stay in front of the new JSON.
            if (File.Exists(fileEditor))
            {
                File.Delete(fileEditor);
            }
            // The jsons folder has to exist already. It is created only later, while the zip is
            // unpacked, so on a first run this call can throw.
            StreamWriter st = new StreamWriter(fileEditor, true, Encoding.ASCII);
            st.Write(json);
            st.Close();

            #region creamos un zip y lo guardamos en el editor
            try
            {
                if (File.Exists("C:/BRIRITOR/lastSend.zip"))
                {
                    File.Delete("C:/BRIRITOR/lastSend.zip");
                }

                using (FileStream fs = new FileStream("C:/BRIRITOR/lastSend.zip", FileMode.Create))
                {
                    // A null ZipFile throws here. The empty catch below then skips the whole
                    // unpacking, and the method still returns the JSON path.
                    for (int i = 0; i < ZipFile.Length; i++)
                        fs.WriteByte(ZipFile[i]);
                }

                using (FileStream zipToOpen = new FileStream("C:/BRIRITOR/lastSend.zip", FileMode.Open))
                {
                    using (ZipArchive archive = new ZipArchive(zipToOpen, ZipArchiveMode.Read))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            // An entry under renderImages, or one ending in u44, is written twice
                            // under its bare file name: once into renderImages and once into
                            // jsons.
                            if (entry.FullName.Contains("renderImages") || entry.FullName.EndsWith("u44"))
                            {
                                string directoryPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                // Ruta destino en la que se guardará la imagen
                                string directorioImagenes = System.IO.Path.Combine(directoryPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderImages");

                                // Verificar si el directorio existe o créalo si es necesario
                                if (!Directory.Exists(directorioImagenes))
                                    Directory.CreateDirectory(directorioImagenes);


                                // Guardar la imagen en el directorio
                                string imagePath = System.IO.Path.Combine(directorioImagenes, Path.GetFileName(entry.FullName));

                                // File.Create overwrites any file with the same name, so the
                                // latest zip always replaces earlier images, fonts and u44 files.
                                using (FileStream targetStream = File.Create(imagePath))
                                {
                                    using (Stream stream = entry.Open())
                                    {
                                        stream.CopyTo(targetStream);
                                    }
                                }

                                //GUARDAMOS EL ARCHIVO U44 QUE CONTIENE EL JSON
                                string directorioJson = Path.Combine(
                                new string[] { directoryPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "jsons" }
                                    );

                                // Verificar si el directorio existe o créalo si es necesario
                                if (!Directory.Exists(directorioJson))
                                    Directory.CreateDirectory(directorioJson);

                                string jsonPath = Path.Combine(directorioJson, Path.GetFileName(entry.FullName));
                                using (FileStream targetStream = File.Create(jsonPath))
                                {
                                    using (Stream stream = entry.Open())
                                    {
                                        stream.CopyTo(targetStream);
                                    }
                                }
                            }
                            else if (entry.FullName.Contains("renderFonts") || entry.FullName.EndsWith("ttf") || entry.FullName.EndsWith("ttc"))
                            {
                                // Obtener la ruta del directorio del usuario
                                string directoryPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                // Ruta destino en la que se guardará la fuente
                                string directorioFuentes = System.IO.Path.Combine(directoryPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");

                                // Verificar si el directorio existe o créalo si es necesario
                                if (!Directory.Exists(directorioFuentes))
                                    Directory.CreateDirectory(directorioFuentes);

                                // Guardar la fuente en el directorio
                                string fontPath = System.IO.Path.Combine(directorioFuentes, Path.GetFileName(entry.FullName));
                                using (FileStream targetStream = File.Create(fontPath))
                                {
                                    using (Stream stream = entry.Open())
                                    {
                                        stream.CopyTo(targetStream);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {

            }
            #endregion
            // Returns the path of the JSON written above. The .ubf from SaveLabel and the zip
            // contents are side effects.
            return fileEditor;
        }
        private string pasarColeccionAJSON(string formato, ref byte[] ZipFile)
        {

            string json = string.Empty;

            FachadaAplink.getControlLecturaEscritura(-1);
            string nombreArchivo = formato;
            // The .ubf extension is added only when it is missing, so both "label" and "label.ubf"
            // resolve to the same file.
            if (!nombreArchivo.EndsWith(".ubf")) nombreArchivo += ".ubf";
            if (File.Exists(Path.Combine("C:/BRIRITOR/FORMAT/", nombreArchivo)))
            {
                ILecturaEscrituraHRUBF FHR = FachadaHR.getControlLecturaEscritura(-1);
                string error = string.Empty;
                // DevolverJsonCompleto returns the zip bytes and fills the string passed by ref.
                // That string is used as the JSON, but only when a zip came back.
                ZipFile = FHR.DevolverJsonCompleto(Path.Combine("C:/BRIRITOR/FORMAT/", nombreArchivo), ref error, true);
                if (ZipFile != null)
                {
                    json = error;
                }
                else
                {
                    json = string.Empty;
                }
            }
            return json;
        }

        private byte[] enviarCompletoJson(string nombreFormato, string json, byte[] ZipFile)
        {

            // Nothing is sent for empty JSON, and the method then returns null.
            if (json != string.Empty)
            {
                #region creamos un zip y lo guardamos en el editor
                try
                {
                    if (File.Exists("C:/BRIRITOR/lastSend.zip"))
                    {
                        File.Delete("C:/BRIRITOR/lastSend.zip");
                    }

                    // The zip is stored at the same fixed path that GuardarFormatoEnJson writes,
                    // so each call replaces the previous one. A write failure is ignored and
                    // sending still goes ahead.
                    using (FileStream fs = new FileStream("C:/BRIRITOR/lastSend.zip", FileMode.Create))
                    {
                        for (int i = 0; i < ZipFile.Length; i++)
                            fs.WriteByte(ZipFile[i]);
                    }
                }
                catch
                {

                }
                #endregion

                // The JSON is wrapped by EnviarJsonCompleto, and the result goes to
                // EnviarTCPARender, whose byte reply is returned unchanged.
                return (BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonCompleto(json)));
            }
            return null;
        }
        /// <summary>
        /// Saca la codificacion del fichero
        /// </summary>
        public Encoding GetFileEncoding(string srcFile)
        {
            // *** Use Default of Encoding.Default (Ansi CodePage)
            Encoding enc = Encoding.Default;

            // *** Detect byte order mark if any - otherwise assume default
            byte[] buffer = new byte[5];
            // The file must exist and be openable, otherwise the FileStream constructor throws.
            // Files shorter than five bytes leave the rest of the buffer at zero.
            FileStream file = new FileStream(srcFile, FileMode.Open);
            file.Read(buffer, 0, 5);
            file.Close();

            // The checks run in order and the first match wins. For example, a file starting EF BB
            // BF is read as UTF-8, and one with no recognised mark keeps Encoding.Default.
            if (buffer[0] == 0xef && buffer[1] == 0xbb && buffer[2] == 0xbf)
                enc = Encoding.UTF8;
            else if (buffer[0] == 0xff && buffer[1] == 0xfe)
                enc = Encoding.Unicode;
            else if (buffer[0] == 0 && buffer[1] == 0 && buffer[2] == 0xfe && buffer[3] == 0xff)
                enc = Encoding.UTF32;
            else if (buffer[0] == 0x2b && buffer[1] == 0x2f && buffer[2] == 0x76)
                enc = Encoding.UTF7;
            else if (buffer[0] == 0xfe && buffer[1] == 0xff)    // UTF-16BE //
                enc = Encoding.GetEncoding(1201);
            else if (buffer[0] == 0xff && buffer[1] == 0xfe)    // UTF-16LE //
                enc = Encoding.GetEncoding(1200);
            return enc;
        }
        /// <summary>
        /// Devuelve la ruta del fichero de configuracion (.ubc) que corresponde a un formato (.ubf)
        /// </summary>
        public string getFilenameUBFToUBC(string ruta)
        {
            string directorio = Path.GetDirectoryName(ruta);
            string name = Path.GetFileName(ruta);
            // Every "FORMAT" in the directory part is replaced, case-sensitively. For example,
            // C:\BRIRITOR\FORMAT\a.ubf maps to C:\BRIRITOR\CONFIGURATION\a.ubc. A directory
            // without that word stays unchanged.
            string carpeta = directorio.Replace("FORMAT", "CONFIGURATION");
            name = Path.ChangeExtension(name, ".ubc");
            return Path.Combine(carpeta, name);
        }
        #endregion

        /// <summary>
        /// log4net hands back the same logger for the same name, so this field and Log write to one
        /// DesignerLog logger.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger("DesignerLog");
        
    }
}
