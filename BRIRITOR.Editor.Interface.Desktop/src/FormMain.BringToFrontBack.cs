/*
 * Changes the drawing order of objects on the label canvas by rebuilding it. canvas_BringToFront
 * and canvas_BringToBack read the controller's object collection, delete every object, and re-add
 * them in a new order. The object matched by intIdOrden ends up last (front) or first (back). Both
 * share one pipeline: split objects into the target and the rest, clear their OverSimpling and
 * ImgRedimensionada flags, empty the controller collection and the canvas, and re-register the
 * lists with the controller. Only then is each object's bitmap fetched by id and placed as a
 * canvas item or line, after bringToBack_Extends has set its OverSimpling flag.
 */
#region Namespaces

using GenericCanvas;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

#endregion

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Formulario principal.
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region -Metodos / Methods-

        /// <summary>
        /// Sets OverSimpling on the given object from its type and returns -1 on every path, since
        /// retorno is never reassigned. The type checks are independent ifs run in sequence, so
        /// when an object passes more than one, the last passing check decides. For example, an
        /// object that is both a TextObject and a TextFormulaAplink ends with false. An object
        /// matching none of the checks keeps its current value. Both reorder methods call this just
        /// before AddItem reads OverSimpling.
        /// </summary>
        public long bringToBack_Extends(BRIRITOR.Editor.Domain.BaseObject objeto)
        {
            Log.Info("bringToBack_Extends");
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            long retorno = -1;
            CreateGraphics().Dispose();



            /********************Agregar***************************************************/

            /*********Texto*************/
            if (objeto is TextObject)
            {
                // TextObject is the only case set to true; any later matching check below still
                // resets it to false.
                objeto.OverSimpling = true;
            }

            if (objeto is TextTurnoAplink)
            {
                objeto.OverSimpling = false;
            }

            if (objeto is TextFormulaAplink)
            {
                objeto.OverSimpling = false;
            }

            /*********Cuadro*************/
            if (objeto is FrameAplink)
            {
                objeto.OverSimpling = false;
            }

            /*********Linea*************/
            if (objeto is LineAplink)
            {
                objeto.OverSimpling = false;
            }

            /*********Imagen *************/
            if (objeto is ImageAplink)
            {
                objeto.OverSimpling = false;
            }

            if (objeto is BarcodeFormulaAplink)
            {
                objeto.OverSimpling = false;
            }

            return retorno;
        }

        /// <summary>
        /// Moves the object whose intIdOrden equals id to the top of the drawing order by deleting
        /// all objects and re-adding them with the target last. Example: if the reordered
        /// collection yields ids 4, 7, 9 and id is 7, listaNuevaPicBox becomes 4, 9, 7. Because
        /// each re-added item is reselected in turn, 7 is also the selection at the end.
        /// </summary>
        private void canvas_BringToFront(long id, bool controlKey)
        {
            Log.Info("canvas_BringToFront");
            // listaNuevaPicBox feeds the main re-add pass, listaNuevaPicBoxR feeds the pass
            // rendered before it (underneath), and ids collects every id to delete.
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBox = new List<BRIRITOR.Editor.Domain.BaseObject>();
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBoxR = new List<BRIRITOR.Editor.Domain.BaseObject>();
            List<long> ids = new List<long>();

            // The order of the non-target objects after the rebuild follows this list returned by
            // ReordenarListaUltimoLasFormulas, not the raw collection order.
            List<BRIRITOR.Editor.Domain.BaseObject> objectos = ctrl.ReordenarListaUltimoLasFormulas(ctrl.ColeccionDeObjetos.getObjectCollection());

            for (int i = 0; i < objectos.Count; i++)
            {
                // First pass: each non-target object of a checked type gets OverSimpling cleared
                // and is appended in its current relative order. A type with no branch here is
                // still queued for deletion below but is not re-added, so a new object type needs
                // its own branch.
                if (objectos[i].intIdOrden != id)
                {
                    /*********Data*************/
                    #region Data
                    if (objectos[i] is TextDateTimeAplink)
                    {
                        TextDateTimeAplink tmp = (TextDateTimeAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);

                    }
                    #endregion

                    /*********Contador*************/
                    #region Contador
                    if (objectos[i] is TextCounterAplink)
                    {
                        TextCounterAplink tmp = (TextCounterAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Variables*************/
                    #region Variables
                    if (objectos[i] is TextVariableAplink)
                    {
                        TextVariableAplink tmp = (TextVariableAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Texto*************/
                    #region Texto
                    if (objectos[i] is TextLiteralAplink)
                    {
                        TextLiteralAplink tmp = (TextLiteralAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Turno*************/
                    #region Turno
                    if (objectos[i] is TextTurnoAplink)
                    {
                        TextTurnoAplink tmp = (TextTurnoAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    #region Formula

                    if (objectos[i] is TextFormulaAplink)
                    {
                        TextFormulaAplink tmp = (TextFormulaAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }

                    #endregion

                    /*********Cuadro*************/
                    #region Cuadro
	                    if (objectos[i] is FrameAplink)
	                    {
	                        FrameAplink tmp = (FrameAplink)objectos[i];
	                        tmp.OverSimpling = false;
	                        listaNuevaPicBox.Add(tmp);
	                    }
                    #endregion

                    /*********Cercle*************/
                    #region Cercle
                    if (objectos[i] is CercleAplink)
                    {
                        CercleAplink tmp = (CercleAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Linea*************/
                    #region Linea
                    if (objectos[i] is LineAplink)
                    {
                        LineAplink tmp = (LineAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Imagen*************/
                    #region Imagen
                    if (objectos[i] is ImageAplink)
                    {
                        ImageAplink tmp = (ImageAplink)objectos[i];
                        // Images also get ImgRedimensionada cleared; the copy loop below clears it
                        // again for every image in the list.
                        tmp.ImgRedimensionada = false;
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    #region BarcodeAplink
                    if (objectos[i] is BarcodeFormulaAplink)
                    {
                        BarcodeFormulaAplink tmp = (BarcodeFormulaAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion                   
                }

                // Runs for every object, the target included, so all of them are removed before
                // the rebuild.
                ids.Add(objectos[i].intIdOrden);
            }

            // Second pass appends the target after all others, so it is registered and placed on
            // the canvas last, which draws it in front.
            for (int i = 0; i < objectos.Count; i++)
            {
                if (objectos[i].intIdOrden == id)
                {
                    /*********Data*************/
                    #region Data
                    BRIRITOR.Editor.Domain.BaseObject d = objectos[i];
                    // The target is taken whatever its type, unlike the filtered first pass.
                    d.OverSimpling = false;
                    listaNuevaPicBox.Add(d);
                    #endregion

                    ids.Add(objectos[i].intIdOrden);
                }
            }

            // Each queued object is removed through briritorCanvas1_ObjectDelete before the
            // controller collection and the canvas are also cleared outright below.
            for (int i = 0; i < ids.Count; i++)
            {
                briritorCanvas1_ObjectDelete(ids[i], true);
            }

            // The lists ending in 2 hold the same entries in the same order as their sources; the
            // source lists go to the controller and the 2 lists drive the canvas passes.
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBox2 = new List<BRIRITOR.Editor.Domain.BaseObject>();
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBox2R = new List<BRIRITOR.Editor.Domain.BaseObject>();
            for (int i = 0; i < listaNuevaPicBoxR.Count; i++)
            {
                listaNuevaPicBox2R.Add(listaNuevaPicBoxR[i]);

                if (listaNuevaPicBoxR[i] is ImageAplink)
                {
                    ((ImageAplink)listaNuevaPicBoxR[i]).ImgRedimensionada = false;
                }
            }

            for (int i = 0; i < listaNuevaPicBox.Count; i++)
            {
                listaNuevaPicBox2.Add(listaNuevaPicBox[i]);

                if (listaNuevaPicBox[i] is ImageAplink)
                {
                    ((ImageAplink)listaNuevaPicBox[i]).ImgRedimensionada = false;
                }

            }

            // Teardown runs in this order: empty the controller collection, drop its object list,
            // refresh the tree, then clear the canvas. Only after that are the lists registered
            // again.
            ctrl.ColeccionDeObjetos.getObjectCollection().Clear();
            ctrl.deleteObjectToListALL();
            refrescarArbolObjetos();
            Graphics g = CreateGraphics();
            canvas.RemoveAll();
            // The R list is registered before the main list, so the controller's list follows the
            // same order as the canvas items added below.
            ctrl.addListObjectLista(listaNuevaPicBoxR, g);
            g = CreateGraphics();
            ctrl.addListObjectLista(listaNuevaPicBox, g);

            // Canvas pass for the R list, placed before the main list so its items sit beneath it.
            // Items here always use FixedText as field type, and a line keeps its object's own
            // Color.
            for (int i = 0; i < listaNuevaPicBox2R.Count; i++)
            {
                // Placement position for bitmap items; for lines, AddLine takes its start and end
                // points from the LineAplink instead.
                float left = (float)listaNuevaPicBox2R[i].PositionX;
                float top = (float)listaNuevaPicBox2R[i].PositionY;
                // The previous Graphics is disposed and a new one created for each object; the
                // last one is disposed after both passes.
                g.Dispose();
                g = CreateGraphics();
                // Runs before getListObjectsBitmap fetches this object's bitmap below.
                setColorObjetoSegunCabezal(listaNuevaPicBox2R[i]);
                long id1 = listaNuevaPicBox2R[i].intIdOrden;
                // Sets OverSimpling by type; the AddItem calls below pass that flag, so this must
                // come first.
                bringToBack_Extends(listaNuevaPicBox2R[i]);

                // Objects with a negative intIdOrden are registered with the controller but get no
                // canvas item.
                if (id1 > -1)
                {
                    Bitmap nuevoObj1 = ctrl.getListObjectsBitmap(id1);

                    // Lines go through AddLine with explicit start and end points; every other
                    // object is placed as a bitmap at its PositionX/PositionY.
                    if (!(listaNuevaPicBox2R[i] is LineAplink))
                    {
                        canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2R[i].Alignment, listaNuevaPicBox2R[i].Rotation.ToString(), CanvasItem.FieldTypes.FixedText, listaNuevaPicBox2R[i].OverSimpling);
                    }
                    else
                    {

                        // If AddLine throws, the exception is logged as a warning and the line
                        // falls back to a plain bitmap item at its position, so it still appears.
                        try
                        {
                            canvas.AddLine(CanvasItem.FieldTypes.FixedText, id1, nuevoObj1, Convert.ToSingle(((LineAplink)listaNuevaPicBox2R[i]).PositionX), Convert.ToSingle(((LineAplink)listaNuevaPicBox2R[i]).PositionY), Convert.ToSingle(((LineAplink)listaNuevaPicBox2R[i]).posicionXFinal), Convert.ToSingle(((LineAplink)listaNuevaPicBox2R[i]).posicionYFinal), ((LineAplink)listaNuevaPicBox2R[i]).LineWidth, listaNuevaPicBox2R[i].Color, AnchorPoint.TopLeft, listaNuevaPicBox2R[i].Rotation.ToString());
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2R[i].Alignment, listaNuevaPicBox2R[i].Rotation.ToString(), CanvasItem.FieldTypes.FixedText, listaNuevaPicBox2R[i].OverSimpling);

                        }
                    }


                    // Each added item becomes the only selection, so after both passes the last
                    // object re-added is selected; the buttons and both bolTeCanvis flags are
                    // updated for it.
                    canvas.UnselectAllItems();
                    canvas.SelectItem(id1);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }

            // Main canvas pass. Unlike the R pass, the field type comes from getTipoSegunObjeto
            // and a line is always drawn in Color.Black.
            for (int i = 0; i < listaNuevaPicBox2.Count; i++)
            {
                float left = (float)listaNuevaPicBox2[i].PositionX;
                float top = (float)listaNuevaPicBox2[i].PositionY;
                g.Dispose();
                g = CreateGraphics();
                setColorObjetoSegunCabezal(listaNuevaPicBox2[i]);
                long id1 = listaNuevaPicBox2[i].intIdOrden;
                bringToBack_Extends(listaNuevaPicBox2[i]);

                CanvasItem.FieldTypes tipo;
                // Resolved for every object, before the id check, and used for both AddItem and
                // AddLine.
                tipo = getTipoSegunObjeto(listaNuevaPicBox2[i]);

                if (id1 > -1)
                {
                    Bitmap nuevoObj1 = ctrl.getListObjectsBitmap(id1);

                    if (!(listaNuevaPicBox2[i] is LineAplink))
                    {
                        canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2[i].Alignment, listaNuevaPicBox2[i].Rotation.ToString(), tipo, listaNuevaPicBox2[i].OverSimpling);
                    }
                    else
                    {
                        try
                        {
                            // Same AddLine call as the R pass except for the per-object field type
                            // and the fixed black color.
                            canvas.AddLine(tipo, id1, nuevoObj1, Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).PositionX), Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).PositionY), Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).posicionXFinal), Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).posicionYFinal), ((LineAplink)listaNuevaPicBox2[i]).LineWidth, Color.Black, AnchorPoint.TopLeft, listaNuevaPicBox2[i].Rotation.ToString());
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            // Fallback keeps the resolved field type when the line cannot be added
                            // as a line.
                            canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2[i].Alignment, listaNuevaPicBox2[i].Rotation.ToString(), tipo, listaNuevaPicBox2[i].OverSimpling);

                        }
                    }


                    // As in the R pass, the selection follows the item just added; in this method
                    // the target comes last and stays selected.
                    canvas.UnselectAllItems();
                    canvas.SelectItem(id1);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }


            // Releases the last Graphics, then repaints the canvas and refreshes the object tree
            // once all items are back.
            g.Dispose();
            canvas.RedrawCanvas();
            refrescarArbolObjetos();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Sends the object whose intIdOrden equals id to the bottom with the same rebuild as
        /// canvas_BringToFront. The difference is that the target goes into listaNuevaPicBoxR,
        /// which is registered and placed on the canvas before all others. Example: reordered ids
        /// 4, 7, 9 with id 7 give the canvas order 7, 4, 9. The final selection is 9, the last item
        /// re-added.
        /// </summary>
        private void canvas_BringToBack(long id, bool controlKey)
        {
            Log.Info("canvas_BringToBack");
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBox = new List<BRIRITOR.Editor.Domain.BaseObject>();
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBoxR = new List<BRIRITOR.Editor.Domain.BaseObject>();
            List<long> ids = new List<long>();

            // Non-target objects keep the relative order of this list returned by
            // ReordenarListaUltimoLasFormulas.
            List<BRIRITOR.Editor.Domain.BaseObject> objectos = ctrl.ReordenarListaUltimoLasFormulas(ctrl.ColeccionDeObjetos.getObjectCollection());

            for (int i = 0; i < objectos.Count; i++)
            {
                // Non-target objects are filtered by type as in the front method; an object with
                // no matching branch is deleted but not re-added. The target falls to the else
                // branch.
                if (objectos[i].intIdOrden != id)
                {
                    /*********Data*************/
                    #region Data
                    if (objectos[i] is TextDateTimeAplink)
                    {
                        TextDateTimeAplink tmp = (TextDateTimeAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);

                    }
                    #endregion

                    #region Contador
                    if (objectos[i] is TextCounterAplink)
                    {
                        TextCounterAplink tmp = (TextCounterAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Variables*************/
                    #region Variables
                    if (objectos[i] is TextVariableAplink)
                    {
                        TextVariableAplink tmp = (TextVariableAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Texto*************/
                    #region Texto
                    if (objectos[i] is TextLiteralAplink)
                    {
                        TextLiteralAplink tmp = (TextLiteralAplink)objectos[i];
                        tmp.OverSimpling = false;

                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Turno*************/
                    #region Turno
                    if (objectos[i] is TextTurnoAplink)
                    {
                        TextTurnoAplink tmp = (TextTurnoAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Formula*************/
                    #region Formula
                    if (objectos[i] is TextFormulaAplink)
                    {
                        TextFormulaAplink tmp = (TextFormulaAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Cuadro*************/
                    #region Cuadro
                    if (objectos[i] is FrameAplink)
                    {
                        FrameAplink tmp = (FrameAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Cercle*************/
                    #region Cercle
                    if (objectos[i] is CercleAplink)
                    {
                        CercleAplink tmp = (CercleAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    /*********Linea*************/
                    #region Linea
                    if (objectos[i] is LineAplink)
                    {
                        LineAplink tmp = (LineAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);

                    }
                    #endregion

                    /*********Imagen*************/
                    #region Imagen
                    if (objectos[i] is ImageAplink)
                    {
                        ImageAplink tmp = (ImageAplink)objectos[i];
                        // ImgRedimensionada is cleared for non-target images here and again in the
                        // copy loop.
                        tmp.ImgRedimensionada = false;
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion

                    #region BarcodeAplink
                    if (objectos[i] is BarcodeFormulaAplink)
                    {
                        BarcodeFormulaAplink tmp = (BarcodeFormulaAplink)objectos[i];
                        tmp.OverSimpling = false;
                        listaNuevaPicBox.Add(tmp);
                    }
                    #endregion
                }
                else
                {
                    /*********Data*************/
                    #region Data
                    BRIRITOR.Editor.Domain.BaseObject d = objectos[i];
                    // The target is taken whatever its type and its flags are left as they are
                    // here. OverSimpling is set later by bringToBack_Extends, and an image's
                    // ImgRedimensionada is cleared in the copy loop.
                    listaNuevaPicBoxR.Add(d);
                    #endregion
                }

                // Every object's id, target included, is queued for deletion.
                ids.Add(objectos[i].intIdOrden);
            }

            // Removes each object through the canvas delete handler before the full clear below.
            for (int i = 0; i < ids.Count; i++)
            {
                briritorCanvas1_ObjectDelete(ids[i], true);
            }

            // Copies keep the same order as their sources and drive the canvas passes; the sources
            // are handed to the controller.
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBox2 = new List<BRIRITOR.Editor.Domain.BaseObject>();
            List<BRIRITOR.Editor.Domain.BaseObject> listaNuevaPicBox2R = new List<BRIRITOR.Editor.Domain.BaseObject>();

            for (int i = 0; i < listaNuevaPicBoxR.Count; i++)
            {
                listaNuevaPicBox2R.Add(listaNuevaPicBoxR[i]);

                // For the target this is the only place ImgRedimensionada is cleared, since the
                // else branch above skipped it.
                if (listaNuevaPicBoxR[i] is ImageAplink)
                {
                    ((ImageAplink)listaNuevaPicBoxR[i]).ImgRedimensionada = false;
                }
            }

            for (int i = 0; i < listaNuevaPicBox.Count; i++)
            {
                listaNuevaPicBox2.Add(listaNuevaPicBox[i]);

                if (listaNuevaPicBox[i] is ImageAplink)
                {
                    ((ImageAplink)listaNuevaPicBox[i]).ImgRedimensionada = false;
                }

            }

            // Same teardown order as the front method: controller collection, controller list,
            // tree, then canvas.
            ctrl.ColeccionDeObjetos.getObjectCollection().Clear();
            ctrl.deleteObjectToListALL();
            refrescarArbolObjetos();
            Graphics g = CreateGraphics();
            canvas.RemoveAll();
            // The target list is registered first, so it is also first in the controller's list.
            ctrl.addListObjectLista(listaNuevaPicBoxR, g);
            g = CreateGraphics();
            ctrl.addListObjectLista(listaNuevaPicBox, g);

            // Places the target first, beneath every other item. It is added as a FixedText item,
            // and a line keeps its own Color here.
            for (int i = 0; i < listaNuevaPicBox2R.Count; i++)
            {
                float left = (float)listaNuevaPicBox2R[i].PositionX;
                float top = (float)listaNuevaPicBox2R[i].PositionY;
                g.Dispose();
                g = CreateGraphics();
                setColorObjetoSegunCabezal(listaNuevaPicBox2R[i]);
                long id1 = listaNuevaPicBox2R[i].intIdOrden;
                // Must run before AddItem reads OverSimpling, because the target's flag was not
                // reset when it was collected.
                bringToBack_Extends(listaNuevaPicBox2R[i]);

                // Objects with a negative intIdOrden stay registered with the controller but get
                // no canvas item.
                if (id1 > -1)
                {
                    Bitmap nuevoObj1 = ctrl.getListObjectsBitmap(id1);

                    if (!(listaNuevaPicBox2R[i] is LineAplink))
                    {
                        canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2R[i].Alignment, listaNuevaPicBox2R[i].Rotation.ToString(), CanvasItem.FieldTypes.FixedText, listaNuevaPicBox2R[i].OverSimpling);
                    }
                    else
                    {
                        // On failure the line is logged and placed as a plain bitmap item at its
                        // position instead.
                        try
                        {
                            canvas.AddLine(CanvasItem.FieldTypes.FixedText, id1, nuevoObj1, Convert.ToSingle((listaNuevaPicBox2R[i] as LineAplink).PositionX), Convert.ToSingle((listaNuevaPicBox2R[i] as LineAplink).PositionY), Convert.ToSingle((listaNuevaPicBox2R[i] as LineAplink).posicionXFinal), Convert.ToSingle((listaNuevaPicBox2R[i] as LineAplink).posicionYFinal), ((LineAplink)listaNuevaPicBox2R[i]).LineWidth, listaNuevaPicBox2R[i].Color, AnchorPoint.TopLeft, listaNuevaPicBox2R[i].Rotation.ToString());
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2R[i].Alignment, listaNuevaPicBox2R[i].Rotation.ToString(), CanvasItem.FieldTypes.FixedText, listaNuevaPicBox2R[i].OverSimpling);
                        }
                    }


                    // Selecting the target here is temporary; each later item replaces the
                    // selection.
                    canvas.UnselectAllItems();
                    canvas.SelectItem(id1);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }

            // Main pass for the remaining objects in their collected order, using the field type
            // from getTipoSegunObjeto and black for lines.
            for (int i = 0; i < listaNuevaPicBox2.Count; i++)
            {
                float left = (float)listaNuevaPicBox2[i].PositionX;
                float top = (float)listaNuevaPicBox2[i].PositionY;
                g.Dispose();
                g = CreateGraphics();
                setColorObjetoSegunCabezal(listaNuevaPicBox2[i]);
                long id1 = listaNuevaPicBox2[i].intIdOrden;
                bringToBack_Extends(listaNuevaPicBox2[i]);

                CanvasItem.FieldTypes tipo;
                tipo = getTipoSegunObjeto(listaNuevaPicBox2[i]);

                if (id1 > -1)
                {
                    Bitmap nuevoObj1 = ctrl.getListObjectsBitmap(id1);

                    if (!(listaNuevaPicBox2[i] is LineAplink))
                    {

                        canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2[i].Alignment, listaNuevaPicBox2[i].Rotation.ToString(), tipo, listaNuevaPicBox2[i].OverSimpling);
                    }
                    else
                    {
                        try
                        {
                            // Line end points come from posicionXFinal and posicionYFinal; the
                            // color is fixed to black in this pass.
                            canvas.AddLine(tipo, id1, nuevoObj1, Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).PositionX), Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).PositionY), Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).posicionXFinal), Convert.ToSingle((listaNuevaPicBox2[i] as LineAplink).posicionYFinal), ((LineAplink)listaNuevaPicBox2[i]).LineWidth, Color.Black, AnchorPoint.TopLeft, listaNuevaPicBox2[i].Rotation.ToString());
                        }
                        catch (Exception ex)
                        {
                            Log.Warn(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            // Fallback places the line's bitmap with the resolved field type at
                            // PositionX/PositionY.
                            canvas.AddItem(id1, nuevoObj1, Convert.ToSingle(left), Convert.ToSingle(top), listaNuevaPicBox2[i].Alignment, listaNuevaPicBox2[i].Rotation.ToString(), tipo, listaNuevaPicBox2[i].OverSimpling);
                        }
                    }


                    // After this loop the last non-target object re-added is the selection, or the
                    // target if it was the only object.
                    canvas.UnselectAllItems();
                    canvas.SelectItem(id1);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }

            // Disposes the last Graphics, then repaints and refreshes the tree once every item is
            // back on the canvas.
            g.Dispose();
            canvas.RedrawCanvas();
            refrescarArbolObjetos();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        #endregion
    }
}
