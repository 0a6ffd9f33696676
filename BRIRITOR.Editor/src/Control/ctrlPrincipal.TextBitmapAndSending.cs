/*
 * Turns a text object into a black-on-white bitmap and sends label data to printers over FTP or
 * raw TCP. getObjetoTextocomoBitmap measures the text with the object's font, or with a Verdana
 * fallback, and sizes a 24-bit canvas from that. It draws the text, stretches the width by
 * tamanoAnchura and writes the resulting size back onto the object. It then rotates the image, can
 * save it to disk, and trims the margins unless it has already returned. enviarCustomDateAMaquina
 * builds a <CUSTOM> list of date-unit names, then uploads it as a file or wraps it in <PROTOCOL>
 * and hands it to enviarStringPorTCP. The remaining helpers convert images to and from base64,
 * test pixel formats, look up printers by name and generate font samples, and several methods
 * change fields on the object they are given.
 */
using System;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Text;
using System.Data;
using System.Drawing.Drawing2D;
using System.Reflection;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Core.Domain.Other_Classes;
using System.Threading;
using Rebex.Net;
using log4net;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        #region Métodos publicos
        #region Módulo de impresión gráfica
        /// <summary>
        /// Método que devuelve un bitmap dado las propiedades de un objeto texto.
        /// </summary>
        /// <param name="g">Objeto gráfico.</param>
        /// <param name="obj">Propiedades del objeto.</param>
        /// <returns></returns>
        public Bitmap getObjetoTextocomoBitmap(Graphics g,TextObject obj)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion


            // The outer catch logs whatever reaches it and replaces it with a translated
            // fatal-image message, so callers only ever see that message; the underlying exception
            // text exists only in the log.
            try
            {
                // A caller may pass no Graphics. This throwaway 100×100 surface exists only so
                // MeasureString can run; the real drawing surface is created later from the sized
                // bitmap.
                if (g == null)
                    g = Graphics.FromImage(new Bitmap(100, 100));

                #region definir fuente
                // The font comes from the object's settings. A null result chooses the Verdana
                // branches for both measuring and drawing below.
                Font fuenteObjeto = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, obj);
                #endregion

                #region definir cadena a imprimir y el color de esa cadena
                String cadenaObjeto = obj.text;
                // The text is always drawn in black. Nothing from the object's own colour is used
                // here.
                Color colorCadena = Color.Black;
                #endregion

                #region definir tamaño de la cadena de texto con la fuente
                SizeF tamanoCadena;

                if (fuenteObjeto != null)
                {
                    if (cadenaObjeto != null && cadenaObjeto != string.Empty)
                    {
                        tamanoCadena = g.MeasureString(cadenaObjeto, fuenteObjeto);

                        // Single-line text under 10 points gets 5 extra pixels of width. For
                        // example, a measured width of 40.2 becomes 45.2.
                        if (fuenteObjeto.SizeInPoints < 10 && obj.Multilinea == false)
                        {
                            tamanoCadena.Width = Convert.ToSingle((tamanoCadena.Width + 5F));
                        }

                        //sumamos 15% cuando sea multilinea y la imagen este completamente en blanco con una sola linea de string

                        if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea)
                        {
                            // When Multilinea_Alto and Multilinea_Ancho are both -1 and AutoSize
                            // is off, there is no fixed box, so the width grows by 15%. For
                            // example, 200 becomes 230.
                            if (((TextLiteralAplink)obj).Multilinea_Alto == -1 &&
                                ((TextLiteralAplink)obj).Multilinea_Ancho == -1 &&
                                ((TextLiteralAplink)obj).Multilinea_AutoSize == false)
                            {
                                tamanoCadena.Width = Convert.ToSingle(tamanoCadena.Width * 1.15);
                            }
                        }
                    }
                    else
                    {
                        //el programa no medre si no hay un primir valor
                        obj.text = "Empty";
                        // Empty or null text is replaced on the caller's object itself. The object
                        // keeps the word "Empty" afterwards, and that word is what gets drawn.
                        tamanoCadena = g.MeasureString(obj.text, fuenteObjeto);
                    }
                }
                else
                {
                    if (obj.text != null && obj.text != string.Empty)
                    {
                        // Without an object font, the size is obj.tamano scaled by C_SCREEN_EVNORIA
                        // / 25.4 and truncated to an int.
                        tamanoCadena = g.MeasureString(obj.text, new Font("Verdana", (int)((obj.tamano * C_SCREEN_EVNORIA) / 25.4)));
                    }
                    else
                    {
                        //el programa no medre si no hay un primir valor
                        obj.text = "Empty";
                        tamanoCadena = g.MeasureString(obj.text, new Font("Verdana", (int)((obj.tamano * C_SCREEN_EVNORIA) / 25.4)));
                    }
                }
                #endregion

                #region crear imagen y definir objeto grafico a partir de la imagen
                try
                {
                    // Convert.ToInt32 rounds half to even, so a measured width of 44.5 gives 44
                    // pixels and 45.5 gives 46. A zero dimension would make the Bitmap constructor
                    // throw, which lands in the catch below.
                    Bitmap imagen=new Bitmap( Convert.ToInt32(tamanoCadena.Width), Convert.ToInt32(tamanoCadena.Height), PixelFormat.Format24bppRgb);
                    g = Graphics.FromImage(imagen);

                    // This replaces the measured canvas only for multiline literals with a
                    // positive fixed box. The canvas size comes from the box scaled by
                    // C_SCREEN_EVNORIA and divided by C_SCREEN_DPI. The drawing rectangle uses the
                    // same box divided by 102.25, so the two sizes need not match.
                    if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea && ((TextLiteralAplink)obj).Multilinea_Alto > 0 && ((TextLiteralAplink)obj).Multilinea_Ancho > 0)
                    {
                        // altoAuxiliar is derived from Multilinea_Ancho and is passed as the
                        // bitmap width. anchoAuxiliar is derived from Multilinea_Alto and is
                        // passed as the height.
                        int altoAuxiliar = Convert.ToInt32(Convert.ToInt32(((TextLiteralAplink)obj).Multilinea_Ancho * C_SCREEN_EVNORIA) / C_SCREEN_DPI);
                        int anchoAuxiliar = Convert.ToInt32(Convert.ToInt32(((TextLiteralAplink)obj).Multilinea_Alto * C_SCREEN_EVNORIA) / C_SCREEN_DPI);
                        tamanoCadena = new Size(Convert.ToInt32(((TextLiteralAplink)obj).Multilinea_Ancho * C_SCREEN_EVNORIA / 102.25), Convert.ToInt32(((TextLiteralAplink)obj).Multilinea_Alto * C_SCREEN_EVNORIA / 102.25));

                        imagen = new Bitmap(Convert.ToInt32(altoAuxiliar), Convert.ToInt32(anchoAuxiliar), PixelFormat.Format24bppRgb);
                        g = Graphics.FromImage(imagen);
                    }

                    // 24-bit RGB has no alpha channel, so the white clear fills the whole background.
                    g.Clear(Color.White);
                    // Half-pixel offset, nearest-neighbour sampling and single-bit grid-fit text
                    // give glyphs with no anti-aliased grey edges, so every pixel is either black
                    // or white. TextContrast 12 is the top of its 0–12 range.
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    g.TextContrast = 12;

                    RectangleF rectangle;
                    // The layout rectangle is the measured string size, or the /102.25 box when a
                    // fixed multiline box was set. DrawString wraps and clips the text to this
                    // rectangle.
                    rectangle = new RectangleF(0, 0, Convert.ToSingle(tamanoCadena.Width), Convert.ToSingle(tamanoCadena.Height));
                    StringFormat estilo;
                    estilo = new StringFormat();

                    //modificarAlineadosDeMultilinea
                    if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea_Alineacion != null && ((TextLiteralAplink)obj).Multilinea_Alineacion != String.Empty)
                    {
                        switch (((TextLiteralAplink)obj).Multilinea_Alineacion)
                        {
                            case "right":
                                estilo.Alignment = StringAlignment.Far;
                                estilo.LineAlignment = StringAlignment.Far;
                                break;
                            case "center":
                                estilo.Alignment = StringAlignment.Center;
                                estilo.LineAlignment = StringAlignment.Center;
                                break;
                            case "left":
                                estilo.Alignment = StringAlignment.Near;
                                estilo.LineAlignment = StringAlignment.Near;
                                break;

                            default:
                                estilo.Alignment = StringAlignment.Near;
                                estilo.LineAlignment = StringAlignment.Near;
                                break;
                        }
                    }

                    //imprimimos segun las propiedades
                    if (fuenteObjeto != null)
                    {
                        // The AutoSize check comes before Multilinea, so an object with both flags
                        // set takes this branch.
                        if (obj.Multilinea_AutoSize)
                        {
                            fuenteObjeto = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, obj);

                            // Replace returns new strings, so obj.text itself is untouched.
                            // Removing espacioMultilinea and CRLF leaves line breaking entirely to
                            // DrawString's wrapping inside the rectangle.
                            string cadenaObjeto2 = obj.text.Replace(espacioMultilinea, "");

                            //eliminamos saltos de linea y annadimos la concatenacion en el dibujado
                            cadenaObjeto2 = cadenaObjeto2.Replace("\r\n", "");

                            g.DrawString(cadenaObjeto2, fuenteObjeto, new SolidBrush(colorCadena), rectangle, estilo);
                        }
                        else if (obj.Multilinea)
                        {
                            fuenteObjeto = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, obj);

                            string cadenaObjeto2 = obj.text.Replace(espacioMultilinea, "");
                            // Plain multiline text removes only espacioMultilinea and keeps its
                            // CRLFs, so its explicit line breaks still split lines.
                            g.DrawString(cadenaObjeto2, fuenteObjeto, new SolidBrush(colorCadena), rectangle, estilo);
                        }
                        else
                        {
                            g.DrawString(obj.text, fuenteObjeto, new SolidBrush(colorCadena), rectangle, estilo);
                        }
                    }
                    else
                    {
                        // The fallback measured with this size truncated to an int in the font's
                        // default point unit. Here the untruncated value is used in pixels, so the
                        // drawn text can be smaller than the measured area.
                        g.DrawString(obj.text, new Font("Verdana", (float)((obj.tamano * C_SCREEN_EVNORIA) / 25.4), GraphicsUnit.Pixel), new SolidBrush(colorCadena), rectangle, estilo);
                    }

                    #endregion

                    #region tamaño de cadena
                    // A zero width percentage is treated as 100% and stored back on the object.
                    if (obj.tamanoAnchura == 0)
                        obj.tamanoAnchura = 100;

                    if (obj.tamanoAnchura != 100)
                    {
                        // The image is stretched or squeezed horizontally only. For example, width
                        // 200 at tamanoAnchura 150 gives (200 / 100) × 150 = 300. The number
                        // passes through CambiarElSeparadorDeDecimalesPorElCulture as text before
                        // it is parsed back and rounded.
                        int resultado = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((imagen.Width / 100d) * obj.tamanoAnchura).ToString())));
                        // new Bitmap(image, w, h) resamples the existing drawing to the new width.
                        // The height stays the same.
                        imagen = new Bitmap(imagen, resultado, imagen.Height); ;
                    }
                    #endregion

                    #region obtener ancho y largo del objeto
                    // The object's size is recorded here, before rotation and before margin
                    // trimming, by scaling pixels by C_SCREEN_EVNORIA. It therefore reflects the
                    // unrotated, stretched canvas.
                    obj.objectWidth = Convert.ToInt64((imagen.Width * C_SCREEN_EVNORIA));
                    obj.objectHeight = Convert.ToInt64((imagen.Height * C_SCREEN_EVNORIA));
                    #endregion

                    #region rotar imagen
                    // rotacionDelObjeto receives the image by ref and may replace it. Everything
                    // after this line works on the rotated result.
                    rotacionDelObjeto(obj, ref imagen);
                    #endregion

                    #region imprimir a elementos a fichero si ese es el caso
                    // The exported file name is a timestamp down to milliseconds, unless the
                    // object already has a path. In that case its file name is reused, so each
                    // export overwrites the same file, and the stored path is moved into
                    // C:/BRIRITOR/IMAGES.
                    if (obj.enviarComoImagenFija)
                    {

                        DateTime fecha = DateTime.Now;
                        string nombreFichero = fecha.ToString("ddMMyyHHmmssfff") + ".bmp";
                        if (obj.enviarComoImagenFijaPath != null)
                        {
                            nombreFichero = Path.GetFileName(obj.enviarComoImagenFijaPath);
                        }

                        // The copy keeps the rotated image's width and height despite the variable
                        // names. Its resolution is set to 96 dpi before saving. Save throws if the
                        // target folder is missing, and that failure ends in the translated
                        // fatal-image exception.
                        int alto = Convert.ToInt32(imagen.Width);
                        int ancho = Convert.ToInt32(imagen.Height);
                        Size size = new Size(alto, ancho);
                        Bitmap bmp2 = new Bitmap(imagen, size);
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        g.InterpolationMode = InterpolationMode.NearestNeighbor;

                        bmp2.SetResolution(96, 96);
                        bmp2.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                        obj.enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + nombreFichero;
                    }
                    #endregion

                    // DRASANEX printers get the image back at this point, so their images are
                    // never margin-trimmed. The type name is compared in upper case.
                    if (machine != null)
                    {
                        // machine is class state that this method shares with other code. When it
                        // is null, or its type is anything other than TJX, processing continues to
                        // margin trimming.
                        if (machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX"))
                        {
                            return imagen;
                        }
                    }

                    #region recortar margenes imagen
                    if (!obj.Multilinea)
                    {
                        // Only single-line text is trimmed. RecortarBitmapMargenes takes the
                        // object by ref, so it may change the object's fields as well as returning
                        // a new bitmap.
                        imagen = RecortarBitmapMargenes(imagen, ref obj);
                    }
                    #endregion

                    #region devolver bitmap
                    return imagen;
                    #endregion
                }
                catch
                {
                    // Any failure while building the image reaches the outer catch as this generic
                    // exception, so the error logged there is the translated message rather than
                    // the first error.
                    throw new Exception(Traductor("Frm_Main_Fatal_Error_Processing_Image"));
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                throw new Exception(Traductor("Frm_Main_Fatal_Error_Processing_Image"));
            }
        }
        #endregion

        #region Módulo común para el envio de datos.
        ///*************************************NUEVOS METODOS DRASANEX *************************************/

        public void enviarFuentesPrueba(Graphics g)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            // Each of the four names is tried at even sizes 4 to 48, which is 23 sizes, first at
            // 300×300 and then at 600×600. That makes 4 × 23 × 2 = 184 calls to
            // enviarFuentesMuestraDRASANEX.
            List<string> fuentes = new List<string>();
            fuentes.Add("Consolas");
            fuentes.Add("Arial Rounded MT Bold");
            fuentes.Add("Lucida Console");
            fuentes.Add("OCR A Extended");

            for (int i = 0; i < fuentes.Count; i++)
            {
                for (int j = 4; j < 50; j += 2)
                {
                    enviarFuentesMuestraDRASANEX(fuentes[i], 300, 300, j, g, "Test");
                }
            }

            for (int i = 0; i < fuentes.Count; i++)
            {
                for (int j = 4; j < 50; j += 2)
                {
                    enviarFuentesMuestraDRASANEX(fuentes[i], 600, 600, j, g, "Test");
                }
            }

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>
        /// Generates one .fnt sample file for a single font, size and horizontal/vertical pair
        /// through TJXControl. It runs only if the matching TrueType file exists.
        /// </summary>
        public void enviarFuentesMuestraDRASANEX(string nombreDeLaFuente, int horizontal, int vertical, int tamano, Graphics g, string texto)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            // The output name is the font name with spaces removed, followed by
            // _horizontal_vertical_size. For example, "My Font" at 300, 300, 12 becomes
            // "MyFont_300_300_12", which is saved as MyFont_300_300_12.fnt.
            string tamañoConFormato = nombreDeLaFuente.Replace(" ", "");
            tamañoConFormato = tamañoConFormato + "_" + horizontal.ToString() + "_" + vertical.ToString() + "_" + tamano.ToString();

            // The fonts folder is worked out as the parent of the system folder plus "Fonts". The
            // existence check below uses a fixed C:\Windows\Fonts path, so the two agree only when
            // Windows is installed in C:\Windows.
            string fontFolder = @Path.Combine(Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Fonts");

            string fontFileName;
            // Names that are not listed fall back to the same file as the first case.
            switch (nombreDeLaFuente)
            {

                case "Consolas":
                    fontFileName = "CONSOLA.TTF";
                    break;
                case "Arial Rounded MT Bold":
                    fontFileName = "ARLRDBD.TTF";
                    break;
                case "Lucida Console":
                    fontFileName = "LUCON.TTF";
                    break;
                case "OCR A Extended":
                    fontFileName = "OCRAEXT.TTF";
                    break;
                default:
                    fontFileName = "CONSOLA.TTF";
                    break;
            }

            if (File.Exists(@"C:\Windows\Fonts\" + fontFileName))
            {
                // The generated .fnt file goes under a Fonts subfolder of the directory that
                // llenarmydocpathTJX returns.
                string usbDir = llenarmydocpathTJX();
                Font letra = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, nombreDeLaFuente, Convert.ToDouble(tamano), "no", "no", "no", "no");

                // The sample text's width, measured with the chosen font and size, is passed to
                // GenerarFuentes along with the TrueType path.
                float ancho = g.MeasureString(texto, letra).Width;

                bool mapaEscrito = false;
                verSiHayQueCrearElMapa(texto, out mapaEscrito);
                string newPath = Path.Combine(usbDir, "Fonts");


                // TJXControl is built with a fixed host, port 9900 and an empty third argument.
                // GenerarFuentes is then called with that same fixed host.
                BRIRITOR.TJX.Control.TJXControl tji = new BRIRITOR.TJX.Control.TJXControl("192.168.100.66", 9900, "");

                tji.instancia.GenerarFuentes("192.168.100.66", nombreDeLaFuente, texto, ancho, Path.Combine(fontFolder, fontFileName), newPath + "/" + tamañoConFormato + ".fnt", Convert.ToDouble(tamano), horizontal, vertical, false, false);
            }

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>
        /// Método que envia custom dates a maquina.
        /// </summary>
        /// <param name="coleccion"></param>
        /// <param name="printer"></param>
        public Boolean enviarCustomDateAMaquina(BRIRITOR.Editor.Core.Domain.Other_Classes.CustomDateCollection coleccion, BRIRITOR.Editor.Domain.Base_Objects.Printer printer)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            IPAddress iP;
            Ping p;

            // IPAddress.Parse and Ping.Send run outside any try, so a malformed PRINTER_IP or a
            // ping error propagates to the caller instead of returning false.
            iP = IPAddress.Parse(printer.PRINTER_IP);
            p = new Ping();



            // If the printer does not answer a ping within 1000 ms, the method returns false
            // before building or writing anything.
            if (p.Send(iP, 1000 /*refresco*/).Status == IPStatus.Success)
            {
                Boolean funciona = false;

                try
                {
                    #region detectar elemento de los custom
                    #region DefinirEnteroSecuenciasVariables
                    // These start as empty collections, so a date unit missing from coleccion
                    // simply adds no lines to the output.
                    CustomDate customDates = new CustomDate();
                    CustomDate customMonths = new CustomDate();
                    CustomDate customYears = new CustomDate();
                    CustomDate customHours = new CustomDate();
                    CustomDate customMinutes = new CustomDate();
                    CustomDate customSeconds = new CustomDate();


                    #endregion

                    List<string> myCustomDate = new List<string>();
                    myCustomDate.Add("<CUSTOM>");

                    // The first element in each inner collection whose Name is a known unit
                    // decides which unit that whole collection fills, and seguir stops the inner
                    // scan there. If two collections name the same unit, the later one wins.
                    for (int i = 0; i < coleccion.coleccion.Count; i++)
                    {
                        bool seguir = false;
                        for (int j = 0; j < coleccion.coleccion[i].Count; j++)
                        {
                            switch (coleccion.coleccion[i][j].Name)
                            {
                                case "seconds":
                                    customSeconds = coleccion.coleccion[i];
                                    seguir = true;
                                    break;
                                case "minutes":
                                    customMinutes = coleccion.coleccion[i];
                                    seguir = true;
                                    break;
                                case "hours":
                                    customHours = coleccion.coleccion[i];
                                    seguir = true;
                                    break;
                                case "days":
                                    customDates = coleccion.coleccion[i];
                                    seguir = true;
                                    break;
                                case "months":
                                    customMonths = coleccion.coleccion[i];
                                    seguir = true;
                                    break;
                                case "years":
                                    customYears = coleccion.coleccion[i];
                                    seguir = true;
                                    break;
                            }

                            if (seguir)
                            {
                                break;
                            }
                        }
                    }
                    #endregion

                    #region DIAS
                    // Only entries with a non-empty value are written. Day and month ids are
                    // shifted by one, so id 0 is written as "1".
                    for (int i = 0; i < customDates.Count; i++)
                    {
                        if (customDates[i].value != null && customDates[i].value != string.Empty)
                        {
                            myCustomDate.Add("<DAY id=\"" + (customDates[i].id + 1) + "\" value=\"" + customDates[i].value + "\" />");
                        }
                    }
                    #endregion
                    #region MESES
                    for (int i = 0; i < customMonths.Count; i++)
                    {
                        if (customMonths[i].value != null && customMonths[i].value != string.Empty)
                        {
                            myCustomDate.Add("<MONTH id=\"" + (customMonths[i].id + 1) + "\" value=\"" + customMonths[i].value + "\" />");
                        }
                    }
                    #endregion
                    #region AÑOS
                    for (int i = 0; i < customYears.Count; i++)
                    {
                        if (customYears[i].value != null && customYears[i].value != string.Empty)
                        {
                            // Year ids are offset by 2000, so id 5 is written as "2005". Hours,
                            // minutes and seconds are written with their ids unchanged, and the
                            // units always appear in the fixed order DAY, MONTH, YEAR, HOUR,
                            // MINUTE, SECOND.
                            myCustomDate.Add("<YEAR id=\"" + (customYears[i].id + 2000) + "\" value=\"" + customYears[i].value + "\" />");
                        }
                    }
                    #endregion
                    #region HORAS
                    for (int i = 0; i < customHours.Count; i++)
                    {
                        if (customHours[i].value != null && customHours[i].value != string.Empty)
                        {
                            myCustomDate.Add("<HOUR id=\"" + (customHours[i].id) + "\" value=\"" + customHours[i].value + "\" />");
                        }
                    }
                    #endregion
                    #region MINUTOS
                    for (int i = 0; i < customMinutes.Count; i++)
                    {
                        if (customMinutes[i].value != null && customMinutes[i].value != string.Empty)
                        {
                            myCustomDate.Add("<MINUTE id=\"" + (customMinutes[i].id) + "\" value=\"" + customMinutes[i].value + "\" />");
                        }
                    }
                    #endregion
                    #region SEGUNDOS
                    for (int i = 0; i < customSeconds.Count; i++)
                    {
                        if (customSeconds[i].value != null && customSeconds[i].value != string.Empty)
                        {
                            myCustomDate.Add("<SECOND id=\"" + (customSeconds[i].id) + "\" value=\"" + customSeconds[i].value + "\" />");
                        }
                    }
                    #endregion

                    myCustomDate.Add("</CUSTOM>");


                    #region gestion de los distintos tipos de maquinas
                    // The previous file is removed and a new one written, one element per line. If
                    // the CUSTOMDATES folder is missing, StreamWriter throws and the outer catch
                    // returns false.
                    if (File.Exists(@"C:/BRIRITOR/CUSTOMDATES/FormatDate.xml"))
                    {
                        File.Delete(@"C:/BRIRITOR/CUSTOMDATES/FormatDate.xml");
                    }

                    using (StreamWriter file = new StreamWriter(@"C:/BRIRITOR/CUSTOMDATES/FormatDate.xml"))
                    {
                        foreach (string line in myCustomDate)
                        {
                            file.WriteLine(line);
                        }
                    }

                    // When getMaquinaNuevaV2 is false, the written XML file is uploaded by FTP to
                    // the printer's root as FormatDate.xml. When it is true, the same lines travel
                    // over TCP and the FTP login only has to succeed.
                    if (!getMaquinaNuevaV2(printer))
                    {
                        Ftp ftp = new Ftp();
                        ftp.Encoding = System.Text.Encoding.UTF8;
                        // connect
                        ftp.Connect(printer.PRINTER_IP);
                        // login
                        ftp.Login("Administrator", "<ADMIN_FTP_PASSWORD>");
                        ftp.PutFile("C:/BRIRITOR/CUSTOMDATES/FormatDate.xml", "\\FormatDate.xml");
                        funciona = true;
                    }
                    else
                    {
                        Rebex.Net.Ftp ftp = new Rebex.Net.Ftp();
                        BRIRITOR.Aplink.API.Printer printerEditor = new BRIRITOR.Aplink.API.Printer();
                        printerEditor.Encoding = configuracion.getEncoding();

                        // On this path a first login failure triggers a fresh retry with anonymous
                        // credentials. If that also fails, the method returns false before any
                        // data is sent.
                        try
                        {
                            ftp.Encoding = System.Text.Encoding.UTF8;
                            // connect
                            ftp.Connect(printer.PRINTER_IP);
                            // login
                            ftp.Login("ubstech", "<SERVICE_FTP_PASSWORD>");
                            printerEditor.IpAddress = printer.PRINTER_IP;
                            printerEditor.TcpPort = printer.PRINTER_PORT;
                            printerEditor.Timeout = 1000;
                        }
                        catch (System.Exception)
                        {
                            ftp = new Rebex.Net.Ftp();
                            printerEditor = new BRIRITOR.Aplink.API.Printer();
                            printerEditor.Encoding = configuracion.getEncoding();
                            try
                            {
                                ftp.Encoding = System.Text.Encoding.UTF8;
                                ftp.Connect(printer.PRINTER_IP);
                                ftp.Login("anonymous", "my@password");
                                printerEditor.IpAddress = printer.PRINTER_IP;
                                printerEditor.TcpPort = printer.PRINTER_PORT;
                                printerEditor.Timeout = 1000;
                            }
                            catch (System.Exception exe22)
                            {
                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + exe22.ToString());
                                return false;
                            }
                        }

                        string resultado = string.Empty;

                        foreach (string line in myCustomDate)
                        {
                            resultado += line;
                        }

                        // The lines are joined without separators. The result looks like
                        // <PROTOCOL><CUSTOM><DAY id="1" value="..." />...</CUSTOM></PROTOCOL>, and
                        // it goes out on port 9900 with the configured encoding.
                        string resultado2 = "<PROTOCOL>" + resultado + "</PROTOCOL>";

                        if (enviarStringPorTCP(printer.PRINTER_IP, resultado2))
                            funciona = true;
                        else
                            funciona = false;
                    }
                    #endregion


                    // The temporary file is removed once the chosen branch has finished. Both
                    // slash forms of the path are checked.
                    if (File.Exists(@"C:\BRIRITOR\CUSTOMDATES\FormatDate.xml"))
                    {
                        File.Delete(@"C:\BRIRITOR\CUSTOMDATES\FormatDate.xml");
                    }

                    if (File.Exists(@"C:/BRIRITOR/CUSTOMDATES/FormatDate.xml"))
                    {
                        File.Delete(@"C:/BRIRITOR/CUSTOMDATES/FormatDate.xml");
                    }



                    // funciona holds what the branch above stored: the FTP upload, or the TCP
                    // send on the V2 path.
                    #region log
                    return funciona;
                    #endregion
                }
                catch (Exception e23)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e23.ToString());
                    // The result reflects progress so far. For example, if the FTP upload
                    // succeeded and the later file deletion threw, this still returns true.
                    return funciona;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Duelve si una imagen de 1 Bit debido a la combinación con el NIP
        /// </summary>
        /// <param name="path">Ruta de la imagen sobre la que se quiere saber si esta a 1 bit por pixel.</param>
        /// <returns></returns>
        public bool getImageEstaAUnBitPorPixel(string path)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            bool unBit = false;

            try
            {
                // The file is decoded to read its pixel format. A missing or unreadable path is
                // caught and gives false.
                Bitmap imagenAComprobar = new Bitmap(path);

                if (imagenAComprobar.PixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
                {
                    unBit = true;
                }
                else
                {
                    unBit = false;
                }

                // A successful check returns here, so the FIN log line below runs only after an
                // exception.
                return unBit;
            }
            catch
            {
                unBit = false;
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return unBit;
        }

        /// <summary>
        /// Devuelve si la imagen no esta a 1 bit por pixel y el objeto es de color negro.
        /// </summary>
        /// <param name="imagen">Imagen a comprobar.</param>
        /// <param name="obj">Objeto al que pertenece la imagen.</param>
        /// <returns></returns>
        public bool getImageEsNecesarioPasarPorFiltro(System.Drawing.Bitmap imagen, BaseObject obj)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            bool unBit = false;

            try
            {
                // The result is true only when the image is not 1-bit indexed and the object's
                // colour equals Color.Black. Color's == also compares how the colour was created,
                // so FromArgb(255, 0, 0, 0) does not count as Color.Black.
                if ((imagen.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed) && obj.Color == Color.Black)
                {
                    unBit = true;
                }
                else
                {
                    unBit = false;
                }

                return unBit;
            }
            catch
            {
                // Unlike getImageEstaAUnBitPorPixel, a failure here, such as a null image or
                // object, answers true.
                unBit = true;
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return unBit;
        }


        #endregion

        #region Modulo para trabajar con imagenes.
        /// <summary>
        /// Devuelve una imagen en base64.
        /// </summary>
        /// <param name="path">Ruta de la imagen final.</param>
        /// <returns></returns>
        public string getImage(string path, int newWidth, int newHeight)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            try
            {
                string img = string.Empty;
                // The image is resized to newWidth×newHeight and written to a temporary file in
                // C:/BRIRITOR/IMAGES. The base64 string is made from that file's bytes.
                Bitmap bmp1 = new Bitmap(path);
                Size size = new Size(newWidth, newHeight);
                // The source is resampled to newWidth×newHeight and saved to a timestamped file in
                // C:/BRIRITOR/IMAGES. The base64 string is built from that file's bytes.
                Bitmap newbmp = new Bitmap(bmp1, size);
                string nombre = @"C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("ddmmyyhhmmssfff") + ".bmp";
                newbmp.Save(nombre);
                img=Convert.ToBase64String( System.IO.File.ReadAllBytes(nombre));
                bmp1.Dispose();
                newbmp.Dispose();
                try
                {
                    // A failed delete still returns the encoded image and leaves the temporary
                    // file in place.
                    File.Delete(nombre);
                    return img;
                }
                catch
                {
                    return img;
                }
                
            }
            catch
            {
                // Any failure in loading, resizing or saving falls back to the single-argument
                // overload. That overload returns the original file unresized and throws if the
                // file itself cannot be read.
                return getImage(path);
            }

        }

        /// <summary>
        /// Devuelve una imagen en base64.
        /// </summary>
        /// <param name="path">Ruta de la imagen final.</param>
        /// <returns></returns>
        public string getImage(string path)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            // This returns the file's raw bytes in whatever format it is stored, and it has no
            // try, so read errors reach the caller.
            return Convert.ToBase64String(System.IO.File.ReadAllBytes(path));
        }

        /// <summary>
        /// Método que paso una imagen a formato base64.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public string ImagenABase64(Image img)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            try
            {
                ImageConverter converter = new ImageConverter();
                // ImageConverter produces the image's encoded bytes. Any conversion failure gives
                // an empty string rather than an exception.
                return Convert.ToBase64String((byte[])converter.ConvertTo(img, typeof(byte[])));
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Método que pasa una cadena en formato base64 a bitmap.
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public Bitmap Base64ABitmap(string base64)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            // This blank 10×10 bitmap is returned whenever decoding fails, whether from bad base64
            // or bad image data. Callers can only tell failure from success by the result's size.
            Bitmap bitmap = new Bitmap(10, 10);

            try
            {
                byte[] img = Convert.FromBase64String(base64);
                System.IO.MemoryStream ms = new System.IO.MemoryStream(img, 0, img.Length);
                ms.Write(img, 0, img.Length);
                // Wrapping the decoded image in new Bitmap gives a separate bitmap for the caller.
                bitmap = new Bitmap(Image.FromStream(ms, true, true));

            }
            catch
            {
            }

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return bitmap;
        }
        #endregion

        #region Modulo generación de XML.
        #region Procedimiento que envía un mensaje
        /// <summary>
        /// Envia un mensaje por TCP.
        /// </summary>
        /// <param name="ip">Ip del mensaje.</param>
        /// <param name="texto">Texto a enviar.</param>
        /// <returns></returns>
        public bool enviarStringPorTCP(string ip, string texto)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            bool funciona = false;
            Stream stream = null;
            byte[] buffer = null;
            TcpClient socket = new TcpClient();

            try
            {
                // The port is fixed at 9900 and the text is encoded with the configured encoding.
                // Nothing is read back, and true means only that the bytes were written.
                socket.Connect(ip, 9900);
                stream = socket.GetStream();

                if (stream.CanWrite)
                {
                    buffer = configuracion.getEncoding().GetBytes(texto);

                    if (stream != null)
                        stream.Write(buffer, 0, buffer.Length);
                    funciona = true;
                }

                // When the stream cannot be written, the socket is still closed and the method
                // returns false.
                socket.Close();
                socket = null;
            }
            catch
            {
                // Any connect or write error returns false. The socket is closed only if it had
                // connected.
                if (socket.Connected)
                {
                    socket.Close();
                    socket = null;
                }
                return false;
            }
  

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return funciona;
        }

        /// <summary>
        /// Envia un mensaje por TCP.
        /// </summary>
        /// <param name="ip">Ip del mensaje.</param>
        /// <param name="texto">Texto a enviar.</param>
        /// <returns></returns>
        public bool enviarStringPorTCP(string ip, string texto, int puerto, Encoding encoding)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            bool funciona = false;
            Stream stream = null;
            byte[] buffer = null;
            TcpClient socket = new TcpClient();

            try
            {
                // Same send-only behaviour as the two-argument overload, but the caller chooses
                // the port and the encoding.
                socket.Connect(ip, puerto);
                stream = socket.GetStream();

                if (stream.CanWrite)
                {
                    buffer = encoding.GetBytes(texto);

                    if (stream != null)
                        stream.Write(buffer, 0, buffer.Length);
                    funciona = true;
                }

                socket.Close();
                socket = null;
            }
            catch
            {
                if (socket.Connected)
                {
                    socket.Close();
                    socket = null;
                }
                return false;
            }

            

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return funciona;
        }


        /// <summary>
        /// Envia un mensaje por TCP.
        /// </summary>
        /// <param name="ip">Ip del mensaje.</param>
        /// <param name="texto">Texto a enviar.</param>
        /// <returns></returns>
        public string enviarStringPorTCPconRespuesta(string ip, string texto, int puerto, Encoding encoding)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            string respuesta = string.Empty;
            Stream stream = null;
            byte[] buffer = null;
            TcpClient socket = new TcpClient();

            try
            {
                socket.Connect(ip, puerto);
                stream = socket.GetStream();

                if (stream.CanWrite)
                {
                    buffer = encoding.GetBytes(texto);

                    if (stream != null)
                        stream.Write(buffer, 0, buffer.Length);

                    // One Read of up to 1,048,576 bytes (1 MiB) is made after writing. Only what
                    // that single call returns is kept. It is decoded as ASCII whatever encoding
                    // was passed in, so bytes above 127 become '?'.
                    Byte[] response = new Byte[1048576];
                    Int32 bytes = stream.Read(response, 0, response.Length);
                    respuesta = System.Text.Encoding.ASCII.GetString(response, 0, bytes);

                }

                socket.Close();
                socket = null;
            }
            catch (Exception)
            {
                // Errors are swallowed and leave respuesta empty, so a failed exchange looks the
                // same as an empty reply.
                if (socket.Connected)
                {
                    socket.Close();
                    socket = null;
                }
            }
       

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return respuesta;
        }
        #endregion



        #region Modulo utilidades impresion
        /// <summary>
        /// Método que devuelve una impresora dado el nombre de la impresora.
        /// </summary>
        /// <param name="impresora"></param>
        /// <returns></returns>
        public BRIRITOR.Editor.Domain.Base_Objects.Printer BuscarImpresoraPorNombre(string impresora)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            // This is a linear search for an exact, case-sensitive PRINTER_NAME match, and the
            // first match wins. It returns null when the list or its printers are missing or no
            // name matches.
            PrinterList impresoras = this.DevolverImpresoras();

            if (impresoras != null && impresoras.listPrinters != null)
            {
                for (int i = 0; i < impresoras.listPrinters.Count; i++)
                {
                    if (impresoras.listPrinters[i].PRINTER_NAME == impresora)
                    {
                        return impresoras.listPrinters[i];
                    }
                }
            }

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return null;
        }

        public bool getNecesitaDongleParaEstaImpresora(BRIRITOR.Editor.Domain.Base_Objects.Printer printer)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            bool necesitaDongle = false;

            // Six exact model names, spaces and case included, require a dongle. A null NAME falls
            // to default and gives false.
            switch (printer.PMAQUINA.NAME)
            {
                case "MRX140":
                    necesitaDongle = true;
                    break;
                case "MRX 1435":
                    necesitaDongle = true;
                    break;
                case "BICOLOR MRX 735":
                    necesitaDongle = true;
                    break;
                case "BICOLOR MRX 72":
                    necesitaDongle = true;
                    break;
                case "MULTIHEAD (X Serie)":
                    necesitaDongle = true;
                    break;
                case "MULTIHEAD PRINTER":
                    necesitaDongle = true;
                    break;
                default:
                    break;
            }

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            
            return necesitaDongle;
        }

        #endregion

        #region Nuevos métodos para el prototipado.
        public Bitmap setEscribirTextoEnBitmap(Bitmap bitmap, string txt)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            // Drawing goes onto a copy, so the caller's bitmap is left unchanged. The layout
            // rectangle is the top-left quarter, and its sides come from integer division, so a
            // width of 101 gives 50.
            Bitmap bmp = new Bitmap(bitmap);
            RectangleF rectf = new RectangleF(0, 0, (bmp.Width / 2), (bmp.Height / 2));
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            bool check = false;
            // The Arial size grows by one from 2 until a line's height exceeds half the
            // rectangle's height. For a 400-pixel-high bitmap, the rectangle is 200 high, the
            // threshold is 100, and the first size taller than that is kept.
            int fontSize = 2;
            while (!check)
            {
                Font font = new Font("Arial", fontSize);
                if (g.MeasureString(txt, font).Height > rectf.Height / 2.0f)
                {
                    check = true;
                }
                else
                {
                    check = false;
                    fontSize++;
                }
            }

            // The text is drawn in dark blue and wraps inside the quarter rectangle. Because the
            // font is just over half that height, only about one line fits.
            g.DrawString(txt, new Font("Arial", fontSize), Brushes.DarkBlue, rectf);
            g.Flush();

            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            return bmp;
        }

        #endregion
        #endregion
        #endregion
    }
}
