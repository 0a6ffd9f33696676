/*
 * Builds the preview bitmap for one label element inside the main editor control and files it in
 * the shared export collection, changing the element as it goes. The format's machine type is read
 * first and picks one of two routes. The local route measures text on the caller's Graphics or
 * computes pixel sizes from stored dimensions, configures the barcode component from the current
 * machine's printer type, rotates, and registers the result. The render route serialises the
 * element through the HR read/write facade and runs a fixed TCP command sequence against the local
 * render service. On either route, an id from ColeccionDeObjetosParaExportarAEvnoria.Add that is
 * above -1 is written back to the element's intIdOrden.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms; 
using System.Drawing;
using System.Reflection;
using System.Resources;

using System.Diagnostics;

using System.Collections.Generic;

using System.IO.Compression;

using BRIRITOR.Aplink.API;
using BRIRITOR.HR.Control;

using BRIRITOR.Editor;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance;

using Neodynamic.WinControls.BarcodeProfessional;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace BRIRITOR.Editor.Control
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Renders one label element as a bitmap and registers it in
        /// ColeccionDeObjetosParaExportarAEvnoria. The TIPO_MAQUINA entry of the format at
        /// RutaFormato picks the route. Aplink and DRASANEX draw the element here with GDI+ and the
        /// barcode library. HR hands it to the local render service and takes back the image that
        /// service produces. The return value is the order id from the collection when Add gives a
        /// value above -1. The HR route returns -1 when no HR printer is configured, when the
        /// render process cannot be launched, when the connection fails, or when Add refuses the
        /// bitmap. Every other outcome returns 0, including non-printable elements, unmatched types
        /// and swallowed HR exceptions. The method also writes back to objeto: defaults such as
        /// Printable, tamano, BarWidth and Ratio, sizes, names, codes and intIdOrden. The caller's
        /// g is used for measuring, and in most branches it is then reassigned to the Graphics of a
        /// new bitmap.
        /// </summary>
        public Int64 addListObjectParaBMP(BRIRITOR.Editor.Domain.BaseObject objeto, Graphics g, FieldTypes tipo, String RutaFormato = "", Boolean etiquetaZebra = false, Boolean pintarLineas = true)
        {
            // The reflected method only feeds the INI and FIN debug entries. The render route
            // returns without ever writing FIN, so a missing FIN entry in the log does not by
            // itself point to an exception.
            MethodBase metodo = System.Reflection.MethodBase.GetCurrentMethod();
            Log.Debug("INI: " + metodo.ReflectedType.FullName + "." + metodo.Name);

            // Aplink is the starting value, so an empty format path, a null TIPO_MAQUINA entry or
            // any unrecognised value all lead to local drawing rather than the render service.
            MachineTypes impresoraDefectoFormatoActual = MachineTypes.Aplink;
            if (objeto.Printable == null)
                objeto.Printable = "Yes";

            // Only the format file decides the route, so a caller that passes no RutaFormato
            // always gets local drawing. A null RutaFormato is not equal to string.Empty and
            // therefore also enters this block.
            if (RutaFormato != string.Empty)
            {
                // The TIPO_MAQUINA entry is read from the name returned by getFilenameUBFToUBC,
                // not from RutaFormato itself, so the chosen route depends on what that converted
                // name resolves to.
                string nombreFichero = getFilenameUBFToUBC(RutaFormato);
                object oTipoMaquina = DevolverUnaEtiquetaDeUnFormato("TIPO_MAQUINA", nombreFichero);
                // A null entry keeps the Aplink default. Any other object is turned into a string
                // first, so typed entries are compared through their ToString text.
                if (oTipoMaquina != null)
                {
                    // The machine type is compared in upper case. Any value other than TJX or
                    // HR gives Aplink.
                    switch (oTipoMaquina.ToString().ToUpper())
                    {
                        // Comparison is exact after ToUpper, so "tjx" selects TJX, but a value
                        // with surrounding spaces falls through to the default.
                        case "TJX":
                            impresoraDefectoFormatoActual = MachineTypes.TJX;
                            break;
                        case "HR":
                            impresoraDefectoFormatoActual = MachineTypes.HR;
                            break;
                        default:
                            impresoraDefectoFormatoActual = MachineTypes.Aplink;
                            break;
                    }
                }
            }

            // The format's machine type only decides between drawing here and using the render
            // service. Inside this branch the barcode and text code looks at machine.PRINTER_TYPE
            // instead, which is the current printer. A format marked DRASANEX can therefore take
            // the Aplink barcode settings, or the reverse.
            if (impresoraDefectoFormatoActual == MachineTypes.Aplink || impresoraDefectoFormatoActual == MachineTypes.TJX)
            {
                // Read once and reused by every local branch: the text brush, the inverse
                // background, the barcode colours, the frame, circle and line pens, and the cross
                // on the placeholder image.
                Color color = objeto.Color;
                // Printable was set to "Yes" above when it was null. "YES" in any case draws. "NO"
                // in any case registers the blank placeholder in the else branch. Any other value,
                // such as "Maybe", draws nothing, registers nothing and returns 0.
                if (objeto != null && objeto.Printable != null && objeto.Printable.ToUpper() == "YES")
                {
                    // Fixed, variable, counter and date-time fields all go through the same text
                    // path. The element is used as a TextObject for measuring, drawing, the size
                    // write-back and the stored id.
                    if (tipo == FieldTypes.FixedText || tipo == FieldTypes.VariableText || tipo == FieldTypes.Counter || tipo == FieldTypes.Datetime)
                    {
                        TextObject to = null;
                        to = objeto as TextObject;
                        // The font is always requested as FixedText, whatever tipo says. A null
                        // font switches both the measuring and the drawing below to a Verdana
                        // fallback sized from tamano.
                        Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, to);
                        SizeF t;

                        if (fuente != null)
                        {
                            if (to.text != null && to.text != String.Empty)
                            {
                                // MeasureString runs on the caller's Graphics. The measured size,
                                // and so the bitmap created below, therefore depends on that
                                // device's resolution and not on the bitmap the text is later
                                // drawn into.
                                t = g.MeasureString(to.text, fuente);

                                // Small single-line fonts get 5 extra pixels of width. A measured
                                // width of 40.3 becomes 45.3, which the bitmap constructor later
                                // rounds to 45 pixels.
                                if (fuente.SizeInPoints < 10 && !to.Multilinea)
                                    t.Width = Convert.ToSingle(t.Width + 5);

                                // Multiline Aplink text with neither box dimension set (both -1)
                                // and autosize off gets 15% more width, so 200 becomes about 230.
                                // Multiline text skips the 5-pixel rule above, so at most one of
                                // the two widenings applies.
                                if (to is TextLiteralAplink && ((TextLiteralAplink)to).Multilinea && ((TextLiteralAplink)to).Multilinea_Alto == -1 && ((TextLiteralAplink)to).Multilinea_Ancho == -1 && !((TextLiteralAplink)to).Multilinea_AutoSize)
                                    t.Width = Convert.ToSingle(t.Width * 1.15);
                            }
                            else
                            {
                                // Null or empty text is replaced by the literal "Empty", and that
                                // value is written back to the element. The preview shows a
                                // placeholder, and the element keeps that text after the call.
                                to.text = "Empty";
                                t = g.MeasureString(to.text, fuente);
                            }
                        }
                        else
                        {
                            if (to.text != null && to.text != String.Empty)
                            {
                                // The fallback size is tamano × 180 / 25.4, truncated to int and
                                // taken in the Font's default unit, points. For example, tamano 5
                                // gives 35.43, which is truncated to 35.
                                t = g.MeasureString(to.text, new Font("Verdana", ((int)(to.tamano * 180.0 / 25.4))));
                            }
                            else
                            {
                                to.text = "Empty";
                                t = g.MeasureString(to.text, new Font("Verdana", ((int)(to.tamano * 180.0 / 25.4))));
                            }
                        }

                        // Exceptions from anything in this block reach the caller only as the
                        // translated message, and the original exception is not attached. That
                        // includes the helper calls, the fixed-image file save and the
                        // collection's Add.
                        try
                        {
                            #region CREAR COLECCION DE IMAGENES MEDIANTE "CAMINO RÁPIDO"
                            // Sizes are rounded half to even, so 12.5 gives 12. A size of 0 makes
                            // new Bitmap throw, and the catch below reports that as the translated
                            // error. 24-bit RGB has no alpha, so the background is always opaque.
                            Bitmap bmp = new Bitmap(Convert.ToInt32(t.Width), Convert.ToInt32(t.Height), PixelFormat.Format24bppRgb);
                            // From here on g draws into the new bitmap. The caller's Graphics is
                            // not touched again in this branch, although the caller still holds
                            // its own reference to it.
                            g = Graphics.FromImage(bmp);



                            RectangleF rectangulo;
                            StringFormat stringformat;

                            #region SI ES MULTILINEA
                            if (to is TextLiteralAplink && ((TextLiteralAplink)to).Multilinea && ((TextLiteralAplink)to).Multilinea_Alto > 0 && ((TextLiteralAplink)to).Multilinea_Ancho > 0)
                            {
                                // Each crop dimension is multiplied by 180, rounded to an integer
                                // by Convert.ToInt32, then divided by C_SCREEN_DPI and converted
                                // again. These crop values size the bitmap, while the layout
                                // rectangle takes the different divisor in the next assignment.
                                int ancho_recortado = Convert.ToInt32(Convert.ToInt32(((TextLiteralAplink)to).Multilinea_Ancho * 180) / C_SCREEN_DPI);
                                int alto_recortado = Convert.ToInt32(Convert.ToInt32(((TextLiteralAplink)to).Multilinea_Alto * 180) / C_SCREEN_DPI);

                                // The layout size uses 102.25 as its divisor, so a
                                // Multilinea_Ancho of 102.25 gives a rectangle 180 wide. It
                                // replaces the measured t, so the text is laid out in the fixed
                                // box rather than at its natural size.
                                t = new Size(Convert.ToInt32(((TextLiteralAplink)to).Multilinea_Ancho * 180 / 102.25), Convert.ToInt32(((TextLiteralAplink)to).Multilinea_Alto * 180 / 102.25));
                                // The bitmap keeps 15% extra width over the crop width but not
                                // over the height. A crop of 200 by 80 gives a bitmap of about
                                // 230×80.
                                bmp = new Bitmap(Convert.ToInt32(ancho_recortado * 1.15), Convert.ToInt32(alto_recortado), PixelFormat.Format24bppRgb);
                                g = Graphics.FromImage(bmp);
                            }
                            #endregion

                            // Inverse text fills the background with the element colour and is
                            // drawn in white below. "yes" is matched in any case. Every other
                            // value, null included, gives a white background.
                            if (to.inverso != null && to.inverso.ToLower().Equals("yes"))
                                g.Clear(color);
                            else
                                g.Clear(Color.White);



                            // These settings give hard pixel edges: half-pixel offset,
                            // nearest-neighbour interpolation, and one-bit grid-fitted glyphs with
                            // no anti-aliasing. A TextContrast of 12 is the top of the GDI+ range
                            // of 0 to 12.
                            g.PixelOffsetMode = PixelOffsetMode.Half;
                            g.InterpolationMode = InterpolationMode.NearestNeighbor;
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                            g.TextContrast = 12;

                            // The rectangle starts at the origin and takes t. That is either the
                            // measured size, possibly widened above, or the fixed box from the
                            // multiline block.
                            rectangulo = new RectangleF(0, 0, Convert.ToSingle(t.Width), Convert.ToSingle(t.Height));
                            // A new StringFormat starts with near alignment on both axes and word
                            // wrapping, and text with no alignment setting is drawn with exactly
                            // that.
                            stringformat = new StringFormat();
                            // Alignment applies to both axes together: "right" puts the text at
                            // the bottom right, and "center" centres it both ways. Matching is
                            // case-sensitive, so "Right" or "CENTER" fall back to the near
                            // default.
                            if (to is TextLiteralAplink && ((TextLiteralAplink)to).Multilinea_Alineacion != null && ((TextLiteralAplink)to).Multilinea_Alineacion != String.Empty)
                            {
                                switch (((TextLiteralAplink)to).Multilinea_Alineacion)
                                {
                                    case "right":
                                        stringformat.Alignment = StringAlignment.Far;
                                        stringformat.LineAlignment = StringAlignment.Far;
                                        break;
                                    case "center":
                                        stringformat.Alignment = StringAlignment.Center;
                                        stringformat.LineAlignment = StringAlignment.Center;
                                        break;
                                    case "left":
                                        stringformat.Alignment = StringAlignment.Near;
                                        stringformat.LineAlignment = StringAlignment.Near;
                                        break;
                                    default:
                                        stringformat.Alignment = StringAlignment.Near;
                                        stringformat.LineAlignment = StringAlignment.Near;
                                        break;
                                }
                            }


                            // The text colour follows the background choice: white over an inverse
                            // fill, the element colour otherwise.
                            Color colorLetra = color;
                            if (to.inverso != null && to.inverso.ToLower().Equals("yes"))
                                colorLetra = Color.White;
                            if (fuente != null)
                            {
                                // Autosize and multiline both fetch the font again and remove
                                // every espacioMultilinea marker before drawing. Only autosize
                                // also removes CRLF pairs, so autosized text breaks only where the
                                // rectangle width forces a wrap.
                                if (to.Multilinea_AutoSize)
                                {
                                    fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, to);

                                    // The markers are removed only from the drawn copy; the
                                    // element's stored text keeps them.
                                    string textoPintar = to.text.Replace(espacioMultilinea, "");
                                    //DEV-5774
                                    textoPintar = textoPintar.Replace("\r\n", "");
                                    g.DrawString(textoPintar, fuente, new SolidBrush(colorLetra), rectangulo, stringformat);
                                }
                                else
                                {
                                    if (to.Multilinea)
                                    {
                                        fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, to);
                                        string textoPintar = to.text.Replace(espacioMultilinea, "");
                                        g.DrawString(textoPintar, fuente, new SolidBrush(colorLetra), rectangulo, stringformat);
                                    }
                                    else
                                        g.DrawString(to.text, fuente, new SolidBrush(colorLetra), rectangulo, stringformat);

                                }
                            }
                            else
                                g.DrawString(to.text, new Font("Verdana", (float)(to.tamano * 180.0 / 25.4), GraphicsUnit.Pixel), new SolidBrush(color), rectangulo, stringformat);

                            // A width percentage of 0 is read as 100 and written back, so after
                            // drawing the element holds 100 instead of 0.
                            if (to.tamanoAnchura == 0)
                                to.tamanoAnchura = 100;
                            if (to.tamanoAnchura != 100)
                            {
                                int anchuraFinal = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((bmp.Width / 100.0) * to.tamanoAnchura).ToString())));
                                // This Bitmap constructor resamples the drawn image into a new
                                // bitmap of the given size, and the original height is passed
                                // unchanged.
                                bmp = new Bitmap(bmp, anchuraFinal, bmp.Height);
                            }
                            #endregion

                            #region AÑADIR IMAGENES A UNA VARIABLE
                            // Stays 0 if Add refuses the bitmap. No id is then stored, and the
                            // method ends through the common return of 0.
                            Int64 intIdOrden = 0;



                            // The stored size is taken before rotation and before the margins are
                            // trimmed. It always describes the unrotated, untrimmed drawing,
                            // scaled by C_SCREEN_EVNORIA.
                            to.objectWidth = Convert.ToInt64(bmp.Width * C_SCREEN_EVNORIA);
                            to.objectHeight = Convert.ToInt64(bmp.Height * C_SCREEN_EVNORIA);
                            // Rotation can replace bmp through the ref parameter, so both the
                            // fixed-image file and the registered bitmap below are rotated.
                            // objectWidth and objectHeight were already fixed before this call.
                            rotacionDelObjeto(to, ref bmp);

                            // Fixed-image text is also written to disk as a 96 dpi copy, and its
                            // path is recorded on the element. The bitmap registered afterwards is
                            // not changed by that copy.
                            if (to.enviarComoImagenFija)
                            {
                                DateTime dt = DateTime.Now;
                                // The default name comes from the current time: day, month,
                                // two-digit year, hours, minutes, seconds and milliseconds.
                                string ruta = dt.ToString("ddMMyyHHmmssfff") + ".bmp";

                                // An existing path contributes only its file name, so the file
                                // always goes into the same images folder. A repeat call
                                // overwrites that file instead of creating a new one.
                                if (to.enviarComoImagenFijaPath != null)
                                    ruta = Path.GetFileName(to.enviarComoImagenFijaPath);

                                // The size is taken after rotation, so a rotated element is saved
                                // in its rotated orientation.
                                int ancho = Convert.ToInt32(bmp.Width);
                                int alto = Convert.ToInt32(bmp.Height);

                                // Copying at the same size gives a separate bitmap whose
                                // resolution can be set to 96 while bmp keeps its own for
                                // registration.
                                Size s = new Size(ancho, alto);
                                Bitmap nueva = new Bitmap(bmp, s);
                                g.PixelOffsetMode = PixelOffsetMode.Half;
                                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                                nueva.SetResolution(96, 96);

                                nueva.Save("C:/BRIRITOR/IMAGES/" + ruta);

                                // Storing the path lets the next call take the same file name
                                // through the check above.
                                to.enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + ruta;
                            }

                            // The current printer, not the format, decides whether margins are
                            // trimmed. DRASANEX keeps the full bitmap. Other printers trim
                            // single-line text through RecortarBitmapMargenes, which may also
                            // change to.
                            if (machine != null && machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX"))
                            {
                                if (!to.text.StartsWith(" "))
                                    intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(to, bmp);
                                else
                                    intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(to, bmp);
                            }
                            else
                            {
                                if (!to.Multilinea)
                                    bmp = RecortarBitmapMargenes(bmp, ref to);

                                // Add returns the order id that pairs this element with its
                                // bitmap. Any value above -1 counts as accepted.
                                intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(to, bmp);
                            }

                            // A refused Add leaves intIdOrden unset on the element, and the method
                            // falls through to return 0 rather than the refusal value.
                            if (intIdOrden > -1)
                            {
                                to.intIdOrden = intIdOrden;
                                return intIdOrden;
                            }

                            #endregion
                        }
                        catch
                        {
                            throw new Exception(Traductor("Frm_Main_Fatal_Error_Processing_Image"));
                        }
                    }
                    else
                    {
                        // Barcodes take one of three routes. A voice pick code image is used when
                        // a GTIN variable name is set. Otherwise the component is configured for
                        // Aplink and HR printers, or configured differently for TJX printers. Any
                        // other printer type registers nothing and returns 0.
                        if (tipo == FieldTypes.Barcode)
                        {
                            #region BARCODE
                            #region PickCode
                            // Only BarcodeFormulaAplink elements with a PickCode and a GTIN
                            // variable name other than the empty string take this route. A null
                            // name also passes this test.
                            if (objeto is BarcodeFormulaAplink && ((BarcodeFormulaAplink)objeto).PickCode != null && ((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin != string.Empty)
                            {
                                Bitmap b;
                                Int64 intIdOrden;

                                // The pick code image is built once and cached in
                                // imgVoicePickCode. Later calls reuse it without reading the GTIN,
                                // date or lot variables again, so later changes to those values do
                                // not update the image.
                                if (((BarcodeFormulaAplink)objeto).PickCode != null && ((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode == null)
                                {
                                    // The three values are the current texts of the variables
                                    // named on PickCode, and Compute receives them in the order
                                    // GTIN, lot, date.
                                    string gtin = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin);
                                    string Date = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableDate);
                                    string Lote = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableLote);
                                    string VoicePickCode = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.Compute(gtin, Lote, Date);
                                    // The height is narrowed with Convert.ToInt16, which rounds
                                    // and throws for values beyond 32767.
                                    double heightImagen = ((BarcodeFormulaAplink)objeto).PickCode.height;
                                    ((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.getBitmap(Convert.ToInt16(heightImagen), VoicePickCode);
                                }

                                // b first refers to the cached bitmap. The resize below builds a
                                // new bitmap from it and leaves the cache at its original size.
                                b = ((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode;

                                // The image is scaled by 180 / 102.25, so a 100×50 cached image
                                // becomes 176×88.
                                b = new Bitmap(b, Convert.ToInt16(b.Width * 180 / 102.25), Convert.ToInt16(b.Height * 180 / 102.25));

                                // Pick codes are registered without rotation, and the element's
                                // size fields are left as they were.
                                intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                if (intIdOrden > -1)
                                {
                                    objeto.intIdOrden = intIdOrden;
                                    return intIdOrden;
                                }
                            }
                            #endregion
                            #region Comun 1D, Maxicode, Matrix, QR y Aztec
                            //DEV-999-C# - Separar la carga de fuentes
                            else if (machine.PRINTER_TYPE.ToString().ToUpper().Equals(MachineTypes.Aplink.ToString().ToUpper()) || machine.PRINTER_TYPE.ToString().ToUpper().Equals(MachineTypes.HR.ToString().ToUpper()))
                            {
                                // The barcode is also treated as a TextObject: for its font size,
                                // and after registration for its size fields and id. The element
                                // must therefore be both a TextObject and an iBarcodeObject.
                                TextObject to = null;
                                to = objeto as TextObject;
                                // A zero font size becomes 10 and is written back before the font
                                // is fetched, so the human-readable text is never built from a
                                // size of 0.
                                if (to.tamano == 0)
                                    to.tamano = 10;
                                Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, to);


                                // The element must implement iBarcodeObject. This cast sits
                                // outside the try below, so a mismatch throws straight to the
                                // caller.
                                iBarcodeObject iBarcode = (iBarcodeObject)objeto;
                                // A new component is built on every call, and every setting below
                                // is applied to it before GetBarcodeImage. Where two lines set the
                                // same property, the later one wins.
                                BarcodeProfessional b = new BarcodeProfessional();
                                // With millimetres as the unit, the component reads the bar
                                // widths, module sizes and quiet zone assigned below as
                                // millimetres.
                                b.BarcodeUnit = BarcodeUnit.Millimeter;


                                b.Symbology = iBarcode.Symbology;
                                b.Font = fuente;
                                // SegmentsPerRow takes pSegPerRow unchanged, with no default for
                                // 0.
                                b.SegmentsPerRow = iBarcode.pSegPerRow;
                                // QR tilde processing is switched on for every symbology, not only
                                // for QR.
                                b.QRCodeProcessTilde = true;
                                // Fixed codes take their value from the stored code or from the
                                // element text. Variable codes, in the else branch, are resolved
                                // through the formula name.
                                if (iBarcode.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                {
                                    // Micro QR, GS1 DataMatrix and GS1-wizard QR share the same
                                    // rule. A non-empty code is encoded and copied into text. If
                                    // code is empty, the text is interpreted and encoded.
                                    if (iBarcode.Symbology == Symbology.MicroQRCode)
                                    {
                                        if (iBarcode.code != null && iBarcode.code != string.Empty)
                                        {
                                            b.Code = iBarcode.code;
                                            if (b.Code != null && b.Code != string.Empty)
                                                (iBarcode as TextObject).text = b.Code;
                                            else
                                                b.Code = (iBarcode as TextObject).text;
                                        }
                                        else if ((iBarcode.code == null || iBarcode.code == string.Empty) && (iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                        {
                                            iBarcode.code = (iBarcode as TextObject).text;
                                            // The interpreted text replaces the raw copy made in
                                            // the line before. The stored code ends up as
                                            // InterpretarFormula(text), and text is then set to
                                            // that same value.
                                            iBarcode.code = InterpretarFormula((iBarcode as TextObject).text);
                                            b.Code = iBarcode.code;
                                            (iBarcode as TextObject).text = b.Code;
                                        }
                                    }
                                    else if (iBarcode.Symbology == Symbology.GS1DataMatrix)
                                    {
                                        if (iBarcode.code != null && iBarcode.code != string.Empty)
                                        {
                                            b.Code = iBarcode.code;
                                            if (b.Code != null && b.Code != string.Empty)
                                                (iBarcode as TextObject).text = b.Code;
                                            else
                                                b.Code = (iBarcode as TextObject).text;
                                        }
                                        else if ((iBarcode.code == null || iBarcode.code == string.Empty) && (iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                        {
                                            iBarcode.code = (iBarcode as TextObject).text;
                                            iBarcode.code = InterpretarFormula((iBarcode as TextObject).text);
                                            b.Code = iBarcode.code;
                                            (iBarcode as TextObject).text = b.Code;
                                        }
                                    }
                                    else if (iBarcode.Symbology == Symbology.QRCode && iBarcode.WizardGS1)
                                    {
                                        if (iBarcode.code != null && iBarcode.code != string.Empty)
                                        {
                                            b.Code = iBarcode.code;
                                            if (b.Code != null && b.Code != string.Empty)
                                                (iBarcode as TextObject).text = b.Code;
                                            else
                                                b.Code = (iBarcode as TextObject).text;
                                        }
                                        else if ((iBarcode.code == null || iBarcode.code == string.Empty) && (iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                        {
                                            iBarcode.code = (iBarcode as TextObject).text;
                                            iBarcode.code = InterpretarFormula((iBarcode as TextObject).text);
                                            b.Code = iBarcode.code;
                                            (iBarcode as TextObject).text = b.Code;
                                        }
                                    }
                                    else if (iBarcode.Symbology == Symbology.ISBN)
                                    {
                                        // Supplement strings are matched exactly. "Digits2" and
                                        // "Digits5" take SupplementCode, while "None" and null
                                        // reset to no supplement with code "0". Any other string
                                        // leaves the component's supplement settings as they were.
                                        switch (iBarcode.Supplement)
                                        {
                                            case "Digits2":
                                                b.EanUpcSupplement = Supplement.Digits2;
                                                b.EanUpcSupplementCode = iBarcode.SupplementCode;
                                                break;
                                            case "Digits5":
                                                b.EanUpcSupplement = Supplement.Digits5;
                                                b.EanUpcSupplementCode = iBarcode.SupplementCode;
                                                break;
                                            case "None":
                                                b.EanUpcSupplement = Supplement.None;
                                                b.EanUpcSupplementCode = "0";
                                                break;
                                            case null:
                                                b.EanUpcSupplement = Supplement.None;
                                                b.EanUpcSupplementCode = "0";
                                                break;
                                        }

                                        // b.Code is not assigned in the ISBN branch. Just before
                                        // rendering, the try block copies iBarcode.code into it
                                        // when b.Code equals the empty string.
                                        if (iBarcode.TextISBN != null)
                                            b.Text = iBarcode.TextISBN.ToString();

                                        b.DisplayLightMarginIndicator = iBarcode.DisplayLightMarginIndicator;
                                    }
                                    else
                                    {

                                        // Code39 start and stop characters are shown only when the
                                        // object asks for them. The DRASANEX block hides them
                                        // always.
                                        if (iBarcode.Symbology == Symbology.Code39)
                                        {
                                            b.DisplayStartStopChar = iBarcode.StartStopChar;
                                        }

                                        // An empty code is built from text through
                                        // InterpretarFormulaEvnoria and written back to code.
                                        // Later calls reuse it without interpreting the text
                                        // again. If text is null, code stays empty or null.
                                        if (iBarcode.code == null || iBarcode.code == string.Empty)
                                        {
                                            if (iBarcode is TextObject && (iBarcode as TextObject).text != null)
                                            {
                                                iBarcode.code = (iBarcode as TextObject).text;
                                                iBarcode.code = InterpretarFormulaEvnoria((iBarcode as TextObject).text);
                                            }
                                        }
                                        b.Code = iBarcode.code;

                                        // Only the exact string "Digit5" triggers the supplement.
                                        // A 17-character code keeps its first 12 characters as the
                                        // main code, characters 13 to 17 are not sent, and the
                                        // supplement comes from eanSupplyCode. A code of any other
                                        // length is sent whole with the same supplement.
                                        if (iBarcode.eanSupplyType != null && iBarcode.eanSupplyType != string.Empty && (iBarcode.eanSupplyType.Equals("Digit5")))
                                        {
                                            if (iBarcode.code.Length == 17)
                                            {
                                                string codigoEanSupply = iBarcode.code.Substring(0, 12);
                                                b.Code = codigoEanSupply;
                                                b.EanUpcSupplement = Supplement.Digits5;
                                                b.EanUpcSupplementCode = iBarcode.eanSupplyCode;
                                            }
                                            else
                                            {
                                                b.Code = iBarcode.code;
                                                b.EanUpcSupplement = Supplement.Digits5;
                                                b.EanUpcSupplementCode = iBarcode.eanSupplyCode;
                                            }
                                        }

                                        (iBarcode as TextObject).text = b.Code;
                                    }
                                }
                                else
                                {

                                    // Variable codes resolve a formula. Micro QR and GS1
                                    // DataMatrix first rebuild FormulaName with
                                    // getFormulaNameDeUnGS11128 and write it back; other
                                    // symbologies use FormulaName as stored. Both names are then
                                    // read, once through BarcodeFormulaAplink and once through
                                    // iFormulaObject.
                                    string nombreFormula = string.Empty;
                                    string nombreFormulaCompleta = string.Empty;
                                    string FORMULA_RESULTADO = string.Empty;

                                    // A variable barcode must be a BarcodeFormulaAplink, because
                                    // the results of the as-casts are used directly.
                                    if ((iBarcode as BarcodeFormulaAplink).Symbology == Symbology.MicroQRCode)
                                    {
                                        (iBarcode as BarcodeFormulaAplink).FormulaName = getFormulaNameDeUnGS11128((BarcodeFormulaAplink)iBarcode);
                                        nombreFormula = (iBarcode as BarcodeFormulaAplink).FormulaName;
                                        nombreFormulaCompleta = (iBarcode as iFormulaObject).FormulaName;
                                    }
                                    else if ((iBarcode as BarcodeFormulaAplink).Symbology == Symbology.GS1DataMatrix)
                                    {
                                        (iBarcode as BarcodeFormulaAplink).FormulaName = getFormulaNameDeUnGS11128((BarcodeFormulaAplink)iBarcode);
                                        nombreFormula = (iBarcode as BarcodeFormulaAplink).FormulaName;
                                        nombreFormulaCompleta = (iBarcode as iFormulaObject).FormulaName;
                                    }
                                    else
                                    {
                                        nombreFormula = (iBarcode as BarcodeFormulaAplink).FormulaName;
                                        nombreFormulaCompleta = (iBarcode as iFormulaObject).FormulaName;
                                    }


                                    BaseObject nFormula = null;
                                    // A short name with an empty full name is looked up with
                                    // getVariableObject. Every other combination is looked up by
                                    // the full name with getVariableObjectEvnoria.
                                    if (nombreFormula != null && (nombreFormulaCompleta == null || nombreFormulaCompleta == string.Empty))
                                        nFormula = getVariableObject(nombreFormula);
                                    else if ((nombreFormula == null || nombreFormula == string.Empty) && nombreFormulaCompleta != null)
                                        nFormula = getVariableObjectEvnoria(nombreFormulaCompleta);
                                    else
                                        nFormula = getVariableObjectEvnoria(nombreFormulaCompleta);

                                    // A variable that is found supplies its text when it is a
                                    // TextObject. Any other object kind gives an empty code, which
                                    // the check before rendering then replaces with iBarcode.code.
                                    if (nFormula != null)
                                    {
                                        if (nFormula is TextObject)
                                            b.Code = (nFormula as TextObject).text;
                                        else
                                            b.Code = String.Empty;
                                    }
                                    else
                                    {
                                        #region TEXTO DE LA FORMULA POR NOMBRE DE FORMULA
                                        try
                                        {
                                            // With no variable found, the full formula name is
                                            // interpreted. An empty result falls back to the
                                            // element text, double quotes are removed, and a
                                            // result still containing "Right(" is replaced by
                                            // interpreting the stored code instead.
                                            b.Code = InterpretarFormulaEvnoria(nombreFormulaCompleta);
                                            if (b.Code == string.Empty)
                                                b.Code = (iBarcode as BarcodeFormulaAplink).text;

                                            if (b.Code.Contains("\""))
                                                b.Code = b.Code.Replace("\"", "");

                                            if (b.Code.Contains("Right("))
                                                b.Code = InterpretarFormula(iBarcode.code);
                                        }
                                        catch
                                        {
                                            // Any exception above falls back to interpreting the
                                            // stored code as well. That includes a null result
                                            // reaching Contains.
                                            b.Code = InterpretarFormula(iBarcode.code);
                                        }
                                        // However b.Code was obtained in this fallback, it passes
                                        // through textoDeLaFormulaPorNombreFormulaEvnoria with the
                                        // format path as its last step.
                                        b.Code = textoDeLaFormulaPorNombreFormulaEvnoria(b.Code, RutaFormato);
                                        #endregion
                                    }
                                }

                                // Positive heights are scaled by 180 / 102.25, and guard bars get
                                // 15% more, so a BarHeight of 102.25 gives 180 and 207. Zero or
                                // negative heights keep the component's defaults.
                                if (iBarcode.BarHeight > 0)
                                {
                                    b.BarHeight = iBarcode.BarHeight * 180 / 102.25;
                                    b.GuardBarHeight = (iBarcode.BarHeight * 180 / 102.25) * 1.15;
                                }


                                // For PDF417 this runs after the general height rule and replaces
                                // it whatever the sign. The factor is 180 / 96, and guard bars use
                                // 180 / 72 plus 10%, so 48 gives 90 and 132. The DRASANEX block
                                // uses a different factor for the bar height.
                                if (iBarcode.Symbology == Symbology.PDF417)
                                {
                                    b.BarHeight = iBarcode.BarHeight * 180 / 96.0;
                                    b.GuardBarHeight = (iBarcode.BarHeight * 180 / 72.0) * 1.10;
                                }

                                // A zero bar width becomes 3 and is written back, so the element
                                // holds 3 after the first call.
                                if (iBarcode.BarWidth == 0)
                                    iBarcode.BarWidth = 3;
                                // Linear bar width is BarWidth / 102.25 × 25.4, so 3 gives about
                                // 0.745 mm. QR, Aztec and Pharmacode are excluded and set their
                                // module sizes further down.
                                if (!(b.Symbology.ToString().Equals(Symbology.QRCode.ToString()) || b.Symbology.ToString().Equals(Symbology.AztecCode.ToString()) || b.Symbology.ToString().Equals(Symbology.Pharmacode.ToString())))
                                    b.BarWidth = (iBarcode.BarWidth / 102.25 * 25.4f);

                                // For QR, both the module size and the bar width become BarWidth ×
                                // 180 / 102.25, so 3 gives about 5.28. The QR block further down
                                // then replaces the module size with a value based on
                                // QRModuleSize.
                                if (b.Symbology.ToString().Equals(Symbology.QRCode.ToString()))
                                {
                                    b.QRCodeModuleSize = (iBarcode.BarWidth * 180 / 102.25);
                                    b.BarWidth = iBarcode.BarWidth * 180 / 102.25;
                                }


                                // Styles 0, 1 and 2 map to none, frame and horizontal bars. Any
                                // other value keeps the component's default.
                                int bearerBar = iBarcode.BearerBarStyle;
                                switch (bearerBar)
                                {
                                    case 0:
                                        b.BearerBarStyle = BearerBarStyle.None;
                                        break;
                                    case 1:
                                        b.BearerBarStyle = BearerBarStyle.Frame;
                                        break;
                                    case 2:
                                        b.BearerBarStyle = BearerBarStyle.HorizontalBars;
                                        break;
                                }
                                // A zero bearer width is stored back as 1 before it is applied.
                                if (iBarcode.BearerBarWidth == 0)
                                    iBarcode.BearerBarWidth = 1;
                                b.BearerBarWidth = iBarcode.BearerBarWidth;
                                // PDF417 scales the bearer width by 102.25 / 72 × 1.10, so 1
                                // becomes about 1.562.
                                if (iBarcode.Symbology == Symbology.PDF417)
                                {
                                    b.BearerBarWidth = b.BearerBarWidth * 102.25 / 72.0 * 1.10;
                                }

                                // The adjustment is computed from the final b.BarWidth, so it must
                                // stay after the width assignments above. PDF417, QR and both
                                // DataMatrix kinds skip it.
                                if (b.Symbology != Symbology.PDF417 && b.Symbology != Symbology.QRCode && b.Symbology != Symbology.DataMatrix && b.Symbology != Symbology.GS1DataMatrix)
                                    b.BarWidthAdjustment = CalcularBarWidthAdjustment(b.BarWidth, iBarcode.BarWidthAdjust);

                                // AddChecksum follows AddCheckDigit directly, with no
                                // per-symbology exception.
                                if (iBarcode.AddCheckDigit)
                                    b.AddChecksum = true;
                                else
                                    b.AddChecksum = false;

                                //PI-SOS. Se modifica la zona de color de un Codigo de Barras en Stopper 1 EAN-13
                                b.QuietZoneWidth = iBarcode.QuietZone * 2.54;

                                // A zero ratio is stored back as 3 and then applied as BarRatio.
                                if (iBarcode.Ratio == 0)
                                    iBarcode.Ratio = 3;
                                b.BarRatio = iBarcode.Ratio;

                                // NoVisible hides the human-readable code, while Arriba and Debajo
                                // centre it above or below the bars. Any other position keeps the
                                // component's defaults.
                                switch (iBarcode.posicionDelCodigo)
                                {
                                    case PosicionDelCodigo.NoVisible:
                                        b.DisplayCode = false;
                                        break;
                                    case PosicionDelCodigo.Arriba:
                                        b.CodeAlignment = Alignment.AboveCenter;
                                        break;
                                    case PosicionDelCodigo.Debajo:
                                        b.CodeAlignment = Alignment.BelowCenter;
                                        break;
                                }

                                // DataMatrix always uses automatic encoding. The size string must
                                // match exactly, for example "16x48". An unknown, null or empty
                                // string keeps the component's default, whereas the DRASANEX block
                                // forces Auto and replaces a module size of 0 with 10.
                                if (iBarcode.Symbology == Symbology.DataMatrix || iBarcode.Symbology == Symbology.GS1DataMatrix)
                                {
                                    b.DataMatrixEncoding = DataMatrixEncoding.AutoSelect;
                                    if (iBarcode.formatDatamatrix != null && iBarcode.formatDatamatrix != string.Empty)
                                    {
                                        switch (iBarcode.formatDatamatrix.ToString())
                                        {
                                            case "Auto":
                                                b.DataMatrixFormat = DataMatrixFormat.Auto;
                                                break;
                                            case "10x10":
                                                b.DataMatrixFormat = DataMatrixFormat.Size10x10;
                                                break;
                                            case "12x12":
                                                b.DataMatrixFormat = DataMatrixFormat.Size12x12;
                                                break;
                                            case "14x14":
                                                b.DataMatrixFormat = DataMatrixFormat.Size14x14;
                                                break;
                                            case "16x16":
                                                b.DataMatrixFormat = DataMatrixFormat.Size16x16;
                                                break;
                                            case "18x18":
                                                b.DataMatrixFormat = DataMatrixFormat.Size18x18;
                                                break;
                                            case "20x20":
                                                b.DataMatrixFormat = DataMatrixFormat.Size20x20;
                                                break;
                                            case "22x22":
                                                b.DataMatrixFormat = DataMatrixFormat.Size22x22;
                                                break;
                                            case "24x24":
                                                b.DataMatrixFormat = DataMatrixFormat.Size24x24;
                                                break;
                                            case "26x26":
                                                b.DataMatrixFormat = DataMatrixFormat.Size26x26;
                                                break;
                                            case "32x32":
                                                b.DataMatrixFormat = DataMatrixFormat.Size32x32;
                                                break;
                                            case "36x36":
                                                b.DataMatrixFormat = DataMatrixFormat.Size36x36;
                                                break;
                                            case "40x40":
                                                b.DataMatrixFormat = DataMatrixFormat.Size40x40;
                                                break;
                                            case "44x44":
                                                b.DataMatrixFormat = DataMatrixFormat.Size44x44;
                                                break;
                                            case "48x48":
                                                b.DataMatrixFormat = DataMatrixFormat.Size48x48;
                                                break;
                                            case "52x52":
                                                b.DataMatrixFormat = DataMatrixFormat.Size52x52;
                                                break;
                                            case "64x64":
                                                b.DataMatrixFormat = DataMatrixFormat.Size64x64;
                                                break;
                                            case "72x72":
                                                b.DataMatrixFormat = DataMatrixFormat.Size72x72;
                                                break;
                                            case "80x80":
                                                b.DataMatrixFormat = DataMatrixFormat.Size80x80;
                                                break;
                                            case "88x88":
                                                b.DataMatrixFormat = DataMatrixFormat.Size88x88;
                                                break;
                                            case "96x96":
                                                b.DataMatrixFormat = DataMatrixFormat.Size96x96;
                                                break;
                                            case "104x104":
                                                b.DataMatrixFormat = DataMatrixFormat.Size104x104;
                                                break;
                                            case "120x120":
                                                b.DataMatrixFormat = DataMatrixFormat.Size120x120;
                                                break;
                                            case "132x132":
                                                b.DataMatrixFormat = DataMatrixFormat.Size132x132;
                                                break;
                                            case "144x144":
                                                b.DataMatrixFormat = DataMatrixFormat.Size144x144;
                                                break;
                                            case "8x32":
                                                b.DataMatrixFormat = DataMatrixFormat.Size8x32;
                                                break;
                                            case "12x26":
                                                b.DataMatrixFormat = DataMatrixFormat.Size12x26;
                                                break;
                                            case "12x36":
                                                b.DataMatrixFormat = DataMatrixFormat.Size12x36;
                                                break;
                                            case "16x36":
                                                b.DataMatrixFormat = DataMatrixFormat.Size16x36;
                                                break;
                                            case "16x48":
                                                b.DataMatrixFormat = DataMatrixFormat.Size16x48;
                                                break;
                                        }
                                    }

                                    // The module size is the stored value / 102.25 × 25.4, with no
                                    // default here. So 10 gives about 2.484, and 0 gives 0.
                                    b.DataMatrixModuleSize = (iBarcode.DataMatrixModuleSize / 102.25) * 25.4f;

                                    // A non-empty CodePage is copied into QRCodeByteEncodingName
                                    // in the DataMatrix branch too.
                                    if (iBarcode.CodePage != null && iBarcode.CodePage != String.Empty)
                                        b.QRCodeByteEncodingName = iBarcode.CodePage;
                                }
                                else if (iBarcode.Symbology == Symbology.QRCode)
                                {
                                    // Byte encoding and utf-8 are set first, then the encoding is
                                    // switched to Automatic. The final mode is Automatic, and
                                    // utf-8 stays as the byte encoding name unless CodePage
                                    // replaces it.
                                    b.QRCodeEncoding = QRCodeEncoding.Byte;
                                    b.QRCodeByteEncodingName = "utf-8";
                                    b.QRCodeVersion = QRCodeVersion.Automatic;
                                    b.QRCodeErrorCorrectionLevel = iBarcode.QRErrorLevel;
                                    b.QRCodeEncoding = QRCodeEncoding.Automatic;

                                    // This replaces the module size set from BarWidth above: a
                                    // QRModuleSize of 10 gives about 2.484.
                                    b.QRCodeModuleSize = (iBarcode.QRModuleSize / 102.25) * 25.4f;

                                    if (iBarcode.CodePage != null && iBarcode.CodePage != String.Empty)
                                        b.QRCodeByteEncodingName = iBarcode.CodePage;
                                }
                                else if (iBarcode.Symbology == Symbology.AztecCode)
                                {
                                    double suyo = iBarcode.BarWidth;
                                    // The Aztec module size is set only for positive widths, and
                                    // it is also written back to the element. A width of 3 gives
                                    // about 0.745.
                                    if (iBarcode.BarWidth > 0)
                                    {
                                        iBarcode.AztecCodeModuleSize = (iBarcode.BarWidth / 102.25) * 25.4;
                                        b.AztecCodeModuleSize = iBarcode.AztecCodeModuleSize;
                                    }
                                }
                                else if (iBarcode.Symbology == Symbology.Pharmacode)
                                {
                                    double suyo = iBarcode.BarWidth;
                                    // Thin bars use the linear width formula, spacing is twice the
                                    // thin width and thick bars are three times it. A BarWidth of
                                    // 3 therefore gives about 0.745, 1.490 and 2.236.
                                    b.PharmacodeThinBarWidth = iBarcode.BarWidth / 102.25 * 25.4f;
                                    b.PharmacodeBarsSpacing = b.PharmacodeThinBarWidth * 2;
                                    b.PharmacodeThickBarWidth = b.PharmacodeThinBarWidth * 3;
                                }

                                //DEV-2507
                                if (!((BaseObject)iBarcode).EsDeExternalDatasource)
                                {
                                    // Elements from an external data source keep the component's
                                    // own colours. All others take the element colour for the
                                    // fore, bar, border and text colours.
                                    b.ForeColor = color;
                                    b.BarColor = color;
                                    b.BorderColor = color;
                                    b.TextForeColor = color;
                                }

                                // An unnamed barcode is renamed "Barcode" plus
                                // contarPorTiposDeObjetos for its type, and the new name stays on
                                // the element after the call.
                                if (((BaseObject)iBarcode).Name == null || ((BaseObject)iBarcode).Name == string.Empty)
                                    ((BaseObject)iBarcode).Name = "Barcode" + contarPorTiposDeObjetos(iBarcode.GetType());

                                // Codabar start and stop characters accept A to D in any case.
                                // Other values keep the component's defaults.
                                if (iBarcode.Characterstart != null && iBarcode.Characterstart != string.Empty)
                                {
                                    switch (iBarcode.Characterstart.ToString().ToUpper())
                                    {
                                        case "A":
                                            b.CodabarStartChar = CodabarStartStopChar.A;
                                            break;
                                        case "B":
                                            b.CodabarStartChar = CodabarStartStopChar.B;
                                            break;
                                        case "C":
                                            b.CodabarStartChar = CodabarStartStopChar.C;
                                            break;
                                        case "D":
                                            b.CodabarStartChar = CodabarStartStopChar.D;
                                            break;
                                    }
                                }

                                if (iBarcode.Characterfinish != null && iBarcode.Characterfinish != string.Empty)
                                {
                                    switch (iBarcode.Characterfinish.ToString().ToUpper())
                                    {
                                        case "A":
                                            b.CodabarStopChar = CodabarStartStopChar.A;
                                            break;
                                        case "B":
                                            b.CodabarStopChar = CodabarStartStopChar.B;
                                            break;
                                        case "C":
                                            b.CodabarStopChar = CodabarStartStopChar.C;
                                            break;
                                        case "D":
                                            b.CodabarStopChar = CodabarStartStopChar.D;
                                            break;
                                    }
                                }

                                try
                                {
                                    // If the code is still empty after all the steps above, it
                                    // falls back to the stored code just before rendering.
                                    if (b.Code == string.Empty)
                                        b.Code = iBarcode.code;
                                    // An exception from rendering, rotation or Add switches to the
                                    // retry in the catch, which rebuilds the code from the GS1
                                    // formula name.
                                    Bitmap imagen = (Bitmap)b.GetBarcodeImage();

                                    rotacionDelObjeto((BaseObject)iBarcode, ref imagen);

                                    // The rotated image is registered first, and the element's
                                    // size fields are written afterwards.
                                    Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add((BaseObject)iBarcode, imagen);

                                    // The stored size is the rotated image size × C_SCREEN_DPI /
                                    // C_SCREEN_EVNORIA. This ratio is the inverse of the one used
                                    // for text.
                                    to.objectWidth = Convert.ToInt64((imagen.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                                    to.objectHeight = Convert.ToInt64((imagen.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA));

                                    if (intIdOrden > -1)
                                    {
                                        to.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                                catch (Exception)
                                {
                                    // The retry overwrites both code and FormulaName with the
                                    // value from getFormulaNameDeUnGS11128, so the element keeps
                                    // the rebuilt formula even if this attempt fails too. The cast
                                    // requires a BarcodeFormulaAplink; any other class goes
                                    // straight to the error image.
                                    try
                                    {
                                        string formula = getFormulaNameDeUnGS11128((BarcodeFormulaAplink)iBarcode);
                                        ((BarcodeFormulaAplink)iBarcode).code = formula;
                                        ((BarcodeFormulaAplink)iBarcode).FormulaName = formula;


                                        if (((BarcodeFormulaAplink)iBarcode).Symbology == Symbology.MicroQRCode)
                                        {
                                            // Micro QR and GS1 DataMatrix take b.Code from the
                                            // code of the object that interPretarFormulaGS1
                                            // returns.
                                            BarcodeFormulaAplink objetoFormula = interPretarFormulaGS1((BarcodeFormulaAplink)iBarcode);

                                            string interpretarFormulaResultado = InterpretarFormula(objetoFormula.code.ToString());

                                            b.Code = objetoFormula.code;
                                        }
                                        else if (((BarcodeFormulaAplink)iBarcode).Symbology == Symbology.GS1DataMatrix)
                                        {
                                            BarcodeFormulaAplink objetoFormula = interPretarFormulaGS1((BarcodeFormulaAplink)iBarcode);

                                            string interpretarFormulaResultado = InterpretarFormula(objetoFormula.code.ToString());

                                            b.Code = objetoFormula.code;
                                        }
                                        else
                                        {
                                            // Other symbologies interpret the rebuilt code with
                                            // InterpretarFormula.
                                            string textoDeLaFormula = InterpretarFormula(((BarcodeFormulaAplink)iBarcode).code.ToString());
                                            b.Code = textoDeLaFormula;
                                        }

                                        Bitmap imagen = (Bitmap)b.GetBarcodeImage();

                                        rotacionDelObjeto((BaseObject)iBarcode, ref imagen);

                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add((BaseObject)iBarcode, imagen);

                                        to.objectWidth = Convert.ToInt64((imagen.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                                        to.objectHeight = Convert.ToInt64((imagen.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA));

                                        if (intIdOrden > -1)
                                        {
                                            to.intIdOrden = intIdOrden;
                                            return intIdOrden;
                                        }
                                    }
                                    catch
                                    {
                                        //DEV-4208 
                                        Bitmap imagen = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras);

                                        // When the retry also fails, the error image from the
                                        // resources is registered in place of the barcode and the
                                        // shared Error flag is set. Here the id is stored and
                                        // returned without being checked against -1.
                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add((BaseObject)iBarcode, imagen);
                                        Error = true;
                                        to.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                            }
                            #endregion 
                            #endregion
                            #region PHOENIX
                            else if (machine.PRINTER_TYPE.ToString().ToUpper().Equals(MachineTypes.TJX.ToString().ToUpper()))
                            {
                                // This DRASANEX block mirrors the one above, with these
                                // differences. Code39 start and stop characters are always hidden,
                                // and ISBN has no special handling. PDF417 uses a different height
                                // factor and an unscaled bearer width, and QR takes its module
                                // size only from QRModuleSize / 180. DataMatrix defaults to Auto
                                // with a module size of 10.
                                TextObject to = null;
                                to = objeto as TextObject;
                                if (to.tamano == 0)
                                    to.tamano = 10;
                                Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, to);


                                iBarcodeObject iBarcode = (iBarcodeObject)objeto;
                                BarcodeProfessional b = new BarcodeProfessional();
                                b.BarcodeUnit = BarcodeUnit.Millimeter;

                                b.Symbology = iBarcode.Symbology;
                                b.Font = fuente;
                                b.SegmentsPerRow = iBarcode.pSegPerRow;
                                b.QRCodeProcessTilde = true;
                                if (iBarcode.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                {
                                    if (iBarcode.Symbology == Symbology.MicroQRCode)
                                    {
                                        if (iBarcode.code != null && iBarcode.code != string.Empty)
                                        {
                                            b.Code = iBarcode.code;
                                            if (b.Code != null && b.Code != string.Empty)
                                                (iBarcode as TextObject).text = b.Code;
                                            else
                                                b.Code = (iBarcode as TextObject).text;
                                        }
                                        else if ((iBarcode.code == null || iBarcode.code == string.Empty) && (iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                        {
                                            iBarcode.code = (iBarcode as TextObject).text;
                                            iBarcode.code = InterpretarFormula((iBarcode as TextObject).text);
                                            b.Code = iBarcode.code;
                                            (iBarcode as TextObject).text = b.Code;
                                        }
                                    }
                                    else if (iBarcode.Symbology == Symbology.GS1DataMatrix)
                                    {
                                        if (iBarcode.code != null && iBarcode.code != string.Empty)
                                        {
                                            b.Code = iBarcode.code;
                                            if (b.Code != null && b.Code != string.Empty)
                                                (iBarcode as TextObject).text = b.Code;
                                            else
                                                b.Code = (iBarcode as TextObject).text;
                                        }
                                        else if ((iBarcode.code == null || iBarcode.code == string.Empty) && (iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                        {
                                            iBarcode.code = (iBarcode as TextObject).text;
                                            iBarcode.code = InterpretarFormula((iBarcode as TextObject).text);
                                            b.Code = iBarcode.code;
                                            (iBarcode as TextObject).text = b.Code;
                                        }
                                    }
                                    else if (iBarcode.Symbology == Symbology.QRCode && iBarcode.WizardGS1)
                                    {
                                        if (iBarcode.code != null && iBarcode.code != string.Empty)
                                        {
                                            b.Code = iBarcode.code;
                                            if (b.Code != null && b.Code != string.Empty)
                                                (iBarcode as TextObject).text = b.Code;
                                            else
                                                b.Code = (iBarcode as TextObject).text;
                                        }
                                        else if ((iBarcode.code == null || iBarcode.code == string.Empty) && (iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                        {
                                            iBarcode.code = (iBarcode as TextObject).text;
                                            iBarcode.code = InterpretarFormula((iBarcode as TextObject).text);
                                            b.Code = iBarcode.code;
                                            (iBarcode as TextObject).text = b.Code;
                                        }
                                    }
                                    else
                                    {

                                        if (iBarcode.Symbology == Symbology.Code39)
                                        {
                                            // Code39 start and stop characters are never displayed
                                            // for DRASANEX printers.
                                            b.DisplayStartStopChar = false;
                                        }

                                        if (iBarcode.code == null || iBarcode.code == string.Empty)
                                        {
                                            if ((iBarcode is TextObject && (iBarcode as TextObject).text != null))
                                            {
                                                iBarcode.code = (iBarcode as TextObject).text;
                                                iBarcode.code = InterpretarFormulaEvnoria((iBarcode as TextObject).text);
                                            }
                                        }
                                        b.Code = iBarcode.code;

                                        if (iBarcode.eanSupplyType != null && iBarcode.eanSupplyType != string.Empty && (iBarcode.eanSupplyType.Equals("Digit5")))
                                        {
                                            if (iBarcode.code.Length == 17)
                                            {
                                                string codigoEanSupply = iBarcode.code.Substring(0, 12);
                                                b.Code = codigoEanSupply;
                                                b.EanUpcSupplement = Supplement.Digits5;
                                                b.EanUpcSupplementCode = iBarcode.eanSupplyCode;
                                            }
                                            else
                                            {
                                                b.Code = iBarcode.code;
                                                b.EanUpcSupplement = Supplement.Digits5;
                                                b.EanUpcSupplementCode = iBarcode.eanSupplyCode;
                                            }
                                        }

                                        (iBarcode as TextObject).text = b.Code;
                                    }
                                }
                                else
                                {
                                    string nombreFormula = string.Empty;
                                    string nombreFormulaCompleta = string.Empty;
                                    string FORMULA_RESULTADO = string.Empty;

                                    if ((iBarcode as BarcodeFormulaAplink).Symbology == Symbology.MicroQRCode)
                                    {
                                        (iBarcode as BarcodeFormulaAplink).FormulaName = getFormulaNameDeUnGS11128((BarcodeFormulaAplink)iBarcode);
                                        nombreFormula = (iBarcode as BarcodeFormulaAplink).FormulaName;
                                        nombreFormulaCompleta = (iBarcode as iFormulaObject).FormulaName;
                                    }
                                    else if ((iBarcode as BarcodeFormulaAplink).Symbology == Symbology.GS1DataMatrix)
                                    {
                                        (iBarcode as BarcodeFormulaAplink).FormulaName = getFormulaNameDeUnGS11128((BarcodeFormulaAplink)iBarcode);
                                        nombreFormula = (iBarcode as BarcodeFormulaAplink).FormulaName;
                                        nombreFormulaCompleta = (iBarcode as iFormulaObject).FormulaName;
                                    }
                                    else
                                    {
                                        nombreFormula = (iBarcode as BarcodeFormulaAplink).FormulaName;
                                        nombreFormulaCompleta = (iBarcode as iFormulaObject).FormulaName;
                                    }

                                    BaseObject nFormula = null;
                                    if (nombreFormula != null && (nombreFormulaCompleta == null || nombreFormulaCompleta == string.Empty))
                                        nFormula = getVariableObject(nombreFormula);
                                    else if ((nombreFormula == null || nombreFormula == string.Empty) && nombreFormulaCompleta != null)
                                        nFormula = getVariableObjectEvnoria(nombreFormulaCompleta);
                                    else
                                        nFormula = getVariableObjectEvnoria(nombreFormulaCompleta);

                                    if (nFormula != null)
                                    {
                                        if (nFormula is TextObject)
                                            b.Code = (nFormula as TextObject).text;
                                        else
                                            b.Code = String.Empty;
                                    }
                                    else
                                    {
                                        #region TEXTO DE LA FORMULA POR NOMBRE DE FORMULA
                                        try
                                        {
                                            b.Code = InterpretarFormulaEvnoria(nombreFormulaCompleta);
                                            if (b.Code == string.Empty)
                                                b.Code = (iBarcode as BarcodeFormulaAplink).text;
                                            if (b.Code.Contains("\""))
                                                b.Code = b.Code.Replace("\"", "");
                                            if (b.Code.Contains("Right("))
                                                b.Code = InterpretarFormula(iBarcode.code);
                                        }
                                        catch
                                        {
                                            b.Code = InterpretarFormula(iBarcode.code);
                                        }
                                        b.Code = textoDeLaFormulaPorNombreFormulaEvnoria(b.Code, RutaFormato);
                                        #endregion
                                    }
                                }
                                if (iBarcode.BarHeight > 0)
                                {
                                    b.BarHeight = iBarcode.BarHeight * 180 / 102.25;
                                    b.GuardBarHeight = (iBarcode.BarHeight * 180 / 102.25) * 1.15;
                                }

                                if (iBarcode.Symbology == Symbology.PDF417)
                                {
                                    // With this factor a BarHeight of 96 gives 102.25. Guard bars
                                    // still use 180 / 72 × 1.10, which gives 264.
                                    b.BarHeight = iBarcode.BarHeight * 102.25 / 96.0;
                                    b.GuardBarHeight = ((iBarcode.BarHeight * 180 / 72.0) * 1.10);
                                }

                                if (iBarcode.BarWidth == 0)
                                    iBarcode.BarWidth = 3;
                                if (!(b.Symbology.ToString().Equals(Symbology.QRCode.ToString()) || b.Symbology.ToString().Equals(Symbology.AztecCode.ToString()) || b.Symbology.ToString().Equals(Symbology.Pharmacode.ToString())))
                                    b.BarWidth = (iBarcode.BarWidth / 102.25 * 25.4f);



                                int bearerBar = iBarcode.BearerBarStyle;
                                switch (bearerBar)
                                {
                                    case 0:
                                        b.BearerBarStyle = BearerBarStyle.None;
                                        break;
                                    case 1:
                                        b.BearerBarStyle = BearerBarStyle.Frame;
                                        break;
                                    case 2:
                                        b.BearerBarStyle = BearerBarStyle.HorizontalBars;
                                        break;
                                }
                                if (iBarcode.BearerBarWidth == 0)
                                    iBarcode.BearerBarWidth = 1;
                                b.BearerBarWidth = iBarcode.BearerBarWidth;

                                if (b.Symbology != Symbology.PDF417 && b.Symbology != Symbology.QRCode && b.Symbology != Symbology.DataMatrix && b.Symbology != Symbology.GS1DataMatrix)
                                    b.BarWidthAdjustment = CalcularBarWidthAdjustment(b.BarWidth, iBarcode.BarWidthAdjust);

                                if (iBarcode.AddCheckDigit)
                                    b.AddChecksum = true;
                                else
                                    b.AddChecksum = false;

                                //PI-SOS. Se modifica la zona de color de un Codigo de Barras en Stopper 1 EAN-13
                                b.QuietZoneWidth = iBarcode.QuietZone * 2.54;

                                if (iBarcode.Ratio == 0)
                                    iBarcode.Ratio = 3;
                                b.BarRatio = iBarcode.Ratio;

                                switch (iBarcode.posicionDelCodigo)
                                {
                                    case PosicionDelCodigo.NoVisible:
                                        b.DisplayCode = false;
                                        break;
                                    case PosicionDelCodigo.Arriba:
                                        b.CodeAlignment = Alignment.AboveCenter;
                                        break;
                                    case PosicionDelCodigo.Debajo:
                                        b.CodeAlignment = Alignment.BelowCenter;
                                        break;
                                }

                                if (iBarcode.Symbology == Symbology.DataMatrix || iBarcode.Symbology == Symbology.GS1DataMatrix)
                                {

                                    b.DataMatrixEncoding = DataMatrixEncoding.AutoSelect;
                                    if (iBarcode.formatDatamatrix != null && iBarcode.formatDatamatrix != string.Empty)
                                    {
                                        switch (iBarcode.formatDatamatrix.ToString())
                                        {
                                            case "Auto":
                                                b.DataMatrixFormat = DataMatrixFormat.Auto;
                                                break;
                                            case "10x10":
                                                b.DataMatrixFormat = DataMatrixFormat.Size10x10;
                                                break;
                                            case "12x12":
                                                b.DataMatrixFormat = DataMatrixFormat.Size12x12;
                                                break;
                                            case "14x14":
                                                b.DataMatrixFormat = DataMatrixFormat.Size14x14;
                                                break;
                                            case "16x16":
                                                b.DataMatrixFormat = DataMatrixFormat.Size16x16;
                                                break;
                                            case "18x18":
                                                b.DataMatrixFormat = DataMatrixFormat.Size18x18;
                                                break;
                                            case "20x20":
                                                b.DataMatrixFormat = DataMatrixFormat.Size20x20;
                                                break;
                                            case "22x22":
                                                b.DataMatrixFormat = DataMatrixFormat.Size22x22;
                                                break;
                                            case "24x24":
                                                b.DataMatrixFormat = DataMatrixFormat.Size24x24;
                                                break;
                                            case "26x26":
                                                b.DataMatrixFormat = DataMatrixFormat.Size26x26;
                                                break;
                                            case "32x32":
                                                b.DataMatrixFormat = DataMatrixFormat.Size32x32;
                                                break;
                                            case "36x36":
                                                b.DataMatrixFormat = DataMatrixFormat.Size36x36;
                                                break;
                                            case "40x40":
                                                b.DataMatrixFormat = DataMatrixFormat.Size40x40;
                                                break;
                                            case "44x44":
                                                b.DataMatrixFormat = DataMatrixFormat.Size44x44;
                                                break;
                                            case "48x48":
                                                b.DataMatrixFormat = DataMatrixFormat.Size48x48;
                                                break;
                                            case "52x52":
                                                b.DataMatrixFormat = DataMatrixFormat.Size52x52;
                                                break;
                                            case "64x64":
                                                b.DataMatrixFormat = DataMatrixFormat.Size64x64;
                                                break;
                                            case "72x72":
                                                b.DataMatrixFormat = DataMatrixFormat.Size72x72;
                                                break;
                                            case "80x80":
                                                b.DataMatrixFormat = DataMatrixFormat.Size80x80;
                                                break;
                                            case "88x88":
                                                b.DataMatrixFormat = DataMatrixFormat.Size88x88;
                                                break;
                                            case "96x96":
                                                b.DataMatrixFormat = DataMatrixFormat.Size96x96;
                                                break;
                                            case "104x104":
                                                b.DataMatrixFormat = DataMatrixFormat.Size104x104;
                                                break;
                                            case "120x120":
                                                b.DataMatrixFormat = DataMatrixFormat.Size120x120;
                                                break;
                                            case "132x132":
                                                b.DataMatrixFormat = DataMatrixFormat.Size132x132;
                                                break;
                                            case "144x144":
                                                b.DataMatrixFormat = DataMatrixFormat.Size144x144;
                                                break;
                                            case "8x32":
                                                b.DataMatrixFormat = DataMatrixFormat.Size8x32;
                                                break;
                                            case "12x26":
                                                b.DataMatrixFormat = DataMatrixFormat.Size12x26;
                                                break;
                                            case "12x36":
                                                b.DataMatrixFormat = DataMatrixFormat.Size12x36;
                                                break;
                                            case "16x36":
                                                b.DataMatrixFormat = DataMatrixFormat.Size16x36;
                                                break;
                                            case "16x48":
                                                b.DataMatrixFormat = DataMatrixFormat.Size16x48;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        b.DataMatrixFormat = DataMatrixFormat.Auto;
                                    }
                                    if (iBarcode.DataMatrixModuleSize == 0)
                                        iBarcode.DataMatrixModuleSize = 10;

                                    b.DataMatrixModuleSize = (iBarcode.DataMatrixModuleSize / 102.25) * 25.4f;

                                    if (iBarcode.CodePage != null && iBarcode.CodePage != String.Empty)
                                        b.QRCodeByteEncodingName = iBarcode.CodePage;
                                }
                                else if (iBarcode.Symbology == Symbology.QRCode)
                                {
                                    b.QRCodeEncoding = QRCodeEncoding.Byte;
                                    b.QRCodeByteEncodingName = "utf-8";
                                    b.QRCodeVersion = QRCodeVersion.Automatic;
                                    b.QRCodeErrorCorrectionLevel = iBarcode.QRErrorLevel;
                                    b.QRCodeEncoding = QRCodeEncoding.Automatic;

                                    // The DRASANEX QR module uses 180 as the divisor, so 10 gives
                                    // 10 / 180 × 25.4 = 1.411 mm.
                                    b.QRCodeModuleSize = (iBarcode.QRModuleSize / 180.0) * 25.4f;

                                    if (iBarcode.CodePage != null && iBarcode.CodePage != String.Empty)
                                        b.QRCodeByteEncodingName = iBarcode.CodePage;
                                }
                                else if (iBarcode.Symbology == Symbology.AztecCode)
                                {
                                    double suyo = iBarcode.BarWidth;
                                    if (iBarcode.BarWidth > 0)
                                    {
                                        iBarcode.AztecCodeModuleSize = (iBarcode.BarWidth / 102.25) * 25.4;
                                        b.AztecCodeModuleSize = iBarcode.AztecCodeModuleSize;
                                    }
                                }
                                else if (iBarcode.Symbology == Symbology.Pharmacode)
                                {
                                    double suyo = iBarcode.BarWidth;
                                    b.PharmacodeThinBarWidth = iBarcode.BarWidth / 102.25 * 25.4f;
                                    b.PharmacodeBarsSpacing = b.PharmacodeThinBarWidth * 2;
                                    b.PharmacodeThickBarWidth = b.PharmacodeThinBarWidth * 3;
                                }


                                //DEV-2507
                                if (!((BaseObject)iBarcode).EsDeExternalDatasource)
                                {
                                    b.ForeColor = color;
                                    b.BarColor = color;
                                    b.BorderColor = color;
                                    b.TextForeColor = color;
                                }
                                
                                if (((BaseObject)iBarcode).Name == null || ((BaseObject)iBarcode).Name == string.Empty)
                                    ((BaseObject)iBarcode).Name = "Barcode" + contarPorTiposDeObjetos(iBarcode.GetType());

                                if (iBarcode.Characterstart != null && iBarcode.Characterstart != string.Empty)
                                {
                                    switch (iBarcode.Characterstart.ToString().ToUpper())
                                    {
                                        case "A":
                                            b.CodabarStartChar = CodabarStartStopChar.A;
                                            break;
                                        case "B":
                                            b.CodabarStartChar = CodabarStartStopChar.B;
                                            break;
                                        case "C":
                                            b.CodabarStartChar = CodabarStartStopChar.C;
                                            break;
                                        case "D":
                                            b.CodabarStartChar = CodabarStartStopChar.D;
                                            break;
                                    }
                                }

                                if (iBarcode.Characterfinish != null && iBarcode.Characterfinish != string.Empty)
                                {
                                    switch (iBarcode.Characterfinish.ToString().ToUpper())
                                    {
                                        case "A":
                                            b.CodabarStopChar = CodabarStartStopChar.A;
                                            break;
                                        case "B":
                                            b.CodabarStopChar = CodabarStartStopChar.B;
                                            break;
                                        case "C":
                                            b.CodabarStopChar = CodabarStartStopChar.C;
                                            break;
                                        case "D":
                                            b.CodabarStopChar = CodabarStartStopChar.D;
                                            break;
                                    }
                                }

                                try
                                {
                                    if (b.Code == string.Empty)
                                        b.Code = iBarcode.code;
                                    // Failures follow the same two steps as in the Aplink block:
                                    // first a retry with the rebuilt GS1 formula name, then the
                                    // error image with the Error flag set.
                                    Bitmap imagen = (Bitmap)b.GetBarcodeImage();

                                    rotacionDelObjeto((BaseObject)iBarcode, ref imagen);

                                    Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add((BaseObject)iBarcode, imagen);

                                    to.objectWidth = Convert.ToInt64((imagen.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                                    to.objectHeight = Convert.ToInt64((imagen.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA));

                                    if (intIdOrden > -1)
                                    {
                                        to.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                                catch (Exception)
                                {
                                    try
                                    {
                                        string formula = getFormulaNameDeUnGS11128((BarcodeFormulaAplink)iBarcode);
                                        ((BarcodeFormulaAplink)iBarcode).code = formula;
                                        ((BarcodeFormulaAplink)iBarcode).FormulaName = formula;

                                        if (((BarcodeFormulaAplink)iBarcode).Symbology == Symbology.MicroQRCode)
                                        {
                                            BarcodeFormulaAplink objetoFormula = interPretarFormulaGS1((BarcodeFormulaAplink)iBarcode);

                                            string interpretarFormulaResultado = InterpretarFormula(objetoFormula.code.ToString());

                                            b.Code = objetoFormula.code;
                                        }
                                        else if (((BarcodeFormulaAplink)iBarcode).Symbology == Symbology.GS1DataMatrix)
                                        {
                                            BarcodeFormulaAplink objetoFormula = interPretarFormulaGS1((BarcodeFormulaAplink)iBarcode);

                                            string interpretarFormulaResultado = InterpretarFormula(objetoFormula.code.ToString());

                                            b.Code = objetoFormula.code;
                                        }
                                        else
                                        {
                                            string textoDeLaFormula = InterpretarFormula(((BarcodeFormulaAplink)iBarcode).code.ToString());
                                            b.Code = textoDeLaFormula;
                                        }

                                        Bitmap imagen = (Bitmap)b.GetBarcodeImage();

                                        rotacionDelObjeto((BaseObject)iBarcode, ref imagen);

                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add((BaseObject)iBarcode, imagen);

                                        to.objectWidth = Convert.ToInt64((imagen.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                                        to.objectHeight = Convert.ToInt64((imagen.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA));

                                        if (intIdOrden > -1)
                                        {
                                            to.intIdOrden = intIdOrden;
                                            return intIdOrden;
                                        }
                                    }
                                    catch
                                    {
                                        //DEV-4208 
                                        Bitmap imagen = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras);

                                        // As in the Aplink block, the error-image id is stored and
                                        // returned without being compared with -1.
                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add((BaseObject)iBarcode, imagen);
                                        Error = true;
                                        to.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                            }
                            #endregion
                        }
                        else if (tipo == FieldTypes.Frame)
                        {
                            // The as-cast gives null for other classes. Nothing is then
                            // registered, and the method returns 0.
                            FrameAplink frameAplink = objeto as FrameAplink;

                            if (frameAplink != null)
                            {
                                int heightFrame = 0;
                                int lineWidthFrame = 0;
                                int widthFrame = 0;

                                lineWidthFrame = Convert.ToInt32(Math.Round(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((frameAplink.LineWidth / 25.4) * 180).ToString()))));
                                heightFrame = Convert.ToInt32(Math.Round(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((frameAplink.FrameHeight / 25.4) * 180).ToString()))));
                                widthFrame = Convert.ToInt32(Math.Round(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((frameAplink.FrameWidth / 25.4) * 180).ToString()))));

                                // A zero width becomes 4 pixels. A zero height is not replaced;
                                // new Bitmap then throws, and since this branch has no catch the
                                // exception reaches the caller.
                                if (widthFrame == 0)
                                    widthFrame = 4;

                                Bitmap b = new Bitmap(widthFrame, heightFrame);
                                g = Graphics.FromImage(b);
                                g.Clear(Color.White);

                                Pen p = new Pen(new SolidBrush(color), lineWidthFrame);
                                // A pen is centred on its path, so insetting by half the line
                                // width and shrinking by the full width keeps the stroke inside
                                // the bitmap. A 142×71 frame with a 7-pixel line is drawn at
                                // 3.5,3.5 with size 135×64.
                                g.DrawRectangle(p, 0 + lineWidthFrame / 2f, 0 + lineWidthFrame / 2f, widthFrame - lineWidthFrame, heightFrame - lineWidthFrame);

                                // The bitmap is registered before rotacionDelObjeto is called,
                                // which is the reverse of the text and barcode paths, where
                                // rotation comes first.
                                Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(frameAplink, b);
                                rotacionDelObjeto(frameAplink, ref b);
                                if (intIdOrden > -1)
                                {
                                    frameAplink.intIdOrden = intIdOrden;
                                    return intIdOrden;
                                }
                            }
                        }
                        else if (tipo == FieldTypes.Cercle)
                        {
                            // The direct cast throws for an element that is not a CercleAplink,
                            // unlike the frame branch's as-cast.
                            CercleAplink circleAplink = (CercleAplink)objeto;

                            int heightCercle = 0;
                            int lineWidthCercle = 0;
                            int widthCercle = 0;


                            // Sizes use the same conversion as frames: divide by 25.4, multiply by
                            // 180, round. There is no default for a zero width or height, so
                            // either one makes new Bitmap throw.
                            lineWidthCercle = Convert.ToInt32(Math.Round(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((circleAplink.LineWidth / 25.4) * 180).ToString()))));
                            heightCercle = Convert.ToInt32(Math.Round(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((circleAplink.CercleHeight / 25.4) * 180).ToString()))));
                            widthCercle = Convert.ToInt32(Math.Round(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((circleAplink.CercleWidth / 25.4) * 180).ToString()))));

                            Bitmap b = new Bitmap(widthCercle, heightCercle);
                            g = Graphics.FromImage(b);
                            g.Clear(Color.White);

                            Pen p = new Pen(new SolidBrush(color), lineWidthCercle);
                            // The ellipse is inset by half the line width and converted to whole
                            // pixels. A 7-pixel line gives 3.5, which Convert.ToInt32 rounds to
                            // the even value 4, and a width of 142 becomes 135.
                            Rectangle elipse = new Rectangle(Convert.ToInt32(0 + lineWidthCercle / 2f), Convert.ToInt32(0 + lineWidthCercle / 2f), Convert.ToInt32((float)widthCercle - lineWidthCercle), Convert.ToInt32((float)heightCercle - lineWidthCercle));
                            g.DrawEllipse(p, elipse);

                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(circleAplink, b);
                            rotacionDelObjeto(circleAplink, ref b);

                            if (intIdOrden > -1)
                            {
                                circleAplink.intIdOrden = intIdOrden;
                                return intIdOrden;
                            }
                        }
                        else if (tipo == FieldTypes.Line)
                        {
                            // The line's saved designer version chooses between two drawing
                            // methods. Other classes give null and return 0.
                            LineAplink linea = objeto as LineAplink;
                            if (linea != null)
                            {
                                // 0 stands for a missing version or one without a dot, and it
                                // selects the older drawing path below.
                                int versionNumber = 0;

                                if (linea.versionDesignerComoSeGuardo != null && linea.versionDesignerComoSeGuardo != string.Empty)
                                {
                                    string[] separarVersionDesigner = linea.versionDesignerComoSeGuardo.Split('.');

                                    if (separarVersionDesigner.Length > 1)
                                    {
                                        // The first two dot-separated parts of the saved designer
                                        // version give major × 100 + minor, compared as one number.
                                        // "2.49" becomes 249 and takes the newer drawing path,
                                        // while "2.48.1" becomes 248 and takes the older one. A
                                        // version without a dot gives 0. Non-numeric parts make
                                        // Convert.ToInt16 throw.
                                        versionNumber = Convert.ToInt16(separarVersionDesigner[0]) * 100 + Convert.ToInt16(separarVersionDesigner[1]);
                                    }
                                }

                                if (versionNumber > 248)
                                {
                                    // The newer path draws on the caller's Graphics at absolute
                                    // label positions, and only when pintarLineas is true. The
                                    // start point uses 180 / 25.4, while the end point uses
                                    // C_SCREEN_EVNORIA / 25.4. Convert.ToInt16 throws above
                                    // 32767.
                                    Pen p = new Pen(Color.Black, Convert.ToInt32(linea.LineWidth * 180 / 25.4));
                                    Point p1 = new Point(Convert.ToInt16((linea.PositionX * 180 / 25.4)), Convert.ToInt16((linea.PositionY * 180 / 25.4)));
                                    Point p2 = new Point(Convert.ToInt16((linea.posicionXFinal * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(linea.posicionYFinal * C_SCREEN_EVNORIA / 25.4));

                                    if (pintarLineas)
                                        g.DrawLine(p, p1, p2);

                                    // The registered bitmap takes its size from g's visible clip
                                    // and its resolution from g.
                                    Bitmap b = new Bitmap(Convert.ToInt32(g.VisibleClipBounds.Width), Convert.ToInt32(g.VisibleClipBounds.Height), g);

                                    Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(linea, b);
                                    if (intIdOrden > -1)
                                    {
                                        linea.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                                else
                                {
                                    int heigth = 0;
                                    int weigth = 0;

                                    //DEV-7237
                                    bool lineLengthValido = false;

                                    // When LineLength is 0, it is derived from the canvas
                                    // positions as start minus end. The X difference is tried
                                    // first, and the Y difference only if X gives 0 or is missing.
                                    // Start 10 and end 40 store -30; the sign is removed only in
                                    // the pixel width below, never in LineLength itself.
                                    if (!lineLengthValido && linea.LineLength == 0)
                                    {
                                        if (linea.dicLinePorCanvas.ContainsKey("posicionInicialX") && linea.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                                        {
                                            var restar = Convert.ToDouble(linea.dicLinePorCanvas["posicionInicialX"]) - Convert.ToDouble(linea.dicLinePorCanvas["posicionFinalX"]);
                                            if (restar != 0)
                                            {
                                                linea.LineLength = restar;
                                                lineLengthValido = true;
                                            }
                                        }

                                        // The Y difference is tried only while LineLength is still
                                        // 0, so a non-zero X difference wins when both are
                                        // available.
                                        if (linea.LineLength == 0 && linea.dicLinePorCanvas.ContainsKey("posicionInicialY") && linea.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                                        {
                                            var restar = Convert.ToDouble(linea.dicLinePorCanvas["posicionInicialY"]) - Convert.ToDouble(linea.dicLinePorCanvas["posicionFinalY"]);
                                            if (restar != 0)
                                            {
                                                linea.LineLength = restar;
                                                lineLengthValido = true;
                                            }
                                        }
                                    }

                                    // Length and width are multiplied by 180 / 25.4 and rounded. A
                                    // length of -30 gives -213, which becomes 213 after the sign
                                    // flip, and a width of 0.5 gives 4.
                                    weigth = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((linea.LineLength * 180 / 25.4).ToString())));
                                    heigth = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((linea.LineWidth * 180 / 25.4).ToString())));

                                    if (weigth < 0)
                                        weigth *= -1;

                                    // A zero length or width makes new Bitmap throw. The bitmap is
                                    // not cleared, so every pixel the stroke does not cover stays
                                    // transparent.
                                    Bitmap b = new Bitmap(weigth, heigth);
                                    g = Graphics.FromImage(b);
                                    Pen p = new Pen(new SolidBrush(color), heigth);
                                    g.DrawLine(p, 0, 0, weigth, 0);
                                    Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(linea, b);
                                    rotacionDelObjeto(linea, ref b);

                                    if (intIdOrden > -1)
                                    {
                                        linea.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                            }
                        }
                        else if (tipo == FieldTypes.Image)
                        {
                            // The image comes from the file at Path when that file exists,
                            // otherwise from the base64 data, otherwise from a 100×100
                            // placeholder. All three results are registered and rotated the same
                            // way.
                            if (objeto is ImageAplink)
                            {
                                ImageAplink imagenAplink = objeto as ImageAplink;
                                if (imagenAplink != null)
                                {
                                    Bitmap imagenResultado;

                                    if (File.Exists(imagenAplink.Path))
                                    {
                                        // The file is copied into a new bitmap and the loaded one
                                        // is disposed straight away, so the file is not left
                                        // locked.
                                        Bitmap anterior = new Bitmap(imagenAplink.Path);
                                        int width = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((anterior.Width).ToString())));
                                        int height = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((anterior.Height).ToString())));

                                        // Images from an external data source are scaled by 180 /
                                        // C_SCREEN_DPI. Other images keep their pixel size.
                                        if (imagenAplink.EsDeExternalDatasource)
                                        {
                                            width = Convert.ToInt32((width * 180 / C_SCREEN_DPI));
                                            height = Convert.ToInt32((height * 180 / C_SCREEN_DPI));
                                        }

                                        Size s = new Size(width, height);
                                        imagenResultado = new Bitmap(anterior, s);
                                        anterior.Dispose();
                                        // White becomes transparent only for file-based images.
                                        // Base64 and placeholder images keep their white pixels.
                                        imagenResultado.MakeTransparent(Color.White);
                                    }
                                    else if (imagenAplink.datosGraficoBase != null && imagenAplink.datosGraficoBase != String.Empty)
                                    {
                                        // Invalid base64 makes Convert.FromBase64String throw, and
                                        // the exception reaches the caller because this branch has
                                        // no catch.
                                        byte[] byteBuffer = Convert.FromBase64String(imagenAplink.datosGraficoBase);

                                        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(byteBuffer, 0, byteBuffer.Length);
                                        memoryStream.Write(byteBuffer, 0, byteBuffer.Length);

                                        // new Bitmap(Image) copies the decoded image at its own
                                        // size, with no scaling.
                                        imagenResultado = new Bitmap(Image.FromStream(memoryStream, true, true));
                                    }
                                    else
                                    {
                                        // The placeholder is a white square crossed by both
                                        // diagonals and outlined in the element colour.
                                        imagenResultado = new Bitmap(100, 100, PixelFormat.Format24bppRgb);

                                        Graphics d1 = Graphics.FromImage(imagenResultado);

                                        d1.Clear(Color.White);
                                        d1.DrawLine(new Pen(color), 0, 0, 100, 100);
                                        d1.DrawLine(new Pen(color), 100, 0, 0, 100);
                                        d1.DrawRectangle(new Pen(color), 0, 0, 100, 100);
                                    }

                                    Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(imagenAplink, imagenResultado);
                                    rotacionDelObjeto(imagenAplink, ref imagenResultado);

                                    if (intIdOrden > -1)
                                    {
                                        imagenAplink.intIdOrden = intIdOrden;
                                        return intIdOrden;
                                    }
                                }
                            }
                        }
                        else if (tipo == FieldTypes.Formula)
                        {
                            // The element must be a TextFormulaAplink. The value from
                            // valorDeUnaFormula is stored in FormulaResult, and an empty result is
                            // replaced by a single space so that the measured size is not zero.
                            TextFormulaAplink formula = null;
                            formula = objeto as TextFormulaAplink;

                            Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, formula);



                            formula.FormulaResult = valorDeUnaFormula(formula);
                            if (formula.FormulaResult == string.Empty)
                                formula.FormulaResult = " ";

                            SizeF t;
                            if (fuente != null)
                                t = g.MeasureString(formula.FormulaResult, fuente);
                            else
                                t = g.MeasureString(formula.FormulaResult, new Font("Verdana", (int)(formula.tamano * 180.0 / 25.4)));

                            // The measured size is truncated rather than rounded. Unlike plain
                            // text, no width percentage, trimming or size write-back is applied.
                            Bitmap b = new Bitmap((int)t.Width, (int)t.Height);
                            g = Graphics.FromImage(b);
                            g.Clear(Color.White);
                            g.PixelOffsetMode = PixelOffsetMode.Half;
                            g.InterpolationMode = InterpolationMode.NearestNeighbor;
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                            g.TextContrast = 12;

                            g.Clear(Color.White);
                            if (fuente != null)
                            {
                                // Drawing from a point at the origin uses no layout rectangle, so
                                // the result is not wrapped.
                                g.DrawString(formula.FormulaResult, fuente, new SolidBrush(color), new Point(0, 0));
                            }
                            else
                                g.DrawString(formula.FormulaResult, new Font("Verdana", (float)(formula.tamano * 180.0 / 25.4), GraphicsUnit.Pixel), new SolidBrush(color), new Point(0, 0));


                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(formula, b);
                            rotacionDelObjeto(formula, ref b);

                            if (intIdOrden > -1)
                            {
                                formula.intIdOrden = intIdOrden;
                                return intIdOrden;
                            }
                        }
                    }
                }
                else if (objeto != null && objeto.Printable != null && objeto.Printable.ToUpper() == "NO")
                {
                    // Non-printable elements are still registered with a blank 5×5 bitmap. The id
                    // from Add is neither stored on the element nor returned, so the caller
                    // receives 0.
                    Bitmap b = new Bitmap(5, 5);
                    Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                }
                // Every Aplink or DRASANEX outcome that does not return earlier ends here with 0.
                // This includes a refused Add and types with no branch, and only this exit writes
                // the FIN log entry.
                Log.Debug("FIN: " + metodo.ReflectedType.FullName + "." + metodo.Name);
                return 0;
            }
            else if (impresoraDefectoFormatoActual == MachineTypes.HR)
            {
                // Any exception in the render route is swallowed, and the method then returns 0.
                // The finally block hides the progress bar on every exit, the early returns
                // included.
                try
                {
                    // The first printer whose type is HR is used for every render request below.
                    // If the list has none, the method returns -1.
                    PrinterList listaPrinters = DevolverImpresoras();
                    Printer printerSeleccionado = null;
                    for (int i = 0; i < listaPrinters.listPrinters.Count; i++)
                    {
                        if (listaPrinters.listPrinters[i].PRINTER_TYPE == MachineTypes.HR)
                        {
                            printerSeleccionado = listaPrinters.listPrinters[i];
                            break;
                        }
                    }

                    if (printerSeleccionado != null)
                    {
                        // The bar is shown before any work and, in most branches, advanced in
                        // steps of 10 up to 100.
                        verBarraProgreso();
                        if (tipo == FieldTypes.FixedText || tipo == FieldTypes.VariableText || tipo == FieldTypes.Counter || tipo == FieldTypes.Datetime)
                        {
                            // The font is fetched as FixedText and used both for measuring and for
                            // choosing the font files copied to the renderer.
                            Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                            
                            SizeF t;
                            // Multiline text takes Multilinea_Ancho and Multilinea_Alto directly
                            // as its size, unscaled, and that cast requires a TextLiteralAplink.
                            // Single-line text is measured on the caller's Graphics.
                            if (((TextObject)objeto).Multilinea)
                            {
                                t = new System.Drawing.SizeF(Convert.ToSingle(((TextLiteralAplink)objeto).Multilinea_Ancho), Convert.ToSingle(((TextLiteralAplink)objeto).Multilinea_Alto));
                            }
                            else {
                                t = g.MeasureString(((TextObject)objeto).text, fuente);
                            }

                            // These sizes are written to the element before serialisation, so
                            // SaveObjectHR and the multiline bitmap below both receive them.
                            objeto.objectWidth = Convert.ToInt64(t.Width);
                            objeto.objectHeight = Convert.ToInt64(t.Height);

                            // An empty font name becomes "arial" before serialisation, but a null
                            // name is kept as it is.
                            if (((TextObject)objeto).fuente == String.Empty)
                                ((TextObject)objeto).fuente = "arial";
                            // CRLF pairs are removed first, and then every "-!$·~·~·$!-" marker
                            // becomes CRLF. Only marked breaks reach the renderer.
                            if (((TextObject)objeto).text.Contains("\r\n"))
                            {
                                ((TextObject)objeto).text = ((TextObject)objeto).text.Replace("\r\n", "");
                            }
                            if (((TextObject)objeto).text.Contains("-!$·~·~·$!-"))
                            {
                                ((TextObject)objeto).text = ((TextObject)objeto).text.Replace("-!$·~·~·$!-", "\r\n");
                            }

                            cambiarValorBarraProgreso(10);

                            try
                            {
                                // Names containing "USER" in any case are kept as returned. All
                                // others get the system fonts folder put in front.
                                string[] pathFontFicheros = getFontFileNames(fuente.Name);
                                for (int i = 0; i < pathFontFicheros.Length; i++)
                                {
                                    if (!pathFontFicheros[i].ToUpper().ToString().Contains("USER"))
                                    {
                                        pathFontFicheros[i] = @"C:\Windows\Fonts\" + pathFontFicheros[i];
                                    }
                                }
                                //DEV-3632 C# Etiqueta no imprime fuente -INICIO
                                for (int i = 0; i < pathFontFicheros.Length; i++)
                                {
                                    // Each file is copied into the renderer's font folder under
                                    // the user profile, overwriting any older copy, and the folder
                                    // is created when missing. A failure for one file is ignored,
                                    // and the loop moves on to the next.
                                    try
                                    {
                                        string directorioUser = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                        string pathFontDestino = Path.Combine(directorioUser, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");

                                        if (Directory.Exists(pathFontDestino))
                                        {
                                            System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                        }
                                        else
                                        {
                                            Directory.CreateDirectory(pathFontDestino);
                                            System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                // DEV-3632 C# Etiqueta no imprime fuente-FIN

                                cambiarValorBarraProgreso(20);
                            }
                            catch
                            {
                                // A failure outside the per-file copies, such as in
                                // getFontFileNames, is only logged, and the render still goes
                                // ahead.
                                MethodBase mFuentes = System.Reflection.MethodBase.GetCurrentMethod();
                                Log.Debug("HR: Error a la hora de copiar fuentes " + mFuentes.ReflectedType.FullName + "." + mFuentes.Name);
                            }

                            List<BaseObject> baseObject = new List<BaseObject>();

                            // The render process must be launched before anything is serialised. A
                            // negative result ends the method with -1.
                            int iProcesoRender = lanzarRender();
                            if (iProcesoRender < 0)
                                return -1;

                            cambiarValorBarraProgreso(30);

                            // The object returned here performs the SaveObjectHR and DevolverJson
                            // steps below.
                            ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);

                            // serieUbfPath and textoQueDevuelveElRender start empty. SaveObjectHR
                            // fills them through ref, and they are then passed on to DevolverJson.
                            string serieUbfPath = String.Empty;
                            string[] variablesSeguidas = serieUbfPath.Split('/');
                            string textoQueDevuelveElRender = String.Empty;

                                                        
                            // The position is saved because CambiarPosicionAntesDeEnviarARender
                            // changes it for serialisation. It is restored straight after
                            // DevolverJson, before any command is sent.
                            double suPosicionX = objeto.PositionX;
                            double suPosicionY = objeto.PositionY;

                            // The element is passed by ref, so the saved position is later written
                            // back to whatever objeto refers to after this call.
                            CambiarPosicionAntesDeEnviarARender(ref objeto);

                            baseObject.Add(objeto);

                            if (objeto is TextLiteralAplink)
                            {

                            // For TextLiteralAplink elements, multiline or fixed-image text is
                            // also drawn locally into an objectWidth × objectHeight bitmap. That
                            // bitmap is trimmed by RecortarBitmap and saved, and both fixed-image
                            // flags and paths are set on the element before SaveObjectHR runs.
                            if (((TextObject)objeto).Multilinea || ((TextLiteralAplink)objeto).Multilinea)
                            {
                                    ((TextObject)objeto).enviarComoImagenFija = true;
                                    ((TextLiteralAplink)objeto).enviarComoImagenFija = true;
                                    // objectWidth and objectHeight were set from t above, so
                                    // multiline text gets a Multilinea_Ancho × Multilinea_Alto
                                    // bitmap. A zero side throws, and the outer catch then returns
                                    // 0.
                                    Bitmap bmpMultilinea = new Bitmap(Convert.ToInt32(((TextLiteralAplink)objeto).objectWidth), Convert.ToInt32(((TextLiteralAplink)objeto).objectHeight));
                                    RectangleF rectMultilinea = new RectangleF(0, 0, bmpMultilinea.Width, bmpMultilinea.Height);

                                    Graphics g2 = Graphics.FromImage(bmpMultilinea);
                                    Font fuenteMultilinea = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);


                                    // The text is drawn in black, wrapped inside the rectangle,
                                    // regardless of the element colour.
                                    g2.DrawString(((TextObject)objeto).text, fuenteMultilinea, Brushes.Black, rectMultilinea);

                                    g2.Flush();

                                    // The result of RecortarBitmap replaces the drawn bitmap
                                    // before it is saved.
                                    bmpMultilinea = RecortarBitmap(bmpMultilinea);
                                    // This file name uses year-first order to the millisecond,
                                    // unlike the day-first names of the local route.
                                    string ruta = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    bmpMultilinea.Save(ruta);

                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = ruta;
                                    ((TextObject)objeto).enviarComoImagenFijaPath = ruta;

                                    
                                }
                                else if (((TextLiteralAplink)objeto).enviarComoImagenFija || ((TextObject)objeto).enviarComoImagenFija)
                                {
                                    ((TextObject)objeto).enviarComoImagenFija = true;
                                    ((TextLiteralAplink)objeto).enviarComoImagenFija = true;
                                    Bitmap bmpMultilinea = new Bitmap(Convert.ToInt32(((TextLiteralAplink)objeto).objectWidth), Convert.ToInt32(((TextLiteralAplink)objeto).objectHeight));
                                    RectangleF rectMultilinea = new RectangleF(0, 0, bmpMultilinea.Width, bmpMultilinea.Height);

                                    Graphics g2 = Graphics.FromImage(bmpMultilinea);
                                    Font fuenteMultilinea = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);


                                    g2.DrawString(((TextObject)objeto).text, fuenteMultilinea, Brushes.Black, rectMultilinea);

                                    g2.Flush();

                                    bmpMultilinea = RecortarBitmap(bmpMultilinea);
                                    string ruta = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    bmpMultilinea.Save(ruta);

                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = ruta;
                                    ((TextObject)objeto).enviarComoImagenFijaPath = ruta;
                                }
                            }

                            // SaveObjectHR receives the element list, the element's size, the
                            // value 3 and the chosen printer, and it fills the two ref strings.
                            // Its result decides whether any command is sent.
                            bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                            cambiarValorBarraProgreso(40);
                            // The canvas size is multiplied by 102.25 / 180, converted with
                            // PixelToMilimeters and rounded to Int64. The final argument is true
                            // for text, frames and shifts, and false for barcodes, images,
                            // formulas, circles and lines.
                            string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), true);
                            cambiarValorBarraProgreso(50);
                            objeto.PositionX = suPosicionX;
                            objeto.PositionY = suPosicionY;
                            if (ok)
                            {
                                // A failed connection to the local render port returns -1.
                                // Otherwise the commands go out in a fixed order: clear memory,
                                // load the JSON, render, query, fetch the image.
                                if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                {
                                    HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                    cambiarValorBarraProgreso(60);
                                    HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                    cambiarValorBarraProgreso(70);
                                    // Counters skip the render and query commands; only the JSON
                                    // is loaded before the image is fetched.
                                    if (!(objeto is TextCounterAplink))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                    }
                                    // A fixed 250 ms pause separates the render request from the
                                    // query.
                                    System.Threading.Thread.Sleep(250);
                                    cambiarValorBarraProgreso(80);
                                    if (!(objeto is TextCounterAplink))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.ConsultarRenderizado());
                                    }
                                    cambiarValorBarraProgreso(90);

                                    // The fetched bytes go through byteArrayToImage. A null image
                                    // leads to the 100×56 not-found resource being registered
                                    // instead.
                                    Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                    Image imgTest = byteArrayToImage(imagenBytes);
                                    cambiarValorBarraProgreso(100);

                                    if (imgTest != null)
                                    {
                                        // The image is copied at its own size. Convert.ToInt16
                                        // throws for sides above 32767, and the outer catch then
                                        // returns 0.
                                        Size tam = new Size(Convert.ToInt16(imgTest.Width), Convert.ToInt16(imgTest.Height));
                                        Bitmap b = new Bitmap(imgTest, tam);

                                        // The rendered bitmap is rotated before registration.
                                        // rotarBitmapRender takes no element, unlike the helper
                                        // used in the image branch.
                                        rotarBitmapRender(ref b);

                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                        if (intIdOrden > -1)
                                        {
                                            objeto.intIdOrden = intIdOrden;
                                            esconderBarraProgreso();
                                            return intIdOrden;
                                        }
                                        else
                                        {
                                            esconderBarraProgreso();
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        // The not-found resource is scaled to 100×56 and
                                        // registered like a real result, so the caller still gets
                                        // a usable id.
                                        Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                        if (intIdOrden > -1)
                                        {
                                            objeto.intIdOrden = intIdOrden;
                                            esconderBarraProgreso();
                                            return intIdOrden;
                                        }
                                        else
                                        {
                                            esconderBarraProgreso();
                                            return -1;
                                        }
                                    }
                                }
                                else
                                {
                                    esconderBarraProgreso();
                                    return -1;
                                }
                            }
                            // Reached only when SaveObjectHR fails. The branch ends, and the
                            // method returns 0.
                            esconderBarraProgreso();
                        }
                        else if (tipo == FieldTypes.Barcode)
                        {
                            #region PICK CODE
                            // Unless the element is a pick-code barcode, a fixed-image barcode
                            // writes imagenFijaHR to the images folder, takes its size from that
                            // image and records the path. Errors in this step are ignored.
                            if (!(objeto is BarcodeFormulaAplink) || ((BarcodeFormulaAplink)objeto).PickCode == null || !(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin != String.Empty))
                            #endregion
                            {
                                if (((BarcodeFormulaAplink)objeto).enviarComoImagenFija)
                                {
                                    try
                                    {
                                        Bitmap imagen = (Bitmap)((iBarcodeObject)objeto).imagenFijaHR;
                                        objeto.objectWidth = Convert.ToInt64(imagen.Width);
                                        objeto.objectHeight = Convert.ToInt64(imagen.Height);
                                        // This name is day-first and uses the 12-hour hour field.
                                        string nombreFichero = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("ddMMyyyyhhmmssfff").ToString() + ".bmp";
                                        imagen.Save(nombreFichero);
                                        ((BarcodeFormulaAplink)objeto).enviarComoImagenFijaPath = nombreFichero;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            try
                            {
                                List<BaseObject> baseObject = new List<BaseObject>();

                                if (((TextObject)objeto).fuente == String.Empty)
                                    ((TextObject)objeto).fuente = "arial";

                                #region FUENTES
                                try
                                {
                                    string[] pathFontFicheros = getFontFileNames(((TextObject)objeto).fuente);
                                    for (int i = 0; i < pathFontFicheros.Length; i++)
                                    {
                                        if (!pathFontFicheros[i].ToUpper().ToString().Contains("USER"))
                                        {
                                            pathFontFicheros[i] = @"C:\Windows\Fonts\" + pathFontFicheros[i];
                                        }
                                    }
                                    //DEV-3632 C# Etiqueta no imprime fuente -INICIO
                                    for (int i = 0; i < pathFontFicheros.Length; i++)
                                    {
                                        try
                                        {
                                            string directorioUser = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                            string pathFontDestino = Path.Combine(directorioUser, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");

                                            if (Directory.Exists(pathFontDestino))
                                            {
                                                System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                            }
                                            else
                                            {
                                                Directory.CreateDirectory(pathFontDestino);
                                                System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                            }
                                        }
                                        catch (Exception exc)
                                        {
                                            // Here a failed copy shows a message box for each
                                            // file, whereas the text branch stays silent.
                                            MessageBox.Show("[ERROR] " + exc.Message);
                                        }
                                    }
                                    //DEV-3632 C# Etiqueta no imprime fuente-FIN
                                    cambiarValorBarraProgreso(20);
                                }
                                catch
                                {
                                }
                                #endregion

                                // As in the text branch, the render process must start, or the
                                // method returns -1.
                                int iProcesoRender = lanzarRender();
                                if (iProcesoRender < 0)
                                    return -1;

                                ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);

                                string serieUbfPath = String.Empty;
                                string textoQueDevuelveElRender = String.Empty;

                                if (objeto is iBarcodeObject)
                                {
                                    iBarcodeObject bobject = (objeto as iBarcodeObject);
                                    PosicionDelCodigo posicionDelCodigo = bobject.posicionDelCodigo;

                                    // A null name is replaced by "Barcode" plus a counter found by
                                    // probing ExisteNombreDeObjeto. An empty name is kept.
                                    if (objeto.Name == null)
                                    {
                                        bool contar = true;
                                        int nc = -1;
                                        while (contar)
                                        {
                                            contar = ExisteNombreDeObjeto("Barcode" + nc.ToString());
                                            nc++;
                                        }
                                        objeto.Name = "Barcode" + nc.ToString();
                                    }
                                }

                                Dictionary<Int64, string> variablesImprimibles = new Dictionary<Int64, string>();
                                // For variable barcodes, every variable, counter and date-time
                                // text whose name occurs in FormulaName is serialised with the
                                // barcode, after its Printable value is recorded by order id and
                                // set to "No". An empty name matches every formula, because
                                // Contains with an empty string is true.
                                if (((iBarcodeObject)objeto).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                                {
                                    List<BaseObject> listaImprimibles = new List<BaseObject>();
                                    for (int i = 0; i < ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection().Count; i++)
                                    {
                                        if (ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i] is TextVariableAplink || ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i] is TextCounterAplink || ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i] is TextDateTimeAplink)
                                        {
                                            string nombreTexto = string.Empty;
                                            if (ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i] is TextVariableAplink)
                                            {
                                                nombreTexto = ((TextVariableAplink)ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i]).Name;
                                            }
                                            if (ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i] is TextCounterAplink)
                                            {
                                                nombreTexto = ((TextCounterAplink)ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i]).Name;
                                            }
                                            if (ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i] is TextDateTimeAplink)
                                            {
                                                nombreTexto = ((TextDateTimeAplink)ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i]).Name;
                                            }


                                            if (((BarcodeFormulaAplink)objeto).FormulaName.Contains(nombreTexto))
                                            {
                                                // Dictionary.Add throws on a duplicate order id, and
                                                // the catch at the end of this branch then ends the
                                                // method with 0.
                                                variablesImprimibles.Add(ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i].intIdOrden, ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i].Printable.ToString());
                                                ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i].Printable = "No";
                                                listaImprimibles.Add(ColeccionDeObjetosParaExportarAEvnoria.getObjectCollection()[i]);
                                            }
                                        }
                                    }
                                    if (listaImprimibles.Count > 0)
                                    {
                                        for (int i = 0; i < listaImprimibles.Count; i++)
                                        {
                                            baseObject.Add(listaImprimibles[i]);
                                        }
                                    }
                                }

                                // Unlike text, frames, circles and lines, the barcode position is
                                // not passed through CambiarPosicionAntesDeEnviarARender; it is
                                // only saved and restored.
                                double suPosicionX = objeto.PositionX;
                                double suPosicionY = objeto.PositionY;

                                baseObject.Add(objeto);


                                // objectWidth and objectHeight are whatever the element already
                                // holds, because this branch does not measure the barcode before
                                // serialisation.
                                bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                                string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), false);

                                objeto.PositionX = suPosicionX;
                                objeto.PositionY = suPosicionY;
                                // Printable values are restored after serialisation through
                                // getObject and CanvasObject. A recorded value other than yes or
                                // no, in any case, leaves the object at "No".
                                foreach (KeyValuePair<long, string> variable in variablesImprimibles)
                                {
                                    switch (variable.Value.ToUpper())
                                    {
                                        case "YES":
                                            getObject(variable.Key).CanvasObject.Printable = "Yes";
                                            break;
                                        case "NO":
                                            getObject(variable.Key).CanvasObject.Printable = "No";
                                            break;
                                    }
                                }

                                // This branch sends all five commands with no pause and no
                                // progress steps after the font copy.
                                if (ok)
                                {
                                    if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                        HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                        HRControl.EnviarTCPARender(HRControl.ConsultarRenderizado());

                                        Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                        Image imgTest = byteArrayToImage(imagenBytes);

                                        if (imgTest != null)
                                        {
                                            // Unlike the text branch, the barcode image is not
                                            // rotated here, and the element's size and cropped
                                            // size come straight from the renderer's image.
                                            Size tam = new Size(Convert.ToInt16(imgTest.Width), Convert.ToInt16(imgTest.Height));
                                            Bitmap b = new Bitmap(imgTest, tam);

                                            ((BarcodeFormulaAplink)objeto).objectWidth = imgTest.Width;
                                            ((BarcodeFormulaAplink)objeto).objectHeight = imgTest.Height;

                                            ((BarcodeFormulaAplink)objeto).WidthBitmapRecortado = imgTest.Width;
                                            ((BarcodeFormulaAplink)objeto).HeightBitmapRecortado = imgTest.Height;

                                            // The HRImagenSeEstaAbriendo flag is cleared once an
                                            // image arrives.
                                            if (((BarcodeFormulaAplink)objeto).HRImagenSeEstaAbriendo)
                                                ((BarcodeFormulaAplink)objeto).HRImagenSeEstaAbriendo = false;

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                return intIdOrden;
                                            }
                                            else
                                                return -1;
                                        }
                                        else
                                        {
                                            //Coge la imagen de No Encontrada
                                            Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                return intIdOrden;
                                            }
                                            else
                                                return -1;
                                        }
                                    }
                                    else
                                        return -1;
                                }
                            }
                            catch (Exception)
                            { }
                        }
                        else if (tipo == FieldTypes.Image)
                        {
                            // Any exception in the image exchange is shown in a message box, and
                            // the method then returns 0.
                            try
                            {
                                List<BaseObject> baseObject = new List<BaseObject>();

                                int iProcesoRender = lanzarRender();
                                if (iProcesoRender < 0)
                                    return -1;
                                cambiarValorBarraProgreso(30);

                                ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);
                                string serieUbfPath = String.Empty;
                                string textoQueDevuelveElRender = String.Empty;

                                double suPosicionX = objeto.PositionX;
                                double suPosicionY = objeto.PositionY;


                                baseObject.Add(objeto);
                                // The image is serialised at its current position and size, with
                                // no repositioning.
                                bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                                cambiarValorBarraProgreso(40);
                                string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), false);
                                objeto.PositionX = suPosicionX;
                                objeto.PositionY = suPosicionY;
                                cambiarValorBarraProgreso(50);
                                if (ok)
                                {
                                    if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        // Images skip the query command and the pause, so the
                                        // fetch follows the render request directly.
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);

                                        Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                        Image imgTest = byteArrayToImage(imagenBytes);
                                        // A null image is reported in a message box and then
                                        // replaced by the not-found resource.
                                        if (imgTest == null)
                                            MessageBox.Show("La imagen después del proceso es nulo");

                                        DateTime dt = DateTime.Now;

                                        string nombreFichero = dt.ToString("ddMMyyyyhhmmssfff");

                                        // Path is pointed at a new file before that file is
                                        // written. The registered bitmap is the image as received,
                                        // while the saved file is a copy passed through
                                        // rotarBitmapRenderSegunRotacionAlAbrir with the element.
                                        if (imgTest != null)
                                        {
                                            ((ImageObject)objeto).Path = "C:/BRIRITOR/IMAGES/" + nombreFichero + ".bmp";
                                            cambiarValorBarraProgreso(100);
                                            // Here the size uses Convert.ToInt32, so sides beyond
                                            // 32767 do not hit the Int16 limit of the other
                                            // branches.
                                            Size tam = new Size(Convert.ToInt32(imgTest.Width), Convert.ToInt32(imgTest.Height));

                                            if (((ImageObject)objeto).HRImagenSeEstaAbriendo)
                                                ((ImageObject)objeto).HRImagenSeEstaAbriendo = false;

                                            Bitmap b = new Bitmap(imgTest, tam);

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);

                                            Bitmap imgReinicioRotacion = new Bitmap(imgTest);

                                            // This rotation helper receives the element, unlike
                                            // rotarBitmapRender, which the text and shape branches
                                            // use.
                                            rotarBitmapRenderSegunRotacionAlAbrir(ref imgReinicioRotacion, objeto);

                                            // The file is written under the name computed above,
                                            // which is the Path now stored on the element.
                                            imgReinicioRotacion.Save("C:/BRIRITOR/IMAGES/" + nombreFichero + ".bmp");

                                            imgReinicioRotacion.SetResolution(C_SCREEN_EVNORIA, C_SCREEN_EVNORIA);
                                            imgReinicioRotacion.Dispose();

                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;

                                                esconderBarraProgreso();
                                                // imgTest is disposed only on this success path,
                                                // after both copies have been taken from it.
                                                imgTest.Dispose();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            //Cogemos una imagen con una X que indica que 
                                            Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        esconderBarraProgreso();
                                        return -1;
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show("[ERROR] " + exc.Message);
                            }
                        }
                        else if (tipo == FieldTypes.Formula)
                        {
                            // HR formulas are drawn locally first to get a size, then serialised
                            // together with the objects in listaDeObjetos. The renderer's image is
                            // scaled by 102.25 / 180 before registration.
                            cambiarValorBarraProgreso(30);
                            TextFormulaAplink formulaTexto = null;
                            formulaTexto = objeto as TextFormulaAplink;
                            Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, formulaTexto);

                            formulaTexto.FormulaResult = valorDeUnaFormula(formulaTexto);
                            if (formulaTexto.FormulaResult == string.Empty)
                                formulaTexto.FormulaResult = " ";

                            SizeF t;
                            if (fuente != null)
                                t = g.MeasureString(formulaTexto.FormulaResult, fuente);
                            else
                                t = g.MeasureString(formulaTexto.FormulaResult, new Font("Verdana", (int)(formulaTexto.tamano * 102.25 / 25.4)));

                            Bitmap b;

                            #region fuentes
                            try
                            {
                                // A null font makes fuente.Name throw, and the empty catch below
                                // then skips the copy.
                                string[] pathFontFicheros = getFontFileNames(fuente.Name);
                                for (int i = 0; i < pathFontFicheros.Length; i++)
                                {
                                    if (!pathFontFicheros[i].ToUpper().ToString().Contains("USER"))
                                    {
                                        pathFontFicheros[i] = @"C:\Windows\Fonts\" + pathFontFicheros[i];
                                    }
                                }
                                //DEV-3632 C# Etiqueta no imprime fuente -INICIO
                                for (int i = 0; i < pathFontFicheros.Length; i++)
                                {
                                    try
                                    {
                                        string directorioUser = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                        string pathFontDestino = Path.Combine(directorioUser, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");

                                        if (Directory.Exists(pathFontDestino))
                                        {
                                            System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                        }
                                        else
                                        {
                                            Directory.CreateDirectory(pathFontDestino);
                                            System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        MessageBox.Show("[ERROR] " + exc.Message);
                                    }
                                }
                                //DEV-3632 C# Etiqueta no imprime fuente --FIN

                                cambiarValorBarraProgreso(20);
                            }
                            catch
                            {
                            }
                            #endregion
                            cambiarValorBarraProgreso(50);
                            // The bitmap is 24-bit RGB with truncated sides, so it has no
                            // transparency.
                            b = new Bitmap((int)t.Width, (int)t.Height, PixelFormat.Format24bppRgb);
                            g = Graphics.FromImage(b);
                            g.Clear(Color.White);
                            // Both calls draw unwrapped from the origin in objeto.Color, and
                            // objectWidth and objectHeight take the bitmap size before any width
                            // percentage.
                            if (fuente != null)
                            {
                                g.DrawString(formulaTexto.FormulaResult, fuente, new SolidBrush(objeto.Color), new Point(0, 0));
                                formulaTexto.objectWidth = b.Width;
                                formulaTexto.objectHeight = b.Height;
                            }
                            else
                            {
                                g.DrawString(formulaTexto.FormulaResult, new Font("Verdana", (float)(formulaTexto.tamano * 102.25 / 25.4), GraphicsUnit.Pixel), new SolidBrush(objeto.Color), new Point(0, 0));
                                formulaTexto.objectWidth = b.Width;
                                formulaTexto.objectHeight = b.Height;
                            }

                            // The width percentage works as for plain text: 120% of a 150-pixel
                            // bitmap gives 180.
                            if (formulaTexto.tamanoAnchura == 0)
                                formulaTexto.tamanoAnchura = 100;
                            if (formulaTexto.tamanoAnchura != 100)
                            {
                                int anchuraFinal = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture(((b.Width / 100.0) * formulaTexto.tamanoAnchura).ToString())));
                                b = new Bitmap(b, anchuraFinal, b.Height);


                            }
                                                        
                            cambiarValorBarraProgreso(70);

                            #region RECEPCIÓN DEL RENDER

                            // Starts at -1 so that, when SaveObjectHR fails, the code after the
                            // exchange skips its success return and the method ends with 0.
                            Int64 intIdOrden = -1;

                            ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);

                            string serieUbfPath = String.Empty;
                            string textoQueDevuelveElRender = String.Empty;

                            List<BaseObject> baseObject = new List<BaseObject>();
                            baseObject.Add(objeto);
                            List<int> IDGuardadosFormula = new List<int>();

                            //Apalancamiento en la serie
                            if (((TextFormulaAplink)objeto).listaDeObjetos != null)
                            {
                                // Every BaseObject in listaDeObjetos is serialised with the
                                // formula, and entries of other types are skipped.
                                for (int i = 0; i < ((TextFormulaAplink)objeto).listaDeObjetos.Count; i++)
                                {
                                    if (((TextFormulaAplink)objeto).listaDeObjetos[i] is BaseObject)
                                    {
                                        baseObject.Add(((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[i]));
                                    }
                                }
                            }

                            // The formula's Name is overwritten with FormulaName before
                            // serialisation, so DevolverJson receives the formula name as the
                            // object name.
                            if (objeto is TextFormulaAplink)
                            {
                                ((TextFormulaAplink)objeto).Name = (((TextFormulaAplink)objeto).FormulaName);
                            }

                            ((TextFormulaAplink)objeto).objectWidth = b.Width;
                            ((TextFormulaAplink)objeto).objectHeight = b.Height;

                            ((TextFormulaAplink)objeto).WidthBitmapRecortado = b.Width;
                            ((TextFormulaAplink)objeto).HeightBitmapRecortado = b.Height;

                            bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                            string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), false);

                            //Eliminar apalancamiento
                            for (int i = 0; i < IDGuardadosFormula.Count; i++)
                            {
                                ((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[IDGuardadosFormula[i]]).Printable = "YES";
                            }

                            // After serialisation every BaseObject in listaDeObjetos has Printable
                            // set to "YES", whatever it was before.
                            for (int i = 0; i < ((TextFormulaAplink)objeto).listaDeObjetos.Count; i++)
                            {
                                if (((TextFormulaAplink)objeto).listaDeObjetos[i] is BaseObject)
                                {
                                    ((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[i]).Printable = "YES";
                                    baseObject.Add(((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[i]));
                                }
                            }

                            if (ok)
                            {
                                if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                {
                                    HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                    HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                    HRControl.EnviarTCPARender(HRControl.Renderizar());
                                    HRControl.EnviarTCPARender(HRControl.ConsultarRenderizado());

                                    Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                    Image imgTest = byteArrayToImage(imagenBytes);

                                    if (imgTest != null)
                                    {
                                        // The renderer's image is scaled by 102.25 / 180, and
                                        // Convert.ToInt16 rounds to even. So 360×180 becomes
                                        // 204×102, since 204.5 rounds to 204.
                                        Size tam = new Size(Convert.ToInt16(imgTest.Width * 102.25 / 180), Convert.ToInt16(imgTest.Height * 102.25 / 180));
                                        Bitmap bAux = new Bitmap(imgTest, tam);
                                        intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, bAux);
                                        if (intIdOrden > -1)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            esconderBarraProgreso();
                                            objeto.intIdOrden = intIdOrden;
                                            return intIdOrden;
                                        }
                                        else
                                        {
                                            cambiarValorBarraProgreso(100);
                                            esconderBarraProgreso();
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        //Coge la imagen de No Encontrada
                                        Bitmap bAux = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                        intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, bAux);
                                        if (intIdOrden > -1)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            esconderBarraProgreso();
                                            objeto.intIdOrden = intIdOrden;
                                            return intIdOrden;
                                        }
                                        else
                                        {
                                            cambiarValorBarraProgreso(100);
                                            esconderBarraProgreso();
                                            return -1;
                                        }
                                    }
                                }
                                else
                                {
                                    cambiarValorBarraProgreso(100);
                                    esconderBarraProgreso();
                                    return -1;
                                }
                            }
                            #endregion
                            // Reached only when SaveObjectHR fails. The locally drawn bitmap is
                            // rotated and its size stored, scaled by C_SCREEN_DPI /
                            // C_SCREEN_EVNORIA, but intIdOrden is still -1, so the method ends
                            // with 0.
                            rotacionDelObjeto(formulaTexto, ref b);
                            cambiarValorBarraProgreso(80);
                            formulaTexto.objectWidth = Convert.ToInt64((b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                            formulaTexto.objectHeight = Convert.ToInt64((b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA));
                            if (intIdOrden > -1)
                            {
                                cambiarValorBarraProgreso(100);
                                formulaTexto.intIdOrden = intIdOrden;
                                esconderBarraProgreso();
                                return intIdOrden;
                            }
                        }
                        else if (tipo == FieldTypes.Frame)
                        {
                            cambiarValorBarraProgreso(10);
                            FrameAplink frameAplink = objeto as FrameAplink;

                            // A zero FrameWidth is stored back as 1 before serialisation; the
                            // height has no default.
                            if (frameAplink.FrameWidth == 0)
                            {
                                frameAplink.FrameWidth = 1;
                            }

                            if (frameAplink != null)
                            {
                                List<BaseObject> baseObject = new List<BaseObject>();

                                int iProcesoRender = lanzarRender();
                                if (iProcesoRender < 0)
                                    return -1;
                                cambiarValorBarraProgreso(30);
                                ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);
                                string serieUbfPath = String.Empty;
                                string textoQueDevuelveElRender = String.Empty;

                                double suPosicionX = objeto.PositionX;
                                double suPosicionY = objeto.PositionY;

                                // The frame is moved for serialisation and restored after
                                // DevolverJson, as in the text branch.
                                CambiarPosicionAntesDeEnviarARender(ref objeto);

                                baseObject.Add(objeto);
                                bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                                cambiarValorBarraProgreso(40);
                                string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), true);
                                objeto.PositionX = suPosicionX;
                                objeto.PositionY = suPosicionY;
                                cambiarValorBarraProgreso(50);
                                if (ok)
                                {
                                    if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        // Frames, circles and lines send no query command. They
                                        // wait 250 ms after the render request and then fetch the
                                        // image.
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);

                                        Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                        Image imgTest = byteArrayToImage(imagenBytes);

                                        cambiarValorBarraProgreso(100);

                                        if (imgTest != null)
                                        {
                                            Size tam = new Size(Convert.ToInt16(imgTest.Width), Convert.ToInt16(imgTest.Height));
                                            Bitmap b = new Bitmap(imgTest, tam);

                                            rotarBitmapRender(ref b);

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        esconderBarraProgreso();
                                        return -1;
                                    }
                                }
                            }
                        }
                        else if (tipo == FieldTypes.Cercle)
                        {
                            cambiarValorBarraProgreso(10);
                            CercleAplink cercleAplink = objeto as CercleAplink;

                            // A zero CercleWidth is stored back as 1, while the height has no
                            // default.
                            if (cercleAplink.CercleWidth == 0)
                            {
                                cercleAplink.CercleWidth = 1;
                            }

                            if (cercleAplink != null)
                            {
                                List<BaseObject> baseObject = new List<BaseObject>();

                                int iProcesoRender = lanzarRender();
                                if (iProcesoRender < 0)
                                    return -1;

                                cambiarValorBarraProgreso(30);

                                ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);
                                string serieUbfPath = String.Empty;
                                string textoQueDevuelveElRender = String.Empty;

                                double suPosicionX = objeto.PositionX;
                                double suPosicionY = objeto.PositionY;

                                CambiarPosicionAntesDeEnviarARender(ref objeto);

                                baseObject.Add(objeto);
                                bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                                cambiarValorBarraProgreso(40);
                                string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), false);
                                objeto.PositionX = suPosicionX;
                                objeto.PositionY = suPosicionY;
                                cambiarValorBarraProgreso(50);
                                if (ok)
                                {
                                    if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);

                                        Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                        Image imgTest = byteArrayToImage(imagenBytes);
                                        cambiarValorBarraProgreso(100);
                                        if (imgTest != null)
                                        {
                                            Size tam = new Size(Convert.ToInt16(imgTest.Width), Convert.ToInt16(imgTest.Height));
                                            Bitmap b = new Bitmap(imgTest, tam);

                                            rotarBitmapRender(ref b);

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        esconderBarraProgreso();
                                        return -1;
                                    }
                                }
                            }
                        }
                        else if (tipo == FieldTypes.Line)
                        {
                            cambiarValorBarraProgreso(10);
                            LineAplink lineAplink = objeto as LineAplink;

                            // For lines it is LineWidth, not the length, that defaults to 1.
                            if (lineAplink.LineWidth == 0)
                            {
                                lineAplink.LineWidth = 1;
                            }

                            if (lineAplink != null)
                            {
                                List<BaseObject> baseObject = new List<BaseObject>();

                                int iProcesoRender = lanzarRender();
                                if (iProcesoRender < 0)
                                    return -1;

                                cambiarValorBarraProgreso(30);

                                ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);
                                string serieUbfPath = String.Empty;
                                string textoQueDevuelveElRender = String.Empty;

                                double suPosicionX = objeto.PositionX;
                                double suPosicionY = objeto.PositionY;

                                CambiarPosicionAntesDeEnviarARender(ref objeto);

                                baseObject.Add(objeto);
                                bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                                cambiarValorBarraProgreso(40);
                                string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), false);
                                objeto.PositionX = suPosicionX;
                                objeto.PositionY = suPosicionY;
                                cambiarValorBarraProgreso(50);
                                if (ok)
                                {
                                    if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);

                                        Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                        Image imgTest = byteArrayToImage(imagenBytes);
                                        cambiarValorBarraProgreso(100);
                                        if (imgTest != null)
                                        {
                                            Size tam = new Size(Convert.ToInt16(imgTest.Width), Convert.ToInt16(imgTest.Height));
                                            Bitmap b = new Bitmap(imgTest, tam);

                                            rotarBitmapRender(ref b);

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                            Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                            if (intIdOrden > -1)
                                            {
                                                objeto.intIdOrden = intIdOrden;
                                                esconderBarraProgreso();
                                                return intIdOrden;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        esconderBarraProgreso();
                                        return -1;
                                    }
                                }
                            }
                        }
                        else if (tipo == FieldTypes.Turno)
                        {
                            // Shift elements are measured on the caller's Graphics like
                            // single-line text and sized from that. Their NombreVariable is then
                            // rebuilt from dicTurno before serialisation.
                            Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                            SizeF t = g.MeasureString(((TextObject)objeto).text, fuente);

                            objeto.objectWidth = Convert.ToInt64(t.Width);
                            objeto.objectHeight = Convert.ToInt64(t.Height);

                            cambiarValorBarraProgreso(10);
                            try
                            {
                                string[] pathFontFicheros = getFontFileNames(fuente.Name);
                                for (int i = 0; i < pathFontFicheros.Length; i++)
                                {
                                    if (!pathFontFicheros[i].ToUpper().ToString().Contains("USER"))
                                    {
                                        pathFontFicheros[i] = @"C:\Windows\Fonts\" + pathFontFicheros[i];
                                    }
                                }
                                //DEV-3632 C# Etiqueta no imprime fuente -INICIO
                                for (int i = 0; i < pathFontFicheros.Length; i++)
                                {
                                    try
                                    {
                                        string directorioUser = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                                        string pathFontDestino = Path.Combine(directorioUser, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");

                                        if (Directory.Exists(pathFontDestino))
                                        {
                                            System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                        }
                                        else
                                        {
                                            Directory.CreateDirectory(pathFontDestino);
                                            System.IO.File.Copy(pathFontFicheros[i], Path.Combine(pathFontDestino, Path.GetFileName(pathFontFicheros[i]).ToString()), true);
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        MessageBox.Show("[ERROR] " + exc.Message);
                                    }
                                }
                                //DEV-3632 C# Etiqueta no imprime fuente-FIN
                                cambiarValorBarraProgreso(20);
                            }
                            catch
                            {
                            }

                            #region CONTROL DE TURNOS

                            // A non-empty dicTurno becomes Shift("HHMM;turn",...) in enumeration
                            // order, with colons removed from each key. Entries 06:00→A and
                            // 14:00→B give Shift("0600;A","1400;B"). An empty or null dictionary
                            // leaves NombreVariable unchanged.
                            if (((TextTurnoAplink)objeto).dicTurno != null && ((TextTurnoAplink)objeto).dicTurno.Count > 0)
                            {
                                cambiarValorBarraProgreso(40);
                                ((TextTurnoAplink)objeto).NombreVariable = "Shift" + "(";
                                int contTurnos = 0;
                                foreach (KeyValuePair<string, string> entry in ((TextTurnoAplink)objeto).dicTurno)
                                {
                                    if (contTurnos == 0)
                                    {
                                        string horas = entry.Key.Replace(":", "");
                                        string turno = entry.Value;
                                        ((TextTurnoAplink)objeto).NombreVariable = ((TextTurnoAplink)objeto).NombreVariable + "\"" + horas + ";" + turno + "\"";
                                        contTurnos++;
                                    }
                                    else
                                    {
                                        string horas = entry.Key.Replace(":", "");
                                        string turno = entry.Value;
                                        ((TextTurnoAplink)objeto).NombreVariable = ((TextTurnoAplink)objeto).NombreVariable + ",\"" + horas + ";" + turno + "\"";
                                        contTurnos++;
                                    }
                                }
                                cambiarValorBarraProgreso(50);
                                ((TextTurnoAplink)objeto).NombreVariable = ((TextTurnoAplink)objeto).NombreVariable + ")";
                            }

                            #endregion

                            List<BaseObject> baseObject = new List<BaseObject>();
                            if (((TextObject)objeto).fuente == String.Empty)
                                ((TextObject)objeto).fuente = "arial";

                            // Shift elements are serialised without
                            // CambiarPosicionAntesDeEnviarARender; their position is only saved
                            // and restored.
                            int iProcesoRender = lanzarRender();
                            if (iProcesoRender < 0)
                                return -1;
                            cambiarValorBarraProgreso(30);
                            ILecturaEscrituraHRUBF lecturaEscritura = FachadaHR.getControlLecturaEscritura(-1);

                            string serieUbfPath = String.Empty;
                            string[] variablesSeguidas = serieUbfPath.Split('/');
                            string textoQueDevuelveElRender = String.Empty;

                            double suPosicionX = objeto.PositionX;
                            double suPosicionY = objeto.PositionY;

                            baseObject.Add(objeto);
                            bool ok = lecturaEscritura.SaveObjectHR(baseObject, objeto.objectWidth, objeto.objectHeight, 3, printerSeleccionado, this, true, ref serieUbfPath, ref textoQueDevuelveElRender);
                            cambiarValorBarraProgreso(40);
                            string renderJson = lecturaEscritura.DevolverJson(objeto.Name, serieUbfPath, textoQueDevuelveElRender, objeto.ObjectType, Convert.ToInt64(PixelToMilimeters((canvasWidth * 102.25 / 180))), Convert.ToInt64(PixelToMilimeters((canvasHeigth * 102.25 / 180))), true);
                            objeto.PositionX = suPosicionX;
                            objeto.PositionY = suPosicionY;
                            cambiarValorBarraProgreso(50);
                            if (ok)
                            {
                                if (HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                {
                                    HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());
                                    cambiarValorBarraProgreso(60);
                                    HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(renderJson));
                                    cambiarValorBarraProgreso(70);
                                    // Date-time elements skip the render and query commands here.
                                    if (!(objeto is TextDateTimeAplink))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.Renderizar());
                                    }
                                    System.Threading.Thread.Sleep(250);
                                    cambiarValorBarraProgreso(80);
                                    if (!(objeto is TextDateTimeAplink))
                                    {
                                        HRControl.EnviarTCPARender(HRControl.ConsultarRenderizado());
                                    }
                                    cambiarValorBarraProgreso(90);

                                    Byte[] imagenBytes = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());
                                    Image imgTest = byteArrayToImage(imagenBytes);
                                    cambiarValorBarraProgreso(100);

                                    if (imgTest != null)
                                    {
                                        Size tam = new Size(Convert.ToInt16(imgTest.Width), Convert.ToInt16(imgTest.Height));
                                        Bitmap b = new Bitmap(imgTest, tam);

                                        rotarBitmapRender(ref b);

                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                        if (intIdOrden > -1)
                                        {
                                            objeto.intIdOrden = intIdOrden;
                                            esconderBarraProgreso();
                                            return intIdOrden;
                                        }
                                        else
                                        {
                                            esconderBarraProgreso();
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        Bitmap b = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));

                                        Int64 intIdOrden = ColeccionDeObjetosParaExportarAEvnoria.Add(objeto, b);
                                        if (intIdOrden > -1)
                                        {
                                            objeto.intIdOrden = intIdOrden;
                                            esconderBarraProgreso();
                                            return intIdOrden;
                                        }
                                        else
                                        {
                                            esconderBarraProgreso();
                                            return -1;
                                        }
                                    }
                                }
                                else
                                {
                                    esconderBarraProgreso();
                                    return -1;
                                }
                            }
                            // Reached only when SaveObjectHR fails, after which the method returns
                            // 0.
                            esconderBarraProgreso();
                        }
                    }
                    else
                    {
                        // No HR printer in the list gives -1, and finally hides the progress bar.
                        return -1;
                    }
                }
                catch
                {
                }
                finally {
                    esconderBarraProgreso();
                }
            }
            // Reached after any render-route branch that does not return, including swallowed
            // exceptions, a failed SaveObjectHR and field types that have no render branch.
            return 0;
        }
    }
}
