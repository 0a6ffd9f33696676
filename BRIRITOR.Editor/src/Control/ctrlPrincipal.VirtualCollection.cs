/*
 * Renders a list of label domain objects into a LabelObjectCollection, pairing each object with a
 * bitmap drawn the way the editor canvas draws it. A chain of type tests picks a field type for
 * each object. A shared colour rule marks objects that are non-printable or come from an external
 * data source. One branch per field type then measures, draws, scales and rotates the image, adds
 * it to the collection, and writes the pixel-derived size and order id back onto the object. The
 * objects are changed as they are rendered: zero sizes get defaults, and empty texts, barcode
 * codes and names, line end points and image sizes are rewritten. The Graphics parameter is also
 * reassigned to each new bitmap's surface, so later objects in the loop see it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace BRIRITOR.Editor.Control

{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Processes objetos in list order and returns them paired with their bitmaps. g is the
        /// drawing surface used for measuring text and for the line branches. The caller's surface
        /// is only used until a branch reassigns g to a bitmap it has just created.
        /// redimensionarImagen only matters for ImageAplink objects: false makes them keep their
        /// natural size instead of the stored manual size.
        /// </summary>
        public LabelObjectCollection addListColeccionVirtualComoSiPasaraPorElCanvas(
            List<BRIRITOR.Editor.Domain.BaseObject> objetos,
            Graphics g,
            bool redimensionarImagen = true
        )
        {
            // The method name is read through reflection so that the INI and FIN lines bracket the
            // run in the debug log. If an exception escapes, FIN is never written.
            Log.Debug(
                "INI: "
                    + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName
                    + "."
                    + System.Reflection.MethodInfo.GetCurrentMethod().Name
            );
            // Gets one entry per object that renders, or an error image for a failed barcode. A
            // line whose branch throws before Add gets no entry. The order id that Add returns is
            // copied onto most objects.
            LabelObjectCollection listaDeRetorno = new LabelObjectCollection();
            // Objects are handled strictly in index order. Because g is reassigned inside several
            // branches, what a later object measures against depends on the objects before it.
            for (int indice = 0; indice < objetos.Count; indice++)
            {
                BRIRITOR.Editor.Domain.BaseObject objetoGUI;
                objetoGUI = objetos[indice];
                // FixedText is the default, so an object of a type not tested below goes through
                // the text branch.
                ctrlPrincipal.FieldTypes fieldType = ctrlPrincipal.FieldTypes.FixedText;
                // The first matching test wins. If one of these domain types derived from another,
                // moving a test would change which branch renders it.
                if (objetoGUI is BRIRITOR.Editor.Domain.TextLiteralAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.FixedText;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.TextVariableAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.VariableText;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.TextCounterAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Counter;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.TextDateTimeAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Datetime;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Barcode;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.FrameAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Frame;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.CercleAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Cercle;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.LineAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Line;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.ImageAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Image;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.TextTurnoAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Turno;
                }
                else if (objetoGUI is BRIRITOR.Editor.Domain.TextFormulaAplink)
                {
                    fieldType = ctrlPrincipal.FieldTypes.Formula;
                }
                // The object's own colour is used unless the printable or external-data-source
                // checks below replace it.
                System.Drawing.Color colorConExternalDatasource = objetoGUI.Color;
                // Any exception while setting these modes is swallowed, so a surface that rejects
                // them does not stop the loop.
                try
                {
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                }
                catch { }
                // Printable is compared case-insensitively against "YES", so "no" gives gray even
                // for an external-data-source object. A null Printable counts as printable and
                // falls through to the external checks.
                if (
                    objetoGUI != null
                    && objetoGUI.Printable != null
                    && objetoGUI.Printable.ToUpper() != "YES"
                )
                {
                    colorConExternalDatasource = Color.LightSlateGray;
                }
                else if (objetoGUI != null)
                {
                    // The lost-connection test runs after the external test, so an object with
                    // both flags set ends up BlueViolet rather than Tomato.
                    if (objetoGUI.EsDeExternalDatasource)
                    {
                        colorConExternalDatasource = Color.Tomato;
                    }
                    if (objetoGUI.EsDeExternalDatasourcePerdidaLAConexion)
                    {
                        colorConExternalDatasource = Color.BlueViolet;
                    }
                }
                // Literal, variable, counter and date-time texts share one renderer. Their
                // differences come only from properties on the TextObject.
                if (
                    fieldType == ctrlPrincipal.FieldTypes.FixedText
                    || fieldType == ctrlPrincipal.FieldTypes.VariableText
                    || fieldType == ctrlPrincipal.FieldTypes.Counter
                    || fieldType == ctrlPrincipal.FieldTypes.Datetime
                )
                {
                    // The as-cast gives null for a non-TextObject. The code below dereferences
                    // textObject without checking for null.
                    BRIRITOR.Editor.Domain.TextObject textObject = null;
                    textObject = objetoGUI as BRIRITOR.Editor.Domain.TextObject;
                    // The font is always requested with the FixedText field type, whatever the
                    // object's real kind is. A null font sends measuring and drawing to the
                    // Verdana fallback below.
                    System.Drawing.Font fuente = TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, textObject);
                    SizeF SizeTexto;
                    if (fuente != null)
                    {
                        if (textObject.text != null && textObject.text != string.Empty)
                        {
                            // Measuring on g gives the bitmap size in g's units. That is why a
                            // text measured after an earlier object has reassigned g is measured
                            // against that object's bitmap surface.
                            SizeTexto = g.MeasureString(textObject.text, fuente);
                            // Small single-line fonts get 5 extra units of width. For example, a
                            // 9-point font measuring 80 wide becomes 85, while a 10-point font or
                            // any multiline text keeps its measured width.
                            if (fuente.SizeInPoints < 10 && textObject.Multilinea == false)
                            {
                                SizeTexto.Width = Convert.ToSingle(SizeTexto.Width + 5);
                            }
                            // A value of -1 in both Multilinea_Alto and Multilinea_Ancho marks a
                            // multiline literal whose box has never been sized. On that first
                            // render the measured size is recorded. Later renders skip this block
                            // and use the stored size at the bitmap step.
                            if (
                                textObject is BRIRITOR.Editor.Domain.TextLiteralAplink
                                && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea
                                && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alto
                                    == -1
                                && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Ancho
                                    == -1
                            )
                            {
                                if (
                                    ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_AutoSize
                                    == false
                                )
                                {
                                    // Without autosize, the recorded width gets 15% slack. A
                                    // measured width of 200 becomes 230 before it is stored.
                                    SizeTexto.Width = Convert.ToSingle(SizeTexto.Width * 1.15d);
                                }
                                ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alto =
                                    (double)SizeTexto.Height;
                                ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Ancho =
                                    (double)SizeTexto.Width;
                            }
                        }
                        else
                        {
                            // An empty or null text is replaced on the object itself by the word
                            // "Empty". The placeholder therefore persists and is what gets drawn
                            // and measured from then on.
                            textObject.text = "Empty";
                            SizeTexto = g.MeasureString(textObject.text, fuente);
                        }
                    }
                    else
                    {
                        if (textObject.text != null && textObject.text != string.Empty)
                        {
                            // The fallback size is tamano × 102.25 / 25.4, truncated to int and
                            // given in points, the default unit of this Font constructor. For
                            // example, tamano 5 gives 20.13, so a 20-point Verdana is used for
                            // measuring.
                            SizeTexto = g.MeasureString(
                                textObject.text,
                                new Font(
                                    "Verdana",
                                    (
                                        (int)(textObject.tamano * 102.25d / 25.4d)
                                    )
                                )
                            );
                        }
                        else
                        {
                            textObject.text = "Empty";
                            SizeTexto = g.MeasureString(
                                textObject.text,
                                new Font(
                                    "Verdana",
                                    (
                                        (int)(textObject.tamano * 102.25d / 25.4d)
                                    )
                                )
                            );
                        }
                    }
                    // The original exception is discarded by the catch, so the fatal message never
                    // carries its cause. The whole render up to Add sits inside this try.
                    try
                    {
                        // Convert.ToInt32 rounds to the nearest integer, ties to even, so 10.5
                        // becomes 10 and 11.5 becomes 12. A text measuring zero in either
                        // direction makes the Bitmap constructor throw, and the catch below turns
                        // that into the fatal error. The 24-bit RGB format has no alpha, so the
                        // background is opaque.
                        System.Drawing.Bitmap b = new System.Drawing.Bitmap(
                            Convert.ToInt32(SizeTexto.Width),
                            Convert.ToInt32(SizeTexto.Height),
                            System.Drawing.Imaging.PixelFormat.Format24bppRgb
                        );
                        // From here on, g draws into this bitmap. It stays that way after the loop
                        // moves on, so the next object measures through this surface rather than
                        // the caller's.
                        g = System.Drawing.Graphics.FromImage(b);
                        // A multiline literal with a positive stored box ignores the measurement.
                        // The bitmap and the layout rectangle are rebuilt at the stored width and
                        // height, so the box keeps its size even when the text changes.
                        if (
                            textObject is BRIRITOR.Editor.Domain.TextLiteralAplink
                            && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea
                            && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alto
                                > 0
                            && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Ancho
                                > 0
                        )
                        {
                            // The stored sizes are doubles and are rounded half-to-even. A stored
                            // 120.5 becomes 120.
                            int anchoMM = Convert.ToInt32(
                                Convert.ToInt32(
                                    ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Ancho
                                )
                            );
                            int altoMM = Convert.ToInt32(
                                Convert.ToInt32(
                                    ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alto
                                )
                            );
                            // SizeTexto is replaced as well, so the layout rectangle below matches
                            // the new bitmap rather than the measured text.
                            SizeTexto = new Size(
                                Convert.ToInt32(
                                    ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Ancho
                                ),
                                Convert.ToInt32(
                                    ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alto
                                )
                            );
                            // The first bitmap is replaced by one of the stored size, and g is
                            // moved onto it.
                            b = new System.Drawing.Bitmap(
                                Convert.ToInt32(anchoMM),
                                Convert.ToInt32(altoMM),
                                System.Drawing.Imaging.PixelFormat.Format24bppRgb
                            );
                            g = System.Drawing.Graphics.FromImage(b);
                        }
                        // Clearing to white gives an opaque background. SingleBitPerPixelGridFit
                        // draws aliased, grid-fitted glyphs. TextContrast 12 is the top of GDI+'s
                        // 0–12 range.
                        g.Clear(Color.White);
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        g.TextContrast = 12;
                        // DrawString with a rectangle wraps text that is too wide and clips it at
                        // the rectangle's edges, so the bitmap size also bounds the visible text.
                        System.Drawing.RectangleF rect = new System.Drawing.RectangleF(
                            0,
                            0,
                            Convert.ToSingle(SizeTexto.Width),
                            Convert.ToSingle(SizeTexto.Height)
                        );
                        // A new StringFormat starts with near alignment on both axes. Non-literal
                        // text and literals without an alignment value are drawn top-left.
                        StringFormat stringFormat = new StringFormat();
                        // After the alignment is applied, every literal, multiline or not, has its
                        // current box written back as whole pixels, truncated. This is how a later
                        // render finds positive stored sizes at the bitmap step.
                        if (textObject is BRIRITOR.Editor.Domain.TextLiteralAplink)
                        {
                            if (
                                ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alineacion
                                    != null
                                && ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alineacion
                                    != string.Empty
                            )
                            {
                                // Alignment is applied to both axes together, so "right" puts the
                                // text in the bottom-right corner and "center" centres it both
                                // ways. Any value other than "right", "center" or "left" acts like
                                // "left".
                                switch (
                                    ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alineacion
                                )
                                {
                                    case "right":
                                        stringFormat.Alignment = StringAlignment.Far;
                                        stringFormat.LineAlignment = StringAlignment.Far;
                                        break;
                                    case "center":
                                        stringFormat.Alignment = StringAlignment.Center;
                                        stringFormat.LineAlignment = StringAlignment.Center;
                                        break;
                                    case "left":
                                        stringFormat.Alignment = StringAlignment.Near;
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        break;
                                    default:
                                        stringFormat.Alignment = StringAlignment.Near;
                                        stringFormat.LineAlignment = StringAlignment.Near;
                                        break;
                                }
                            }
                            ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Alto =
                                (int)SizeTexto.Height;
                            ((BRIRITOR.Editor.Domain.TextLiteralAplink)textObject).Multilinea_Ancho =
                                (int)SizeTexto.Width;
                        }
                        // The drawing font is picked from the same null test as the measuring
                        // font, so a text measured with the object's font is also drawn with it.
                        if (fuente != null)
                        {
                            // Autosize takes priority over Multilinea. Its text is flattened to
                            // one line by removing every espacioMultilinea marker and every
                            // Environment.NewLine, and the rectangle then decides the wrapping.
                            if (textObject.Multilinea_AutoSize)
                            {
                                fuente = TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, textObject);
                                string textoSinSaltoLinea = textObject.text.Replace(
                                    espacioMultilinea,
                                    ""
                                );
                                textoSinSaltoLinea = textoSinSaltoLinea.Replace(
                                    System.Environment.NewLine,
                                    ""
                                );
                                g.DrawString(
                                    textoSinSaltoLinea,
                                    fuente,
                                    new SolidBrush(colorConExternalDatasource),
                                    rect,
                                    stringFormat
                                );
                            }
                            else if (textObject.Multilinea)
                            {
                                // Plain multiline removes only the espacioMultilinea markers, so
                                // explicit newlines still break lines inside the rectangle.
                                fuente = TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, textObject);
                                string textoConSaltoLinea = textObject.text.Replace(
                                    espacioMultilinea,
                                    ""
                                );
                                g.DrawString(
                                    textoConSaltoLinea,
                                    fuente,
                                    new SolidBrush(colorConExternalDatasource),
                                    rect,
                                    stringFormat
                                );
                            }
                            else
                            {
                                // A single-line text is drawn exactly as stored, including any
                                // leading spaces.
                                g.DrawString(
                                    textObject.text,
                                    fuente,
                                    new SolidBrush(colorConExternalDatasource),
                                    rect,
                                    stringFormat
                                );
                            }
                        }
                        else
                        {
                            // The fallback drawing font is sized in pixels from the untruncated
                            // value. For example, tamano 5 gives a 20.13-pixel Verdana.
                            g.DrawString(
                                textObject.text,
                                new Font(
                                    "Verdana",
                                    (float)(textObject.tamano * 102.25d / 25.4),
                                    GraphicsUnit.Pixel
                                ),
                                new SolidBrush(colorConExternalDatasource),
                                rect,
                                stringFormat
                            );
                        }
                        // A width percentage of 0 is treated as 100 and saved, so the next branch
                        // only runs for a real stretch or shrink.
                        if (textObject.tamanoAnchura == 0)
                        {
                            textObject.tamanoAnchura = 100;
                        }
                        if (textObject.tamanoAnchura != 100)
                        {
                            // The new width is a percentage of the bitmap width. For example, a
                            // width of 200 at 75 gives 150. The value goes through a string and
                            // CambiarElSeparadorDeDecimalesPorElCulture before it is parsed back,
                            // and Convert.ToInt32 then rounds it half-to-even.
                            int nuevaAnchura = Convert.ToInt32(
                                Convert.ToDouble(
                                    CambiarElSeparadorDeDecimalesPorElCulture(
                                        (
                                            b.Width / 100d * textObject.tamanoAnchura
                                        ).ToString()
                                    )
                                )
                            );
                            // This Bitmap constructor scales the whole image to the new width
                            // while keeping its height, so the glyphs themselves are stretched or
                            // squeezed.
                            b = new System.Drawing.Bitmap(b, nuevaAnchura, b.Height);
                        }
                        // The object sizes come from the unrotated bitmap, because
                        // rotacionDelObjeto only runs afterwards.
                        textObject.objectWidth = Convert.ToInt64(
                            b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        textObject.objectHeight = Convert.ToInt64(
                            b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        // b is passed by reference. Everything after this line, including the
                        // saved copy and the collection entry, uses whatever bitmap
                        // rotacionDelObjeto leaves in b.
                        rotacionDelObjeto(textObject, ref b);
                        // With enviarComoImagenFija set, a resized copy is also written to disk
                        // and its full path is stored on the object.
                        if (textObject.enviarComoImagenFija == true)
                        {
                            DateTime tm = DateTime.Now;
                            // A fresh name is built from the local time: day, month, two-digit
                            // year, hours, minutes, seconds and milliseconds, then ".bmp".
                            string nombreArchivo = tm.ToString("ddMMyyHHmmssfff") + ".bmp";
                            // Once a path has been stored, its file name is reused, so later
                            // renders overwrite the same file instead of creating new ones.
                            if (textObject.enviarComoImagenFijaPath != null)
                            {
                                nombreArchivo = Path.GetFileName(
                                    textObject.enviarComoImagenFijaPath
                                );
                            }
                            // Both sides are scaled by 180 / 102.25 and rounded. For example, a
                            // bitmap 100 wide gives 100 × 180 / 102.25 = 176.04, so the copy is
                            // 176 wide.
                            int anchoMM = Convert.ToInt32((b.Width * 180) / 102.25);
                            int altoMM = Convert.ToInt32((b.Height * 180) / 102.25);
                            System.Drawing.Size SizeImagenFormateada = new System.Drawing.Size(
                                anchoMM,
                                altoMM
                            );
                            System.Drawing.Bitmap imagenFormateada = new System.Drawing.Bitmap(
                                b,
                                SizeImagenFormateada
                            );
                            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                            // The copy is tagged 96 dpi regardless of its size. The
                            // C:/BRIRITOR/IMAGES folder must exist; if Save fails, the catch below
                            // replaces the error with the translated fatal message.
                            imagenFormateada.SetResolution(96f, 96f);
                            imagenFormateada.Save("C:/BRIRITOR/IMAGES/" + nombreArchivo);
                            // Storing the full path here is what makes the next render reuse this
                            // file name.
                            textObject.enviarComoImagenFijaPath =
                                "C:/BRIRITOR/IMAGES/" + nombreArchivo;
                        }
                        // With no machine set, the TJX test is skipped and every text goes through
                        // the general trimming below.
                        if (machine != null)
                        {
                            if (
                                machine.PRINTER_TYPE.ToString()
                                    .ToUpper()
                                    .Equals(ctrlPrincipal.MachineTypes.TJX.ToString())
                            )
                            {
                                // On TJX printers, a text with no leading space has its bitmap
                                // replaced by the result of RecortarBitmapMargenInicialFuente. A
                                // text that starts with a space keeps its bitmap as drawn.
                                if (!textObject.text.StartsWith(" "))
                                {
                                    Bitmap bRecortado = RecortarBitmapMargenInicialFuente(b);
                                    listaDeRetorno.Add(textObject, bRecortado);
                                }
                                else
                                {
                                    listaDeRetorno.Add(textObject, b);
                                }
                                // continue jumps to the next object, so TJX text never reaches
                                // RecortarBitmapMargenes below.
                                continue;
                            }
                        }
                        // Single-line text passes through RecortarBitmapMargenes. textObject goes
                        // by reference and may be replaced, and what is added is whatever that
                        // call returns. Multiline text keeps its full box.
                        if (!textObject.Multilinea)
                        {
                            b = RecortarBitmapMargenes(b, ref textObject);
                        }
                        // The order id returned for text is not copied onto the object, unlike in
                        // the other branches.
                        listaDeRetorno.Add(textObject, b);
                    }
                    catch
                    {
                        // Any failure inside the try, such as a zero-sized bitmap, a failed save
                        // or a failed trim, ends the whole call with this translated message.
                        throw new Exception(Traductor("Frm_Main_Fatal_Error_Processing_Image"));
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Barcode)
                {
                    // barcodeObject is read again later for creadoParaUnTJX. It is null if
                    // objetoGUI does not implement iBarcodeObject.
                    BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject barcodeObject = null;
                    barcodeObject = objetoGUI as BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject;
                    // A BarcodeFormulaAplink with a PickCode whose GTIN variable name is not empty
                    // is rendered as a voice pick code image instead of going through the barcode
                    // library.
                    if (
                        objetoGUI is BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                        && ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI).PickCode
                            != null
                        && ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI).PickCode
                            .NombreVariableGtin != string.Empty
                    )
                    {
                        // The image is built only while PickCode.imgVoicePickCode is null. After
                        // that the cached bitmap is reused on every render, even if the variables
                        // change.
                        if (
                            ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI).PickCode
                                .imgVoicePickCode == null
                        )
                        {
                            // Each of the three variable names is resolved to its current text
                            // through DevolverTextoDeUnObjetoVariable.
                            string GTIN = DevolverTextoDeUnObjetoVariable(
                                ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI)
                                    .PickCode.NombreVariableGtin
                            );
                            string Date = DevolverTextoDeUnObjetoVariable(
                                ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI)
                                    .PickCode.NombreVariableDate
                            );
                            string Batch = DevolverTextoDeUnObjetoVariable(
                                ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI)
                                    .PickCode.NombreVariableLote
                            );
                            // Compute receives GTIN, Batch and Date in that order, which differs
                            // from the order they were fetched in above.
                            string imageString =
                                BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.Compute(
                                    GTIN,
                                    Batch,
                                    Date
                                );
                            // The height is rounded to Int16 when it is handed to getBitmap. For
                            // example, 12.5 becomes 12 and 13.5 becomes 14.
                            double altoDelCodigo =
                                ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI)
                                    .PickCode.height;
                            ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI)
                                .PickCode.imgVoicePickCode =
                                BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.getBitmap(
                                    Convert.ToInt16(altoDelCodigo),
                                    imageString
                                );
                        }
                        System.Drawing.Bitmap imgVoicePickCode =
                            ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI)
                                .PickCode.imgVoicePickCode;
                        // The voice pick image goes in unrotated. Its order id is copied only when
                        // it is -1 or greater, after the sizes are set.
                        long idOrden = listaDeRetorno.Add(objetoGUI, imgVoicePickCode);
                        objetoGUI.objectWidth = Convert.ToInt64(
                            imgVoicePickCode.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        objetoGUI.objectHeight = Convert.ToInt64(
                            imgVoicePickCode.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        if (idOrden > -1)
                        {
                            objetoGUI.intIdOrden = idOrden;
                        }
                        // Skips every barcode-library step below for this object.
                        continue;
                    }
                    else if (
                        machine.PRINTER_TYPE.ToString()
                            .ToUpper()
                            .Equals(ctrlPrincipal.MachineTypes.Aplink.ToString().ToUpper())
                        || barcodeObject.creadoParaUnTJX
                    )
                    {
                        // Reached when the printer type, upper-cased, equals Aplink, or when the
                        // object was made for a TJX. The rest go to the TIJ branch at the end. A
                        // TextObject view of the same object carries the size, font and order id.
                        BRIRITOR.Editor.Domain.TextObject textObject;
                        textObject = objetoGUI as BRIRITOR.Editor.Domain.TextObject;
                        // A font size of 0 is replaced by 10 and saved before the font is fetched.
                        if (textObject.tamano == 0)
                        {
                            textObject.tamano = 10;
                        }
                        System.Drawing.Font fuente = TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, textObject);
                        BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject barcode =
                            (BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objetoGUI;
                        // A new library instance is made for each barcode, with millimetres as its
                        // unit. Every size assigned below is therefore in millimetres.
                        Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional Barcode =
                            new Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional();
                        Barcode.BarcodeUnit = Neodynamic
                            .WinControls
                            .BarcodeProfessional
                            .BarcodeUnit
                            .Millimeter;
                        // Symbology, font and segments per row are copied straight from the
                        // object. Tilde processing is always on for QR codes.
                        Barcode.Symbology = barcode.Symbology;
                        Barcode.Font = fuente;                        
                        Barcode.SegmentsPerRow = barcode.pSegPerRow;
                        Barcode.QRCodeProcessTilde = true;
                        {
                            // Fixed codes take their data from barcode.code or from the object's
                            // text. Variable codes are resolved from a formula or variable name in
                            // the else branch.
                            if (barcode.tipoDeCodigoVariableOFijo == BRIRITOR.Editor.Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo)
                            {
                                // GS1-128, GS1 DataMatrix and GS1-wizard QR codes follow the same
                                // pattern: a stored code wins, and otherwise the text is
                                // interpreted as a formula.
                                if (barcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128)
                                {
                                    // A stored code is handed to the library, and the text is then
                                    // set to whatever Barcode.Code holds after the assignment, so
                                    // both stay in step.
                                    if (barcode.code != null && barcode.code != string.Empty)
                                    {
                                        Barcode.Code = barcode.code;
                                        if(Barcode.Code!=null && Barcode.Code != string.Empty)
                                        {
                                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                                        }
                                        else
                                        {
                                            // If the library's code comes back empty, the object's
                                            // text is used as the code instead.
                                            Barcode.Code = (barcode as BRIRITOR.Editor.Domain.TextObject).text;
                                        }                                        
                                    }
                                    else if ((barcode.code == null || barcode.code == string.Empty) && barcode is BRIRITOR.Editor.Domain.TextObject)
                                    {
                                        // With no stored code, the text is interpreted by
                                        // InterpretarFormula, and the result becomes both the
                                        // stored code and the text. The next render therefore
                                        // takes the branch above.
                                        if ((barcode as BRIRITOR.Editor.Domain.TextObject).text != null)
                                        {
                                            barcode.code = (barcode as BRIRITOR.Editor.Domain.TextObject).text;
                                            barcode.code = InterpretarFormula((barcode as BRIRITOR.Editor.Domain.TextObject).text);
                                            Barcode.Code = barcode.code;
                                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                                        }
                                    }
                                }
                                else if (barcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                                {
                                    // A GS1 DataMatrix never shows its human-readable text. The
                                    // object is set to NoVisible and the library's display is
                                    // switched off.
                                    barcode.posicionDelCodigo = BRIRITOR.Editor.Domain.Barcodes.PosicionDelCodigo.NoVisible;
                                    Barcode.DisplayCode = false;
                                    if (barcode.code != null && barcode.code != string.Empty)
                                    {
                                        Barcode.Code = barcode.code;
                                        if (Barcode.Code != null && Barcode.Code != string.Empty)
                                        {
                                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                                        }
                                        else
                                        {
                                            Barcode.Code = (barcode as BRIRITOR.Editor.Domain.TextObject).text;
                                        }
                                    }
                                    else if ((barcode.code == null || barcode.code == string.Empty) && barcode is BRIRITOR.Editor.Domain.TextObject)
                                    {
                                        if ((barcode as BRIRITOR.Editor.Domain.TextObject).text != null)
                                        {
                                            barcode.code = (barcode as BRIRITOR.Editor.Domain.TextObject).text;
                                            barcode.code = InterpretarFormula((barcode as BRIRITOR.Editor.Domain.TextObject).text);
                                            Barcode.Code = barcode.code;
                                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                                        }
                                    }
                                }
                                else if (barcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode
                              && barcode.WizardGS1)
                                {
                                    // Same handling as the GS1-128 case, applied to QR codes built
                                    // with the GS1 wizard.
                                    if (barcode.code != null && barcode.code != string.Empty)
                                    {
                                        Barcode.Code = barcode.code;
                                        if (Barcode.Code != null && Barcode.Code != string.Empty)
                                        {
                                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                                        }
                                        else
                                        {
                                            Barcode.Code = (barcode as BRIRITOR.Editor.Domain.TextObject).text;
                                        }
                                    }
                                    else if ((barcode.code == null || barcode.code == string.Empty) && barcode is BRIRITOR.Editor.Domain.TextObject)
                                    {
                                        if ((barcode as BRIRITOR.Editor.Domain.TextObject).text != null)
                                        {
                                            barcode.code = (barcode as BRIRITOR.Editor.Domain.TextObject).text;
                                            barcode.code = InterpretarFormula((barcode as BRIRITOR.Editor.Domain.TextObject).text);
                                            Barcode.Code = barcode.code;
                                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                                        }
                                    }
                                }
                                else
                                {
                                    // Only the two 2-of-5 symbologies take the object's
                                    // StartStopChar setting for showing start and stop characters.
                                    if (barcode.Symbology
                                            == Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .Symbology
                                                .Industrial2of5
                                        || barcode.Symbology
                                            == Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .Symbology
                                                .Interleaved2of5
                                    )
                                    {
                                        Barcode.DisplayStartStopChar = barcode.StartStopChar;
                                    }
                                    // An empty code is filled from the text and then replaced by
                                    // the InterpretarFormula result of that text. A null text
                                    // leaves the code empty.
                                    if (barcode.code == null || barcode.code == string.Empty)
                                    {
                                        if (
                                            barcode is BRIRITOR.Editor.Domain.TextObject
                                            && (barcode as BRIRITOR.Editor.Domain.TextObject).text
                                                != null
                                        )
                                        {
                                            barcode.code = (
                                                barcode as BRIRITOR.Editor.Domain.TextObject
                                            ).text;
                                            barcode.code = InterpretarFormula(
                                                (
                                                    barcode as BRIRITOR.Editor.Domain.TextObject
                                                ).text
                                            );
                                        }
                                    }
                                    Barcode.Code = barcode.code;
                                    // With a "Digit5" supplement type, a code of exactly 17
                                    // characters keeps only its first 12 as the main code. The
                                    // 5-digit supplement itself always comes from eanSupplyCode,
                                    // not from the remaining characters.
                                    if (
                                        barcode.eanSupplyType != null
                                        && barcode.eanSupplyType != string.Empty
                                        && barcode.eanSupplyType.Equals("Digit5")
                                    )
                                    {
                                        if (barcode.code.Length == 17)
                                        {
                                            string finalCode = barcode.code.Substring(0, 12);
                                            Barcode.Code = finalCode;
                                            Barcode.EanUpcSupplement =
                                                Neodynamic
                                                    .WinControls
                                                    .BarcodeProfessional
                                                    .Supplement
                                                    .Digits5;
                                            Barcode.EanUpcSupplementCode =
                                                barcode.eanSupplyCode;
                                        }
                                        else
                                        {
                                            Barcode.Code = barcode.code;
                                            Barcode.EanUpcSupplement =
                                                Neodynamic
                                                    .WinControls
                                                    .BarcodeProfessional
                                                    .Supplement
                                                    .Digits5;
                                            Barcode.EanUpcSupplementCode =
                                                barcode.eanSupplyCode;
                                            // Codes of any other length keep their full value, and
                                            // a 3 mm top margin is added in this case only.
                                            Barcode.TopMargin = 3;
                                        }
                                    }
                                    (barcode as BRIRITOR.Editor.Domain.TextObject).text =
                                        Barcode.Code;
                                }
                            }
                            else
                            {
                                // formulaName is read through the class and
                                // iFormulaObjectFormulanName through the iFormulaObject interface.
                                // The two can differ if the interface member is implemented
                                // separately.
                                string formulaName = string.Empty;
                                string iFormulaObjectFormulanName = string.Empty;
                                // For GS1-128 and GS1 DataMatrix, the formula name is rebuilt by
                                // getFormulaNameDeUnGS11128 and saved on the object before both
                                // names are read.
                                if (
                                    (
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).Symbology
                                        == Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .Symbology
                                            .GS1_128
                                    )
                                )
                                {
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).FormulaName = getFormulaNameDeUnGS11128(
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ;
                                    formulaName = (
                                        (
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ).FormulaName;
                                    iFormulaObjectFormulanName =
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            ) as BRIRITOR.Editor.Domain.iFormulaObject
                                        ).FormulaName;
                                }
                                else if (
                                    (
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).Symbology
                                        == Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .Symbology
                                            .GS1DataMatrix
                                    )
                                )
                                {
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).FormulaName = getFormulaNameDeUnGS11128(
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ;
                                    formulaName = (
                                        (
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ).FormulaName;
                                    iFormulaObjectFormulanName =
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            ) as BRIRITOR.Editor.Domain.iFormulaObject
                                        ).FormulaName;
                                }
                                else
                                {
                                    formulaName = (
                                        (
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ).FormulaName;
                                    iFormulaObjectFormulanName =
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            ) as BRIRITOR.Editor.Domain.iFormulaObject
                                        ).FormulaName;
                                }
                                // When formulaName is not null, the interface name is looked up if
                                // it is non-empty, and formulaName otherwise. When formulaName is
                                // null, every path looks up the interface name.
                                BRIRITOR.Editor.Domain.BaseObject variableObject;
                                if (formulaName != null)
                                {
                                    if (
                                        iFormulaObjectFormulanName == null
                                        || iFormulaObjectFormulanName == string.Empty
                                    )
                                    {
                                        variableObject = getVariableObject(formulaName);
                                    }
                                    else
                                    {
                                        variableObject = getVariableObject(
                                            iFormulaObjectFormulanName
                                        );
                                    }
                                }
                                else
                                {
                                    if (formulaName == null || formulaName == string.Empty)
                                    {
                                        if (iFormulaObjectFormulanName != null)
                                        {
                                            variableObject = getVariableObject(
                                                iFormulaObjectFormulanName
                                            );
                                        }
                                        else
                                        {
                                            variableObject = getVariableObject(
                                                iFormulaObjectFormulanName
                                            );
                                        }
                                    }
                                    else
                                    {
                                        variableObject = getVariableObject(
                                            iFormulaObjectFormulanName
                                        );
                                    }
                                }
                                // A found variable supplies its text only if it is a TextObject.
                                // Any other kind of variable gives an empty code, which the render
                                // step later replaces with barcode.code.
                                if (variableObject != null)
                                {
                                    if (variableObject is BRIRITOR.Editor.Domain.TextObject)
                                    {
                                        Barcode.Code = (
                                            variableObject as BRIRITOR.Editor.Domain.TextObject
                                        ).text;
                                    }
                                    else
                                    {
                                        Barcode.Code = string.Empty;
                                    }
                                }
                                else
                                {
                                    // With no matching variable, the interface name is evaluated
                                    // as a formula, and an empty result falls back to the object's
                                    // own text.
                                    try
                                    {
                                        Barcode.Code = InterpretarFormula(
                                            iFormulaObjectFormulanName
                                        );
                                        if (Barcode.Code == string.Empty)
                                        {
                                            Barcode.Code = (
                                                (
                                                    objetoGUI
                                                        as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                )
                                            ).text;
                                        }
                                        // All double quotes are removed, so a formula result of
                                        // "ABC" in quotes becomes ABC.
                                        if (Barcode.Code.Contains("\""))
                                        {
                                            Barcode.Code = Barcode.Code.Replace("\"", "");
                                        }
                                        // A result that still contains "Right(" is taken as
                                        // unevaluated, and barcode.code is run through
                                        // InterpretarFormula instead.
                                        if (Barcode.Code.Contains("Right("))
                                        {
                                            Barcode.Code = InterpretarFormula(barcode.code);
                                        }
                                    }
                                    catch
                                    {
                                        // Any exception while resolving the formula leaves the
                                        // library with the raw stored code.
                                        Barcode.Code = barcode.code;
                                    }
                                }
                            }
                        }
                        // A bar height of 0 becomes 6 and is saved on the object.
                        if (barcode.BarHeight == 0)
                        {
                            barcode.BarHeight = 6;
                        }
                        // Guard bars are 15% taller than the bars, so a height of 6 gives 6.9.
                        Barcode.GuardBarHeight = (barcode.BarHeight * 1.15d);
                        if (barcode.BarWidth == 0)
                        {
                            barcode.BarWidth = 3;
                        }
                        // The stored width is divided by 180 and multiplied by 25.4 to get
                        // millimetres. The default of 3 gives 3 / 180 × 25.4 = 0.4233 mm.
                        Barcode.BarWidth = (barcode.BarWidth / 180d) * 25.4f;
                        Barcode.BarHeight = barcode.BarHeight;
                        // Styles 1 and 2 both give horizontal bearer bars, and 0 turns them off.
                        // Any other value leaves the library default.
                        switch (barcode.BearerBarStyle)
                        {
                            case 0:
                                Barcode.BearerBarStyle =
                                    Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                                break;
                            case 1:
                                Barcode.BearerBarStyle =
                                    Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.HorizontalBars;
                                break;
                            case 2:
                                Barcode.BearerBarStyle =
                                    Neodynamic
                                        .WinControls
                                        .BarcodeProfessional
                                        .BearerBarStyle
                                        .HorizontalBars;
                                break;
                            default:
                                break;
                        }
                        // A bearer bar width of 0 becomes 1 and is saved.
                        if (barcode.BearerBarWidth == 0)
                        {
                            barcode.BearerBarWidth = 1;
                        }
                        Barcode.BearerBarWidth = barcode.BearerBarWidth;
                        // The bar-width adjustment applies only to linear symbologies. QR and both
                        // DataMatrix variants skip it.
                        if (
                            Barcode.Symbology
                                != Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .Symbology
                                    .QRCode
                            && Barcode.Symbology
                                != Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .Symbology
                                    .DataMatrix
                            && Barcode.Symbology
                                != Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .Symbology
                                    .GS1DataMatrix
                        )
                        {
                            // A negative adjustment is reset to 1 and saved before
                            // CalcularBarWidthAdjustment combines it with the millimetre bar
                            // width.
                            if (barcode.BarWidthAdjust < 0)
                            {
                                barcode.BarWidthAdjust = 1;
                            }
                            Barcode.BarWidthAdjustment = CalcularBarWidthAdjustment(
                                Barcode.BarWidth,
                                barcode.BarWidthAdjust
                            );
                        }
                        // The checksum flag always mirrors AddCheckDigit, whatever the library
                        // default is.
                        if (barcode.AddCheckDigit)
                        {
                            Barcode.AddChecksum = true;
                        }
                        else
                        {
                            Barcode.AddChecksum = false;
                        }
                        // The quiet zone is passed through unchanged.
                        Barcode.QuietZoneWidth = barcode.QuietZone;
                        // A ratio of 0 gives the library a ratio of 1, but unlike the defaults
                        // above, the object keeps its 0.
                        if (barcode.Ratio == 0)
                        {
                            Barcode.BarRatio = 1;
                        }
                        else
                        {
                            Barcode.BarRatio = barcode.Ratio;
                        }
                        // GS1 DataMatrix and TJX-made barcodes are saved as NoVisible, so the
                        // switch below always hides their text.
                        if (
                            barcode.Symbology
                            == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix
                        )
                        {
                            barcode.posicionDelCodigo =
                                BRIRITOR.Editor.Domain.Barcodes.PosicionDelCodigo.NoVisible;
                        }
                        if (barcode.creadoParaUnTJX)
                        {
                            barcode.posicionDelCodigo =
                                BRIRITOR.Editor.Domain.Barcodes.PosicionDelCodigo.NoVisible;
                        }
                        // Only NoVisible, Arriba and Debajo change the library. Any other value
                        // keeps the library's own text position.
                        switch (barcode.posicionDelCodigo)
                        {
                            case BRIRITOR.Editor.Domain.Barcodes.PosicionDelCodigo.NoVisible:
                                Barcode.DisplayCode = false;
                                break;
                            case BRIRITOR.Editor.Domain.Barcodes.PosicionDelCodigo.Arriba:
                                Barcode.CodeAlignment =
                                    Neodynamic.WinControls.BarcodeProfessional.Alignment.AboveCenter;
                                break;
                            case BRIRITOR.Editor.Domain.Barcodes.PosicionDelCodigo.Debajo:
                                Barcode.CodeAlignment =
                                    Neodynamic.WinControls.BarcodeProfessional.Alignment.BelowCenter;
                                break;
                            default:
                                break;
                        }
                        // Both DataMatrix variants use automatic encoding and take their format
                        // from formatDatamatrix.
                        if (
                            barcode.Symbology
                                == Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .Symbology
                                    .DataMatrix
                            || barcode.Symbology
                                == Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .Symbology
                                    .GS1DataMatrix
                        )
                        {
                            Barcode.DataMatrixEncoding =
                                Neodynamic.WinControls.BarcodeProfessional.DataMatrixEncoding.AutoSelect;
                            // The format is picked by exact, case-sensitive match. "C8x18" maps to
                            // C8x18, and the other listed names map to the matching Size values.
                            // An unlisted name leaves the library default.
                            if (
                                barcode.formatDatamatrix != null
                                && barcode.formatDatamatrix != string.Empty
                            )
                            {
                                switch (barcode.formatDatamatrix.ToString())
                                {
                                    case "Auto":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .Auto;
                                        break;
                                    case "C8x18":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .C8x18;
                                        break;
                                    case "C8x32":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .Size8x32;
                                        break;
                                    case "C12x26":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .Size12x26;
                                        break;
                                    case "C12x36":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .Size12x36;
                                        break;
                                    case "C16x36":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .Size16x36;
                                        break;
                                    case "C16x48":
                                        Barcode.DataMatrixFormat =
                                            Neodynamic
                                                .WinControls
                                                .BarcodeProfessional
                                                .DataMatrixFormat
                                                .Size16x48;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // An empty or null format selects Auto.
                                Barcode.DataMatrixFormat =
                                    Neodynamic
                                        .WinControls
                                        .BarcodeProfessional
                                        .DataMatrixFormat
                                        .Auto;
                            }
                            // A module size of 0 becomes 10 and is saved. 10 / 180 × 25.4 gives
                            // 1.4111 mm.
                            if (barcode.DataMatrixModuleSize == 0)
                            {
                                barcode.DataMatrixModuleSize = 10;
                            }
                            Barcode.DataMatrixModuleSize =
                                (barcode.DataMatrixModuleSize / 180d) * 25.4f;
                            // A non-empty CodePage is also applied here, through the QR
                            // byte-encoding property.
                            if (barcode.CodePage != null && barcode.CodePage != string.Empty)
                            {
                                Barcode.QRCodeByteEncodingName = barcode.CodePage;
                            }
                        }
                        else if (
                            barcode.Symbology
                            == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode
                        )
                        {
                            // The encoding is set twice. The second assignment, Automatic, is the
                            // one that stays, with "utf-8" as the byte encoding unless CodePage
                            // replaces it below.
                            Barcode.QRCodeEncoding =
                                Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .QRCodeEncoding
                                    .ExtendedChannelInterpretationUTF8;
                            Barcode.QRCodeByteEncodingName = "utf-8";
                            Barcode.QRCodeVersion =
                                Neodynamic.WinControls.BarcodeProfessional.QRCodeVersion.Automatic;
                            // The error-correction level and automatic version come from the
                            // object and the library, not from the data length.
                            Barcode.QRCodeErrorCorrectionLevel = barcode.QRErrorLevel;
                            Barcode.QRCodeEncoding =
                                Neodynamic
                                    .WinControls
                                    .BarcodeProfessional
                                    .QRCodeEncoding
                                    .Automatic;
                            // A QR module size of 0 becomes 10 and is saved.
                            if (barcode.QRModuleSize == 0)
                            {
                                barcode.QRModuleSize = 10;
                            }
                            // Unlike the other printer-type checks, this one compares the enum
                            // directly. TJX machines divide the module size by 300 instead of 180.
                            if (machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                            {
                                Barcode.QRCodeModuleSize =
                                    (barcode.QRModuleSize / 300) * 25.4f;
                            }
                            else
                            {
                                // Other machines use the same 180-based conversion as the bars. A
                                // size of 10 gives 1.4111 mm.
                                Barcode.QRCodeModuleSize =
                                    (barcode.QRModuleSize / 180d) * 25.4f;
                            }
                            if (barcode.CodePage != null && barcode.CodePage != string.Empty)
                            {
                                Barcode.QRCodeByteEncodingName = barcode.CodePage;
                            }
                        }
                        else if (
                           barcode.Symbology
                           == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode
                       )
                        {
                            // An explicit Aztec module size wins. Otherwise it is derived from
                            // BarWidth, which is at least 3 here unless it was stored negative,
                            // and saved. A BarWidth of 3 gives 0.4233.
                            if (barcode.AztecCodeModuleSize > 0)
                            {
                                Barcode.AztecCodeModuleSize = barcode.AztecCodeModuleSize;
                            }
                            else
                            {
                                if (barcode.BarWidth > 0)
                                {
                                    barcode.AztecCodeModuleSize = ((barcode.BarWidth) / 180d) * 25.4d;
                                    Barcode.AztecCodeModuleSize = barcode.AztecCodeModuleSize;
                                }
                            }
                        }
                        else if (
                            barcode.Symbology
                            == Neodynamic.WinControls.BarcodeProfessional.Symbology.Pharmacode
                        )
                        {
                            // The thin bar comes from BarWidth, and spacing and thick bar are
                            // fixed multiples of it. A BarWidth of 3 gives 0.4233, 0.8467 and 1.27
                            // mm.
                            Barcode.PharmacodeThinBarWidth = (barcode.BarWidth / 180d) * 25.4f;
                            Barcode.PharmacodeBarsSpacing = (Barcode.PharmacodeThinBarWidth * 2);
                            Barcode.PharmacodeThickBarWidth = (Barcode.PharmacodeThinBarWidth * 3);
                        }
                        // This Digit5 step runs for fixed and variable codes alike, after all
                        // other setup. With Digit5, the library code therefore comes from
                        // barcode.code even when a variable or formula was resolved above.
                        if (
                            barcode.eanSupplyType != null
                            && barcode.eanSupplyType != string.Empty
                            && barcode.eanSupplyType.Equals("Digit5")
                        )
                        {
                            if (barcode.code.Length == 17)
                            {
                                string finalCode = barcode.code.Substring(0, 12);
                                Barcode.Code = finalCode;
                                Barcode.EanUpcSupplement =
                                    Neodynamic
                                        .WinControls
                                        .BarcodeProfessional
                                        .Supplement
                                        .Digits5;
                                Barcode.EanUpcSupplementCode = barcode.eanSupplyCode;
                            }
                            else
                            {
                                Barcode.Code = barcode.code;
                                Barcode.EanUpcSupplement =
                                    Neodynamic
                                        .WinControls
                                        .BarcodeProfessional
                                        .Supplement
                                        .Digits5;
                                Barcode.EanUpcSupplementCode = barcode.eanSupplyCode;
                            }
                            (barcode as BRIRITOR.Editor.Domain.TextObject).text = Barcode.Code;
                        }
                        // A non-external barcode uses the shared colour, which may be gray or
                        // BlueViolet. An external one is Tomato even when it is non-printable,
                        // unlike text, where gray takes priority.
                        if (!((BRIRITOR.Editor.Domain.BaseObject)barcode).EsDeExternalDatasource)
                        {
                            Barcode.ForeColor = colorConExternalDatasource;
                            Barcode.BarColor = colorConExternalDatasource;
                            Barcode.BorderColor = colorConExternalDatasource;
                            Barcode.TextForeColor = colorConExternalDatasource;
                        }
                        else if (((BRIRITOR.Editor.Domain.BaseObject)barcode).EsDeExternalDatasource)
                        {
                            Barcode.ForeColor = Color.Tomato;
                            Barcode.BarColor = Color.Tomato;
                            Barcode.BorderColor = Color.Tomato;
                            Barcode.TextForeColor = Color.Tomato;
                        }
                        // Lost connection is applied last, so it overrides both cases above.
                        if (((BRIRITOR.Editor.Domain.BaseObject)barcode).EsDeExternalDatasourcePerdidaLAConexion)
                        {
                            Barcode.ForeColor = Color.BlueViolet;
                            Barcode.BarColor = Color.BlueViolet;
                            Barcode.BorderColor = Color.BlueViolet;
                            Barcode.TextForeColor = Color.BlueViolet;
                        }
                        // A nameless barcode is named "Barcode" followed by the count that
                        // contarPorTiposDeObjetos returns for its type.
                        if (
                            ((BRIRITOR.Editor.Domain.BaseObject)barcode).Name == null
                            || ((BRIRITOR.Editor.Domain.BaseObject)barcode).Name == string.Empty
                        )
                        {
                            ((BRIRITOR.Editor.Domain.BaseObject)barcode).Name =
                                "Barcode" + contarPorTiposDeObjetos(barcode.GetType()).ToString();
                        }
                        // Codabar start and stop letters are matched case-insensitively, A to D.
                        // Any other letter keeps the library default.
                        if (barcode.Characterstart != null && barcode.Characterstart != string.Empty)
                        {
                            switch (barcode.Characterstart.ToString().ToUpper())
                            {
                                case "A":
                                    Barcode.CodabarStartChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .A;
                                    break;
                                case "B":
                                    Barcode.CodabarStartChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .B;
                                    break;
                                case "C":
                                    Barcode.CodabarStartChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .C;
                                    break;
                                case "D":
                                    Barcode.CodabarStartChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .D;
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (barcode.Characterfinish != null && barcode.Characterfinish != string.Empty)
                        {
                            switch (barcode.Characterfinish.ToString().ToUpper())
                            {
                                case "A":
                                    Barcode.CodabarStopChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .A;
                                    break;
                                case "B":
                                    Barcode.CodabarStopChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .B;
                                    break;
                                case "C":
                                    Barcode.CodabarStopChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .C;
                                    break;
                                case "D":
                                    Barcode.CodabarStopChar =
                                        Neodynamic
                                            .WinControls
                                            .BarcodeProfessional
                                            .CodabarStartStopChar
                                            .D;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // If ExisteNombreDeObjeto reports the name as taken, names Barcode0,
                        // Barcode1 and so on are tried until a free one is found. With Barcode0
                        // and Barcode1 taken, the object becomes Barcode2. The loop ends only when
                        // one is free.
                        if (ExisteNombreDeObjeto(objetoGUI.Name))
                        {
                            bool tm = false;
                            int i = 0;
                            while (tm == false)
                            {
                                if (!ExisteNombreDeObjeto("Barcode" + i.ToString()))
                                {
                                    objetoGUI.Name = "Barcode" + i.ToString();
                                    tm = true;
                                }
                                else
                                {
                                    i = i + 1;
                                }
                            }
                        }
                        // Rendering failures here fall back to a second attempt using the GS1
                        // formula name, and then to an error image. Setup failures above are not
                        // caught.
                        try
                        {
                            // An empty library code is refilled from barcode.code for both the
                            // code and the text shown.
                            if (Barcode.Code == string.Empty)
                            {
                                Barcode.Code = barcode.code;
                                Barcode.Text = barcode.code;
                            }
                            System.Drawing.Bitmap imagen =
                                (System.Drawing.Bitmap)Barcode.GetBarcodeImage();
                            rotacionDelObjeto((BRIRITOR.Editor.Domain.BaseObject)barcode, ref imagen);
                            long idOrden = listaDeRetorno.Add(
                                (BRIRITOR.Editor.Domain.BaseObject)barcode,
                                imagen
                            );
                            // textObject is the same object as barcode, so the sizes and order id
                            // land on the barcode, taken after rotation.
                            textObject.objectWidth = Convert.ToInt64(
                                imagen.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                            );
                            textObject.objectHeight = Convert.ToInt64(
                                imagen.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                            );
                            // Same on-disk copy as for text: the name is reused or timestamped,
                            // and the image is scaled by 180 / 102.25.
                            if (
                                ((BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)barcode)
                                    .enviarComoImagenFija == true
                            )
                            {
                                DateTime tm = DateTime.Now;
                                string nombreArchivo = tm.ToString("ddMMyyHHmmssfff") + ".bmp";
                                if (
                                    (
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).enviarComoImagenFijaPath != null
                                    )
                                )
                                {
                                    nombreArchivo = Path.GetFileName(
                                        (
                                            (
                                                (
                                                    objetoGUI
                                                        as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                )
                                            ).enviarComoImagenFijaPath
                                        )
                                    );
                                }
                                int anchoMM = Convert.ToInt32((imagen.Width * 180) / 102.25);
                                int altoMM = Convert.ToInt32((imagen.Height * 180) / 102.25);
                                System.Drawing.Size SizeImagenFormateada =
                                    new System.Drawing.Size(anchoMM, altoMM);
                                System.Drawing.Bitmap imagenFormateada =
                                    new System.Drawing.Bitmap(imagen, SizeImagenFormateada);
                                // A TJX-made barcode keeps the scaled copy in
                                // imagenBitmapBarcodeTIJ, the cache the TIJ branch adds directly
                                // when it is set.
                                if (barcodeObject.creadoParaUnTJX)
                                {
                                    (
                                        objetoGUI as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                    ).imagenBitmapBarcodeTIJ = imagenFormateada;
                                }
                                g.PixelOffsetMode =
                                    System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                g.InterpolationMode =
                                    System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                imagenFormateada.SetResolution(96f, 96f);
                                imagenFormateada.Save("C:/BRIRITOR/IMAGES/" + nombreArchivo);
                                (
                                    objetoGUI as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                ).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + nombreArchivo;
                            }
                            if (idOrden > -1)
                            {
                                textObject.intIdOrden = idOrden;
                            }
                        }
                        catch (System.Exception)
                        {
                            // The retry replaces both the code and FormulaName with the value
                            // getFormulaNameDeUnGS11128 rebuilds, then re-derives the library code
                            // before drawing again.
                            try
                            {
                                string formulaName;
                                formulaName = getFormulaNameDeUnGS11128(
                                    (
                                        objetoGUI
                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                    )
                                );
                                (
                                    (
                                        objetoGUI
                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                    )
                                ).code = formulaName;
                                (
                                    (
                                        objetoGUI
                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                    )
                                ).FormulaName = formulaName;
                                // GS1 symbologies take their code from interPretarFormulaGS1. The
                                // result of the extra InterpretarFormula call is not kept.
                                if (
                                    (
                                        (
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ).Symbology
                                    == Neodynamic
                                        .WinControls
                                        .BarcodeProfessional
                                        .Symbology
                                        .GS1_128
                                )
                                {
                                    BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        barcodeFormulaAplinkInterPretarFormulaGS1 =
                                            interPretarFormulaGS1(
                                                (
                                                    objetoGUI
                                                        as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                )
                                            );
                                    InterpretarFormula(
                                        barcodeFormulaAplinkInterPretarFormulaGS1.code.ToString()
                                    );
                                    Barcode.Code =
                                        barcodeFormulaAplinkInterPretarFormulaGS1.code;
                                }
                                else if (
                                    (
                                        (
                                            objetoGUI
                                                as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        )
                                    ).Symbology
                                    == Neodynamic
                                        .WinControls
                                        .BarcodeProfessional
                                        .Symbology
                                        .GS1DataMatrix
                                )
                                {
                                    BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                        barcodeFormulaAplinkInterPretarFormulaGS1 =
                                            interPretarFormulaGS1(
                                                (
                                                    objetoGUI
                                                        as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                )
                                            );
                                    InterpretarFormula(
                                        barcodeFormulaAplinkInterPretarFormulaGS1.code.ToString()
                                    );
                                    Barcode.Code =
                                        barcodeFormulaAplinkInterPretarFormulaGS1.code;
                                }
                                else
                                {
                                    // Other symbologies use InterpretarFormula of the code just
                                    // saved.
                                    string text = InterpretarFormula(
                                        (objetoGUI as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink).code.ToString()
                                    );
                                    Barcode.Code = text;
                                }
                                // This is the same draw, add, size and save sequence as the first
                                // attempt, without the TJX cache step.
                                System.Drawing.Bitmap imagen =
                                    (System.Drawing.Bitmap)Barcode.GetBarcodeImage();
                                rotacionDelObjeto((BRIRITOR.Editor.Domain.BaseObject)barcode, ref imagen);
                                long idOrden = listaDeRetorno.Add(
                                    (BRIRITOR.Editor.Domain.BaseObject)barcode,
                                    imagen
                                );
                                textObject.objectWidth = Convert.ToInt64(
                                    imagen.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                                );
                                textObject.objectHeight = Convert.ToInt64(
                                    imagen.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                                );
                                if (
                                    (
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).enviarComoImagenFija == true
                                    )
                                )
                                {
                                    DateTime tm = DateTime.Now;
                                    string nombreArchivo =
                                        tm.ToString("ddMMyyHHmmssfff") + ".bmp";
                                    if (
                                        (
                                            (
                                                (
                                                    objetoGUI
                                                        as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                )
                                            ).enviarComoImagenFijaPath != null
                                        )
                                    )
                                    {
                                        nombreArchivo = Path.GetFileName(
                                            (
                                                (
                                                    (
                                                        objetoGUI
                                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                    )
                                                ).enviarComoImagenFijaPath
                                            )
                                        );
                                    }
                                    int anchoMM = Convert.ToInt32((imagen.Width * 180) / 102.25);
                                    int altoMM = Convert.ToInt32((imagen.Height * 180) / 102.25);
                                    System.Drawing.Size SizeImagenFormateada =
                                        new System.Drawing.Size(anchoMM, altoMM);
                                    System.Drawing.Bitmap imagenFormateada =
                                        new System.Drawing.Bitmap(imagen, SizeImagenFormateada);
                                    g.PixelOffsetMode =
                                        System.Drawing.Drawing2D.PixelOffsetMode.Half;
                                    g.InterpolationMode =
                                        System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                    imagenFormateada.SetResolution(96f, 96f);
                                    imagenFormateada.Save("C:/BRIRITOR/IMAGES/" + nombreArchivo);
                                    (
                                        objetoGUI
                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                    ).enviarComoImagenFijaPath =
                                        "C:/BRIRITOR/IMAGES/" + nombreArchivo;
                                }
                                if (idOrden > -1)
                                {
                                    textObject.intIdOrden = idOrden;
                                }
                            }
                            catch
                            {
                                // If the retry also fails, a built-in error image stands in for
                                // the barcode, so the object still appears in the collection.
                                System.Drawing.Bitmap imagenError = new System.Drawing.Bitmap(
                                    BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras
                                );
                                long idOrden = listaDeRetorno.Add(
                                    (BRIRITOR.Editor.Domain.BaseObject)barcode,
                                    imagenError
                                );
                                // The control's Error flag is set. Nothing in this method clears
                                // it.
                                Error = true;
                                // Here the order id is copied without the -1 check used elsewhere.
                                textObject.intIdOrden = idOrden;
                                if (
                                    (
                                        (
                                            (
                                                objetoGUI
                                                    as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                            )
                                        ).enviarComoImagenFija == true
                                    )
                                )
                                {
                                    DateTime tm = DateTime.Now;
                                    string nombreArchivo =
                                        tm.ToString("ddMMyyHHmmssfff") + ".bmp";
                                    if (
                                        (
                                            (
                                                (
                                                    objetoGUI
                                                        as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                )
                                            ).enviarComoImagenFijaPath != null
                                        )
                                    )
                                    {
                                        nombreArchivo = Path.GetFileName(
                                            (
                                                (
                                                    (
                                                        objetoGUI
                                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                                    )
                                                ).enviarComoImagenFijaPath
                                            )
                                        );
                                    }
                                    // The error image is saved at its own size, without the 180 /
                                    // 102.25 rescale the real barcodes get.
                                    imagenError.SetResolution(96f, 96f);
                                    imagenError.Save("C:/BRIRITOR/IMAGES/" + nombreArchivo);
                                    (
                                        objetoGUI
                                            as BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink
                                    ).enviarComoImagenFijaPath =
                                        "C:/BRIRITOR/IMAGES/" + nombreArchivo;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the TIJ path for barcodes that are neither on an Aplink printer
                        // nor made for a TJX. Its image is held on the object in
                        // imagenBitmapBarcodeTIJ.
                        BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink item =
                            (BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink)objetoGUI;
                        bool anadidoDesdeCache = false;
                        // A cached image is added at once, and that collection entry keeps this
                        // bitmap even though the field is reassigned below.
                        if (item.imagenBitmapBarcodeTIJ != null)
                        {
                            long idOrden = listaDeRetorno.Add(
                                item,
                                item.imagenBitmapBarcodeTIJ
                            );
                            item.intIdOrden = idOrden;
                            anadidoDesdeCache = true;
                        }
                        else if (item.imagenBitmapBarcodeTIJ == null)
                        {
                            // Without a cache, getImagenBarcodeTIJ is called. The steps below read
                            // imagenBitmapBarcodeTIJ afterwards, so they rely on that call having
                            // set it.
                            getImagenBarcodeTIJ(item);
                        }
                        // For symbologies other than "80", "71" and "58", with the text hidden,
                        // the image is passed through recortarTextoBarcodeTIJ with barWidthTIJ
                        // rounded to an int.
                        if (
                            item.SymbologyTIJ != "80"
                            && item.SymbologyTIJ != "71"
                            && item.SymbologyTIJ != "58"
                            && !item.verTextoBarcodeTIJ
                        )
                        {
                            item.imagenBitmapBarcodeTIJ = recortarTextoBarcodeTIJ(
                                item.imagenBitmapBarcodeTIJ,
                                Convert.ToInt32(item.barWidthTIJ)
                            );
                        }
                        // A rotated copy replaces the cached field. Rotate_0 and any other value
                        // leave it as it is.
                        switch (item.Rotation)
                        {
                            case BRIRITOR.Editor.Domain.RotationAngle.Rotate_90:
                                Bitmap imagenRotada = new Bitmap(
                                    item.imagenBitmapBarcodeTIJ
                                );
                                imagenRotada.RotateFlip(
                                    System.Drawing.RotateFlipType.Rotate90FlipNone
                                );
                                item.imagenBitmapBarcodeTIJ = imagenRotada;
                                break;
                            case BRIRITOR.Editor.Domain.RotationAngle.Rotate_180:
                                imagenRotada = new Bitmap(item.imagenBitmapBarcodeTIJ);
                                imagenRotada.RotateFlip(
                                    System.Drawing.RotateFlipType.Rotate180FlipNone
                                );
                                item.imagenBitmapBarcodeTIJ = imagenRotada;
                                break;
                            case BRIRITOR.Editor.Domain.RotationAngle.Rotate_270:
                                imagenRotada = new Bitmap(item.imagenBitmapBarcodeTIJ);
                                imagenRotada.RotateFlip(
                                    System.Drawing.RotateFlipType.Rotate270FlipNone
                                );
                                item.imagenBitmapBarcodeTIJ = imagenRotada;
                                break;
                        }
                        // An image that was not taken from the cache is added only after cropping
                        // and rotation, and gets the order id.
                        if (!anadidoDesdeCache)
                        {
                            long IdOrden2 = listaDeRetorno.Add(
                                item,
                                item.imagenBitmapBarcodeTIJ
                            );
                            item.intIdOrden = IdOrden2;
                        }
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Frame)
                {
                    // The frame width is defaulted before the null test. A width of 0 becomes 1
                    // and is saved.
                    BRIRITOR.Editor.Domain.FrameAplink Frame = objetoGUI as BRIRITOR.Editor.Domain.FrameAplink;
                    if (Frame.FrameWidth == 0)
                    {
                        Frame.FrameWidth = 1;
                    }
                    if (Frame != null)
                    {
                        int FrameWidthPixeles,
                            FrameHeigthPixeles;
                        // Each size is divided by 25.4, multiplied by 102.25 and rounded. A line
                        // of 1 gives 4.03, so 4 pixels. A frame 20 by 10 gives 81 by 40.
                        int LineWidthPixeles = Convert.ToInt32(
                            (Frame.LineWidth / 25.4) * 102.25d
                        );
                        FrameHeigthPixeles = Convert.ToInt32(
                            (Frame.FrameHeight / 25.4) * 102.25d
                        );
                        FrameWidthPixeles = Convert.ToInt32((Frame.FrameWidth / 25.4) * 102.25d);
                        // The ARGB format cleared to transparent leaves everything outside the
                        // stroke see-through.
                        System.Drawing.Bitmap b = new System.Drawing.Bitmap(
                            FrameWidthPixeles,
                            FrameHeigthPixeles,
                            System.Drawing.Imaging.PixelFormat.Format32bppArgb
                        );
                        g = System.Drawing.Graphics.FromImage(b);
                        g.Clear(Color.Transparent);
                        Pen p = new Pen(
                            new SolidBrush(colorConExternalDatasource),
                            LineWidthPixeles
                        );
                        // GDI+ centres a pen on its path, so the rectangle is inset by half the
                        // line width. For 81 by 40 with a 4-pixel line, it sits at 2,2 with size
                        // 77 by 36, and the stroke just fills the bitmap edges.
                        g.DrawRectangle(
                            p,
                            0 + (LineWidthPixeles) / 2f,
                            0 + (LineWidthPixeles) / 2f,
                            FrameWidthPixeles - (float)LineWidthPixeles,
                            FrameHeigthPixeles - (float)LineWidthPixeles
                        );
                        // Add receives b before rotacionDelObjeto. Since b is passed by reference,
                        // if that call assigns a new bitmap, the collection keeps the earlier one
                        // while the sizes below come from the new one.
                        long idOrden = listaDeRetorno.Add(Frame, b);
                        rotacionDelObjeto(Frame, ref b);
                        Frame.objectWidth = Convert.ToInt64(
                            b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        Frame.objectHeight = Convert.ToInt64(
                            b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        if (idOrden > -1)
                        {
                            Frame.intIdOrden = idOrden;
                        }
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Cercle)
                {
                    // Drawn like the frame, with DrawEllipse instead of DrawRectangle, and without
                    // a width default.
                    BRIRITOR.Editor.Domain.CercleAplink Cercle = objetoGUI as BRIRITOR.Editor.Domain.CercleAplink;
                    if (Cercle != null)
                    {
                        int Cerclewidthpixeles,
                            Cerclewidgthpixeles;
                        int LineWidthpixeles = Convert.ToInt32(
                            (Cercle.LineWidth / 25.4) * 102.25d
                        );
                        // Cerclewidgthpixeles holds the height computed from CercleHeight, and
                        // Cerclewidthpixeles holds the width.
                        Cerclewidgthpixeles = Convert.ToInt32(
                            (Cercle.CercleHeight / 25.4) * 102.25d
                        );
                        Cerclewidthpixeles = Convert.ToInt32(
                            (Cercle.CercleWidth / 25.4) * 102.25
                        );
                        System.Drawing.Bitmap b = new System.Drawing.Bitmap(
                            Cerclewidthpixeles,
                            Cerclewidgthpixeles,
                            System.Drawing.Imaging.PixelFormat.Format32bppArgb
                        );
                        System.Drawing.Graphics TempGrpahic = System.Drawing.Graphics.FromImage(b);
                        TempGrpahic.Clear(Color.Transparent);
                        Pen myPen = new Pen(
                            new SolidBrush(colorConExternalDatasource),
                            LineWidthpixeles
                        );
                        // The same half-line inset keeps the ellipse stroke inside the bitmap.
                        TempGrpahic.DrawEllipse(
                            myPen,
                            0 + (LineWidthpixeles) / 2f,
                            0 + (LineWidthpixeles) / 2f,
                            Cerclewidthpixeles - (float)LineWidthpixeles,
                            Cerclewidgthpixeles - (float)LineWidthpixeles
                        );
                        long idOrden = listaDeRetorno.Add(Cercle, b);
                        rotacionDelObjeto(Cercle, ref b);
                        Cercle.objectWidth = Convert.ToInt64(
                            b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        Cercle.objectHeight = Convert.ToInt64(
                            b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                        );
                        if (idOrden > -1)
                        {
                            Cercle.intIdOrden = idOrden;
                        }
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Line)
                {
                    // Any exception in the line branch is logged and the loop continues. A failure
                    // before Add leaves the line out of the collection.
                    try
                    {
                        BRIRITOR.Editor.Domain.LineAplink lineaConfiguracion = objetoGUI as BRIRITOR.Editor.Domain.LineAplink;
                        int versionImportadaDesigner = 0;
                        if (lineaConfiguracion != null)
                        {
                            // The version used is the stored designer version, or the running
                            // application's ProductVersion when none is stored. A version with a
                            // single dot-separated part leaves 0, which selects the legacy branch.
                            if (
                                lineaConfiguracion.versionDesignerComoSeGuardo != null
                                && lineaConfiguracion.versionDesignerComoSeGuardo != string.Empty
                            )
                            {
                                string[] array = lineaConfiguracion.versionDesignerComoSeGuardo.Split(
                                    new char[] { '.' }
                                );
                                // The first two dot-separated parts give major × 100 + minor, so
                                // 2.49 gives 249. Non-numeric parts, or a part above 32767,
                                // throw. The catch below logs that, and the line is left out of
                                // the collection.
                                if (array.Length > 1)
                                {
                                    versionImportadaDesigner = Convert.ToInt16(array[0]) * 100
                                        + Convert.ToInt16(array[1]);
                                }
                            }
                            else
                            {
                                string[] array = System.Windows.Forms.Application.ProductVersion.Split(
                                    new char[] { '.' }
                                );
                                if (array.Length > 1)
                                {
                                    versionImportadaDesigner = Convert.ToInt16(array[0]) * 100
                                        + Convert.ToInt16(array[1]);
                                }
                            }
                            // A value above 248 means 2.49 or later by the major × 100 + minor
                            // rule. Such lines are drawn between absolute start and end points
                            // instead of as a sized strip.
                            if (
                                versionImportadaDesigner > 248
                                && lineaConfiguracion.ImportadoDeZebra == false
                            )
                            {
                                // This pen is always black, ignoring the shared colour, with its
                                // width converted by the same 25.4 / 102.25 rule.
                                System.Drawing.Pen p = new System.Drawing.Pen(
                                    Color.Black,
                                    Convert.ToInt32(
                                        (lineaConfiguracion.LineWidth / 25.4) * 102.25d
                                    )
                                );
                                // The coordinates pass through Convert.ToInt16, so they round
                                // half-to-even, and a value above 32767 throws into the catch
                                // below.
                                System.Drawing.Point p1 = new System.Drawing.Point(
                                    Convert.ToInt16(lineaConfiguracion.PositionX / 25.4 * 102.25d),
                                    Convert.ToInt16(lineaConfiguracion.PositionY / 25.4 * 102.25d)
                                );
                                System.Drawing.Point p2 = new System.Drawing.Point(
                                    Convert.ToInt16(lineaConfiguracion.posicionXFinal / 25.4 * 102.25d),
                                    Convert.ToInt32(lineaConfiguracion.posicionYFinal / 25.4 * 102.25d)
                                );
                                // This Bitmap constructor takes its resolution from g, and its
                                // size is g's visible clip bounds. The line therefore sits at its
                                // absolute position on a surface as large as the current g.
                                Bitmap b = new Bitmap(
                                    Convert.ToInt32(g.VisibleClipBounds.Width),
                                    Convert.ToInt32(g.VisibleClipBounds.Height),
                                    g
                                );
                                using (System.Drawing.Graphics gLinea = System.Drawing.Graphics.FromImage(b))
                                {
                                    gLinea.DrawLine(p, p1, p2);
                                }
                                long idOrden = listaDeRetorno.Add(lineaConfiguracion, b);
                                if (idOrden > -1)
                                {
                                    lineaConfiguracion.intIdOrden = idOrden;
                                }
                            }
                            else if (
                                versionImportadaDesigner > 248
                                && lineaConfiguracion.ImportadoDeZebra == true
                            )
                            {
                                // Lines imported from Zebra are drawn straight onto g using
                                // MilimetersToPixel, and the collection gets the object with a
                                // null bitmap.
                                int Largopixeles = Convert.ToInt32(
                                    MilimetersToPixel(lineaConfiguracion.LineLength)
                                );
                                int grosorpixeles = Convert.ToInt32(
                                    MilimetersToPixel(lineaConfiguracion.LineWidth)
                                );
                                Pen myPen = new Pen(
                                    new SolidBrush(colorConExternalDatasource),
                                    grosorpixeles
                                );
                                // The line lands on whichever surface g points at now, which may
                                // be the bitmap of an earlier object.
                                g.DrawLine(
                                    myPen,
                                    Convert.ToSingle(
                                        MilimetersToPixel(lineaConfiguracion.PositionX)
                                    ),
                                    Convert.ToSingle(
                                        MilimetersToPixel(lineaConfiguracion.PositionY)
                                    ),
                                    Convert.ToSingle(
                                        MilimetersToPixel(lineaConfiguracion.posicionXFinal)
                                    ),
                                    Convert.ToSingle(
                                        MilimetersToPixel(lineaConfiguracion.posicionYFinal)
                                    )
                                );
                                long idOrden = listaDeRetorno.Add(
                                    lineaConfiguracion,
                                    null
                                );
                                if (idOrden > -1)
                                {
                                    lineaConfiguracion.intIdOrden = idOrden;
                                }
                            }
                            else
                            {
                                // An Alignment of "0" is rewritten to "1" and saved.
                                if (lineaConfiguracion.Alignment == "0")
                                {
                                    lineaConfiguracion.Alignment = "1";
                                }
                                int lineHeight;
                                // The bitmap is the line itself: the length gives its width and
                                // the thickness its height, using the 25.4 / 102.25 rule.
                                int lineWidth = Convert.ToInt32(
                                    (lineaConfiguracion.LineLength / 25.4) * 102.25d
                                );
                                lineHeight = Convert.ToInt32(lineaConfiguracion.LineWidth / 25.4 * 102.25);
                                System.Drawing.Bitmap b = new System.Drawing.Bitmap(
                                    lineWidth,
                                    lineHeight
                                );
                                g = System.Drawing.Graphics.FromImage(b);
                                // Clearing to the line colour fills the whole strip. The DrawLine
                                // below adds nothing beyond that fill.
                                g.Clear(colorConExternalDatasource);
                                System.Drawing.Pen myPen = new System.Drawing.Pen(
                                    new SolidBrush(colorConExternalDatasource),
                                    lineHeight
                                );
                                // The end point is recomputed from the rotation. At 0 or 180 it
                                // runs horizontally, so X 10 with length 30 gives an end X of 40.
                                // At 90 or 270 the length is added to Y.
                                if (
                                    lineaConfiguracion.Rotation == 0
                                    || lineaConfiguracion.Rotation
                                        == BRIRITOR.Editor.Domain.RotationAngle.Rotate_180
                                )
                                {
                                    lineaConfiguracion.posicionYFinal = Convert.ToSingle(
                                        lineaConfiguracion.PositionY
                                    );
                                    lineaConfiguracion.posicionXFinal = Convert.ToSingle(
                                        lineaConfiguracion.PositionX
                                            + lineaConfiguracion.LineLength
                                    );
                                }
                                if (
                                    lineaConfiguracion.Rotation
                                        == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
                                    || lineaConfiguracion.Rotation
                                        == BRIRITOR.Editor.Domain.RotationAngle.Rotate_270
                                )
                                {
                                    lineaConfiguracion.posicionYFinal = Convert.ToSingle(
                                        lineaConfiguracion.PositionY
                                            + lineaConfiguracion.LineLength
                                    );
                                    lineaConfiguracion.posicionXFinal = Convert.ToSingle(
                                        lineaConfiguracion.PositionX
                                    );
                                }
                                g.DrawLine(myPen, 0, 0, lineWidth, 00);
                                // As with frames, Add comes before rotation, and the object sizes
                                // come from b after rotacionDelObjeto.
                                long idOrden = listaDeRetorno.Add(lineaConfiguracion, b);
                                rotacionDelObjeto(lineaConfiguracion, ref b);
                                lineaConfiguracion.objectWidth = Convert.ToInt64(
                                    b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                                );
                                lineaConfiguracion.objectHeight = Convert.ToInt64(
                                    b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                                );
                                if (idOrden > -1)
                                {
                                    lineaConfiguracion.intIdOrden = idOrden;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The line is logged with the method name and full exception text and then
                        // skipped. The loop carries on with the next object.
                        Log.Error(
                            System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName
                                + "."
                                + System.Reflection.MethodInfo.GetCurrentMethod().Name
                                + "\n"
                                + ex.ToString()
                        );
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Image)
                {
                    if (objetoGUI is BRIRITOR.Editor.Domain.ImageAplink)
                    {
                        BRIRITOR.Editor.Domain.ImageAplink Imagen = objetoGUI as BRIRITOR.Editor.Domain.ImageAplink;
                        if (Imagen != null)
                        {
                            System.Drawing.Bitmap myImage;
                            // A missing or unreadable path is not an error. A missing file gets
                            // the 100 by 100 crossed placeholder, while a file that cannot be
                            // decoded throws out of the method.
                            if (System.IO.File.Exists(Imagen.Path))
                            {
                                System.Drawing.Bitmap img = new System.Drawing.Bitmap(Imagen.Path);
                                int ancho = img.Width;
                                int alto = img.Height;
                                // An image not yet resized, and any TextRichObject, is scaled from
                                // its natural pixel size by C_SCREEN_DPI/C_SCREEN_EVNORIA and then
                                // marked resized, so later renders take the branches below.
                                if (!Imagen.ImgRedimensionada || objetoGUI is BRIRITOR.Editor.Domain.TextRichObject)
                                {
                                    ancho = Convert.ToInt32(
                                        img.Width / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                    );
                                    alto = Convert.ToInt32(
                                        img.Height / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                    );
                                    myImage = new System.Drawing.Bitmap(
                                        img,
                                        new System.Drawing.Size(ancho, alto)
                                    );
                                    Imagen.ImgRedimensionada = true;
                                }
                                else
                                {
                                    // When a format is being opened, resized images are rebuilt
                                    // from their natural pixel size instead of the stored manual
                                    // size.
                                    if (abriendoFormato & Imagen.ImgRedimensionada == true)
                                    {
                                        ancho = Convert.ToInt32(
                                            img.Width / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                        );
                                        alto = Convert.ToInt32(
                                            img.Height / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                        );
                                    }
                                    else if (Imagen.ImgRedimensionada & redimensionarImagen)
                                    {
                                        // Otherwise, with redimensionarImagen true, the stored
                                        // manual size is scaled.
                                        ancho = Convert.ToInt32(
                                            Imagen.ImgWidthManual / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                        );
                                        alto = Convert.ToInt32(
                                            Imagen.ImgHeightManual / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                        );
                                    }
                                    else if (redimensionarImagen == false)
                                    {
                                        // With redimensionarImagen false, the natural size is
                                        // scaled. If none of these cases apply, ancho and alto
                                        // stay equal to the file's own pixel size.
                                        ancho = Convert.ToInt32(
                                            img.Width / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                        );
                                        alto = Convert.ToInt32(
                                            img.Height / C_SCREEN_EVNORIA * C_SCREEN_DPI
                                        );
                                    }
                                    // A size that rounds to 0 or below makes an unscaled copy
                                    // instead of failing.
                                    if (ancho > 0 && alto > 0)
                                    {
                                        myImage = new System.Drawing.Bitmap(
                                            img,
                                            new System.Drawing.Size(ancho, alto)
                                        );
                                    }
                                    else
                                    {
                                        myImage = new System.Drawing.Bitmap(img);
                                    }
                                }
                                // The copy is tagged with C_SCREEN_DPI on both axes, whatever path
                                // produced its size.
                                myImage.SetResolution(C_SCREEN_DPI, C_SCREEN_DPI);
                                // The pixel size just used is written back as the manual size, and
                                // it is what the manual branch scales on the next render.
                                Imagen.ImgHeightManual = alto;
                                Imagen.ImgWidthManual = ancho;
                                // The copy is an independent bitmap, so the file-backed image can
                                // be disposed here and the file is no longer held open.
                                img.Dispose();
                            }
                            else
                            {
                                // A missing file gives a 100 by 100 white placeholder with both
                                // diagonals and a border in the shared colour.
                                myImage = new System.Drawing.Bitmap(
                                    100,
                                    100,
                                    System.Drawing.Imaging.PixelFormat.Format24bppRgb
                                );
                                System.Drawing.Graphics TempGrpahic = System.Drawing.Graphics.FromImage(myImage);
                                TempGrpahic.Clear(Color.White);
                                TempGrpahic.DrawLine(
                                    new System.Drawing.Pen(colorConExternalDatasource),
                                    0,
                                    0,
                                    100,
                                    100
                                );
                                TempGrpahic.DrawLine(
                                    new System.Drawing.Pen(colorConExternalDatasource),
                                    100,
                                    0,
                                    0,
                                    100
                                );
                                TempGrpahic.DrawRectangle(
                                    new System.Drawing.Pen(colorConExternalDatasource),
                                    0,
                                    0,
                                    100,
                                    100
                                );
                            }
                            // Add comes before rotation here too. The object sizes are taken from
                            // the bitmap left after rotacionDelObjeto.
                            long idOrden = listaDeRetorno.Add(Imagen, myImage);
                            rotacionDelObjeto(Imagen, ref myImage);
                            Imagen.objectWidth = Convert.ToInt64(
                                myImage.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                            );
                            Imagen.objectHeight = Convert.ToInt64(
                                myImage.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                            );
                            if (idOrden > -1)
                            {
                                Imagen.intIdOrden = idOrden;
                            }
                        }
                    }
                    else
                    {
                        // ImageLaser files are copied at their natural pixel size with no scaling
                        // rules. This branch sets no object sizes.
                        BRIRITOR.Editor.Domain.ImageLaser ImagenLaser = objetoGUI as BRIRITOR.Editor.Domain.ImageLaser;
                        if (ImagenLaser != null)
                        {
                            System.Drawing.Bitmap myImage;
                            if (System.IO.File.Exists(ImagenLaser.Path))
                            {
                                System.Drawing.Bitmap img = new System.Drawing.Bitmap(ImagenLaser.Path);
                                int ancho = Convert.ToInt32(img.Width);
                                int alto = Convert.ToInt32(img.Height);
                                myImage = new System.Drawing.Bitmap(
                                    img,
                                    new System.Drawing.Size(ancho, alto)
                                );
                                myImage.SetResolution(C_SCREEN_DPI, C_SCREEN_DPI);
                                img.Dispose();
                            }
                            else
                            {
                                myImage = new System.Drawing.Bitmap(
                                    100,
                                    100,
                                    System.Drawing.Imaging.PixelFormat.Format24bppRgb
                                );
                                System.Drawing.Graphics TempGrpahic = System.Drawing.Graphics.FromImage(myImage);
                                TempGrpahic.Clear(Color.White);
                                TempGrpahic.DrawLine(
                                    new System.Drawing.Pen(colorConExternalDatasource),
                                    0,
                                    0,
                                    100,
                                    100
                                );
                                TempGrpahic.DrawLine(
                                    new System.Drawing.Pen(colorConExternalDatasource),
                                    100,
                                    0,
                                    0,
                                    100
                                );
                                TempGrpahic.DrawRectangle(
                                    new System.Drawing.Pen(colorConExternalDatasource),
                                    0,
                                    0,
                                    100,
                                    100
                                );
                            }
                            long idOrden = listaDeRetorno.Add(ImagenLaser, myImage);
                            rotacionDelObjeto(ImagenLaser, ref myImage);
                            if (idOrden > -1)
                            {
                                ImagenLaser.intIdOrden = idOrden;
                            }
                        }
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Turno)
                {
                    // Turno texts are measured and drawn with the same font lookup as other texts,
                    // but without wrapping, alignment, trimming or width scaling.
                    BRIRITOR.Editor.Domain.TextTurnoAplink TextoTurno = null;
                    TextoTurno = objetoGUI as BRIRITOR.Editor.Domain.TextTurnoAplink;
                    System.Drawing.Font fuente = TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, TextoTurno);
                    // NombreVariable is rebuilt from dicTurno as a Shift(...) call, listing each
                    // entry as a quoted "time;id" pair separated by commas. An empty or null
                    // dictionary leaves NombreVariable as it was.
                    if (TextoTurno.dicTurno != null && TextoTurno.dicTurno.Count > 0)
                    {
                        TextoTurno.NombreVariable = "Shift(";
                        int i = 0;
                        foreach (
                            System.Collections.Generic.KeyValuePair<string, string> item in TextoTurno.dicTurno
                        )
                        {
                            if (i == 0)
                            {
                                // Colons are stripped from the time key. For example, entries
                                // 06:00→A and 14:00→B give Shift("0600;A","1400;B").
                                string hora = item.Key.Replace(":", "");
                                string idTurno = item.Value;
                                TextoTurno.NombreVariable =
                                    TextoTurno.NombreVariable
                                    + "\""
                                    + hora.ToString()
                                    + ";"
                                    + idTurno.ToString()
                                    + "\"";
                                i = i + 1;
                            }
                            else
                            {
                                string hora = item.Key.Replace(":", "");
                                string idTurno = item.Value;
                                TextoTurno.NombreVariable =
                                    TextoTurno.NombreVariable
                                    + ",\""
                                    + hora.ToString()
                                    + ";"
                                    + idTurno.ToString()
                                    + "\"";
                                i = i + 1;
                            }
                        }
                        TextoTurno.NombreVariable = TextoTurno.NombreVariable + ")";
                    }
                    // An empty text becomes a single space and is saved, so measuring gives a
                    // non-zero box. A null text is not replaced.
                    if (TextoTurno.text == string.Empty)
                    {
                        TextoTurno.text = " ";
                    }
                    SizeF SizeTexto;
                    if (fuente != null)
                    {
                        SizeTexto = g.MeasureString(TextoTurno.text, fuente);
                    }
                    else
                    {
                        SizeTexto = g.MeasureString(
                            TextoTurno.text,
                            new Font(
                                "Verdana",
                                (
                                    (int)(TextoTurno.tamano * 102.25d / 25.4d)
                                )
                            )
                        );
                    }
                    // Here the measured size is truncated, not rounded: 85.7 gives 85 pixels.
                    System.Drawing.Bitmap b = new System.Drawing.Bitmap(
                        (int)SizeTexto.Width,
                        (int)SizeTexto.Height,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb
                    );

                    g = System.Drawing.Graphics.FromImage(b);
                    g.Clear(Color.White);
                    // Drawn at the origin with no layout rectangle, so text wider than the
                    // truncated box is clipped on the right.
                    if (fuente != null)
                    {
                        g.DrawString(
                            TextoTurno.text,
                            fuente,
                            new SolidBrush(colorConExternalDatasource),
                            new System.Drawing.Point(0, 0)
                        );
                    }
                    else
                    {
                        g.DrawString(
                            TextoTurno.text,
                            new Font(
                                "Verdana",
                                (float)(TextoTurno.tamano * 102.25d / 25.4),
                                GraphicsUnit.Pixel
                            ),
                            new SolidBrush(colorConExternalDatasource),
                            new System.Drawing.Point(0, 0)
                        );
                    }
                    // Add comes before rotation, and the sizes come from the bitmap after
                    // rotacionDelObjeto.
                    long idOrden = listaDeRetorno.Add(TextoTurno, b);
                    rotacionDelObjeto(TextoTurno, ref b);
                    TextoTurno.objectWidth = Convert.ToInt64(
                        b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                    );
                    TextoTurno.objectHeight = Convert.ToInt64(
                        b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                    );
                    if (idOrden > -1)
                    {
                        TextoTurno.intIdOrden = idOrden;
                    }
                }
                else if (fieldType == ctrlPrincipal.FieldTypes.Formula)
                {
                    // Formula texts render their evaluated result, not their stored text. The
                    // result is recalculated and saved on every render.
                    BRIRITOR.Editor.Domain.TextFormulaAplink Textoformula = null;
                    Textoformula = objetoGUI as BRIRITOR.Editor.Domain.TextFormulaAplink;
                    System.Drawing.Font fuente = TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, Textoformula);
                    // valorDeUnaFormula's result is stored in FormulaResult. An empty result
                    // becomes a single space so the bitmap has a non-zero size.
                    Textoformula.FormulaResult = valorDeUnaFormula(Textoformula);
                    if (Textoformula.FormulaResult == string.Empty)
                    {
                        Textoformula.FormulaResult = " ";
                    }
                    SizeF SizeTexto;
                    if (fuente != null)
                    {
                        SizeTexto = g.MeasureString(Textoformula.FormulaResult, fuente);
                    }
                    else
                    {
                        SizeTexto = g.MeasureString(
                            Textoformula.FormulaResult,
                            new Font(
                                "Verdana",
                                (
                                    (int)(Textoformula.tamano
                                        * 102.25d
                                            / 25.4d)
                                )
                            )
                        );
                    }
                    System.Drawing.Bitmap b = new System.Drawing.Bitmap(
                        (int)SizeTexto.Width,
                        (int)SizeTexto.Height,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb
                    );
                    g = System.Drawing.Graphics.FromImage(b);
                    g.Clear(Color.White);
                    if (fuente != null)
                    {
                        g.DrawString(
                            Textoformula.FormulaResult,
                            fuente,
                            new SolidBrush(colorConExternalDatasource),
                            new System.Drawing.Point(0, 0)
                        );
                    }
                    else
                    {
                        g.DrawString(
                            Textoformula.FormulaResult,
                            new Font(
                                "Verdana",
                                (float)(Textoformula.tamano * 102.25d / 25.4),
                                GraphicsUnit.Pixel
                            ),
                            new SolidBrush(colorConExternalDatasource),
                            new System.Drawing.Point(0, 0)
                        );
                    }
                    // Width scaling works as for texts: 0 is saved as 100, and any other
                    // percentage stretches the bitmap horizontally.
                    if (Textoformula.tamanoAnchura == 0)
                    {
                        Textoformula.tamanoAnchura = 100;
                    }
                    if (Textoformula.tamanoAnchura != 100)
                    {
                        int nuevaAnchura = Convert.ToInt32(
                            Convert.ToDouble(
                                CambiarElSeparadorDeDecimalesPorElCulture(
                                    (
                                        b.Width / 100d * Textoformula.tamanoAnchura
                                    ).ToString()
                                )
                            )
                        );
                        b = new System.Drawing.Bitmap(b, nuevaAnchura, b.Height);
                    }
                    // As with Turno texts, the unrotated bitmap is added, and the rotated one sets
                    // the object sizes.
                    long idOrden = listaDeRetorno.Add(Textoformula, b);
                    rotacionDelObjeto(Textoformula, ref b);
                    Textoformula.objectWidth = Convert.ToInt64(
                        b.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA
                    );
                    Textoformula.objectHeight = Convert.ToInt64(
                        b.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA
                    );
                    if (idOrden > -1)
                    {
                        Textoformula.intIdOrden = idOrden;
                    }
                }
            }
            // Reached only when no exception escaped the loop.
            Log.Debug(
                "FIN: "
                    + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName
                    + "."
                    + System.Reflection.MethodInfo.GetCurrentMethod().Name
            );
            // The collection holds entries in processing order. The objects have been updated in
            // place along the way.
            return listaDeRetorno;
        }
    }
}
