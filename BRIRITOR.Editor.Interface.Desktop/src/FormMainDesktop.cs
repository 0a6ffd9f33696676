/*
 * Handles the main editor form's toolbar clicks that resize the selected object, add new objects
 * and scroll the view. The resize handlers take the first selected canvas index and use it to
 * fetch the domain object from the controller's collection. They change its size by type and
 * rotation, then redraw it through enviarACanvasDespuesDeCrecer. On Externo machines an image is
 * instead rescaled from its high-resolution source file, saved as a new bitmap, cloned, and
 * swapped in both the controller list and the canvas under a new index. The add handlers either
 * store a click mode and lock the rest of the screen until the canvas is clicked, or add the
 * object at once at position (0,0). The scroll handlers move the canvas and the matching scrollbar
 * by 50, keeping the scrollbar inside its range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Timers;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Printer.API;
using GenericCanvas;
using System.IO;
using System.Diagnostics;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Rebex.Net;
using BRIRITOR.TJX.Control;


namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region "Botones Redimensionar Objeto"
        /// <summary>
        /// Grows the selected object by one step along the axis its rotation picks: lines and
        /// frames by 1, barcodes by 1 in bar height or 0.2 in bar width, images by 10 pixels. The
        /// new size is then sent to the canvas. Any exception raised on the way ends in the
        /// translated warning dialog in the catch, and changes made before the exception stay.
        /// </summary>
        private void btnVerticalMas_Click(object sender, EventArgs e)
        {
            // Entry trace built by reflection on the current method; an INI/FIN pair like this
            // brackets most handlers in this form.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            try
            {
                if (canvas.SelectedObjects.Length >= 0)
                {
                    // A negative first index means nothing is selected, so the handler changes
                    // nothing and only writes the FIN trace.
                    if (canvas.SelectedObjects[0] > -1)  
                    {
                        // The canvas selection index is used directly as the key into the
                        // controller's object collection, so both must index the same object.
                        object oFieldToPrint = ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);

                        // Shapes (lines and frames) are checked first, then barcodes, then images;
                        // any other type falls through and nothing is resized.
                        if (EsUnObjetoForma(oFieldToPrint))
                        {
                            if (oFieldToPrint is LineAplink)
                            {
                                // Rotations Rotate_0 and Rotate_90 grow LineWidth. Any other rotation
                                // grows LineLength instead. Frames, barcodes and images below use
                                // the same split on rotation.
                                if (((LineAplink)oFieldToPrint).Rotation == RotationAngle.Rotate_90 || ((LineAplink)oFieldToPrint).Rotation == RotationAngle.Rotate_0)
                                {
                                    // Example: a line with LineWidth 3 at Rotate_0 becomes 4.
                                    var nAltoLineaAnterior = (((LineAplink)oFieldToPrint).LineWidth) + 1;
                                    // The positive check keeps a width of zero or less from being
                                    // written back.
                                    if (nAltoLineaAnterior > 0)
                                    {

                                        ((LineAplink)oFieldToPrint).LineWidth = nAltoLineaAnterior;  //alto
                                    }
                                }
                                else
                                {
                                    // Example: LineLength 100 becomes 101; this branch writes the
                                    // value without a positive check.
                                    var nAnchoLineaAnterior = (((LineAplink)oFieldToPrint).LineLength) + 1;
                                    ((LineAplink)oFieldToPrint).LineLength = nAnchoLineaAnterior; //el ancho
                                }

                                // Shapes are redrawn with zero for both size arguments and false
                                // for the last flag; only the image branches pass real sizes and
                                // true.
                                enviarACanvasDespuesDeCrecer((LineAplink)oFieldToPrint, 0, 0, false);
                            }
                            else if (oFieldToPrint is FrameAplink)
                            {
                                // Frames follow the line rule: FrameHeight grows at Rotate_0 and
                                // Rotate_90, FrameWidth at the other rotations.
                                if (((FrameAplink)oFieldToPrint).Rotation == RotationAngle.Rotate_90 || ((FrameAplink)oFieldToPrint).Rotation == RotationAngle.Rotate_0)
                                {
                                    // Example: a frame height of 20.0 becomes 21.0 and is stored
                                    // only if the result is positive.
                                    double nlAltoCuadradoAnterior = (((FrameAplink)oFieldToPrint).FrameHeight) + 1;
                                    if (nlAltoCuadradoAnterior > 0)
                                    {
                                        ((FrameAplink)oFieldToPrint).FrameHeight = nlAltoCuadradoAnterior;
                                    }
                                }
                                else
                                {
                                    double nlAnchoCuadradoAnterior = (((FrameAplink)oFieldToPrint).FrameWidth) + 1;
                                    if (nlAnchoCuadradoAnterior > 0)
                                    {
                                        ((FrameAplink)oFieldToPrint).FrameWidth = nlAnchoCuadradoAnterior;
                                    }
                                }
                                // The frame is redrawn the same way as a line, with no explicit
                                // size.
                                enviarACanvasDespuesDeCrecer((FrameAplink)oFieldToPrint, 0, 0, false);
                            }
                        }
                        else if (EsUnObjetoBarcode(oFieldToPrint))
                        {
                            // Rotation is read through BaseObject and the bar sizes through
                            // iBarcodeObject, so any object EsUnObjetoBarcode accepts must support
                            // both casts or the catch runs.
                            if (((BaseObject)oFieldToPrint).Rotation == RotationAngle.Rotate_90 || ((BaseObject)oFieldToPrint).Rotation == RotationAngle.Rotate_0)
                            {
                                // The bar height grows by 1 at rotations Rotate_0 and Rotate_90.
                                double nBarHeight = (((iBarcodeObject)oFieldToPrint).BarHeight) + 1;
                                if (nBarHeight > 0)
                                {
                                    ((iBarcodeObject)oFieldToPrint).BarHeight = nBarHeight;

                                }
                            }
                            else
                            {
                                // At the other rotations the bar width grows by the smaller step
                                // of 0.2; e.g. 0.4 becomes about 0.6 in double arithmetic.
                                double nAltoCode128 = ((iBarcodeObject)oFieldToPrint).BarWidth + 0.2;
                                if (nAltoCode128 > 0)
                                {
                                    ((iBarcodeObject)oFieldToPrint).BarWidth = nAltoCode128;
                                }
                            }
                            // Barcodes are redrawn like shapes, with zero size arguments and
                            // false.
                            enviarACanvasDespuesDeCrecer((BaseObject)oFieldToPrint, 0, 0, false);
                        }
                        else if (EsUnObjetoImage(oFieldToPrint))
                        {
                            // These two locals end up holding the size that is passed to the
                            // redraw helper, so each branch below updates one of them and rereads
                            // the other.
                            int nAnchoImagenAnterior = ((ImageObject)oFieldToPrint).ImgWidth;
                            int nAltoImagenAnterior = ((ImageObject)oFieldToPrint).ImgHeight;

                            // Only one axis grows, so the image's aspect ratio changes; the
                            // homogeneous buttons further down keep the ratio instead.
                            if (((ImageObject)oFieldToPrint).Rotation == RotationAngle.Rotate_90 || ((ImageObject)oFieldToPrint).Rotation == RotationAngle.Rotate_0)
                            {
                                // Example: an image 200 tall becomes 210, and 210 together with
                                // the unchanged width is what the redraw receives.
                                int ImagenAlto = ((ImageObject)oFieldToPrint).ImgHeight + 10;
                                if (ImagenAlto > 0)
                                {
                                    ((ImageObject)oFieldToPrint).ImgHeight = ImagenAlto;
                                    nAltoImagenAnterior = ImagenAlto;
                                }
                                // The width is unchanged in this branch and is read again so the
                                // redraw gets the current value.
                                nAnchoImagenAnterior = (((ImageObject)oFieldToPrint).ImgWidth);
                            }
                            else
                            {
                                // Example: an image 300 wide at Rotate_180 becomes 310, and the
                                // height is reread unchanged below.
                                int ImagenAncho = ((ImageObject)oFieldToPrint).ImgWidth + 10;
                                if (ImagenAncho > 0)
                                {
                                    ((ImageObject)oFieldToPrint).ImgWidth = ImagenAncho;
                                    nAnchoImagenAnterior = ImagenAncho;
                                }
                                nAltoImagenAnterior = (((ImageObject)oFieldToPrint).ImgHeight);
                            }
                            ((ImageObject)oFieldToPrint).RedimensionadaDesdeMenuPrincipal = true;
                            // Machines other than Externo get an in-place redraw with the new
                            // width and height; Externo machines rebuild the image file and
                            // replace the object.
                            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo)
                            {
                                enviarACanvasDespuesDeCrecer((BaseObject)oFieldToPrint, Convert.ToInt32(nAnchoImagenAnterior), Convert.ToInt32(nAltoImagenAnterior), true);
                            }
                            else
                            {
                                // The target size is the image size already updated above.
                                Size s = new System.Drawing.Size(((ImageObject)oFieldToPrint).ImgWidth, ((ImageObject)oFieldToPrint).ImgHeight);
                                // Rescaling starts from ImagenOriginalHRPath and not from the
                                // previous resized file, so each step resamples the
                                // high-resolution original once.
                                Bitmap b1 = new System.Drawing.Bitmap(((ImageObject)oFieldToPrint).ImagenOriginalHRPath);
                                Bitmap newBitmap = new Bitmap(b1, s);
                                // The file name comes from the current time down to milliseconds,
                                // so successive resizes normally write separate bitmap files.
                                var strTiempo = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                newBitmap.Save(strTiempo);
                                // Both bitmaps are disposed right after saving; a Bitmap loaded
                                // from a file keeps that file locked until it is disposed.
                                newBitmap.Dispose(); b1.Dispose();

                                ((ImageObject)oFieldToPrint).Path = strTiempo;

                                // The clone is taken after Path points to the new file, so the
                                // copy carries the new path and size into the list.
                                ImageObject nuevaImagen = (ImageObject)((BaseObject)oFieldToPrint).Clone();

                                // The old entry is removed from the controller list and from the
                                // canvas before the clone is added, so the image does not appear
                                // twice.
                                ctrl.deleteObjectToList(((BaseObject)oFieldToPrint).intIdOrden);
                                canvas.RemoveItem(((BaseObject)oFieldToPrint).intIdOrden, true);
                                // addListObject needs a Graphics from this form; it is disposed as
                                // soon as the object has been added.
                                Graphics g = CreateGraphics();
                                // The returned position is the clone's new index; the canvas item
                                // below is keyed by it, not by the old intIdOrden.
                                long NewListPosition = ctrl.addListObject(nuevaImagen, g,
                                               ctrlPrincipal.FieldTypes.Image, true); 
                                g.Dispose();
                                // The canvas item takes its bitmap from the collection at the new
                                // position and its placement, alignment and rotation from the
                                // clone.
                                canvas.AddItem(
                                 NewListPosition,                                     //Index
                                 ctrl.getColeccionDeObjetos().getBitmap(NewListPosition),  //Image
                                 Convert.ToSingle(nuevaImagen.PositionX),            //Position X
                                 Convert.ToSingle(nuevaImagen.PositionY),            //Position Y
                                 nuevaImagen.Alignment,                              //Align Left/Right
                                 nuevaImagen.Rotation.ToString(),                                     //Rotation
                                 CanvasItem.FieldTypes.Image,                    //ObjectType
                                 false,
                                 false,
                                 false, 0.0, 0.0);

                                ((ImageObject)oFieldToPrint).RedimensionadaDesdeMenuPrincipal = true;
                            }
                        }



                    }
                }
            }
            catch
            {
                //error no se ha podido añadir
                frmMensajeUnicoOk nuevo = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                                                             ctrl.Traductor("Frm_Main_Operation_Available"), 1,
                                                             true, false, "", 0);
                // The dialog is modal, so the handler finishes, and writes its FIN trace, only
                // after the user closes it.
                nuevo.ShowDialog();

            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                       System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Grows the selected image by 10 units on its longer side and scales the other side by the
        /// same factor, keeping the aspect ratio; selections that are not images are left alone.
        /// </summary>
        private void btnCrecerHomogeneo_Click(object sender, EventArgs e)
        {
            // Entry trace, paired with the FIN trace at the end of the handler.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            try
            {
                if (canvas.SelectedObjects.Length >= 0)
                {
                    // Unlike the vertical grow, no check on the index runs before the lookup, so a
                    // bad index reaches the catch.
                    object oFieldToPrint = ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                    if (EsUnObjetoImage(oFieldToPrint))
                    {
                        ((ImageObject)oFieldToPrint).ImgHeightManual = ((ImageObject)oFieldToPrint).ImgHeight;
                        ((ImageObject)oFieldToPrint).ImgWidthManual = ((ImageObject)oFieldToPrint).ImgWidth;
                        // The longer side sets the step, so the longer side grows by about 10
                        // whatever the image's shape.
                        double mayor = Math.Max(((ImageObject)oFieldToPrint).ImgHeightManual, ((ImageObject)oFieldToPrint).ImgWidthManual);
                        // Example: 200 by 100 gives mayor 200 and factor 210/200 = 1.05, so 210 by
                        // 105.
                        double incremento = Convert.ToDouble((mayor + 10) / mayor);
                        // The same factor is applied to both sides, which keeps height to width
                        // roughly constant after rounding.
                        double alto = ((ImageObject)oFieldToPrint).ImgHeightManual * incremento;
                        double ancho = ((ImageObject)oFieldToPrint).ImgWidthManual  * incremento;
                            // With both sides at 0, mayor is 0, the factor is positive infinity
                            // and 0 times infinity is NaN; NaN fails this test, so nothing
                            // changes.
                            if (alto > 0 && ancho > 0)
                        {
                            ((ImageObject)oFieldToPrint).ImgHeight = Convert.ToInt32(alto);
                            ((ImageObject)oFieldToPrint).ImgWidth = Convert.ToInt32(ancho);
                            ((ImageObject)oFieldToPrint).RedimensionadaDesdeMenuPrincipal = true;
                            // Non-Externo machines get the in-place redraw with the scaled sizes
                            // rounded to integers.
                            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo)
                            {
                                // Convert.ToInt32 on a double rounds halves to even, e.g. 52.5
                                // becomes 52, so the size passed may differ by one from a plain
                                // round.
                                enviarACanvasDespuesDeCrecer((BaseObject)oFieldToPrint, Convert.ToInt32(ancho), Convert.ToInt32(alto), true);
                            }
                            else
                            {
                                // From here on the Externo path matches the vertical grow: rescale
                                // the original file, save a new bitmap, clone, and swap the object
                                // in the list and on the canvas.
                                Size s = new System.Drawing.Size(((ImageObject)oFieldToPrint).ImgWidth, ((ImageObject)oFieldToPrint).ImgHeight);
                                Bitmap b1 = new System.Drawing.Bitmap(((ImageObject)oFieldToPrint).ImagenOriginalHRPath);
                                Bitmap newBitmap = new Bitmap(b1, s);
                                // A new timestamped file is written for each resize.
                                var strTiempo = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                newBitmap.Save(strTiempo);
                                newBitmap.Dispose(); b1.Dispose();

                                ((ImageObject)oFieldToPrint).Path = strTiempo;

                                // The clone is made after Path is set so it points to the newly
                                // saved bitmap.
                                ImageObject nuevaImagen = (ImageObject)((BaseObject)oFieldToPrint).Clone();

                                // Delete and remove must run before the clone is added to keep a
                                // single copy of the image.
                                ctrl.deleteObjectToList(((BaseObject)oFieldToPrint).intIdOrden);
                                canvas.RemoveItem(((BaseObject)oFieldToPrint).intIdOrden, true);
                                Graphics g = CreateGraphics();
                                // The new list position becomes the canvas index of the
                                // replacement item.
                                long NewListPosition = ctrl.addListObject(nuevaImagen, g,
                                               ctrlPrincipal.FieldTypes.Image, true);
                                g.Dispose();
                                canvas.AddItem(
                                 NewListPosition,                                     //Index
                                 ctrl.getColeccionDeObjetos().getBitmap(NewListPosition),  //Image
                                 Convert.ToSingle(nuevaImagen.PositionX),            //Position X
                                 Convert.ToSingle(nuevaImagen.PositionY),            //Position Y
                                 nuevaImagen.Alignment,                              //Align Left/Right
                                 nuevaImagen.Rotation.ToString(),                                     //Rotation
                                 CanvasItem.FieldTypes.Image,                    //ObjectType
                                 false,
                                 false,
                                 false, 0.0, 0.0);

                                ((ImageObject)oFieldToPrint).RedimensionadaDesdeMenuPrincipal = true;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is logged at warning level before the user sees the dialog.
                Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                //error no se ha podido añadir
                frmMensajeUnicoOk nuevo = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                                                             ctrl.Traductor("Frm_Main_Operation_Available"), 1,
                                                             true, false, "", 0);
                // Modal warning; the handler resumes after it closes.
                nuevo.ShowDialog();

            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                       System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Shrinks the selected image by 10 units on its longer side and scales the other side by
        /// the same factor, keeping the aspect ratio.
        /// </summary>
        private void btnDisminuirHomogeneo_Click(object sender, EventArgs e)
        {
            // Entry trace, paired with the FIN trace at the end of the handler.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            try
            {
                if (canvas.SelectedObjects.Length >= 0)
                {
                    // The first selected index is used directly as the key into the collection.
                    object oFieldToPrint = ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                    if (EsUnObjetoImage(oFieldToPrint))
                    {
                        //resto el 10 de la imagen actual
                        ((ImageObject)oFieldToPrint).ImgHeightManual = ((ImageObject)oFieldToPrint).ImgHeight;
                        ((ImageObject)oFieldToPrint).ImgWidthManual = ((ImageObject)oFieldToPrint).ImgWidth;
                        // The longer side again sets the step.
                        double mayor = Math.Max(((ImageObject)oFieldToPrint).ImgHeightManual, ((ImageObject)oFieldToPrint).ImgWidthManual);
                        // Example: 200 by 100 gives factor 190/200 = 0.95, so 190 by 95; with a
                        // longer side of 10 the factor is 0, and below 10 it turns negative.
                        double incremento = Convert.ToDouble((mayor - 10) / mayor);
                        double alto = ((ImageObject)oFieldToPrint).ImgHeightManual * incremento;
                        double ancho = ((ImageObject)oFieldToPrint).ImgWidthManual * incremento;
                        // A zero or negative factor fails this test, so an image cannot shrink to
                        // nothing or to a negative size; its size stays as it was.
                        if (alto > 0 && ancho > 0)
                        {
                            ((ImageObject)oFieldToPrint).ImgHeight = Convert.ToInt32(alto);
                            ((ImageObject)oFieldToPrint).ImgWidth = Convert.ToInt32(ancho);
                            ((ImageObject)oFieldToPrint).RedimensionadaDesdeMenuPrincipal = true;
                            // Non-Externo machines get the in-place redraw with the rounded sizes.
                            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.Externo)
                            {
                                enviarACanvasDespuesDeCrecer((BaseObject)oFieldToPrint, Convert.ToInt32(ancho), Convert.ToInt32(alto), true);
                            }
                            else
                            {
                                // The Externo path rebuilds the image from its high-resolution
                                // original at the reduced size.
                                Size s = new System.Drawing.Size(((ImageObject)oFieldToPrint).ImgWidth, ((ImageObject)oFieldToPrint).ImgHeight);
                                Bitmap b1 = new System.Drawing.Bitmap(((ImageObject)oFieldToPrint).ImagenOriginalHRPath);
                                Bitmap newBitmap = new Bitmap(b1, s);
                                // Each shrink writes its own timestamped bitmap file.
                                var strTiempo = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                newBitmap.Save(strTiempo);
                                newBitmap.Dispose(); b1.Dispose();

                                ((ImageObject)oFieldToPrint).Path = strTiempo;

                                // The clone carries the new path and size into the list.
                                ImageObject nuevaImagen = (ImageObject)((BaseObject)oFieldToPrint).Clone();

                                // The old object is removed from both the list and the canvas
                                // before the clone goes in.
                                ctrl.deleteObjectToList(((BaseObject)oFieldToPrint).intIdOrden);
                                canvas.RemoveItem(((BaseObject)oFieldToPrint).intIdOrden, true);
                                Graphics g = CreateGraphics();
                                // The new list index keys the canvas item added next.
                                long NewListPosition = ctrl.addListObject(nuevaImagen, g,
                                               ctrlPrincipal.FieldTypes.Image, true);
                                g.Dispose();
                                canvas.AddItem(
                                 NewListPosition,                                     //Index
                                 ctrl.getColeccionDeObjetos().getBitmap(NewListPosition),  //Image
                                 Convert.ToSingle(nuevaImagen.PositionX),            //Position X
                                 Convert.ToSingle(nuevaImagen.PositionY),            //Position Y
                                 nuevaImagen.Alignment,                              //Align Left/Right
                                 nuevaImagen.Rotation.ToString(),                                     //Rotation
                                 CanvasItem.FieldTypes.Image,                    //ObjectType
                                 false,
                                 false,
                                 false, 0.0, 0.0);

                                ((ImageObject)oFieldToPrint).RedimensionadaDesdeMenuPrincipal = true;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception before showing the translated warning.
                Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                //error no se ha podido añadir
                frmMensajeUnicoOk nuevo = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                                                             ctrl.Traductor("Frm_Main_Operation_Available"), 1,
                                                             true, false, "", 0);
                nuevo.ShowDialog();

            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion
        #region "Botones Añadir Nuevo Objeto"


        /// <summary>
        /// Adds a barcode. On an Externo machine whose vertical resolution is 150, an information
        /// dialog about barcode deformation is shown first, and the barcode is still added after it
        /// closes.
        /// </summary>
        private void btnAddBarcode_Click(object sender, EventArgs e)
        {
            // Entry trace.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //codeBar 150 6x6
            if (ctrl != null && ctrl.machine != null && ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo &&
                ctrl.machine.PMAQUINA != null && ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL == 150)
            {
                // The null checks on ctrl, machine and PMAQUINA in the condition above let the
                // resolution test run only when all are present.
                frmMensajeUnicoOk nuevo = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("frm_Mess_Resolution_Barcode_Deformed"), 2, true, false, "", 0)
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                // Modal, so placement or insertion continues only after the user closes the
                // message.
                nuevo.ShowDialog();
            }

            // When the setting asks for the position first, the button is highlighted, the object
            // type is stored as the pending click mode, and everything but the canvas is disabled
            // until the canvas click places the object.
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Highlight shows which add mode is waiting for a canvas click.
                btnAddBarcode.BackColor = Color.LightBlue;
                // The pending type that the canvas click will create.
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Barcode;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Without placement mode the barcode is added at once at the origin.
                Handle_AddBarcode(0, 0);
            }
        }


        /// <summary>
        /// Adds fixed text, either by canvas placement or directly at (0,0), by the same rule as
        /// the other add buttons.
        /// </summary>
        private void btnAddTextFixed_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks fixed text as the pending add mode.
                btnAddTextFixed.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.FixedText;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddTextFixed(0, 0);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds variable text by the placement-or-immediate rule.
        /// </summary>
        private void btnAddTextVariable_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks variable text as the pending add mode.
                btnAddTextVariable.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.VariableText;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddTextVariable(0, 0);
            }
        }

        /// <summary>
        /// Adds a counter by the placement-or-immediate rule.
        /// </summary>
        private void btnAddCounter_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks the counter as the pending add mode.
                btnAddCounter.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Counter;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddCounter(0, 0);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds a date/time field by the placement-or-immediate rule.
        /// </summary>
        private void btnAddDatetime_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks date/time as the pending add mode.
                btnAddDatetime.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Datetime;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddDatetime(0, 0);
            }
        }

        /// <summary>
        /// Adds rich text; this handler has no placement mode, so the object goes straight to
        /// (0,0).
        /// </summary>
        private void btnAddTextoEnriquecido_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            Handle_AddRichTextBox(0, 0);
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds a turn field, at most one per design: if a TextTurnoAplink already exists, the
        /// click does nothing.
        /// </summary>
        private void btnAddTurno_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            // noRepeatedTurnoObject becomes true when a turn object is already present, and that
            // blocks the add below.
            bool noRepeatedTurnoObject = false;
            // The scan stops at the first match.
            for (int i = 0; i < ctrl.ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if (ctrl.ColeccionDeObjetos.getObjectCollection()[i] is TextTurnoAplink)
                {
                    noRepeatedTurnoObject = true;
                    break;
                }
            }
            // Adding runs only when the scan found no turn object.
            if (!noRepeatedTurnoObject)
            {
                //ini
                if (configuracion.getPrimeroPosicionDelObjeto())
                {
                    // Marks the turn field as the pending add mode.
                    btnAddTurno.BackColor = Color.LightBlue;
                    TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Turno;
                    EnablarTodaLaPantallaMenosCanvas(false);
                }
                else
                {
                    // Immediate add at (0,0).
                    Handle_AddTurn(0, 0);
                }
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Resets every shape drop-down item to the light grey RGB 249,249,249, so no item keeps a
        /// highlight color.
        /// </summary>
        private void toolStripDropDownShapes_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            for (int i = 0; i < btnAddShapes.DropDownItems.Count; i++)
            {
                btnAddShapes.DropDownItems[i].BackColor = Color.FromArgb(249, 249, 249);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds a formula field by the placement-or-immediate rule.
        /// </summary>
        private void btnFormula_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks the formula as the pending add mode.
                btnAddFormula.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Formula;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddFormula(0, 0);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds an image by the placement-or-immediate rule.
        /// </summary>
        private void btnAddImage_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks the image as the pending add mode.
                btnAddImage.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Image;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddImage(0, 0);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds a line. Before placement it tells the canvas to draw a line and passes it the
        /// machine version, which drawing may depend on.
        /// </summary>
        private void btnAddShape_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.OrdenDedibujarUnLineaDadoPorElMain = true;
            // The version becomes 2 when getMaquinaNuevaV2 is true and 1 otherwise, and that value
            // goes to canvas.versionDeLaMaquina.
            int nMachineVersion = 2;
            if (ctrl.getMaquinaNuevaV2())
            {
                nMachineVersion = 2;
            }
            else
            {
                nMachineVersion = 1;
            }
            if (nMachineVersion != -1)
            {
                canvas.versionDeLaMaquina = nMachineVersion;
            }
            else
            {
                canvas.versionDeLaMaquina = 2;
            }

            // Same placement-or-immediate rule as the other add buttons.
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                btnAddShape.BackColor = Color.LightBlue;
                // The pending mode is Line.
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Line;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddShape(0, 0);
            }

            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds a frame; the canvas is first told to draw a square, then the usual
        /// placement-or-immediate rule applies.
        /// </summary>
        private void btnAddFrame_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.OrdenDedibujarUnCuadradoDadoPorElMain = true;
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks the frame as the pending add mode.
                btnAddFrame.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Frame;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddFrame(0, 0);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Adds a circle; the canvas is first told to draw a circle, then the usual
        /// placement-or-immediate rule applies.
        /// </summary>
        private void btnAddCercle_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.OrdenDedibujarUnCirculoDadoPorElMain = true;
            if (configuracion.getPrimeroPosicionDelObjeto())
            {
                // Marks the circle as the pending add mode.
                btnAddCercle.BackColor = Color.LightBlue;
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.Cercle;
                EnablarTodaLaPantallaMenosCanvas(false);
            }
            else
            {
                // Immediate add at (0,0).
                Handle_AddCercle(0, 0);
            }
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #endregion
        #region "Botones Scroll"
        /// <summary>
        /// Scrolls up by 50 units; the canvas moves first, then the vertical scrollbar follows and
        /// is clamped to its Minimum.
        /// </summary>
        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.ScrollVertical(-50);
            // Example: Value 30 with Minimum 0 gives 0 rather than -20, which would be out of
            // range for the scrollbar.
            if (vScrollBar.Value - 50 >= vScrollBar.Minimum)
                vScrollBar.Value -= 50;
            else
                vScrollBar.Value = vScrollBar.Minimum;
            // Layout is suspended while ScrollVertical repositions, so the form lays out once on
            // resume.
            this.SuspendLayout();
            ScrollVertical(vScrollBar.Value);
            this.ResumeLayout();
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Scrolls down by 50 units; the scrollbar is clamped to its Maximum.
        /// </summary>
        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.ScrollVertical(50);
            // Example: Value 480 with Maximum 500 gives 500 rather than 530.
            if (vScrollBar.Value + 50 <= vScrollBar.Maximum)
                vScrollBar.Value += 50;
            else
                vScrollBar.Value = vScrollBar.Maximum;
            // One layout pass after the scroll position is applied.
            this.SuspendLayout();
            ScrollVertical(vScrollBar.Value);
            this.ResumeLayout();
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Scrolls left by 50 units, clamping the horizontal scrollbar at its Minimum.
        /// </summary>
        private void btnScrollLeft_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.ScrollHorizontal(-50);
            // Example: Value 20 with Minimum 0 gives 0.
            if (hScrollBar.Value - 50 >= hScrollBar.Minimum)
                hScrollBar.Value -= 50;
            else
                hScrollBar.Value = hScrollBar.Minimum;
            // Layout is suspended around the horizontal reposition.
            this.SuspendLayout();
            ScrollHorizontal(hScrollBar.Value);
            this.ResumeLayout();
        }

        /// <summary>
        /// Scrolls right by 50 units, clamping the horizontal scrollbar at its Maximum.
        /// </summary>
        private void btnScrollRight_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
            //ini
            canvas.ScrollHorizontal(50);
            // Example: Value 970 with Maximum 1000 gives 1000.
            if (hScrollBar.Value + 50 <= hScrollBar.Maximum)
                hScrollBar.Value += 50;
            else
                hScrollBar.Value = hScrollBar.Maximum;
            // Layout is suspended while ScrollHorizontal applies the new value.
            this.SuspendLayout();
            ScrollHorizontal(hScrollBar.Value);
            this.ResumeLayout();
            //fin
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

    }//class
}//namespace
