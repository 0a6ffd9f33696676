/*
 * Loads and saves label formats as .ubf files, keeps the editor's object collection in step with
 * them, and handles UI language files and small XML settings. Loading reads the machine type and
 * format version from the file and picks an HR or Aplink reader from the facades. It then numbers
 * and repairs the objects, copies the canvas size into shared fields and the machine's settings,
 * and post-processes pictograms and TJX barcodes. Saving picks a writer by format version; for HR
 * printers, ComprobarModeloMaquina may first turn fixed-image texts into bitmaps. State shared
 * across methods: ColeccionDeObjetos, formatVersion, machine and the idioma dictionary that
 * Traductor reads.
 */
#region Uses

using System;

using System.Collections.Generic;

using System.Linq;


using System.IO;

using System.Xml;


using System.Xml.Serialization;



using BRIRITOR.Editor.Domain.Base_Objects;

using BRIRITOR.Editor.Persistance;



using System.Drawing;

using System.Reflection;



using log4net;





using System.Diagnostics;

using BRIRITOR.Editor.Domain;

using BRIRITOR.Editor.Domain.Barcodes;

using System.Globalization;

using Neodynamic.WinControls.BarcodeProfessional;


using System.Windows.Forms;

using System.ComponentModel;

#endregion



namespace BRIRITOR.Editor.Control
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class ctrlPrincipal

    {



        #region Controller



        /// <summary>
        /// Kills the process whose id is held in procesoRender, but only when that id is positive.
        /// Any exception is discarded, including the one GetProcessById throws when the process has
        /// already exited, so callers never see an error from this method.
        /// </summary>
        public void matarRender()

        {

            if (procesoRender > 0)

            {

                try

                {

                    Process Procesado = Process.GetProcessById(procesoRender);

                    Procesado.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    Procesado.Kill();

                }
                             

                catch (Exception)

                {

                }

            }

        }



        /// <summary>
        /// Adds each object to the editor through addListObject, in the order returned by
        /// ReordenarListaUltimoLasFormulas rather than the order given. The value addListObject
        /// returns is stored back on the object as intIdOrden.
        /// </summary>
        public void addListObjectLista(List<BaseObject> listaSinOrdenar, Graphics g)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<BaseObject> listaOrdenada = ReordenarListaUltimoLasFormulas(listaSinOrdenar);
            foreach (BaseObject objeto in listaOrdenada)
            {

                // The order of these checks decides the field type. A Barcode-class object always
                // maps to Barcode, even if its type is DateTime or Formula. DateTime and Counter
                // types are tested before any class check, so a Text-class DateTime object becomes
                // Datetime and not FixedText.
                FieldTypes tipo;

                if (objeto.ObjectClass == ObjectClasses.Barcode)
                {
                    tipo = FieldTypes.Barcode;
                }
                else if (objeto.ObjectType == ObjectTypes.DateTime)
                {
                    tipo = FieldTypes.Datetime;
                }
                else if (objeto.ObjectType == ObjectTypes.Counter)
                {
                    tipo = FieldTypes.Counter;

                }
                else if (objeto.ObjectClass == ObjectClasses.Line)
                {
                    tipo = FieldTypes.Line;
                }
                else if (objeto.ObjectClass == ObjectClasses.Frame)
                {
                    tipo = FieldTypes.Frame;
                }
                else if (objeto.ObjectClass == ObjectClasses.Image)
                {
                    tipo = FieldTypes.Image;
                }
                else if (objeto.ObjectType == ObjectTypes.Literal && objeto.ObjectClass == ObjectClasses.Text)
                {
                    tipo = FieldTypes.FixedText;
                }
                else if (objeto.ObjectType == ObjectTypes.Variable && objeto.ObjectClass == ObjectClasses.Text)
                {
                    tipo = FieldTypes.VariableText;
                }
                else if (objeto.ObjectType == ObjectTypes.Formula)
                {
                    tipo = FieldTypes.Formula;
                }
                else if (objeto.ObjectClass == ObjectClasses.Cercle)
                {
                    tipo = FieldTypes.Cercle;
                }
                else
                {
                    // Objects that match no branch, for example a Text-class object whose type is
                    // neither Literal nor Variable, are skipped and keep their current intIdOrden.
                    continue;
                }

                objeto.intIdOrden = addListObject(objeto, g, tipo, true);

            }

            // The Graphics passed in is disposed here, even when the list is empty, so the caller
            // must not use it after this call.
            g.Dispose();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // On HR machines the progress bar is set back to 0 and hidden after a 100 ms pause.
            // For other machine types the bar is left as it is.
            if (machine.PRINTER_TYPE == MachineTypes.HR)
            {
                System.Threading.Thread.Sleep(100);
                cambiarValorBarraProgreso.Invoke(0);
                esconderBarraProgreso.Invoke();
            }

        }



        /// <summary>
        /// Empties the whole object collection in one call.
        /// </summary>
        public void deleteObjectToListALL()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ColeccionDeObjetos.Clear();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }



        /// <summary>
        /// Removes a single object from the collection by its id.
        /// </summary>
        public void deleteObjectToList(long id)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ColeccionDeObjetos.Delete(id);

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }



        /// <summary>
        /// Returns the .ubf files in the fixed format folder, creating that folder first when it is
        /// missing so that GetFiles does not fail. When the folder is empty, the result is an empty
        /// list.
        /// </summary>
        public static List<string> TodosLosFormatos()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<string> ubffiles = new List<string>();

            if (!Directory.Exists("C:\\BRIRITOR\\FORMAT"))

            {

                Directory.CreateDirectory("C:\\BRIRITOR\\FORMAT");

            }

            DirectoryInfo Folder = new DirectoryInfo(@"C:\BRIRITOR\FORMAT");

            // With a three-letter extension in the pattern, Windows also matches longer extensions
            // that begin with ubf.
            FileInfo[] files = Folder.GetFiles("*.ubf");

            for (int i = 0; i < files.Length; i++)

            {

                ubffiles.Add(files[i].ToString());

            }



            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return ubffiles;

        }






        /// <summary>
        /// Reads a format file into a list of objects and writes the canvas size to the out
        /// parameters. It returns null when the reader produced no objects. The tipo argument
        /// changes behaviour only in the post-open step, where TJX triggers barcode bitmap
        /// generation.
        /// </summary>
        public List<BaseObject> CargarUbf(string file, out double canvasWidth, out double canvasHeight,MachineTypes tipo = MachineTypes.Aplink)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            #region Inits
            List<BaseObject> lstObjetosFormato = null;
            // The result of this call is not used. The machine type is read again below with -1 to
            // choose between the HR and Aplink readers.
            getTipoDeMaquinaDeUnFormato(file, 2);
            // The version read from the file selects which reader implementation the facade
            // returns.
            int VersiondeFormatoIteracion1 = ComprobarVersionDeUnFormato(file, machine);
            if (getTipoDeMaquinaDeUnFormato(file, -1).Equals("HR"))
            {
                // Both readers get ctrl set to this controller before LoadLabel runs. LoadLabel
                // also writes the shared formatVersion field.
                ILecturaEscrituraHRUBF lectorHR = FachadaHR.getControlLecturaEscritura(VersiondeFormatoIteracion1);
                lectorHR.ctrl = this;
                lstObjetosFormato = lectorHR.LoadLabel(file, out canvasWidth, out canvasHeight, out formatVersion);
            }
            else
            {
                ILecturaEscrituraAplinkUBF lectorAplink = FachadaAplink.getControlLecturaEscritura(VersiondeFormatoIteracion1);
                lectorAplink.ctrl = this;
                lstObjetosFormato = lectorAplink.LoadLabel(file, out canvasWidth, out canvasHeight, out formatVersion);
            }
           


            // Order ids are renumbered from 1 in file order: the first object gets 1, the second
            // 2, and so on. This replaces any ids the reader assigned.
            int count = 1;

            #endregion

            #region Get BaseObjects
            if (lstObjetosFormato.Count > 0)
            {
                for (int i = 0; i < lstObjetosFormato.Count(); i++)
                {

                    lstObjetosFormato[i].intIdOrden = count;
                    count++;
                    //Var para revisar problemas de los formato antiguos
                    if (lstObjetosFormato[i] is TextDateTimeAplink)
                    {
                        // A null or empty date language defaults to en-US. The displayed text is
                        // then rebuilt from the current time plus offsetCaducidad in
                        // UnidadCaducidad, so a loaded date shows today's value and not the text
                        // stored in the file. The false argument to CultureInfo ignores the user's
                        // regional overrides.
                        if (((TextDateTimeAplink)lstObjetosFormato[i]).IdiomaFecha == null || ((TextDateTimeAplink)lstObjetosFormato[i]).IdiomaFecha == string.Empty)
                        {
                            ((TextDateTimeAplink)lstObjetosFormato[i]).IdiomaFecha = "en-US";
                        }
                        CultureInfo cult = new CultureInfo(((TextDateTimeAplink)lstObjetosFormato[i]).IdiomaFecha, false);
                        DateTime timeDate = new DateTime();
                        timeDate = DateTime.Now;
                        ((TextDateTimeAplink)lstObjetosFormato[i]).text = SumarAUnaFechaYDarFormato(timeDate, ((TextDateTimeAplink)lstObjetosFormato[i]).FormatoFecha, ((TextDateTimeAplink)lstObjetosFormato[i]).offsetCaducidad, ((TextDateTimeAplink)lstObjetosFormato[i]).UnidadCaducidad, cult);
                    }
                    else if (lstObjetosFormato[i] is TextLiteralAplink)
                    {
                        // TextOrigen is copied from text only for multiline literals that meet two
                        // conditions: the designer version is below 2.6 and FormatoesDeMaquinaV2
                        // is true for the file. A file saved with version 2.5 gets the copy; one
                        // saved with 2.6 does not.
                        if (((TextLiteralAplink)lstObjetosFormato[i]).Multilinea && getVersiondesignerConLaQueSeGuardo(file, -1) < 2.6)
                        {
                            if (FormatoesDeMaquinaV2(file))
                            {
                                ((TextLiteralAplink)lstObjetosFormato[i]).TextOrigen = ((TextLiteralAplink)lstObjetosFormato[i]).text;
                            }
                        }


                    }
                    else if (lstObjetosFormato[i] is BarcodeFormulaAplink)
                    {
                        // A barcode formula with no code takes its text as the code.
                        if (((BarcodeFormulaAplink)lstObjetosFormato[i]).code == null)
                        {

                            ((BarcodeFormulaAplink)lstObjetosFormato[i]).code = ((BarcodeFormulaAplink)lstObjetosFormato[i]).text;
                        }
                    }


                }
            }
            #endregion
            #region Canvas measure
            //Si las medidas del lienzo se encuentran en el UBF, se saca esa variable y se pasa a las variables canvasWidth y canvasHeight
            if (canvasWidth != -1 || canvasHeight != -1)
            {
                // This point is reached when at least one dimension differs from -1, the value the
                // reader leaves when the file holds no canvas size. The size is kept in the
                // controller fields and, when machine and PMAQUINA exist, written as strings into
                // the machine's height and width.
                MedidadaGuardadaEnFormato = true;
                this.canvasWidth = canvasWidth;
                this.canvasHeigth = canvasHeight;
                if (machine != null)
                {
                    if (machine.PMAQUINA != null)
                    {
                        machine.PMAQUINA.HEIGHT = CambiarElSeparadorDeDecimalesPorElCulture(canvasHeight.ToString());
                        machine.PMAQUINA.WIDTH = CambiarElSeparadorDeDecimalesPorElCulture(canvasWidth.ToString());
                    }


                }
            }
            #endregion

            #region Post Open
            // An empty list is returned as null, so callers get null both when the reader returns
            // no list and when the format has no objects.
            if (lstObjetosFormato != null)
            {
                if (lstObjetosFormato.Count == 0)
                {
                    return null;
                }
                else
                {
                    for (int i = 0; i < lstObjetosFormato.Count; i++)
                    {
                        if (lstObjetosFormato[i] is ImageAplink)
                        {
                            if (((ImageAplink)lstObjetosFormato[i]).bolPictograma)
                            {
                                var name = ((ImageAplink)lstObjetosFormato[i]).Name;
                                // A pictogram's path is built from the fixed images folder and its
                                // Name plus .gif. Both path properties are set only if that file
                                // exists; otherwise they keep the values the reader set.
                                var path = System.IO.Path.Combine("C:/BRIRITOR/IMAGES/", name + ".gif");


                                if (System.IO.File.Exists(path))
                                {
                                    ((ImageAplink)lstObjetosFormato[i]).pathPictogramaGif = path;
                                    ((ImageAplink)lstObjetosFormato[i]).RutaPictograma = path;

                                }

                            }
                        }
                        else if (lstObjetosFormato[i] is BarcodeFormulaAplink && tipo == MachineTypes.TJX)
                        {
                            // Only when tipo is TJX: a barcode formula without a TIJ bitmap has
                            // one generated here, and a null code is filled from a non-empty text.
                            if (((BarcodeFormulaAplink)lstObjetosFormato[i]).imagenBitmapBarcodeTIJ == null)
                            {
                                getImagenBarcodeTIJ((BarcodeFormulaAplink)lstObjetosFormato[i], null);
                            }

                            if (((BarcodeFormulaAplink)lstObjetosFormato[i]).code == null && ((BarcodeFormulaAplink)lstObjetosFormato[i]).text != null && ((BarcodeFormulaAplink)lstObjetosFormato[i]).text != string.Empty)
                            {

                                ((BarcodeFormulaAplink)lstObjetosFormato[i]).code = ((BarcodeFormulaAplink)lstObjetosFormato[i]).text;
                            }

                        }
                    }
                    return lstObjetosFormato;
                }
            }
            else
            {
                return null;
            }
            #endregion
        }

        /// <summary>
        /// Saves the list passed in, not the controller's collection. formatVersion is refreshed
        /// from the file first, and the writer is chosen by that same version. For a TJX canvas the
        /// width is forced to the machine's configured width; the height is written as passed.
        /// </summary>
        public bool GuardarListaComoUbf(string file, double ancho, double alto, string formatoDelCanvas, List<BaseObject> lista, bool guardarConfiguracionFormato)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            formatVersion = ComprobarVersionDeUnFormato(file, machine);



            // The comparison ignores case, so tjx and TJX both take this branch.
            if (formatoDelCanvas.ToString().ToUpper().Equals("TJX"))
            {
                if (ancho != Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(machine.PMAQUINA.WIDTH)))
                {
                    ancho = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(machine.PMAQUINA.WIDTH));
                }
                return FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(file, machine)).SaveLabel(file, lista, ancho, alto, formatVersion, machine, this, guardarConfiguracionFormato);
            }
            else
            {
                return FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(file, machine)).SaveLabel(file, lista, ancho, alto, formatVersion, machine, this, guardarConfiguracionFormato);
            }
        }

        /// <summary>
        /// Applies only to HR printers. A bare file name is placed under the fixed format folder.
        /// The writer chosen by versionMaquina reads the model name stored in the file. Each
        /// literal text flagged to be sent as a fixed image is then redrawn as a bitmap, but only
        /// when the printer's model and the file's model form one of the two specific pairs tested
        /// below.
        /// </summary>
        public void ComprobarModeloMaquina(string file, int versionMaquina, Printer p)
        {
            ILecturaEscrituraAplinkUBF LC_LC = FachadaAplink.getControlLecturaEscritura(versionMaquina);
            if (p.PRINTER_TYPE == MachineTypes.HR)
            {
                string directorio = Path.GetDirectoryName(file);
                if (directorio == null || directorio == string.Empty)
                {
                    file = @"C:/BRIRITOR/FORMAT/" + file;
                }
                string modeloFormato = LC_LC.ComprobarModeloMaquina(file);
                if (modeloFormato != null && modeloFormato != string.Empty)
                {
                    for (int i = 0; i < this.ColeccionDeObjetos.getObjectCollection().Count; i++)
                    {
                        BaseObject objeto = this.ColeccionDeObjetos.getObjectCollection()[i];
                        if (objeto is TextLiteralAplink)
                        {
                            // The flag is read through both casts and then set through both, so if
                            // either one is true the object ends up marked under both.
                            if (((TextLiteralAplink)objeto).enviarComoImagenFija || ((TextObject)objeto).enviarComoImagenFija)
                            {
                                ((TextObject)objeto).enviarComoImagenFija = true;
                                ((TextLiteralAplink)objeto).enviarComoImagenFija = true;
                                if (machine.PMAQUINA.NAME.Equals("HRX GS05") && modeloFormato.Equals("HRX GS10"))
                                {
                                    // Pixel size is the object size times 180 / 102.25. For
                                    // example, a width of 204.5 gives 360 pixels. The drawing
                                    // rectangle is 10% wider than the bitmap, and Convert.ToInt16
                                    // throws OverflowException once that widened width passes
                                    // 32767.
                                    Bitmap b = new Bitmap(Convert.ToInt32(((TextLiteralAplink)objeto).objectWidth * 180 / (102.25)), Convert.ToInt32(((TextLiteralAplink)objeto).objectHeight * 180 / (102.25)));
                                    RectangleF rectF1 = new RectangleF(0, 0, Convert.ToInt16(b.Width * 1.1), b.Height);
                                    Graphics g = Graphics.FromImage(b);
                                    Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                                    g.DrawString(((TextObject)objeto).text, fuente, Brushes.Black, rectF1);
                                    g.Flush();
                                    g.Dispose();
                                    Bitmap sinRecortar = b;
                                    // RecortarBitmap may return the same bitmap or a new one. The
                                    // uncropped bitmap is disposed only when a new one came back,
                                    // so the result is never disposed before it is saved.
                                    b = RecortarBitmap(b);
                                    if (!ReferenceEquals(sinRecortar, b)) sinRecortar.Dispose();
                                    // The image is saved in the fixed images folder under a file
                                    // name made from the current time to the millisecond.
                                    string path = @"C:/BRIRITOR/IMAGES/" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";

                                    b.Save(path);
                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = path;
                                    ((TextObject)objeto).enviarComoImagenFijaPath = path;
                                    ((TextLiteralAplink)objeto).objectWidth = b.Width;
                                    ((TextLiteralAplink)objeto).objectHeight = b.Height;
                                    b.Dispose();
                                }
                                else if (machine.PMAQUINA.NAME.Equals("HRX GS10") && modeloFormato.Equals("HRX GS05"))
                                {

                                    // Same steps as the branch above, but with a factor of 360 /
                                    // 102.25. An object size of 102.25 gives 360 pixels.
                                    Bitmap b = new Bitmap(Convert.ToInt32(((TextLiteralAplink)objeto).objectWidth * 360 / (102.25)), Convert.ToInt32(((TextLiteralAplink)objeto).objectHeight * 360 / (102.25)));
                                    RectangleF rectF1 = new RectangleF(0, 0, Convert.ToInt16(b.Width * 1.1), b.Height);
                                    Graphics g = Graphics.FromImage(b);
                                    Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                                    g.DrawString(((TextObject)objeto).text, fuente, Brushes.Black, rectF1);
                                    g.Flush();
                                    g.Dispose();
                                    Bitmap sinRecortar = b;
                                    b = RecortarBitmap(b);
                                    if (!ReferenceEquals(sinRecortar, b)) sinRecortar.Dispose();
                                    string path = @"C:/BRIRITOR/IMAGES/" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";

                                    b.Save(path);
                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = path;
                                    ((TextObject)objeto).enviarComoImagenFijaPath = path;
                                    ((TextLiteralAplink)objeto).objectWidth = b.Width;
                                    ((TextLiteralAplink)objeto).objectHeight = b.Height;
                                    b.Dispose();
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Saves the controller's own collection. For a TJX canvas, the width is forced to the
        /// printer's width and the file's version picks the writer. Save-as picks the version from
        /// the printer. A plain save uses the file's version. In both non-TJX paths,
        /// ComprobarModeloMaquina runs before SaveLabel, so any rebuilt bitmaps and sizes are what
        /// gets written. Each path sets ModificarImagenesMultilineas on the writer before saving.
        /// </summary>
        public bool GuardarUbf(string file, double ancho, double alto, string formatoDelCanvas, bool guardarConfiguracionFormato, Printer p, bool modificarImagenesMultilinea = true, bool guardarComo = false)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // This value is passed to SaveLabel in every path, including save-as, where the writer
            // itself is chosen by the printer instead.
            formatVersion = ComprobarVersionDeUnFormato(file, p);

            if (formatoDelCanvas.ToString().ToUpper().Equals("TJX"))
            {
                if (ancho != Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH)))
                {
                    ancho = Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH));
                }
                ILecturaEscrituraAplinkUBF LC_LC = FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(file, p));
                LC_LC.ModificarImagenesMultilineas = modificarImagenesMultilinea;
                return LC_LC.SaveLabel(file, this.ColeccionDeObjetos.getObjectCollection(), ancho, alto, formatVersion, p, this, guardarConfiguracionFormato);
            }
            else
            {
                // The collection's current dictionary is applied to it again before any write.
                this.ColeccionDeObjetos.setobjDictionary(this.ColeccionDeObjetos.objDictionary);
                if (guardarComo)
                {
                    int VersionParaFormatoNuevoDependeDeLaMaquina = ComprobarMaquinaParaSaberVersionDelFormato(p);
                    // When no version can be derived from the printer (-1), version 3 is used, the
                    // same value crearCanvasNuevo sets.
                    if (VersionParaFormatoNuevoDependeDeLaMaquina == -1) VersionParaFormatoNuevoDependeDeLaMaquina = 3;
                    ILecturaEscrituraAplinkUBF LC_LCinterno = FachadaAplink.getControlLecturaEscritura(VersionParaFormatoNuevoDependeDeLaMaquina);
                    ComprobarModeloMaquina(file, VersionParaFormatoNuevoDependeDeLaMaquina, p);
                    LC_LCinterno.ModificarImagenesMultilineas = modificarImagenesMultilinea;
                    return LC_LCinterno.SaveLabel(file, this.ColeccionDeObjetos.getObjectCollection(), ancho, alto, formatVersion, p, this, guardarConfiguracionFormato);
                }
                else
                {
                    ILecturaEscrituraAplinkUBF LC_LC = FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(file, p));
                    LC_LC.ModificarImagenesMultilineas = modificarImagenesMultilinea;
                    ComprobarModeloMaquina(file, ComprobarVersionDeUnFormato(file, p), p);
                    return LC_LC.SaveLabel(file, this.ColeccionDeObjetos.getObjectCollection(), ancho, alto, formatVersion, p, this, guardarConfiguracionFormato);
                }
            }
        }



        public LabelObjectCollection getColeccionDeObjetos()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return (ColeccionDeObjetos);

        }



        /// <summary>
        /// Returns whatever the collection's getObject gives for this id, typed as object.
        /// </summary>
        public object getColeccionDeObjetos(long id)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            object objeto = ColeccionDeObjetos.getObject(id);

            return objeto;

        }



        /// <summary>
        /// Takes the bitmap from the collection passed in, or from the controller's own collection
        /// when none is given.
        /// </summary>
        public Bitmap getListObjectsBitmap(long id, LabelObjectCollection coleccion = null)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            if (coleccion == null)

            {

                return ColeccionDeObjetos.getBitmap(id);

            }

            else

            {

                return coleccion.getBitmap(id);

            }

        }



        /// <summary>
        /// Linear search by Id that returns the first match, or null when none matches. The closing
        /// log line is written only on the not-found path.
        /// </summary>
        public LabelObject getObject(long id)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            foreach (LabelObject o in ColeccionDeObjetos)

            {

                if (o.Id == id)

                {

                    return o;

                }

            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return null;

        }



        /// <summary>
        /// Starts an empty canvas: the collection is cleared and formatVersion is reset to 3, so
        /// the next save of a new label uses version 3.
        /// </summary>
        public void crearCanvasNuevo()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            formatVersion = 3;

            this.ColeccionDeObjetos.Clear();

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }



        #endregion



        #region Auxiliares



        /// <summary>
        /// Returns the "BRIRITOR Designer" folder under the user profile. On older Windows, the
        /// parent of ApplicationData is the profile. From version 6 on, ApplicationData is like
        /// C:\Users\&lt;user&gt;\AppData\Roaming, so two levels up are needed to reach
        /// C:\Users\&lt;user&gt;.
        /// </summary>
        private string TraerRutaBiblioteca()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            String rutaPere = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            if (Environment.OSVersion.Version.Major >= 6)
            {
                rutaPere = System.IO.Directory.GetParent(rutaPere).ToString();
            }

            // The folder's existence is not checked here; callers build LANG paths under it.
            String rutaHueva = Path.Combine(rutaPere, "BRIRITOR Designer");



            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return rutaHueva;

        }






        /// <summary>
        /// Loads a language into the idioma field. The name italiano, in any case, is mapped to the
        /// file name Italian. When the .ltf file exists in both the application's LANG folder and
        /// the user library, the application copy is used if its creation time is later; otherwise,
        /// including a tie, the library copy is used. If only one copy exists, the rutaidioma
        /// argument decides, and its default empty value means the application folder.
        /// </summary>
        public Dictionary<string, string> CambiarIdiomaAplicacion(string Nuevoidioma, string rutaidioma = "")

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            if(Nuevoidioma.ToLower().Equals("italiano"))
            {
                Nuevoidioma = "Italian";
            }

            string rutaapp = Path.Combine(BRIRITOR.Editor.Persistance.LecturaEscritulaIdiomaLANG.GetRunningPath(), "LANG");

            rutaapp = Path.Combine(rutaapp, Nuevoidioma + ".ltf");



            string rutabiblo = TraerRutaBiblioteca();

            rutabiblo = Path.Combine(rutabiblo, "LANG");

            rutabiblo = Path.Combine(rutabiblo, Nuevoidioma + ".ltf");



            if (File.Exists(rutabiblo) && File.Exists(rutaapp))

            {

                DateTime DTrutaapp = File.GetCreationTime(rutaapp);

                DateTime DTrutabiblo = File.GetCreationTime(rutabiblo);



                if (DTrutaapp > DTrutabiblo)

                { rutaidioma = string.Empty; }

                else

                { rutaidioma = rutabiblo; }



            }

            // Searches the application's language files for an exact file-name match. If none
            // matches, idioma keeps its previous value, and the method's result depends on that
            // value.
            if (rutaidioma == string.Empty)

            {

                string rutaDeIdioma = string.Empty;

                // An empty language name falls back to English.
                if (Nuevoidioma == null || Nuevoidioma == string.Empty) Nuevoidioma = "English";

                LecturaEscritulaIdiomaLANG le = new LecturaEscritulaIdiomaLANG();
                string[] idiomas = le.verArchivosDeIdiomas();

                if (idiomas != null && idiomas.Length != 0)

                {

                    for (int i = 0; i < idiomas.Length; i++)

                    {

                        if (Path.GetFileName(idiomas[i].ToString()).Equals(Nuevoidioma + ".ltf"))

                        {

                            rutaDeIdioma = Path.Combine(LecturaEscritulaIdiomaLANG.GetRunningPath(), "LANG");

                            idioma = le.CargarNuevoIdioma(Path.Combine(rutaDeIdioma, idiomas[i]));

                        }

                    }

                }

            }

            else

            {

                LecturaEscritulaIdiomaLANG le = new LecturaEscritulaIdiomaLANG();

                idioma = le.CargarNuevoIdioma(rutaidioma);

            }

            // Returns the loaded dictionary only when it has entries; an empty or missing
            // dictionary gives null. The idioma field has already been updated either way.
            if (idioma != null && idioma.Count > 0)

            {

                return idioma;

            }

            else return null;

        }

        /// <summary>
        /// Looks up the display name for an ISO code with exact, case-sensitive key equality.
        /// Returns an empty string when the code is not in the available languages.
        /// </summary>
        public static string IdiomaFromIso(string iso)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            LecturaEscritulaIdiomaLANG le = new LecturaEscritulaIdiomaLANG();

            Dictionary<string, string> idiomasDisponibles = le.CargarIdiomasDisponibles();
            if (idiomasDisponibles.Count != 0)
            {

                foreach (string key in idiomasDisponibles.Keys)
                {
                    if (key == iso)
                    {
                        return idiomasDisponibles[key];

                    }
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return string.Empty;
        }

        /// <summary>
        /// Reverse lookup: returns the first code whose display name equals idioma, or an empty
        /// string if there is none. If two codes share a name, the one returned depends on
        /// dictionary enumeration order.
        /// </summary>
        public static string ListaDeReferenciasCulturales(string idioma)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            string IdiomaCode = string.Empty;

            LecturaEscritulaIdiomaLANG le = new LecturaEscritulaIdiomaLANG();

            Dictionary<string, string> idiomasDisponibles = le.CargarIdiomasDisponibles();

            if (idiomasDisponibles.Count != 0)

            {

                foreach (string key in idiomasDisponibles.Keys)

                {

                    if (idiomasDisponibles[key].Equals(idioma))

                    {

                        return key.ToString();

                    }

                }

            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return IdiomaCode;

        }



        /// <summary>
        /// Returns the display names of all available languages, or an empty list when none are
        /// found.
        /// </summary>
        public List<string> ListaDeTodosLosIdiomasDisponibles()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<string> nombresIdiomas = new List<string>();

            LecturaEscritulaIdiomaLANG le = new LecturaEscritulaIdiomaLANG();

            Dictionary<string, string> idiomasDisponibles = le.CargarIdiomasDisponibles(); 

            if (idiomasDisponibles.Count != 0)

            {

                foreach (string key in idiomasDisponibles.Values)

                {

                    nombresIdiomas.Add(key);

                }

            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return nombresIdiomas;

        }



        public Dictionary<string, string> DevolverIdiomaAplicacion()

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return idioma;

        }



        /// <summary>
        /// Translates a key through idioma. A missing key, or a null idioma, raises an exception
        /// that is logged and answered with the key itself; an empty translation also returns the
        /// key. Callers therefore always get displayable text.
        /// </summary>
        public string Traductor(string key)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            try

            {

                string resultado = idioma[key];

                if (resultado == null || resultado == string.Empty)

                {

                    return key;

                }

                else return resultado.ToString();



            }

            catch (Exception e)

            {

                Log.Error("Error al traducir la clave: " + key);

                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());

                return key;

            }

        }



        /// <summary>
        /// Reads one value from Laser.cfg in the AppName folder under the user's Documents. Each
        /// top-level element named etiqueta is visited, and the InnerText of each of its child
        /// nodes overwrites the result, so the last one wins. For example,
        /// &lt;Tag&gt;&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;&lt;/Tag&gt; gives 2, and
        /// &lt;Tag&gt;x&lt;/Tag&gt; gives x. Returns an empty string when the tag is absent, and
        /// null on any exception, such as a missing file or malformed XML.
        /// </summary>
        public static string DevolverUnUnicoValorDeUnaEtiquetaLAserCFG(string etiqueta, string AppName)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);



            string Resultado = string.Empty;

            XmlDocument doc = new XmlDocument();

            // With no resolver, the document loads without fetching external DTDs or entities.
            doc.XmlResolver = null;

            string actual = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

