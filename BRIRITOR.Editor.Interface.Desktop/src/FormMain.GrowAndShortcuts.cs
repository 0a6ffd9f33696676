/*
 * Re-creates a selected canvas object after a size change, handles keyboard shortcuts, and covers
 * a few other editor commands. enviarACanvasDespuesDeCrecer deletes the first selected item from
 * both the controller's object list and the canvas. It adds the given object again, fetches the
 * bitmap the controller rendered for the new id, places it at the object's stored position, and
 * selects it so the next operation targets it. The shortcut handlers forward to the matching
 * toolbar button handler only while that button is enabled. The remaining methods offer to save
 * before downloading an installer, lock the screen around the canvas during object insertion, test
 * whether an object has left the canvas, and clear insertion or drag state when Escape is pressed.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

using Microsoft.Win32;

using log4net;
using BRIRITOR.Util;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

using DraggableTabControl;
using GenericCanvas;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using BRIRITOR.Aplink.API;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain
    {

        /// <summary>
        /// Takes an object whose properties were already changed and replaces the first selected
        /// canvas item with it; the optional sizes and crecer only matter for images. Returns the
        /// id the controller assigns on re-adding, or -1 when nothing is selected or the failure
        /// happens before the add. The replaced item is always canvas.SelectedObjects[0], whatever
        /// obj is, so the caller must ensure that the selected item is the one obj describes.
        /// </summary>
        private long enviarACanvasDespuesDeCrecer(BaseObject obj, int Imgwidth = 0, int Imgheigth = 0, bool crecer = false)
        {
            // Entry and exit are logged with the declaring type and method name, both read through
            // reflection on each call.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Stays -1 when no selection exists or no type branch matches, and that value is what
            // the caller receives.
            long idNew = -1;
            try
            {
                // Without a selection the method does nothing and returns -1. Inside, the position
                // comes from obj.PositionX and PositionY rather than from the canvas item, so the
                // re-added item lands where the object says it is.
                if (canvas.SelectedObjects.Length > 0)
                {
                    //Float de X
                    float X = Convert.ToSingle(obj.PositionX);
                    //Float de Y
                    float Y = Convert.ToSingle(obj.PositionY);
                    //Recargamos la lista de objetos por si acaso
                    refrescarArbolObjetos();
                    //Obtenemos las propiedades del objeto para tratarlas en función de su tipo
                    if (obj is TextLiteralAplink || obj is TextLiteralLaser)
                    {//Literal Aplink
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        // The list entry is deleted first, while the item is still the first
                        // selected element, because both calls read SelectedObjects[0] and
                        // RemoveItem may change that selection.
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics textoverG = CreateGraphics())
                        {
                            // The Graphics from CreateGraphics is passed to addListObject and
                            // disposed right after. The object comes back under a new id, so every
                            // later call here must use idNew and not the old id.
                            idNew = ctrl.addListObject(obj, textoverG, ctrlPrincipal.FieldTypes.FixedText, true);
                        }
                        // The bitmap shown on the canvas is the one the controller rendered for
                        // the new id, so text changes appear only through this lookup.
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        // Literal and variable text pass true as the first boolean after the field
                        // type; the other branches pass false.
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.FixedText, true, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            // Applied only when AddItem actually created an entry under idNew, so
                            // a missing item does not raise a KeyNotFoundException.
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        // Clearing the selection and selecting only the new item keeps
                        // SelectedObjects[0] pointing at this object, so repeated grow commands
                        // keep acting on it.
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        // Every branch sets this flag once the object is back on the canvas.
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is TextVariableAplink || obj is TextVariableLaser)
                    {//Variable Aplink
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics textover2G = CreateGraphics())
                        {
                            // Same sequence as the literal branch, using the VariableText field
                            // type for both the list entry and the canvas item.
                            idNew = ctrl.addListObject(obj, textover2G, ctrlPrincipal.FieldTypes.VariableText, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.VariableText, true, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is TextCounterAplink || obj is TextCounterLaser)
                    {//Contador Aplink
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics textoverG = CreateGraphics())
                        {
                            // Counters are added to the list and to the canvas as Counter.
                            idNew = ctrl.addListObject(obj, textoverG, ctrlPrincipal.FieldTypes.Counter, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Counter, false, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is TextDateTimeAplink || obj is TextDateTimeLaser)
                    {//Fecha Aplink
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics textoverG = CreateGraphics())
                        {
                            // Date objects are added to the list with the Counter field type,
                            // while the canvas item added below uses Datetime.
                            idNew = ctrl.addListObject(obj, textoverG, ctrlPrincipal.FieldTypes.Counter, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Datetime, false, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }

                    else if (obj is LineAplink)
                    {
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics lineoverG = CreateGraphics())
                        {
                            // Lines go through the same delete, re-add and reselect sequence as
                            // text, with the Line field type.
                            idNew = ctrl.addListObject(obj, lineoverG, ctrlPrincipal.FieldTypes.Line, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Line, false, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is FrameAplink)
                    {
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics frameoverG = CreateGraphics())
                        {
                            // Frames use the Frame field type; their alignment and rotation are
                            // passed on from the object unchanged.
                            idNew = ctrl.addListObject(obj, frameoverG, ctrlPrincipal.FieldTypes.Frame, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Frame, false, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is iBarcodeObject)
                    {//Códigos de barras Aplink
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics barcoveverG = CreateGraphics())
                        {
                            // Barcodes are matched through the iBarcodeObject interface, so any
                            // implementing type takes this branch.
                            idNew = ctrl.addListObject(obj, barcoveverG, ctrlPrincipal.FieldTypes.Barcode, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);

                        // Case-insensitive test on the machine type text. For example, "tjx" and
                        // "XTJX2" both match, and such machines use the AddItem overload that
                        // anchors at TopCenter instead of obj.Alignment.
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            canvas.AddItem((CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Barcode, idNew, b, X, Y, AnchorPoint.TopCenter, obj.Rotation.ToString(), false, false, false, true, false);

                        }
                        else
                        {
                            canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Barcode, false, false, false, 0, 0);
                        }
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is ImageObject)
                    {//Imágenes Aplink
                        // Images are rebuilt from the file on disk rather than from the bitmap
                        // held for the old id.
                        Image img;

                        //Comprovamos si es la maquina de intellaris
                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                        {
                            //Extraemos la imagen de doble alto (de origen)
                            using (FileStream fileToSave = new FileStream((obj as ImageObject).ImagenOriginalHRPath, FileMode.Open, FileAccess.Read))
                            {
                                // Externo machines read ImagenOriginalHRPath; every other machine
                                // type reads Path. A missing file throws and ends in the catch
                                // block.
                                img = Image.FromStream(fileToSave);
                            }
                        }
                        else
                        {
                            //Extraemos la imagen 
                            using (FileStream fileToSave = new FileStream((obj as ImageObject).Path, FileMode.Open, FileAccess.Read))
                            {
                                img = Image.FromStream(fileToSave);
                            }
                        }


                        // Only when either size argument is zero is the size re-measured from the
                        // file at Path, and then only if Path is non-empty.
                        if (Imgwidth == 0 || Imgheigth == 0)
                        {
                            if ((obj as ImageObject).Path != null && ((obj as ImageObject).Path != String.Empty))
                            {
                                using (System.Drawing.Bitmap bitmap = new Bitmap((obj as ImageObject).Path))
                                {
                                    ((ImageObject)obj).ImgWidth = bitmap.Width;
                                    ((ImageObject)obj).ImgHeight = bitmap.Height;
                                }
                            }
                        }
                        // From here on both sizes come from the object, so non-zero arguments only
                        // decide whether the file is re-measured.
                        Imgwidth = ((ImageObject)obj).ImgWidth;
                        Imgheigth = ((ImageObject)obj).ImgHeight;

                        Size size = new Size(Imgwidth, Imgheigth);
                        bool redimensionar = false;

                        // Scaling is used only when both sizes are positive; a zero in either
                        // keeps the controller's bitmap unchanged further down.
                        if (Imgwidth > 0 && Imgheigth > 0)
                        {
                            redimensionar = true;
                        }

                        Bitmap bitmapNew = ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden);
                        // The Bitmap(Image, Size) constructor throws for a zero width or height,
                        // so a zero-sized object lands in the catch block before its canvas item
                        // is removed.
                        Bitmap bitmap2 = new Bitmap(img, size);

                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);

                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics objectoverG = CreateGraphics())
                        {
                            // The manual sizes are written before addListObject so the controller
                            // renders with them, and ImgRedimensionada is reset for every image.
                            ImageObject oImg = (ImageObject)obj;
                            oImg.ImgWidthManual = Imgwidth;
                            oImg.ImgHeightManual = Imgheigth;
                            oImg.ImgRedimensionada = false;

                            // Applies only to a call that is not a grow and to an image not
                            // resized from the main menu. It marks the image as resized and sets
                            // ctrl.abriendoFormato before the add, and nothing in this method
                            // clears that flag again.
                            if (!crecer && !oImg.RedimensionadaDesdeMenuPrincipal && !oImg.ImgRedimensionada)
                            {
                                oImg.ImgRedimensionada = true;
                                ctrl.abriendoFormato = true;
                            }
                            // The image is added once, with the flags above already set.
                            idNew = ctrl.addListObject(obj, objectoverG, ctrlPrincipal.FieldTypes.Image, true);

                            // The sizes are replaced by the dimensions of the bitmap the
                            // controller actually produced, and the manual sizes are then
                            // synchronised to them.
                            Imgwidth = ctrl.getColeccionDeObjetos().getBitmap(idNew).Width;
                            Imgheigth = ctrl.getColeccionDeObjetos().getBitmap(idNew).Height;
                            oImg.ImgWidthManual = Imgwidth;
                            oImg.ImgHeightManual = Imgheigth;

                            // For images resized from the main menu, the later scaling starts from
                            // the rendered bitmap instead of the file image.
                            if (oImg.RedimensionadaDesdeMenuPrincipal)
                            {
                                img = ctrl.getColeccionDeObjetos().getBitmap(idNew);
                            }
                        }

                        Bitmap b;
                        // With no valid size, the controller's bitmap is shown as it is, without
                        // the 180 dpi setting or the rotation step below.
                        if (!redimensionar)
                        {
                            b = ctrl.getListObjectsBitmap(idNew);
                        }
                        else
                        {
                            // This path also writes the scaled size back into all four size
                            // properties, so the object and the canvas item report the same
                            // dimensions.
                            if (!crecer && !((ImageObject)obj).RedimensionadaDesdeMenuPrincipal)
                            {
                                Size sz = new Size(Convert.ToInt32(Imgwidth), Convert.ToInt32(Imgheigth));

                                b = new Bitmap(img, sz);
                                ((ImageObject)obj).ImgWidth = Imgwidth;
                                ((ImageObject)obj).ImgHeight = Imgheigth;
                                ((ImageObject)obj).ImgWidthManual = Imgwidth;
                                ((ImageObject)obj).ImgHeightManual = Imgheigth;
                            }
                            else
                            {
                                // Grow calls only scale the source image to the rendered size and
                                // leave the stored sizes alone.
                                Size sz = new Size(Imgwidth, Imgheigth);
                                b = new Bitmap(img, sz);
                            }
                            // For menu-resized images the bitmap scaled above is thrown away. The
                            // controller bitmap is set to 180 dpi and scaled by 102.25/180, with
                            // Convert.ToInt32 rounding halves to even: a 360×180 bitmap gives
                            // 204.5 → 204 by 102.25 → 102.
                            if (((ImageObject)obj).RedimensionadaDesdeMenuPrincipal)
                            {
                                b = ctrl.getListObjectsBitmap(idNew);
                                b.SetResolution(180, 180);
                                Size sz = new Size(Convert.ToInt32(Imgwidth * 102.25 / 180), Convert.ToInt32(Imgheigth * 102.25 / 180));

                                b = new Bitmap(b, sz);
                            }
                            else
                            {
                                // Only this path marks the bitmap as 180 dpi and then passes it to
                                // rotacionDelObjeto by reference, which may replace b with a
                                // rotated bitmap.
                                b.SetResolution(180, 180);
                                ctrl.rotacionDelObjeto(obj, ref b);
                            }
                        }
                        // The machine is tested here through PRINTER_TYPE, not through the type
                        // text used in the barcode branch, and TJX places the image anchored at
                        // TopCenter.
                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                        {
                            canvas.AddItem((CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Image, idNew, b, X, Y, AnchorPoint.TopCenter, obj.Rotation.ToString(), false, false, true, true, false);
                        }
                        else
                        {
                            canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.Image, false, false, false, 0, 0);
                        }

                       
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        // The collection's bitmap for idNew is overwritten with the bitmap
                        // actually shown, so later lookups by id return the scaled or rotated
                        // version.
                        ctrl.getColeccionDeObjetos().setBitmap(idNew, b);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                    else if (obj is TextFormulaAplink || obj is TextFormulaAplink)
                    {//Formula Aplink
                        //Eliminamos el objeto del canvas y del árbol de objetos
                        ctrl.deleteObjectToList(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        //Añadimos el objeto tanto al árbol de objetos como al canvas
                        using (Graphics objectoverG = CreateGraphics())
                        {
                            idNew = ctrl.addListObject(obj, objectoverG, ctrlPrincipal.FieldTypes.FixedText, true);
                        }
                        Bitmap b = ctrl.getListObjectsBitmap(idNew);
                        canvas.AddItem(idNew, b, X, Y, obj.Alignment, obj.Rotation.ToString(), (CanvasItem.FieldTypes)ctrlPrincipal.FieldTypes.FixedText, false, false, false, 0, 0);
                        if (canvas.Items.ContainsKey(idNew))
                        {
                            canvas.Items[idNew].rotacion = obj.Rotation.ToString();
                        }
                        canvas.UnselectAllItems();
                        canvas.SelectItem(idNew);
                        EjecutarEventoDeCambioDeFonts = true;
                    }
                }
                // Reached both after a successful branch and when no branch matched.
                return idNew;

            }
            catch (Exception z)
            {
                // Logs the full exception, then shows a modal error dialog with translated texts.
                // If the failure comes after addListObject, the returned id is the new one even
                // though its canvas item may be incomplete.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + z.ToString());
                frmMensajeUnicoOk frm2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Main_Operation_Available"), 1, true, false, "", 0, "");
                frm2.ShowDialog();
                return idNew;


            }


        }

        /// <summary>
        /// Descarga el instalador de Designer de la máquina física
        /// </summary>
        private void lblNewVersion_Click(object sender, EventArgs e)
        {
            // Runs when the new-version label is clicked. When bolTeCanvis is set, the user is
            // asked first whether to save the label.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (bolTeCanvis)
            {
                // Saving is optional: declining skips the save, but the download below still runs.
                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Save_Format"), false, null, "", false, null);
                frm.ShowDialog();
                if (frm.RespuestaAfirmativa)
                {
                    // The save handler is called directly with null sender and arguments, so it
                    // must not depend on either.
                    btnLabelSave_Click(null, null);
                }
            }
            // Downloads from UpgradePath with true as the second argument; the other download
            // handler passes false.
            DownloadInstallerHTTP(UpgradePath, true);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Descarga el instalador de Designer de la máquina física
        /// </summary>
        private void Volver_A_Descargar_Designer(object sender, EventArgs e)
        {
            // Same save prompt and download as the label click, differing only in the flag given
            // to DownloadInstallerHTTP.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (bolTeCanvis)
            {
                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Save_Format"), false, null, "", false, null);
                frm.ShowDialog();
                if (frm.RespuestaAfirmativa)
                {
                    btnLabelSave_Click(null, null);
                }
            }
            // Called with false, unlike the new-version label, which passes true.
            DownloadInstallerHTTP(UpgradePath, false);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Poner de color negrita
        /// </summary>
        private void negritaAtajo_Click(object sender, EventArgs e)
        {
            // Each shortcut handler below forwards to a toolbar button's click handler only while
            // that button is enabled, so a shortcut is available exactly when its button is.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (btnBold.Enabled)
            {
                // The button is passed as sender and null as EventArgs, so the button handler must
                // accept a null e.
                btnBold_Click(btnBold, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Poner de color cursiva
        /// </summary>
        private void ItalicAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (btnItalic.Enabled)
            {
                // Italic follows the same enabled check and forwarding as bold.
                btnItalic_Click(btnItalic, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Poner de color subrayado
        /// </summary>
        private void underlineAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (btnUnderline.Enabled)
            {
                // Underline follows the same enabled check and forwarding as bold.
                btnUnderline_Click(btnUnderline, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Aumentar el tamaño de la selección de texto o del texto de un literal/variable/contador
        /// </summary>
        private void aumentarTamañoAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnSumFont.Enabled)
            {
                // Increasing font size reaches the same code as the toolbar button, including any
                // limits that handler applies.
                btnSumFont_Click(btnSumFont, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Disminuir el tamaño de la selección de texto o del texto de un literal/variable/contador
        /// </summary>
        private void disminuirTamañoAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnRestFont.Enabled)
            {
                // Decreasing font size likewise depends on btnRestFont's handler for its limits.
                btnRestFont_Click(btnRestFont, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Rotar un objeto positivamente a grados
        /// </summary>
        private void rotacion90ºAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnRestar90.Enabled)
            {
                // This shortcut calls the btnRestar90 handler, so its direction is whatever that
                // button does.
                btnRestar90_Click(btnRestar90, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Rotar un objeto negativamente a grados
        /// </summary>
        private void rotacion90ºAtajo1_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnSumar90.Enabled)
            {
                // This shortcut calls the btnSumar90 handler.
                btnSumar90_Click(btnSumar90, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Disminuir el tamaño de los objetos horizontalmente
        /// </summary>
        private void disminuirHorizontalAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnHorizontalMenos.Enabled)
            {
                // Horizontal shrinking is done by the btnHorizontalMenos handler.
                btnHorizontalMenos_Click(btnHorizontalMenos, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Aumentar el tamaño de los objetos horizontalmente
        /// </summary>
        private void crecerHorizontalAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnHorizontalMas.Enabled)
            {
                // Horizontal growing is done by the btnHorizontalMas handler.
                btnHorizontalMas_Click(btnHorizontalMas, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Disminuir el tamaño de los objetos verticalmente
        /// </summary>
        private void disminuirVerticalAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnVerticalMenos.Enabled)
            {
                // Vertical shrinking is done by the btnVerticalMenos handler.
                btnVerticalMenos_Click(btnVerticalMenos, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Aumentar el tamaño de los objetos verticalmente
        /// </summary>
        private void crecerVerticalAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnVerticalMas.Enabled)
            {
                // Vertical growing is done by the btnVerticalMas handler.
                btnVerticalMas_Click(btnVerticalMas, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Aumentar proporcionalmente el tamaño de los objetos
        /// </summary>
        private void crecerPorporcionalmenteAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnCrecerHomogeneo.Enabled)
            {
                // Proportional growth is done by the btnCrecerHomogeneo handler.
                btnCrecerHomogeneo_Click(btnCrecerHomogeneo, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Disminuir proporcionalmente el tamaño de los objetos
        /// </summary>
        private void disminuirProporcionalmenteAtajo_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            //Si el botón está mostrándose
            if (btnDisminuirHomogeneo.Enabled)
            {
                // Proportional shrinking is done by the btnDisminuirHomogeneo handler.
                btnDisminuirHomogeneo_Click(btnDisminuirHomogeneo, null);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Turns the toolbars, the main menu and the status bar on or off together while leaving
        /// the canvas usable. While disabled, the form is marked as waiting to insert an object,
        /// which FormMain_KeyDown undoes with true when Escape is pressed.
        /// </summary>
        private void EnablarTodaLaPantallaMenosCanvas(bool enablar)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (!enablar)
            {
                // The selection is cleared only when disabling, so selected items cannot be edited
                // through the canvas while an insertion is pending.
                canvas.UnselectAllItems();
            }
            //Enablamos la toolbar lateral
            toolSideToolbar.Enabled = enablar;

            //Enablar la toolbar combo tipo, tamaño y atributos de fuente
            toolTextToolbar.Enabled = enablar;
            //Enablar la toolbar rotaciones
            toolStripRotacion.Enabled = enablar;
            //Enablar la Toolbar principal
            toolMainToolbar.Enabled = enablar;
            //Enablar el menú
            mnuMainMenu.Enabled = enablar;
            //Se deseabilita el panel estatus de imagenes
            toolStatusBar.Enabled = enablar;

            // Always the opposite of enablar, so this flag and the enabled state of the toolbars
            // stay in step.
            esperandoInsertarObjeto = !enablar;
            //Refrescar
            toolSideToolbar.Refresh();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports whether the object with the given id has moved off the canvas and outputs
        /// corrected coordinates multiplied by 102.25/25.4. The outputs are filled in even when
        /// nothing moved, from the unchanged X and Y. The object's bitmap must already be in the
        /// collection under id.
        /// </summary>
        private bool DevolverXeYSiTodoElObjetoEstaFuera(float X, float Y, long id, out double NuevaX, out double NuevaY)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Each dimension comes from ctrl first; when that is zero it is parsed from the
            // machine settings after adjusting the decimal separator. Without either it stays 0,
            // and then any positive coordinate counts as past the far edge.
            double canvaswidth = 0.0; double canvasHeigth = 0.0;
            bool reubicar = false;
            if (ctrl.canvasWidth != 0)
            {
                canvaswidth = ctrl.canvasWidth;
            }
            else if (ctrl.machine != null)
            {
                canvaswidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
            }
            if (ctrl.canvasHeigth != 0)
            {
                canvasHeigth = ctrl.canvasHeigth;
            }
            else if (ctrl.machine != null)
            {
                canvasHeigth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
            }
            // A later check overrides an earlier one. For example, an X past the right edge whose
            // left test also holds ends at 0.
            bool movido = false;
            //Si se sale por la derecha
            double newX = X;
            double newY = Y;
            if (X > canvaswidth)
            {
                // Width minus half the bitmap width, rounded up by integer division: a 101 px
                // bitmap gives 101 - 50 = 51, so newX is canvaswidth - 51, clamped at 0.
                newX = canvaswidth - (ctrl.ColeccionDeObjetos.getBitmap(id).Width - ((ctrl.ColeccionDeObjetos.getBitmap(id).Width) / 2));
                if (newX < 0) { newX = 0; }
                movido = true;
            }
            //Si se sale por la izquierda
            if ((X + ((ctrl.ColeccionDeObjetos.getBitmap(id).Width) / 102.25 * 25.4)) < 0)
            {
                newX = 0;
                movido = true;
            }

            //Si se sale por lo arriba
            if (Y > canvasHeigth)
            {
                // Same rule as the right edge, applied to the height: 101 px gives canvasHeigth -
                // 51, clamped at 0.
                newY = canvasHeigth - (ctrl.ColeccionDeObjetos.getBitmap(id).Height - ((ctrl.ColeccionDeObjetos.getBitmap(id).Height) / 2));
                if (newY < 0) { newY = 0; }
                movido = true;
            }

            //Si se sale por lo abajo
            if ((Y + ((ctrl.ColeccionDeObjetos.getBitmap(id).Height) / 102.25 * 25.4)) < 0)
            {
                newY = 0;
                movido = true;
            }

            // Both outputs are scaled by 102.25/25.4. For example, a corrected 25.4 becomes
            // 102.25, and 0 stays 0.
            NuevaX = (newX * 102.25) / 25.4;
            NuevaY = (newY * 102.25) / 25.4;

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            return movido;
        }


        /// <summary>
        /// Only Escape changes anything here. With an insertion tool active it cancels insert mode;
        /// otherwise it clears modifier and drag-and-drop state. Both branches stop the canvas
        /// drawing a rectangle or a line for the main form.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Click mode takes priority, so Escape during insertion does not also reset the
            // drag-and-drop fields of the second branch.
            if (TypeObjectClcikMode != ctrlPrincipal.FieldTypes.None && e.KeyCode == Keys.Escape)
            {
                // Only ToolStripButton items get their background reset to RGB 246,246,246;
                // separators and other item types are skipped.
                for (int n = 0; n < toolSideToolbar.Items.Count; n++)
                {
                    if (toolSideToolbar.Items[n] is ToolStripButton)
                    {
                        ((ToolStripButton)toolSideToolbar.Items[n]).BackColor = Color.FromArgb(246, 246, 246);
                    }
                }

                // The mode is reset before the screen is re-enabled, so no insertion tool is still
                // active once the toolbars are usable again.
                TypeObjectClcikMode = ctrlPrincipal.FieldTypes.None;
                EnablarTodaLaPantallaMenosCanvas(true);
                canvas.OrdenDedibujarUnCuadradoDadoPorElMain = false;
                canvas.OrdenDedibujarUnLineaDadoPorElMain = false;
            }

            else if (e.KeyCode == Keys.Escape)
            {
                // Clears the control-key flag on the canvas along with the data-source drag name
                // and flags, ending any drag from the data-source tree.
                canvas.bControlPressed = false;
                nombreCampoDataSourcesDrapDrop = string.Empty;
                treeDatasourcesDragDrop = false;
                canvas.dataBaseConnectionEstaArrastrando = false;
                canvas.OrdenDedibujarUnCuadradoDadoPorElMain = false;
                canvas.OrdenDedibujarUnLineaDadoPorElMain = false;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
