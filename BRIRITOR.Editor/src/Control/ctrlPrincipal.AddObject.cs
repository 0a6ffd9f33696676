/*
 * Turns one label object into a preview bitmap and registers it in ColeccionDeObjetos, returning
 * the id that Add hands back. The printer type picks the path. On Aplink and TJX machines the
 * bitmap is drawn locally with GDI+: text is measured and drawn, barcodes are built with the
 * Neodynamic BarcodeProfessional control, and shapes and images are scaled from millimetres or
 * files at 102.25 pixels per inch (mm / 25.4 × 102.25). On HR machines the object is saved with
 * SaveObjectHR and DevolverJson and sent over TCP to a render process on the local machine, and
 * the image that comes back is scaled down to the canvas. Every path drives the progress bar and
 * writes derived values back onto the object, such as sizes, codes, names, file paths and
 * intIdOrden. The result is the id from Add when it is above -1, -1 on several HR failures, and 0
 * when a branch falls through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Core.Control;
using BRIRITOR.Editor.Core.Control.VoicePickCode;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;
using BRIRITOR.TJX;
using Image = System.Drawing.Image;

namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Control principal que gestiona el motor de la aplicación.
    ///
    /// </summary>
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Método que se encarga de añadir en la lista un objeto de formato aplink y lo convierte en bitmap para despues cargarlo al canvas.
        /// </summary>
        /// <param name="objeto"></param> Objeto a añadir en la collección.
        /// <param name="g"></param> Es el graphics utilizado para la transformación del Objeto en Bitmap.
        /// <param name="tipo"></param> Es el tipo de objeto que se añade a la colección.
        /// <returns></returns>
        public long addListObject(BaseObject objeto, System.Drawing.Graphics g, FieldTypes tipo, bool redimensionarImagen = true)
        {
            // aplink is set for both the Aplink and the TJX printer types, so the two share the
            // local GDI+ drawing block below. Every other type skips that block and reaches the HR
            // check near the end, or the final return 0.
            System.Boolean aplink = false;
            switch (machine.PRINTER_TYPE)
            {
                case MachineTypes.Aplink:
                    aplink = true;
                    break;
                case MachineTypes.TJX:
                    aplink = true;
                    break;
            }
            // Inside this block each object kind has its own branch, and each branch returns the
            // id from ColeccionDeObjetos.Add when that id is above -1. A branch whose Add gives -1
            // or less, or an object type that matches no branch, runs on to the shared exit at the
            // end of the block, which logs, hides the progress bar and returns 0.
            if (aplink)
            {
                // Debug entry trace, built by reflection from the declaring type and the method
                // name. The matching exit trace is written only at the shared end of the block, so
                // a call that returns early from a branch leaves only this entry line in the log.
                Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                 + MethodBase.GetCurrentMethod().Name);
                // Shows the progress bar. The branches report stages through
                // cambiarValorBarraProgreso with fixed values up to 100, and each successful
                // return below calls esconderBarraProgreso first.
                verBarraProgreso();

                // The object's own colour is the default for text, shape strokes, placeholder
                // crosses and barcode bars. The checks below may replace it with a status colour,
                // and all drawing in this block uses the resulting value.
                Color color;
                color = objeto.Color;

                //Prima la propiedad de Label
                try
                {
                    // The caller's Graphics is used on this path for measuring strings and, in the
                    // line branch, for drawing directly. Pixel offset and nearest-neighbour
                    // interpolation are requested on it. Any exception from these settings is
                    // swallowed by the empty catch, so a Graphics that refuses them does not stop
                    // the call.
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                }
                catch
                {

                }

                // Status colours. A Printable value other than "YES", compared after ToUpper so
                // "yes" also counts as printable, turns the object gray. Otherwise an external
                // data source gives Tomato, and a lost external connection gives BlueViolet; when
                // both flags are set, BlueViolet wins because it is checked last. A null Printable
                // counts as printable.
                if (objeto != null && objeto.Printable != null && objeto.Printable.ToUpper() != "YES")
                {
                    color = System.Drawing.Color.LightSlateGray;
                }
                else if (objeto != null)
                {
                    if (objeto.EsDeExternalDatasource)
                    {
                        color = System.Drawing.Color.Tomato;
                    }
                    if (objeto.EsDeExternalDatasourcePerdidaLAConexion)
                    {
                        color = System.Drawing.Color.BlueViolet;
                    }
                }

                //Creacion del objeto como Texto
                if (tipo == FieldTypes.FixedText || tipo == FieldTypes.VariableText || tipo == FieldTypes.Counter ||
                   tipo == FieldTypes.Datetime)
                {
                    // Fixed text, variable text, counters and date-time fields all share this
                    // path. The object is read through its TextObject view throughout, so a
                    // different class passed with one of these types leaves textObj null.
                    TextObject textObj = null;
                    textObj = objeto as TextObject;
                    // The font is always looked up with FieldTypes.FixedText, whatever the real
                    // field type, so every text kind resolves its font in the same way. A null
                    // result switches measuring and drawing to the Verdana fallback further down.
                    Font preFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObj);

                    SizeF labelSize;

                    // When a font exists, the text is measured with it. The small-font and
                    // multiline adjustments that follow apply only to this case and not to the
                    // Verdana fallback.
                    if (preFont != null)
                    {
                        if (textObj.text != null && textObj.text != string.Empty)
                        {
                            // MeasureString on the caller's Graphics gives the size that drives
                            // the bitmap dimensions below. The bitmap adds 10 px to this width.
                            labelSize = g.MeasureString(textObj.text, preFont);

                            // Fonts under 10 points that are not multiline get 5 px of extra
                            // width, so a measured 63.2 px becomes 68.2 px. Larger fonts and
                            // multiline text keep the measured width.
                            if (preFont.SizeInPoints < 10 && !textObj.Multilinea)
                            {
                                labelSize.Width = Convert.ToSingle(labelSize.Width + 5);
                            }
                            // For multiline literals and variables, Multilinea_Alto and
                            // Multilinea_Ancho both equal to -1 mean that no box has been stored
                            // yet. The first call stores the measured size as the box, and later
                            // calls find it set and leave it alone here.
                            if (objeto is TextLiteralAplink)
                            {
                                if (((TextLiteralAplink)objeto).Multilinea &&
                                    ((TextLiteralAplink)objeto).Multilinea_Alto == -1 &&
                                    ((TextLiteralAplink)objeto).Multilinea_Ancho == -1)
                                {
                                    if (((TextLiteralAplink)objeto).Multilinea_AutoSize == false)
                                    {
                                        // Without AutoSize the stored width is 15% wider than
                                        // measured, so 200 px becomes 230 px. With AutoSize the
                                        // measured width is stored as it is. The height is stored
                                        // unchanged in both cases.
                                        labelSize.Width = Convert.ToSingle(labelSize.Width * 1.15);
                                    }
                                    ((TextLiteralAplink)objeto).Multilinea_Alto = labelSize.Height;
                                    ((TextLiteralAplink)objeto).Multilinea_Ancho = labelSize.Width;
                                }
                            }
                            else
                                if (objeto is TextVariableAplink)
                            {
                                // The same first-call rule applies to multiline variables: the
                                // measured size, widened by 15% unless AutoSize is set, becomes
                                // the stored box. An existing box is not replaced here.
                                if (((TextVariableAplink)objeto).Multilinea &&
                                    ((TextVariableAplink)objeto).Multilinea_Alto == -1 &&
                                    ((TextVariableAplink)objeto).Multilinea_Ancho == -1)
                                {
                                    if (((TextVariableAplink)objeto).Multilinea_AutoSize == false)
                                    {
                                        labelSize.Width = Convert.ToSingle(labelSize.Width * 1.15);
                                    }
                                    ((TextVariableAplink)objeto).Multilinea_Alto = labelSize.Height;
                                    ((TextVariableAplink)objeto).Multilinea_Ancho = labelSize.Width;
                                }
                            }
                        }
                        else
                        {
                            // Empty or null text is replaced on the object itself with the word
                            // "Empty". The placeholder therefore stays in the object's text after
                            // this call, and it gives a measurable, visible size instead of a
                            // zero-width bitmap.
                            textObj.text = "Empty";
                            labelSize = g.MeasureString(textObj.text, preFont);
                        }
                        // These progress values mark fixed stages of the branch; they do not
                        // measure the work done.
                        cambiarValorBarraProgreso(10);
                    }
                    else
                    {
                        if (textObj.text != null && textObj.text != string.Empty)
                        {
                            // Fallback when no font resolves: Verdana at tamano × 102.25 / 25.4,
                            // truncated by the int cast, so tamano 10 gives 40.26 and then 40.
                            labelSize = g.MeasureString(textObj.text, new Font("Verdana",
                                                                    (int)((textObj.tamano * 102.25) / 25.4)));
                        }
                        else
                        {
                            // The same placeholder rule as with a font: empty or null text becomes
                            // "Empty" on the object before it is measured with the Verdana
                            // fallback.
                            textObj.text = "Empty";
                            labelSize = g.MeasureString(textObj.text, new Font("Verdana",
                                                                        (int)((textObj.tamano * 102.25) / 25.4)));
                        }
                        cambiarValorBarraProgreso(10);
                    }
                    try
                    {
                        // The bitmap is 10 px wider than the measured text and uses
                        // Format24bppRgb (libgdiplus under Mono cannot draw on 16 bpp), which has no alpha channel, so the background is
                        // always painted below. Convert.ToInt32 rounds half to even, so a measured
                        // 72.5 px gives 82. A height that rounds to 0 makes the Bitmap constructor
                        // throw, and the catch below turns that into the translated fatal image
                        // error.
                        Bitmap testbitmap = new Bitmap(Convert.ToInt32(labelSize.Width + 10),
                                                       Convert.ToInt32(labelSize.Height),
                                                       System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                        // From here on, g draws on the new bitmap. Only the local parameter is
                        // reassigned; the caller's Graphics object itself is left as it was.
                        g = System.Drawing.Graphics.FromImage(testbitmap);
                        cambiarValorBarraProgreso(20);
                        // A multiline literal with a stored box of positive size is drawn at that
                        // box instead. The bitmap is rebuilt at the rounded Multilinea_Ancho by
                        // Multilinea_Alto, without the extra 10 px, and g is moved to that new
                        // bitmap.
                        if (textObj is TextLiteralAplink)
                        {
                            if (((TextLiteralAplink)textObj).Multilinea &&
                                ((TextLiteralAplink)textObj).Multilinea_Alto > 0 &&
                                ((TextLiteralAplink)textObj).Multilinea_Ancho > 0)
                            {
                                int testb1 = Convert.ToInt32(
                                                Convert.ToInt32(
                                                    ((TextLiteralAplink)textObj).Multilinea_Ancho));
                                int testb2 = Convert.ToInt32(
                                                Convert.ToInt32(
                                                    ((TextLiteralAplink)textObj).Multilinea_Alto));

                                // labelSize is replaced by the rounded box through a Size, so a
                                // stored 120.6 × 40.4 becomes 121 × 40. Every later size on this
                                // path uses these whole values.
                                labelSize =
                                    (SizeF)new Size(
                                                Convert.ToInt32(((TextLiteralAplink)textObj).Multilinea_Ancho),
                                                Convert.ToInt32(((TextLiteralAplink)textObj).Multilinea_Alto));
                                testbitmap = new Bitmap(Convert.ToInt32(testb1),
                                                       Convert.ToInt32(testb2),
                                                       System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                                g = System.Drawing.Graphics.FromImage(testbitmap);
                            }
                        }

                        cambiarValorBarraProgreso(30);
                        //Se crea un bitmap con el texto dibujado
                        if (textObj.inverso != null && textObj.inverso.ToLower().Equals("yes"))
                        {
                            // Inverse text fills the whole bitmap with the object or status
                            // colour. When a font exists, colorAux below switches the text itself
                            // to white.
                            g.Clear(color); //color de fondo, en inverso
                        }
                        else
                        {
                            // Normal text sits on white. The 24-bit bitmap has no transparency, so
                            // the white box is part of the image that goes to the canvas.
                            g.Clear(System.Drawing.Color.White); //color de fondo
                        }
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        // Text is pixel-aligned and drawn at one bit per pixel with grid fitting,
                        // so the bitmap holds only the background and text colours, with no
                        // blended edge pixels.
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        g.TextContrast = 0;

                        // Layout rectangle for DrawString: the measured width plus the same 10 px
                        // as the bitmap, by the measured height. Text drawn into a rectangle is
                        // wrapped at its width by GDI+.
                        RectangleF rectFont = new RectangleF(0, 0, Convert.ToSingle(labelSize.Width + 10), Convert.ToSingle(labelSize.Height));

                        // The default StringFormat is left-aligned and top-aligned and wraps
                        // inside rectFont. Only the literal branch below changes it; multiline
                        // variables use their own format.
                        StringFormat stFormat = new StringFormat();


                        cambiarValorBarraProgreso(40);
                        // For literals, the alignment text picks the horizontal placement.
                        // Afterwards the current labelSize is written back to Multilinea_Alto and
                        // Multilinea_Ancho, truncated by the int cast. A width of 120.7 is stored
                        // as 120, and the next call for a multiline literal takes the stored-box
                        // route above with that value.
                        if (textObj is TextLiteralAplink)
                        {
                            if (((TextLiteralAplink)textObj).Multilinea_Alineacion != null)
                            {
                                if (((TextLiteralAplink)textObj).Multilinea_Alineacion != string.Empty)
                                {
                                    // Matching is exact and case-sensitive on "right", "center"
                                    // and "left", and any other text falls to the default. Every
                                    // case keeps the text at the top of the rectangle. A null or
                                    // empty alignment skips the switch and keeps the default
                                    // format, which also places text left and top.
                                    switch (((TextLiteralAplink)textObj).Multilinea_Alineacion)
                                    {
                                        case "right":
                                            stFormat.Alignment = StringAlignment.Far;
                                            stFormat.LineAlignment = StringAlignment.Near;
                                            break;
                                        case "center":
                                            stFormat.Alignment = StringAlignment.Center;
                                            stFormat.LineAlignment = StringAlignment.Near;
                                            break;
                                        case "left":
                                            stFormat.Alignment = StringAlignment.Near;
                                            stFormat.LineAlignment = StringAlignment.Near;
                                            break;
                                        default:
                                            stFormat.Alignment = StringAlignment.Near;
                                            stFormat.LineAlignment = StringAlignment.Near;
                                            break;
                                    }
                                }
                            }
                            ((TextLiteralAplink)textObj).Multilinea_Alto = (int)labelSize.Height;
                            ((TextLiteralAplink)textObj).Multilinea_Ancho = (int)labelSize.Width;

                            cambiarValorBarraProgreso(50);
                        }
                        // colorAux is the colour of the text itself: the object or status colour,
                        // or white for inverse text drawn with a resolved font.
                        System.Drawing.Color colorAux = color;
                        if (preFont != null)
                        {
                            if (textObj.inverso != null && textObj.inverso.ToLower().Equals("yes"))
                            {
                                colorAux = System.Drawing.Color.White;
                            }
                            // There are three drawing modes. AutoSize multiline text and plain
                            // multiline text both fetch the font again and strip
                            // this.espacioMultilinea from the string before drawing. Single-line
                            // text is drawn exactly as stored.
                            if (textObj.Multilinea_AutoSize)
                            {
                                preFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObj); //Es necesitario volver a traer la fuente para no perder el estilo bold
                                //Quitar RunningLineAspect
                                string textoSinRunningLineAspect = textObj.text.Replace(this.espacioMultilinea, "");
                                // Only the string passed to DrawString loses espacioMultilinea.
                                // textObj.text keeps it, so drawing does not change the stored
                                // text.
                                g.DrawString(textoSinRunningLineAspect, preFont, new SolidBrush(colorAux), rectFont, stFormat); //Parte referente a contenido
                            }
                            else
                            {
                                if (textObj.Multilinea)
                                {
                                    preFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObj); //Es necesitario volver a traer la fuente para no perder el estilo bold

                                    // Multiline variables get their own StringFormat with NoClip,
                                    // so glyphs that reach past the rectangle edge are still drawn
                                    // as far as the bitmap allows.
                                    if (textObj is TextVariableAplink)
                                    {
                                        float testw = Convert.ToSingle(((TextVariableAplink)textObj).Multilinea_Ancho);
                                        float testh = Convert.ToSingle(((TextVariableAplink)textObj).Multilinea_Alto);
                                        StringFormat stFormat1 =
                                            new System.Drawing.StringFormat(
                                                System.Drawing.StringFormatFlags.NoClip);

                                        // A non-zero stored box replaces both the bitmap and the
                                        // rectangle. The new bitmap is Multilinea_Ancho + 10 by
                                        // Multilinea_Alto, each rounded by Convert.ToInt32, and is
                                        // cleared with the same inverse-or-white rule; the
                                        // rectangle becomes exactly the box. A zero width or
                                        // height keeps the measured bitmap and rectangle.
                                        if (testw != 0 && testh != 0)
                                        {
                                            labelSize = new SizeF(testw, testh);

                                            testbitmap = new Bitmap(Convert.ToInt32(labelSize.Width + 10),
                                                   Convert.ToInt32(labelSize.Height),
                                                   System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                                            g = System.Drawing.Graphics.FromImage(testbitmap);
                                            if (textObj.inverso != null && textObj.inverso.ToLower().Equals("yes"))
                                            {
                                                g.Clear(color); //color de fondo, en inverso
                                            }
                                            else
                                            {
                                                g.Clear(System.Drawing.Color.White); //color de fondo
                                            }

                                            rectFont = new RectangleF(0, 0, testw, testh);
                                        }

                                        // AlineaciondelaVariableMultilinea selects the placement:
                                        // 1 is near, 2 is centre and 3 is far. Any other value
                                        // draws near and is rewritten to 1 on the object, so it is
                                        // stored as 1 from then on.
                                        switch (((TextVariableAplink)textObj).AlineaciondelaVariableMultilinea)
                                        {
                                            case 1:
                                                stFormat1.Alignment = StringAlignment.Near; break;
                                            case 2:
                                                stFormat1.Alignment = StringAlignment.Center; break;
                                            case 3:
                                                stFormat1.Alignment = StringAlignment.Far; break;
                                            default:
                                                stFormat1.Alignment = StringAlignment.Near;
                                                ((TextVariableAplink)textObj).AlineaciondelaVariableMultilinea = 1;
                                                break;
                                        }
                                        //Quitar RunningLineAspect
                                        string textoSinRunningLineAspect = textObj.text.Replace(this.espacioMultilinea, "");
                                        g.DrawString(textoSinRunningLineAspect, preFont, new SolidBrush(colorAux), rectFont, stFormat1); //Parte referente a contenido
                                    }
                                    else
                                    {
                                        // Multiline text of any class other than a variable is
                                        // drawn with stFormat, so a multiline literal keeps the
                                        // alignment chosen from Multilinea_Alineacion.
                                        string newText = textObj.text.Replace(this.espacioMultilinea, "");
                                        g.DrawString(newText, preFont,
                                        new SolidBrush(colorAux), rectFont, stFormat); //Parte referente a contenido
                                       }
                                }
                                else
                                {
                                    // Single-line text with a resolved font uses the default
                                    // format inside rectFont.
                                    g.DrawString(textObj.text, preFont,
                                        new SolidBrush(colorAux), rectFont, stFormat); //Parte referente a contenido
                                }
                            }
                        }
                        else
                        {
                            // Without a font, the text is drawn in Verdana at tamano × 102.25 /
                            // 25.4 in pixel units, without truncation: tamano 10 gives a 40.26 px
                            // font. colorAux here is the object or status colour.
                            g.DrawString(textObj.text, new Font("Verdana",
                                        (float)((textObj.tamano * 102.25) / 25.4), GraphicsUnit.Pixel),
                                        new SolidBrush(colorAux), rectFont, stFormat); //Parte referente a contenido
                        }

                        // tamanoAnchura is a width percentage. A value of 0 is treated as 100 and
                        // written back to the object.
                        if (textObj.tamanoAnchura == 0)
                        {
                            textObj.tamanoAnchura = 100;
                        }
                        cambiarValorBarraProgreso(60);
                        if (textObj.tamanoAnchura != 100)
                        {
                            var anchuraTexto = ((testbitmap.Width / 100d) * textObj.tamanoAnchura);
                            int parte1 = Convert.ToInt32(Convert.ToDouble((CambiarElSeparadorDeDecimalesPorElCulture(anchuraTexto.ToString()))));

                            // The Bitmap(Image, int, int) constructor resamples the whole drawing
                            // to the new width, so glyphs are narrowed or widened rather than cut
                            // off.
                            testbitmap = new System.Drawing.Bitmap(testbitmap, parte1, testbitmap.Height);
                        }

                        long ret = 0;

                        // objectWidth and objectHeight come from the final bitmap, scaled by
                        // C_SCREEN_DPI / C_SCREEN_EVNORIA. They are read before rotacionDelObjeto
                        // runs.
                        objeto.objectWidth = Convert.ToInt64(testbitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        objeto.objectHeight = Convert.ToInt64(testbitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);

                        // rotacionDelObjeto takes the bitmap by ref, so the variable may hold a
                        // different bitmap afterwards. The file copy and the collection entry
                        // below both use what it leaves there.
                        rotacionDelObjeto(objeto, ref testbitmap);

                        //Solo se aplica cuando se importa un design de HR
                        //Para ello crea el fichero, lo guarda y lo asocia al objeto
                        if (textObj.enviarComoImagenFija || textObj.Multilinea)
                        {
                            // Fixed-image text and multiline text also get a file copy. A name
                            // built from the current time down to milliseconds is used only when
                            // no path was stored before. Otherwise the stored file name is reused,
                            // so later calls overwrite the same file.
                            DateTime insertDate = DateTime.Now;
                            string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                            if (textObj.enviarComoImagenFijaPath != null)
                            {
                                nombreFichero = Path.GetFileName(textObj.enviarComoImagenFijaPath);
                            }

                            //Aquí transformamos un Bitmap de 102.25dpi a uno de 180dpi para que se vea correctamente en HR
                            int ancho = Convert.ToInt32(testbitmap.Width * 180 / 102.25);
                            // The 102.25 to 180 px per inch conversion rounds each side: a 205 ×
                            // 50 bitmap becomes 361 × 88 (360.88 and 88.02 rounded).
                            int alto = Convert.ToInt32(testbitmap.Height * 180 / 102.25);
                            System.Drawing.Size newsze = new System.Drawing.Size(ancho, alto);

                            Bitmap temp = new Bitmap(testbitmap, newsze);
                            // SetResolution only changes the resolution stored with the file. The
                            // pixel size stays ancho × alto.
                            temp.SetResolution(96, 96);
                            // nombreFichero is empty only when the stored path yields no file
                            // name, for example an empty path. In that case a second time-based
                            // name is built before saving.
                            if (nombreFichero != string.Empty)
                            {
                                temp.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                            }
                            else
                            {
                                insertDate = DateTime.Now;
                                nombreFichero = insertDate.ToString("ddMMyyyhhmmssfff") + ".bmp";
                                temp.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                            }
                            // The full saved path is stored on the object, so the next call reuses
                            // the same file name and overwrites the file.
                            textObj.enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                        }

                        cambiarValorBarraProgreso(70);
                        // On TJX printers, text that does not start with a space is cropped by
                        // RecortarBitmapMargenInicialFuente before it is added. Text with a
                        // leading space is added uncropped, so the space keeps its width on the
                        // canvas.
                        if (machine != null && machine.PRINTER_TYPE == MachineTypes.TJX)
                        {
                            if (!textObj.text.StartsWith(" "))
                            {
                                Bitmap recorte = RecortarBitmapMargenInicialFuente(testbitmap);
                                ret = ColeccionDeObjetos.Add(objeto, recorte);
                            }
                            else
                            {
                                ret = ColeccionDeObjetos.Add(objeto, testbitmap);
                            }
                        }
                        else
                        {
                            if (!textObj.Multilinea)
                            {
                                // Other printers trim the margins of single-line text with
                                // RecortarBitmapMargenes, which also receives textObj by ref and
                                // may update it. Multiline text keeps its full box.
                                testbitmap = RecortarBitmapMargenes(testbitmap, ref textObj);
                            }
                            ret = ColeccionDeObjetos.Add(objeto, testbitmap);
                        }

                        cambiarValorBarraProgreso(80);
                        // A successful Add gives an id of 0 or more. It is stored as intIdOrden
                        // and returned. A failed Add skips this and ends in the block's return 0.
                        if (ret > -1)
                        {
                            cambiarValorBarraProgreso(100);
                            textObj.intIdOrden = ret;
                            esconderBarraProgreso();
                            return ret;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure while building the bitmap, drawing, saving the file or
                        // adding is logged in full. It is then rethrown as a new exception whose
                        // message is the translated text for
                        // Frm_Main_Fatal_Error_Processing_Image, and the original exception is not
                        // attached to it.
                        esconderBarraProgreso();
                        Log.Error(e.ToString());
                        throw new Exception(Traductor("Frm_Main_Fatal_Error_Processing_Image"));
                    }
                }
                else
                    if (tipo == FieldTypes.Barcode)
                {
                    // verBarraProgreso is called again here even though the bar was already shown
                    // at the top of the block.
                    verBarraProgreso();
                    BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject barcodeobj = null;
                    barcodeobj = objeto as BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject;
                    // A BarcodeFormulaAplink whose PickCode names a GTIN variable is drawn as a
                    // voice pick code image instead of a barcode. The checks short-circuit, so
                    // other barcode classes and objects without a PickCode never reach the
                    // PickCode members.
                    if (objeto is BarcodeFormulaAplink && ((BarcodeFormulaAplink)objeto).PickCode != null
                        && ((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin != string.Empty)
                    {
                        // creación del código VPK
                        cambiarValorBarraProgreso(25);
                        // The image is built once and cached in PickCode.imgVoicePickCode. Later
                        // calls reuse the cached bitmap as long as it is set, without reading the
                        // variables again.
                        if (((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode == null)
                        {
                            // The GTIN, date and lot strings are the current texts of the variable
                            // objects named in PickCode, read through
                            // DevolverTextoDeUnObjetoVariable. VoicePickCode.Compute receives them
                            // in the order GTIN, lot, date.
                            string gtin = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin);
                            string date = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableDate);
                            string lote = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableLote);
                            string vpk = VoicePickCode.Compute(gtin, lote, date);
                            // PickCode.height goes through Convert.ToInt16, which rounds halves to
                            // even (12.5 gives 12) and throws above 32767, before
                            // VoicePickCode.getBitmap draws the code at that height.
                            double height = ((BarcodeFormulaAplink)objeto).PickCode.height;
                            ((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode = VoicePickCode.getBitmap(Convert.ToInt16(height), vpk);
                        }
                        cambiarValorBarraProgreso(50);
                        Bitmap temp = ((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode;
                        // Here the object is added before its size is set. The sizes come from the
                        // cached image, and no rotation is applied on this path.
                        long ret = ColeccionDeObjetos.Add(objeto, temp);
                        objeto.objectWidth = Convert.ToInt64(temp.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        objeto.objectHeight = Convert.ToInt64(temp.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        cambiarValorBarraProgreso(75);
                        // Only a successful Add returns here. A failed one falls through to the
                        // block's return 0.
                        if (ret > -1)
                        {
                            cambiarValorBarraProgreso(100);
                            objeto.intIdOrden = ret;
                            esconderBarraProgreso();
                            return ret;
                        }
                    }
                    else
                    {
                        // creadoParaUnTJX sends a barcode down this branch even on a TJX machine.
                        // The TJX branch below therefore runs only when the machine is TJX and the
                        // flag is false.
                        if (machine.PRINTER_TYPE == MachineTypes.Aplink || barcodeobj.creadoParaUnTJX)
                        {
                                cambiarValorBarraProgreso(10);
                                TextObject textObj = null;
                                textObj = objeto as TextObject;
                                // The barcode object is also read as a TextObject. A tamano of 0
                                // is raised to 10 and stored, so the human-readable text always
                                // has a font size.
                                if (textObj.tamano == 0)
                                {
                                    textObj.tamano = 10;
                                }
                                Font preFont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObj);
                                // The control works in pixel units. Every bar, module and guard
                                // size below is computed in this method and passed as a plain
                                // number.
                                iBarcodeObject barcodeObj = (iBarcodeObject)objeto;
                                Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional barcode;


                                barcode = new Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional();
                                barcode.BarcodeUnit = Neodynamic.WinControls.BarcodeProfessional.BarcodeUnit.Pixel;
                                barcode.Symbology = barcodeObj.Symbology;
                                barcode.Font = preFont;
                                barcode.SegmentsPerRow = barcodeObj.pSegPerRow;
                                // Symbology, font and segments per row come from the object, and
                                // QRCodeProcessTilde asks the control to process tilde escapes in
                                // the data. A new control is built on every call, so no setting
                                // carries over between objects.
                                barcode.QRCodeProcessTilde = true;

                                // Fixed codes take their data from the stored code or from the
                                // text. Variable codes, in the else branch, resolve it from a
                                // variable object or by interpreting a formula.
                                if (barcodeObj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                {
                                    cambiarValorBarraProgreso(20);
                                    //Asignar texto al codigo y controlar si es el campo del codigo está vacio, añadirle el texto del objeto al código
                                    if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked)
                                    {
                                        if (barcodeObj.code != null && barcodeObj.code != string.Empty)
                                        {
                                            // For GS1 DataBar Expanded Stacked, a non-empty code
                                            // wins and is copied into text. An empty code is
                                            // interpreted from the object's text below.
                                            barcode.Code = barcodeObj.code;
                                            if (barcode.Code != null && barcode.Code != string.Empty)
                                            {
                                                (barcodeObj as TextObject).text = barcode.Code;
                                            }
                                            else
                                            {
                                                barcode.Code = (barcodeObj as TextObject).text;
                                            }
                                        }
                                        else if ((barcodeObj.code == null || barcodeObj.code == string.Empty) && (barcodeObj is TextObject && (barcodeObj as TextObject).text != null))
                                        {
                                            // Empty code with text: the text is stored as code and
                                            // at once replaced by its InterpretarFormula result,
                                            // which is also copied back into text. The next call
                                            // then finds a non-empty code and takes the first
                                            // branch, which copies code into text without
                                            // interpreting it again.
                                            barcodeObj.code = (barcodeObj as TextObject).text;
                                            barcodeObj.code = InterpretarFormula((barcodeObj as TextObject).text);
                                            barcode.Code = barcodeObj.code;
                                            (barcodeObj as TextObject).text = barcode.Code;

                                        }
                                    }
                                    else
                                        if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                    {
                                        // GS1 DataBar Limited never shows its human-readable text:
                                        // NoVisible is stored on the object and the control hides
                                        // the code. The data follows the same code-or-text rule as
                                        // the Expanded Stacked branch above.
                                        barcodeObj.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                        barcode.DisplayCode = false;

                                        if (barcodeObj.code != null && barcodeObj.code != string.Empty)
                                        {
                                            barcode.Code = barcodeObj.code;
                                            if (barcode.Code != null && barcode.Code != string.Empty)
                                            {
                                                (barcodeObj as TextObject).text = barcode.Code;
                                            }
                                            else
                                            {
                                                barcode.Code = (barcodeObj as TextObject).text;
                                            }
                                        }
                                        else if ((barcodeObj.code == null || barcodeObj.code == string.Empty) && (barcodeObj is TextObject && (barcodeObj as TextObject).text != null))
                                        {
                                            barcodeObj.code = (barcodeObj as TextObject).text;
                                            barcodeObj.code = InterpretarFormula((barcodeObj as TextObject).text);
                                            barcode.Code = barcodeObj.code;
                                            (barcodeObj as TextObject).text = barcode.Code;

                                        }
                                    }
                                    else
                                        if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode
                                         && barcodeObj.WizardGS1)
                                    {
                                        // QR codes built with the GS1 wizard follow the same
                                        // code-or-text rule. A QR code without WizardGS1 falls to
                                        // the general branch below.
                                        if (barcodeObj.code != null && barcodeObj.code != string.Empty)
                                        {
                                            barcode.Code = barcodeObj.code;
                                            if (barcode.Code != null && barcode.Code != string.Empty)
                                            {
                                                (barcodeObj as TextObject).text = barcode.Code;
                                            }
                                            else
                                            {
                                                barcode.Code = (barcodeObj as TextObject).text;
                                            }
                                        }
                                        else if ((barcodeObj.code == null || barcodeObj.code == string.Empty) && (barcodeObj is TextObject && (barcodeObj as TextObject).text != null))
                                        {
                                            barcodeObj.code = (barcodeObj as TextObject).text;
                                            barcodeObj.code = InterpretarFormula((barcodeObj as TextObject).text);
                                            barcode.Code = barcodeObj.code;
                                            (barcodeObj as TextObject).text = barcode.Code;
                                        }
                                    }
                                    else
                                        if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13)
                                    {
                                        // The code is drawn and copied into text, as in the other
                                        // branches; the label is saved from text.
                                        barcode.Code = barcodeObj.code;
                                        (barcodeObj as TextObject).text = barcode.Code;
                                        // In this fixed EAN13 case the code comes from code
                                        // directly, with no fallback to the text. Supplement names
                                        // map to the control's 2-digit and 5-digit supplements.
                                        // "None" and null set no supplement and a supplement code
                                        // of "0". Any other string leaves the control's own
                                        // supplement setting.
                                        switch (barcodeObj.Supplement)
                                        {
                                            case "Digits2":
                                                barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits2;
                                                barcode.EanUpcSupplementCode = barcodeObj.SupplementCode;
                                                break;
                                            case "Digits5":
                                                barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                                barcode.EanUpcSupplementCode = barcodeObj.SupplementCode;
                                                break;
                                            case "None":
                                                barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.None;
                                                barcode.EanUpcSupplementCode = "0";
                                                break;
                                            case null:
                                                barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.None;
                                                barcode.EanUpcSupplementCode = "0";
                                                break;
                                        }
                                        // A TextISBN value replaces the human-readable text shown
                                        // with the bars.
                                        if (barcodeObj.TextISBN != null)
                                        {
                                            barcode.Text = barcodeObj.TextISBN.ToString();
                                        }
                                        // The light margin indicator is copied from the object as
                                        // it is.
                                        barcode.DisplayLightMarginIndicator = barcodeObj.DisplayLightMarginIndicator;
                                    }
                                    else
                                    {
                                        cambiarValorBarraProgreso(30);
                                        if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128 ||
                                            barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128A)
                                        {
                                            // Code128 and Code128A show their start and stop
                                            // characters according to StartStopChar. Other
                                            // symbologies keep the control's default.
                                            barcode.DisplayStartStopChar = barcodeObj.StartStopChar;
                                        }
                                        // An empty or null code is filled from the object's text,
                                        // passed through InterpretarFormula, and kept on the
                                        // object, so later calls send the same interpreted value.
                                        if (barcodeObj.code == null || barcodeObj.code == string.Empty)
                                        {
                                            if (barcodeObj is TextObject && (barcodeObj as TextObject).text != null)
                                            {
                                                barcodeObj.code = (barcodeObj as TextObject).text;
                                                barcodeObj.code = InterpretarFormula((barcodeObj as TextObject).text);
                                            }
                                        }

                                        barcode.Code = barcodeObj.code;
                                        // eanSupplyType is compared case-sensitively with
                                        // "Digit5", a different spelling from the "Digits5" used
                                        // by Supplement.
                                        if (barcodeObj.eanSupplyType != null && barcodeObj.eanSupplyType != string.Empty
                                            && barcodeObj.eanSupplyType.Equals("Digit5"))
                                        {
                                            // "Digit5" splits a 17-character code: the first 12
                                            // characters become the main code and eanSupplyCode
                                            // becomes the 5-digit supplement. A code of any other
                                            // length is sent whole with the same supplement. The
                                            // object's text then takes the code actually sent,
                                            // including the 12-character cut. A null code makes
                                            // Length throw here.
                                            if (barcodeObj.code.Length == 17)
                                            {
                                                string testCode = barcodeObj.code.Substring(0, 12);
                                                barcode.Code = testCode;
                                                barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                                barcode.EanUpcSupplementCode = barcodeObj.eanSupplyCode;
                                            }
                                            else
                                            {
                                                barcode.Code = barcodeObj.code;
                                                barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                                barcode.EanUpcSupplementCode = barcodeObj.eanSupplyCode;
                                            }
                                        }
                                        (barcodeObj as TextObject).text = barcode.Code;


                                    }
                                    cambiarValorBarraProgreso(40);
                                }
                                else
                                {
                                    string VariableName = string.Empty;
                                    string textFormula = string.Empty;
                                    // boolalgunvalor turns true only in the GS1 DataBar Expanded
                                    // Stacked case, when any value of diccodigoMasterGS1 equals
                                    // the FormulaName of a TextFormulaAplink already in the
                                    // collection.
                                    bool boolalgunvalor = false;
                                    if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked)
                                    {
                                        // The break ends only the inner scan for the current
                                        // value. The outer loop goes on with the next value, but
                                        // the flag stays true once it has been set.
                                        foreach (var valorGS1 in ((BarcodeFormulaAplink)barcodeObj).diccodigoMasterGS1)
                                        {
                                            string value = valorGS1.Value;
                                            for (int ObjectNumber = 0; ObjectNumber < ColeccionDeObjetos.getObjectCollection().Count; ObjectNumber++)
                                            {
                                                if (ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextFormulaAplink)
                                                {
                                                    var FormulaNameOfColecction = ((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).FormulaName;
                                                    if (value.Equals(FormulaNameOfColecction))
                                                    {
                                                        boolalgunvalor = true;
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                        // When no value matches, FormulaName is rebuilt by
                                        // getFormulaNameDeUnGS11128. GS1 DataBar Limited always
                                        // rebuilds it, in the branch below.
                                        if (boolalgunvalor == false)
                                        {
                                            (barcodeObj as BarcodeFormulaAplink).FormulaName = this.getFormulaNameDeUnGS11128((BarcodeFormulaAplink)barcodeObj);
                                        }
                                        // VariableName and textFormula are both read from
                                        // FormulaName, once through the class and once through
                                        // iFormulaObject.
                                        VariableName = (barcodeObj as BarcodeFormulaAplink).FormulaName;
                                        textFormula = (barcodeObj as iFormulaObject).FormulaName;


                                    }
                                    else
                                        if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                    {
                                        (barcodeObj as BarcodeFormulaAplink).FormulaName = this.getFormulaNameDeUnGS11128((BarcodeFormulaAplink)barcodeObj);
                                        VariableName = (barcodeObj as BarcodeFormulaAplink).FormulaName;
                                        textFormula = (barcodeObj as iFormulaObject).FormulaName;
                                    }
                                    else
                                    {
                                        VariableName = (barcodeObj as BarcodeFormulaAplink).FormulaName;
                                        textFormula = (barcodeObj as iFormulaObject).FormulaName;
                                    }
                                    BaseObject variable = null;
                                    // Lookup rules. A non-null VariableName with an empty
                                    // textFormula looks up VariableName. An empty VariableName
                                    // with a non-null textFormula looks up textFormula. Otherwise
                                    // textFormula is looked up only while boolalgunvalor is false.
                                    if (VariableName != null && (textFormula == null || textFormula == string.Empty))
                                    {
                                        variable = getVariableObject(VariableName);
                                    }
                                    else if ((VariableName == null || VariableName == string.Empty) && textFormula != null)
                                    {
                                        variable = getVariableObject(textFormula);
                                    }
                                    else if (!boolalgunvalor)
                                    {
                                        variable = getVariableObject(textFormula);
                                    }
                                    
                                    // The variable's text becomes the code only when a variable
                                    // was found and boolalgunvalor is true, which happens only for
                                    // GS1 DataBar Expanded Stacked. Every other symbology takes
                                    // the formula branch, even when a variable was found. A found
                                    // variable that is not a TextObject gives an empty code.
                                    if (variable != null && boolalgunvalor == true)
                                    {
                                        if (variable is TextObject)
                                        {
                                            barcode.Code = (variable as TextObject).text;
                                        }
                                        else
                                        {
                                            barcode.Code = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // se interpreta la fórmula
                                        try
                                        {

                                            // In collection order, each TextFormulaAplink whose
                                            // FormulaValue occurs in the formula has it replaced
                                            // by its FormulaName before interpretation. A null
                                            // textFormula, or an empty FormulaValue (Contains is
                                            // true and Replace throws on an empty old value), ends
                                            // in the catch below.
                                            for (int ObjectNumber = 0; ObjectNumber < ColeccionDeObjetos.getObjectCollection().Count; ObjectNumber++)
                                            {
                                                if (ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextFormulaAplink)
                                                {
                                                    if (textFormula.Contains(((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).FormulaValue))
                                                    {
                                                        textFormula = textFormula.Replace(((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).FormulaValue,
                                                                                          ((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).FormulaName);
                                                    }
                                                }
                                            }

                                            barcode.Code = InterpretarFormula(textFormula);
                                            // An empty result falls back to the object's text, and
                                            // double quotes are removed. A result that still
                                            // contains "Right(" is replaced by the interpretation
                                            // of the object's stored code.
                                            if (barcode.Code == string.Empty)
                                            {
                                                barcode.Code = (barcodeObj as BarcodeFormulaAplink).text;
                                            }
                                            if (barcode.Code.Contains("\""))
                                            {
                                                barcode.Code = barcode.Code.Replace("\"", "");
                                            }
                                            if (barcode.Code.Contains("Right("))
                                            {
                                                barcode.Code = InterpretarFormula(barcodeObj.code);
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception in the steps above leaves the stored
                                            // code as the barcode data, unchanged.
                                            barcode.Code = barcodeObj.code;
                                        }

                                    }
                                    cambiarValorBarraProgreso(50);
                                }

                                // Zero values are given defaults that are written back to the
                                // object, so they persist: bar height 6, bar width 3, bearer bar
                                // width 1, and a module size of 10 for QR and DataMatrix codes.
                                if ((barcodeObj).BarHeight == 0)
                                {
                                    (barcodeObj).BarHeight = 6;
                                }

                                // Guard bars are 15% taller than the other bars: a BarHeight of 6
                                // gives 6.9.
                                barcode.GuardBarHeight = barcodeObj.BarHeight * 1.15;

                                if ((barcodeObj).BarWidth == 0)
                                {
                                    (barcodeObj).BarWidth = 3;
                                }

                                // BarWidth is scaled by 25.4 / 180 before it reaches the control,
                                // so 3 gives 0.4233. The DataMatrix, Aztec and Pharmacode sizes
                                // below use the same factor.
                                barcode.BarWidth = (barcodeObj).BarWidth / 180 * 25.4f;
                                barcode.BarHeight = ((barcodeObj).BarHeight);

                                // BearerBarStyle 0, 1 and 2 map to none, horizontal bars and a
                                // frame. Any other value leaves the control's default.
                                switch ((barcodeObj).BearerBarStyle)
                                {
                                    case 0:
                                        barcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                                        break;
                                    case 1:
                                        barcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.HorizontalBars;
                                        break;
                                    case 2:
                                        barcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.Frame;
                                        break;
                                }

                                if ((barcodeObj).BearerBarWidth == 0)
                                {
                                    (barcodeObj).BearerBarWidth = 1;
                                }

                                barcode.BearerBarWidth = (barcodeObj).BearerBarWidth;

                                //El Symbology 41 es que el código de barras es un QR
                                //El Symbology 6 es que el código de barras es un DataMatrix
                                if (barcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode &&
                                    barcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix &&
                                    barcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                {
                                    // A BarWidthAdjust below 0 becomes 1 and is stored.
                                    // CalcularBarWidthAdjustment combines it with the scaled bar
                                    // width into the control's adjustment. QR, DataMatrix and GS1
                                    // DataBar Limited skip this step.
                                    if ((barcodeObj).BarWidthAdjust < 0)
                                    {
                                        (barcodeObj).BarWidthAdjust = 1;
                                    }
                                    barcode.BarWidthAdjustment = (CalcularBarWidthAdjustment(barcode.BarWidth, (barcodeObj).BarWidthAdjust));
                                }
                                // AddChecksum follows AddCheckDigit exactly.
                                if ((barcodeObj).AddCheckDigit)
                                {
                                    barcode.AddChecksum = true;
                                }
                                else
                                {
                                    barcode.AddChecksum = false;
                                }
                                // QuietZone is passed on unchanged. A Ratio of 0 is sent as 1, and
                                // any other ratio is sent as stored.
                                barcode.QuietZoneWidth = barcodeObj.QuietZone;

                                if (barcodeObj.Ratio == 0)
                                {
                                    barcode.BarRatio = 1;
                                }
                                else
                                {
                                    barcode.BarRatio = barcodeObj.Ratio;
                                }
                                // DataBar Limited is forced to NoVisible again here. The fixed
                                // branch already did this, and this line covers the variable
                                // branch, which did not.
                                if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                {
                                    barcodeObj.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                }
                                cambiarValorBarraProgreso(60);
                                // posicionDelCodigo: NoVisible hides the text, Arriba puts it
                                // above the bars centred, and Debajo puts it below centred. Other
                                // values keep the control's default placement.
                                switch ((barcodeObj).posicionDelCodigo)
                                {
                                    case PosicionDelCodigo.NoVisible:
                                        barcode.DisplayCode = false;
                                        break;
                                    case PosicionDelCodigo.Arriba:
                                        barcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.AboveCenter;
                                        break;
                                    case PosicionDelCodigo.Debajo:
                                        barcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.BelowCenter;
                                        break;
                                }

                                //El Symbology 6 es que el código de barras es un DataMatrix
                                if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix || barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                {
                                    // GS1 DataBar Limited takes these DataMatrix settings too. A
                                    // formatDatamatrix string selects a fixed symbol size. "Auto",
                                    // null or empty selects automatic sizing, and an unknown
                                    // string leaves the control's current format.
                                    barcode.DataMatrixEncoding = Neodynamic.WinControls.BarcodeProfessional.DataMatrixEncoding.AutoSelect;

                                    if (barcodeObj.formatDatamatrix != null && barcodeObj.formatDatamatrix != string.Empty)
                                    {
                                            switch (barcodeObj.formatDatamatrix.ToString())
                                            {
                                                case "Auto":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Auto;
                                                    break;
                                                case "10x10":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size10x10;
                                                    break;
                                                case "12x12":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x12;
                                                    break;
                                                case "14x14":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size14x14;
                                                    break;
                                                case "16x16":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x16;
                                                    break;
                                                case "18x18":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size18x18;
                                                    break;
                                                case "20x20":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size20x20;
                                                    break;
                                                case "22x22":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size22x22;
                                                    break;
                                                case "24x24":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size24x24;
                                                    break;
                                                case "26x26":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size26x26;
                                                    break;
                                                case "32x32":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size32x32;
                                                    break;
                                                case "36x36":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size36x36;
                                                    break;
                                                case "40x40":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size40x40;
                                                    break;
                                                case "44x44":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size44x44;
                                                    break;
                                                case "48x48":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size48x48;
                                                    break;
                                                case "52x52":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size52x52;
                                                    break;
                                                case "64x64":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size64x64;
                                                    break;
                                                case "72x72":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size72x72;
                                                    break;
                                                case "80x80":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size80x80;
                                                    break;
                                                case "88x88":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size88x88;
                                                    break;
                                                case "96x96":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size96x96;
                                                    break;
                                                case "104x104":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size104x104;
                                                    break;
                                                case "120x120":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size120x120;
                                                    break;
                                                case "132x132":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size132x132;
                                                    break;
                                                case "144x144":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size144x144;
                                                    break;
                                                case "8x32":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size8x32;
                                                    break;
                                                case "12x26":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x26;
                                                    break;
                                                case "12x36":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x36;
                                                    break;
                                                case "16x36":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x36;
                                                    break;
                                                case "16x48":
                                                    barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x48;
                                                    break;
                                                default:
                                                    break;
                                            }
                                    }
                                    else
                                    {
                                        barcode.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Auto;
                                    }
                                    if ((barcodeObj).DataMatrixModuleSize == 0)
                                    {
                                        (barcodeObj).DataMatrixModuleSize = 10;
                                    }
                                    // The module size defaults to 10 and is scaled by 25.4 / 180,
                                    // so 10 gives 1.411.
                                    barcode.DataMatrixModuleSize = (barcodeObj).DataMatrixModuleSize / 180 * 25.4f;
                                    // CodePage, when set, becomes the byte encoding name passed to
                                    // the control.
                                    if (barcodeObj.CodePage != null && barcodeObj.CodePage != string.Empty)
                                    {
                                        barcode.QRCodeByteEncodingName = barcodeObj.CodePage;
                                    }
                                    cambiarValorBarraProgreso(70);

                                }
                                else
                                    if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode) //El Symbology 41 es que el código de barras es un QR
                                {
                                    // Encoding is first set to Automatic and then overwritten with
                                    // Byte, so QR data is always byte-encoded. It is UTF-8 unless
                                    // CodePage names another encoding below.
                                    barcode.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.Automatic;
                                    barcode.QRCodeByteEncodingName = "utf-8";
                                    barcode.QRCodeVersion = Neodynamic.WinControls.BarcodeProfessional.QRCodeVersion.Automatic;
                                    // The error correction level is copied straight from
                                    // QRErrorLevel.
                                    barcode.QRCodeErrorCorrectionLevel = barcodeObj.QRErrorLevel;
                                    barcode.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.Byte;

                                    if ((barcodeObj).QRModuleSize == 0)
                                    {
                                        (barcodeObj).QRModuleSize = 10;
                                    }
                                    // The QR module scale depends on the printer: 25.4 / 300 on a
                                    // TJX machine and 25.4 / 180 otherwise. A module size of 10
                                    // gives 0.847 or 1.411.
                                    if (machine.PRINTER_TYPE == MachineTypes.TJX)
                                    {
                                        barcode.QRCodeModuleSize = (barcodeObj).QRModuleSize / 300 * 25.4f;
                                    }
                                    else
                                    {
                                        barcode.QRCodeModuleSize = (barcodeObj).QRModuleSize / 180 * 25.4f;
                                    }
                                    if (barcodeObj.CodePage != null && barcodeObj.CodePage != string.Empty)
                                    {
                                        barcode.QRCodeByteEncodingName = barcodeObj.CodePage;
                                    }
                                }
                                else
                                    if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode) //El Symbology 50 es que el código de barras es un Aztec
                                {
                                    // A positive AztecCodeModuleSize is used as stored. Otherwise
                                    // it is derived from BarWidth with the 25.4 / 180 factor and
                                    // written back, so a BarWidth of 3 stores 0.4233. If both are
                                    // zero or below, the control keeps its own module size.
                                    if (barcodeObj.AztecCodeModuleSize > 0)
                                    {
                                        barcode.AztecCodeModuleSize = barcodeObj.AztecCodeModuleSize;
                                    }
                                    else
                                    {
                                        if (barcodeObj.BarWidth > 0)
                                        {
                                            barcodeObj.AztecCodeModuleSize = (barcodeObj.BarWidth / 180 * 25.4);
                                            barcode.AztecCodeModuleSize = barcodeObj.AztecCodeModuleSize;
                                        }
                                    }

                                }
                                else
                                    if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Pharmacode_1Track) //El Symbology 45 es que el código de barras es un Pharmacode1
                                {
                                    // Pharmacode thin bars take the scaled BarWidth; the spacing
                                    // is twice that and thick bars three times that, so BarWidth 3
                                    // gives 0.4233, 0.8467 and 1.27.
                                    barcode.PharmacodeThinBarWidth = (barcodeObj.BarWidth / 180 * 25.4f);
                                    barcode.PharmacodeBarsSpacing = barcode.PharmacodeThinBarWidth * 2;
                                    barcode.PharmacodeThickBarWidth = barcode.PharmacodeThinBarWidth * 3;
                                }
                                else
                                    if (barcodeObj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13) //El Symbology 11 es que el código de barras es un EAN13
                                {
                                    // The EAN13 supplement and ISBN text are applied here for
                                    // fixed and variable codes alike, with the same mapping as the
                                    // fixed EAN13 branch. A fixed EAN13 code therefore receives
                                    // the same settings twice.
                                    switch (barcodeObj.Supplement)
                                    {
                                        case "Digits2":
                                            barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits2;
                                            barcode.EanUpcSupplementCode = barcodeObj.SupplementCode;
                                            break;
                                        case "Digits5":
                                            barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                            barcode.EanUpcSupplementCode = barcodeObj.SupplementCode;
                                            break;
                                        case "None":
                                            barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.None;
                                            barcode.EanUpcSupplementCode = "0";
                                            break;
                                        case null:
                                            barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.None;
                                            barcode.EanUpcSupplementCode = "0";
                                            break;
                                    }
                                    if (barcodeObj.TextISBN != null)
                                    {
                                        barcode.Text = barcodeObj.TextISBN.ToString();
                                    }
                                    barcode.DisplayLightMarginIndicator = barcodeObj.DisplayLightMarginIndicator;
                                }
                                // The Digit5 split runs again after all symbology settings, for
                                // fixed and variable codes alike. It replaces any code the
                                // variable path produced with the stored code, or its first 12
                                // characters.
                                if (barcodeObj.eanSupplyType != null && barcodeObj.eanSupplyType != string.Empty
                                    && barcodeObj.eanSupplyType.Equals("Digit5"))
                                {
                                    if (barcodeObj.code.Length == 17)
                                    {
                                        string testCode = barcodeObj.code.Substring(0, 12);
                                        barcode.Code = testCode;
                                        barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                        barcode.EanUpcSupplementCode = barcodeObj.eanSupplyCode;
                                    }
                                    else
                                    {
                                        barcode.Code = barcodeObj.code;
                                        barcode.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                        barcode.EanUpcSupplementCode = barcodeObj.eanSupplyCode;
                                    }
                                    (barcodeObj as TextObject).text = barcode.Code;

                                }
                                cambiarValorBarraProgreso(80);

                                // Bar, border and text colours. The object's colour is used,
                                // already gray when the object is not printable, unless the object
                                // comes from an external data source, which gives Tomato even over
                                // the gray. A lost connection then overrides either with
                                // BlueViolet.
                                if (!barcodeObj.EsDeExternalDatasource)
                                {
                                    barcode.ForeColor = color;
                                    barcode.BarColor = color;
                                    barcode.BorderColor = color;
                                    barcode.TextForeColor = color;
                                }
                                else
                                 if (barcodeObj.EsDeExternalDatasource)
                                {
                                    barcode.ForeColor = System.Drawing.Color.Tomato;
                                    barcode.BarColor = System.Drawing.Color.Tomato;
                                    barcode.BorderColor = System.Drawing.Color.Tomato;
                                    barcode.TextForeColor = System.Drawing.Color.Tomato;
                                }

                                if (barcodeObj.EsDeExternalDatasourcePerdidaLAConexion)
                                {
                                    barcode.ForeColor = System.Drawing.Color.BlueViolet;
                                    barcode.BarColor = System.Drawing.Color.BlueViolet;
                                    barcode.BorderColor = System.Drawing.Color.BlueViolet;
                                    barcode.TextForeColor = System.Drawing.Color.BlueViolet;
                                }

                                // A missing name becomes "Barcode" followed by the count that
                                // contarPorTiposDeObjetos returns for this class.
                                if (barcodeObj.Name == null || barcodeObj.Name == string.Empty)
                                {
                                    barcodeObj.Name = "Barcode" + contarPorTiposDeObjetos(barcodeObj.GetType());
                                }
                                // Codabar start and stop characters accept A to D in either case.
                                // Any other value keeps the control's default character.
                                if (barcodeObj.Characterstart != null && barcodeObj.Characterstart != string.Empty)
                                {
                                    switch (barcodeObj.Characterstart.ToString().ToUpper())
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
                                        default:
                                            break;
                                    }
                                }
                                if (barcodeObj.Characterfinish != null && barcodeObj.Characterfinish != string.Empty)
                                {
                                    switch (barcodeObj.Characterfinish.ToString().ToUpper())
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
                                        default:
                                            break;
                                    }
                                }
                                cambiarValorBarraProgreso(90);
                                // If the name is already used, the first free name from Barcode0
                                // upward replaces it; with Barcode0 and Barcode1 taken, Barcode2
                                // is chosen.
                                if (ExisteNombreDeObjeto(objeto.Name))
                                {
                                    bool encontrat = false;
                                    int number = 0;
                                    while (!encontrat)
                                    {
                                        if (!ExisteNombreDeObjeto("Barcode" + number.ToString()))
                                        {
                                            objeto.Name = "Barcode" + number.ToString();
                                            encontrat = true;
                                        }
                                        else
                                        {
                                            number++;
                                        }
                                    }
                                }

                                try
                                {
                                    // An empty code falls back to the stored code for both the
                                    // bars and the human-readable text. Double quotes are removed
                                    // before the image is generated.
                                    if(barcode.Code == string.Empty)
                                    {
                                        barcode.Code = barcodeObj.code;
                                        barcode.Text = barcodeObj.code;
                                    }

                                    if(barcode.Code.Contains("\""))
                                    {
                                        barcode.Code = barcode.Code.Replace("\"","");
                                    }

                                    // Any exception from generating, rotating, adding or saving
                                    // leads to the retry in the catch below.
                                    Bitmap temp = (Bitmap)barcode.GetBarcodeImage();
                                    rotacionDelObjeto((BaseObject)barcodeObj, ref temp);
                                    long ret = ColeccionDeObjetos.Add((BaseObject)barcodeObj, temp);
                                    // Sizes are written through textObj, which is the same object
                                    // seen as a TextObject. They are read after rotation, so they
                                    // follow the rotated bitmap.
                                    textObj.objectWidth = Convert.ToInt64(temp.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                    textObj.objectHeight = Convert.ToInt64(temp.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);

                                    // enviarComoImagenFija saves a 180 px per inch copy with the
                                    // same file-name reuse as fixed-image text.
                                    if (((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFija)
                                    {
                                        DateTime insertDate = DateTime.Now;
                                        string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                                        if (((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath != null)
                                        {
                                            nombreFichero = Path.GetFileName(((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath);
                                        }

                                        //Aquí transformamos un Bitmap de 102.25dpi a uno de 180dpi para que se vea correctamente en HR
                                        int ancho = Convert.ToInt32(temp.Width * 180 / 102.25);
                                        // Same 180 / 102.25 enlargement as fixed-image text: a 300
                                        // × 120 barcode is saved at 528 × 211 (528.12 and 211.25
                                        // rounded).
                                        int alto = Convert.ToInt32(temp.Height * 180 / 102.25);
                                        System.Drawing.Size newsze = new System.Drawing.Size(ancho, alto);

                                        Bitmap temp2 = new Bitmap(temp, newsze);
                                        // For a barcode created for a TJX, the enlarged copy is
                                        // also kept in imagenBitmapBarcodeTIJ.
                                        if (barcodeObj.creadoParaUnTJX == true)
                                        {
                                            ((BarcodeFormulaAplink)barcodeObj).imagenBitmapBarcodeTIJ = temp2;
                                        }
                                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                        // SetResolution changes only the stored 96 dpi tag; the
                                        // pixels are those of temp2. The stored path is updated,
                                        // so later calls write to the same file.
                                        temp2.SetResolution(96, 96);
                                        temp2.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                                        ((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                                    }

                                    // A failed Add falls through to the block's return 0, even
                                    // though the image was built and any file was saved.
                                    if (ret > -1)
                                    {
                                        cambiarValorBarraProgreso(100);
                                        textObj.intIdOrden = ret;
                                        esconderBarraProgreso();
                                        return ret;
                                    }
                                }
                                catch (Exception)
                                {
                                    //añadimos control de errores para que sea mas tolerante a fallos
                                    try
                                    {
                                        // Retry. The GS1 formula name from
                                        // getFormulaNameDeUnGS11128 replaces both code and
                                        // FormulaName on the object, so the change persists even
                                        // if this retry succeeds.
                                        string datoFormula = this.getFormulaNameDeUnGS11128((BarcodeFormulaAplink)barcodeObj);
                                        ((BarcodeFormulaAplink)barcodeObj).code = datoFormula;
                                        ((BarcodeFormulaAplink)barcodeObj).FormulaName = datoFormula;

                                        if (((BarcodeFormulaAplink)barcodeObj).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked)
                                        {
                                            // For GS1 DataBar Expanded Stacked and Limited, the
                                            // code comes from the object returned by
                                            // interPretarFormulaGS1. Other symbologies interpret
                                            // the new code directly.
                                            BarcodeFormulaAplink testbarcodeobj = interPretarFormulaGS1((BarcodeFormulaAplink)barcodeObj);
                                            InterpretarFormula(testbarcodeobj.code.ToString());
                                            barcode.Code = testbarcodeobj.code;

                                        }
                                        else if (((BarcodeFormulaAplink)barcodeObj).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                        {
                                            BarcodeFormulaAplink testbarcodeobj = interPretarFormulaGS1((BarcodeFormulaAplink)barcodeObj);
                                            InterpretarFormula(testbarcodeobj.code.ToString());
                                            barcode.Code = testbarcodeobj.code;

                                        }
                                        else
                                        {
                                            string testbarcode = InterpretarFormula(((BarcodeFormulaAplink)barcodeObj).code.ToString());
                                            barcode.Code = testbarcode;
                                        }

                                        // The retry repeats the generate, rotate, add and save
                                        // sequence of the first attempt, using the new code.
                                        Bitmap mibitmap = (Bitmap)barcode.GetBarcodeImage();
                                        rotacionDelObjeto((BaseObject)barcodeObj, ref mibitmap);
                                        long ret = ColeccionDeObjetos.Add((BaseObject)barcodeObj, mibitmap);
                                        textObj.objectWidth = Convert.ToInt64(mibitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                        textObj.objectHeight = Convert.ToInt64(mibitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);

                                        if (((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFija)
                                        {
                                            DateTime insertDate = DateTime.Now;
                                            string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                                            if (((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath != null)
                                            {
                                                nombreFichero = Path.GetFileName(((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath);
                                            }

                                            //Aquí transformamos un Bitmap de 102.25dpi a uno de 180dpi para que se vea correctamente en HR
                                            int ancho = Convert.ToInt32(mibitmap.Width * 180 / 102.25);
                                            int alto = Convert.ToInt32(mibitmap.Height * 180 / 102.25);
                                            System.Drawing.Size newsze = new System.Drawing.Size(ancho, alto);

                                            Bitmap temp2 = new Bitmap(mibitmap, newsze);
                                            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                            temp2.SetResolution(96, 96);
                                            temp2.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                                            ((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                                        }

                                        if (ret > -1)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            textObj.intIdOrden = ret;
                                            esconderBarraProgreso();
                                            return ret;
                                        }
                                    }
                                    catch
                                    {
                                        // Last resort: the ErrorCreacionCodigoDeBarras resource
                                        // image is added in place of the barcode, and Error is set
                                        // to true. The id from Add is returned as it is, even -1.
                                        // With enviarComoImagenFija, the error image itself is
                                        // saved with a 96 dpi tag and no rescaling.
                                        Bitmap fatalbt = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras);
                                        long retorn = ColeccionDeObjetos.Add((BaseObject)barcodeObj, fatalbt);
                                        Error = true;
                                        textObj.intIdOrden = retorn;
                                        if (((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFija)
                                        {
                                            DateTime insertDate = DateTime.Now;
                                            string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                                            if (((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath != null)
                                            {
                                                nombreFichero = Path.GetFileName(((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath);
                                            }
                                            fatalbt.SetResolution(96, 96);
                                            fatalbt.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                                            ((BarcodeFormulaAplink)barcodeObj).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                                        }                                    
                                        cambiarValorBarraProgreso(100);
                                        esconderBarraProgreso();
                                        return retorn;
                                    }                                    
                                }
                        }
                        else if (machine.PRINTER_TYPE == MachineTypes.TJX || barcodeobj.creadoParaUnTJX)
                        {

                                // TJX branch, with the same structure as above and these
                                // differences. The font comes from
                                // TraerFuenteDelObjetoBMP. The variable path has no GS1
                                // lookup. A BarWidthAdjust of 0 or below becomes 1. The code is
                                // always hidden for creadoParaUnTJX. 2D codes are grown to a
                                // minimum height the first time.
                                cambiarValorBarraProgreso(10);
                                TextObject textObjTJX = null;
                                textObjTJX = objeto as TextObject;
                                if (textObjTJX.tamano == 0)
                                {
                                    textObjTJX.tamano = 10;
                                }
                                Font preFontTJX = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, textObjTJX);
                                iBarcodeObject barcodeObjTJX = (iBarcodeObject)objeto;
                                Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional barcodeTjx;


                                barcodeTjx = new Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional();
                                barcodeTjx.BarcodeUnit = Neodynamic.WinControls.BarcodeProfessional.BarcodeUnit.Pixel;
                                barcodeTjx.Symbology = barcodeObjTJX.Symbology;
                                barcodeTjx.Font = preFontTJX;
                                barcodeTjx.SegmentsPerRow = barcodeObjTJX.pSegPerRow;
                                barcodeTjx.QRCodeProcessTilde = true;

                                cambiarValorBarraProgreso(20);
                                // The fixed-code handling matches the Aplink branch, except that
                                // there is no separate EAN13 case; EAN13 falls to the general
                                // branch here.
                                if (barcodeObjTJX.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                {
                                    //Asignar texto al codigo y controlar si es el campo del codigo está vacio, añadirle el texto del objeto al código
                                    if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked)
                                    {
                                        if (barcodeObjTJX.code != null && barcodeObjTJX.code != string.Empty)
                                        {
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                            if (barcodeTjx.Code != null && barcodeTjx.Code != string.Empty)
                                            {
                                                (barcodeObjTJX as TextObject).text = barcodeTjx.Code;
                                            }
                                            else
                                            {
                                                barcodeTjx.Code = (barcodeObjTJX as TextObject).text;
                                            }
                                        }
                                        else if ((barcodeObjTJX.code == null || barcodeObjTJX.code == string.Empty) && (barcodeObjTJX is TextObject && (barcodeObjTJX as TextObject).text != null))
                                        {
                                            barcodeObjTJX.code = (barcodeObjTJX as TextObject).text;
                                            barcodeObjTJX.code = InterpretarFormula((barcodeObjTJX as TextObject).text);
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                            (barcodeObjTJX as TextObject).text = barcodeTjx.Code;

                                        }
                                    }
                                    else
                                        if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                    {
                                        barcodeObjTJX.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                        barcodeTjx.DisplayCode = false;

                                        if (barcodeObjTJX.code != null && barcodeObjTJX.code != string.Empty)
                                        {
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                            if (barcodeTjx.Code != null && barcodeTjx.Code != string.Empty)
                                            {
                                                (barcodeObjTJX as TextObject).text = barcodeTjx.Code;
                                            }
                                            else
                                            {
                                                barcodeTjx.Code = (barcodeObjTJX as TextObject).text;
                                            }
                                        }
                                        else if ((barcodeObjTJX.code == null || barcodeObjTJX.code == string.Empty) && (barcodeObjTJX is TextObject && (barcodeObjTJX as TextObject).text != null))
                                        {
                                            barcodeObjTJX.code = (barcodeObjTJX as TextObject).text;
                                            barcodeObjTJX.code = InterpretarFormula((barcodeObjTJX as TextObject).text);
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                            (barcodeObjTJX as TextObject).text = barcodeTjx.Code;

                                        }
                                    }
                                    else
                                        if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode
                                         && barcodeObjTJX.WizardGS1)
                                    {
                                        if (barcodeObjTJX.code != null && barcodeObjTJX.code != string.Empty)
                                        {
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                            if (barcodeTjx.Code != null && barcodeTjx.Code != string.Empty)
                                            {
                                                (barcodeObjTJX as TextObject).text = barcodeTjx.Code;
                                            }
                                            else
                                            {
                                                barcodeTjx.Code = (barcodeObjTJX as TextObject).text;
                                            }
                                        }
                                        else if ((barcodeObjTJX.code == null || barcodeObjTJX.code == string.Empty) && (barcodeObjTJX is TextObject && (barcodeObjTJX as TextObject).text != null))
                                        {
                                            barcodeObjTJX.code = (barcodeObjTJX as TextObject).text;
                                            barcodeObjTJX.code = InterpretarFormula((barcodeObjTJX as TextObject).text);
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                            (barcodeObjTJX as TextObject).text = barcodeTjx.Code;

                                        }
                                    }
                                    else
                                    {
                                        cambiarValorBarraProgreso(30);
                                        if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128 ||
                                            barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128A)
                                        {
                                            barcodeTjx.DisplayStartStopChar = barcodeObjTJX.StartStopChar;
                                        }
                                        if (barcodeObjTJX.code == null || barcodeObjTJX.code == string.Empty)
                                        {
                                            if (barcodeObjTJX is TextObject && (barcodeObjTJX as TextObject).text != null)
                                            {
                                                barcodeObjTJX.code = (barcodeObjTJX as TextObject).text;
                                                barcodeObjTJX.code = InterpretarFormula((barcodeObjTJX as TextObject).text);
                                            }
                                        }

                                        barcodeTjx.Code = barcodeObjTJX.code;
                                        if (barcodeObjTJX.eanSupplyType != null && barcodeObjTJX.eanSupplyType != string.Empty
                                            && barcodeObjTJX.eanSupplyType.Equals("Digit5"))
                                        {
                                            if (barcodeObjTJX.code.Length == 17)
                                            {
                                                string testCode = barcodeObjTJX.code.Substring(0, 12);
                                                barcodeTjx.Code = testCode;
                                                barcodeTjx.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                                barcodeTjx.EanUpcSupplementCode = barcodeObjTJX.eanSupplyCode;
                                            }
                                            else
                                            {
                                                barcodeTjx.Code = barcodeObjTJX.code;
                                                barcodeTjx.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                                barcodeTjx.EanUpcSupplementCode = barcodeObjTJX.eanSupplyCode;
                                            }
                                        }
                                        (barcodeObjTJX as TextObject).text = barcodeTjx.Code;
                                        cambiarValorBarraProgreso(40);
                                    }
                                }
                                else
                                {
                                    string VariableName = string.Empty;
                                    string textFormula = string.Empty;
                                    VariableName = (barcodeObjTJX as BarcodeFormulaAplink).FormulaName;
                                    textFormula = (barcodeObjTJX as iFormulaObject).FormulaName;

                                    BaseObject variable = null;
                                    // Without the GS1 lookup, the last two cases both look up
                                    // textFormula. Any variable found supplies the code directly,
                                    // and only a missing variable leads to formula interpretation.
                                    if (VariableName != null && (textFormula == null || textFormula == string.Empty))
                                    {
                                        variable = getVariableObject(VariableName);
                                    }
                                    else if ((VariableName == null || VariableName == string.Empty) && textFormula != null)
                                    {
                                        variable = getVariableObject(textFormula);
                                    }
                                    else
                                    {
                                        variable = getVariableObject(textFormula);
                                    }

                                    if (variable != null)
                                    {
                                        if (variable is TextObject)
                                        {
                                            barcodeTjx.Code = (variable as TextObject).text;
                                        }
                                        else
                                        {
                                            barcodeTjx.Code = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // se interpreta la fórmula
                                        try
                                        {

                                            // The formula is interpreted as written; FormulaValue
                                            // texts are not replaced by FormulaName as they are in
                                            // the Aplink branch.
                                            barcodeTjx.Code = InterpretarFormula(textFormula);
                                            if (barcodeTjx.Code == string.Empty)
                                            {
                                                barcodeTjx.Code = (barcodeObjTJX as BarcodeFormulaAplink).text;
                                            }
                                            if (barcodeTjx.Code.Contains("\""))
                                            {
                                                barcodeTjx.Code = barcodeTjx.Code.Replace("\"", "");
                                            }
                                            if (barcodeTjx.Code.Contains("Right("))
                                            {
                                                barcodeTjx.Code = InterpretarFormula(barcodeObjTJX.code);
                                            }
                                        }
                                        catch
                                        {
                                            barcodeTjx.Code = barcodeObjTJX.code;
                                        }

                                    }
                                    cambiarValorBarraProgreso(50);
                                }

                                if ((barcodeObjTJX).BarHeight == 0)
                                {
                                    (barcodeObjTJX).BarHeight = 6;
                                }

                                barcodeTjx.GuardBarHeight = barcodeObjTJX.BarHeight * 1.15;

                                if ((barcodeObjTJX).BarWidth == 0)
                                {
                                    (barcodeObjTJX).BarWidth = 3;
                                }

                                barcodeTjx.BarWidth = (barcodeObjTJX).BarWidth / 180 * 25.4f;
                                barcodeTjx.BarHeight = ((barcodeObjTJX).BarHeight);

                                switch ((barcodeObjTJX).BearerBarStyle)
                                {
                                    case 0:
                                        barcodeTjx.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                                        break;
                                    case 1:
                                        barcodeTjx.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.HorizontalBars;
                                        break;
                                    case 2:
                                        barcodeTjx.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.Frame;
                                        break;
                                }

                                if ((barcodeObjTJX).BearerBarWidth == 0)
                                {
                                    (barcodeObjTJX).BearerBarWidth = 1;
                                }

                                barcodeTjx.BearerBarWidth = (barcodeObjTJX).BearerBarWidth;

                                //El Symbology 41 es que el código de barras es un QR
                                //El Symbology 6 es que el código de barras es un DataMatrix
                                if (barcodeTjx.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode &&
                                    barcodeTjx.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                                   && barcodeTjx.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                {
                                    if ((barcodeObjTJX).BarWidthAdjust <= 0)
                                    {
                                        (barcodeObjTJX).BarWidthAdjust = 1;
                                    }
                                    barcodeTjx.BarWidthAdjustment = (CalcularBarWidthAdjustment(barcodeTjx.BarWidth, (barcodeObjTJX).BarWidthAdjust));
                                }
                                if ((barcodeObjTJX).AddCheckDigit)
                                {
                                    barcodeTjx.AddChecksum = true;
                                }
                                else
                                {
                                    barcodeTjx.AddChecksum = false;
                                }
                                cambiarValorBarraProgreso(60);
                                barcodeTjx.QuietZoneWidth = barcodeObjTJX.QuietZone;

                                if (barcodeObjTJX.Ratio == 0)
                                {
                                    barcodeTjx.BarRatio = 1;
                                }
                                else
                                {
                                    barcodeTjx.BarRatio = barcodeObjTJX.Ratio;
                                }
                                if(barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                {
                                    barcodeObjTJX.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                }
                                if(barcodeObjTJX.creadoParaUnTJX)
                                {
                                    barcodeObjTJX.posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                }

                                switch ((barcodeObjTJX).posicionDelCodigo)
                                {
                                    case PosicionDelCodigo.NoVisible:
                                        barcodeTjx.DisplayCode = false;
                                        break;
                                    case PosicionDelCodigo.Arriba:
                                        barcodeTjx.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.AboveCenter;
                                        break;
                                    case PosicionDelCodigo.Debajo:
                                        barcodeTjx.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.BelowCenter;
                                        break;
                                }

                                //El Symbology 6 es que el código de barras es un DataMatrix
                                if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix || barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                {
                                    barcodeTjx.DataMatrixEncoding = Neodynamic.WinControls.BarcodeProfessional.DataMatrixEncoding.AutoSelect;

                                    if (barcodeObjTJX.formatDatamatrix != null && barcodeObjTJX.formatDatamatrix != string.Empty)
                                    {
                                            switch (barcodeObjTJX.formatDatamatrix.ToString())
                                            {
                                                case "Auto":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Auto;
                                                    break;
                                                case "10x10":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size10x10;
                                                    break;
                                                case "12x12":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x12;
                                                    break;
                                                case "14x14":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size14x14;
                                                    break;
                                                case "16x16":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x16;
                                                    break;
                                                case "18x18":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size18x18;
                                                    break;
                                                case "20x20":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size20x20;
                                                    break;
                                                case "22x22":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size22x22;
                                                    break;
                                                case "24x24":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size24x24;
                                                    break;
                                                case "26x26":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size26x26;
                                                    break;
                                                case "32x32":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size32x32;
                                                    break;
                                                case "36x36":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size36x36;
                                                    break;
                                                case "40x40":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size40x40;
                                                    break;
                                                case "44x44":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size44x44;
                                                    break;
                                                case "48x48":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size48x48;
                                                    break;
                                                case "52x52":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size52x52;
                                                    break;
                                                case "64x64":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size64x64;
                                                    break;
                                                case "72x72":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size72x72;
                                                    break;
                                                case "80x80":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size80x80;
                                                    break;
                                                case "88x88":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size88x88;
                                                    break;
                                                case "96x96":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size96x96;
                                                    break;
                                                case "104x104":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size104x104;
                                                    break;
                                                case "120x120":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size120x120;
                                                    break;
                                                case "132x132":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size132x132;
                                                    break;
                                                case "144x144":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size144x144;
                                                    break;
                                                case "8x32":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size8x32;
                                                    break;
                                                case "12x26":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x26;
                                                    break;
                                                case "12x36":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size12x36;
                                                    break;
                                                case "16x36":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x36;
                                                    break;
                                                case "16x48":
                                                    barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Size16x48;
                                                    break;
                                                default:
                                                    break;
                                            }
                                    }
                                    else
                                    {
                                        barcodeTjx.DataMatrixFormat = Neodynamic.WinControls.BarcodeProfessional.DataMatrixFormat.Auto;
                                    }
                                    if ((barcodeObjTJX).DataMatrixModuleSize == 0)
                                    {
                                        (barcodeObjTJX).DataMatrixModuleSize = 10;
                                    }
                                    barcodeTjx.DataMatrixModuleSize = (barcodeObjTJX).DataMatrixModuleSize / 180 * 25.4f;
                                    if (barcodeObjTJX.CodePage != null && barcodeObjTJX.CodePage != string.Empty)
                                    {
                                        barcodeTjx.QRCodeByteEncodingName = barcodeObjTJX.CodePage;
                                    }

                                }
                                else
                                    if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode) //El Symbology 41 es que el código de barras es un QR
                                {
                                    barcodeTjx.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.Automatic;
                                    barcodeTjx.QRCodeByteEncodingName = "utf-8";
                                    barcodeTjx.QRCodeVersion = Neodynamic.WinControls.BarcodeProfessional.QRCodeVersion.Automatic;
                                    barcodeTjx.QRCodeErrorCorrectionLevel = barcodeObjTJX.QRErrorLevel;
                                    barcodeTjx.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.Byte;

                                    if ((barcodeObjTJX).QRModuleSize == 0)
                                    {
                                        (barcodeObjTJX).QRModuleSize = 10;
                                    }
                                    // On this branch the machine is always TJX, so the 25.4 / 300
                                    // factor applies and a module size of 10 gives 0.847.
                                    if (machine.PRINTER_TYPE == MachineTypes.TJX)
                                    {
                                        barcodeTjx.QRCodeModuleSize = (barcodeObjTJX).QRModuleSize / 300 * 25.4f;
                                    }
                                    else
                                    {
                                        barcodeTjx.QRCodeModuleSize = (barcodeObjTJX).QRModuleSize / 180 * 25.4f;
                                    }
                                    if (barcodeObjTJX.CodePage != null && barcodeObjTJX.CodePage != string.Empty)
                                    {
                                        barcodeTjx.QRCodeByteEncodingName = barcodeObjTJX.CodePage;
                                    }
                                }
                                else
                                    if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode) //El Symbology 50 es que el código de barras es un Aztec
                                {
                                    if (barcodeObjTJX.AztecCodeModuleSize > 0)
                                    {
                                        barcodeTjx.AztecCodeModuleSize = barcodeObjTJX.AztecCodeModuleSize;
                                    }
                                    else
                                    {
                                        if (barcodeObjTJX.BarWidth > 0)
                                        {
                                            barcodeObjTJX.AztecCodeModuleSize = (barcodeObjTJX.BarWidth / 180 * 25.4);
                                            barcodeTjx.AztecCodeModuleSize = barcodeObjTJX.AztecCodeModuleSize;
                                        }
                                    }

                                }
                                else
                                    if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Pharmacode_1Track) //El Symbology 45 es que el código de barras es un Pharmacode1
                                {
                                    barcodeTjx.PharmacodeThinBarWidth = (barcodeObjTJX.BarWidth / 180 * 25.4f);
                                    barcodeTjx.PharmacodeBarsSpacing = barcodeTjx.PharmacodeThinBarWidth * 2;
                                    barcodeTjx.PharmacodeThickBarWidth = barcodeTjx.PharmacodeThinBarWidth * 3;
                                }
                                // The Digit5 split runs after all symbology settings, as in the
                                // Aplink branch. This branch has no separate EAN13 supplement
                                // step.
                                if (barcodeObjTJX.eanSupplyType != null && barcodeObjTJX.eanSupplyType != string.Empty
                                    && barcodeObjTJX.eanSupplyType.Equals("Digit5"))
                                {
                                    if (barcodeObjTJX.code.Length == 17)
                                    {
                                        string testCode = barcodeObjTJX.code.Substring(0, 12);
                                        barcodeTjx.Code = testCode;
                                        barcodeTjx.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                        barcodeTjx.EanUpcSupplementCode = barcodeObjTJX.eanSupplyCode;
                                    }
                                    else
                                    {
                                        barcodeTjx.Code = barcodeObjTJX.code;
                                        barcodeTjx.EanUpcSupplement = Neodynamic.WinControls.BarcodeProfessional.Supplement.Digits5;
                                        barcodeTjx.EanUpcSupplementCode = barcodeObjTJX.eanSupplyCode;
                                    }
                                    (barcodeObjTJX as TextObject).text = barcodeTjx.Code;

                                }

                                // The colour rules match the Aplink branch: object colour, Tomato
                                // for an external source, and BlueViolet for a lost connection.
                                if (!barcodeObjTJX.EsDeExternalDatasource)
                                {
                                    barcodeTjx.ForeColor = color;
                                    barcodeTjx.BarColor = color;
                                    barcodeTjx.BorderColor = color;
                                    barcodeTjx.TextForeColor = color;
                                }
                                else
                                 if (barcodeObjTJX.EsDeExternalDatasource)
                                {
                                    barcodeTjx.ForeColor = System.Drawing.Color.Tomato;
                                    barcodeTjx.BarColor = System.Drawing.Color.Tomato;
                                    barcodeTjx.BorderColor = System.Drawing.Color.Tomato;
                                    barcodeTjx.TextForeColor = System.Drawing.Color.Tomato;
                                }

                                if (barcodeObjTJX.EsDeExternalDatasourcePerdidaLAConexion)
                                {
                                    barcodeTjx.ForeColor = System.Drawing.Color.BlueViolet;
                                    barcodeTjx.BarColor = System.Drawing.Color.BlueViolet;
                                    barcodeTjx.BorderColor = System.Drawing.Color.BlueViolet;
                                    barcodeTjx.TextForeColor = System.Drawing.Color.BlueViolet;
                                }

                                if (barcodeObjTJX.Name == null || barcodeObjTJX.Name == string.Empty)
                                {
                                    barcodeObjTJX.Name = "Barcode" + contarPorTiposDeObjetos(barcodeObjTJX.GetType());
                                }
                                if (barcodeObjTJX.Characterstart != null && barcodeObjTJX.Characterstart != string.Empty)
                                {
                                    switch (barcodeObjTJX.Characterstart.ToString().ToUpper())
                                    {
                                        case "A":
                                            barcodeTjx.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.A;
                                            break;
                                        case "B":
                                            barcodeTjx.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.B;
                                            break;
                                        case "C":
                                            barcodeTjx.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.C;
                                            break;
                                        case "D":
                                            barcodeTjx.CodabarStartChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.D;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                cambiarValorBarraProgreso(70);
                                if (barcodeObjTJX.Characterfinish != null && barcodeObjTJX.Characterfinish != string.Empty)
                                {
                                    switch (barcodeObjTJX.Characterfinish.ToString().ToUpper())
                                    {
                                        case "A":
                                            barcodeTjx.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.A;
                                            break;
                                        case "B":
                                            barcodeTjx.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.B;
                                            break;
                                        case "C":
                                            barcodeTjx.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.C;
                                            break;
                                        case "D":
                                            barcodeTjx.CodabarStopChar = Neodynamic.WinControls.BarcodeProfessional.CodabarStartStopChar.D;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Same duplicate-name search, from Barcode0 upward.
                                if (ExisteNombreDeObjeto(objeto.Name))
                                {
                                    bool encontrat = false;
                                    int number = 0;
                                    while (!encontrat)
                                    {
                                        if (!ExisteNombreDeObjeto("Barcode" + number.ToString()))
                                        {
                                            objeto.Name = "Barcode" + number.ToString();
                                            encontrat = true;
                                        }
                                        else
                                        {
                                            number++;
                                        }
                                    }
                                }
                                
                                try
                                {
                                    cambiarValorBarraProgreso(80);

                                    // An empty code falls back to the stored code for both the
                                    // bars and the text. This branch does not strip double quotes
                                    // before generating.
                                    if (barcodeTjx.Code == string.Empty)
                                    {
                                        barcodeTjx.Code = barcodeObjTJX.code;
                                        barcodeTjx.Text = barcodeObjTJX.code;
                                    }

                                    // Two images are built. The default image fixes the pixel
                                    // size, and temp is the image from GetBarcodeImage(1000)
                                    // scaled into that size and tagged at 300 px per inch. temp is
                                    // stored as imagenBitmapBarcodeTIJ.
                                    Bitmap mibitmap = (Bitmap)barcodeTjx.GetBarcodeImage();
                                    Bitmap temp = new Bitmap(barcodeTjx.GetBarcodeImage(1000), mibitmap.Width, mibitmap.Height);
                                    temp.SetResolution(300, 300);
                                    // altura is the target height, in the pixels that
                                    // MilimetersToPixel gives for 12.7 mm.
                                    double altura = MilimetersToPixel(12.7);

                                    
                                    ((BarcodeFormulaAplink)barcodeObjTJX).imagenBitmapBarcodeTIJ = temp;

                                    // The 2D symbologies listed here, QR, DataMatrix, PDF417,
                                    // MicroPDF417, Aztec and the two given by number, go through a
                                    // height search when EsLaPrimeraVezQueLoCreo is set.
                                    if ((barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode) || 
                                        (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix) ||
                                        (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.PDF417) ||
                                        (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.MicroPDF417) ||
                                        (barcodeObjTJX.Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)53) ||
                                        (barcodeObjTJX.Symbology == (Neodynamic.WinControls.BarcodeProfessional.Symbology)51) ||
                                        (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode))
                                    {
                                        if (barcodeObjTJX.EsLaPrimeraVezQueLoCreo)
                                        {
                                            // Only widthbarsum, a local copy, grows in 0.5 steps.
                                            // Each step regenerates the image with the matching
                                            // bar or module size until the image height reaches
                                            // altura. BarWidth is raised by 0.5 before the search
                                            // and lowered by 0.5 after it, so it ends at its
                                            // stored value, and the image kept afterwards is
                                            // rebuilt from that value.
                                            barcodeObjTJX.BarWidth = barcodeObjTJX.BarWidth + 0.5;

                                            double widthbarsum = barcodeObjTJX.BarWidth;
                                            while (((BarcodeFormulaAplink)barcodeObjTJX).imagenBitmapBarcodeTIJ.Height < altura)
                                            {      
                                                widthbarsum = widthbarsum + 0.5;                                         
                                                barcodeTjx.BarWidth = (widthbarsum) / 180 * 25.4f;
                                                if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                                                {
                                                    if (machine.PRINTER_TYPE == MachineTypes.TJX)
                                                    {
                                                        barcodeTjx.QRCodeModuleSize = (widthbarsum) / 300 * 25.4;
                                                    }
                                                    else
                                                    {
                                                        barcodeTjx.QRCodeModuleSize = (widthbarsum) / 180 * 25.4;
                                                    }
                                                }
                                                if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix)
                                                {                                                    
                                                    barcodeTjx.DataMatrixModuleSize = (widthbarsum) / 180 * 25.4;                                                    
                                                }

                                                if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                                                {
                                                    barcodeTjx.AztecCodeModuleSize = (widthbarsum) / 180 * 25.4;
                                                }
                                                mibitmap = (Bitmap)barcodeTjx.GetBarcodeImage();
                                                temp.SetResolution(300, 300);
                                                ((BarcodeFormulaAplink)barcodeObjTJX).imagenBitmapBarcodeTIJ = mibitmap;
                                            }

                                            barcodeObjTJX.BarWidth = barcodeObjTJX.BarWidth - 0.5;
                                            barcodeTjx.BarWidth = (barcodeObjTJX.BarWidth) / 180 * 25.4f;
                                            if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                                            {
                                                if (machine.PRINTER_TYPE == MachineTypes.TJX)
                                                {
                                                    barcodeTjx.QRCodeModuleSize = (barcodeObjTJX.BarWidth) / 300 * 25.4;
                                                }
                                                else
                                                {
                                                    barcodeTjx.QRCodeModuleSize = (barcodeObjTJX.BarWidth) / 180 * 25.4;
                                                }
                                            }
                                            if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix)
                                            {
                                                barcodeTjx.DataMatrixModuleSize = (barcodeObjTJX.BarWidth) / 180 * 25.4;
                                            }
                                            if (barcodeObjTJX.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                                            {
                                                barcodeTjx.AztecCodeModuleSize = (barcodeObjTJX.BarWidth) / 180 * 25.4;
                                            }
                                            mibitmap = (Bitmap)barcodeTjx.GetBarcodeImage();
                                            // After the search, temp is rebuilt from
                                            // GetBarcodeImage(300) at the default image's pixel
                                            // size, tagged at 300 px per inch, and stored again as
                                            // imagenBitmapBarcodeTIJ.
                                            temp = new Bitmap(barcodeTjx.GetBarcodeImage(300), mibitmap.Width, mibitmap.Height);                                            
                                            temp.SetResolution(300, 300);
                                            ((BarcodeFormulaAplink)barcodeObjTJX).imagenBitmapBarcodeTIJ = temp;
                                        }

                                    }

                                    // The image in temp is rotated, added and measured only after
                                    // all size work, so the collection receives the final version.
                                    rotacionDelObjeto((BaseObject)barcodeObjTJX, ref temp);
                                    long ret = ColeccionDeObjetos.Add((BaseObject)barcodeObjTJX, temp);
                                    textObjTJX.objectWidth = Convert.ToInt64(temp.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                    textObjTJX.objectHeight = Convert.ToInt64(temp.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);

                                    // Fixed-image saving uses the same 180 / 102.25 enlargement
                                    // and file-name reuse as the Aplink branch.
                                    if (((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFija)
                                    {
                                        DateTime insertDate = DateTime.Now;
                                        string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                                        if (((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath != null)
                                        {
                                            nombreFichero = Path.GetFileName(((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath);
                                        }

                                        //Aquí transformamos un Bitmap de 102.25dpi a uno de 180dpi para que se vea correctamente en HR
                                        int ancho = Convert.ToInt32(temp.Width * 180 / 102.25);
                                        int alto = Convert.ToInt32(temp.Height * 180 / 102.25);
                                        System.Drawing.Size newsze = new System.Drawing.Size(ancho, alto);

                                        Bitmap temp2 = new Bitmap(temp, newsze);
                                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                        temp2.SetResolution(96, 96);
                                        temp2.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                                        ((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                                    }

                                    if (ret > -1)
                                    {
                                        cambiarValorBarraProgreso(100);
                                        textObjTJX.intIdOrden = ret;
                                        esconderBarraProgreso();
                                        return ret;
                                    }
                                }
                                catch (Exception)
                                {
                                    //añadimos control de errores para que sea mas tolerante a fallos
                                    try
                                    {
                                        // The retry and the last-resort handling repeat the Aplink
                                        // branch: the GS1 formula name becomes the code, the image
                                        // is regenerated and added, and otherwise the error
                                        // resource image is added with Error set.
                                        string datoFormula = this.getFormulaNameDeUnGS11128((BarcodeFormulaAplink)barcodeObjTJX);
                                        ((BarcodeFormulaAplink)barcodeObjTJX).code = datoFormula;
                                        ((BarcodeFormulaAplink)barcodeObjTJX).FormulaName = datoFormula;

                                        if (((BarcodeFormulaAplink)barcodeObjTJX).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedStacked)
                                        {
                                            BarcodeFormulaAplink testbarcodeobj = interPretarFormulaGS1((BarcodeFormulaAplink)barcodeObjTJX);
                                            InterpretarFormula(testbarcodeobj.code.ToString());
                                            barcodeTjx.Code = testbarcodeobj.code;
                                        }
                                        else if (((BarcodeFormulaAplink)barcodeObjTJX).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                        {
                                            BarcodeFormulaAplink testbarcodeobj = interPretarFormulaGS1((BarcodeFormulaAplink)barcodeObjTJX);
                                            InterpretarFormula(testbarcodeobj.code.ToString());
                                            barcodeTjx.Code = testbarcodeobj.code;
                                        }
                                        else
                                        {
                                            string testbarcode = InterpretarFormula(((BarcodeFormulaAplink)barcodeObjTJX).code.ToString());
                                            barcodeTjx.Code = testbarcode;
                                        }

                                        Bitmap mibitmap = (Bitmap)barcodeTjx.GetBarcodeImage();
                                        rotacionDelObjeto((BaseObject)barcodeObjTJX, ref mibitmap);
                                        long ret = ColeccionDeObjetos.Add((BaseObject)barcodeObjTJX, mibitmap);
                                        textObjTJX.objectWidth = Convert.ToInt64(mibitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                        textObjTJX.objectHeight = Convert.ToInt64(mibitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);

                                        if (((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFija)
                                        {
                                            DateTime insertDate = DateTime.Now;
                                            string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                                            if (((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath != null)
                                            {
                                                nombreFichero = Path.GetFileName(((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath);
                                            }

                                            //Aquí transformamos un Bitmap de 102.25dpi a uno de 180dpi para que se vea correctamente en HR
                                            int ancho = Convert.ToInt32(mibitmap.Width * 180 / 102.25);
                                            int alto = Convert.ToInt32(mibitmap.Height * 180 / 102.25);
                                            System.Drawing.Size newsze = new Size(ancho, alto);

                                            Bitmap temp2 = new Bitmap(mibitmap, newsze);
                                            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

                                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                            temp2.SetResolution(96, 96);
                                            temp2.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                                            ((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                                        }

                                        if (ret > -1)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            textObjTJX.intIdOrden = ret;
                                            esconderBarraProgreso();
                                            return ret;
                                        }
                                    }
                                    catch
                                    {
                                        Bitmap fatalbt = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras);
                                        long retorn = ColeccionDeObjetos.Add((BaseObject)barcodeObjTJX, fatalbt);
                                        Error = true;
                                        textObjTJX.intIdOrden = retorn;
                                        if (((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFija)
                                        {
                                            DateTime insertDate = DateTime.Now;
                                            string nombreFichero = insertDate.ToString("ddMMyyHHmmssfff") + ".bmp";
                                            if (((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath != null)
                                            {
                                                nombreFichero = Path.GetFileName(((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath);
                                            }
                                            fatalbt.SetResolution(96, 96);
                                            fatalbt.Save(@"C:/BRIRITOR/IMAGES/" + nombreFichero);
                                            ((BarcodeFormulaAplink)barcodeObjTJX).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + nombreFichero;
                                        }
                                        cambiarValorBarraProgreso(100);
                                        esconderBarraProgreso();
                                        return retorn;
                                    }
                                }
                        }
                    }
                }
                else
                    if (tipo == FieldTypes.Frame)
                {
                    cambiarValorBarraProgreso(10);
                    // A FrameWidth of 0 becomes 1 and is stored. The value is read before the null
                    // check, so the object must be a FrameAplink here.
                    FrameAplink frame = objeto as FrameAplink;
                    if (frame.FrameWidth == 0)
                    {
                        frame.FrameWidth = 1;
                    }
                    if (frame != null)
                    {
                        cambiarValorBarraProgreso(20);
                        // Millimetres are converted to pixels at 102.25 per inch and rounded, so a
                        // 1 mm line is 4 px and a 20 mm side is 81 px (80.51 rounded).
                        int LineWidthInPixels =
                            Convert.ToInt32((frame.LineWidth / 25.4) * 102.25);//LineWidthInPixels
                        int FrameHeightInPixels = Convert.ToInt32((frame.FrameHeight / 25.4) * 102.25);//FheightInPixels
                        int FrameWidthInPixels = Convert.ToInt32((frame.FrameWidth / 25.4) * 102.25);//FwidthInPixels
                        // The 32-bit ARGB bitmap is cleared to Transparent, so only the stroke is
                        // opaque on the canvas.
                        Bitmap shapeBitmap = new Bitmap(FrameWidthInPixels, FrameHeightInPixels, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                        cambiarValorBarraProgreso(30);
                        g = System.Drawing.Graphics.FromImage(shapeBitmap);

                        g.Clear(System.Drawing.Color.Transparent); //color de fondo

                        //Penmagic es el objeto pluma que nos sirve para dibujar grafos
                        System.Drawing.Pen penmagic = new System.Drawing.Pen(new SolidBrush(color),
                                                                             LineWidthInPixels);

                        // A pen is centred on its path, so half its width would fall outside the
                        // bitmap. Starting the rectangle at LineWidth / 2 and shortening both
                        // sides by LineWidth keeps the whole stroke inside: a 4 px line on an 81 ×
                        // 40 bitmap draws from (2, 2) at 77 × 36.
                        cambiarValorBarraProgreso(50);
                        //fill rectangle mediante unos relativos y despues calcular lo que miden de ancho
                        g.DrawRectangle(penmagic, 0 + LineWidthInPixels / 2f, 0 + LineWidthInPixels / 2f,
                                        (float)FrameWidthInPixels - LineWidthInPixels,
                                        (float)FrameHeightInPixels - LineWidthInPixels);

                        long ret;
                        // Add runs before rotacionDelObjeto, and the object sizes are read from
                        // the bitmap after rotation.
                        ret = ColeccionDeObjetos.Add(frame, shapeBitmap);
                        rotacionDelObjeto(frame, ref shapeBitmap);
                        frame.objectWidth = Convert.ToInt64(shapeBitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        frame.objectHeight = Convert.ToInt64(shapeBitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        cambiarValorBarraProgreso(70);
                        if (ret > -1)
                        {
                            cambiarValorBarraProgreso(100);
                            frame.intIdOrden = ret;
                            esconderBarraProgreso();
                            return ret;
                        }
                    }
                }
                else
                    if (tipo == FieldTypes.Cercle)
                {
                    // Same millimetre conversion as the frame, with an ellipse. A width or height
                    // that rounds to 0 px makes the Bitmap constructor throw out of this method,
                    // since this branch has no catch.
                    CercleAplink cercle = objeto as CercleAplink;

                    if (cercle != null)
                    {
                        cambiarValorBarraProgreso(10);
                        int CercleWidthInPixels = Convert.ToInt32((cercle.LineWidth / 25.4) * 102.25);
                        int CercleHeightInPixels = Convert.ToInt32((cercle.CercleHeight / 25.4) * 102.25);//FheightInPixels
                        int CercleWidthHeightInPixels = Convert.ToInt32((cercle.CercleWidth / 25.4) * 102.25);//FwidthInPixels

                        Bitmap shapeBitmap = new Bitmap(CercleWidthHeightInPixels, CercleHeightInPixels,
                                                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                        // A separate Graphics, g2, draws the circle, so g is left as it was.
                        Graphics g2 = System.Drawing.Graphics.FromImage(shapeBitmap);

                        g2.Clear(System.Drawing.Color.Transparent); //color de fondo

                        Pen penmagic = new System.Drawing.Pen(new SolidBrush(color), CercleWidthInPixels);
                        cambiarValorBarraProgreso(40);
                        // The same inset as the frame: a 4 px pen on a 40 × 40 bitmap draws the
                        // ellipse from (2, 2) at 36 × 36, keeping the whole stroke inside.
                        g2.DrawEllipse(penmagic, 0 + CercleWidthInPixels / 2f, 0 + CercleWidthInPixels / 2f,
                                        (float)CercleWidthHeightInPixels - CercleWidthInPixels, (float)CercleHeightInPixels - CercleWidthInPixels);
                        long ret;
                        // Add precedes rotation here as well, and the sizes come from the bitmap
                        // after it.
                        ret = ColeccionDeObjetos.Add(cercle, shapeBitmap);
                        rotacionDelObjeto(cercle, ref shapeBitmap);
                        cercle.objectWidth = Convert.ToInt64(shapeBitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        cercle.objectHeight = Convert.ToInt64(shapeBitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                        cambiarValorBarraProgreso(80);
                        if (ret > -1)
                        {
                            cambiarValorBarraProgreso(100);
                            cercle.intIdOrden = ret;
                            esconderBarraProgreso();
                            return ret;
                        }
                    }
                }
                else
                    if (tipo == FieldTypes.Line)
                {
                    try
                    {
                        cambiarValorBarraProgreso(10);
                        // Exceptions in the line branch are caught at its end: they are logged,
                        // the progress bar is hidden, and the method returns 0.
                        LineAplink lineAplink = (objeto as LineAplink);

                        int versionNumber = 0;

                        if (lineAplink != null)
                        {
                            //Comprobar que sea una maquina nueva (HRX GS10)
                            if (getMaquinaNuevaV2())
                            {
                                lineAplink.Rotation = RotationAngle.Rotate_0;
                            }

                            //para evitar que impora con SIN version de UODESIGNER, si no viene null da igual de donde venga
                            if (lineAplink.versionDesignerComoSeGuardo != null && lineAplink.versionDesignerComoSeGuardo != string.Empty)
                            {
                                // The first two version parts give major × 100 + minor: "2.49"
                                // gives 249 and "2.5" gives 205. A version with a single
                                // part leaves versionNumber at 0 and takes the oldest path. A
                                // non-numeric part, or a part above 32767, makes
                                // Convert.ToInt16 throw. The catch at the end of this branch logs
                                // that and the method returns 0.
                                var separarVersionDesigner = lineAplink.versionDesignerComoSeGuardo.Split('.');
                                if (separarVersionDesigner.Length > 1)
                                {
                                    versionNumber = Convert.ToInt16(separarVersionDesigner[0]) * 100 + Convert.ToInt16(separarVersionDesigner[1]);
                                }
                            }
                            else
                            {
                                // Without a stored designer version, the running application's
                                // ProductVersion is used, so lines created now take the newer path
                                // when that version is 2.49 or above.
                                var separarVersionDesigner = System.Windows.Forms.Application.ProductVersion.Split('.');
                                //para evitar q BUILD no este a 0
                                if (separarVersionDesigner.Length > 1)
                                {
                                    versionNumber = Convert.ToInt16(separarVersionDesigner[0]) * 100 + Convert.ToInt16(separarVersionDesigner[1]);
                                }
                            }

                            // A versionNumber above 248 means 2.49 or later. Newer lines that are
                            // not ImportadoDeZebra are drawn directly on the caller's g, between
                            // start and end points converted from millimetres at 102.25 per inch;
                            // X = 10 mm gives 40 px.
                            if (versionNumber > 248 && !lineAplink.ImportadoDeZebra)
                            {
                                cambiarValorBarraProgreso(30);
                                // The pen is black with the rounded pixel width. The start
                                // coordinates and the end X go through Convert.ToInt16 and the end
                                // Y through Convert.ToInt32; both round halves to even.
                                Pen linea = new Pen(System.Drawing.Color.Black, Convert.ToInt32((lineAplink.LineWidth / 25.4) * 102.25));
                                Point puntoInicial = new Point(Convert.ToInt16((lineAplink.PositionX / 25.4) * 102.25), Convert.ToInt16((lineAplink.PositionY / 25.4) * 102.25));
                                Point puntoFinal = new Point(Convert.ToInt16((lineAplink.posicionXFinal / 25.4) * 102.25), Convert.ToInt32((lineAplink.posicionYFinal / 25.4) * 102.25));

                                g.DrawLine(linea, puntoInicial, puntoFinal);
                                // temp is a new bitmap sized to g's visible clip bounds, taking
                                // its resolution from g. It is what gets added for this line, and
                                // on this path no object size or rotation is set.
                                Bitmap temp = new Bitmap(Convert.ToInt32(g.VisibleClipBounds.Width), Convert.ToInt32(g.VisibleClipBounds.Height), g);
                                long ret = ColeccionDeObjetos.Add(lineAplink, temp);
                                
                                if (ret > -1)
                                {
                                    cambiarValorBarraProgreso(100);
                                    lineAplink.intIdOrden = ret;
                                    esconderBarraProgreso();
                                    return ret;
                                }
                            }
                            else
                            if (versionNumber > 248 && lineAplink.ImportadoDeZebra)
                            {
                                // ImportadoDeZebra lines on the newer path are drawn on the
                                // caller's g with MilimetersToPixel coordinates and are added with
                                // a null bitmap. No image, size or rotation is computed for them
                                // here.
                                cambiarValorBarraProgreso(30);
                                int lineWidthInPixels = Convert.ToInt32(MilimetersToPixel((lineAplink.LineLength)));
                                int LineWidthInPixels = Convert.ToInt32(MilimetersToPixel((lineAplink.LineWidth)));

                                //Penmagic es el objeto pluma que nos sirve para dibujar grafos
                                System.Drawing.Pen penmagic = new System.Drawing.Pen(new SolidBrush(color),
                                                                                     LineWidthInPixels);

                                g.DrawLine(penmagic,
                                           Convert.ToSingle(MilimetersToPixel((lineAplink.PositionX))),
                                            Convert.ToSingle(MilimetersToPixel((lineAplink.PositionY))),
                                            Convert.ToSingle(MilimetersToPixel((lineAplink.posicionXFinal))),
                                            Convert.ToSingle(MilimetersToPixel((lineAplink.posicionYFinal))));

                                // guardar imagen y guardar objeto en colección
                                long ret;
                                ret = ColeccionDeObjetos.Add(lineAplink, (null));
                                if (ret > -1)
                                {
                                    cambiarValorBarraProgreso(100);
                                    lineAplink.intIdOrden = ret;
                                    esconderBarraProgreso();
                                    return ret;
                                }
                            }
                            else
                            {
                                // Older designs: an Alignment of "0" becomes "1". The line is then
                                // a horizontal bitmap, LineLength by LineWidth in pixels, filled
                                // with the line colour, which rotacionDelObjeto turns afterwards.
                                cambiarValorBarraProgreso(30);
                                if (lineAplink.Alignment == "0")
                                {
                                    lineAplink.Alignment = "1";
                                }
                                int lineWidthInPixels = Convert.ToInt32((lineAplink.LineLength / 25.4) * 102.25);

                                //El width, es el largo de la linea, por lo tanto hay que comprobar
                                //como se encentra para saber si es en el eje de las X o el eje de las Y por el ancho de linea
                                int LineWidthInPixels = Convert.ToInt32((lineAplink.LineWidth / 25.4) * 102.25);

                                // The bitmap is LineLength by LineWidth at 102.25 px per inch: 30
                                // mm by 0.5 mm gives 121 × 2 (120.77 and 2.01 rounded). A width
                                // that rounds to 0 px makes the constructor throw, and the catch
                                // below logs it.
                                Bitmap testbitmap = new Bitmap(lineWidthInPixels, LineWidthInPixels);

                                g = System.Drawing.Graphics.FromImage(testbitmap);

                                g.Clear(color); //color de fondo necesario para que se creen los object Collection
                                cambiarValorBarraProgreso(50);

                                //Penmagic es el objeto pluma que nos sirve para dibujar grafos
                                System.Drawing.Pen penmagic = new System.Drawing.Pen(new SolidBrush(color),
                                                                                     LineWidthInPixels);

                                // End points are stored on the object according to the rotation.
                                // At 0° or 180° X is extended by LineLength; at 90° or 270° Y is.
                                // PositionX 10 with LineLength 30 at 0° gives an end of (40,
                                // PositionY).
                                if (lineAplink.Rotation == 0 || lineAplink.Rotation == RotationAngle.Rotate_180)
                                {
                                    lineAplink.posicionYFinal = Convert.ToSingle(lineAplink.PositionY);
                                    lineAplink.posicionXFinal = Convert.ToSingle(lineAplink.PositionX + lineAplink.LineLength);
                                }

                                if (lineAplink.Rotation == RotationAngle.Rotate_90 || lineAplink.Rotation == RotationAngle.Rotate_270)
                                {
                                    lineAplink.posicionYFinal = Convert.ToSingle(lineAplink.PositionY + lineAplink.LineLength);
                                    lineAplink.posicionXFinal = Convert.ToSingle((lineAplink.PositionX));
                                }
                                cambiarValorBarraProgreso(70);

                                // The pen is as wide as the bitmap is tall, so a line along y = 0
                                // centred on the top edge paints only half the pen inside. The
                                // background was already filled with the same colour, so the
                                // bitmap is solid in either case.
                                g.DrawLine(penmagic, 0f, 0, lineWidthInPixels, (0));

                                long ret;
                                // Add precedes rotacionDelObjeto, and the object sizes are taken
                                // from the bitmap after rotation.
                                ret = ColeccionDeObjetos.Add(lineAplink, testbitmap);
                                rotacionDelObjeto(lineAplink, ref testbitmap);
                                lineAplink.objectWidth =
                                    Convert.ToInt64(testbitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                lineAplink.objectHeight =
                                    Convert.ToInt64(testbitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                                if (ret > -1)
                                {
                                    cambiarValorBarraProgreso(100);
                                    lineAplink.intIdOrden = ret;
                                    esconderBarraProgreso();
                                    return ret;
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception in the line branch is logged with the method name and
                        // swallowed. The progress bar is hidden and the method goes on to the
                        // final return 0.
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        esconderBarraProgreso();
                    }
                        
                    
                }
                else
                    if (tipo == FieldTypes.Image && !objeto.imagenConObjetosFijos)
                {
                    // Images flagged imagenConObjetosFijos skip this branch and, matching no other
                    // type, end with the return 0.
                    cambiarValorBarraProgreso(30);
                    if (objeto is ImageAplink)
                    {
                        ImageAplink image = objeto as ImageAplink;
                        if (image != null)
                        {
                            Bitmap imagetest;
                            // An existing file is loaded and resized. A missing file takes the
                            // placeholder branch further down.
                            if (System.IO.File.Exists(image.Path))
                            {
                                Bitmap imagetemp = new Bitmap(image.Path);
                                int Width = imagetemp.Width;
                                int Height = imagetemp.Height;
                                // On the first load (ImgRedimensionada false), or for a
                                // TextRichObject, the file's pixels are treated as 180 per inch
                                // and scaled to the 102.25 canvas: a 360 px wide image gives
                                // 204.5, which Convert.ToInt32 rounds to 204. A resize from the
                                // main menu uses ImgWidth and ImgHeight instead.
                                if (!image.ImgRedimensionada || objeto is TextRichObject)
                                {
                                    Width = Convert.ToInt32((Convert.ToDouble(imagetemp.Width) / 180) * 102.25);
                                    Height = Convert.ToInt32((Convert.ToDouble(imagetemp.Height) / 180) * 102.25);
                                    if (image.RedimensionadaDesdeMenuPrincipal)
                                    {
                                        Width = image.ImgWidth;
                                        Height = image.ImgHeight;
                                    }
                                    imagetest = new Bitmap(imagetemp, new System.Drawing.Size(Width, Height));
                                    try
                                    {
                                        cambiarValorBarraProgreso(40);
                                        // On a machine named "TJX", a stored original
                                        // (imgOriginal64) replaces the file pixels, decoded by
                                        // Base64ABitmap and scaled to the same size, unless the
                                        // image was resized from the main menu. Decoding errors
                                        // are ignored and the file resize is kept.
                                        if (image.imgOriginal64 != null && !image.RedimensionadaDesdeMenuPrincipal)
                                        {
                                            if (machine.PMAQUINA.NAME.Equals("TJX"))
                                            {
                                                imagetest = new Bitmap(Base64ABitmap(image.imgOriginal64), Width, Height);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // ImgRedimensionada is set so that the next call takes the
                                    // else branch.
                                    image.ImgRedimensionada = true;
                                    cambiarValorBarraProgreso(50);
                                }
                                else
                                {
                                    cambiarValorBarraProgreso(50);
                                    // Later calls. An image from an external data source keeps the
                                    // file's pixel size. Opening a format, a manual resize, or
                                    // redimensionarImagen false scale by C_SCREEN_DPI /
                                    // C_SCREEN_EVNORIA. Opening and redimensionarImagen false start
                                    // from the file size, while a manual resize starts from
                                    // ImgWidthManual and ImgHeightManual.
                                    if (image.EsDeExternalDatasource)
                                    {
                                        Width = imagetemp.Width;
                                        Height = imagetemp.Height;
                                    }
                                    else
                                    if ((abriendoFormato == true) && image.ImgRedimensionada)
                                    {
                                        Width = Convert.ToInt32((imagetemp.Width / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        Height = Convert.ToInt32((imagetemp.Height / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                    }
                                    else if ((image.ImgRedimensionada == true) & (redimensionarImagen == true))
                                    {
                                        Width = Convert.ToInt32((image.ImgWidthManual / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        Height = Convert.ToInt32((image.ImgHeightManual / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                    }
                                    else if (redimensionarImagen == false)
                                    {
                                        Width = Convert.ToInt32((imagetemp.Width / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                        Height = Convert.ToInt32((imagetemp.Height / C_SCREEN_EVNORIA) * C_SCREEN_DPI);
                                    }
                                    // Only a positive width and height are used for the resize.
                                    if (Width > 0 && Height > 0)
                                    {
                                        imagetest = new Bitmap(imagetemp, new System.Drawing.Size(Width, Height));
                                        cambiarValorBarraProgreso(60);
                                        try
                                        {
                                            // A stored original is converted with BitmapConverter
                                            // using the FloydSteinberg algorithm and scaled to the
                                            // chosen size, replacing the resized file pixels.
                                            // Failures keep the resized file.
                                            if(image.imgOriginal64 != null)
                                            {
                                                imagetest = new Bitmap(Persistance.BitmapConverter.ConvertBitmap(Base64ABitmap(image.imgOriginal64), Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg), Width, Height);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Non-positive sizes keep the file at its own pixel size.
                                        imagetest = new Bitmap(imagetemp);
                                    }
                                }
                                cambiarValorBarraProgreso(70);
                                // The resolution is set to C_SCREEN_DPI, and the chosen size is
                                // stored as ImgWidthManual and ImgHeightManual, which a later call
                                // with a manual resize starts from.
                                imagetest.SetResolution(C_SCREEN_DPI, C_SCREEN_DPI);
                                image.ImgHeightManual = Height;
                                image.ImgWidthManual = Width;
                                // The bitmap loaded from the file is disposed once it has been
                                // copied, so it no longer holds the file open.
                                imagetemp.Dispose();
                            }
                            else
                            {
                                cambiarValorBarraProgreso(70);
                                // A missing file gives a 100 × 100 white placeholder with both
                                // diagonals and a border in the object colour. ImgWidthManual and
                                // ImgHeightManual are not changed in this case.
                                imagetest = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                                Graphics mg = System.Drawing.Graphics.FromImage(imagetest);
                                mg.Clear(System.Drawing.Color.White); //color de fondo

                                mg.DrawLine(new Pen(color), 0, 0, 100, 100);
                                mg.DrawLine(new Pen(color), 100, 0, 0, 100);
                                mg.DrawRectangle(new Pen(color), 0, 0, 100, 100);
                            }
                            cambiarValorBarraProgreso(80);

                            // Add runs with the unrotated bitmap. rotacionDelObjeto then updates
                            // the local bitmap, and the object sizes are read from it.
                            long ret = ColeccionDeObjetos.Add(image, imagetest);
                            rotacionDelObjeto(image, ref imagetest);
                            image.objectWidth = Convert.ToInt64(imagetest.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            image.objectHeight = Convert.ToInt64(imagetest.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            if (ret > -1)
                            {
                                cambiarValorBarraProgreso(100);
                                image.intIdOrden = ret;
                                esconderBarraProgreso();
                                return ret;
                            }
                        }
                    }
                    else
                    {
                        //Carga de imagenes en HRX_GS
                        if (objeto is ImageLaser)
                        {
                            // Of the other image classes, only ImageLaser is handled here; any
                            // other class ends with the return 0.
                            ImageLaser image = objeto as ImageLaser;
                            if (image != null)
                            {
                                Bitmap imagetest;
                                if (System.IO.File.Exists(image.Path))
                                {
                                    // ImageLaser files keep their own pixel size; the copy only
                                    // adds the C_SCREEN_DPI resolution tag.
                                    Bitmap imagetemp = new Bitmap(image.Path);
                                    int Width = Convert.ToInt32(imagetemp.Width);
                                    int Height = Convert.ToInt32(imagetemp.Height);
                                    imagetest = new Bitmap(imagetemp, new System.Drawing.Size(Width, Height));
                                    imagetest.SetResolution(C_SCREEN_DPI, C_SCREEN_DPI);
                                    imagetemp.Dispose();
                                }
                                else
                                {
                                    imagetest = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                                    Graphics mg = System.Drawing.Graphics.FromImage(imagetest);
                                    mg.Clear(System.Drawing.Color.White); //color de fondo

                                    mg.DrawLine(new Pen(color), 0, 0, 100, 100);
                                    mg.DrawLine(new Pen(color), 100, 0, 0, 100);
                                    mg.DrawRectangle(new Pen(color), 0, 0, 100, 100);
                                }
                                // A colour other than black is passed to ConvertirDeUnColorAOtro
                                // with black as the source colour and the object colour as the
                                // target. Black images are added as loaded.
                                if (image.Color != Color.Black)
                                {
                                    imagetest = Persistance.BitmapConverter.ConvertirDeUnColorAOtro(this, imagetest, 1, Color.Black, image.Color, true);
                                }
                                // Add precedes rotation. No object sizes are set for ImageLaser on
                                // this path.
                                long ret = ColeccionDeObjetos.Add(image, imagetest);
                                rotacionDelObjeto(image, ref imagetest);
                                if (ret > -1)
                                {
                                    cambiarValorBarraProgreso(100);
                                    image.intIdOrden = ret;
                                    esconderBarraProgreso();
                                    return ret;
                                }
                            }
                        }
                    }
                }
                else
                        if (tipo == FieldTypes.Turno)
                {
                    cambiarValorBarraProgreso(30);
                    TextTurnoAplink text = null;
                    text = objeto as TextTurnoAplink;
                    // The font is looked up with FixedText, as for the other text kinds.
                    Font prefont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, text);
                    if (text.dicTurno != null)
                    {
                        if (text.dicTurno.Count > 0)
                        {
                            cambiarValorBarraProgreso(40);
                            // With shifts defined, NombreVariable is rebuilt as a Shift( ... )
                            // call: each key loses its colons and is paired with its value inside
                            // quotes, and the pairs are separated by commas. Keys 06:00 with A and
                            // 14:00 with B give Shift("0600;A","1400;B"), in the dictionary's
                            // enumeration order.
                            text.NombreVariable = "Shift(";
                            int numerodeaparicion = 0;
                            foreach (var dictUnTurno in text.dicTurno)
                            {
                                if (numerodeaparicion == 0)
                                {
                                    string porsiqueestanlohoraslospuntos = dictUnTurno.Key.Replace(":", "");
                                    string porsiqueestanlohoraslospuntosValorDelDict = dictUnTurno.Value;
                                    text.NombreVariable = text.NombreVariable + "\"" + porsiqueestanlohoraslospuntos + ";" + porsiqueestanlohoraslospuntosValorDelDict + "\"";
                                    numerodeaparicion = numerodeaparicion + 1;
                                }
                                else
                                {
                                    string porsiqueestanlohoraslospuntos = dictUnTurno.Key.Replace(":", "");
                                    string porsiqueestanlohoraslospuntosValorDelDict = dictUnTurno.Value;
                                    text.NombreVariable = text.NombreVariable + ",\"" + porsiqueestanlohoraslospuntos + ";" + porsiqueestanlohoraslospuntosValorDelDict + "\"";
                                    numerodeaparicion = numerodeaparicion + 1;
                                }
                            }
                            cambiarValorBarraProgreso(50);
                            text.NombreVariable = text.NombreVariable + ")";
                        }
                    }

                    SizeF labelSize;

                    // Empty text becomes a single space on the object, so measuring gives a real
                    // line height. A null text is not changed.
                    if (text.text == string.Empty)
                    {
                        text.text = " ";
                    }

                    if (prefont != null)
                    {
                        labelSize = g.MeasureString(text.text, prefont);
                    }
                    else
                    {
                        labelSize = g.MeasureString(text.text, new Font("Verdana",
                                                    (int)((text.tamano * 102.25) / 25.4)));
                    }
                    cambiarValorBarraProgreso(60);

                    // The bitmap is the measured size truncated to whole pixels. Unlike the text
                    // path, there is no 10 px margin, no trimming and no inverse background; the
                    // text is drawn at the top-left on white without wrapping.
                    Bitmap testbitmap = new Bitmap((int)labelSize.Width, (int)labelSize.Height,
                                                   System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                    g = System.Drawing.Graphics.FromImage(testbitmap);

                    g.Clear(System.Drawing.Color.White); //color de fondo

                    if (prefont != null)
                    {
                        g.DrawString(text.text, prefont, new SolidBrush(color), new Point(0, 0));
                    }
                    else
                    {
                        g.DrawString(text.text, new Font("Verdana",
                                     (float)((text.tamano * 102.25) / 25.4), GraphicsUnit.Pixel),
                                     new SolidBrush(color), new Point(0, 0));
                    }
                    cambiarValorBarraProgreso(80);
                    long ret;
                    // Add precedes rotation, and the sizes come from the rotated bitmap, scaled by
                    // C_SCREEN_DPI / C_SCREEN_EVNORIA.
                    ret = ColeccionDeObjetos.Add(text, testbitmap);
                    rotacionDelObjeto(text, ref testbitmap);
                    text.objectWidth = Convert.ToInt64(testbitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                    text.objectHeight = Convert.ToInt64(testbitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                    if (ret > -1)
                    {
                        cambiarValorBarraProgreso(100);
                        text.intIdOrden = ret;
                        esconderBarraProgreso();
                        return ret;
                    }
                }
                else
                            if (tipo == FieldTypes.Formula)
                {
                    cambiarValorBarraProgreso(30);
                    TextFormulaAplink text = null;
                    text = objeto as TextFormulaAplink;
                    // A formula object is renamed to its FormulaName on every call.
                    text.Name = text.FormulaName;
                    Font prefont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, text);
                    // The FormulaResult from valorDeUnaFormula is what is measured and drawn, not
                    // the object's text. An empty result becomes one space.
                    text.FormulaResult = valorDeUnaFormula(text);
                    if (text.FormulaResult == string.Empty)
                    {
                        text.FormulaResult = " ";
                    }

                    SizeF labelSize;

                    if (prefont != null)
                    {
                        labelSize = g.MeasureString(text.FormulaResult, prefont);
                    }
                    else
                    {
                        labelSize = g.MeasureString(text.FormulaResult, new Font("Verdana",
                                                    (int)((text.tamano * 102.25) / 25.4)));
                    }
                    cambiarValorBarraProgreso(50);
                    // A bitmap truncated to whole pixels, drawn at the top-left on white without
                    // wrapping. No margin is added as on the text path.
                    Bitmap testbitmap = new Bitmap((int)labelSize.Width, (int)labelSize.Height,
                                                   System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                    g = System.Drawing.Graphics.FromImage(testbitmap);

                    g.Clear(System.Drawing.Color.White); //color de fondo

                    if (prefont != null)
                    {
                        g.DrawString(text.FormulaResult, prefont, new SolidBrush(color), new Point(0, 0));
                    }
                    else
                    {
                        g.DrawString(text.FormulaResult, new Font("Verdana",
                                     (float)((text.tamano * 102.25) / 25.4), GraphicsUnit.Pixel),
                                     new SolidBrush(color), new Point(0, 0));
                    }

                    // The same width percentage rule as text: 0 means 100 and is stored, and any
                    // other value stretches the width only.
                    if (text.tamanoAnchura == 0)
                    {
                        text.tamanoAnchura = 100;
                    }
                    if (text.tamanoAnchura != 100)
                    {
                        var anchuraTexto = ((testbitmap.Width / 100d) * text.tamanoAnchura);
                        int parte1 = Convert.ToInt32(Convert.ToDouble((CambiarElSeparadorDeDecimalesPorElCulture(anchuraTexto.ToString()))));
                        testbitmap = new System.Drawing.Bitmap(testbitmap, parte1, testbitmap.Height);
                    }
                    cambiarValorBarraProgreso(70);
                    long ret;
                    // Add precedes rotation, and the sizes are read after it.
                    ret = ColeccionDeObjetos.Add(text, testbitmap);
                    rotacionDelObjeto(text, ref testbitmap);
                    cambiarValorBarraProgreso(80);
                    text.objectWidth = Convert.ToInt64(testbitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                    text.objectHeight = Convert.ToInt64(testbitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                    if (ret > -1)
                    {
                        cambiarValorBarraProgreso(100);
                        text.intIdOrden = ret;
                        esconderBarraProgreso();
                        return ret;
                    }
                }
                // Reached when a branch's Add returned -1 or less, when a line branch caught an
                // exception, or when the type matched no branch.
                Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                + MethodBase.GetCurrentMethod().Name);
                esconderBarraProgreso();
                return 0;
            }

            // HR path: objects are drawn by the external render process instead of locally.
            // Everything inside sits in a try whose catch ignores any exception and whose finally
            // hides the progress bar, so an exception anywhere ends in the return 0 after the
            // block. Explicit returns of -1 or an id still pass through the finally.
            if (machine.PRINTER_TYPE == MachineTypes.HR)
            {
                try
                {
                    verBarraProgreso();

                    if (tipo == FieldTypes.FixedText || tipo == FieldTypes.VariableText || tipo == FieldTypes.Counter ||
                        tipo == FieldTypes.Datetime)
                    {
                        Font prefont;

                        // The font is fetched with FixedText for every HR text kind and used to
                        // measure. A null font makes MeasureString throw, which the HR catch
                        // swallows.
                        prefont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                        SizeF labelSize;

                        // Multiline HR literal text is sized from its stored box instead of
                        // being measured. Other text, a multiline variable included, is measured.
                        if (objeto is TextLiteralAplink && ((TextObject)objeto).Multilinea)
                        {
                            labelSize = new SizeF(Convert.ToSingle(((TextLiteralAplink)objeto).Multilinea_Ancho), Convert.ToSingle(((TextLiteralAplink)objeto).Multilinea_Alto));
                        }
                        else
                        {
                            labelSize = g.MeasureString(((TextObject)objeto).text, prefont);
                        }
                        // On this path objectWidth and objectHeight are screen pixels at 102.25
                        // per inch, without the C_SCREEN_DPI / C_SCREEN_EVNORIA factor used on the
                        // Aplink and TJX path.
                        objeto.objectWidth = Convert.ToInt64(labelSize.Width);
                        objeto.objectHeight = Convert.ToInt64(labelSize.Height);
                        // An empty font name becomes "arial". The font was already fetched and the
                        // size measured, so this default affects only what is saved for the
                        // render.
                        if (((TextObject)objeto).fuente == string.Empty)
                        {
                            ((TextObject)objeto).fuente = "arial";
                        }
                        // Order matters here. Real CRLF pairs are removed first, and then each
                        // occurrence of the marker string becomes a CRLF, so only marker positions
                        // break lines in the text sent to the render.
                        if (((TextObject)objeto).text.Contains("\r\n"))
                        {
                            ((TextObject)objeto).text = ((TextObject)objeto).text.Replace("\r\n", "");
                        }
                        if (((TextObject)objeto).text.Contains("-!$·~·~·$!-"))
                        {
                            ((TextObject)objeto).text = ((TextObject)objeto).text.Replace("-!$·~·~·$!-", "\r\n");
                        }
                        cambiarValorBarraProgreso(10);

                        // copia de fuentes en usuario
                        try
                        {
                            // Font files for the typeface are collected. Names without "USER", in
                            // any case, are taken as file names in the Windows Fonts folder. Every
                            // file is copied, overwriting, into renderFonts under the user
                            // profile, and the folder is created first if needed. A failure on one
                            // file skips only that file; any other failure is logged at debug
                            // level.
                            var listafuentes = getFontFileNames(prefont.Name);
                            for (int i = 0; i < listafuentes.Length; i++)
                            {
                                if (!listafuentes[i].ToUpper().ToString().Contains("USER"))
                                {
                                    listafuentes[i] = "C:\\Windows\\Fonts\\" + listafuentes[i];
                                }
                            }
                            for (int i = 0; i < listafuentes.Length; i++)
                            {
                                try
                                {
                                    string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                    string destPath = System.IO.Path.Combine(documentsPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");
                                    if (Directory.Exists(destPath))
                                    {
                                        System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                    }
                                    else
                                    {
                                        Directory.CreateDirectory(destPath);
                                        System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                            cambiarValorBarraProgreso(20);
                        }
                        catch
                        {
                            Log.Debug("HR: Error a la hora de copiar fuentes " +
                                MethodBase.GetCurrentMethod().ReflectedType.FullName + "."
                                 + MethodBase.GetCurrentMethod().Name);
                        }

                        List<BaseObject> App = new List<BaseObject>();
                        // A lanzarRender result below 0 returns -1 at once; the finally block
                        // still hides the progress bar.
                        if (lanzarRender() < 0)
                        {
                            return -1;
                        }
                        cambiarValorBarraProgreso(30);

                        // The HR facade is fetched with -1. SaveObjectHR on it writes the objects
                        // in App for the render and fills rutaTtf and rutaTtfSolofichero by ref,
                        // and DevolverJson then receives them with the object's name and type.
                        ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);

                        string rutaTtf = string.Empty;
                        rutaTtf.Split('/');
                        string rutaTtfSolofichero = string.Empty;

                        // The position is saved, changed by CambiarPosicionAntesDeEnviarARender
                        // for the render, and restored once the JSON is built, so the object keeps
                        // its canvas position.
                        double ObjectPositionX = objeto.PositionX;
                        double ObjectPositionY = objeto.PositionY;
                        CambiarPosicionAntesDeEnviarARender(ref objeto);
                        App.Add(objeto);
                        // Multiline literals are always sent as fixed images. The bitmap is
                        // objectWidth × objectHeight scaled to 180 px per inch, so 120 × 40 gives
                        // 211 × 70 (211.25 and 70.42 rounded). The text is drawn in black, cropped
                        // with RecortarBitmap and saved under a name built from the current time
                        // down to milliseconds, and that path is stored on the object.
                        if (objeto is TextLiteralAplink)
                        {
                            if (((TextLiteralAplink)objeto).Multilinea || ((TextLiteralAplink)objeto).Multilinea)
                            {
                                ((TextLiteralAplink)objeto).enviarComoImagenFija = true;
                                ((TextLiteralAplink)objeto).enviarComoImagenFija = true;
                                //multiplicamos por 180 porque en HRX_GS la R es de 180dpi/2.54
                                Bitmap bmp = new Bitmap(Convert.ToInt32((double)((TextLiteralAplink)objeto).objectWidth * 180 / 102.25),
                                                Convert.ToInt32((double)((TextLiteralAplink)objeto).objectHeight * 180 / 102.25));
                                RectangleF area = new RectangleF(0, 0, bmp.Width, bmp.Height);
                                Graphics g2 = Graphics.FromImage(bmp);
                                Font prefontretrievedbmp = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                                g2.DrawString(((TextObject)objeto).text, prefontretrievedbmp, Brushes.Black, area);
                                g2.Flush();
                                bmp = RecortarBitmap(bmp);
                                string path2 = @"C:/BRIRITOR/IMAGES/";
                                DateTime insertDate = DateTime.Now;
                                //Date path sin repetir
                                string datePathNoRepetirSecond = path2 + insertDate.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                //guardo la imagen recortada y redibujada para que no salga con el trozo de mas
                                bmp.Save(datePathNoRepetirSecond);

                                ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                                ((TextObject)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                            }
                            else
                                if (((TextLiteralAplink)objeto).enviarComoImagenFija || ((TextObject)objeto).enviarComoImagenFija)
                            {
                                ((TextObject)objeto).enviarComoImagenFija = true;
                                ((TextLiteralAplink)objeto).enviarComoImagenFija = true;
                                // Other fixed-image literals are redrawn only for machines named
                                // HRX GS05 (180 px per inch) or HRX GS10 (360 px per inch). The
                                // drawing rectangle is 10% wider than the bitmap before
                                // RecortarBitmap trims the result. Other machine names keep any
                                // existing image path.
                                if (machine.PMAQUINA.NAME.Equals("HRX GS05"))
                                {
                                    //Tiene que ser por 180PPP de las HRX
                                    Bitmap bmp = new Bitmap(Convert.ToInt32((double)((TextLiteralAplink)objeto).objectWidth * 180 / 102.25),
                                                Convert.ToInt32((double)((TextLiteralAplink)objeto).objectHeight * 180 / 102.25));
                                    //Sumamos un poco para no cortar por el final del texto
                                    RectangleF area = new RectangleF(0, 0, Convert.ToInt16(bmp.Width * 1.1), bmp.Height);
                                    Graphics g2 = Graphics.FromImage(bmp);
                                    Font prefontretrievedbmp = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                                    g2.DrawString(((TextObject)objeto).text, prefontretrievedbmp, Brushes.Black, area);
                                    g2.Flush();
                                    bmp = RecortarBitmap(bmp);
                                    string path2 = @"C:/BRIRITOR/IMAGES/";
                                    DateTime insertDate = DateTime.Now;
                                    //Date path sin repetir
                                    string datePathNoRepetirSecond = path2 + insertDate.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    // guardo la imagen recortada y redibujada para que no salga con el trozo de mas
                                    bmp.Save(datePathNoRepetirSecond);
                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                                    ((TextObject)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                                }
                                else
                                if (machine.PMAQUINA.NAME.Equals("HRX GS10"))
                                {
                                    // At 360 px per inch, a 120 × 40 object gives a 422 × 141
                                    // bitmap (422.49 and 140.83 rounded).
                                    Bitmap bmp = new Bitmap(Convert.ToInt32((double)((TextLiteralAplink)objeto).objectWidth * 360 / 102.25),
                                                Convert.ToInt32((double)((TextLiteralAplink)objeto).objectHeight * 360 / 102.25));
                                    //Sumamos un poco para no cortar por el final del texto
                                    RectangleF area = new RectangleF(0, 0, Convert.ToInt16(bmp.Width * 1.1), bmp.Height);
                                    Graphics g2 = Graphics.FromImage(bmp);
                                    Font prefontretrievedbmp = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                                    g2.DrawString(((TextObject)objeto).text, prefontretrievedbmp, Brushes.Black, area);
                                    g2.Flush();
                                    bmp = RecortarBitmap(bmp);
                                    string path2 = @"C:/BRIRITOR/IMAGES/";
                                    DateTime insertDate = DateTime.Now;
                                    //Date path sin repetir
                                    string datePathNoRepetirSecond = path2 + insertDate.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    // guardo la imagen recortada y redibujada para que no salga con el trozo de mas
                                    bmp.Save(datePathNoRepetirSecond);
                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                                    ((TextObject)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                                }



                            }
                        }
                        // SaveObjectHR writes the object list for the render using objectWidth and
                        // objectHeight. Its bool result decides whether anything is sent; false
                        // leads to hiding the progress bar and the final return 0.
                        bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                        machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                        cambiarValorBarraProgreso(40);
                        // The canvas size is passed as canvasWidth and canvasHeigth scaled by
                        // 102.25 / 180, then through MilimetersToPixel180 and Convert.ToInt64.
                        string renderJson =
                            UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                        Convert.ToInt64(
                                                            MilimetersToPixel180(
                                                                canvasWidth * 102.25 / 180)),
                                                        Convert.ToInt64(
                                                            MilimetersToPixel180(
                                                                canvasHeigth * 102.25 / 180)),
                                                        true);
                        cambiarValorBarraProgreso(50);
                        objeto.PositionX = ObjectPositionX;
                        objeto.PositionY = ObjectPositionY;
                        if (valorSave) //Exportacion
                        {
                            // The render exchange: connect to C_PUERTO_RENDER on the local
                            // machine, clear the render memory, send this object's JSON, render,
                            // wait 250 ms, query the render, and then fetch the image bytes. A
                            // failed connection returns -1.
                            if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                            {
                                BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                cambiarValorBarraProgreso(60);
                                BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                cambiarValorBarraProgreso(70);
                                if (!(objeto is TextCounterAplink)) //para evitar que se incremente demasiado el contador
                                {
                                    BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                }
                                System.Threading.Thread.Sleep(250);
                                cambiarValorBarraProgreso(80);
                                if (!(objeto is TextCounterAplink)) //para evitar que se incremente demasiado el contador
                                {
                                    BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.ConsultarRenderizado());
                                }
                                cambiarValorBarraProgreso(90);
                                // The image is fetched even when the render and query steps were
                                // skipped for a counter.
                                var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                Image bmp = byteArrayToImage(checkLastRender);
                                cambiarValorBarraProgreso(100);
                                if (bmp != null)
                                {
                                    // The render image is at 180 px per inch, and scaling it to
                                    // 102.25 gives the canvas size: 360 × 90 becomes 204 × 51,
                                    // since Convert.ToInt16 rounds 204.5 to the even 204 and 51.13
                                    // to 51.
                                    Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));
                                    long check = -1;
                                    var imgResized = new Bitmap(bmp, testsize);
                                    // Normal text: the resized image is rotated by
                                    // rotarBitmapRender and added. Fixed-image text on an HRX GS10
                                    // is rescaled from 360 px per inch instead, so 720 px becomes
                                    // 204 (204.5 rounded to even), and tagged at 360 dpi. Other
                                    // fixed-image text keeps the 180 scale.
                                    if (!((TextObject)objeto).enviarComoImagenFija)
                                    {
                                        rotarBitmapRender(ref imgResized);
                                        check = ColeccionDeObjetos.Add(objeto, imgResized);
                                    }
                                    else if (machine.PMAQUINA.NAME.Equals("HRX GS10"))
                                    {
                                        testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 360)), Convert.ToInt16(((bmp.Height) * 102.25 / 360)));
                                        imgResized = new Bitmap(bmp, testsize);
                                        imgResized.SetResolution(360, 360);
                                        rotarBitmapRender(ref imgResized);
                                        check = ColeccionDeObjetos.Add(objeto, imgResized);
                                    }
                                    else
                                    {
                                        rotarBitmapRender(ref imgResized);
                                        check = ColeccionDeObjetos.Add(objeto, imgResized);
                                    }
                                    if (check > -1)
                                    {
                                        objeto.intIdOrden = check;
                                        esconderBarraProgreso();
                                        return check;
                                    }
                                    else
                                    {
                                        esconderBarraProgreso();
                                        return -1;
                                    }
                                }
                                else
                                {
                                    // A null render image adds the IMAGEN_NO_ENCONTRADA resource,
                                    // scaled to 100 × 56 px, as a placeholder.
                                    var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                    var newsize = new System.Drawing.Size(100, 56);
                                    var tempnewimg = new Bitmap(img, newsize);

                                    long check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                    if (check > -1)
                                    {
                                        objeto.intIdOrden = check;
                                        esconderBarraProgreso();
                                        return check;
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
                        else
                        {
                            // A failed save hides the bar and leaves the HR block to reach the
                            // final return 0.
                            esconderBarraProgreso();
                        }
                    }
                    else
                    {
                        if (tipo == FieldTypes.Barcode)
                        {

                            // The object is cast to BarcodeFormulaAplink here. Another barcode
                            // class throws, and the HR catch turns that into the return 0.
                            if (((BarcodeFormulaAplink)objeto).enviarComoImagenFija)
                            {
                                try
                                {
                                    //accede a la imagen y a partir de querealmente tiene guarda en ella guarda en la ruta
                                    //accede a la ruta y hace la imagen

                                    Bitmap bitmapTemporal = (Bitmap)((iBarcodeObject)objeto).imagenFijaHR;
                                    // When a stored fixed image is being opened, the model comes
                                    // from the current format (formatoActual, then
                                    // ComprobarModeloMaquina with 3). On a GS10 machine, an HRX
                                    // GS10 format halves the image and an HRX GS05 one keeps its
                                    // size. On a GS05 machine with a known format, an HRX GS10
                                    // format halves it. HRImagenSeEstaAbriendo is cleared only
                                    // when one of these cases applies.
                                    if (machine.PMAQUINA.NAME.Equals("HRX GS10") && objeto.HRImagenSeEstaAbriendo)
                                    {
                                        string valorobtenido = string.Empty;
                                        formatoActual(ref valorobtenido);
                                        string modelo = FachadaAplink.getControlLecturaEscritura(3).ComprobarModeloMaquina(valorobtenido);
                                        if (modelo.Equals("HRX GS10")) //Machine es el creado en el momento en el canvas activo
                                        {
                                            bitmapTemporal = new Bitmap(bitmapTemporal, (bitmapTemporal.Width / 2), (bitmapTemporal.Height / 2));
                                            objeto.HRImagenSeEstaAbriendo = false;
                                        }
                                        if (modelo.Equals("HRX GS05"))
                                        {
                                            bitmapTemporal = new Bitmap(bitmapTemporal, (bitmapTemporal.Width), (bitmapTemporal.Height));
                                            objeto.HRImagenSeEstaAbriendo = false;
                                        }
                                    }
                                    else
                                    if (machine.PMAQUINA.NAME.Equals("HRX GS05") && objeto.HRImagenSeEstaAbriendo)
                                    {
                                        string valorobtenido = string.Empty;
                                        this.formatoActual(ref valorobtenido);// en machine este es más fiable
                                        if (valorobtenido != string.Empty)
                                        {
                                            string modelo = FachadaAplink.getControlLecturaEscritura(3).ComprobarModeloMaquina(valorobtenido);
                                            if (modelo.Equals("HRX GS10")) //Machine es el creado en el momento en el canvas activo
                                            {
                                                bitmapTemporal = new Bitmap(bitmapTemporal, (bitmapTemporal.Width / 2), (bitmapTemporal.Height / 2));
                                                objeto.HRImagenSeEstaAbriendo = false;
                                            }
                                        }
                                    }

                                    // The object size becomes the bitmap's own pixel size, and the
                                    // image is saved under a new time-based path. Any exception in
                                    // this block is ignored, and the render step still runs.
                                    objeto.objectWidth = Convert.ToInt64(bitmapTemporal.Width);
                                    objeto.objectHeight = Convert.ToInt64(bitmapTemporal.Height);
                                    //guardar la ruta para acceder a la imagen sobreescribiendolao
                                    string paths = @"C:/BRIRITOR/IMAGES/";
                                    DateTime insertDate = DateTime.Now;
                                    //Date path sin repetir
                                    string datePathNoRepetirSecond = paths + insertDate.ToString("ddMMyyyyhhmmssfff").ToString() + ".bmp";
                                    bitmapTemporal.Save(datePathNoRepetirSecond);
                                    ((BarcodeFormulaAplink)objeto).enviarComoImagenFijaPath = datePathNoRepetirSecond;
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                // Without a fixed image, opening a design made for an HRX GS10
                                // halves BarWidth and stores it, so 6 becomes 3. The opening flag
                                // is then cleared whatever the model.
                                if (objeto.HRImagenSeEstaAbriendo)
                                {
                                    string valorobtenido = string.Empty;
                                    this.formatoActual(ref valorobtenido);// en machine este es más fiable
                                    string modelo = FachadaAplink.getControlLecturaEscritura(3).ComprobarModeloMaquina(valorobtenido);
                                    if (modelo.Equals("HRX GS10") && objeto is BarcodeFormulaAplink) //Machine es el creado en el momento en el canvas activo
                                    {
                                        ((BarcodeFormulaAplink)objeto).BarWidth = ((BarcodeFormulaAplink)objeto).BarWidth / 2;
                                        if (((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                                        {
                                            ((BarcodeFormulaAplink)objeto).QRModuleSize = ((BarcodeFormulaAplink)objeto).BarWidth;
                                        }
                                        if (((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                                         || ((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                        {
                                            ((BarcodeFormulaAplink)objeto).DataMatrixModuleSize = ((BarcodeFormulaAplink)objeto).BarWidth;
                                        }
                                        if (((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                                        {
                                            ((BarcodeFormulaAplink)objeto).AztecCodeModuleSize = ((BarcodeFormulaAplink)objeto).BarWidth;
                                        }
                                    }
                                    objeto.HRImagenSeEstaAbriendo = false;
                                }
                            }

                            try
                            {
                                List<BaseObject> App = new List<BaseObject>();
                                // An empty font name becomes "arial" before the font files are
                                // copied.
                                if (((TextObject)objeto).fuente == string.Empty)
                                {
                                    ((TextObject)objeto).fuente = "arial";
                                }
                                //Es necesitario la carga de fuentes para renderizar
                                try
                                {
                                    // Same font copy as for HR text, except that each failed file
                                    // shows a message box with the error text instead of being
                                    // skipped silently.
                                    var listafuentes = getFontFileNames(((TextObject)objeto).fuente);
                                    for (int i = 0; i < listafuentes.Length; i++)
                                    {
                                        if (!listafuentes[i].ToUpper().ToString().Contains("USER"))
                                        {
                                            listafuentes[i] = "C:\\Windows\\Fonts\\" + listafuentes[i];
                                        }
                                    }

                                    for (int i = 0; i < listafuentes.Length; i++)
                                    {
                                        try
                                        {
                                            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                            string destPath = System.IO.Path.Combine(documentsPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");
                                            if (Directory.Exists(destPath))
                                            {
                                                System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                            }
                                            else
                                            {
                                                Directory.CreateDirectory(destPath);
                                                System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("[ERROR] " + ex.Message);
                                        }

                                    }
                                    cambiarValorBarraProgreso(20);
                                }
                                catch { }


                                // A lanzarRender result below 0 returns -1 at once.
                                if (lanzarRender() < 0)
                                {
                                    return -1;
                                }
                                ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);
                                string rutaTtf = string.Empty;
                                string rutaTtfSolofichero = string.Empty;

                                //Se tendrá que volver a asignar los valores antes de enviar la referencia al render
                                if (objeto is iBarcodeObject)
                                {
                                    // A null name is replaced by searching from "Barcode-1". The
                                    // loop stops at the first name it checks that does not exist
                                    // and uses the number after it, so with no "Barcode-1" object
                                    // the name becomes Barcode0. An empty name is left as it is.
                                    if (objeto.Name == null)
                                    {
                                        bool encontrat = true;
                                        int number = -1;
                                        while (encontrat)
                                        {
                                            encontrat = (ExisteNombreDeObjeto("Barcode" + number));
                                            number++;
                                        }
                                        objeto.Name = "Barcode" + number.ToString();
                                    }
                                    // On HR, the 2D module sizes are set equal to BarWidth before
                                    // saving: QR, DataMatrix together with GS1 DataBar Limited,
                                    // and Aztec.
                                    if (((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                                    {
                                        ((BarcodeFormulaAplink)objeto).QRModuleSize = ((BarcodeFormulaAplink)objeto).BarWidth;
                                    }
                                    if (((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                                     || ((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarLimited)
                                    {
                                        ((BarcodeFormulaAplink)objeto).DataMatrixModuleSize = ((BarcodeFormulaAplink)objeto).BarWidth;
                                    }
                                    if (((BarcodeFormulaAplink)objeto).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                                    {
                                        ((BarcodeFormulaAplink)objeto).AztecCodeModuleSize = ((BarcodeFormulaAplink)objeto).BarWidth;
                                    }
                                }
                                Dictionary<long, string> testdicPrintable = new Dictionary<long, string>();
                                // Variable barcodes send the variable, counter and date-time
                                // objects their formula uses together with the barcode. A match is
                                // a plain substring test of the object's Name within FormulaName,
                                // so a variable named Var1 also matches a formula that uses Var10.
                                if (((iBarcodeObject)objeto).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                                {
                                    List<BaseObject> testListOfdatesAndVariablesInFormulatolo = new List<BaseObject>();
                                    for (int ObjectNumber = 0; ObjectNumber < ColeccionDeObjetos.getObjectCollection().Count; ObjectNumber++)
                                    {
                                        if (ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextVariableAplink ||
                                            ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextCounterAplink ||
                                            ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextDateTimeAplink)
                                        {
                                            string prueba = string.Empty;
                                            if (ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextVariableAplink)
                                            {
                                                prueba = ((TextVariableAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).Name;
                                            }
                                            if (ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextCounterAplink)
                                            {
                                                prueba = ((TextCounterAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).Name;
                                            }
                                            if (ColeccionDeObjetos.getObjectCollection()[ObjectNumber] is TextDateTimeAplink)
                                            {
                                                prueba = ((TextDateTimeAplink)ColeccionDeObjetos.getObjectCollection()[ObjectNumber]).Name;
                                            }
                                            if (((BarcodeFormulaAplink)objeto).FormulaName.Contains(prueba))
                                            {
                                                // Each match's Printable is saved under its
                                                // intIdOrden and then set to "No" for the save, and
                                                // the object is queued for App. A null Printable
                                                // throws at ToString, and two matches with the same
                                                // intIdOrden make Dictionary.Add throw; the HR catch
                                                // turns either into the return 0.
                                                testdicPrintable.Add(ColeccionDeObjetos.getObjectCollection()[ObjectNumber].intIdOrden, ColeccionDeObjetos.getObjectCollection()[ObjectNumber].Printable.ToString());
                                                ColeccionDeObjetos.getObjectCollection()[ObjectNumber].Printable = "No";
                                                testListOfdatesAndVariablesInFormulatolo.Add(ColeccionDeObjetos.getObjectCollection()[ObjectNumber]);
                                            }
                                        }
                                    }
                                    if (testListOfdatesAndVariablesInFormulatolo.Count > 0)
                                    {
                                        for (int i = 0; i < testListOfdatesAndVariablesInFormulatolo.Count; i++)
                                        {
                                            App.Add(testListOfdatesAndVariablesInFormulatolo[i]);
                                        }
                                    }
                                }
                                //Fix necesario para que imprima bien la posición de los objetos SOLO con objetos nuevos enviados, antes de enviar el json al render y trageluo
                                double ObjectPositionX = objeto.PositionX;
                                // Unlike the text, frame and line paths, the barcode position is
                                // not passed through CambiarPosicionAntesDeEnviarARender; it is
                                // only saved and restored.
                                double ObjectPositionY = objeto.PositionY;
                                App.Add(objeto);

                                bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                                machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                                string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    PixelToMilimeters(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                false);
                                //set to previus values
                                objeto.PositionX = ObjectPositionX;
                                objeto.PositionY = ObjectPositionY;
                                // After the JSON is built, each hidden object gets its Printable
                                // back, looked up by intIdOrden through getObject. Saved values
                                // "YES" and "NO", in any case, are restored as "Yes" and "No". Any
                                // other saved value leaves "No".
                                foreach (var dicKey in testdicPrintable)
                                {
                                    switch (dicKey.Value.ToUpper())
                                    {
                                        case "YES":
                                            getObject(dicKey.Key).CanvasObject.Printable = "Yes";
                                            break;
                                        case "NO":
                                            getObject(dicKey.Key).CanvasObject.Printable = "No";
                                            break;
                                    }
                                }
                                // When SaveObjectHR fails, nothing is rendered and the method ends
                                // with 0.
                                if (valorSave)
                                {

                                    // The same render exchange as for text, without the 250 ms
                                    // pause; a failed connection returns -1.
                                    if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.ConsultarRenderizado());
                                        var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                        Image bmp = byteArrayToImage(checkLastRender);
                                        if (bmp != null)
                                        {
                                            Size testsize;                                            
                                            testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));

                                            // The resized image also sets objectWidth,
                                            // objectHeight, WidthBitmapRecortado and
                                            // HeightBitmapRecortado on the object. No rotation is
                                            // applied on this path.
                                            var imgResized = new Bitmap(bmp, testsize);
                                            ((BarcodeFormulaAplink)objeto).objectWidth = imgResized.Width;
                                            ((BarcodeFormulaAplink)objeto).objectHeight = imgResized.Height;
                                            ((BarcodeFormulaAplink)objeto).WidthBitmapRecortado = imgResized.Width;
                                            ((BarcodeFormulaAplink)objeto).HeightBitmapRecortado = imgResized.Height;
                                            long check = -1;
                                            check = ColeccionDeObjetos.Add(objeto, imgResized);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                // These returns leave hiding the progress bar to the
                                                // finally block.
                                                return check;
                                            }
                                            else
                                            {
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                            var newsize = new System.Drawing.Size(100, 56);
                                            var tempnewimg = new Bitmap(img, newsize);

                                            long check = -1;

                                            check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                return check;
                                            }
                                            else
                                            {
                                                return -1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return -1;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                        else
                            if (tipo == FieldTypes.Image)
                        {
                            // An HR image is first rescaled and saved to a new file, and that file
                            // is then sent to the render.
                            try
                            {
                                List<BaseObject> App = new List<BaseObject>();
                                if (lanzarRender() < 0)
                                {
                                    return -1;
                                }
                                cambiarValorBarraProgreso(30);
                                ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);

                                string rutaTtf = string.Empty;
                                string rutaTtfSolofichero = string.Empty;

                                double ObjectPositionX = objeto.PositionX;
                                double ObjectPositionY = objeto.PositionY;

                                try
                                {
                                    // The image is loaded from its current Path. On an HRX GS10
                                    // machine, opening halves an HRX GS10 design and keeps an HRX
                                    // GS05 one at its size. On an HRX GS05 machine with a known
                                    // format, an HRX GS10 design is halved. Load and save errors
                                    // are ignored, and the render still runs with the object
                                    // unchanged.
                                    Bitmap image = new Bitmap(((ImageAplink)objeto).Path);

                                    if (machine.PMAQUINA.NAME.Equals("HRX GS10") && objeto.HRImagenSeEstaAbriendo)
                                    {
                                        string valorobtenido = string.Empty;
                                        this.formatoActual(ref valorobtenido);

                                        string modelo = FachadaAplink.getControlLecturaEscritura(3).ComprobarModeloMaquina(valorobtenido);
                                        if (modelo.Equals("HRX GS10")) //Machine es el creado en el momento en el canvas activo
                                        {
                                            image = new Bitmap(image, (image.Width / 2), (image.Height / 2));
                                            objeto.HRImagenSeEstaAbriendo = false;
                                        }
                                        if (modelo.Equals("HRX GS05"))
                                        {
                                            //EL HRX GS05 USA UN ESCALADO ESPEJO AL HRX GS10
                                            //PERO QUE NO HAY QUE TOCAR AL ABRIRLO
                                            image = new Bitmap(image, (image.Width), (image.Height));
                                        }
                                    }
                                    else
                                    if (machine.PMAQUINA.NAME.Equals("HRX GS05") && objeto.HRImagenSeEstaAbriendo)
                                    {
                                        string valorobtenido = string.Empty;
                                        this.formatoActual(ref valorobtenido);// en machine este es más fiable
                                        if (valorobtenido != string.Empty)
                                        {
                                            string modelo = FachadaAplink.getControlLecturaEscritura(3).ComprobarModeloMaquina(valorobtenido);
                                            if (modelo.Equals("HRX GS10")) //Machine es el creado en el momento en el canvas activo
                                            {
                                                image = new Bitmap(image, (image.Width / 2), (image.Height / 2));
                                                //TENIA QUE ABRIRSE en ORIGNINAL en el caso de HRX GS10 pero al tragárselo 0.5. Se abre en el doble.
                                            }
                                        }
                                    }
                                    // The rotated image's pixel size becomes the object size. The
                                    // file is saved under a time-based name, and both Path and
                                    // Name switch to that new file, so later loads read the saved
                                    // copy.
                                    rotacionDelObjeto(objeto, ref image);
                                    objeto.objectWidth = Convert.ToInt64(image.Width);
                                    objeto.objectHeight = Convert.ToInt64(image.Height);
                                    //guardar la ruta para acceder a la imagen sobreescribiendolao
                                    string paths = @"C:/BRIRITOR/IMAGES/";
                                    DateTime insertDate = DateTime.Now;
                                    //Date path sin repetir
                                    string datePathNoRepetirSecond = paths + insertDate.ToString("ddMMyyyyhhmmssfff").ToString() + ".bmp";
                                    image.Save(datePathNoRepetirSecond);
                                    ((ImageAplink)objeto).Path = datePathNoRepetirSecond;
                                    ((ImageAplink)objeto).Name = Path.GetFileNameWithoutExtension(datePathNoRepetirSecond);
                                }
                                catch (Exception ex)
                                {

                                }

                                App.Add(objeto);

                                bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                                machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                                cambiarValorBarraProgreso(40);
                                string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                false);
                                //set to previus values
                                objeto.PositionX = ObjectPositionX;
                                objeto.PositionY = ObjectPositionY;

                                cambiarValorBarraProgreso(50);
                                if (valorSave)
                                {

                                    // The render exchange: clear memory, send the JSON, render,
                                    // and fetch the image, without a query or a pause.
                                    if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);
                                        var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                        Image bmp = byteArrayToImage(checkLastRender);
                                        // A null render image shows a message box and then adds
                                        // the placeholder.
                                        if (bmp == null)
                                        {
                                            MessageBox.Show("La imagen después del proceso es nulo");
                                        }
                                        if (bmp != null)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));

                                            var imgResized = new Bitmap(bmp, testsize);
                                            {
                                                long check = -1;
                                                // The image is added first, and then
                                                // rotarBitmapRenderSegunRotacionAlAbrir is called
                                                // with the resized bitmap and the object. The
                                                // opening flag is cleared after that.
                                                check = ColeccionDeObjetos.Add(objeto, imgResized);
                                                rotarBitmapRenderSegunRotacionAlAbrir(ref imgResized, objeto);
                                                ((ImageObject)objeto).HRImagenSeEstaAbriendo = false;
                                                if (check > -1)
                                                {
                                                    objeto.intIdOrden = check;
                                                    esconderBarraProgreso();
                                                    // The render image is disposed only on this
                                                    // successful path.
                                                    bmp.Dispose();
                                                    return check;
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
                                            var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                            var newsize = new System.Drawing.Size(100, 56);
                                            var tempnewimg = new Bitmap(img, newsize);

                                            long check = -1;

                                            check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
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
                            catch (Exception ex)
                            {
                                MessageBox.Show("[ERROR] " + ex.Message);
                            }

                        }
                        else
                                if (tipo == FieldTypes.Formula)
                        {
                            // Measuring, font copying, the width percentage and the bitmap follow
                            // the Aplink formula path. Here, though, the bitmap only sizes the
                            // object; what gets added comes from the render.
                            cambiarValorBarraProgreso(30);
                            TextFormulaAplink text = null;
                            text = objeto as TextFormulaAplink;
                            Font prefont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, text);
                            text.FormulaResult = valorDeUnaFormula(text);
                            if (text.FormulaResult == string.Empty)
                            {
                                text.FormulaResult = " ";
                            }

                            SizeF labelSize;

                            if (prefont != null)
                            {
                                labelSize = g.MeasureString(text.FormulaResult, prefont);
                            }
                            else
                            {
                                labelSize = g.MeasureString(text.FormulaResult, new Font("Verdana",
                                                            (int)((text.tamano * 102.25) / 25.4)));
                            }
                            // Font files are copied as for HR text, with a message box for each
                            // file that fails. A null font ends in the empty catch.
                            try
                            {
                                var listafuentes = getFontFileNames(prefont.Name);
                                for (int i = 0; i < listafuentes.Length; i++)
                                {
                                    if (!listafuentes[i].ToUpper().ToString().Contains("USER"))
                                    {
                                        listafuentes[i] = "C:\\Windows\\Fonts\\" + listafuentes[i];
                                    }
                                }

                                for (int i = 0; i < listafuentes.Length; i++)
                                {
                                    try
                                    {
                                        string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                        string destPath = System.IO.Path.Combine(documentsPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");
                                        if (Directory.Exists(destPath))
                                        {
                                            System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                        }
                                        else
                                        {
                                            Directory.CreateDirectory(destPath);
                                            System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("[ERROR] " + ex.Message);
                                    }

                                }
                                cambiarValorBarraProgreso(20);
                            }
                            catch
                            {

                            }
                            cambiarValorBarraProgreso(50);
                            Bitmap testbitmap = new Bitmap((int)labelSize.Width, (int)labelSize.Height,
                                                           System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                            g = System.Drawing.Graphics.FromImage(testbitmap);

                            g.Clear(System.Drawing.Color.White); //color de fondo

                            if (prefont != null)
                            {
                                g.DrawString(text.FormulaResult, prefont, new SolidBrush(objeto.Color),
                                                                                        new Point(0, 0));
                                // These sizes are the bitmap before the width percentage is
                                // applied; they are overwritten below with the stretched size.
                                text.objectWidth = testbitmap.Width;
                                text.objectHeight = testbitmap.Height;
                            }
                            else
                            {
                                g.DrawString(text.FormulaResult, new Font("Verdana",
                                             (float)((text.tamano * 102.25) / 25.4), GraphicsUnit.Pixel),
                                             new SolidBrush(objeto.Color), new Point(0, 0));
                                text.objectWidth = testbitmap.Width;
                                text.objectHeight = testbitmap.Height;
                            }
                            if (text.tamanoAnchura == 0)
                            {
                                text.tamanoAnchura = 100;
                            }
                            if (text.tamanoAnchura != 100)
                            {
                                var anchuraTexto = ((testbitmap.Width / 100d) * text.tamanoAnchura);
                                int parte1 = Convert.ToInt32(Convert.ToDouble((CambiarElSeparadorDeDecimalesPorElCulture(anchuraTexto.ToString()))));
                                testbitmap = new System.Drawing.Bitmap(testbitmap, parte1, testbitmap.Height);
                            }
                            cambiarValorBarraProgreso(70);
                            long ret;

                            ret = -1;
                            ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);
                            string rutaTtf = string.Empty;
                            string rutaTtfSolofichero = string.Empty;

                            List<BaseObject> App = new List<BaseObject>();

                            // App holds the formula object followed by every BaseObject in
                            // listaDeObjetos, so the save includes the objects the formula draws
                            // from.
                            App.Add(objeto);
                            List<int> idsColeccion = new List<int>();
                            //anado el propio objeto que contiene a los demas ojsetos
                            if (((TextFormulaAplink)objeto).listaDeObjetos != null)
                            {
                                for (int i = 0; i < ((TextFormulaAplink)objeto).listaDeObjetos.Count; i++)
                                {
                                    if (((TextFormulaAplink)objeto).listaDeObjetos[i] is BaseObject)
                                    {
                                        App.Add((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[i]);
                                    }
                                }
                            }
                            // Name always becomes FormulaName. The stretched bitmap size is stored
                            // both as the object size and as WidthBitmapRecortado and
                            // HeightBitmapRecortado.
                            if (objeto is TextFormulaAplink)
                            {
                                ((TextFormulaAplink)objeto).Name = ((TextFormulaAplink)objeto).FormulaName;
                            }
                            ((TextFormulaAplink)objeto).objectWidth = testbitmap.Width;
                            ((TextFormulaAplink)objeto).objectHeight = testbitmap.Height;
                            ((TextFormulaAplink)objeto).WidthBitmapRecortado = testbitmap.Width;
                            ((TextFormulaAplink)objeto).HeightBitmapRecortado = testbitmap.Height;


                            // The save and the JSON use the stretched bitmap size.
                            bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                            machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);

                            string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                false);

                            //Sem echo para poder ajustar el objeto TextFormulaAplink para que reciba bien los objetos que tiene dentro y te el listaDeObjetos de post incrementado
                            for (int i = 0; i < idsColeccion.Count; i++)
                            {
                                ((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[idsColeccion[i]]).Printable = "YES";
                            }
                            // After the save, every BaseObject in listaDeObjetos has its Printable
                            // set to "YES".
                            for (int i = 0; i < ((TextFormulaAplink)objeto).listaDeObjetos.Count; i++)
                            {
                                if (((TextFormulaAplink)objeto).listaDeObjetos[i] is BaseObject)
                                {
                                    ((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[i]).Printable = "YES";
                                    App.Add((BaseObject)((TextFormulaAplink)objeto).listaDeObjetos[i]);
                                }
                            }




                            // The render exchange without a pause. A failed connection returns -1,
                            // and a null image adds the 100 × 56 placeholder.
                            if (valorSave)
                            {

                                if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                {
                                    var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                    BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                    BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                    BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.ConsultarRenderizado());
                                    var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                    Image bmp = byteArrayToImage(checkLastRender);
                                    if (bmp != null)
                                    {
                                        Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));
                                        var imgResized = new Bitmap(bmp, testsize);

                                        ret = -1;
                                        ret = ColeccionDeObjetos.Add(objeto, imgResized);
                                        if (ret > -1)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            esconderBarraProgreso();
                                            objeto.intIdOrden = ret;
                                            return ret;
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
                                        var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                        var newsize = new System.Drawing.Size(100, 56);
                                        var tempnewimg = new Bitmap(img, newsize);
                                        ret = -1;
                                        ret = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                        if (ret > -1)
                                        {
                                            cambiarValorBarraProgreso(100);
                                            esconderBarraProgreso();
                                            objeto.intIdOrden = ret;
                                            return ret;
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
                            // Reached only when valorSave is false. ret is still -1, so the method
                            // goes on to the final return 0.
                            rotacionDelObjeto(text, ref testbitmap);
                            cambiarValorBarraProgreso(80);
                            text.objectWidth = Convert.ToInt64(testbitmap.Width * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            text.objectHeight = Convert.ToInt64(testbitmap.Height * C_SCREEN_DPI / C_SCREEN_EVNORIA);
                            if (ret > -1)
                            {
                                cambiarValorBarraProgreso(100);
                                text.intIdOrden = ret;
                                esconderBarraProgreso();
                                return ret;
                            }
                        }
                        else
                                if (tipo == FieldTypes.Frame)
                        {
                            // A FrameWidth of 0 becomes 1. The position is shifted for the render
                            // and restored afterwards, and the exchange includes the 250 ms wait
                            // and rotarBitmapRender, as for text.
                            cambiarValorBarraProgreso(10);
                            FrameAplink frame = objeto as FrameAplink;
                            if (frame.FrameWidth == 0)
                            {
                                frame.FrameWidth = 1;
                            }
                            if (frame != null)
                            {
                                List<BaseObject> App = new List<BaseObject>();
                                if (lanzarRender() < 0)
                                {
                                    return -1;
                                }
                                cambiarValorBarraProgreso(30);
                                ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);

                                string rutaTtf = string.Empty;
                                string rutaTtfSolofichero = string.Empty;

                                //Se tendrá que volver a asignar los valores antes de enviar la referencia al render

                                double ObjectPositionX = objeto.PositionX;
                                double ObjectPositionY = objeto.PositionY;
                                // The position changes only for SaveObjectHR and DevolverJson, and
                                // is restored right after the JSON is built.
                                CambiarPosicionAntesDeEnviarARender(ref objeto);
                                App.Add(objeto);

                                bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                            machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                                cambiarValorBarraProgreso(40);
                                string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                true);

                                //set to previus values
                                objeto.PositionX = ObjectPositionX;
                                objeto.PositionY = ObjectPositionY;
                                cambiarValorBarraProgreso(50);
                                if (valorSave) //Exportacion
                                {
                                    if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);
                                        var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                        Image bmp = byteArrayToImage(checkLastRender);
                                        cambiarValorBarraProgreso(100);
                                        if (bmp != null)
                                        {
                                            Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));

                                            var imgResized = new Bitmap(bmp, testsize);
                                            rotarBitmapRender(ref imgResized);
                                            long check = ColeccionDeObjetos.Add(objeto, imgResized);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                            var newsize = new System.Drawing.Size(100, 56);
                                            var tempnewimg = new Bitmap(img, newsize);

                                            long check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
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
                        else
                                    if (tipo == FieldTypes.Cercle)
                        {
                            // A CercleWidth of 0 becomes 1. The circle follows the frame sequence,
                            // but its image is added without rotarBitmapRender and its JSON call
                            // passes false.
                            cambiarValorBarraProgreso(10);
                            CercleAplink cercle = objeto as CercleAplink;
                            if (cercle.CercleWidth == 0)
                            {
                                cercle.CercleWidth = 1;
                            }
                            if (cercle != null)
                            {
                                List<BaseObject> App = new List<BaseObject>();
                                if (lanzarRender() < 0)
                                {
                                    return -1;
                                }
                                cambiarValorBarraProgreso(30);
                                ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);

                                string rutaTtf = string.Empty;
                                string rutaTtfSolofichero = string.Empty;

                                //Se tendrá que volver a asignar los valores antes de enviar la referencia al render
                                double ObjectPositionX = objeto.PositionX;
                                double ObjectPositionY = objeto.PositionY;
                                CambiarPosicionAntesDeEnviarARender(ref objeto);
                                App.Add(objeto);

                                bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                            machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                                cambiarValorBarraProgreso(40);
                                string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                false);
                                //set to previus values
                                objeto.PositionX = ObjectPositionX;
                                objeto.PositionY = ObjectPositionY;
                                cambiarValorBarraProgreso(50);
                                if (valorSave)
                                {
                                    if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);
                                        var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                        Image bmp = byteArrayToImage(checkLastRender);
                                        cambiarValorBarraProgreso(100);
                                        if (bmp != null)
                                        {
                                            Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));

                                            var imgResized = new Bitmap(bmp, testsize);

                                            // Added without rotation, unlike frames and lines.
                                            long check = ColeccionDeObjetos.Add(objeto, imgResized);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                            var newsize = new System.Drawing.Size(100, 56);
                                            var tempnewimg = new Bitmap(img, newsize);

                                            long check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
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
                        else
                                    if (tipo == FieldTypes.Line)
                        {
                            // A LineWidth of 0 becomes 1. Otherwise the same sequence as the
                            // frame, with rotarBitmapRender and false passed to DevolverJson.
                            cambiarValorBarraProgreso(10);
                            LineAplink line = objeto as LineAplink;
                            if (line.LineWidth == 0)
                            {
                                line.LineWidth = 1;
                            }
                            if (line != null)
                            {
                                List<BaseObject> App = new List<BaseObject>();
                                if (lanzarRender() < 0)
                                {
                                    return -1;
                                }
                                cambiarValorBarraProgreso(30);
                                ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);

                                string rutaTtf = string.Empty;
                                string rutaTtfSolofichero = string.Empty;

                                //Se tendrá que volver a asignar los valores antes de enviar la referencia al render

                                double ObjectPositionX = objeto.PositionX;
                                double ObjectPositionY = objeto.PositionY;
                                CambiarPosicionAntesDeEnviarARender(ref objeto);
                                App.Add(objeto);

                                bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                            machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                                cambiarValorBarraProgreso(40);
                                string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                 false);
                                //set to previus values
                                objeto.PositionX = ObjectPositionX;
                                objeto.PositionY = ObjectPositionY;
                                cambiarValorBarraProgreso(50);
                                if (valorSave)
                                {
                                    if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        cambiarValorBarraProgreso(90);
                                        var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                        Image bmp = byteArrayToImage(checkLastRender);
                                        cambiarValorBarraProgreso(100);
                                        if (bmp != null)
                                        {
                                            Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));

                                            var imgResized = new Bitmap(bmp, testsize);
                                            rotarBitmapRender(ref imgResized);
                                            long check = ColeccionDeObjetos.Add(objeto, imgResized);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                            var newsize = new System.Drawing.Size(100, 56);
                                            var tempnewimg = new Bitmap(img, newsize);

                                            long check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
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
                        else
                                        if (tipo == FieldTypes.Turno)
                        {
                            // The size is measured from the current text before the Shift( ... )
                            // string is rebuilt. A null font makes MeasureString throw, which the
                            // HR catch swallows.
                            Font prefont = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto);
                            SizeF labelSize = g.MeasureString(((TextObject)objeto).text, prefont);
                            objeto.objectWidth = Convert.ToInt64(labelSize.Width);
                            objeto.objectHeight = Convert.ToInt64(labelSize.Height);
                            cambiarValorBarraProgreso(10);
                            // copia de fuentes en usuario
                            try
                            {
                                // Font files are copied as for HR text, with a message box for
                                // each file that fails.
                                var listafuentes = getFontFileNames(prefont.Name);
                                for (int i = 0; i < listafuentes.Length; i++)
                                {
                                    if (!listafuentes[i].ToUpper().ToString().Contains("USER"))
                                    {
                                        listafuentes[i] = "C:\\Windows\\Fonts\\" + listafuentes[i];
                                    }
                                }

                                for (int i = 0; i < listafuentes.Length; i++)
                                {
                                    try
                                    {
                                        string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                        string destPath = System.IO.Path.Combine(documentsPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");
                                        if (Directory.Exists(destPath))
                                        {
                                            System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                        }
                                        else
                                        {
                                            Directory.CreateDirectory(destPath);
                                            System.IO.File.Copy(listafuentes[i], System.IO.Path.Combine(destPath, System.IO.Path.GetFileName(listafuentes[i]).ToString()), true);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("[ERROR] " + ex.Message);
                                    }

                                }
                                cambiarValorBarraProgreso(20);
                            }
                            catch
                            {

                            }
                            // NombreVariable is rebuilt in the same Shift( ... ) format as on the
                            // Aplink shift path.
                            if (((TextTurnoAplink)objeto).dicTurno != null)
                            {
                                if (((TextTurnoAplink)objeto).dicTurno.Count > 0)
                                {
                                    cambiarValorBarraProgreso(40);
                                    ((TextTurnoAplink)objeto).NombreVariable = "Shift(";
                                    int numerodeaparicion = 0;
                                    foreach (var dictUnTurno in ((TextTurnoAplink)objeto).dicTurno)
                                    {
                                        if (numerodeaparicion == 0)
                                        {
                                            string porsiqueestanlohoraslospuntos = dictUnTurno.Key.Replace(":", "");
                                            string porsiqueestanlohoraslospuntosValorDelDict = dictUnTurno.Value;
                                            ((TextTurnoAplink)objeto).NombreVariable = ((TextTurnoAplink)objeto).NombreVariable + "\"" + porsiqueestanlohoraslospuntos + ";" + porsiqueestanlohoraslospuntosValorDelDict + "\"";
                                            numerodeaparicion = numerodeaparicion + 1;
                                        }
                                        else
                                        {
                                            string porsiqueestanlohoraslospuntos = dictUnTurno.Key.Replace(":", "");
                                            string porsiqueestanlohoraslospuntosValorDelDict = dictUnTurno.Value;
                                            ((TextTurnoAplink)objeto).NombreVariable = ((TextTurnoAplink)objeto).NombreVariable + ",\"" + porsiqueestanlohoraslospuntos + ";" + porsiqueestanlohoraslospuntosValorDelDict + "\"";
                                            numerodeaparicion = numerodeaparicion + 1;
                                        }
                                    }
                                    cambiarValorBarraProgreso(50);
                                    ((TextTurnoAplink)objeto).NombreVariable = ((TextTurnoAplink)objeto).NombreVariable + ")";
                                }
                            }
                            {
                                List<BaseObject> App = new List<BaseObject>();
                                // An empty font name becomes "arial" only after measuring, so it
                                // affects only what is saved for the render.
                                if (((TextTurnoAplink)objeto).fuente == string.Empty)
                                {
                                    ((TextTurnoAplink)objeto).fuente = "arial";
                                }
                                if (lanzarRender() < 0)
                                {
                                    return -1;
                                }
                                cambiarValorBarraProgreso(30);
                                ILecturaEscrituraHRUBF UBFFacadaWrite = FachadaHR.getControlLecturaEscritura(-1);

                                string rutaTtf = string.Empty;
                                string rutaTtfSolofichero = string.Empty;

                                double ObjectPositionX = objeto.PositionX;
                                double ObjectPositionY = objeto.PositionY;
                                App.Add(objeto);
                                bool valorSave = UBFFacadaWrite.SaveObjectHR(App, objeto.objectWidth, objeto.objectHeight, 3,
                                                                                                            machine, this, true, ref rutaTtf, ref rutaTtfSolofichero);
                                cambiarValorBarraProgreso(40);
                                string renderJson =
                                    UBFFacadaWrite.DevolverJson(objeto.Name, rutaTtf, rutaTtfSolofichero, objeto.ObjectType,
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasWidth * 102.25 / 180)),
                                                                Convert.ToInt64(
                                                                    MilimetersToPixel180(
                                                                        canvasHeigth * 102.25 / 180)),
                                                                true);
                                //set to previus values
                                objeto.PositionX = ObjectPositionX;
                                objeto.PositionY = ObjectPositionY;
                                cambiarValorBarraProgreso(50);
                                if (valorSave)
                                {
                                    if (BRIRITOR.HR.Control.HRControl.Conectar("127.0.0.1", C_PUERTO_RENDER))
                                    {
                                        var limpiar = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.LimpiarMemoriaRender());
                                        cambiarValorBarraProgreso(60);
                                        BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.EnviarJsonObjetoConcreto(renderJson));
                                        cambiarValorBarraProgreso(70);
                                        // Render and query are skipped when the object is a
                                        // TextDateTimeAplink; the image is still fetched.
                                        if (!(objeto is TextDateTimeAplink)) //para evitar que se incremente demasiado el datetime
                                        {
                                            BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.Renderizar());
                                        }
                                        System.Threading.Thread.Sleep(250);
                                        cambiarValorBarraProgreso(80);
                                        if (!(objeto is TextDateTimeAplink)) //para evitar que se incremente demasiado el datetime
                                        {
                                            BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.ConsultarRenderizado());
                                        }
                                        cambiarValorBarraProgreso(90);
                                        var checkLastRender = BRIRITOR.HR.Control.HRControl.EnviarTCPARender(BRIRITOR.HR.Control.HRControl.RecuperarImagen());
                                        Image bmp = byteArrayToImage(checkLastRender);
                                        cambiarValorBarraProgreso(100);
                                        if (bmp != null)
                                        {
                                            Size testsize = new System.Drawing.Size(Convert.ToInt16(((bmp.Width) * 102.25 / 180)), Convert.ToInt16(((bmp.Height) * 102.25 / 180)));

                                            var imgResized = new Bitmap(bmp, testsize);
                                            rotarBitmapRender(ref imgResized);
                                            long check = ColeccionDeObjetos.Add(objeto, imgResized);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
                                            }
                                            else
                                            {
                                                esconderBarraProgreso();
                                                return -1;
                                            }

                                        }
                                        else
                                        {
                                            var img = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA);
                                            var newsize = new System.Drawing.Size(100, 56);
                                            var tempnewimg = new Bitmap(img, newsize);

                                            long check = ColeccionDeObjetos.Add(objeto, tempnewimg);
                                            if (check > -1)
                                            {
                                                objeto.intIdOrden = check;
                                                esconderBarraProgreso();
                                                return check;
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
                                else
                                {
                                    // A failed save hides the bar and leaves the HR block to reach
                                    // the final return 0.
                                    esconderBarraProgreso();
                                }
                            }
                        }
                }
                }
                catch
                {
                }
                finally
                {
                    // The finally block hides the progress bar on every exit from the HR block,
                    // whether it returns or throws.
                    esconderBarraProgreso();
                }
            }
            // Reached by printer types other than Aplink, TJX and HR, and by HR calls that fell
            // through or hit a swallowed exception.
            esconderBarraProgreso();
            return 0;
        }
    }
}
