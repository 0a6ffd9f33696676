/*
 * Handles canvas events in the main form. A mouse down on a corner handle of a single selected
 * frame, circle or line rebuilds that object, so a freshly drawn bitmap replaces the old one.
 * Moves write the new positions back into the object collection and mark objects left outside the
 * canvas in the object tree. Two handlers let the user type a new canvas height or width on a
 * numeric keyboard. The canvas holds the selection, the resize flags and the resize start points,
 * while ctrl owns the object list, its order ids and its bitmaps. HayObjetosFuera is a list of
 * true entries that serves as a count of objects outside the canvas.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// En el evento mouse down del canvas regeneramos el marco, el círculo o la línea que se ha redimensionado desde sus esquinas.
        /// </summary>
        private void canvas_CanvasMouseDown(float X, float Y, long idObject)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("canvas_CanvasMouseDown");
                // Frames and circles are rebuilt only while the canvas paints corner squares; the
                // line case further down is checked whatever this flag is.
                if (canvas.pintarCuadraditosEnLasEsquinas)
                {
                    // Rebuilding happens only when exactly one object is selected; with several
                    // selected, no object is regenerated here.
                    if (canvas.SelectedObjects.Length == 1 && ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is BRIRITOR.Editor.Domain.FrameAplink)
                    {
                        // The rebuild runs only when the press landed on a corner square, as
                        // reported by clicEnUnCuadradito; a press elsewhere on the frame changes
                        // nothing here.
                        if (canvas.clicEnUnCuadradito)
                        {
                            Domain.FrameAplink myFrame = (Domain.FrameAplink)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                            // The old canvas item and the controller entry are both removed before
                            // re-adding, so the frame is not listed twice; the same frame object
                            // is reused and keeps its edited properties.
                            canvas.RemoveItem(canvas.SelectedObjects[0], true);
                            ctrl.deleteObjectToList(myFrame.intIdOrden);

                            // The per-canvas handle dictionary is replaced with an empty one, so
                            // the rebuilt frame starts with no entries in it.
                            myFrame.dicCuadradPorCanvas = new Dictionary<string, string>();
                            System.Drawing.Graphics graph = this.CreateGraphics();
                            setColorObjetoSegunCabezal(myFrame);
                            // addListObject draws the frame with the form's Graphics and returns a
                            // new order id. That id becomes the frame's intIdOrden and the key for
                            // both its bitmap and its canvas item.
                            long order = ctrl.addListObject(myFrame, graph, ctrlPrincipal.FieldTypes.Frame, true);
                            System.Drawing.Bitmap bitmap = ctrl.getListObjectsBitmap(order);
                            myFrame.intIdOrden = order;
                            // The resize start point is scaled by 25.4 / 180 before it is used as
                            // the item position; for example X = 360 gives 360 × 25.4 / 180 =
                            // 50.8.
                            float positionX = System.Convert.ToSingle(System.Convert.ToSingle((System.Convert.ToDouble(canvas.puntoInicialCuadrado.X)*25.4)) / 180f);
                            float positionY = System.Convert.ToSingle(System.Convert.ToSingle((System.Convert.ToDouble(canvas.puntoInicialCuadrado.Y)*25.4)) / 180f);
                            canvas.AddItem(order, bitmap, positionX, positionY, myFrame.Alignment, myFrame.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Frame);
                            refrescarArbolObjetos();
                            // Resetting dicCuadrado and puntoInicialCuadrado clears the resize
                            // state, so the next press on a corner square starts from an empty
                            // dictionary and the origin.
                            canvas.dicCuadrado = new Dictionary<string, string>();
                            canvas.puntoInicialCuadrado = new System.Drawing.Point(0, 0);
                            // Only the new order id is selected, so the buttons shown by
                            // VerBotonesSegunObjeto match the rebuilt frame.
                            canvas.UnselectAllItems();
                            canvas.SelectItem(order);
                            VerBotonesSegunObjeto(canvas.SelectedObjects);
                            // Both the form's and the canvas's bolTeCanvis are set to true, as in
                            // every other path here that alters an object.
                            bolTeCanvis = true;
                            canvas.bolTeCanvis = true;
                        }

                    }
                    else if (canvas.SelectedObjects.Length == 1 && ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is BRIRITOR.Editor.Domain.CercleAplink)
                    {
                        if (canvas.clicEnUnCuadradito)
                        {
                            // Same rebuild as for a frame, but it clears dicCirculoPorCanvas and
                            // dicCirculo and takes puntoInicialCirculo as the start point.
                            Domain.CercleAplink myCircle = (Domain.CercleAplink)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                            canvas.RemoveItem(canvas.SelectedObjects[0], true);
                            ctrl.deleteObjectToList(myCircle.intIdOrden);
                            myCircle.dicCirculoPorCanvas = new Dictionary<string, string>();
                            System.Drawing.Graphics graph = this.CreateGraphics();
                            setColorObjetoSegunCabezal(myCircle);
                            long order = ctrl.addListObject(myCircle, graph, ctrlPrincipal.FieldTypes.Cercle, true);
                            System.Drawing.Bitmap bitmap = ctrl.getListObjectsBitmap(order);
                            myCircle.intIdOrden = order;
                            float positionX = System.Convert.ToSingle(System.Convert.ToSingle((System.Convert.ToDouble(canvas.puntoInicialCirculo.X) * 25.4)) / 180f);
                            float positionY = System.Convert.ToSingle(System.Convert.ToSingle((System.Convert.ToDouble(canvas.puntoInicialCirculo.Y) * 25.4)) / 180f);
                            canvas.AddItem(order, bitmap, positionX, positionY, myCircle.Alignment, myCircle.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Cercle);
                            refrescarArbolObjetos();
                            canvas.dicCirculo = new Dictionary<string, string>();
                            canvas.puntoInicialCirculo = new System.Drawing.Point(0, 0);
                            canvas.UnselectAllItems();
                            canvas.SelectItem(order);

                            VerBotonesSegunObjeto(canvas.SelectedObjects);
                            bolTeCanvis = true;
                            canvas.bolTeCanvis = true;
                        }
                    }
                }

                // This check sits outside the pintarCuadraditosEnLasEsquinas test, so a line is
                // rebuilt from a corner-square press even when corner squares are not painted.
                if (canvas.SelectedObjects.Length == 1 && ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]) is BRIRITOR.Editor.Domain.LineAplink)
                {
                    if (canvas.clicEnUnCuadradito)
                    {
                        Domain.LineAplink myLning = (Domain.LineAplink)ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
                        canvas.RemoveItem(canvas.SelectedObjects[0], true);
                        ctrl.deleteObjectToList(myLning.intIdOrden);
                        myLning.dicLinePorCanvas = new Dictionary<string, string>();
                        System.Drawing.Graphics graph = this.CreateGraphics();
                        setColorObjetoSegunCabezal(myLning);
                        long order = ctrl.addListObject(myLning, graph, ctrlPrincipal.FieldTypes.Line, true);
                        System.Drawing.Bitmap bitmap = ctrl.getListObjectsBitmap(order);
                        myLning.intIdOrden = order;
                        // Same 25.4 / 180 scaling as for frames, applied to puntoInicialLinea.
                        float positionX = System.Convert.ToSingle(System.Convert.ToSingle((System.Convert.ToDouble(canvas.puntoInicialLinea.X) * 25.4)) / 180f);
                        float positionY = System.Convert.ToSingle(System.Convert.ToSingle((System.Convert.ToDouble(canvas.puntoInicialLinea.Y) * 25.4)) / 180f);
                        canvas.AddItem(order, bitmap, positionX, positionY, myLning.Alignment, myLning.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Line);
                        refrescarArbolObjetos();
                        canvas.dicLinea = new Dictionary<string, string>();
                        canvas.puntoInicialLinea = new System.Drawing.Point(0, 0);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(order);

                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                }

                // Alignment controls need at least two selected objects; a selection of zero or
                // one disables them.
                if (canvas.SelectedObjects.Length >= 2)
                {
                    habilitarAlineacion(true);
                }
                else
                {
                    habilitarAlineacion(false);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and swallowed, so a failed rebuild leaves the canvas and
                // the list in whatever state the failing step reached.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Actualitzem en el canvas l'alçada del mateix.
        /// </summary>
        private void canvas_heigthCanvas(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Info("canvas_heigthCanvas");
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The keyboard starts from the current Canvas_alto.
            Interface.Desktop.Keyboards.frmKeyboardNumeric numeric = new Interface.Desktop.Keyboards.frmKeyboardNumeric(ctrl.Traductor("Frm_Main_value"), this.Canvas_alto.ToString(), ctrl, this.Name);
            // Typed values are limited to 10 through 1000.
            numeric.valorMaxim = 1000;
            numeric.valorMinim = 10;
            numeric.ShowDialog();
            // When the user leaves the keyboard without saving, SalirYGuardar is false and nothing
            // changes.
            if (numeric.SalirYGuardar)
            {
                // The new height is applied first, so getOutOfCanvasSomeObject can test every
                // object against it.
                canvas.SetSize(this.Canvas_ancho, numeric.getValue());
                this.canvas.Refresh();
                if (!canvas.getOutOfCanvasSomeObject())
                {
                    // Only when no object falls outside is the height stored in Canvas_alto and
                    // applied again.
                    this.Canvas_alto = System.Convert.ToDouble(numeric.getValue());
                    canvas.SetSize(System.Convert.ToDouble(this.Canvas_ancho), System.Convert.ToDouble(this.Canvas_alto));
                    this.canvas.Refresh();
                }
                else
                {
                    Interface.Desktop.Forms_Messages.frmMensajeUnicoOk ok = new Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_No_Resize_Canvas"), 3);
                    ok.ShowDialog();
                    // Otherwise the warning is shown and the canvas returns to the stored
                    // Canvas_alto, which drops the typed height.
                    canvas.SetSize(System.Convert.ToDouble(this.Canvas_ancho), System.Convert.ToDouble(this.Canvas_alto));
                    this.canvas.Refresh();
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Actualitzem en el canvas l'ampla del mateix.
        /// </summary>
        private void canvas_widthCanvas(long id, bool guardarParaLuegoDeshacer = true)
        {
            Log.Info("canvas_widthCanvas");
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Canvas_alto is copied from the canvas's height in millimetres, so the SetSize calls
            // below keep the current height.
            this.Canvas_alto = canvas.intCanvasHeightMilimeters;
            double Canvas_widthMilimetros = canvas.intCanvasWidthMilimeters;

            // The dialog starts from the canvas's own width in millimetres, not from Canvas_ancho.
            Interface.Desktop.Keyboards.frmKeyboardNumeric numeric = new Interface.Desktop.Keyboards.frmKeyboardNumeric(ctrl.Traductor("Frm_Keyboard_Print_area_length"), Canvas_widthMilimetros.ToString(), ctrl, "canvasWidth", ctrl.Traductor("Frm_Prop_Image_Consulta_Length_line"));
            if (ctrl != null)
            {
                double[] dimensionesCanvasWidth = new double[2];
                // controlarWidthCanvas gives the maximum in element 0 and the minimum in element
                // 1; without ctrl the fixed range of 10 to 1000 is used.
                dimensionesCanvasWidth = ctrl.controlarWidthCanvas();
                numeric.valorMaxim = dimensionesCanvasWidth[0];
                numeric.valorMinim = dimensionesCanvasWidth[1];
            }
            else
            {
                numeric.valorMaxim = 1000;
                numeric.valorMinim = 10;
            }
            numeric.ShowDialog();
            if (numeric.SalirYGuardar)
            {
                canvas.SetSize(numeric.getValue(), this.Canvas_alto);
                this.canvas.Refresh();

                // The typed width is written to the machine settings and saved before the outside
                // check, so it is stored whichever branch follows.
                ctrl.machine.PMAQUINA.WIDTH = numeric.getValue().ToString();
                ctrl.GuardarImpresora();

                // Unlike the height, the width is kept even when an object ends up outside; that
                // branch only shows the warning first.
                if (!canvas.getOutOfCanvasSomeObject())
                {
                    this.Canvas_ancho = System.Convert.ToDouble(numeric.getValue());
                    canvas.SetSize(System.Convert.ToDouble(this.Canvas_ancho), System.Convert.ToDouble(this.Canvas_alto));
                    this.canvas.Refresh();

                    // The object tree is rebuilt in the active order: by groups when
                    // picOrdenarPorGrupos is tagged "on", otherwise A to Z through its click
                    // handler.
                    if (this.picOrdenarPorGrupos.Tag != null && this.picOrdenarPorGrupos.Tag.Equals("on"))
                    {
                        refrescarArbolObjetosTree();
                    }
                    else
                    {
                        this.picOrdenarDeAaZ_Click(null, null);
                    }
                }
                else
                {
                    Interface.Desktop.Forms_Messages.frmMensajeUnicoOk ok = new Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_No_Resize_Canvas"), 3);
                    ok.ShowDialog();
                    this.Canvas_ancho = System.Convert.ToDouble(numeric.getValue());
                    canvas.SetSize(System.Convert.ToDouble(this.Canvas_ancho), System.Convert.ToDouble(this.Canvas_alto));
                    this.canvas.Refresh();

                    if (this.picOrdenarPorGrupos.Tag != null && this.picOrdenarPorGrupos.Tag.Equals("on"))
                    {
                        refrescarArbolObjetosTree();
                    }
                    else
                    {
                        this.picOrdenarDeAaZ_Click(null, null);
                    }
                }
                // The new size goes through Handle_Zoom once out and once in, and then the scroll
                // bars are set up again for the resized canvas.
                Handle_Zoom(ZoomType.Out);
                Handle_Zoom(ZoomType.In);
                IniciarScrollBars();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// En el canvas actualitzem l'objecte mogut.
        /// </summary>
        private void briritorCanvas1_ObjectMove(long id, float X, float Y, float Xfin, float Yfin, bool actualizarArbol = true)
        {
            Log.Info("briritorCanvas1_ObjectMove");
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // A move is ignored while a corner square of a shape or a line is pressed, because
            // that press belongs to a resize and not to a move.
            if (!canvas.clicEnUnCuadradito && !canvas.clicEnUnCuadraditoLinea)
            {
                try
                {
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;

                    // obj comes from the id overload of getColeccionDeObjetos and is used only
                    // when nothing is selected.
                    object obj = ctrl.getColeccionDeObjetos(id);
                    double newX = X;
                    double newY = Y;

                    // The outside check is skipped for keyboard moves (MovimientoConTeclas), which
                    // take the plain position update below.
                    if (canvas.getOutOfCanvas(id) && !canvas.MovimientoConTeclas)
                    {
                        // The returned flag tells whether the whole object lies outside the
                        // canvas, not just part of it.
                        bool estanFuera = DevolverXeYSiTodoElObjetoEstaFuera(X, Y, id, out newX, out newY);
                        canvas.Refresh();
                        refrescarArbolObjetos();
                        if (estanFuera)
                        {
                            // A fully outside object is marked in the tree, and one true entry is
                            // added to HayObjetosFuera.
                            TreeNode arbol = MarcarObjetoQueEstaFuera(id, treeObjects.Nodes[0]);
                            HayObjetosFuera.Add(true); // Pa comprobarlo al guardar la etiqueta
                            if (arbol != null)
                            {
                                // After marking, the node's Tag is set again to the object's Id.
                                arbol.Tag = ctrl.getObject(id).Id;
                            }
                        }
                        else
                        {
                            // An object only partly outside is unmarked and one entry is removed;
                            // every entry is true, so only the count matters and removing the last
                            // one equals removing the first.
                            TreeNode arbol = DesMarcarObjetoQueEstaFuera(id, treeObjects.Nodes[0]);
                            if (HayObjetosFuera.Count > 0)
                                HayObjetosFuera.RemoveAt(HayObjetosFuera.Count - 1);
                            if (arbol != null)
                            {
                                arbol.Tag = ctrl.getObject(id).Id;
                            }
                        }

                        // Even outside the canvas the object takes the new position, but only when
                        // something is selected.
                        if (canvas.SelectedObjects.Length != 0)
                        {
                            ctrl.getColeccionDeObjetos().getObject(id).PositionX = X;
                            ctrl.getColeccionDeObjetos().getObject(id).PositionY = Y;

                        }
                    }
                    else
                    {
                        if (canvas.SelectedObjects.Length != 0)
                        {
                            ctrl.getColeccionDeObjetos().getObject(id).PositionX = X;
                            ctrl.getColeccionDeObjetos().getObject(id).PositionY = Y;
                            // A line also stores its end point Xfin, Yfin, and its four
                            // coordinates are copied into dicLinePorCanvas.
                            if (ctrl.getColeccionDeObjetos().getObject(id) is Domain.LineAplink)
                            {
                                (ctrl.getColeccionDeObjetos().getObject(id) as Domain.LineAplink).posicionXFinal = Xfin;
                                (ctrl.getColeccionDeObjetos().getObject(id) as Domain.LineAplink).posicionYFinal = Yfin;

                                if ((ctrl.getColeccionDeObjetos().getObject(id) as Domain.LineAplink).dicLinePorCanvas != null)
                                {
                                    Domain.LineAplink lining = ctrl.getColeccionDeObjetos().getObject(id) as Domain.LineAplink;

                                    // Each key is updated when present and added otherwise, so a
                                    // dictionary holding only some of the keys is completed
                                    // instead of failing on a duplicate Add.
                                    if (lining.dicLinePorCanvas.ContainsKey("posicionInicialX"))
                                    {
                                        // Each coordinate is converted as value / 25.4 × 102.25;
                                        // for example 25.4 becomes 102.25 and 50.8 becomes 204.5,
                                        // written with the current culture's ToString.
                                        lining.dicLinePorCanvas["posicionInicialX"] = ((lining.PositionX / 25.4) * 102.25).ToString();
                                    }
                                    else
                                    {
                                        lining.dicLinePorCanvas.Add("posicionInicialX", ((lining.PositionX / 25.4) * 102.25).ToString());
                                    }
                                    if (lining.dicLinePorCanvas.ContainsKey("posicionInicialY"))
                                    {
                                        lining.dicLinePorCanvas["posicionInicialY"] = ((lining.PositionY / 25.4) * 102.25).ToString();
                                    }
                                    else
                                    {
                                        lining.dicLinePorCanvas.Add("posicionInicialY", ((lining.PositionY / 25.4) * 102.25).ToString());
                                    }
                                    if (lining.dicLinePorCanvas.ContainsKey("posicionFinalX"))
                                    {
                                        lining.dicLinePorCanvas["posicionFinalX"] = ((lining.posicionXFinal / 25.4) * 102.25).ToString();
                                    }
                                    else
                                    {
                                        lining.dicLinePorCanvas.Add("posicionFinalX", ((lining.posicionXFinal / 25.4) * 102.25).ToString());
                                    }
                                    if (lining.dicLinePorCanvas.ContainsKey("posicionFinalY"))
                                    {
                                        lining.dicLinePorCanvas["posicionFinalY"] = ((lining.posicionYFinal / 25.4) * 102.25).ToString();
                                    }
                                    else
                                    {
                                        lining.dicLinePorCanvas.Add("posicionFinalY", ((lining.posicionYFinal / 25.4) * 102.25).ToString());
                                    }
                                }
                                else
                                {
                                    // A line without a dictionary gets a new one holding all four
                                    // keys, computed the same way.
                                    Domain.LineAplink lineaPa = ctrl.getColeccionDeObjetos().getObject(id) as Domain.LineAplink;
                                    lineaPa.dicLinePorCanvas = new Dictionary<string, string>();
                                    lineaPa.dicLinePorCanvas.Add("posicionInicialX", ((lineaPa.PositionX / 25.4) * 102.25).ToString());
                                    lineaPa.dicLinePorCanvas.Add("posicionInicialY", ((lineaPa.PositionY / 25.4) * 102.25).ToString());
                                    lineaPa.dicLinePorCanvas.Add("posicionFinalX", ((lineaPa.posicionXFinal / 25.4) * 102.25).ToString());
                                    lineaPa.dicLinePorCanvas.Add("posicionFinalY", ((lineaPa.posicionYFinal / 25.4) * 102.25).ToString());
                                }
                            }
                        }
                        else
                        {
                            (obj as Domain.BaseObject).PositionX = X;
                            (obj as Domain.BaseObject).PositionY = Y;
                            // With nothing selected, the object still takes the new position
                            // through obj, and its colour is set again by
                            // setColorObjetoSegunCabezal.
                            setColorObjetoSegunCabezal((Domain.BaseObject)obj);

                            if (HayObjetosFuera.Count > 0)
                            {
                                // Si tiene más de 1 true, puede que queremos mover varios al mismo
                                // tiempo así que los borramos pa marcarlos fuera luego
                                if (HayObjetosFuera.Count > 0)
                                {
                                    // One outside entry is dropped and the tree rebuilt, so
                                    // objects moved together can be marked again afterwards.
                                    HayObjetosFuera.RemoveAt(0);
                                    refrescarArbolObjetos();
                                }
                            }
                            else if (actualizarArbol)
                            {
                                // With no outside entries and actualizarArbol true, the moved
                                // object's node is selected in the tree and its Tag set to the
                                // object's Id.
                                TreeNode arbol = SeleccionarObjetoArbol(id, treeObjects.Nodes[0]);
                                if (arbol != null)
                                {
                                    arbol.Tag = ctrl.getObject(id).Id;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors during a move are logged and discarded, so the object may keep a
                    // partly updated position.
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
    }
}
