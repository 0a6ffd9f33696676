/*
 * Renders label design objects into one transparent bitmap whose size comes from millimetres at
 * C_SCREEN_EVNORIA pixels per inch. Each rendering runs in two passes. First, objects are sorted
 * by type and handed to addListObjectParaBMP together with the canvas Graphics, which returns one
 * id per object. Then each id above -1 is looked up in ColeccionDeObjetosParaExportarAEvnoria for
 * its bitmap and object, placed by an anchor rule and drawn, while lines are drawn straight onto
 * the canvas. Both methods replace ColeccionDeObjetosParaExportarAEvnoria when they start, so that
 * shared field holds what the latest call built. getBitmapEvnoria picks its anchor rule from the
 * saved designer version and the printer type and can advance a progress bar;
 * getBitmapSoloObjetosFijosMultilinea renders only multiline fixed texts and flags which objects
 * it rendered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Windows.Forms;
using log4net;

namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Todos los métodos y propiedades de control principal para el preview.
    /// </summary>
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Devuelve la imágen del diseño actual. Realiza el dibujado utilizando el dpi de la pantalla,
        //  es decir, que el DPI de la imagen resultante siempre será el mismo que el del monitor.
        /// </summary>
        public Bitmap getBitmapEvnoria(int width_mm, int height_mm, string RutaFormato, List<BaseObject> lstPreview = null,NewProgressBar bar=null)
        {
			///4.0.0.0 debug
            if (lstPreview == null)
            {
                // The INI and FIN debug entries bracket the run and name the class and method
                // through reflection. The same pair appears in each path and method below.
                Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The export collection is replaced before any object is added, so the ids
                // returned below are looked up only among objects added during this call. Whatever
                // an earlier call left in the field is dropped.
                ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();
                int width = 0;
                int height = 0;
                // width_mm is an int, but 25.4f makes the division floating point. With
                // C_SCREEN_EVNORIA at 180, 100 mm gives 708.66, which Convert.ToInt32 rounds to the
                // nearest whole number, ties to even, giving 709 px.
                width = Convert.ToInt32((width_mm / 25.4f) * C_SCREEN_EVNORIA);
                // Height is rounded the same way: 50 mm at 180 gives 1.9685 * 180 = 354.33, so 354
                // px. If either size rounds to 0 px, the Bitmap constructor below throws, because
                // GDI+ does not accept a zero dimension.
                height = Convert.ToInt32((height_mm / 25.4f) * C_SCREEN_EVNORIA);


                // Ids are collected in the order of the object collection and drawn in that order.
                // Where objects overlap, one that comes later in the collection paints over one
                // that comes earlier.
                List<long> lstBitmapID = new List<long>();

                Bitmap imgPreview = new Bitmap(width, height, PixelFormat.Format32bppPArgb);
                imgPreview.MakeTransparent(Color.White);

                // This Graphics is handed to addListObjectParaBMP for every object, and it is also
                // the surface that the second pass draws bitmaps and lines onto.
                Graphics graphPreview = Graphics.FromImage(imgPreview);
                //--
                graphPreview.PixelOffsetMode = PixelOffsetMode.Half;
                // The half-pixel offset and nearest-neighbour sampling stop GDI+ from blending
                // neighbouring pixels whenever an image is resampled while it is drawn, so text
                // and barcode bitmaps keep hard edges.
                graphPreview.InterpolationMode = InterpolationMode.NearestNeighbor;

                for (int i = 0; i < ColeccionDeObjetos.getObjectCollection().Count; i++)
                {
                    // The test is on the total count, not on i. A collection that holds more than
                    // 1000 objects at the first pass therefore breaks before anything is added,
                    // and the method returns an empty canvas of the full size.
                    if (ColeccionDeObjetos.getObjectCollection().Count > 1000)
                    {
                        //si hay mas de 1000 objetos es que el diseño es un cacao y se termina el programa solo, mirar v.4.0.0.30
                        break;
                    }

                    BaseObject labelObject = ColeccionDeObjetos.getObjectCollection()[i];

                    // The chain stops at the first type that matches, so its order decides the
                    // FieldTypes value for an object that implements more than one of these types.
                    // An object of none of these types gets no id and is not drawn.
                    if (labelObject is TextLiteralAplink)
                    {
                        // Every branch passes the same trailing false and true. The returned id is
                        // stored even when it is -1 or below; the drawing loop filters those out.
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.FixedText, RutaFormato, false, true));
                    }
                    else if (labelObject is iCounterObject)
                    {
                        //Contadores
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Counter, RutaFormato, false, true));
                    }
                    else if (labelObject is iVariableObject)
                    {
                        //Bases de datos
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.VariableText, RutaFormato, false, true));
                    }
                    else if (labelObject is iDateTimeObject)
                    {
                        //Fechas
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Datetime, RutaFormato, false, true));
                    }
                    else if (labelObject is iBarcodeObject)
                    {
                        //Codigos de barras
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Barcode, RutaFormato, false, true));
                    }
                    else if (labelObject is iFrameObject)
                    {
                        //Frames
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Frame, RutaFormato, false, true));
                    }
                    else if (labelObject is ImageAplink)
                    {
                        //Imagenes
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Image, RutaFormato, false, true));
                    }
                    else if (labelObject is iLineObject)
                    {
                        //Lineas
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Line, RutaFormato, false, true));
                    }
                    else if (labelObject is iFormulaObject)
                    {
                        //Fórmulas
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Formula, RutaFormato, false, true));
                    }
                    else if (labelObject is CercleAplink)
                    {
                        //Cercle
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Cercle, RutaFormato, false, true));
                    }
                }
                // colecccion and ColeccionDeObjetosParaExportarAEvnoria are the same instance, and
                // both names are used below.
                LabelObjectCollection colecccion = ColeccionDeObjetosParaExportarAEvnoria;

                double versionDesigner = 0;
                versionDesigner = Convert.ToDouble(getVersiondesignerConLaQueSeGuardo(RutaFormato));
                foreach (long bitmapID in lstBitmapID)
                {
                    // Ids of -1 or below are skipped. All others are looked up in
                    // ColeccionDeObjetosParaExportarAEvnoria.
                    if (bitmapID > -1)
                    {
                        // cambioImagen is set to true only in the version-2 line branch, and it
                        // guards the DrawImage call further down.
                        bool cambioImagen = false;
                        float posX = 0;
                        float posY = 0;
                        double ll_posX1 = 0;
                        double ll_posY1 = 0;
                        // This placeholder keeps bmp from being null. If anything in the try
                        // throws before getBitmap is reached, later steps use this empty 100 by
                        // 100 bitmap, and the object leaves no visible mark instead of stopping
                        // the render.
                        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(100, 100);
                        // The empty catch swallows any failure from getObject, the anchor
                        // functions or getBitmap, so one object that fails does not end the loop.
                        // The calls after the try are outside this guard.
                        try
                        {
                            bool esMultilinea = false;
                            bool procesado = false;
                            // esMultilinea is true only for a TextObject whose Multilinea is set.
                            // Every other object passes false to the anchor functions.
                            if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject)
                            {
                                esMultilinea = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) as TextObject).Multilinea;
                            }
                            // The three checks below pick the anchor rule. Above 2.7 on a printer
                            // other than TJX, both coordinates go through the anchor functions
                            // with the bitmap's pixel size. Above 2.7 on TJX, text that is not a
                            // barcode takes the older X rule and keeps Y as stored. The third
                            // check catches the remaining cases, as its own comment explains.
                            if (versionDesigner > 2.7 && machine.PRINTER_TYPE != MachineTypes.TJX)
                                {
                                    ll_posX1 = (getXSegunAncla(
                                          ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                          , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                          , esMultilinea));
                                    // For Y, the bitmap height is passed as the object size, not
                                    // its width.
                                    ll_posY1 = (getYSegunAncla(
                                          ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY//posicionY
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                          , colecccion.getBitmap(bitmapID).Height //widthObjeto                                
                                          , esMultilinea));
                                    procesado = true;
                                }
                                if (versionDesigner > 2.7 && machine.PRINTER_TYPE == MachineTypes.TJX &&
                                    ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject && !(ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is iBarcodeObject))//v.4.0.0.16 TJX solo con iTextObject(si son iBarcodeObject ira por else)
                                {
                                    // Only X is adjusted in this case. Y stays the stored
                                    // PositionY, with no anchor offset applied.
                                    ll_posX1 = (getXSegunAnclaAntiguo(
                                          ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                          , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                          , esMultilinea));
                                    ll_posY1 = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY);
                                    procesado = true;
                                }

                                //4.5.1.0
                                //Si la versiondesigner > 2.7 y TJX <> TextObject se hara este if
                                if (versionDesigner > 2.7 && machine.PRINTER_TYPE == MachineTypes.TJX &&
                                    ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject == false || ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is iBarcodeObject)//v.4.0.0.16 TJX solo iBarcodeObject(pasan por TJX)
                                {

                                    // Because && binds tighter than ||, this block runs for every
                                    // iBarcodeObject whatever the designer version or printer
                                    // type. It also runs for objects that are not a TextObject on
                                    // TJX above 2.7. For a barcode on a non-TJX printer above 2.7
                                    // the first block has already run, and this one recomputes
                                    // both coordinates with the same arguments.
                                    ll_posX1 = (getXSegunAncla(
                                          ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                          , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                          , esMultilinea));
                                    ll_posY1 = (getYSegunAncla(
                                          ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY//posicionY
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                          , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                          , colecccion.getBitmap(bitmapID).Height //widthObjeto                                
                                          , esMultilinea));
                                    procesado = true;
                                }

                            // This fallback covers objects that no check marked, which under the
                            // conditions above are non-barcode objects from designer version 2.7
                            // or lower (or a format that records no version). X uses the old
                            // anchor rule and Y is PositionY unchanged.
                            if (procesado == false)
                            {
                                ll_posX1 = (getXSegunAnclaAntiguo(
                                      ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                      , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                      , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                      , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                      , esMultilinea));
                                ll_posY1 = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY);
                            }

                            // The bitmap is fetched after the positions are computed, so a failure
                            // in the anchor step leaves bmp as the placeholder.
                            bmp = colecccion.getBitmap(bitmapID);
                        }
                        catch
                        {

                        }
                        //----

                        //Si es una línea se trata directamente por código
                        if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is LineAplink)
                        {

                            // The current printer version is reduced to "1" or "2". Any string
                            // that starts with 1, such as 1.4 or 10.2, becomes "1". Any other
                            // non-empty string, such as 2.0, becomes "2". An empty string is
                            // decided from the machine name below. This lookup runs outside the
                            // try above.
                            string version = TraerVersionImpresoraActual();
                            if (version.StartsWith("1")) version = "1";
                            else if (version != string.Empty) version = "2";

                            //v4.8.1.25
                            if (version == string.Empty)
                            {
                                // The name is upper-cased before matching, so any of the three
                                // fragments tested here, in any letter case, selects "2". Every
                                // other name selects "1".
                                if (machine.PMAQUINA.NAME.ToUpper().Contains("LCX") || machine.PMAQUINA.NAME.ToUpper().Contains("MRX72") || machine.PMAQUINA.NAME.ToUpper().Contains("MRX140"))
                                    version = "2";
                                else version = "1";
                            }

                            // Both branches end in the same DrawLine call on the canvas, so the
                            // line looks the same whichever version is chosen.
                            if (version.Equals("1"))
                            {
                                LineAplink linea = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID);
                                //v4.8.0.35
                                if(linea.Rotation == RotationAngle.Rotate_0)
                                {
                                    // With no rotation, X is the line's start. Any other rotation
                                    // takes X from the line's end point, and Y always comes from
                                    // the end point.
                                    ll_posX1 = linea.PositionX;
                                }
                                else
                                {
                                    ll_posX1 = linea.posicionXFinal;
                                }

                                ll_posY1 = linea.posicionYFinal;
                                bmp = colecccion.getBitmap(bitmapID); //Para que no de error al dibujar la imagen

                                LineAplink l = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID);
                                // Lines are drawn straight onto the preview instead of through
                                // their bitmap. Pen width uses a fixed 102.25 per inch, not
                                // C_SCREEN_EVNORIA, and is truncated: 1 mm gives 1 * 102.25 / 25.4
                                // = 4.03, so 4 px. 0.2 mm gives 0, which GDI+ draws one pixel
                                // wide. Endpoints are converted with C_SCREEN_EVNORIA and rounded
                                // to whole pixels.
                                graphPreview.DrawLine(new Pen(new SolidBrush(Color.Black), (int)(l.LineWidth * 102.25 / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionX * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionY * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionXFinal * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionYFinal * C_SCREEN_EVNORIA / 25.4)));
                            }
                            else
                            {
                                // A version-2 line is drawn only by the DrawLine call that
                                // follows.
                                cambioImagen = true;
                                LineAplink l = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID);
                                graphPreview.DrawLine(new Pen(new SolidBrush(Color.Black), (int)(l.LineWidth * 102.25 / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionX * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionY * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionXFinal * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionYFinal * C_SCREEN_EVNORIA / 25.4)));
                            }
                        }
                        else
                        {

                            //antes de nada miramos que no sea una imagen ya que lo que buscamos es no siombrear el imgPreview(vertodo negro)
                            if (!(colecccion.getObject(bitmapID) is ImageAplink))
                            {
                                Graphics gfxTransparent = System.Drawing.Graphics.FromImage(bmp);
                                gfxTransparent.PixelOffsetMode = PixelOffsetMode.Half;
                                gfxTransparent.InterpolationMode = InterpolationMode.NearestNeighbor;
                                // White is keyed out only for objects that are not ImageAplink, so
                                // white areas inside images stay opaque. MakeTransparent clears
                                // only pixels exactly equal to white (255, 255, 255); near-white
                                // anti-aliased edge pixels stay opaque.
                                bmp.MakeTransparent(Color.White);
                            }

                            if (cambioImagen == false)
                            {
                                // Millimetres become pixels here. With C_SCREEN_EVNORIA at 180, 10
                                // mm gives 10 * 180 / 25.4 = 70.87 px. The fraction is kept
                                // because DrawImage takes floats.
                                posX = Convert.ToSingle((ll_posX1 * C_SCREEN_EVNORIA / 25.4));
                                posY = Convert.ToSingle((ll_posY1 * C_SCREEN_EVNORIA / 25.4));
                                // DrawImage with only a position draws the bitmap at its physical
                                // size. A bitmap whose resolution differs from the canvas's is
                                // therefore scaled as it is drawn, and the fractional pixel
                                // position is kept.
                                graphPreview.DrawImage(bmp, posX, posY);
                            }
                        }

                    }                    
                }
                // The stamp makes the physical size match the requested millimetres: 709 px at 180
                // dpi is 3.939 in, which is 100.05 mm.
                imgPreview.SetResolution(C_SCREEN_EVNORIA, C_SCREEN_EVNORIA);

                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                // A new bitmap is built on every call and handed to the caller.
                return imgPreview;
            }
            else
            {
            // This path renders lstPreview instead of ColeccionDeObjetos.
            // ColeccionDeObjetosParaExportarAEvnoria is still replaced here, so the editor's export
            // collection changes with every preview.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The setup matches the first path: a fresh export collection, a canvas sized with the
            // same rounding, and the same rendering hints.
            ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();
            int width = 0;
            int height = 0;
            width = Convert.ToInt32((width_mm / 25.4f) * C_SCREEN_EVNORIA);
            height = Convert.ToInt32((height_mm / 25.4f) * C_SCREEN_EVNORIA);

            List<long> lstBitmapID = new List<long>();

            Bitmap imgPreview = new Bitmap(width, height, PixelFormat.Format32bppPArgb);
            imgPreview.MakeTransparent(Color.White);

            // As in the first path, this Graphics is both passed to addListObjectParaBMP and drawn
            // on in the second pass.
            Graphics graphPreview = Graphics.FromImage(imgPreview);
            //--
            graphPreview.PixelOffsetMode = PixelOffsetMode.Half;
            graphPreview.InterpolationMode = InterpolationMode.NearestNeighbor;

            ///4.0.0.0 debug
            if (bar != null)
            {
                // The bar moves to 25 once the canvas is ready and to 30 after all objects are
                // gathered. The drawing loop then shares the rest of the range among the ids.
                bar.Value = 25;
                bar.Refresh();
            }

            for (int i = 0; i < lstPreview.Count; i++)
            {
               

                // As in the first path, if lstPreview holds more than 1000 entries, the loop ends
                // on its first pass and the canvas stays empty.
                if (lstPreview.Count > 1000)
                {
                    //si hay mas de 1000 objetos es que el diseño es un cacao y se termina el programa solo, mirar v.4.0.0.30
                    break;
                }

                BaseObject labelObject = lstPreview[i];

                if (labelObject is TextLiteralAplink)
                {
                    // The type dispatch, its order and the arguments match the chain in the first
                    // path. Entries of any other type are skipped.
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.FixedText,RutaFormato,false,true));
                }
                else if (labelObject is iCounterObject)
                {
                    //Contadores
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Counter,RutaFormato,false,true));
                }
                else if (labelObject is iVariableObject)
                {
                    //Bases de datos
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.VariableText, RutaFormato, false, true));
                }
                else if (labelObject is iDateTimeObject)
                {
                    //Fechas
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Datetime, RutaFormato, false, true));
                }
                else if (labelObject is iBarcodeObject)
                {
                    //Codigos de barras
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Barcode, RutaFormato, false, true));
                }
                else if (labelObject is iFrameObject)
                {
                    //Frames
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Frame, RutaFormato, false, true));
                }
                else if (labelObject is ImageAplink)
                {
                    //Imagenes
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Image, RutaFormato, false, true));
                }
                else if (labelObject is iLineObject)
                {
                    //Lineas
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Line, RutaFormato, false, true));
                }
                else if (labelObject is iFormulaObject)
                {
                    //Fórmulas
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Formula, RutaFormato, false, true));
                }
                else if (labelObject is CercleAplink)
                {
                    //Cercle
                    lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.Cercle, RutaFormato, false, true));
                }
            }

            ///4.0.0.0 debug
            if (bar != null)
            {
                bar.Value = 30;
                bar.Refresh();
            }

            LabelObjectCollection colecccion = ColeccionDeObjetosParaExportarAEvnoria;

            double versionDesigner = 0;
            // The version rule is the same as in the first path, and a null version converts to 0.
            versionDesigner = Convert.ToDouble(getVersiondesignerConLaQueSeGuardo(RutaFormato));

            ///4.0.0.0 debug
            int progressRate = lstBitmapID.Count > 0 ? 70 / lstBitmapID.Count : 0; //Dependiendo del número de objetos hay un avance diferente al cargar la barra de progreso(visualmente a la escritura de los mismos)

            // progressRate is 70 divided by the id count in integer arithmetic. For example, 3 ids
            // give 23 each and 8 give 8. With 71 or more ids it is 0, so the bar stays at 30. With
            // no ids it is 0 and no division happens.
            foreach (long bitmapID in lstBitmapID)
            {
                if (bitmapID > -1)
                {
                    bool cambioImagen = false;
                    float posX = 0;
                    float posY = 0;
                    double ll_posX1 = 0;
                    double ll_posY1 = 0;
                    // This placeholder plays the same role as in the first path: if the try fails,
                    // the object draws nothing instead of stopping the render.
                    System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(100, 100);
                    try
                    {
                        bool esMultilinea = false;
                        bool procesado = false;
                        if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject)
                        {
                            esMultilinea = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) as TextObject).Multilinea;
                        }
                        // The anchor rule is chosen the same way as in the first path, including
                        // how && and || group in the third check.
                        if (versionDesigner > 2.7 && machine.PRINTER_TYPE != MachineTypes.TJX)
                        {
                            ll_posX1 = (getXSegunAncla(
                                  ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                  , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                  , esMultilinea));
                            ll_posY1 = (getYSegunAncla(
                                  ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY//posicionY
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                  , colecccion.getBitmap(bitmapID).Height //widthObjeto                                
                                  , esMultilinea));
                            procesado = true;
                        }
                        if (versionDesigner > 2.7 && machine.PRINTER_TYPE == MachineTypes.TJX &&
                            ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject && !(ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is iBarcodeObject))//v.4.0.0.16 TJX solo con iTextObject(si son iBarcodeObject ira por else)
                        {
                            ll_posX1 = (getXSegunAnclaAntiguo(
                                  ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                  , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                  , esMultilinea));
                            ll_posY1 = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY);
                            procesado = true;
                        }

                        //4.5.1.0
                        //Si la versiondesigner > 2.7 y TJX <> TextObject se hara este if
                        if (versionDesigner > 2.7 && machine.PRINTER_TYPE == MachineTypes.TJX &&
                            ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject == false || ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is iBarcodeObject)//v.4.0.0.16 TJX solo iBarcodeObject(pasan por TJX)
                        {

                            ll_posX1 = (getXSegunAncla(
                                  ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                  , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                  , esMultilinea));
                            ll_posY1 = (getYSegunAncla(
                                  ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY//posicionY
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                  , colecccion.getBitmap(bitmapID).Height //widthObjeto                                
                                  , esMultilinea));
                            procesado = true;
                        }

                        if (procesado == false)
                        {
                            ll_posX1 = (getXSegunAnclaAntiguo(
                                  ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                                  , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                                  , colecccion.getBitmap(bitmapID).Width //widthObjeto                                
                                  , esMultilinea));
                            ll_posY1 = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY);
                        }

                        bmp = colecccion.getBitmap(bitmapID);
                    }
                    catch
                    {

                    }
                    //----

                    //Si es una línea se trata directamente por código
                    if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is LineAplink)
                    {
                        //Obtener si es LineAplink_V1 o LineAplink_V2
                        string version = TraerVersionImpresoraActual();
                        // Version strings are reduced as in the first path, and an empty result is
                        // decided from the machine name.
                        if (version.StartsWith("1")) version = "1";
                        else if (version != string.Empty) version = "2";

                        //Si no encuentra la versión, la decides tú
                        //v4.8.1.25
                        if(version == string.Empty)
                        {
                            if (machine.PMAQUINA.NAME.ToUpper().Contains("LCX") || machine.PMAQUINA.NAME.ToUpper().Contains("MRX72") || machine.PMAQUINA.NAME.ToUpper().Contains("MRX140"))
                                version = "2";
                            else version = "1";
                        }
                        

                        if (version.Equals("1"))
                        {
                            // A version-1 line takes its X from the start when it is not rotated
                            // and from the end point otherwise. Y always comes from the end point.
                            LineAplink linea = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID);

                            //v4.8.0.35
                            if (linea.Rotation == RotationAngle.Rotate_0)
                            {
                                ll_posX1 = linea.PositionX;
                            }
                            else
                            {
                                ll_posX1 = linea.posicionXFinal;
                            }

                            ll_posY1 = linea.posicionYFinal;
                            bmp = colecccion.getBitmap(bitmapID); //Para que no de error al dibujar la imagen

                            LineAplink l = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID);
                            // Pen width and endpoints follow the same rule as in the path above:
                            // pen width truncated from 102.25 per inch, endpoints at
                            // C_SCREEN_EVNORIA.
                            graphPreview.DrawLine(new Pen(new SolidBrush(Color.Black), (int)(l.LineWidth * 102.25 / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionX * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionY * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionXFinal * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionYFinal * C_SCREEN_EVNORIA / 25.4)));
                        }
                        else
                        {
                            // A version-2 line is drawn only by the DrawLine call that follows.
                            cambioImagen = true;
                            LineAplink l = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID);
                            graphPreview.DrawLine(new Pen(new SolidBrush(Color.Black), (int)(l.LineWidth * 102.25 / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionX * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.PositionY * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionXFinal * C_SCREEN_EVNORIA / 25.4)), Convert.ToInt32(Convert.ToSingle(l.posicionYFinal * C_SCREEN_EVNORIA / 25.4)));
                        }
                    }
                    else
                    {

                        //antes de nada miramos que no sea una imagen ya que lo que buscamos es no siombrear el imgPreview(vertodo negro)
                        if (!(colecccion.getObject(bitmapID) is ImageAplink))
                        {
                            Graphics gfxTransparent = System.Drawing.Graphics.FromImage(bmp);
                            gfxTransparent.PixelOffsetMode = PixelOffsetMode.Half;
                            gfxTransparent.InterpolationMode = InterpolationMode.NearestNeighbor;
                            // Only bitmaps that are not images lose their white, as in the first
                            // path.
                            bmp.MakeTransparent(Color.White);
                        }

                        if (cambioImagen == false)
                        {
                            posX = Convert.ToSingle((ll_posX1 * C_SCREEN_EVNORIA / 25.4));
                            posY = Convert.ToSingle((ll_posY1 * C_SCREEN_EVNORIA / 25.4));
                            // Positions are converted from millimetres to fractional pixels with
                            // C_SCREEN_EVNORIA, as in the first path.
                            graphPreview.DrawImage(bmp, posX, posY);
                        }
                    }

                }

                ///4.0.0.0 debug
                if (bar != null && (bar.Value + progressRate) < 100)
                {

                    // This update runs for every id, including skipped negative ones, and only
                    // while the new value stays below 100. With 3 ids the bar goes 30, 53, 76, 99.
                    // With a single id the new value would be 100, so it is not applied. Any error
                    // while setting the value is ignored.
                    try
                    {
                        bar.Value = Convert.ToInt16((bar.Value + progressRate));
                        bar.Refresh();
                    }
                    catch
                    {
                        //No es gran cosa si no se puede actualiza, lo dejamos pasar.
                    }
                }

            }

            // As in the other path, this stamps C_SCREEN_EVNORIA as the resolution without
            // resampling the pixels.
            imgPreview.SetResolution(C_SCREEN_EVNORIA, C_SCREEN_EVNORIA);

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return imgPreview;
            }

        }

        /// <summary>
        /// Devuelve la imágen del diseño actual.
        /// </summary>
        public Bitmap getBitmapSoloObjetosFijosMultilinea(List<BaseObject> lista, int width_mm, int height_mm)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Fixed texts and images are gathered first, and the loop below renders only the
            // multiline fixed texts among them. Objects in lista of any other type are neither
            // rendered nor flagged.
            List<BaseObject> lstObjetosElegidos = new List<BaseObject>();

            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i] is TextLiteralAplink)
                { 
                    lstObjetosElegidos.Add(lista[i]);
                }
                if(lista[i] is ImageAplink)
                    {
                        lstObjetosElegidos.Add(lista[i]);
                    }
            }

            // Replacing the export collection here also discards whatever getBitmapEvnoria left in
            // it.
            ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();

            int width = 0;
            int height = 0;
            // As in getBitmapEvnoria, integer millimetres are scaled by C_SCREEN_EVNORIA / 25.4 and
            // rounded to whole pixels.
            width = Convert.ToInt32((width_mm / 25.4f) * C_SCREEN_EVNORIA);
            height = Convert.ToInt32((height_mm / 25.4f) * C_SCREEN_EVNORIA);


            List<long> lstBitmapID = new List<long>();

            Bitmap imgPreview = new Bitmap(width, height, PixelFormat.Format32bppPArgb);
            imgPreview.MakeTransparent(Color.White);

            Graphics graphPreview = Graphics.FromImage(imgPreview);
            //--
            graphPreview.PixelOffsetMode = PixelOffsetMode.Half;
            graphPreview.InterpolationMode = InterpolationMode.NearestNeighbor;

            for (int i = 0; i < lstObjetosElegidos.Count; i++)
            {
                //si hay mas de 1000 objetos es que el diseño es un cacao y se termina el programa solo, mirar v.4.0.0.30
                if (lstObjetosElegidos.Count > 1000){ break; }
                BaseObject labelObject = lstObjetosElegidos[i];

                
                    // Gathered images, and fixed texts without Multilinea, take the else branch
                    // and get objetoEnImagenConObjetosFijos set to false. After the call, the flag
                    // on each chosen object says whether it was handed to addListObjectParaBMP.
                    // The flag is set to true even when the returned id is -1 or below.
                    if (labelObject is TextLiteralAplink && (labelObject as TextLiteralAplink).Multilinea)
                    {
                        // An empty format path is passed here, whereas getBitmapEvnoria passes
                        // RutaFormato.
                        lstBitmapID.Add(addListObjectParaBMP(labelObject, graphPreview, FieldTypes.FixedText, "", false, true));
                        labelObject.objetoEnImagenConObjetosFijos = true;
                    }
                    else
                    {
                        labelObject.objetoEnImagenConObjetosFijos = false;
                    }
                

               
            }
            LabelObjectCollection colecccion = ColeccionDeObjetosParaExportarAEvnoria;

            // Unlike getBitmapEvnoria, this loop checks neither the designer version nor the
            // printer type: every object uses the newer anchor functions for both coordinates.
            foreach (long bitmapID in lstBitmapID)
            {
                if (bitmapID > -1)
                {
                    int cambioImagen = 0;
                    float posX = 0;
                    float posY = 0;
                    double ll_posX1 = 0;
                    double ll_posY1 = 0;

                    // A null Alignment is replaced with "1" on the stored object itself, because
                    // the anchor calls below call ToString on it and would throw on null.
                    if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment == null)
                        ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment = "1";

                    System.Drawing.Bitmap bmp;

                    // The anchor calls need the bitmap's width and height, so they are skipped
                    // when getBitmap returns null, and the position stays at 0, 0 mm.
                    if (colecccion.getBitmap(bitmapID) != null)
                    {
                        bool esMultilinea = false;
                        if (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) is TextObject)
                        {
                            esMultilinea = (ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID) as TextObject).Multilinea;
                        }
                        ll_posX1 = (getXSegunAncla(
                              ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionX//posicionX
                              , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                              , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                              , colecccion.getBitmap(bitmapID).Width //widthObjeto
                              ,esMultilinea));
                        ll_posY1 = (getYSegunAncla(
                            ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).PositionY//posicionY
                            , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Alignment.ToString()//anclaje
                            , ColeccionDeObjetosParaExportarAEvnoria.getObject(bitmapID).Rotation.ToString()//rotation
                            , colecccion.getBitmap(bitmapID).Height //widthObjeto
                            , esMultilinea));
                    }

                    bmp = colecccion.getBitmap(bitmapID);

                    Graphics gfxTransparent = System.Drawing.Graphics.FromImage(bmp);
                    gfxTransparent.PixelOffsetMode = PixelOffsetMode.Half;
                    gfxTransparent.InterpolationMode = InterpolationMode.NearestNeighbor;
                    // Every bitmap here is a fixed text, so white is keyed out for all of them;
                    // there is no exception for images.
                    bmp.MakeTransparent(Color.White);

                    if (cambioImagen == 0)
                    {
                        posX = Convert.ToSingle((ll_posX1 * C_SCREEN_EVNORIA / 25.4));
                        posY = Convert.ToSingle((ll_posY1 * C_SCREEN_EVNORIA / 25.4));

                        // Texts are drawn in the order their ids were added, so a later text
                        // covers an earlier one where they overlap.
                        graphPreview.DrawImage(bmp, posX, posY);
                    }
                }

            }
            // This stamps 96 dpi, while the pixel size was computed with C_SCREEN_EVNORIA. The
            // pixels themselves do not change.
            imgPreview.SetResolution(96, 96);
            
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            // Areas where no multiline fixed text was drawn stay transparent in the returned
            // bitmap.
            return imgPreview;
        }

    }
}