#pragma warning disable

            try

            {

                doc.Load(actual + '\\' + AppName + "\\Laser.cfg");



                foreach (XmlNode parent in doc.DocumentElement.ChildNodes)

                {

                    if (parent.Name.Equals(etiqueta))

                    {

                        foreach (XmlNode child in parent.ChildNodes)

                        {

                            Resultado = Convert.ToString(child.InnerText);

                        }

                    }

                }

                return Resultado;

            }

            catch

            {

                return null;

            }

#pragma warning restore

        }



        /// <summary>
        /// Same tag lookup as above, but against Configuration.xml in the AppName folder under the
        /// user profile, found the same way as TraerRutaBiblioteca. A null AppName uses the
        /// controller's own AppName. Returns null when the folder does not exist. There is no catch
        /// here, so a missing file or bad XML inside an existing folder throws to the caller.
        /// </summary>
        public string CargarUnaEtiquetaDeArchivoConfiguracionDescktop(string etiqueta, string AppName)

        {

            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            if (AppName == null)

                AppName = this.AppName;

            String rutaPere = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

            if (Environment.OSVersion.Version.Major >= 6)

            {

                rutaPere = System.IO.Directory.GetParent(rutaPere).ToString();

            }

            String rutaHueva = rutaPere + "\\" + AppName.ToString();

            if (Directory.Exists(rutaHueva))

            {

                string Resultado = string.Empty;

                XmlDocument doc = new XmlDocument();

                doc.XmlResolver = null;

                doc.Load(rutaHueva + "\\Configuration.xml");



                foreach (XmlNode parent in doc.DocumentElement.ChildNodes)

                {

                    if (parent.Name.Equals(etiqueta))

                    {

                        foreach (XmlNode child in parent.ChildNodes)

                        {

                            Resultado = Convert.ToString(child.InnerText);

                        }

                    }

                }

                return Resultado;

            }

            else

            {

                return null;

            }

        }



        #endregion



    }



}
