/*
 * Turns a list of label objects into one bitmap at C_SCREEN_EVNORIA dots per inch, builds fonts
 * for text objects, and recalculates formula objects. Each bitmap builder resets the shared
 * ColeccionDeObjetosParaExportarAEvnoria and has addListObjectParaBMP render each recognised
 * object into it, collecting the ids it returns. It then looks each id up again and draws that
 * object's bitmap at its millimetre position converted to pixels. getBitmapEvnoriaDeLaListaX also
 * passes each position through getXSegunAncla and getYSegunAncla for anchor and rotation. The
 * anchor helpers map an anchor code and a rotation name to a corrected coordinate, and the font
 * builders turn a size and yes/no style strings into a Font whose unit depends on the machine
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Drawing.Drawing2D;
using BRIRITOR.Editor.Core.Control.VoicePickCode;
namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// lee la X segun el valor de la ancla en el valor de la rotacion 
        /// </summary>
        public double getXSegunAnclaImg(double X, string anchorage, string rotation, double objectHeight, double objectWidth, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Xreal starts as X, so an anchor other than "1", "2" or "3", an unknown rotation
            // name, or a null string (which matches no case) returns X unchanged.
            double Xreal = X;

            switch (anchorage)
            {
                // For anchor "3" on single-line objects, Rotate_0 and Rotate_90 subtract the whole
                // width, converted from pixels to millimetres with 25.4/C_SCREEN_EVNORIA. For
                // example, if C_SCREEN_EVNORIA were 200, a width of 100 px is 12.7 mm, so X = 50
                // becomes 37.3. Multiline objects keep X.
                case "3":
                    if (!multilinea)
                        switch (rotation)
                        {
                            case "Rotate_0": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA); break;
                            case "Rotate_90": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA); break;
                            case "Rotate_180": Xreal = X; break;
                            case "Rotate_270": Xreal = X; break;
                            default: break;
                        }
                    else
                        Xreal = X;
                    break;
                // Anchor "2" subtracts half the converted width for Rotate_0, Rotate_90 and
                // Rotate_180, which is 6.35 mm in the 100 px, 200 dpi example. Rotate_270 and
                // multiline objects keep X.
                case "2":
                    if (!multilinea)
                        switch (rotation)
                        {
                            case "Rotate_0": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA) / 2; break;
                            case "Rotate_90": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA) / 2; break;
                            case "Rotate_180": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA) / 2; break;
                            case "Rotate_270": Xreal = X; break;
                            default: break;
                        }
                    else
                        Xreal = X;
                    break;
                // Anchor "1" ignores multilinea. Only Rotate_90 and Rotate_180 move X, each by the
                // full converted width.
                case "1":
                    switch (rotation)
                    {
                        case "Rotate_0": Xreal = X; break;
                        case "Rotate_90": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA); break;
                        case "Rotate_180": Xreal = X - (objectWidth * 25.4 / C_SCREEN_EVNORIA); break;
                        case "Rotate_270": Xreal = X; break;
                        default: break;
                    }
                    break;
                default:
                    break;
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return Xreal;
        }
        /// <summary>
        /// lee la Y segun el valor de la ancla en el valor de la rotacion
        /// </summary>
        public double getYSegunAnclaImg(double Y, string anchorage, string rotation, double objectHeight, double objectWidth, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Unlike the X method, every Y shift subtracts objectHeight exactly as passed, with no
            // pixel-to-millimetre conversion. The caller must therefore supply the height in the
            // same unit as Y.
            double Yreal = Y;

            switch (anchorage)
            {
                case "3":
                    // For anchor "3" on single-line objects, Y moves up by the full height only
                    // for Rotate_90 and Rotate_180.
                    if (!multilinea)
                        switch (rotation)
                        {
                            case "Rotate_0": Yreal = Y; break;
                            case "Rotate_90": Yreal = Y - objectHeight; break;
                            case "Rotate_180": Yreal = Y - objectHeight; break;
                            case "Rotate_270": Yreal = Y; break;
                            default: break;
                        }
                    else
                        Yreal = Y;
                    break;
                case "2":
                    // Anchor "2" moves Y by half the height for Rotate_90 and Rotate_270 and by
                    // the full height for Rotate_180. Rotate_0 keeps Y, so a height of 10 with Y =
                    // 40 gives 35 at Rotate_90.
                    if (!multilinea)
                        switch (rotation)
                        {
                            case "Rotate_0": Yreal = Y; break;
                            case "Rotate_90": Yreal = Y - (objectHeight / 2); break;
                            case "Rotate_180": Yreal = Y - objectHeight; break;
                            case "Rotate_270": Yreal = Y - (objectHeight / 2); break;
                            default: break;
                        }
                    else
                        Yreal = Y;
                    break;
                // Anchor "1" again ignores multilinea and moves Y by the full height only for
                // Rotate_180 and Rotate_270.
                case "1":
                    switch (rotation)
                    {
                        case "Rotate_0": Yreal = Y; break;
                        case "Rotate_90": Yreal = Y; break;
                        case "Rotate_180": Yreal = Y - objectHeight; break;
                        case "Rotate_270": Yreal = Y - objectHeight; break;
                        default: break;
                    }
                    break;
                default:
                    break;
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return Yreal;
        }

        /// <summary>
        /// lee la X segun el valor de la rotacion para los multilinea
        /// </summary>
        public double getXSegunAnclaMultilinea(double X, string anchorage, string rotation, double objectWidth, double objectHeight, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // This variant reads only the rotation. Anchorage, objectHeight and multilinea do not
            // change the result, and objectWidth is subtracted as given, without conversion.
            double Xreal = X;

            switch (rotation)
            {
                case "Rotate_0": Xreal = X; break;
                case "Rotate_90": Xreal = X - (objectWidth); break;
                case "Rotate_180": Xreal = X - (objectWidth); break;
                case "Rotate_270": Xreal = X; break;
                default: break;
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return Xreal;
        }
        /// <summary>
        /// lee la Y segun el valor de la rotacion para multilinea
        /// </summary>
        public double getYSegunAnclaMultilinea(double Y, string anchorage, string rotation, double objectHeight, double objectWidth, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // As in the X variant, only rotation decides the shift. Unknown rotation names leave Y
            // unchanged.
            double Yreal = Y;

            switch (rotation)
            {
                case "Rotate_0": Yreal = Y; break;
                case "Rotate_90": Yreal = Y; break;
                // Rotate_180 subtracts the full height and then adds back PixelToMilimeters(32).
                // Rotate_270 subtracts objectWidth, not objectHeight, from Y.
                case "Rotate_180": Yreal = Y - (objectHeight) + PixelToMilimeters(32); break;
                case "Rotate_270": Yreal = Y - (objectWidth); break;
                default: break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return Yreal;
        }

        /// <summary>
        /// Builds one bitmap of the format's objects at C_SCREEN_EVNORIA dots per inch. Each element
        /// bitmap goes at its stored position with no anchor or rotation adjustment, and later
        /// objects are drawn over earlier ones.
        /// </summary>
        public Bitmap getBitmapEvnoriaDelformatoX(string RutaFormato, List<BRIRITOR.Editor.Domain.BaseObject> ListaObjetosFormato, double width_mm, double height_mm)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // The shared collection is replaced on every call, so ids and bitmaps from an earlier
            // build are gone once addListObjectParaBMP starts filling it again.
            ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();

            // Page size goes from millimetres to pixels as mm / 25.4 × C_SCREEN_EVNORIA, rounded
            // to the nearest integer. If C_SCREEN_EVNORIA were 200, a 100 mm width gives 787 px.
            int width_px = Convert.ToInt32((width_mm / 25.4f) * (C_SCREEN_EVNORIA));
            int height_px = Convert.ToInt32((height_mm / 25.4f) * (C_SCREEN_EVNORIA));

            List<long> listaidobjetos = new List<long>();
            // The page uses premultiplied 32-bit ARGB, so areas that no element bitmap covers stay
            // transparent.
            Bitmap B = new Bitmap(width_px, height_px, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            B.MakeTransparent(Color.White);


            Graphics g = Graphics.FromImage(B);
            // Half pixel offset and nearest-neighbour interpolation keep pixel edges sharp when
            // element bitmaps are drawn, instead of blending them.
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;


            // The type tests run in order and the first match wins. An object that matches none of
            // them is skipped and adds no id, so it is not drawn.
            for (int i = 0; i < ListaObjetosFormato.Count; i++)
            {
                BaseObject objeto = ListaObjetosFormato[i];
                if (objeto is TextLiteralAplink)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.FixedText, RutaFormato, false, true));

                }
                else if (objeto is iCounterObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Counter, RutaFormato, false, true));
                }
                else if (objeto is iVariableObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.VariableText, RutaFormato, false, true));
                }
                else if (objeto is iDateTimeObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Datetime, RutaFormato, false, true));
                }
                else if (objeto is iBarcodeObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Barcode, RutaFormato, false, true));
                }
                else if (objeto is iFrameObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Frame, RutaFormato, false, true));
                }
                else if (objeto is ImageAplink)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Image, RutaFormato, false, true));
                }
                else if (objeto is iLineObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Line, RutaFormato, false, true));
                }
                else if (objeto is iFormulaObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Formula, RutaFormato, false, true));
                }
            }

            // o and ColeccionDeObjetosParaExportarAEvnoria refer to the same collection. Both are
            // read below.
            LabelObjectCollection o = ColeccionDeObjetosParaExportarAEvnoria;
            foreach (long bo in listaidobjetos)
            {
                // Ids that the collection cannot resolve are skipped, so an element that failed to
                // register does not stop the page.
                if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bo) != null)
                {
                    float x = 0; float y = 0;
                    double x2 = ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).PositionX;
                    double y2 = ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).PositionY;

                    Bitmap b = o.getBitmap(bo);

                    // Image bitmaps are drawn with their own pixels. Every other element bitmap
                    // has its white pixels made transparent, so the objects drawn before it stay
                    // visible.
                    if (!(o.getObject(bo) is ImageAplink))
                    {
                        Graphics g2 = Graphics.FromImage(b);
                        g2.PixelOffsetMode = PixelOffsetMode.Half;
                        g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g2.Dispose();

                        b.MakeTransparent(Color.White);
                    }

                    // Stored positions are in millimetres and become pixels with the same factor
                    // as the page size. With 200 dpi, x2 = 25.4 mm lands at pixel 200.
                    x = Convert.ToSingle((x2 * (C_SCREEN_EVNORIA) / 25.4));
                    y = Convert.ToSingle((y2 * (C_SCREEN_EVNORIA) / 25.4));

                    g.DrawImage(b, x, y);
                }
            }
            // The page Graphics is released only after every element has been drawn, because each
            // DrawImage call above needs it.
            g.Dispose();
            // Only the stored resolution changes, not the pixels. It is set after drawing so the
            // page maps back to its size in millimetres at C_SCREEN_EVNORIA dots per inch.
            B.SetResolution(C_SCREEN_EVNORIA, C_SCREEN_EVNORIA);

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return B;
        }

        /// <summary>
        /// Builds the page bitmap like getBitmapEvnoriaDelformatoX, but without a format path, for
        /// at most 1000 objects, with CercleAplink support, and with each element positioned
        /// through getXSegunAncla and getYSegunAncla from its alignment, rotation and bitmap size.
        /// </summary>
        public Bitmap getBitmapEvnoriaDeLaListaX(List<BRIRITOR.Editor.Domain.BaseObject> ListaObjetosFormato, double width_mm, double height_mm, bool etiquetaZebra = false)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // The list is reordered with ReordenarListaUltimoLasFormulas before the collection is
            // reset. RecalcularTodasLasFormulas uses the same reordering.
            ListaObjetosFormato = this.ReordenarListaUltimoLasFormulas(ListaObjetosFormato);
            ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();

            int width_px = Convert.ToInt32((width_mm / 25.4f) * (C_SCREEN_EVNORIA));
            int height_px = Convert.ToInt32((height_mm / 25.4f) * (C_SCREEN_EVNORIA));

            List<long> listaidobjetos = new List<long>();
            Bitmap B = new Bitmap(width_px, height_px, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            B.MakeTransparent(Color.White);


            Graphics g = Graphics.FromImage(B);
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            for (int i = 0; i < ListaObjetosFormato.Count; i++)
            {
                //Carga de hasta 1000 objetos;
                if (i >= 1000)
                {
                    // The limit counts positions in the reordered list, so only indices 0 to 999
                    // are rendered and the rest are ignored without notice.
                    break;
                }
                BaseObject objeto = ListaObjetosFormato[i];
                if (objeto is TextLiteralAplink)
                {
                    // Every addListObjectParaBMP call in this loop passes an empty path and
                    // forwards etiquetaZebra, where the format builder passes RutaFormato and
                    // false.
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.FixedText, "", etiquetaZebra, true));

                }
                else if (objeto is iCounterObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Counter, "", etiquetaZebra, true));
                }
                else if (objeto is iVariableObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.VariableText, "", etiquetaZebra, true));
                }
                else if (objeto is iDateTimeObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Datetime, "", etiquetaZebra, true));
                }
                else if (objeto is iBarcodeObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Barcode, "", etiquetaZebra, true));
                }
                else if (objeto is iFrameObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Frame, "", etiquetaZebra, true));
                }
                else if (objeto is ImageAplink)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Image, "", etiquetaZebra, true));
                }
                else if (objeto is iLineObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Line, "", etiquetaZebra, true));
                }
                else if (objeto is iFormulaObject)
                {
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Formula, "", etiquetaZebra, true));
                }
                else if (objeto is CercleAplink)
                {
                    // CercleAplink is handled only by this builder. The other two builders skip
                    // circle objects.
                    listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Cercle, "", etiquetaZebra, true));
                }
            }

            LabelObjectCollection o = ColeccionDeObjetosParaExportarAEvnoria;
            foreach (long bo in listaidobjetos)
            {
                // An id of -1 is skipped. Any other id is looked up with no null check, so it must
                // exist in the collection.
                if (bo != -1)
                {
                    float x = 0; float y = 0;
                    // A missing alignment is written back to the stored object as "left", and that
                    // value is what the anchor helpers receive.
                    if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).Alignment == null)
                        ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).Alignment = "left";
                    
                    // Only TextObject instances can be multiline. Every other object is positioned
                    // as single-line.
                    bool Multilinea = false;
                    if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bo) is TextObject)
                    {
                        Multilinea = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bo) as TextObject).Multilinea;
                    }
                    // The bitmap width and height in pixels are passed as the object size. The
                    // helpers work on the millimetre positions before the pixel conversion below.
                    double x2 = getXSegunAncla(ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).PositionX
                                            , ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).Alignment.ToString()
                                            , ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).Rotation.ToString(), o.getBitmap(bo).Width, Multilinea);
                    double y2 = getYSegunAncla(ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).PositionY
                                            , ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).Alignment.ToString()
                                            , ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).Rotation.ToString(), o.getBitmap(bo).Height, Multilinea);

                    Bitmap b = o.getBitmap(bo);

                    Graphics g2 = Graphics.FromImage(b);
                    g2.PixelOffsetMode = PixelOffsetMode.Half;
                    g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g2.Dispose();

                    // Here every element, images included, has its white pixels made transparent,
                    // unlike the format builder.
                    b.MakeTransparent(Color.White);


                    // The corrected millimetre coordinates become pixels with the same 25.4 /
                    // C_SCREEN_EVNORIA factor as the page size.
                    x = Convert.ToSingle((x2 * (C_SCREEN_EVNORIA) / 25.4));
                    y = Convert.ToSingle((y2 * (C_SCREEN_EVNORIA) / 25.4));
                    g.DrawImage(b, x, y);
                }
            }

            g.Dispose();
            B.SetResolution(C_SCREEN_EVNORIA, C_SCREEN_EVNORIA);

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return B;
        }

        /// <summary>
        /// Draws elements at their stored positions with no anchor correction. Any failure while
        /// setting up or finishing the page returns a plain 100 × 100 bitmap, and a failure on one
        /// element only skips that element.
        /// </summary>
        public Bitmap getBitmapEvnoriaDeLaListaXOld(List<BRIRITOR.Editor.Domain.BaseObject> ListaObjetosFormato, double width_mm, double height_mm)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            try
            {
                ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();

                // Sizes are computed inside the outer try, so a zero or negative size that makes
                // the Bitmap constructor throw ends in the 100 × 100 fallback.
                int width_px = Convert.ToInt32((width_mm / 25.4f) * (C_SCREEN_EVNORIA));
                int height_px = Convert.ToInt32((height_mm / 25.4f) * (C_SCREEN_EVNORIA));

                List<long> listaidobjetos = new List<long>();
                Bitmap B = new Bitmap(width_px, height_px, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
                B.MakeTransparent(Color.White);


                Graphics g = Graphics.FromImage(B);
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;


                for (int i = 0; i < ListaObjetosFormato.Count; i++)
                {
                    BaseObject objeto = ListaObjetosFormato[i];
                    if (objeto is TextLiteralAplink)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.FixedText, "", false, true));

                    }
                    else if (objeto is iCounterObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Counter, "", false, true));
                    }
                    else if (objeto is iVariableObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.VariableText, "", false, true));
                    }
                    else if (objeto is iDateTimeObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Datetime, "", false, true));
                    }
                    else if (objeto is iBarcodeObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Barcode, "", false, true));
                    }
                    else if (objeto is iFrameObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Frame, "", false, true));
                    }
                    else if (objeto is ImageAplink)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Image, "", false, true));
                    }
                    else if (objeto is iLineObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Line, "", false, true));
                    }
                    else if (objeto is iFormulaObject)
                    {
                        listaidobjetos.Add(addListObjectParaBMP(objeto, g, FieldTypes.Formula, "", false, true));
                    }
                }

                LabelObjectCollection o = ColeccionDeObjetosParaExportarAEvnoria;
                foreach (long bo in listaidobjetos)
                {
                    // The inner try swallows any exception for one id, such as a lookup that
                    // returns null, and moves on to the next element.
                    try
                    {
                        float x = 0; float y = 0;
                        double x2 = ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).PositionX;
                        double y2 = ColeccionDeObjetosParaExportarAEvnoria.getObject(bo).PositionY;

                        Bitmap b = o.getBitmap(bo);
                        if (!(o.getObject(bo) is ImageAplink))
                        {
                            Graphics g2 = Graphics.FromImage(b);
                            g2.PixelOffsetMode = PixelOffsetMode.Half;
                            g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                            g2.Dispose();

                            b.MakeTransparent(Color.White);
                        }

                        x = Convert.ToSingle((x2 * (C_SCREEN_EVNORIA) / 25.4));
                        y = Convert.ToSingle((y2 * (C_SCREEN_EVNORIA) / 25.4));
                        g.DrawImage(b, x, y);
                    }
                    catch { }
                }

                g.Dispose();
                B.SetResolution(C_SCREEN_EVNORIA, C_SCREEN_EVNORIA);
                return B;
            }
            catch
            {
                // The fallback bitmap uses the Bitmap constructor's default resolution, not
                // C_SCREEN_EVNORIA.
                return new Bitmap(100, 100);
            }

        }
        public Font TraerFuenteDelObjetoBMP(FieldTypes tipo, BaseObject objeto)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // This is a direct cast, so an object that is not a TextObject throws here. A null
            // object passes the cast and returns null below.
            TextObject obj = (TextObject)objeto;
            if (obj != null)
            {
                // A missing font name is written back to the object itself: "easyfont" for laser
                // objects and "Arial" for all others, so later calls find it set.
                if (obj.fuente == null)
                {
                    if (objeto is iLaserObject)
                    {
                        obj.fuente = "easyfont";
                    }else
                        obj.fuente = "Arial";
                }

                // On this path the method returns before the FIN log line runs.
                return TraerFuenteDelObjetoBMP(tipo, obj.fuente, obj.tamano, obj.negrita, obj.cursiva, obj.subrayado, obj.inverso);
            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            return null;
        }
        public Font TraerFuenteDelObjetoBMP(FieldTypes tipo, string fuente, double tamaño, string negrita, string cursiva, string subrayado, string invertida)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // For the machine named "HRX GS10" the size is doubled before the zero check, so a
            // stored 0 still ends up as 10.
            if (machine.PMAQUINA.NAME.Equals("HRX GS10")) {
                tamaño = tamaño * 2;
            }

            // A size of zero falls back to 10.
            if (tamaño == 0)
            {
                tamaño = 10;
            }
            bool bold = false;
            bool italic = false;
            bool underline = false;
            // Style flags are on only when the string equals "yes" in any letter case. A null or
            // any other value leaves the style off, and the invertida argument is not read in this
            // method.
            if (negrita != null && negrita.ToLower().Equals("yes"))
            {
                bold = true;
            }

            if (subrayado != null && subrayado.ToLower().Equals("yes"))
            {
                underline = true;
            }
            if (cursiva != null && cursiva.ToLower().Equals("yes"))
            {
                italic = true;
            }

            bool isTJX = false;
            if (machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                isTJX = true;
            try
            {
                FontStyle Estilo = FontStyle.Regular;

                if (bold) Estilo = Estilo | FontStyle.Bold;
                if (italic) Estilo = Estilo | FontStyle.Italic;
                if (underline) Estilo = Estilo | FontStyle.Underline;
                // The laser test compares MachineType in lower case, so "Laser" and "LASER" also
                // take this branch.
                if (MachineType.ToString().ToLower().Equals("laser")){
                    // Laser sizes are first rounded to a whole number, then scaled by
                    // C_SCREEN_EVNORIA/25.4 in the default point unit. At 180, size 5 gives about
                    // 35.4.
                    return new Font(fuente, Convert.ToSingle(Convert.ToInt32(tamaño) * (C_SCREEN_EVNORIA) / 25.4), Estilo);
                }else 
                return new Font(fuente, Convert.ToSingle(tamaño * (25.4f / 72) * 7.086614132f), Estilo, GraphicsUnit.Pixel);
                
            }
            catch
            {
                
                // Any exception while building either font returns null, so callers must handle a
                // null Font.
                return null;
            }

        }
        /// <summary>
        /// Recomputes the stored values of every formula object in the current collection, in the
        /// same reordered sequence used by getBitmapEvnoriaDeLaListaX.
        /// </summary>
        public void RecalcularTodasLasFormulas()
        {

            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            List<BaseObject> listaObjetos = this.ReordenarListaUltimoLasFormulas(getColeccionDeObjetos().getObjectCollection());
            foreach (BaseObject objeto in listaObjetos)
            {
                // Objects are filtered by their ObjectType value and only then by concrete class.
                // A formula object that is neither class is left unchanged.
                if (objeto.ObjectType == ObjectTypes.Formula)
                {
                    if (objeto is TextFormulaAplink)
                    {
                        ((TextFormulaAplink)objeto).FormulaResult = valorDeUnaFormula((TextFormulaAplink)objeto);
                        ((TextFormulaAplink)objeto).text = valorDeUnaFormula((TextFormulaAplink)objeto);
                    }
                    else if (objeto is BarcodeFormulaAplink)
                    {
                        // A barcode formula is re-evaluated only when it has a formula name. The
                        // formula text is looked up by that name, interpreted, and stored as both
                        // code and displayed text.
                        if (((BarcodeFormulaAplink)objeto).FormulaName != null && ((BarcodeFormulaAplink)objeto).FormulaName != string.Empty)
                        {
                            String Nombre = (objeto as BarcodeFormulaAplink).FormulaName;
                            //ESTE TEXTO TIENE QUE SER LA CADENA INTERPRETADA COMO FORMULA.
                            string tempFormula = textoDeLaFormulaPorNombreFormula(Nombre);
                            (objeto as BarcodeFormulaAplink).code = InterpretarFormula(tempFormula);
                            (objeto as BarcodeFormulaAplink).text = (objeto as BarcodeFormulaAplink).code;
                        }
                        // The pick-code image is rebuilt only when PickCode exists and its GTIN
                        // variable name is not the empty string.
                        if (((BarcodeFormulaAplink)objeto).PickCode != null && ((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin != string.Empty)
                        {
                            // The three values are read from variables by name. They are passed to
                            // Compute in the order GTIN, lot, date, which differs from the order
                            // they are read in.
                            string Gtin = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableGtin);
                            string Date = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableDate);
                            string Lote = DevolverTextoDeUnObjetoVariable(((BarcodeFormulaAplink)objeto).PickCode.NombreVariableLote);
                            string texto = VoicePickCode.Compute(Gtin, Lote, Date);
                            // The height is converted to Int16 when the image is made.
                            // Convert.ToInt16 rounds to the nearest integer, with halves going to
                            // the even number, so 12.5 becomes 12, and it throws for values
                            // outside the Int16 range.
                            double altura = ((BarcodeFormulaAplink)objeto).PickCode.height;
                            ((BarcodeFormulaAplink)objeto).PickCode.imgVoicePickCode = VoicePickCode.getBitmap(Convert.ToInt16(altura), texto);
                        }
                    }
                }
            }
            // The FIN line is logged only when every formula recalculates without throwing.
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }
    }
}
