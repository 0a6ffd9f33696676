/*
 * Turns editor text objects into black-on-white bitmaps, asks networked printers which version
 * they run, and supplies helpers for key-press filtering, line wrapping, accent stripping and
 * DataMatrix size tables. Rendering measures the text with the object's font or a Verdana
 * fallback, sizes a canvas, draws, applies the user's width percentage and rotation, and writes
 * the resulting size and multiline box back into the object, so later calls see the updated
 * values. The version queries read the shared machine field and ping its IP before opening any
 * version request; one of them falls back to the model lists in the getMaquinaNuevaV2 overloads.
 * The key-press helpers return true for a key that falls outside the allowed set.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Neodynamic.WinControls.BarcodeProfessional;
using System.IO.Compression;
using System.Threading;
using System.Data.SqlClient;
using log4net;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.TJX.Control;
using System.Linq;
using BRIRITOR.HR.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Renders a text object to a white 24-bit bitmap with black text. It writes the final
        /// size, width percentage, multiline box and saved image path back to the object.
        /// </summary>
        public Bitmap getImage(Domain.TextObject obj, Graphics g)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // A null font sends both measuring and drawing through a Verdana fallback sized from
            // obj.tamano instead of the object's own typeface.
            Font fontAUsar = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, obj);
            SizeF sizeImage;

            if (fontAUsar != null)
            {
                if (obj.text != null && obj.text != String.Empty)
                {
                    #region COMPORTAMIENTO ESTANDAR
                    sizeImage = g.MeasureString(obj.text, fontAUsar);
                    

                    // Fonts under 10 points get 5 extra pixels of width, so a measured 42.3
                    // becomes 47.3 and the canvas is wider for small sizes.
                    if (fontAUsar.SizeInPoints < 10)
                    {
                        sizeImage.Width = Convert.ToSingle(sizeImage.Width + 5);
                    }

                    // Both multiline dimensions at -1 mark a box that has not been sized yet: the
                    // width grows by 10 percent (100 becomes 110) and the measured size becomes
                    // the box, so later calls skip this step and reuse the stored box.
                    if ((obj is TextLiteralAplink) && ((TextLiteralAplink)obj).Multilinea_Alto == -1 && ((TextLiteralAplink)obj).Multilinea_Ancho == -1)
                    {
                        sizeImage.Width = Convert.ToSingle(sizeImage.Width * 1.1); //Valor porcentual para el ancho del bitmap
                        ((TextLiteralAplink)obj).Multilinea_Alto = sizeImage.Height;
                        ((TextLiteralAplink)obj).Multilinea_Ancho = sizeImage.Width;
                    }

                    #endregion COMPORTAMIENTO ESTANDAR
                }
                else
                {
                    #region COMPORTAMIENTO ESTANDAR CUANDO EL TEXTO Y ANTÜES NO EXISTEN
                    // Null or empty text is replaced on the object itself with a placeholder word,
                    // so the bitmap has a measurable size and the object keeps that text
                    // afterwards.
                    obj.text = "Empty";
                    sizeImage = g.MeasureString(obj.text, fontAUsar);
                    #endregion COMPORTAMIENTO ESTANDAR CUANDO EL TEXTO Y ANTÜES NO EXISTEN
                }
            }
            else
            {
                #region COMPORTAMIENTO CUANDO NO EXISTE LA TIPOGRAFíA
                if (obj.text != null && obj.text != String.Empty)
                {
                    
                    // The fallback size is obj.tamano times C_SCREEN_DPI divided by 25.4,
                    // truncated to int before the Font is built, so any fractional part is
                    // dropped.
                    sizeImage = g.MeasureString(obj.text, new Font("Verdana", (int)((obj.tamano * C_SCREEN_DPI) / 25.4)));

                }
                else
                {
                    obj.text = "Empty";
                    sizeImage = g.MeasureString(obj.text, new Font("Verdana", (int)((obj.tamano * C_SCREEN_DPI) / 25.4)));
                
                }
                #endregion COMPORTAMIENTO CUANDO NO EXISTE LA TIPOGRAFíA
            }
            try
            {
                #region funcionamiento normal
                // Convert.ToInt32 rounds the float size to the nearest integer, with halves going
                // to the even neighbour; a zero result makes the Bitmap constructor throw, which
                // the catch below turns into the translated error.
                Bitmap bt = new Bitmap(Convert.ToInt32(sizeImage.Width), Convert.ToInt32(sizeImage.Height), PixelFormat.Format24bppRgb);
                

                // The caller's Graphics is used only for measuring; from here g draws on the new
                // bitmap, so nothing is painted on the caller's surface.
                g = Graphics.FromImage(bt);

                // For a multiline object with a positive box, the first bitmap is discarded and
                // the canvas is rebuilt at the box size, so the stored box, not the measured text,
                // decides the image size.
                if (obj is Domain.TextLiteralAplink && ((Domain.TextLiteralAplink)obj).Multilinea && ((Domain.TextLiteralAplink)obj).Multilinea_Alto > 0 && ((Domain.TextLiteralAplink)obj).Multilinea_Ancho > 0)
                {
                    int canvas_ancho = Convert.ToInt32(Convert.ToInt32(((Domain.TextLiteralAplink)obj).Multilinea_Ancho));
                    int canvas_alto = Convert.ToInt32(Convert.ToInt32(((Domain.TextLiteralAplink)obj).Multilinea_Alto));

                    // sizeImage is reset to the box here so pageBounds and the write-back below
                    // use the box dimensions rather than the measured ones.
                    sizeImage = new Size(Convert.ToInt32(((Domain.TextLiteralAplink)obj).Multilinea_Ancho), Convert.ToInt32(((Domain.TextLiteralAplink)obj).Multilinea_Alto));
                    bt = new Bitmap(Convert.ToInt32(canvas_ancho), Convert.ToInt32(canvas_alto), PixelFormat.Format24bppRgb);
                    g = Graphics.FromImage(bt);
                }

                // White background, half-pixel offset, nearest-neighbour interpolation and
                // single-bit grid-fitted text give pure black and white pixels with no
                // anti-aliased grey edges.
                g.Clear(Color.White);
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                g.TextContrast = 12;
                // pageBounds covers the whole canvas, so DrawString wraps text at the canvas width
                // and, with the default StringFormat flags, clips what does not fit in its height.
                RectangleF pageBounds = new RectangleF(0, 0, Convert.ToSingle(sizeImage.Width), Convert.ToSingle(sizeImage.Height));

                StringFormat stringFormat = new StringFormat();

                // Alignment strings set horizontal and vertical placement together: right means
                // bottom-right, center means centred both ways, left or any other non-empty value
                // means top-left, and null or empty keeps the defaults, also top-left. Every
                // TextLiteralAplink then gets its box set to the canvas size truncated to whole
                // pixels, e.g. 110.7 becomes 110.
                if (obj is Domain.TextLiteralAplink)
                {
                    if (((Domain.TextLiteralAplink)obj).Multilinea_Alineacion != null && ((Domain.TextLiteralAplink)obj).Multilinea_Alineacion != String.Empty)
                    {
                        switch (((Domain.TextLiteralAplink)obj).Multilinea_Alineacion)
                        {
                            case "right": stringFormat.Alignment = StringAlignment.Far; stringFormat.LineAlignment = StringAlignment.Far; break;
                            case "center": stringFormat.Alignment = StringAlignment.Center; stringFormat.LineAlignment = StringAlignment.Center; break;
                            case "left": stringFormat.Alignment = StringAlignment.Near; stringFormat.LineAlignment = StringAlignment.Near; break;
                            default: stringFormat.Alignment = StringAlignment.Near; stringFormat.LineAlignment = StringAlignment.Near; break;
                        }
                    }

                    ((Domain.TextLiteralAplink)obj).Multilinea_Alto = (int)sizeImage.Height;
                    ((Domain.TextLiteralAplink)obj).Multilinea_Ancho = (int)sizeImage.Width;
                }

                // The fallback drawing font is built in pixel units with size obj.tamano times
                // 102.25 divided by 25.4.
                if (fontAUsar != null)
                {
                    g.DrawString(obj.text, fontAUsar, new SolidBrush(Color.Black), pageBounds, stringFormat);
                }
                else
                {
                    g.DrawString(obj.text, new Font("Verdana", Convert.ToSingle((obj.tamano * 102.25) / 25.4), GraphicsUnit.Pixel), new SolidBrush(Color.Black), pageBounds, stringFormat);
                }

                //Ajustar la anchura de la tipografia al % de tamaño indicado por el usuario
                if (obj.tamanoAnchura == 0)
                {
                    // A width percentage of 0 is treated as unset and stored back as 100, which
                    // leaves the bitmap unscaled.
                    obj.tamanoAnchura = 100;
                }
                if (obj.tamanoAnchura != 100)
                {
                    // The new width is bt.Width / 100 times the percentage, passed through a
                    // string with the culture's decimal separator and rounded, e.g. 200 px at 80
                    // gives 160 px; the height is kept, so text is squeezed or stretched only
                    // horizontally.
                    int nuevaAnchura = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((bt.Width / 100d) * obj.tamanoAnchura).ToString())));
                    bt = new Bitmap(bt, nuevaAnchura, bt.Height);
                }

                // Object dimensions are the pixel size after width scaling and before rotation,
                // multiplied by C_SCREEN_DPI and divided by C_SCREEN_EVNORIA.
                obj.objectWidth = Convert.ToInt64((bt.Width * C_SCREEN_DPI) / C_SCREEN_EVNORIA);
                obj.objectHeight = Convert.ToInt64((bt.Height * C_SCREEN_DPI) / C_SCREEN_EVNORIA);

                // bt is passed by ref, so whatever bitmap rotacionDelObjeto leaves there is the
                // one saved and returned below.
                rotacionDelObjeto(obj, ref bt);
                
                // A copy scaled by 180/102.25 is saved at 96 dpi in a fixed folder, e.g. 409 px
                // becomes 720 px. The first save uses a timestamp name; once a path is stored, its
                // file name is reused, so later saves overwrite the same file, and the full path
                // is written back to the object.
                if (obj.enviarComoImagenFija == true)
                {
                    string fecha = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";

                    if (obj.enviarComoImagenFijaPath != null)
                    {
                        fecha = Path.GetFileName(obj.enviarComoImagenFijaPath);
                    }

                    int width1 = Convert.ToInt32((bt.Width * 180) / 102.25);
                    int height1 = Convert.ToInt32((bt.Height * 180) / 102.25);

                    Size sizeInch = new Size(width1, height1);
                    Bitmap bmp = new Bitmap(bt, sizeInch);
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    bmp.SetResolution(96, 96);
                    bmp.Save("C:/BRIRITOR/IMAGES/" + fecha);
                    obj.enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + fecha;
                }

                // When the machine's printer type, compared upper-cased, matches the checked type
                // name, the caller gets RecortarBitmap's result instead of bt; a null machine
                // skips the check.
                if (machine != null)
                {
                    if (machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX"))
                    {
                        return RecortarBitmap(bt);
                    }
                }
                return bt;
                #endregion funcionamiento normal
            }
            catch
            {
                // Any failure from canvas creation to saving is replaced by a new exception
                // carrying only the translated fatal-error message; the original exception and its
                // details are not kept.
                throw new Exception(Traductor("Frm_Main_Fatal_Error_Processing_Image"));
            }

        }

        public int impresoraConectada()
        {

            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Returns -1 when the 500 ms ping fails or the answer has no version entries;
            // otherwise the first character of the first version string decides it, so "2.4.1"
            // gives 2 and "3.0" gives 1.
            int timeOutPing = 500;

            int Version = -1;

            Domain.Base_Objects.Printer printer = this.machine;
            // A malformed PRINTER_IP makes IPAddress.Parse throw, and nothing in this method
            // catches it.
            IPAddress address = IPAddress.Parse(printer.PRINTER_IP);         
            Ping resultadoVerisionImpresora = new Ping();
            

            if (resultadoVerisionImpresora.Send(address, timeOutPing).Status == IPStatus.Success)
            {

                BRIRITOR.Aplink.API.Printer imp = new BRIRITOR.Aplink.API.Printer();
                imp.Encoding = configuracion.getEncoding();
                imp.IpAddress = printer.PRINTER_IP;
                imp.TcpPort = printer.PRINTER_PORT;
                // The version request has its own 5000 ms timeout, separate from the 500 ms ping.
                imp.Timeout = 5000;

                BRIRITOR.Aplink.API.Commands.VersionAnswer respuesta = new BRIRITOR.Aplink.API.Commands.Version().Send(imp);

                if (respuesta != null && respuesta.Versions != null && respuesta.Versions.Count > 0)
                {
                    string versionCompleta = respuesta.Versions[0].Version.ToString();
                    if (versionCompleta != string.Empty && versionCompleta != null)
                    {
                        // A first character that is not a digit makes Convert.ToInt32 throw
                        // FormatException, which propagates to the caller.
                        Version = Convert.ToInt32(versionCompleta.Substring(0, 1));
                        if (Version != 2)
                        {
                            Version = 1;
                        }
                    }
                }
            }


            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return Version;
        }

        public int verVersionImpresora()
        {

            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);



            // A failed ping or an answer with null Versions falls back to
            // getMaquinaNuevaV2(machine): 2 for a model outside its list, 1 otherwise. -1 is
            // returned only when the answer itself is null or Versions is empty.
            int timeOutPing = 500;

            int Version = -1;

            Domain.Base_Objects.Printer printer = this.machine;
            IPAddress address = IPAddress.Parse(printer.PRINTER_IP);
            Ping resultadoVerisionImpresora = new Ping();

            if (resultadoVerisionImpresora.Send(address, timeOutPing).Status == IPStatus.Success)
            {

                BRIRITOR.Aplink.API.Printer imp = new BRIRITOR.Aplink.API.Printer();
                imp.Encoding = configuracion.getEncoding();
                imp.IpAddress = printer.PRINTER_IP;
                imp.TcpPort = printer.PRINTER_PORT;
                imp.Timeout = 5000;

                BRIRITOR.Aplink.API.Commands.VersionAnswer respuesta = new BRIRITOR.Aplink.API.Commands.Version().Send(imp);

                if (respuesta != null)
                {
                    if (respuesta.Versions != null)
                    {
                        if (respuesta.Versions.Count > 0)
                        {
                            // Only the first character counts: "12.0" reads as 1 and "2.7" gives
                            // 2; a non-digit first character throws.
                            Version = Convert.ToInt32(respuesta.Versions[0].Version.ToString().Substring(0, 1));
                            if (Version != 2)
                            {
                                Version = 1;
                            }
                        }
                    }
                    else if (getMaquinaNuevaV2(machine))
                    {
                        Version = 2;
                    }
                    else
                    {
                        Version = 1;
                    }
                }
            }
            else if (getMaquinaNuevaV2(machine))
            {
                Version = 2;
            }
            else
            {
                Version = 1;
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return Version;

        }

        #region FUNCIONES DE ENTRADA DE DATOS


        public bool comprobarNumeroBorraryDigitos(System.Windows.Forms.TextBox sender, System.Windows.Forms.KeyPressEventArgs e, int digitos)
        {
            // Returns false for a digit while the box holds fewer than digitos characters, and for
            // Backspace; anything else returns true, including a digit at the limit, e.g. with
            // digitos 3 and text "123" a fourth digit returns true.
            bool retorno = false;
            if (Char.IsDigit(e.KeyChar) && sender.Text.Length < digitos)
            {


            }
            else if (e.KeyChar == (char)Keys.Back)
            {

            }
            else
            {
                retorno = true;
            }
            return retorno;

        }

        public bool ComprobarNumero(System.Windows.Forms.TextBox sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);


            bool retorno = false;
            // Only the first character of the current culture's decimal separator is checked, and
            // it is allowed once: with "," as separator, typing "," into "3,5" returns true, while
            // into "35" it returns false. Digits and Backspace always return false, and no length
            // limit applies.
            Char email1 = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (Char.IsDigit(e.KeyChar))
            {

            }
            else if (e.KeyChar == (char)Keys.Back)
            {

            }
            else if (e.KeyChar == email1 && sender.Text.Contains(email1.ToString()) == false)
            {

            }
            else
            {
                retorno = true;
            }

            return retorno;
        }

        public string[] getLocalIPAddress()
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);


            List<string> lstIps = new List<string>();
            // Resolves the local host name through DNS and keeps only IPv4 addresses
            // (AddressFamily InterNetwork), in AddressList order; a host with none gives an empty
            // array.
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    lstIps.Add(ip.ToString());
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return lstIps.ToArray();
        }


        public void setLongitudDelFormato(string nombreDelFormato, string longitud)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // The read/write controller is chosen by the version ComprobarVersionDeUnFormato
            // reports for this format on the current machine, and the length is passed on as an
            // unparsed string.
            FachadaAplink.getControlLecturaEscritura(ComprobarVersionDeUnFormato(nombreDelFormato, machine)).setLongitudDelFormato(nombreDelFormato,longitud);

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        public void pasteMultilinea(Domain.TextLiteralAplink objeto, string pText, double pmultilineaAlto, double pmultilineaAncho)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Non-multiline objects are left untouched. For multiline ones the pasted text is
            // measured with TextRenderer in the object's font, the box and text are overwritten
            // with the given values, and the measured size is handed to getTextoMultilinea.
            if (objeto.Multilinea)
            {
                Font fontAUsarMultiLinea = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);

                Size sizeTextGap = TextRenderer.MeasureText(pText, fontAUsarMultiLinea);

                objeto.Multilinea_Alto = pmultilineaAlto;
                objeto.Multilinea_Ancho = pmultilineaAncho;
                objeto.text = pText;

                getTextoMultilinea(objeto, sizeTextGap);
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }


        public string DividirEnLineas(int cantidadDeCaracteresporLinea, string frase)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // Breaks only at spaces: once contador reaches the limit, characters keep being
            // appended until a space, which is kept and followed by CR LF. With a limit of 5,
            // "abcdef gh" becomes "abcdef " + CRLF + "gh". Words are never split, so a line can
            // exceed the limit, and text with no space after the limit stays on one line.
            string retorno = string.Empty;
            int contador = 0;

            // A null frase throws NullReferenceException here.
            char[] FraseEnChar = frase.ToCharArray();
            char fragmento;

            for (int i = 0; i < FraseEnChar.Length; i++)
            {
                fragmento = FraseEnChar[i];
                if (contador >= cantidadDeCaracteresporLinea)
                {
                    if (fragmento.ToString().Equals(" "))
                    {
                        contador = 0;
                        retorno = retorno + fragmento.ToString() + "\r" + "\n";
                    }
                    else
                    {
                        contador = contador + 1;
                        retorno = retorno + fragmento.ToString();
                    }

                }
                else
                {
                    contador = contador + 1;
                    retorno = retorno + fragmento.ToString();
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return retorno;
        }

        /// <summary>
        /// elimina los acentos y demás marcas diacríticas de una cadena de caracteres.
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public string getNormalize(string inputString)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // FormD splits accented letters into a base letter plus combining marks; dropping
            // NonSpacingMark characters and recomposing to FormC leaves the base letters, so
            // "canción" becomes "cancion". Characters with no decomposition, such as "ø", pass
            // through unchanged, and a null input throws.
            string formD = inputString.Normalize(NormalizationForm.FormD);
            StringBuilder retVal = new StringBuilder();

            for (int i = 0; i < formD.Length; i++)
            {
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(formD[i]) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    retVal.Append(formD[i]);
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return retVal.ToString().Normalize(NormalizationForm.FormC);
        }
        #endregion FUNCIONES DE ENTRADA DE DATOS


  


      

        #region COMPROBACIONES PARA EL CONTEINIDO DE LA TIRA

      

        public bool getMaquinaNuevaV2()
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // Reads the shared machine field: a null machine or model gives false, a model name in
            // the listed set gives false, and any other name gives true. This overload also lists
            // the multihead name that the other two overloads treat as true.
            if (machine != null && machine.PMAQUINA != null)
            {
                switch (machine.PMAQUINA.NAME)
                {
                    case "MR2 735": return false;
                    case "MRX 735": return false;
                    case "MRX 1435": return false;
                    case "BICOLOR MRX 735": return false;
                    case "UVX 735": return false;
                    case "TJX": return false;
                    case "MULTIHEAD PRINTER": return false;
                    default: return true;
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return false;
        }

        public bool getMaquinaNuevaV2(Domain.Base_Objects.Printer printer)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // Same mapping for a given printer, by exact, case-sensitive match on PMAQUINA.NAME,
            // so an unlisted spelling such as a lower-case variant returns true.
            if (printer != null && printer.PMAQUINA != null)
            {
                switch (printer.PMAQUINA.NAME)
                {
                    case "MR2 735": return false;
                    case "MRX 735": return false;
                    case "MRX 1435": return false;
                    case "BICOLOR MRX 735": return false;
                    case "UVX 735": return false;
                    case "TJX": return false;
                    default: return true;
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return false;
        }

        public bool getMaquinaNuevaV2(string modelo)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // Plain-string form of the list: null or empty gives false, the listed names give
            // false, and anything else gives true.
            if (modelo != null && modelo != string.Empty)
            {
                switch (modelo)
                {
                    case "MR2 735": return false;
                    case "MRX 735": return false;
                    case "MRX 1435": return false;
                    case "BICOLOR MRX 735": return false;
                    case "UVX 735": return false;
                    case "TJX": return false;
                    default: return true;
                }
            }
            return false;
        }



        public void intercambiarValores(ref float v1, ref float v2)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Swaps the two referenced floats through a temporary: v1 3 and v2 7 leave v1 7 and v2
            // 3.
            float temporal = v2;
            v2 = v1;
            v1 = temporal;
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }


        public bool ContieneObjetosSoportadosPorUltimasVersiones(List<Domain.BaseObject> lstObjetos)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            bool retorno = false;
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return retorno;
        }

        /// <summary>
        /// Devuelve el Modo de los caracteres de un DataMatrix.
        /// </summary>
        /// <param name="formatoDatamatrix"></param>
        /// <returns></returns>
        public int getModeSegunDatamatrixFormat(string formatoDatamatrix)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Square sizes map in increasing order to 1 through 24 and rectangular sizes to 25
            // through 30; "Auto", null and any unlisted string return 0, e.g. "12x12" gives 2 and
            // "8x32" gives 26.
            int Mode = 0;
            switch (formatoDatamatrix)
            {
                case "Auto": Mode = 0; break;
                case "10x10": Mode = 1; break;
                case "12x12": Mode = 2; break;
                case "14x14": Mode = 3; break;
                case "16x16": Mode = 4; break;
                case "18x18": Mode = 5; break;
                case "20x20": Mode = 6; break;
                case "22x22": Mode = 7; break;
                case "24x24": Mode = 8; break;
                case "26x26": Mode = 9; break;
                case "32x32": Mode = 10; break;
                case "36x36": Mode = 11; break;
                case "40x40": Mode = 12; break;
                case "44x44": Mode = 13; break;
                case "48x48": Mode = 14; break;
                case "52x52": Mode = 15; break;
                case "64x64": Mode = 16; break;
                case "72x72": Mode = 17; break;
                case "80x80": Mode = 18; break;
                case "88x88": Mode = 19; break;
                case "96x96": Mode = 20; break;
                case "104x104": Mode = 21; break;
                case "120x120": Mode = 22; break;
                case "132x132": Mode = 23; break;
                case "144x144": Mode = 24; break;
                case "8x18": Mode = 25; break;
                case "8x32": Mode = 26; break;
                case "12x26": Mode = 27; break;
                case "12x36": Mode = 28; break;
                case "16x36": Mode = 29; break;
                case "16x48": Mode = 30; break;
            }


            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return Mode;
        }

        /// <summary>
        /// Devuelve el límite de caracteres númericos y alfabeticos para un determinado formato de Datamatrix.
        /// </summary>
        /// <param name="formatoDatamatrix"></param>
        /// <returns></returns>
        public int[] limiteDeCaracteresParaUnDatamatrix(string formatoDatamatrix)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Returns a two-element array; "Auto", null and any unlisted format leave both values
            // at 0. In every listed case the second value is twice the first, e.g. "16x16" gives
            // 12 and 24.
            int[] valores = new int[2];
            switch (formatoDatamatrix)
            {
                case "Auto": valores[0] = 0; valores[1] = 0; break;
                case "10x10": valores[0] = 3; valores[1] = 6; break;
                case "12x12": valores[0] = 5; valores[1] = 10; break;
                case "14x14": valores[0] = 8; valores[1] = 16; break;
                case "16x16": valores[0] = 12; valores[1] = 24; break;
                case "18x18": valores[0] = 18; valores[1] = 36; break;
                case "20x20": valores[0] = 22; valores[1] = 44; break;
                case "22x22": valores[0] = 30; valores[1] = 60; break;
                case "24x24": valores[0] = 36; valores[1] = 72; break;
                case "26x26": valores[0] = 44; valores[1] = 88; break;
                case "32x32": valores[0] = 62; valores[1] = 124; break;
                case "36x36": valores[0] = 86; valores[1] = 172; break;
                case "40x40": valores[0] = 114; valores[1] = 228; break;
                case "44x44": valores[0] = 144; valores[1] = 288; break;
                case "48x48": valores[0] = 174; valores[1] = 348; break;
                case "52x52": valores[0] = 204; valores[1] = 408; break;
                case "64x64": valores[0] = 280; valores[1] = 560; break;
                case "72x72": valores[0] = 368; valores[1] = 736; break;
                case "80x80": valores[0] = 456; valores[1] = 912; break;
                case "88x88": valores[0] = 576; valores[1] = 1152; break;
                case "96x96": valores[0] = 696; valores[1] = 1392; break;
                case "104x104": valores[0] = 816; valores[1] = 1632; break;
                case "120x120": valores[0] = 1050; valores[1] = 2100; break;
                case "132x132": valores[0] = 1304; valores[1] = 2608; break;
                case "144x144": valores[0] = 1558; valores[1] = 3116; break;
                case "8x18": valores[0] = 5; valores[1] = 10; break;
                case "8x32": valores[0] = 10; valores[1] = 20; break;
                case "12x26": valores[0] = 16; valores[1] = 32; break;
                case "12x36": valores[0] = 22; valores[1] = 44; break;
                case "16x36": valores[0] = 32; valores[1] = 64; break;
                case "16x48": valores[0] = 49; valores[1] = 98; break;
            }


            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return valores;
        }
        #endregion
        #region PATCH REPORTAR VERSION DE LA MAQUINA ORIGINAL

        public string getVersionDeImpresora()
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // Returns an empty string unless a version is found; every failure is either swallowed
            // or logged by the outer handler rather than thrown, so callers cannot tell an
            // unreachable printer from an unmatched model.
            string version = string.Empty;
            try
            {
            #region PARTE COMUN

                bool Pintada = false;
                if (machine.PRINTER_IP != null)
                {
                    int timeOutPing = 700;

                    // A 700 ms ping must succeed before any version request; a null PRINTER_IP
                    // skips everything, and a malformed one is caught and logged by the outer
                    // handler.
                    IPAddress address = IPAddress.Parse(machine.PRINTER_IP);


                    Ping resultadoVerisionImpresora = new Ping();


                    //Comprobacion conexion con la impresora
                    if (resultadoVerisionImpresora.Send(address, timeOutPing).Status == IPStatus.Success)
                    {
                        #region COMPROBAR VERSION IP

                        // Model names are compared upper-cased, some by substring and two by exact
                        // match; a null PMAQUINA throws and ends in the outer catch.
                        if (machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX 735") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MR2") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("UVX 735") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Equals("LC 735") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Equals("MRX 1435")
                            )
                        {
                            try
                            {
                                BRIRITOR.Aplink.API.Printer imp = new BRIRITOR.Aplink.API.Printer();
                                imp.Encoding = configuracion.getEncoding();
                                imp.IpAddress = machine.PRINTER_IP;
                                imp.TcpPort = machine.PRINTER_PORT;
                                imp.Timeout = 1000;


                                BRIRITOR.Aplink.API.Commands.VersionAnswer respuesta = new BRIRITOR.Aplink.API.Commands.Version().Send(imp);

                                for (int i = 0; i < respuesta.Versions.Count; i++)
                                {
                                    if (respuesta.Versions[i].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                    {
                                        String[] versionDeLaMaquina = respuesta.Versions[i].Version.Split('.');
                                        version = versionDeLaMaquina[0] + "." + versionDeLaMaquina[1] + "." + versionDeLaMaquina[2] + "." + versionDeLaMaquina[3];
                                    }
                                }

                            }
                            catch { }
                        }
                        else if (machine.PMAQUINA.NAME.Contains("TJX"))
                        {
                            try
                            {
                                // This branch uses its own control object on a fixed port instead
                                // of the version command, and reads the version only when the
                                // status is not SinInicializar and getVersionDeLaMaquina returns
                                // 0.
                                TJXControl tc = new BRIRITOR.TJX.Control.TJXControl(machine.PRINTER_IP.ToString(), 9900, "");

                                if (tc.instancia.GetStatus(machine.PRINTER_IP.ToString()) != BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.TJXStatusEnum.SinInicializar)
                                {
                                    string versionMaquina;
                                    string versionServidor;
                                    string versionTemplateActiva;
                                    if (tc.instancia.getVersionDeLaMaquina(machine.PRINTER_IP.ToString(), out versionMaquina, out versionServidor, out versionTemplateActiva, true) == 0)
                                    {
                                        version = versionMaquina.ToString();
                                    }



                                }
                            }
                            catch
                            {

                            }


                        }

                        #endregion COMPROBAR VERSION IP

                        
                        // This check is a separate if, not part of the chain above, so a name
                        // containing "MULTIHEAD (X SERIE)" also matches "MULTIHEAD" there: both
                        // requests run, and this one overwrites version when its answer succeeds.
                        if (machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD (X SERIE)") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("LCX") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX140") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX72") ||
                            machine.PMAQUINA.NAME.ToString().ToUpper().Contains("UVX-V2"))
                        {
                            if (!Pintada && machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX") == false)
                            {
                                #region ANTIGUA
                                #region READVERSION
                                try
                                {
                                  

                                    BRIRITOR.Aplink.API.Printer imp = new BRIRITOR.Aplink.API.Printer();
                                    imp.Encoding = configuracion.getEncoding();
                                    imp.IpAddress = machine.PRINTER_IP;
                                    imp.TcpPort = machine.PRINTER_PORT;
                                    imp.Timeout = 2000;

                                    BRIRITOR.Aplink.API.Commands.VersionAnswer respuesta = new BRIRITOR.Aplink.API.Commands.Version().Send(imp);

                                        // Takes the whole first version string, unlike the
                                        // four-part form above, and only when CommandSuccessful is
                                        // set and at least one entry exists; failures here are
                                        // logged as errors.
                                        if (respuesta.CommandSuccessful && respuesta.Versions.Count > 0)
                                        {
                                            version = respuesta.Versions[0].Version.ToString();
                                        }
                                    
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                                }
                                #endregion READVERSION

                                #endregion ANTIGUA
                            }
                        }

                    }
                }
            #endregion PARTE COMUN
        }
            catch (Exception e)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return version;
        }
        #endregion
    }
}
