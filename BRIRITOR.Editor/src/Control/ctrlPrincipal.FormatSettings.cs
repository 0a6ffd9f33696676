/*
 * Adds format-file queries and text-to-bitmap rendering to ctrlPrincipal. Each getter for a format
 * setting obtains an ILecturaEscrituraAplinkUBF reader from FachadaAplink, sets its ctrl back to
 * this control, and then delegates one query about the file. The reader is chosen either from the
 * version detected in the file against the current machine (control -1) or from an explicit
 * control code. devolverBitmapDelMultilinea measures a TextObject, draws it into a fresh 24bpp
 * bitmap, scales its width, stores the resulting size in millimetres, rotates it, and can save a
 * copy to disk. That method writes back into the TextObject it receives, so callers see changed
 * text, width percentage, size, image path and calculation flag. The two printer helpers turn a
 * model string into a MachineTypes value and check whether any registered printer is of type HR.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Imaging;
using System.Reflection;
using BRIRITOR.Editor.Persistance;
using System.IO;
using Rebex.Net;
using System.Diagnostics;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Matching ignores case. "TJX" must match the whole string, while HRX or HRI may appear
        /// anywhere in it. Anything else maps to Aplink, so "tjx2" gives Aplink and "HRI-40" gives
        /// HR. A null modelo throws on ToUpper.
        /// </summary>
        public MachineTypes getTypePrinter(string modelo)
        {
            if (modelo.ToUpper().Equals("TJX"))
                return MachineTypes.TJX;
            if (modelo.ToUpper().Contains("HRX") || modelo.ToUpper().Contains("HRI"))
                return MachineTypes.HR;
            else
                return MachineTypes.Aplink;
        }

        /// <summary>
        /// With control left at -1, the reader type comes from the version that
        /// ComprobarVersionDeUnFormato detects for this file and the current machine. Any other
        /// value picks the reader for that code directly. The reader needs ctrl set before it is
        /// queried, which every getter below also does.
        /// </summary>
        public string getModeloMaquina(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }                          
            return pl.ComprobarModeloMaquina(file);
        }

        /// <summary>
        /// The preview is read as a Base64 string embedded in the format and decoded to a Bitmap. A
        /// file without a preview yields null rather than an exception.
        /// </summary>
        public System.Drawing.Bitmap getPreviewDeUnFormato(string file, int control = -1)
        {
            string bitmapString = BitmapConverter.getPreviewDeUnFormatoBase64(file);
            if (bitmapString == null)
                return null;
            return this.Base64ABitmap(bitmapString);            
        }

        /// <summary>
        /// Uses the same reader selection as getModeloMaquina and asks whether the format is linked
        /// to a database.
        /// </summary>
        public bool getTieneConexionABBDD(string file, int control = -1)
        {
            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarSiTieneConexionaBBDD(file);
        }

        /// <summary>
        /// Same reader selection. It returns the width setting stored in the format as a double.
        /// </summary>
        public double getTipoDeAnchuraDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarAnchura(file);
        }

        /// <summary>
        /// Same reader selection. It returns the format's speed setting.
        /// </summary>
        public int getTipoDeVelocidadDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarVelocidad(file);
        }

        /// <summary>
        /// Same reader selection. It returns the format's delay setting.
        /// </summary>
        public int getTipoDeRetrasoDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarRetraso(file);
        }

        /// <summary>
        /// Same reader selection. It returns the direction setting as text.
        /// </summary>
        public string getTipoDeDireccionDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarDireccion(file);
        }

        /// <summary>
        /// Same reader selection. It returns the encoder setting as text.
        /// </summary>
        public string getTipoDeEncoderDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarEncoder(file);
        }

        /// <summary>
        /// Same reader selection. It returns the photocell setting.
        /// </summary>
        public int getTipoDeFotocelulaDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarFotocelula(file);
        }

        /// <summary>
        /// Same reader selection. The value returned is the format's image rotation setting, read
        /// through ComprobarRotar_Imagen.
        /// </summary>
        public string getTipoDeImagenInvertidaDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarRotar_Imagen(file);
        }

        /// <summary>
        /// Same reader selection. It returns the time period setting.
        /// </summary>
        public int getTipoDeTime_PeriodDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarTime_Period(file);
        }

        /// <summary>
        /// Same reader selection. It returns the distance between prints.
        /// </summary>
        public int getTipoDeDistanceDeUnFormato(string file, int control = -1)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            ILecturaEscrituraAplinkUBF pl;
            if (control == -1)
            {
                pl = FachadaAplink.getControlLecturaEscritura(this.ComprobarVersionDeUnFormato(file, this.machine));
                pl.ctrl = this;
            }
            else
            {
                pl = FachadaAplink.getControlLecturaEscritura(control);
                pl.ctrl = this;
            }
            return pl.ComprobarDistanceEachPrint(file);
        }

        /// <summary>
        /// Renders a text object to a bitmap. The passed Graphics is used only to measure text, and
        /// drawing happens on a Graphics created for the new bitmap. Size comes from a stored
        /// multiline image when one exists, otherwise from measuring the text with the object's
        /// font, or with Verdana when no font is found. Any failure while building or drawing the
        /// bitmap surfaces as one translated fatal-error exception.
        /// </summary>
        public System.Drawing.Bitmap devolverBitmapDelMultilinea(TextObject objeto, System.Drawing.Graphics g)
        {
            TextObject receivedText = null;
            receivedText = objeto;

            System.Drawing.Font fuente = this.TraerFuenteDelObjetoBMP(FieldTypes.FixedText, receivedText);

            // Stays true while size comes from measuring the font. A stored multiline image sets
            // it to false, which stops the explicit Multilinea box at the later check from
            // overriding the image size.
            bool calculadoSobreTamaoFuente = true;

            SizeF size=new SizeF(10,10);
            if (fuente != null)
            {
                if (receivedText.text != null && receivedText.text != string.Empty)
                {
                    if (receivedText.Imagen_Multilinea != null && receivedText.Imagen_Multilinea != string.Empty)
                    {
                        
                        Bitmap bitmapTemp = this.Base64ABitmap(receivedText.Imagen_Multilinea);
                        bitmapTemp.Save("C:/BRIRITOR/kk.bmp");
                        // With fixed texts not stored as images, the first call scales the stored
                        // image by 180/102.25. For example, a width of 409 becomes 409*180/102.25
                        // = 720. The flag on the object makes later calls use the raw size, so the
                        // scaling is not applied twice; objeto and receivedText are the same
                        // instance.
                        if (configuracion.getFijosComoImagenesGuardada().ToUpper().Equals("NO"))
                        {
                            if (! objeto.bitmapMultilineaCalculado)
                            {
                                size = new System.Drawing.SizeF(Convert.ToInt16(bitmapTemp.Width * 180 / 102.25), Convert.ToInt16(bitmapTemp.Height * 180 / 102.25));
                                objeto.bitmapMultilineaCalculado = true;
                            }
                            else
                            {
                                size = new System.Drawing.SizeF(bitmapTemp.Width, bitmapTemp.Height);                                
                            }
                        }
                        else
                        {
                            size = new System.Drawing.SizeF(bitmapTemp.Width, bitmapTemp.Height);        
                        }

                        calculadoSobreTamaoFuente = false;
                    }
                    else
                    {
                        size = g.MeasureString(receivedText.text, fuente);
                    }

                    // Single-line text under 10 points gets 5 extra pixels of width, so a measured
                    // 80 becomes 85.
                    if (fuente.SizeInPoints < 10 && (!receivedText.Multilinea))
                    {
                        size.Width = Convert.ToSingle(size.Width + 5);
                    }


                    // A multiline literal with no explicit box (both dimensions -1) and no
                    // autosize is widened by 15 percent, so 200 becomes 230.
                    if (receivedText is TextLiteralAplink && ((TextLiteralAplink)receivedText).Multilinea && ((TextLiteralAplink)receivedText).Multilinea_Alto == -1 && ((TextLiteralAplink)receivedText).Multilinea_Ancho == -1 && (!((TextLiteralAplink)receivedText).Multilinea_AutoSize))
                    {
                        size.Width = Convert.ToSingle(size.Width * 1.15);
                    }
                }
                else
                {
                    // Empty text is replaced on the object itself, so the caller's TextObject
                    // afterwards holds "Empty".
                    receivedText.text = "Empty";
                    size = g.MeasureString(receivedText.text, fuente);
                }

            }
            else
            {
                if (receivedText.text != null && receivedText.text != string.Empty)
                {
                   // The font size converts tamano from millimetres at 180 pixels per inch and
                   // truncates it. Tamano 5 gives 5*180/25.4 = 35.43, so 35 is used here.
                   size = g.MeasureString(receivedText.text, new System.Drawing.Font("Verdana", (int)(receivedText.tamano * 180d / 25.4)));
                }
                else {
                    receivedText.text = "Empty";
                    size = g.MeasureString(receivedText.text, new System.Drawing.Font("Verdana", (int)(receivedText.tamano * 180d / 25.4)));
                }
            }

            try
            {
                // Convert.ToInt32 rounds the measured size. A zero dimension makes the Bitmap
                // constructor throw, which ends in the catch below.
                Bitmap bitmap = new System.Drawing.Bitmap(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                g = System.Drawing.Graphics.FromImage(bitmap);

                if (receivedText is TextLiteralAplink)
                {
                    // An explicit Multilinea box replaces the measured size. The bitmap is sized
                    // with C_SCREEN_EVNORIA while the drawing rectangle is sized with 180, both
                    // divided by C_SCREEN_DPI.
                    if (calculadoSobreTamaoFuente && ((TextLiteralAplink)receivedText).Multilinea && ((TextLiteralAplink)receivedText).Multilinea_Alto > 0 && ((TextLiteralAplink)receivedText).Multilinea_Ancho>0)
                    {
                        int altoBitmap = Convert.ToInt32((Convert.ToInt32(((TextLiteralAplink)receivedText).Multilinea_Ancho * C_SCREEN_EVNORIA) / C_SCREEN_DPI));
                        int anchoBitmap = Convert.ToInt32((Convert.ToInt32(((TextLiteralAplink)receivedText).Multilinea_Alto * C_SCREEN_EVNORIA) / C_SCREEN_DPI));

                        // The drawing rectangle uses 180 instead of C_SCREEN_EVNORIA, so it can
                        // differ from the bitmap size.
                        size = new Size(Convert.ToInt32(((TextLiteralAplink)receivedText).Multilinea_Ancho * 180 / C_SCREEN_DPI), Convert.ToInt32(((TextLiteralAplink)receivedText).Multilinea_Alto * 180 / C_SCREEN_DPI));          
                        // The value derived from Multilinea_Ancho, enlarged by 15 percent, becomes
                        // the bitmap width. The value derived from Multilinea_Alto becomes its
                        // height.
                        bitmap = new System.Drawing.Bitmap(Convert.ToInt32(altoBitmap* 1.15), Convert.ToInt32(anchoBitmap), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        g = System.Drawing.Graphics.FromImage(bitmap);
                    }
                }

                // Inverse text fills the background with the text colour, and the drawing step
                // later paints the text white.
                if (receivedText.inverso != null && receivedText.inverso.ToLower().Equals("yes"))
                    g.Clear(receivedText.Color);
                else
                    g.Clear(System.Drawing.Color.White);

                // These settings give hard-edged, one-bit-per-pixel glyphs with no antialiasing.
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                g.TextContrast = 12;

                RectangleF rect = new RectangleF(0, 0, Convert.ToSingle(size.Width), Convert.ToSingle(size.Height));

                // When no alignment is given, the default StringFormat places text at the top left
                // of rect.
                StringFormat format = new StringFormat();
                if (receivedText is TextLiteralAplink)
                {
                   if (receivedText is TextLiteralAplink && ((TextLiteralAplink)receivedText).Multilinea_Alineacion!=null && ((TextLiteralAplink)receivedText).Multilinea_Alineacion!=string.Empty)
                    {
                        
                        // The match is case-sensitive. Each case sets both axes, so "right"
                        // anchors the text to the bottom-right corner and "center" to the middle.
                        // Unknown values such as "Right" fall back to top-left.
                        switch (((TextLiteralAplink)receivedText).Multilinea_Alineacion)
                        {
                            case "right":
                                format.Alignment = StringAlignment.Far; //Near center far 
                                format.LineAlignment = StringAlignment.Far; //Near center far
                                break;
                            case "center":
                                format.Alignment = StringAlignment.Center; //Near center far 
                                format.LineAlignment = StringAlignment.Center; //Near center far
                                break;
                            case "left":
                                format.Alignment = StringAlignment.Near; //Near center far 
                                format.LineAlignment = StringAlignment.Near; //Near center far
                                break;
                            default:
                                format.Alignment = StringAlignment.Near; //Near center far 
                                format.LineAlignment = StringAlignment.Near; //Near center far 
                                break;
                        }

                    }
                   
                }

                if (fuente != null)
                {
                    System.Drawing.Color colorTexto = receivedText.Color;
                    if (receivedText.inverso != null && receivedText.inverso.ToLower().Equals("yes"))
                        colorTexto = System.Drawing.Color.White;

                    // Autosize reloads the object's font and strips both the espacioMultilinea
                    // marker and CRLF pairs. DrawString then wraps the joined text inside rect.
                    if (receivedText.Multilinea_AutoSize)
                    {
                        fuente = this.TraerFuenteDelObjetoBMP(FieldTypes.FixedText, receivedText);
                        string textoSplit = receivedText.text.Replace(this.espacioMultilinea, "");
                        textoSplit = textoSplit.Replace("\r\n", "");
                        g.DrawString(textoSplit, fuente, new System.Drawing.SolidBrush(colorTexto), rect, format);
                    }
                   else if (receivedText.Multilinea)
                   {
                     
                       // The Multilinea branch ignores the looked-up font and builds one from the
                       // object's face name and style flags. The flags compare case-insensitively
                       // with "YES", and a null flag throws and ends in the catch.
                       bool bold = false;
                       bool italic=false;
                       bool underline = false;
                       if (receivedText.negrita.ToUpper().Equals("YES"))
                           bold = true;
                       if (receivedText.subrayado.ToUpper().Equals("YES"))
                           underline = true;
                       if (receivedText.cursiva.ToUpper().Equals("YES"))
                           italic = true;
                       FontStyle fsfont = FontStyle.Regular;
                       if (bold)
                           fsfont |= FontStyle.Bold;
                       if (italic)
                           fsfont |= FontStyle.Italic;
                       if (underline)
                           fsfont |= FontStyle.Underline;
                       
                       // The size factor 0.3527... mm per point times 7.0866 pixels per mm equals
                       // 2.5, so tamano 12 gives a 30-pixel font.
                       fuente = new System.Drawing.Font(receivedText.fuente, Convert.ToSingle(receivedText.tamano * 0.35277777910232544 * 7.086614173228347), fsfont, GraphicsUnit.Pixel);
                       string textoSplit = receivedText.text.Replace(this.espacioMultilinea, "");
                       g.DrawString(textoSplit, fuente, new System.Drawing.SolidBrush(colorTexto), rect, format);
                   }
                    else
                    {
                        g.DrawString(receivedText.text, fuente, new System.Drawing.SolidBrush(colorTexto), rect, format);
                    }
                }
                else
                {
                    // Without a resolved font, Verdana is drawn in pixel units at the untruncated
                    // size, so tamano 5 draws at 35.43 pixels.
                    g.DrawString(receivedText.text, new System.Drawing.Font("Verdana", (float)(receivedText.tamano * 180d / 25.4), GraphicsUnit.Pixel), new System.Drawing.SolidBrush(receivedText.Color), rect, format);
                }

                // A width percentage of zero is treated as 100 and written back to the object.
                if (receivedText.tamanoAnchura == 0)
                    receivedText.tamanoAnchura = 100;

                if (receivedText.tamanoAnchura != 100)
                {
                    // tamanoAnchura is a percentage of the current width. For example, 200 pixels
                    // at 150 gives 300, while the height is kept. The product goes through a
                    // string and CambiarElSeparadorDeDecimalesPorElCulture before parsing.
                    int anchura = Convert.ToInt32(Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture((bitmap.Width / 100d * receivedText.tamanoAnchura).ToString())));
                    bitmap = new Bitmap(bitmap, anchura, bitmap.Height);
                }

                // The stored size is measured before rotation, after the pixels are scaled by
                // C_SCREEN_DPI over C_SCREEN_EVNORIA and converted to millimetres.
                receivedText.objectWidth = Convert.ToInt64(this.PixelToMilimeters(bitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                receivedText.objectHeight = Convert.ToInt64(this.PixelToMilimeters(bitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA));

                // Rotation may replace the bitmap through ref, so anything after this point sees
                // the rotated dimensions.
                rotacionDelObjeto(receivedText, ref bitmap);

                if (receivedText.enviarComoImagenFija)
                {
                    DateTime date = System.DateTime.Now;

                    // A new image gets a timestamp name down to milliseconds. An object that
                    // already has a path reuses that file name, so each render overwrites its
                    // previous image.
                    string fileName = date.ToString("ddMMyyHHmmssfff") + ".bmp";
                    if (receivedText.enviarComoImagenFijaPath != null)
                        fileName = Path.GetFileName(receivedText.enviarComoImagenFijaPath);

                    int ancho = Convert.ToInt32(bitmap.Width);
                    int alto = Convert.ToInt32(bitmap.Height);

                    Size bmpSize = new Size(ancho, alto);

                    Bitmap bmpAGuardar = new Bitmap(bitmap, bmpSize);
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    // The saved copy is tagged as 96 DPI without changing its pixels. Its full
                    // path is then written back so later renders reuse the name.
                    bmpAGuardar.SetResolution(96, 96);
                    bmpAGuardar.Save("C:/BRIRITOR/IMAGES/" + fileName);

                    receivedText.enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + fileName;
                }
  
                // TJX printers receive the bitmap with its margins intact.
                if (machine != null)
                {
                    if (machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX"))
                    {
                        return bitmap;
                    }
                }
                // Only single-line text is trimmed, and the trim may also update receivedText
                // through ref.
                if (!receivedText.Multilinea)
                {
                    bitmap = this.RecortarBitmapMargenes(bitmap, ref receivedText);
                }

                return bitmap;
            }
            catch
            {
                throw new System.Exception(this.Traductor("Frm_Main_Fatal_Error_Processing_Image"));
            }
        }

        /// <summary>
        /// Scans the list from DevolverImpresoras and stops at the first printer whose type is HR.
        /// An empty list gives false.
        /// </summary>
        public bool GetHayMaquinaHRDadaDeAlta()
        {
            bool res = false;
            PrinterList maquinasDadasDeAlta = this.DevolverImpresoras();
            for (int i = 0; i < maquinasDadasDeAlta.listPrinters.Count; i++)
            {
                if (maquinasDadasDeAlta.listPrinters[i].PRINTER_TYPE == MachineTypes.HR)
                {
                    res = true;
                    break;
                }
            }
            return res;

        }
    }
}
