/*
 * Handles the left-hand toolbar buttons of the main form that rotate the selected canvas objects,
 * change their font size and toggle bold, italic and underline, and it fills the font name and
 * font size combo boxes. Each button handler follows the same path: it reads
 * canvas.SelectedObjects, fetches each object from ctrl.getColeccionDeObjetos(), changes a
 * property, and sends the object back to the canvas through enviarAlCanvasYModificarObjeto for
 * plain text or enviarACanvasDespuesDeCrecer for other kinds. The ids those calls return are
 * gathered in a list, and after the loop the canvas selection is cleared and rebuilt from that
 * list. On HR printers, images and fonts take a separate path. The handlers catch every exception,
 * log it through Log and usually show a translated warning dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Drawing.Text;
using System.Drawing.Printing;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Persistance;
using GenericCanvas;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Reflection.Emit;
using log4net;
using System.Collections.Generic;

namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : Form
	{
        #region MENU IZQUIERDO BOTONES ROTACION
        /// <summary>
        /// Turns every selected BaseObject a quarter step forward. Images, texts and barcodes are
        /// each re-rendered in their own way. Ids whose value is -1 or lower are skipped. Objects
        /// for which EsUnObjetoBaseObject returns false are left untouched.
        /// </summary>
        private void btnSumar90_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Holds the canvas ids returned by the send calls, so the same objects can be selected
            // again once all of them have been redrawn.
            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {
                // The reselection at the end uses the ids gathered in the list above, not these
                // ones, because each object may come back from the send calls under a different
                // id.
                long[] idSeleccionado = canvas.SelectedObjects; //No es nulo ya que el botón no se activa si no hay nada seleccionado.
                for (int i = 0; i < idSeleccionado.Length; i++)
                {
                    //Si hay algun objeto que este dentro del canvas recojo su ID.
                    if (idSeleccionado.Length >= 0 && idSeleccionado[i] > -1)
                    {
                        // objeto is the instance held in the collection, and obj comes from Clone
                        // on a second lookup of the same id. The rotation is written to both so
                        // that the text branch can pass the old and the new state together.
                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionado[i]);
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionado[i]).Clone();

                        // Anything that is not a BaseObject is skipped without notice, and no id
                        // for it goes into the reselection list.
                        if (this.EsUnObjetoBaseObject(objeto))
                        {
                            /////////////////////////////////SACO EL ÁNGULO DE ROTACIÓN/////////////////////////////////
                            //CAMBIO ROTACIÓN EN EL ENTORNO GRÁFICO
                            RotationAngle rotacion = objeto.Rotation;
                            // Moves one step forward: Rotate_0 → Rotate_90 → Rotate_180 → Rotate_270 → Rotate_0.
                            // Any other value is left unchanged. Four clicks bring an object back
                            // to its starting angle.
                            switch (rotacion)
                            {
                                case RotationAngle.Rotate_0:
                                    rotacion = RotationAngle.Rotate_90;
                                    break;
                                case RotationAngle.Rotate_90:
                                    rotacion = RotationAngle.Rotate_180;
                                    break;
                                case RotationAngle.Rotate_180:
                                    rotacion = RotationAngle.Rotate_270;
                                    break;
                                case RotationAngle.Rotate_270:
                                    rotacion = RotationAngle.Rotate_0;
                                    break;
                                default:
                                    break;
                            }
                            //CAMBIO LA ROTACIÓN TANTO EN EL CANVAS COMO EN LA BASE DE DATOS
                            objeto.Rotation = rotacion;
                            ((BaseObject)obj).Rotation = rotacion;
                            //MI INTENCIÓN ES GIRAR TAMBIÉN EN CANVAS Y EN LA PROPIA IMAGEN



                            //////////////////////////////////CAMBIO TAMBIÉN EL ÁNGULO DE LA IMÁGEN/////////////////////////////
                            if (obj is ImageObject)
                            {
                                #region ROTACIÓN DE IMÁGENES
                                // Any printer type other than HR only needs the image re-sent to
                                // the canvas. HR printers take the else branch, which builds a new
                                // bitmap file and swaps the canvas item for it.
                                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                                {
                                    ((ImageObject)objeto).RedimensionadaDesdeMenuPrincipal = true;
                                    // Both branches make the same send call. The only difference
                                    // is that the first rotation of an ImageAplink also sets
                                    // primeraVezQueRoto, so on later rotations the else branch
                                    // runs.
                                    if (objeto is ImageAplink && ((ImageAplink)objeto).primeraVezQueRoto == false)
                                    {

                                        // The zero offsets and the false flag are the same ones
                                        // every handler in this file passes. The returned id is
                                        // kept so the image can be selected again.
                                        long idRedimension = this.enviarACanvasDespuesDeCrecer(objeto, 0, 0, false);
                                        idsObjetosParaSeleccionarTrasRedimensionado.Add(idRedimension);
                                        ((ImageAplink)objeto).primeraVezQueRoto = true;

                                    }
                                    else
                                    {
                                        // This covers plain ImageObject instances and any
                                        // ImageAplink that has been rotated before.
                                        long idRedimension = this.enviarACanvasDespuesDeCrecer(objeto, 0, 0, false);
                                        idsObjetosParaSeleccionarTrasRedimensionado.Add(idRedimension);

                                    }

                                }
                                else
                                {

                                

                                //HAY QUE ROTAR LA IMÁGEN REAL (EL BITMAP QUE SE VA A IMPRIMIR)
                                Size mysize = new Size(((ImageObject)objeto).ImgWidth, ((ImageObject)objeto).ImgHeight);
                                // The bitmap is rebuilt from ImagenOriginalHRPath and scaled to
                                // the object's current ImgWidth and ImgHeight, so every rotation
                                // starts again from the HR original.
                                Bitmap b = new Bitmap(new Bitmap(((ImageObject)objeto).ImagenOriginalHRPath), mysize);
                                // The file name is a timestamp down to the millisecond in the
                                // yyyyMMddHHmmssfff pattern (17 digits), so each rotation writes a
                                // new file and does not overwrite the previous one.
                                var ruta1 = @"C:/BRIRITOR/IMAGES/"+ DateTime.Now.ToString("yyyyMMddHHmmssfff")+".bmp";
                                b.Save(ruta1);
                                ((ImageObject)objeto).Path = ruta1;
                                // The clone is taken after Path points at the new file, so the
                                // object that gets re-added carries the new image path.
                                ImageObject imgObj = (ImageObject)((ImageObject)objeto).Clone();
                                //Elimina la imágen de la lista y del canvas
                                    ctrl.deleteObjectToList(((ImageObject)objeto).intIdOrden);
                                    // The old item is removed from both the object list and the
                                    // canvas by its intIdOrden before the clone is added. The
                                    // clone then gets whatever id addListObject hands back.
                                    canvas.RemoveItem(((ImageObject)objeto).intIdOrden, true);
                                   

                                    // addListObject registers the clone as an Image field and
                                    // returns its new id. That id is used at once to fetch the
                                    // rendered bitmap from the collection.
                                    long idImage = ctrl.addListObject(imgObj, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                                    // The canvas item is rebuilt from the clone's position,
                                    // alignment and rotation, and the rotation is passed as its
                                    // enum name string. This id does not go into the reselection
                                    // list, so an HR image is not reselected after the click.
                                    canvas.AddItem(idImage, ctrl.getColeccionDeObjetos().getBitmap(idImage), Convert.ToSingle(imgObj.PositionX), Convert.ToSingle(imgObj.PositionY), (imgObj).Alignment, (imgObj).Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                    ((ImageObject)objeto).RedimensionadaDesdeMenuPrincipal = true;
                                }
                                #endregion



                            }
                            else if (obj is TextObject)
                            {
                                #region ROTACIÓN DE TEXTOS
                                // Plain text gets both the collection instance and the rotated
                                // clone. The returned id is kept for reselection.
                                long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto(objeto, (BaseObject)obj, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                                #endregion
                            }
                            else
                            {
                                #region ROTACIÓN DE BARCODE
                                // Anything that is neither an image nor text, such as a barcode,
                                // is re-sent after its Rotation has changed. Its returned id is
                                // not kept, so it is not reselected.
                                this.enviarACanvasDespuesDeCrecer(objeto, 0, 0, false);
                                #endregion
                            }



                        }

                    }
                }
                //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                canvas.UnselectAllItems();
                // Runs after UnselectAllItems, so afterwards only the ids gathered in the loop are
                // selected.
                for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++) {
                    canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception at Error level, together with the type and method name
                // read by reflection.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                // Shows a modal warning whose title and text come from ctrl.Traductor through
                // translation keys.
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_sms_var_delete_barcode"), 3, true, false, "", 0, "");
                msg.ShowDialog();
                // pararBoton is called on the rotate button before the handler leaves.
                btnSumar90.pararBoton();
                // Returning here skips the FIN debug log and also the reselection step. Objects
                // handled before the failure keep their new rotation.
                return;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Mirrors btnSumar90_Click but turns the object a quarter step back. Image, text and
        /// barcode handling are the same, except that obj is fetched a second time without Clone
        /// and only objeto.Rotation is assigned.
        /// </summary>
        private void btnRestar90_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {
                long[] idSeleccionado = canvas.SelectedObjects; //No es nulo ya que el botón no se activa si no hay nada seleccionado.
                for (int i = 0; i < idSeleccionado.Length; i++)
                {
                    //Si hay algun objeto que este dentro del canvas recojo su ID.
                    if (idSeleccionado.Length >= 0 && idSeleccionado[i] > -1)
                    {
                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionado[i]);
                        // Unlike the forward handler, this is a second plain lookup of the same
                        // id, not a Clone. Whatever getObject returns is what
                        // enviarAlCanvasYModificarObjeto receives as its second argument.
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionado[i]);

                        // Only objects that pass EsUnObjetoBaseObject are rotated. Ids whose value
                        // is -1 or lower are filtered out one line above.
                        if (this.EsUnObjetoBaseObject(objeto))
                        {
                            /////////////////////////////////SACO EL ÁNGULO DE ROTACIÓN/////////////////////////////////
                            //CAMBIO ROTACIÓN EN EL ENTORNO GRÁFICO
                            RotationAngle rotacion = objeto.Rotation;
                            // This is the inverse of the cycle in btnSumar90_Click: Rotate_0 → Rotate_270
                            // → Rotate_180 → Rotate_90 → Rotate_0. One click here undoes one click there,
                            // for example Rotate_90 → Rotate_0.
                            switch (rotacion)
                            {
                                case RotationAngle.Rotate_0:
                                    rotacion = RotationAngle.Rotate_270;
                                    break;
                                case RotationAngle.Rotate_90:
                                    rotacion = RotationAngle.Rotate_0;
                                    break;
                                case RotationAngle.Rotate_180:
                                    rotacion = RotationAngle.Rotate_90;
                                    break;
                                case RotationAngle.Rotate_270:
                                    rotacion = RotationAngle.Rotate_180;
                                    break;
                                default:
                                    break;
                            }
                            //CAMBIO LA ROTACIÓN TANTO EN EL CANVAS COMO EN LA BASE DE DATOS
                            objeto.Rotation = rotacion;


                            //////////////////////////////////CAMBIO TAMBIÉN EL ÁNGULO DE LA IMÁGEN/////////////////////////////
                            if (objeto is ImageObject)
                            {
                                #region ROTACIÓN DE IMÁGENES
                                // This uses the same split as the forward handler: only HR
                                // printers get a new bitmap file. On every other printer type the
                                // image is simply re-sent and its id kept for reselection.
                                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                                {

                                    ((ImageObject)objeto).RedimensionadaDesdeMenuPrincipal = true;
                                    if (objeto is ImageAplink && ((ImageAplink)objeto).primeraVezQueRoto == false)
                                    {

                                        long idRedimension = this.enviarACanvasDespuesDeCrecer(objeto, 0, 0, false);
                                        idsObjetosParaSeleccionarTrasRedimensionado.Add(idRedimension);
                                        ((ImageAplink)objeto).primeraVezQueRoto = true;

                                    }
                                    else
                                    {
                                        long idRedimension = this.enviarACanvasDespuesDeCrecer(objeto, 0, 0, false);
                                        idsObjetosParaSeleccionarTrasRedimensionado.Add(idRedimension);

                                    }

                                }
                                else
                                {



                                    //HAY QUE ROTAR LA IMÁGEN REAL (EL BITMAP QUE SE VA A IMPRIMIR)
                                    Size mysize = new Size(((ImageObject)objeto).ImgWidth, ((ImageObject)objeto).ImgHeight);
                                    // The image is rebuilt from the HR original at ImgWidth by
                                    // ImgHeight and saved under a new file name stamped to the
                                    // millisecond, exactly as in the forward handler.
                                    Bitmap b = new Bitmap(new Bitmap(((ImageObject)objeto).ImagenOriginalHRPath), mysize);
                                    var ruta1 = @"C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    b.Save(ruta1);
                                    ((ImageObject)objeto).Path = ruta1;
                                    ImageObject imgObj = (ImageObject)((ImageObject)objeto).Clone();
                                    //Elimina la imágen de la lista y del canvas
                                    ctrl.deleteObjectToList(((ImageObject)objeto).intIdOrden);
                                    canvas.RemoveItem(((ImageObject)objeto).intIdOrden, true);


                                    // The clone comes back under the id that addListObject
                                    // returns. As in the forward handler, that id is not added for
                                    // reselection.
                                    long idImage = ctrl.addListObject(imgObj, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                                    canvas.AddItem(idImage, ctrl.getColeccionDeObjetos().getBitmap(idImage), Convert.ToSingle(imgObj.PositionX), Convert.ToSingle(imgObj.PositionY), (imgObj).Alignment, (imgObj).Rotation.ToString(), CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
                                    ((ImageObject)objeto).RedimensionadaDesdeMenuPrincipal = true;
                                }
                                #endregion
                            }
                            else if (objeto is TextObject)
                            {
                                #region ROTACIÓN DE TEXTOS
                                // The text is re-sent with objeto and obj, and its returned id is
                                // kept so it can be selected again.
                                long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto(objeto, obj, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                                #endregion
                            }
                            else
                            {
                                #region ROTACIÓN DE BARCODE
                                // The barcode or other kind of object is re-sent, but its id is
                                // not stored, so it is not selected again.
                                this.enviarACanvasDespuesDeCrecer(objeto, 0, 0, false);
                                #endregion
                            }
                        }
                    }
                }
                //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                canvas.UnselectAllItems();
                for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++)
                {
                    canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                }
            }
            catch (Exception ex)
            {
                // Unlike the forward handler, failures here are logged at Warn level, and the
                // dialog uses a different translation key for its text.
                Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Operation_Available"), 3, true, false, "", 0, "");
                msg.ShowDialog();
                // Leaves early after calling pararBoton on this button, so the FIN log and the
                // reselection both run only when no exception occurs.
                btnRestar90.pararBoton();
                return;

            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region MENU IZQUIERDO BOTONES FUENTE TEXTO-BARCODE
        /// <summary>
        /// Fills the font name combo box. On HR printers the work is handed to
        /// InicializarListaFuentesImpresoraHR. On every other printer the installed system fonts
        /// are listed, filtered for machines whose name contains TJX or TIJ. refrescar matters only
        /// on the HR path.
        /// </summary>
        public void CargarFonts(bool refrescar = false)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The UI culture is set to en-US before any work starts and set again in finally, so
            // the thread leaves this method in en-US whether or not an exception occurred.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            try
            {
                // On HR printers the installed-font list is not used at all, and
                // toolStripComboFonts is not cleared here.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    
                    // Passing refrescar=true resets listaFuenteInicializada to false before
                    // InicializarListaFuentesImpresoraHR runs. With false the flag is left as it
                    // was.
                    if (refrescar)
                    {
                        this.listaFuenteInicializada = false;
                    }

                    // The HR font list is built by this call, which receives null.
                    InicializarListaFuentesImpresoraHR(null);

                }
                else
                {
                    // Lists the font families installed on the machine through
                    // System.Drawing.Text.
                    InstalledFontCollection fontCollection = new InstalledFontCollection();



                    // The combo is cleared first, so calling this more than once does not stack
                    // duplicate entries on the non-HR path.
                    toolStripComboFonts.Items.Clear();
                    foreach (FontFamily font in fontCollection.Families)
                    {


                        // The machine name is upper-cased before the search, so names such as
                        // "tij" or "Tjx" also match. For these machines every font goes through
                        // FuenteAceptadaParaElTij instead of the generic name check below.
                        if (ctrl.machine != null && ctrl.machine.PMAQUINA != null && (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TIJ")))
                        {


                            string fontName = font.Name;
                            bool fuenteNoValidada = false;
                            if (canvas.SelectedObjects.Length == 0)
                            {
                                // With nothing selected, the font is checked on its own. With a
                                // selection, only the CanvasObject of the first selected id takes
                                // part in the check. The false third argument is passed in both
                                // cases.
                                fuenteNoValidada = ctrl.FuenteAceptadaParaElTij(fontName, null, false);
                            }
                            else
                            {
                                fuenteNoValidada = ctrl.FuenteAceptadaParaElTij(fontName, ctrl.getObject(canvas.SelectedObjects[0]).CanvasObject, false);
                            }


                            // Despite its name, fuenteNoValidada holds the raw result of
                            // FuenteAceptadaParaElTij: true adds the font and false skips it. Both
                            // branches continue, so the empty-name check below never runs for
                            // these machines.
                            if (fuenteNoValidada == false)
                            {
                                continue;
                            }
                            else
                            {
                                toolStripComboFonts.Items.Add(font.Name);
                                continue;
                            }

                        }

                        // On machines without that name filter, any family with a non-null,
                        // non-empty name is added.
                        if (font != null &&
                            font.Name != null &&
                            font.Name != String.Empty)
                        {
                            toolStripComboFonts.Items.Add(font.Name);
                        }
                    }

                    // The saved font is only looked up when at least one font was added. With an
                    // empty list the combo keeps no selection.
                    if (toolStripComboFonts.Items.Count > 0)
                    {

                        String fontguardada = String.Empty;

                        if (String.IsNullOrEmpty(fontguardada))
                        {
                            // fontguardada is always empty at this point, so the saved value from
                            // configuracion.getFuenteGuardada is always fetched.
                            fontguardada = configuracion.getFuenteGuardada();
                        }

                        // The saved font is selected only if it is an exact item in the list.
                        // Otherwise the current selection of the combo is left as it is.
                        if (toolStripComboFonts.Items.Contains(fontguardada))
                        {
                            toolStripComboFonts.SelectedItem = fontguardada;

                        }

                    }
                }
            }
            catch (Exception error)
            {
                // Errors are only logged. No dialog is shown, and the combo may be left partly
                // filled.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + error.ToString());
            }
            finally
            {
                // The culture is set to en-US again here, so it holds even when the try block
                // threw.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region MENU IZQUIERDO BOTONES SIZE - TEXTOS-BARCODE
        /// <summary>
        /// Appends sixteen preset point sizes from 8 to 72 to the size combo box, then calls
        /// Initilize_Value_toolStripComboSizeFonts. The list is not cleared first, so each call
        /// adds all sixteen entries again.
        /// </summary>
        private void CargarFontsSize()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The entries are strings. The size handlers below look them up with
            // valorFontSize.ToString(), so a double such as 12 is matched by the text "12".
            toolStripComboSizeFonts.Items.Add("8");
            toolStripComboSizeFonts.Items.Add("9");
            toolStripComboSizeFonts.Items.Add("10");
            toolStripComboSizeFonts.Items.Add("11");
            toolStripComboSizeFonts.Items.Add("12");
            toolStripComboSizeFonts.Items.Add("14");
            toolStripComboSizeFonts.Items.Add("16");
            toolStripComboSizeFonts.Items.Add("18");
            toolStripComboSizeFonts.Items.Add("20");
            toolStripComboSizeFonts.Items.Add("22");
            toolStripComboSizeFonts.Items.Add("24");
            toolStripComboSizeFonts.Items.Add("26");
            toolStripComboSizeFonts.Items.Add("28");
            toolStripComboSizeFonts.Items.Add("36");
            toolStripComboSizeFonts.Items.Add("48");
            toolStripComboSizeFonts.Items.Add("72");

            // Runs only after every preset has been added, so whatever it sets can refer to any of
            // them.
            Initilize_Value_toolStripComboSizeFonts();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Raises the font size of each selected text or barcode by one point, re-sends the object
        /// and shows the new size in the size combo. There is no upper limit, so repeated clicks
        /// keep adding 1.
        /// </summary>
        private void btnSumFont_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {
                // The Length >= 0 check lets the block run even with nothing selected. In that
                // case the loop does nothing and the selection is only cleared.
                if (canvas.SelectedObjects.Length >= 0)
                {
                    long[] idSeleccionados = canvas.SelectedObjects;
                    for (int i = 0; i < idSeleccionados.Length; i++)
                    {


                        // Both lookups happen before the id is checked, so an id of -1 or lower is
                        // still passed to getObject before it is skipped.
                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);

                        // Only ids greater than -1 are edited. Any other id adds nothing to the
                        // reselection list.
                        if (idSeleccionados[i] > -1)
                        {
                           
                            //Si hay algun objeto que este dentro del canvas recojo su ID.
                            bool esUnTexto = this.EsUnObjetoTextoNoBarcode(objeto);
                            // This 8 is what the combo shows when the selected object is neither a
                            // text nor a barcode, because neither branch then changes the value.
                            double valorFontSize = 8;
                            if (esUnTexto)
                            {
                                // For example, a text at tamano 11 becomes 12. The new size is
                                // written to obj, and enviarAlCanvasYModificarObjeto receives
                                // objeto and obj together.
                                valorFontSize = ((TextObject)objeto).tamano + 1;
                                //CAMBIO EL TAMAÑO DEL FONTSIZE TANTO EN EL CANVAS COMO EN LA BASE DE DATOS
                                ((TextObject)obj).tamano = valorFontSize;

                                long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto((TextObject)objeto, (TextObject)obj, 0, 0, false);

                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);

                                // A size found in the presets, such as "12", is selected as an
                                // item. A size that is not, such as "13", is typed into the
                                // combo's Text instead.
                                if (toolStripComboSizeFonts.Items.Contains(valorFontSize.ToString()))
                                {
                                    toolStripComboSizeFonts.SelectedItem = valorFontSize.ToString();
                                }
                                else
                                {
                                    toolStripComboSizeFonts.Text = valorFontSize.ToString();
                                }

                            }
                            else if (this.EsUnObjetoBarcode(objeto))
                            {
                                // A barcode's size is written straight onto objeto and then
                                // re-sent through enviarACanvasDespuesDeCrecer. Its returned id is
                                // kept for reselection.
                                valorFontSize = ((TextObject)objeto).tamano + 1;
                                ((TextObject)objeto).tamano = valorFontSize;
                                long idEnviadoACanvas = this.enviarACanvasDespuesDeCrecer((TextObject)objeto, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                            }

                            // Runs for every valid id, so with several objects selected the combo
                            // ends up showing the size of the last one handled.
                            if (toolStripComboSizeFonts.Items.Contains(valorFontSize.ToString()))
                            {
                                toolStripComboSizeFonts.SelectedItem = valorFontSize.ToString();
                            }
                            else
                            {
                                toolStripComboSizeFonts.Text = valorFontSize.ToString();
                            }

                        }
                    }
                    //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                    canvas.UnselectAllItems();
                    for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++)
                    {
                        canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Operation_Available"), 3, true, false, "", 0, "");
                msg.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Lowers the font size of each selected text or barcode by one point. The new value is
        /// applied only when it stays above 1, so 2 is the smallest size this button can set.
        /// Failures are logged but not shown to the user.
        /// </summary>
        private void btnRestFont_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {


                if (canvas.SelectedObjects.Length >= 0)
                {
                    long[] idSeleccionados = canvas.SelectedObjects;
                    for (int i = 0; i < idSeleccionados.Length; i++)
                    {


                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);


                        // The value is reset to 8 for each object. An object that is neither text
                        // nor barcode leaves 8 here for the combo update below.
                        double valorFontSize = 8;

                        if (idSeleccionados[i] > -1)
                        {

                            //Si hay algun objeto que este dentro del canvas recojo su ID.
                            if (this.EsUnObjetoTextoNoBarcode(objeto))
                            {


                                // For example, tamano 12 gives 11, which is applied. Tamano 2
                                // gives 1, which fails the check, so the object is neither changed
                                // nor re-sent and its id is not kept.
                                valorFontSize = ((TextObject)objeto).tamano - 1;
                                // Only values of 2 or more pass this check.
                                if (valorFontSize > 1)
                                {
                                    //CAMBIO EL TAMAÑO DEL FONTSIZE TANTO EN EL CANVAS COMO EN LA BASE DE DATOS
                                    ((TextObject)obj).tamano = valorFontSize;

                                    // CambiarIconosDeTextoDeEnabledADisabled is called with the
                                    // object before it is re-sent. The increase handler does not
                                    // make this call.
                                    this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);
                                    long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto((TextObject)objeto, (TextObject)obj, 0, 0, false);
                                    idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                                }

                            }
                            else if (this.EsUnObjetoBarcode(objeto))
                            {
                                // Barcodes follow the same floor of 2, but the value is written
                                // directly to objeto and the object is re-sent through
                                // enviarACanvasDespuesDeCrecer.
                                valorFontSize = ((TextObject)objeto).tamano - 1;
                                if (valorFontSize > 1)
                                {
                                    ((TextObject)objeto).tamano = valorFontSize;
                                    long idEnviadoACanvas = this.enviarACanvasDespuesDeCrecer((TextObject)objeto, 0, 0, false);
                                    idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                                }
                            }

                            // This runs after either branch, whether or not the new size was
                            // applied, and shows the computed valorFontSize in the combo.
                            if (toolStripComboSizeFonts.Items.Contains(valorFontSize.ToString()))
                            {
                                toolStripComboSizeFonts.SelectedItem = valorFontSize.ToString();
                            }
                            else
                            {
                                toolStripComboSizeFonts.Text = valorFontSize.ToString();
                            }


                        }
                    }
                    //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                    canvas.UnselectAllItems();
                    for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++)
                    {
                        canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        #region MENU IZQUIERDO BOTONES TIPO - TEXTOS | BARCODE
        /// <summary>
        /// Toggles bold on each selected text or barcode, re-sends it and reselects it afterwards.
        /// Objects of any other kind are skipped, and any exception shows the translated warning
        /// dialog.
        /// </summary>
        private void btnBold_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {
                if (canvas.SelectedObjects.Length >= 0)
                {
                    long[] idSeleccionados = canvas.SelectedObjects;
                    for (int i = 0; i < idSeleccionados.Length; i++)
                    {
                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);

                        if (idSeleccionados[i] > -1)
                        {

                            //Si hay algun objeto que este dentro del canvas recojo su ID.

                            if (this.EsUnObjetoTextoNoBarcode(objeto))
                            {
                                //SI LA NEGRITA ESTÁ EN SI, LA PONGO EN NO Y VICEVERSA.
                                string negrita = ((TextObject)objeto).negrita;
                                // Only "no", compared without case, turns bold on. Any other value
                                // becomes "no": "No" gives "yes", while "YES", "si" or "" give
                                // "no". A null value throws here, and the catch below handles it.
                                if (negrita.ToLower().Equals("no"))
                                {
                                    negrita = "yes";
                                }
                                else
                                {
                                    negrita = "no";
                                }
                                ((TextObject)obj).negrita = negrita;

                                // CambiarIconosDeTextoDeEnabledADisabled runs before the send,
                                // with the object as it was before the toggle.
                                this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);

                                long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto((TextObject)objeto, (TextObject)obj, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);


                            }
                            else if (this.EsUnObjetoBarcode(objeto))
                            {
                                //SI LA NEGRITA ESTÁ EN SI, LA PONGO EN NO Y VICEVERSA.
                                string negrita = ((TextObject)objeto).negrita;
                                // Barcodes use the same toggle rule, but the result is written
                                // straight to objeto, because enviarACanvasDespuesDeCrecer takes
                                // only that one instance.
                                if (negrita.ToLower().Equals("no"))
                                {
                                    negrita = "yes";
                                }
                                else
                                {
                                    negrita = "no";
                                }
                                ((TextObject)objeto).negrita = negrita;
                                this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);
                                // The barcode is re-sent with zero offsets, and its new id is kept
                                // so it can be selected again at the end.
                                long idEnviadoACanvas = this.enviarACanvasDespuesDeCrecer((TextObject)objeto, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                            }


                        }
                    }
                    //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                    canvas.UnselectAllItems();
                    for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++)
                    {
                        canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Operation_Available"), 3, true, false, "", 0, "");
                msg.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Toggles italic (cursiva) on each selected text or barcode, following the same steps as
        /// btnBold_Click: text changes go to obj and are sent with objeto, while barcode changes go
        /// straight to objeto.
        /// </summary>
        private void btnItalic_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {
                if (canvas.SelectedObjects.Length >= 0)
                {
                    long[] idSeleccionados = canvas.SelectedObjects;
                    for (int i = 0; i < idSeleccionados.Length; i++)
                    {

                       
                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        
                        if (idSeleccionados[i] > -1)
                        {

                            //Si hay algun objeto que este dentro del canvas recojo su ID.
                            if (this.EsUnObjetoTextoNoBarcode(objeto))
                            {
                                //SI LA CURSIVA ESTÁ EN SI, LA PONGO EN NO Y VICEVERSA.
                                string cursiva = ((TextObject)objeto).cursiva;
                                // "no" in any letter case becomes "yes", and every other value,
                                // including "yes", becomes "no". Two clicks therefore return an
                                // original "no" to "no", but they turn an original "YES" into
                                // "yes".
                                if (cursiva.ToLower().Equals("no"))
                                {
                                    cursiva = "yes";
                                }
                                else
                                {
                                    cursiva = "no";
                                }
                                ((TextObject)obj).cursiva = cursiva;

                                this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);

                                long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto((TextObject)objeto, (TextObject)obj, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                            }
                            else if (this.EsUnObjetoBarcode(objeto))
                            {
                                //SI LA CURSIVA ESTÁ EN SI, LA PONGO EN NO Y VICEVERSA.
                                string cursiva = ((TextObject)objeto).cursiva;
                                if (cursiva.ToLower().Equals("no"))
                                {
                                    cursiva = "yes";
                                }
                                else
                                {
                                    cursiva = "no";
                                }
                                ((TextObject)objeto).cursiva = cursiva;

                                this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);
                                long idEnviadoACanvas = this.enviarACanvasDespuesDeCrecer((TextObject)objeto, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);
                            }
                        }
                    }
                    //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                    canvas.UnselectAllItems();
                    for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++)
                    {
                        canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Operation_Available"), 3, true, false, "", 0, "");
                msg.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Toggles underline (subrayado) on each selected text or barcode, using the same toggle
        /// rule, send calls and reselection as the bold and italic handlers.
        /// </summary>
        private void btnUnderline_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            List<long> idsObjetosParaSeleccionarTrasRedimensionado = new List<long>();
            try
            {
                if (canvas.SelectedObjects.Length >= 0)
                {
                    long[] idSeleccionados = canvas.SelectedObjects;
                    for (int i = 0; i < idSeleccionados.Length; i++)
                    {



                        var objeto = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        var obj = ctrl.getColeccionDeObjetos().getObject(idSeleccionados[i]);
                        if (idSeleccionados[i] > -1)
                        {

                            //Si hay algun objeto que este dentro del canvas recojo su ID.
                            if (this.EsUnObjetoTextoNoBarcode(objeto))
                            {
                                //SI EL SUBRAYADO ESTÁ EN SI, LA PONGO EN NO Y VICEVERSA.
                                string subrayado = ((TextObject)objeto).subrayado;
                                // The same "no" versus everything-else rule applies: "no" or "NO"
                                // turns underline on, and any other value turns it off.
                                if (subrayado.ToLower().Equals("no"))
                                {
                                    subrayado = "yes";
                                }
                                else
                                {
                                    subrayado = "no";
                                }
                                ((TextObject)obj).subrayado = subrayado;

                                this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);

                                long idEnviadoACanvas = this.enviarAlCanvasYModificarObjeto((TextObject)objeto, (TextObject)obj, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);

                            }
                            else if (this.EsUnObjetoBarcode(objeto))
                            {
                                //SI EL SUBRAYADO ESTÁ EN SI, LA PONGO EN NO Y VICEVERSA.
                                string subrayado = ((TextObject)objeto).subrayado;
                                // The barcode branch changes objeto directly, calls
                                // CambiarIconosDeTextoDeEnabledADisabled and then re-sends it
                                // through enviarACanvasDespuesDeCrecer.
                                if (subrayado.ToLower().Equals("no"))
                                {
                                    subrayado = "yes";
                                }
                                else
                                {
                                    subrayado = "no";
                                }
                                ((TextObject)objeto).subrayado = subrayado;

                                this.CambiarIconosDeTextoDeEnabledADisabled((TextObject)objeto);
                                long idEnviadoACanvas = this.enviarACanvasDespuesDeCrecer((TextObject)objeto, 0, 0, false);
                                idsObjetosParaSeleccionarTrasRedimensionado.Add(idEnviadoACanvas);

                            }
                        }
                    }
                    //Deselecciono los seleccionados y una vez hechos los cambios vuelvo a seleccionarlos.
                    canvas.UnselectAllItems();
                    for (int i = 0; i < idsObjetosParaSeleccionarTrasRedimensionado.Count; i++)
                    {
                        canvas.SelectItem(idsObjetosParaSeleccionarTrasRedimensionado[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Operation_Available"), 3, true, false, "", 0, "");
                msg.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }
        #endregion

    }
}
