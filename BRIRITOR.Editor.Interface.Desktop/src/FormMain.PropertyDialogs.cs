/*
 * Opens the property editor for one canvas element (barcode, voice pick code, line, frame, circle,
 * image, shift text, formula text or rich text) and, once the user saves, swaps the old element
 * for a rebuilt one. Each method casts the object to its domain type and shows a modal dialog that
 * edits that object in place. It then removes the item objId from both the canvas and ctrl's
 * object list, adds the object back through ctrl.addListObject, draws the returned id's bitmap on
 * the canvas, and refreshes the object tree and toolbar buttons. Canvas and list are always
 * removed together and re-added under the new id, so the two stay in step. Barcodes also keep a
 * clone from before the dialog so that RestaurarBarcode can put it back on cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DraggableTabControl;
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.Voice_Pick_Code;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.RichTextBox;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the barcode property dialog and replaces the canvas item and list entry with a
        /// rebuilt one, or, when it was left without saving, with the snapshot taken before it
        /// (not on TJX outside the GS1-128 path). Returns true only when that replacement happened.
        /// </summary>
        public bool PropiedadesBarcode(string tipo, object objeto, long objId)
        {
            // Each method logs its type and method name on entry ("INI") and exit ("FIN"); an
            // exception skips the exit line.
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            bool modificado = false;
            // A wrong object type throws InvalidCastException here, before any dialog opens.
            BarcodeFormulaAplink barra = (BarcodeFormulaAplink)objeto;

            // The snapshot must be taken before ShowDialog, because the dialog writes its edits
            // straight into barra.
            BarcodeFormulaAplink barraClon = clonarObjetosBarcode((BarcodeFormulaAplink)objeto);

            // GS1-128 symbols on printer types other than TJX take this path; every other
            // symbology, and every TJX barcode, goes to the else branch.
            if (barra.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128 && ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
            {
                Formularios_Text.Properties.frmPropertiesBase fw = new frmPropertiesBase(barra, ctrl, null, false);
                fw.ShowDialog();

                // salirSinGuardar is false when the dialog was closed with a save.
                if (fw.salirSinGuardar == false)
                {
                    // The value check on the barcode is skipped while the "don't show again" flag
                    // pNoMostrarMasMensajeUnicoElCheck is set.
                    if (pNoMostrarMasMensajeUnicoElCheck == false)
                    {
                        comprobarValoresAdecuadosBarcode(barra);
                    }

                    // The barcode's current code is copied into FormulaName before the object is
                    // rebuilt, so the re-added entry carries it.
                    string formula = barra.code;
                    barra.FormulaName = formula;
                    // The old entry goes from the canvas and the list first; from here on the
                    // element is known by the id that addListObject returns, not by objId.
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    // The form's Graphics is handed to addListObject, which renders the object's
                    // bitmap with it.
                    Graphics fg = this.CreateGraphics();
                    long codigo = ctrl.addListObject(barra, fg, ctrlPrincipal.FieldTypes.Barcode, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                    // Non-TJX items are placed with the object's own Alignment as anchor and zero
                    // extra offsets.
                    canvas.AddItem(codigo, bmp, (float)barra.PositionX, (float)barra.PositionY, barra.Alignment, barra.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false, 0.0, 0.0);
                    refrescarArbolObjetos();
                    modificado = true;
                    // Toolbar buttons are set for the new id, since objId no longer exists.
                    VerBotonesSegunObjeto(new long[] { codigo });

                    // Only this branch forces a canvas repaint straight away.
                    this.canvas.Refresh();
                }
                else
                {
                    // Cancelling still rebuilds the item, this time from the pre-dialog clone, and
                    // counts as a change.
                    RestaurarBarcode(barra, barraClon, objId);
                    modificado = true;
                }
            }
            else
            {
                // Same dialog as the GS1-128 branch; the flag declared below is set false and
                // never changed here, so the inner block always runs.
                Formularios_Text.Properties.frmPropertiesBase fw = new frmPropertiesBase(barra, ctrl, null, false);
                fw.ShowDialog();

                bool objetoBarrasSinGuardarEsDeExternalDAtasource = false;

                if (objetoBarrasSinGuardarEsDeExternalDAtasource == false)
                {
                    if (fw.salirSinGuardar == false)
                    {
                        if (pNoMostrarMasMensajeUnicoElCheck == false)
                        {
                            comprobarValoresAdecuadosBarcode(barra);
                        }

                        canvas.RemoveItem(objId, true);
                        ctrl.deleteObjectToList(objId);
                        Graphics fg = this.CreateGraphics();

                        long codigo = ctrl.addListObject(barra, fg, ctrlPrincipal.FieldTypes.Barcode, true);
                        Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                        // TJX is detected here by the machine TYPE string containing "TJX". Those
                        // items go through the other AddItem overload with a MiddleLeft anchor
                        // instead of the object's Alignment.
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Barcode, codigo, bmp, (float)barra.PositionX, (float)barra.PositionY, GenericCanvas.AnchorPoint.MiddleLeft, barra.Rotation.ToString(), false, false, false, true, false);
                        }
                        else
                        {
                            canvas.AddItem(codigo, bmp, (float)barra.PositionX, (float)barra.PositionY, barra.Alignment, barra.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false, 0.0, 0.0);
                        }

                        refrescarArbolObjetos();
                        modificado = true;
                        VerBotonesSegunObjeto(new long[] { codigo });
                    }
                    else
                    {
                        // On TJX a cancel does no restore: whatever the dialog wrote into barra is
                        // left as is, the canvas is not rebuilt, and the method returns false.
                        if (!ctrl.MachineType.Equals(ctrlPrincipal.MachineTypes.TJX))
                        {
                            RestaurarBarcode(barra, barraClon, objId);
                            modificado = true;
                        }
                    }
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return modificado;
        }

        /// <summary>
        /// Puts back the barcode as it was before its property dialog (barraClon), keeping its
        /// wizard and external-datasource flags, in place of the item objId on the canvas and list.
        /// </summary>
        private void RestaurarBarcode(BarcodeFormulaAplink barra, BarcodeFormulaAplink barraClon, long objId)
        {
            // Both flags are read from the edited object before the local variable is switched to
            // the clone, so the clone takes them on.
            bool esDeUnaBBDD = barra.EsDeExternalDatasource;
            bool esWizard = barra.WizardGS1;
            // Only the local variable changes; the caller's reference still points at the edited
            // object, while the list and canvas get the clone.
            barra = barraClon;
            barra.WizardGS1 = esWizard;
            barra.EsDeExternalDatasource = esDeUnaBBDD;

            // The same value check as after a save, under the same flag.
            if (pNoMostrarMasMensajeUnicoElCheck == false)
            {
                comprobarValoresAdecuadosBarcode(barra);
            }

            // The restore rebuilds the item just as a save does, so the clone gets a new id and
            // bitmap.
            canvas.RemoveItem(objId, true);
            ctrl.deleteObjectToList(objId);
            Graphics fg = this.CreateGraphics();

            long codigo = ctrl.addListObject(barra, fg, ctrlPrincipal.FieldTypes.Barcode, true);
            Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

            // The restored item always uses the non-TJX AddItem overload with its own Alignment.
            canvas.AddItem(codigo, bmp, (float)barra.PositionX, (float)barra.PositionY, barra.Alignment, barra.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false, 0.0, 0.0);
            refrescarArbolObjetos();
            VerBotonesSegunObjeto(new long[] { codigo });
        }

        /// <summary>
        /// Edits a voice pick code barcode. A machine name and firmware version check decides the
        /// flag passed to the dialog. On save, the barcode is either rebuilt as a barcode or
        /// computed, scaled, saved as a bitmap file and re-added as an image object. Cancel leaves
        /// the canvas untouched and returns false.
        /// </summary>
        public bool PropiedadesVoicePickCode(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            bool modificado = false;
            bool versionCompatible = false;
            // A null result means no machine version is known, which leaves versionCompatible
            // false.
            string[] gave = getVersionDeLaMaquina();
            if (gave != null)
            {
                // Only names containing LCX, MRX140, MRX72 or UVX-V2 (checked case-insensitively)
                // can be compatible, and any name that also contains TJX is turned away just
                // below.
                if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("LCX") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX140") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MRX72") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("UVX-V2"))
                {
                    if (!ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX"))
                    {
                        if (gave.Length > 1)
                        {
                            // The version must be 2.10 or later: "2","10" and "3","0" pass,
                            // while "1","15" and "2","9" do not. Convert.ToInt16 throws on a
                            // non-numeric part or one above 32767, and nothing here catches it.
                            Int16 numVmax = Convert.ToInt16(gave[0].ToString());
                            // The minor part is parsed as Int16 like the major part, then widened
                            // to int.
                            int numVmin = Convert.ToInt16(gave[1].ToString());
                            if (numVmax > 2 || (numVmax == 2 && numVmin >= 10))
                                versionCompatible = true;
                            else
                                versionCompatible = false;
                        }
                        else
                        {
                            versionCompatible = false;
                        }
                    }
                    else
                    {
                        versionCompatible = false;
                    }
                }
                else
                {
                    versionCompatible = false;
                }
            }
            else
            {
                versionCompatible = false;
            }
            BarcodeFormulaAplink barra = (BarcodeFormulaAplink)objeto;
            BarcodeFormulaAplink barraClon = clonarObjetosBarcode((BarcodeFormulaAplink)objeto);

            // The dialog edits barra and is given versionCompatible.
            frmVoicePickCode fw = new frmVoicePickCode(ctrl, barra, versionCompatible);
            fw.ShowInTaskbar = false;
            fw.ShowDialog();

            // salirYGuardar is true only when the dialog was closed with a save.
            if (fw.salirYGuardar)
            {
                // Unless the dialog asked for the code to be sent as an image, the barcode object
                // itself is rebuilt and re-added.
                if (!fw.pEnviarComoImagen)
                {
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    Graphics fg = this.CreateGraphics();

                    long codigo = ctrl.addListObject(barra, fg, ctrlPrincipal.FieldTypes.Barcode, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                    canvas.AddItem(codigo, bmp, (float)barra.PositionX, (float)barra.PositionY, barra.Alignment, barra.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false, 0.0, 0.0);
                    refrescarArbolObjetos();
                    modificado = true;
                }
                else
                {

                    // In image mode the barcode entry is removed for good and an ImageAplink takes
                    // its place.
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    System.Drawing.Graphics fg = this.CreateGraphics();

                    Domain.ImageAplink imagen = new Domain.ImageAplink();
                    imagen.Name = fw.obj.Name;
                    // The code string is computed from the dialog's pGtin, pLote and pDT values,
                    // then drawn as a bitmap whose height comes from pAltura.
                    string barsCode = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.Compute(
                        fw.pGtin, fw.pLote, fw.pDT);

                    Bitmap myBitmap = BRIRITOR.Editor.Core.Control.VoicePickCode.VoicePickCode.getBitmap(
                        Convert.ToInt16(fw.pAltura), barsCode);

                    // Both sides are scaled by 180/102.25, about 1.76. For example, a width of 409
                    // gives 409 * 180 / 102.25 = 720. Convert.ToInt16 rounds the result and throws
                    // OverflowException above 32767.
                    int wid = Convert.ToInt16((myBitmap.Width * 180) / 102.25);
                    int hei = Convert.ToInt16((myBitmap.Height * 180) / 102.25);

                    // new Bitmap(image, width, height) makes a resized copy at the scaled size.
                    myBitmap = new Bitmap(myBitmap, wid, hei);
                    
                    // The file name is the current time as day, month, two-digit year, hours,
                    // minutes, seconds and milliseconds, plus ".bmp", under a fixed folder.
                    string nombre = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";
                    imagen.Path = System.IO.Path.Combine("C:/BRIRITOR/IMAGES/", nombre);
                    myBitmap.Save(imagen.Path);

                    // The automatic and manual sizes both take the scaled bitmap's pixel size, and
                    // the rotation is reset to 0 whatever the barcode had.
                    imagen.ImgWidth = myBitmap.Width;
                    imagen.ImgHeight = myBitmap.Height;
                    imagen.ImgWidthManual = myBitmap.Width;
                    imagen.ImgHeightManual = myBitmap.Height;
                    imagen.Rotation = Domain.RotationAngle.Rotate_0;

                    long codigo = ctrl.addListObject(imagen, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                    // The image is placed at the barcode's position and alignment. modificado is
                    // not set on this path, so the method returns false even though the item was
                    // replaced.
                    canvas.AddItem(codigo, bmp, Convert.ToSingle(barra.PositionX), Convert.ToSingle(barra.PositionY), barra.Alignment, imagen.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return modificado;
        }

        /// <summary>
        /// Edits a line and, on save, rebuilds it. Older machines then convert its length and
        /// rotation into start and end points. Any exception inside is swallowed and the method
        /// returns the value of modificado at that moment, without the exit log.
        /// </summary>
        public bool PropiedadesLine(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            bool modificado = false;
            try
            {
                LineAplink linea = (LineAplink)objeto;

                Formularios_Text.Properties.frmPropertiesBase f =
                    new frmPropertiesBase(linea, ctrl, null, false);
                f.ShowInTaskbar = false;
                f.ShowDialog();

                if (f.salirSinGuardar == false)
                {
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    Graphics fg = this.CreateGraphics();
                    // Alignment is forced to "0" on every save, before the object is re-added.
                    linea.Alignment = "0";

                    long codigo = ctrl.addListObject(linea, fg, ctrlPrincipal.FieldTypes.Line, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);
                    // The line is drawn gray unless Printable is null or equals "yes"
                    // (case-insensitive), in which case its own color is used.
                    Color c = System.Drawing.Color.Gray;
                    if (linea.Printable == null || linea.Printable.ToString().ToLower().Equals("yes"))
                    {
                        c = linea.Color;
                    }
                    // Only machines where getMaquinaNuevaV2 is false get the endpoint conversion;
                    // newer machines keep the dialog's start and end points unchanged.
                    if (!ctrl.getMaquinaNuevaV2())
                    {

                        // Rotate_0 example: PositionX 10, PositionY 20, LineLength 30 gives end
                        // point (10, 20) and start PositionX 40. A length of 0 or less is first
                        // replaced by posicionYFinal minus PositionY.
                        if (linea.Rotation == RotationAngle.Rotate_0)
                        {
                            if (linea.LineLength <= 0)
                            {
                                linea.LineLength = linea.posicionYFinal - (float)linea.PositionY;
                            }
                            float num = Convert.ToSingle(linea.LineLength);
                            linea.posicionXFinal = (float)linea.PositionX;
                            linea.posicionYFinal = (float)linea.PositionY;
                            linea.PositionX = (float)linea.PositionX + num;
                        }
                        // Rotate_90 moves the start down the Y axis by the length and pins the end
                        // at the original position. The fallback length here is posicionXFinal
                        // minus PositionX.
                        if (linea.Rotation == RotationAngle.Rotate_90)
                        {
                            if (linea.LineLength <= 0)
                            {
                                linea.LineLength = linea.posicionXFinal - (float)linea.PositionX;
                            }
                            float num = Convert.ToSingle(linea.LineLength);
                            linea.posicionYFinal = (float)linea.PositionY;
                            linea.posicionXFinal = (float)linea.PositionX;
                            linea.PositionY = (float)linea.PositionY + num;
                        }
                        // Rotate_180 keeps the start and puts the end at PositionX plus the
                        // length, on the same Y.
                        if (linea.Rotation == RotationAngle.Rotate_180)
                        {
                            if (linea.LineLength <= 0)
                            {
                                linea.LineLength = linea.posicionYFinal - (float)linea.PositionY;
                            }
                            float num = Convert.ToSingle(linea.LineLength);
                            linea.posicionXFinal = (float)linea.PositionX + num;
                            linea.posicionYFinal = (float)linea.PositionY;
                        }
                        // Rotate_270 keeps the start and puts the end at PositionY plus the
                        // length, on the same X. At most one of these four separate checks
                        // matches.
                        if (linea.Rotation == RotationAngle.Rotate_270)
                        {
                            if (linea.LineLength <= 0)
                            {
                                linea.LineLength = linea.posicionXFinal - (float)linea.PositionX;
                            }
                            float num = Convert.ToSingle(linea.LineLength);
                            linea.posicionYFinal = (float)linea.PositionY + num;
                            linea.posicionXFinal = (float)linea.PositionX;
                        }
                    }
                    // The line is added through AddLine with both endpoints, its width and the
                    // chosen color, anchored MiddleLeft.
                    canvas.AddLine(GenericCanvas.CanvasItem.FieldTypes.Line, codigo, bmp, (float)linea.PositionX, (float)linea.PositionY, (float)linea.posicionXFinal, (float)linea.posicionYFinal, (float)linea.LineWidth, c, GenericCanvas.AnchorPoint.MiddleLeft, linea.Rotation.ToString(), false, false, true, false);

                    // The rotation text is written onto the canvas item only if it was registered
                    // under the new id.
                    if (canvas.Items.ContainsKey(codigo))
                        canvas.Items[codigo].rotacion = linea.Rotation.ToString();

                    refrescarArbolObjetos();
                    modificado = true;
                    VerBotonesSegunObjeto(new long[] { codigo });
                }
                Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
                return modificado;
            }
            catch
            {
                return modificado;
            }
        }

        /// <summary>
        /// Edits a frame; on save it is removed, re-added to the list and drawn at its own
        /// position, alignment and rotation. It returns true only after a save.
        /// </summary>
        public bool PropiedadesFrame(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            bool modificado = false;
            FrameAplink marco = (FrameAplink)objeto;

            Formularios_Text.Properties.frmPropertiesBase f =
                new frmPropertiesBase(marco, ctrl, null, false);
            f.ShowInTaskbar = false;
            f.ShowDialog();

            if (f.salirSinGuardar == false)
            {
                canvas.RemoveItem(objId, true);
                ctrl.deleteObjectToList(objId);
                Graphics fg = this.CreateGraphics();

                long codigo = ctrl.addListObject(marco, fg, ctrlPrincipal.FieldTypes.Frame, true);
                Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                canvas.AddItem(codigo, bmp, (float)marco.PositionX, (float)marco.PositionY, marco.Alignment, marco.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Frame, false, false, false, 0.0, 0.0);
                refrescarArbolObjetos();
                modificado = true;
                VerBotonesSegunObjeto(new long[] { codigo });
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return modificado;
        }

        /// <summary>
        /// Same save-and-rebuild cycle as a frame, but for a circle registered as
        /// FieldTypes.Cercle; the dialog here is not hidden from the taskbar.
        /// </summary>
        public bool PropiedadesCercle(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            bool modificado = false;
            CercleAplink circulo = (CercleAplink)objeto;

            Formularios_Text.Properties.frmPropertiesBase f =
                new frmPropertiesBase(circulo, ctrl, null, false);
            f.ShowDialog();

            if (f.salirSinGuardar == false)
            {
                canvas.RemoveItem(objId, true);
                ctrl.deleteObjectToList(objId);
                Graphics fg = this.CreateGraphics();

                long codigo = ctrl.addListObject(circulo, fg, ctrlPrincipal.FieldTypes.Cercle, true);
                Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                canvas.AddItem(codigo, bmp, (float)circulo.PositionX, (float)circulo.PositionY, circulo.Alignment, circulo.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Cercle, false, false, false, 0.0, 0.0);
                refrescarArbolObjetos();
                modificado = true;
                VerBotonesSegunObjeto(new long[] { codigo });
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return modificado;
        }

        /// <summary>
        /// Edits an image. HR printers remember the first known file path, and after a save the
        /// image is re-added through a layout chosen by printer type: non-HR with a TJX variant, or
        /// HR.
        /// </summary>
        public bool PropiedadesImage(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            bool modificado = false;
            ImageAplink imagen = (ImageAplink)objeto;

            // Only the first edit on an HR printer sets ImagenOriginalHRPath; later edits keep the
            // stored path even if Path changes.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR &&
                imagen.ImagenOriginalHRPath == null)
            {
                imagen.ImagenOriginalHRPath = imagen.Path;
            }

            Formularios_Text.Properties.frmPropertiesBase f =
                new frmPropertiesBase(imagen, ctrl, null, false);
            f.ShowInTaskbar = false;
            f.ShowDialog();

            if (f.salirSinGuardar == false)
            {
                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                {
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    Graphics fg = this.CreateGraphics();

                    long codigo = ctrl.addListObject(imagen, fg, ctrlPrincipal.FieldTypes.Image, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                    // TJX is matched here by an exact, uppercased TYPE of "TJX", not a substring.
                    // Its bitmap comes from the object collection instead of getListObjectsBitmap.
                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                    {
                        canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Image, codigo,
                            ctrl.getColeccionDeObjetos().getBitmap(codigo),
                            (float)imagen.PositionX, (float)imagen.PositionY,
                            GenericCanvas.AnchorPoint.MiddleLeft, imagen.Rotation.ToString(),
                            false, false, true, true, false);
                    }

                    else
                    {
                        canvas.AddItem(codigo, bmp, (float)imagen.PositionX,
                            (float)imagen.PositionY, imagen.Alignment, imagen.Rotation.ToString(),
                            GenericCanvas.CanvasItem.FieldTypes.Image, false,
                            false, false, 0.0, 0.0);
                    }
                    refrescarArbolObjetos();
                    modificado = true;
                    VerBotonesSegunObjeto(new long[] { codigo });
                }
                else
                {
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    Graphics fg = this.CreateGraphics();

                    // The loaded image is not kept; the call throws if the file at imagen.Path is
                    // missing or cannot be read as an image, before addListObject runs.
                    System.Drawing.Image.FromFile(imagen.Path);

                    long codigo = ctrl.addListObject(imagen, fg, ctrlPrincipal.FieldTypes.Image, true);

                    // The HR path draws the collection's bitmap but does not refresh the object
                    // tree or toolbar buttons.
                    canvas.AddItem(codigo, ctrl.getColeccionDeObjetos().getBitmap(codigo),
                        Convert.ToSingle(imagen.PositionX), Convert.ToSingle(imagen.PositionY),
                        imagen.Alignment, imagen.Rotation.ToString(),
                        GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                    modificado = true;
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return modificado;
        }
        /// <summary>
        /// Edits shift text only when the object is a TextTurnoAplink; any other object just gets
        /// logged. On save it is rebuilt as a Turno item, and nothing is returned to the caller.
        /// </summary>
        public void PropiedadesTurno(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (objeto is TextTurnoAplink)
            {
                TextTurnoAplink texto = (TextTurnoAplink)objeto;

                Formularios_Text.Properties.frmPropertiesBase f =
                    new frmPropertiesBase(texto, ctrl, null, false);
                f.ShowDialog();

                if (f.salirSinGuardar == false)
                {
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    Graphics fg = this.CreateGraphics();

                    long codigo = ctrl.addListObject(texto, fg, ctrlPrincipal.FieldTypes.Turno, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                    canvas.AddItem(codigo, bmp, (float)texto.PositionX, (float)texto.PositionY, texto.Alignment, texto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Turno, false, false, false, 0.0, 0.0);
                    refrescarArbolObjetos();
                    VerBotonesSegunObjeto(new long[] { codigo });
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Edits formula text only when the object is a TextFormulaAplink. On save it re-evaluates
        /// the formula and rebuilds the item as fixed text.
        /// </summary>
        public void PropiedadesFormula(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (objeto is TextFormulaAplink)
            {
                TextFormulaAplink texto = (TextFormulaAplink)objeto;

                Formularios_Text.Properties.frmPropertiesBase f =
                    new frmPropertiesBase(texto, ctrl, null, false);
                f.ShowDialog();

                if (f.salirSinGuardar == false)
                {
                    // The displayed text is recomputed from FormulaValue before the bitmap is
                    // rendered, so the canvas shows the evaluated result and not the formula.
                    texto.text = ctrl.InterpretarFormula(texto.FormulaValue);

                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    Graphics fg = this.CreateGraphics();

                    // Formula text is added to the list and canvas as FieldTypes.FixedText, not as
                    // a formula type.
                    long codigo = ctrl.addListObject(texto, fg, ctrlPrincipal.FieldTypes.FixedText, true);
                    Bitmap bmp = ctrl.getListObjectsBitmap(codigo, null);

                    canvas.AddItem(codigo, bmp, (float)texto.PositionX, (float)texto.PositionY, texto.Alignment, texto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.FixedText, false, false, false, 0.0, 0.0);

                    // Runs after the text is re-added, so barcodes that use this formula can be
                    // brought in line with its new value.
                    CambiarFormulaDeBarcodesSifueraNecesario(texto);

                    refrescarArbolObjetos();
                    VerBotonesSegunObjeto(new long[] { codigo });
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Opens the rich text editor for a TextRichObject. On save it hands the editor's bitmap
        /// and code on to GestionDelRichTextBoxDespuesDeSalirYAceptar to rebuild the item.
        /// </summary>
        public void PropiedadesRichTextBox(string tipo, object objeto, long objId)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (objeto is TextRichObject)
            {
                TextRichObject rich = (TextRichObject)objeto;

                // The editor is sized to 90% of the main form; for example, a 1000x800 form gives
                // a 900x720 editor, centred on screen.
                Size s = new Size(Convert.ToInt32(this.Width * 0.9), Convert.ToInt32(this.Height * 0.9));
                frmTextRichBox edit = new frmTextRichBox(ctrl, rich, s);
                edit.StartPosition = FormStartPosition.CenterScreen;
                edit.ShowDialog();

                // SalirYGuardar is true only when the editor was closed with a save.
                if (edit.SalirYGuardar)
                {
                    // The threshold is stored on the object as text before the old item is
                    // removed.
                    rich.umbral = edit.pUmbral.ToString();
                    canvas.RemoveItem(objId, true);
                    ctrl.deleteObjectToList(objId);
                    // Removal here covers only the old entry; the re-add and canvas drawing happen
                    // inside GestionDelRichTextBoxDespuesDeSalirYAceptar.
                    GestionDelRichTextBoxDespuesDeSalirYAceptar(rich, edit.pBitmap, edit.pCodigo);
                }
                else
                {
                    // On cancel the editor is closed explicitly, and the object, canvas and list
                    // are left as they were.
                    edit.Close();
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
