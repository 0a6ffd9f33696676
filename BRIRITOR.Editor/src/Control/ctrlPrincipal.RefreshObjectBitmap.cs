/*
 * Renders one label object into a Bitmap for the editor canvas, choosing a drawing path from the
 * FieldTypes value passed in: text kinds, barcodes, rectangular frames, circles, lines, images,
 * shift text and formula text. A draw colour is first derived from the object's Printable and
 * external-datasource flags, then the chosen path builds or loads a bitmap and sizes it. Most
 * paths pass the bitmap to rotacionDelObjeto and write its size back to objectWidth and
 * objectHeight through C_SCREEN_DPI / C_SCREEN_EVNORIA. Many paths also change the object as a
 * side effect: default sizes, barcode codes, names, the multiline box, a saved BMP path, and
 * barcode registration in ColeccionDeObjetos. A type with no matching branch ends by returning
 * null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Core;
using System.Drawing;
using System.Drawing.Imaging;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Refrescamos el Bitmap del objeto pasado por parametros.
        /// </summary>
        /// <param name="objeto">Objeto.</param>
        /// <param name="tipo">Tipo de objeto.</param>
        public Bitmap RefrescarBitmapDelObjecto(BaseObject objeto, Graphics g, FieldTypes tipo)
        {
            // Entry trace with the reflected class and method name. The matching "FIN" trace at
            // the bottom is written only when no branch has returned earlier.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
                       + "." + MethodBase.GetCurrentMethod().Name);
            // Starts from the object's own colour. The checks below may replace it, and every
            // drawing call in the method uses this variable as its brush or pen colour.
            Color C_COLOR_OBJECTS_TO_DRAW = objeto.Color;
            // Sets pixel offset and nearest-neighbour interpolation on the caller's Graphics. Any
            // exception from these setters is swallowed, so rendering carries on with whatever
            // settings the caller's Graphics already had.
            try
            {
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            }
            catch
            {
            }
            // Colour priority: a Printable value other than "YES" (compared case-insensitively)
            // draws the object in LightSlateGray and skips the datasource checks. A null Printable
            // goes to the else branch. There, a lost connection is tested after the external flag,
            // so an object with both flags set ends up BlueViolet rather than Tomato.
            if (objeto != null && objeto.Printable != null && objeto.Printable.ToUpper() != "YES")
            {
                C_COLOR_OBJECTS_TO_DRAW = Color.LightSlateGray;
            }
            else if (objeto != null)
            {
                if (objeto.EsDeExternalDatasource)
                {
                    C_COLOR_OBJECTS_TO_DRAW = Color.Tomato;
                }
                if (objeto.EsDeExternalDatasourcePerdidaLAConexion)
                {
                    C_COLOR_OBJECTS_TO_DRAW = Color.BlueViolet;
                }
            }
            // The four text kinds share one path: measure, create a bitmap of that size, draw,
            // scale the width, rotate, optionally export, then crop. The font lookup is always
            // asked for FixedText, whatever the actual tipo is.
            if (tipo == FieldTypes.FixedText || tipo == FieldTypes.VariableText || tipo == FieldTypes.Counter || tipo == FieldTypes.Datetime)
            {
                TextObject textObject = null;
                // This path relies on objeto being a TextObject, because every step below reads
                // textObject members without checking the result of the cast.
                textObject = objeto as TextObject;
                //literal o secuencial
                Font objectFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObject);
                // measString decides the bitmap size. It is filled from the object's font when the
                // lookup succeeds, and from a Verdana fallback when it returns null.
                SizeF measString;
                // A null font from TraerFuenteDelObjetoBMP sends measurement, and later drawing,
                // to the Verdana fallback built from tamano.
                if (objectFont != null)
                {
                    // Only non-empty text is measured as it stands. Null or empty text is swapped
                    // for the "Empty" placeholder in the else branch.
                    if (textObject.text != null && textObject.text != string.Empty)
                    {
                        measString = g.MeasureString(textObject.text, objectFont);
                        // Single-line text under 10 points gets 5 extra units of width, so the
                        // last glyph is not clipped in the bitmap. For example, a measured width
                        // of 40.3 becomes 45.3.
                        if (objectFont.SizeInPoints < 10 && !textObject.Multilinea)
                        {
                            // Convert.ToSingle only re-boxes the float sum. The value stays 5
                            // larger than the measurement.
                            measString.Width = Convert.ToSingle(measString.Width + 5);

                        }
                        // A multiline TextLiteralAplink whose box is still -1 by -1 (no stored box
                        // yet) takes its box from this measurement. Without AutoSize the width
                        // grows by 15%, e.g. 200 becomes 230, while the height is kept. Storing a
                        // positive box here is what makes the resize step below use the box
                        // instead of the measurement.
                        if (textObject is TextLiteralAplink && ((TextLiteralAplink)textObject).Multilinea && ((TextLiteralAplink)textObject).Multilinea_Alto == -1 && ((TextLiteralAplink)textObject).Multilinea_Ancho == -1)
                        {
                            if (!((TextLiteralAplink)textObject).Multilinea_AutoSize)
                            {
                                // 15% extra width for a manual multiline box: a measured 180.0
                                // becomes 207.0.
                                measString.Width = Convert.ToSingle(measString.Width * 1.15);
                            }
                            ((TextLiteralAplink)textObject).Multilinea_Alto = measString.Height;
                            ((TextLiteralAplink)textObject).Multilinea_Ancho = measString.Width;
                        }
                    }
                    else
                    {
                        // The placeholder is written into the object itself, so "Empty" persists
                        // after this call and is the text that is drawn, cropped and exported.
                        textObject.text = "Empty";
                        // Measured with the object's font, so the placeholder box matches the font
                        // the object would print with.
                        measString = g.MeasureString(textObject.text, objectFont);
                    }
                }
                else
                {
                    if (textObject.text != null && textObject.text != string.Empty)
                    {
                        // Fallback Verdana size is tamano × 102.25 / 25.4, cast to int before it
                        // becomes the Font size. For example, tamano 3 gives 12.07, so a 12-unit
                        // Font. The drawing call further down builds its own Verdana in pixel
                        // units from the untruncated value.
                        measString = g.MeasureString(textObject.text, new Font("Verdana", (Int32)(textObject.tamano * 102.25 / 25.4)));
                    }
                    else
                    {
                        // Same placeholder rule as the font branch: the object's text becomes
                        // "Empty" before it is measured.
                        textObject.text = "Empty";
                        measString = g.MeasureString(textObject.text, new Font("Verdana", (Int32)(textObject.tamano * 102.25 / 25.4)));
                    }
                }
                // Any exception in bitmap building, drawing, scaling, export or cropping is
                // replaced by a new Exception carrying the translated
                // "Frm_Main_Fatal_Error_Processing_Image" text. The original exception and its
                // message are not kept.
                try
                {
                    // The size comes from the measurement, rounded by Convert.ToInt32. The 24-bit
                    // RGB format has no alpha, so the image is cleared to white before anything is
                    // drawn.
                    Bitmap myObject1 = new Bitmap(Convert.ToInt32(measString.Width), Convert.ToInt32(measString.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    // From here g draws on the new bitmap. The caller's Graphics was only used to
                    // measure the text.
                    g = System.Drawing.Graphics.FromImage(myObject1);
                    // A multiline literal with a positive stored box drops the measured bitmap and
                    // uses the box instead. After its first render, the bitmap size comes from
                    // Multilinea_Ancho × Multilinea_Alto and not from the text length. For
                    // example, a 230 × 40 box gives a 230 × 40 bitmap even for a short string.
                    if (textObject is TextLiteralAplink && ((TextLiteralAplink)textObject).Multilinea && ((TextLiteralAplink)textObject).Multilinea_Alto > 0 && ((TextLiteralAplink)textObject).Multilinea_Ancho > 0)
                    {
                        // Convert.ToInt32 on a fractional value rounds to the nearest integer,
                        // with halves going to the even neighbour. A box width of 230.5 gives 230,
                        // and 231.5 gives 232.
                        int anchoCaja = Convert.ToInt32(Convert.ToInt32(((TextLiteralAplink)textObject).Multilinea_Ancho));
                        int altoCaja = Convert.ToInt32(Convert.ToInt32(((TextLiteralAplink)textObject).Multilinea_Alto));
                        // measString is replaced by the box size, so the layout rectangle built
                        // below and the box stored back later both follow the box.
                        measString = new Size(Convert.ToInt32(((TextLiteralAplink)textObject).Multilinea_Ancho), Convert.ToInt32(((TextLiteralAplink)textObject).Multilinea_Alto)); //Nuevo tamaño
                        myObject1 = new Bitmap(Convert.ToInt32(anchoCaja), Convert.ToInt32(altoCaja), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        g = System.Drawing.Graphics.FromImage(myObject1);

                    }
                    // Clearing to white happens after the possible bitmap swap, so whichever
                    // bitmap is kept starts fully white.
                    g.Clear(Color.White);

                    // The same pixel offset and interpolation settings used on the caller's
                    // Graphics are applied again, because g now points to a fresh Graphics.
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

                    // Single-bit grid-fit text has no antialiasing, so text pixels are either the
                    // draw colour or the white background. TextContrast 12 is the highest value
                    // GDI+ accepts.
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    g.TextContrast = 12;

                    // DrawString wraps and aligns the text inside this rectangle. Text that does
                    // not fit is clipped at the rectangle's edge.
                    RectangleF Textlayout = new RectangleF(0, 0, Convert.ToSingle(measString.Width), Convert.ToSingle(measString.Height));

                    // A default StringFormat is top-left aligned and wraps at the rectangle width.
                    // Only TextLiteralAplink objects change it below.
                    StringFormat myFormat = new StringFormat();
                    if (textObject is TextLiteralAplink)
                    {
                        // Alignment sets both axes together: "right" puts the text at the bottom
                        // right, "center" in the middle, and "left" or any other non-empty value
                        // at the top left. The match is case-sensitive, so "Right" falls to the
                        // default.
                        if (((TextLiteralAplink)textObject).Multilinea_Alineacion != null && ((TextLiteralAplink)textObject).Multilinea_Alineacion != string.Empty)
                        {
                            switch (((TextLiteralAplink)textObject).Multilinea_Alineacion)
                            {
                                // Far on both axes: right edge horizontally and bottom edge
                                // vertically.
                                case "right":
                                    myFormat.Alignment = StringAlignment.Far;
                                    myFormat.LineAlignment = StringAlignment.Far;
                                    break;
                                // Center on both axes centres the text block in the layout
                                // rectangle.
                                case "center":
                                    myFormat.Alignment = StringAlignment.Center;
                                    myFormat.LineAlignment = StringAlignment.Center;
                                    break;
                                // Near on both axes is the same as the default StringFormat.
                                case "left":
                                    myFormat.Alignment = StringAlignment.Near;
                                    myFormat.LineAlignment = StringAlignment.Near;
                                    break;
                                // Unknown values behave like "left".
                                default:
                                    myFormat.Alignment = StringAlignment.Near;
                                    myFormat.LineAlignment = StringAlignment.Near;
                                    break;
                            }
                        }

                        ((TextLiteralAplink)textObject).Multilinea_Alto = (int)measString.Height;
                        ((TextLiteralAplink)textObject).Multilinea_Ancho = (int)measString.Width;
                    }

                    // Drawing uses one of three variants. AutoSize removes espacioMultilinea
                    // markers and CR/LF pairs, so wrapping alone decides the lines. Plain
                    // Multilinea removes only the markers and keeps the explicit line breaks.
                    // Anything else is drawn exactly as stored.
                    if (objectFont != null)
                    {
                        //pintamos la secuencia
                        if (textObject.Multilinea_AutoSize)
                        {
                            // The font is fetched again with the same arguments as at the start of
                            // the path, and this result is what draws the text.
                            objectFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObject);
                            // Marker removal affects only the drawn copy. textObject.text keeps
                            // espacioMultilinea and the line breaks.
                            string textToPrint = textObject.text.Replace(espacioMultilinea, "");
                            textToPrint = textToPrint.Replace("\r\n", "");
                            g.DrawString(textToPrint, objectFont, new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), Textlayout, myFormat);

                        }
                        else if (textObject.Multilinea)
                        {
                            // The same removal as AutoSize but with the line breaks kept, so each
                            // stored line starts a new row inside the box.
                            objectFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObject);
                            string textToPrint = textObject.text.Replace(espacioMultilinea, "");

                            g.DrawString(textToPrint, objectFont, new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), Textlayout, myFormat);
                        }
                        else
                        {
                            // Single-line text is drawn unchanged into the layout rectangle.
                            g.DrawString(textObject.text, objectFont, new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), Textlayout, myFormat);
                        }

                    }
                    else
                    {
                        // This Verdana is in pixel units and keeps the fractional size. For
                        // example, tamano 3 gives 12.07 px.
                        g.DrawString(textObject.text, new Font("Verdana", (float)(textObject.tamano * 102.25 / 25.4), System.Drawing.GraphicsUnit.Pixel), new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), Textlayout, myFormat);
                    }
                    // tamanoAnchura is a width percentage. Zero is treated as 100% and written
                    // back, so later renders see 100.
                    if (textObject.tamanoAnchura == 0)
                    {
                        textObject.tamanoAnchura = 100;
                    }
                    if (textObject.tamanoAnchura != 100)
                    {
                        Int32 tamanoDelQueQuierenAnchura = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((((myObject1.Width / 100d) * textObject.tamanoAnchura).ToString()))));
                        // Bitmap(image, width, height) stretches the drawn text to the new width
                        // and keeps the height, so the glyphs become narrower or wider.
                        myObject1 = new Bitmap(myObject1, tamanoDelQueQuierenAnchura, myObject1.Height);
                    }
                    // On this path the object size is stored from the unrotated bitmap, because
                    // rotacionDelObjeto runs afterwards. Other paths in this method store the size
                    // after rotating.
                    textObject.objectWidth = Convert.ToInt64(myObject1.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                    textObject.objectHeight = Convert.ToInt64(myObject1.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                    //RotationAngle
                    rotacionDelObjeto(textObject, ref myObject1);
                    // Fixed-image export: the file name is a timestamp "ddMMyyHHmmssfff.bmp". If
                    // the object already has an export path, that path's file name is reused, so
                    // later renders overwrite the same file under the fixed images folder.
                    if (textObject.enviarComoImagenFija)
                    {
                        DateTime horaSistema = DateTime.Now;
                        string nombreImagen = horaSistema.ToString("ddMMyyHHmmssfff") + ".bmp";
                        if (textObject.enviarComoImagenFijaPath != null)
                        {
                            nombreImagen = System.IO.Path.GetFileName(textObject.enviarComoImagenFijaPath);
                        }

                        // The export size is the pixel size × 180 / 102.25. For example, 200 px
                        // becomes 352.1, which rounds to 352.
                        Int32 objectWidthConvertido = Convert.ToInt32(myObject1.Width * 180 / 102.25);
                        Int32 objectHeightConvertido = Convert.ToInt32(myObject1.Height * 180 / 102.25);



                        Size newSizeConvercion = new Size(objectWidthConvertido, objectHeightConvertido);
                        // The export copy is a resampled Bitmap at the converted size. The bitmap
                        // returned to the caller stays at screen size.
                        Bitmap imagenConvercion = new Bitmap(myObject1, newSizeConvercion);
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        // Only the stored DPI metadata is set to 96 before saving. The pixel
                        // dimensions stay as computed above.
                        imagenConvercion.SetResolution(96, 96);
                        imagenConvercion.Save(@"C:/BRIRITOR/IMAGES/" + nombreImagen);
                        // The full path is stored on the object, so the next render reuses this
                        // file name rather than making a new timestamped one.
                        textObject.enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreImagen;
                    }
                    // TJX printers crop text that does not start with a space using
                    // RecortarBitmapMargenInicialFuente, and return text with a leading space
                    // uncropped. Other printers crop single-line text with RecortarBitmapMargenes,
                    // which receives textObject by reference, and leave multiline text uncropped.
                    if (machine != null && machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX") == true)
                    {
                        if (textObject.text.StartsWith(" ") == false)
                        {
                            // The crop result is returned directly and is not assigned back to
                            // myObject1.
                            return RecortarBitmapMargenInicialFuente(myObject1);
                        }
                    }
                    else if (textObject.Multilinea != true)
                    {
                        // Cropping runs after the size write-back and after export, so
                        // objectWidth, objectHeight and any exported file reflect the uncropped
                        // bitmap.
                        myObject1 = this.RecortarBitmapMargenes(myObject1, ref textObject);
                        return myObject1;
                    }
                    return myObject1;
                }
                catch
                {
                    // The translated key is looked up through Traductor. Any exception inside the
                    // try, including export file errors, ends here.
                    throw new Exception(this.Traductor("Frm_Main_Fatal_Error_Processing_Image"));
                }
            }
            else//=============================================================================================================================================
            {
                // Barcodes go through one of three renderers: a cached voice pick code image, the
                // BarcodeProfessional control for Aplink printers or barcodes created for TJX, and
                // the TIJ renderer for everything else.
                if (tipo == FieldTypes.Barcode)
                {
                    Domain.Barcodes.iBarcodeObject barcodeObject = null;
                    // barcodeObject is used only for the creadoParaUnTJX checks. The other
                    // settings are read through pThead, which is cast from the same object.
                    barcodeObject = objeto as Domain.Barcodes.iBarcodeObject;

                    Bitmap imagenBitmap;
                    // A BarcodeFormulaAplink whose PickCode names a GTIN variable is drawn as a
                    // voice pick code instead of a barcode. This test runs before any printer-type
                    // check, so it applies to all printers.
                    if (objeto is Domain.Barcodes.BarcodeFormulaAplink && ((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode != null && ((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin != string.Empty)
                    {
                        // The image is built only when imgVoicePickCode is null and is reused
                        // after that. New values in the GTIN, lot or date variables do not show
                        // until that cache is cleared.
                        if (((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode == null)
                        {
                            // The three inputs are the current texts of the variables named in
                            // PickCode, fetched by name through DevolverTextoDeUnObjetoVariable.
                            string Gtin = DevolverTextoDeUnObjetoVariable(((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin);
                            string FechaCaducidad = DevolverTextoDeUnObjetoVariable(((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.NombreVariableDate);
                            string Lote = DevolverTextoDeUnObjetoVariable(((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.NombreVariableLote);
                            string voicepickCode = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.Compute(Gtin, Lote, FechaCaducidad);
                            // The height is passed to getBitmap as a short. Convert.ToInt16 rounds
                            // halves to even, so 12.5 gives 12 and 13.5 gives 14.
                            double altura = ((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.height;
                            ((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.getBitmap(Convert.ToInt16(altura), voicepickCode);
                        }
                        imagenBitmap = ((Domain.Barcodes.BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode;
                        // The voice pick code is returned without rotation and without being added
                        // to ColeccionDeObjetos. Only its size is stored.
                        objeto.objectWidth = Convert.ToInt64(imagenBitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        objeto.objectHeight = Convert.ToInt64(imagenBitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        return imagenBitmap;
                    }
                    // The printer type string is compared with MachineTypes.Aplink
                    // case-insensitively. A barcode flagged creadoParaUnTJX also takes this path
                    // whatever the printer, because it needs a control-drawn image to export.
                    if (machine.PRINTER_TYPE.ToString().ToUpper().Equals(MachineTypes.Aplink.ToString().ToUpper()) || barcodeObject.creadoParaUnTJX)
                    {
                        TextObject textObject = null;
                        textObject = objeto as TextObject;
                        // A zero tamano is stored as 10 before the font lookup, so the
                        // human-readable text under the bars never has a zero size.
                        if (textObject.tamano == 0)
                        {
                            textObject.tamano = 10;
                        }
                        Font objectFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObject);
                        Domain.Barcodes.iBarcodeObject pThead = (Domain.Barcodes.iBarcodeObject)objeto;
                        // A new BarcodeProfessional control is configured on every render. Because
                        // BarcodeUnit is Millimeter, every width, height and module size assigned
                        // below is in millimetres.
                        Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional barcode = new Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional();

                        barcode.BarcodeUnit = Neodynamic.WinControls.BarcodeProfessional.BarcodeUnit.Millimeter;

                        barcode.Symbology = pThead.Symbology;
                        barcode.Font = objectFont;
                        barcode.SegmentsPerRow = pThead.pSegPerRow;
                        // With tilde processing on, the library treats tilde escape sequences in
                        // the code as control characters rather than literal text.
                        barcode.QRCodeProcessTilde = true;
                        // For a fixed code, code takes priority and is copied into text. When code
                        // is empty, text is interpreted as a formula and used as the code.
                        if (pThead.tipoDeCodigoVariableOFijo == Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo)//El codigo es fijo
                        {
                            // GS1-128 with a fixed code: a stored code is copied to the control
                            // and to text. With no code, the text is run through
                            // InterpretarFormula, and the result becomes both the stored code and
                            // the text.
                            if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128) //GS1-128
                            {
                                if (pThead.code != null && pThead.code != string.Empty)
                                {
                                    barcode.Code = pThead.code;
                                    if (barcode.Code != null && barcode.Code != string.Empty)
                                    {
                                        (pThead as TextObject).text = barcode.Code;
                                    }
                                    else
                                    {
                                        barcode.Code = (pThead as TextObject).text;
                                    }
                                }
                                else if ((pThead.code == null || pThead.code == string.Empty) && pThead is TextObject && (pThead as TextObject).text != null)
                                {
                                    pThead.code = (pThead as TextObject).text;
                                    // The first assignment is overwritten right away. The stored
                                    // code ends as the interpreted formula, not the raw text.
                                    pThead.code = InterpretarFormula((pThead as TextObject).text);

                                    barcode.Code = pThead.code;
                                    (pThead as TextObject).text = barcode.Code;

                                }
                            }
                            else if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix) //GS1 DataMatrix
                            {
                                // GS1 DataMatrix always hides its human-readable text, and the
                                // hidden position is written to the object as well as to the
                                // control.
                                pThead.posicionDelCodigo = Domain.Barcodes.PosicionDelCodigo.NoVisible;
                                barcode.DisplayCode = false;

                                // The same code-or-formula rule as GS1-128.
                                if (pThead.code != null && pThead.code != string.Empty)
                                {
                                    barcode.Code = pThead.code;
                                    if (barcode.Code != null && barcode.Code != string.Empty)
                                    {
                                        (pThead as TextObject).text = barcode.Code;
                                    }
                                    else
                                    {
                                        barcode.Code = (pThead as TextObject).text;
                                    }
                                }
                                else if ((pThead.code == null || pThead.code == string.Empty) && pThead is TextObject && (pThead as TextObject).text != null)
                                {
                                    pThead.code = (pThead as TextObject).text;
                                    pThead.code = InterpretarFormula((pThead as TextObject).text);

                                    barcode.Code = pThead.code;
                                    (pThead as TextObject).text = barcode.Code;
                                }
                            }
                            else if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode && pThead.WizardGS1 == true) //QRCode
                            {
                                // The same code-or-formula rule as the other GS1 symbologies.
                                if (pThead.code != null && pThead.code != string.Empty)
                                {
                                    barcode.Code = pThead.code;
                                    if (barcode.Code != null && barcode.Code != string.Empty)
                                    {
                                        (pThead as TextObject).text = barcode.Code;
                                    }
                                    else
                                    {
                                        barcode.Code = (pThead as TextObject).text;
                                    }
                                }
                                else if ((pThead.code == null || pThead.code == string.Empty) && pThead is TextObject && (pThead as TextObject).text != null)
                                {
                                    pThead.code = (pThead as TextObject).text;
                                    pThead.code = InterpretarFormula((pThead as TextObject).text);

                                    barcode.Code = pThead.code;
                                    (pThead as TextObject).text = barcode.Code;

                                }

                            }
                            else//BarCode
                            {

                                // Codabar and Code39 show their start and stop characters in the
                                // human-readable text according to StartStopChar. Other
                                // symbologies leave the control's default.
                                if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Codabar || pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code39)
                                {
                                    barcode.DisplayStartStopChar = pThead.StartStopChar;
                                }
                                // Generic symbologies fill an empty code from the interpreted text
                                // formula. If the text is also null, the code stays empty here and
                                // is replaced again before the image is created.
                                if (pThead.code == null || pThead.code == string.Empty)
                                {
                                    if (pThead is TextObject && (pThead as TextObject).text != null)
                                    {
                                        pThead.code = (pThead as TextObject).text;
                                        pThead.code = InterpretarFormula((pThead as TextObject).text);
                                    }
                                }
                                barcode.Code = pThead.code;
                                // An EAN Digit5 supplement splits a 17-character code: the first
                                // 12 characters become the main code, and the supplement digits
                                // come from eanSupplyCode, not from the remaining 5 characters.
                                // Any other length keeps the whole code and still adds the
                                // supplement.
                                if (pThead.eanSupplyType != null && pThead.eanSupplyType != string.Empty)
                                {
                                    if (pThead.eanSupplyType.Equals("Digit5") == true)
                                    {
                                        if (pThead.code.Length == 17)
                                        {
                                            // Substring(0, 12) keeps characters 0 to 11. For
                                            // example, a 17-character code keeps its first 12
                                            // characters.
                                            string nuevoCodigoConvertido = pThead.code.Substring(0, 12);
                                            barcode.Code = nuevoCodigoConvertido;
                                            barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                            barcode.EanUpcSupplementCode = pThead.eanSupplyCode;
                                        }
                                        else
                                        {
                                            barcode.Code = pThead.code;
                                            barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                            barcode.EanUpcSupplementCode = pThead.eanSupplyCode;
                                        }
                                    }

                                }
                                (pThead as TextObject).text = barcode.Code;
                            }
                        }
                        else//El codigo es Variable
                        {
                            // Variable codes resolve their value from another object or from a
                            // formula. This branch casts to BarcodeFormulaAplink, so it expects
                            // that class.
                            string nombreVariable = string.Empty;
                            string nombreObjecto = string.Empty;
                            // For GS1-128 and GS1 DataMatrix, FormulaName is rebuilt by
                            // getFormulaNameDeUnGS11128 before it is read. The two names are then
                            // read from the class and from the iFormulaObject interface.
                            if ((pThead as Domain.Barcodes.BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128)
                            {
                                (pThead as Domain.Barcodes.BarcodeFormulaAplink).FormulaName = getFormulaNameDeUnGS11128(((Domain.Barcodes.BarcodeFormulaAplink)objeto));
                                nombreVariable = (pThead as Domain.Barcodes.BarcodeFormulaAplink).FormulaName;
                                // nombreObjecto is the name read through iFormulaObject, and it is
                                // the one used for the lookup whenever it is non-empty.
                                nombreObjecto = (pThead as Domain.iFormulaObject).FormulaName;
                            }
                            else if ((pThead as Domain.Barcodes.BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                            {

                                (pThead as Domain.Barcodes.BarcodeFormulaAplink).FormulaName = getFormulaNameDeUnGS11128(((Domain.Barcodes.BarcodeFormulaAplink)objeto));
                                nombreVariable = (pThead as Domain.Barcodes.BarcodeFormulaAplink).FormulaName;
                                // Same rebuild-then-read sequence as GS1-128.
                                nombreObjecto = (pThead as Domain.iFormulaObject).FormulaName;
                            }
                            else
                            {
                                // Para Verificadores y tipo Barcode
                                nombreVariable = (pThead as Domain.Barcodes.BarcodeFormulaAplink).FormulaName;
                                // Other symbologies use their stored FormulaName as it is.
                                nombreObjecto = (pThead as Domain.iFormulaObject).FormulaName;

                            }
                            BaseObject objetoConCode;
                            // The variable name is used only when the interface name is null or
                            // empty. Otherwise the interface name decides the lookup.
                            if (nombreVariable != null && (nombreObjecto == null || nombreObjecto == string.Empty))
                            {
                                objetoConCode = getVariableObject(nombreVariable);
                            }
                            else
                            {
                                objetoConCode = getVariableObject(nombreObjecto);
                            }
                            //Buscamos el objeto con el codigo y si no lo encuentra interpretamos la formula
                            if (objetoConCode != null)
                            {
                                // A found TextObject supplies its current text as the code. Any
                                // other object type gives an empty code, which is later replaced
                                // by the stored code before the image is built.
                                if (objetoConCode is TextObject)
                                {
                                    barcode.Code = (objetoConCode as TextObject).text;
                                }
                                else
                                {
                                    barcode.Code = string.Empty;
                                }
                            }
                            else
                            {
                                try
                                {
                                    // No object with that name: the name itself is interpreted as
                                    // a formula. An empty result falls back to the barcode's own
                                    // text, and double quotes are stripped from the result.
                                    barcode.Code = InterpretarFormula(nombreObjecto);
                                    if (barcode.Code == string.Empty)
                                    {
                                        barcode.Code = (objeto as Domain.Barcodes.BarcodeFormulaAplink).text;
                                    }
                                    if (barcode.Code.Contains("\""))
                                    {
                                        barcode.Code = barcode.Code.Replace("\"", "");
                                    }
                                    // A result that still contains "Right(" is replaced by
                                    // interpreting the stored code instead.
                                    if (barcode.Code.Contains("Right("))
                                    {
                                        barcode.Code = InterpretarFormula(pThead.code);
                                    }

                                }
                                catch
                                {
                                    // Any exception during formula handling leaves the stored code
                                    // as it is.
                                    barcode.Code = pThead.code;
                                }

                            }
                        }

                        #region Asignar el codigo de barras
                        // Zero bar height becomes 6.0 mm on the object. Guard bars are drawn 15%
                        // taller, so 6.0 gives 6.9 mm.
                        if (pThead.BarHeight == 0)
                        {
                            pThead.BarHeight = 6.0;
                        }
                        barcode.GuardBarHeight = pThead.BarHeight * 1.15;
                        if (pThead.BarWidth == 0)
                        {
                            pThead.BarWidth = 3.0;
                        }
                        // Bar width is stored on the object in units that this expression turns
                        // into millimetres: the default 3 gives 3 / 180 × 25.4 = 0.423 mm.
                        barcode.BarWidth = pThead.BarWidth / 180 * 25.4f;
                        barcode.BarHeight = pThead.BarHeight;
                        // The style is matched on the text "0", "1" or "2". Any other text leaves
                        // the control's default bearer bar style.
                        switch (pThead.BearerBarStyle.ToString())
                        {
                            case "0":
                                barcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                                break;
                            case "1":
                                barcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.Frame;
                                break;
                            case "2":
                                barcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.TriangleBar;
                                break;
                        }
                        // Zero bearer bar width becomes 1.0 on the object and is passed to the
                        // control unconverted.
                        if (pThead.BearerBarWidth == 0)
                        {
                            pThead.BearerBarWidth = 1.0;
                        }
                        barcode.BearerBarWidth = pThead.BearerBarWidth;

                        // QR Code, DataMatrix and GS1 DataMatrix have no bar width adjustment. For
                        // linear codes, a negative adjustment is reset to 1 on the object before
                        // CalcularBarWidthAdjustment converts it for the control.
                        if (barcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode &&
                        barcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix &&
                         barcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                        {
                            if (pThead.BarWidthAdjust < 0)
                            {
                                pThead.BarWidthAdjust = 1;
                            }

                            barcode.BarWidthAdjustment = CalcularBarWidthAdjustment(barcode.BarWidth, pThead.BarWidthAdjust);

                        }
                        // The control's checksum flag mirrors AddCheckDigit exactly.
                        if (pThead.AddCheckDigit == true)
                        {
                            barcode.AddChecksum = true;
                        }
                        else
                        {
                            barcode.AddChecksum = false;
                        }

                        // The quiet zone is copied as stored. A zero ratio becomes 1 on the
                        // control only, so the object keeps 0.
                        barcode.QuietZoneWidth = pThead.QuietZone;
                        if (pThead.Ratio == 0)
                        {
                            barcode.BarRatio = 1;
                        }
                        else
                        {
                            barcode.BarRatio = pThead.Ratio;
                        }
                        // GS1 DataMatrix and barcodes created for TJX always hide the text,
                        // overriding whatever position the object stored.
                        if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                        {
                            pThead.posicionDelCodigo = Domain.Barcodes.PosicionDelCodigo.NoVisible;
                        }
                        if (pThead.creadoParaUnTJX == true)
                        {
                            pThead.posicionDelCodigo = Domain.Barcodes.PosicionDelCodigo.NoVisible;
                        }
                        // Arriba and Debajo only set the alignment. No branch sets DisplayCode to
                        // true, so visible text relies on the control's default.
                        switch (pThead.posicionDelCodigo)
                        {
                            case Domain.Barcodes.PosicionDelCodigo.NoVisible:
                                barcode.DisplayCode = false;
                                break;
                            case Domain.Barcodes.PosicionDelCodigo.Arriba:
                                barcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.AboveCenter;
                                break;
                            case Domain.Barcodes.PosicionDelCodigo.Debajo:
                                barcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.BelowCenter;
                                break;
                        }
                        // For both DataMatrix kinds, encoding is AutoSelect and the format comes
                        // from formatDatamatrix. An empty format means Auto, and an unrecognised
                        // name leaves the control's default format.
                        if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix || pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                        {

                            barcode.DataMatrixEncoding = Neodynamic.WinControls.BarcodeProfessional.DataMatrixEncoding.AutoSelect;
                            if (pThead.formatDatamatrix != null && pThead.formatDatamatrix != string.Empty)
                            {
                                switch (pThead.formatDatamatrix.ToString())
                                {
                                    case "Auto":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Auto;
                                        break;
                                    case "C8x18":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.C8x18;
                                        break;
                                    case "C8x32":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size8x32;
                                        break;
                                    case "C12x26":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x26;
                                        break;
                                    case "C12x36":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x36;
                                        break;
                                    case "C16x36":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x36;
                                        break;
                                    case "C16x48":
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x48;
                                        break;
                                }
                            }
                            else
                            {
                                barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Auto;
                            }
                            // Zero module size becomes 10 on the object, which gives 10 / 180 ×
                            // 25.4 = 1.411 mm on the control.
                            if (pThead.DataMatrixModuleSize == 0)
                            {
                                pThead.DataMatrixModuleSize = 10.0;
                            }
                            barcode.DataMatrixModuleSize = pThead.DataMatrixModuleSize / 180 * 25.4f;

                            // A non-empty CodePage names the byte encoding used for DataMatrix
                            // data.
                            if (pThead.CodePage != null && pThead.CodePage != string.Empty)
                            {
                                barcode.QRCodeByteEncodingName = pThead.CodePage.ToString();
                            }

                        }
                        else if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                        {
                            // QRCodeEncoding ends as Automatic, the later of its two assignments.
                            // The byte encoding name stays "utf-8" unless CodePage overrides it,
                            // and the error level comes from QRErrorLevel.
                            barcode.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.ExtendedChannelInterpretationUTF8;
                            barcode.QRCodeByteEncodingName = "utf-8";
                            barcode.QRCodeVersion = Neodynamic.WinControls.BarcodeProfessional.QRCodeVersion.Automatic;
                            barcode.QRCodeErrorCorrectionLevel = pThead.QRErrorLevel;
                            barcode.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.Automatic;
                            if (pThead.QRModuleSize == 0)
                            {
                                pThead.QRModuleSize = 10.0;
                            }
                            // TJX printers divide the module size by 300 instead of 180. The
                            // default 10 gives 0.847 mm instead of 1.411 mm.
                            if (machine.PRINTER_TYPE == MachineTypes.TJX)
                            {
                                barcode.QRCodeModuleSize = pThead.QRModuleSize / 300 * 25.4f;

                            }
                            else
                            {
                                barcode.QRCodeModuleSize = pThead.QRModuleSize / 180 * 25.4f;

                            }
                            if (pThead.CodePage != null && pThead.CodePage != string.Empty)
                            {
                                barcode.QRCodeByteEncodingName = pThead.CodePage.ToString();
                            }
                        }
                        else if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                        {
                            // A positive Aztec module size is passed as stored, with no
                            // conversion. Otherwise it is derived from BarWidth in millimetres and
                            // stored, so later renders take the first branch. For example,
                            // BarWidth 3 gives 0.423 mm.
                            if (pThead.AztecCodeModuleSize > 0)
                            {
                                barcode.AztecCodeModuleSize = pThead.AztecCodeModuleSize;
                            }
                            else
                            {
                                if (pThead.BarWidth > 0)
                                {
                                    pThead.AztecCodeModuleSize = pThead.BarWidth / 180 * 25.4;
                                    barcode.AztecCodeModuleSize = pThead.AztecCodeModuleSize;
                                }

                            }
                        }
                        else if (pThead.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Pharmacode)
                        {
                            // Pharmacode bars scale from BarWidth: BarWidth 3 gives a 0.423 mm
                            // thin bar, 0.847 mm spacing and a 1.27 mm thick bar.
                            barcode.PharmacodeThinBarWidth = pThead.BarWidth / 180 * 25.4f;
                            barcode.PharmacodeBarsSpacing = barcode.PharmacodeThinBarWidth * 2;

                            barcode.PharmacodeThickBarWidth = barcode.PharmacodeThinBarWidth * 3;
                        }
                        // The Digit5 supplement rule is applied again after all the settings,
                        // using the stored code. For a variable code this replaces the resolved
                        // value on the control with the stored code, and the text is updated to
                        // match.
                        if (pThead.eanSupplyType != null && pThead.eanSupplyType != string.Empty)
                        {
                            if (pThead.eanSupplyType.Equals("Digit5") == true)
                            {
                                if (pThead.code.Length == 17)
                                {
                                    string nuevoCodigoConvertido = pThead.code.Substring(0, 12);
                                    barcode.Code = nuevoCodigoConvertido;
                                    barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                    barcode.EanUpcSupplementCode = pThead.eanSupplyCode;
                                }
                                else
                                {
                                    barcode.Code = pThead.code;
                                    barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                    barcode.EanUpcSupplementCode = pThead.eanSupplyCode;
                                }
                                (pThead as TextObject).text = barcode.Code;
                            }

                        }
                        // Barcodes from an external datasource are Tomato even when non-printable,
                        // overriding the LightSlateGray chosen at the top. A lost connection then
                        // turns all four colours BlueViolet.
                        if (objeto.EsDeExternalDatasource != true)
                        {
                            barcode.ForeColor = C_COLOR_OBJECTS_TO_DRAW;
                            barcode.BarColor = C_COLOR_OBJECTS_TO_DRAW;
                            barcode.BorderColor = C_COLOR_OBJECTS_TO_DRAW;
                            barcode.TextForeColor = C_COLOR_OBJECTS_TO_DRAW;
                        }
                        else if (objeto.EsDeExternalDatasource == true)
                        {
                            barcode.ForeColor = Color.Tomato;
                            barcode.BarColor = Color.Tomato;
                            barcode.BorderColor = Color.Tomato;
                            barcode.TextForeColor = Color.Tomato;
                        }
                        if (objeto.EsDeExternalDatasourcePerdidaLAConexion == true)
                        {
                            barcode.ForeColor = Color.BlueViolet;
                            barcode.BarColor = Color.BlueViolet;
                            barcode.BorderColor = Color.BlueViolet;
                            barcode.TextForeColor = Color.BlueViolet;
                        }

                        // An unnamed barcode is called "Barcode" plus the count from
                        // contarPorTiposDeObjetos for its runtime type.
                        if (objeto.Name == null || objeto.Name == string.Empty)
                        {
                            objeto.Name = "Barcode" + contarPorTiposDeObjetos(pThead.GetType());
                        }
                        // Codabar start and stop letters are matched case-insensitively to A to D.
                        // Other values leave the control's defaults.
                        if (pThead.Characterstart != null && pThead.Characterstart != string.Empty)
                        {
                            switch (pThead.Characterstart.ToString().ToUpper())
                            {
                                case "A":
                                    barcode.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.A;
                                    break;
                                case "B":
                                    barcode.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.B;
                                    break;
                                case "C":
                                    barcode.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.C;
                                    break;
                                case "D":
                                    barcode.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.D;
                                    break;
                            }
                        }
                        if (pThead.Characterfinish != null && pThead.Characterfinish != string.Empty)
                        {
                            switch (pThead.Characterfinish.ToString().ToUpper())
                            {
                                case "A":
                                    barcode.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.A;
                                    break;
                                case "B":
                                    barcode.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.B;
                                    break;
                                case "C":
                                    barcode.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.C;
                                    break;
                                case "D":
                                    barcode.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.D;
                                    break;
                            }
                        }
                        // If the current name already exists, including one just generated, names
                        // are tried from "Barcode0" upward and the first free one is taken. For
                        // example, with Barcode0 and Barcode1 in use the object becomes Barcode2.
                        if (ExisteNombreDeObjeto(objeto.Name))
                        {
                            Boolean seguir = false;
                            Int32 xCajas = 0;
                            while (seguir == false)
                            {
                                if (ExisteNombreDeObjeto("Barcode" + xCajas) == false)
                                {
                                    objeto.Name = "Barcode" + xCajas;
                                    seguir = true;
                                }
                                else
                                {
                                    xCajas++;
                                }
                            }
                        }

                        try//============================================================== Metodo de creacion del codigo de barras padre =======================================================
                        {
                            // An empty resolved code falls back to the stored code, which is set
                            // on both Code and Text before the image is requested.
                            if (barcode.Code == string.Empty)
                            {
                                barcode.Code = pThead.code;
                                barcode.Text = pThead.code;
                            }
                            // The generated image is rotated, then added to ColeccionDeObjetos,
                            // and its rotated size is stored. textObject refers to the same object
                            // as pThead.
                            imagenBitmap = (Bitmap)barcode.GetBarcodeImage();
                            rotacionDelObjeto((BaseObject)pThead, ref imagenBitmap);
                            ColeccionDeObjetos.Add((BaseObject)pThead, imagenBitmap);
                            textObject.objectWidth = Convert.ToInt64(imagenBitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            textObject.objectHeight = Convert.ToInt64(imagenBitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            // Export works as on the text path: timestamp or existing file name,
                            // then resampled by 180 / 102.25. Here the resampled image is also
                            // what gets returned, and for TJX-created barcodes it is cached in
                            // imagenBitmapBarcodeTIJ.
                            if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFija)
                            {
                                //crear la imagen y guardarla en la ruta correspondiente
                                DateTime horaSistema = DateTime.Now;
                                string nombreImagen = horaSistema.ToString("ddMMyyHHmmssfff") + ".bmp";
                                if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath != null)
                                {
                                    nombreImagen = System.IO.Path.GetFileName((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath);
                                }

                                // For example, a 300 px wide barcode exports at 300 × 180 / 102.25
                                // = 528.1, which rounds to 528 px.
                                Int32 objectWidthConvertido = Convert.ToInt32(imagenBitmap.Width * 180 / 102.25);
                                Int32 objectHeightConvertido = Convert.ToInt32(imagenBitmap.Height * 180 / 102.25);

                                Size newSizeConvercion = new Size(objectWidthConvertido, objectHeightConvertido);
                                Bitmap imagenConvercion = new Bitmap(imagenBitmap, newSizeConvercion);

                                if (barcodeObject.creadoParaUnTJX == true)
                                {
                                    (objeto as Domain.Barcodes.BarcodeFormulaAplink).imagenBitmapBarcodeTIJ = imagenConvercion;
                                }

                                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                imagenConvercion.SetResolution(96, 96);
                                imagenConvercion.Save(@"C:/BRIRITOR/IMAGES/" + nombreImagen);
                                imagenBitmap = imagenConvercion;
                                (objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreImagen;
                            }

                            return imagenBitmap;
                        }
                        catch (Exception)
                        {
                            // Fallback when the first attempt throws: the GS1 formula name is
                            // rebuilt and written as both code and FormulaName, the code is
                            // re-derived, and the image, registration, size and export steps run
                            // again.
                            try
                            {
                                string barcodeCode = getFormulaNameDeUnGS11128((objeto as Domain.Barcodes.BarcodeFormulaAplink));
                                (objeto as Domain.Barcodes.BarcodeFormulaAplink).code = barcodeCode;
                                (objeto as Domain.Barcodes.BarcodeFormulaAplink).FormulaName = barcodeCode;
                                if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128)
                                {

                                    // GS1 symbologies take their code from the object that
                                    // interPretarFormulaGS1 returns.
                                    Domain.Barcodes.BarcodeFormulaAplink pHead = interPretarFormulaGS1(objeto as Domain.Barcodes.BarcodeFormulaAplink);
                                    InterpretarFormula(pHead.code.ToString());
                                    barcode.Code = pHead.code;

                                }
                                else if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                                {
                                    Domain.Barcodes.BarcodeFormulaAplink pHead = interPretarFormulaGS1(objeto as Domain.Barcodes.BarcodeFormulaAplink);
                                    InterpretarFormula(pHead.code.ToString());
                                    barcode.Code = pHead.code;
                                }
                                else
                                {
                                    // Other symbologies interpret the stored code, which was just
                                    // set to the rebuilt formula name.
                                    string formula = InterpretarFormula((objeto as Domain.Barcodes.BarcodeFormulaAplink).code.ToString());
                                    barcode.Code = formula;
                                }
                                imagenBitmap = (Bitmap)barcode.GetBarcodeImage();
                                rotacionDelObjeto((BaseObject)pThead, ref imagenBitmap);
                                ColeccionDeObjetos.Add((BaseObject)pThead, imagenBitmap);
                                textObject.objectWidth = Convert.ToInt64(imagenBitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                textObject.objectHeight = Convert.ToInt64(imagenBitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFija)
                                {
                                    //crear la imagen y guardarla en la ruta correspondiente
                                    DateTime horaSistema = DateTime.Now;
                                    string nombreImagen = horaSistema.ToString("ddMMyyHHmmssfff") + ".bmp";
                                    if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath != null)
                                    {
                                        nombreImagen = System.IO.Path.GetFileName((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath);
                                    }

                                    Int32 objectWidthConvertido = Convert.ToInt32(imagenBitmap.Width * 180 / 102.25);
                                    Int32 objectHeightConvertido = Convert.ToInt32(imagenBitmap.Height * 180 / 102.25);

                                    Size newSizeConvercion = new Size(objectWidthConvertido, objectHeightConvertido);
                                    Bitmap imagenConvercion = new Bitmap(imagenBitmap, newSizeConvercion);
                                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                    imagenConvercion.SetResolution(96, 96);
                                    imagenConvercion.Save(@"C:/BRIRITOR/IMAGES/" + nombreImagen);
                                    imagenBitmap = imagenConvercion;
                                    (objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreImagen;
                                }
                                return imagenBitmap;
                            }
                            catch
                            {
                                //Codigo de barras con error
                                Bitmap errorBmpBarcode = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras);
                                // If the retry also fails, a resource error image stands in for
                                // the barcode. It is registered like a normal image, its
                                // collection position is kept in intIdOrden, and the Error flag is
                                // raised for the caller.
                                Int64 pos = ColeccionDeObjetos.Add((BaseObject)pThead, errorBmpBarcode);
                                Error = true;
                                textObject.intIdOrden = pos;
                                if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFija)
                                {
                                    //crear la imagen y guardarla en la ruta correspondiente
                                    DateTime horaSistema = DateTime.Now;
                                    string nombreImagen = horaSistema.ToString("ddMMyyHHmmssfff") + ".bmp";
                                    if ((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath != null)
                                    {
                                        nombreImagen = System.IO.Path.GetFileName((objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath);
                                    }
                                    // The error image is exported at its own size. Unlike the
                                    // success paths, it is not resampled first.
                                    errorBmpBarcode.SetResolution(96, 96);
                                    errorBmpBarcode.Save(@"C:/BRIRITOR/IMAGES/" + nombreImagen);
                                    (objeto as Domain.Barcodes.BarcodeFormulaAplink).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreImagen;
                                }
                                return errorBmpBarcode;
                            }
                        }
                        #endregion
                    }
                    //Codigo de barras para TIJ
                    Domain.Barcodes.BarcodeFormulaAplink barcodeTIJ = (Domain.Barcodes.BarcodeFormulaAplink)objeto;
                    // A cached TIJ image is returned at once, so cropping and rotation happen only
                    // while the cache is empty.
                    if (barcodeTIJ.imagenBitmapBarcodeTIJ != null)
                    {
                        return barcodeTIJ.imagenBitmapBarcodeTIJ;
                    }
                    // The steps below work on imagenBitmapBarcodeTIJ after this call. The second
                    // argument is passed as null.
                    getImagenBarcodeTIJ(barcodeTIJ, null);
                    // Unless the symbology code is "80", "71" or "58", hidden text is cropped away
                    // using the TIJ bar width.
                    if (barcodeTIJ.SymbologyTIJ != "80" && barcodeTIJ.SymbologyTIJ != "71" && barcodeTIJ.SymbologyTIJ != "58" && !barcodeTIJ.verTextoBarcodeTIJ)
                    {
                        barcodeTIJ.imagenBitmapBarcodeTIJ = recortarTextoBarcodeTIJ(barcodeTIJ.imagenBitmapBarcodeTIJ, Convert.ToInt32(barcodeTIJ.barWidthTIJ));
                    }
                    Bitmap imagenRotada;
                    // Rotate_0 and any other value leave the image as it is. This path does
                    // not update objectWidth or objectHeight.
                    switch (barcodeTIJ.Rotation)
                    {
                        // Each rotation copies the bitmap, rotates the copy and stores it back in
                        // the cache. Later calls then return the already rotated image.
                        case RotationAngle.Rotate_90:
                            imagenRotada = new Bitmap(barcodeTIJ.imagenBitmapBarcodeTIJ);
                            imagenRotada.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            barcodeTIJ.imagenBitmapBarcodeTIJ = imagenRotada;
                            break;
                        case RotationAngle.Rotate_180:
                            imagenRotada = new Bitmap(barcodeTIJ.imagenBitmapBarcodeTIJ);
                            imagenRotada.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            barcodeTIJ.imagenBitmapBarcodeTIJ = imagenRotada;
                            break;
                        case RotationAngle.Rotate_270:
                            imagenRotada = new Bitmap(barcodeTIJ.imagenBitmapBarcodeTIJ);
                            imagenRotada.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            barcodeTIJ.imagenBitmapBarcodeTIJ = imagenRotada;
                            break;
                    }
                    return barcodeTIJ.imagenBitmapBarcodeTIJ;
                }
                else//────────────────────────────────────────────────────────────────────────────────────────────────────────Frames
                {
                    // Geometric shapes are converted from millimetres to pixels as value / 25.4 ×
                    // 102.25, then drawn on a transparent ARGB bitmap so only the outline covers
                    // what lies beneath.
                    if (tipo == FieldTypes.Frame)//Grafico Dibujo Frames Cuadrado-Rectangulo
                    {//Grafico Frame Rectangulo
                        FrameAplink pFrame = objeto as FrameAplink;
                        // A zero frame width is stored as 1, which gives a bitmap 1 / 25.4 ×
                        // 102.25 = 4.03, so 4 px wide.
                        if (pFrame.FrameWidth == 0)
                        {
                            pFrame.FrameWidth = 1;
                        }
                        if (pFrame != null)
                        {

                            // Example: a 20 mm side gives 80.51, which rounds to 81 px, and a 0.5
                            // mm line gives 2 px.
                            Int32 tamGrosorBmp = Convert.ToInt32(pFrame.LineWidth / 25.4 * 102.25);
                            Int32 heightBmp = Convert.ToInt32(pFrame.FrameHeight / 25.4 * 102.25);
                            Int32 widthBmp = Convert.ToInt32(pFrame.FrameWidth / 25.4 * 102.25);
                            Bitmap mybitmap = new Bitmap(widthBmp, heightBmp, PixelFormat.Format32bppArgb);
                            g = Graphics.FromImage(mybitmap);
                            g.Clear(Color.Transparent);
                            Pen pluma = new Pen(new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), tamGrosorBmp);
                            // The rectangle is inset by half the pen width because GDI+ centres
                            // the stroke on the path. With a 2 px pen on an 81 px wide bitmap, the
                            // path starts at 1 and is 79 wide, so the whole stroke stays inside.
                            g.DrawRectangle(pluma, 0 + ((float)tamGrosorBmp) / 2, 0 + ((float)tamGrosorBmp) / 2, widthBmp - tamGrosorBmp, heightBmp - tamGrosorBmp);
                            rotacionDelObjeto(pFrame, ref mybitmap);
                            pFrame.objectWidth = Convert.ToInt64(mybitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            pFrame.objectHeight = Convert.ToInt64(mybitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            return mybitmap;
                        }
                    }
                    else if (tipo == FieldTypes.Cercle)//Grafico Dibujo Frames Circulo
                    {//Grafico Frame CercleAplink
                        // A circle uses the same conversion and inset as the frame, with an
                        // ellipse inscribed in its own Graphics.
                        CercleAplink cFrame = objeto as CercleAplink;

                        if (cFrame != null)
                        {

                            Int32 tamGrosorBmp = Convert.ToInt32(cFrame.LineWidth / 25.4 * 102.25);
                            Int32 heightBmp = Convert.ToInt32(cFrame.CercleHeight / 25.4 * 102.25);
                            Int32 widthBmp = Convert.ToInt32(cFrame.CercleWidth / 25.4 * 102.25);
                            Bitmap mybitmap = new Bitmap(widthBmp, heightBmp, PixelFormat.Format32bppArgb);
                            Graphics gra = Graphics.FromImage(mybitmap);
                            gra.Clear(Color.Transparent);
                            Pen pluma = new Pen(new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), tamGrosorBmp);
                            // The ellipse fills the bounding box minus the pen width, so an
                            // unequal width and height give an oval.
                            gra.DrawEllipse(pluma, 0 + ((float)tamGrosorBmp) / 2, 0 + ((float)tamGrosorBmp) / 2, widthBmp - tamGrosorBmp, heightBmp - tamGrosorBmp);
                            rotacionDelObjeto(cFrame, ref mybitmap);
                            cFrame.objectWidth = Convert.ToInt64(mybitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            cFrame.objectHeight = Convert.ToInt64(mybitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            return mybitmap;
                        }
                    }
                    else if (tipo == FieldTypes.Line)//Grafico Linea
                    {
                        // Exceptions on the line path are logged with the method name, and
                        // execution then falls through to the final null return.
                        try
                        {
                            LineAplink pLinea = objeto as LineAplink;
                            Int32 versionCompare = 0;
                            if (pLinea != null)
                            {

                                // The version number is major × 100 + minor of the first two
                                // dotted parts, e.g. "2.49.1" gives 249, which is above 248. A
                                // line with no saved version uses the running application's
                                // version. A part over 32767 throws and is logged below.
                                if (pLinea.versionDesignerComoSeGuardo != null && pLinea.versionDesignerComoSeGuardo != string.Empty)
                                {
                                    String[] versionProducto;
                                    versionProducto = pLinea.versionDesignerComoSeGuardo.Split('.');
                                    if (versionProducto.Length > 1)
                                    {
                                        versionCompare = Convert.ToInt16(versionProducto[0]) * 100 + Convert.ToInt16(versionProducto[1]);
                                    }
                                }
                                else
                                {
                                    String[] versionProducto;
                                    versionProducto = Application.ProductVersion.Split('.');
                                    if (versionProducto.Length > 1)
                                    {
                                        versionCompare = Convert.ToInt16(versionProducto[0]) * 100 + Convert.ToInt16(versionProducto[1]);
                                    }
                                }


                                // Lines from versions above 248 that were not imported from Zebra
                                // are drawn in black at their absolute label position straight
                                // onto the caller's Graphics. The returned bitmap comes from
                                // Bitmap(width, height, Graphics), which takes only its resolution
                                // from g, so the image holds no pixels of the line. No size is
                                // stored.
                                if (versionCompare > 248 && pLinea.ImportadoDeZebra == false)
                                {
                                    Pen pen = new Pen(Color.Black, Convert.ToInt32(pLinea.LineWidth / 25.4 * 102.25));
                                    // The start and end points are converted millimetres: 10 mm
                                    // gives 40.26, which rounds to 40 px.
                                    Point p1 = new Point(Convert.ToInt16(pLinea.PositionX / 25.4 * 102.25), Convert.ToInt16(pLinea.PositionY / 25.4 * 102.25));
                                    Point p2 = new Point(Convert.ToInt16(pLinea.posicionXFinal / 25.4 * 102.25), Convert.ToInt32(pLinea.posicionYFinal / 25.4 * 102.25));
                                    g.DrawLine(pen, p1, p2);
                                    return new Bitmap(Convert.ToInt32(g.VisibleClipBounds.Width), Convert.ToInt32(g.VisibleClipBounds.Height), g);
                                }
                                else if (versionCompare > 248 && pLinea.ImportadoDeZebra == true)
                                {
                                    // For lines imported from Zebra, length, width, start and end
                                    // point go through MilimetersToPixel.
                                    int longitudBmp = Convert.ToInt32(MilimetersToPixel(pLinea.LineLength));
                                    int tamGrosorBmp = Convert.ToInt32(MilimetersToPixel(pLinea.LineWidth));
                                    Pen pluma = new Pen(new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), tamGrosorBmp);
                                    g.DrawLine(pluma, Convert.ToSingle(MilimetersToPixel(pLinea.PositionX)), Convert.ToSingle(MilimetersToPixel(pLinea.PositionY)), Convert.ToSingle(MilimetersToPixel(pLinea.posicionXFinal)), Convert.ToSingle(MilimetersToPixel(pLinea.posicionYFinal)));
                                    return new Bitmap(Convert.ToInt32(g.VisibleClipBounds.Width), Convert.ToInt32(g.VisibleClipBounds.Height), g);

                                }
                                else
                                {
                                    // Older lines: an Alignment of "0" is stored as "1" before
                                    // drawing.
                                    if (pLinea.Alignment == "0")
                                    {
                                        pLinea.Alignment = "1";
                                    }
                                    Int32 tamGrosorBmp;

                                    // The bitmap is length by thickness: 50 mm by 0.5 mm gives
                                    // 201.28 and 2.01, so a 201 × 2 px bitmap.
                                    Int32 longitudBmp = Convert.ToInt32(pLinea.LineLength / 25.4 * 102.25);
                                    tamGrosorBmp = Convert.ToInt32(pLinea.LineWidth / 25.4 * 102.25);

                                    Bitmap myLinea = new Bitmap(longitudBmp, tamGrosorBmp);
                                    g = Graphics.FromImage(myLinea);
                                    // Clear fills the whole bitmap with the draw colour, so the
                                    // line appears as a solid bar whatever DrawLine adds.
                                    g.Clear(C_COLOR_OBJECTS_TO_DRAW);
                                    Pen pluma = new Pen(new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), tamGrosorBmp);
                                    // The end point is recomputed in millimetres from the
                                    // rotation: 0 and 180 run along X, 90 and 270 along Y. For
                                    // example, X 10, Y 5, length 50 at 0 degrees ends at (60, 5).
                                    if (pLinea.Rotation == RotationAngle.Rotate_0 || pLinea.Rotation == RotationAngle.Rotate_180)
                                    {
                                        pLinea.posicionYFinal = Convert.ToSingle(pLinea.PositionY);
                                        pLinea.posicionXFinal = Convert.ToSingle(pLinea.PositionX + pLinea.LineLength);
                                    }
                                    if (pLinea.Rotation == RotationAngle.Rotate_90 || pLinea.Rotation == RotationAngle.Rotate_270)
                                    {
                                        pLinea.posicionYFinal = Convert.ToSingle(pLinea.PositionY + pLinea.LineLength);
                                        pLinea.posicionXFinal = Convert.ToSingle(pLinea.PositionX);
                                    }

                                    // The bar is always drawn horizontally. Vertical and reversed
                                    // orientations come from rotacionDelObjeto.
                                    g.DrawLine(pluma, 0, 0, longitudBmp, 0);//Grafico linea Normal -> 0 grados

                                    rotacionDelObjeto(pLinea, ref myLinea);
                                    pLinea.objectWidth = Convert.ToInt64(myLinea.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                    pLinea.objectHeight = Convert.ToInt64(myLinea.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                    return myLinea;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName
                       + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        }
                    }
                    //────────────────────────────────────────────────────────────────────────────────────────────────────────Imagenes────────────────────────────────
                    else if (tipo == FieldTypes.Image)
                    {
                        // ImageAplink pictures are loaded from their file and scaled. A missing
                        // file gives a 100 × 100 white placeholder with a diagonal cross and a
                        // border in the draw colour.
                        if (objeto is ImageAplink)
                        {//Grafico Imagen
                            ImageAplink myPrintable = objeto as ImageAplink;
                            if (myPrintable != null)
                            {
                                Bitmap image;
                                // new Bitmap(path) holds the file open until disposed, so the
                                // loaded source is copied and disposed further down.
                                if (File.Exists(myPrintable.Path) == true)
                                {
                                    Bitmap mybitmap2 = new Bitmap(myPrintable.Path);
                                    Int32 width = mybitmap2.Width, height = mybitmap2.Height;
                                    // On the first render, and for any TextRichObject, the file's
                                    // pixel size is scaled by C_SCREEN_DPI / C_SCREEN_EVNORIA and
                                    // the picture is marked as resized.
                                    if (myPrintable.ImgRedimensionada == false || objeto is TextRichObject)
                                    {
                                        width = Convert.ToInt32((mybitmap2.Width / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        height = Convert.ToInt32((mybitmap2.Height / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        image = new Bitmap(mybitmap2, new Size(width, height));
                                        myPrintable.ImgRedimensionada = true;
                                    }
                                    else
                                    {
                                        // While a format is being opened, an already resized
                                        // picture goes back to its file size. Otherwise its stored
                                        // manual size, run through the same factor, decides the
                                        // output.
                                        if (abriendoFormato == true && myPrintable.ImgRedimensionada == true)
                                        {
                                            width = Convert.ToInt32((mybitmap2.Width / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                            height = Convert.ToInt32((mybitmap2.Height / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        }
                                        else if (myPrintable.ImgRedimensionada == true)
                                        {
                                            width = Convert.ToInt32((myPrintable.ImgWidthManual / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                            height = Convert.ToInt32((myPrintable.ImgHeightManual / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        }
                                        else
                                        {
                                            width = Convert.ToInt32((mybitmap2.Width / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                            height = Convert.ToInt32((mybitmap2.Height / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        }

                                        // A computed width or height of zero or less keeps the
                                        // file's own pixel size rather than creating an empty
                                        // bitmap.
                                        if (width > 0 && height > 0)
                                        {
                                            image = new Bitmap(mybitmap2, new Size(width, height));
                                        }
                                        else
                                        {
                                            image = new Bitmap(mybitmap2);

                                        }
                                    }
                                    // The resolution is set to C_SCREEN_DPI, and the size actually
                                    // used is stored in ImgWidthManual and ImgHeightManual for the
                                    // next render.
                                    image.SetResolution(C_SCREEN_DPI, C_SCREEN_DPI);
                                    myPrintable.ImgHeightManual = height;
                                    myPrintable.ImgWidthManual = width;
                                    mybitmap2.Dispose();
                                }
                                else
                                {
                                    // The placeholder's rectangle runs from 0 to 100, so its right
                                    // and bottom edges fall just outside the 100 px bitmap.
                                    image = new Bitmap(100, 100, PixelFormat.Format24bppRgb);
                                    Graphics g3 = Graphics.FromImage(image);
                                    g3.Clear(Color.White);
                                    g3.DrawLine(new Pen(C_COLOR_OBJECTS_TO_DRAW), 0, 0, 100, 100);
                                    g3.DrawLine(new Pen(C_COLOR_OBJECTS_TO_DRAW), 100, 0, 0, 100);
                                    g3.DrawRectangle(new Pen(C_COLOR_OBJECTS_TO_DRAW), 0, 0, 100, 100);

                                }

                                // The stored size is taken from the rotated picture, so a 90
                                // degree rotation swaps width and height.
                                rotacionDelObjeto(myPrintable, ref image);
                                myPrintable.objectWidth = Convert.ToInt64(image.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                myPrintable.objectHeight = Convert.ToInt64(image.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                return image;

                            }
                        }
                        else//Grafico imagen laser
                        {
                            // Laser images keep their file's pixel size. Only the resolution is
                            // set, and objectWidth and objectHeight are not updated.
                            ImageLaser myPrintable = objeto as ImageLaser;
                            if (myPrintable != null)
                            {
                                Bitmap mybitmap;
                                if (File.Exists(myPrintable.Path) == true)
                                {
                                    // The source bitmap is copied at the same size and then
                                    // disposed, which releases the file handle.
                                    Bitmap mybitmap2 = new Bitmap(myPrintable.Path);
                                    Int32 width = Convert.ToInt32(mybitmap2.Width), height = Convert.ToInt32(mybitmap2.Height);
                                    mybitmap = new Bitmap(mybitmap2, new Size(width, height));
                                    mybitmap.SetResolution(C_SCREEN_DPI, C_SCREEN_DPI);
                                    mybitmap2.Dispose();
                                }
                                else
                                {
                                    // Same 100 × 100 crossed placeholder as for ImageAplink when
                                    // the file is missing.
                                    mybitmap = new Bitmap(100, 100, PixelFormat.Format24bppRgb);
                                    Graphics g3 = Graphics.FromImage(mybitmap);
                                    g3.Clear(Color.White);
                                    g3.DrawLine(new Pen(C_COLOR_OBJECTS_TO_DRAW), 0, 0, 100, 100);
                                    g3.DrawLine(new Pen(C_COLOR_OBJECTS_TO_DRAW), 100, 0, 0, 100);
                                    g3.DrawRectangle(new Pen(C_COLOR_OBJECTS_TO_DRAW), 0, 0, 100, 100);
                                }
                                rotacionDelObjeto(myPrintable, ref mybitmap);
                                return mybitmap;
                            }
                        }
                    }
                    else if (tipo == FieldTypes.Turno)
                    {
                        // Shift text rebuilds NombreVariable from dicTurno as a Shift call listing
                        // "time;name" pairs in the dictionary's enumeration order, with colons
                        // removed from the time. For example, entries 06:00→A and 14:00→B give
                        // Shift("0600;A","1400;B").
                        TextTurnoAplink textObject = null;
                        textObject = objeto as TextTurnoAplink;
                        Font objectFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObject);
                        SizeF measString;

                        if (textObject.dicTurno != null && textObject.dicTurno.Count > 0)
                        {
                            // With an empty or null dictionary, NombreVariable keeps whatever
                            // value it had.
                            textObject.NombreVariable = "Shift(";
                            int counter = 0;
                            foreach (KeyValuePair<string, string> keyPair in textObject.dicTurno)
                            {
                                // Only the first pair is written without a leading comma, which
                                // keeps the argument list well-formed.
                                if (counter == 0)
                                {
                                    string hora = keyPair.Key.Replace(":", "");
                                    string textNombre = keyPair.Value;
                                    textObject.NombreVariable = textObject.NombreVariable + "\"" + hora + ";" + textNombre + "\"";
                                    counter++;
                                }
                                else
                                {
                                    string hora = keyPair.Key.Replace(":", "");
                                    string textNombre = keyPair.Value;
                                    textObject.NombreVariable = textObject.NombreVariable + ",\"" + hora + ";" + textNombre + "\"";
                                    counter++;
                                }

                            }
                            textObject.NombreVariable = textObject.NombreVariable + ")";
                        }
                        // Empty text is stored as a single space so measurement and the bitmap get
                        // a non-zero size. Null text is not replaced.
                        if (textObject.text == string.Empty)
                        {
                            textObject.text = " ";
                        }
                        if (objectFont != null)
                        {
                            measString = g.MeasureString(textObject.text, objectFont);
                        }
                        else
                        {
                            measString = g.MeasureString(textObject.text, new Font("Verdana", (Int32)(textObject.tamano * 102.25 / 25.4)));
                        }
                        Bitmap myObject1;
                        // The measured size is truncated by the int casts, e.g. 52.9 gives 52, and
                        // the text is drawn from the origin with no layout rectangle.
                        myObject1 = new Bitmap((int)measString.Width, (int)measString.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        g = Graphics.FromImage(myObject1);
                        g.Clear(Color.White);

                        if (objectFont != null)
                        {
                            g.DrawString(textObject.text, objectFont, new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), new Point(0, 0));
                        }
                        else
                        {
                            g.DrawString(textObject.text, new Font("Verdana", (float)(textObject.tamano * 102.25 / 25.4), System.Drawing.GraphicsUnit.Pixel), new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), new Point(0, 0));
                        }
                        //RotationAngle
                        rotacionDelObjeto(textObject, ref myObject1);
                        textObject.objectWidth = Convert.ToInt64(myObject1.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        textObject.objectHeight = Convert.ToInt64(myObject1.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        return myObject1;
                    }
                    else if (tipo == FieldTypes.Formula)
                    {
                        // Formula text is re-evaluated on every render through valorDeUnaFormula,
                        // and the result is stored in FormulaResult and drawn. An empty result
                        // becomes a single space.
                        TextFormulaAplink textObject = null;
                        textObject = objeto as TextFormulaAplink;
                        Font objectFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObject);
                        textObject.FormulaResult = valorDeUnaFormula(textObject);
                        if (textObject.FormulaResult == string.Empty)
                        {
                            textObject.FormulaResult = " ";
                        }
                        SizeF measString;
                        if (objectFont != null)
                        {
                            measString = g.MeasureString(textObject.FormulaResult, objectFont);
                        }
                        else
                        {
                            // The fallback Verdana is sized from tamano with the same int
                            // truncation as on the text path.
                            measString = g.MeasureString(textObject.FormulaResult, new Font("Verdana", (Int32)(textObject.tamano * 102.25 / 25.4)));
                        }
                        // Like the shift path, the bitmap size truncates the measured width and
                        // height.
                        Bitmap myObject1 = new Bitmap((int)measString.Width, (int)measString.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                        g = Graphics.FromImage(myObject1);
                        g.Clear(Color.White);


                        if (objectFont != null)
                        {
                            g.DrawString(textObject.FormulaResult, objectFont, new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), new Point(0, 0));
                        }
                        else
                        {
                            g.DrawString(textObject.FormulaResult, new Font("Verdana", (float)(textObject.tamano * 102.25 / 25.4), System.Drawing.GraphicsUnit.Pixel), new SolidBrush(C_COLOR_OBJECTS_TO_DRAW), new Point(0, 0));
                        }
                        // Width scaling follows the same percentage rule as the text path, with
                        // zero stored as 100.
                        if (textObject.tamanoAnchura == 0)
                        {
                            textObject.tamanoAnchura = 100;
                        }

                        if (textObject.tamanoAnchura != 100)
                        {
                            // For example, a 150 px result at 60% gives 90 px, parsed through the
                            // culture-aware separator helper.
                            Int32 tamanoDelQueQuierenAnchura = Convert.ToInt32(Convert.ToDouble(CambiarElSeparadorDeDecimalesPorElCulture((((myObject1.Width / 100d) * textObject.tamanoAnchura).ToString()))));
                            myObject1 = new Bitmap(myObject1, tamanoDelQueQuierenAnchura, myObject1.Height);
                        }

                        //RotationAngle
                        rotacionDelObjeto(textObject, ref myObject1);
                        // Unlike the text path, the size here is stored after rotation.
                        textObject.objectWidth = Convert.ToInt64(myObject1.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        textObject.objectHeight = Convert.ToInt64(myObject1.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        return myObject1;
                    }

                }
            }
            // Reached only when no branch returned: an unmatched tipo, a frame, circle, line or
            // image cast that produced null, an older line branch skipped because its object was
            // null, or a logged line exception.
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName
                       + "." + MethodBase.GetCurrentMethod().Name);
            return null;

        }
    }
}
