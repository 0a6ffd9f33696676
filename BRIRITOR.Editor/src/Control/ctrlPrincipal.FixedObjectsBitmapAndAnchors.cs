/*
 * Renders a label's fixed, printable objects into one transparent bitmap, loads a format file to
 * build a preview of it, and shifts object positions by anchor and rotation.
 * getBitmapSoloObjetosFijos works in three steps. It filters the list. It has addListObjectParaBMP
 * render each kept object and collects the returned keys. It then reads each bitmap back from the
 * shared field ColeccionDeObjetosParaExportarAEvnoria, moves it with getXSegunAncla and
 * getYSegunAncla and paints it onto the label, while line objects are drawn as vector lines
 * instead. It also sets objetoEnImagenConObjetosFijos on the objects it visits, so other code can
 * tell which ones the image already holds. getBitmapEvnoriaDelformatoX returns a cached preview
 * when there is one, otherwise loads the format and hands its objects on. The anchor functions
 * compute a shifted coordinate from their arguments and differ only in signs, cases and divisors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain;
using System.Drawing.Printing;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Util;
using BRIRITOR.HR.Control;
using System.Drawing.Drawing2D;
using log4net;
using System.Drawing.Text;
using BRIRITOR.Editor.Control;


namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        #region EVNORIA Feature
        
        //Evnoria: generamos la imagen
        public Bitmap getBitmapSoloObjetosFijos(List<BaseObject> lista, int width_mm, int height_mm)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            
            // AuxLista keeps, in input order, only printable objects that pass the type filter
            // below. These are text literals, rich text, circles, frames, lines, images whose
            // imagenVariable is false, and certain barcodes. A barcode passes if it is of fixed
            // type, or if it has a PickCode whose NombreVariableGtin differs from the empty string
            // while getMaquinaNuevaV2() is false. A null NombreVariableGtin also differs from the
            // empty string, so it passes. Each && chain stops at a failed type test, so the as
            // casts after it never yield null.
            List<BaseObject> AuxLista = new List<BaseObject>();
            //copio solo objetos con imagen fija
            for (int i = 0; i < lista.Count; i++)
            {
                //Constructs for imaging
                if (lista[i] is TextLiteralAplink ||
                    lista[i] is TextRichObject ||
                    lista[i] is CercleAplink ||
                    lista[i] is FrameAplink ||
                    (lista[i] is ImageObject && !(lista[i] as ImageObject).imagenVariable) ||
                    lista[i] is LineAplink ||
                    (lista[i] is BarcodeFormulaAplink && ((lista[i] as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)) ||
                    (lista[i] is BarcodeFormulaAplink && ((lista[i] as BarcodeFormulaAplink).PickCode != null && (lista[i] as BarcodeFormulaAplink).PickCode.NombreVariableGtin != string.Empty && !getMaquinaNuevaV2()))) //cuestion con el CODIGO FORMATO de la impresora nueva
                {
                    // The try covers only the Printable test. An exception there, such as one from
                    // a null Printable, is logged and that one object is left out, while the loop
                    // goes on with the next.
                    try
                    {
                        // ToUpper makes the match ignore case, so "Yes" or "yes" is kept and any
                        // other text drops the object.
                        if (lista[i].Printable.ToString().ToUpper().Equals("YES"))
                        {
                            AuxLista.Add(lista[i]);
                        }
                    }
                    catch
                    {
                        log.Debug("Error al generar poner objeto en la imagen: getBitmapSoloObjetosFijos");                      
                    }
                }
            }

            // A new collection replaces the field before any drawing starts. The keys returned by
            // addListObjectParaBMP are looked up in this field further down, so keys and
            // collection must come from the same call of this method.
            ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();

            // Millimetres to inches, then to pixels by C_SCREEN_EVNORIA. The float divisor keeps
            // the int width out of integer division. Convert.ToInt32 rounds half to even, so a
            // product of 378.5 gives 378.
            int image_width_pixels = System.Convert.ToInt32((width_mm / (float)25.4) * C_SCREEN_EVNORIA); //Magic obtained experimentally ...
            int image_height_pixels = System.Convert.ToInt32((height_mm / (float)25.4) * C_SCREEN_EVNORIA); //Magic obtained experimentally ...
            List<long> imageKeyList = new List<long>(); //idéntico orden que Lista
            // Premultiplied 32-bit ARGB keeps an alpha channel, so areas where no object is
            // painted stay see-through. A width or height that converts to 0 pixels makes this
            // constructor throw ArgumentException.
            Bitmap image = new Bitmap(image_width_pixels, image_height_pixels, PixelFormat.Format32bppPArgb);
            image.MakeTransparent(Color.White);

            // g paints the whole label: every object bitmap and every line goes through it, and it
            // stays open until all of them are drawn.
            Graphics g = Graphics.FromImage(image);
            g.PixelOffsetMode = PixelOffsetMode.Half; //without this, the text would be displaced from objects
            // Nearest-neighbour copies the closest source pixel instead of blending, so any
            // scaling of object bitmaps keeps hard edges.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;

            // Drawing takes two passes. This loop renders each object into its own bitmap and
            // collects keys, and the foreach below places those bitmaps on the label.
            for (int x = 0; x < AuxLista.Count; x++)
            {
                // Only the first 1000 entries are drawn.
                if (x >= 1000)
                    break;//evnoria imprime solo 10x15 con 220 objetos!!!

                // The type tests run in this order, and the first match decides the FieldTypes
                // value passed to addListObjectParaBMP. Each returned key is appended in visit
                // order, so bitmaps are painted in list order and later objects cover earlier
                // ones.
                BaseObject o = AuxLista[x];
                if (o is TextLiteralAplink)
                {
                    imageKeyList.Add(addListObjectParaBMP(o, g, FieldTypes.FixedText, "", false, true));
                    // Marks the object as held in this fixed-object image; each rendering branch
                    // sets the same flag.
                    o.objetoEnImagenConObjetosFijos = true;
                }
                else if (o is BarcodeFormulaAplink)
                {
                    imageKeyList.Add(addListObjectParaBMP(o, g, FieldTypes.Barcode, "", false, true));
                    o.objetoEnImagenConObjetosFijos = true;
                }
                else if (o is iFrameObject)
                {
                    imageKeyList.Add(addListObjectParaBMP(o, g, FieldTypes.Frame, "", false, true));
                    o.objetoEnImagenConObjetosFijos = true;
                }
                else if (o is ImageAplink)
                {
                    imageKeyList.Add(addListObjectParaBMP(o, g, FieldTypes.Image, "", false, true));
                    o.objetoEnImagenConObjetosFijos = true;
                }
                else if (o is iLineObject)
                {
                    imageKeyList.Add(addListObjectParaBMP(o, g, FieldTypes.Line, "", false, true));
                    o.objetoEnImagenConObjetosFijos = true;
                }
                else if (o is CercleAplink)
                {
                    imageKeyList.Add(addListObjectParaBMP(o, g, FieldTypes.Cercle, "", false, true));
                    o.objetoEnImagenConObjetosFijos = true;
                }
                else
                {
                    // An object that passed the filter but matches none of these types gets no
                    // key, is not drawn and is marked false. Objects past index 999 are never
                    // visited, so their flag keeps whatever value it had.
                    o.objetoEnImagenConObjetosFijos = false;
                }
            }

            // Bitmaps are read through this name and object data through the field, and both
            // lookups use the same key in each pass of the loop.
            LabelObjectCollection ColeccionCaragadaEnBitmap = ColeccionDeObjetosParaExportarAEvnoria;

            //para cada objeto gráfico de la coleccion, pinta su imagen en el background de la imagen
            foreach (long imageKey in imageKeyList)
            {
                // Keys of -1 or below are skipped, so that object adds nothing to the label.
                if (imageKey > -1)
                {
                    // lineainversa changes only in the line branch, and the bitmap branch draws
                    // only while it is false.
                    bool lineainversa = false;
                    float auxX = 0f;
                    float auxY = 0f;

                    // Shifted positions in millimetres; both stay 0 when the key has no bitmap.
                    double nueva_poxX = 0;
                    double nueva_poxY = 0;
                    // A null Alignment is written back as "1" on the stored object, so the
                    // ToString calls below cannot fail on it and the anchor functions take their
                    // case "1".
                    if (ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).Alignment == null)
                    {
                        ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).Alignment = "1";
                    }

                    // Anchoring needs the rendered size, so positions are computed only when a
                    // bitmap exists for the key.
                    if (ColeccionCaragadaEnBitmap.getBitmap(imageKey) != null)
                    {

                        // Only TextObject carries Multilinea. Every other object passes false, so
                        // under anchors "2" and "3" it is always shifted by rotation.
                        bool multilinea = false;
                        if (ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey) is TextObject)
                        {
                            multilinea = (ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey) as TextObject).Multilinea;
                        }

                        // Width goes in as pixels and the result comes back in millimetres.
                        // Example: PositionX 10, Alignment "3", Rotate_0 and a bitmap 180 px wide
                        // give 10 - 180 * 25.4 / 180 = -15.4. At 180 px per inch this puts the
                        // bitmap's right edge at 10 mm.
                        nueva_poxX = getXSegunAncla(ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).PositionX, ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).Alignment.ToString(), ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).Rotation.ToString(), ColeccionCaragadaEnBitmap.getBitmap(imageKey).Width, multilinea);
                        // Height follows the same rule. Example: PositionY 20, Alignment "2",
                        // Rotate_90 and a bitmap 90 px high give 20 - 90 * 25.4 / 180 / 2 = 13.65.
                        nueva_poxY = getYSegunAncla(ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).PositionY, ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).Alignment.ToString(), ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey).Rotation.ToString(), ColeccionCaragadaEnBitmap.getBitmap(imageKey).Height, multilinea);


                    }

                    //realizamos las rotaciones oportunas y recentramos los objetos en la imagen
                    Bitmap nuevoBmp = ColeccionCaragadaEnBitmap.getBitmap(imageKey);

                    // Lines skip the rendered bitmap and the anchored positions. They are drawn as
                    // a vector line straight onto g from the object's own start and end fields.
                    if (ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey) is LineAplink)
                    {
                        // Any version text starting with "1" is treated as "1", and every other
                        // text as "2".
                        string versionImpAct = TraerVersionImpresoraActual();
                        if (versionImpAct.StartsWith("1"))
                        {
                            versionImpAct = "1";
                        }
                        else
                        {
                            //nuevaImp
                            versionImpAct = "2";
                        }

                        if (versionImpAct == string.Empty)//Para el multiTest
                        {
                            if (getMaquinaNuevaV2())
                            {
                                versionImpAct = "2";//nuevaImp
                            }
                            else
                            {
                                versionImpAct = "1";
                            }

                        }

                        if (versionImpAct.Equals("1")) //nuevaImp
                        {
                            // Version "1" lines take their start from PositionX and PositionY and
                            // their end from posicionXFinal and posicionYFinal.
                            LineAplink linea = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey);

                            if (linea.Rotation == RotationAngle.Rotate_0)
                            {
                                nueva_poxX = linea.PositionX;
                            }
                            else
                            {
                                nueva_poxX = linea.posicionXFinal;
                            }

                            nueva_poxY = linea.posicionYFinal;



                            nuevoBmp = ColeccionCaragadaEnBitmap.getBitmap(imageKey);

                            LineAplink lineaAux = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey);
                            // Each using covers only the DrawLine after it, so brush and pen are
                            // disposed right after that call. Pen width: LineWidth 0.5 gives 0.5 *
                            // 102.25 / 25.4 = 2.01, truncated to 2. The start point is scaled by
                            // 180 / 25.4, so PositionX 10 gives 70.87, rounded to 71. The end
                            // point is scaled by C_SCREEN_EVNORIA / 25.4.
                            using (SolidBrush brush = new SolidBrush(Color.Black)) using (System.Drawing.Pen p = new System.Drawing.Pen(brush, (int)(lineaAux.LineWidth * 102.25 / 25.4)))

                            g.DrawLine(p, Convert.ToInt32(Convert.ToSingle(lineaAux.PositionX * 180 / 25.4)),
                                Convert.ToInt32(Convert.ToSingle(lineaAux.PositionY * 180 / 25.4)),
                                Convert.ToInt32(Convert.ToSingle(lineaAux.posicionXFinal * C_SCREEN_EVNORIA / 25.4)),
                                Convert.ToInt32(Convert.ToSingle(lineaAux.posicionYFinal * C_SCREEN_EVNORIA / 25.4)));
                        }
                        else
                        {
                            // Other versions draw the same line with the same scaling, and they
                            // also set lineainversa.
                            lineainversa = true;
                            LineAplink lineaAuxi = (LineAplink)ColeccionDeObjetosParaExportarAEvnoria.getObject(imageKey);
                            using (SolidBrush brush = new SolidBrush(Color.Black)) using (System.Drawing.Pen p = new System.Drawing.Pen(brush, (int)(lineaAuxi.LineWidth * 102.25 / 25.4)))

                            g.DrawLine(p, Convert.ToInt32(Convert.ToSingle(lineaAuxi.PositionX * 180 / 25.4)),
                                Convert.ToInt32(Convert.ToSingle(lineaAuxi.PositionY * 180 / 25.4)),
                                Convert.ToInt32(Convert.ToSingle(lineaAuxi.posicionXFinal * C_SCREEN_EVNORIA / 25.4)),
                                Convert.ToInt32(Convert.ToSingle(lineaAuxi.posicionYFinal * C_SCREEN_EVNORIA / 25.4)));





                        }

                    }
                    else
                    {
                        // Every object that is not a line lands here, and its rendered bitmap is
                        // placed at the anchored position.
                        Graphics gAux = Graphics.FromImage(nuevoBmp);
                        gAux.PixelOffsetMode = PixelOffsetMode.Half; //without this, the text would be displaced from objects
                        gAux.InterpolationMode = InterpolationMode.NearestNeighbor;
                        gAux.Dispose();
                        // White pixels of the object bitmap turn transparent, so its background
                        // does not cover objects painted before it.
                        nuevoBmp.MakeTransparent(Color.White);

                        if (lineainversa == false)
                        {

                            // Millimetres to pixels at 180 per inch: -15.4 mm gives -109.13 px. A
                            // negative value puts part of the bitmap outside the label, and GDI+
                            // clips that part.
                            auxX = Convert.ToSingle((nueva_poxX) * 180 / 25.4);
                            auxY = Convert.ToSingle((nueva_poxY) * 180 / 25.4);
                            g.DrawImage(nuevoBmp, auxX, auxY);

                        }
                    }

                }

            }

            // g is released before the resolution change and the return, so every drawing call has
            // to come before this line.
            g.Dispose();

            // Only the stored DPI changes. The pixel size computed from C_SCREEN_EVNORIA stays as
            // it is.
            image.SetResolution(96.0F, 96.0F);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The caller receives a new Bitmap and is responsible for disposing it.
            return image;
        }

        //obtiene un bitmap apartir del formato seleccionado por el evnoria!
        public Bitmap getBitmapEvnoriaDelformatoX(string RutaFormato, NewProgressBar bar = null)
        {
            //Miramos que el formato no esté previamente cacheado
            Bitmap formatoAux = getPreviewDeUnFormato(RutaFormato, -1);
            // A cached preview returns at once, without touching bar or loading the file, so only
            // the uncached path reports progress.
            if (formatoAux != null)
            {
                return formatoAux;
            }
            else
            {
                // bar is optional. Every update is skipped when it is null, and it is passed on to
                // getBitmapEvnoria.
                if (bar != null)
                {
                    // Progress moves through 5, 10, 15 and 20 as the bar is shown, the version
                    // step runs, the machine type is read and the objects are loaded.
                    bar.Visible = true;
                    bar.Value = 5;
                    bar.Refresh();
                }
                // Runs with the format's version before any object is read from the file.
                FachadaAplink.getControlLecturaEscritura(getVersionFormato(RutaFormato, -1));

                if (bar != null)
                {
                    bar.Value = 10;
                    bar.Refresh();
                }

                // These starting sizes never reach getBitmapEvnoria. Both are out arguments of
                // CargarUbf, which must assign them before it returns normally.
                double alto_mm = 200;
                double ancho_mm = 71.8;
                List<BaseObject> objetosFormatoYWidthYHeigth = new List<BaseObject>();

                // The match is exact and case-sensitive, so every type other than "TJX" loads
                // as Aplink. A null type throws here.
                string tipoFormato = getTipoDeMaquinaDeUnFormato(RutaFormato, 2);

                if (bar != null)
                {
                    bar.Value = 15;
                    bar.Refresh();
                }

                if (tipoFormato.Equals("TJX"))
                {
                    // The two CargarUbf calls differ only in the machine type passed; either one
                    // overwrites ancho_mm and alto_mm.
                    objetosFormatoYWidthYHeigth = CargarUbf(RutaFormato, out ancho_mm, out alto_mm, ctrlPrincipal.MachineTypes.TJX);
                }
                else
                {
                    objetosFormatoYWidthYHeigth = CargarUbf(RutaFormato, out ancho_mm, out alto_mm, ctrlPrincipal.MachineTypes.Aplink);
                }

                if (bar != null)
                {
                    bar.Value = 20;
                    bar.Refresh();
                }

                // Convert.ToInt16 rounds to the nearest whole millimetre, half to even: 71.8
                // becomes 72 and 72.5 becomes 72. A size outside the Int16 range throws
                // OverflowException.
                return getBitmapEvnoria(Convert.ToInt16(ancho_mm), Convert.ToInt16(alto_mm), RutaFormato, objetosFormatoYWidthYHeigth, bar);
            }

        }
        #endregion

        #region APLINK
        /// <summary>
        /// Shifts X by the object's pixel width converted at 25.4 / 96. Depending on the case it
        /// adds the shift, subtracts it or leaves X alone. anchorage must be "1", "2" or "3" and
        /// rotation a RotationAngle name such as "Rotate_90"; any other text returns X unchanged.
        /// Example: X 10, width 96 px, anchor "3", Rotate_0 give 10 + 96 * 25.4 / 96 = 35.4.
        /// </summary>
        public double getXSegunAnclaAntiguoCanvas(double X, string anchorage, string rotation, double objectWidth, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorX = X;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    // Multilinea objects keep X under anchors "2" and "3", while anchor "1" below
                    // shifts them like any other object.
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorX = X + objectWidth * 25.4 / 96;
                                break;
                            case "Rotate_90":
                                //no movemos en X ni en Y
                                valorX = X;
                                break;
                            case "Rotate_180":
                                valorX = X - objectWidth * 25.4 / 96;
                                break;
                            case "Rotate_270":
                                valorX = X - objectWidth * 25.4 / 96;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;

                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                // Half the width: a width of 96 px adds 12.7 mm to X.
                                valorX = X + objectWidth * 25.4 / 96 / 2;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 25.4 / 96 / 2;
                                break;
                            case "Rotate_180":
                                valorX = X;
                                break;
                            case "Rotate_270":
                                valorX = X;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;
                case "1":

                    // Anchor "1" has no multilinea test, so the shift depends on rotation alone
                    // and adds the full width for Rotate_90 and Rotate_180.
                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorX = X;
                            break;
                        case "Rotate_90":
                            valorX = X + objectWidth * 25.4 / 96;
                            break;
                        case "Rotate_180":
                            valorX = X + objectWidth * 25.4 / 96;
                            break;
                        case "Rotate_270":
                            valorX = X;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorX;

        }

        /// <summary>
        /// Vertical counterpart of getXSegunAnclaAntiguoCanvas, using the pixel height at 25.4 / 96
        /// and only ever adding to Y. Rotate_0 never moves Y. Example: Y 5, height 48 px, anchor
        /// "1", Rotate_180 give 5 + 48 * 25.4 / 96 = 17.7.
        /// </summary>
        public double getYSegunAnclaAntiguoCanvas(double Y, string anchorage, string rotation, double objectHeight, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorY = Y;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y + objectHeight * 25.4 / 96;
                                break;
                            case "Rotate_180":
                                valorY = Y + objectHeight * 25.4 / 96;
                                break;
                            case "Rotate_270":
                                valorY = Y;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }

                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                // Under anchor "2", Rotate_90 and Rotate_270 add half the height
                                // and Rotate_180 adds all of it.
                                valorY = Y + objectHeight * 25.4 / 96 / 2;
                                break;
                            case "Rotate_180":
                                valorY = Y + objectHeight * 25.4 / 96;
                                break;
                            case "Rotate_270":
                                valorY = Y + objectHeight * 25.4 / 96 / 2;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }
                    break;
                case "1":

                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorY = Y;
                            break;
                        case "Rotate_90":
                            //no movemos en X ni en Y
                            valorY = Y;
                            break;
                        case "Rotate_180":
                            valorY = Y + objectHeight * 25.4 / 96;
                            break;
                        case "Rotate_270":
                            valorY = Y + objectHeight * 25.4 / 96;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorY;

        }


        //antiguos
        public double getXSegunAnclaAntiguo(double X, string anchorage, string rotation, double objectWidth, bool multilinea)
        {
            // Subtracts the pixel width converted at 25.4 / 180 under anchors "2" and "3". Under
            // anchor "1" every rotation returns X, whatever machine.PRINTER_TYPE is. Example: X
            // 20, width 90 px, anchor "3", Rotate_90 give 20 - 90 * 25.4 / 180 = 7.3.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorX = X;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorX = X;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 25.4 / 180;
                                break;
                            case "Rotate_180":
                                valorX = X - objectWidth * 25.4 / 180;
                                break;
                            case "Rotate_270":
                                valorX = X - objectWidth * 25.4 / 180;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }

                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorX = X;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 25.4 / 180 / 2;
                                break;
                            case "Rotate_180":
                                valorX = X - objectWidth * 25.4 / 180 / 2;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorX = X;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;
                case "1":

                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorX = X;
                            break;
                        case "Rotate_90":
                            if (machine.PRINTER_TYPE == MachineTypes.TJX)
                            {
                                //no movemos en X ni en Y
                                valorX = X;
                            }
                            else
                            {
                                valorX = X;
                            }



                            break;
                        case "Rotate_180":
                            valorX = X;
                            break;
                        case "Rotate_270":
                            valorX = X;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorX;

        }

        /// <summary>
        /// Checked case by case, gives the same result as getYSegunAncla for every anchor, rotation
        /// and multilinea value. Example: Y 30, height 180 px, anchor "1", Rotate_270 give 30 -
        /// 25.4 = 4.6.
        /// </summary>
        public double getYSegunAnclaAntiguo(double Y, string anchorage, string rotation, double objectHeight, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorY = Y;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y - objectHeight * 25.4 / 180;
                                break;
                            case "Rotate_180":
                                valorY = Y - objectHeight * 25.4 / 180;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorY = Y;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }
                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y - objectHeight * 25.4 / 180 / 2;
                                break;
                            case "Rotate_180":
                                valorY = Y - objectHeight * 25.4 / 180;
                                break;
                            case "Rotate_270":
                                valorY = Y - objectHeight * 25.4 / 180 / 2;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }
                    break;
                case "1":

                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorY = Y;
                            break;
                        case "Rotate_90":
                            //no movemos en X ni en Y
                            valorY = Y;
                            break;
                        case "Rotate_180":
                            valorY = Y - objectHeight * 25.4 / 180;
                            break;
                        case "Rotate_270":
                            valorY = Y - objectHeight * 25.4 / 180;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorY;

        }

        /// <summary>
        /// Anchor function used by getBitmapSoloObjetosFijos. It converts the pixel width at 25.4 /
        /// 180 and subtracts all or half of it, so the result is never right of X. Anchor "3" moves
        /// by the full width for Rotate_0 and Rotate_90. Anchor "2" moves by half for every
        /// rotation except Rotate_270. Anchor "1" moves by the full width for Rotate_90 and
        /// Rotate_180. Unknown anchorage or rotation text returns X.
        /// </summary>
        public double getXSegunAncla(double X, string anchorage, string rotation, double objectWidth, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorX = X;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    // Under anchors "2" and "3" a multilinea object keeps X as given.
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorX = X - objectWidth * 25.4 / 180;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 25.4 / 180;
                                break;
                            case "Rotate_180":
                                valorX = X;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorX = X;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                // Example: X 10, width 180 px give 10 - 12.7 = -2.7.
                                valorX = X - objectWidth * 25.4 / 180 / 2;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 25.4 / 180 / 2;
                                break;
                            case "Rotate_180":
                                valorX = X - objectWidth * 25.4 / 180 / 2;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorX = X;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;
                case "1":

                    // Anchor "1" shifts even multilinea objects: Rotate_90 with a width of 90 px
                    // gives X - 12.7.
                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorX = X;
                            break;
                        case "Rotate_90":
                            valorX = X - objectWidth * 25.4 / 180;
                            break;
                        case "Rotate_180":
                            valorX = X - objectWidth * 25.4 / 180;
                            break;
                        case "Rotate_270":
                            //no movemos en X ni en Y
                            valorX = X;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorX;

        }

        /// <summary>
        /// Vertical pair of getXSegunAncla, using the pixel height and only ever subtracting.
        /// Anchor "3" takes the full height for Rotate_90 and Rotate_180. Anchor "2" takes half for
        /// Rotate_90 and Rotate_270 and the full height for Rotate_180. Anchor "1" takes the full
        /// height for Rotate_180 and Rotate_270. Rotate_0 never moves Y. Example: Y 40, height 90
        /// px, anchor "1", Rotate_180 give 40 - 12.7 = 27.3.
        /// </summary>
        public double getYSegunAncla(double Y, string anchorage, string rotation, double objectHeight, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorY = Y;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y - objectHeight * 25.4 / 180;
                                break;
                            case "Rotate_180":
                                valorY = Y - objectHeight * 25.4 / 180;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorY = Y;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }

                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y - objectHeight * 25.4 / 180 / 2;
                                break;
                            case "Rotate_180":
                                valorY = Y - objectHeight * 25.4 / 180;
                                break;
                            case "Rotate_270":
                                valorY = Y - objectHeight * 25.4 / 180 / 2; ;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }
                    break;
                case "1":

                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorY = Y;
                            break;
                        case "Rotate_90":
                            //no movemos en X ni en Y
                            valorY = Y;
                            break;
                        case "Rotate_180":
                            valorY = Y - objectHeight * 25.4 / 180;
                            break;
                        case "Rotate_270":
                            valorY = Y - objectHeight * 25.4 / 180;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorY;

        }

        /// <summary>
        /// Same cases and signs as getXSegunAncla, but the width is scaled by 102.25f / 180 instead
        /// of 25.4 / 180. For the same inputs the shift is therefore 102.25 / 25.4 times as large.
        /// Example: X 200, width 180 px, anchor "3", Rotate_0 give 200 - 102.25 = 97.75. The float
        /// literal widens to double in the product.
        /// </summary>
        public double getXSegunAnclaAdverso(double X, string anchorage, string rotation, double objectWidth, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorX = X;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorX = X - objectWidth * 102.25f / 180;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 102.25f / 180;
                                break;
                            case "Rotate_180":
                                valorX = X;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorX = X;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorX = X - objectWidth * 102.25f / 180 / 2;
                                break;
                            case "Rotate_90":
                                valorX = X - objectWidth * 102.25f / 180 / 2;
                                break;
                            case "Rotate_180":
                                valorX = X - objectWidth * 102.25f / 180 / 2;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorX = X;
                                break;

                        }
                    }
                    else
                    {
                        valorX = X;
                    }
                    break;
                case "1":

                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorX = X;
                            break;
                        case "Rotate_90":
                            valorX = X - objectWidth * 102.25f / 180;
                            break;
                        case "Rotate_180":
                            valorX = X - objectWidth * 102.25f / 180;
                            break;
                        case "Rotate_270":
                            //no movemos en X ni en Y
                            valorX = X;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorX;

        }

        /// <summary>
        /// Same cases as getYSegunAncla with the height scaled by 102.25f / 180. The one difference
        /// is anchor "1" with Rotate_270, which adds 2 after subtracting.
        /// </summary>
        public double getYSegunAnclaAdverso(double Y, string anchorage, string rotation, double objectHeight, bool multilinea)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            double valorY = Y;

            //rotar tambien??
            switch (anchorage)
            {
                case "3":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y - objectHeight * 102.25f / 180 ;
                                break;
                            case "Rotate_180":
                                valorY = Y - objectHeight * 102.25f / 180;
                                break;
                            case "Rotate_270":
                                //no movemos en X ni en Y
                                valorY = Y;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }
                    break;
                case "2":
                    if (!multilinea)
                    {
                        switch (rotation)
                        {
                            case "Rotate_0":
                                valorY = Y;
                                break;
                            case "Rotate_90":
                                valorY = Y - objectHeight * 102.25f / 180 / 2;
                                break;
                            case "Rotate_180":
                                valorY = Y - objectHeight * 102.25f / 180;
                                break;
                            case "Rotate_270":
                                valorY = Y - objectHeight * 102.25f / 180 / 2 ;
                                break;

                        }
                    }
                    else
                    {
                        valorY = Y;
                    }
                    break;
                case "1":

                    switch (rotation)
                    {
                        case "Rotate_0":
                            valorY = Y;
                            break;
                        case "Rotate_90":
                            //no movemos en X ni en Y
                            valorY = Y;
                            break;
                        case "Rotate_180":
                            valorY = Y - objectHeight * 102.25f / 180;
                            break;
                        case "Rotate_270":
                            // Example: Y 50, height 180 px give 50 - 102.25 + 2 = -50.25, where
                            // Rotate_180 gives -52.25.
                            valorY = Y - objectHeight * 102.25f / 180 +2;
                            break;

                    }

                    break;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valorY;

        }


      

        #endregion

    }
}
