/*
 * Turns editor objects dropped from a database or data source into items on the label canvas. For
 * an image, it resolves the file path and loads the bitmap. A file from the IMAGES or BITMAPS
 * folder is scaled; any other file is dithered and saved as a new BMP in IMAGES. A missing file
 * gets a drawn placeholder. For text, it picks a position, applies saved defaults to new objects,
 * and then renders a single line through ctrl or word-wraps a multiline literal. Every path
 * registers the object with ctrl.addListObject first, because the id it returns keys both the
 * stored bitmap and the canvas item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GenericCanvas;
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using static BRIRITOR.Editor.Control.ctrlPrincipal;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using BRIRITOR.Printer.API;
using Microsoft.Win32;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Formulari principal Multi Document Interface (MDI).
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps a domain object to a short type keyword. The checks run in order, so the first
        /// matching type wins; null or any other type gives String.Empty, because 'is' is false for
        /// null.
        /// </summary>
        private string DeQuetipoEs(BRIRITOR.Editor.Domain.BaseObject objeto)
        {
            // Logs entry with the declaring type and method name found by reflection, the same
            // pattern used at the start and end of the methods below.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (objeto is BRIRITOR.Editor.Domain.TextLiteralAplink) { return "text"; }
            if (objeto is BRIRITOR.Editor.Domain.TextVariableAplink) { return "variable"; }
            if (objeto is BRIRITOR.Editor.Domain.TextCounterAplink) { return "counter"; }
            if (objeto is BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink) { return "barcode"; }
            if (objeto is BRIRITOR.Editor.Domain.TextDateTimeAplink) { return "date"; }
            if (objeto is BRIRITOR.Editor.Domain.ImageAplink) { return "image"; }
            return String.Empty;
        }

        /* 
   * Funcion para cargar una imagen de la base de datos dentro del etiquetax
   */
        void CargarImagenDeLaBaseDeDatos(BRIRITOR.Editor.Domain.ImageAplink objeto, object objetoViejo = null)
        {
            // Adds one ImageAplink to the canvas, reusing the position of objetoViejo when that
            // replaced object is given. The method ends by closing the progress helper and
            // refreshing the data source tree, also after a caught exception.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The progress helper is created with ctrl and two empty strings. It is closed before
            // the dithering branch, in the exception handler and again at the end of the method.
            Forms_Messages.FrmLongProcess.clsLongProcess clsRecalcularLongProcess = new Forms_Messages.FrmLongProcess.clsLongProcess(this.ctrl, "", "");
            BRIRITOR.Editor.Domain.ImageAplink image = objeto;
            // Positions become whole numbers through Convert.ToInt32, which rounds to nearest and
            // sends exact halves to the even number.
            int posX = Convert.ToInt32(image.PositionX);
            int posY = Convert.ToInt32(image.PositionY);
            // When a replaced object is passed, its position wins, so the new image lands where
            // the old one was. objetoViejo must be an ImageAplink or the cast throws.
            if (objetoViejo != null)
            {
                posX = Convert.ToInt32(((BRIRITOR.Editor.Domain.ImageAplink)objetoViejo).PositionX);
                posY = Convert.ToInt32(((BRIRITOR.Editor.Domain.ImageAplink)objetoViejo).PositionY);
            }
            image.PositionX = posX;
            image.PositionY = posY;

            string strRuta = string.Empty;
            // A bare file name has no directory part, so it is resolved against C:\BRIRITOR\IMAGES.
            // A path that already contains a directory is kept as it is.
            if (image.Path != null && image.Path != string.Empty)
            {
                strRuta = System.IO.Path.GetDirectoryName(image.Path);
            }
            if (strRuta == string.Empty)
            {
                strRuta = System.IO.Path.Combine(@"C:\BRIRITOR\IMAGES", image.Path ?? string.Empty);
            }
            else
            {
                strRuta = image.Path;
            }
            // From here on the object carries the resolved path, so the checks below and the
            // stored object see the full path.
            image.Path = strRuta;

            // A missing file, or an empty or null path that resolved to the IMAGES directory, gets
            // the placeholder below. An existing file with an extension other than jpg, jpeg, png
            // or bmp adds nothing to the canvas.
            if (image.Path != string.Empty && System.IO.File.Exists(image.Path))
            {
                // The extension is lowered before comparing, so ".PNG" or ".Jpg" is accepted as
                // well.
                if (System.IO.Path.GetExtension(image.Path).ToLower().Equals(".jpg") || System.IO.Path.GetExtension(image.Path).ToLower().Equals(".jpeg") || System.IO.Path.GetExtension(image.Path).ToLower().Equals(".png") || System.IO.Path.GetExtension(image.Path).ToLower().Equals(".bmp"))
                {
                    try
                    {
                        // GDI+ keeps the source file open while a Bitmap built from a path is
                        // alive.
                        System.Drawing.Bitmap bmpImagenOriginal = new Bitmap(image.Path);
                        double width = bmpImagenOriginal.Width;
                        double height = bmpImagenOriginal.Height;

                        // Makes a copy at the original pixel size and marks it 180 DPI, the
                        // resolution given to the bitmaps stored with objects in this file, the
                        // placeholder included.
                        System.Drawing.Bitmap bmpImagenAResize = new System.Drawing.Bitmap(bmpImagenOriginal, Convert.ToInt32(width), Convert.ToInt32(height));
                        bmpImagenAResize.SetResolution(180, 180);

                        try
                        {
                            // Rebuilds the copy at the same size when the replaced object is
                            // flagged as resized. With a null objetoViejo the property access
                            // throws, and the empty catch lets a new image continue unchanged.
                            if (((ImageAplink)objetoViejo).ImgRedimensionada == true)
                            {
                                bmpImagenAResize = new System.Drawing.Bitmap(bmpImagenOriginal, Convert.ToInt32(width), Convert.ToInt32(height));
                                bmpImagenAResize.SetResolution(180, 180);
                            }
                        }
                        catch
                        {
                        }

                        // The colour is detected from the bitmap, but the non-IMAGES branch below
                        // overwrites it with Black.
                        image.Color = queColorEsLAImagen(bmpImagenAResize);

                        //Miramos si la imagen ha sido creada en el directorio IMAGES
                        //Esto lo hago para comprobar si la imagen que está tratando la hemos creado con el programa
                        if (System.IO.Path.GetDirectoryName(image.Path).Equals(@"C:\BRIRITOR\IMAGES") || System.IO.Path.GetDirectoryName(image.Path).Equals(@"C:\BRIRITOR\BITMAPS"))
                        {
                            bmpImagenAResize.SetResolution(180, 180);
                            // Pixel sizes are scaled by 102.25/180. For example, 360 px gives
                            // 204.5, which Convert.ToInt32 turns into 204, and that value fills
                            // both the automatic and the manual size fields.
                            width = Convert.ToDouble((bmpImagenAResize.Width * 102.25 / 180));
                            height = Convert.ToDouble((bmpImagenAResize.Height * 102.25 / 180));
                            System.Drawing.Size newSize = new Size(Convert.ToInt32(width), Convert.ToInt32(height));

                            // The scaled copy is what the canvas shows, while the full-size 180
                            // DPI bitmap is what gets stored in the object collection.
                            System.Drawing.Bitmap newbmp = new System.Drawing.Bitmap(bmpImagenAResize, newSize);

                            image.ImgWidth = Convert.ToInt32(width);
                            image.ImgWidthManual = Convert.ToInt32(width);
                            image.ImgHeight = Convert.ToInt32(height);
                            image.ImgHeightManual = Convert.ToInt32(height);

                            Graphics strCode = CreateGraphics();
                            // addListObject must run before setBitmap and canvas.AddItem, since
                            // both are keyed by the id it returns.
                            long guidID = ctrl.addListObject(image, strCode, BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image, true);
                            ctrl.getColeccionDeObjetos().setBitmap(guidID, bmpImagenAResize);
                            // objeto and image are the same reference, so the rotation read here
                            // is the image's own.
                            canvas.AddItem(guidID, newbmp, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                            refrescarArbolObjetos();
                            // Clears the drag-in-progress flags of the form and the canvas once
                            // the dropped item is placed.
                            treeDatasourcesDragDrop = false;
                            this.canvas.dataBaseConnectionEstaArrastrando = false;
                        }
                        else
                        {
                            // Closes the progress helper first, before the dithering branch
                            // continues.
                            clsRecalcularLongProcess.Close();
                            // Converts the pixel size to millimetres through ctrl so it can be
                            // compared with the canvas size, which is held in millimetres.
                            double RealMilimetersWidth = ctrl.PixelToMilimeters(bmpImagenAResize.Width);
                            double RealMilimetersHeight = ctrl.PixelToMilimeters(bmpImagenAResize.Height);

                            bool condReduccionImagen = false;
                            if (RealMilimetersWidth > canvas.intCanvasWidthMilimeters || RealMilimetersHeight > canvas.intCanvasHeightMilimeters)
                            {
                                condReduccionImagen = false;
                            }
                            // newbmp starts as a same-size copy, and it is the source for
                            // dithering and for the size fields below.
                            System.Drawing.Bitmap newbmp = new Bitmap(bmpImagenAResize);
                            if (condReduccionImagen)
                            {
                                decimal newWidth = Convert.ToDecimal(bmpImagenAResize.Width);
                                decimal newHeight = Convert.ToDecimal(bmpImagenAResize.Height);

                                System.Drawing.Size newSize = new Size(Convert.ToInt32(newWidth), Convert.ToInt32(newHeight));//Con esto no debería de entrar nunca

                                newbmp = new System.Drawing.Bitmap(bmpImagenAResize, newSize);
                                image.ImgWidth = Convert.ToInt32(width);
                                image.ImgWidthManual = Convert.ToInt32(width);
                                image.ImgHeight = Convert.ToInt32(height);
                                image.ImgHeightManual = Convert.ToInt32(height);

                                var cw = canvas.intCanvasWidthMilimeters;
                                var ch = canvas.intCanvasHeightMilimeters;
                                // The percentage is applied to the pixel size and the result is
                                // multiplied by 102.25/25.4. For example, 200 px at 50 gives 100,
                                // then 402.56, rounded to 403.
                                var Porciento = getPorCientoDeReduccionDeImagen(newbmp.Width, newbmp.Height, Convert.ToInt32(cw), Convert.ToInt32(ch));

                                double resizedWidth = (newbmp.Width * Porciento) / 100;
                                double resizedHeight = (newbmp.Height * Porciento) / 100;

                                resizedWidth = ((resizedWidth * 102.25) / 25.4);
                                resizedHeight = ((resizedHeight * 102.25) / 25.4);

                                bmpImagenAResize = new System.Drawing.Bitmap(newbmp, new Size(Convert.ToInt32(resizedWidth), Convert.ToInt32(resizedHeight)));
                                image.ImgWidth = newbmp.Width;
                            }

                            image.PositionX = posX;
                            image.PositionY = posY;
                            // The height and the manual sizes take the pixel size of newbmp, and
                            // the colour is forced to Black for the dithered copy.
                            image.ImgHeight = newbmp.Height;
                            image.ImgWidthManual = newbmp.Width;
                            image.ImgHeightManual = newbmp.Height;
                            image.Color = System.Drawing.Color.Black;
                            System.DateTime hoy = System.DateTime.Now;
                            // The file name is the current time down to ten-thousandths of a
                            // second as sixteen digits, plus ".bmp".
                            string strNombreEnFormatoFecha = hoy.ToString("yyMMddHHmmssffff") + ".bmp";
                            // The stored path now points at the copy that is written below, not at
                            // the file that was dropped.
                            image.Path = System.IO.Path.Combine("C:/BRIRITOR/IMAGES/", strNombreEnFormatoFecha);
                            // The saved image-processing setting is compared case-insensitively
                            // with "floydsteinberg".
                            if (configuracion.getProcesadoDeImagenesGuardados("").ToString().ToLower().Equals("floydsteinberg"))
                            {
                                // Dithers the copy with the Floyd–Steinberg algorithm of
                                // BitmapConverter before registering it.
                                System.Drawing.Bitmap defaultImgConverter = BitmapConverter.ConvertBitmap(newbmp, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                defaultImgConverter.SetResolution(180, 180);

                                Graphics StringCode1 = CreateGraphics();

                                long intID = ctrl.addListObject(image, StringCode1, ctrlPrincipal.FieldTypes.Image, true);

                                ctrl.getColeccionDeObjetos().setBitmap(intID, defaultImgConverter);
                                canvas.AddItem(intID, defaultImgConverter, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                refrescarArbolObjetos();
                                treeDatasourcesDragDrop = false;
                                this.canvas.dataBaseConnectionEstaArrastrando = false;
                                // The file is written only after the object is registered and
                                // drawn. If Save throws, the catch logs the error and the canvas
                                // item stays.
                                defaultImgConverter.SetResolution(96, 96);
                                defaultImgConverter.Save(image.Path);
                            }
                            else
                            {
                                // Follows the same register, store, draw and save sequence. The
                                // rotation comes from image, which is the same object as objeto.
                                System.Drawing.Bitmap defaultImgConverter = BitmapConverter.ConvertBitmap(newbmp, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                defaultImgConverter.SetResolution(180, 180);

                                Graphics StringCode1 = CreateGraphics();

                                long intID = ctrl.addListObject(image, StringCode1, ctrlPrincipal.FieldTypes.Image, true);

                                ctrl.getColeccionDeObjetos().setBitmap(intID, defaultImgConverter);
                                canvas.AddItem(intID, defaultImgConverter, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, image.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                refrescarArbolObjetos();
                                treeDatasourcesDragDrop = false;
                                this.canvas.dataBaseConnectionEstaArrastrando = false;
                                defaultImgConverter.SetResolution(96, 96);
                                defaultImgConverter.Save(image.Path);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure in loading, converting, registering or saving is logged with
                        // its full stack and then ends this branch.
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                        if (clsRecalcularLongProcess != null)
                        {
                            clsRecalcularLongProcess.Close();
                        }
                    }
                }
            }
            else
            {
                // The placeholder is a 100×100 white bitmap crossed by two tomato diagonals and
                // outlined, so a missing file still gives a visible, movable item.
                System.Drawing.Bitmap bmp = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics StringCode1 = Graphics.FromImage(bmp);
                StringCode1.Clear(System.Drawing.Color.White);
                StringCode1.DrawLine(new Pen(Brushes.Tomato)
                    , 0, 0, 100, 100);
                StringCode1.DrawLine(new Pen(Brushes.Tomato)
                   , 100, 0, 0, 100);
                StringCode1.DrawRectangle(new Pen(Brushes.Tomato)
                  , 0, 0, 100, 100);

                bmp.SetResolution(180, 180);

                // The placeholder keeps the position chosen above, including the position of a
                // replaced object.
                image.PositionX = (posX);
                image.PositionY = (posY);

                Graphics StringCode = CreateGraphics();

                // Follows the same order as the other branches: register first, then store the
                // bitmap and add the canvas item under the returned id.
                long intID = ctrl.addListObject(image, StringCode, ctrlPrincipal.FieldTypes.Image, true);

                ctrl.getColeccionDeObjetos().setBitmap(intID, bmp);
                canvas.AddItem(intID, bmp, Convert.ToSingle(image.PositionX), Convert.ToSingle(image.PositionY), image.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                refrescarArbolObjetos();
                treeDatasourcesDragDrop = false;
                this.canvas.dataBaseConnectionEstaArrastrando = false;
            }
            // Runs on every path, so the helper is also closed when the earlier branches already
            // closed it.
            if (clsRecalcularLongProcess != null)
            {
                clsRecalcularLongProcess.Close();
            }
            // Calls the refresh click handler directly with null sender and arguments, so that
            // handler must accept nulls.
            picRefrescarArbolDelDataSources_Click(null, null);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /*
         * Funcion para cargar un texto de la BaseDeDatos y mostrarlo en el mapa de bits
         */
        void CargarTextoDeLaBaseDeDatos(BRIRITOR.Editor.Domain.TextObject objeto, bool nuevo = true,double width = 0, double height = 0)
        {
            // Adds a text object to the canvas. The object's own position is used when both
            // coordinates are positive; otherwise the default or a free canvas point is used, and
            // the chosen point is divided by the zoom factor. width and height override the stored
            // multiline box only when non-zero.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Default position used when neither automatic relocation nor the object supplies one.
            float posX = 5;
            float posY = 5;
            // With relocation enabled in the configuration, the canvas provides a free point
            // instead of the default.
            if (configuracion.getRecolocacionObjetos("") == true)
            {
                var point = canvas.puntoLibreEnCanvas();
                posX = point.X;
                posY = point.Y;
            }
            // The object's position wins only when both coordinates are above zero; one coordinate
            // at 0 falls back to the free point or to 5,5.
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                posX = Convert.ToSingle(objeto.PositionX);
                posY = Convert.ToSingle(objeto.PositionY);
            }
            // Positions are divided by the zoom fraction and rounded. For example, at ZoomPct 200
            // a posX of 100 becomes 50, and at 50 it becomes 200. A ZoomPct of 0 gives infinity,
            // which Convert.ToInt32 rejects with an OverflowException.
            double percent = (Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100));
            posX = (Convert.ToInt32(posX / percent));
            posY = (Convert.ToInt32(posY / percent));
            objeto.PositionX = posX;
            objeto.PositionY = posY;

            // Only new objects take the saved defaults. Objects that already exist keep their own
            // font, colour, rotation and anchorage.
            if (nuevo)
            {
                objeto.Alignment = "1";
                objeto.tamanoAltura = 1;
                objeto.tamanoAnchura = 100;
                objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.inverso = "No";
                objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                objeto.fuente = configuracion.getFuenteGuardada();
                objeto.negrita = configuracion.getNegritaGuardada();
                objeto.subrayado = configuracion.getSubrrallatGuardada();
                objeto.cursiva = configuracion.getCursivaGuardada();
                // An empty saved printable value falls back to "Yes".
                if (configuracion.getPrintableGuardada() != string.Empty)
                {
                    objeto.Printable = configuracion.getPrintableGuardada();
                }
                else
                {
                    objeto.Printable = "Yes";
                }
                if (configuracion.getColorGuardada() != string.Empty)
                {
                    // Only the names Black, Red, Green and Blue are recognised; any other saved
                    // value, or none, gives Black.
                    switch (configuracion.getColorGuardada())
                    {
                        case "Black":
                            {
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                            }
                        case "Red":
                            {
                                objeto.Color = System.Drawing.Color.Red;
                                break;
                            }
                        case "Green":
                            {
                                objeto.Color = System.Drawing.Color.Green;
                                break;
                            }
                        case "Blue":
                            {
                                objeto.Color = System.Drawing.Color.Blue;
                                break;
                            }
                        default:
                            {
                                objeto.Color = System.Drawing.Color.Black;
                                break;
                            }
                    }
                }
                else
                {
                    objeto.Color = System.Drawing.Color.Black;
                }
                if (configuracion.getRotacionGuardada() != string.Empty)
                {
                    // Only "0", "90", "180" and "270" set the rotation; any other saved value
                    // leaves the object's rotation unchanged.
                    switch (configuracion.getRotacionGuardada())
                    {
                        case "0":
                            {
                                objeto.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_0;
                                break;
                            }
                        case "90":
                            {
                                objeto.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_90;
                                break;
                            }
                        case "180":
                            {
                                objeto.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_180;
                                break;
                            }
                        case "270":
                            {
                                objeto.Rotation = BRIRITOR.Editor.Domain.RotationAngle.Rotate_270;
                                break;
                            }
                    }
                }
                // A saved anchorage replaces the "1" alignment set above.
                if (configuracion.getAnchorageGuardada() != string.Empty)
                {
                    objeto.Alignment = configuracion.getAnchorageGuardada();
                }
            }
            // Only a TextLiteralAplink can be multiline; every other text type takes the
            // single-line path.
            bool ismultilinea = false;
            if (objeto is BRIRITOR.Editor.Domain.TextLiteralAplink)
            {
                ismultilinea = (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea;
            }
            if (!ismultilinea)
            {
                // For a single line, ctrl renders the bitmap. The new item is then added, made the
                // only selection and used to update the toolbar buttons, and both canvas flags are
                // set.
                Graphics StringCode = CreateGraphics();
                objeto.OverSimpling = true;
                long intID = ctrl.addListObject(objeto, StringCode, ctrlPrincipal.FieldTypes.FixedText, true);

                System.Drawing.Bitmap Bmp = ctrl.getListObjectsBitmap(intID);
                canvas.AddItem(intID, Bmp, posX, posY, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, true, false, false, 0, 0);
                canvas.UnselectAllItems();
                canvas.SelectItem(intID);
                VerBotonesSegunObjeto(canvas.SelectedObjects);
                this.bolTeCanvis = true;
                this.canvas.bolTeCanvis = true;
            }
            else
            {
                (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).text = (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).text.Replace("\r\n", "");
                // Removes any item already registered under the object's intIdOrden from ctrl and
                // from the canvas, so re-wrapping replaces the item rather than duplicating it.
                ctrl.deleteObjectToList(objeto.intIdOrden);
                canvas.RemoveItem((objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).intIdOrden, true);
                System.Drawing.Graphics g = this.CreateGraphics();
                this.setColorObjetoSegunCabezal(objeto);
                System.Drawing.Size sizeMultilinea = new System.Drawing.Size(Convert.ToInt32((((((BRIRITOR.Editor.Domain.TextLiteralAplink)objeto).Multilinea_Ancho) / 102.25) * 25.4)), Convert.ToInt32((((((BRIRITOR.Editor.Domain.TextLiteralAplink)objeto).Multilinea_Alto) / 102.25) * 25.4)));
                System.Drawing.Font afuente = this.ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, objeto);
                // A zero width or height argument falls back to the stored multiline box size.
                if (width == 0) 
                {
                    width = (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Ancho;
                }
                if (height == 0)
                {
                    height = (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Alto;
                }

                // Reads the first character of the text, so an empty text throws an
                // IndexOutOfRangeException here.
                float ScaleLineFont = (float)g.MeasureString(objeto.text[0].ToString(), afuente).Width;
                float TextHeight = (float)g.MeasureString(objeto.text[0].ToString(), afuente).Height;

                int canvasWidth = Convert.ToInt32(width);
                int canvasHeight = Convert.ToInt32(height);
                // The box becomes a bitmap of the rounded width and height; GDI+ rejects a zero
                // size with an ArgumentException.
                System.Drawing.Bitmap canvasImage = new System.Drawing.Bitmap(Convert.ToInt32(canvasWidth), Convert.ToInt32(canvasHeight));

                System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(canvasImage);
                (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Alto = canvasImage.Height;
                (objeto as BRIRITOR.Editor.Domain.TextLiteralAplink).Multilinea_Ancho = canvasImage.Width;

                System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, Convert.ToInt32(canvasWidth), Convert.ToInt32(canvasHeight));
                // Word wrap is greedy: each word joins the current line while the measured width
                // stays below the box width. With "AB CD EF", where "AB CD" fits but "AB CD EF"
                // does not, the lines are "AB CD" and "EF". A word wider than the box stays alone
                // on its line, and double spaces give empty words.
                string[] words = objeto.text.Split(' ');

                using (Font font = this.ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, objeto))
                {
                    string currentFormat = words[0];
                    ArrayList aLvalores = new ArrayList();
                    float raniE = r.Width;

                    for (int i = 1; i < words.Length; i++)
                    {
                        if (gfx.MeasureString(currentFormat + " " + words[i], font).Width < raniE)
                        {
                            currentFormat += " " + words[i];

                        }
                        else
                        {
                            aLvalores.Add(currentFormat);
                            currentFormat = words[i];
                        }
                    }
                    // The last line built is added after the loop, so a text of one word still
                    // yields one line.
                    aLvalores.Add(currentFormat);
                    objeto.text = String.Empty;
                    // The lines are joined by the space the split took out, followed by the
                    // espacioMultilinea marker that saving turns into a line break.
                    for (int i = 0; i < aLvalores.Count; i++)
                    {
                        // Continuing the example, the lines "AB CD" and "EF" give "AB CD", then a
                        // space, then ctrl.espacioMultilinea, then "EF".
                        objeto.text = objeto.text + (i > 0 ? " " + ctrl.espacioMultilinea : "") + aLvalores[i].ToString();
                    }
                    // Text from an external data source is drawn in tomato and all other text in
                    // black, both without pixel offset and with nearest-neighbour interpolation.
                    if (objeto.EsDeExternalDatasource)
                    {
                        System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Tomato, 0.2f);
                        gfx.PixelOffsetMode = PixelOffsetMode.None;
                        gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
                        gfx.DrawString(objeto.text, font, blackPen.Brush, r);
                    }
                    else
                    {
                        System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 0.2f);
                        gfx.PixelOffsetMode = PixelOffsetMode.None;
                        gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
                        gfx.DrawString(objeto.text, font, blackPen.Brush, r);
                    }
                    // ctrl registers and renders the wrapped text, and the canvas item gets a
                    // different flag pattern from the single-line call, with its last boolean set.
                    long intID = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.FixedText, true);
                    System.Drawing.Bitmap Bmp = ctrl.getListObjectsBitmap(intID);
                    canvas.AddItem(intID, Bmp, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, false, false, true, 0, 0);
                    // Resets the canvas frame state (the dictionary, the start point, the click
                    // flag and the selected frame id -1), so no earlier frame selection carries
                    // over to the new item.
                    canvas.dicCuadrado = new Dictionary<string, string>();
                    canvas.puntoInicialCuadrado = new Point(0, 0);
                    canvas.UnselectAllItems();
                    canvas.SelectItem(intID);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    this.bolTeCanvis = true;
                    this.canvas.bolTeCanvis = true;
                    canvas.clicEnUnCuadradito = false;
                    canvas.idFrameSeleccionado = -1;
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
